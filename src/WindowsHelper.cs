using System;
using System.ComponentModel;
using System.ServiceProcess;

namespace PriviZo.Core.DeviceDetector
{
    public partial class WindowsHelper
    {
        #region API定义

        /// <summary>
        /// Gives the owning process id of a window handle found with FindWindow.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll",EntryPoint="GetWindowThreadProcessId",SetLastError=true)]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
        [System.Runtime.InteropServices.DllImport("User32.dll",EntryPoint="FindWindow",CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        #endregion
        
        private static BackgroundWorker worker;

        /// <summary>
        /// 开始，20s后超时
        /// </summary>
        public static void StartKillProcess() {
            // Default of 20, the seconds stated in the summary; FindAndKillProcess passes 5
            // instead.
            StartKillProcess(20);
        }

        private static object sync = new Object();

        /// <summary>
        /// 开始，timeOut秒后超时: starts the worker unless it is still busy, and returns at once.
        /// </summary>
        public static void StartKillProcess(int timeOut)
        {
            lock (sync)
            {
                if (worker != null && worker.IsBusy)
                {
                    return;
                }
                worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(KillProcess);
                worker.RunWorkerAsync(timeOut);
            }
        }

        /// <summary>
        /// Until the timeout, looks for each dialog title every half second and kills the process
        /// that owns the window found.
        /// </summary>
        private static void KillProcess(object sender, DoWorkEventArgs e)
        {
            string[] titles = new string[] { SZN_TITLE, US_TITLE, TZN_TITLE, VISTA_SZN_TITLE, VISTA_TZN_TITLE };
            DateTime end = DateTime.Now.AddSeconds((int)e.Argument);
            while (DateTime.Now < end)
            {
                foreach (string title in titles)
                {
                    IntPtr hWnd = FindWindow(null, title);
                    int processId;
                    if (hWnd == IntPtr.Zero || GetWindowThreadProcessId(hWnd, out processId) == 0)
                    {
                        continue;
                    }
                    try
                    {
                        System.Diagnostics.Process.GetProcessById(processId).Kill();
                    }
                    catch (ArgumentException)
                    {
                        // The process has gone already.
                    }
                    catch (InvalidOperationException)
                    {
                        // It exited between the lookup and the kill.
                    }
                }
                System.Threading.Thread.Sleep(500);
            }
        }

        #region 定义使用的字符串

        /// <summary>
        /// FindWindow matches the whole title exactly, so each string must equal the localised
        /// dialog title character for character.
        /// </summary>
        private static string SZN_TITLE = "安装驱动程序软件";
        private static string US_TITLE = "Windows 安全性";
        private static string TZN_TITLE = "安装文件";
        private static string VISTA_SZN_TITLE = "安裝裝置驅動程式 - 安全性警告";
        private static string VISTA_TZN_TITLE = "安裝裝置驅動程式軟體";
        #endregion
    }
}
