/*
 * Turns the current document's selection, or its full text, into a hex dump in a new document, and
 * keeps the dump settings in an XML file. Initialize must run before LoadSettings and
 * SaveSettings, because it fills Config.UserDataPath, the folder both of them use. Settings is the
 * shared state: LoadSettings fills it, the formMain dialog edits it, SaveSettings writes it back,
 * and HexDump copies it into a CHexDumpOptions for GetHexDump.
 */
using System;
using System.Text;
using TextConverter;

namespace HexDump
{
  class HlpMain
  {
    public static class Config
    {
      public static string PluginPath = "";
      public static string UserDataPath = "";
    }

    #region Initialize (Application)

    /// <summary>
    /// If the host reports the same user data path and app path, settings are kept beside this
    /// assembly and PluginPath is set. Otherwise they go under Plugins\HexDump\ of the user data
    /// path and PluginPath keeps its value. Returns false only when the folder is missing and
    /// cannot be created.
    /// </summary>
    public static bool Initialize()
    {
      // Get/create user data path
      if (APIWrapper.GetUserDataPath() == APIWrapper.GetAppPath())
      {
        System.IO.FileInfo p_CurExeFI = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        HlpMain.Config.PluginPath = p_CurExeFI.DirectoryName + @"\";
        HlpMain.Config.UserDataPath = HlpMain.Config.PluginPath;
      }
      else
      {
        HlpMain.Config.UserDataPath = APIWrapper.GetUserDataPath() + @"Plugins\HexDump\";
      }
      if (System.IO.Directory.Exists(HlpMain.Config.UserDataPath) == false)
      {
        try
        {
          System.IO.Directory.CreateDirectory(HlpMain.Config.UserDataPath);
        }
        catch
        {
          return false; // Error: cannot create user data path!
        }
      }

      return true;
    }
    #endregion

    #region LoadSettings (Application)

    /// <summary>
    /// Reads each key with a fallback default. BytesPerBlock and BytesPerLine outside 0–256 reset
    /// to 2 and 16, the same upper bound the dialog's spinners allow. Any exception returns false
    /// and keeps the values assigned before it.
    /// </summary>
    public static bool LoadSettings()
    {
      try
      {
        XmlAppSettings p_XmlAppSettings = new XmlAppSettings();
        p_XmlAppSettings.LoadFromFile(HlpMain.Config.UserDataPath + "HexDump.xml");

        HlpMain.Settings.BytesPerBlock = p_XmlAppSettings.GetValueInt("General.BytesPerBlock", 2);
        if ((HlpMain.Settings.BytesPerBlock < 0) || (HlpMain.Settings.BytesPerBlock > 256)) HlpMain.Settings.BytesPerBlock = 2;
        HlpMain.Settings.BytesPerLine = p_XmlAppSettings.GetValueInt("General.BytesPerLine", 16);
        if ((HlpMain.Settings.BytesPerLine < 0) || (HlpMain.Settings.BytesPerLine > 256)) HlpMain.Settings.BytesPerLine = 16;

        HlpMain.Settings.ShowOffset = p_XmlAppSettings.GetValueBool("General.ShowOffset", true);
        HlpMain.Settings.ShowOffsetAsHex = p_XmlAppSettings.GetValueBool("General.ShowOffsetAsHex", true);
        HlpMain.Settings.ShowText = p_XmlAppSettings.GetValueBool("General.ShowText", true);
        HlpMain.Settings.ShowTextAsANSI = p_XmlAppSettings.GetValueBool("General.ShowTextAsANSI", true);
        HlpMain.Settings.UnprintableChar = Convert.ToChar(p_XmlAppSettings.GetValueInt("General.UnprintableChar", 183));

        return true;  // OK.
      }
      catch
      {
        return false; // Error!
      }

    }
    #endregion
    #region SaveSettings (Application)

