namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// Page paths begin with "/" and the base address has none at its end, so joining them yields
    /// exactly one separator.
    /// </summary>
    public class HttpDeviceManager
    {
        private static byte[] DesKey = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };

        /// <summary>
        /// 请求连接的IP地址
        /// </summary>
        private static string ipAddress = @"http://127.0.0.1:8080";

        /// <summary>
        /// 上传硬件信息的连接
        /// </summary>
        private static string devicePage = "/PHPOnlinePlugin/devicedetector/GetDriver.php";

        /// <summary>
        /// 下载驱动的连接
        /// </summary>
        private static string driverPage = "/PHPOnlinePlugin/devicedetector/DriverDownload.php";
    }
}
