// Stand-in for IWshRuntimeLibrary, the COM interop of the Windows Script Host ("Windows Script Host Object Model"),
// with the members the settings dialog uses (formSettings.FiltersTemplatesApps.cs). Save() writes the shortcut as a small text file:
//   [Shortcut]
//   TargetPath=<path>
//   IconLocation=<path, index>
//   WindowStyle=<int>
// lines ending CRLF, UTF-8.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        int WindowStyle { get; set; }
        string TargetPath { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public IWshShortcut CreateShortcut(string PathLink) { return new Shortcut { FullName = PathLink }; }

        class Shortcut : IWshShortcut
        {
            public string FullName;
            public int WindowStyle { get; set; }
            public string TargetPath { get; set; }
            public string IconLocation { get; set; }

            public void Save()
            {
                File.WriteAllText(FullName, "[Shortcut]\r\nTargetPath=" + TargetPath + "\r\nIconLocation=" + IconLocation + "\r\nWindowStyle=" + WindowStyle + "\r\n");
            }
        }
    }
}