    /// <summary>
    /// Builds a new document under a Settings root and returns the result of SaveToFile, or false
    /// if an exception is thrown.
    /// </summary>
    public static bool SaveSettings()
    {
      try
      {
        XmlAppSettings p_XmlAppSettings = new XmlAppSettings();
        p_XmlAppSettings.CreateRootNode("Settings");

        p_XmlAppSettings.SetValue("General.BytesPerBlock", HlpMain.Settings.BytesPerBlock);
        p_XmlAppSettings.SetValue("General.BytesPerLine", HlpMain.Settings.BytesPerLine);

        p_XmlAppSettings.SetValue("General.ShowOffset", HlpMain.Settings.ShowOffset);
        p_XmlAppSettings.SetValue("General.ShowOffsetAsHex", HlpMain.Settings.ShowOffsetAsHex);
        p_XmlAppSettings.SetValue("General.ShowText", HlpMain.Settings.ShowText);
        p_XmlAppSettings.SetValue("General.ShowTextAsANSI", HlpMain.Settings.ShowTextAsANSI);
        // Stored as its integer code, which LoadSettings turns back into a char with
        // Convert.ToChar.
        p_XmlAppSettings.SetValue("General.UnprintableChar", (int)HlpMain.Settings.UnprintableChar);

        return p_XmlAppSettings.SaveToFile(HlpMain.Config.UserDataPath + "HexDump.xml");
      }
      catch
      {
        return false; // Error!
      }
    }
    #endregion


    /// <summary>
    /// Per-call options for GetHexDump. HexDump sets every field, so these defaults apply only
    /// where a caller leaves a field unset.
    /// </summary>
    public class CHexDumpOptions
    {
      public bool IsUnicode = false;

      public int BytesPerBlock = 1;
      public int BytesPerLine = 16;

      public bool ShowOffset = false;
      public bool ShowOffsetAsHex = true;
      public bool ShowText = false;
      public bool ShowTextAsANSI = false;
      public char UnprintableChar = '·';
    }

    public static class Settings
    {
      public static bool IsUnicode = false;

      public static int BytesPerBlock = 1;
      public static int BytesPerLine = 16;

      public static bool ShowOffset = true;
      public static bool ShowOffsetAsHex = true;
      public static bool ShowText = true;
      public static bool ShowTextAsANSI = true;
      public static char UnprintableChar = '·';
    }

