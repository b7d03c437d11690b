using System;
using System.Windows.Forms;
using PriviZo.Core.DeviceDetector;

namespace PriviZo.Core.DeviceDetector.Example
{
    /// <summary>
    /// Loads the catalogue given as the argument, prints the catalogued drivers whose devices are
    /// connected, then prints each plug and unplug that MSG_X reports until its window closes.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DriverHelper.InitDeviceList(args[0]);
            foreach (DriverInfo driverInfo in DriverHelper.EnumUsbDevices(DriverHelper.GetDriverList(DetchType.DetchAll)))
            {
                Console.WriteLine("connected: " + driverInfo.DriverType + " " + driverInfo.DriverGuid);
            }

            MSG_X msgX = new MSG_X();
            msgX.OnDriverDetch += delegate(DriverInfo driverInfo) { Console.WriteLine("plugged in: " + driverInfo.DriverType); };
            msgX.OnDriverRemove += delegate(DriverInfo driverInfo) { Console.WriteLine("pulled out: " + driverInfo.DriverType); };
            Application.Run(msgX);
        }
    }
}
