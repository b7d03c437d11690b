using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Data;
using PriviZo.Core.DeviceDetector;

/*
 * 设备列表类
 */

namespace PriviZo.Core.DeviceDetector
{
    public partial class DeviceList
    {
        private List<DriverInfo> _allDevices;
        private string _xmlPath;
        private DataTable _dtblDevices;
        public DeviceList(string xmlPath)
        {
            // Runs before any row is read, so AddDevices has lists to add into.
            InitLists();
            _xmlPath = xmlPath;

            _dtblDevices = GetDataTable(xmlPath);

            // A null or empty table leaves the lists empty. Each row needs DeviceType, HardwareId
            // and CompositeId columns; DBNull reads as an empty string.
            if (_dtblDevices != null && _dtblDevices.Rows.Count > 0)
            {
                foreach (DataRow dr in _dtblDevices.Rows)
                {
                    AddDevices(dr["DeviceType"].ToString(), dr["HardwareId"].ToString(), dr["CompositeId"].ToString(), false);
                }
            }
        }

        /// <summary>
        /// 所有驱动, each with its catalogued devices.
        /// </summary>
        public List<DriverInfo> AllDevices
        {
            get { return _allDevices; }
        }

        private void InitLists()
        {
            _allDevices = new List<DriverInfo>();
        }

        /// <summary>
        /// The first table of the file, or null where the file does not exist or holds no table.
        /// </summary>
        private DataTable GetDataTable(string xmlPath)
        {
            if (!File.Exists(xmlPath))
            {
                return null;
            }
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(xmlPath);
            return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }

        /// <summary>
        /// Adds the device under the driver that deviceType names (case ignored), creating that
        /// driver on first use; a type that names no DriverType is skipped.
        /// </summary>
        private void AddDevices(string deviceType, string hardwareId, string compositeId, bool isInstallDriver)
        {
            DriverType driverType = 0;
            foreach (DriverType type in Enum.GetValues(typeof(DriverType)))
            {
                if (string.Equals(type.ToString(), deviceType, StringComparison.OrdinalIgnoreCase))
                {
                    driverType = type;
                }
            }
            if (driverType == 0)
            {
                return;
            }

            DriverInfo driverInfo = _allDevices.Find(delegate(DriverInfo d) { return d.DriverType == driverType; });
            if (driverInfo == null)
            {
                driverInfo = new DriverInfo(driverType, GetDriverGuid(driverType), string.Empty);
                _allDevices.Add(driverInfo);
            }

            DeviceInfo deviceInfo = new DeviceInfo(deviceType, hardwareId, driverInfo.DriverGuid, string.Empty, compositeId);
            deviceInfo.IsInstallDriver = isInstallDriver;
            driverInfo.AddDeviceInfo(deviceInfo);
        }

        private static string GetDriverGuid(DriverType driverType)
        {
            switch (driverType)
            {
                case DriverType.IPhone: return DeviceConst.IPHONE_DRIVER_GUID;
                case DriverType.WindowsMobile: return DeviceConst.WM_DRIVER_GUID;
                case DriverType.Android: return DeviceConst.ANDROID_DRIVER_GUID;
                case DriverType.Nokia: return DeviceConst.NOKIA_DRIVER_GUID;
                default: return DeviceConst.M8_DRIVER_GUID;
            }
        }
    }
}
