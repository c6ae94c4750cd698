/*
 * Parses an RMC sentence body into UTC time and date, a validity flag, latitude and longitude with
 * hemispheres, ground speed in km/h and course. Each call resets every field first, so empty or
 * absent fields fall back to the defaults (time 99, date 0, validity V, hemispheres North and
 * West). A conversion error resets everything again and reports the message through
 * frmTerminal.Debug. Latitude and longitude stay in degree-minute form divided by 100, ready for
 * NMEAU.GetDegreeMinute.
 */
using System;

namespace NaviViewer.NMEA
{
    /// <summary>
    /// RMCパーサー
    /// </summary>
    public class RMC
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
        /// 有効性
        /// </summary>
        public char DataValid;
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
        /// West unless the hemisphere field is exactly E.
        /// </summary>
        public Cardinal LongitudeHemisphere;
        /// <summary>
        /// 地上速度(km/h)
        /// </summary>
        public double GroundSpeed;
        /// <summary>
        /// 真方位角
        /// </summary>
        public double Course;
        /// <summary>
        /// 日
        /// </summary>
        public int Day;
        /// <summary>
        /// 月
        /// </summary>
        public int Month;
        /// <summary>
        /// 年
        /// </summary>
        public int Year;

        /// <summary>
        /// Starts in the reset state, so DataValid reads V until a sentence parses.
        /// </summary>
        public RMC()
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
            /// 日
            this.Day = 0;
            /// 月
            this.Month = 0;
            /// 年
            this.Year = 0;
            /// 有効性
            this.DataValid = 'V';
            /// 緯度経度
            this.Latitude = 0;
            this.LatitudeHemisphere = Cardinal.North;
            this.Longitude = 0;
            this.LongitudeHemisphere = Cardinal.West;
            /// 地上速度
            this.GroundSpeed = 0;
            /// 真方位角
            this.Course = 0;
        }

        /// <summary>
        /// RMCデータ解析
        /// </summary>
        /// <param name="data"></param>
        public void ParseData(string data)
        {
            try
            {
                // Clears the previous sentence's values so empty fields do not keep them.
                this.Reset();

                var a = System.Text.RegularExpressions.Regex.Split(data, ",");
                // The date sits at index 8, so at least nine fields are needed; shorter input
                // leaves the defaults.
                if (a.Length > 8)
                {
                    //UTCの時刻(hhmmss形式)
                    if (a[0] != "")
                    {
                        // The first six characters are read as hhmmss; a shorter field throws and
                        // resets everything.
                        this.Hour = Convert.ToInt32(a[0].Substring(0, 2));
                        this.Minute = Convert.ToInt32(a[0].Substring(2, 2));
                        this.Second = Convert.ToInt32(a[0].Substring(4, 2));
                    }
                    //UTCの年月日(ddmmyy形式)
                    if (a[8] != "")
                    {
                        // Two digits each for day, month and year, e.g. 010203 gives day 1, month
                        // 2, year 3; the year is not widened to four digits.
                        this.Day = Convert.ToInt32(a[8].Substring(0, 2));
                        this.Month = Convert.ToInt32(a[8].Substring(2, 2));
                        this.Year = Convert.ToInt32(a[8].Substring(4, 2));
                    }
                    // 有効性 A:有効 V:無効(記号固定)
                    if (a[1] != "")
                    {
                        // Convert.ToChar on a string needs exactly one character, so a longer
                        // field throws and everything resets.
                        this.DataValid = Convert.ToChar(a[1]);
                    }

                    //緯度(ddmm.mmmmm形式)
                    if (a[2] != "")
                    {
                        //緯度は(ddmm.mmmmm形式)
                        this.Latitude = Convert.ToDouble(a[2]) / 100;

                        //緯度半球 N:北緯 S:南緯(記号固定)
                        if (a[3] == "S")
                        {
                            this.LatitudeHemisphere = Cardinal.South;
                        }
                    }

                    //経度(dddmm.mmmmm形式)
                    if (a[4] != "")
                    {
                        // Dividing by 100 leaves degrees with minutes in the fraction, e.g.
                        // 13924.5 becomes 139.245.
                        this.Longitude = Convert.ToDouble(a[4]) / 100;

                        //経度半球 E:東経 W:西経(記号固定)
                        if (a[5] == "E")
                        {
                            this.LongitudeHemisphere = Cardinal.East;
                        }
                    }

                    //地上速度(knotで1.852を掛けてkm/hに変換)
                    if (a[6] != "")
                    {
                        // Knots times 1.852 gives km/h, e.g. 10 knots becomes 18.52.
                        this.GroundSpeed = Convert.ToDouble(a[6]) * 1.852;
                    }

                    //真方位角
                    if (a[7] != "")
                    {
                        // Stored as sent, with no conversion.
                        this.Course = Convert.ToDouble(a[7]);
                    }
                }


            }
            catch (Exception err)
            {
                // Discards fields already parsed before the failure, including time and date.
                this.Reset();
                frmTerminal.Debug("Parse RMCData:" + err.Message);
            }
        }
    }
}
