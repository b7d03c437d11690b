using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.Principal;
using Microsoft.Win32;

namespace PriviZo.Core.DeviceDetector
{
    public partial class TStartHelper
    {
        #region API
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="FindWindow", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="FindWindowEx")]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        #endregion

        #region 单例化

        private static TStartHelper _instance;
        public static TStartHelper Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion

        /// <summary>
        /// Cleared only by the completed handlers; RunWorkerCompleted fires even when DoWork
        /// throws, so a failed run still clears them.
        /// </summary>
        private static bool _checkTStart = false;
        private static bool _isDoCdrom = false;

        /// <summary>
        /// Runs as a DoWork handler on a thread-pool thread, so nothing it calls may touch form
        /// controls directly.
        /// </summary>
        private static void ClosePctool(object sender, DoWorkEventArgs e)
        {
            ClosePcToolsWindows(400);
        }

        #region 定义使用的字符串

        private const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Titles of the PC-tool windows to close; FindWindow matches each one whole.
        /// </summary>
        private static string[] PCTOOLS_TITLES = new string[] { "QQ电脑管家", "腾讯电脑管家" };
        #endregion

        /// <summary>
        /// Waits delay milliseconds, then asks each PC-tool window found to close.
        /// </summary>
        private static void ClosePcToolsWindows(int delay)
        {
            System.Threading.Thread.Sleep(delay);
            foreach (string title in PCTOOLS_TITLES)
            {
                IntPtr hWnd = FindWindow(null, title);
                if (hWnd != IntPtr.Zero)
                {
                    SendMessage(hWnd, WM_CLOSE, IntPtr.Zero, null);
                }
            }
        }

        private static void RunWorker1(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private static void CheckTStart_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            _checkTStart = false;
        }

        private static void DoCdrom_Completed(object sender, RunWorkerCompletedEventArgs e) 
        {
            _isDoCdrom = false;
        }
    }
}
