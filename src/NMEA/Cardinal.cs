/*
 * ShowGGA turns South latitudes and West longitudes into negative degrees.
 */
namespace NaviViewer.NMEA
{
    /// <summary>
    /// 方位(緯度はNorth/South、経度はEast/West)
    /// </summary>
    public enum Cardinal
    {
        North,
        South,
        East,
        West
    }
}
