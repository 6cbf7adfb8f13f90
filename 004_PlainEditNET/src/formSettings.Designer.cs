using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
    // Settings dialog for the application

    public partial class formSettings : Form
    {
        #region designer layout:

        /// <summary>
        /// Builds every page; tcOpt starts hidden, so its pages are presumably shown via pnlOpt
        /// using each panel's Tag.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(formSettings));
            tvOpt = new TreeView();
            ilSettings = new ImageList(components);
            btnCancel = new Button();
            btnOk = new Button();
            tcOpt = new TabControl();
            tabGeneral = new TabPage();
            pnlGeneral = new Panel();
            chkFileReadOnly = new CheckBox();
            chkShowAsteriskInTabs = new CheckBox();
            chkShowAsteriskInTitle = new CheckBox();
            lblCloseWithEsc = new Label();
            cmbCloseWithEsc = new ComboBox();
            chkShowFullPathInTitle = new CheckBox();
            chkMinOnLastDocClosed = new CheckBox();
            chkRestoreCursorSel = new CheckBox();
            grpRecentDocs = new GroupBox();
            chkAddSavedFilesToRecent = new CheckBox();
            btnRecentDocsClear = new Button();
            lblEntries1 = new Label();
            lblRecentOpenMax = new Label();
            nudRecentOpenMax = new NumericUpDown();
            lblGeneralDesc = new Label();
            lblGeneralTitle = new Label();
            tabGeneral3 = new TabPage();
            pnlGeneral3 = new Panel();
            grpExit = new GroupBox();
            chkCloseActionMinToSysTray = new CheckBox();
            lblCloseAction = new Label();
            cmbCloseAction = new ComboBox();
            chkWarnCloseMultiDoc = new CheckBox();
            grpStart = new GroupBox();
            lblStartToolBar = new Label();
            cmbStartToolBar = new ComboBox();
            lblStartSideBar = new Label();
            cmbStartSideBar = new ComboBox();
            chkRestoreLastSessionOnParams = new CheckBox();
            chkRestoreLastSession = new CheckBox();
            lblStartBottomBar = new Label();
            cmbStartBottomBar = new ComboBox();
            lblGeneral3Desc = new Label();
            lblGeneral3Title = new Label();
            tabGeneral1 = new TabPage();
            pnlGeneral1 = new Panel();
            grpOpen = new GroupBox();
            lblNoBomAuto = new Label();
            chkNoBomAutoUTF8 = new CheckBox();
            chkNoBomAutoUnicode = new CheckBox();
            chkAutoReadOnly = new CheckBox();
            chkInitDirIsCurFileDir = new CheckBox();
            chkWarnOnBinaryFiles = new CheckBox();
            chkFileSizeWarn = new CheckBox();
            lblMB1 = new Label();
            lblFileSizeWarn = new Label();
            nudFileSizeWarn = new NumericUpDown();
            chkOneInstancePerFile = new CheckBox();
            grpSave = new GroupBox();
            lblSaveNoBom = new Label();
            chkSaveNoBomUTF8 = new CheckBox();
            chkSaveNoBomUnicode = new CheckBox();
            chkNoFileTimeUpdate = new CheckBox();
            chkSaveBeforeStart = new CheckBox();
            chkShowCloseDlg = new CheckBox();
            lblGeneral1Desc = new Label();
            lblGeneral1Title = new Label();
            tabGeneral2 = new TabPage();
            pnlGeneral2 = new Panel();
            grpBackup = new GroupBox();
            chkBackupDontAsk = new CheckBox();
            chkBackupOverwrite = new CheckBox();
            chkBackupReplaceExt = new CheckBox();
            txtBackupExt = new TextBox();
            lblBackupExt = new Label();
            chkBackupActive = new CheckBox();
            grpSearchReplace = new GroupBox();
            chkCenterCurrentLine = new CheckBox();
            chkEditHit = new CheckBox();
            chkContinueAsk = new CheckBox();
            chkContinueAtTopBottom = new CheckBox();
            chkShowReplaceCount = new CheckBox();
            chkShowMsgNoHit = new CheckBox();
            lblGeneral2Desc = new Label();
            lblGeneral2Title = new Label();
            tabEditor = new TabPage();
            pnlEditor = new Panel();
            grpSpChars = new GroupBox();
            btnSpCharUserDefSel = new Button();
            txtSpCharUserDef = new TextBox();
            rbSpCharUserDef = new RadioButton();
            rbSpCharDefault = new RadioButton();
            grpInputHelper = new GroupBox();
            lblCaretLineColor = new Label();
            chkCaretLineVisible = new CheckBox();
            pnlCaretLineColor = new Panel();
            btnCaretLineColor = new Button();
            chkAutoIndent = new CheckBox();
            chkDontUseTabs = new CheckBox();
            chkAutoBadBraceHighlight = new CheckBox();
            chkAutoBraceHighlight = new CheckBox();
            chkInpHlpQuotes = new CheckBox();
            chkInpHlpTags = new CheckBox();
            chkInpHlpBraces = new CheckBox();
            chkOverwriteMode = new CheckBox();
            grpNewFiles = new GroupBox();
            cmbEolFmt = new ComboBox();
            lblEolFmt = new Label();
            cmbFileFmt = new ComboBox();
            lblFileFmt = new Label();
            cmbWrapMode = new ComboBox();
            lblWrapMode = new Label();
            lblCheckDesc = new Label();
            lblEditorTitle = new Label();
            tabEditView = new TabPage();
            pnlEditView = new Panel();
            grpTabs = new GroupBox();
            rbTabsPosBottom = new RadioButton();
            rbTabsPosTop = new RadioButton();
            lblTabsPos = new Label();
            chkDocTabMultiLine = new CheckBox();
            chkShowLineNumbers = new CheckBox();
            chkCodeFolding = new CheckBox();
            chkShowBookmarkMargin = new CheckBox();
            grpTabIndent = new GroupBox();
            chkShowWS = new CheckBox();
            pnlIndentGuidesColor = new Panel();
            lblIndentGuidesColor = new Label();
            btnIndentGuidesColor = new Button();
            chkIndentGuides = new CheckBox();
            lblChars2 = new Label();
            lblTabWidth = new Label();
            nudTabWidth = new NumericUpDown();
            grpEdge = new GroupBox();
            chkShowEol = new CheckBox();
            lblChars1 = new Label();
            lblEdgeColumn = new Label();
            nudEdgeColumn = new NumericUpDown();
            pnlEdgeColor = new Panel();
            lblEdgeColor = new Label();
            btnEdgeColor = new Button();
            lblEdge = new Label();
            cmbEdge = new ComboBox();
            grpFont = new GroupBox();
            btnFixedFontDefault = new Button();
            txtFixedFont = new TextBox();
            lblFixedFont = new Label();
            btnFixedFontSel = new Button();
            lblEditViewDesc = new Label();
            lblEditViewTitle = new Label();
            tabFilter = new TabPage();
            pnlFilter = new Panel();
            lblFilterSyntax = new Label();
            cmbFilterSyntax = new ComboBox();
            txtFilterDefExt = new TextBox();
            txtFilterFilter = new TextBox();
            txtFilterName = new TextBox();
            lblFilterDefExt = new Label();
            lblFilterFilter = new Label();
            lblFilterName = new Label();
            pnlFilterList = new Panel();
            lvFilter = new ListView();
            colFilterName = new ColumnHeader();
            colFilterFilter = new ColumnHeader();
            colFilterDefExt = new ColumnHeader();
            colFilterSyntax = new ColumnHeader();
            tbFilter = new ToolStrip();
            tbFilterNew = new ToolStripButton();
            tbFilterDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tbFilterSort = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tbFilterUp = new ToolStripButton();
            tbFilterDown = new ToolStripButton();
            lblFilterDesc = new Label();
            lblFilterTitle = new Label();
            tabIntegrate = new TabPage();
            pnlIntegrate = new Panel();
            grpIntegrateExplorer = new GroupBox();
            chkIntegratePrograms = new CheckBox();
            chkIntegrateSendTo = new CheckBox();
            chkIntegrateContextUser = new CheckBox();
            chkIntegrateContextAll = new CheckBox();
            btnAssociateNow = new Button();
            grpIntegrateExts = new GroupBox();
            btnAssocSelNone = new Button();
            btnAssocSelAll = new Button();
            lstAssociate = new CheckedListBox();
            lblIntegrateDesc = new Label();
            lblIntegrateTitle = new Label();
            tabTemplates = new TabPage();
            pnlTemplates = new Panel();
            tbTemplates = new ToolStrip();
            tbTemplateNew = new ToolStripButton();
            tbTemplateRename = new ToolStripButton();
            tbTemplateDelete = new ToolStripButton();
            lblTemplateAfter = new Label();
            txtTemplateAfter = new TextBox();
            lblTemplateAsSel = new Label();
            txtTemplateAsSel = new TextBox();
            lblTemplateBefore = new Label();
            lblTemplateMenuText = new Label();
            lblTemplateName = new Label();
            txtTemplateBefore = new TextBox();
            txtTemplateMenuText = new TextBox();
            cmbTemplateName = new ComboBox();
            lblTemplatesDesc = new Label();
            lblTemplatesTitle = new Label();
            tabApps = new TabPage();
            pnlApps = new Panel();
            btnAppFilenameSel = new Button();
            lblAppShortcut = new Label();
            cmbAppShortcut = new ComboBox();
            lblAppShow = new Label();
            cmbAppShow = new ComboBox();
            txtAppParam = new TextBox();
            txtAppFilename = new TextBox();
            txtAppName = new TextBox();
            lblAppParam = new Label();
            lblAppFilename = new Label();
            lblAppName = new Label();
            pnlAppsList = new Panel();
            lvApps = new ListView();
            colAppName = new ColumnHeader();
            colAppFilename = new ColumnHeader();
            colAppParam = new ColumnHeader();
            colAppShow = new ColumnHeader();
            colAppShortcut = new ColumnHeader();
            pmnuApps = new ContextMenuStrip(components);
            pmnuAppsNew = new ToolStripMenuItem();
            pmnuAppsDelete = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            pmnuAppsSort = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            pmnuAppsUp = new ToolStripMenuItem();
            pmnuAppsDown = new ToolStripMenuItem();
            tbApps = new ToolStrip();
            tbAppNew = new ToolStripButton();
            tbAppDelete = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tbAppSort = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            tbAppUp = new ToolStripButton();
            tbAppDown = new ToolStripButton();
            lblAppsDesc = new Label();
            lblAppsTitle = new Label();
            tabPlugins = new TabPage();
            pnlPlugins = new Panel();
            lblPluginDesc = new Label();
            lblPluginURL = new Label();
            lblPluginEMail = new Label();
            lblPluginAuthor = new Label();
            lblPluginName = new Label();
            llPluginEMail = new LinkLabel();
            lblPluginAuthorText = new Label();
            lblPluginNameText = new Label();
            lblPluginDescText = new Label();
            llPluginURL = new LinkLabel();
            pnlPluginsList = new Panel();
            lvPlugins = new ListView();
            colPluginName = new ColumnHeader();
            colPluginVersion = new ColumnHeader();
            colPluginState = new ColumnHeader();
            colPluginPath = new ColumnHeader();
            pmnuPlugins = new ContextMenuStrip(components);
            pmnuPluginsAdd = new ToolStripMenuItem();
            pmnuPluginsDelete = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            pmnuPluginsSort = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            pmnuPluginsUp = new ToolStripMenuItem();
            pmnuPluginsDown = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            pmnuPluginsConfig = new ToolStripMenuItem();
            tbPlugins = new ToolStrip();
            tbPluginsAdd = new ToolStripButton();
            tbPluginsDelete = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            tbPluginsSort = new ToolStripButton();
            toolStripSeparator7 = new ToolStripSeparator();
            tbPluginsUp = new ToolStripButton();
            tbPluginsDown = new ToolStripButton();
            toolStripSeparator6 = new ToolStripSeparator();
            tbPluginsConfig = new ToolStripButton();
            toolStripSeparator10 = new ToolStripSeparator();
            tbPluginsDownload = new ToolStripButton();
            lblPluginsTitle = new Label();
            lblPluginsDesc = new Label();
            pnlOpt = new Panel();
            dlgFont = new FontDialog();
            dlgColor = new ColorDialog();
            dlgOpen = new OpenFileDialog();
            ttSettings = new ToolTip(components);
            tcOpt.SuspendLayout();
            tabGeneral.SuspendLayout();
            pnlGeneral.SuspendLayout();
            grpRecentDocs.SuspendLayout();
            ((ISupportInitialize)nudRecentOpenMax).BeginInit();
            tabGeneral3.SuspendLayout();
            pnlGeneral3.SuspendLayout();
            grpExit.SuspendLayout();
            grpStart.SuspendLayout();
            tabGeneral1.SuspendLayout();
            pnlGeneral1.SuspendLayout();
            grpOpen.SuspendLayout();
            ((ISupportInitialize)nudFileSizeWarn).BeginInit();
            grpSave.SuspendLayout();
            tabGeneral2.SuspendLayout();
            pnlGeneral2.SuspendLayout();
            grpBackup.SuspendLayout();
            grpSearchReplace.SuspendLayout();
            tabEditor.SuspendLayout();
            pnlEditor.SuspendLayout();
            grpSpChars.SuspendLayout();
            grpInputHelper.SuspendLayout();
            grpNewFiles.SuspendLayout();
            tabEditView.SuspendLayout();
            pnlEditView.SuspendLayout();
            grpTabs.SuspendLayout();
            grpTabIndent.SuspendLayout();
            ((ISupportInitialize)nudTabWidth).BeginInit();
            grpEdge.SuspendLayout();
            ((ISupportInitialize)nudEdgeColumn).BeginInit();
            grpFont.SuspendLayout();
            tabFilter.SuspendLayout();
            pnlFilter.SuspendLayout();
            pnlFilterList.SuspendLayout();
            tbFilter.SuspendLayout();
            tabIntegrate.SuspendLayout();
            pnlIntegrate.SuspendLayout();
            grpIntegrateExplorer.SuspendLayout();
            grpIntegrateExts.SuspendLayout();
            tabTemplates.SuspendLayout();
            pnlTemplates.SuspendLayout();
            tbTemplates.SuspendLayout();
            tabApps.SuspendLayout();
            pnlApps.SuspendLayout();
            pnlAppsList.SuspendLayout();
            pmnuApps.SuspendLayout();
            tbApps.SuspendLayout();
            tabPlugins.SuspendLayout();
            pnlPlugins.SuspendLayout();
            pnlPluginsList.SuspendLayout();
            pmnuPlugins.SuspendLayout();
            tbPlugins.SuspendLayout();
            SuspendLayout();

            // tvOpt
            tvOpt.HideSelection = false;
            tvOpt.ImageIndex = 0;
            tvOpt.ImageList = ilSettings;
            tvOpt.Location = new Point(6, 6);
            tvOpt.Name = "tvOpt";
            tvOpt.SelectedImageIndex = 0;
            tvOpt.ShowPlusMinus = false;
            tvOpt.ShowRootLines = false;
            tvOpt.Size = new Size(234, 405);
            tvOpt.TabIndex = 20;
            tvOpt.BeforeCollapse += new TreeViewCancelEventHandler(tvOpt_BeforeCollapse);
            tvOpt.AfterSelect += new TreeViewEventHandler(tvOpt_AfterSelect);

            // ilSettings
            ilSettings.ImageStream = (ImageListStreamer)resources.GetObject("ilSettings.ImageStream");
            ilSettings.TransparentColor = Color.Transparent;
            ilSettings.Images.SetKeyName(0, "Settings.gif");
            ilSettings.Images.SetKeyName(1, "SettingsDoc.gif");
            ilSettings.Images.SetKeyName(2, "Syntax.gif");
            ilSettings.Images.SetKeyName(3, "TemplateText.gif");
            ilSettings.Images.SetKeyName(4, "Filter.gif");
            ilSettings.Images.SetKeyName(5, "Favorites.gif");
            ilSettings.Images.SetKeyName(6, "Plugins.gif");

            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(663, 420);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(108, 24);
            btnCancel.TabIndex = 19;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;

            // btnOk
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(552, 420);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(108, 24);
            btnOk.TabIndex = 18;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);

            // tcOpt
            tcOpt.Controls.Add(tabGeneral);
            tcOpt.Controls.Add(tabGeneral3);
            tcOpt.Controls.Add(tabGeneral1);
            tcOpt.Controls.Add(tabGeneral2);
            tcOpt.Controls.Add(tabEditor);
            tcOpt.Controls.Add(tabEditView);
            tcOpt.Controls.Add(tabFilter);
            tcOpt.Controls.Add(tabIntegrate);
            tcOpt.Controls.Add(tabTemplates);
            tcOpt.Controls.Add(tabApps);
            tcOpt.Controls.Add(tabPlugins);
            tcOpt.Location = new Point(240, 0);
            tcOpt.Name = "tcOpt";
            tcOpt.SelectedIndex = 0;
            tcOpt.Size = new Size(537, 432);
            tcOpt.TabIndex = 22;
            tcOpt.Visible = false;

            // tabGeneral
            tabGeneral.Controls.Add(pnlGeneral);
            tabGeneral.Location = new Point(4, 22);
            tabGeneral.Name = "tabGeneral";
            tabGeneral.Padding = new Padding(3);
            tabGeneral.Size = new Size(529, 406);
            tabGeneral.TabIndex = 0;
            tabGeneral.Tag = "";
            tabGeneral.Text = "Allgemein";
            tabGeneral.UseVisualStyleBackColor = true;

            // pnlGeneral
            pnlGeneral.Controls.Add(chkFileReadOnly);
            pnlGeneral.Controls.Add(chkShowAsteriskInTabs);
            pnlGeneral.Controls.Add(chkShowAsteriskInTitle);
            pnlGeneral.Controls.Add(lblCloseWithEsc);
            pnlGeneral.Controls.Add(cmbCloseWithEsc);
            pnlGeneral.Controls.Add(chkShowFullPathInTitle);
            pnlGeneral.Controls.Add(chkMinOnLastDocClosed);
            pnlGeneral.Controls.Add(chkRestoreCursorSel);
            pnlGeneral.Controls.Add(grpRecentDocs);
            pnlGeneral.Controls.Add(lblGeneralDesc);
            pnlGeneral.Controls.Add(lblGeneralTitle);
            pnlGeneral.Location = new Point(0, 0);
            pnlGeneral.Name = "pnlGeneral";
            pnlGeneral.Size = new Size(528, 405);
            pnlGeneral.TabIndex = 23;
            pnlGeneral.Tag = "1";

            // chkFileReadOnly
            chkFileReadOnly.AutoSize = true;
            chkFileReadOnly.Location = new Point(3, 222);
            chkFileReadOnly.Name = "chkFileReadOnly";
            chkFileReadOnly.Size = new Size(505, 17);
            chkFileReadOnly.TabIndex = 68;
            chkFileReadOnly.Text = "Beim Sperren der Tastatureingabe auch das Dateiattribut \"Schreibgeschützt\" setzen bzw. entfernen";
            chkFileReadOnly.UseVisualStyleBackColor = true;

            // chkShowAsteriskInTabs
            chkShowAsteriskInTabs.AutoSize = true;
            chkShowAsteriskInTabs.Location = new Point(3, 204);
            chkShowAsteriskInTabs.Name = "chkShowAsteriskInTabs";
            chkShowAsteriskInTabs.Size = new Size(368, 17);
            chkShowAsteriskInTabs.TabIndex = 68;
            chkShowAsteriskInTabs.Text = "Geänderte Dateien in den Registerkarten mit einem Stern kennzeichnen";
            chkShowAsteriskInTabs.UseVisualStyleBackColor = true;

            // chkShowAsteriskInTitle
            chkShowAsteriskInTitle.AutoSize = true;
            chkShowAsteriskInTitle.Location = new Point(3, 186);
            chkShowAsteriskInTitle.Name = "chkShowAsteriskInTitle";
            chkShowAsteriskInTitle.Size = new Size(340, 17);
            chkShowAsteriskInTitle.TabIndex = 68;
            chkShowAsteriskInTitle.Text = "Geänderte Dateien in der Titelleiste mit einem Stern kennzeichnen";
            chkShowAsteriskInTitle.UseVisualStyleBackColor = true;

            // lblCloseWithEsc
            lblCloseWithEsc.AutoSize = true;
            lblCloseWithEsc.Location = new Point(0, 249);
            lblCloseWithEsc.Name = "lblCloseWithEsc";
            lblCloseWithEsc.Size = new Size(139, 13);
            lblCloseWithEsc.TabIndex = 67;
            lblCloseWithEsc.Text = "Funktion der Escape-Taste:";

            // cmbCloseWithEsc
            cmbCloseWithEsc.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCloseWithEsc.FormattingEnabled = true;
            cmbCloseWithEsc.Items.AddRange(new object[] {
                "Programm beenden",
                "Programmfenster minimieren",
                "Dateien schließen und Programmfenster minimieren" });
            cmbCloseWithEsc.Location = new Point(195, 246);
            cmbCloseWithEsc.Name = "cmbCloseWithEsc";
            cmbCloseWithEsc.Size = new Size(330, 21);
            cmbCloseWithEsc.TabIndex = 66;

            // chkShowFullPathInTitle
            chkShowFullPathInTitle.AutoSize = true;
            chkShowFullPathInTitle.Location = new Point(3, 168);
            chkShowFullPathInTitle.Name = "chkShowFullPathInTitle";
            chkShowFullPathInTitle.Size = new Size(263, 17);
            chkShowFullPathInTitle.TabIndex = 65;
            chkShowFullPathInTitle.Text = "Vollständigen Dateipfad in der Titelleiste anzeigen";
            chkShowFullPathInTitle.UseVisualStyleBackColor = true;

            // chkMinOnLastDocClosed
            chkMinOnLastDocClosed.AutoSize = true;
            chkMinOnLastDocClosed.Location = new Point(3, 150);
            chkMinOnLastDocClosed.Name = "chkMinOnLastDocClosed";
            chkMinOnLastDocClosed.Size = new Size(390, 17);
            chkMinOnLastDocClosed.TabIndex = 65;
            chkMinOnLastDocClosed.Text = "Programmfenster minimieren, wenn das letzte Dokument geschlossen wurde";
            chkMinOnLastDocClosed.UseVisualStyleBackColor = true;

            // chkRestoreCursorSel
            chkRestoreCursorSel.AutoSize = true;
            chkRestoreCursorSel.Location = new Point(3, 132);
            chkRestoreCursorSel.Name = "chkRestoreCursorSel";
            chkRestoreCursorSel.Size = new Size(305, 17);
            chkRestoreCursorSel.TabIndex = 64;
            chkRestoreCursorSel.Text = "Cursorposition und Auswahl bei Sessions wieder herstellen";
            chkRestoreCursorSel.UseVisualStyleBackColor = true;

            // grpRecentDocs
            grpRecentDocs.Controls.Add(chkAddSavedFilesToRecent);
            grpRecentDocs.Controls.Add(btnRecentDocsClear);
            grpRecentDocs.Controls.Add(lblEntries1);
            grpRecentDocs.Controls.Add(lblRecentOpenMax);
            grpRecentDocs.Controls.Add(nudRecentOpenMax);
            grpRecentDocs.Location = new Point(3, 57);
            grpRecentDocs.Name = "grpRecentDocs";
            grpRecentDocs.Size = new Size(522, 66);
            grpRecentDocs.TabIndex = 63;
            grpRecentDocs.TabStop = false;
            grpRecentDocs.Text = "Zuletzt verwendete Dateien";

            // chkAddSavedFilesToRecent
            chkAddSavedFilesToRecent.AutoSize = true;
            chkAddSavedFilesToRecent.Location = new Point(9, 42);
            chkAddSavedFilesToRecent.Name = "chkAddSavedFilesToRecent";
            chkAddSavedFilesToRecent.Size = new Size(340, 17);
            chkAddSavedFilesToRecent.TabIndex = 68;
            chkAddSavedFilesToRecent.Text = "Gespeicherte Dateien zur Liste der letzten Dokumente hinzufügen";
            chkAddSavedFilesToRecent.UseVisualStyleBackColor = true;

            // btnRecentDocsClear
            btnRecentDocsClear.Image = PlainEditNET.Properties.Resources.Delete;
            btnRecentDocsClear.ImageAlign = ContentAlignment.MiddleLeft;
            btnRecentDocsClear.Location = new Point(351, 15);
            btnRecentDocsClear.Name = "btnRecentDocsClear";
            btnRecentDocsClear.Size = new Size(162, 24);
            btnRecentDocsClear.TabIndex = 53;
            btnRecentDocsClear.Text = "Liste löschen";
            btnRecentDocsClear.UseVisualStyleBackColor = true;
            btnRecentDocsClear.Click += new EventHandler(btnRecentDocsClear_Click);

            // lblEntries1
            lblEntries1.AutoSize = true;
            lblEntries1.Location = new Point(198, 21);
            lblEntries1.Name = "lblEntries1";
            lblEntries1.Size = new Size(47, 13);
            lblEntries1.TabIndex = 52;
            lblEntries1.Text = "Einträge";

            // lblRecentOpenMax
            lblRecentOpenMax.AutoSize = true;
            lblRecentOpenMax.Location = new Point(6, 21);
            lblRecentOpenMax.Name = "lblRecentOpenMax";
            lblRecentOpenMax.Size = new Size(90, 13);
            lblRecentOpenMax.TabIndex = 51;
            lblRecentOpenMax.Text = "Maximale Anzahl:";

            // nudRecentOpenMax
            nudRecentOpenMax.Location = new Point(153, 18);
            nudRecentOpenMax.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudRecentOpenMax.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            nudRecentOpenMax.Name = "nudRecentOpenMax";
            nudRecentOpenMax.Size = new Size(39, 21);
            nudRecentOpenMax.TabIndex = 50;
            nudRecentOpenMax.ThousandsSeparator = true;
            nudRecentOpenMax.Value = new decimal(new int[] { 15, 0, 0, 0 });

            // lblGeneralDesc
            lblGeneralDesc.ForeColor = SystemColors.ControlDarkDark;
            lblGeneralDesc.Location = new Point(3, 24);
            lblGeneralDesc.Name = "lblGeneralDesc";
            lblGeneralDesc.Size = new Size(522, 30);
            lblGeneralDesc.TabIndex = 30;
            lblGeneralDesc.Text = "Allgemeine Einstellungen zu PlainEdit.NET.";

            // lblGeneralTitle
            lblGeneralTitle.BackColor = SystemColors.ControlDarkDark;
            lblGeneralTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblGeneralTitle.ForeColor = SystemColors.ControlLightLight;
            lblGeneralTitle.Location = new Point(0, 0);
            lblGeneralTitle.Name = "lblGeneralTitle";
            lblGeneralTitle.Size = new Size(528, 21);
            lblGeneralTitle.TabIndex = 27;
            lblGeneralTitle.Text = "Allgemeine Einstellungen";

            // tabGeneral3
            tabGeneral3.Controls.Add(pnlGeneral3);
            tabGeneral3.Location = new Point(4, 22);
            tabGeneral3.Name = "tabGeneral3";
            tabGeneral3.Padding = new Padding(3);
            tabGeneral3.Size = new Size(529, 406);
            tabGeneral3.TabIndex = 10;
            tabGeneral3.Text = "Start/Ende";
            tabGeneral3.UseVisualStyleBackColor = true;

            // pnlGeneral3
            pnlGeneral3.Controls.Add(grpExit);
            pnlGeneral3.Controls.Add(grpStart);
            pnlGeneral3.Controls.Add(lblGeneral3Desc);
            pnlGeneral3.Controls.Add(lblGeneral3Title);
            pnlGeneral3.Location = new Point(0, 0);
            pnlGeneral3.Name = "pnlGeneral3";
            pnlGeneral3.Size = new Size(528, 405);
            pnlGeneral3.TabIndex = 26;
            pnlGeneral3.Tag = "11";

            // grpExit
            grpExit.Controls.Add(chkCloseActionMinToSysTray);
            grpExit.Controls.Add(lblCloseAction);
            grpExit.Controls.Add(cmbCloseAction);
            grpExit.Controls.Add(chkWarnCloseMultiDoc);
            grpExit.Location = new Point(3, 195);
            grpExit.Name = "grpExit";
            grpExit.Size = new Size(522, 84);
            grpExit.TabIndex = 60;
            grpExit.TabStop = false;
            grpExit.Text = "Beenden";

            // chkCloseActionMinToSysTray
            chkCloseActionMinToSysTray.AutoSize = true;
            chkCloseActionMinToSysTray.Location = new Point(201, 60);
            chkCloseActionMinToSysTray.Name = "chkCloseActionMinToSysTray";
            chkCloseActionMinToSysTray.Size = new Size(288, 17);
            chkCloseActionMinToSysTray.TabIndex = 59;
            chkCloseActionMinToSysTray.Text = "Beim Minimieren Programmicon im Infobereich anzeigen";
            chkCloseActionMinToSysTray.UseVisualStyleBackColor = true;

            // lblCloseAction
            lblCloseAction.AutoSize = true;
            lblCloseAction.Location = new Point(9, 39);
            lblCloseAction.Name = "lblCloseAction";
            lblCloseAction.Size = new Size(166, 13);
            lblCloseAction.TabIndex = 58;
            lblCloseAction.Text = "Aktion beim Schließen ausführen:";

            // cmbCloseAction
            cmbCloseAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCloseAction.FormattingEnabled = true;
            cmbCloseAction.Items.AddRange(new object[] {
                "Programm beenden",
                "Programmfenster minimieren",
                "Dateien schließen und Programmfenster minimieren" });
            cmbCloseAction.Location = new Point(201, 36);
            cmbCloseAction.Name = "cmbCloseAction";
            cmbCloseAction.Size = new Size(312, 21);
            cmbCloseAction.TabIndex = 57;
            cmbCloseAction.SelectedIndexChanged += new EventHandler(cmbCloseAction_SelectedIndexChanged);

            // chkWarnCloseMultiDoc
            chkWarnCloseMultiDoc.AutoSize = true;
            chkWarnCloseMultiDoc.Location = new Point(9, 18);
            chkWarnCloseMultiDoc.Name = "chkWarnCloseMultiDoc";
            chkWarnCloseMultiDoc.Size = new Size(225, 17);
            chkWarnCloseMultiDoc.TabIndex = 56;
            chkWarnCloseMultiDoc.Text = "Bei mehreren geöffneten Dateien warnen";
            chkWarnCloseMultiDoc.UseVisualStyleBackColor = true;

            // grpStart
            grpStart.Controls.Add(lblStartToolBar);
            grpStart.Controls.Add(cmbStartToolBar);
            grpStart.Controls.Add(lblStartSideBar);
            grpStart.Controls.Add(cmbStartSideBar);
            grpStart.Controls.Add(chkRestoreLastSessionOnParams);
            grpStart.Controls.Add(chkRestoreLastSession);
            grpStart.Controls.Add(lblStartBottomBar);
            grpStart.Controls.Add(cmbStartBottomBar);
            grpStart.Location = new Point(3, 57);
            grpStart.Name = "grpStart";
            grpStart.Size = new Size(522, 132);
            grpStart.TabIndex = 59;
            grpStart.TabStop = false;
            grpStart.Text = "Programmstart";

            // lblStartToolBar
            lblStartToolBar.AutoSize = true;
            lblStartToolBar.Location = new Point(9, 66);
            lblStartToolBar.Name = "lblStartToolBar";
            lblStartToolBar.Size = new Size(70, 13);
            lblStartToolBar.TabIndex = 8;
            lblStartToolBar.Text = "Symbolleiste:";

            // cmbStartToolBar
            cmbStartToolBar.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStartToolBar.FormattingEnabled = true;
            cmbStartToolBar.Items.AddRange(new object[] {
                "Immer ausblenden",
                "Immer einblenden",
                "Wie beim Beenden" });
            cmbStartToolBar.Location = new Point(303, 63);
            cmbStartToolBar.Name = "cmbStartToolBar";
            cmbStartToolBar.Size = new Size(210, 21);
            cmbStartToolBar.TabIndex = 7;

            // lblStartSideBar
            lblStartSideBar.AutoSize = true;
            lblStartSideBar.Location = new Point(9, 42);
            lblStartSideBar.Name = "lblStartSideBar";
            lblStartSideBar.Size = new Size(121, 13);
            lblStartSideBar.TabIndex = 6;
            lblStartSideBar.Text = "Linker Anzeigenbereich:";

            // cmbStartSideBar
            cmbStartSideBar.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStartSideBar.FormattingEnabled = true;
            cmbStartSideBar.Items.AddRange(new object[] {
                "Immer ausblenden",
                "Immer einblenden",
                "Wie beim Beenden" });
            cmbStartSideBar.Location = new Point(303, 39);
            cmbStartSideBar.Name = "cmbStartSideBar";
            cmbStartSideBar.Size = new Size(210, 21);
            cmbStartSideBar.TabIndex = 5;

            // chkRestoreLastSessionOnParams
            chkRestoreLastSessionOnParams.AutoSize = true;
            chkRestoreLastSessionOnParams.Location = new Point(30, 108);
            chkRestoreLastSessionOnParams.Name = "chkRestoreLastSessionOnParams";
            chkRestoreLastSessionOnParams.Size = new Size(185, 17);
            chkRestoreLastSessionOnParams.TabIndex = 4;
            chkRestoreLastSessionOnParams.Text = "Auch beim Aufruf mit Parametern";
            chkRestoreLastSessionOnParams.UseVisualStyleBackColor = true;

            // chkRestoreLastSession
            chkRestoreLastSession.AutoSize = true;
            chkRestoreLastSession.Location = new Point(12, 90);
            chkRestoreLastSession.Name = "chkRestoreLastSession";
            chkRestoreLastSession.Size = new Size(212, 17);
            chkRestoreLastSession.TabIndex = 3;
            chkRestoreLastSession.Text = "Letzte Arbeitssitzung wieder herstellen";
            chkRestoreLastSession.UseVisualStyleBackColor = true;
            chkRestoreLastSession.CheckedChanged += new EventHandler(chkRestoreLastSession_CheckedChanged);

            // lblStartBottomBar
            lblStartBottomBar.AutoSize = true;
            lblStartBottomBar.Location = new Point(9, 18);
            lblStartBottomBar.Name = "lblStartBottomBar";
            lblStartBottomBar.Size = new Size(130, 13);
            lblStartBottomBar.TabIndex = 2;
            lblStartBottomBar.Text = "Unterer Anzeigenbereich:";

            // cmbStartBottomBar
            cmbStartBottomBar.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStartBottomBar.FormattingEnabled = true;
            cmbStartBottomBar.Items.AddRange(new object[] {
                "Immer ausblenden",
                "Immer einblenden",
                "Wie beim Beenden" });
            cmbStartBottomBar.Location = new Point(303, 15);
            cmbStartBottomBar.Name = "cmbStartBottomBar";
            cmbStartBottomBar.Size = new Size(210, 21);
            cmbStartBottomBar.TabIndex = 1;

            // lblGeneral3Desc
            lblGeneral3Desc.ForeColor = SystemColors.ControlDarkDark;
            lblGeneral3Desc.Location = new Point(3, 24);
            lblGeneral3Desc.Name = "lblGeneral3Desc";
            lblGeneral3Desc.Size = new Size(522, 30);
            lblGeneral3Desc.TabIndex = 30;
            lblGeneral3Desc.Text = "Allgemeine Einstellungen zu PlainEdit.NET.";

            // lblGeneral3Title
            lblGeneral3Title.BackColor = SystemColors.ControlDarkDark;
            lblGeneral3Title.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblGeneral3Title.ForeColor = SystemColors.ControlLightLight;
            lblGeneral3Title.Location = new Point(0, 0);
            lblGeneral3Title.Name = "lblGeneral3Title";
            lblGeneral3Title.Size = new Size(528, 21);
            lblGeneral3Title.TabIndex = 27;
            lblGeneral3Title.Text = "Allgemeine Einstellungen";

            // tabGeneral1
            tabGeneral1.Controls.Add(pnlGeneral1);
            tabGeneral1.Location = new Point(4, 22);
            tabGeneral1.Name = "tabGeneral1";
            tabGeneral1.Padding = new Padding(3);
            tabGeneral1.Size = new Size(529, 406);
            tabGeneral1.TabIndex = 5;
            tabGeneral1.Text = "Öffnen/Speichern";
            tabGeneral1.UseVisualStyleBackColor = true;

            // pnlGeneral1
            pnlGeneral1.Controls.Add(grpOpen);
            pnlGeneral1.Controls.Add(grpSave);
            pnlGeneral1.Controls.Add(lblGeneral1Desc);
            pnlGeneral1.Controls.Add(lblGeneral1Title);
            pnlGeneral1.Location = new Point(0, 0);
            pnlGeneral1.Name = "pnlGeneral1";
            pnlGeneral1.Size = new Size(528, 405);
            pnlGeneral1.TabIndex = 24;
            pnlGeneral1.Tag = "6";

            // grpOpen
            grpOpen.Controls.Add(lblNoBomAuto);
            grpOpen.Controls.Add(chkNoBomAutoUTF8);
            grpOpen.Controls.Add(chkNoBomAutoUnicode);
            grpOpen.Controls.Add(chkAutoReadOnly);
            grpOpen.Controls.Add(chkInitDirIsCurFileDir);
            grpOpen.Controls.Add(chkWarnOnBinaryFiles);
            grpOpen.Controls.Add(chkFileSizeWarn);
            grpOpen.Controls.Add(lblMB1);
            grpOpen.Controls.Add(lblFileSizeWarn);
            grpOpen.Controls.Add(nudFileSizeWarn);
            grpOpen.Controls.Add(chkOneInstancePerFile);
            grpOpen.Location = new Point(3, 57);
            grpOpen.Name = "grpOpen";
            grpOpen.Size = new Size(522, 159);
            grpOpen.TabIndex = 58;
            grpOpen.TabStop = false;
            grpOpen.Text = "Öffnen";

            // lblNoBomAuto
            lblNoBomAuto.AutoSize = true;
            lblNoBomAuto.Location = new Point(9, 99);
            lblNoBomAuto.Name = "lblNoBomAuto";
            lblNoBomAuto.Size = new Size(322, 13);
            lblNoBomAuto.TabIndex = 64;
            lblNoBomAuto.Text = "Bei Dateien ohne BOM folgende Kodierung automatisch erkennen:";

            // chkNoBomAutoUTF8
            chkNoBomAutoUTF8.AutoSize = true;
            chkNoBomAutoUTF8.Location = new Point(339, 99);
            chkNoBomAutoUTF8.Name = "chkNoBomAutoUTF8";
            chkNoBomAutoUTF8.Size = new Size(55, 17);
            chkNoBomAutoUTF8.TabIndex = 63;
            chkNoBomAutoUTF8.Text = "UTF-8";
            chkNoBomAutoUTF8.UseVisualStyleBackColor = true;

            // chkNoBomAutoUnicode
            chkNoBomAutoUnicode.AutoSize = true;
            chkNoBomAutoUnicode.Location = new Point(417, 99);
            chkNoBomAutoUnicode.Name = "chkNoBomAutoUnicode";
            chkNoBomAutoUnicode.Size = new Size(64, 17);
            chkNoBomAutoUnicode.TabIndex = 62;
            chkNoBomAutoUnicode.Text = "Unicode";
            chkNoBomAutoUnicode.UseVisualStyleBackColor = true;

            // chkAutoReadOnly
            chkAutoReadOnly.AutoSize = true;
            chkAutoReadOnly.Location = new Point(9, 117);
            chkAutoReadOnly.Name = "chkAutoReadOnly";
            chkAutoReadOnly.Size = new Size(257, 17);
            chkAutoReadOnly.TabIndex = 61;
            chkAutoReadOnly.Text = "Eingabe bei schreibgeschützten Dateien sperren";
            chkAutoReadOnly.UseVisualStyleBackColor = true;

            // chkInitDirIsCurFileDir
            chkInitDirIsCurFileDir.AutoSize = true;
            chkInitDirIsCurFileDir.Location = new Point(9, 135);
            chkInitDirIsCurFileDir.Name = "chkInitDirIsCurFileDir";
            chkInitDirIsCurFileDir.Size = new Size(226, 17);
            chkInitDirIsCurFileDir.TabIndex = 60;
            chkInitDirIsCurFileDir.Text = "Im Verzeichnis der aktiven Datei beginnen";
            chkInitDirIsCurFileDir.UseVisualStyleBackColor = true;

            // chkWarnOnBinaryFiles
            chkWarnOnBinaryFiles.AutoSize = true;
            chkWarnOnBinaryFiles.Location = new Point(9, 78);
            chkWarnOnBinaryFiles.Name = "chkWarnOnBinaryFiles";
            chkWarnOnBinaryFiles.Size = new Size(208, 17);
            chkWarnOnBinaryFiles.TabIndex = 59;
            chkWarnOnBinaryFiles.Text = "Beim Öffnen von Binärdateien warnen";
            chkWarnOnBinaryFiles.UseVisualStyleBackColor = true;

            // chkFileSizeWarn
            chkFileSizeWarn.AutoSize = true;
            chkFileSizeWarn.Location = new Point(9, 36);
            chkFileSizeWarn.Name = "chkFileSizeWarn";
            chkFileSizeWarn.Size = new Size(216, 17);
            chkFileSizeWarn.TabIndex = 58;
            chkFileSizeWarn.Text = "Vor dem Öffnen großer Dateien warnen";
            chkFileSizeWarn.UseVisualStyleBackColor = true;
            chkFileSizeWarn.CheckedChanged += new EventHandler(chkFileSizeWarn_CheckedChanged);

            // lblMB1
            lblMB1.AutoSize = true;
            lblMB1.Location = new Point(282, 57);
            lblMB1.Name = "lblMB1";
            lblMB1.Size = new Size(21, 13);
            lblMB1.TabIndex = 57;
            lblMB1.Text = "MB";

            // lblFileSizeWarn
            lblFileSizeWarn.AutoSize = true;
            lblFileSizeWarn.Location = new Point(27, 57);
            lblFileSizeWarn.Name = "lblFileSizeWarn";
            lblFileSizeWarn.Size = new Size(128, 13);
            lblFileSizeWarn.TabIndex = 56;
            lblFileSizeWarn.Text = "Ab einer Dateigröße von:";

            // nudFileSizeWarn
            nudFileSizeWarn.Location = new Point(237, 54);
            nudFileSizeWarn.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            nudFileSizeWarn.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudFileSizeWarn.Name = "nudFileSizeWarn";
            nudFileSizeWarn.Size = new Size(42, 21);
            nudFileSizeWarn.TabIndex = 55;
            nudFileSizeWarn.ThousandsSeparator = true;
            nudFileSizeWarn.Value = new decimal(new int[] { 10, 0, 0, 0 });

            // chkOneInstancePerFile
            chkOneInstancePerFile.AutoSize = true;
            chkOneInstancePerFile.Location = new Point(9, 18);
            chkOneInstancePerFile.Name = "chkOneInstancePerFile";
            chkOneInstancePerFile.Size = new Size(196, 17);
            chkOneInstancePerFile.TabIndex = 54;
            chkOneInstancePerFile.Text = "Nur eine Instanz pro Datei zulassen";
            chkOneInstancePerFile.UseVisualStyleBackColor = true;

            // grpSave
            grpSave.Controls.Add(lblSaveNoBom);
            grpSave.Controls.Add(chkSaveNoBomUTF8);
            grpSave.Controls.Add(chkSaveNoBomUnicode);
            grpSave.Controls.Add(chkNoFileTimeUpdate);
            grpSave.Controls.Add(chkSaveBeforeStart);
            grpSave.Controls.Add(chkShowCloseDlg);
            grpSave.Location = new Point(3, 222);
            grpSave.Name = "grpSave";
            grpSave.Size = new Size(522, 99);
            grpSave.TabIndex = 31;
            grpSave.TabStop = false;
            grpSave.Text = "Speichern";

            // lblSaveNoBom
            lblSaveNoBom.AutoSize = true;
            lblSaveNoBom.Location = new Point(9, 75);
            lblSaveNoBom.Name = "lblSaveNoBom";
            lblSaveNoBom.Size = new Size(294, 13);
            lblSaveNoBom.TabIndex = 71;
            lblSaveNoBom.Text = "Neue Dateien bei folgender Kodierung ohne BOM speichern:";

            // chkSaveNoBomUTF8
            chkSaveNoBomUTF8.AutoSize = true;
            chkSaveNoBomUTF8.Location = new Point(339, 75);
            chkSaveNoBomUTF8.Name = "chkSaveNoBomUTF8";
            chkSaveNoBomUTF8.Size = new Size(55, 17);
            chkSaveNoBomUTF8.TabIndex = 70;
            chkSaveNoBomUTF8.Text = "UTF-8";
            chkSaveNoBomUTF8.UseVisualStyleBackColor = true;

            // chkSaveNoBomUnicode
            chkSaveNoBomUnicode.AutoSize = true;
            chkSaveNoBomUnicode.Location = new Point(417, 75);
            chkSaveNoBomUnicode.Name = "chkSaveNoBomUnicode";
            chkSaveNoBomUnicode.Size = new Size(64, 17);
            chkSaveNoBomUnicode.TabIndex = 69;
            chkSaveNoBomUnicode.Text = "Unicode";
            chkSaveNoBomUnicode.UseVisualStyleBackColor = true;

            // chkNoFileTimeUpdate
            chkNoFileTimeUpdate.AutoSize = true;
            chkNoFileTimeUpdate.Location = new Point(9, 54);
            chkNoFileTimeUpdate.Name = "chkNoFileTimeUpdate";
            chkNoFileTimeUpdate.Size = new Size(313, 17);
            chkNoFileTimeUpdate.TabIndex = 68;
            chkNoFileTimeUpdate.Text = "Beim Speichern die Änderungszeit der Datei nicht verändern";
            chkNoFileTimeUpdate.UseVisualStyleBackColor = true;

            // chkSaveBeforeStart
            chkSaveBeforeStart.AutoSize = true;
            chkSaveBeforeStart.Location = new Point(9, 36);
            chkSaveBeforeStart.Name = "chkSaveBeforeStart";
            chkSaveBeforeStart.Size = new Size(250, 17);
            chkSaveBeforeStart.TabIndex = 59;
            chkSaveBeforeStart.Text = "Vor dem Öffnen mit einem Programm speichern";
            chkSaveBeforeStart.UseVisualStyleBackColor = true;

            // chkShowCloseDlg
            chkShowCloseDlg.AutoSize = true;
            chkShowCloseDlg.Location = new Point(9, 18);
            chkShowCloseDlg.Name = "chkShowCloseDlg";
            chkShowCloseDlg.Size = new Size(246, 17);
            chkShowCloseDlg.TabIndex = 65;
            chkShowCloseDlg.Text = "Auswahldialog bei mehreren Dateien anzeigen";
            chkShowCloseDlg.UseVisualStyleBackColor = true;

            // lblGeneral1Desc
            lblGeneral1Desc.ForeColor = SystemColors.ControlDarkDark;
            lblGeneral1Desc.Location = new Point(3, 24);
            lblGeneral1Desc.Name = "lblGeneral1Desc";
            lblGeneral1Desc.Size = new Size(522, 30);
            lblGeneral1Desc.TabIndex = 30;
            lblGeneral1Desc.Text = "Allgemeine Einstellungen zu PlainEdit.NET.";

            // lblGeneral1Title
            lblGeneral1Title.BackColor = SystemColors.ControlDarkDark;
            lblGeneral1Title.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblGeneral1Title.ForeColor = SystemColors.ControlLightLight;
            lblGeneral1Title.Location = new Point(0, 0);
            lblGeneral1Title.Name = "lblGeneral1Title";
            lblGeneral1Title.Size = new Size(528, 21);
            lblGeneral1Title.TabIndex = 27;
            lblGeneral1Title.Text = "Allgemeine Einstellungen";

            // tabGeneral2
            tabGeneral2.Controls.Add(pnlGeneral2);
            tabGeneral2.Location = new Point(4, 22);
            tabGeneral2.Name = "tabGeneral2";
            tabGeneral2.Padding = new Padding(3);
            tabGeneral2.Size = new Size(529, 406);
            tabGeneral2.TabIndex = 8;
            tabGeneral2.Text = "Suchen/Backup";
            tabGeneral2.UseVisualStyleBackColor = true;

            // pnlGeneral2
            pnlGeneral2.Controls.Add(grpBackup);
            pnlGeneral2.Controls.Add(grpSearchReplace);
            pnlGeneral2.Controls.Add(lblGeneral2Desc);
            pnlGeneral2.Controls.Add(lblGeneral2Title);
            pnlGeneral2.Location = new Point(0, 0);
            pnlGeneral2.Name = "pnlGeneral2";
            pnlGeneral2.Size = new Size(528, 405);
            pnlGeneral2.TabIndex = 25;
            pnlGeneral2.Tag = "9";

            // grpBackup
            grpBackup.Controls.Add(chkBackupDontAsk);
            grpBackup.Controls.Add(chkBackupOverwrite);
            grpBackup.Controls.Add(chkBackupReplaceExt);
            grpBackup.Controls.Add(txtBackupExt);
            grpBackup.Controls.Add(lblBackupExt);
            grpBackup.Controls.Add(chkBackupActive);
            grpBackup.Location = new Point(3, 195);
            grpBackup.Name = "grpBackup";
            grpBackup.Size = new Size(522, 117);
            grpBackup.TabIndex = 62;
            grpBackup.TabStop = false;
            grpBackup.Text = "Backup";

            // chkBackupDontAsk
            chkBackupDontAsk.AutoSize = true;
            chkBackupDontAsk.Location = new Point(30, 93);
            chkBackupDontAsk.Name = "chkBackupDontAsk";
            chkBackupDontAsk.Size = new Size(270, 17);
            chkBackupDontAsk.TabIndex = 59;
            chkBackupDontAsk.Text = "Sicherungskopie immer erstellen (nicht nachfragen)";
            chkBackupDontAsk.UseVisualStyleBackColor = true;

            // chkBackupOverwrite
            chkBackupOverwrite.AutoSize = true;
            chkBackupOverwrite.Location = new Point(30, 75);
            chkBackupOverwrite.Name = "chkBackupOverwrite";
            chkBackupOverwrite.Size = new Size(294, 17);
            chkBackupOverwrite.TabIndex = 58;
            chkBackupOverwrite.Text = "Sicherungskopie überschreiben, falls sie bereits existiert";
            chkBackupOverwrite.UseVisualStyleBackColor = true;

            // chkBackupReplaceExt
            chkBackupReplaceExt.AutoSize = true;
            chkBackupReplaceExt.Location = new Point(30, 57);
            chkBackupReplaceExt.Name = "chkBackupReplaceExt";
            chkBackupReplaceExt.Size = new Size(236, 17);
            chkBackupReplaceExt.TabIndex = 57;
            chkBackupReplaceExt.Text = "Originale Dateinamenserweiterung ersetzen";
            chkBackupReplaceExt.UseVisualStyleBackColor = true;

            // txtBackupExt
            txtBackupExt.Location = new Point(384, 33);
            txtBackupExt.Name = "txtBackupExt";
            txtBackupExt.Size = new Size(129, 21);
            txtBackupExt.TabIndex = 56;

            // lblBackupExt
            lblBackupExt.AutoSize = true;
            lblBackupExt.Location = new Point(27, 36);
            lblBackupExt.Name = "lblBackupExt";
            lblBackupExt.Size = new Size(245, 13);
            lblBackupExt.TabIndex = 55;
            lblBackupExt.Text = "Dateinamenserweiterung für die Sicherheitskopie:";

            // chkBackupActive
            chkBackupActive.AutoSize = true;
            chkBackupActive.Location = new Point(9, 18);
            chkBackupActive.Name = "chkBackupActive";
            chkBackupActive.Size = new Size(311, 17);
            chkBackupActive.TabIndex = 54;
            chkBackupActive.Text = "Vor dem Speichern einer Datei ein Sicherungskopie erstellen";
            chkBackupActive.UseVisualStyleBackColor = true;
            chkBackupActive.CheckedChanged += new EventHandler(chkBackupActive_CheckedChanged);

            // grpSearchReplace
            grpSearchReplace.Controls.Add(chkCenterCurrentLine);
            grpSearchReplace.Controls.Add(chkEditHit);
            grpSearchReplace.Controls.Add(chkContinueAsk);
            grpSearchReplace.Controls.Add(chkContinueAtTopBottom);
            grpSearchReplace.Controls.Add(chkShowReplaceCount);
            grpSearchReplace.Controls.Add(chkShowMsgNoHit);
            grpSearchReplace.Location = new Point(3, 57);
            grpSearchReplace.Name = "grpSearchReplace";
            grpSearchReplace.Size = new Size(522, 132);
            grpSearchReplace.TabIndex = 61;
            grpSearchReplace.TabStop = false;
            grpSearchReplace.Text = "Suchen und Ersetzen";

            // chkCenterCurrentLine
            chkCenterCurrentLine.AutoSize = true;
            chkCenterCurrentLine.Location = new Point(9, 108);
            chkCenterCurrentLine.Name = "chkCenterCurrentLine";
            chkCenterCurrentLine.Size = new Size(220, 17);
            chkCenterCurrentLine.TabIndex = 60;
            chkCenterCurrentLine.Text = "Aktuelle Zeile im Editorfenster zentrieren";
            chkCenterCurrentLine.UseVisualStyleBackColor = true;

            // chkEditHit
            chkEditHit.AutoSize = true;
            chkEditHit.Location = new Point(9, 18);
            chkEditHit.Name = "chkEditHit";
            chkEditHit.Size = new Size(168, 17);
            chkEditHit.TabIndex = 59;
            chkEditHit.Text = "Suchtreffer sofort bearbeiten";
            chkEditHit.UseVisualStyleBackColor = true;

            // chkContinueAsk
            chkContinueAsk.AutoSize = true;
            chkContinueAsk.Location = new Point(27, 90);
            chkContinueAsk.Name = "chkContinueAsk";
            chkContinueAsk.Size = new Size(215, 17);
            chkContinueAsk.TabIndex = 58;
            chkContinueAsk.Text = "Nachfragen, ob fortgesetzt werden soll";
            chkContinueAsk.UseVisualStyleBackColor = true;

            // chkContinueAtTopBottom
            chkContinueAtTopBottom.AutoSize = true;
            chkContinueAtTopBottom.Location = new Point(9, 72);
            chkContinueAtTopBottom.Name = "chkContinueAtTopBottom";
            chkContinueAtTopBottom.Size = new Size(216, 17);
            chkContinueAtTopBottom.TabIndex = 57;
            chkContinueAtTopBottom.Text = "Suche am Anfang bzw. Ende fortsetzen";
            chkContinueAtTopBottom.UseVisualStyleBackColor = true;
            chkContinueAtTopBottom.CheckedChanged += new EventHandler(chkContinueAtTopBottom_CheckedChanged);

            // chkShowReplaceCount
            chkShowReplaceCount.AutoSize = true;
            chkShowReplaceCount.Location = new Point(9, 54);
            chkShowReplaceCount.Name = "chkShowReplaceCount";
            chkShowReplaceCount.Size = new Size(186, 17);
            chkShowReplaceCount.TabIndex = 56;
            chkShowReplaceCount.Text = "Anzahl der Ersetzungen anzeigen";
            chkShowReplaceCount.UseVisualStyleBackColor = true;

            // chkShowMsgNoHit
            chkShowMsgNoHit.AutoSize = true;
            chkShowMsgNoHit.Location = new Point(9, 36);
            chkShowMsgNoHit.Name = "chkShowMsgNoHit";
            chkShowMsgNoHit.Size = new Size(219, 17);
            chkShowMsgNoHit.TabIndex = 55;
            chkShowMsgNoHit.Text = "Hinweis bei keinem Suchtreffer anzeigen";
            chkShowMsgNoHit.UseVisualStyleBackColor = true;

            // lblGeneral2Desc
            lblGeneral2Desc.ForeColor = SystemColors.ControlDarkDark;
            lblGeneral2Desc.Location = new Point(3, 24);
            lblGeneral2Desc.Name = "lblGeneral2Desc";
            lblGeneral2Desc.Size = new Size(519, 30);
            lblGeneral2Desc.TabIndex = 30;
            lblGeneral2Desc.Text = "Allgemeine Einstellungen zu PlainEdit.NET.";

            // lblGeneral2Title
            lblGeneral2Title.BackColor = SystemColors.ControlDarkDark;
            lblGeneral2Title.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblGeneral2Title.ForeColor = SystemColors.ControlLightLight;
            lblGeneral2Title.Location = new Point(0, 0);
            lblGeneral2Title.Name = "lblGeneral2Title";
            lblGeneral2Title.Size = new Size(528, 21);
            lblGeneral2Title.TabIndex = 27;
            lblGeneral2Title.Text = "Allgemeine Einstellungen";

            // tabEditor
            tabEditor.Controls.Add(pnlEditor);
            tabEditor.Location = new Point(4, 22);
            tabEditor.Name = "tabEditor";
            tabEditor.Padding = new Padding(3);
            tabEditor.Size = new Size(529, 406);
            tabEditor.TabIndex = 1;
            tabEditor.Tag = "";
            tabEditor.Text = "Editor";
            tabEditor.UseVisualStyleBackColor = true;

            // pnlEditor
            pnlEditor.Controls.Add(grpSpChars);
            pnlEditor.Controls.Add(grpInputHelper);
            pnlEditor.Controls.Add(chkOverwriteMode);
            pnlEditor.Controls.Add(grpNewFiles);
            pnlEditor.Controls.Add(lblCheckDesc);
            pnlEditor.Controls.Add(lblEditorTitle);
            pnlEditor.Location = new Point(0, 0);
            pnlEditor.Name = "pnlEditor";
            pnlEditor.Size = new Size(528, 405);
            pnlEditor.TabIndex = 23;
            pnlEditor.Tag = "2";

            // grpSpChars
            grpSpChars.Controls.Add(btnSpCharUserDefSel);
            grpSpChars.Controls.Add(txtSpCharUserDef);
            grpSpChars.Controls.Add(rbSpCharUserDef);
            grpSpChars.Controls.Add(rbSpCharDefault);
            grpSpChars.Location = new Point(3, 309);
            grpSpChars.Name = "grpSpChars";
            grpSpChars.Size = new Size(522, 67);
            grpSpChars.TabIndex = 57;
            grpSpChars.TabStop = false;
            grpSpChars.Text = "Tabelle für Sonderzeichen";

            // btnSpCharUserDefSel
            btnSpCharUserDefSel.Image = PlainEditNET.Properties.Resources.FolderSel;
            btnSpCharUserDefSel.Location = new Point(486, 35);
            btnSpCharUserDefSel.Name = "btnSpCharUserDefSel";
            btnSpCharUserDefSel.Size = new Size(27, 23);
            btnSpCharUserDefSel.TabIndex = 45;
            btnSpCharUserDefSel.UseVisualStyleBackColor = true;
            btnSpCharUserDefSel.Click += new EventHandler(btnSpCharUserDefSel_Click);

            // txtSpCharUserDef
            txtSpCharUserDef.ForeColor = SystemColors.ControlText;
            txtSpCharUserDef.Location = new Point(213, 36);
            txtSpCharUserDef.Name = "txtSpCharUserDef";
            txtSpCharUserDef.ReadOnly = true;
            txtSpCharUserDef.Size = new Size(270, 21);
            txtSpCharUserDef.TabIndex = 2;

            // rbSpCharUserDef
            rbSpCharUserDef.AutoSize = true;
            rbSpCharUserDef.Location = new Point(9, 39);
            rbSpCharUserDef.Name = "rbSpCharUserDef";
            rbSpCharUserDef.Size = new Size(142, 17);
            rbSpCharUserDef.TabIndex = 1;
            rbSpCharUserDef.TabStop = true;
            rbSpCharUserDef.Text = "Benutzerdeinierte Datei:";
            rbSpCharUserDef.UseVisualStyleBackColor = true;

            // rbSpCharDefault
            rbSpCharDefault.AutoSize = true;
            rbSpCharDefault.Location = new Point(9, 18);
            rbSpCharDefault.Name = "rbSpCharDefault";
            rbSpCharDefault.Size = new Size(201, 17);
            rbSpCharDefault.TabIndex = 0;
            rbSpCharDefault.TabStop = true;
            rbSpCharDefault.Text = "Vorgabe der Sprachdatei verwenden";
            rbSpCharDefault.UseVisualStyleBackColor = true;

            // grpInputHelper
            grpInputHelper.Controls.Add(lblCaretLineColor);
            grpInputHelper.Controls.Add(chkCaretLineVisible);
            grpInputHelper.Controls.Add(pnlCaretLineColor);
            grpInputHelper.Controls.Add(btnCaretLineColor);
            grpInputHelper.Controls.Add(chkAutoIndent);
            grpInputHelper.Controls.Add(chkDontUseTabs);
            grpInputHelper.Controls.Add(chkAutoBadBraceHighlight);
            grpInputHelper.Controls.Add(chkAutoBraceHighlight);
            grpInputHelper.Controls.Add(chkInpHlpQuotes);
            grpInputHelper.Controls.Add(chkInpHlpTags);
            grpInputHelper.Controls.Add(chkInpHlpBraces);
            grpInputHelper.Location = new Point(3, 129);
            grpInputHelper.Name = "grpInputHelper";
            grpInputHelper.Size = new Size(522, 174);
            grpInputHelper.TabIndex = 56;
            grpInputHelper.TabStop = false;
            grpInputHelper.Text = "Eingabehilfen";

            // lblCaretLineColor
            lblCaretLineColor.AutoSize = true;
            lblCaretLineColor.Location = new Point(360, 144);
            lblCaretLineColor.Name = "lblCaretLineColor";
            lblCaretLineColor.Size = new Size(39, 13);
            lblCaretLineColor.TabIndex = 65;
            lblCaretLineColor.Text = "Farbe:";

            // chkCaretLineVisible
            chkCaretLineVisible.AutoSize = true;
            chkCaretLineVisible.Location = new Point(9, 144);
            chkCaretLineVisible.Name = "chkCaretLineVisible";
            chkCaretLineVisible.Size = new Size(154, 17);
            chkCaretLineVisible.TabIndex = 64;
            chkCaretLineVisible.Text = "Aktuelle Zeile hervorheben";
            chkCaretLineVisible.UseVisualStyleBackColor = true;

            // pnlCaretLineColor
            pnlCaretLineColor.BackColor = SystemColors.ControlDark;
            pnlCaretLineColor.ForeColor = SystemColors.ControlDarkDark;
            pnlCaretLineColor.Location = new Point(429, 142);
            pnlCaretLineColor.Name = "pnlCaretLineColor";
            pnlCaretLineColor.Size = new Size(54, 21);
            pnlCaretLineColor.TabIndex = 63;

            // btnCaretLineColor
            btnCaretLineColor.Image = (Image)resources.GetObject("btnCaretLineColor.Image");
            btnCaretLineColor.Location = new Point(486, 141);
            btnCaretLineColor.Name = "btnCaretLineColor";
            btnCaretLineColor.Size = new Size(27, 23);
            btnCaretLineColor.TabIndex = 61;
            btnCaretLineColor.UseVisualStyleBackColor = true;
            btnCaretLineColor.Click += new EventHandler(btnCaretLineColor_Click);

            // chkAutoIndent
            chkAutoIndent.AutoSize = true;
            chkAutoIndent.Location = new Point(9, 126);
            chkAutoIndent.Name = "chkAutoIndent";
            chkAutoIndent.Size = new Size(164, 17);
            chkAutoIndent.TabIndex = 60;
            chkAutoIndent.Text = "Zeilen automatisch einrücken";
            chkAutoIndent.UseVisualStyleBackColor = true;

            // chkDontUseTabs
            chkDontUseTabs.AutoSize = true;
            chkDontUseTabs.Location = new Point(9, 108);
            chkDontUseTabs.Name = "chkDontUseTabs";
            chkDontUseTabs.Size = new Size(227, 17);
            chkDontUseTabs.TabIndex = 59;
            chkDontUseTabs.Text = "Leerzeichen statt Tabulatoren verwenden";
            chkDontUseTabs.UseVisualStyleBackColor = true;

            // chkAutoBadBraceHighlight
            chkAutoBadBraceHighlight.AutoSize = true;
            chkAutoBadBraceHighlight.Location = new Point(27, 54);
            chkAutoBadBraceHighlight.Name = "chkAutoBadBraceHighlight";
            chkAutoBadBraceHighlight.Size = new Size(259, 17);
            chkAutoBadBraceHighlight.TabIndex = 4;
            chkAutoBadBraceHighlight.Text = "Nicht passende Klammern ebenfalls hervorheben";
            chkAutoBadBraceHighlight.UseVisualStyleBackColor = true;

            // chkAutoBraceHighlight
            chkAutoBraceHighlight.AutoSize = true;
            chkAutoBraceHighlight.Location = new Point(9, 36);
            chkAutoBraceHighlight.Name = "chkAutoBraceHighlight";
            chkAutoBraceHighlight.Size = new Size(304, 17);
            chkAutoBraceHighlight.TabIndex = 3;
            chkAutoBraceHighlight.Text = "Zusammengehörende Klammern automatisch hervorheben";
            chkAutoBraceHighlight.UseVisualStyleBackColor = true;
            chkAutoBraceHighlight.CheckedChanged += new EventHandler(chkAutoBraceHighlight_CheckedChanged);

            // chkInpHlpQuotes
            chkInpHlpQuotes.AutoSize = true;
            chkInpHlpQuotes.Location = new Point(9, 90);
            chkInpHlpQuotes.Name = "chkInpHlpQuotes";
            chkInpHlpQuotes.Size = new Size(221, 17);
            chkInpHlpQuotes.TabIndex = 2;
            chkInpHlpQuotes.Text = "Anführungszeichen automatish schließen";
            chkInpHlpQuotes.UseVisualStyleBackColor = true;

            // chkInpHlpTags
            chkInpHlpTags.AutoSize = true;
            chkInpHlpTags.Location = new Point(9, 72);
            chkInpHlpTags.Name = "chkInpHlpTags";
            chkInpHlpTags.Size = new Size(157, 17);
            chkInpHlpTags.TabIndex = 1;
            chkInpHlpTags.Text = "Tags automatisch schließen";
            chkInpHlpTags.UseVisualStyleBackColor = true;

            // chkInpHlpBraces
            chkInpHlpBraces.AutoSize = true;
            chkInpHlpBraces.Location = new Point(9, 18);
            chkInpHlpBraces.Name = "chkInpHlpBraces";
            chkInpHlpBraces.Size = new Size(180, 17);
            chkInpHlpBraces.TabIndex = 0;
            chkInpHlpBraces.Text = "Klammern automatisch schließen";
            chkInpHlpBraces.UseVisualStyleBackColor = true;

            // chkOverwriteMode
            chkOverwriteMode.AutoSize = true;
            chkOverwriteMode.Location = new Point(3, 384);
            chkOverwriteMode.Name = "chkOverwriteMode";
            chkOverwriteMode.Size = new Size(189, 17);
            chkOverwriteMode.TabIndex = 55;
            chkOverwriteMode.Text = "Überschreiben-Modus als Vorgabe";
            chkOverwriteMode.UseVisualStyleBackColor = true;

            // grpNewFiles
            grpNewFiles.Controls.Add(cmbEolFmt);
            grpNewFiles.Controls.Add(lblEolFmt);
            grpNewFiles.Controls.Add(cmbFileFmt);
            grpNewFiles.Controls.Add(lblFileFmt);
            grpNewFiles.Controls.Add(cmbWrapMode);
            grpNewFiles.Controls.Add(lblWrapMode);
            grpNewFiles.Location = new Point(3, 57);
            grpNewFiles.Name = "grpNewFiles";
            grpNewFiles.Size = new Size(522, 66);
            grpNewFiles.TabIndex = 46;
            grpNewFiles.TabStop = false;
            grpNewFiles.Text = "Neue Dateien";

            // cmbEolFmt
            cmbEolFmt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEolFmt.FormattingEnabled = true;
            cmbEolFmt.Items.AddRange(new object[] {
                "Windows (CR+LF)",
                "MacIntosh (CR)",
                "Unix (LF)" });
            cmbEolFmt.Location = new Point(183, 33);
            cmbEolFmt.Name = "cmbEolFmt";
            cmbEolFmt.Size = new Size(168, 21);
            cmbEolFmt.TabIndex = 43;

            // lblEolFmt
            lblEolFmt.AutoSize = true;
            lblEolFmt.Location = new Point(183, 18);
            lblEolFmt.Name = "lblEolFmt";
            lblEolFmt.Size = new Size(117, 13);
            lblEolFmt.TabIndex = 42;
            lblEolFmt.Text = "Zeilenumbruchsformat:";

            // cmbFileFmt
            cmbFileFmt.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFileFmt.FormattingEnabled = true;
            cmbFileFmt.Items.AddRange(new object[] {
                "ANSI (Standard)",
                "UTF-8",
                "Unicode",
                "Unicode Big-Endian" });
            cmbFileFmt.Location = new Point(9, 33);
            cmbFileFmt.Name = "cmbFileFmt";
            cmbFileFmt.Size = new Size(168, 21);
            cmbFileFmt.TabIndex = 41;

            // lblFileFmt
            lblFileFmt.AutoSize = true;
            lblFileFmt.Location = new Point(6, 18);
            lblFileFmt.Name = "lblFileFmt";
            lblFileFmt.Size = new Size(68, 13);
            lblFileFmt.TabIndex = 40;
            lblFileFmt.Text = "Dateiformat:";

            // cmbWrapMode
            cmbWrapMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbWrapMode.FormattingEnabled = true;
            cmbWrapMode.Items.AddRange(new object[] {
                "Keiner",
                "Wörter",
                "Zeichen" });
            cmbWrapMode.Location = new Point(357, 33);
            cmbWrapMode.Name = "cmbWrapMode";
            cmbWrapMode.Size = new Size(156, 21);
            cmbWrapMode.TabIndex = 39;

            // lblWrapMode
            lblWrapMode.AutoSize = true;
            lblWrapMode.Location = new Point(357, 18);
            lblWrapMode.Name = "lblWrapMode";
            lblWrapMode.Size = new Size(123, 13);
            lblWrapMode.TabIndex = 38;
            lblWrapMode.Text = "Art des Zeilenumbruchs:";

            // lblCheckDesc
            lblCheckDesc.ForeColor = SystemColors.ControlDarkDark;
            lblCheckDesc.Location = new Point(3, 24);
            lblCheckDesc.Name = "lblCheckDesc";
            lblCheckDesc.Size = new Size(522, 30);
            lblCheckDesc.TabIndex = 29;
            lblCheckDesc.Text = "Allgemeine Einstellungen des Editor-Fensters, Eingabehilfen und Vorgaben für die zu verwendenden Kodierungen und Zeilenumbruchsformate.";

            // lblEditorTitle
            lblEditorTitle.BackColor = SystemColors.ControlDarkDark;
            lblEditorTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblEditorTitle.ForeColor = SystemColors.ControlLightLight;
            lblEditorTitle.Location = new Point(0, 0);
            lblEditorTitle.Name = "lblEditorTitle";
            lblEditorTitle.Size = new Size(528, 21);
            lblEditorTitle.TabIndex = 28;
            lblEditorTitle.Text = "Editor";

            // tabEditView
            tabEditView.Controls.Add(pnlEditView);
            tabEditView.Location = new Point(4, 22);
            tabEditView.Name = "tabEditView";
            tabEditView.Padding = new Padding(3);
            tabEditView.Size = new Size(529, 406);
            tabEditView.TabIndex = 2;
            tabEditView.Text = "Editor/Ansicht";
            tabEditView.UseVisualStyleBackColor = true;

            // pnlEditView
            pnlEditView.Controls.Add(grpTabs);
            pnlEditView.Controls.Add(chkShowLineNumbers);
            pnlEditView.Controls.Add(chkCodeFolding);
            pnlEditView.Controls.Add(chkShowBookmarkMargin);
            pnlEditView.Controls.Add(grpTabIndent);
            pnlEditView.Controls.Add(grpEdge);
            pnlEditView.Controls.Add(grpFont);
            pnlEditView.Controls.Add(lblEditViewDesc);
            pnlEditView.Controls.Add(lblEditViewTitle);
            pnlEditView.Location = new Point(0, 0);
            pnlEditView.Name = "pnlEditView";
            pnlEditView.Size = new Size(528, 405);
            pnlEditView.TabIndex = 24;
            pnlEditView.Tag = "3";

            // grpTabs
            grpTabs.Controls.Add(rbTabsPosBottom);
            grpTabs.Controls.Add(rbTabsPosTop);
            grpTabs.Controls.Add(lblTabsPos);
            grpTabs.Controls.Add(chkDocTabMultiLine);
            grpTabs.Location = new Point(3, 288);
            grpTabs.Name = "grpTabs";
            grpTabs.Size = new Size(522, 60);
            grpTabs.TabIndex = 59;
            grpTabs.TabStop = false;
            grpTabs.Text = "Dateiregister";

            // rbTabsPosBottom
            rbTabsPosBottom.AutoSize = true;
            rbTabsPosBottom.Location = new Point(357, 36);
            rbTabsPosBottom.Name = "rbTabsPosBottom";
            rbTabsPosBottom.Size = new Size(54, 17);
            rbTabsPosBottom.TabIndex = 61;
            rbTabsPosBottom.TabStop = true;
            rbTabsPosBottom.Text = "Unten";
            rbTabsPosBottom.UseVisualStyleBackColor = true;

            // rbTabsPosTop
            rbTabsPosTop.AutoSize = true;
            rbTabsPosTop.Location = new Point(219, 36);
            rbTabsPosTop.Name = "rbTabsPosTop";
            rbTabsPosTop.Size = new Size(51, 17);
            rbTabsPosTop.TabIndex = 60;
            rbTabsPosTop.TabStop = true;
            rbTabsPosTop.Text = "Oben";
            rbTabsPosTop.UseVisualStyleBackColor = true;

            // lblTabsPos
            lblTabsPos.AutoSize = true;
            lblTabsPos.Location = new Point(6, 39);
            lblTabsPos.Name = "lblTabsPos";
            lblTabsPos.Size = new Size(110, 13);
            lblTabsPos.TabIndex = 59;
            lblTabsPos.Text = "Position der Register:";

            // chkDocTabMultiLine
            chkDocTabMultiLine.AutoSize = true;
            chkDocTabMultiLine.Location = new Point(9, 18);
            chkDocTabMultiLine.Name = "chkDocTabMultiLine";
            chkDocTabMultiLine.Size = new Size(225, 17);
            chkDocTabMultiLine.TabIndex = 58;
            chkDocTabMultiLine.Text = "Dateiregister in mehreren Zeilen anzeigen";
            chkDocTabMultiLine.UseVisualStyleBackColor = true;

            // chkShowLineNumbers
            chkShowLineNumbers.AutoSize = true;
            chkShowLineNumbers.Location = new Point(3, 375);
            chkShowLineNumbers.Name = "chkShowLineNumbers";
            chkShowLineNumbers.Size = new Size(139, 17);
            chkShowLineNumbers.TabIndex = 50;
            chkShowLineNumbers.Text = "Code-Folding aktivieren";
            chkShowLineNumbers.UseVisualStyleBackColor = true;

            // chkCodeFolding
            chkCodeFolding.AutoSize = true;
            chkCodeFolding.Location = new Point(285, 357);
            chkCodeFolding.Name = "chkCodeFolding";
            chkCodeFolding.Size = new Size(139, 17);
            chkCodeFolding.TabIndex = 50;
            chkCodeFolding.Text = "Code-Folding aktivieren";
            chkCodeFolding.UseVisualStyleBackColor = true;

            // chkShowBookmarkMargin
            chkShowBookmarkMargin.AutoSize = true;
            chkShowBookmarkMargin.Location = new Point(3, 357);
            chkShowBookmarkMargin.Name = "chkShowBookmarkMargin";
            chkShowBookmarkMargin.Size = new Size(162, 17);
            chkShowBookmarkMargin.TabIndex = 49;
            chkShowBookmarkMargin.Text = "Lesezeichen-Leiste anzeigen";
            chkShowBookmarkMargin.UseVisualStyleBackColor = true;

            // grpTabIndent
            grpTabIndent.Controls.Add(chkShowWS);
            grpTabIndent.Controls.Add(pnlIndentGuidesColor);
            grpTabIndent.Controls.Add(lblIndentGuidesColor);
            grpTabIndent.Controls.Add(btnIndentGuidesColor);
            grpTabIndent.Controls.Add(chkIndentGuides);
            grpTabIndent.Controls.Add(lblChars2);
            grpTabIndent.Controls.Add(lblTabWidth);
            grpTabIndent.Controls.Add(nudTabWidth);
            grpTabIndent.Location = new Point(3, 201);
            grpTabIndent.Name = "grpTabIndent";
            grpTabIndent.Size = new Size(522, 81);
            grpTabIndent.TabIndex = 48;
            grpTabIndent.TabStop = false;
            grpTabIndent.Text = "Tabulatoren und Einrückungen";

            // chkShowWS
            chkShowWS.AutoSize = true;
            chkShowWS.Location = new Point(9, 57);
            chkShowWS.Name = "chkShowWS";
            chkShowWS.Size = new Size(211, 17);
            chkShowWS.TabIndex = 50;
            chkShowWS.Text = "Leerzeichen und Tabulatoren anzeigen";
            chkShowWS.UseVisualStyleBackColor = true;

            // pnlIndentGuidesColor
            pnlIndentGuidesColor.BackColor = SystemColors.ControlDark;
            pnlIndentGuidesColor.ForeColor = SystemColors.ControlDarkDark;
            pnlIndentGuidesColor.Location = new Point(429, 37);
            pnlIndentGuidesColor.Name = "pnlIndentGuidesColor";
            pnlIndentGuidesColor.Size = new Size(54, 21);
            pnlIndentGuidesColor.TabIndex = 57;

            // lblIndentGuidesColor
            lblIndentGuidesColor.AutoSize = true;
            lblIndentGuidesColor.Location = new Point(360, 40);
            lblIndentGuidesColor.Name = "lblIndentGuidesColor";
            lblIndentGuidesColor.Size = new Size(39, 13);
            lblIndentGuidesColor.TabIndex = 56;
            lblIndentGuidesColor.Text = "Farbe:";

            // btnIndentGuidesColor
            btnIndentGuidesColor.Image = (Image)resources.GetObject("btnIndentGuidesColor.Image");
            btnIndentGuidesColor.Location = new Point(486, 36);
            btnIndentGuidesColor.Name = "btnIndentGuidesColor";
            btnIndentGuidesColor.Size = new Size(27, 23);
            btnIndentGuidesColor.TabIndex = 55;
            btnIndentGuidesColor.UseVisualStyleBackColor = true;
            btnIndentGuidesColor.Click += new EventHandler(btnIndentGuidesColor_Click);

            // chkIndentGuides
            chkIndentGuides.AutoSize = true;
            chkIndentGuides.Location = new Point(9, 39);
            chkIndentGuides.Name = "chkIndentGuides";
            chkIndentGuides.Size = new Size(165, 17);
            chkIndentGuides.TabIndex = 54;
            chkIndentGuides.Text = "Einrückungsebenen anzeigen";
            chkIndentGuides.UseVisualStyleBackColor = true;

            // lblChars2
            lblChars2.AutoSize = true;
            lblChars2.Location = new Point(225, 18);
            lblChars2.Name = "lblChars2";
            lblChars2.Size = new Size(44, 13);
            lblChars2.TabIndex = 52;
            lblChars2.Text = "Zeichen";

            // lblTabWidth
            lblTabWidth.AutoSize = true;
            lblTabWidth.Location = new Point(6, 18);
            lblTabWidth.Name = "lblTabWidth";
            lblTabWidth.Size = new Size(83, 13);
            lblTabWidth.TabIndex = 51;
            lblTabWidth.Text = "Tabulatorweite:";

            // nudTabWidth
            nudTabWidth.Location = new Point(168, 15);
            nudTabWidth.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            nudTabWidth.Name = "nudTabWidth";
            nudTabWidth.Size = new Size(54, 21);
            nudTabWidth.TabIndex = 50;
            nudTabWidth.ThousandsSeparator = true;
            nudTabWidth.Value = new decimal(new int[] { 2, 0, 0, 0 });

            // grpEdge
            grpEdge.Controls.Add(chkShowEol);
            grpEdge.Controls.Add(lblChars1);
            grpEdge.Controls.Add(lblEdgeColumn);
            grpEdge.Controls.Add(nudEdgeColumn);
            grpEdge.Controls.Add(pnlEdgeColor);
            grpEdge.Controls.Add(lblEdgeColor);
            grpEdge.Controls.Add(btnEdgeColor);
            grpEdge.Controls.Add(lblEdge);
            grpEdge.Controls.Add(cmbEdge);
            grpEdge.Location = new Point(3, 108);
            grpEdge.Name = "grpEdge";
            grpEdge.Size = new Size(522, 87);
            grpEdge.TabIndex = 47;
            grpEdge.TabStop = false;
            grpEdge.Text = "Zeilenumbrüche und rechte Randmarkierung";

            // chkShowEol
            chkShowEol.AutoSize = true;
            chkShowEol.Location = new Point(9, 63);
            chkShowEol.Name = "chkShowEol";
            chkShowEol.Size = new Size(147, 17);
            chkShowEol.TabIndex = 50;
            chkShowEol.Text = "Zeilenumbrüche anzeigen";
            chkShowEol.UseVisualStyleBackColor = true;

            // lblChars1
            lblChars1.AutoSize = true;
            lblChars1.Location = new Point(225, 42);
            lblChars1.Name = "lblChars1";
            lblChars1.Size = new Size(44, 13);
            lblChars1.TabIndex = 49;
            lblChars1.Text = "Zeichen";

            // lblEdgeColumn
            lblEdgeColumn.AutoSize = true;
            lblEdgeColumn.Location = new Point(6, 42);
            lblEdgeColumn.Name = "lblEdgeColumn";
            lblEdgeColumn.Size = new Size(115, 13);
            lblEdgeColumn.TabIndex = 48;
            lblEdgeColumn.Text = "Randmarkierung nach:";

            // nudEdgeColumn
            nudEdgeColumn.Location = new Point(168, 39);
            nudEdgeColumn.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            nudEdgeColumn.Name = "nudEdgeColumn";
            nudEdgeColumn.Size = new Size(54, 21);
            nudEdgeColumn.TabIndex = 47;
            nudEdgeColumn.ThousandsSeparator = true;
            nudEdgeColumn.Value = new decimal(new int[] { 80, 0, 0, 0 });

            // pnlEdgeColor
            pnlEdgeColor.BackColor = SystemColors.ControlDark;
            pnlEdgeColor.ForeColor = SystemColors.ControlDarkDark;
            pnlEdgeColor.Location = new Point(429, 15);
            pnlEdgeColor.Name = "pnlEdgeColor";
            pnlEdgeColor.Size = new Size(54, 21);
            pnlEdgeColor.TabIndex = 46;

            // lblEdgeColor
            lblEdgeColor.AutoSize = true;
            lblEdgeColor.Location = new Point(360, 18);
            lblEdgeColor.Name = "lblEdgeColor";
            lblEdgeColor.Size = new Size(39, 13);
            lblEdgeColor.TabIndex = 45;
            lblEdgeColor.Text = "Farbe:";

            // btnEdgeColor
            btnEdgeColor.Image = (Image)resources.GetObject("btnEdgeColor.Image");
            btnEdgeColor.Location = new Point(486, 14);
            btnEdgeColor.Name = "btnEdgeColor";
            btnEdgeColor.Size = new Size(27, 23);
            btnEdgeColor.TabIndex = 44;
            btnEdgeColor.UseVisualStyleBackColor = true;
            btnEdgeColor.Click += new EventHandler(btnEdgeColor_Click);

            // lblEdge
            lblEdge.AutoSize = true;
            lblEdge.Location = new Point(6, 18);
            lblEdge.Name = "lblEdge";
            lblEdge.Size = new Size(102, 13);
            lblEdge.TabIndex = 43;
            lblEdge.Text = "Kennzeichnungsart:";

            // cmbEdge
            cmbEdge.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEdge.FormattingEnabled = true;
            cmbEdge.Items.AddRange(new object[] {
                "Keine",
                "Linie",
                "Hintergrund" });
            cmbEdge.Location = new Point(168, 15);
            cmbEdge.Name = "cmbEdge";
            cmbEdge.Size = new Size(132, 21);
            cmbEdge.TabIndex = 42;

            // grpFont
            grpFont.Controls.Add(btnFixedFontDefault);
            grpFont.Controls.Add(txtFixedFont);
            grpFont.Controls.Add(lblFixedFont);
            grpFont.Controls.Add(btnFixedFontSel);
            grpFont.Location = new Point(3, 57);
            grpFont.Name = "grpFont";
            grpFont.Size = new Size(522, 45);
            grpFont.TabIndex = 46;
            grpFont.TabStop = false;
            grpFont.Text = "Schrift";

            // btnFixedFontDefault
            btnFixedFontDefault.Location = new Point(408, 15);
            btnFixedFontDefault.Name = "btnFixedFontDefault";
            btnFixedFontDefault.Size = new Size(105, 22);
            btnFixedFontDefault.TabIndex = 33;
            btnFixedFontDefault.Text = "Standard";
            btnFixedFontDefault.UseVisualStyleBackColor = true;
            btnFixedFontDefault.Click += new EventHandler(btnFixedFontDefault_Click);

            // txtFixedFont
            txtFixedFont.Location = new Point(75, 15);
            txtFixedFont.Name = "txtFixedFont";
            txtFixedFont.ReadOnly = true;
            txtFixedFont.Size = new Size(297, 21);
            txtFixedFont.TabIndex = 32;

            // lblFixedFont
            lblFixedFont.AutoSize = true;
            lblFixedFont.Location = new Point(6, 18);
            lblFixedFont.Name = "lblFixedFont";
            lblFixedFont.Size = new Size(42, 13);
            lblFixedFont.TabIndex = 31;
            lblFixedFont.Text = "Schrift:";

            // btnFixedFontSel
            btnFixedFontSel.Image = PlainEditNET.Properties.Resources.FontSel;
            btnFixedFontSel.Location = new Point(375, 14);
            btnFixedFontSel.Name = "btnFixedFontSel";
            btnFixedFontSel.Size = new Size(27, 23);
            btnFixedFontSel.TabIndex = 30;
            btnFixedFontSel.UseVisualStyleBackColor = true;
            btnFixedFontSel.Click += new EventHandler(btnFixedFontSel_Click);

            // lblEditViewDesc
            lblEditViewDesc.ForeColor = SystemColors.ControlDarkDark;
            lblEditViewDesc.Location = new Point(3, 24);
            lblEditViewDesc.Name = "lblEditViewDesc";
            lblEditViewDesc.Size = new Size(522, 30);
            lblEditViewDesc.TabIndex = 29;
            lblEditViewDesc.Text = "Diese Einstellungen bestimmen das Erscheinungsbild des Editors.";

            // lblEditViewTitle
            lblEditViewTitle.BackColor = SystemColors.ControlDarkDark;
            lblEditViewTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblEditViewTitle.ForeColor = SystemColors.ControlLightLight;
            lblEditViewTitle.Location = new Point(0, 0);
            lblEditViewTitle.Name = "lblEditViewTitle";
            lblEditViewTitle.Size = new Size(528, 21);
            lblEditViewTitle.TabIndex = 28;
            lblEditViewTitle.Text = "Ansicht";

            // tabFilter
            tabFilter.Controls.Add(pnlFilter);
            tabFilter.Location = new Point(4, 22);
            tabFilter.Name = "tabFilter";
            tabFilter.Padding = new Padding(3);
            tabFilter.Size = new Size(529, 406);
            tabFilter.TabIndex = 3;
            tabFilter.Tag = "4";
            tabFilter.Text = "Filter";
            tabFilter.UseVisualStyleBackColor = true;

            // pnlFilter
            pnlFilter.Controls.Add(lblFilterSyntax);
            pnlFilter.Controls.Add(cmbFilterSyntax);
            pnlFilter.Controls.Add(txtFilterDefExt);
            pnlFilter.Controls.Add(txtFilterFilter);
            pnlFilter.Controls.Add(txtFilterName);
            pnlFilter.Controls.Add(lblFilterDefExt);
            pnlFilter.Controls.Add(lblFilterFilter);
            pnlFilter.Controls.Add(lblFilterName);
            pnlFilter.Controls.Add(pnlFilterList);
            pnlFilter.Controls.Add(lblFilterDesc);
            pnlFilter.Controls.Add(lblFilterTitle);
            pnlFilter.Location = new Point(0, 0);
            pnlFilter.Name = "pnlFilter";
            pnlFilter.Size = new Size(528, 405);
            pnlFilter.TabIndex = 24;
            pnlFilter.Tag = "4";

            // lblFilterSyntax
            lblFilterSyntax.AutoSize = true;
            lblFilterSyntax.Location = new Point(237, 384);
            lblFilterSyntax.Name = "lblFilterSyntax";
            lblFilterSyntax.Size = new Size(45, 13);
            lblFilterSyntax.TabIndex = 39;
            lblFilterSyntax.Text = "Syntax:";

            // cmbFilterSyntax
            cmbFilterSyntax.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFilterSyntax.FormattingEnabled = true;
            cmbFilterSyntax.Location = new Point(348, 381);
            cmbFilterSyntax.Name = "cmbFilterSyntax";
            cmbFilterSyntax.Size = new Size(177, 21);
            cmbFilterSyntax.TabIndex = 38;
            cmbFilterSyntax.SelectedIndexChanged += new EventHandler(cmbFilterSyntax_Leave);
            cmbFilterSyntax.Leave += new EventHandler(cmbFilterSyntax_Leave);

            // txtFilterDefExt
            txtFilterDefExt.Location = new Point(90, 381);
            txtFilterDefExt.Name = "txtFilterDefExt";
            txtFilterDefExt.Size = new Size(138, 21);
            txtFilterDefExt.TabIndex = 37;
            txtFilterDefExt.Leave += new EventHandler(txtFilterDefExt_Leave);

            // txtFilterFilter
            txtFilterFilter.Location = new Point(90, 357);
            txtFilterFilter.Name = "txtFilterFilter";
            txtFilterFilter.Size = new Size(435, 21);
            txtFilterFilter.TabIndex = 36;
            txtFilterFilter.Leave += new EventHandler(txtFilterFilter_Leave);

            // txtFilterName
            txtFilterName.Location = new Point(90, 333);
            txtFilterName.Name = "txtFilterName";
            txtFilterName.Size = new Size(435, 21);
            txtFilterName.TabIndex = 35;
            txtFilterName.Leave += new EventHandler(txtFilterName_Leave);

            // lblFilterDefExt
            lblFilterDefExt.AutoSize = true;
            lblFilterDefExt.Location = new Point(3, 384);
            lblFilterDefExt.Name = "lblFilterDefExt";
            lblFilterDefExt.Size = new Size(55, 13);
            lblFilterDefExt.TabIndex = 34;
            lblFilterDefExt.Text = "Standard:";

            // lblFilterFilter
            lblFilterFilter.AutoSize = true;
            lblFilterFilter.Location = new Point(3, 360);
            lblFilterFilter.Name = "lblFilterFilter";
            lblFilterFilter.Size = new Size(35, 13);
            lblFilterFilter.TabIndex = 33;
            lblFilterFilter.Text = "Filter:";

            // lblFilterName
            lblFilterName.AutoSize = true;
            lblFilterName.Location = new Point(3, 336);
            lblFilterName.Name = "lblFilterName";
            lblFilterName.Size = new Size(38, 13);
            lblFilterName.TabIndex = 32;
            lblFilterName.Text = "Name:";

            // pnlFilterList
            pnlFilterList.Controls.Add(lvFilter);
            pnlFilterList.Controls.Add(tbFilter);
            pnlFilterList.Location = new Point(3, 60);
            pnlFilterList.Name = "pnlFilterList";
            pnlFilterList.Size = new Size(522, 267);
            pnlFilterList.TabIndex = 31;

            // lvFilter
            lvFilter.Columns.AddRange(new ColumnHeader[] {
                colFilterName,
                colFilterFilter,
                colFilterDefExt,
                colFilterSyntax });
            lvFilter.Dock = DockStyle.Fill;
            lvFilter.FullRowSelect = true;
            lvFilter.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvFilter.HideSelection = false;
            lvFilter.LabelEdit = true;
            lvFilter.Location = new Point(0, 25);
            lvFilter.MultiSelect = false;
            lvFilter.Name = "lvFilter";
            lvFilter.ShowItemToolTips = true;
            lvFilter.Size = new Size(522, 242);
            lvFilter.TabIndex = 1;
            lvFilter.UseCompatibleStateImageBehavior = false;
            lvFilter.View = View.Details;
            lvFilter.AfterLabelEdit += new LabelEditEventHandler(lvFilter_AfterLabelEdit);
            lvFilter.SelectedIndexChanged += new EventHandler(lvFilter_SelectedIndexChanged);

            // columns of lvFilter
            colFilterName.Text = "Name";
            colFilterName.Width = 150;
            colFilterFilter.Text = "Filter";
            colFilterFilter.Width = 150;
            colFilterDefExt.Text = "Standard";
            colFilterSyntax.Text = "Syntax";
            colFilterSyntax.Width = 85;

            // tbFilter
            tbFilter.GripStyle = ToolStripGripStyle.Hidden;
            tbFilter.Items.AddRange(new ToolStripItem[] {
                tbFilterNew,
                tbFilterDelete,
                toolStripSeparator1,
                tbFilterSort,
                toolStripSeparator2,
                tbFilterUp,
                tbFilterDown });
            tbFilter.Location = new Point(0, 0);
            tbFilter.Name = "tbFilter";
            tbFilter.Size = new Size(522, 25);
            tbFilter.TabIndex = 0;

            // tbFilterNew
            tbFilterNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbFilterNew.Image = PlainEditNET.Properties.Resources.EditAdd;
            tbFilterNew.ImageTransparentColor = Color.Magenta;
            tbFilterNew.Name = "tbFilterNew";
            tbFilterNew.Size = new Size(23, 22);
            tbFilterNew.Click += new EventHandler(tbFilterNew_Click);

            // tbFilterDelete
            tbFilterDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbFilterDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            tbFilterDelete.ImageTransparentColor = Color.Magenta;
            tbFilterDelete.Name = "tbFilterDelete";
            tbFilterDelete.Size = new Size(23, 22);
            tbFilterDelete.Click += new EventHandler(tbFilterDelete_Click);

            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);

            // tbFilterSort
            tbFilterSort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbFilterSort.Image = PlainEditNET.Properties.Resources.SortAsc;
            tbFilterSort.ImageTransparentColor = Color.Magenta;
            tbFilterSort.Name = "tbFilterSort";
            tbFilterSort.Size = new Size(23, 22);
            tbFilterSort.Click += new EventHandler(tbFilterSort_Click);

            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);

            // tbFilterUp
            tbFilterUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbFilterUp.Image = PlainEditNET.Properties.Resources.ArrowUp;
            tbFilterUp.ImageTransparentColor = Color.Magenta;
            tbFilterUp.Name = "tbFilterUp";
            tbFilterUp.Size = new Size(23, 22);
            tbFilterUp.Click += new EventHandler(tbFilterUp_Click);

            // tbFilterDown
            tbFilterDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbFilterDown.Image = PlainEditNET.Properties.Resources.ArrowDown;
            tbFilterDown.ImageTransparentColor = Color.Magenta;
            tbFilterDown.Name = "tbFilterDown";
            tbFilterDown.Size = new Size(23, 22);
            tbFilterDown.Click += new EventHandler(tbFilterDown_Click);

            // lblFilterDesc
            lblFilterDesc.ForeColor = SystemColors.ControlDarkDark;
            lblFilterDesc.Location = new Point(3, 24);
            lblFilterDesc.Name = "lblFilterDesc";
            lblFilterDesc.Size = new Size(522, 30);
            lblFilterDesc.TabIndex = 30;
            lblFilterDesc.Text = "Hier können die Datei-Filter für die Dateidialoge festgelegt werden. Auch die Syntaxhervorhebung richtet sich nach diesen Einstellungen.";

            // lblFilterTitle
            lblFilterTitle.BackColor = SystemColors.ControlDarkDark;
            lblFilterTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblFilterTitle.ForeColor = SystemColors.ControlLightLight;
            lblFilterTitle.Location = new Point(0, 0);
            lblFilterTitle.Name = "lblFilterTitle";
            lblFilterTitle.Size = new Size(528, 21);
            lblFilterTitle.TabIndex = 27;
            lblFilterTitle.Text = "Datei-Filter";

            // tabIntegrate
            tabIntegrate.Controls.Add(pnlIntegrate);
            tabIntegrate.Location = new Point(4, 22);
            tabIntegrate.Name = "tabIntegrate";
            tabIntegrate.Padding = new Padding(3);
            tabIntegrate.Size = new Size(529, 406);
            tabIntegrate.TabIndex = 4;
            tabIntegrate.Tag = "5";
            tabIntegrate.Text = "Integration";
            tabIntegrate.UseVisualStyleBackColor = true;

            // pnlIntegrate
            pnlIntegrate.Controls.Add(grpIntegrateExplorer);
            pnlIntegrate.Controls.Add(btnAssociateNow);
            pnlIntegrate.Controls.Add(grpIntegrateExts);
            pnlIntegrate.Controls.Add(lblIntegrateDesc);
            pnlIntegrate.Controls.Add(lblIntegrateTitle);
            pnlIntegrate.Location = new Point(0, 0);
            pnlIntegrate.Name = "pnlIntegrate";
            pnlIntegrate.Size = new Size(528, 405);
            pnlIntegrate.TabIndex = 24;
            pnlIntegrate.Tag = "5";

            // grpIntegrateExplorer
            grpIntegrateExplorer.Controls.Add(chkIntegratePrograms);
            grpIntegrateExplorer.Controls.Add(chkIntegrateSendTo);
            grpIntegrateExplorer.Controls.Add(chkIntegrateContextUser);
            grpIntegrateExplorer.Controls.Add(chkIntegrateContextAll);
            grpIntegrateExplorer.Location = new Point(3, 234);
            grpIntegrateExplorer.Name = "grpIntegrateExplorer";
            grpIntegrateExplorer.Size = new Size(522, 96);
            grpIntegrateExplorer.TabIndex = 61;
            grpIntegrateExplorer.TabStop = false;
            grpIntegrateExplorer.Text = "Explorer-Integration";

            // chkIntegratePrograms
            chkIntegratePrograms.AutoSize = true;
            chkIntegratePrograms.Location = new Point(9, 72);
            chkIntegratePrograms.Name = "chkIntegratePrograms";
            chkIntegratePrograms.Size = new Size(275, 17);
            chkIntegratePrograms.TabIndex = 63;
            chkIntegratePrograms.Text = "In das Startmenü (Gruppe \"Programme\") integrieren";
            chkIntegratePrograms.UseVisualStyleBackColor = true;

            // chkIntegrateSendTo
            chkIntegrateSendTo.AutoSize = true;
            chkIntegrateSendTo.Location = new Point(9, 54);
            chkIntegrateSendTo.Name = "chkIntegrateSendTo";
            chkIntegrateSendTo.Size = new Size(203, 17);
            chkIntegrateSendTo.TabIndex = 62;
            chkIntegrateSendTo.Text = "In das \"Senden an\"-Menü integrieren";
            chkIntegrateSendTo.UseVisualStyleBackColor = true;

            // chkIntegrateContextUser
            chkIntegrateContextUser.AutoSize = true;
            chkIntegrateContextUser.Location = new Point(9, 36);
            chkIntegrateContextUser.Name = "chkIntegrateContextUser";
            chkIntegrateContextUser.Size = new Size(198, 17);
            chkIntegrateContextUser.TabIndex = 61;
            chkIntegrateContextUser.Text = "In das Kontext-Menü des Benutzers";
            chkIntegrateContextUser.UseVisualStyleBackColor = true;

            // chkIntegrateContextAll
            chkIntegrateContextAll.AutoSize = true;
            chkIntegrateContextAll.Location = new Point(9, 18);
            chkIntegrateContextAll.Name = "chkIntegrateContextAll";
            chkIntegrateContextAll.Size = new Size(196, 17);
            chkIntegrateContextAll.TabIndex = 60;
            chkIntegrateContextAll.Text = "In das Kontext-Menü aller Benutzer";
            chkIntegrateContextAll.UseVisualStyleBackColor = true;

            // btnAssociateNow
            btnAssociateNow.Location = new Point(3, 339);
            btnAssociateNow.Name = "btnAssociateNow";
            btnAssociateNow.Size = new Size(162, 24);
            btnAssociateNow.TabIndex = 54;
            btnAssociateNow.Text = "Jetzt zuweisen";
            btnAssociateNow.UseVisualStyleBackColor = true;
            btnAssociateNow.Click += new EventHandler(btnAssociateNow_Click);

            // grpIntegrateExts
            grpIntegrateExts.Controls.Add(btnAssocSelNone);
            grpIntegrateExts.Controls.Add(btnAssocSelAll);
            grpIntegrateExts.Controls.Add(lstAssociate);
            grpIntegrateExts.Location = new Point(3, 57);
            grpIntegrateExts.Name = "grpIntegrateExts";
            grpIntegrateExts.Size = new Size(522, 171);
            grpIntegrateExts.TabIndex = 60;
            grpIntegrateExts.TabStop = false;
            grpIntegrateExts.Text = "Dateien mit PlainEdit.NET öffnen";

            // btnAssocSelNone
            btnAssocSelNone.Location = new Point(174, 138);
            btnAssocSelNone.Name = "btnAssocSelNone";
            btnAssocSelNone.Size = new Size(162, 24);
            btnAssocSelNone.TabIndex = 56;
            btnAssocSelNone.Text = "Alle abwählen";
            btnAssocSelNone.UseVisualStyleBackColor = true;
            btnAssocSelNone.Click += new EventHandler(btnAssocSelNone_Click);

            // btnAssocSelAll
            btnAssocSelAll.Location = new Point(9, 138);
            btnAssocSelAll.Name = "btnAssocSelAll";
            btnAssocSelAll.Size = new Size(162, 24);
            btnAssocSelAll.TabIndex = 55;
            btnAssocSelAll.Text = "Alle auswählen";
            btnAssocSelAll.UseVisualStyleBackColor = true;
            btnAssocSelAll.Click += new EventHandler(btnAssocSelAll_Click);

            // lstAssociate
            lstAssociate.CheckOnClick = true;
            lstAssociate.ColumnWidth = 110;
            lstAssociate.FormattingEnabled = true;
            lstAssociate.Items.AddRange(new object[] {
                ".bas",
                ".c",
                ".cfg",
                ".cpp",
                ".cs",
                ".css",
                ".dat",
                ".diz",
                ".dof",
                ".dsk",
                ".h",
                ".hpp",
                ".htaccess",
                ".inc",
                ".ini",
                ".lng",
                ".log",
                ".lst",
                ".manifest",
                ".nfo",
                ".php",
                ".pl",
                ".py",
                ".rc",
                ".sql",
                ".txt",
                ".xml",
                ".xsl" });
            lstAssociate.Location = new Point(9, 18);
            lstAssociate.MultiColumn = true;
            lstAssociate.Name = "lstAssociate";
            lstAssociate.Size = new Size(504, 116);
            lstAssociate.Sorted = true;
            lstAssociate.TabIndex = 0;

            // lblIntegrateDesc
            lblIntegrateDesc.ForeColor = SystemColors.ControlDarkDark;
            lblIntegrateDesc.Location = new Point(3, 24);
            lblIntegrateDesc.Name = "lblIntegrateDesc";
            lblIntegrateDesc.Size = new Size(522, 30);
            lblIntegrateDesc.TabIndex = 30;
            lblIntegrateDesc.Text = "Legen Sie hier die Art der Integration in den Windows Explorer fest und bestimmen Sie die Dateitypen, die mit PlainEdit.NET geöffnet werden sollen.";

            // lblIntegrateTitle
            lblIntegrateTitle.BackColor = SystemColors.ControlDarkDark;
            lblIntegrateTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblIntegrateTitle.ForeColor = SystemColors.ControlLightLight;
            lblIntegrateTitle.Location = new Point(0, 0);
            lblIntegrateTitle.Name = "lblIntegrateTitle";
            lblIntegrateTitle.Size = new Size(528, 21);
            lblIntegrateTitle.TabIndex = 27;
            lblIntegrateTitle.Text = "Integration";

            // tabTemplates
            tabTemplates.Controls.Add(pnlTemplates);
            tabTemplates.Location = new Point(4, 22);
            tabTemplates.Name = "tabTemplates";
            tabTemplates.Padding = new Padding(3);
            tabTemplates.Size = new Size(529, 406);
            tabTemplates.TabIndex = 6;
            tabTemplates.Text = "Textvorlagen";
            tabTemplates.UseVisualStyleBackColor = true;

            // pnlTemplates
            pnlTemplates.Controls.Add(tbTemplates);
            pnlTemplates.Controls.Add(lblTemplateAfter);
            pnlTemplates.Controls.Add(txtTemplateAfter);
            pnlTemplates.Controls.Add(lblTemplateAsSel);
            pnlTemplates.Controls.Add(txtTemplateAsSel);
            pnlTemplates.Controls.Add(lblTemplateBefore);
            pnlTemplates.Controls.Add(lblTemplateMenuText);
            pnlTemplates.Controls.Add(lblTemplateName);
            pnlTemplates.Controls.Add(txtTemplateBefore);
            pnlTemplates.Controls.Add(txtTemplateMenuText);
            pnlTemplates.Controls.Add(cmbTemplateName);
            pnlTemplates.Controls.Add(lblTemplatesDesc);
            pnlTemplates.Controls.Add(lblTemplatesTitle);
            pnlTemplates.Location = new Point(0, 0);
            pnlTemplates.Name = "pnlTemplates";
            pnlTemplates.Size = new Size(528, 405);
            pnlTemplates.TabIndex = 25;
            pnlTemplates.Tag = "7";

            // tbTemplates
            tbTemplates.Dock = DockStyle.None;
            tbTemplates.GripStyle = ToolStripGripStyle.Hidden;
            tbTemplates.Items.AddRange(new ToolStripItem[] {
                tbTemplateNew,
                tbTemplateRename,
                tbTemplateDelete });
            tbTemplates.Location = new Point(453, 55);
            tbTemplates.Name = "tbTemplates";
            tbTemplates.Size = new Size(72, 25);
            tbTemplates.TabIndex = 41;

            // tbTemplateNew
            tbTemplateNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbTemplateNew.Image = PlainEditNET.Properties.Resources.EditAdd;
            tbTemplateNew.ImageTransparentColor = Color.Magenta;
            tbTemplateNew.Name = "tbTemplateNew";
            tbTemplateNew.Size = new Size(23, 22);
            tbTemplateNew.ToolTipText = "Neue Vorlage erstellen";
            tbTemplateNew.Click += new EventHandler(tbTemplateNew_Click);

            // tbTemplateRename
            tbTemplateRename.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbTemplateRename.Image = PlainEditNET.Properties.Resources.EditEdit;
            tbTemplateRename.ImageTransparentColor = Color.Magenta;
            tbTemplateRename.Name = "tbTemplateRename";
            tbTemplateRename.Size = new Size(23, 22);
            tbTemplateRename.ToolTipText = "Vorlage umbenennen";
            tbTemplateRename.Click += new EventHandler(tbTemplateRename_Click);

            // tbTemplateDelete
            tbTemplateDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbTemplateDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            tbTemplateDelete.ImageTransparentColor = Color.Magenta;
            tbTemplateDelete.Name = "tbTemplateDelete";
            tbTemplateDelete.Size = new Size(23, 22);
            tbTemplateDelete.ToolTipText = "Vorlage löschen";
            tbTemplateDelete.Click += new EventHandler(tbTemplateDelete_Click);

            // lblTemplateAfter
            lblTemplateAfter.AutoSize = true;
            lblTemplateAfter.Location = new Point(0, 291);
            lblTemplateAfter.Name = "lblTemplateAfter";
            lblTemplateAfter.Size = new Size(142, 13);
            lblTemplateAfter.TabIndex = 40;
            lblTemplateAfter.Text = "Nach der Auswahl einfügen:";

            // txtTemplateAfter
            txtTemplateAfter.AcceptsReturn = true;
            txtTemplateAfter.AcceptsTab = true;
            txtTemplateAfter.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtTemplateAfter.Location = new Point(3, 306);
            txtTemplateAfter.Multiline = true;
            txtTemplateAfter.Name = "txtTemplateAfter";
            txtTemplateAfter.ScrollBars = ScrollBars.Both;
            txtTemplateAfter.Size = new Size(522, 96);
            txtTemplateAfter.TabIndex = 39;
            txtTemplateAfter.Leave += new EventHandler(txtTemplateAfter_Leave);

            // lblTemplateAsSel
            lblTemplateAsSel.AutoSize = true;
            lblTemplateAsSel.Location = new Point(0, 222);
            lblTemplateAsSel.Name = "lblTemplateAsSel";
            lblTemplateAsSel.Size = new Size(113, 13);
            lblTemplateAsSel.TabIndex = 38;
            lblTemplateAsSel.Text = "Als Auswahl einfügen:";

            // txtTemplateAsSel
            txtTemplateAsSel.AcceptsReturn = true;
            txtTemplateAsSel.AcceptsTab = true;
            txtTemplateAsSel.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtTemplateAsSel.Location = new Point(3, 237);
            txtTemplateAsSel.Multiline = true;
            txtTemplateAsSel.Name = "txtTemplateAsSel";
            txtTemplateAsSel.ScrollBars = ScrollBars.Both;
            txtTemplateAsSel.Size = new Size(522, 51);
            txtTemplateAsSel.TabIndex = 37;
            txtTemplateAsSel.Leave += new EventHandler(txtTemplateAsSel_Leave);

            // lblTemplateBefore
            lblTemplateBefore.AutoSize = true;
            lblTemplateBefore.Location = new Point(0, 108);
            lblTemplateBefore.Name = "lblTemplateBefore";
            lblTemplateBefore.Size = new Size(134, 13);
            lblTemplateBefore.TabIndex = 36;
            lblTemplateBefore.Text = "Vor der Auswahl einfügen:";

            // lblTemplateMenuText
            lblTemplateMenuText.AutoSize = true;
            lblTemplateMenuText.Location = new Point(0, 85);
            lblTemplateMenuText.Name = "lblTemplateMenuText";
            lblTemplateMenuText.Size = new Size(57, 13);
            lblTemplateMenuText.TabIndex = 35;
            lblTemplateMenuText.Text = "Menütext:";

            // lblTemplateName
            lblTemplateName.AutoSize = true;
            lblTemplateName.Location = new Point(0, 60);
            lblTemplateName.Name = "lblTemplateName";
            lblTemplateName.Size = new Size(47, 13);
            lblTemplateName.TabIndex = 34;
            lblTemplateName.Text = "Vorlage:";

            // txtTemplateBefore
            txtTemplateBefore.AcceptsReturn = true;
            txtTemplateBefore.AcceptsTab = true;
            txtTemplateBefore.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            txtTemplateBefore.Location = new Point(3, 123);
            txtTemplateBefore.Multiline = true;
            txtTemplateBefore.Name = "txtTemplateBefore";
            txtTemplateBefore.ScrollBars = ScrollBars.Both;
            txtTemplateBefore.Size = new Size(522, 96);
            txtTemplateBefore.TabIndex = 33;
            txtTemplateBefore.Leave += new EventHandler(txtTemplateBefore_Leave);

            // txtTemplateMenuText
            txtTemplateMenuText.Location = new Point(108, 82);
            txtTemplateMenuText.Name = "txtTemplateMenuText";
            txtTemplateMenuText.Size = new Size(417, 21);
            txtTemplateMenuText.TabIndex = 32;
            txtTemplateMenuText.Leave += new EventHandler(txtTemplateMenuText_Leave);

            // cmbTemplateName
            cmbTemplateName.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTemplateName.FormattingEnabled = true;
            cmbTemplateName.Location = new Point(108, 57);
            cmbTemplateName.Name = "cmbTemplateName";
            cmbTemplateName.Size = new Size(342, 21);
            cmbTemplateName.Sorted = true;
            cmbTemplateName.TabIndex = 31;
            cmbTemplateName.DropDown += new EventHandler(cmbTemplateName_DropDown);
            cmbTemplateName.SelectedIndexChanged += new EventHandler(cmbTemplateName_SelectedIndexChanged);

            // lblTemplatesDesc
            lblTemplatesDesc.ForeColor = SystemColors.ControlDarkDark;
            lblTemplatesDesc.Location = new Point(3, 24);
            lblTemplatesDesc.Name = "lblTemplatesDesc";
            lblTemplatesDesc.Size = new Size(522, 30);
            lblTemplatesDesc.TabIndex = 30;
            lblTemplatesDesc.Text = "Textvorlagen ermöglichen das schnelle Einfügen von Texten, die unter anderem auch Platzhalter enhalten können.";

            // lblTemplatesTitle
            lblTemplatesTitle.BackColor = SystemColors.ControlDarkDark;
            lblTemplatesTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblTemplatesTitle.ForeColor = SystemColors.ControlLightLight;
            lblTemplatesTitle.Location = new Point(0, 0);
            lblTemplatesTitle.Name = "lblTemplatesTitle";
            lblTemplatesTitle.Size = new Size(528, 21);
            lblTemplatesTitle.TabIndex = 27;
            lblTemplatesTitle.Text = "Textvorlagen";

            // tabApps
            tabApps.Controls.Add(pnlApps);
            tabApps.Location = new Point(4, 22);
            tabApps.Name = "tabApps";
            tabApps.Padding = new Padding(3);
            tabApps.Size = new Size(529, 406);
            tabApps.TabIndex = 7;
            tabApps.Text = "Programme";
            tabApps.UseVisualStyleBackColor = true;

            // pnlApps
            pnlApps.Controls.Add(btnAppFilenameSel);
            pnlApps.Controls.Add(lblAppShortcut);
            pnlApps.Controls.Add(cmbAppShortcut);
            pnlApps.Controls.Add(lblAppShow);
            pnlApps.Controls.Add(cmbAppShow);
            pnlApps.Controls.Add(txtAppParam);
            pnlApps.Controls.Add(txtAppFilename);
            pnlApps.Controls.Add(txtAppName);
            pnlApps.Controls.Add(lblAppParam);
            pnlApps.Controls.Add(lblAppFilename);
            pnlApps.Controls.Add(lblAppName);
            pnlApps.Controls.Add(pnlAppsList);
            pnlApps.Controls.Add(lblAppsDesc);
            pnlApps.Controls.Add(lblAppsTitle);
            pnlApps.Location = new Point(0, 0);
            pnlApps.Name = "pnlApps";
            pnlApps.Size = new Size(528, 405);
            pnlApps.TabIndex = 25;
            pnlApps.Tag = "8";

            // btnAppFilenameSel
            btnAppFilenameSel.Image = PlainEditNET.Properties.Resources.FolderSel;
            btnAppFilenameSel.Location = new Point(498, 356);
            btnAppFilenameSel.Name = "btnAppFilenameSel";
            btnAppFilenameSel.Size = new Size(27, 23);
            btnAppFilenameSel.TabIndex = 45;
            btnAppFilenameSel.UseVisualStyleBackColor = true;
            btnAppFilenameSel.Click += new EventHandler(btnAppFilenameSel_Click);

            // lblAppShortcut
            lblAppShortcut.AutoSize = true;
            lblAppShortcut.Location = new Point(315, 336);
            lblAppShortcut.Name = "lblAppShortcut";
            lblAppShortcut.Size = new Size(52, 13);
            lblAppShortcut.TabIndex = 41;
            lblAppShortcut.Text = "Shortcut:";

            // cmbAppShortcut
            cmbAppShortcut.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAppShortcut.FormattingEnabled = true;
            cmbAppShortcut.Location = new Point(393, 333);
            cmbAppShortcut.Name = "cmbAppShortcut";
            cmbAppShortcut.Size = new Size(132, 21);
            cmbAppShortcut.TabIndex = 40;
            cmbAppShortcut.Leave += new EventHandler(cmbAppShortcut_Leave);

            // lblAppShow
            lblAppShow.AutoSize = true;
            lblAppShow.Location = new Point(315, 384);
            lblAppShow.Name = "lblAppShow";
            lblAppShow.Size = new Size(48, 13);
            lblAppShow.TabIndex = 39;
            lblAppShow.Text = "Fenster:";

            // cmbAppShow
            cmbAppShow.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAppShow.FormattingEnabled = true;
            cmbAppShow.Location = new Point(393, 381);
            cmbAppShow.Name = "cmbAppShow";
            cmbAppShow.Size = new Size(132, 21);
            cmbAppShow.TabIndex = 38;
            cmbAppShow.Leave += new EventHandler(cmbAppShow_Leave);

            // txtAppParam
            txtAppParam.Location = new Point(90, 381);
            txtAppParam.Name = "txtAppParam";
            txtAppParam.Size = new Size(222, 21);
            txtAppParam.TabIndex = 37;
            txtAppParam.Leave += new EventHandler(txtAppParam_Leave);

            // txtAppFilename
            txtAppFilename.Location = new Point(90, 357);
            txtAppFilename.Name = "txtAppFilename";
            txtAppFilename.Size = new Size(405, 21);
            txtAppFilename.TabIndex = 36;
            txtAppFilename.Leave += new EventHandler(txtAppFilename_Leave);

            // txtAppName
            txtAppName.Location = new Point(90, 333);
            txtAppName.Name = "txtAppName";
            txtAppName.Size = new Size(222, 21);
            txtAppName.TabIndex = 35;
            txtAppName.Leave += new EventHandler(txtAppName_Leave);

            // lblAppParam
            lblAppParam.AutoSize = true;
            lblAppParam.Location = new Point(3, 384);
            lblAppParam.Name = "lblAppParam";
            lblAppParam.Size = new Size(61, 13);
            lblAppParam.TabIndex = 34;
            lblAppParam.Text = "Parameter:";

            // lblAppFilename
            lblAppFilename.AutoSize = true;
            lblAppFilename.Location = new Point(3, 360);
            lblAppFilename.Name = "lblAppFilename";
            lblAppFilename.Size = new Size(62, 13);
            lblAppFilename.TabIndex = 33;
            lblAppFilename.Text = "Dateiname:";

            // lblAppName
            lblAppName.AutoSize = true;
            lblAppName.Location = new Point(3, 336);
            lblAppName.Name = "lblAppName";
            lblAppName.Size = new Size(38, 13);
            lblAppName.TabIndex = 32;
            lblAppName.Text = "Name:";

            // pnlAppsList
            pnlAppsList.Controls.Add(lvApps);
            pnlAppsList.Controls.Add(tbApps);
            pnlAppsList.Location = new Point(3, 60);
            pnlAppsList.Name = "pnlAppsList";
            pnlAppsList.Size = new Size(522, 267);
            pnlAppsList.TabIndex = 31;

            // lvApps
            lvApps.Columns.AddRange(new ColumnHeader[] {
                colAppName,
                colAppFilename,
                colAppParam,
                colAppShow,
                colAppShortcut });
            lvApps.ContextMenuStrip = pmnuApps;
            lvApps.Dock = DockStyle.Fill;
            lvApps.FullRowSelect = true;
            lvApps.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvApps.HideSelection = false;
            lvApps.LabelEdit = true;
            lvApps.Location = new Point(0, 25);
            lvApps.MultiSelect = false;
            lvApps.Name = "lvApps";
            lvApps.ShowItemToolTips = true;
            lvApps.Size = new Size(522, 242);
            lvApps.TabIndex = 1;
            lvApps.UseCompatibleStateImageBehavior = false;
            lvApps.View = View.Details;
            lvApps.AfterLabelEdit += new LabelEditEventHandler(lvApps_AfterLabelEdit);
            lvApps.SelectedIndexChanged += new EventHandler(lvApps_SelectedIndexChanged);

            // columns of lvApps
            colAppName.Text = "Name";
            colAppName.Width = 150;
            colAppFilename.Text = "Dateiname";
            colAppFilename.Width = 150;
            colAppParam.Text = "Parameter";
            colAppShow.Text = "Fenster";
            colAppShow.Width = 65;
            colAppShortcut.Text = "Shortcut";
            colAppShortcut.Width = 85;

            // pmnuApps
            pmnuApps.Items.AddRange(new ToolStripItem[] {
                pmnuAppsNew,
                pmnuAppsDelete,
                toolStripMenuItem1,
                pmnuAppsSort,
                toolStripMenuItem3,
                pmnuAppsUp,
                pmnuAppsDown });
            pmnuApps.Name = "pmnuApps";
            pmnuApps.Size = new Size(270, 126);

            // pmnuAppsNew
            pmnuAppsNew.Image = PlainEditNET.Properties.Resources.EditAdd;
            pmnuAppsNew.Name = "pmnuAppsNew";
            pmnuAppsNew.ShortcutKeys = Keys.Insert;
            pmnuAppsNew.Size = new Size(269, 22);
            pmnuAppsNew.Text = "Neues Programm hinzufügen";
            pmnuAppsNew.Click += new EventHandler(pmnuAppsNew_Click);

            // pmnuAppsDelete
            pmnuAppsDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            pmnuAppsDelete.Name = "pmnuAppsDelete";
            pmnuAppsDelete.ShortcutKeys = Keys.Delete;
            pmnuAppsDelete.Size = new Size(269, 22);
            pmnuAppsDelete.Text = "Programm entfernen";
            pmnuAppsDelete.Click += new EventHandler(pmnuAppsDelete_Click);

            // toolStripMenuItem1
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(266, 6);

            // pmnuAppsSort
            pmnuAppsSort.Image = PlainEditNET.Properties.Resources.SortAsc;
            pmnuAppsSort.Name = "pmnuAppsSort";
            pmnuAppsSort.Size = new Size(269, 22);
            pmnuAppsSort.Text = "Sortieren";
            pmnuAppsSort.Click += new EventHandler(pmnuAppsSort_Click);

            // toolStripMenuItem3
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(266, 6);

            // pmnuAppsUp
            pmnuAppsUp.Image = PlainEditNET.Properties.Resources.ArrowUp;
            pmnuAppsUp.Name = "pmnuAppsUp";
            pmnuAppsUp.ShortcutKeys = Keys.Control | Keys.Up;
            pmnuAppsUp.Size = new Size(269, 22);
            pmnuAppsUp.Text = "Nach oben verschieben";
            pmnuAppsUp.Click += new EventHandler(pmnuAppsUp_Click);

            // pmnuAppsDown
            pmnuAppsDown.Image = PlainEditNET.Properties.Resources.ArrowDown;
            pmnuAppsDown.Name = "pmnuAppsDown";
            pmnuAppsDown.ShortcutKeys = Keys.Control | Keys.Down;
            pmnuAppsDown.Size = new Size(269, 22);
            pmnuAppsDown.Text = "Nach unten verschieben";
            pmnuAppsDown.Click += new EventHandler(pmnuAppsDown_Click);

            // tbApps
            tbApps.GripStyle = ToolStripGripStyle.Hidden;
            tbApps.Items.AddRange(new ToolStripItem[] {
                tbAppNew,
                tbAppDelete,
                toolStripSeparator3,
                tbAppSort,
                toolStripSeparator4,
                tbAppUp,
                tbAppDown });
            tbApps.Location = new Point(0, 0);
            tbApps.Name = "tbApps";
            tbApps.Size = new Size(522, 25);
            tbApps.TabIndex = 0;

            // tbAppNew
            tbAppNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbAppNew.Image = PlainEditNET.Properties.Resources.EditAdd;
            tbAppNew.ImageTransparentColor = Color.Magenta;
            tbAppNew.Name = "tbAppNew";
            tbAppNew.Size = new Size(23, 22);
            tbAppNew.Click += new EventHandler(pmnuAppsNew_Click);

            // tbAppDelete
            tbAppDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbAppDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            tbAppDelete.ImageTransparentColor = Color.Magenta;
            tbAppDelete.Name = "tbAppDelete";
            tbAppDelete.Size = new Size(23, 22);
            tbAppDelete.Click += new EventHandler(pmnuAppsDelete_Click);

            // toolStripSeparator3
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);

            // tbAppSort
            tbAppSort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbAppSort.Image = PlainEditNET.Properties.Resources.SortAsc;
            tbAppSort.ImageTransparentColor = Color.Magenta;
            tbAppSort.Name = "tbAppSort";
            tbAppSort.Size = new Size(23, 22);
            tbAppSort.Click += new EventHandler(pmnuAppsSort_Click);

            // toolStripSeparator4
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 25);

            // tbAppUp
            tbAppUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbAppUp.Image = PlainEditNET.Properties.Resources.ArrowUp;
            tbAppUp.ImageTransparentColor = Color.Magenta;
            tbAppUp.Name = "tbAppUp";
            tbAppUp.Size = new Size(23, 22);
            tbAppUp.Click += new EventHandler(pmnuAppsUp_Click);

            // tbAppDown
            tbAppDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbAppDown.Image = PlainEditNET.Properties.Resources.ArrowDown;
            tbAppDown.ImageTransparentColor = Color.Magenta;
            tbAppDown.Name = "tbAppDown";
            tbAppDown.Size = new Size(23, 22);
            tbAppDown.Click += new EventHandler(pmnuAppsDown_Click);

            // lblAppsDesc
            lblAppsDesc.ForeColor = SystemColors.ControlDarkDark;
            lblAppsDesc.Location = new Point(3, 24);
            lblAppsDesc.Name = "lblAppsDesc";
            lblAppsDesc.Size = new Size(519, 30);
            lblAppsDesc.TabIndex = 30;
            lblAppsDesc.Text = "Mit den hier festgelegten Programmen können Dateien im Editor geöffnet oder ausgeführt werden.";

            // lblAppsTitle
            lblAppsTitle.BackColor = SystemColors.ControlDarkDark;
            lblAppsTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblAppsTitle.ForeColor = SystemColors.ControlLightLight;
            lblAppsTitle.Location = new Point(0, 0);
            lblAppsTitle.Name = "lblAppsTitle";
            lblAppsTitle.Size = new Size(528, 21);
            lblAppsTitle.TabIndex = 27;
            lblAppsTitle.Text = "Programme";

            // tabPlugins
            tabPlugins.Controls.Add(pnlPlugins);
            tabPlugins.Location = new Point(4, 22);
            tabPlugins.Name = "tabPlugins";
            tabPlugins.Padding = new Padding(3);
            tabPlugins.Size = new Size(529, 406);
            tabPlugins.TabIndex = 9;
            tabPlugins.Text = "Plugins";
            tabPlugins.UseVisualStyleBackColor = true;

            // pnlPlugins
            pnlPlugins.Controls.Add(lblPluginDesc);
            pnlPlugins.Controls.Add(lblPluginURL);
            pnlPlugins.Controls.Add(lblPluginEMail);
            pnlPlugins.Controls.Add(lblPluginAuthor);
            pnlPlugins.Controls.Add(lblPluginName);
            pnlPlugins.Controls.Add(llPluginEMail);
            pnlPlugins.Controls.Add(lblPluginAuthorText);
            pnlPlugins.Controls.Add(lblPluginNameText);
            pnlPlugins.Controls.Add(lblPluginDescText);
            pnlPlugins.Controls.Add(llPluginURL);
            pnlPlugins.Controls.Add(pnlPluginsList);
            pnlPlugins.Controls.Add(lblPluginsTitle);
            pnlPlugins.Controls.Add(lblPluginsDesc);
            pnlPlugins.Location = new Point(0, 0);
            pnlPlugins.Name = "pnlPlugins";
            pnlPlugins.Size = new Size(528, 405);
            pnlPlugins.TabIndex = 30;
            pnlPlugins.Tag = "10";

            // lblPluginDesc
            lblPluginDesc.AutoSize = true;
            lblPluginDesc.Location = new Point(0, 363);
            lblPluginDesc.Name = "lblPluginDesc";
            lblPluginDesc.Size = new Size(75, 13);
            lblPluginDesc.TabIndex = 41;
            lblPluginDesc.Text = "Beschreibung:";

            // lblPluginURL
            lblPluginURL.AutoSize = true;
            lblPluginURL.Location = new Point(0, 345);
            lblPluginURL.Name = "lblPluginURL";
            lblPluginURL.Size = new Size(56, 13);
            lblPluginURL.TabIndex = 40;
            lblPluginURL.Text = "Webseite:";

            // lblPluginEMail
            lblPluginEMail.AutoSize = true;
            lblPluginEMail.Location = new Point(0, 330);
            lblPluginEMail.Name = "lblPluginEMail";
            lblPluginEMail.Size = new Size(39, 13);
            lblPluginEMail.TabIndex = 39;
            lblPluginEMail.Text = "E-Mail:";

            // lblPluginAuthor
            lblPluginAuthor.AutoSize = true;
            lblPluginAuthor.Location = new Point(0, 315);
            lblPluginAuthor.Name = "lblPluginAuthor";
            lblPluginAuthor.Size = new Size(38, 13);
            lblPluginAuthor.TabIndex = 38;
            lblPluginAuthor.Text = "Autor:";

            // lblPluginName
            lblPluginName.AutoSize = true;
            lblPluginName.Location = new Point(0, 300);
            lblPluginName.Name = "lblPluginName";
            lblPluginName.Size = new Size(39, 13);
            lblPluginName.TabIndex = 37;
            lblPluginName.Text = "Plugin:";

            // llPluginEMail
            llPluginEMail.ActiveLinkColor = SystemColors.ControlDarkDark;
            llPluginEMail.AutoSize = true;
            llPluginEMail.DisabledLinkColor = SystemColors.ControlDarkDark;
            llPluginEMail.LinkColor = SystemColors.ControlText;
            llPluginEMail.Location = new Point(93, 330);
            llPluginEMail.Name = "llPluginEMail";
            llPluginEMail.Size = new Size(37, 13);
            llPluginEMail.TabIndex = 36;
            llPluginEMail.TabStop = true;
            llPluginEMail.Text = "          ";
            llPluginEMail.VisitedLinkColor = SystemColors.ControlText;

            // lblPluginAuthorText
            lblPluginAuthorText.AutoSize = true;
            lblPluginAuthorText.Location = new Point(93, 315);
            lblPluginAuthorText.Name = "lblPluginAuthorText";
            lblPluginAuthorText.Size = new Size(37, 13);
            lblPluginAuthorText.TabIndex = 34;
            lblPluginAuthorText.Text = "          ";

            // lblPluginNameText
            lblPluginNameText.AutoSize = true;
            lblPluginNameText.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            lblPluginNameText.Location = new Point(93, 300);
            lblPluginNameText.Name = "lblPluginNameText";
            lblPluginNameText.Size = new Size(37, 13);
            lblPluginNameText.TabIndex = 33;
            lblPluginNameText.Text = "          ";

            // lblPluginDescText
            lblPluginDescText.Location = new Point(93, 363);
            lblPluginDescText.Name = "lblPluginDescText";
            lblPluginDescText.Size = new Size(432, 42);
            lblPluginDescText.TabIndex = 32;

            // llPluginURL
            llPluginURL.ActiveLinkColor = SystemColors.ControlDarkDark;
            llPluginURL.AutoSize = true;
            llPluginURL.DisabledLinkColor = SystemColors.ControlDarkDark;
            llPluginURL.LinkColor = SystemColors.ControlText;
            llPluginURL.Location = new Point(93, 345);
            llPluginURL.Name = "llPluginURL";
            llPluginURL.Size = new Size(37, 13);
            llPluginURL.TabIndex = 35;
            llPluginURL.TabStop = true;
            llPluginURL.Text = "          ";
            llPluginURL.VisitedLinkColor = SystemColors.ControlText;

            // pnlPluginsList
            pnlPluginsList.Controls.Add(lvPlugins);
            pnlPluginsList.Controls.Add(tbPlugins);
            pnlPluginsList.Location = new Point(3, 60);
            pnlPluginsList.Name = "pnlPluginsList";
            pnlPluginsList.Size = new Size(522, 237);
            pnlPluginsList.TabIndex = 31;

            // lvPlugins
            lvPlugins.Columns.AddRange(new ColumnHeader[] {
                colPluginName,
                colPluginVersion,
                colPluginState,
                colPluginPath });
            lvPlugins.ContextMenuStrip = pmnuPlugins;
            lvPlugins.Dock = DockStyle.Fill;
            lvPlugins.FullRowSelect = true;
            lvPlugins.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvPlugins.HideSelection = false;
            lvPlugins.Location = new Point(0, 25);
            lvPlugins.MultiSelect = false;
            lvPlugins.Name = "lvPlugins";
            lvPlugins.ShowItemToolTips = true;
            lvPlugins.Size = new Size(522, 212);
            lvPlugins.TabIndex = 28;
            lvPlugins.UseCompatibleStateImageBehavior = false;
            lvPlugins.View = View.Details;
            lvPlugins.SelectedIndexChanged += new EventHandler(lvPlugins_SelectedIndexChanged);

            // columns of lvPlugins
            colPluginName.Text = "Name";
            colPluginName.Width = 150;
            colPluginVersion.Text = "Version";
            colPluginVersion.Width = 75;
            colPluginState.Text = "Status";
            colPluginState.Width = 70;
            colPluginPath.Text = "Pfad";
            colPluginPath.Width = 201;

            // pmnuPlugins
            pmnuPlugins.Items.AddRange(new ToolStripItem[] {
                pmnuPluginsAdd,
                pmnuPluginsDelete,
                toolStripMenuItem2,
                pmnuPluginsSort,
                toolStripSeparator9,
                pmnuPluginsUp,
                pmnuPluginsDown,
                toolStripSeparator8,
                pmnuPluginsConfig });
            pmnuPlugins.Name = "pmnuWhiteLists";
            pmnuPlugins.Size = new Size(270, 154);

            // pmnuPluginsAdd
            pmnuPluginsAdd.Image = PlainEditNET.Properties.Resources.EditAdd;
            pmnuPluginsAdd.Name = "pmnuPluginsAdd";
            pmnuPluginsAdd.ShortcutKeys = Keys.Insert;
            pmnuPluginsAdd.Size = new Size(269, 22);
            pmnuPluginsAdd.Text = "Plugin &hinzufügen...";
            pmnuPluginsAdd.Click += new EventHandler(pmnuPluginsAdd_Click);

            // pmnuPluginsDelete
            pmnuPluginsDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            pmnuPluginsDelete.Name = "pmnuPluginsDelete";
            pmnuPluginsDelete.ShortcutKeys = Keys.Delete;
            pmnuPluginsDelete.Size = new Size(269, 22);
            pmnuPluginsDelete.Text = "Plugin &entfernen";
            pmnuPluginsDelete.Click += new EventHandler(pmnuPluginsDel_Click);

            // toolStripMenuItem2
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(266, 6);

            // pmnuPluginsSort
            pmnuPluginsSort.Image = PlainEditNET.Properties.Resources.SortAsc;
            pmnuPluginsSort.Name = "pmnuPluginsSort";
            pmnuPluginsSort.Size = new Size(269, 22);
            pmnuPluginsSort.Text = "Sortieren";
            pmnuPluginsSort.Click += new EventHandler(pmnuPluginsSort_Click);

            // toolStripSeparator9
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(266, 6);

            // pmnuPluginsUp
            pmnuPluginsUp.Image = PlainEditNET.Properties.Resources.ArrowUp;
            pmnuPluginsUp.Name = "pmnuPluginsUp";
            pmnuPluginsUp.ShortcutKeys = Keys.Control | Keys.Up;
            pmnuPluginsUp.Size = new Size(269, 22);
            pmnuPluginsUp.Text = "Nach oben verschieben";
            pmnuPluginsUp.Click += new EventHandler(pmnuPluginsUp_Click);

            // pmnuPluginsDown
            pmnuPluginsDown.Image = PlainEditNET.Properties.Resources.ArrowDown;
            pmnuPluginsDown.Name = "pmnuPluginsDown";
            pmnuPluginsDown.ShortcutKeys = Keys.Control | Keys.Down;
            pmnuPluginsDown.Size = new Size(269, 22);
            pmnuPluginsDown.Text = "Nach unten verschieben";
            pmnuPluginsDown.Click += new EventHandler(pmnuPluginsDown_Click);

            // toolStripSeparator8
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new Size(266, 6);

            // pmnuPluginsConfig
            pmnuPluginsConfig.Image = PlainEditNET.Properties.Resources.Settings;
            pmnuPluginsConfig.Name = "pmnuPluginsConfig";
            pmnuPluginsConfig.Size = new Size(269, 22);
            pmnuPluginsConfig.Text = "Plugin &konfigurieren...";
            pmnuPluginsConfig.Click += new EventHandler(pmnuPluginsConfig_Click);

            // tbPlugins
            tbPlugins.GripStyle = ToolStripGripStyle.Hidden;
            tbPlugins.Items.AddRange(new ToolStripItem[] {
                tbPluginsAdd,
                tbPluginsDelete,
                toolStripSeparator5,
                tbPluginsSort,
                toolStripSeparator7,
                tbPluginsUp,
                tbPluginsDown,
                toolStripSeparator6,
                tbPluginsConfig,
                toolStripSeparator10,
                tbPluginsDownload });
            tbPlugins.Location = new Point(0, 0);
            tbPlugins.Name = "tbPlugins";
            tbPlugins.Size = new Size(522, 25);
            tbPlugins.TabIndex = 27;

            // tbPluginsAdd
            tbPluginsAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsAdd.Image = PlainEditNET.Properties.Resources.EditAdd;
            tbPluginsAdd.ImageTransparentColor = Color.Magenta;
            tbPluginsAdd.Name = "tbPluginsAdd";
            tbPluginsAdd.Size = new Size(23, 22);
            tbPluginsAdd.ToolTipText = "Plugin hinzufügen";
            tbPluginsAdd.Click += new EventHandler(pmnuPluginsAdd_Click);

            // tbPluginsDelete
            tbPluginsDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsDelete.Image = PlainEditNET.Properties.Resources.EditRemove;
            tbPluginsDelete.ImageTransparentColor = Color.Magenta;
            tbPluginsDelete.Name = "tbPluginsDelete";
            tbPluginsDelete.Size = new Size(23, 22);
            tbPluginsDelete.ToolTipText = "Plugin entfernen";
            tbPluginsDelete.Click += new EventHandler(pmnuPluginsDel_Click);

            // toolStripSeparator5
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 25);

            // tbPluginsSort
            tbPluginsSort.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsSort.Image = PlainEditNET.Properties.Resources.SortAsc;
            tbPluginsSort.ImageTransparentColor = Color.Magenta;
            tbPluginsSort.Name = "tbPluginsSort";
            tbPluginsSort.Size = new Size(23, 22);
            tbPluginsSort.Click += new EventHandler(pmnuPluginsSort_Click);

            // toolStripSeparator7
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(6, 25);

            // tbPluginsUp
            tbPluginsUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsUp.Image = PlainEditNET.Properties.Resources.ArrowUp;
            tbPluginsUp.ImageTransparentColor = Color.Magenta;
            tbPluginsUp.Name = "tbPluginsUp";
            tbPluginsUp.Size = new Size(23, 22);
            tbPluginsUp.Click += new EventHandler(pmnuPluginsUp_Click);

            // tbPluginsDown
            tbPluginsDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsDown.Image = PlainEditNET.Properties.Resources.ArrowDown;
            tbPluginsDown.ImageTransparentColor = Color.Magenta;
            tbPluginsDown.Name = "tbPluginsDown";
            tbPluginsDown.Size = new Size(23, 22);
            tbPluginsDown.Click += new EventHandler(pmnuPluginsDown_Click);

            // toolStripSeparator6
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(6, 25);

            // tbPluginsConfig
            tbPluginsConfig.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tbPluginsConfig.Image = PlainEditNET.Properties.Resources.Settings;
            tbPluginsConfig.ImageTransparentColor = Color.Magenta;
            tbPluginsConfig.Name = "tbPluginsConfig";
            tbPluginsConfig.Size = new Size(23, 22);
            tbPluginsConfig.Text = "Plugin konfigurieren...";
            tbPluginsConfig.Click += new EventHandler(pmnuPluginsConfig_Click);

            // toolStripSeparator10
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new Size(6, 25);

            // tbPluginsDownload
            tbPluginsDownload.Image = PlainEditNET.Properties.Resources.Plugins;
            tbPluginsDownload.ImageTransparentColor = Color.Magenta;
            tbPluginsDownload.Name = "tbPluginsDownload";
            tbPluginsDownload.Size = new Size(143, 22);
            tbPluginsDownload.Text = "Plugins herunterladen";
            tbPluginsDownload.Click += new EventHandler(tbPluginsDownload_Click);

            // lblPluginsTitle
            lblPluginsTitle.BackColor = SystemColors.ControlDarkDark;
            lblPluginsTitle.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            lblPluginsTitle.ForeColor = SystemColors.ControlLightLight;
            lblPluginsTitle.Location = new Point(0, 0);
            lblPluginsTitle.Name = "lblPluginsTitle";
            lblPluginsTitle.Size = new Size(528, 21);
            lblPluginsTitle.TabIndex = 29;
            lblPluginsTitle.Text = "Plugin-Verwaltung";

            // lblPluginsDesc
            lblPluginsDesc.ForeColor = SystemColors.ControlDarkDark;
            lblPluginsDesc.Location = new Point(3, 24);
            lblPluginsDesc.Name = "lblPluginsDesc";
            lblPluginsDesc.Size = new Size(522, 30);
            lblPluginsDesc.TabIndex = 28;
            lblPluginsDesc.Text = "Hier können Plugins hinzugefügt, entfernt und konfiguriert werden.";

            // pnlOpt
            pnlOpt.Location = new Point(245, 6);
            pnlOpt.Name = "pnlOpt";
            pnlOpt.Size = new Size(529, 405);
            pnlOpt.TabIndex = 21;

            // dlgFont
            dlgFont.AllowScriptChange = false;
            dlgFont.AllowVerticalFonts = false;
            dlgFont.FontMustExist = true;
            dlgFont.ShowColor = true;
            dlgFont.ShowEffects = false;

            // dlgColor
            dlgColor.FullOpen = true;

            // dlgOpen
            dlgOpen.RestoreDirectory = true;
            dlgOpen.ShowReadOnly = true;

            // formSettings
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(778, 451);
            Controls.Add(tvOpt);
            Controls.Add(tcOpt);
            Controls.Add(pnlOpt);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "formSettings";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Einstellungen";
            Load += new EventHandler(formSettings_Load);
            Shown += new EventHandler(formSettings_Shown);
            KeyPress += new KeyPressEventHandler(formSettings_KeyPress);
            tcOpt.ResumeLayout(false);
            tabGeneral.ResumeLayout(false);
            pnlGeneral.ResumeLayout(false);
            pnlGeneral.PerformLayout();
            grpRecentDocs.ResumeLayout(false);
            grpRecentDocs.PerformLayout();
            ((ISupportInitialize)nudRecentOpenMax).EndInit();
            tabGeneral3.ResumeLayout(false);
            pnlGeneral3.ResumeLayout(false);
            grpExit.ResumeLayout(false);
            grpExit.PerformLayout();
            grpStart.ResumeLayout(false);
            grpStart.PerformLayout();
            tabGeneral1.ResumeLayout(false);
            pnlGeneral1.ResumeLayout(false);
            grpOpen.ResumeLayout(false);
            grpOpen.PerformLayout();
            ((ISupportInitialize)nudFileSizeWarn).EndInit();
            grpSave.ResumeLayout(false);
            grpSave.PerformLayout();
            tabGeneral2.ResumeLayout(false);
            pnlGeneral2.ResumeLayout(false);
            grpBackup.ResumeLayout(false);
            grpBackup.PerformLayout();
            grpSearchReplace.ResumeLayout(false);
            grpSearchReplace.PerformLayout();
            tabEditor.ResumeLayout(false);
            pnlEditor.ResumeLayout(false);
            pnlEditor.PerformLayout();
            grpSpChars.ResumeLayout(false);
            grpSpChars.PerformLayout();
            grpInputHelper.ResumeLayout(false);
            grpInputHelper.PerformLayout();
            grpNewFiles.ResumeLayout(false);
            grpNewFiles.PerformLayout();
            tabEditView.ResumeLayout(false);
            pnlEditView.ResumeLayout(false);
            pnlEditView.PerformLayout();
            grpTabs.ResumeLayout(false);
            grpTabs.PerformLayout();
            grpTabIndent.ResumeLayout(false);
            grpTabIndent.PerformLayout();
            ((ISupportInitialize)nudTabWidth).EndInit();
            grpEdge.ResumeLayout(false);
            grpEdge.PerformLayout();
            ((ISupportInitialize)nudEdgeColumn).EndInit();
            grpFont.ResumeLayout(false);
            grpFont.PerformLayout();
            tabFilter.ResumeLayout(false);
            pnlFilter.ResumeLayout(false);
            pnlFilter.PerformLayout();
            pnlFilterList.ResumeLayout(false);
            pnlFilterList.PerformLayout();
            tbFilter.ResumeLayout(false);
            tbFilter.PerformLayout();
            tabIntegrate.ResumeLayout(false);
            pnlIntegrate.ResumeLayout(false);
            grpIntegrateExplorer.ResumeLayout(false);
            grpIntegrateExplorer.PerformLayout();
            grpIntegrateExts.ResumeLayout(false);
            tabTemplates.ResumeLayout(false);
            pnlTemplates.ResumeLayout(false);
            pnlTemplates.PerformLayout();
            tbTemplates.ResumeLayout(false);
            tbTemplates.PerformLayout();
            tabApps.ResumeLayout(false);
            pnlApps.ResumeLayout(false);
            pnlApps.PerformLayout();
            pnlAppsList.ResumeLayout(false);
            pnlAppsList.PerformLayout();
            pmnuApps.ResumeLayout(false);
            tbApps.ResumeLayout(false);
            tbApps.PerformLayout();
            tabPlugins.ResumeLayout(false);
            pnlPlugins.ResumeLayout(false);
            pnlPlugins.PerformLayout();
            pnlPluginsList.ResumeLayout(false);
            pnlPluginsList.PerformLayout();
            pmnuPlugins.ResumeLayout(false);
            tbPlugins.ResumeLayout(false);
            tbPlugins.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
