namespace PriviZo.Core.DeviceDetector
{
    public class InstallHelper
    {
        /// <summary>
        /// Fixed names; a file or section under any other name is not matched.
        /// </summary>
        private static string _iniName = "DriverInstallConfig.ini";
        private static string _iniSection = "DriverInstaller";
        private static string _x64process = "64";
    }
}
