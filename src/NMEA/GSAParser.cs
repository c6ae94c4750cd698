/*
 * Merges GSA sentences from several satellite systems into one fix mode, one set of DOP values and
 * one set of satellites used in the solution. Each satellite id is tagged with the system taken
 * from the sentence prefix, or for GNGSA from field 17. A GPS sentence that follows a non-GPS
 * sentence starts a new cycle: OnCompletion fires with the merged state, then everything resets
 * before that sentence is parsed. The event is invoked directly, so a handler must be attached
 * before parsing, and results are read inside it.
 */
using System;
using System.Collections.Generic;

namespace NaviViewer.NMEA
{
    /// <summary>
    /// Pairs a satellite id with its system so the same id from two systems stays two dictionary
    /// entries.
    /// </summary>
    public struct GSAKey
    {
        public int Id;
        public SYSTEM_ID system_id;
        public GSAKey(int id, SYSTEM_ID system_id)
        {
            this.Id = id;
            this.system_id = system_id;
        }
    }
    /// <summary>
    /// gsaパーサー
    /// </summary>
    public class GSA
    {
        public EventHandler OnCompletion;

        /// <summary>
        /// Set once a non-GPS sentence is seen in the current cycle; the next GPS sentence uses it
        /// to close the cycle.
        /// </summary>
        private bool find_none_gps = false;

        /// <summary>
        /// M:手動 A:自動
        /// </summary>
        public char Mode;

        /// <summary>
        /// 1:FixNot , 2:Fix2D , 3:Fix3D
        /// </summary>
        public byte mFixMode;
        /// <summary>
        /// 位置精度低下率(3DRMS)
        /// </summary>
        public double PDOP;
        /// <summary>
        /// 水平方向精度低下率(2DRMS)
        /// </summary>
        public double HDOP;
        /// <summary>
        /// 垂直方向精度低下率
        /// </summary>
        public double VDOP;
        /// <summary>
        /// Key and value both carry the id; repeating a satellite within a cycle overwrites instead
        /// of adding.
        /// </summary>
        public Dictionary<GSAKey, int> SatsInSolution = new Dictionary<GSAKey, int>();

        public GSA()
        {
            this.Reset();
        }
        public void Reset()
        {
            this.Mode = 'M';
            this.mFixMode = 1;
            this.SatsInSolution.Clear();
            this.PDOP = 0;
            this.HDOP = 0;
            this.VDOP = 0;
            this.find_none_gps = false;
        }

        public void ParseData(string cmd, string data)
        {
            try
            {
                var a = System.Text.RegularExpressions.Regex.Split(data, ",");

                SYSTEM_ID system_id = NMEAU.GetSystemId(cmd);
                // GetSystemId falls back to GPS for the GN prefix, so GNGSA takes its system from
                // field 17 when that field parses as an integer.
                if (cmd.Equals("GNGSA") && a.Length > 17)
                {
                    int system_number = 0;
                    if (int.TryParse(a[17], out system_number))
                    {
                        system_id = (SYSTEM_ID)system_number;
                    }
                }

                // Example: GP, GL, GA, then GP again; the fourth sentence fires OnCompletion with
                // the first three merged, then resets and is parsed into the new cycle.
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

                // Needs at least 17 fields: mode, fix mode, twelve satellite slots at indexes 2 to
                // 13, and three DOPs.
                if (a.Length > 16)
                {
                    if (a[0] != "")
                    {
                        this.Mode = Convert.ToChar(a[0]);
                    }
                    if (a[1] != "")
                    {
                        this.mFixMode = Convert.ToByte(a[1]);
                    }
                    for (int i = 2; i <= 13; i++)
                    {
                        int id = -1;
                        // Empty slots fail TryParse and are skipped.
                        if (int.TryParse(a[i], out id) && id != -1)
                        {
                            this.SatsInSolution[new GSAKey(id, system_id)] = id;
                        }
                    }

                    if (a[14] != "")
                    {
                        this.PDOP = Convert.ToDouble(a[14]);
                    }

                    if (a[15] != "")
                    {
                        this.HDOP = Convert.ToDouble(a[15]);
                    }

                    if (a[16] != "")
                    {
                        this.VDOP = Convert.ToDouble(a[16]);
                    }
                }
            }
            catch (Exception err)
            {
                // A bad field clears the whole cycle, including satellites merged from earlier
                // sentences.
                this.Reset();
                frmTerminal.Debug("Parse GSAData:" + err.Message);
            }
        }
    }
}
