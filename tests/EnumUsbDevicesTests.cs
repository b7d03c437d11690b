using System;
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
            TestFiles.SetDevices(@"usb\vid_18d1&pid_4ee2\0123456789ABCDEF", @"USB\VID_046D&PID_C52B\5&1A2B3C&0&1",
                @"HID\VID_05AC&PID_12A8\1");

            DriverInfo driverInfo = Assert.Single(DriverHelper.EnumUsbDevices(DriverHelper.GetDriverList(DetchType.DetchAll)));
            Assert.Equal(DriverType.Android, driverInfo.DriverType);
        }

        [Fact]
        public void FindsNothingWithoutADevicesFile()
        {
            TestFiles.LoadCatalogue("Android", TestFiles.ANDROID_ID);
            Environment.SetEnvironmentVariable("SETUPAPI_DEVICES", null);

            Assert.Empty(DriverHelper.EnumUsbDevices(DriverHelper.GetDriverList(DetchType.DetchAll)));
        }
    }
}
