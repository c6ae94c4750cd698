/*
 * GSV groups and GSA keys carry these; the satellite list prints their names.
 */
namespace NaviViewer.NMEA
{
    /// <summary>
    /// 衛星システム(NMEA 4.10のシステムID)
    /// </summary>
    public enum SYSTEM_ID
    {
        GPS = 1,
        GLONASS = 2,
        Galileo = 3,
        Beidou = 4,
        NavIC = 6
    }
}
