using System.Runtime.InteropServices;

namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 服务状态, the Win32 layout that QueryServiceStatus fills.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SERVICE_STATUS
    {
        /// <summary>
        /// Field order and the 32-bit field sizes must match the native struct, or
        /// QueryServiceStatus fills the wrong fields.
        /// </summary>
        public int dwServiceType;
        public int dwCurrentState;
        public int dwControlsAccepted;
        public int dwWin32ExitCode;
        public int dwServiceSpecificExitCode;
        public int dwCheckPoint;
        public int dwWaitHint;
    }
}
