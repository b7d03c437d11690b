using System;
using System.Runtime.InteropServices;

namespace PriviZo.Core.DeviceDetector
{
    public class ProcessHelper
    {
        #region 声明

        /// <summary>
        /// The snapshot handle must be released with CloseHandle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="CreateToolhelp32Snapshot", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern IntPtr CreateToolhelp32Snapshot(int dwFlags, int th32ProcessID);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="Process32First", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="Process32Next", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
        private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="CloseHandle")]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// dwSize must be set to Marshal.SizeOf of this struct before Process32First, or the call
        /// fails and the walk never starts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PROCESSENTRY32
        {
            public int dwSize;
            public int cntUsage;
            public int th32ProcessID;
            public IntPtr th32DefaultHeapID;
            public int th32ModuleID;
            public int cntThreads;
            public int th32ParentProcessID;
            public int pcPriClassBase;
            public int dwFlags;
            /// <summary>
            /// Holds at most 260 ANSI characters: the executable's file name, not its full path.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=260)]
            public string szExeFile;
        }
        #endregion
    }

}
