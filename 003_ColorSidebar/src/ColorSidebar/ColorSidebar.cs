/*
 * Connects a color-picking side bar to the host editor. APIWrapper is a static facade that
 * forwards every request to the host's AppCmd entry point and casts the returned object to the
 * expected type. formSidebar exposes its docked panel through pubPanel. Its import button reads
 * the editor selection, parses it as a "#" hex color, a decimal R,G,B triple or a bare hex string,
 * and loads the result into the color selector. Its insert buttons format the selector's current
 * color and insert it through InsertTag. The lower-case check box mirrors
 * HlpMain.Settings.UseLowerCase in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ColorSidebar;
using System.Text.RegularExpressions;

/// <summary>
/// Both static fields must be assigned before any method is called; while pubPlainEditNet is null,
/// every call throws a NullReferenceException.
/// </summary>
internal class APIWrapper
{
  public static PlainEditNetAPI.IPlainEditNet pubPlainEditNet;
  public static string pubUniqueTestID;

  public static string GetAppPath()
  {
    return (string) pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppPath);
  }

  public static string GetUserDataPath()
  {
    return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetUserDataPath);
  }

  public static System.Windows.Forms.Panel AddSideBarPanel(string sTitle, System.Drawing.Image imgIcon)
  {
    return (Panel) pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SideBarAdd, 
      pubUniqueTestID, sTitle, imgIcon);
  }

  /// <summary>
  /// The parameterless overload passes -1 as the document index, which is the same value InsertTag
  /// sends.
  /// </summary>
  public static string GetSelText(int iDocIndex)
  {
    return (string) pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelText, iDocIndex);
  }

  public static string GetSelText()
  {
    return GetSelText(-1);
  }

  public static bool InsertTag(string sStart, string sSelect, string sEnd)
  {
    return (bool) pubPlainEditNet.AppCmd(PluginUtils.AppCmd.InsertTag, 
      -1, sStart, sSelect, sEnd);
  }

  public static void SetEditorFocus()
  {
    pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetEditorFocus);
  }
}

namespace ColorSidebar
{
  public partial class formSidebar : Form
  {
    /// <summary>
    /// This is assigned after InitializeComponent because pnlSidebar only exists once the designer
    /// code has run.
    /// </summary>
    public Panel pubPanel;

    public formSidebar()
    {
      InitializeComponent();
      pubPanel = pnlSidebar;
      // This runs after the CheckedChanged handler is wired in InitializeComponent, so if the
      // loaded value differs from the default, the handler fires and writes the same value
      // straight back to the settings.
      chkLowerCase.Checked = HlpMain.Settings.UseLowerCase;
    }

    private void btnImportColor_Click(object sender, EventArgs e)
    {
      Color clColor;
      string sColor;
      int r, g, b;
      bool cssFormat = false;
      // Focus is moved before the first early return, so the editor regains focus even when the
      // selection is empty or cannot be parsed.
      APIWrapper.SetEditorFocus();

      // Any parse or overflow error lands in the empty catch, which leaves the selector's color
      // unchanged.
      try
      {
        sColor = APIWrapper.GetSelText().Trim();
        if (sColor.Length == 0) return;
        if (sColor.StartsWith("#"))
        {
          sColor = sColor.Remove(0, 1);
          // The short form "#abc" stands for "#aabbcc".
          sColor = Regex.Replace(sColor, "^(.)(.)(.)$", "$1$1$2$2$3$3");
          if (sColor.Length > 6) sColor = sColor.Remove(6);
          if (sColor.Length < 6) sColor = sColor.PadRight(6, '0');
          cssFormat = true;
        }
        
        if (cssFormat)
        {
          // Reached only after a leading '#' was stripped and the rest cut or zero-padded to
          // exactly six characters, so the three Substring calls cannot run past the end. Example:
          // "#ab" becomes "ab0000", giving red 171, green 0, blue 0.
          r = Convert.ToByte(sColor.Substring(0, 2), 16);
          g = Convert.ToByte(sColor.Substring(2, 2), 16);
          b = Convert.ToByte(sColor.Substring(4, 2), 16);
          clColor = Color.FromArgb(r, g, b);
          ucColSel.SetCurrentColor(clColor);
          SelectPaletteByColor(clColor);
          return;
        }

        //RGB 255,255,255
        Regex rgbPattern = new Regex(@"(\d+),\s*(\d+),\s*(\d+)", RegexOptions.IgnoreCase);

        // This pattern always yields four groups, so the first triple found anywhere in the text
        // is used; for example, "rgb(255, 128, 0)" gives 255,128,0. A number above 255 makes
        // Convert.ToByte throw, which aborts the import instead of falling through to the hex
        // parse.
        MatchCollection colmatches = rgbPattern.Matches(sColor);
        foreach (Match m in colmatches)
        {
          GroupCollection gc = m.Groups;
          if (gc.Count == 4)
          {
            r = Convert.ToByte(gc[1].Value);
            g = Convert.ToByte(gc[2].Value);
            b = Convert.ToByte(gc[3].Value);
            clColor = Color.FromArgb(r, g, b);
            ucColSel.SetCurrentColor(clColor);
            SelectPaletteByColor(clColor);
            return;
          }
        }

        //HTML RGB: FFFFFF
        if (sColor.Length > 6) sColor = sColor.Remove(6);
        if (sColor.Length < 6) sColor = sColor.PadRight(6, '0');

        r = Convert.ToByte(sColor.Substring(0, 2), 16);
        g = Convert.ToByte(sColor.Substring(2, 2), 16);
        b = Convert.ToByte(sColor.Substring(4, 2), 16);

        clColor = Color.FromArgb(r, g, b);

        ucColSel.SetCurrentColor(clColor);
        SelectPaletteByColor(clColor);
        return;
      }
      catch
      {
        return;
      }
    }

    /// <summary>
    /// Chooses which palette the selector shows: the saved palette wins if it holds the color, then
    /// the named palette, and otherwise the free selection palette.
    /// </summary>
    private void SelectPaletteByColor(Color clColor)
    {
      int index = -1;

      index = ucColSel.GetColorSaveIndexByColor(clColor);
      if (index > -1)
      {
        ucColSel.ShowPaletteSave();
        return;
      }
      index = ucColSel.GetColorNameIndexByColor(clColor);
      if (index > -1)
      {
        ucColSel.ShowPaletteName();
        return;
      }
      ucColSel.ShowPaletteSelect();
    }

    /// <summary>
    /// Each channel becomes two hex digits; for example, 255,128,0 gives "FF8000", or "ff8000" when
    /// the check box is ticked. The empty second and third arguments mean only the first string is
    /// inserted.
    /// </summary>
    private void btnInsertColorHexRgb_Click(object sender, EventArgs e)
    {
      Color clColor = ucColSel.GetCurrentColor();
      string sColor;
      if (chkLowerCase.Checked)
        sColor = clColor.R.ToString("x2") +
          clColor.G.ToString("x2") + clColor.B.ToString("x2");
      else
      sColor = clColor.R.ToString("X2") +
        clColor.G.ToString("X2") + clColor.B.ToString("X2");

      APIWrapper.InsertTag(sColor, "", "");
      APIWrapper.SetEditorFocus();
    }

    private void btnInsertColorHexRgbCss_Click(object sender, EventArgs e)
    {
      Color clColor = ucColSel.GetCurrentColor();
      string sColor;
      if (chkLowerCase.Checked)
        sColor = clColor.R.ToString("x2") +
          clColor.G.ToString("x2") + clColor.B.ToString("x2");
      else
        sColor = clColor.R.ToString("X2") +
          clColor.G.ToString("X2") + clColor.B.ToString("X2");

      APIWrapper.InsertTag("#" + sColor, "", "");
      APIWrapper.SetEditorFocus();
    }

    /// <summary>
    /// This writes no spaces, for example "255,128,0". The import regex accepts that form back,
    /// because it allows optional spaces after each comma.
    /// </summary>
    private void btnInsertColorDecRgb_Click(object sender, EventArgs e)
    {
      Color clColor = ucColSel.GetCurrentColor();
      string sColor;
      sColor = clColor.R.ToString() + "," + 
        clColor.G.ToString() + "," + clColor.B.ToString();

      APIWrapper.InsertTag(sColor, "", "");
      APIWrapper.SetEditorFocus();
    }

    private void chkLowerCase_CheckedChanged(object sender, EventArgs e)
    {
      HlpMain.Settings.UseLowerCase = chkLowerCase.Checked;
    }

  }
}
