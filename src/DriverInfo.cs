using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriviZo.Core.DeviceDetector
{
    public class DriverInfo
    {
        private DriverType m_driverType; //驱动类型
        private string m_exePath; //可执行文件路径
        private string m_driverGuid; //驱动ID

        private List<DeviceInfo> m_DeviceInfos; //此驱动对应的设备集合
        private DeviceInfo m_currentDevice; //此驱动的最末一台链接设备

        /// <summary>
        /// The device list starts empty; the current device stays null until CurrentDevice is set.
        /// </summary>
        public DriverInfo(DriverType driverType, string driverGuid, string exePath)
        {
            m_driverType = driverType;
            m_driverGuid = driverGuid;
            m_exePath = exePath;

            m_DeviceInfos = new List<DeviceInfo>();
        }

        /// <summary>
        /// 把设备添加到驱动下
        /// </summary>
        /// <param name="deinfo"></param>
        public void AddDeviceInfo(DeviceInfo deinfo)
        {
            // No duplicate check; adding the same device twice lists it twice.
            m_DeviceInfos.Add(deinfo);
        }



        /// <summary>
        /// 驱动类型
        /// </summary>
        public DriverType DriverType
        {
            get { return m_driverType; }
        }

        /// <summary>
        /// 可执行文件路径
        /// </summary>
        public string ExePath
        {
            get { return m_exePath; }
        }

        /// <summary>
        /// 此驱动的最末一台链接设备
        /// </summary>
        public DeviceInfo CurrentDevice
        {
            set { m_currentDevice = value; }
        }

        /// <summary>
        /// 此驱动下的设备集合
        /// </summary>
        public List<DeviceInfo> Devices
        {
            // Returns the live list, so changes by callers alter this driver's devices directly.
            get { return m_DeviceInfos; }
        }

        /// <summary>
        /// 驱动ID
        /// </summary>
        public string DriverGuid
        {
            get { return m_driverGuid; }
        }
    }

}
