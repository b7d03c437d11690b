using System.ComponentModel;
using System.Windows.Forms;

namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 检测窗口: tells the user that the device is being detected; the user closes it.
    /// </summary>
    public partial class SplashScreen : Form
    {
        private IContainer components = null;

        public SplashScreen()
        {
            InitializeComponent();
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
