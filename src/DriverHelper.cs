using System.Collections.Generic;

namespace PriviZo.Core.DeviceDetector
{
    public class DriverHelper
    {
        /// <summary>
        /// Null until InitDeviceList runs.
        /// </summary>
        internal static DeviceList _deviceList;

        /// <summary>
        /// Null until InitNokiaPhoneweis runs; each call replaces it with an empty dictionary.
        /// </summary>
        private static Dictionary<string, NokiaPhoneModel> nokiaPhoneModels;
        public static void InitDeviceList(string xmlPath)
        {
            _deviceList = new DeviceList(xmlPath);
        }

        public static void InitNokiaPhoneweis( string xmlPath )
        {
            nokiaPhoneModels = new Dictionary<string, NokiaPhoneModel>();
        }

    }
}
