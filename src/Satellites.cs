using System.Collections.Generic;

namespace NaviViewer
{
    /// <summary>
    /// 一つのGSVグループの衛星
    /// </summary>
    public class Satellites : List<NMEA.SatelliteData>
    {
    }
}
