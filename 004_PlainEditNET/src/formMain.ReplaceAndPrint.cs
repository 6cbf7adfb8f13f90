/*
 * Runs the main form's search panel, replace-all, results-list navigation, page printing and tab
 * status handlers. The three button dispatchers read the three-state regex checkbox: Indeterminate
 * sends the click to the .NET Regex handlers, which rewrite a string copy of the text, and the
 * other two states use the Scintilla target search and replace. Both replace-all handlers use
 * btnReplaceAll as their own cancel switch. Its caption marks a run in progress, a second click
 * that Application.DoEvents lets through sets its Tag, the loops stop on that Tag, and a finally
 * block resets both. Printing keeps its position in privPrintedCharacters from one PrintPage call
 * to the next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

using PlainEditNET;

namespace PlainEditNET
{
	public partial class formMain : Form
	{
        /// <summary>
        /// Replaces every .NET regex match inside the current selection and then runs the normal
        /// search, so the next hit gets selected. With an empty selection nothing is replaced, and
        /// the click only records the replace text and searches.
        /// </summary>
        private void ReplaceSelDotNetClickHandler(object sender, EventArgs e)
        {
            // With no active editor the handler ends at once, without searching either.
            SciEdit mSci = HlpMain.GetActiveSciEdit();
            if (mSci == null)
                return;

            // Multiline lets ^ and $ match at every line inside the selection, not only at its two
            // ends. Case is ignored unless Match case is ticked.
            RegexOptions r = RegexOptions.Multiline;
            if (!this.chkSearchMatchCase.Checked)
                r |= RegexOptions.IgnoreCase;

            if (mSci.SelLength > 0)
            {
                // Regex.Replace rewrites all matches in the selected text in one step, treating
                // the selection as a standalone string. An invalid pattern or replacement throws
                // here. The multi-line text boxes are read when they are shown, and the combos
                // otherwise.
                try
                {
                    if (this.txtReplace.Visible)
                        mSci.SelText = Regex.Replace(mSci.SelText, this.txtSearch.Text, this.txtReplace.Text, r);
                    else
                        mSci.SelText = Regex.Replace(mSci.SelText, this.cmbSearch.Text, this.cmbReplace.Text, r);
                }
                catch (Exception ex)
                {
                    // SearchPropertiesDotNet.Text and the exception message are joined with a NUL
                    // character into one argument string for Lng.Str. The return that follows
                    // skips the history update and the search, so the selection stays unchanged.
                    MessageBox.Show(Lng.Str("Main.MsgReplaceRegExErrText",
                            "Das Ersetzen mit dem angegebenen regulären Ausdruck ist nicht möglich.\\w\\wFehler:\\w{1}",
                            SearchPropertiesDotNet.Text + "\0" + ex.Message),
                        Lng.Str("Main.MsgReplaceRegExErrTitle", "Ersetzen mit regulärem Ausdruck"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Only the combo keeps a history, capped at MaxListCount entries. The multi-line box
            // has no list.
            if (this.cmbReplace.Visible)
                HlpMain.AddToComboList(this.cmbReplace, cmbReplace.Text, Settings.General.MaxListCount);

            // Searching after the replacement moves the selection to the next hit, so repeated
            // clicks or Enter presses replace the matches one by one.
            btnSearch_Click(sender, e);
        }

        /// <summary>
        /// Replace-all for plain and Scintilla-regex modes. Each hit is found with SearchInTarget
        /// and rewritten in place with ReplaceTarget, so the editor's positions change after every
        /// replacement and the search window must be adjusted each time.
        /// </summary>
        private void ReplaceAllClickHandler(object sender, EventArgs e)
        {
            // While a run is in progress, Application.DoEvents lets a second click reach this
            // handler. It only sets Tag, which the loop checks after each replacement, and returns
            // without starting a new run. The caption, compared in its localized form, is the
            // running flag.
            if (this.btnReplaceAll.Text == Lng.Str("Main.btnSearchCancel", "Abbrechen"))
            {
                this.btnReplaceAll.Tag = 1;
                return;
            }

            // The caption must be switched before the loop starts, so that a click during the run
            // is taken as cancel.
            this.btnReplaceAll.Text = Lng.Str("Main.btnSearchCancel", "Abbrechen");
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // txtSearch is visible only in multi-line mode (see
                // chkSearchMultiLine_CheckedChanged), so there the text boxes are read instead of
                // the combos.
                if (this.txtSearch.Visible)
                {
                    SearchProperties.Text = this.txtSearch.Text;
                    SearchProperties.Replace = this.txtReplace.Text;
                }
                else
                {
                    SearchProperties.Text = this.cmbSearch.Text;
                    SearchProperties.Replace = this.cmbReplace.Text;
                }

                // An empty search text ends the run here. The outer finally still restores the
                // button.
                if (String.IsNullOrEmpty(SearchProperties.Text))
                    return;

                // The flags are rebuilt from the checkboxes on every run. Regex mode adds RegExp
                // together with Posix. The word position applies only outside regex mode: index 1
                // adds WordStart, 2 adds WholeWord, and any other index adds nothing.
                SearchProperties.Flags = SciEdit.SciSearchFlags.None;
                if (this.chkSearchMatchCase.Checked)
                    SearchProperties.Flags |= SciEdit.SciSearchFlags.MatchCase;
                if (this.chkSearchRegEx.Checked)
                {
                    SearchProperties.Flags |= SciEdit.SciSearchFlags.RegExp;
                    SearchProperties.Flags |= SciEdit.SciSearchFlags.Posix;
                }
                else
                {
                    switch (this.cmbSearchWordPos.SelectedIndex)
                    {
                        case 1: { SearchProperties.Flags |= SciEdit.SciSearchFlags.WordStart; break; }
                        case 2: { SearchProperties.Flags |= SciEdit.SciSearchFlags.WholeWord; break; }
                    }
                }

                // These ranges are reused by the loops. searchRange is the window still to search,
                // origResult is a hit before replacing, foundRes is first the hit and then the
                // inserted text, and origRange is the starting selection.
                SciEdit.SciCharRange origRange = new SciEdit.SciCharRange();
                SciEdit.SciCharRange searchRange = new SciEdit.SciCharRange();
                SciEdit.SciCharRange foundRes = new SciEdit.SciCharRange();
                SciEdit.SciCharRange origResult = new SciEdit.SciCharRange();

                Int32 replaceCount = 0;
                // In all-files mode each tab is searched over its whole text. The in-selection
                // option is not consulted on this path.
                if (this.chkSearchAllFiles.Checked)
                {
                    for (Int32 i = 0; i < this.tabEdit.TabCount; i++)
                    {
                        SciEdit mSci = HlpMain.GetSciEditByTab(this.tabEdit.TabPages[i]);
                        if (mSci == null)
                            continue;
                        mSci.SearchFlags = SearchProperties.Flags;

                        // All replacements in one tab form a single undo step. The finally ends
                        // that step even when the failure message returns early.
                        mSci.BeginUndoAction();
                        searchRange.StartPos = 0;
                        searchRange.EndPos = mSci.TextLength();
                        try
                        {
                            while (mSci.SearchInTarget(SearchProperties.Text, searchRange, out foundRes))
                            {
                                origResult = foundRes;
                                // ReplaceTarget receives the regex mode and the hit, and returns
                                // the range of the inserted text in foundRes.
                                if (mSci.ReplaceTarget(SearchProperties.Replace, this.chkSearchRegEx.Checked, origResult, out foundRes) == true)
                                {
                                    // The next search starts at the end of the inserted text and
                                    // runs to the current text length, which is reread because
                                    // each replacement changes it. Example: replacing "a" with
                                    // "xyz" in "aa" gives foundRes 0..3 and a text of length 4, so
                                    // the next search covers 3..4.
                                    searchRange.StartPos = foundRes.EndPos;
                                    searchRange.EndPos = mSci.TextLength();
                                    replaceCount++;
                                    // After an empty hit the next search starts one character later; at the end it stops.
                                    if (origResult.StartPos == origResult.EndPos)
                                        if (foundRes.EndPos >= searchRange.EndPos) break; else searchRange.StartPos = mSci.PositionAfter(foundRes.EndPos);
                                }
                                else
                                {
                                    // A failed replacement stops the whole run. The return skips
                                    // the history update and the count message, and the
                                    // replacements already made stay in the document.
                                    MessageBox.Show(Lng.Str("Main.MsgReplaceErrText",
                                            "Der Text konnte nicht ersetzt werden."),
                                        Lng.Str("Main.MsgReplaceErrTitle", "Ersetzen nicht möglich"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                // DoEvents keeps the window responsive and lets a cancel click set
                                // Tag. The check that follows breaks out of this tab's while loop.
                                Application.DoEvents();
                                // cancel ...
                                if (this.btnReplaceAll.Tag != null)
                                    break;
                            }
                        }
                        finally
                        {
                            mSci.EndUndoAction();
                        }
                    }
                }
                else
                {
                    // Single-document mode works on the active tab only, either on its whole text
                    // or on its selection.
                    SciEdit mSci = HlpMain.GetActiveSciEdit();
                    if (mSci == null)
                        return;
                    mSci.SearchFlags = SearchProperties.Flags;

                    mSci.BeginUndoAction();
                    // The in-selection option counts only while its checkbox is also enabled.
                    // UpdateSearchControlActivation disables it in all-files mode.
                    bool inSel = this.chkSearchReplaceAllInSel.Checked && this.chkSearchReplaceAllInSel.Enabled;
                    if (inSel == true)
                    {
                        // searchRange begins at the selection, and origRange keeps the selection's
                        // start for the reselect at the end.
                        origRange = mSci.GetCharRangeFromSelection();
                        searchRange = origRange;
                    }
                    else
                    {
                        searchRange.StartPos = 0;
                        searchRange.EndPos = mSci.TextLength();
                    }
                    try
                    {
                        while (mSci.SearchInTarget(SearchProperties.Text, searchRange, out foundRes))
                        {
                            origResult = foundRes;
                            if (mSci.ReplaceTarget(SearchProperties.Replace, this.chkSearchRegEx.Checked, origResult, out foundRes) == true)
                            {
                                searchRange.StartPos = foundRes.EndPos;
                                if (inSel == true)
                                {
                                    // Inside a selection the end cannot be reread from the text
                                    // length, so it moves by the length change of each
                                    // replacement. Example: selection 10..30 with a hit 12..15
                                    // replaced by six characters gives foundRes 12..18. The end
                                    // grows by 3 to 33, and the search resumes at 18.
                                    searchRange.EndPos += foundRes.EndPos - origResult.EndPos;
                                }
                                else
                                {
                                    // Without a selection the window always reaches the current
                                    // end of the text.
                                    searchRange.EndPos = mSci.TextLength();
                                }
                                replaceCount++;
                                // After an empty hit the next search starts one character later; at the end it stops.
                                if (origResult.StartPos == origResult.EndPos)
                                    if (foundRes.EndPos >= searchRange.EndPos) break; else searchRange.StartPos = mSci.PositionAfter(foundRes.EndPos);
                            }
                            else
                            {
                                MessageBox.Show(Lng.Str("Main.MsgReplaceErrText",
                                        "Der Text konnte nicht ersetzt werden."),
                                    Lng.Str("Main.MsgReplaceErrTitle", "Ersetzen nicht möglich"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            // Here the cancel break ends the only loop, and the selection is still
                            // restored below.
                            Application.DoEvents();
                            // cancel ...
                            if (this.btnReplaceAll.Tag != null)
                                break;
                        }
                    }
                    finally
                    {
                        mSci.EndUndoAction();
                    }

                    // The selection is set again from its original start to the adjusted end, so
                    // it covers the rewritten text, also after a cancel.
                    if (inSel == true)
                    {
                        // restore original selection
                        origRange.EndPos = searchRange.EndPos;
                        mSci.SetSelectionWithCharRange(origRange);
                    }
                }

                // The histories are updated only when the run reaches this point, after completion
                // or a cancel, and not after an early return.
                if (this.cmbSearch.Visible)
                    HlpMain.AddToComboList(this.cmbSearch, cmbSearch.Text, Settings.General.MaxListCount);
                if (this.cmbReplace.Visible)
                    HlpMain.AddToComboList(this.cmbReplace, cmbReplace.Text, Settings.General.MaxListCount);

                // replaceCount totals the replacements over every processed tab. The message
                // appears only when ShowReplaceCount is set.
                if (Settings.Search.ShowReplaceCount)
                    MessageBox.Show(Lng.Str("Main.MsgReplaceText",
                            "Es wurden {0} Ersetzungen vorgenommen.",
                            replaceCount.ToString()),
                        Lng.Str("Main.MsgReplaceAllTitle", "Alle ersetzen"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // This runs on every exit, early returns included, so the cursor, caption and
                // cancel flag are reset for the next run.
                this.Cursor = Cursors.Default;
                this.btnReplaceAll.Text = Lng.Str("Main.btnReplaceAll", "Alle ersetzen");
                this.btnReplaceAll.Tag = null;
            }
        }

        /// <summary>
        /// Replace-all using .NET Regex. The document or selection is copied into a string,
        /// rewritten match by match, and written back once in a finally block. It uses the same
        /// caption and Tag cancel mechanism as ReplaceAllClickHandler.
        /// </summary>
        private void ReplaceAllDotNetClickHandler(object sender, EventArgs e)
        {
            if (this.btnReplaceAll.Text == Lng.Str("Main.btnSearchCancel", "Abbrechen"))
            {
                this.btnReplaceAll.Tag = 1;
                return;
            }

            this.btnReplaceAll.Text = Lng.Str("Main.btnSearchCancel", "Abbrechen");
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (this.txtSearch.Visible)
                {
                    SearchPropertiesDotNet.Text = this.txtSearch.Text;
                    SearchPropertiesDotNet.Replace = this.txtReplace.Text;
                }
                else
                {
                    SearchPropertiesDotNet.Text = this.cmbSearch.Text;
                    SearchPropertiesDotNet.Replace = this.cmbReplace.Text;
                }
                // The case setting is stored on SearchPropertiesDotNet before the empty check and
                // then decides IgnoreCase.
                SearchPropertiesDotNet.CaseSensitive = this.chkSearchMatchCase.Checked;

                if (String.IsNullOrEmpty(SearchPropertiesDotNet.Text))
                    return;

                // The regex is built once and reused for every tab. Compiled spends time at
                // construction for faster matching over long texts. Multiline lets ^ and $ match
                // at each line.
                RegexOptions r = RegexOptions.Multiline | RegexOptions.Compiled;
                if (!SearchPropertiesDotNet.CaseSensitive)
                    r |= RegexOptions.IgnoreCase;

                String txt;
                String newmatch;

                Regex reg;
                // An invalid pattern is reported and ends the run before any editor text is
                // touched.
                try
                {
                    reg = new Regex(SearchPropertiesDotNet.Text, r);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Lng.Str("Main.MsgSearchInvalidRegExText",
                            "Der angegebene reguläre Ausdruck ist ungültig.\\w\\wFehler:\\w{1}",
                            SearchPropertiesDotNet.Text + "\0" + ex.Message),
                        Lng.Str("Main.MsgSearchInvalidRegExTitle", "Regulärer Ausdruck ungültig"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Int32 replaceCount = 0;
                if (this.chkSearchAllFiles.Checked)
                {
                    for (Int32 i = 0; i < this.tabEdit.TabCount; i++)
                    {
                        SciEdit mSci = HlpMain.GetSciEditByTab(this.tabEdit.TabPages[i]);
                        if (mSci == null)
                            continue;

                        // Matching runs on a string copy of the whole text, so the editor is
                        // written only once, after the loop.
                        txt = mSci.Text;

                        mSci.BeginUndoAction();
                        Match m;
                        try
                        {
                            m = reg.Match(txt);
                            while (m.Success)
                            {
                                try
                                {
                                    // Remove followed by Insert at m.Index swaps the matched text
                                    // for its expansion. m.Index is still valid because matching
                                    // proceeds left to right, so nothing before it has changed
                                    // since the match was found.
                                    txt = txt.Remove(m.Index, m.Length);
                                    // The replacement is expanded for this match as it was found,
                                    // so anchors and lookarounds keep their context in the document.
                                    newmatch = m.Result(SearchPropertiesDotNet.Replace);
                                    txt = txt.Insert(m.Index, newmatch);
                                    replaceCount++;
                                }
                                catch (Exception ex)
                                {
                                    // An error while expanding the replacement ends the whole run.
                                    // The finally below still writes the partly rewritten string
                                    // back, so earlier replacements stay.
                                    MessageBox.Show(Lng.Str("Main.MsgReplaceRegExErrText",
                                            "Das Ersetzen mit dem angegebenen regulären Ausdruck ist nicht möglich.\\w\\wFehler:\\w{1}",
                                            SearchPropertiesDotNet.Text + "\0" + ex.Message),
                                        Lng.Str("Main.MsgReplaceRegExErrTitle", "Ersetzen mit regulärem Ausdruck"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                // DoEvents lets a cancel click set Tag. The break leaves this
                                // tab's loop, and its finally writes back what has been replaced
                                // so far.
                                Application.DoEvents();
                                // cancel ...
                                if (this.btnReplaceAll.Tag != null)
                                    break;

                                // Matching resumes after the inserted text, not after the old
                                // match, because txt has already been rewritten. Example: a match
                                // at 5 of length 3 replaced by 6 characters resumes at 11; an empty
                                // match resumes one character later, and at the end stops.
                                m = (m.Length == 0 && m.Index + newmatch.Length >= txt.Length) ? Match.Empty : reg.Match(txt, m.Index + newmatch.Length + (m.Length == 0 ? 1 : 0));
                            }
                        }
                        finally
                        {
                            // Setting Text inside the undo action makes the whole rewrite one undo
                            // step. It is written even when nothing matched.
                            mSci.Text = txt;
                            mSci.EndUndoAction();
                        }
                    }
                }
                else
                {
                    // With no active editor nothing happens. The finally below still restores the
                    // button.
                    SciEdit mSci = HlpMain.GetActiveSciEdit();
                    if (mSci == null)
                        return;

                    mSci.BeginUndoAction();
                    bool inSel = this.chkSearchReplaceAllInSel.Checked && this.chkSearchReplaceAllInSel.Enabled;
                    // In selection mode only the selected text is matched, so ^, $ and lookarounds
                    // treat the selection as the whole input.
                    if (inSel == true)
                        txt = mSci.SelText;
                    else
                        txt = mSci.Text;
                    try
                    {
                        Match m = reg.Match(txt);
                        while (m.Success)
                        {
                            try
                            {
                                txt = txt.Remove(m.Index, m.Length);
                                newmatch = m.Result(SearchPropertiesDotNet.Replace);
                                txt = txt.Insert(m.Index, newmatch);
                                replaceCount++;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(Lng.Str("Main.MsgReplaceRegExErrText",
                                        "Das Ersetzen mit dem angegebenen regulären Ausdruck ist nicht möglich.\\w\\wFehler:\\w{1}",
                                        SearchPropertiesDotNet.Text + "\0" + ex.Message),
                                    Lng.Str("Main.MsgReplaceRegExErrTitle", "Ersetzen mit regulärem Ausdruck"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            Application.DoEvents();
                            // cancel ...
                            if (this.btnReplaceAll.Tag != null)
                                break;

                            // Same resume rule as in the all-files loop. Matching continues after
                            // the inserted text, one character further after an empty match, and
                            // it stops on an empty match at the end.
                            m = (m.Length == 0 && m.Index + newmatch.Length >= txt.Length) ? Match.Empty : reg.Match(txt, m.Index + newmatch.Length + (m.Length == 0 ? 1 : 0));
                        }
                    }
                    finally
                    {
                        // The result replaces only the selection or the whole text, matching what
                        // was read. It is written back after a cancel or error as well.
                        if (inSel == true)
                            mSci.SelText = txt;
                        else
                            mSci.Text = txt;
                        mSci.EndUndoAction();
                    }
                }

                if (this.cmbSearch.Visible)
                    HlpMain.AddToComboList(this.cmbSearch, cmbSearch.Text, Settings.General.MaxListCount);
                if (this.cmbReplace.Visible)
                    HlpMain.AddToComboList(this.cmbReplace, cmbReplace.Text, Settings.General.MaxListCount);

                // replaceCount includes replacements made before a cancel.
                if (Settings.Search.ShowReplaceCount)
                    MessageBox.Show(Lng.Str("Main.MsgReplaceText",
                            "Es wurden {0} Ersetzungen vorgenommen.",
                            replaceCount.ToString()),
                        Lng.Str("Main.MsgReplaceAllTitle", "Alle ersetzen"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // Runs on every exit, so the next click starts a new run instead of cancelling.
                this.Cursor = Cursors.Default;
                this.btnReplaceAll.Text = Lng.Str("Main.btnReplaceAll", "Alle ersetzen");
                this.btnReplaceAll.Tag = null;
            }
        }

        /// <summary>
        /// The regex checkbox has three states. Indeterminate selects the .NET Regex handlers,
        /// while checked and unchecked both go to the Scintilla handlers, which read Checked for
        /// regex mode.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            if (this.chkSearchRegEx.CheckState == CheckState.Indeterminate)
                SearchClickHandlerDotNet(sender, e);
            else
                SearchClickHandler(sender, e);
        }

        /// <summary>
        /// Same three-state dispatch for replacing the current hit.
        /// </summary>
        private void btnReplaceSel_Click(object sender, System.EventArgs e)
        {
            if (this.chkSearchRegEx.CheckState == CheckState.Indeterminate)
                ReplaceSelDotNetClickHandler(sender, e);
            else
                ReplaceSelClickHandler(sender, e);
        }

        /// <summary>
        /// Same three-state dispatch for replace-all.
        /// </summary>
        private void btnReplaceAll_Click(object sender, System.EventArgs e)
        {
            if (this.chkSearchRegEx.CheckState == CheckState.Indeterminate)
                ReplaceAllDotNetClickHandler(sender, e);
            else
                ReplaceAllClickHandler(sender, e);
        }

        /// <summary>
        /// Enter in the search combo starts a search. Other keys are left to the combo.
        /// </summary>
        private void cmbSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
				btnSearch_Click(sender, e);
		}

		/// <summary>
		/// Enter in the replace combo replaces the current hit when the Replace button is enabled,
		/// and otherwise only searches.
		/// </summary>
		private void cmbReplace_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
				if (btnReplaceSel.Enabled)
					btnReplaceSel_Click(sender, e);
				else
					btnSearch_Click(sender, e);
		}

        /// <summary>
        /// Switches between single-line combos and multi-line text boxes. The handlers choose which
        /// pair to read by visibility, so only one pair is shown at a time. The text carries over,
        /// and going back keeps only the first line, since a combo holds a single line.
        /// </summary>
        private void chkSearchMultiLine_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSearchMultiLine.Checked == true)
            {
                this.txtSearch.Visible = true;
                this.txtReplace.Visible = true;
                this.cmbSearch.Visible = false;
                this.cmbReplace.Visible = false;

                this.txtSearch.Text = this.cmbSearch.Text;
                this.txtReplace.Text = this.cmbReplace.Text;
            }
            else
            {
                this.txtSearch.Visible = false;
                this.txtReplace.Visible = false;
                this.cmbSearch.Visible = true;
                this.cmbReplace.Visible = true;

                this.cmbSearch.Text = Fnc.GetFirstLine(this.txtSearch.Text);
                this.cmbReplace.Text = Fnc.GetFirstLine(this.txtReplace.Text);
            }
        }

        /// <summary>
        /// Both this option and All files only change which controls are enabled. The rules are in
        /// UpdateSearchControlActivation.
        /// </summary>
        private void chkSearchAllHits_CheckedChanged(object sender, System.EventArgs e)
        {
            this.UpdateSearchControlActivation();
        }

        private void chkSearchAllFiles_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateSearchControlActivation();
        }

		/// <summary>
		/// The caption tells the user whether the third state, .NET regex, is active. The enabling
		/// rules are then applied again.
		/// </summary>
		private void chkSearchRegEx_CheckStateChanged(object sender, System.EventArgs e)
		{
            if (this.chkSearchRegEx.CheckState == CheckState.Indeterminate)
                this.chkSearchRegEx.Text = Lng.Str("Main.chkSearchRegExDotNet", ".NET konforme reguläre Ausdrücke verwenden");
            else
                this.chkSearchRegEx.Text = Lng.Str("Main.chkSearchRegEx", "Reguläre Ausdrücke verwenden");
			this.UpdateSearchControlActivation();
		}

        /// <summary>
        /// Each result item holds its tab index in Tag and the hit's start and length in the Tags
        /// of subitems 3 and 4. Selecting exactly one item switches to that tab and selects the
        /// hit.
        /// </summary>
        private void lvResults_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.lvResults.SelectedItems.Count != 1)
                return;

            Int32 tabIdx = Convert.ToInt32(this.lvResults.SelectedItems[0].Tag);
            // An index outside the current tab pages leaves everything untouched.
            if (tabIdx < 0 || tabIdx >= this.tabEdit.TabPages.Count)
                return;

            // Convert.ToInt32 turns a null Tag into 0.
            Int32 selStart = Convert.ToInt32(this.lvResults.SelectedItems[0].SubItems[3].Tag);
            Int32 selLen = Convert.ToInt32(this.lvResults.SelectedItems[0].SubItems[4].Tag);
                        
            this.tabEdit.SelectedIndex = tabIdx;
            SciEdit mSci = HlpMain.GetSciEditByTab(this.tabEdit.SelectedTab);
            if (mSci == null)
                return;
            mSci.SelStart = selStart;
            mSci.SelLength = selLen;
            // A strict, even caret policy with slop 0 makes ScrollToCaret place the caret line in
            // the middle of the view. The policy is set back to Even right afterwards, so normal
            // editing scrolls as before.
            if (Settings.Search.CenterCurrentLine == true)
                mSci.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
            mSci.ScrollToCaret();
            if (Settings.Search.CenterCurrentLine == true)
                mSci.YCaretPolicy(SciEdit.SciCaret.Even, 0); // back to default

            // Focus goes back to the list, so the arrow keys keep moving through the results.
            this.lvResults.Focus();
        }

        /// <summary>
        /// A click switches to the item's tab without reselecting the hit. Holding Shift alone also
        /// moves focus into the editor, because the comparison requires ModifierKeys to equal
        /// Keys.Shift exactly.
        /// </summary>
        private void lvResults_Click(object sender, System.EventArgs e)
        {
            if (this.lvResults.SelectedItems.Count != 1)
                return;

            Int32 tabIdx = Convert.ToInt32(this.lvResults.SelectedItems[0].Tag);
            if (tabIdx < 0 || tabIdx >= this.tabEdit.TabPages.Count)
                return;

            this.tabEdit.SelectedIndex = tabIdx;
            SciEdit mSci = HlpMain.GetSciEditByTab(this.tabEdit.SelectedTab);
            if (mSci == null)
                return;
            if (Control.ModifierKeys == Keys.Shift)
            {
                mSci.SetFocus();
            }
        }

        /// <summary>
        /// Checked and Indeterminate both count as regex mode and disable the word position, which
        /// only takes effect outside regex mode. All files disables All hits and In selection.
        /// Direction and Start at top/bottom are usable only while All hits is enabled and
        /// unchecked.
        /// </summary>
        private void UpdateSearchControlActivation()
        {
            Boolean regex = (this.chkSearchRegEx.CheckState == CheckState.Unchecked) ? false : true;

            // Allow only one search mode ...
            this.lblSearchWordPos.Enabled = !regex;
            this.cmbSearchWordPos.Enabled = !regex;

            // Allow only either all in Active document or all in all documents ...
            this.chkSearchAllHits.Enabled = !this.chkSearchAllFiles.Checked;
            this.lblSearchDirection.Enabled = (!this.chkSearchAllHits.Checked && this.chkSearchAllHits.Enabled);
            this.cmbSearchDirection.Enabled = (!this.chkSearchAllHits.Checked && this.chkSearchAllHits.Enabled);

            this.chkSearchReplaceAllInSel.Enabled = !this.chkSearchAllFiles.Checked;

            this.chkSearchStartAtTopBottom.Enabled = (!this.chkSearchAllHits.Checked && this.chkSearchAllHits.Enabled);
        }

        /// <summary>
        /// Called once per page. It draws the header and footer with GDI+, then lets Scintilla's
        /// FormatRange print the next part of the active editor's text, starting at
        /// privPrintedCharacters.
        /// </summary>
        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            SciEdit mSci = HlpMain.GetActiveSciEdit();
            if (mSci == null)
                return;

            // The page counter is incremented before the header and footer placeholders are
            // expanded.
            HlpMain.PrintingPageCurrent++;

            // Dividing dots per inch by 100 gives device pixels per hundredth of an inch, the unit
            // of MarginBounds and PageBounds.
            Single dpiX = e.Graphics.DpiX;
            Single dpiY = e.Graphics.DpiY;
            // 1/100 Inch == Hundredth Inch
            Double hundredthInchX = dpiX / 100d;
            Double hundredthInchY = dpiY / 100d;

            mSci.SetPrintColorMode(Settings.Printing.ColorMode);

            // The margin settings are in millimetres: dividing by 10 gives centimetres, by 2.54
            // inches, and multiplying by dpi gives device pixels. Example: 25 mm at 600 dpi is 2.5
            // / 2.54 × 600 ≈ 590.6 pixels.
            Double marginLeft = (Settings.Printing.Margins.Left / (double)10) * dpiX / 2.54;
            Double marginTop = (Settings.Printing.Margins.Top / (double)10) * dpiY / 2.54;
            Double marginRight = (Settings.Printing.Margins.Right / (double)10) * dpiX / 2.54;
            Double marginBottom = (Settings.Printing.Margins.Bottom / (double)10) * dpiY / 2.54;
            Double gutterLeft = (Settings.Printing.Margins.Gutter / (double)10) * dpiX / 2.54;

            // The header and footer geometry uses the unit of PageBounds, hundredths of an inch,
            // where millimetres × 10 / 2.54 converts. Example: width 850 with left 20, gutter 5
            // and right 20 gives boundX = 850 − 450/2.54 ≈ 672.8 and linesStartX ≈ 98.4.
            Double boundX = ((e.PageBounds.Width) - ((Settings.Printing.Margins.Left + Settings.Printing.Margins.Gutter +
                Settings.Printing.Margins.Right) * 10) / 2.54);
            Double linesStartX = ((Settings.Printing.Margins.Left + Settings.Printing.Margins.Gutter) * 10) / 2.54;
            Double indentText = (Settings.Printing.Margins.TextIndent * 10) / 2.54;
            Double indentLeft = (Settings.Printing.Margins.IndentLeft * 10) / 2.54;
            Double indentRight = (Settings.Printing.Margins.IndentRight * 10) / 2.54;

            SizeF szLeft, szCenter, szRight;
            String tsLeft, tsCenter, tsRight;
            Double boundY;

            if (Settings.Printing.Header.Enabled == true)
            {
                tsLeft = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Header.Left, mSci);
                tsCenter = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Header.Center, mSci);
                tsRight = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Header.Right, mSci);
                szLeft = e.Graphics.MeasureString(tsLeft, Settings.Printing.Header.LeftFont);
                szCenter = e.Graphics.MeasureString(tsCenter, Settings.Printing.Header.CenterFont);
                szRight = e.Graphics.MeasureString(tsRight, Settings.Printing.Header.RightFont);

                // The header box starts Margins.Header below the top of the page. Its height is
                // the tallest of the three texts plus the text indent above and below. Example:
                // heights 14, 18 and 16 with an indent of 5 give a height of 28.
                boundY = (Settings.Printing.Margins.Header * 10) / 2.54;

                Single maxHeight = szLeft.Height;
                if (szCenter.Height > maxHeight) maxHeight = szCenter.Height;
                if (szRight.Height > maxHeight) maxHeight = szRight.Height;

                Double boxHeight = maxHeight + indentText * 2;

                // Fill, border and line are each optional. The header line runs along the bottom
                // edge of the box.
                if (Settings.Printing.Header.UseBackColor == true)
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Settings.Printing.Header.BackColor), (Single)linesStartX, (Single)boundY, (Single)boundX, (Single)boxHeight);
                if (Settings.Printing.Header.Border == true)
                    e.Graphics.DrawRectangle(new Pen(Settings.Printing.Header.LineColor), (Single)linesStartX, (Single)boundY, (Single)boundX, (Single)boxHeight);
                if (Settings.Printing.Header.Line == true)
                    e.Graphics.DrawLine(new Pen(Settings.Printing.Header.LineColor),
                        (Single)(linesStartX), (Single)(boundY + boxHeight),
                        (Single)(linesStartX + boundX), (Single)(boundY + boxHeight));

                // Finally the texts ...
                if (tsLeft != "")
                    e.Graphics.DrawString(tsLeft, Settings.Printing.Header.LeftFont, new System.Drawing.SolidBrush(Settings.Printing.Header.LeftColor), new PointF((Single)(linesStartX + indentLeft), (Single)(boundY + indentText)));
                // The centre text starts half a box width in, minus half its own width. Example:
                // with linesStartX 98.4, boundX 672.8 and a text width of 100, it starts at 98.4 +
                // 336.4 − 50 = 384.8.
                if (tsCenter != "")
                    e.Graphics.DrawString(tsCenter, Settings.Printing.Header.CenterFont, new System.Drawing.SolidBrush(Settings.Printing.Header.CenterColor), new PointF((Single)(linesStartX + ((boundX / 2) - (szCenter.Width / 2))), (Single)(boundY + indentText)));
                // The right text ends indentRight before the box's right edge.
                if (tsRight != "")
                    e.Graphics.DrawString(tsRight, Settings.Printing.Header.RightFont, new System.Drawing.SolidBrush(Settings.Printing.Header.RightColor), new PointF((Single)(linesStartX + boundX - szRight.Width - indentRight), (Single)(boundY + indentText)));
            }

            if (Settings.Printing.Footer.Enabled == true)
            {
                tsLeft = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Footer.Left, mSci);
                tsCenter = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Footer.Center, mSci);
                tsRight = HlpMain.ReplacePrintPlaceholders(Settings.Printing.Footer.Right, mSci);

                // The footer's lower edge lies Margins.Footer above the bottom of the page. The
                // box is drawn above that edge, and the line runs along its top.
                boundY = e.PageBounds.Height - (Settings.Printing.Margins.Footer * 10) / 2.54;

                szLeft = e.Graphics.MeasureString(tsLeft, Settings.Printing.Footer.LeftFont);
                szCenter = e.Graphics.MeasureString(tsCenter, Settings.Printing.Footer.CenterFont);
                szRight = e.Graphics.MeasureString(tsRight, Settings.Printing.Footer.RightFont);

                Single maxHeight = szLeft.Height;
                if (szCenter.Height > maxHeight) maxHeight = szCenter.Height;
                if (szRight.Height > maxHeight) maxHeight = szRight.Height;

                Double boxHeight = maxHeight + indentText * 2;
                var boundYRect = boundY - boxHeight;

                if (Settings.Printing.Footer.UseBackColor == true)
                    e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Settings.Printing.Footer.BackColor), (Single)linesStartX, (Single)boundYRect, (Single)boundX, (Single)boxHeight);
                if (Settings.Printing.Footer.Border == true)
                    e.Graphics.DrawRectangle(new Pen(Settings.Printing.Footer.LineColor), (Single)linesStartX, (Single)boundYRect, (Single)boundX, (Single)boxHeight);
                if (Settings.Printing.Footer.Line == true)
                    e.Graphics.DrawLine(new Pen(Settings.Printing.Footer.LineColor), (Single)(linesStartX), (Single)(boundYRect), (Single)(linesStartX + boundX), (Single)(boundYRect));

                // Finally the texts ...
                if (tsLeft != "")
                    e.Graphics.DrawString(tsLeft, Settings.Printing.Footer.LeftFont, new System.Drawing.SolidBrush(Settings.Printing.Footer.LeftColor), new PointF((Single)(linesStartX + indentLeft), (Single)(boundYRect + indentText)));
                if (tsCenter != "")
                    e.Graphics.DrawString(tsCenter, Settings.Printing.Footer.CenterFont, new System.Drawing.SolidBrush(Settings.Printing.Footer.CenterColor), new PointF((Single)(linesStartX + ((boundX / 2) - (szCenter.Width / 2))), (Single)(boundYRect + indentText)));
                if (tsRight != "")
                    e.Graphics.DrawString(tsRight, Settings.Printing.Footer.RightFont, new System.Drawing.SolidBrush(Settings.Printing.Footer.RightColor), new PointF((Single)(linesStartX + boundX - szRight.Width - indentRight), (Single)(boundYRect + indentText)));
            }

            FontStyle fs = FontStyle.Regular;
            if (Settings.Editor.StyleFixed.FontBold == true)
                fs |= FontStyle.Bold;
            if (Settings.Editor.StyleFixed.FontItalic == true)
                fs |= FontStyle.Italic;
            if (Settings.Editor.StyleFixed.FontUnderline == true)
                fs |= FontStyle.Underline;
            Font font = new Font(Settings.Editor.StyleFixed.FontName,
                (Single)Settings.Editor.StyleFixed.FontSize, fs,
                GraphicsUnit.Point, (Byte)Settings.Editor.StyleFixed.FontCharset);

            SciEdit.SciRangeToFormat r = new SciEdit.SciRangeToFormat();
            // All GDI+ drawing has to come before GetHdc, because the Graphics object cannot draw
            // while its device context is held. The handle is released at the end and serves
            // Scintilla as both render and measuring target.
            IntPtr bDC = e.Graphics.GetHdc();
            r.DC = bDC;
            r.DCTarget = bDC;
            // The text rectangle is the printer's MarginBounds converted to device pixels, then
            // inset further by the configured margins, with the gutter added on the left. Example:
            // MarginBounds.Left 100 at 600 dpi gives 600 pixels before the margins are added.
            r.Rect.Left = (Int32)((e.MarginBounds.Left * hundredthInchX) + marginLeft + gutterLeft);
            r.Rect.Top = (Int32)((e.MarginBounds.Top * hundredthInchY) + marginTop);
            r.Rect.Right = (Int32)((e.MarginBounds.Right * hundredthInchX) - marginRight);
            r.Rect.Bottom = (Int32)((e.MarginBounds.Bottom * hundredthInchY) - marginBottom);
            r.RectPage.Left = (Int32)(e.PageBounds.Left * hundredthInchX);
            r.RectPage.Top = (Int32)(e.PageBounds.Top * hundredthInchY);
            r.RectPage.Right = (Int32)(e.PageBounds.Right * hundredthInchX);
            r.RectPage.Bottom = (Int32)(e.PageBounds.Bottom * hundredthInchY);

            r.CharacterRange.EndPos = mSci.TextLength();
            // Each page starts where the previous one stopped. The field is 0 for the first page
            // of a job.
            r.CharacterRange.StartPos = this.privPrintedCharacters;

            // Print as much of the page as can be fit.
            this.privPrintedCharacters = mSci.FormatRange(r);
            // FormatRange returns the position after the last character that fit, and
            // PrintDocument calls again while HasMorePages is true. Example: a 5000-character text
            // whose first page fits 1800 characters starts the second page at 1800.
            e.HasMorePages = this.privPrintedCharacters < r.CharacterRange.EndPos;
            if (e.HasMorePages == false)
            {
                // After the last page ResetRange is called and the position goes back to 0, so the
                // next print job starts at the beginning.
                mSci.ResetRange();
                this.privPrintedCharacters = 0;
            }

            e.Graphics.ReleaseHdc(bDC);
        }

        /// <summary>
        /// Keeps the tab's icon and modified marker in step with the editor. The editor's parent is
        /// cast to a TabPage, and an editor without a parent is ignored.
        /// </summary>
        public void SciEdit_ChangedEvent(SciEdit sender)
        {
            if (sender.Parent == null)
                return;
            System.Windows.Forms.TabPage tabP = (System.Windows.Forms.TabPage)sender.Parent;
            // IsChanged is set to true when the editor reports a modification and is never cleared
            // in this method.
            if (sender.DocInfo.IsChanged == false && sender.IsModified == true)
                sender.DocInfo.IsChanged = sender.IsModified;
            String star = " *";

            // The icon is picked from four states, changed or not times read-only or not, and is
            // assigned only when it differs.
            if (sender.DocInfo.IsChanged == false)
            {
                if (sender.ReadOnly == true)
                {
                    if (tabP.ImageIndex != (Int32)SciEdit.FileAdmIndex.DataDiskRO)
                        tabP.ImageIndex = (Int32)SciEdit.FileAdmIndex.DataDiskRO;
                }
                else
                {
                    if (tabP.ImageIndex != (Int32)SciEdit.FileAdmIndex.DataDisk)
                        tabP.ImageIndex = (Int32)SciEdit.FileAdmIndex.DataDisk;
                }

                // Remove changed Asterisk
                if (Settings.General.ShowAsteriskInTabs == false)
                {
                    if (tabP.Text.EndsWith(star))
                        tabP.Text = sender.DocInfo.FileTitle;
                }
                else if (tabP.Text.EndsWith(star))
                {
                    tabP.Text = sender.DocInfo.FileTitle;
                }
            }
            else
            {
                if (sender.ReadOnly == true)
                {
                    if (tabP.ImageIndex != (Int32)SciEdit.FileAdmIndex.DataDiskChangedRO)
                        tabP.ImageIndex = (Int32)SciEdit.FileAdmIndex.DataDiskChangedRO;
                }
                else
                {
                    if (tabP.ImageIndex != (Int32)SciEdit.FileAdmIndex.DataDiskChanged)
                        tabP.ImageIndex = (Int32)SciEdit.FileAdmIndex.DataDiskChanged;
                }

                // For a changed document the marker is added only when ShowAsteriskInTabs is set,
                // so "notes.txt" becomes "notes.txt *". Otherwise it is removed.
                if (Settings.General.ShowAsteriskInTabs == false)
                {
                    // Remove changed Asterisk
                    if (tabP.Text.EndsWith(star))
                        tabP.Text = sender.DocInfo.FileTitle;
                }
                else
                {
                    // Show changed Asterisk
                    if (!tabP.Text.EndsWith(star))
                        tabP.Text = sender.DocInfo.FileTitle + star;
                }
            }

            // The word-wrap toolbar button mirrors the editor, showing as checked for any wrap
            // mode except None. CheckDocAvail then runs after every change.
            this.tbMainWordWrap.Checked = (sender.WrapMode == SciEdit.SciWrapMode.None) ? false : true;

            this.CheckDocAvail();
        }
    }
}
