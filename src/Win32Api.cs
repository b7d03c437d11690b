using System;
using System.Text;
using System.Runtime.InteropServices;

namespace PriviZo.Core.DeviceDetector
{
    public class Win32Api
    {
        /// <summary>
        /// DIGCF flags are combined with OR; ALLCLASSES | PRESENT = 6 lists the present devices of
        /// every class.
        /// </summary>
        public const int DIGCF_ALLCLASSES = 4;
        public const int DIGCF_PRESENT = 2;

        /// <summary>
        /// SetupDiGetClassDevs signals failure with this, so compare its IntPtr result against new
        /// IntPtr(INVALID_HANDLE_VALUE), not against IntPtr.Zero.
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;

        //设备属性  
        public const int SPDRP_DEVICEDESC = 0x00000000; // DeviceDesc (R/W)  
        public const int MAX_DEV_LEN = 1000;
        /// <summary>
        /// OR with DEVICE_NOTIFY_ALL_INTERFACE_CLASSES (0 | 4 = 4) to be told about every interface
        /// class; dbcc_guid in the filter is then ignored.
        /// </summary>
        public const int DEVICE_NOTIFY_WINDOW_HANDLE = 0; // 设备响应句柄为窗口句柄
        public const int DEVICE_NOTIFY_SERVICE_HANDLE = 1; // 设备响应句柄为服务句柄
        public const int DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 4; // 通知所有通用的设备接口类

        /// <summary>
        /// Goes into dbcc_devicetype of the filter given to RegisterDeviceNotification.
        /// </summary>
        public const int DBT_DEVTYP_DEVICEINTERFACE = 5; // 设备类型为设备接口类
        //设备状态改变  
        public const int DBT_DEVNODES_CHANGED = 0x0007;
        //系统消息  
        public const int WM_DEVICECHANGE = 0x0219;

        public const int DIF_PROPERTYCHANGE = 0x00000012; // PropChange has been queued  
        public const int DICS_FLAG_GLOBAL = 0x00000001; // make change in all hardware profiles  
        /// <summary>
        /// Scope takes one of these two; HwProfile only matters with DICS_FLAG_CONFIGSPECIFIC.
        /// </summary>
        public const int DICS_FLAG_CONFIGSPECIFIC = 0x00000002; // make change in specified profile only  
        public const int DICS_ENABLE = 0x00000001; // Re-Enable the device  
        public const int DICS_DISABLE = 0x00000002; // Disable the device  

        // 设备句柄获取接口函数的声明  
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, DEV_BROADCAST_DEVICEINTERFACE NotificationFilter, uint Flags);

        /// <summary>
        /// Pass the handle RegisterDeviceNotification returned, before the receiving window is
        /// destroyed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint UnregisterDeviceNotification(IntPtr hHandle);
        //查询系统安装设备  
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr SetupDiGetClassDevs(ref System.Guid gClass, [MarshalAs(UnmanagedType.LPStr)] string szEnumerator, IntPtr hParent, uint nFlags);
        /// <summary>
        /// Takes the class guid as IntPtr so IntPtr.Zero can be passed together with
        /// DIGCF_ALLCLASSES.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, Int32 Flags);

        /// <summary>
        /// Call with index 0, 1, 2 and so on until it returns false; cbSize must hold the structure
        /// size before the first call.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Boolean SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, UInt32 MemberIndex, ref SP_DEVINFO_DATA_A DeviceInfoData);

        /// <summary>
        /// Calling with size 0 returns false and fills RequiredSize, which gives the buffer to
        /// allocate for the second call.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Boolean SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA_A DeviceInfoData, IntPtr DeviceInstanceId, UInt32 DeviceInstanceIdSize, out UInt32 RequiredSize);

        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern bool SetupDiGetDeviceInstanceId(
            IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA_A DeviceInfoData,
            StringBuilder DeviceInstanceId,
            UInt32 DeviceInstanceIdSize,
            UInt32 RequiredSize);

        //销毁指定对象  
        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern int SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);
        //判断指定对象有更多属性  
        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern bool SetupDiEnumDeviceInfo(IntPtr lpInfoSet, uint dwIndex, SP_DEVINFO_DATA devInfoData);

        /// <summary>
        /// PropertyBufferSize counts bytes, not characters.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern bool SetupDiGetDeviceRegistryProperty(IntPtr lpInfoSet, SP_DEVINFO_DATA DeviceInfoData, uint Property, uint PropertyRegDataType, StringBuilder PropertyBuffer, uint PropertyBufferSize, IntPtr RequiredSize);

        /// <summary>
        /// ClassInstallParams points to an SP_PROPCHANGE_PARAMS; its header cbSize is the header
        /// size only, while ClassInstallParamsSize is the whole block.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern Boolean SetupDiSetClassInstallParams(
