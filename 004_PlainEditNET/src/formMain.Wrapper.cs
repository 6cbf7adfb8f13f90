/*
 * Implements the main window's Format, View and Extras menu handlers, and nearly every one first
 * asks HlpMain for the active SciEdit editor and returns quietly when there is none. Text-changing
 * commands read the selection or the whole document through HlpMain helpers, transform it here or
 * in Fnc, and write it back with HlpMain.SetSelOrAll, with a wait cursor that is reset in finally.
 * User input comes from short-lived formInputDlg or formNumberDlg instances that are disposed
 * after use. View handlers toggle per-editor display state, and the DropDownOpening handlers copy
 * that state into check marks each time a menu opens, because it differs from document to
 * document. Extras handlers pass the selection, the document file or its folder to the Windows
 * shell through Process with UseShellExecute.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using PlainEditNetAPI;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace PlainEditNET
{
    public partial class formMain : Form
    {
        #region --- Format ---

        /// <summary>
        /// Asks for a search text and deletes every line of the active document that contains it;
        /// cancelling the dialog deletes nothing. The handlers below repeat this pattern and differ
        /// only in the label text and the DeleteLinesMode passed on, so a label and its mode must
        /// be changed together.
        /// </summary>
        private void mnuFormatDeleteLinesContain_Click(object sender, EventArgs e)
        {
            // Without an active editor there is nothing to act on, so the click is ignored; most
            // handlers in this file start with this check.
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            // A new dialog is built for each call and disposed explicitly at the end, because a
            // form shown with ShowDialog is not disposed when it closes.
            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesContain", "Alle Zeilen löschen, die den folgenden Text enthalten:");
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                // The text is passed exactly as typed, so an empty entry still reaches DeleteLines
                // with the chosen mode.
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.Contains, frmInputDlg.txtInput.Text);
            }
            // Runs after both OK and Cancel, so the dialog is released either way.
            frmInputDlg.Dispose();
        }

        private void mnuFormatDeleteLinesEndWith_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesEnd", "Alle Zeilen löschen, die mit dem folgenden Text enden:");
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.EndsWith, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }

        /// <summary>
        /// Uses the negated mode NotStartsWith, so lines are chosen for deletion by not beginning
        /// with the entered text.
        /// </summary>
        private void mnuFormatDeleteLinesNotBeginWith_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesNotBegin", "Alle Zeilen löschen, die nicht mit dem folgenden Text beginnen:");
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.NotStartsWith, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }

        private void mnuFormatDeleteLinesNotContain_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesNotContain", "Alle Zeilen löschen, die den folgenden Text nicht enthalten:");
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.NotContains, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }
        
        private void mnuFormatDeleteLinesNotEndWith_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesNotEnd", "Alle Zeilen löschen, die nicht mit dem folgenden Text enden:");
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.NotEndsWith, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }

        /// <summary>
        /// This mode needs no user input, so no dialog is shown and an empty string fills the text
        /// argument.
        /// </summary>
        private void mnuFormatDeleteLinesEmpty_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.Empty, "");
        }

        /// <summary>
        /// Like the empty-line command, this passes an empty string because the mode alone carries
        /// the rule.
        /// </summary>
        private void mnuFormatDeleteLinesNotUnique_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.NotUnique, "");
        }

        private void mnuFormatDeleteLinesMatch_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesRegEx", "Alle Zeilen löschen, die den folgenden regulären Ausdruck enthalten:");
            // Set before ShowDialog so the dialog already treats the input as a regular expression
            // while it is open.
            frmInputDlg.pubIsRegExPattern = true;
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.MatchRegEx, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }

        private void mnuFormatDeleteLinesNotMatch_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesNotRegEx", "Alle Zeilen löschen, die den folgenden regulären Ausdruck nicht enthalten:");
            // Sets the same regex flag as the matching command; only the label and the mode
            // differ.
            frmInputDlg.pubIsRegExPattern = true;
            if (frmInputDlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciCurrDoc, HlpMain.DeleteLinesMode.NotMatchRegEx, frmInputDlg.txtInput.Text);
            }
            frmInputDlg.Dispose();
        }

        /// <summary>
        /// Overwrites the current selection with the entered characters, repeated and then cut to
        /// the selection's length, so the length of the text does not change.
        /// </summary>
        private void mnuFormatFillSelection_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formInputDlg frmInputDlg = new formInputDlg();
            frmInputDlg.Text = Lng.Str("Main.DlgFillSelectionTitle", "Auswahl mit Zeichen füllen");
            frmInputDlg.lblInput.Text = Lng.Str("Main.DlgFillSelectionText", "Bitte geben Sie die Zeichen an, mit denen die Auswahl gefüllt werden soll:");
            // The dialog opens prefilled with a single X as the default fill.
            frmInputDlg.txtInput.Text = "X";
            if (frmInputDlg.ShowDialog() != DialogResult.OK)
            {
                frmInputDlg.Dispose();
                return;
            }
            // The value is read before Dispose, because it is held in the dialog's own text box.
            string FillValue = frmInputDlg.txtInput.Text;
            frmInputDlg.Dispose();
            // Guards the loop below: with an empty fill value the builder would never grow and the
            // while loop would not end.
            if (FillValue.Length == 0)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                int Length = sciCurrDoc.SelLength;
                StringBuilder FillString = new StringBuilder();
                // Appends whole copies until the length is reached or passed; for a 7-character
                // selection and the fill "ab" this builds "abababab", which is 8 characters.
                while (FillString.Length < Length)
                {
                    FillString.Append(FillValue);
                }
                // Cuts off the overshoot, so "abababab" becomes "abababa". With no selection the
                // length is 0, the loop never runs and an empty string is written.
                FillString.Length = Length;
                sciCurrDoc.SelText = FillString.ToString();
            }
            finally
            {
                // Runs even when an exception escapes, so the editor is repainted and the wait
                // cursor is always reset.
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Merges the selected lines, or the whole document, into one line with single spaces
        /// between the words.
        /// </summary>
        private void mnuFormatJoinLines_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Expands the selection to full lines first. A null result ends the command, and
                // the finally block still restores the cursor.
                string[] Lines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciCurrDoc);
                if (Lines == null)
                {
                    return;
                }

                // Trim removes leading and trailing whitespace from each line, including tabs,
                // before the lines are joined.
                for (int i = 0; i < Lines.Length; i++)
                    Lines[i] = Lines[i].Trim();
                string TmpText = string.Join(" ", Lines);
                // Repeats until no double space is left, because one Replace pass only halves a
                // run of spaces. For example, "  a ", "" and "b" trim to "a", "" and "b", join to
                // "a  b" and collapse to "a b". Only space characters are merged; tabs inside a
                // line stay.
                while (TmpText.Contains("  "))
                {
                    TmpText = TmpText.Replace("  ", " ");
                }
                HlpMain.SetSelOrAll(sciCurrDoc, TmpText);
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Re-wraps the selected lines, or the whole document, at a column the user picks between 3
        /// and 1000.
        /// </summary>
        private void mnuFormatWrap_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            formNumberDlg frmNumberDlg = new formNumberDlg();
            frmNumberDlg.Text = Lng.Str("Main.DlgWrapLongLinesTitle", "Lange Zeilen umbrechen");
            frmNumberDlg.lblNumber.Text = Lng.Str("Main.DlgWrapLongLinesText", "Geben Sie die Anzahl der Zeichen ein, nach denen lange Zeilen umbegrochen werden sollen:");
            // Minimum and Maximum are set before Value, because NumericUpDown throws an exception
            // for a Value outside its range.
            frmNumberDlg.nudNumber.Minimum = 3;
            frmNumberDlg.nudNumber.Maximum = 1000;
            // The preset comes from three sources in turn: the editor's edge column if it lies in
            // 3..1000, otherwise the configured default edge column if that is in range, otherwise
            // 80. For an edge column of 0 and a setting of 120, the dialog opens at 120.
            int NewStrLength = sciCurrDoc.EdgeColumn;
            if (NewStrLength < frmNumberDlg.nudNumber.Minimum || NewStrLength > frmNumberDlg.nudNumber.Maximum)
            {
                NewStrLength = Settings.Editor.EdgeColumn;
            }
            if (NewStrLength < frmNumberDlg.nudNumber.Minimum || NewStrLength > frmNumberDlg.nudNumber.Maximum)
            {
                frmNumberDlg.nudNumber.Value = 80;
            }
            else
            {
                frmNumberDlg.nudNumber.Value = NewStrLength;
            }
            if (frmNumberDlg.ShowDialog() != DialogResult.OK)
            {
                frmNumberDlg.Dispose();
                return;
            }
            // Read as an int before the dialog is disposed; the control's range keeps the value
            // within 3..1000.
            NewStrLength = (int)frmNumberDlg.nudNumber.Value;
            frmNumberDlg.Dispose();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                string[] Lines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciCurrDoc);
                // Fnc.Wrap takes the full-line array and returns the wrapped lines, which
                // SetSelOrAll then writes back in place of the selection or the document.
                Lines = Fnc.Wrap(Lines, NewStrLength);
                HlpMain.SetSelOrAll(sciCurrDoc, Lines);
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuFormatReplaceHtmlSpChars_Click(object sender, EventArgs e)
        {
            // The menu item holds the state, and the toolbar button only mirrors it so that both
            // show the same check mark.
            mnuFormatReplaceHtmlSpChars.Checked = !mnuFormatReplaceHtmlSpChars.Checked;
            tbMainReplaceHtmlSpChars.Checked = mnuFormatReplaceHtmlSpChars.Checked;
        }

        /// <summary>
        /// Uses the same mirrored toggle as the HTML option, for the XHTML tag setting.
        /// </summary>
        private void mnuFormatUseXHtmlTags_Click(object sender, EventArgs e)
        {
            mnuFormatUseXHtmlTags.Checked = !mnuFormatUseXHtmlTags.Checked;
            tbMainUseXHtmlTags.Checked = mnuFormatUseXHtmlTags.Checked;
        }

        /// <summary>
        /// Applies Fnc.Rot5 to the selection or the whole document and writes the result back.
        /// </summary>
        private void mnuFormatConvertRot5_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Any exception from reading, converting or writing is discarded by the empty
                // catch, and finally still repaints the editor and resets the cursor.
                HlpMain.SetSelOrAll(sciCurrDoc, Fnc.Rot5(HlpMain.GetSelOrAll(sciCurrDoc)));
            }
            catch
            {
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }

        }

        private void mnuFormatConvertRot13_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Fnc.Rot13 is applied to the selection or the whole document in the same way as
                // the Rot5 command.
                HlpMain.SetSelOrAll(sciCurrDoc, Fnc.Rot13(HlpMain.GetSelOrAll(sciCurrDoc)));
            }
            catch
            {
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuFormatConvertRot513_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Rot5 is applied first and Rot13 to its result, so both rotations act on the same
                // text in one step.
                HlpMain.SetSelOrAll(sciCurrDoc, Fnc.Rot13(Fnc.Rot5(HlpMain.GetSelOrAll(sciCurrDoc))));
            }
            catch
            {
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuFormatConvertRot47_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Fnc.Rot47 is used in the same read, convert and write-back shape as the other
                // rotations.
                HlpMain.SetSelOrAll(sciCurrDoc, Fnc.Rot47(HlpMain.GetSelOrAll(sciCurrDoc)));
            }
            catch
            {
            }
            finally
            {
                sciCurrDoc.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region --- View ---

        /// <summary>
        /// Rebuilds the View menu's check marks from the active editor each time the menu opens,
        /// because these settings belong to each document; with no document the previous marks
        /// stay.
        /// </summary>
        private void mnuView_DropDownOpening(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            mnuViewShowWS.Checked = sciCurrDoc.ShowWhiteSpaces;
            mnuViewShowEOL.Checked = sciCurrDoc.ShowLineEndings;
            mnuViewReadOnly.Checked = sciCurrDoc.ReadOnly;
            mnuViewShowBookmarkMargin.Checked = sciCurrDoc.GetMarginVisible(SciEdit.SciMargin.Bookmark);
            mnuViewShowLineNumbers.Checked = sciCurrDoc.GetMarginVisible(SciEdit.SciMargin.LineNumber);
            // Any guide mode other than None counts as shown.
            mnuViewIndentGuides.Checked = sciCurrDoc.IndentGuides != SciEdit.SciIndentGuides.None;
            mnuViewShowToolBar.Checked = tbMain.Visible;
            mnuViewShowStatusBar.Checked = ssStatus.Visible;
            // The side bar counts as visible when the splitter's first panel is not collapsed.
            mnuViewShowSideBar.Checked = !scVertical.Panel1Collapsed;
            // The folding submenu is enabled, not checked, and only while code folding is on for
            // this editor.
            mnuViewCodeFolding.Enabled = sciCurrDoc.CodeFolding;
            mnuViewTopMost.Checked = this.TopMost;
        }

        /// <summary>
        /// Checks the syntax submenu entry whose Tag matches the editor's highlighter index.
        /// </summary>
        private void mnuViewSyntax_DropDownOpening(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            int HLIdx = sciCurrDoc.HighlighterIndex;
            bool HLMark = false;
            for (int i = 0; i < mnuViewSyntax.DropDownItems.Count; i++)
            {
                // Each Tag is converted with Convert.ToInt32; a null Tag converts to 0, and a Tag
                // that cannot be converted throws into the catch, which clears that entry's mark.
                try
                {
                    ((ToolStripMenuItem)mnuViewSyntax.DropDownItems[i]).Checked = (Convert.ToInt32(mnuViewSyntax.DropDownItems[i].Tag) == HLIdx);
                    // HLMark becomes true as soon as any Tag converts, whether or not it matched
                    // HLIdx.
                    HLMark = true;
                }
                catch
                {
                    ((ToolStripMenuItem)mnuViewSyntax.DropDownItems[i]).Checked = false;
                }
            }
            // The first entry is checked as a fallback only when no Tag converted at all.
            if (!HLMark && mnuViewSyntax.DropDownItems.Count > 0)
            {
                ((ToolStripMenuItem)mnuViewSyntax.DropDownItems[0]).Checked = true;
            }
        }

        /// <summary>
        /// The clicked item's Tag, taken as a string, names the highlighter to load; the form is
        /// repainted before and after the change while the wait cursor shows.
        /// </summary>
        private void mnuViewSyntaxItem_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.SetHighlighter(((ToolStripMenuItem)sender).Tag.ToString());
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// At most one of the two code page entries is checked; for any other code page neither is.
        /// </summary>
        private void mnuViewCodepage_DropDownOpening(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            SciEdit.SciCodePage CodePage = sciCurrDoc.CodePage;
            mnuViewCodepageDefault.Checked = (CodePage == SciEdit.SciCodePage.SingleByte);
            mnuViewCodepageUTF8.Checked = (CodePage == SciEdit.SciCodePage.UTF8);
        }

        private void mnuViewCodepageDefault_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.CodePage = SciEdit.SciCodePage.SingleByte;
            // The save encoding follows the display code page, so a later save writes the file
            // with the Default encoding.
            sciCurrDoc.DocInfo.FileEncodingSave = SciEdit.FileEncoding.Default;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewCodepageUTF8_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            // The editor shows UTF-8 from now on, but the save encoding is changed only while it
            // is still Default.
            sciCurrDoc.CodePage = SciEdit.SciCodePage.UTF8;
            if (sciCurrDoc.DocInfo.FileEncodingSave == SciEdit.FileEncoding.Default)
            {
                // If the file was read with a non-Default encoding, that original encoding is
                // restored for saving; otherwise UTF8 is chosen. A save encoding that is already
                // something other than Default is left untouched.
                if (sciCurrDoc.DocInfo.FileEncodingOrig == SciEdit.FileEncoding.Default)
                {
                    sciCurrDoc.DocInfo.FileEncodingSave = SciEdit.FileEncoding.UTF8;
                }
                else
                {
                    sciCurrDoc.DocInfo.FileEncodingSave = sciCurrDoc.DocInfo.FileEncodingOrig;
                }
            }
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewWordWrap_DropDownOpening(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            // At most one of the three wrap entries is checked, matching the None, Word or Char
            // mode.
            SciEdit.SciWrapMode WrapMode = sciCurrDoc.WrapMode;
            mnuViewWordWrapNone.Checked = (WrapMode == SciEdit.SciWrapMode.None);
            mnuViewWordWrapWords.Checked = (WrapMode == SciEdit.SciWrapMode.Word);
            mnuViewWordWrapChars.Checked = (WrapMode == SciEdit.SciWrapMode.Char);
        }

        /// <summary>
        /// Each wrap handler sets one fixed mode; the form is repainted before and after the change
        /// while the wait cursor shows.
        /// </summary>
        private void mnuViewWordWrapNone_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.WrapMode = SciEdit.SciWrapMode.None;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewWordWrapWords_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.WrapMode = SciEdit.SciWrapMode.Word;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewWordWrapChars_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.WrapMode = SciEdit.SciWrapMode.Char;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewShowEOL_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            // Only the active editor is toggled; the menu's check mark is rebuilt from it the next
            // time the View menu opens.
            sciCurrDoc.ShowLineEndings = !sciCurrDoc.ShowLineEndings;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewShowWS_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.ShowWhiteSpaces = !sciCurrDoc.ShowWhiteSpaces;
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        private void mnuViewShowBookmarkMargin_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            // Reads the margin's visibility and writes back the opposite; margin toggles use no
            // wait cursor.
            sciCurrDoc.SetMarginVisible(SciEdit.SciMargin.Bookmark, !sciCurrDoc.GetMarginVisible(SciEdit.SciMargin.Bookmark));
        }

        private void mnuViewShowLineNumbers_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            sciCurrDoc.SetMarginVisible(SciEdit.SciMargin.LineNumber, !sciCurrDoc.GetMarginVisible(SciEdit.SciMargin.LineNumber));
        }

        private void mnuViewIndentGuides_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            // Any mode other than Real, None included, switches to Real, and Real switches to
            // None, so the command alternates between those two.
            if (sciCurrDoc.IndentGuides != SciEdit.SciIndentGuides.Real)
            {
                sciCurrDoc.IndentGuides = SciEdit.SciIndentGuides.Real;
            }
            else
            {
                sciCurrDoc.IndentGuides = SciEdit.SciIndentGuides.None;
            }
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The toolbar belongs to the whole form, so it toggles without an active document and the
        /// check mark is set directly.
        /// </summary>
        private void mnuViewShowToolBar_Click(object sender, EventArgs e)
        {
            tbMain.Visible = !tbMain.Visible;
            mnuViewShowToolBar.Checked = tbMain.Visible;
        }

        private void mnuViewShowStatusBar_Click(object sender, EventArgs e)
        {
            ssStatus.Visible = !ssStatus.Visible;
            mnuViewShowStatusBar.Checked = ssStatus.Visible;
        }

        /// <summary>
        /// Without a document the side bar can be opened but not collapsed, because the early
        /// return fires only while the side bar is visible.
        /// </summary>
        private void mnuViewShowSideBar_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null && !scVertical.Panel1Collapsed)
            {
                return;
            }

            scVertical.Panel1Collapsed = !scVertical.Panel1Collapsed;

            if (sciCurrDoc != null)
            {
                // Focus goes back to the editor so that typing continues there after the toggle.
                sciCurrDoc.SetFocus();
            }
        }

        private void mnuViewCodeFoldingExpandAll_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            // Expand, contract and toggle all call the editor's FoldAll, each with its own
            // SciFoldAction.
            sciCurrDoc.FoldAll(SciEdit.SciFoldAction.Expand);
        }

        private void mnuViewCodeFoldingContractAll_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            sciCurrDoc.FoldAll(SciEdit.SciFoldAction.Contract);
        }

        private void mnuViewCodeFoldingToggleAll_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            sciCurrDoc.FoldAll(SciEdit.SciFoldAction.Toggle);
        }

        /// <summary>
        /// Toggles the document's read-only state and, when the SetFileReadOnly setting is on,
        /// copies it into the file's attributes.
        /// </summary>
        private void mnuViewReadOnly_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            this.Refresh();
            this.Cursor = Cursors.WaitCursor;
            sciCurrDoc.ReadOnly = !sciCurrDoc.ReadOnly;
            // The editor is passed to SciEdit_ChangedEvent after the toggle, so that handler sees
            // the new ReadOnly value.
            SciEdit_ChangedEvent(sciCurrDoc);
            if (Settings.General.SetFileReadOnly)
            {
                try
                {
                    // The ReadOnly attribute is set only for a document that has a file name;
                    // leaving read-only, or having an empty name, takes the Normal branch.
                    // File.SetAttributes replaces the file's whole attribute set, and any failure
                    // is discarded.
                    if (sciCurrDoc.ReadOnly && sciCurrDoc.DocInfo.FileName != "")
                    {
                        System.IO.File.SetAttributes(sciCurrDoc.DocInfo.FileName, System.IO.FileAttributes.ReadOnly);
                    }
                    else
                    {
                        System.IO.File.SetAttributes(sciCurrDoc.DocInfo.FileName, System.IO.FileAttributes.Normal);
                    }
                }
                catch
                {
                }
            }
            this.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Enables zoom out only above -10 and zoom in only below 20, the same limits the click
        /// handlers check.
        /// </summary>
        private void mnuViewEditorFont_DropDownOpening(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            int Zoom = sciCurrDoc.Zoom;
            mnuViewEditorFontZoomOut.Enabled = Zoom > -10;
            mnuViewEditorFontZoomIn.Enabled = Zoom < 20;
        }

        private void mnuViewEditorFontZoomOut_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            // The bound is checked again here, so the zoom stays within -10..20 however the
            // handler is reached.
            if (sciCurrDoc.Zoom <= -10)
            {
                return;
            }
            sciCurrDoc.ZoomOut();
        }

        private void mnuViewEditorFontZoomIn_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            if (sciCurrDoc.Zoom >= 20)
            {
                return;
            }
            sciCurrDoc.ZoomIn();
        }

        private void mnuViewEditorFontZoomNormal_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            // Setting 0 removes any zoom step, which returns the text to its normal size.
            sciCurrDoc.Zoom = 0;
        }

        private void mnuViewTopMost_Click(object sender, EventArgs e)
        {
            // Unlike the other toggles, the check mark here is the source and TopMost follows it.
            mnuViewTopMost.Checked = !mnuViewTopMost.Checked;
            this.TopMost = mnuViewTopMost.Checked;
        }

        private void mnuViewDocList_Click(object sender, EventArgs e)
        {
            // The document list opens only when at least one tab exists, and the dialog is
            // disposed after it closes.
            if (tabEdit.TabCount < 1)
            {
                return;
            }

            formDocList frmDocList = new formDocList();
            frmDocList.ShowDialog();
            frmDocList.Dispose();
        }

        #endregion

        #region --- Extras ---

        private void mnuExtras_DropDownOpening(object sender, EventArgs e)
        {
            // Entries that act on a document are enabled only while a tab is open; Applications
            // also needs at least one configured program.
            bool DocListNotEmpty = (tabEdit.TabCount > 0);
            mnuExtrasExecuteSelection.Enabled = DocListNotEmpty;
            mnuExtrasOpenContainingFolder.Enabled = DocListNotEmpty;
            mnuExtrasStartWithDefault.Enabled = DocListNotEmpty;
            mnuExtrasApplications.Enabled = DocListNotEmpty && (Settings.General.Applications.Count > 0);
        }

        /// <summary>
        /// Runs or opens the selected text through the shell, whether it names a program, a file,
        /// an address or a mail recipient.
        /// </summary>
        private void mnuExtrasExecuteSelection_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }

            String ApplicationName = sciCurrDoc.SelText.Trim();
            if (ApplicationName == "")
                return;

            // A single leading "<" and a single trailing ">" are removed, so a selection written
            // in angle brackets opens without them.
            if (ApplicationName.StartsWith("<"))
                ApplicationName = ApplicationName.Substring(1);
            if (ApplicationName.EndsWith(">"))
                ApplicationName = ApplicationName.Substring(0, ApplicationName.Length - 1);
            // Text that Fnc.IsMailAddress accepts and that lacks the mailto: prefix (compared
            // without case) gets the prefix, so the shell treats it as a mail link rather than as
            // a file.
            if (!ApplicationName.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                if (Fnc.IsMailAddress(ApplicationName))
                    ApplicationName = "mailto:" + ApplicationName;
            }

            // Environment variables are expanded after the prefix step.
            ApplicationName = Fnc.ExpandEnvVars(ApplicationName);

            try
            {
                Process ExecProcess = new Process();
                ExecProcess.StartInfo.FileName = ApplicationName;
                // With UseShellExecute the shell resolves the target through its associations, so
                // documents and URLs open as well as programs; any failure shows an error box.
                ExecProcess.StartInfo.UseShellExecute = true;
                ExecProcess.Start();
            }
            catch
            {
                MessageBox.Show(
                    Lng.Str("Main.MsgExecuteSelText", "Die Auswahl konnte nicht ausgeführt bzw. geöffnet werden."),
                    Lng.Str("Main.MsgExecuteSelTitle", "Auswahl ausführen"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a configured external program for the saved document; the menu item's Tag holds
        /// the index into Settings.General.Applications.
        /// </summary>
        private void mnuExtrasApplicationItem_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            // An unsaved document has no file name to pass, so nothing happens.
            if (String.IsNullOrEmpty(sciCurrDoc.DocInfo.FileName))
            {
                return;
            }

            // Stays -1 if the Tag is missing or not a number, which the next check turns into an
            // early return.
            int AppIndex = -1;
            try
            {
                AppIndex = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            }
            catch
            {
            }
            if (AppIndex < 0)
            {
                return;
            }

            // Environment variables are expanded in both the program path and the parameters
            // before the %1 placeholders are filled in.
            String ApplicationName = Environment.ExpandEnvironmentVariables(Settings.General.Applications[AppIndex].FileName);
            String Params = Environment.ExpandEnvironmentVariables(Settings.General.Applications[AppIndex].Params);

            // Only the parameters are checked, and any %1 form there, such as %1D, counts as
            // needing the file. In that case unsaved changes are saved first when SaveBeforeStart
            // is on, so the file on disk holds the edited text.
            bool NeedsDocFileName = Params.Contains("%1");
            if (NeedsDocFileName && Settings.General.SaveBeforeStart && sciCurrDoc.DocInfo.IsChanged)
            {
                HlpMain.SaveDoc(-1);
            }

            // The lettered placeholders must be replaced before plain %1; otherwise, for a file
            // name F, "%1D" would become F followed by a literal D. D, P, N, E and T take their
            // values from the matching Fnc file-name helpers.
            ApplicationName = ApplicationName.Replace("%1D", Fnc.GetFileDir(sciCurrDoc.DocInfo.FileName));
            ApplicationName = ApplicationName.Replace("%1P", Fnc.GetFilePath(sciCurrDoc.DocInfo.FileName));
            ApplicationName = ApplicationName.Replace("%1N", Fnc.GetFileName(sciCurrDoc.DocInfo.FileName));
            ApplicationName = ApplicationName.Replace("%1E", Fnc.GetFileExt(sciCurrDoc.DocInfo.FileName));
            ApplicationName = ApplicationName.Replace("%1T", Fnc.GetFileTitle(sciCurrDoc.DocInfo.FileName));
            ApplicationName = ApplicationName.Replace("%1", sciCurrDoc.DocInfo.FileName);

            // The parameters get the same substitution, in the same order.
            Params = Params.Replace("%1D", Fnc.GetFileDir(sciCurrDoc.DocInfo.FileName));
            Params = Params.Replace("%1P", Fnc.GetFilePath(sciCurrDoc.DocInfo.FileName));
            Params = Params.Replace("%1N", Fnc.GetFileName(sciCurrDoc.DocInfo.FileName));
            Params = Params.Replace("%1E", Fnc.GetFileExt(sciCurrDoc.DocInfo.FileName));
            Params = Params.Replace("%1T", Fnc.GetFileTitle(sciCurrDoc.DocInfo.FileName));
            Params = Params.Replace("%1", sciCurrDoc.DocInfo.FileName);
            try
            {
                Process ExecProcess = new Process();
                ExecProcess.StartInfo.FileName = ApplicationName;
                ExecProcess.StartInfo.Arguments = Params;
                // ShowCmd 1 maximizes the window and 2 minimizes it; every other value opens it
                // normally.
                switch (Settings.General.Applications[AppIndex].ShowCmd)
                {
                    case 1:
                        ExecProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                        break;
                    case 2:
                        ExecProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                        break;
                    default:
                        ExecProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        break;
                }
                ExecProcess.StartInfo.UseShellExecute = true;
                ExecProcess.Start();
            }
            catch
            {
                // The message text receives the application name and the file name as one
                // NUL-separated argument, name first, and the title receives the name alone.
                MessageBox.Show(
                    Lng.Str("Main.MsgAppErrText",
                        "Die Datei \"{1}\"\\wkonnte nicht mit dem Programm \"{0}\" geöffnet werden.",
                        Settings.General.Applications[AppIndex].Name + "\0" + sciCurrDoc.DocInfo.FileName),
                    Lng.Str("Main.MsgAppErrTitle", "Öffnen mit \"{0}\"",
                        Settings.General.Applications[AppIndex].Name),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the document file with the program the shell associates with it, saving first when
        /// SaveBeforeStart is on and the document has changes.
        /// </summary>
        private void mnuExtrasStartWithDefault_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(sciCurrDoc.DocInfo.FileName))
            {
                return;
            }

            if (Settings.General.SaveBeforeStart && sciCurrDoc.DocInfo.IsChanged)
            {
                HlpMain.SaveDoc(-1);
            }

            try
            {
                Process ExecProcess = new Process();
                ExecProcess.StartInfo.FileName = sciCurrDoc.DocInfo.FileName;
                ExecProcess.StartInfo.Arguments = "";
                ExecProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ExecProcess.StartInfo.UseShellExecute = true;
                ExecProcess.Start();
            }
            catch
            {
                MessageBox.Show(
                    Lng.Str("Main.MsgStartWithDefaultText", "Das Standardprogramm konnte nicht geöffnet werden."),
                    Lng.Str("Main.MsgStartWithDefaultTitle", "Mit Standardprogramm öffnen"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the document's folder, taken from Fnc.GetFileDir, to the shell, which opens it as
        /// a folder.
        /// </summary>
        private void mnuExtrasOpenContainingFolder_Click(object sender, EventArgs e)
        {
            SciEdit sciCurrDoc = HlpMain.GetActiveSciEdit();
            if (sciCurrDoc == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(sciCurrDoc.DocInfo.FileName))
            {
                return;
            }

            try
            {
                Process ExecProcess = new Process();
                ExecProcess.StartInfo.FileName = Fnc.GetFileDir(sciCurrDoc.DocInfo.FileName);
                ExecProcess.StartInfo.Arguments = "";
                ExecProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                ExecProcess.StartInfo.UseShellExecute = true;
                ExecProcess.Start();
            }
            catch
            {
                MessageBox.Show(
                    Lng.Str("Main.MsgOpenContainingFolderText", "Der die Datei enthaltende Ordner konnte nicht geöffnet werden."),
                    Lng.Str("Main.MsgOpenContainingFolderTitle", "Enthaltenden Ordner öffnen"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
