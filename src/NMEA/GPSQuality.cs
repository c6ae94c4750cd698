/*
 * ShowGGA prints the member name, so a GGA quality field of 1 shows as GPSFix.
 */
namespace NaviViewer.NMEA
{
    /// <summary>
    /// GGAの測位品質(NMEA 0183の番号)
    /// </summary>
    public enum GPSQuality
    {
        FixNotAvailable = 0,
        GPSFix = 1,
        DifferentialGPSFix = 2,
        PPSFix = 3,
        RealTimeKinematic = 4,
        FloatRTK = 5,
        Estimated = 6,
        ManualInput = 7,
        Simulation = 8
    }
}
