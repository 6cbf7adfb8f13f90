using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ColorSidebar
{
    //Eine Hilfklasse um ein paar dinge zu erleichtern.
    class HlpMain
    {        
        /// <summary>
        /// Initialisiert die Globalen Variablen.
        /// </summary>
        /// <returns>true</returns>
        public static bool Initialize()
        {
            //PluginPath holen.
            if (APIWrapper.GetUserDataPath() == APIWrapper.GetAppPath())
            {
                //Portable Version; benutze den Dateipfad(die Dll-Datei).
                System.IO.FileInfo pCurrentPlugin = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                //OK, PluginPath ist da ´wo die Dll ist.
                Config.PluginPath = pCurrentPlugin.DirectoryName + "\\";

                //Benutze UserData im Plugin-Dir.
                Config.UserDataPath = Config.PluginPath;
            }
            else
            {
                //Getrennte Dateiordner von PlainEdit.

                //OK, benutze den UserData-Dir um die Einstellungsdatei zu speichern.
                Config.UserDataPath = APIWrapper.GetUserDataPath() + "Plugins\\ColorSidebar\\";
            }

            //Prüfen ob UserData auch existiert, sonst anlegen.
            if (!System.IO.Directory.Exists(Config.UserDataPath))
            {
                //Ordner anlegen.
                try
                {
                    System.IO.Directory.CreateDirectory(Config.UserDataPath);
                }
                catch
                {
                    // False when the settings folder cannot be created.
                    return false;
                }
            }            

            return true;
        }

        public static CSettings Settings = new CSettings();

        public static class Config
        {
            /// <summary>
            /// Set only for portable installs; otherwise stays empty.
            /// </summary>
            public static String PluginPath = "";
            /// <summary>
            /// Both paths end in a backslash because file names are appended directly; Initialize
            /// must run first, or the settings file name is used on its own.
            /// </summary>
            public static String UserDataPath = "";
        }

        /// <summary>
        /// On any error, including a missing file, this returns false and leaves Settings
        /// unchanged.
        /// </summary>
        public static bool LoadSettings()
        {
            try
            {
                XmlAppSettings pSettings = new XmlAppSettings();                    
                pSettings.LoadFromFile(Config.UserDataPath + "ColorSidebar.xml");

                // A missing key yields true, the same as the CSettings default.
                Settings.UseLowerCase = pSettings.GetValueBool("UseLowerCase", true);
            }
            catch { return false; }
                
            return true;
        }

        public static bool SaveSettings()
        {
            try
            {
                // A fresh document is built on every save, so the file ends up holding only
                // UseLowerCase.
                XmlAppSettings pSettings = new XmlAppSettings();
                    pSettings.CreateRootNode("Settings");
                    pSettings.SetValue("UseLowerCase", Settings.UseLowerCase);

                // The result of SaveToFile is passed through; exceptions become false.
                return pSettings.SaveToFile(Config.UserDataPath + "ColorSidebar.xml");
            }
            catch { return false; }
        }

        public class CSettings
        {
            public bool UseLowerCase = true;
        }
    }
}
