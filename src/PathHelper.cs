using System;

namespace PriviZo.Core.DeviceDetector
{
    public class PathHelper
    {
        /// <summary>
        /// x64 on a 64-bit operating system, else x86, whatever the bitness of this process.
        /// </summary>
        public static ProcessType GetProcess()
        {
            return Environment.Is64BitOperatingSystem ? ProcessType.x64 : ProcessType.x86;
        }
    }
}
