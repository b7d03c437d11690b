using System.Collections.Generic;
using System.IO;
using PriviZo.Core.DeviceDetector;
using Xunit;

namespace PriviZo.Core.DeviceDetector.Tests
{
    public class DeviceListTests
    {
        [Fact]
        public void LoadsCatalogueAndSelectsDriversByType()
        {
            // The lowercase "android" entry joins the Android driver as a second hardware id, so
            // type names match without regard to case.
            TestFiles.LoadCatalogue("Android", TestFiles.ANDROID_ID, "iPhone", TestFiles.IPHONE_ID,
                "android", @"USB\VID_0BB4&PID_0C02");

            List<DriverInfo> all = DriverHelper.GetDriverList(DetchType.DetchAll);
            Assert.Equal(2, all.Count);
            // Drivers come in catalogue order, not enum order, so Android (3) comes before IPhone
            // (1).
            Assert.Equal(DriverType.Android, all[0].DriverType);
            Assert.Equal(DeviceConst.ANDROID_DRIVER_GUID, all[0].DriverGuid);
            Assert.Equal(new string[] { TestFiles.ANDROID_ID, @"USB\VID_0BB4&PID_0C02" },
                all[0].Devices.ConvertAll(delegate(DeviceInfo d) { return d.HardwareId; }));
            Assert.Equal(DriverType.IPhone, all[1].DriverType);
            Assert.Equal(DeviceConst.IPHONE_DRIVER_GUID, all[1].DriverGuid);
            Assert.Equal(TestFiles.IPHONE_ID, Assert.Single(all[1].Devices).HardwareId);

            // Filtering returns the same DriverInfo object rather than a new one, and a type that
            // is not in the catalogue gives an empty list.
            Assert.Same(all[0], Assert.Single(DriverHelper.GetDriverList(DetchType.DetchAndroid)));
            Assert.Empty(DriverHelper.GetDriverList(DetchType.DetchNokia));
        }

        [Fact]
        public void SkipsMissingFileAndUnknownTypes()
        {
            // A missing catalogue file gives an empty list and does not throw.
            DriverHelper.InitDeviceList(Path.Combine(Path.GetTempPath(), "no-such-catalogue.xml"));
            Assert.Empty(DriverHelper.GetDriverList(DetchType.DetchAll));

            // An unknown type such as Blackberry is dropped, and the entries after it still load.
            TestFiles.LoadCatalogue("Blackberry", @"USB\VID_0FCA&PID_8004", "Nokia", @"USB\VID_0421&PID_0500");
            Assert.Equal(DriverType.Nokia, Assert.Single(DriverHelper.GetDriverList(DetchType.DetchAll)).DriverType);
        }
    }
}
