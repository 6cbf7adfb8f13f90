/*
 * Runs a modal dialog that lists files matching a name mask under a directory, optionally filtered
 * by their contents, and rewrites their text with a search-and-replace. Load restores masks,
 * texts, directory and check states from Settings.FileFind, and FormClosing writes them back, so
 * the combo histories carry over between sessions. The Find and Search buttons fill lstFilesFound
 * through Fnc.FileFind, with FileFindStatusEvent reporting progress. The Replace button then runs
 * FileReplace over that list. A shared context menu adds clipboard commands and regex snippets to
 * the search and replace fields.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;

namespace PlainEditNET
{
    public partial class formFileFind : Form
    {
        // Variablen

        public List<String> FileNames = new List<string>();

        // Öffentliche Methoden

        public formFileFind()
        {
            // InitializeComponent must run first, because the handlers attached below belong to
            // controls it creates.
            this.InitializeComponent();

            txtDirectory.DragEnter += new DragEventHandler(txtDirectory_DragEnter);
            txtDirectory.DragDrop += new DragEventHandler(txtDirectory_DragDrop);
        }

        // Ereignisse

        #region "Ereignisse"

        private void formFileFind_Load(object sender, EventArgs e)
        {
            UpdateLanguage();

            // Each history is added in its stored order, and the first entry is preselected when
            // there is one.
            if (Settings.FileFind.RecentFileMask.Count > 0)
            {
                for (Int32 i = 0; i < Settings.FileFind.RecentFileMask.Count; i++)
                {
                    cmbFileMask.Items.Add(Settings.FileFind.RecentFileMask[i]);
                }
            }

            if (cmbFileMask.Items.Count > 0)
            {
                cmbFileMask.SelectedIndex = 0;
            }

            // A saved path that no longer exists falls back to the process's current directory.
            // The active document's folder, checked next, overrides both when InitDirIsCurFileDir
            // is set and that folder exists.
            if (!Directory.Exists(Settings.FileFind.LastFilePath))
            {
                txtDirectory.Text = Directory.GetCurrentDirectory();
            }
            else
            {
                txtDirectory.Text = Settings.FileFind.LastFilePath;
            }

            if (Settings.General.InitDirIsCurFileDir)
            {
                SciEdit sci = HlpMain.GetActiveSciEdit();

                if (sci != null)
                {
                    String sFileDir = Fnc.GetFileDir(sci.DocInfo.FileName);

                    if (Directory.Exists(sFileDir))
                    {
                        txtDirectory.Text = Fnc.AddPathSlash(sFileDir);
                    }
                }
            }

            chkSearchSubDirs.Checked = Settings.FileFind.IncludeSubDirs;
            chkMultiLine.Checked = Settings.FileFind.MultiLine;
            // Assigning Checked raises CheckedChanged only when the value changes. The handler is
            // therefore called directly, so the visible search and replace inputs match the box
            // even when the stored value equals the designer default of false.
            chkMultiLine_CheckedChanged(sender, e);

            if (Settings.FileFind.RecentSearch.Count > 0)
            {
                for (Int32 i = 0; i < Settings.FileFind.RecentSearch.Count; i++)
                {
                    cmbSearch.Items.Add(Settings.FileFind.RecentSearch[i]);
                }
            }

            if (cmbSearch.Items.Count > 0)
            {
                cmbSearch.SelectedIndex = 0;
            }

            // Whole words is applied before RegEx. If both were stored as checked, checking RegEx
            // clears whole words through its handler, so RegEx wins. The explicit handler calls
            // keep chkReplaceEscape.Enabled in step with RegEx even when no change event fires.
            chkSearchCaseSensitive.Checked = Settings.FileFind.CaseSensitive;
            chkSearchWholeWords.Checked = Settings.FileFind.WholeWords;
            chkSearchWholeWords_CheckedChanged(sender, e);
            chkSearchRegEx.Checked = Settings.FileFind.RegExp;
            chkSearchRegExp_CheckedChanged(sender, e);

            if (Settings.FileFind.RecentReplace.Count > 0)
            {
                for (Int32 i = 0; i < Settings.FileFind.RecentReplace.Count; i++)
                {
                    cmbReplace.Items.Add(Settings.FileFind.RecentReplace[i]);
                }
            }

            if (cmbReplace.Items.Count > 0)
            {
                cmbReplace.SelectedIndex = 0;
            }

            chkReplaceEscape.Checked = Settings.FileFind.ReplaceEscape;
            chkReplaceSelected.Checked = Settings.FileFind.ReplaceSelected;

            // Sizes the list to leave a gap above btnOpen equal to its left margin; with the
            // designer values, 435 - 189 - 9 gives 237. The search box is stretched down to 6
            // pixels above chkMultiLine (60 - 9 - 6 = 45). The replace box sits at the same spot
            // on its own tab and copies that height.
            lstFilesFound.Height = btnOpen.Top - lstFilesFound.Top - lstFilesFound.Left;
            txtSearch.Height = chkMultiLine.Top - txtSearch.Top - 6;
            txtReplace.Height = txtSearch.Height;
        }

        private void formFileFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each settings list is cleared and rebuilt from the combo items in display order, so
            // entries no longer in a combo are dropped from the settings as well.
            Settings.FileFind.RecentFileMask.Clear();

            if (cmbFileMask.Items.Count > 0)
            {
                for (Int32 i = 0; i < cmbFileMask.Items.Count; i++)
                {
                    Settings.FileFind.RecentFileMask.Add(cmbFileMask.Items[i].ToString());
                }
            }

            // The directory is stored as typed, whether or not it exists; Load checks it again on
            // the next opening.
            Settings.FileFind.LastFilePath = txtDirectory.Text;
            Settings.FileFind.IncludeSubDirs = chkSearchSubDirs.Checked;

            Settings.FileFind.RecentSearch.Clear();

            if (cmbSearch.Items.Count > 0)
            {
                for (Int32 i = 0; i < cmbSearch.Items.Count; i++)
                {
                    Settings.FileFind.RecentSearch.Add(cmbSearch.Items[i].ToString());
                }
            }

            Settings.FileFind.MultiLine = chkMultiLine.Checked;
            Settings.FileFind.CaseSensitive = chkSearchCaseSensitive.Checked;
            Settings.FileFind.WholeWords = chkSearchWholeWords.Checked;
            Settings.FileFind.RegExp = chkSearchRegEx.Checked;

            Settings.FileFind.RecentReplace.Clear();

            if (cmbReplace.Items.Count > 0)
            {
                for (Int32 i = 0; i < cmbReplace.Items.Count; i++)
                {
                    Settings.FileFind.RecentReplace.Add(cmbReplace.Items[i].ToString());
                }
            }

            Settings.FileFind.ReplaceEscape = chkReplaceEscape.Checked;
            Settings.FileFind.ReplaceSelected = chkReplaceSelected.Checked;
        }

        private void txtDirectory_DragEnter(object sender, DragEventArgs e)
        {
            // Only a drop of exactly one path is accepted. Several paths, or data that is not a
            // file drop, get DragDropEffects.None, which refuses the drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                String[] sFileNames = (String[])e.Data.GetData(DataFormats.FileDrop, false);

                if (sFileNames.Length == 1)
                {
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void txtDirectory_DragDrop(object sender, DragEventArgs e)
        {
            String[] sFileNames = (String[])e.Data.GetData(DataFormats.FileDrop, false);

            if (sFileNames.Length == 1)
            {
                // A path that is not an existing directory is passed through Fnc.GetFileDir before
                // it is shown.
                if (!Directory.Exists(sFileNames[0]))
                {
                    sFileNames[0] = Fnc.GetFileDir(sFileNames[0]);
                }

                txtDirectory.Text = sFileNames[0];
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // FileNames is the dialog's result. This button fills it with the selected rows and
            // btnOpenAll with every row, while Cancel and each new find or search empty it. In the
            // designer the three buttons carry DialogResult OK, Yes and Cancel, so when the form
            // is shown modally the caller can tell which list it got.
            FileNames.Clear();

            for (Int32 i = 0; i < lstFilesFound.SelectedItems.Count; i++)
            {
                FileNames.Add(lstFilesFound.SelectedItems[i].ToString());
            }
        }

        private void btnOpenAll_Click(object sender, EventArgs e)
        {
            FileNames.Clear();

            for (Int32 i = 0; i < lstFilesFound.Items.Count; i++)
            {
                FileNames.Add(lstFilesFound.Items[i].ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FileNames.Clear();
        }

        private void btnDirSel_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at the typed directory, or at the active document's folder
            // when InitDirIsCurFileDir is set and that folder exists.
            dlgFolder.SelectedPath = txtDirectory.Text;

            if (Settings.General.InitDirIsCurFileDir)
            {
                SciEdit sci = HlpMain.GetActiveSciEdit();

                if (sci != null)
                {
                    String sFileDir = Fnc.GetFileDir(sci.DocInfo.FileName);

                    if (Directory.Exists(sFileDir))
                    {
                        dlgFolder.SelectedPath = sFileDir;
                    }
                }
            }

            dlgFolder.Description = Lng.Str("FileFind.DlgFolderSelText", "Bitte wählen Sie den Ordner aus, in dem sich die gesuchten Dateien befinden.");

            // Any result other than Cancel takes the chosen path, passed through Fnc.AddPathSlash
            // as in Load.
            if (dlgFolder.ShowDialog(this) != DialogResult.Cancel)
            {
                txtDirectory.Text = Fnc.AddPathSlash(dlgFolder.SelectedPath);
            }
        }

        private void btnDirCurrent_Click(object sender, EventArgs e)
        {
            txtDirectory.Text = Directory.GetCurrentDirectory();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // btnFind.Tag holds the button's mode: "0" is idle and "1" is running. A click in
                // mode "1" sets Fnc.CancelFileFind and returns. Because that return is inside the
                // try, the finally block below also resets the label, tag and buttons at once.
                if (btnFind.Tag.ToString() == "0")
                {
                    btnFind.Text = Lng.Str("FileFind.btnCancel", "Abbrechen");
                    btnFind.Tag = "1";
                }
                else
                {
                    Fnc.CancelFileFind = true;

                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                // The other actions are locked for the run. The finally block re-enables all of
                // them except btnReplace, which tcFind_SelectedIndexChanged enables again when the
                // Replace tab is shown with results and a search text.
                btnOpen.Enabled = false;
                btnOpenAll.Enabled = false;
                btnCancel.Enabled = false;

                btnSearch.Enabled = false;
                btnReplace.Enabled = false;

                lstFilesFound.Items.Clear();
                tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", "0");
                FileNames.Clear();

                // An unknown directory shows an error and returns, and the finally block still
                // restores the idle state.
                if (!Directory.Exists(txtDirectory.Text))
                {
                    MessageBox.Show(Lng.Str("FileFind.MsgDirNotExistText", "Das Verzeichnis \"{0}\" existiert nicht.", txtDirectory.Text), Lng.Str("FileFind.MsgFindTitle", "Dateien suchen"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                List<String> sFoundFiles = new List<string>();

                // The cancel flag is cleared right before the walk and set to true again in
                // finally. A freshly constructed CFileFindParams is passed here, whereas btnSearch
                // sets DoSearch and the content options on it.
                Fnc.CancelFileFind = false;
                Fnc.CFileFindParams FFP = new Fnc.CFileFindParams();
                Fnc.FileFind(txtDirectory.Text, cmbFileMask.Text, chkSearchSubDirs.Checked, ref sFoundFiles, FileFindStatusEvent, FFP);

                // BeginUpdate and EndUpdate suppress repainting while the results are added one by
                // one.
                lstFilesFound.BeginUpdate();

                foreach (String file in sFoundFiles)
                {
                    lstFilesFound.Items.Add(file);
                }

                lstFilesFound.EndUpdate();

                // The count is formatted with "#,##0"; under an English culture, for example,
                // 12345 is shown as "12,345".
                tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", lstFilesFound.Items.Count.ToString("#,##0"));
                HlpMain.AddToComboList(cmbFileMask, cmbFileMask.Text, Settings.General.MaxListCount);
            }
            finally
            {
                tsslMessage.Text = "";

                Fnc.CancelFileFind = true;
                btnFind.Text = Lng.Str("FileFind.btnFind", "Suchen");
                btnFind.Tag = "0";

                btnOpen.Enabled = true;
                btnOpenAll.Enabled = true;
                btnCancel.Enabled = true;

                btnSearch.Enabled = true;

                this.Cursor = Cursors.Default;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The multi-line box is read when chkMultiLine is checked, otherwise the combo.
            // btnReplace_Click makes the same choice, and tcFind_SelectedIndexChanged bases it on
            // which input is visible.
            String sSearch;

            if (chkMultiLine.Checked)
            {
                sSearch = txtSearch.Text;
            }
            else
            {
                sSearch = cmbSearch.Text;
            }

            // The global binary-file warning is switched off before the try and restored in
            // finally. It therefore comes back even when the search is cancelled, stops on a
            // missing directory or throws.
            Boolean bWarnOnBinaryFiles = Settings.General.WarnOnBinaryFiles;
            Settings.General.WarnOnBinaryFiles = false;

            try
            {
                // This uses the same Tag toggle as btnFind: a second click only raises the cancel
                // flag, and the finally block resets the button.
                if (btnSearch.Tag.ToString() == "0")
                {
                    btnSearch.Text = Lng.Str("FileFind.btnCancel", "Abbrechen");
                    btnSearch.Tag = "1";
                }
                else
                {
                    Fnc.CancelFileFind = true;

                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                btnOpen.Enabled = false;
                btnOpenAll.Enabled = false;
                btnCancel.Enabled = false;

                btnFind.Enabled = false;
                btnReplace.Enabled = false;

                lstFilesFound.Items.Clear();
                tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", "0");
                FileNames.Clear();

                if (!Directory.Exists(txtDirectory.Text))
                {
                    MessageBox.Show(Lng.Str("FileFind.MsgDirNotExistText", "Das Verzeichnis \"{0}\" existiert nicht.", txtDirectory.Text), Lng.Str("FileFind.MsgSearchTitle", "Suchen in Dateien"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                List<String> sFoundFiles = new List<string>();

                Fnc.CancelFileFind = false;
                // The content criteria reach Fnc.FileFind through CFileFindParams. FileReplace
                // later reads the same fields when it rewrites the files.
                Fnc.CFileFindParams FFP = new Fnc.CFileFindParams();
                FFP.DoSearch = true;
                FFP.Search = sSearch;
                FFP.CaseSensitive = chkSearchCaseSensitive.Checked;
                FFP.WholeWords = chkSearchWholeWords.Checked;
                FFP.RegExp = chkSearchRegEx.Checked;
                FFP.IgnoreBinary = chkSearchIgnoreBinary.Checked;
                Fnc.FileFind(txtDirectory.Text, cmbFileMask.Text, chkSearchSubDirs.Checked, ref sFoundFiles, FileFindStatusEvent, FFP);

                lstFilesFound.BeginUpdate();

                foreach (String file in sFoundFiles)
                {
                    lstFilesFound.Items.Add(file);
                }

                lstFilesFound.EndUpdate();

                tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", lstFilesFound.Items.Count.ToString("#,##0"));
                HlpMain.AddToComboList(cmbFileMask, cmbFileMask.Text, Settings.General.MaxListCount);

                // The search history only takes the combo text, and only while the combo is the
                // visible input, so multi-line searches are not added.
                if (cmbSearch.Visible)
                {
                    HlpMain.AddToComboList(cmbSearch, cmbSearch.Text, Settings.General.MaxListCount);
                }
            }
            finally
            {
                Settings.General.WarnOnBinaryFiles = bWarnOnBinaryFiles;

                tsslMessage.Text = "";

                Fnc.CancelFileFind = true;
                btnSearch.Text = Lng.Str("FileFind.btnSearch", "Suchen");
                btnSearch.Tag = "0";

                btnOpen.Enabled = true;
                btnOpenAll.Enabled = true;
                btnCancel.Enabled = true;

                btnFind.Enabled = true;

                this.Cursor = Cursors.Default;
            }
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // With an empty result list or an empty search text nothing happens. The try block is
            // never entered, so the button states stay as they are.
            if (lstFilesFound.Items.Count > 0)
            {
                String sSearch;

                if (chkMultiLine.Checked)
                {
                    sSearch = txtSearch.Text;
                }
                else
                {
                    sSearch = cmbSearch.Text;
                }

                String sReplace;

                if (chkMultiLine.Checked)
                {
                    sReplace = txtReplace.Text;
                }
                else
                {
                    sReplace = cmbReplace.Text;
                }

                if (sSearch == "")
                {
                    return;
                }

                try
                {
                    if (btnReplace.Tag.ToString() == "0")
                    {
                        btnReplace.Text = Lng.Str("FileFind.btnCancel", "Abbrechen");
                        btnReplace.Tag = "1";
                    }
                    else
                    {
                        Fnc.CancelFileFind = true;

                        return;
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // iCount is the number of files attempted and iCountOk the number FileReplace
                    // reported as written. They differ when a file fails to load, has a pattern
                    // that does not compile or fails to save. For example, 10 attempted and 9
                    // written shows the warning with both counts.
                    Int32 iCount = 0;
                    Int32 iCountOk = 0;
                    String sFileName;
                    Fnc.CFileFindParams FFP = new Fnc.CFileFindParams();
                    FFP.DoSearch = true;
                    FFP.Search = sSearch;
                    FFP.CaseSensitive = chkSearchCaseSensitive.Checked;
                    FFP.WholeWords = chkSearchWholeWords.Checked;
                    FFP.RegExp = chkSearchRegEx.Checked;
                    FFP.IgnoreBinary = chkSearchIgnoreBinary.Checked;
                    FFP.DoReplace = true;
                    FFP.Replace = sReplace;
                    // Escape only applies while its checkbox is enabled, which
                    // chkSearchRegExp_CheckedChanged ties to the RegEx option.
                    FFP.Escape = chkReplaceEscape.Enabled && chkReplaceEscape.Checked;

                    // With chkReplaceSelected checked, only the highlighted rows are rewritten;
                    // otherwise every listed file is.
                    if (chkReplaceSelected.Checked)
                    {
                        iCount = lstFilesFound.SelectedItems.Count;

                        for (Int32 i = 0; i < lstFilesFound.SelectedItems.Count; i++)
                        {
                            sFileName = lstFilesFound.SelectedItems[i].ToString();

                            if (FileReplace(sFileName, FFP))
                            {
                                iCountOk++;
                            }
                        }
                    }
                    else
                    {
                        iCount = lstFilesFound.Items.Count;

                        for (Int32 i = 0; i < lstFilesFound.Items.Count; i++)
                        {
                            sFileName = lstFilesFound.Items[i].ToString();

                            if (FileReplace(sFileName, FFP))
                            {
                                iCountOk++;
                            }
                        }
                    }

                    if (cmbReplace.Visible)
                    {
                        HlpMain.AddToComboList(cmbReplace, cmbReplace.Text, Settings.General.MaxListCount);
                    }

                    if (iCount == iCountOk)
                    {
                        MessageBox.Show(Lng.Str("FileFind.MsgReplaceOkText", "Die Ersetzungen wurden erfolgreich durchgeführt."), Lng.Str("FileFind.MsgReplaceTitle", "Ersetzen in Dateien"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Both counts go into one argument string, separated by a '\0' character.
                        // The text has {0} for the total and {1} for the files processed.
                        MessageBox.Show(Lng.Str("FileFind.MsgReplaceErrText", "Es konnten nicht alle Treffer in den Dateien ersetzt werden.\\wGesamtanzahl der Dateien: {0}, verarbeitete Dateien: {1}.", iCount.ToString("#,##0") + '\0' + iCountOk.ToString("#,##0")), Lng.Str("FileFind.MsgReplaceTitle", "Ersetzen in Dateien"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                finally
                {
                    // Restores the label, the tag and all action buttons, including btnFind and
                    // btnSearch.
                    tsslMessage.Text = "";

                    btnReplace.Text = Lng.Str("FileFind.btnReplace", "Ersetzen");
                    btnReplace.Tag = "0";

                    btnOpen.Enabled = true;
                    btnOpenAll.Enabled = true;
                    btnCancel.Enabled = true;

                    btnFind.Enabled = true;
                    btnSearch.Enabled = true;

                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Progress callback handed to Fnc.FileFind. It receives the running total and either a
        /// file being examined (bIsFile true) or a directory being entered, and shows both in the
        /// status strip. Each action's finally block clears the message afterwards.
        /// </summary>
        private void FileFindStatusEvent(Boolean bIsFile, String sPathFile, Int32 iFilesTotal)
        {
            tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", iFilesTotal.ToString("#,##0"));

            if (bIsFile)
            {
                tsslMessage.Text = Lng.Str("FileFind.tsslMessageFile", "Durchsuche Datei {0}", sPathFile);
            }
            else
            {
                tsslMessage.Text = Lng.Str("FileFind.tsslMessageDir", "Suche in Verzeichnis {0}", sPathFile);
            }
        }

        private void cmbFileMask_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 13 is Enter, so pressing it in the mask field or the directory field starts
            // a name search.
            if (e.KeyChar == 13)
            {
                this.btnFind_Click(sender, e);
            }
        }

        private void txtDirectory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnFind_Click(sender, e);
            }
        }

        private void cmbSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the single-line search combo starts a content search.
            if (e.KeyChar == 13)
            {
                this.btnSearch_Click(sender, e);
            }
        }

        private void chkMultiLine_CheckedChanged(object sender, EventArgs e)
        {
            // Each text box occupies the same position as its combo, so exactly one input of each
            // pair is visible at a time.
            txtSearch.Visible = chkMultiLine.Checked;
            txtReplace.Visible = chkMultiLine.Checked;
            cmbSearch.Visible = !chkMultiLine.Checked;
            cmbReplace.Visible = !chkMultiLine.Checked;
        }

        private void chkSearchWholeWords_CheckedChanged(object sender, EventArgs e)
        {
            // Whole words and regular expressions exclude each other: checking one unchecks the
            // other. The CheckedChanged raised on the other box then does nothing further, because
            // that box is now unchecked.
            if (chkSearchWholeWords.Checked)
            {
                chkSearchRegEx.Checked = false;
            }
        }

        private void chkSearchRegExp_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSearchRegEx.Checked)
            {
                chkSearchWholeWords.Checked = false;
            }

            // The escape option is offered only while RegEx is checked, and FileReplace only
            // applies it on its regex path.
            chkReplaceEscape.Enabled = chkSearchRegEx.Checked;
        }

        private void tcFind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Entering the Replace tab recomputes whether btnReplace may be used. It needs at
            // least one listed file and a non-empty text in whichever search input is visible.
            // Other tab changes leave the button as it is.
            if (tcFind.SelectedTab == tabReplace)
            {
                String sSearch;

                if (txtSearch.Visible)
                {
                    sSearch = txtSearch.Text;
                }
                else
                {
                    sSearch = cmbSearch.Text;
                }

                btnReplace.Enabled = lstFilesFound.Items.Count > 0 && sSearch != "";
            }
        }

        // Ereignisse pmnuTextBoxSR

        private void pmnuTextBoxSR_Opening(object sender, CancelEventArgs e)
        {
            // All four clipboard items start disabled, so every early return below leaves them
            // off.
            pmnuTextBoxCut.Enabled = false;
            pmnuTextBoxCopy.Enabled = false;
            pmnuTextBoxPaste.Enabled = false;
            pmnuTextBoxSelAll.Enabled = false;

            // SourceControl is the control the menu was opened on. When it is null, the control
            // found by FocusedControl is used instead; if none is found, the menu opens with the
            // clipboard items disabled.
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Focus moves to the target, so the item handlers, which resolve the control the same
            // way, act on it.
            c.Focus();

            Boolean bS;
            Boolean bR;

            // The pattern submenus appear only while RegEx is checked, and only on controls the
            // designer tagged "S" (search fields) or "R" (replace fields). The separator shows
            // when either submenu does.
            if (chkSearchRegEx.Checked)
            {
                bS = c.Tag.ToString() == "S";
                bR = c.Tag.ToString() == "R";
            }
            else
            {
                bS = false;
                bR = false;
            }

            pmnuTextBoxSearch.Visible = bS;
            pmnuTextBoxReplace.Visible = bR;
            pmnuTextBoxSRLineSR.Visible = (bS || bR);

            Boolean bSelected = false;
            Boolean bText = false;

            // Types are compared exactly, so only plain TextBox and ComboBox instances are
            // handled. Any other control returns with the clipboard items still disabled.
            if (c.GetType() == typeof(TextBox))
            {
                TextBox tb = (TextBox)c;

                bSelected = (tb.SelectionLength > 0);
                bText = (tb.Text.Length > 0);
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ComboBox cmb = (ComboBox)c;

                bSelected = (cmb.SelectionLength > 0);
                bText = (cmb.Text.Length > 0);
            }
            else
            {
                return;
            }

            pmnuTextBoxCut.Enabled = bSelected;
            pmnuTextBoxCopy.Enabled = bSelected;
            // Paste depends on the clipboard holding text, not on the state of the control.
            pmnuTextBoxPaste.Enabled = Clipboard.GetText().Length > 0;
            pmnuTextBoxSelAll.Enabled = bText;
        }

        private void pmnuTextBoxCut_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).Cut();
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                // ComboBox has no Cut method, so the selected text is copied to the clipboard and
                // then replaced with an empty string.
                Clipboard.SetText(((ComboBox)c).SelectedText);

                ((ComboBox)c).SelectedText = "";
            }
        }

        private void pmnuTextBoxCopy_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).Copy();
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                // For a ComboBox, the selection is copied directly through Clipboard.SetText.
                Clipboard.SetText(((ComboBox)c).SelectedText);
            }
        }

        private void pmnuTextBoxPaste_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // For a ComboBox, paste replaces the current selection with the clipboard text, or
            // inserts it at the caret when nothing is selected.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).Paste();
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = Clipboard.GetText();
            }
        }

        private void pmnuTextBoxSelAll_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectAll();
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectAll();
            }
        }

        private void pmnuTextBoxSearchPoint_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Replaces the selection with the any-character token '.', or inserts it at the caret.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = ".";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = ".";
            }
        }

        private void pmnuTextBoxSearchMask_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Prefixes the selection with a backslash; selecting "." gives "\.", which matches a
            // literal point.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = @"\" + ((TextBox)c).SelectedText;
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = @"\" + ((ComboBox)c).SelectedText;
            }
        }

        private void pmnuTextBoxSearchAsterisk_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Appends the lazy quantifier "*?" to the selection; "a" becomes "a*?", matching as
            // few repeats as possible.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = ((TextBox)c).SelectedText + "*?";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = ((ComboBox)c).SelectedText + "*?";
            }
        }

        private void pmnuTextBoxSearchPlus_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Appends "+?", the lazy one-or-more quantifier; "x" becomes "x+?".
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = ((TextBox)c).SelectedText + "+?";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = ((ComboBox)c).SelectedText + "+?";
            }
        }

        private void pmnuTextBoxSearchBrack_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Wraps the selection in a capture group; "abc" becomes "(abc)", which the numbered
            // reference items can then point to.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = "(" + ((TextBox)c).SelectedText + ")";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = "(" + ((ComboBox)c).SelectedText + ")";
            }
        }

        private void pmnuTextBoxSearchWordS_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Prefixes a word-boundary anchor. Together with the item that appends one, "cat"
            // becomes "\bcat\b".
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = @"\b" + ((TextBox)c).SelectedText;
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = @"\b" + ((ComboBox)c).SelectedText;
            }
        }

        private void pmnuTextBoxSearchWordE_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = ((TextBox)c).SelectedText + @"\b";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = ((ComboBox)c).SelectedText + @"\b";
            }
        }

        private void pmnuTextBoxSearchLineS_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Prefixes "^". FileReplace compiles with RegexOptions.Multiline, so it anchors at the
            // start of each line, not only at the start of the text.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = "^" + ((TextBox)c).SelectedText;
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = "^" + ((ComboBox)c).SelectedText;
            }
        }

        private void pmnuTextBoxSearchLineE_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Appends "$", which under the same Multiline option matches at the end of each line.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = ((TextBox)c).SelectedText + "$";
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = ((ComboBox)c).SelectedText + "$";
            }
        }

        private void pmnuTextBoxSearchSqBrack_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Wraps the selection in a character class; "abc" becomes "[abc]", which matches any
            // one of those characters.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = '[' + ((TextBox)c).SelectedText + ']';
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = '[' + ((ComboBox)c).SelectedText + ']';
            }
        }

        private void pmnuTextBoxSearchSqBrackNot_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Wraps the selection in a negated class; "abc" becomes "[^abc]", which matches any
            // character except those.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = "[^" + ((TextBox)c).SelectedText + ']';
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = "[^" + ((ComboBox)c).SelectedText + ']';
            }
        }

        private void pmnuTextBoxSearchRefItem_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Inserts a backreference built from the clicked item's Tag, which the designer sets
            // to "1" through "9". Tag "2" gives "\2", matching the text captured by the second
            // group. The selection is replaced, not wrapped.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = @"\" + ((ToolStripMenuItem)sender).Tag;
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = @"\" + ((ToolStripMenuItem)sender).Tag;
            }
        }

        private void pmnuTextBoxReplaceItem_Click(object sender, EventArgs e)
        {
            Control c = pmnuTextBoxSR.SourceControl;

            if (c == null)
            {
                c = this.FocusedControl();
            }

            if (c == null)
            {
                return;
            }

            // Inserts the same backslash-digit form into the replace field. FileReplace rewrites
            // "\2" to "$2", the .NET group substitution, only when the escape option is on;
            // otherwise the backslash and digit are written literally.
            if (c.GetType() == typeof(TextBox))
            {
                ((TextBox)c).SelectedText = @"\" + ((ToolStripMenuItem)sender).Tag;
            }
            else if (c.GetType() == typeof(ComboBox))
            {
                ((ComboBox)c).SelectedText = @"\" + ((ToolStripMenuItem)sender).Tag;
            }
        }

        #endregion "Ereignisse"

        // Private Methoden

        private Boolean FileReplace(String sFileName, Fnc.CFileFindParams FFP)
        {
            // Loads one file, applies the replacement to its whole text and saves it. It returns
            // true only when the load and the save succeed and, on the regex path, the pattern
            // compiles. A file with no match is still written back.
            String sText;
            SciEdit.DocumentInfo DocInfo = new SciEdit.DocumentInfo();

            // A negative result from HlpMain.LoadFile counts as a failed file. DocInfo comes back
            // with the encoding, mark and line-ending fields read below.
            if (HlpMain.LoadFile(sFileName, out sText, out DocInfo) < 0)
            {
                return false;
            }
            // The file is written back in the encoding and mark state it was read with.
            DocInfo.FileEncodingSave = DocInfo.FileEncodingOrig;
            DocInfo.ByteOrderMaskSave = DocInfo.ByteOrderMaskOrig;

            String sSearch = FFP.Search;
            String sReplace = FFP.Replace;

            // Text typed in the multi-line boxes uses "\r\n" line breaks, which are converted to
            // the file's own ending so that a multi-line search can match. For example, "a\r\nb"
            // becomes "a\nb" for a Unix file and "a\rb" for a MacIntosh one; other files keep
            // "\r\n".
            if (DocInfo.LineEndingOrig == SciEdit.SciLineEnding.Unix)
            {
                sSearch = sSearch.Replace("\r\n", "\n");
                sReplace = sReplace.Replace("\r\n", "\n");
            }
            else if (DocInfo.LineEndingOrig == SciEdit.SciLineEnding.MacIntosh)
            {
                sSearch = sSearch.Replace("\r\n", "\r");
                sReplace = sReplace.Replace("\r\n", "\r");
            }

            // Whole words forces the regex path. The search text is wrapped in "\b" anchors and
            // used as a pattern exactly as typed, so "cat" becomes "\bcat\b" and no longer matches
            // inside "concat".
            if (FFP.RegExp || FFP.WholeWords)
            {
                if (FFP.WholeWords)
                {
                    sSearch = @"\b" + sSearch + @"\b";
                }

                // Every "$" in the replace text is doubled, since "$$" is a literal dollar in a
                // .NET replacement; the escape step then turns backslash-digit into "$digit". For
                // example, "cost $5 \1" becomes "cost $$5 \1" and then "cost $$5 $1", which writes
                // "cost $5 " followed by group 1.
                sReplace = Regex.Replace(sReplace, @"\$", @"$$$$");

                if (FFP.Escape)
                {
                    sReplace = Regex.Replace(sReplace, @"\\(\d)", @"$$$1");
                }

                Regex rx;

                try
                {
                    // Multiline makes ^ and $ work per line, and Singleline lets '.' cross line
                    // breaks, so one pattern can span several lines. Case sensitivity only toggles
                    // IgnoreCase.
                    if (FFP.CaseSensitive)
                    {
                        rx = new Regex(sSearch, RegexOptions.Multiline | RegexOptions.Singleline);
                    }
                    else
                    {
                        rx = new Regex(sSearch, RegexOptions.Multiline | RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    }
                }
                catch (ArgumentException)
                {
                    // An invalid pattern fails the file, and the caller counts it as not processed.
                    return false;
                }

                // Regex.Replace substitutes every match in the whole text in a single pass.
                sText = rx.Replace(sText, sReplace);
            }
            else if (FFP.CaseSensitive)
            {
                // A plain case-sensitive search uses String.Replace, an ordinal comparison that
                // replaces every occurrence.
                sText = sText.Replace(sSearch, sReplace);
            }
            else
            {
                // A plain case-insensitive search replaces occurrences one at a time, resuming
                // after the inserted text so that a replacement containing the search text is not
                // matched again. Example: text "Foo foo", search "foo", replace "bar". The match
                // at 0 gives "bar foo"; the next lookup starts at 3 and finds 4, giving "bar bar";
                // then -1 ends the loop.
                Int32 i = sText.IndexOf(sSearch, 0, StringComparison.CurrentCultureIgnoreCase);

                while (i > -1)
                {
                    sText = sText.Remove(i, sSearch.Length);
                    sText = sText.Insert(i, sReplace);
                    i = sText.IndexOf(sSearch, i + sReplace.Length, StringComparison.CurrentCultureIgnoreCase);
                }
            }

            // Any non-zero result from HlpMain.SaveFile counts as a failed file. The text is
            // written with the encoding and mark copied from the values read at load.
            if (HlpMain.SaveFile(sFileName, sText, DocInfo) != 0)
            {
                return false;
            }

            return true;
        }

        private Control FocusedControl()
        {
            // Walks down from the form's ActiveControl, each step moving into the first child
            // whose ContainsFocus is true, and returns the deepest control reached. A focused
            // ActiveControl without children is returned at once; if ActiveControl has children
            // but none holds focus, the result is null. Example: tcFind leads to tabSearch and
            // then to cmbSearch, which has no children, so the walk ends and cmbSearch is
            // returned.
            Control cRet = null;
            Control c = this.ActiveControl;

            if (c.Controls.Count == 0 && c.Focused)
            {
                return c;
            }

            while (c != null)
            {
                Boolean bIsFound = false;

                foreach (Control cc in c.Controls)
                {
                    if (cc.ContainsFocus)
                    {
                        c = cc;
                        cRet = c;
                        bIsFound = true;

                        break;
                    }
                }

                if (!bIsFound)
                {
                    break;
                }
            }

            return cRet;
        }

        private void UpdateLanguage()
        {
            Int32 iFontSize;

            // The font size arrives from the language table as text. Any value Convert.ToInt32
            // rejects falls back to 8 through the catch.
            try
            {
                iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                iFontSize = 8;
            }

            // Setting the form font also changes the font of child controls that do not set their
            // own.
            this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);

            this.Text = Lng.Str("FileFind.Form.Title", "Suchen und öffnen");

            this.tabFind.Text = Lng.Str("FileFind.tabFind", "Dateien suchen");
            this.lblFileMask.Text = Lng.Str("FileFind.lblFileMask", "Dateiname / Maske:");
            this.lblDirectory.Text = Lng.Str("FileFind.lblDirectory", "Verzeichnis:");
            this.ttFileFind.SetToolTip(this.btnDirSel, Lng.Str("FileFind.btnDirSel", "Verzeichnis auswählen"));
            this.ttFileFind.SetToolTip(this.btnDirCurrent, Lng.Str("FileFind.btnDirCurrent", "Aktuelles Verzeichnis"));
            this.chkSearchSubDirs.Text = Lng.Str("FileFind.chkSearchSubDirs", "Unterverzeichnisse einbeziehen");
            this.btnFind.Text = Lng.Str("FileFind.btnFind", "Suchen");

            this.tabSearch.Text = Lng.Str("FileFind.tabSearch", "Suchen in Dateien");
            this.lblSearch.Text = Lng.Str("FileFind.lblSearch", "Suchen nach:");
            this.chkMultiLine.Text = Lng.Str("FileFind.chkMultiLine", "Mehrzeiliges Suchen und Ersetzen");
            this.chkSearchCaseSensitive.Text = Lng.Str("FileFind.chkSearchCaseSensitive", "Groß-/Kleinschreibung beachten");
            this.chkSearchWholeWords.Text = Lng.Str("FileFind.chkSearchWholeWords", "Nur ganze Wörter suchen (RegEx)");
            this.chkSearchRegEx.Text = Lng.Str("FileFind.chkSearchRegExp", "Reguläre Ausdrücke verwenden");
            this.chkSearchIgnoreBinary.Text = Lng.Str("FileFind.chkSearchIgnoreBinary", "Binärdateien ignorieren");
            this.btnSearch.Text = Lng.Str("FileFind.btnSearch", "Suchen");

            this.tabReplace.Text = Lng.Str("FileFind.tabReplace", "Ersetzen in Dateien");
            this.lblReplace.Text = Lng.Str("FileFind.lblReplace", "Ersetzen mit:");
            this.chkReplaceEscape.Text = Lng.Str("FileFind.chkReplaceEscape", "Ersetzen mit Escape-Zeichen (RegEx)");
            this.chkReplaceSelected.Text = Lng.Str("FileFind.chkReplaceSelected", "Nur in ausgewählten Dateien ersetzen");
            this.btnReplace.Text = Lng.Str("FileFind.btnReplace", "Ersetzen");

            this.lblFilesFound.Text = Lng.Str("FileFind.lblFilesFound", "Gefundene Dateien:");

            this.pmnuTextBoxCut.Text = Lng.Str("Main.mnuEditCut", "A&usschneiden");
            this.pmnuTextBoxCopy.Text = Lng.Str("Main.mnuEditCopy", "&Kopieren");
            this.pmnuTextBoxPaste.Text = Lng.Str("Main.mnuEditPaste", "&Einfügen");
            this.pmnuTextBoxSelAll.Text = Lng.Str("Main.mnuEditSelectAll", "&Alles markieren");
            this.pmnuTextBoxSearch.Text = Lng.Str("FileFind.pmnuTextBoxSearch", "&Suchen (RegEx)");
            this.pmnuTextBoxSearchPoint.Text = Lng.Str("FileFind.pmnuTextBoxSearchPoint", "Beliebiges Zeichen .");
            this.pmnuTextBoxSearchMask.Text = Lng.Str("FileFind.pmnuTextBoxSearchMask", "Sonderzeichen maskieren \\...");
            this.pmnuTextBoxSearchAsterisk.Text = Lng.Str("FileFind.pmnuTextBoxSearchAsterisk", "Zeichen nicht oder beliebig oft wiederholen ...*?");
            this.pmnuTextBoxSearchPlus.Text = Lng.Str("FileFind.pmnuTextBoxSearchPlus", "Zeichen mindestens ein Mal wiederholen ...+?");
            this.pmnuTextBoxSearchBrack.Text = Lng.Str("FileFind.pmnuTextBoxSearchBrack", "Klammerausdruck (...)");
            this.pmnuTextBoxSearchRef.Text = Lng.Str("FileFind.pmnuTextBoxSearchRef", "Klammerausdruck referenzieren");

            // Submenu captions are numbered from 1 by position, matching the Tags "1" to "9" that
            // the designer gives these items for the inserted reference.
            for (Int32 i = 0; i < this.pmnuTextBoxSearchRef.DropDownItems.Count; i++)
            {
                this.pmnuTextBoxSearchRef.DropDownItems[i].Text = Lng.Str("FileFind.pmnuTextBoxSearchRefItem", "{0}. Klammerausdruck", (i + 1).ToString());
            }

            this.pmnuTextBoxSearchWordS.Text = Lng.Str("FileFind.pmnuTextBoxSearchWordS", "Beginn eines Wortes \\b...");
            this.pmnuTextBoxSearchWordE.Text = Lng.Str("FileFind.pmnuTextBoxSearchWordE", "Ende eines Wortes ...\\b");
            this.pmnuTextBoxSearchLineS.Text = Lng.Str("FileFind.pmnuTextBoxSearchLineS", "Beginn einer Zeile ^...");
            this.pmnuTextBoxSearchLineE.Text = Lng.Str("FileFind.pmnuTextBoxSearchLineE", "Ende einer Zeile ...$");
            this.pmnuTextBoxSearchSqBrack.Text = Lng.Str("FileFind.pmnuTextBoxSearchSqBrack", "Mehrere mögliche Zeichen [...]");
            this.pmnuTextBoxSearchSqBrackNot.Text = Lng.Str("FileFind.pmnuTextBoxSearchSqBrackNot", "Mehrere mögliche Zeichen negieren [^...]");
            this.pmnuTextBoxReplace.Text = Lng.Str("FileFind.pmnuTextBoxReplace", "E&rsetzen (RegEx)");

            for (Int32 i = 0; i < this.pmnuTextBoxReplace.DropDownItems.Count; i++)
            {
                this.pmnuTextBoxReplace.DropDownItems[i].Text = Lng.Str("FileFind.pmnuTextBoxReplaceItem", "{0}. Klammerausdruck", (i + 1).ToString());
            }

            this.btnOpen.Text = Lng.Str("FileFind.btnOpen", "Öffnen");
            this.btnOpenAll.Text = Lng.Str("FileFind.btnOpenAll", "Alle öffnen");
            this.btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");

            // The status label is reset to zero files found.
            this.tsslStatus.Text = Lng.Str("FileFind.tsslStatus", "{0} Dateien gefunden", "0");
        }
    }
}
