/*
 * Holds a total message count, a satellites-in-view count and satellite data.
 */
namespace NaviViewer
{
    /// <summary>
    /// GSVデータ
    /// </summary>
    public class GSVData
    {
        public uint TotalNumberOfMessages;
        public int SatellitesInView;
        public Satellites Satellites = new Satellites();
    }
}
