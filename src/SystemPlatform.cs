using System;

namespace PriviZo.Core.DeviceDetector
{
    public class SystemPlatform
    {
        /// <summary>
        /// The Windows generations whose driver dialogs differ.
        /// </summary>
        public enum Platform
        {
            WinXP,
            Vista
        }

        /// <summary>
        /// WinXP below Windows major version 6, else Vista (which covers later versions too).
        /// </summary>
        public static Platform GetPlatform()
        {
            return Environment.OSVersion.Version.Major < 6 ? Platform.WinXP : Platform.Vista;
        }
    }
}
