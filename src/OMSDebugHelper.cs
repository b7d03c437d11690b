using System;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PriviZo.Core.DeviceDetector
{
    public class OmsDebugHelper : UsbInstaller
    {
        public static string OMS_DEBUG_DIRVER_CLASS_GUID;
        public static string OMS_DEBUG_HARDWORD_ID;
        public static string OMS_DEBUG_HARDWORD_KEY;
        public static string OMS_DEBUG_HARDWORD_ID1;
        public static string OMS_DEBUG_HARDWORD_KEY1;
        public static string OMS_DEBUG_INF_SECTION;
        public static string OMS_DEBUG_SERVICE;

        private static string CAPTION_KEY;

        private static string IP_ADDRESS;
        private static string SUB_MASK;
        private static string BTBLAN_INF;
        private static string BTBLAN_SYS;

        private static string SPLASH_SCREEN_EXE;

        #region API
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="FindWindow", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint="SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, string lParam);
        #endregion

        /// <summary>
        /// The static fields are read when this constructor runs, so they must be assigned first,
        /// or the base gets nulls.
        /// </summary>
        public OmsDebugHelper() : base(OMS_DEBUG_DIRVER_CLASS_GUID, OMS_DEBUG_HARDWORD_ID)
        {
 

        }

        // 启动检测窗口
        public static void ShowSplashScreen()
        {
            SplashScreen splashScreen = new SplashScreen();
            // Centres in the primary working area: a 1040 high area and a 300 high splash give Top
            // = 370.
            splashScreen.Top = (Screen.PrimaryScreen.WorkingArea.Height - splashScreen.Height) / 2;
            splashScreen.Left = (Screen.PrimaryScreen.WorkingArea.Width - splashScreen.Width) / 2;
            splashScreen.TopLevel = true;
            // Modal; the calling thread waits here until the splash closes.
            splashScreen.ShowDialog();
        }
    }
}
