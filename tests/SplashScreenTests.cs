using System.Threading;
using System.Windows.Forms;
using PriviZo.Core.DeviceDetector;
using Xunit;

namespace PriviZo.Core.DeviceDetector.Tests
{
    public class SplashScreenTests
    {
        [Fact]
        public void ShowsTheSplashCentredUntilClosed()
        {
            Thread thread = new Thread(OmsDebugHelper.ShowSplashScreen);
            // The splash is a Windows Forms form, so its thread needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            SplashScreen splash = null;
            // Polls up to 100 times at 100 ms each, roughly ten seconds, for the splash to open.
            for (int i = 0; i < 100 && splash == null; i++)
            {
                Thread.Sleep(100);
                foreach (Form form in Application.OpenForms)
                {
                    splash = form as SplashScreen ?? splash;
                }
            }
            Assert.NotNull(splash);
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal((area.Height - splash.Height) / 2, splash.Top);
            Assert.Equal((area.Width - splash.Width) / 2, splash.Left);

            // Close has to run on the splash's own thread, so it goes through Invoke, and that
            // thread then ends.
            splash.Invoke(new MethodInvoker(splash.Close));
            Assert.True(thread.Join(5000));
        }
    }
}
