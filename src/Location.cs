namespace NaviViewer
{
    /// <summary>
    /// 位置情報
    /// </summary>
    public class Location
    {
        /// <summary>
        /// 緯度
        /// </summary>
        public double Latitude;
        /// <summary>
        /// 経度
        /// </summary>
        public double Longitude;
        /// <summary>
        /// 高度
        /// </summary>
        public double Altitude;
    }
}
