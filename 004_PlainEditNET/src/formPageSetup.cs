/*
 * Builds a two-column page setup dialog in code: the left column holds one NumericUpDown for each
 * public field of Settings.Printing.Margins, found by reflection, and the right column holds unit,
 * colour mode, landscape and the header and footer boxes. The margin fields are read as int
 * millimetres when the dialog opens, and cmbUnit_SelectedIndexChanged converts the shown values
 * whenever the unit changes, tracking the current factor in privUnitFactor. btnOk_Click, attached
 * to the Ok button that formNumberDlg.InitDialog returns, converts back to millimetres and writes
 * every setting; Cancel writes nothing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Edits Settings.Printing: margins (stored in mm, shown in the chosen unit), unit, colour mode,
    /// orientation and the header/footer texts; Ok stores them.
    /// </summary>
    public class formPageSetup : Form
    {
        /// <summary>
        /// GetFields without binding flags returns the public fields; their order is the index into
        /// nudMargins and privMarginTexts, so the label defaults must follow it.
        /// </summary>
        private FieldInfo[] privMarginFields = typeof(Settings.Printing.Margins).GetFields();
        private Settings.Printing.CHeaderFooter[] privHF = { Settings.Printing.Header, Settings.Printing.Footer };
        private NumericUpDown[] nudMargins;
        private ComboBox cmbUnit = new ComboBox(), cmbColorMode = new ComboBox();
        private CheckBox chkLandscape = new CheckBox();
        private CheckBox[] chkHF = { new CheckBox(), new CheckBox() };
        /// <summary>
        /// Index is i * 3 + j, with i 0 for header and 1 for footer, and j 0, 1, 2 for left,
        /// center, right; the footer's center text is index 4.
        /// </summary>
        private TextBox[] txtHF = new TextBox[6];
        /// <summary>
        /// Starts at 1 because the margins are loaded in mm before cmbUnit gets its first index.
        /// </summary>
        private decimal privUnitFactor = 1;   // mm per shown unit
        // German defaults of the margin labels, in the order of the fields of Settings.Printing.Margins
        private string[] privMarginTexts = { "Links", "Oben", "Rechts", "Unten", "Bundsteg", "Kopfzeile", "Fußzeile", "Texteinzug", "Einzug links", "Einzug rechts" };

        public formPageSetup()
        {
            nudMargins = new NumericUpDown[privMarginFields.Length];
            for (int i = 0; i < nudMargins.Length; i++)
            {
                nudMargins[i] = new NumericUpDown();
                // Set before Value, so stored margins up to 500 are accepted; a larger one throws
                // here.
                nudMargins[i].Maximum = 500;
                // The unboxing cast needs each field to be a static int.
                nudMargins[i].Value = (int)privMarginFields[i].GetValue(null);
                // The text key is "PageSetup.lblMargin" followed by the field name.
                AddRow(0, i, Lng.Str("PageSetup.lblMargin" + privMarginFields[i].Name, privMarginTexts[i]) + ":", nudMargins[i], 70);
            }
            cmbUnit.Items.AddRange(new object[] { Lng.Str("PageSetup.cmbUnit.mm", "mm"), Lng.Str("PageSetup.cmbUnit.Inch", "Zoll") });
            cmbColorMode.Items.AddRange(new object[] { Lng.Str("PageSetup.cmbColorMode.Normal", "Normal"), Lng.Str("PageSetup.cmbColorMode.InvertLight", "Helligkeit umkehren"),
                Lng.Str("PageSetup.cmbColorMode.BlackOnWhite", "Schwarz auf Weiß"), Lng.Str("PageSetup.cmbColorMode.ColorOnWhite", "Farbig auf Weiß"),
                Lng.Str("PageSetup.cmbColorMode.ColorOnWhiteDefaultBackground", "Farbig auf Weiß, weißer Hintergrund") });
            cmbUnit.DropDownStyle = cmbColorMode.DropDownStyle = ComboBoxStyle.DropDownList;
            AddRow(1, 0, Lng.Str("PageSetup.lblUnit", "Einheit:"), cmbUnit, 180);
            AddRow(1, 1, Lng.Str("PageSetup.lblColorMode", "Farben:"), cmbColorMode, 180);
            AddRow(1, 2, null, chkLandscape, 180);
            chkLandscape.Text = Lng.Str("PageSetup.chkLandscape", "Querformat");
            chkLandscape.Checked = Settings.Printing.IsLandscape;
            cmbColorMode.SelectedIndex = (int)Settings.Printing.ColorMode;
            // Attached before SelectedIndex is set, so a stored unit of 1 converts the freshly
            // loaded mm values to inches at once.
            cmbUnit.SelectedIndexChanged += cmbUnit_SelectedIndexChanged;
            cmbUnit.SelectedIndex = Settings.Printing.Unit;
            string[] sHFLabels = { Lng.Str("PageSetup.lblLeft", "Links:"), Lng.Str("PageSetup.lblCenter", "Mitte:"), Lng.Str("PageSetup.lblRight", "Rechts:") };
            for (int i = 0; i < 2; i++)
            {
                chkHF[i].Text = (i == 0) ? Lng.Str("PageSetup.chkHeader", "Kopfzeile") : Lng.Str("PageSetup.chkFooter", "Fußzeile");
                chkHF[i].Checked = privHF[i].Enabled;
                // Checkboxes land on rows 3 and 7, their text boxes on rows 4 to 6 and 8 to 10;
                // row 10 gives y = 279, above the buttons at y = 312.
                AddRow(1, 3 + i * 4, null, chkHF[i], 180);
                string[] sTexts = { privHF[i].Left, privHF[i].Center, privHF[i].Right };
                for (int j = 0; j < 3; j++)
                {
                    txtHF[i * 3 + j] = new TextBox();
                    txtHF[i * 3 + j].Text = sTexts[j];
                    AddRow(1, 4 + i * 4 + j, sHFLabels[j], txtHF[i * 3 + j], 180);
                }
            }
            formNumberDlg.InitDialog(this, 491, 346).Click += btnOk_Click;
            Text = Lng.Str("PageSetup.Form.Title", "Seite einrichten");
        }

        private void AddRow(int iCol, int iRow, string sLabel, Control c, int iWidth)
        {
            // Columns start at x = 9 and x = 199, rows are 27 pixels apart.
            int x = 9 + iCol * 190, y = 9 + iRow * 27;
            if (sLabel != null)
            {
                Label lbl = new Label();
                lbl.SetBounds(x, y + 3, 100, 20);
                lbl.Text = sLabel;
                Controls.Add(lbl);
            }
            // With a label the control starts 103 pixels to the right; without one it takes the
            // label's place.
            c.SetBounds((sLabel == null) ? x : x + 103, y, iWidth, 21);
            Controls.Add(c);
        }

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is inches: 25.4 mm per shown unit.
            decimal dFactor = (cmbUnit.SelectedIndex == 1) ? 25.4m : 1m;
            foreach (NumericUpDown nud in nudMargins)
            {
                // Converted to mm with the old factor before anything changes; 20 mm shown in
                // inches becomes round(20 / 25.4, 2) = 0.79.
                decimal dMM = nud.Value * privUnitFactor;
                nud.DecimalPlaces = cmbUnit.SelectedIndex * 2;
                // In inches 1 / 25.4 rounds to a step of 0.04.
                nud.Increment = Math.Round(1 / dFactor, 2);
                nud.Value = Math.Round(dMM / dFactor, 2);
            }
            // Updated only after the loop, which needed the old factor.
            privUnitFactor = dFactor;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < nudMargins.Length; i++)
                privMarginFields[i].SetValue(null, (int)Math.Round(nudMargins[i].Value * privUnitFactor));
            Settings.Printing.Unit = cmbUnit.SelectedIndex;
            // The list order of cmbColorMode must match the enum values, as when it was filled.
            Settings.Printing.ColorMode = (SciEdit.SciPrintColorMode)cmbColorMode.SelectedIndex;
            Settings.Printing.IsLandscape = chkLandscape.Checked;
            for (int i = 0; i < 2; i++)
            {
                privHF[i].Enabled = chkHF[i].Checked;
                privHF[i].Left = txtHF[i * 3].Text;
                privHF[i].Center = txtHF[i * 3 + 1].Text;
                privHF[i].Right = txtHF[i * 3 + 2].Text;
            }
        }
    }
}
