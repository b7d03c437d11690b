namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 操作系统位数
    /// </summary>
    public enum ProcessType
    {
        x86,
        x64
    }
}
