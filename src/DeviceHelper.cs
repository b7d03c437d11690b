using Microsoft.Win32;
using PriviZo.Core.DeviceDetector;
namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 设备辅助类
    /// 扫描驱动，发现驱动，和安装驱动
    /// </summary>
    public class DeviceHelper
    {

    }

}
