/*
 * A WinForms user control that holds one current colour twice, as an RGB int triple and an HSL
 * byte triple, and keeps both in step. Every change, whether from the hue/saturation field, the
 * six numeric boxes, the named or saved lists, or the public properties, goes through SetRGB or
 * SetHSL. Each of these derives the other triple and then calls ShowValues to refresh the boxes
 * and the preview panel. The privUpdating flag is raised while ShowValues writes the boxes, so
 * their ValueChanged events do not feed the values back in. Colours are matched against the lists
 * by RGB alone.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ColorSelector
{
  /// <summary>
  /// Colour selector: a free selector (hue/saturation field, RGB and HSL values), the named colours
  /// and the colours the user saved. The current colour is shown in the preview field.
  /// </summary>
  public class ucColorSelect : UserControl
  {
    private TabControl tcPalettes = new TabControl();
    private TabPage tabSelect = new TabPage("Select");
    private TabPage tabName = new TabPage("Named");
    private TabPage tabSave = new TabPage("Saved");
    private PictureBox pbField = new PictureBox();
    private ListBox lbNames = new ListBox();
    private ListBox lbSaved = new ListBox();
    private Button btnSave = new Button();
    private Panel pnlPreview = new Panel();
    private NumericUpDown[] nudValues = new NumericUpDown[6];
    /// <summary>
    /// privNamed and privSaved run parallel to the items of lbNames and lbSaved: the colour at
    /// index i belongs to list item i, and both DrawItem and SelectedIndexChanged rely on that.
    /// </summary>
    private List<Color> privNamed = new List<Color>();
    private List<Color> privSaved = new List<Color>();
    private int[] privRGB = new int[3];
    /// <summary>
    /// Hue is stored scaled to 0-255 rather than in degrees, so that all six values share the 0-255
    /// range of the numeric boxes.
    /// </summary>
    private byte[] privHSL = new byte[3];
    private bool privUpdating = false;

    public ucColorSelect()
    {
      tcPalettes.SetBounds(0, 0, 210, 300);
      tcPalettes.TabPages.AddRange(new TabPage[] { tabSelect, tabName, tabSave });
      pbField.SetBounds(2, 2, 196, 256);
      pbField.Image = CreateField(196, 256);
      pbField.MouseDown += pbField_Mouse;
      pbField.MouseMove += pbField_Mouse;
      tabSelect.Controls.Add(pbField);
      foreach (KnownColor kc in Enum.GetValues(typeof(KnownColor)))
      {
        Color c = Color.FromKnownColor(kc);
        // Only opaque non-system colours are kept, and each colour and its name are added together
        // so the two indices stay aligned.
        if (!c.IsSystemColor && c.A == 255) { privNamed.Add(c); lbNames.Items.Add(c.Name); }
      }
      InitList(lbNames, tabName, privNamed);
      InitList(lbSaved, tabSave, privSaved);
      // Shortens the saved list by 30 px to make room for the save button placed below it.
      lbSaved.Height -= 30;
      btnSave.SetBounds(2, lbSaved.Bottom + 4, 120, 23);
      btnSave.Text = "Save colour";
      // Appends to the colour list and the items in step, then selects the new item; its
      // SelectedIndexChanged sets the same RGB again and re-derives HSL from it.
      btnSave.Click += delegate { privSaved.Add(GetCurrentColor()); lbSaved.Items.Add(ColorTranslator.ToHtml(GetCurrentColor())); lbSaved.SelectedIndex = lbSaved.Items.Count - 1; };
      tabSave.Controls.Add(btnSave);
      string[] sLabels = { "Red", "Green", "Blue", "Hue", "Sat", "Lum" };
      for (int i = 0; i < 6; i++)
      {
        Label lbl = new Label();
        // i/3 picks the column (RGB on the left, HSL 104 px to the right) and i%3 picks the row,
        // 28 px apart; e.g. i=4 (Sat) lands at x=108, y=338.
        lbl.SetBounds(4 + (i / 3) * 104, 310 + (i % 3) * 28, 40, 20);
        lbl.Text = sLabels[i];
        nudValues[i] = new NumericUpDown();
        nudValues[i].Maximum = 255;
        nudValues[i].SetBounds(46 + (i / 3) * 104, 308 + (i % 3) * 28, 54, 20);
        nudValues[i].ValueChanged += nudValue_ValueChanged;
        Controls.Add(lbl);
        Controls.Add(nudValues[i]);
      }
      pnlPreview.SetBounds(4, 396, 200, 56);
      pnlPreview.BorderStyle = BorderStyle.FixedSingle;
      Controls.Add(tcPalettes);
      Controls.Add(pnlPreview);
      MinimumSize = new Size(210, 458);
      SetCurrentColor(Color.Red);
    }

    /// <summary>
    /// The setters change one component and route through SetRGB or SetHSL, so the other triple and
    /// the display follow.
    /// </summary>
    public int Red { get { return privRGB[0]; } set { SetRGB(value, privRGB[1], privRGB[2]); } }
    public int Green { get { return privRGB[1]; } set { SetRGB(privRGB[0], value, privRGB[2]); } }
    public int Blue { get { return privRGB[2]; } set { SetRGB(privRGB[0], privRGB[1], value); } }
    public byte Hue { get { return privHSL[0]; } set { SetHSL(value, privHSL[1], privHSL[2]); } }
    public byte Sat { get { return privHSL[1]; } set { SetHSL(privHSL[0], value, privHSL[2]); } }
    public byte Lum { get { return privHSL[2]; } set { SetHSL(privHSL[0], privHSL[1], value); } }

    public Color GetCurrentColor()
    {
      return Color.FromArgb(privRGB[0], privRGB[1], privRGB[2]);
    }

    public void SetCurrentColor(Color clColor)
    {
      SetRGB(clColor.R, clColor.G, clColor.B);
    }

    /// <summary>Index of the colour in the saved colours, -1 when it isn't there.</summary>
    public int GetColorSaveIndexByColor(Color clColor)
    {
      return IndexOf(privSaved, clColor);
    }

    /// <summary>Index of the colour in the named colours, -1 when it has no name.</summary>
    public int GetColorNameIndexByColor(Color clColor)
    {
      return IndexOf(privNamed, clColor);
    }

    public void ShowPaletteSave() { ShowPalette(tabSave, lbSaved, privSaved); }
    public void ShowPaletteName() { ShowPalette(tabName, lbNames, privNamed); }
    public void ShowPaletteSelect() { tcPalettes.SelectedTab = tabSelect; }

    private void ShowPalette(TabPage tab, ListBox lb, List<Color> lsColors)
    {
      tcPalettes.SelectedTab = tab;
      int i = IndexOf(lsColors, GetCurrentColor());
      if (i > -1) lb.SelectedIndex = i;
    }

    private static int IndexOf(List<Color> lsColors, Color clColor)
    {
      // Alpha is ignored, and when the same RGB appears more than once the first index wins.
      return lsColors.FindIndex(c => c.R == clColor.R && c.G == clColor.G && c.B == clColor.B);
    }

    private void InitList(ListBox lb, TabPage tab, List<Color> lsColors)
    {
      lb.SetBounds(2, 2, 196, 256);
      lb.DrawMode = DrawMode.OwnerDrawFixed;
      lb.DrawItem += delegate(object sender, DrawItemEventArgs e)
      {
        // DrawItem can be called with index -1, e.g. for an empty list, and there is no colour to
        // draw then.
        if (e.Index < 0) return;
        e.DrawBackground();
        using (SolidBrush br = new SolidBrush(lsColors[e.Index])) e.Graphics.FillRectangle(br, e.Bounds.X + 2, e.Bounds.Y + 1, 24, e.Bounds.Height - 2);
        TextRenderer.DrawText(e.Graphics, lb.Items[e.Index].ToString(), e.Font, new Point(e.Bounds.X + 30, e.Bounds.Y), e.ForeColor);
      };
      lb.SelectedIndexChanged += delegate { if (!privUpdating && lb.SelectedIndex > -1) SetCurrentColor(lsColors[lb.SelectedIndex]); };
      tab.Controls.Add(lb);
    }

    private void pbField_Mouse(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Left) return;
      int x = Math.Max(0, Math.Min(pbField.Width - 1, e.X)), y = Math.Max(0, Math.Min(pbField.Height - 1, e.Y));
      // Clamps the point to the picture, maps x to hue 0-255 and the inverted y to saturation (255
      // at the top). The current lum is kept unless it is 0 or 255, where hue and saturation would
      // not show, and 127 is used instead. E.g. x=98 on a 196-px field gives 98*255/195 = 128.
      SetHSL((byte)(x * 255 / (pbField.Width - 1)), (byte)(255 - y * 255 / (pbField.Height - 1)), privHSL[2] == 0 || privHSL[2] == 255 ? (byte)127 : privHSL[2]);
    }

    private void nudValue_ValueChanged(object sender, EventArgs e)
    {
      if (privUpdating) return;
      int i = Array.IndexOf(nudValues, sender);
      int v = (int)nudValues[i].Value;
      // Only a copy is changed, so the two untouched components keep their current values.
      if (i < 3) { int[] rgb = (int[])privRGB.Clone(); rgb[i] = v; SetRGB(rgb[0], rgb[1], rgb[2]); }
      else { byte[] hsl = (byte[])privHSL.Clone(); hsl[i - 3] = (byte)v; SetHSL(hsl[0], hsl[1], hsl[2]); }
    }

    private void SetRGB(int r, int g, int b)
    {
      privRGB = new int[] { r, g, b };
      Color c = GetCurrentColor();
      // GetHue gives degrees from 0 to under 360, scaled here to 0-255; saturation and brightness
      // are 0..1. For pure red that gives (0, 255, 128), because Math.Round rounds 127.5 to even.
      privHSL = new byte[] { (byte)Math.Round(c.GetHue() * 255 / 360), (byte)Math.Round(c.GetSaturation() * 255), (byte)Math.Round(c.GetBrightness() * 255) };
      ShowValues();
    }

    private void SetHSL(byte h, byte s, byte l)
    {
      privHSL = new byte[] { h, s, l };
      Color c = FromHSL(h / 255.0 * 360, s / 255.0, l / 255.0);
      privRGB = new int[] { c.R, c.G, c.B };
      ShowValues();
    }

    private void ShowValues()
    {
      privUpdating = true;
      // Setting Value raises ValueChanged; the flag makes nudValue_ValueChanged return at once.
      for (int i = 0; i < 6; i++) nudValues[i].Value = (i < 3) ? privRGB[i] : privHSL[i - 3];
      pnlPreview.BackColor = GetCurrentColor();
      privUpdating = false;
    }

    private static Color FromHSL(double h, double s, double l)
    {
      // Standard HSL-to-RGB conversion. For l=0.5 and s=1, q=1 and p=0.
      double q = (l < 0.5) ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
      // The red, green and blue channels sample the hue shifted by +1/3, 0 and -1/3.
      double[] t = { h / 360 + 1.0 / 3, h / 360, h / 360 - 1.0 / 3 };
      int[] rgb = new int[3];
      for (int i = 0; i < 3; i++)
      {
        double x = t[i] < 0 ? t[i] + 1 : (t[i] > 1 ? t[i] - 1 : t[i]);
        // A piecewise ramp. For h=0, red (x=1/3) takes q, giving 255; green (x=0) gives p, which
        // is 0; blue wraps to 2/3 and takes p, which is 0. The result is (255,0,0).
        double v = x < 1.0 / 6 ? p + (q - p) * 6 * x : x < 0.5 ? q : x < 2.0 / 3 ? p + (q - p) * (2.0 / 3 - x) * 6 : p;
        rgb[i] = (int)Math.Round(v * 255);
      }
      return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
    }

    private static Bitmap CreateField(int w, int h)
    {
      Bitmap bmp = new Bitmap(w, h);
      for (int x = 0; x < w; x++)
        for (int y = 0; y < h; y++)
          bmp.SetPixel(x, y, FromHSL(x * 360.0 / w, 1 - (double)y / h, 0.5));
      return bmp;
    }
  }
}