[In]         IntPtr DeviceInfoSet, [In] IntPtr DeviceInfoData, [In] IntPtr ClassInstallParams, [In] Int32 ClassInstallParamsSize);
        /// <summary>
        /// For DIF_PROPERTYCHANGE, the parameters must be set with SetupDiSetClassInstallParams
        /// before this call.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = false, CharSet = CharSet.Auto)]
        public static extern Boolean SetupDiCallClassInstaller(
[In]         UInt32 InstallFunction, [In] IntPtr DeviceInfoSet, [In] IntPtr DeviceInfoData);

        [DllImport("setupapi.dll", SetLastError = true)]
        public static extern bool SetupDiGetDeviceInstanceId(
  IntPtr DeviceInfoSet,
  SP_DEVINFO_DATA DeviceInfoData,
  StringBuilder DeviceInstanceId,
  UInt32 DeviceInstanceIdSize,
  UInt32 RequiredSize);
        /// <summary>
        /// ANSI export; returns nonzero on success and sets bReboot nonzero when a restart is
        /// needed.
        /// </summary>
        [DllImport("NewDev.dll", CharSet = CharSet.Ansi)]
        public static extern Int32 UpdateDriverForPlugAndPlayDevicesA(IntPtr hWnd, string szHardwordID, string szINFName, int Flag, ref int bReboot);

        #region Struct

        /// <summary>
        /// cbSize must equal Marshal.SizeOf of this struct: 4+16+4+4 = 28 in a 32-bit process, and
        /// 32 in a 64-bit one, where the IntPtr is padded to 8.
        /// </summary>
        public struct SP_DEVINFO_DATA_A
        {
            public UInt32 cbSize;
            public Guid classGuid;
            public UInt32 devInst;
            public IntPtr reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SP_DEVINFO_DATA
        {
            public Int32 cbSize;
            public Guid classGuid;
            public UInt32 devInst;
            public IntPtr reserved;
        }

        /// <summary>
        /// dbcc_size must be set to Marshal.SizeOf of this class before RegisterDeviceNotification.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_guid;
            public char dbcc_ch;
        }

        public struct DEV_BROADCAST_DEVICEINTERFACE_A
        {
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
            public char dbcc_name;
        }

        public struct DEV_BROADCAST_HANDLE
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
            public IntPtr dbch_handle;
            public IntPtr dbch_hdevnotify;
            public Guid dbch_eventguid;
            public int dbch_nameoffset;
            public byte dbch_data;
            public byte dbch_data1;
        }

        /// <summary>
        /// Read this header from the WM_DEVICECHANGE lParam and check dbch_devicetype before
        /// reading the pointer as a larger structure.
        /// </summary>
        public struct DEV_BROADCAST_HDR
        {
            public uint dbch_size;
            public uint dbch_devicetype;
            public uint dbch_reserved;
        }


        [StructLayout(LayoutKind.Sequential)]
        public class SP_PROPCHANGE_PARAMS
        {
            /// <summary>
            /// Created inline so the header is never null when the class is marshalled.
            /// </summary>
            public SP_CLASSINSTALL_HEADER ClassInstallHeader = new SP_CLASSINSTALL_HEADER();
            public int StateChange;
            public int Scope;                  // global or config-specific  
            public int HwProfile;              // hardware profile for config-specific only.  
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SP_CLASSINSTALL_HEADER
        {
            /// <summary>
            /// Two ints, so 8 here, not the size of the enclosing parameter block.
            /// </summary>
            public int cbSize;
            public int InstallFunction;
        }

        // 设备安装参数  
        [StructLayout(LayoutKind.Sequential)]
        public class SP_DEVINSTALL_PARAMS
        {
            public Int32 cbSize;
            public Int32 Flags;
            public Int32 FlagsEx;
            public IntPtr hwndParent;
            public IntPtr InstallMsgHandler;
            public IntPtr InstallMsgHandlerContext;
            public IntPtr FileQueue;
            public IntPtr ClassInstallReserved;
            public Int32 Reserved;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DriverPath;
        }

        #endregion
    }
}
