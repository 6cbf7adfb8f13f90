using System;
using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Asks for one number: the caller sets Text, lblNumber.Text and the range and value of nudNumber.
    /// </summary>
    public class formNumberDlg : Form
    {
        public Label lblNumber = new Label();
        public NumericUpDown nudNumber = new NumericUpDown();

        public formNumberDlg()
        {
            lblNumber.SetBounds(9, 9, 384, 42);
            lblNumber.TextAlign = ContentAlignment.MiddleLeft;
            nudNumber.SetBounds(9, 60, 120, 21);
            Controls.AddRange(new Control[] { lblNumber, nudNumber });
            InitDialog(this, 403, 127);
            Shown += delegate { nudNumber.Select(0, nudNumber.Text.Length); };
        }

        /// <summary>
        /// Makes f a fixed dialog of the given client size with Ok and Cancel (or only Close) at the
        /// bottom right, for Enter / Esc; returns the Ok button.
        /// </summary>
        internal static Button InitDialog(Form f, int iWidth, int iHeight, bool bCloseOnly = false)
        {
            Button btnOk = new Button(), btnCancel = new Button();
            btnOk.SetBounds(iWidth - 223, iHeight - 34, 105, 24);
            btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.SetBounds(iWidth - 115, iHeight - 34, 105, 24);
            btnCancel.Text = bCloseOnly ? Lng.Str("General.Button.Close", "Schließen") : Lng.Str("General.Button.Cancel", "Abbrechen");
            btnCancel.DialogResult = DialogResult.Cancel;
            f.Controls.Add(btnCancel);
            if (!bCloseOnly) f.Controls.Add(btnOk);
            f.AcceptButton = bCloseOnly ? btnCancel : btnOk;
            f.CancelButton = btnCancel;
            f.ClientSize = new Size(iWidth, iHeight);
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = f.MinimizeBox = f.ShowIcon = f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterParent;
            return btnOk;
        }
    }
}
