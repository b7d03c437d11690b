using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PriviZo.Core.DeviceDetector
{
    public class DriverHelper
    {
        /// <summary>
        /// Null until InitDeviceList runs.
        /// </summary>
        internal static DeviceList _deviceList;

        /// <summary>
        /// Null until InitNokiaPhoneModels runs; each call replaces it with an empty dictionary.
        /// </summary>
        private static Dictionary<string, NokiaPhoneModel> nokiaPhoneModels;
        public static void InitDeviceList(string xmlPath)
        {
            _deviceList = new DeviceList(xmlPath);
        }

        public static void InitNokiaPhoneModels( string xmlPath )
        {
            nokiaPhoneModels = new Dictionary<string, NokiaPhoneModel>();
        }

        /// <summary>
        /// Every catalogued driver for DetchAll, else only the driver of that type (none where the
        /// catalogue has none).
        /// </summary>
        public static List<DriverInfo> GetDriverList(DetchType detchType)
        {
            List<DriverInfo> driverInfos = new List<DriverInfo>();
            foreach (DriverInfo driverInfo in _deviceList.AllDevices)
            {
                if (detchType == DetchType.DetchAll || (int)detchType == (int)driverInfo.DriverType)
                {
                    driverInfos.Add(driverInfo);
                }
            }
            return driverInfos;
        }

        /// <summary>
        /// The drivers of driverInfos, each once and in their order, that have a device present on
        /// the USB bus: a device whose instance id starts with the catalogued hardware id, case
        /// ignored. Sets the matching device's InstanceId and the driver's CurrentDevice.
        /// </summary>
        public static List<DriverInfo> EnumUsbDevices(List<DriverInfo> driverInfos)
        {
            List<DriverInfo> connected = new List<DriverInfo>();
            IntPtr deviceSet = Win32Api.SetupDiGetClassDevs(IntPtr.Zero, "USB", IntPtr.Zero, Win32Api.DIGCF_ALLCLASSES | Win32Api.DIGCF_PRESENT);
            if (deviceSet == new IntPtr(Win32Api.INVALID_HANDLE_VALUE))
            {
                return connected;
            }

            List<string> instanceIds = new List<string>();
            Win32Api.SP_DEVINFO_DATA_A deviceData = new Win32Api.SP_DEVINFO_DATA_A();
            deviceData.cbSize = (uint)Marshal.SizeOf(typeof(Win32Api.SP_DEVINFO_DATA_A));
            for (uint i = 0; Win32Api.SetupDiEnumDeviceInfo(deviceSet, i, ref deviceData); i++)
            {
                uint requiredSize;
                Win32Api.SetupDiGetDeviceInstanceId(deviceSet, ref deviceData, IntPtr.Zero, 0, out requiredSize);
                // Room for wide characters, whichever character set the call takes.
                IntPtr buffer = Marshal.AllocHGlobal((int)requiredSize * 2);
                try
                {
                    if (Win32Api.SetupDiGetDeviceInstanceId(deviceSet, ref deviceData, buffer, requiredSize, out requiredSize))
                    {
                        instanceIds.Add(Marshal.PtrToStringAuto(buffer));
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            Win32Api.SetupDiDestroyDeviceInfoList(deviceSet);

            foreach (DriverInfo driverInfo in driverInfos)
            {
                foreach (DeviceInfo deviceInfo in driverInfo.Devices)
                {
                    foreach (string instanceId in instanceIds)
                    {
                        if (instanceId.StartsWith(deviceInfo.HardwareId, StringComparison.OrdinalIgnoreCase))
                        {
                            deviceInfo.InstanceId = instanceId;
                            driverInfo.CurrentDevice = deviceInfo;
                            if (!connected.Contains(driverInfo))
                            {
                                connected.Add(driverInfo);
                            }
                        }
                    }
                }
            }
            return connected;
        }

    }
}