		/// <summary>
		/// Preselects the Unicode radio button for UTF8, UnicodeLE or UnicodeBE and ANSI otherwise,
		/// though GetHexDump always encodes Unicode as UTF-16. Only an OK result builds the dump.
		/// By then btnOk_Click has copied the dialog into Settings, so the options read here are
		/// the user's choices. AddDoc runs before the no-index SetText that writes the dump.
		/// </summary>
		public static void HexDump()
		{
		  formMain p_formMain = new formMain();
		  string sText = APIWrapper.GetSelOrAllText();
		  if (sText == null) return;

			switch (APIWrapper.GetDocInfoFileEncodingSave())
			{
        case APIWrapper.FileEncoding.UTF8:
        case APIWrapper.FileEncoding.UnicodeLE:
        case APIWrapper.FileEncoding.UnicodeBE:
          p_formMain.rbUnicode.Checked = true;
          break;
        default:
          p_formMain.rbANSI.Checked = true;
          break;
      }

		  if (p_formMain.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		  {
		    CHexDumpOptions p_CHexDumpOptions = new CHexDumpOptions();

        p_CHexDumpOptions.IsUnicode = p_formMain.rbUnicode.Checked;
		    p_CHexDumpOptions.BytesPerBlock = HlpMain.Settings.BytesPerBlock;
		    p_CHexDumpOptions.BytesPerLine = HlpMain.Settings.BytesPerLine;
		    p_CHexDumpOptions.ShowOffset = HlpMain.Settings.ShowOffset;
		    p_CHexDumpOptions.ShowOffsetAsHex = HlpMain.Settings.ShowOffsetAsHex;
		    p_CHexDumpOptions.ShowText = HlpMain.Settings.ShowText;
		    p_CHexDumpOptions.ShowTextAsANSI = HlpMain.Settings.ShowTextAsANSI;
		    p_CHexDumpOptions.UnprintableChar = HlpMain.Settings.UnprintableChar;

		    string sTitle = APIWrapper.GetDocInfoFileTitle();
		    if (sTitle == null) sTitle = "Document";

        APIWrapper.AddDoc(null, "HexDump_" + sTitle);
        APIWrapper.SetText(GetHexDump(sText, p_CHexDumpOptions));
      }

      p_formMain.Dispose();
    }

    /// <summary>
    /// Unicode gives two UTF-16 little-endian bytes per char, and ANSI uses Encoding.Default. Each
    /// byte becomes two uppercase hex digits. A space follows every BytesPerBlock bytes and a CRLF
    /// every BytesPerLine bytes, with the text column written first when ShowText is set. A value
    /// of 0 never matches the counters after their increment, so it turns blocks or line breaks
    /// off. The last line has no CRLF.
    /// </summary>
    public static string GetHexDump(string sText, CHexDumpOptions HDO)
    {
      byte[] aBytes;
      if (HDO.IsUnicode == true)
      {
        aBytes = System.Text.Encoding.Unicode.GetBytes(sText);
      }
      else // ANSI
      {
        aBytes = System.Text.Encoding.Default.GetBytes(sText);
      }

      int nBytesLen = aBytes.Length;
      System.Text.StringBuilder sbDump = new System.Text.StringBuilder(nBytesLen * 2);
      System.Text.StringBuilder sbDumpText = new System.Text.StringBuilder();

      int nBlockSize = 0;
      int nLineSize = 0;

      int nOffsetLength = 0;
      if (HDO.ShowOffset == true)
      {
        // The offset width is the digit count of the total length. For example, 300 bytes gives
        // "12C", so each offset is padded to 3 digits.
        if (HDO.ShowOffsetAsHex == true) nOffsetLength = nBytesLen.ToString("X").Length;
        else nOffsetLength = nBytesLen.ToString().Length;
      }

      
      for (int i = 0; i < nBytesLen; i++)
      {
        if (HDO.ShowOffset == true)
        {
          if (nLineSize == 0)
          {
            if (HDO.ShowOffsetAsHex == true) sbDump.Append(i.ToString("X").PadLeft(nOffsetLength, '0') + "  ");
            else sbDump.Append(i.ToString().PadLeft(nOffsetLength, '0') + "  ");
          }
        }
        

        sbDump.Append(aBytes[i].ToString("X").PadLeft(2, '0'));

        // Bytes below 32 always show as UnprintableChar. With ShowTextAsANSI every other byte maps
        // to the char with the same code; otherwise only bytes 32–127 do.
        if (aBytes[i] < 32) // Not a printable character.
        {
          sbDumpText.Append(HDO.UnprintableChar);
        }
        else if (HDO.ShowTextAsANSI == true) // ANSI
        {
          sbDumpText.Append(Convert.ToChar(aBytes[i]));
        }
        else if (aBytes[i] > 127) // Not an ASCII character.
        {
          sbDumpText.Append(HDO.UnprintableChar);
        }
        else
        {
          sbDumpText.Append(Convert.ToChar(aBytes[i]));
        }

        nBlockSize++;
        nLineSize++;

        // End of line is checked before end of block, so no block space is written before the text
        // column or the line break.
        if (nLineSize == HDO.BytesPerLine)
        {
          if (HDO.ShowText == true)
          {
            sbDump.Append("  " + sbDumpText.ToString());
            sbDumpText.Length = 0;
          }
          sbDump.Append("\r\n");
          nLineSize = 0;
          nBlockSize = 0;
        }

        else if (nBlockSize == HDO.BytesPerBlock)
        {
          sbDump.Append(' ');
          nBlockSize = 0;
        }
      }

      // Pads a short last line so its text column lines up with the lines above. Each missing byte
      // adds two spaces, plus a block space where the previous block was full. Example: with 5
      // bytes, BytesPerBlock 2 and BytesPerLine 4, the main loop leaves "4546 " and this loop adds
      // 4 spaces, matching the 9 characters of "4142 4344".
      if ((HDO.ShowText == true) && (nLineSize > 0))
      {
        for (; nLineSize < HDO.BytesPerLine; nLineSize++)
        {
          if (nBlockSize == HDO.BytesPerBlock)
          {
            sbDump.Append(' ');
            nBlockSize = 0;
          }
          sbDump.Append("  ");
          nBlockSize++;
        }
        sbDump.Append("  " + sbDumpText.ToString().Replace('\0', '.'));
        sbDumpText.Length = 0;
      }

      return sbDump.ToString();
    }
  }
}
