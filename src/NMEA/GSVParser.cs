/*
 * Collects multi-part GSV sentences into satellite lists keyed by system and signal, each entry
 * holding id, elevation, azimuth and signal strength. Satellites from consecutive parts go into a
 * temporary list that starts afresh at part 1, and that list is stored under its key only when the
 * last part arrives and its count matches the announced satellites in view. As in GSA, a GPS
 * sentence after a non-GPS one fires OnCompletion and resets, so the dictionary holds one cycle
 * when the handler runs. MAXSignalQuality tracks the strongest signal across the cycle.
 */
using System;
using System.Collections.Generic;

namespace NaviViewer.NMEA
{
    /// <summary>
    /// Keeps lists of one system on different signals apart, e.g. GPS L1 and GPS L5.
    /// </summary>
    public struct GSVKEY
    {
        public SIGNAL_TYPE signal_type;
        public SYSTEM_ID system_id;
        public GSVKEY(SIGNAL_TYPE signal_type, SYSTEM_ID system_id)
        {
            this.signal_type = signal_type;
            this.system_id = system_id;
        }
    }
    public class SatelliteData
    {
        public int Id;
        /// <summary>
        /// 受信強度
        /// </summary>
        public int SignalQuality;
        public int Azimuth;
        public int Elevation;
    }

    /// <summary>
    /// gsvパーサー
    /// </summary>
    public class GSV
    {
        public EventHandler OnCompletion;

        /// <summary>
        /// Set by any non-GPS sentence; the next GPS sentence then closes the cycle.
        /// </summary>
        private bool find_none_gps = false;

        /// <summary>
        /// 捕捉数
        /// </summary>
        private byte SatellitesInView;
        /// <summary>
        /// Built across the parts of one message group; it is replaced rather than cleared at part
        /// 1, so a list already stored in Satellites keeps its entries.
        /// </summary>
        private List<SatelliteData> TempSatellites = new List<SatelliteData>();

        /// <summary>
        /// 最大受信強度
        /// </summary>
        public int MAXSignalQuality;

        /// <summary>
        /// A later complete group with the same key replaces the earlier list.
        /// </summary>
        public Dictionary<GSVKEY, List<SatelliteData>> Satellites = new Dictionary<GSVKEY, List<SatelliteData>>();

        public GSV()
        {
            this.Reset();
        }
        public void Reset()
        {
            this.SatellitesInView = 0;
            this.Satellites.Clear();
            this.TempSatellites.Clear();
            this.MAXSignalQuality = 0;
            this.find_none_gps = false;
        }

        public void ParseData(string cmd, string data)
        {
            try
            {
                var a = System.Text.RegularExpressions.Regex.Split(data, ",");
                byte total_mess_num = 0;
                byte mess_num = 0;
                byte total_sat_in_view = 0;
                byte signal_id = 0;

                // The GN prefix is not recognised by GetSystemId and counts as GPS here.
                SYSTEM_ID system_id = NMEAU.GetSystemId(cmd);
                SIGNAL_TYPE signal_type = SIGNAL_TYPE.L1;
                if (system_id == SYSTEM_ID.GPS)
                {
                    if (find_none_gps)
                    {
                        this.OnCompletion(this, EventArgs.Empty);
                        this.Reset();
                    }
                }
                else
                {
                    find_none_gps = true;
                }

                if (a.Length > 2)
                {
                    if (a[0] != "")
                    {
                        total_mess_num = Convert.ToByte(a[0]);
                    }
                    if (a[1] != "")
                    {
                        mess_num = Convert.ToByte(a[1]);
                    }
                    if (a[2] != "")
                    {
                        total_sat_in_view = Convert.ToByte(a[2]);
                    }
                    // Each satellite takes four fields after the three header fields; e.g. 20
                    // fields gives (20 - 3) / 4 = 4.
                    int line = Math.Max(0, (a.Length - 3) / 4);
                    // The field right after the last full satellite block is read as the signal
                    // id, index 19 for 20 fields; without it the type stays L1.
                    if (a.Length > 3 + (line * 4) && byte.TryParse(a[3 + (line * 4)], out signal_id))
                    {
                        signal_type = NMEAU.ParseSignalId(system_id, signal_id);
                    }


                    // Part 1 opens a new group and records the announced count that completion is
                    // checked against.
                    if (mess_num == 1)
                    {
                        this.TempSatellites = new List<SatelliteData>();
                        this.SatellitesInView = total_sat_in_view;
                    }
                    for (int i = 3; i < (line * 4); i += 4)
                    {
                        // Any empty value in a block is stored as 0.
                        SatelliteData satinfo = new SatelliteData();
                        //PRN
                        if (a[i] != "")
                        {
                            satinfo.Id = Convert.ToInt32(a[i]);
                        }
                        else { satinfo.Id = 0; }

                        //仰角
                        if (a[i + 1] != "")
                        {
                            satinfo.Elevation = Convert.ToInt32(a[i + 1]);
                        }
                        else { satinfo.Elevation = 0; }

                        //方位角
                        if (a[i + 2] != "")
                        {
                            satinfo.Azimuth = Convert.ToInt32(a[i + 2]);
                        }
                        else { satinfo.Azimuth = 0; }

                        //受信強度
                        if (a[i + 3] != "")
                        {
                            satinfo.SignalQuality = Convert.ToInt32(a[i + 3]);

                            //最大受信強度の計算
                            if (this.MAXSignalQuality < satinfo.SignalQuality)
                            {
                                this.MAXSignalQuality = satinfo.SignalQuality;
                            }
                        }
                        else { satinfo.SignalQuality = 0; }

                        this.TempSatellites.Add(satinfo);
                    }

                    // Example: 3 parts announcing 10 satellites are stored when part 3 arrives and
                    // the list holds 10 entries; a missing part leaves the count short and nothing
                    // is stored.
                    if (total_mess_num == mess_num && this.TempSatellites.Count == this.SatellitesInView)
                    {
                        this.Satellites[new GSVKEY(signal_type, system_id)] = this.TempSatellites;
                    }
                }
            }
            catch (Exception err)
            {
                // Clears the cycle and any group still in progress.
                this.Reset();
                frmTerminal.Debug("ProcessGSVData:" + err.Message);
            }
        }
    }
}
