namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 驱动检测事件: a catalogued driver's device was plugged in or pulled out.
    /// </summary>
    public delegate void DoDriverDetchHandler(DriverInfo driverInfo);
}
