using Microsoft.Win32;
using System.Security.Cryptography;

/* usb驱动安装器 */
namespace PriviZo.Core.DeviceDetector
{
    public class UsbInstaller
    {
        protected static string KEY_SERVER = @"SYSTEM\CurrentControlSet\Services";

        protected string[] _x86_Service_Lists;
        protected string[] _x64_Service_Lists;
        protected string _driverGuid;
        protected string _hardwordId;

        protected SystemPlatform.Platform _currentPlatform;

        /// <summary>
        /// 判断是否为64位机
        /// </summary>
        public static bool IsWin64
        {
            get
            {
                return PathHelper.GetProcess() == ProcessType.x64;
            }
        }

        /// <summary>
        /// InitInstaller is virtual and runs after the guid, hardware id and platform are set, so
        /// an override can read them. It cannot rely on anything its own subclass constructor body
        /// sets, because that body runs afterwards.
        /// </summary>
        public UsbInstaller(string driverGuid, string hardwordId)
        {
            _driverGuid = driverGuid;
            _hardwordId = hardwordId;
            _currentPlatform = SystemPlatform.GetPlatform();
            InitInstaller();
        }

        /// <summary>
        /// 驱动安装前遇到无法安装的进程,杀进程
        /// </summary>
        public static void FindAndKillProcess()
        {
            WindowsHelper.StartKillProcess(5);
        }

        protected virtual void InitInstaller() { }
    }
}
