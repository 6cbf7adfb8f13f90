/*
 * Turns formNumberDlg's number box and label into a go-to dialog whose input starts at 1. The
 * caller sets pubIsGotoPosition and nudGoto.Maximum before showing it.
 */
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
            // The title and the range text are filled in on Load, so values set after construction
            // are used; e.g. a Maximum of 250 shows "Zeile (1 - 250):".
            Load += delegate
            {
                Text = pubIsGotoPosition ? Lng.Str("Main.DlgGotoPosTitle", "Gehe zu Position") : Lng.Str("Main.DlgGotoLineTitle", "Gehe zu Zeile");
                lblNumber.Text = pubIsGotoPosition ? Lng.Str("Main.DlgGotoPosText", "Position (1 - {0}):", nudNumber.Maximum.ToString())
                                                   : Lng.Str("Main.DlgGotoLineText", "Zeile (1 - {0}):", nudNumber.Maximum.ToString());
            };
        }
    }
}
