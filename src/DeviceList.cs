using System.Collections.Generic;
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
                    string dType = dr["DeviceType"].ToString();
                    string hId = dr["HardwareId"].ToString();
                    string cId = dr["CompositeId"].ToString();
                    AddDevices(dType, hId, cId, false);
                }
            }
        }
    }
}
