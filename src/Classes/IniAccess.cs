using System.Runtime.InteropServices;
using System.Text;

namespace Dorledex.Handel.InstallCenter.Classes
{
    /// <summary>
    /// Thin wrapper over the kernel32 profile functions bound to one INI path.
    /// </summary>
    public class IniAccess
    {
        private string myINIFile = "";

        public IniAccess(string IniFileName)
        {
            myINIFile = IniFileName;
        }

        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filepath);

        public void WriteIniValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, myINIFile);
        }
        public string ReadIniValue(string Section, string Key)
        {
            // Values longer than 254 characters are cut off, since the buffer holds 255 including
            // the terminator.
            var temp = new StringBuilder(255);
            // A missing section or key returns the empty string default.
            GetPrivateProfileString(Section, Key, "", temp, 255, myINIFile);
            return temp.ToString();
        }
    }
}
