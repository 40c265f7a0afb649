// Stand-in for the Windows Script Host object library (IWshRuntimeLibrary), a COM library that
// these machines lack. It holds only what formManager.StartUpSendTo calls. A shortcut is saved as
// a plain-text desktop entry that starts its TargetPath.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        private string FullName;

        public WshShortcut(string PathLink)
        {
            FullName = PathLink;
        }

        public string TargetPath { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(FullName, "[Desktop Entry]\nType=Application\nName=" + Description +
                "\nExec=\"" + TargetPath + "\"\nIcon=" + IconLocation + "\n");
        }
    }
}
