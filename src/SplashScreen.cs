using System.Windows.Forms;

namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// 检测窗口: tells the user that the device is being detected; the user closes it.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }
    }
}
