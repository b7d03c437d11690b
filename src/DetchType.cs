namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 检测类型: all catalogued drivers, or only the driver of one DriverType (same value).
    /// </summary>
    public enum DetchType
    {
        DetchAll = 0,
        DetchIPhone = DriverType.IPhone,
        DetchWindowsMobile = DriverType.WindowsMobile,
        DetchAndroid = DriverType.Android,
        DetchNokia = DriverType.Nokia,
        DetchM8 = DriverType.M8
    }
}
