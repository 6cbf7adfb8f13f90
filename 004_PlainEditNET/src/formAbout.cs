/*
 * Builds the About dialog in code: a zoomed 48-pixel icon next to a two-line label holding the
 * program name and the localized version text. The dialog is then sized through
 * formNumberDlg.InitDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Shows the program name and version.
    /// </summary>
    public class formAbout : Form
    {
        public formAbout()
        {
            PictureBox picAbout = new PictureBox();
            picAbout.SetBounds(9, 9, 48, 48);
            picAbout.SizeMode = PictureBoxSizeMode.Zoom;
            picAbout.Image = Properties.Resources.About;
            Label lblAbout = new Label();
            lblAbout.SetBounds(66, 9, 255, 48);
            lblAbout.Text = "PlainEdit.NET\r\n" + Lng.Str("Main.DlgAboutVersion", "Version {0}", Settings.Config.AppVersion);
            Controls.AddRange(new Control[] { picAbout, lblAbout });
            formNumberDlg.InitDialog(this, 330, 99, true);
            // The title reuses the Help menu caption, so the mnemonic ampersand is removed.
            Text = Lng.Str("Main.mnuHelpAbout", "&Info über {0}", "PlainEdit.NET").Replace("&", "");
        }
    }
}
