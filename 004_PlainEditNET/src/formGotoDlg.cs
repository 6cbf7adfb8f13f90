using System;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Asks for a 1-based line (or, with pubIsGotoPosition, a position) up to nudGoto.Maximum.
    /// </summary>
    public class formGotoDlg : formNumberDlg
    {
        public bool pubIsGotoPosition = false;

        public NumericUpDown nudGoto
        {
            get { return nudNumber; }
        }

        public formGotoDlg()
        {
            nudNumber.Minimum = 1;
            Load += delegate
            {
                Text = pubIsGotoPosition ? "Go to position" : "Go to line";
                lblNumber.Text = (pubIsGotoPosition ? "Position" : "Line") + " (1 - " + nudNumber.Maximum + "):";
            };
        }
    }
}
