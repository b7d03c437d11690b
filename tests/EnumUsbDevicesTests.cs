using System;
using System.Runtime.InteropServices;
using System.Text;
using PriviZo.Core.DeviceDetector;
using Xunit;

namespace PriviZo.Core.DeviceDetector.Tests
{
    public class EnumUsbDevicesTests
    {
        [Fact]
        public void FindsCataloguedDevicesOnTheUsbBus()
        {
            TestFiles.LoadCatalogue("Android", TestFiles.ANDROID_ID, "IPhone", TestFiles.IPHONE_ID);
            // Only the Android entry matches, ignoring case and the instance suffix after the
            // hardware id; VID_046D is not catalogued, and the iPhone id here sits under HID
            // rather than USB.
            TestFiles.SetDevices(@"usb\vid_18d1&pid_4ee2\0123456789ABCDEF", @"USB\VID_046D&PID_C52B\5&1A2B3C&0&1",
                @"HID\VID_05AC&PID_12A8\1");

            DriverInfo driverInfo = Assert.Single(DriverHelper.EnumUsbDevices(DriverHelper.GetDriverList(DetchType.DetchAll)));
            Assert.Equal(DriverType.Android, driverInfo.DriverType);
        }

        [Fact]
        public void FindsNothingWithoutADevicesFile()
        {
            TestFiles.LoadCatalogue("Android", TestFiles.ANDROID_ID);
            // With no devices file set, enumeration finds nothing and does not fail.
            Environment.SetEnvironmentVariable("SETUPAPI_DEVICES", null);

            Assert.Empty(DriverHelper.EnumUsbDevices(DriverHelper.GetDriverList(DetchType.DetchAll)));
        }

        [Fact]
        public void ReadsInstanceIdsThroughTheOtherDeclaredForms()
        {
            TestFiles.SetDevices(TestFiles.ANDROID_ID + @"\0123456789ABCDEF");
            // Lists present devices of all classes under the USB enumerator, and the list must
            // later be freed with SetupDiDestroyDeviceInfoList.
            IntPtr deviceSet = Win32Api.SetupDiGetClassDevs(IntPtr.Zero, "USB", IntPtr.Zero, Win32Api.DIGCF_ALLCLASSES | Win32Api.DIGCF_PRESENT);
            StringBuilder instanceId = new StringBuilder(Win32Api.MAX_DEV_LEN);

            Win32Api.SP_DEVINFO_DATA classData = new Win32Api.SP_DEVINFO_DATA();
            // cbSize must equal the marshalled struct size, or SetupDiEnumDeviceInfo rejects the
            // struct.
            classData.cbSize = Marshal.SizeOf(typeof(Win32Api.SP_DEVINFO_DATA));
            // Index 0 is the only device written above, read here through the class-typed
            // declaration.
            Assert.True(Win32Api.SetupDiEnumDeviceInfo(deviceSet, 0, classData));
            Assert.True(Win32Api.SetupDiGetDeviceInstanceId(deviceSet, classData, instanceId, (uint)instanceId.Capacity, 0));
            Assert.Equal(TestFiles.ANDROID_ID + @"\0123456789ABCDEF", instanceId.ToString());

            Win32Api.SP_DEVINFO_DATA_A structData = new Win32Api.SP_DEVINFO_DATA_A();
            structData.cbSize = (uint)Marshal.SizeOf(typeof(Win32Api.SP_DEVINFO_DATA_A));
            Assert.True(Win32Api.SetupDiEnumDeviceInfo(deviceSet, 0, ref structData));
            // Clears the buffer so that the second read cannot pass by leaving the first read's
            // text in place.
            instanceId.Length = 0;
            Assert.True(Win32Api.SetupDiGetDeviceInstanceId(deviceSet, ref structData, instanceId, (uint)instanceId.Capacity, 0));
            Assert.Equal(TestFiles.ANDROID_ID + @"\0123456789ABCDEF", instanceId.ToString());
            Win32Api.SetupDiDestroyDeviceInfoList(deviceSet);
        }
    }
}
