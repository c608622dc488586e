// Stand-in for the Windows Script Host object model (COM library IWshRuntimeLibrary), which only
// Windows has: CreateShortcut and the shortcut's Save write a plain text file with the target and
// working folder in place of a Windows .lnk file.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string fullName;

        public WshShortcut(string FullName)
        {
            fullName = FullName;
        }

        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";

        public void Save()
        {
            File.WriteAllText(fullName, "TargetPath=" + TargetPath + "\nWorkingDirectory=" + WorkingDirectory + "\n");
        }
    }
}
