using System;
using System.IO;
using PriviZo.Core.DeviceDetector;

namespace PriviZo.Core.DeviceDetector.Tests
{
    /// <summary>
    /// Writes the catalogue and the stand-ins' files that the tests read.
    /// </summary>
    internal static class TestFiles
    {
        internal const string ANDROID_ID = @"USB\VID_18D1&PID_4EE2";
        internal const string IPHONE_ID = @"USB\VID_05AC&PID_12A8";

        /// <summary>
        /// Loads a catalogue of the given (type, hardware id) pairs through DriverHelper.
        /// </summary>
        internal static void LoadCatalogue(params string[] typesAndIds)
        {
            string xml = "<DeviceList>";
            for (int i = 0; i < typesAndIds.Length; i += 2)
            {
                xml += "<Device><DeviceType>" + typesAndIds[i] + "</DeviceType><HardwareId>"
                    + typesAndIds[i + 1].Replace("&", "&amp;") + "</HardwareId><CompositeId /></Device>";
            }
            DriverHelper.InitDeviceList(Write(xml + "</DeviceList>"));
        }

        /// <summary>
        /// Points the setupapi stand-in at a devices file holding these instance ids.
        /// </summary>
        internal static void SetDevices(params string[] instanceIds)
        {
            Environment.SetEnvironmentVariable("SETUPAPI_DEVICES", Write(string.Join("\n", instanceIds)));
        }

        internal static string Write(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }
    }
}
