using System.Xml.Serialization;

namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// http连接到服务器是的设备信息
    /// </summary>
    public class HttpDeviceInfo
    {

        /// <summary>
        /// 设备类型 string
        /// </summary>
        public string DeviceType
        {
            set { deviceType = value; }
        }

        /// <summary>
        /// 硬件id string
        /// </summary>
        public string HardwareId
        {
            set { hardwareId = value; }
        }

        /// <summary>
        /// 硬件索引 long
        /// </summary>
        public string HardwardIndex
        {
            set { hardwardIndex = value; }
        }

        /// <summary>
        /// 设备标记 string
        /// </summary>
        public string DeviceTag
        {
            set { deviceTag = value; }
        }

        /// <summary>
        /// 驱动id string
        /// </summary>
        public string DriverId
        {
            set { driverId = value; }
        }


        /// <summary>
        /// An object whose setters are never called still reports "None" and empty strings, never
        /// null.
        /// </summary>
        private string deviceType = "None";
        private string hardwareId = string.Empty;
        private string hardwardIndex = string.Empty;
        private string deviceTag = string.Empty;
        private string driverId = string.Empty;
    }
}
