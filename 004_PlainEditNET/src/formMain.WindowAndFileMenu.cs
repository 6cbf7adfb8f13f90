/*
 * Main window partial that handles Windows messages, startup, shutdown and the File menu. WndProc
 * opens documents from files dropped on the window and from strings that another process sends
 * with WM_COPYDATA, and it refocuses the editor after a restore. Load reads settings, builds the
 * template and highlighter menus and sends the first plugin events. Shown then restores the layout
 * and opens documents from the session and the command line. Closing chooses between exiting and
 * minimizing from Settings.General, and on exit it writes the UI state back, while the File
 * handlers pass documents to HlpMain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;

namespace PlainEditNET
{
    public partial class formMain : System.Windows.Forms.Form
    {

        #region private Categories ...

        // Language
        private void mnuLanguageItem_Click(object sender, System.EventArgs e)
        {
            // Clear every check mark first, so that only the clicked language stays checked.
            foreach (ToolStripMenuItem i in mnuLanguage.DropDownItems)
            {
                if (i.Checked) { i.Checked = false; }
            }
            ((ToolStripMenuItem)(sender)).Checked = true;
            // ToolStripItem.ToString returns the item's Text, so the menu caption is the language
            // name that gets loaded.
            Lng.LoadLanguage(sender.ToString());
            // Stores what Lng reports as loaded rather than the caption, so the saved setting
            // matches the language actually in use.
            Settings.General.Language = Lng.CurrentLanguage;
            UpdateLanguage();
            // Refreshes the editor-dependent UI for whichever editor GetActiveSciEdit returns.
            SciEdit_UpdateUIEvent(HlpMain.GetActiveSciEdit());
        }

        #endregion private Categories ...

        private LexerMgr privLexerMgr = new LexerMgr();
        /// <summary>
        /// Created once with the form, so the same dialog instance is reused for the form's
        /// lifetime.
        /// </summary>
        private formSpChars DlgSpChars = new formSpChars();
        /// <summary>
        /// Fixed array of nine string slots, allocated with the form.
        /// </summary>
        private string[] privMemoryBank = new string[9];

        public formMain()
        {
            InitializeComponent();
            // ToolStripComboBox exposes its hosted control through ComboBox, and the
            // PreviewKeyDown handler is attached to that inner control.
            this.tbMainIncSearch.ComboBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tbMainIncSearchComboBox_PreviewKeyDown);
        }

        #region private Auto-Events ...

        protected override void WndProc(ref Message m)
        {
            // special Handling for WM_DROPFILES
            if (m.Msg == WinAPI.WM_DROPFILES)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                WinAPI.BringWindowToTop(this.Handle);
                StringBuilder sbFile = new StringBuilder(260);
                // Passing index 0xFFFFFFFF makes DragQueryFile return the number of dropped files
                // instead of copying a name. The buffer holds 260 characters, the classic MAX_PATH
                // size.
                uint iRet = WinAPI.DragQueryFile(m.WParam, 0xFFFFFFFF, sbFile, 260);
                for (uint i = 0; i < iRet; i++)
                {
                    // The call returns the number of characters copied, so a zero means that file
                    // could not be read and it is skipped.
                    if (WinAPI.DragQueryFile(m.WParam, i, sbFile, 260) > 0)
                    {
                        HlpMain.AddDoc(sbFile.ToString(), null);
                    }
                }
                // Zero marks the message as handled. DragFinish must come after every
                // DragQueryFile call because it frees the drop handle, and the early return keeps
                // base.WndProc from seeing the message.
                m.Result = System.IntPtr.Zero;
                WinAPI.DragFinish(m.WParam);
                this.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            // special Handling for WM_COPYDATA
            if (m.Msg == WinAPI.WM_COPYDATA)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The window is shown before documents are added, so files sent by another
                // instance open in a visible window.
                ShowMainForm();
                // LParam points to a COPYDATASTRUCT, and lpData is read as a null-terminated ANSI
                // string.
                WinAPI.COPYDATA oCpDt = (WinAPI.COPYDATA)Marshal.PtrToStructure(m.LParam, typeof(WinAPI.COPYDATA));
                string sData = Marshal.PtrToStringAnsi(oCpDt.lpData);
                // Entries are separated by '\x01' and empty ones are dropped. For example
                // "a.txt\x01-n\x01\x01b.txt" yields three entries, and "-n" is then skipped by the
                // filter below.
                string[] sMultiData = sData.Split(new char[] { '\x01' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < sMultiData.Length; i++)
                {
                    // The same filter is used for the command line: switches starting with "-"
                    // and paths that do not exist are ignored, so only existing files are
                    // opened.
                    if ((!sMultiData[i].StartsWith("-"))
                        && (File.Exists(sMultiData[i])))
                    {
                        HlpMain.AddDoc(sMultiData[i], null);
                    }
                }
                this.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return;
            }

            // special Handling for WM_SYSCOMMAND (SC_RESTORE)
            if (m.Msg == WinAPI.WM_SYSCOMMAND)
            {
                // The base handler runs first so the window is already restored before it is
                // raised and the editor is focused.
                if ((int)m.WParam == WinAPI.SC_RESTORE)
                {
                    // Restore is the only system command with extra handling. Any other
                    // WM_SYSCOMMAND goes straight to the base handler.
                    base.WndProc(ref m);
                    this.BringToFront();
                    Activate();
                    WinAPI.SetFocus(this.Handle);
                    HlpMain.SetEditorFocus();
                    return;
                }
                // Any other system command (minimize, move, close and so on) gets only the default
                // handling.
                base.WndProc(ref m);
                return;
            }

            // default behavior
            base.WndProc(ref m);
        }

        private void formMain_Load(object sender, System.EventArgs e)
        {
            // The plugin host is set and settings are loaded first, because everything below reads
            // Settings.
            HlpMain.Plugins.Host = this;
            Settings.Initialize();
            Settings.LoadFromFile();

            Fnc.InitCrc32();

            // This menu is hidden at startup and never shown by this part of the form.
            this.mnuIntern.Visible = false;
            Lng.LoadLanguage(Settings.General.Language);
            Lng.UpdateLanguageListMenu(mnuLanguage, new EventHandler(mnuLanguageItem_Click));
            UpdateLanguage();

            // disable visuals on start
            this.Visible = false;
            this.tabEdit.Visible = false;

            // init global pointer
            HlpMain.pubFormMain = this;
            HlpMain.pubTabEdit = this.tabEdit;
            HlpMain.pubPopUpMenu = this.pmnuEdit;

            HlpMain.pubDlgOpen = this.dlgOpen;
            HlpMain.pubDlgSave = this.dlgSave;
            HlpMain.pubDlgPrint = this.dlgPrint;

            // Delegates to this form's editor event handlers, held by HlpMain.
            HlpMain.pubSciEditChangedEvent = new SciEdit.ChangedHandler(this.SciEdit_ChangedEvent);
            HlpMain.pubSciEditUpdateUIEvent = new SciEdit.UpdateUIHandler(this.SciEdit_UpdateUIEvent);
            HlpMain.pubSciEditKeyDownEvent = new SciEdit.KeyDownHandler(this.SciEdit_KeyDownEvent);
            HlpMain.pubSciEditKeyCharEvent = new SciEdit.KeyCharHandler(this.SciEdit_KeyCharEvent);

            // get main form size and position
            privNoPosSizeUpdate = true;
            this.WindowState = (System.Windows.Forms.FormWindowState)Settings.General.WindowState;
            this.Height = Settings.General.WindowHeight;
            this.Width = Settings.General.WindowWidth;
            // A -1 in either coordinate means no saved position, so the window is centred on the
            // primary working area. With a working area 1080 high and a form 600 high, Top = 540 -
            // 300 = 240.
            if ((Settings.General.WindowTop == -1)
              || (Settings.General.WindowLeft == -1))
            {
                this.Top = Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2;
                this.Left = Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2;
            }
            else
            {
                this.Top = Settings.General.WindowTop;
                this.Left = Settings.General.WindowLeft;
            }
            privNoPosSizeUpdate = false;

            // fill "File>New>Template" and insert menu
            while (mnuFileNew.DropDownItems.Count > 3) { mnuFileNew.DropDownItems[3].Dispose(); }
            string[] sFiles = Fnc.GetFiles(Settings.Config.DocumentTemplatePath);
            string sExt;
            Icon iIcon;
            foreach (string s in sFiles)
            {
                sExt = Fnc.GetFileExt(s);
                // Icons are cached in ilSysIcons16 under the file extension, so only the first
                // template with a given extension asks the shell for an icon. A null icon is not
                // cached.
                if (!(ilSysIcons16.Images.ContainsKey(sExt)))
                {
                    iIcon = WinAPI.GetIconForFile(s, WinAPI.IconSize.Small);
                    if (iIcon != null) { ilSysIcons16.Images.Add(sExt, iIcon); }
                }
                ToolStripMenuItem oItem = new ToolStripMenuItem();
                oItem.Text = Fnc.GetFileTitle(s);
                oItem.Click += new EventHandler(this.mnuFileNewTemplateItem_Click);
                oItem.Image = Fnc.GetImageListImageByKey(ilSysIcons16, sExt);
                // Tag carries the full template path that mnuFileNewTemplateItem_Click passes to
                // InsertTemplate.
                oItem.Tag = s;
                mnuFileNew.DropDownItems.Add(oItem);
            }
            // The content template menu keeps its first two fixed items. This loop, like the one
            // above, does not add a null icon.
            while (mnuInsertContentTemplate.DropDownItems.Count > 2) { mnuInsertContentTemplate.DropDownItems[2].Dispose(); }
            sFiles = Fnc.GetFiles(Settings.Config.ContentTemplatePath);
            foreach (string s in sFiles)
            {
                sExt = Fnc.GetFileExt(s);
                if (!(ilSysIcons16.Images.ContainsKey(sExt)))
                {
                    iIcon = WinAPI.GetIconForFile(s, WinAPI.IconSize.Small);
                    if (iIcon != null) { ilSysIcons16.Images.Add(sExt, iIcon); }
                }
                ToolStripMenuItem oItem = new ToolStripMenuItem();
                oItem.Text = Fnc.GetFileTitle(s);
                oItem.Click += new EventHandler(this.mnuInsertContentTemplateItem_Click);
                oItem.Image = Fnc.GetImageListImageByKey(ilSysIcons16, sExt);
                oItem.Tag = s;
                mnuInsertContentTemplate.DropDownItems.Add(oItem);
            }
            UpdateTextTemplateMenu();

            dlgOpen.InitialDirectory = Settings.Config.AppPath;
            // RestoreDirectory makes the dialogs put the process's current directory back after
            // they close.
            dlgOpen.RestoreDirectory = true;
            dlgSave.InitialDirectory = Settings.Config.AppPath;
            dlgSave.RestoreDirectory = true;

            // Load Highlighters
            sFiles = Fnc.GetFiles(Settings.Config.HighlightersXmlPath, "*.xml", SearchOption.AllDirectories);
            foreach (string s in sFiles)
            {
                HlpMain.LoadHighlighterFromFile(s);
            }
            // Sorting comes before the menu is built, so the View>Syntax order follows the sort.
            HlpMain.pubLexerMgr.SortHighlighters("DISPLAY", false);
            HlpMain.UpdateHighlighterMenu(mnuViewSyntax, new EventHandler(this.mnuViewSyntaxItem_Click));

            // Registers the window for WM_DROPFILES, which WndProc handles. FormClosed revokes it.
            WinAPI.DragAcceptFiles(this.Handle, 1);

            // plugins init
            for (int i = 0; i < HlpMain.Plugins.Count; i++)
            {
                CPluginRecord oPlg = HlpMain.Plugins.GetPlugin(i);
                if ((oPlg.IsActive) && (oPlg.EventHandle.AddSideBarPanel))
                {
                    oPlg.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.AddSideBarPanel);
                }
            }
            // plugins init (MainFormLoaded)
            for (int i = 0; i < HlpMain.Plugins.Count; i++)
            {
                CPluginRecord oPlg = HlpMain.Plugins.GetPlugin(i);
                if ((oPlg.IsActive) && (oPlg.EventHandle.AppLoaded))
                {
                    oPlg.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.AppLoaded);
                }
            }
        }

        private void formMain_Shown(object sender, System.EventArgs e)
        {
            this.Visible = true;
            this.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            this.UpdateApplicationsMenu();

            // The toolbar buttons share the menus' DropDown objects, so both always show the same
            // items.
            this.tbMainFormat.DropDown = this.mnuFileFormat.DropDown;
            this.tbMainLineEnding.DropDown = this.mnuFileLineEnding.DropDown;
            this.tbMainSyntax.DropDown = this.mnuViewSyntax.DropDown;

            // init tabs
            this.tabEdit.Multiline = Settings.General.DocTabMultiLine;
            if (Settings.General.DocTabPosTop) { this.tabEdit.Alignment = TabAlignment.Top; }
            else { this.tabEdit.Alignment = TabAlignment.Bottom; }

            // set visibilties
            switch (Settings.General.StartToolBarState)
            {
                case 0:
                    this.tbMain.Visible = false;
                    this.mnuViewShowToolBar.Checked = false;
                    break;
                case 1:
                    this.tbMain.Visible = true;
                    this.mnuViewShowToolBar.Checked = true;
                    break;
                default:
                    this.tbMain.Visible = Settings.General.ToolBarVisible;
                    this.mnuViewShowToolBar.Checked = Settings.General.ToolBarVisible;
                    break;
            }
            this.ssStatus.Visible = Settings.General.StatusBarVisible;
            this.mnuViewShowStatusBar.Checked = Settings.General.StatusBarVisible;
            this.scVertical.SplitterDistance = Settings.General.SideBarWidth;
            switch (Settings.General.StartSideBarState)
            {
                case 0:
                    this.scVertical.Panel1Collapsed = true;
                    break;
                case 1:
                    this.scVertical.Panel1Collapsed = false;
                    break;
                default:
                    this.scVertical.Panel1Collapsed = !Settings.General.SideBarVisible;
                    break;
            }
            // The minimum bottom panel height is the bottom edge of the search options group, plus
            // its left margin as padding, plus the tab header height (tab control height minus
            // page client height).
            this.scHorizontal.Panel2MinSize = this.grpSearchOptions.Height + this.grpSearchOptions.Top + this.grpSearchOptions.Left + (this.tcBottom.Height - this.tabBottomSR.ClientSize.Height);
            // The splitter moves only if the top panel keeps more than 200 px. With a split
            // container 700 high and a minimum of 250, the splitter goes to 450 and the bottom
            // panel gets exactly its minimum.
            if (this.scHorizontal.Height - this.scHorizontal.Panel2MinSize > 200)
            {
                this.scHorizontal.SplitterDistance = this.scHorizontal.Height - this.scHorizontal.Panel2MinSize;
            }
            switch (Settings.General.StartBottomBarState)
            {
                case 0:
                    this.scHorizontal.Panel2Collapsed = true;
                    break;
                case 1:
                    this.scHorizontal.Panel2Collapsed = false;
                    break;
                default:
                    this.scHorizontal.Panel2Collapsed = !Settings.General.BottomBarVisible;
                    break;
            }

            // reset settings       
            this.cmbSearchDirection.SelectedIndex = 0;
            this.cmbSearchWordPos.SelectedIndex = 0;
            this.chkSearchMultiLine.Checked = false;
            // Setting Checked to false when it is already false raises no CheckedChanged, so the
            // handler is called directly to apply the state.
            this.chkSearchMultiLine_CheckedChanged(sender, e);

            // fill lists
            if (Settings.Search.RecentSearch.Count > 0)
            {
                for (int i = 0; i < Settings.Search.RecentSearch.Count; i++) { this.cmbSearch.Items.Add(Settings.Search.RecentSearch[i]); }
            }
            if (Settings.Search.RecentReplace.Count > 0)
            {
                for (int i = 0; i < Settings.Search.RecentReplace.Count; i++) { this.cmbReplace.Items.Add(Settings.Search.RecentReplace[i]); }
            }
            if (Settings.Search.RecentIncremental.Count > 0)
            {
                for (int i = 0; i < Settings.Search.RecentIncremental.Count; i++) { this.tbMainIncSearch.ComboBox.Items.Add(Settings.Search.RecentIncremental[i]); }
            }

            this.mnuFormatReplaceHtmlSpChars.Checked = Settings.Editor.ReplaceHtmlSpChars;
            this.tbMainReplaceHtmlSpChars.Checked = this.mnuFormatReplaceHtmlSpChars.Checked;
            this.mnuFormatUseXHtmlTags.Checked = Settings.Editor.UseXHtmlTags;
            this.tbMainUseXHtmlTags.Checked = this.mnuFormatUseXHtmlTags.Checked;

            // The search and replace text boxes fill the space down to the replace combo, leaving
            // a 3 px gap.
            this.txtSearch.Height = this.cmbReplace.Top - this.txtSearch.Top - 3;
            this.txtReplace.Height = this.txtSearch.Height;

            this.UpdateShortcuts();
            this.UpdatePluginsMenu();

            // init active sidebar
            if (!(SetActiveSidebarByTagName(Settings.General.SideBarLastTag)))
            {
                SetActiveSidebarByTagName("tbSideSnip");
            }

            // check command line for documents
            bool bCmdDocFound = false;
            int iAddDocCount = 0;
            // This first pass only checks whether any argument names an existing file. The files
            // are opened later, after the session.
            for (int i = 0; i < HlpMain.CmdLineArgs.Length; i++)
            {
                if ((!HlpMain.CmdLineArgs[i].StartsWith("-"))
                    && (File.Exists(HlpMain.CmdLineArgs[i])))
                {
                    bCmdDocFound = true;
                    break;
                }
            }

            // restore session
            if ((!bCmdDocFound) && (Settings.General.RestoreLastSession) || (bCmdDocFound) && (Settings.General.RestoreLastSession) && (Settings.General.RestoreLastSessionOnParams))
            {
                // RestoreSession's return value is added to the count of opened documents.
                iAddDocCount += HlpMain.RestoreSession(Settings.General.LastSession);
            }

            // open command line files
            if (bCmdDocFound)
            {
                for (int i = 0; i < HlpMain.CmdLineArgs.Length; i++)
                {
                    if ((!HlpMain.CmdLineArgs[i].StartsWith("-"))
                        && (File.Exists(HlpMain.CmdLineArgs[i])))
                    {
                        TabPage oTab = HlpMain.AddDoc(HlpMain.CmdLineArgs[i], null);
                        // Only tabs that AddDoc actually created are counted.
                        if (oTab != null) { iAddDocCount++; }
                    }
                }
            }

            // create an empty document on start if no file was opened
            if (iAddDocCount == 0)
            {
                HlpMain.AddDoc(null, null);
            }

            // The loading mutex is released only after all startup documents are open. Any
            // exception from ReleaseMutex, such as one thrown when the mutex is not owned, is
            // ignored.
            if (HlpMain.LoadingMutex != null)
            {
                try { HlpMain.LoadingMutex.ReleaseMutex(); }
                catch { }
            }

            this.tabEdit.Visible = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;

            // plugins init
            for (int i = 0; i < HlpMain.Plugins.Count; i++)
            {
                CPluginRecord oPlg = HlpMain.Plugins.GetPlugin(i);
                if ((oPlg.IsActive) && (oPlg.EventHandle.AppShown))
                {
                    oPlg.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.AppShown);
                }
            }

            ShowMainForm();
            WinAPI.SetFocus(this.Handle);
            HlpMain.SetEditorFocus();
        }

        private void formMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // CloseAction 0 exits. 1 minimizes without going through the documents. Any higher
            // value minimizes but still runs the document close step. For 2: exit false, minimize
            // true, save true, then CloseDoc(-2) runs and closing is cancelled.
            bool bExitApp = (Settings.General.CloseAction == 0);
            bool bMinApp = (Settings.General.CloseAction > 0);
            bool bSaveDocs = !(Settings.General.CloseAction == 1);

            // privExitApp set
            if (privExitApp) { bExitApp = true; }

            if (Control.ModifierKeys == Keys.Control) { bExitApp = !bExitApp; }
            // Closes not started by the user, such as a Windows shutdown, always exit and handle
            // the documents.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                bExitApp = true;
                bMinApp = false;
                bSaveDocs = true;
            }
            // These two lines keep the flags consistent: exiting always handles documents, and not
            // exiting always minimizes.
            if (bExitApp) { bSaveDocs = true; }
            if (!bExitApp) { bMinApp = true; }

            // Warn if multi files are open
            if ((bSaveDocs) && (this.tabEdit.TabCount > 1) && (Settings.General.WarnCloseMultiDoc))
            {
                if (MessageBox.Show(Lng.Str("Main.MsgCloseOpenFilesText", "Es sind noch {0} Dokumente geöffnet.\\wSoll PlainEdit.NET jetzt geschlossen werden?", this.tabEdit.TabCount.ToString()),
                    Lng.Str("Main.MsgCloseOpenFilesTitle", "PlainEdit.NET beenden"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                if (bExitApp)
                {
                    // The session is saved before the documents are closed, so it records the tabs
                    // that are still open.
                    HlpMain.SaveSession(ref Settings.General.LastSession);
                }
                if (bSaveDocs)
                {
                    // If CloseDoc reports false, closing is cancelled. The finally block still
                    // restores the cursor.
                    if (!(HlpMain.CloseDoc(-2))) { e.Cancel = true; return; }
                }

                // save states to Settings
                if (bExitApp)
                {
                    // UI state is written back only on a real exit. When the window is just
                    // minimized, Settings is left as it is.
                    Settings.General.ToolBarVisible = this.mnuViewShowToolBar.Checked;
                    Settings.General.StatusBarVisible = this.mnuViewShowStatusBar.Checked;
                    Settings.General.SideBarVisible = !(this.scVertical.Panel1Collapsed);
                    Settings.General.SideBarWidth = this.scVertical.SplitterDistance;
                    Settings.General.SideBarLastTag = GetActiveSidebarTagName();
                    Settings.General.BottomBarVisible = !(this.scHorizontal.Panel2Collapsed);
                    Settings.Editor.ReplaceHtmlSpChars = this.mnuFormatReplaceHtmlSpChars.Checked;
                    Settings.Editor.UseXHtmlTags = this.mnuFormatUseXHtmlTags.Checked;

                    // Each recent list is cleared and rebuilt from the combo items in their
                    // current order.
                    Settings.Search.RecentSearch.Clear();
                    if (this.cmbSearch.Items.Count > 0)
                    {
                        for (int i = 0; i < this.cmbSearch.Items.Count; i++)
                        {
                            Settings.Search.RecentSearch.Add(this.cmbSearch.Items[i].ToString());
                        }
                    }
                    Settings.Search.RecentReplace.Clear();
                    if (this.cmbReplace.Items.Count > 0)
                    {
                        for (int i = 0; i < this.cmbReplace.Items.Count; i++)
                        {
                            Settings.Search.RecentReplace.Add(this.cmbReplace.Items[i].ToString());
                        }
                    }
                    Settings.Search.RecentIncremental.Clear();
                    if (this.tbMainIncSearch.ComboBox.Items.Count > 0)
                    {
                        for (int i = 0; i < this.tbMainIncSearch.ComboBox.Items.Count; i++)
                        {
                            Settings.Search.RecentIncremental.Add(this.tbMainIncSearch.ComboBox.Items[i].ToString());
                        }
                    }
                }

                if ((bMinApp) && (!bExitApp))
                {
                    // Either hide the form behind the tray icon, or just minimize it.
                    if (Settings.General.CloseActionMinToSysTray)
                    {
                        this.notifyMain.Visible = true;
                        this.Visible = false;
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Minimized;
                    }
                }
                // Cancelling the close keeps the process running after it has been minimized.
                if (!bExitApp) { e.Cancel = true; }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void formMain_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Stops WM_DROPFILES delivery before settings are cleaned up.
            WinAPI.DragAcceptFiles(this.Handle, 0);
            Settings.Cleanup();
        }

        private void formMain_Activated(object sender, System.EventArgs e)
        {
            // Show brings the form back after a tray hide, and focus then goes to the active
            // editor.
            this.Show();
            WinAPI.SetFocus(this.Handle);
            HlpMain.SetEditorFocus();
        }

        private void formMain_Resize(object sender, System.EventArgs e)
        {
            // The minimized state is never stored, so the next start cannot restore it from this
            // handler.
            if (this.WindowState != FormWindowState.Minimized)
            {
                Settings.General.WindowState = (int)this.WindowState;
            }
        }

        private void formMain_Move(object sender, System.EventArgs e)
        {
            // Only the Normal state records position, so maximized coordinates never overwrite the
            // saved restore position. The flag also blocks writes while Load applies the saved
            // values.
            if ((!privNoPosSizeUpdate) && (this.WindowState == FormWindowState.Normal))
            {
                Settings.General.WindowTop = this.Top;
                Settings.General.WindowLeft = this.Left;
            }
        }

        private void formMain_SizeChanged(object sender, System.EventArgs e)
        {
            // As with Move, only Normal-state sizes are saved, and never while Load is applying
            // the saved bounds.
            if ((!privNoPosSizeUpdate) && (this.WindowState == FormWindowState.Normal))
            {
                Settings.General.WindowHeight = this.Height;
                Settings.General.WindowWidth = this.Width;
            }
        }

        private void formMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // CloseWithEsc: 1 closes the bottom bar, 2 closes the form, and 3 closes the
                // bottom bar if it is open, otherwise the form. Any other value makes Esc do
                // nothing here. Closing goes through FormClosing, so CloseAction still decides
                // between exit and minimize.
                switch (Settings.General.CloseWithEsc)
                {
                    case 1: CloseBottomBar(); break;
                    case 2: this.Close(); break;
                    case 3:
                        {
                            if (!this.scHorizontal.Panel2Collapsed) { CloseBottomBar(); }
                            else { this.Close(); }
                            break;
                        }
                }
            }
        }

        // File
        private void mnuFile_DropDownOpening(object sender, System.EventArgs e)
        {
            // Menu enabled states are recalculated each time the File menu opens, not kept in sync
            // as documents change.
            SciEdit oActSciEdit = HlpMain.GetActiveSciEdit();
            bool bActChanged = false;
            bool bActFileNameAvail = false;
            bool bAnyTabAvail = (this.tabEdit.TabCount > 0);
            bool bAnyTabChanged = ((HlpMain.IsAnyDocChanged()) && (bAnyTabAvail));
            if (oActSciEdit != null)
            {
                // Both flags stay false without an active editor, which disables Save, Reload and
                // Properties.
                bActChanged = ((oActSciEdit.DocInfo.IsChanged) && (bAnyTabAvail));
                bActFileNameAvail = ((oActSciEdit.DocInfo.FileName != null) && (oActSciEdit.DocInfo.FileName != ""));
            }
            this.mnuFileReOpen.Enabled = (Settings.General.RecentOpenedDocs.Count > 0);
            this.mnuFileReload.Enabled = ((bAnyTabAvail) && (bActFileNameAvail));
            this.mnuFileSave.Enabled = bActChanged;
            this.mnuFileSaveAs.Enabled = bAnyTabAvail;
            this.mnuFileSaveAll.Enabled = bAnyTabChanged;
            this.UpdateFileEncodingIcon();
            this.UpdateLineEndingIcon();
            this.mnuFileClose.Enabled = bAnyTabAvail;
            this.mnuFileCloseAll.Enabled = bAnyTabAvail;
            this.mnuFileCloseAllButCurrent.Enabled = bAnyTabAvail;
            this.mnuFileSessionSave.Enabled = bAnyTabAvail;

            this.mnuFilePrint.Enabled = bAnyTabAvail;
            // Print preview also needs valid printer settings. The single & evaluates both
            // operands.
            this.mnuFilePrintPreview.Enabled = (bAnyTabAvail & dlgPrint.PrinterSettings.IsValid);

            this.mnuFileProperties.Enabled = (bAnyTabAvail && bActFileNameAvail);
        }

        private void mnuFileNewNew_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            HlpMain.AddDoc(null, null);
            this.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void mnuFileNewDocTemplate_Click(object sender, System.EventArgs e)
        {
            formTemplates oDiag = new formTemplates();
            oDiag.pubTemplatesName = Lng.Str("Tempaltes.DocumentTemplates", "Dokumentvorlagen");
            oDiag.pubBaseTemplatePath = Settings.Config.DocumentTemplatePath;
            if (oDiag.ShowDialog() == DialogResult.OK)
            {
                // A template chosen in the dialog goes into a new empty tab.
                TabPage oTabPage = HlpMain.AddDoc(null, null);
                if (oTabPage == null) { return; }
                SciEdit oSciEdit = HlpMain.GetSciEditByTab(oTabPage);
                if (oSciEdit == null) { return; }
                if (HlpMain.InsertTemplate(oDiag.pubTemplate, true))
                {
                    // After the template is inserted, the document is marked unchanged and its
                    // undo history cleared, so it behaves like a fresh file. The changed event
                    // then refreshes the dependent UI.
                    oSciEdit.DocInfo.IsChanged = false;
                    oSciEdit.EmptyUndoBuffer();
                    this.SciEdit_ChangedEvent(oSciEdit);
                }
            }
            oDiag.Dispose();
        }

        private void mnuFileNewTemplateItem_Click(object sender, EventArgs e)
        {
            TabPage oTabPage = HlpMain.AddDoc(null, null);
            if (oTabPage == null) { return; }
            SciEdit oSciEdit = HlpMain.GetSciEditByTab(oTabPage);
            if (oSciEdit == null) { return; }
            // The menu item's Tag holds the template path set when the menu was filled in Load.
            if (HlpMain.InsertTemplate(((ToolStripMenuItem)sender).Tag.ToString(), true))
            {
                oSciEdit.DocInfo.IsChanged = false;
                oSciEdit.EmptyUndoBuffer();
                this.SciEdit_ChangedEvent(oSciEdit);
            }
            else
            {
                // If the template cannot be inserted, the new tab is disposed, so no empty
                // document is left.
                oTabPage.Dispose();
            }
        }

        private void mnuFileOpen_Click(object sender, System.EventArgs e)
        {
            string sInitPath = "";
            // The starting folder is the active file's folder if that setting is on. Otherwise, or
            // if that folder is empty, LastOpenPath is used. Either one is applied only if the
            // directory exists.
            if (Settings.General.InitDirIsCurFileDir)
            {
                SciEdit oSciEdit = HlpMain.GetActiveSciEdit();
                if (oSciEdit != null)
                {
                    sInitPath = Fnc.GetFileDir(oSciEdit.DocInfo.FileName);
                }
            }
            if (string.IsNullOrEmpty(sInitPath))
            {
                sInitPath = Settings.General.LastOpenPath;
            }
            this.dlgOpen.FileName = "";
            this.dlgOpen.RestoreDirectory = true;
            if (Directory.Exists(sInitPath)) { this.dlgOpen.InitialDirectory = sInitPath; }
            HlpMain.UpdateFileFilters();
            if (this.dlgOpen.ShowDialog() == DialogResult.OK)
            {
                this.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Every selected file is opened. LastOpenPath then comes from FileName, which is
                // the first selection.
                foreach (string f in this.dlgOpen.FileNames)
                {
                    HlpMain.AddDoc(f, null);
                }
                Settings.General.LastOpenPath = Fnc.GetFilePath(this.dlgOpen.FileName);
                this.Refresh();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void mnuFileFileFind_Click(object sender, System.EventArgs e)
        {
            formFileFind oDiag = new formFileFind();
            // Any result other than Cancel is accepted, as long as the dialog returned at least
            // one file.
            if (oDiag.ShowDialog(this) != DialogResult.Cancel)
            {
                if (oDiag.FileNames.Count > 0)
                {
                    this.Refresh();
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    foreach (string s in oDiag.FileNames)
                    {
                        HlpMain.AddDoc(s, null);
                    }
                    this.Refresh();
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    HlpMain.SetEditorFocus();
                }
            }
            oDiag.Dispose();
        }

        private void mnuFileReOpen_DropDownOpening(object sender, System.EventArgs e)
        {
            // remove all items but tow (external files and select from last open files)
            for (int i = this.mnuFileReOpen.DropDownItems.Count - 1; i > 1; i--)
            {
                this.mnuFileReOpen.DropDownItems.RemoveAt(i);
            }

            // fill menu with last open filenames
            ToolStripItem oItem;
            for (int i = 0; i < Settings.General.RecentOpenedDocs.Count; i++)
            {
                oItem = new ToolStripMenuItem();
                oItem.Text = Fnc.StrToMenuStr(Settings.General.RecentOpenedDocs[i]);
                oItem.Click += new System.EventHandler(this.mnuFileReOpenItem_Click);
                oItem.Image = ilMain.Images[0];
                // Tag stores the list index, but the click handler rebuilds the path from the item
                // Text.
                oItem.Tag = i;
                this.mnuFileReOpen.DropDownItems.Add(oItem);
            }
        }

        private void tbMainOpen_DropDownOpening(object sender, EventArgs e)
        {
            // remove all items
            for (int i = this.tbMainOpen.DropDownItems.Count - 1; i > -1; i--)
            {
                this.tbMainOpen.DropDownItems.RemoveAt(i);
            }

            // fill menu with last open filenames
            ToolStripItem oItem;
            for (int i = 0; i < Settings.General.RecentOpenedDocs.Count; i++)
            {
                oItem = new ToolStripMenuItem();
                oItem.Text = Fnc.StrToMenuStr(Settings.General.RecentOpenedDocs[i]);
                oItem.Click += new System.EventHandler(this.mnuFileReOpenItem_Click);
                oItem.Image = ilMain.Images[0];
                oItem.Tag = i;
                this.tbMainOpen.DropDownItems.Add(oItem);
            }
        }

        private void mnuFileReOpenSelect_Click(object sender, System.EventArgs e)
        {
            formReOpen oDiag = new formReOpen();
            oDiag.ShowDialog();
            oDiag.Dispose();
        }

        private void mnuFileReOpenItem_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // MenuStrToStr reverses the StrToMenuStr conversion used when the item was built.
            string sFileName = Fnc.MenuStrToStr(((ToolStripMenuItem)sender).Text);
            if (!(File.Exists(sFileName)))
            {
                // A file that no longer exists is removed from the recent list. AddDoc is still
                // called with its name afterwards.
                int idx = Settings.General.RecentOpenedDocs.IndexOf(sFileName);
                if (idx > -1) { Settings.General.RecentOpenedDocs.RemoveAt(idx); }
            }
            HlpMain.AddDoc(sFileName, null);
            this.Refresh();
            HlpMain.SetEditorFocus();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void mnuFileReload_Click(object sender, System.EventArgs e)
        {
            SciEdit oSciEdit = HlpMain.GetActiveSciEdit();
            if (oSciEdit == null) { return; }
            if (string.IsNullOrEmpty(oSciEdit.DocInfo.FileName)) { return; }
            // Unsaved changes need a Yes before they are thrown away. No or Cancel leaves the
            // document as it is.
            if (oSciEdit.DocInfo.IsChanged)
            {
                if (MessageBox.Show(Lng.Str("Main.MsgFileReloadChangedText", "Die Datei \"{0}\" wurde geändert.\\wSollen alle Änderungen verworfen und die Datei neu geladen werden?", oSciEdit.DocInfo.FileName),
                    Lng.Str("Main.MsgFileReloadTitle", "Datei neu laden"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            }

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                string sContent = "";
                SciEdit.DocumentInfo iDocInfo = new SciEdit.DocumentInfo();
                // LoadFile returns -1 when the file is not found and -2 when it cannot be read.
                // Any other value counts as success.
                int iLoadRes = HlpMain.LoadFile(oSciEdit.DocInfo.FileName, out sContent, out iDocInfo);
                switch (iLoadRes)
                {
                    case -1:
                        MessageBox.Show(Lng.Str("Main.MsgFileOpenNotFoundText", "Die Datei \"{0}\" wurde nicht gefunden.", oSciEdit.DocInfo.FileName),
                            Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    case -2:
                        MessageBox.Show(Lng.Str("Main.MsgFileOpenReadErrText", "Die Datei \"{0}\" kann nicht gelesen werden.", oSciEdit.DocInfo.FileName),
                            Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    default:
                        // A file with the default encoding is shown as single-byte, and every
                        // other encoding as UTF-8.
                        if (iDocInfo.FileEncodingOrig == SciEdit.FileEncoding.Default)
                        {
                            oSciEdit.CodePage = SciEdit.SciCodePage.SingleByte;
                        }
                        else
                        {
                            oSciEdit.CodePage = SciEdit.SciCodePage.UTF8;
                        }
                        if (sContent != null) { oSciEdit.Text = sContent; }
                        oSciEdit.DocInfo.FileEncodingOrig = iDocInfo.FileEncodingOrig;
                        // The save encoding is reset to the detected encoding, so a reload drops
                        // any save encoding chosen earlier.
                        oSciEdit.DocInfo.FileEncodingSave = iDocInfo.FileEncodingOrig;
                        // The undo history and change flag are reset after the text is replaced,
                        // so the reloaded file counts as unchanged.
                        oSciEdit.EmptyUndoBuffer();
                        oSciEdit.DocInfo.IsChanged = false;
                        this.SciEdit_ChangedEvent(oSciEdit);

                        this.CheckDocAvail();
                        break;
                }
            }
            finally
            {
                // The finally block also runs after the early returns for load errors, so the
                // cursor and focus are always restored.
                this.Refresh();
                HlpMain.SetEditorFocus();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void mnuFileSave_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // -1 is passed instead of a tab index. Save All below passes the indexes 0 to TabCount
            // - 1.
            HlpMain.SaveDoc(-1);
            HlpMain.SetEditorFocus();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void mnuFileSaveAs_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            HlpMain.SaveDocAs(-1);
            HlpMain.SetEditorFocus();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void mnuFileSaveAll_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Each tab index is passed to SaveDoc in order.
            for (int i = 0; i < this.tabEdit.TabCount; i++)
            {
                HlpMain.SaveDoc(i);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion private Auto-Events ...

    } // class formMain
} // namespace PlainEditNET
