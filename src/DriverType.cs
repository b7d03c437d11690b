namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 驱动类型: one member per driver family that DeviceConst holds a driver GUID for.
    /// </summary>
    public enum DriverType
    {
        IPhone = 1,
        WindowsMobile = 2,
        Android = 3,
        Nokia = 4,
        M8 = 5
    }
}
