namespace NaviViewer.NMEA
{
    /// <summary>
    /// 信号帯域
    /// </summary>
    public enum SIGNAL_TYPE
    {
        L1,
        L5
    }
}
