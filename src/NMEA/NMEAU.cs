/*
 * Shared helpers for the NMEA parsers: sentence prefix to satellite system, system and signal id
 * to an L1 or L5 band, system to a display color, and degree-minute coordinates to decimal
 * degrees. GSA and GSV both call GetSystemId, and GSV passes the signal id read after its
 * satellite blocks to ParseSignalId.
 */
using System;
using System.Drawing;

namespace NaviViewer.NMEA
{
    /// <summary>
    /// NMEA共通処理
    /// </summary>
    internal class NMEAU
    {

        /// <summary>
        /// システムIDより信号タイプに変換
        /// </summary>
        /// <param name="system_id"></param>
        /// <param name="signal_id"></param>
        /// <returns></returns>
        public static SIGNAL_TYPE ParseSignalId(SYSTEM_ID system_id, byte signal_id)
        {
            // Any system or signal id not matched below keeps L1.
            SIGNAL_TYPE signal_type = SIGNAL_TYPE.L1;
            if (system_id == SYSTEM_ID.GPS)
            {
                // For GPS only signal id 8 selects L5; Galileo uses 1 and Beidou 4.
                signal_type = signal_id == 8 ? SIGNAL_TYPE.L5 : SIGNAL_TYPE.L1;
            }
            else if (system_id == SYSTEM_ID.GLONASS)
            {
                signal_type = SIGNAL_TYPE.L1;
            }
            if (system_id == SYSTEM_ID.Galileo)
            {
                signal_type = signal_id == 1 ? SIGNAL_TYPE.L5 : SIGNAL_TYPE.L1;
            }
            if (system_id == SYSTEM_ID.Beidou)
            {
                signal_type = signal_id == 4 ? SIGNAL_TYPE.L5 : SIGNAL_TYPE.L1;
            }
            if (system_id == SYSTEM_ID.NavIC)
            {
                // NavIC is L5 whatever the signal id.
                signal_type = SIGNAL_TYPE.L5;
            }
            return signal_type;
        }

        /// <summary>
        /// システムIDより色コードに変換
        /// </summary>
        /// <param name="system_id"></param>
        /// <returns></returns>
        public static Color GetColor(SYSTEM_ID system_id)
        {
            // Systems not listed stay white, the same as GPS.
            Color color = Color.White;
            if (system_id == SYSTEM_ID.GPS)
            {
                color = Color.White;
            }
            else if (system_id == SYSTEM_ID.GLONASS)
            {
                color = Color.Silver;
            }
            if (system_id == SYSTEM_ID.Galileo)
            {
                color = Color.Cyan;
            }
            if (system_id == SYSTEM_ID.Beidou)
            {
                color = Color.Orange;
            }
            if (system_id == SYSTEM_ID.NavIC)
            {
                color = Color.Brown;
            }
            return color;
        }
        public static SYSTEM_ID GetSystemId(string cmd)
        {
            // An unrecognised prefix, including GN, gives GPS.
            SYSTEM_ID system_id = SYSTEM_ID.GPS;
            if (cmd.StartsWith("GP"))
            {
                system_id = SYSTEM_ID.GPS;
            }
            else if (cmd.StartsWith("GL"))
            {
                system_id = SYSTEM_ID.GLONASS;
            }
            else if (cmd.StartsWith("GA"))
            {
                system_id = SYSTEM_ID.Galileo;
            }
            else if (cmd.StartsWith("GB"))
            {
                system_id = SYSTEM_ID.Beidou;
            }
            else if (cmd.StartsWith("GI"))
            {
                system_id = SYSTEM_ID.NavIC;
            }
            return system_id;
        }

        /// <summary>
        /// dd.mmmm(度分)形式の緯度経度を十進度に変換
        /// </summary>
        /// <param name="lat"></param>
        /// <param name="lng"></param>
        /// <returns></returns>
        public static double[] GetDegreeMinute(double lat, double lng)
        {
            // Input is degrees with minutes as the fraction, as the parsers produce by dividing by
            // 100.
            double lat_int = Math.Floor(lat);
            double lat_decimal = lat - lat_int;
            // Example: 35.3912 has fraction 0.3912, times 100 is 39.12 minutes, divided by 60 is
            // 0.652, giving 35.652; N6 rounds to six decimals before parsing back.
            lat = Double.Parse(string.Format("{0:N6}", lat_int + (lat_decimal / 60 * 100)));

            double lng_int = Math.Floor(lng);
            double lng_decimal = lng - lng_int;
            lng = Double.Parse(string.Format("{0:N6}", lng_int + (lng_decimal / 60 * 100)));

            return new double[] { lat, lng };
        }
    }
}
