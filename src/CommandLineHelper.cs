namespace PriviZo.Core.DeviceDetector
{
    /// <summary>
    /// Has no members, so it holds no state and does nothing yet.
    /// </summary>
    public class CommandLineHelper
    {
    }
}
