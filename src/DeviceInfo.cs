using System.Xml.Serialization;

namespace PriviZo.Core.DeviceDetector
{
    public class DeviceInfo
    {
        private string m_deviceType; //机器类型
        private string m_hardwareId; //硬件ID
        private string m_driverGuid; //驱动ID
        private bool m_installDriver; //是否需要安装驱动
        private string m_serialNo; //设备序列号
        private string m_locationInformation; //设备信息
        private string m_deviceDesc; //设备描述
        private string m_InstanceId; //该设备相对于USB端口地址
        private string m_CompositeId; //组合设备ID,如adb_gadget_bus_enum
        private string m_AttachedTo; //模拟器所依附的设备,当正在安装的设备存在此值时，则其所对应的铺货（驱动依据）设备在查找时会查找依附设备。
        private string m_driverUrl; //驱动地址

        /// <summary>
        /// Gives AttachedTo and CompositeId empty strings, not null.
        /// </summary>
        public DeviceInfo(string deviceType, string hardwareId, string driverGuid):this(deviceType,hardwareId,driverGuid, string.Empty, string.Empty)
        {
        }

        public DeviceInfo(string deviceType, string hardwareId, string driverGuid,string attachedTo)
            : this(deviceType, hardwareId, driverGuid, attachedTo, string.Empty)
        {
        }

        /// <summary>
        /// The other constructors all forward here. The install flag starts false; serial,
        /// location, description, instance id and driver URL stay null until their setters run.
        /// </summary>
        public DeviceInfo(string deviceType, string hardwareId, string driverGuid, string attachedTo,string compositeId)
        {
            m_deviceType = deviceType;
            m_hardwareId = hardwareId;
            m_driverGuid = driverGuid;
            m_installDriver = false;

            m_CompositeId = compositeId;
            m_AttachedTo = attachedTo;
        }



        /// <summary>
        /// 组合设备ID,如adb_gadget_bus_enum
        /// </summary>
        public string CompositeId
        {
            set { m_CompositeId = value; }
        }

        /// <summary>
        /// 硬件ID
        /// </summary>
        public string HardwareId
        {
            get { return m_hardwareId; }
        }

        /// <summary>
        /// 驱动ID
        /// </summary>
        public string DriverGuid
        {
            get { return m_driverGuid; }
        }

        /// <summary>
        /// 机器类型
        /// </summary>
        public string DeviceType
        {
            get { return m_deviceType; }
        }

        /// <summary>
        /// 是否需要安装驱动
        /// </summary>
        public bool IsInstallDriver
        {
            set { m_installDriver = value; }
        }

        /// <summary>
        /// 设备序列号
        /// </summary>
        public string SerialNo
        {
            set { m_serialNo = value; }
        }

        /// <summary>
        /// 设备位置信息
        /// </summary>
        public string LocationInformation
        {
            set { m_locationInformation = value; }
        }

        /// <summary>
        /// 驱动地址
        /// </summary>
        public string DriverUrl
        {
            set { m_driverUrl = value;}
        }

        /// <summary>
        /// 设备描述
        /// </summary>
        public string DeviceDesc
        {
            set { m_deviceDesc = value; }
        }

        /// <summary>
        /// 该设备相对于USB端口地址
        /// </summary>
        public string InstanceId
        {
            set { m_InstanceId = value; }
        }

        /// <summary>
        /// 模拟器所依附的设备,当正在安装的设备存在此值时，则其所对应的驱动（驱动依据）设备在查找时会查找依附设备。
        /// </summary>
        public string AttachedTo
        {
            // Null only when null was passed in; the other constructors store an empty string.
            get { return m_AttachedTo; }
        }
    }
}
