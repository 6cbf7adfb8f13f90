/*
 * Keeps the plugin's folder paths and last-used conversion options in static state, saves and
 * loads those options as "TextConverter.xml" through XmlAppSettings, and turns the editor's
 * selected or whole text into a run of numeric codes. Initialize must run before LoadSettings or
 * SaveSettings, because it sets Config.UserDataPath, which both put in front of the file name.
 * LoadSettings fills the single shared Settings.LastOptions instance and SaveSettings writes it
 * back. TextToValueString reads text through APIWrapper, formats each byte or char with the
 * options it is given, and writes the result back in place.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace TextConverter {
  class HlpMain {  

    #region /********************* CLASSES ***************************/
    /// <summary>
    /// PluginPath is set only in portable mode and otherwise stays empty; both paths end in a
    /// backslash so a file name can be appended directly.
    /// </summary>
    public static class Config {
      public static string PluginPath = "";
      public static string UserDataPath = "";
    }

    public static class Settings {
      /// <summary>
      /// Field defaults apply until LoadSettings runs; when the file lacks the key, LoadSettings
      /// sets SourceType to Chars, not the Bytes set here.
      /// </summary>
      public static CTextToValueStringOptions LastOptions = new CTextToValueStringOptions();
    }

    public enum ESourceType {
      Bytes,
      Chars
    }

    public enum EOutputAs {
      Decimal,
      Hexadecimal
    }

    public enum EOutputCase {
      LowerCase,
      UpperCase
    }

    /// <summary>
    /// Length is text placed after the format letter, so "" gives "X" (no padding) and "2" gives
    /// "X2"; Prefix and Suffix are wrapped around every value.
    /// </summary>
    public class TextToValueTargetOptions {
      public EOutputAs OutputAs = EOutputAs.Hexadecimal;
      public EOutputCase Case = EOutputCase.UpperCase;
      public string Length = "";
      public string Prefix = "";
      public string Suffix = "";
    }

    /// <summary>
    /// Single formats every byte in Bytes mode and chars up to 255 in Chars mode; Double formats
    /// only chars above 255.
    /// </summary>
    public class CTextToValueStringOptions {
      public ESourceType SourceType = ESourceType.Bytes;
      public TextToValueTargetOptions Single = new TextToValueTargetOptions();
      public TextToValueTargetOptions Double = new TextToValueTargetOptions();
    }
    #endregion

    #region /********************* METHODS ***************************/
    public static bool Initialize() {
      // portable mode: user data path equals the application path, keep settings beside the plugin
      if (APIWrapper.GetUserDataPath() == APIWrapper.GetAppPath())
      {
        // Folder of the loaded plugin assembly, so settings sit next to the plugin DLL.
        System.IO.FileInfo fi = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        HlpMain.Config.PluginPath = fi.DirectoryName + "\\";
        HlpMain.Config.UserDataPath = HlpMain.Config.PluginPath;
      }
      else
      {
        HlpMain.Config.UserDataPath = APIWrapper.GetUserDataPath() + @"Plugins\TextConverter\";
      }

			if (! Directory.Exists(HlpMain.Config.UserDataPath)) {
        try {
          Directory.CreateDirectory(HlpMain.Config.UserDataPath);
        } catch {
          return false;
        }
      }

			return true;
		}

    /// <summary>
    /// A missing file still yields true with all defaults, because LoadFromFile then leaves no root
    /// node and every path lookup falls back to its default.
    /// </summary>
    public static bool LoadSettings() {
      try {
        XmlAppSettings AS = new XmlAppSettings();
        AS.LoadFromFile(HlpMain.Config.UserDataPath + "TextConverter.xml");

        // Enums are stored as their int values, so these casts reverse what SaveSettings writes.
        HlpMain.Settings.LastOptions.SourceType = (ESourceType)AS.GetValueInt("LastOptions.SourceType", (int)ESourceType.Chars);

        HlpMain.Settings.LastOptions.Single.OutputAs = (EOutputAs)AS.GetValueInt("LastOptions.Single.OutputAs", (int)EOutputAs.Hexadecimal);
        HlpMain.Settings.LastOptions.Single.Case = (EOutputCase)AS.GetValueInt("LastOptions.Single.Case", (int)EOutputCase.UpperCase);
        HlpMain.Settings.LastOptions.Single.Length = AS.GetValueString("LastOptions.Single.Length", "2");
        // A length that isn't a number throws here and ends the load with false, leaving the
        // values read so far already set.
        int iCheckNumValue = Convert.ToInt32(HlpMain.Settings.LastOptions.Single.Length);
        // "0" makes the format "X0" or "D0" with no padding; 1..99 is the width the format string
        // accepts. With "2", a byte of 10 becomes "0A".
        if (iCheckNumValue < 1 || iCheckNumValue > 99) HlpMain.Settings.LastOptions.Single.Length = "0";
        // With these defaults a byte of 65 becomes "\x41".
        HlpMain.Settings.LastOptions.Single.Prefix = AS.GetValueString("LastOptions.Single.Prefix", @"\x");
        HlpMain.Settings.LastOptions.Single.Suffix = AS.GetValueString("LastOptions.Single.Suffix", "");

        HlpMain.Settings.LastOptions.Double.OutputAs = (EOutputAs)AS.GetValueInt("LastOptions.Double.OutputAs", (int)EOutputAs.Hexadecimal);
        HlpMain.Settings.LastOptions.Double.Case = (EOutputCase)AS.GetValueInt("LastOptions.Double.Case", (int)EOutputCase.UpperCase);
        HlpMain.Settings.LastOptions.Double.Length = AS.GetValueString("LastOptions.Double.Length", "4");
        iCheckNumValue = Convert.ToInt32(HlpMain.Settings.LastOptions.Double.Length);
        if (iCheckNumValue < 1 || iCheckNumValue > 99) HlpMain.Settings.LastOptions.Double.Length = "0";
        HlpMain.Settings.LastOptions.Double.Prefix = AS.GetValueString("LastOptions.Double.Prefix", @"\u");
        HlpMain.Settings.LastOptions.Double.Suffix = AS.GetValueString("LastOptions.Double.Suffix", "");

        return true;
      } catch {
        return false;
      }
    }

    /// <summary>
    /// Builds a fresh document with root "Settings" and writes each dotted key as nested elements,
    /// such as LastOptions/Single/Length; any exception gives false.
    /// </summary>
    public static bool SaveSettings() {
      try {
        XmlAppSettings AS = new XmlAppSettings();
        AS.CreateRootNode("Settings");

        AS.SetValue("LastOptions.SourceType", (int)HlpMain.Settings.LastOptions.SourceType);

        AS.SetValue("LastOptions.Single.OutputAs", (int)HlpMain.Settings.LastOptions.Single.OutputAs);
        AS.SetValue("LastOptions.Single.Case", (int)HlpMain.Settings.LastOptions.Single.Case);
        AS.SetValue("LastOptions.Single.Length", HlpMain.Settings.LastOptions.Single.Length);
        AS.SetValue("LastOptions.Single.Prefix", HlpMain.Settings.LastOptions.Single.Prefix);
        AS.SetValue("LastOptions.Single.Suffix", HlpMain.Settings.LastOptions.Single.Suffix);

        AS.SetValue("LastOptions.Double.OutputAs", (int)HlpMain.Settings.LastOptions.Double.OutputAs);
        AS.SetValue("LastOptions.Double.Case", (int)HlpMain.Settings.LastOptions.Double.Case);
        AS.SetValue("LastOptions.Double.Length", HlpMain.Settings.LastOptions.Double.Length);
        AS.SetValue("LastOptions.Double.Prefix", HlpMain.Settings.LastOptions.Double.Prefix);
        AS.SetValue("LastOptions.Double.Suffix", HlpMain.Settings.LastOptions.Double.Suffix);
        return AS.SaveToFile(HlpMain.Config.UserDataPath + "TextConverter.xml");
      } catch {
        return false;
      }
    }

    public static void TextToValueString(CTextToValueStringOptions ttvsoOptions) {    // TextConverter without GUI
      string sFormat;
      string sSource = APIWrapper.GetSelOrAllText();

      // In Bytes mode the document's save encoding decides the bytes, so "é" gives "\xC3\xA9"
      // under UTF-8 but a single byte under a one-byte code page.
      System.Text.Encoding oSavingEncoding = APIWrapper.GetDocInfoFileEncodingSave();
      System.Text.StringBuilder sbTarget = new System.Text.StringBuilder();

      if (ttvsoOptions.SourceType == ESourceType.Bytes) {
        byte[] oBytes = oSavingEncoding.GetBytes(sSource);
        foreach (byte bByte in oBytes) {
          if (ttvsoOptions.Single.OutputAs == EOutputAs.Hexadecimal) {
            if (ttvsoOptions.Single.Case == EOutputCase.UpperCase) {
              sFormat = "X" + ttvsoOptions.Single.Length;
            } else {
              sFormat = "x" + ttvsoOptions.Single.Length;
            }
          } else {
            sFormat = "D" + ttvsoOptions.Single.Length;
          }
          sbTarget.Append(ttvsoOptions.Single.Prefix + bByte.ToString(sFormat) + ttvsoOptions.Single.Suffix);
        }
      } else {    // char support
        // Iterates UTF-16 code units, so a character beyond U+FFFF gives two values, both above
        // 255 and so formatted with Double.
        foreach (char cByte in sSource) {
          int iRes = cByte;
          if (iRes > 255) {
            if (ttvsoOptions.Double.OutputAs == EOutputAs.Hexadecimal) {
              if (ttvsoOptions.Double.Case == EOutputCase.UpperCase) {
                sFormat = "X" + ttvsoOptions.Double.Length;
              } else {
                sFormat = "x" + ttvsoOptions.Double.Length;
              }
            } else {
              sFormat = "D" + ttvsoOptions.Double.Length;
            }
            sbTarget.Append(ttvsoOptions.Double.Prefix + iRes.ToString(sFormat) + ttvsoOptions.Double.Suffix);
          } else {
            if (ttvsoOptions.Single.OutputAs == EOutputAs.Hexadecimal) {
              if (ttvsoOptions.Single.Case == EOutputCase.UpperCase) {
                sFormat = "X" + ttvsoOptions.Single.Length;
              } else {
                sFormat = "x" + ttvsoOptions.Single.Length;
              }
            } else {
              sFormat = "D" + ttvsoOptions.Single.Length;
            }
            sbTarget.Append(ttvsoOptions.Single.Prefix + iRes.ToString(sFormat) + ttvsoOptions.Single.Suffix);
          }
        }
      }
      // Writes back to the same range GetSelOrAllText read: the selection, or all text if nothing
      // was selected.
      APIWrapper.SetSelOrAllText(sbTarget.ToString());    // replace selection (or all text) with the results
    }

    public static void TextConverterDialog() {
      formMain winTextConverter = new formMain();
      if (winTextConverter.ShowDialog() == DialogResult.OK) {
        // Nothing!
      }
      // ShowDialog leaves the form undisposed on close, so it is disposed here whatever the
      // result.
      winTextConverter.Dispose();
    }
    #endregion

  }
}
