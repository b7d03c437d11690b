using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using PriviZo.Core.DeviceDetector;
using Xunit;

namespace PriviZo.Core.DeviceDetector.Tests
{
    public class MSG_XTests
    {
        private readonly List<DriverInfo> m_detched = new List<DriverInfo>();
        private readonly List<DriverInfo> m_removed = new List<DriverInfo>();

        private MSG_X CreateWindow()
        {
            TestFiles.LoadCatalogue("Android", TestFiles.ANDROID_ID, "IPhone", TestFiles.IPHONE_ID);
            // No devices are present when the window is created, so the first delivered change
            // compares against an empty set.
            TestFiles.SetDevices();
            MSG_X form = new MSG_X();
            form.OnDriverDetch += delegate(DriverInfo driverInfo) { m_detched.Add(driverInfo); };
            form.OnDriverRemove += delegate(DriverInfo driverInfo) { m_removed.Add(driverInfo); };
            return form;
        }

        /// <summary>
        /// Does Windows' part: sends WM_DEVICECHANGE with DBT_DEVNODES_CHANGED.
        /// </summary>
        private static void DeliverDeviceChange(MSG_X form)
        {
            MethodInfo wndProc = typeof(MSG_X).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // WndProc is protected and so is reached through reflection; reading Handle creates
            // the window first.
            wndProc.Invoke(form, new object[] { Message.Create(form.Handle, 0x0219, (IntPtr)0x0007, IntPtr.Zero) });
        }

        [Fact]
        public void RaisesDetchAndRemoveAsDevicesComeAndGo()
        {
            using (MSG_X form = CreateWindow())
            {
                TestFiles.SetDevices(TestFiles.ANDROID_ID + @"\0123456789ABCDEF");
                DeliverDeviceChange(form);
                // Plugging in an Android device raises only the plug event, once.
                Assert.Equal(DriverType.Android, Assert.Single(m_detched).DriverType);
                Assert.Empty(m_removed);

                TestFiles.SetDevices();
                DeliverDeviceChange(form);
                Assert.Single(m_detched);
                // The unplug event carries the same DriverInfo object that the plug event carried.
                Assert.Same(m_detched[0], Assert.Single(m_removed));
            }
        }

        [Fact]
        public void RaisesNothingWhenTheDevicesStayTheSame()
        {
            using (MSG_X form = CreateWindow())
            {
                // The device set has not changed since creation, so neither event may fire.
                DeliverDeviceChange(form);
                Assert.Empty(m_detched);
                Assert.Empty(m_removed);
            }
        }
    }
}
