/*
 * Builds and disposes the dialog's control tree. It has three tabs (name search, content search
 * and replace), a shared result list with open and cancel buttons, a status strip, and one context
 * menu attached to all four search and replace inputs. InitializeComponent wires each control
 * event to its handler in the partial class. It also sets the Tag values those handlers read and
 * gives the three bottom buttons DialogResult OK, Yes and Cancel. Layout is suspended during
 * construction and resumed at the end.
 */
namespace PlainEditNET
{
    partial class formFileFind
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// tcFind's SelectedIndexChanged event is hooked to tcFind_SelectedIndexChanged, which
        /// decides whether btnReplace is enabled when the Replace tab is entered.
        /// </summary>
        private System.Windows.Forms.TabControl tcFind;
        private System.Windows.Forms.TabPage tabSearch;
        /// <summary>
        /// cmbSearch and txtSearch share one location, as do cmbReplace and txtReplace, and
        /// chkMultiLine decides which input of each pair is visible. Their Tags, "S" and "R",
        /// select which regex submenu pmnuTextBoxSR offers.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TabPage tabReplace;
        private System.Windows.Forms.ComboBox cmbReplace;
        private System.Windows.Forms.Label lblReplace;
        /// <summary>
        /// txtSearch and txtReplace accept Return and Tab as text and hold up to 10240 characters,
        /// so multi-line patterns can be typed.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.Label lblFilesFound;
        /// <summary>
        /// lstFilesFound uses SelectionMode.MultiExtended, so several rows can be picked for
        /// opening or for a replace limited to the selection.
        /// </summary>
        private System.Windows.Forms.ListBox lstFilesFound;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOpenAll;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.TabPage tabFind;
        /// <summary>
        /// btnFind, btnSearch and btnReplace start with Tag "0", the idle mode their click handlers
        /// test before starting a run.
        /// </summary>
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.CheckBox chkSearchSubDirs;
        private System.Windows.Forms.ComboBox cmbFileMask;
        private System.Windows.Forms.TextBox txtDirectory;
        private System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.Label lblFileMask;
        private System.Windows.Forms.Button btnDirSel;
        private System.Windows.Forms.FolderBrowserDialog dlgFolder;
        private System.Windows.Forms.Button btnDirCurrent;
        private System.Windows.Forms.StatusStrip ssFind;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        private System.Windows.Forms.CheckBox chkMultiLine;
        private System.Windows.Forms.CheckBox chkSearchCaseSensitive;
        private System.Windows.Forms.CheckBox chkSearchRegEx;
        private System.Windows.Forms.CheckBox chkSearchWholeWords;
        private System.Windows.Forms.CheckBox chkSearchIgnoreBinary;
        private System.Windows.Forms.CheckBox chkReplaceSelected;
        private System.Windows.Forms.CheckBox chkReplaceEscape;
        private System.Windows.Forms.ToolTip ttFileFind;
        private System.Windows.Forms.ContextMenuStrip pmnuTextBoxSR;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxCut;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxCopy;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxPaste;
        private System.Windows.Forms.ToolStripSeparator pmnuTextBoxSRLineSR;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearch;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchPoint;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchMask;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchAsterisk;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchPlus;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchBrack;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef;
        /// <summary>
        /// The nine reference items of each submenu carry Tags "1" to "9", which the shared click
        /// handler places after a backslash.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef1;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef2;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef3;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef4;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef5;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef6;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef7;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef8;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchRef9;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchWordS;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchLineS;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchLineE;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchSqBrack;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchSqBrackNot;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace1;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace2;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace3;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace4;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace5;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace6;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace7;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace8;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxReplace9;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSearchWordE;
        private System.Windows.Forms.ToolStripMenuItem pmnuTextBoxSelAll;

        
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent, which holds the context menu
            // and the tooltip, before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcFind = new System.Windows.Forms.TabControl();
            this.tabFind = new System.Windows.Forms.TabPage();
            this.btnDirCurrent = new System.Windows.Forms.Button();
            this.btnDirSel = new System.Windows.Forms.Button();
            this.btnFind = new System.Windows.Forms.Button();
            this.chkSearchSubDirs = new System.Windows.Forms.CheckBox();
            this.cmbFileMask = new System.Windows.Forms.ComboBox();
            this.txtDirectory = new System.Windows.Forms.TextBox();
            this.lblDirectory = new System.Windows.Forms.Label();
            this.lblFileMask = new System.Windows.Forms.Label();
            this.tabSearch = new System.Windows.Forms.TabPage();
            this.chkSearchIgnoreBinary = new System.Windows.Forms.CheckBox();
            this.chkSearchRegEx = new System.Windows.Forms.CheckBox();
            this.chkSearchWholeWords = new System.Windows.Forms.CheckBox();
            this.chkSearchCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkMultiLine = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.pmnuTextBoxSR = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmnuTextBoxCut = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSRLineSR = new System.Windows.Forms.ToolStripSeparator();
            this.pmnuTextBoxSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchMask = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchAsterisk = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchBrack = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef5 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef6 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef7 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef8 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchRef9 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchWordS = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchWordE = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchLineS = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchLineE = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchSqBrack = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxSearchSqBrackNot = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace5 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace6 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace7 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace8 = new System.Windows.Forms.ToolStripMenuItem();
            this.pmnuTextBoxReplace9 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.tabReplace = new System.Windows.Forms.TabPage();
            this.chkReplaceSelected = new System.Windows.Forms.CheckBox();
            this.chkReplaceEscape = new System.Windows.Forms.CheckBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.cmbReplace = new System.Windows.Forms.ComboBox();
            this.lblReplace = new System.Windows.Forms.Label();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.lblFilesFound = new System.Windows.Forms.Label();
            this.lstFilesFound = new System.Windows.Forms.ListBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOpenAll = new System.Windows.Forms.Button();
            this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.ssFind = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.ttFileFind = new System.Windows.Forms.ToolTip(this.components);
            this.tcFind.SuspendLayout();
            this.tabFind.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.pmnuTextBoxSR.SuspendLayout();
            this.tabReplace.SuspendLayout();
            this.ssFind.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcFind
            // 
            this.tcFind.Controls.Add(this.tabFind);
            this.tcFind.Controls.Add(this.tabSearch);
            this.tcFind.Controls.Add(this.tabReplace);
            this.tcFind.Location = new System.Drawing.Point(9, 9);
            this.tcFind.Name = "tcFind";
            this.tcFind.SelectedIndex = 0;
            this.tcFind.Size = new System.Drawing.Size(591, 156);
            this.tcFind.TabIndex = 1;
            this.tcFind.SelectedIndexChanged += new System.EventHandler(this.tcFind_SelectedIndexChanged);
            // 
            // tabFind
            // 
            this.tabFind.Controls.Add(this.btnDirCurrent);
            this.tabFind.Controls.Add(this.btnDirSel);
            this.tabFind.Controls.Add(this.btnFind);
            this.tabFind.Controls.Add(this.chkSearchSubDirs);
            this.tabFind.Controls.Add(this.cmbFileMask);
            this.tabFind.Controls.Add(this.txtDirectory);
            this.tabFind.Controls.Add(this.lblDirectory);
            this.tabFind.Controls.Add(this.lblFileMask);
            this.tabFind.Location = new System.Drawing.Point(4, 22);
            this.tabFind.Name = "tabFind";
            this.tabFind.Padding = new System.Windows.Forms.Padding(3);
            this.tabFind.Size = new System.Drawing.Size(583, 130);
            this.tabFind.TabIndex = 0;
            this.tabFind.Text = "Dateien suchen";
            this.tabFind.UseVisualStyleBackColor = true;
            // 
            // btnDirCurrent
            // 
            this.btnDirCurrent.Image = global::PlainEditNET.Properties.Resources.FolderOpened;
            this.btnDirCurrent.Location = new System.Drawing.Point(546, 32);
            this.btnDirCurrent.Name = "btnDirCurrent";
            this.btnDirCurrent.Size = new System.Drawing.Size(27, 23);
            this.btnDirCurrent.TabIndex = 12;
            this.btnDirCurrent.UseVisualStyleBackColor = true;
            this.btnDirCurrent.Click += new System.EventHandler(this.btnDirCurrent_Click);
            // 
            // btnDirSel
            // 
            this.btnDirSel.Image = global::PlainEditNET.Properties.Resources.FolderSel;
            this.btnDirSel.Location = new System.Drawing.Point(519, 32);
            this.btnDirSel.Name = "btnDirSel";
            this.btnDirSel.Size = new System.Drawing.Size(27, 23);
            this.btnDirSel.TabIndex = 11;
            this.btnDirSel.UseVisualStyleBackColor = true;
            this.btnDirSel.Click += new System.EventHandler(this.btnDirSel_Click);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(453, 96);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(120, 24);
            this.btnFind.TabIndex = 10;
            this.btnFind.Tag = "0";
            this.btnFind.Text = "Suchen";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // chkSearchSubDirs
            // 
            this.chkSearchSubDirs.AutoSize = true;
            this.chkSearchSubDirs.Location = new System.Drawing.Point(9, 60);
            this.chkSearchSubDirs.Name = "chkSearchSubDirs";
            this.chkSearchSubDirs.Size = new System.Drawing.Size(177, 17);
            this.chkSearchSubDirs.TabIndex = 9;
            this.chkSearchSubDirs.Text = "Unterverzeichnisse einbeziehen";
            this.chkSearchSubDirs.UseVisualStyleBackColor = true;
            // 
            // cmbFileMask
            // 
            this.cmbFileMask.FormattingEnabled = true;
            this.cmbFileMask.Location = new System.Drawing.Point(132, 9);
            this.cmbFileMask.Name = "cmbFileMask";
            this.cmbFileMask.Size = new System.Drawing.Size(441, 21);
            this.cmbFileMask.TabIndex = 8;
            this.cmbFileMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFileMask_KeyPress);
            // 
            // txtDirectory
            // 
            this.txtDirectory.AllowDrop = true;
            this.txtDirectory.Location = new System.Drawing.Point(132, 33);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(384, 21);
            this.txtDirectory.TabIndex = 7;
            this.txtDirectory.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtDirectory_DragDrop);
            this.txtDirectory.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtDirectory_DragEnter);
            this.txtDirectory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDirectory_KeyPress);
            // 
            // lblDirectory
            // 
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(9, 36);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(64, 13);
            this.lblDirectory.TabIndex = 6;
            this.lblDirectory.Text = "Verzeichnis:";
            // 
            // lblFileMask
            // 
            this.lblFileMask.AutoSize = true;
            this.lblFileMask.Location = new System.Drawing.Point(9, 12);
            this.lblFileMask.Name = "lblFileMask";
            this.lblFileMask.Size = new System.Drawing.Size(102, 13);
            this.lblFileMask.TabIndex = 5;
            this.lblFileMask.Text = "Dateiname / Maske:";
            // 
            // tabSearch
            // 
            this.tabSearch.Controls.Add(this.chkSearchIgnoreBinary);
            this.tabSearch.Controls.Add(this.chkSearchRegEx);
            this.tabSearch.Controls.Add(this.chkSearchWholeWords);
            this.tabSearch.Controls.Add(this.chkSearchCaseSensitive);
            this.tabSearch.Controls.Add(this.chkMultiLine);
            this.tabSearch.Controls.Add(this.btnSearch);
            this.tabSearch.Controls.Add(this.cmbSearch);
            this.tabSearch.Controls.Add(this.lblSearch);
            this.tabSearch.Controls.Add(this.txtSearch);
            this.tabSearch.Location = new System.Drawing.Point(4, 22);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearch.Size = new System.Drawing.Size(583, 130);
            this.tabSearch.TabIndex = 1;
            this.tabSearch.Text = "Suchen in Dateien";
            this.tabSearch.UseVisualStyleBackColor = true;
            // 
            // chkSearchIgnoreBinary
            // 
            this.chkSearchIgnoreBinary.AutoSize = true;
            this.chkSearchIgnoreBinary.Location = new System.Drawing.Point(9, 99);
            this.chkSearchIgnoreBinary.Name = "chkSearchIgnoreBinary";
            this.chkSearchIgnoreBinary.Size = new System.Drawing.Size(134, 17);
            this.chkSearchIgnoreBinary.TabIndex = 12;
            this.chkSearchIgnoreBinary.Text = "Binärdateien ignorieren";
            this.chkSearchIgnoreBinary.UseVisualStyleBackColor = true;
            // 
            // chkSearchRegEx
            // 
            this.chkSearchRegEx.AutoSize = true;
            this.chkSearchRegEx.Location = new System.Drawing.Point(294, 75);
            this.chkSearchRegEx.Name = "chkSearchRegEx";
            this.chkSearchRegEx.Size = new System.Drawing.Size(179, 17);
            this.chkSearchRegEx.TabIndex = 11;
            this.chkSearchRegEx.Text = "Reguläre Ausdrücke verwenden";
            this.chkSearchRegEx.UseVisualStyleBackColor = true;
            this.chkSearchRegEx.CheckedChanged += new System.EventHandler(this.chkSearchRegExp_CheckedChanged);
            // 
            // chkSearchWholeWords
            // 
            this.chkSearchWholeWords.AutoSize = true;
            this.chkSearchWholeWords.Location = new System.Drawing.Point(294, 60);
            this.chkSearchWholeWords.Name = "chkSearchWholeWords";
            this.chkSearchWholeWords.Size = new System.Drawing.Size(189, 17);
            this.chkSearchWholeWords.TabIndex = 10;
            this.chkSearchWholeWords.Text = "Nur ganze Wörter suchen (RegEx)";
            this.chkSearchWholeWords.UseVisualStyleBackColor = true;
            this.chkSearchWholeWords.CheckedChanged += new System.EventHandler(this.chkSearchWholeWords_CheckedChanged);
            // 
            // chkSearchCaseSensitive
            // 
            this.chkSearchCaseSensitive.AutoSize = true;
            this.chkSearchCaseSensitive.Location = new System.Drawing.Point(9, 75);
            this.chkSearchCaseSensitive.Name = "chkSearchCaseSensitive";
            this.chkSearchCaseSensitive.Size = new System.Drawing.Size(180, 17);
            this.chkSearchCaseSensitive.TabIndex = 9;
            this.chkSearchCaseSensitive.Text = "Groß-/Kleinschreibung beachten";
            this.chkSearchCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkMultiLine
            // 
            this.chkMultiLine.AutoSize = true;
            this.chkMultiLine.Location = new System.Drawing.Point(9, 60);
            this.chkMultiLine.Name = "chkMultiLine";
            this.chkMultiLine.Size = new System.Drawing.Size(189, 17);
            this.chkMultiLine.TabIndex = 8;
            this.chkMultiLine.Text = "Mehrzeiliges Suchen und Ersetzen";
            this.chkMultiLine.UseVisualStyleBackColor = true;
            this.chkMultiLine.CheckedChanged += new System.EventHandler(this.chkMultiLine_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(453, 96);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 24);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Tag = "0";
            this.btnSearch.Text = "Suchen";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.ContextMenuStrip = this.pmnuTextBoxSR;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(126, 9);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(447, 21);
            this.cmbSearch.TabIndex = 5;
            this.cmbSearch.Tag = "S";
            this.cmbSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSearch_KeyPress);
            // 
            // pmnuTextBoxSR
            // 
            this.pmnuTextBoxSR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuTextBoxCut,
            this.pmnuTextBoxCopy,
            this.pmnuTextBoxPaste,
            this.pmnuTextBoxSelAll,
            this.pmnuTextBoxSRLineSR,
            this.pmnuTextBoxSearch,
            this.pmnuTextBoxReplace});
            this.pmnuTextBoxSR.Name = "pmnuTextBox";
            this.pmnuTextBoxSR.Size = new System.Drawing.Size(200, 142);
            this.pmnuTextBoxSR.Opening += new System.ComponentModel.CancelEventHandler(this.pmnuTextBoxSR_Opening);
            // 
            // pmnuTextBoxCut
            // 
            this.pmnuTextBoxCut.Image = global::PlainEditNET.Properties.Resources.Cut;
            this.pmnuTextBoxCut.Name = "pmnuTextBoxCut";
            this.pmnuTextBoxCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.pmnuTextBoxCut.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxCut.Text = "Ausschneiden";
            this.pmnuTextBoxCut.Click += new System.EventHandler(this.pmnuTextBoxCut_Click);
            // 
            // pmnuTextBoxCopy
            // 
            this.pmnuTextBoxCopy.Image = global::PlainEditNET.Properties.Resources.Copy;
            this.pmnuTextBoxCopy.Name = "pmnuTextBoxCopy";
            this.pmnuTextBoxCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.pmnuTextBoxCopy.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxCopy.Text = "Kopieren";
            this.pmnuTextBoxCopy.Click += new System.EventHandler(this.pmnuTextBoxCopy_Click);
            // 
            // pmnuTextBoxPaste
            // 
            this.pmnuTextBoxPaste.Image = global::PlainEditNET.Properties.Resources.Paste;
            this.pmnuTextBoxPaste.Name = "pmnuTextBoxPaste";
            this.pmnuTextBoxPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pmnuTextBoxPaste.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxPaste.Text = "Einfügen";
            this.pmnuTextBoxPaste.Click += new System.EventHandler(this.pmnuTextBoxPaste_Click);
            // 
            // pmnuTextBoxSelAll
            // 
            this.pmnuTextBoxSelAll.Image = global::PlainEditNET.Properties.Resources.SelAll;
            this.pmnuTextBoxSelAll.Name = "pmnuTextBoxSelAll";
            this.pmnuTextBoxSelAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.pmnuTextBoxSelAll.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxSelAll.Text = "Alles markieren";
            this.pmnuTextBoxSelAll.Click += new System.EventHandler(this.pmnuTextBoxSelAll_Click);
            // 
            // pmnuTextBoxSRLineSR
            // 
            this.pmnuTextBoxSRLineSR.Name = "pmnuTextBoxSRLineSR";
            this.pmnuTextBoxSRLineSR.Size = new System.Drawing.Size(196, 6);
            // 
            // pmnuTextBoxSearch
            // 
            this.pmnuTextBoxSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuTextBoxSearchPoint,
            this.pmnuTextBoxSearchMask,
            this.pmnuTextBoxSearchAsterisk,
            this.pmnuTextBoxSearchPlus,
            this.pmnuTextBoxSearchBrack,
            this.pmnuTextBoxSearchRef,
            this.pmnuTextBoxSearchWordS,
            this.pmnuTextBoxSearchWordE,
            this.pmnuTextBoxSearchLineS,
            this.pmnuTextBoxSearchLineE,
            this.pmnuTextBoxSearchSqBrack,
            this.pmnuTextBoxSearchSqBrackNot});
            this.pmnuTextBoxSearch.Name = "pmnuTextBoxSearch";
            this.pmnuTextBoxSearch.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxSearch.Text = "Suchen (RegEx)";
            // 
            // pmnuTextBoxSearchPoint
            // 
            this.pmnuTextBoxSearchPoint.Name = "pmnuTextBoxSearchPoint";
            this.pmnuTextBoxSearchPoint.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchPoint.Text = "Beliebiges Zeichen .";
            this.pmnuTextBoxSearchPoint.Click += new System.EventHandler(this.pmnuTextBoxSearchPoint_Click);
            // 
            // pmnuTextBoxSearchMask
            // 
            this.pmnuTextBoxSearchMask.Name = "pmnuTextBoxSearchMask";
            this.pmnuTextBoxSearchMask.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchMask.Text = "Sonderzeichen maskieren \\...";
            this.pmnuTextBoxSearchMask.Click += new System.EventHandler(this.pmnuTextBoxSearchMask_Click);
            // 
            // pmnuTextBoxSearchAsterisk
            // 
            this.pmnuTextBoxSearchAsterisk.Name = "pmnuTextBoxSearchAsterisk";
            this.pmnuTextBoxSearchAsterisk.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchAsterisk.Text = "Zeichen nicht oder beliebig oft wiederholen ...*?";
            this.pmnuTextBoxSearchAsterisk.Click += new System.EventHandler(this.pmnuTextBoxSearchAsterisk_Click);
            // 
            // pmnuTextBoxSearchPlus
            // 
            this.pmnuTextBoxSearchPlus.Name = "pmnuTextBoxSearchPlus";
            this.pmnuTextBoxSearchPlus.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchPlus.Text = "Zeichen mindestens ein Mal wiederholen ...+?";
            this.pmnuTextBoxSearchPlus.Click += new System.EventHandler(this.pmnuTextBoxSearchPlus_Click);
            // 
            // pmnuTextBoxSearchBrack
            // 
            this.pmnuTextBoxSearchBrack.Name = "pmnuTextBoxSearchBrack";
            this.pmnuTextBoxSearchBrack.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchBrack.Text = "Klammerausdruck (...)";
            this.pmnuTextBoxSearchBrack.Click += new System.EventHandler(this.pmnuTextBoxSearchBrack_Click);
            // 
            // pmnuTextBoxSearchRef
            // 
            this.pmnuTextBoxSearchRef.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuTextBoxSearchRef1,
            this.pmnuTextBoxSearchRef2,
            this.pmnuTextBoxSearchRef3,
            this.pmnuTextBoxSearchRef4,
            this.pmnuTextBoxSearchRef5,
            this.pmnuTextBoxSearchRef6,
            this.pmnuTextBoxSearchRef7,
            this.pmnuTextBoxSearchRef8,
            this.pmnuTextBoxSearchRef9});
            this.pmnuTextBoxSearchRef.Name = "pmnuTextBoxSearchRef";
            this.pmnuTextBoxSearchRef.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchRef.Text = "Klammerausdruck referenzieren";
            // 
            // pmnuTextBoxSearchRef1
            // 
            this.pmnuTextBoxSearchRef1.Name = "pmnuTextBoxSearchRef1";
            this.pmnuTextBoxSearchRef1.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef1.Tag = "1";
            this.pmnuTextBoxSearchRef1.Text = "1. Klammerausdruck";
            this.pmnuTextBoxSearchRef1.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef2
            // 
            this.pmnuTextBoxSearchRef2.Name = "pmnuTextBoxSearchRef2";
            this.pmnuTextBoxSearchRef2.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef2.Tag = "2";
            this.pmnuTextBoxSearchRef2.Text = "2. Klammerausdruck";
            this.pmnuTextBoxSearchRef2.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef3
            // 
            this.pmnuTextBoxSearchRef3.Name = "pmnuTextBoxSearchRef3";
            this.pmnuTextBoxSearchRef3.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef3.Tag = "3";
            this.pmnuTextBoxSearchRef3.Text = "3. Klammerausdruck";
            this.pmnuTextBoxSearchRef3.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef4
            // 
            this.pmnuTextBoxSearchRef4.Name = "pmnuTextBoxSearchRef4";
            this.pmnuTextBoxSearchRef4.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef4.Tag = "4";
            this.pmnuTextBoxSearchRef4.Text = "4. Klammerausdruck";
            this.pmnuTextBoxSearchRef4.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef5
            // 
            this.pmnuTextBoxSearchRef5.Name = "pmnuTextBoxSearchRef5";
            this.pmnuTextBoxSearchRef5.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef5.Tag = "5";
            this.pmnuTextBoxSearchRef5.Text = "5. Klammerausdruck";
            this.pmnuTextBoxSearchRef5.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef6
            // 
            this.pmnuTextBoxSearchRef6.Name = "pmnuTextBoxSearchRef6";
            this.pmnuTextBoxSearchRef6.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef6.Tag = "6";
            this.pmnuTextBoxSearchRef6.Text = "6. Klammerausdruck";
            this.pmnuTextBoxSearchRef6.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef7
            // 
            this.pmnuTextBoxSearchRef7.Name = "pmnuTextBoxSearchRef7";
            this.pmnuTextBoxSearchRef7.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef7.Tag = "7";
            this.pmnuTextBoxSearchRef7.Text = "7. Klammerausdruck";
            this.pmnuTextBoxSearchRef7.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef8
            // 
            this.pmnuTextBoxSearchRef8.Name = "pmnuTextBoxSearchRef8";
            this.pmnuTextBoxSearchRef8.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef8.Tag = "8";
            this.pmnuTextBoxSearchRef8.Text = "8. Klammerausdruck";
            this.pmnuTextBoxSearchRef8.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchRef9
            // 
            this.pmnuTextBoxSearchRef9.Name = "pmnuTextBoxSearchRef9";
            this.pmnuTextBoxSearchRef9.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxSearchRef9.Tag = "9";
            this.pmnuTextBoxSearchRef9.Text = "9. Klammerausdruck";
            this.pmnuTextBoxSearchRef9.Click += new System.EventHandler(this.pmnuTextBoxSearchRefItem_Click);
            // 
            // pmnuTextBoxSearchWordS
            // 
            this.pmnuTextBoxSearchWordS.Name = "pmnuTextBoxSearchWordS";
            this.pmnuTextBoxSearchWordS.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchWordS.Text = "Beginn eines Wortes \\b...";
            this.pmnuTextBoxSearchWordS.Click += new System.EventHandler(this.pmnuTextBoxSearchWordS_Click);
            // 
            // pmnuTextBoxSearchWordE
            // 
            this.pmnuTextBoxSearchWordE.Name = "pmnuTextBoxSearchWordE";
            this.pmnuTextBoxSearchWordE.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchWordE.Text = "Ende eines Wortes ...\\b";
            this.pmnuTextBoxSearchWordE.Click += new System.EventHandler(this.pmnuTextBoxSearchWordE_Click);
            // 
            // pmnuTextBoxSearchLineS
            // 
            this.pmnuTextBoxSearchLineS.Name = "pmnuTextBoxSearchLineS";
            this.pmnuTextBoxSearchLineS.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchLineS.Text = "Beginn einer Zeile ^...";
            this.pmnuTextBoxSearchLineS.Click += new System.EventHandler(this.pmnuTextBoxSearchLineS_Click);
            // 
            // pmnuTextBoxSearchLineE
            // 
            this.pmnuTextBoxSearchLineE.Name = "pmnuTextBoxSearchLineE";
            this.pmnuTextBoxSearchLineE.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchLineE.Text = "Ende einer Zeile ...$";
            this.pmnuTextBoxSearchLineE.Click += new System.EventHandler(this.pmnuTextBoxSearchLineE_Click);
            // 
            // pmnuTextBoxSearchSqBrack
            // 
            this.pmnuTextBoxSearchSqBrack.Name = "pmnuTextBoxSearchSqBrack";
            this.pmnuTextBoxSearchSqBrack.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchSqBrack.Text = "Mehrere mögliche Zeichen [...]";
            this.pmnuTextBoxSearchSqBrack.Click += new System.EventHandler(this.pmnuTextBoxSearchSqBrack_Click);
            // 
            // pmnuTextBoxSearchSqBrackNot
            // 
            this.pmnuTextBoxSearchSqBrackNot.Name = "pmnuTextBoxSearchSqBrackNot";
            this.pmnuTextBoxSearchSqBrackNot.Size = new System.Drawing.Size(316, 22);
            this.pmnuTextBoxSearchSqBrackNot.Text = "Mehrere mögliche Zeichen negieren [^...]";
            this.pmnuTextBoxSearchSqBrackNot.Click += new System.EventHandler(this.pmnuTextBoxSearchSqBrackNot_Click);
            // 
            // pmnuTextBoxReplace
            // 
            this.pmnuTextBoxReplace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pmnuTextBoxReplace1,
            this.pmnuTextBoxReplace2,
            this.pmnuTextBoxReplace3,
            this.pmnuTextBoxReplace4,
            this.pmnuTextBoxReplace5,
            this.pmnuTextBoxReplace6,
            this.pmnuTextBoxReplace7,
            this.pmnuTextBoxReplace8,
            this.pmnuTextBoxReplace9});
            this.pmnuTextBoxReplace.Name = "pmnuTextBoxReplace";
            this.pmnuTextBoxReplace.Size = new System.Drawing.Size(199, 22);
            this.pmnuTextBoxReplace.Text = "Ersetzen (RegEx)";
            // 
            // pmnuTextBoxReplace1
            // 
            this.pmnuTextBoxReplace1.Name = "pmnuTextBoxReplace1";
            this.pmnuTextBoxReplace1.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace1.Tag = "1";
            this.pmnuTextBoxReplace1.Text = "1. Klammerausdruck";
            this.pmnuTextBoxReplace1.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace2
            // 
            this.pmnuTextBoxReplace2.Name = "pmnuTextBoxReplace2";
            this.pmnuTextBoxReplace2.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace2.Tag = "2";
            this.pmnuTextBoxReplace2.Text = "2. Klammerausdruck";
            this.pmnuTextBoxReplace2.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace3
            // 
            this.pmnuTextBoxReplace3.Name = "pmnuTextBoxReplace3";
            this.pmnuTextBoxReplace3.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace3.Tag = "3";
            this.pmnuTextBoxReplace3.Text = "3. Klammerausdruck";
            this.pmnuTextBoxReplace3.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace4
            // 
            this.pmnuTextBoxReplace4.Name = "pmnuTextBoxReplace4";
            this.pmnuTextBoxReplace4.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace4.Tag = "4";
            this.pmnuTextBoxReplace4.Text = "4. Klammerausdruck";
            this.pmnuTextBoxReplace4.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace5
            // 
            this.pmnuTextBoxReplace5.Name = "pmnuTextBoxReplace5";
            this.pmnuTextBoxReplace5.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace5.Tag = "5";
            this.pmnuTextBoxReplace5.Text = "5. Klammerausdruck";
            this.pmnuTextBoxReplace5.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace6
            // 
            this.pmnuTextBoxReplace6.Name = "pmnuTextBoxReplace6";
            this.pmnuTextBoxReplace6.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace6.Tag = "6";
            this.pmnuTextBoxReplace6.Text = "6. Klammerausdruck";
            this.pmnuTextBoxReplace6.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace7
            // 
            this.pmnuTextBoxReplace7.Name = "pmnuTextBoxReplace7";
            this.pmnuTextBoxReplace7.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace7.Tag = "7";
            this.pmnuTextBoxReplace7.Text = "7. Klammerausdruck";
            this.pmnuTextBoxReplace7.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace8
            // 
            this.pmnuTextBoxReplace8.Name = "pmnuTextBoxReplace8";
            this.pmnuTextBoxReplace8.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace8.Tag = "8";
            this.pmnuTextBoxReplace8.Text = "8. Klammerausdruck";
            this.pmnuTextBoxReplace8.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // pmnuTextBoxReplace9
            // 
            this.pmnuTextBoxReplace9.Name = "pmnuTextBoxReplace9";
            this.pmnuTextBoxReplace9.Size = new System.Drawing.Size(181, 22);
            this.pmnuTextBoxReplace9.Tag = "9";
            this.pmnuTextBoxReplace9.Text = "9. Klammerausdruck";
            this.pmnuTextBoxReplace9.Click += new System.EventHandler(this.pmnuTextBoxReplaceItem_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(9, 12);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(72, 13);
            this.lblSearch.TabIndex = 4;
            this.lblSearch.Text = "Suchen nach:";
            // 
            // txtSearch
            // 
            this.txtSearch.AcceptsReturn = true;
            this.txtSearch.AcceptsTab = true;
            this.txtSearch.ContextMenuStrip = this.pmnuTextBoxSR;
            this.txtSearch.Location = new System.Drawing.Point(126, 9);
            this.txtSearch.MaxLength = 10240;
            this.txtSearch.Multiline = true;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSearch.Size = new System.Drawing.Size(447, 45);
            this.txtSearch.TabIndex = 6;
            this.txtSearch.Tag = "S";
            // 
            // tabReplace
            // 
            this.tabReplace.Controls.Add(this.chkReplaceSelected);
            this.tabReplace.Controls.Add(this.chkReplaceEscape);
            this.tabReplace.Controls.Add(this.btnReplace);
            this.tabReplace.Controls.Add(this.cmbReplace);
            this.tabReplace.Controls.Add(this.lblReplace);
            this.tabReplace.Controls.Add(this.txtReplace);
            this.tabReplace.Location = new System.Drawing.Point(4, 22);
            this.tabReplace.Name = "tabReplace";
            this.tabReplace.Padding = new System.Windows.Forms.Padding(3);
            this.tabReplace.Size = new System.Drawing.Size(583, 130);
            this.tabReplace.TabIndex = 2;
            this.tabReplace.Text = "Ersetzen in Dateien";
            this.tabReplace.UseVisualStyleBackColor = true;
            // 
            // chkReplaceSelected
            // 
            this.chkReplaceSelected.AutoSize = true;
            this.chkReplaceSelected.Location = new System.Drawing.Point(126, 78);
            this.chkReplaceSelected.Name = "chkReplaceSelected";
            this.chkReplaceSelected.Size = new System.Drawing.Size(206, 17);
            this.chkReplaceSelected.TabIndex = 11;
            this.chkReplaceSelected.Text = "Nur in ausgewählten Dateien ersetzen";
            this.chkReplaceSelected.UseVisualStyleBackColor = true;
            // 
            // chkReplaceEscape
            // 
            this.chkReplaceEscape.AutoSize = true;
            this.chkReplaceEscape.Location = new System.Drawing.Point(126, 60);
            this.chkReplaceEscape.Name = "chkReplaceEscape";
            this.chkReplaceEscape.Size = new System.Drawing.Size(205, 17);
            this.chkReplaceEscape.TabIndex = 10;
            this.chkReplaceEscape.Text = "Ersetzen mit Escape-Zeichen (RegEx)";
            this.chkReplaceEscape.UseVisualStyleBackColor = true;
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(453, 96);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(120, 24);
            this.btnReplace.TabIndex = 9;
            this.btnReplace.Tag = "0";
            this.btnReplace.Text = "Ersetzen";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // cmbReplace
            // 
            this.cmbReplace.ContextMenuStrip = this.pmnuTextBoxSR;
            this.cmbReplace.FormattingEnabled = true;
            this.cmbReplace.Location = new System.Drawing.Point(126, 9);
            this.cmbReplace.Name = "cmbReplace";
            this.cmbReplace.Size = new System.Drawing.Size(447, 21);
            this.cmbReplace.TabIndex = 7;
            this.cmbReplace.Tag = "R";
            // 
            // lblReplace
            // 
            this.lblReplace.AutoSize = true;
            this.lblReplace.Location = new System.Drawing.Point(9, 12);
            this.lblReplace.Name = "lblReplace";
            this.lblReplace.Size = new System.Drawing.Size(70, 13);
            this.lblReplace.TabIndex = 6;
            this.lblReplace.Text = "Ersetzen mit:";
            // 
            // txtReplace
            // 
            this.txtReplace.AcceptsReturn = true;
            this.txtReplace.AcceptsTab = true;
            this.txtReplace.ContextMenuStrip = this.pmnuTextBoxSR;
            this.txtReplace.Location = new System.Drawing.Point(126, 9);
            this.txtReplace.MaxLength = 10240;
            this.txtReplace.Multiline = true;
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtReplace.Size = new System.Drawing.Size(447, 45);
            this.txtReplace.TabIndex = 8;
            this.txtReplace.Tag = "R";
            // 
            // lblFilesFound
            // 
            this.lblFilesFound.AutoSize = true;
            this.lblFilesFound.Location = new System.Drawing.Point(9, 174);
            this.lblFilesFound.Name = "lblFilesFound";
            this.lblFilesFound.Size = new System.Drawing.Size(104, 13);
            this.lblFilesFound.TabIndex = 2;
            this.lblFilesFound.Text = "Gefundene Dateien:";
            // 
            // lstFilesFound
            // 
            this.lstFilesFound.FormattingEnabled = true;
            this.lstFilesFound.HorizontalScrollbar = true;
            this.lstFilesFound.Location = new System.Drawing.Point(9, 189);
            this.lstFilesFound.Name = "lstFilesFound";
            this.lstFilesFound.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFilesFound.Size = new System.Drawing.Size(591, 238);
            this.lstFilesFound.TabIndex = 3;
            // 
            // btnOpen
            // 
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOpen.Location = new System.Drawing.Point(234, 435);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 24);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "Öffnen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(480, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOpenAll
            // 
            this.btnOpenAll.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOpenAll.Location = new System.Drawing.Point(357, 435);
            this.btnOpenAll.Name = "btnOpenAll";
            this.btnOpenAll.Size = new System.Drawing.Size(120, 24);
            this.btnOpenAll.TabIndex = 5;
            this.btnOpenAll.Text = "Alle öffnen";
            this.btnOpenAll.UseVisualStyleBackColor = true;
            this.btnOpenAll.Click += new System.EventHandler(this.btnOpenAll_Click);
            // 
            // ssFind
            // 
            this.ssFind.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslMessage});
            this.ssFind.Location = new System.Drawing.Point(0, 469);
            this.ssFind.Name = "ssFind";
            this.ssFind.Size = new System.Drawing.Size(610, 22);
            this.ssFind.SizingGrip = false;
            this.ssFind.TabIndex = 7;
            // 
            // tsslStatus
            // 
            this.tsslStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(106, 17);
            this.tsslStatus.Text = "0 Dateien gefunden";
            // 
            // tsslMessage
            // 
            this.tsslMessage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new System.Drawing.Size(489, 17);
            this.tsslMessage.Spring = true;
            this.tsslMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // formFileFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 491);
            this.Controls.Add(this.ssFind);
            this.Controls.Add(this.btnOpenAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstFilesFound);
            this.Controls.Add(this.lblFilesFound);
            this.Controls.Add(this.tcFind);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formFileFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Suchen und öffnen";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formFileFind_FormClosing);
            this.Load += new System.EventHandler(this.formFileFind_Load);
            this.tcFind.ResumeLayout(false);
            this.tabFind.ResumeLayout(false);
            this.tabFind.PerformLayout();
            this.tabSearch.ResumeLayout(false);
            this.tabSearch.PerformLayout();
            this.pmnuTextBoxSR.ResumeLayout(false);
            this.tabReplace.ResumeLayout(false);
            this.tabReplace.PerformLayout();
            this.ssFind.ResumeLayout(false);
            this.ssFind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
