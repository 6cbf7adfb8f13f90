/*
 * Menu handlers of the main form for the Search, Insert and Format menus, each acting on the
 * editor returned by HlpMain.GetActiveSciEdit and doing nothing when that is null. Bookmark
 * handlers read a marker id from the clicked item's Tag, and jump handlers can force the target
 * line into the middle of the view for one scroll. Insert handlers build a string and pass it to
 * HlpMain.InsertTag as text before, in place of and after the selection. Format handlers read the
 * selection or whole text with HlpMain.GetSelOrAll or as line arrays, transform it, and write it
 * back with HlpMain.SetSelOrAll. A wait cursor is shown meanwhile, and finally blocks refresh and
 * reset it on every exit path, including early returns and exceptions.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Principal;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Web;

using PlainEditNET;
using PlainEditNetAPI;

#endregion

namespace PlainEditNET
{
    public partial class formMain : Form
    {
        #region Menu :: Search



        /// <summary>
        /// Sets or clears bookmark N (1 to 9, taken from the item's Tag) on the caret line. First
        /// it clears that marker from every other line it finds, so the bookmark with that number
        /// does not stay on several lines. Then it toggles it on the current line.
        /// </summary>
        private void mnuSearchBookmarkSetUnsetItem_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // The Tag holds the marker number; any value outside 1 to 9 is ignored, which keeps
            // these menus apart from marker numbers used for other purposes.
            int markerid = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            if (markerid < 1 || markerid > 9)
            {
                return;
            }

            int pos = 0;
            do
            {
                pos = sciedit.MarkerNext(pos, markerid);
                if (pos == sciedit.CurrentLine)
                {
                    pos++;
                }
                else
                {
                    sciedit.MarkerDelete(pos, markerid);
                }
            } while (pos > 0);

            // Only the caret line can still carry the marker here, so MarkerSwitch decides on its
            // own whether this click sets or clears it.
            sciedit.MarkerSwitch(sciedit.CurrentLine, markerid);
        }



        /// <summary>
        /// Removes all nine numbered bookmarks, the same ids 1 to 9 that the set and go-to handlers
        /// accept.
        /// </summary>
        private void mnuSearchBookmarkUnsetAll_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            for (int i = 1; i <= 9; i++)
            {
                sciedit.MarkerDeleteAll(i);
            }
        }



        /// <summary>
        /// Jumps to the first line that carries bookmark N. With the set handler above, that is
        /// normally the only such line.
        /// </summary>
        private void mnuSearchBookmarkGotoItem_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            int markerid = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
            if (markerid < 1 || markerid > 9)
            {
                return;
            }

            // MarkerNext returns a line index, or -1 when no line has the marker; in that case
            // nothing moves and focus is not changed.
            int pos = sciedit.MarkerNext(0, markerid);
            if (pos > -1)
            {
                // The line index is turned into a character position, and the selection is
                // collapsed to a bare caret at the start of that line.
                sciedit.SelStart = sciedit.PosFromLine(pos);
                sciedit.SelLength = 0;

                // Strict plus Even with a slop of 0 makes Scintilla scroll the caret into the
                // vertical middle. It is applied only around ScrollToCaret, then set back to Even
                // alone, so later caret moves are not forced to the centre. The same pattern
                // appears in every jump handler below.
                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
                }

                sciedit.ScrollToCaret();

                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
                }

                sciedit.SetFocus();
            }
        }



        /// <summary>
        /// Asks for a 1-based line number in the goto dialog and moves the caret there.
        /// </summary>
        private void mnuSearchGotoLine_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            formGotoDlg dlg = new formGotoDlg();

            dlg.pubIsGotoPosition = false;
            // The spin box is limited to LineCount, so the user can enter 1 up to the last line.
            dlg.nudGoto.Maximum = sciedit.LineCount;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The editor counts lines from zero. Entering 1 goes to line index 0, and entering
                // LineCount goes to the last line.
                sciedit.GotoLine((int)dlg.nudGoto.Value - 1);

                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
                }

                sciedit.ScrollToCaret();

                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
                }

                sciedit.SetFocus();
            }

            dlg.Dispose();
        }



        /// <summary>
        /// Same as go-to-line, but the dialog value is a 1-based character position.
        /// </summary>
        private void mnuSearchGotoPos_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            formGotoDlg dlg = new formGotoDlg();

            dlg.pubIsGotoPosition = true;
            // TextLength()+1 lets the user reach the position after the last character. For a
            // 10-character text, entering 11 gives SelStart 10, the end of the text.
            dlg.nudGoto.Maximum = sciedit.TextLength() + 1;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Converting to the zero-based offset: entering 1 puts the caret before the first
                // character.
                sciedit.SelStart = (int)dlg.nudGoto.Value - 1;
                sciedit.SelLength = 0;

                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
                }

                sciedit.ScrollToCaret();

                if (Settings.Search.CenterCurrentLine)
                {
                    sciedit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
                }

                sciedit.SetFocus();
            }

            dlg.Dispose();
        }



        /// <summary>
        /// Moves the caret to the bracket that matches the one at the caret.
        /// </summary>
        private void mnuSearchGotoMatchBracket_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // BraceMatch gives -1 when the caret is not on a bracket or no partner exists. The
            // caret then stays where it is.
            int pos = sciedit.BraceMatch(sciedit.CurrentPos);

            if (pos > -1)
            {
                sciedit.SelStart = pos;
                sciedit.SelLength = 0;
            }
        }



        /// <summary>
        /// Next and previous cursor position differ only in the direction flag passed to the shared
        /// SearchNextCursorPos.
        /// </summary>
        private void mnuSearchCursorPosNext_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            SearchNextCursorPos(sciedit, false);
        }



        private void mnuSearchCursorPosPrev_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            SearchNextCursorPos(sciedit, true);
        }



        #endregion

        #region Menu :: Insert



        /// <summary>
        /// Text templates are reached through submenu items, so the entry is disabled while there
        /// are none. This is re-evaluated each time the Insert menu opens.
        /// </summary>
        private void mnuInsert_DropDownOpening(object sender, EventArgs e)
        {
            mnuInsertTextTemplate.Enabled = mnuInsertTextTemplate.DropDownItems.Count > 0;
        }


        /// <summary>
        /// The date/time inserts format DateTime.Now with the current culture, so the text depends
        /// on the user's regional settings. The editor lookup only decides whether anything
        /// happens; InsertTag itself gets no editor.
        /// </summary>
        private void mnuInsertDateTimeDT_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            HlpMain.InsertTag(DateTime.Now.ToString(), "", "");
        }



        private void mnuInsertDateTimeD_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            HlpMain.InsertTag(DateTime.Now.ToShortDateString(), "", "");
        }



        private void mnuInsertDateTimeT_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            HlpMain.InsertTag(DateTime.Now.ToLongTimeString(), "", "");
        }



        /// <summary>
        /// Inserts the document's full file name. An unsaved document has a null FileName, and then
        /// nothing is inserted.
        /// </summary>
        private void mnuInsertFileNamePathName_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            string FileName = sciedit.DocInfo.FileName;
            if (FileName == null)
            {
                return;
            }

            HlpMain.InsertTag(FileName, "", "");
        }



        /// <summary>
        /// Inserts only the directory part. A null result from Fnc.GetFileDir stops the insert,
        /// just as a null FileName does above.
        /// </summary>
        private void mnuInsertFileNamePath_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            string FileName = Fnc.GetFileDir(sciedit.DocInfo.FileName);
            if (FileName == null)
            {
                return;
            }

            HlpMain.InsertTag(FileName, "", "");
        }



        /// <summary>
        /// Inserts only the file name part, without its directory.
        /// </summary>
        private void mnuInsertFileNameName_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            string FileName = Fnc.GetFileName(sciedit.DocInfo.FileName);
            if (FileName == null)
            {
                return;
            }

            HlpMain.InsertTag(FileName, "", "");
        }



        private void mnuInsertGUID_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // The "B" format writes the GUID in braces with hyphens, for example
            // {0a1b2c3d-0000-1111-2222-333344445555} in shape.
            HlpMain.InsertTag(Guid.NewGuid().ToString("B"), "", "");
        }



        /// <summary>
        /// Asks for a shell command, runs it hidden through cmd.exe and inserts what it writes to
        /// standard output at the caret.
        /// </summary>
        private void mnuInsertConsoleOutput_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            formInputDlg dlg = new formInputDlg();

            dlg.Text = Lng.Str("Main.DlgInsertConsoleCmdTitle", "Konsolenausgabe einfügen");
            dlg.lblInput.Text = Lng.Str("Main.DlgInsertConsoleCmdText",
                                        "Bitte geben Sie den Konsolenbefehl an, dessen Ausgabe eingefügt werden soll:");
            // The prompt starts with the directory listing command as an example. Cancelling
            // disposes the dialog and stops before any process starts.
            dlg.txtInput.Text = "dir";

            if (dlg.ShowDialog() != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }
            string cmd = dlg.txtInput.Text;
            dlg.Dispose();

            // The wait cursor is set only after the dialog is gone, and the finally block resets
            // it whether the command runs or throws.
            Cursor = Cursors.WaitCursor;

            try
            {
                // Standard output is redirected, which requires UseShellExecute to be false. "/C"
                // makes cmd.exe run the command and then exit.
                Process p = new Process();
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.Arguments = "/C " + cmd;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                // All output is read before WaitForExit. The 10-second timeout therefore starts
                // only after the process has closed its output, and reading first avoids both
                // sides waiting on a full pipe buffer.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit(10000);
                p.Close();

                // DOS console codePage changes encoding
                byte[] b = Encoding.Default.GetBytes(output);
                // The text is turned back into bytes with the ANSI code page, those bytes are
                // treated as OEM code page text, and the result is decoded as ANSI. This re-maps
                // characters that the console wrote in its own code page.
                Encoding enc = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
                b = Encoding.Convert(enc, Encoding.Default, b);
                output = Encoding.Default.GetString(b);

                // Standard error is not redirected, so a command that only prints errors inserts
                // an empty string.
                HlpMain.InsertTag(output, "", "");
            }
            finally
            {
                // Refresh and the cursor reset run even when starting the process fails. The
                // exception itself still propagates.
                sciedit.Refresh();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// The special characters window is shown without blocking only when at least one editor
        /// tab exists. Restoring its WindowState brings it back if it was minimized.
        /// </summary>
        private void mnuInsertSpChars_Click(object sender, EventArgs e)
        {
            if (tabEdit.TabCount == 0)
            {
                return;
            }

            DlgSpChars.Show();
            DlgSpChars.WindowState = FormWindowState.Normal;
            DlgSpChars.Focus();
        }



        /// <summary>
        /// Puts the clipboard text in front of every line in the selection, or of every line when
        /// nothing is selected, and writes the lines back in one step.
        /// </summary>
        private void mnuInsertClipBeforeLine_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // The selection is first widened to whole lines. A null result means there is
                // nothing to work on; the finally block still restores the cursor.
                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                if (ActiveLines == null)
                {
                    return;
                }

                string ClipText = Clipboard.GetText();

                for (int i = 0; i < ActiveLines.Length; i++)
                {
                    // Example: lines "a" and "b" with clipboard "- " become "- a" and "- b". An
                    // empty clipboard leaves the lines unchanged.
                    ActiveLines[i] = ClipText + ActiveLines[i];
                }

                HlpMain.SetSelOrAll(sciedit, ActiveLines);
            }
            finally
            {
                // This refreshes the form, not only the editor control as the Format handlers do.
                Refresh();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Mirror of the handler above: clipboard text is appended to the end of each line, before
        /// the line separator.
        /// </summary>
        private void mnuInsertClipAfterLine_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                if (ActiveLines == null)
                {
                    return;
                }

                // The same clipboard text is put behind every line.
                string ClipText = Clipboard.GetText();

                for (int i = 0; i < ActiveLines.Length; i++)
                {
                    ActiveLines[i] = ActiveLines[i] + ClipText;
                }

                HlpMain.SetSelOrAll(sciedit, ActiveLines);
            }
            finally
            {
                Refresh();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Places the clipboard text ahead of the current selection through InsertTag's first slot.
        /// The middle slot is null here, while the other insert calls pass an empty string.
        /// </summary>
        private void mnuInserClipBeforeSel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            HlpMain.InsertTag(Clipboard.GetText(), null, "");

            Refresh();
            Cursor = Cursors.Default;
        }



        /// <summary>
        /// Same as above, with the clipboard text going into the slot after the selection.
        /// </summary>
        private void mnuInserClipAfterSel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            HlpMain.InsertTag("", null, Clipboard.GetText());

            Refresh();
            Cursor = Cursors.Default;
        }



        /// <summary>
        /// Lets the user pick a content template from the folder given in
        /// Settings.Config.ContentTemplatePath, then inserts the chosen one.
        /// </summary>
        private void mnuInsertContentTemplateSelect_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            formTemplates dlg = new formTemplates();

            dlg.pubTemplatesName = Lng.Str("Tempaltes.ContentTemplates", "Inhaltsvorlagen");
            dlg.pubBaseTemplatePath = Settings.Config.ContentTemplatePath;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The template chosen in the dialog is passed on with the flag false. The dialog
                // is disposed on OK and on cancel alike.
                HlpMain.InsertTemplate(dlg.pubTemplate, false);
            }

            dlg.Dispose();
        }



        /// <summary>
        /// Submenu items carry their template in Tag, so one handler serves every content template
        /// item.
        /// </summary>
        private void mnuInsertContentTemplateItem_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            HlpMain.InsertTemplate(((ToolStripMenuItem)sender).Tag.ToString(), false);
        }



        /// <summary>
        /// A text template is a settings node whose name is in the item's Tag. Its child values
        /// Before, Select and After become InsertTag's three parts.
        /// </summary>
        private void mnuInsertTextTemplateItem_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            string tagname = ((ToolStripMenuItem)sender).Tag.ToString();
            // A Tag that no longer matches a settings node inserts nothing; the template may have
            // been removed since the menu was built.
            if (Settings.General.TextTemplates.GetNodeByPath(tagname) == null)
            {
                return;
            }

            // The keys are built from the node path, so tag "X" reads "X.Before", "X.Select" and
            // "X.After". A missing child becomes "" before formatting. Each part is formatted with
            // FormatTextTemplate for the active editor.
            string tagbefore = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(tagname + ".Before", ""), sciedit);
            string tagselect = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(tagname + ".Select", ""), sciedit);
            string tagafter = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(tagname + ".After", ""), sciedit);

            HlpMain.InsertTag(tagbefore, tagselect, tagafter);
        }



        #endregion

        #region Menu :: Format



        /// <summary>
        /// Fill Selection is enabled only when an editor exists and its selection has at least one
        /// character.
        /// </summary>
        private void mnuFormat_DropDownOpening(object sender, EventArgs e)
        {
            // Needs a selection
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            bool HasSel = false;
            if (sciedit != null)
            {
                HasSel = (sciedit.SelLength > 0);
            }
            mnuFormatFillSelection.Enabled = HasSel;
        }



        /// <summary>
        /// The text is encoded to UTF-8 bytes, and those bytes are read back as ANSI characters. On
        /// a Windows-1252 system "ä" becomes "Ã¤". Any exception in the conversion is discarded,
        /// and only the refresh and cursor reset in finally run. This pattern repeats in the
        /// converters below.
        /// </summary>
        private void mnuFormatConvertAnsi2Utf8_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                byte[] b = Encoding.UTF8.GetBytes(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, Encoding.Default.GetString(b));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Reverse of the handler above: ANSI bytes are read as UTF-8, so "Ã¤" turns back into "ä".
        /// Byte runs that are not valid UTF-8 come out as replacement characters.
        /// </summary>
        private void mnuFormatConvertUtf82Ansi_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                byte[] b = Encoding.Default.GetBytes(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, Encoding.UTF8.GetString(b));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Encodes the text as UTF-7 and shows the bytes as ANSI text, so "ä" becomes "+AOQ-" while
        /// plain ASCII letters stay as they are.
        /// </summary>
        private void mnuFormatConvertAnsi2Utf7_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                byte[] b = UTF7Encoding.UTF7.GetBytes(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, Encoding.Default.GetString(b));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Reverse of the UTF-7 step: "+AOQ-" is decoded back to "ä".
        /// </summary>
        private void mnuFormatConvertUtf72Ansi_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                byte[] b = Encoding.Default.GetBytes(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, UTF7Encoding.UTF7.GetString(b));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// The two special-character converters differ only in the flag passed to
        /// HlpMain.HtmlSpCharEncode: false here, true in the Unicode variant below.
        /// </summary>
        private void mnuFormatConvertSpChar2HtmlCode_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HlpMain.HtmlSpCharEncode(HlpMain.GetSelOrAll(sciedit), false));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertSpChar2HtmlUniCode_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HlpMain.HtmlSpCharEncode(HlpMain.GetSelOrAll(sciedit), true));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// HttpUtility.HtmlEncode escapes markup characters, so "a&lt;b &amp; c" becomes
        /// "a&amp;lt;b &amp;amp; c".
        /// </summary>
        private void mnuFormatConvertText2Html_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HttpUtility.HtmlEncode(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// HtmlDecode reverses entity escapes, so "&amp;lt;p&amp;gt;" becomes "&lt;p&gt;". Text
        /// without entities is left as it is.
        /// </summary>
        private void mnuFormatConvertHtml2Text_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HttpUtility.HtmlDecode(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// HtmlAttributeEncode escapes fewer characters than HtmlEncode. For example, "&gt;" stays
        /// unchanged, while "&amp;", "&lt;" and the double quote are escaped.
        /// </summary>
        private void mnuFormatConvertCtrlChar2HtmlCode_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HttpUtility.HtmlAttributeEncode(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// UrlEncode writes spaces as "+" and other reserved characters as %XX, so "a b&amp;c"
        /// becomes "a+b%26c". Line breaks are encoded too, so a multi-line selection becomes one
        /// line.
        /// </summary>
        private void mnuFormatConvertText2Url_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HttpUtility.UrlEncode(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// UrlDecode turns "+" back into a space and %XX sequences back into characters.
        /// </summary>
        private void mnuFormatConvertUrl2Text_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HttpUtility.UrlDecode(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Quoted-printable encoding and decoding both use the ANSI code page as the byte encoding.
        /// </summary>
        private void mnuFormatConvertText2QP_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, Fnc.EncodeQP(HlpMain.GetSelOrAll(sciedit), Encoding.Default));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertQP2Text_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, Fnc.DecodeQP(HlpMain.GetSelOrAll(sciedit), Encoding.Default));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// The text is encoded as UTF-8 and then as Base64. InsertLineBreaks starts a new line
        /// every 76 output characters. Example: "Hi" becomes "SGk=".
        /// </summary>
        private void mnuFormatConvertText2Base64_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                byte[] b = Encoding.UTF8.GetBytes(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, Convert.ToBase64String(b, Base64FormattingOptions.InsertLineBreaks));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertBase642Text_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                // FromBase64String skips whitespace, so line breaks from the encoder above are
                // accepted. Invalid Base64 throws, and the empty catch then leaves the text as it
                // was.
                byte[] b = Convert.FromBase64String(HlpMain.GetSelOrAll(sciedit));
                HlpMain.SetSelOrAll(sciedit, Encoding.UTF8.GetString(b));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Text and hex conversion both go through Fnc helpers. The way back strips non-hex
        /// characters with Fnc.RemoveNonHexChars before decoding.
        /// </summary>
        private void mnuFormatConvertText2Hex_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, Fnc.StrToHexStr(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }


        private void mnuFormatConvertHex2Text_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, Fnc.HexStrToStr(Fnc.RemoveNonHexChars(HlpMain.GetSelOrAll(sciedit))));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Every tab becomes exactly TabWidth spaces, no matter which column it is in. With width
        /// 4, "ab\tc" becomes "ab    c" rather than padding only to the next tab stop.
        /// </summary>
        private void mnuFormatConvertTab2Space_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string x = HlpMain.GetSelOrAll(sciedit);

                string Spaces = new string(' ', sciedit.TabWidth);
                x = x.Replace("\t", Spaces);

                HlpMain.SetSelOrAll(sciedit, x);
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertSpace2Tab_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string x = HlpMain.GetSelOrAll(sciedit);

                // Runs of TabWidth spaces are replaced from left to right. With width 4, six
                // spaces become one tab and two spaces. Shorter runs stay as spaces.
                string Spaces = new string(' ', sciedit.TabWidth);
                x = x.Replace(Spaces, "\t");

                HlpMain.SetSelOrAll(sciedit, x);
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// The invariant culture makes the upper and lower case converters give the same result on
        /// any system locale, for example for the letter i in Turkish settings.
        /// </summary>
        private void mnuFormatConvertText2Upper_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HlpMain.GetSelOrAll(sciedit).ToUpperInvariant());
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertText2Lower_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, HlpMain.GetSelOrAll(sciedit).ToLowerInvariant());
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertTrimStart_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                for (int i = 0; i < ActiveLines.Length; i++)
                {
                    // An empty character array tells TrimStart to remove all leading whitespace.
                    // Each line is trimmed on its own, and the line structure is kept.
                    ActiveLines[i] = ActiveLines[i].TrimStart(new char[0]);
                }

                HlpMain.SetSelOrAll(sciedit, ActiveLines);
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatConvertTrimEnd_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                for (int i = 0; i < ActiveLines.Length; i++)
                {
                    // As above, but removing trailing whitespace from each line.
                    ActiveLines[i] = ActiveLines[i].TrimEnd(new char[0]);
                }

                HlpMain.SetSelOrAll(sciedit, ActiveLines);
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Joins the text into one line: tabs, CR and LF become spaces, and runs of spaces shrink
        /// to one. A single leading or trailing space can remain.
        /// </summary>
        private void mnuFormatConvertRemoveWhitespaces_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string x = HlpMain.GetSelOrAll(sciedit);

                x = x.Replace("\t", " ");

                x = x.Replace("\r", " ");
                x = x.Replace("\n", " ");

                // One Replace pass only halves long runs. "a\r\n\tb" gives three spaces between a
                // and b, the first pass leaves two, and the second pass leaves one. That is why
                // the loop repeats until no double space is left.
                while (x.Contains("  "))
                {
                    x = x.Replace("  ", " ");
                }

                HlpMain.SetSelOrAll(sciedit, x);
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Removes HTML tags from the selection or whole text with Fnc.StripHtmlTags.
        /// </summary>
        private void mnuFormatConvertStripHtmlTags_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                HlpMain.SetSelOrAll(sciedit, Fnc.StripHtmlTags(HlpMain.GetSelOrAll(sciedit)));
            }
            catch
            {
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatParIndent_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // SCI_TAB indents every selected line when the selection spans lines; without such a
            // selection it acts like the Tab key.
            sciedit.SendCommand(SciEdit.SCI_TAB);
        }



        private void mnuFormatParUnindent_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // SCI_BACKTAB removes one indentation level from the selected lines.
            sciedit.SendCommand(SciEdit.SCI_BACKTAB);
        }

        private void mnuFormatSortLinesAsc_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                if (ActiveLines == null)
                {
                    return;
                }

                List<string> ListLines = new List<string>(ActiveLines);
                // The default string comparer sorts with the current culture's rules, not by
                // ordinal character codes. Duplicate lines are kept.
                ListLines.Sort();

                HlpMain.SetSelOrAll(sciedit, ListLines.ToArray());
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatSortLinesDesc_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                string[] ActiveLines = HlpMain.SelFullLinesAndGetLinesOrAllArray(sciedit);
                if (ActiveLines == null)
                {
                    return;
                }

                List<string> ListLines = new List<string>(ActiveLines);
                // The descending order comes from HlpMain.ListComparerDesc. Everything else
                // matches the ascending sort.
                ListLines.Sort(new HlpMain.ListComparerDesc());

                HlpMain.SetSelOrAll(sciedit, ListLines.ToArray());
            }
            finally
            {
                sciedit.Refresh();

                Cursor = Cursors.Default;
            }
        }



        private void mnuFormatMoveLinesUp_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // moving the first line is not possible or does not make sense
            int line1 = sciedit.LineFromPos(sciedit.SelStart);

            if (line1 < 1)
            {
                return;
            }

            // get full lines
            string sel = HlpMain.SelFullLinesAndGetLines(sciedit);
            // The selected lines end without their line separator. Adding one keeps the moved block
            // ending in a separator. Extending the selection by its length makes the deletion
            // below also remove the separator that now belongs to the moved block; the last line
            // of a document has none after it, so the one before it is removed instead.
            if (!sel.EndsWith(sciedit.GetEOLStr()))
            {
                sel += sciedit.GetEOLStr();
                if (sciedit.SelEnd == sciedit.TextLength())
                    sciedit.SelStart -= sciedit.GetEOLStr().Length;
                else
                    sciedit.SelLength += sciedit.GetEOLStr().Length;
            }

            // delete 
            sciedit.SelText = "";

            // insert before line start
            int pos = sciedit.PosFromLine(line1 - 1);
            sciedit.InsertTextAtPos(sel, pos);
            // The moved block stays selected, so repeated clicks keep moving the same lines up.
            sciedit.SelStart = pos;
            sciedit.SelLength = sel.Length;
        }

        private void mnuFormatMoveLinesDown_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            // moving the last line is not possible or does not make sense
            int line2 = sciedit.LineFromPos(Math.Max(sciedit.SelStart, sciedit.SelEnd - 1));
            // A selection ending on the document's last line has no line below it to move past.
            if (line2 >= sciedit.LineFromPos(sciedit.TextLength()))
            {
                return;
            }

            // get full lines
            string sel = HlpMain.SelFullLinesAndGetLines(sciedit);
            if (!sel.EndsWith(sciedit.GetEOLStr()))
            {
                sel += sciedit.GetEOLStr();
                // Unlike the move up handler, the selection is always extended forward to take in
                // the separator after the block, because the last line was already excluded above.
                sciedit.SelLength += sciedit.GetEOLStr().Length;
            }

            // delete 
            sciedit.SelText = "";

            // insert at start of the following line
            int pos = sciedit.PosFromLine(sciedit.LineFromPos(sciedit.SelEnd) + 1);
            // Below the last line, which has no line separator, the separator goes in front of the block.
            if (sciedit.LineFromPos(sciedit.SelEnd) + 1 == sciedit.LineCount)
            {
                // The block's trailing separator is moved to its front. Example: "B\r\n" becomes
                // "\r\nB", so no empty line is left after the last line.
                sel = sciedit.GetEOLStr() + sel.Substring(0, sel.Length - sciedit.GetEOLStr().Length);
            }
            sciedit.InsertTextAtPos(sel, pos);
            sciedit.SelStart = pos;
            sciedit.SelLength = sel.Length;
        }



        /// <summary>
        /// Asks for a text and deletes every line that begins with it, using the StartsWith mode of
        /// HlpMain.DeleteLines. Cancelling deletes nothing, and the dialog is disposed in both
        /// cases.
        /// </summary>
        private void mnuFormatDeleteLinesBeginWith_Click(object sender, EventArgs e)
        {
            SciEdit sciedit = HlpMain.GetActiveSciEdit();
            if (sciedit == null)
            {
                return;
            }

            formInputDlg dlg = new formInputDlg();

            dlg.Text = Lng.Str("Main.DlgRemoveLinesTitle", "Zeilen löschen");
            dlg.lblInput.Text = Lng.Str("Main.DlgRemoveLinesBegin", "Alle Zeilen löschen, die mit dem folgenden Text beginnen:");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                HlpMain.DeleteLines(sciedit, HlpMain.DeleteLinesMode.StartsWith, dlg.txtInput.Text);
            }

            dlg.Dispose();
        }

        #endregion
    }
}
