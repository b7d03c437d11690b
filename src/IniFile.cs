using System.Text;
using System.Runtime.InteropServices;

/* iniFile读取类 */
namespace PriviZo.Core.DeviceDetector
{
    public class IniFile
    {
        #region 申明

        [DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Returns the count of characters copied; longer values are cut to size - 1. A path that
        /// is not full is looked up in the Windows directory.
        /// </summary>
        [DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        #endregion
        public string path;				//INI文件名

        /// <summary>
        /// Store a full path here, or lookups go to the Windows directory.
        /// </summary>
        public IniFile(string INIPath)
        {
            path = INIPath;
        }
    }
}
