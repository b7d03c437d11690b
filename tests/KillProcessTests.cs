using System;
using System.Diagnostics;
using PriviZo.Core.DeviceDetector;
using Xunit;

namespace PriviZo.Core.DeviceDetector.Tests
{
    public class KillProcessTests
    {
        [Fact]
        public void KillsTheProcessBehindADriverDialogOnly()
        {
            // Three identical sleeping processes, told apart only by the window titles assigned to
            // them below.
            Process blocking = Process.Start("sleep", "60");
            Process simplified = Process.Start("sleep", "60");
            Process other = Process.Start("sleep", "60");
            try
            {
                // Each line holds a process id, a space and a window title, and both the
                // traditional and the simplified dialog titles have to match.
                Environment.SetEnvironmentVariable("USER32_WINDOWS", TestFiles.Write(
                    other.Id + " Some other window\n" + blocking.Id + " Windows 安全性\n"
                    + simplified.Id + " 安装驱动程序软件\n"));

                UsbInstaller.FindAndKillProcess();

                Assert.True(blocking.WaitForExit(4000));
                Assert.True(simplified.WaitForExit(4000));
                Assert.False(other.HasExited);
            }
            finally
            {
                other.Kill();
                // Ends any dialog process that is still running because an assertion above failed.
                if (!blocking.HasExited)
                {
                    blocking.Kill();
                }
                if (!simplified.HasExited)
                {
                    simplified.Kill();
                }
            }
        }
    }
}
