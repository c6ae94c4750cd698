/*
 * Parses the comma-separated fields of a GGA sentence body into public fields: UTC time, latitude
 * and longitude with hemispheres, fix quality, satellites in use, HDOP and altitude. ParseData
 * resets every field first, so any field that is empty or absent keeps the defaults from Reset
 * (time 99:99:99, hemispheres North and West, quality FixNotAvailable). A conversion error resets
 * everything again and reports the message through frmTerminal.Debug, so a partly parsed sentence
 * does not leave mixed values. Latitude and longitude stay in degree-minute form divided by 100,
 * ready for NMEAU.GetDegreeMinute.
 */
using System;

namespace NaviViewer.NMEA
{
    /// <summary>
    /// GGAパーサー
    /// </summary>
    public class GGA
    {
        /// <summary>
        /// 時
        /// </summary>
        public int Hour;
        /// <summary>
        /// 分
        /// </summary>
        public int Minute;
        /// <summary>
        /// 秒
        /// </summary>
        public int Second;
        /// <summary>
        /// 緯度
        /// </summary>
        public double Latitude;
        /// <summary>
        /// North unless the hemisphere field is exactly S.
        /// </summary>
        public Cardinal LatitudeHemisphere;
        /// <summary>
        /// 経度
        /// </summary>
        public double Longitude;
        /// <summary>
        /// West unless the hemisphere field is exactly E, so an empty hemisphere field also gives
        /// West.
        /// </summary>
        public Cardinal LongitudeHemisphere;
        /// <summary>
        /// GPS品質
        /// </summary>
        public GPSQuality GPSQuality;
        /// <summary>
        /// 捕足衛星数
        /// </summary>
        public int NumberOfSatellitesInUse;
        /// <summary>
        /// 水平方向誤差
        /// </summary>
        public double HDOP;
        /// <summary>
        /// 高度
        /// </summary>
        public double Altitude;

        /// <summary>
        /// Starts in the reset state, so a new instance reads as no fix with an invalid 99 time.
        /// </summary>
        public GGA()
        {
            this.Reset();
        }

        /// <summary>
        /// 解析用データをセット
        /// </summary>
        public void Reset()
        {
            /// 時
            this.Hour = 99;
            /// 分
            this.Minute = 99;
            /// 秒
            this.Second = 99;
            /// 緯度経度
            this.Latitude = 0;
            this.LatitudeHemisphere = Cardinal.North;
            this.Longitude = 0;
            this.LongitudeHemisphere = Cardinal.West;
            /// GPS品質
            this.GPSQuality = GPSQuality.FixNotAvailable;
            /// 捕足衛星数
            this.NumberOfSatellitesInUse = 0;
            /// 水平方向誤差
            this.HDOP = 0;
            /// 高度
            this.Altitude = 0;
        }

        /// <summary>
        /// GGAデータ解析
        /// </summary>
        /// <param name="data"></param>
        public void ParseData(string data)
        {
            try
            {
                // Clearing first stops values from the previous sentence surviving into this one
                // when a field is empty.
                this.Reset();

                var a = System.Text.RegularExpressions.Regex.Split(data, ",");
                // Altitude sits at index 8, so fewer than nine fields skips parsing and leaves
                // only the reset defaults.
                if (a.Length > 8)
                {
                    //UTCの時刻(hhmmss形式)
                    if (a[0] != "")
                    {
                        // The first six characters are read as hhmmss; a shorter field throws, and
                        // the catch resets every field.
                        this.Hour = Convert.ToInt32(a[0].Substring(0, 2));
                        this.Minute = Convert.ToInt32(a[0].Substring(2, 2));
                        this.Second = Convert.ToInt32(a[0].Substring(4, 2));
                    }
                    //緯度(ddmm.mmmmm形式)
                    if (a[1] != "")
                    {
                        //緯度は(ddmm.mmmmm形式)。
                        this.Latitude = Convert.ToDouble(a[1]) / 100;

                        //緯度半球 N:北緯 S:南緯(記号固定)
                        if (a[2] == "S")
                        {
                            // Only the hemisphere changes here; Latitude itself stays positive.
                            this.LatitudeHemisphere = Cardinal.South;
                        }
                    }

                    //経度(dddmm.mmmm形式)
                    if (a[3] != "")
                    {
                        // Dividing by 100 moves the minutes into the fraction, e.g. 13924.5
                        // becomes 139.245, which GetDegreeMinute turns into decimal degrees.
                        this.Longitude = Convert.ToDouble(a[3]) / 100;

                        //経度半球 E:東経 W:西経(記号固定)
                        if (a[4] == "E")
                        {
                            this.LongitudeHemisphere = Cardinal.East;
                        }
                    }
                    //測位品質
                    if (a[5] != "")
                    {
                        // The numeric quality code is cast directly to the GPSQuality enum.
                        this.GPSQuality = (GPSQuality)Convert.ToUInt32(a[5]);
                    }
                    //捕足衛星数
                    if (a[6] != "")
                    {
                        this.NumberOfSatellitesInUse = Convert.ToInt32(a[6]);
                    }

                    //水平方向誤差
                    if (a[7] != "")
                    {
                        this.HDOP = Convert.ToDouble(a[7]);
                    }

                    //楕円体高度
                    if (a[8] != "")
                    {
                        // Fields after index 8 are not read.
                        this.Altitude = Convert.ToDouble(a[8]);
                    }
                }
            }
            catch (Exception err)
            {
                // Discards fields parsed before the one that failed.
                this.Reset();
                frmTerminal.Debug("Parse GGAData:" + err.Message);
            }
        }
    }
}
