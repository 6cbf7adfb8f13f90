/*
 * Lets the user edit application options in a dialog that reads the global Settings, registry keys
 * and shortcut files into its controls in formSettings_Load, and writes control values back to
 * Settings in btnOk_Click. A tree view, tvOpt, chooses which option page is visible. Every page
 * panel is moved into pnlOpt at load time and matched to a tree node through its Tag. Font, colors
 * and text templates are edited in private fields and in preview panel back colors until OK copies
 * them into Settings. The filter, application and plugin lists are filled when the form is first
 * shown, and OK saves them and warns when plugin changes need a restart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Web.UI;
using System.Xml;

namespace PlainEditNET
{
	public partial class formSettings : Form
	{
		/// <summary>
		/// Working copy of the fixed-width editor style. It is loaded from
		/// Settings.Editor.StyleFixed, changed by the two font buttons and assigned back to
		/// Settings.Editor.StyleFixed in btnOk_Click.
		/// </summary>
		private Settings.CStyle privFixedStyle = new Settings.CStyle();
		/// <summary>
		/// Working copy of the text templates XML. Its root node's inner XML is copied from
		/// Settings.General.TextTemplates on load and copied back on OK, so edits made through this
		/// copy reach Settings only through btnOk_Click.
		/// </summary>
		private XmlAppSettings privTemplates = new XmlAppSettings();

		
		public formSettings()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Fills every control from Settings and the system before the form appears, then reparents
		/// and sizes the option panels. Dependent Enabled states are synced by calling the matching
		/// change handlers right after their inputs are set.
		/// </summary>
		private void formSettings_Load(object sender, EventArgs e)
		{
			this.UpdateLanguage();
			
			// File name taken from Settings.Config.AppExeFile. It is used as the registry key name
			// below and as the value compared against each extension's Application entry.
			string sAppFileName = Fnc.GetFileName(Settings.Config.AppExeFile);
			bool bAllAssocRegistered = false;
			RegistryKey oSubKey;
			
			// check if all file extension are assigned with PlainEdit.NET
			try
			{
				// The extension checkboxes are read from the registry only if the per-user open
				// command key for this executable exists. An exception while opening the key is
				// swallowed and treated as not registered.
				oSubKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\Applications\"
				                                      + sAppFileName + @"\shell\open\command");
				bAllAssocRegistered = oSubKey != null;
			}
			catch
			{
			}
			// set checkboxes for file extensions
			if (!(bAllAssocRegistered)) {
				 // Without that key every extension is shown unchecked, whatever the per-extension
				 // entries say.
				 for (int i=0; i<this.lstAssociate.Items.Count; i++)
				 	this.lstAssociate.SetItemChecked(i, false);
			}
			else {
				for (int i=0; i<this.lstAssociate.Items.Count; i++) {
					// An extension is checked when its Explorer FileExts key yields an Application
					// value equal to the executable's file name; string.Equals compares
					// case-sensitively, and an empty result leaves the box unchecked.
					this.lstAssociate.SetItemChecked(i
						, Fnc.RegGetString(
							@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + this.lstAssociate.Items[i].ToString()
							, "Application"
							, "").Equals(sAppFileName));
				}
			}

			// set checkbox for context menu
			this.chkIntegrateContextAll.Checked =
				Fnc.RegGetString(@"HKEY_LOCAL_MACHINE\Software\Classes\*\shell\PlainEdit.NET\Command", "", "")
				!= "";
			// Like the machine-wide box above, the per-user context menu box is checked when the
			// default value of its shell command key reads as non-empty; both places are shown
			// independently.
			this.chkIntegrateContextUser.Checked =
				Fnc.RegGetString(@"HKEY_CURRENT_USER\Software\Classes\*\shell\PlainEdit.NET\Command", "", "")
				!= "";
			// set checkbox for Send-To menu
			string sShortcut = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo))
				+ "PlainEdit.NET.lnk";
			// Send-To integration is detected only by the presence of PlainEdit.NET.lnk in the
			// user's SendTo folder; the shortcut's target is not inspected.
			this.chkIntegrateSendTo.Checked = File.Exists(sShortcut);
			// set checkbox for Start-Programs menu
			sShortcut = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Programs))
				+ "PlainEdit.NET.lnk";
			// Same file-existence check, made for the Start menu Programs folder.
			this.chkIntegratePrograms.Checked = File.Exists(sShortcut);
			
			
			// general settings
			this.chkShowFullPathInTitle.Checked = Settings.General.ShowFullPathInTitle;
			this.chkShowAsteriskInTitle.Checked = Settings.General.ShowAsteriskInTitle;
			this.chkShowAsteriskInTabs.Checked = Settings.General.ShowAsteriskInTabs;
			// Combo box settings are stored as plain indices, so the item order in each combo
			// defines what a stored number means.
			this.cmbCloseWithEsc.SelectedIndex = Settings.General.CloseWithEsc;
			// Assigning a NumericUpDown Value outside its Minimum..Maximum throws
			// ArgumentOutOfRangeException, so the stored count must lie within the control's
			// range.
			this.nudRecentOpenMax.Value = Settings.General.MaxRecentOpenedDocs;
			this.chkDocTabMultiLine.Checked = Settings.General.DocTabMultiLine;
			if (Settings.General.DocTabPosTop)
				this.rbTabsPosTop.Checked = true;
			else
				this.rbTabsPosBottom.Checked = true;
			this.chkOneInstancePerFile.Checked = Settings.General.OneInstancePerFile;
			this.chkWarnCloseMultiDoc.Checked = Settings.General.WarnCloseMultiDoc;
			this.chkInitDirIsCurFileDir.Checked = Settings.General.InitDirIsCurFileDir;
			this.chkWarnOnBinaryFiles.Checked = Settings.General.WarnOnBinaryFiles;
			this.chkAutoReadOnly.Checked = Settings.General.AutoReadOnly;
			this.cmbStartToolBar.SelectedIndex = Settings.General.StartToolBarState;
			this.cmbStartBottomBar.SelectedIndex = Settings.General.StartBottomBarState;
			this.cmbStartSideBar.SelectedIndex = Settings.General.StartSideBarState;
			
			this.chkShowCloseDlg.Checked = Settings.General.ShowCloseDlg;
			this.chkSaveBeforeStart.Checked = Settings.General.SaveBeforeStart;
			this.chkNoFileTimeUpdate.Checked = Settings.General.NoFileTimeUpdate;
			this.chkRestoreLastSession.Checked = Settings.General.RestoreLastSession;
			this.chkRestoreLastSessionOnParams.Checked = Settings.General.RestoreLastSessionOnParams;
			// Called directly so chkRestoreLastSessionOnParams' Enabled state follows the loaded
			// value; setting Checked raises CheckedChanged only when the value actually changes.
			this.chkRestoreLastSession_CheckedChanged(sender, e);
			this.chkRestoreCursorSel.Checked = Settings.General.RestoreCursorSel;
			this.chkMinOnLastDocClosed.Checked = Settings.General.MinOnLastDocClosed;
			this.chkAddSavedFilesToRecent.Checked = Settings.General.AddSavedFilesToRecent;
			this.chkNoBomAutoUTF8.Checked = Settings.General.NoBomAutoUTF8;
			this.chkNoBomAutoUnicode.Checked = Settings.General.NoBomAutoUnicode;
			this.chkSaveNoBomUTF8.Checked = Settings.General.SaveNoBomUTF8;
			this.chkSaveNoBomUnicode.Checked = Settings.General.SaveNoBomUnicode;
			this.chkFileReadOnly.Checked = Settings.General.SetFileReadOnly;
			this.cmbCloseAction.SelectedIndex = Settings.General.CloseAction;
			this.chkCloseActionMinToSysTray.Checked = Settings.General.CloseActionMinToSysTray;
			// Syncs the tray checkbox's Enabled state with the loaded close action, for the same
			// reason.
			this.cmbCloseAction_SelectedIndexChanged(sender, e);
			
			// backup settings
			this.chkBackupActive.Checked = Settings.Backup.Active;
			this.txtBackupExt.Text = Settings.Backup.FileExt;
			this.chkBackupReplaceExt.Checked = Settings.Backup.ReplaceExt;
			this.chkBackupOverwrite.Checked = Settings.Backup.Overwrite;
			this.chkBackupDontAsk.Checked = Settings.Backup.DontAsk;
			// Enables or disables all backup inputs to match the loaded Active flag.
			this.chkBackupActive_CheckedChanged(sender, e);
			
			// search settings
			this.chkEditHit.Checked = Settings.Search.EditHit;
			this.chkShowMsgNoHit.Checked = Settings.Search.ShowMsgNoHit;
			this.chkShowReplaceCount.Checked = Settings.Search.ShowReplaceCount;
			this.chkContinueAtTopBottom.Checked = Settings.Search.ContinueAtTopBottom;
			this.chkContinueAsk.Checked = Settings.Search.ContinueAsk;
			// Syncs the ask checkbox with the loaded wrap-around setting.
			this.chkContinueAtTopBottom_CheckedChanged(sender, e);
			this.chkCenterCurrentLine.Checked = Settings.Search.CenterCurrentLine;
			
			// edit styles
			privFixedStyle = Settings.Editor.StyleFixed;
			// Shows the loaded fixed style as name plus size, e.g. Courier New with size 9 gives
			// "Courier New, 9px".
			this.txtFixedFont.Text = privFixedStyle.FontName + ", " + privFixedStyle.FontSize.ToString() + "px";
			
			// Enum values are cast to combo indices here and cast back in btnOk_Click, so each
			// combo's item order must follow the numeric order of SciEdit.SciEdge, SciWrapMode,
			// FileEncoding and SciLineEnding.
			this.cmbEdge.SelectedIndex = (int)Settings.Editor.EdgeMode;
			this.nudEdgeColumn.Value = Settings.Editor.EdgeColumn;
			this.pnlEdgeColor.BackColor = Settings.Editor.EdgeColor;
			this.nudTabWidth.Value = Settings.Editor.TabWidth;
			this.chkDontUseTabs.Checked = Settings.Editor.DontUseTabs;
			this.chkIndentGuides.Checked = Settings.Editor.ShowIndentGuides;
			this.pnlIndentGuidesColor.BackColor = Settings.Editor.IndentGuidesColor;
			this.chkAutoIndent.Checked = Settings.Editor.AutoIndent;
			this.cmbWrapMode.SelectedIndex = (int)Settings.Editor.WrapMode;
			this.cmbFileFmt.SelectedIndex = (int)Settings.Editor.DefaultEncoding;
			this.cmbEolFmt.SelectedIndex = (int)Settings.Editor.DefaultLineEnding;
			this.chkShowEol.Checked = Settings.Editor.ShowLineEndings;
			this.chkShowWS.Checked = Settings.Editor.ShowWhiteSpaces;
			this.chkOverwriteMode.Checked = Settings.Editor.Overwrite;
			this.chkInpHlpBraces.Checked = Settings.Editor.InputHelperBraces;
			this.chkAutoBraceHighlight.Checked = Settings.Editor.AutoBraceHighlight;
			// Syncs the bad-brace checkbox with the loaded brace highlight flag.
			this.chkAutoBraceHighlight_CheckedChanged(sender, e);
			this.chkAutoBadBraceHighlight.Checked = Settings.Editor.AutoBadBraceHighlight;
			this.chkInpHlpTags.Checked = Settings.Editor.InputHelperTags;
			this.chkInpHlpQuotes.Checked = Settings.Editor.InputHelperQuotes;
			this.chkFileSizeWarn.Checked = Settings.General.WarnFileSize;
			this.nudFileSizeWarn.Value = Settings.General.WarnFileSizeMB;
			// Syncs the file size inputs with the loaded warning flag.
			this.chkFileSizeWarn_CheckedChanged(sender, e);
			this.rbSpCharDefault.Checked = Settings.Editor.UseLangSpCharTable;
			// The user-defined radio button is set to the opposite explicitly, so the pair always
			// reflects the single stored flag.
			this.rbSpCharUserDef.Checked = !(this.rbSpCharDefault.Checked);
			this.txtSpCharUserDef.Text = Settings.Editor.SpCharTableFileName;
			this.chkShowBookmarkMargin.Checked = Settings.Editor.ShowBookmarkMargin;
			this.chkShowLineNumbers.Checked = Settings.Editor.ShowLineNumbers;
			this.chkCodeFolding.Checked = Settings.Editor.CodeFolding;
			this.chkCaretLineVisible.Checked = Settings.Editor.CaretLineVisible;
			this.pnlCaretLineColor.BackColor = Settings.Editor.CaretLineColor;
			// templates
			privTemplates.CreateRootNode("Templates");
			// The private copy gets a Templates root, and its content is then replaced with the
			// stored templates' inner XML, so the template list works on the copy.
			XmlNode oSrcTemplates = Settings.General.TextTemplates.GetRootNode();
			XmlNode oDstTemplates = privTemplates.GetRootNode();
			oDstTemplates.InnerXml = oSrcTemplates.InnerXml;
			this.UpdateTemplateList(null);
			
			
			// set pages/panels invisible and set parent to panel pnlOpt
			this.pnlGeneral.Visible = false;
			// Each option panel is hidden and moved into pnlOpt; tvOpt_AfterSelect relies on this,
			// because it only looks at Panel children of pnlOpt when switching pages.
			this.pnlGeneral.Parent = this.pnlOpt;
			this.pnlGeneral1.Visible = false;
			this.pnlGeneral1.Parent = this.pnlOpt;
			this.pnlGeneral2.Visible = false;
			this.pnlGeneral2.Parent = this.pnlOpt;
			this.pnlGeneral3.Visible = false;
			this.pnlGeneral3.Parent = this.pnlOpt;
			this.pnlEditor.Visible = false;
			this.pnlEditor.Parent = this.pnlOpt;
			this.pnlEditView.Visible = false;
			this.pnlEditView.Parent = this.pnlOpt;
			this.pnlFilter.Visible = false;
			this.pnlFilter.Parent = this.pnlOpt;
			this.pnlIntegrate.Visible = false;
			this.pnlIntegrate.Parent = this.pnlOpt;
			this.pnlTemplates.Visible = false;
			this.pnlTemplates.Parent = this.pnlOpt;
			this.pnlApps.Visible = false;
			this.pnlApps.Parent = this.pnlOpt;
			this.pnlPlugins.Visible = false;
			this.pnlPlugins.Parent = this.pnlOpt;

			
			// Expanded once here; tvOpt_BeforeCollapse cancels every later collapse, so the tree
			// stays fully open.
			this.tvOpt.ExpandAll();
			// Each description label is widened to its panel's client width minus twice its left
			// offset, giving equal left and right margins; e.g. a 400-pixel panel with the label
			// at Left 8 gives a width of 384.
			this.lblGeneralDesc.Width = this.pnlGeneral.ClientSize.Width - this.lblGeneralDesc.Left*2;
			this.lblGeneral1Desc.Width = this.pnlGeneral1.ClientSize.Width - this.lblGeneral1Desc.Left*2;
			this.lblGeneral2Desc.Width = this.pnlGeneral2.ClientSize.Width - this.lblGeneral2Desc.Left*2;
			this.lblGeneral3Desc.Width = this.pnlGeneral3.ClientSize.Width - this.lblGeneral3Desc.Left*2;
			this.lblCheckDesc.Width = this.pnlEditor.ClientSize.Width - this.lblCheckDesc.Left*2;
			this.lblEditViewDesc.Width = this.pnlEditView.ClientSize.Width - this.lblEditViewDesc.Left*2;
			this.lblFilterDesc.Width = this.pnlFilter.ClientSize.Width - this.lblFilterDesc.Left*2;
			this.lblIntegrateDesc.Width = this.pnlIntegrate.ClientSize.Width - this.lblIntegrateDesc.Left*2;
			this.lblTemplatesDesc.Width = this.pnlTemplates.ClientSize.Width - this.lblTemplatesDesc.Left*2;
			this.lblAppsDesc.Width = this.pnlApps.ClientSize.Width - this.lblAppsDesc.Left*2;
			this.lblPluginsDesc.Width = this.pnlPlugins.ClientSize.Width - this.lblPluginsDesc.Left*2;
			// The extension list is sized to end 3 pixels above the select-all button.
			this.lstAssociate.Height = this.btnAssocSelAll.Top - this.lstAssociate.Top - 3;
			// The plugin description label stretches from its position to the panel's right and
			// bottom edges, with no margin.
			this.lblPluginDescText.Width = this.pnlPlugins.ClientSize.Width - this.lblPluginDescText.Left;
			this.lblPluginDescText.Height = this.pnlPlugins.ClientSize.Height - this.lblPluginDescText.Top;
		}

		/// <summary>
		/// Runs after the form is first displayed. Selecting the tnSettings node raises
		/// tvOpt_AfterSelect, which shows its page when it was not already selected; then the
		/// filter, application and plugin lists are filled.
		/// </summary>
		private void formSettings_Shown(object sender, EventArgs e)
		{
			// Find searches all tree levels. The node is selected only when exactly one match
			// exists; otherwise the current selection stays.
			TreeNode[] oNode = this.tvOpt.Nodes.Find("tnSettings", true);
			if (oNode.Length == 1) {
				this.tvOpt.SelectedNode = oNode[0];
			}
			this.tvOpt.Focus();
			this.LoadFilterList();
			// Each list's selection handler is called once after loading, so controls that depend
			// on the selection match the freshly filled list.
			this.lvFilter_SelectedIndexChanged(sender, e);
			this.LoadApplicationList();
			this.lvApps_SelectedIndexChanged(sender, e);
			this.RefreshPluginsList("");
			this.lvPlugins_SelectedIndexChanged(sender, e);
		}
		
		private void formSettings_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys.Escape cast to char is 27, the character KeyPress reports for the Esc key.
			if (e.KeyChar == (char)Keys.Escape) {
				this.Close();
			}
		}
		
		
		/// <summary>
		/// Copies every control value back into Settings in the same groups that formSettings_Load
		/// reads, then saves the filter, application and plugin lists.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// general options
			Settings.General.ShowFullPathInTitle = this.chkShowFullPathInTitle.Checked;
			Settings.General.ShowAsteriskInTitle = this.chkShowAsteriskInTitle.Checked;
			Settings.General.ShowAsteriskInTabs = this.chkShowAsteriskInTabs.Checked;
			// Combo choices are stored as SelectedIndex, which is -1 when no item is selected.
			Settings.General.CloseWithEsc = this.cmbCloseWithEsc.SelectedIndex;
			// NumericUpDown.Value is a decimal; the cast to int drops any fraction.
			Settings.General.MaxRecentOpenedDocs = (int)this.nudRecentOpenMax.Value;
			Settings.General.DocTabMultiLine = this.chkDocTabMultiLine.Checked;
			Settings.General.DocTabPosTop = this.rbTabsPosTop.Checked;
			Settings.General.OneInstancePerFile = this.chkOneInstancePerFile.Checked;
			Settings.General.InitDirIsCurFileDir = this.chkInitDirIsCurFileDir.Checked;
			Settings.General.WarnCloseMultiDoc = this.chkWarnCloseMultiDoc.Checked;
			Settings.General.WarnOnBinaryFiles = this.chkWarnOnBinaryFiles.Checked;
			Settings.General.StartToolBarState = this.cmbStartToolBar.SelectedIndex;
			Settings.General.StartBottomBarState = this.cmbStartBottomBar.SelectedIndex;
			Settings.General.StartSideBarState = this.cmbStartSideBar.SelectedIndex;
			Settings.General.ShowCloseDlg = this.chkShowCloseDlg.Checked;
			Settings.General.SaveBeforeStart = this.chkSaveBeforeStart.Checked;
			Settings.General.NoFileTimeUpdate = this.chkNoFileTimeUpdate.Checked;
			Settings.General.RestoreLastSession = this.chkRestoreLastSession.Checked;
			Settings.General.RestoreLastSessionOnParams = this.chkRestoreLastSessionOnParams.Checked;
			Settings.General.RestoreCursorSel = this.chkRestoreCursorSel.Checked;
			Settings.General.MinOnLastDocClosed = this.chkMinOnLastDocClosed.Checked;
			Settings.General.WarnFileSize = this.chkFileSizeWarn.Checked;
			Settings.General.WarnFileSizeMB = (int)this.nudFileSizeWarn.Value;
			Settings.General.AutoReadOnly = this.chkAutoReadOnly.Checked;
			Settings.General.AddSavedFilesToRecent = this.chkAddSavedFilesToRecent.Checked;
			Settings.General.CloseAction = this.cmbCloseAction.SelectedIndex;
			Settings.General.CloseActionMinToSysTray = this.chkCloseActionMinToSysTray.Checked;
			Settings.General.NoBomAutoUTF8 = this.chkNoBomAutoUTF8.Checked;
			Settings.General.NoBomAutoUnicode = this.chkNoBomAutoUnicode.Checked;
			Settings.General.SaveNoBomUTF8 = this.chkSaveNoBomUTF8.Checked;
			Settings.General.SaveNoBomUnicode = this.chkSaveNoBomUnicode.Checked;
			Settings.General.SetFileReadOnly = this.chkFileReadOnly.Checked;
			
			// backup options
			Settings.Backup.Active = this.chkBackupActive.Checked;
			Settings.Backup.FileExt = this.txtBackupExt.Text;
			Settings.Backup.ReplaceExt = this.chkBackupReplaceExt.Checked;
			Settings.Backup.Overwrite = this.chkBackupOverwrite.Checked;
			Settings.Backup.DontAsk = this.chkBackupDontAsk.Checked;
			
			// search options
			Settings.Search.EditHit = this.chkEditHit.Checked;
			Settings.Search.ShowMsgNoHit = this.chkShowMsgNoHit.Checked;
			Settings.Search.ShowReplaceCount = this.chkShowReplaceCount.Checked;
			Settings.Search.ContinueAtTopBottom = this.chkContinueAtTopBottom.Checked;
			Settings.Search.ContinueAsk = this.chkContinueAsk.Checked;
			Settings.Search.CenterCurrentLine = this.chkCenterCurrentLine.Checked;
			
			// editor options
			Settings.Editor.StyleFixed = privFixedStyle;
			// The working style is stored as it is, and combo indices are cast back to the editor
			// enums, mirroring the casts in formSettings_Load.
			Settings.Editor.EdgeMode = (SciEdit.SciEdge)this.cmbEdge.SelectedIndex;
			Settings.Editor.EdgeColumn = (int)this.nudEdgeColumn.Value;
			// Colors are read from the preview panels, whose BackColor the color buttons update.
			Settings.Editor.EdgeColor = this.pnlEdgeColor.BackColor;
			Settings.Editor.TabWidth = (int)this.nudTabWidth.Value;
			Settings.Editor.DontUseTabs = this.chkDontUseTabs.Checked;
			Settings.Editor.ShowIndentGuides = this.chkIndentGuides.Checked;
			Settings.Editor.IndentGuidesColor = this.pnlIndentGuidesColor.BackColor;
			Settings.Editor.AutoIndent = this.chkAutoIndent.Checked;
			Settings.Editor.WrapMode = (SciEdit.SciWrapMode)this.cmbWrapMode.SelectedIndex;
			Settings.Editor.DefaultEncoding = (SciEdit.FileEncoding)this.cmbFileFmt.SelectedIndex;
			Settings.Editor.DefaultLineEnding = (SciEdit.SciLineEnding)this.cmbEolFmt.SelectedIndex;
			Settings.Editor.ShowLineEndings = this.chkShowEol.Checked;
			Settings.Editor.ShowWhiteSpaces = this.chkShowWS.Checked;
			Settings.Editor.Overwrite = this.chkOverwriteMode.Checked;
			Settings.Editor.InputHelperBraces = this.chkInpHlpBraces.Checked;
			Settings.Editor.AutoBraceHighlight = this.chkAutoBraceHighlight.Checked;
			Settings.Editor.AutoBadBraceHighlight = this.chkAutoBadBraceHighlight.Checked;
			Settings.Editor.InputHelperTags = this.chkInpHlpTags.Checked;
			Settings.Editor.InputHelperQuotes = this.chkInpHlpQuotes.Checked;
			Settings.Editor.UseLangSpCharTable = this.rbSpCharDefault.Checked;
			// The file name is stored even when the default table is chosen, so switching back
			// later keeps the previous path.
			Settings.Editor.SpCharTableFileName = this.txtSpCharUserDef.Text;
			Settings.Editor.ShowBookmarkMargin = this.chkShowBookmarkMargin.Checked;
			Settings.Editor.ShowLineNumbers = this.chkShowLineNumbers.Checked;
			Settings.Editor.CodeFolding = this.chkCodeFolding.Checked;
			Settings.Editor.CaretLineVisible = this.chkCaretLineVisible.Checked;
			Settings.Editor.CaretLineColor = this.pnlCaretLineColor.BackColor;
			// templates
			XmlNode oDstTemplates = Settings.General.TextTemplates.GetRootNode();
			// Replaces the stored templates' content with the working copy's inner XML. An
			// exception from that assignment is caught and ignored, so OK still goes on to the
			// list saves below.
			XmlNode oSrcTemplates = privTemplates.GetRootNode();
			try {
				oDstTemplates.InnerXml = oSrcTemplates.InnerXml;
			}
			catch {}
			
			// save filter list
			this.SaveFilterList();
			// save application list
			this.SaveApplicationList();
			
			// save plugin list
			string sList = "";
			string sFileName;
			// Builds Plugins.dat with one line per plugin, each ending in CRLF, taken from the
			// fourth column (SubItems[3]) and passed through Fnc.UsePENetEnvVars with true. With
			// no plugins, the file is written with empty content.
			for (int i=0; i<this.lvPlugins.Items.Count; i++) {
				sFileName = Fnc.UsePENetEnvVars(this.lvPlugins.Items[i].SubItems[3].Text, true);
				sList += sFileName + "\r\n";
			}
			Fnc.SaveTextFile(Settings.Config.UserDataPath + "Plugins.dat", sList);
			// When privPluginSettingsChanged is true, an information box tells the user that
			// plugin changes take effect only after restarting.
			if (privPluginSettingsChanged) {
				MessageBox.Show(
						Lng.Str("Settings.MsgPluginChangedText", "Die Plugin-Einstellungen wurden geändert.\\wDie Änderungen werden erst nach einem Neustart von PlainEdit.NET wirksam.")
					,	Lng.Str("Settings.MsgPluginChangedTitle", "Plugin-Einstellungen wurden geändert")
					,	MessageBoxButtons.OK
					,	MessageBoxIcon.Information
				);
			}
		}
		
		/// <summary>
		/// Shows the panel whose Tag matches the selected node's Tag and hides every other Panel in
		/// pnlOpt. For the filter (tag 4), application (tag 8) and plugin (tag 10) pages it also
		/// stretches one list column so the columns fill the list's client width.
		/// </summary>
		private void tvOpt_AfterSelect(object sender, TreeViewEventArgs e)
		{
			int iTag = 0;
			for (int i=0; i<this.pnlOpt.Controls.Count; i++) {
				if (this.pnlOpt.Controls[i] is Panel) {
					// Tag is compared with == on object, which is reference equality, so a panel
					// and its node must hold the same Tag object.
					this.pnlOpt.Controls[i].Visible = (this.pnlOpt.Controls[i].Tag == e.Node.Tag);
					iTag = System.Convert.ToInt32(e.Node.Tag);
					if (iTag == 4) {
						// The first column takes the remaining width; e.g. a client width of 500
						// with other columns of 100, 80 and 120 leaves 200 for column 0.
						this.lvFilter.Columns[0].Width =
							this.lvFilter.ClientSize.Width
							- this.lvFilter.Columns[1].Width
							- this.lvFilter.Columns[2].Width
							- this.lvFilter.Columns[3].Width
						;
					}
					else if (iTag == 8) {
						this.lvApps.Columns[0].Width = 
							  this.lvApps.ClientSize.Width
							- this.lvApps.Columns[1].Width
							- this.lvApps.Columns[2].Width
							- this.lvApps.Columns[3].Width
							- this.lvApps.Columns[4].Width;
					}
					else if (iTag == 10) {
						// For plugins, the last column (index 3) is stretched instead of the
						// first.
						this.lvPlugins.Columns[3].Width =
							  this.lvPlugins.ClientSize.Width
							- this.lvPlugins.Columns[0].Width
							- this.lvPlugins.Columns[1].Width
							- this.lvPlugins.Columns[2].Width;
					}
				}
			}
		}
		
		private void tvOpt_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// don't allow tree to collapse
			e.Cancel = true;
		}
		
		private void btnRecentDocsClear_Click(object sender, EventArgs e)
		{
			// The recent list is cleared at once, independent of btnOk_Click.
			Settings.General.RecentOpenedDocs.Clear();
			MessageBox.Show(
					Lng.Str("Settings.MsgRecentDocsClearText", "Die Liste der zuletzt verwendeten Dateien wurde gelöscht.")
				,	Lng.Str("Settings.MsgRecentDocsClearTitle", "Zuletzt verwendete Dateien")
				,	MessageBoxButtons.OK
				,	MessageBoxIcon.Information
			);
		}
		
		private void chkFileSizeWarn_CheckedChanged(object sender, EventArgs e)
		{
			// The size limit inputs are usable only while the warning is enabled; their values are
			// kept and still saved on OK either way.
			this.lblFileSizeWarn.Enabled = this.chkFileSizeWarn.Checked;
			this.nudFileSizeWarn.Enabled = this.chkFileSizeWarn.Checked;
			this.lblMB1.Enabled = this.chkFileSizeWarn.Checked;
		}
		
		private void chkRestoreLastSession_CheckedChanged(object sender, EventArgs e)
		{
			this.chkRestoreLastSessionOnParams.Enabled = this.chkRestoreLastSession.Checked;
		}
		
		private void cmbCloseAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The tray option is enabled for every close action except the first entry, index 0;
			// index -1, meaning no selection, also disables it.
			this.chkCloseActionMinToSysTray.Enabled =  (this.cmbCloseAction.SelectedIndex > 0);
		}
		
		private void chkContinueAtTopBottom_CheckedChanged(object sender, EventArgs e)
		{
			// Asking before wrapping is enabled only while continuing at top or bottom is checked.
			this.chkContinueAsk.Enabled = this.chkContinueAtTopBottom.Checked;
		}
		
		private void chkBackupActive_CheckedChanged(object sender, EventArgs e)
		{
			// All backup inputs share the Active flag's state.
			this.lblBackupExt.Enabled = this.chkBackupActive.Checked;
			this.txtBackupExt.Enabled = this.chkBackupActive.Checked;
			this.chkBackupReplaceExt.Enabled = this.chkBackupActive.Checked;
			this.chkBackupOverwrite.Enabled = this.chkBackupActive.Checked;
			this.chkBackupDontAsk.Enabled = this.chkBackupActive.Checked;
		}
		
		/// <summary>
		/// Opens the font dialog preset from the working style and, on OK, copies the chosen font
		/// back into privFixedStyle; Settings stays unchanged until btnOk_Click.
		/// </summary>
		private void btnFixedFontSel_Click(object sender, EventArgs e)
		{
			// Style flags are combined bit by bit; e.g. bold plus italic gives FontStyle.Bold |
			// FontStyle.Italic.
			FontStyle fs = FontStyle.Regular;
			if (privFixedStyle.FontBold) {
				fs |= FontStyle.Bold;
			}
			if (privFixedStyle.FontItalic) {
				fs |= FontStyle.Italic;
			}
			if (privFixedStyle.FontUnderline) {
				fs |= FontStyle.Underline;
			}
			// The stored size is used as points, and the stored charset as the GDI character set
			// byte.
			this.dlgFont.Font = new Font(privFixedStyle.FontName, (float)privFixedStyle.FontSize, fs, GraphicsUnit.Point, (byte)privFixedStyle.FontCharset);
			this.dlgFont.Color = privFixedStyle.ColorFore;
			if (this.dlgFont.ShowDialog() == DialogResult.OK) {
				privFixedStyle.FontName = this.dlgFont.Font.Name;
				// The dialog size is rounded to a whole number with Math.Round's default to-even
				// rule; e.g. 9.75 becomes 10 and 10.5 also becomes 10.
				privFixedStyle.FontSize = (int)Math.Round(this.dlgFont.Font.Size, 0);
				privFixedStyle.FontCharset = this.dlgFont.Font.GdiCharSet;
				privFixedStyle.FontBold = ((this.dlgFont.Font.Style & FontStyle.Bold) == FontStyle.Bold);
				privFixedStyle.FontItalic = ((this.dlgFont.Font.Style & FontStyle.Italic) == FontStyle.Italic);
				privFixedStyle.ColorFore = this.dlgFont.Color;
				this.txtFixedFont.Text = privFixedStyle.FontName + ", " + privFixedStyle.FontSize.ToString() + "px";
			}
		}
		
		private void btnFixedFontDefault_Click(object sender, EventArgs e)
		{
			// Restores name, size, charset, bold and italic; the foreground color is left as it
			// is.
			privFixedStyle.FontName = "Courier New";
			privFixedStyle.FontSize = 9;
			privFixedStyle.FontCharset = 0;
			privFixedStyle.FontBold = false;
			privFixedStyle.FontItalic = false;
			this.txtFixedFont.Text = privFixedStyle.FontName + ", " + privFixedStyle.FontSize.ToString() + "px";
		}
		
		private void btnEdgeColor_Click(object sender, EventArgs e)
		{
			// Fills the dialog's custom color slots with twelve system colors converted by
			// Fnc.ColorToRGB, then preselects the panel's current color. The panel's BackColor
			// holds the choice until btnOk_Click reads it.
			this.dlgColor.CustomColors = new int[12] {
				Fnc.ColorToRGB(SystemColors.Control),
				Fnc.ColorToRGB(SystemColors.ControlDark),
				Fnc.ColorToRGB(SystemColors.ControlDarkDark),
				Fnc.ColorToRGB(SystemColors.ControlLight),
				Fnc.ColorToRGB(SystemColors.ControlLightLight),
				Fnc.ColorToRGB(SystemColors.ControlText),
				Fnc.ColorToRGB(SystemColors.GrayText),
				Fnc.ColorToRGB(SystemColors.Highlight),
				Fnc.ColorToRGB(SystemColors.HighlightText),
				Fnc.ColorToRGB(SystemColors.HotTrack),
				Fnc.ColorToRGB(SystemColors.Info),
				Fnc.ColorToRGB(SystemColors.InfoText)
			};
			this.dlgColor.Color = this.pnlEdgeColor.BackColor;
			if (this.dlgColor.ShowDialog() == DialogResult.OK) {
				this.pnlEdgeColor.BackColor = this.dlgColor.Color;
			}
		}
		
		private void btnIndentGuidesColor_Click(object sender, EventArgs e)
		{
			// Same steps as btnEdgeColor_Click, for the indent guide color panel.
			this.dlgColor.CustomColors = new int[12] {
				Fnc.ColorToRGB(SystemColors.Control),
				Fnc.ColorToRGB(SystemColors.ControlDark),
				Fnc.ColorToRGB(SystemColors.ControlDarkDark),
				Fnc.ColorToRGB(SystemColors.ControlLight),
				Fnc.ColorToRGB(SystemColors.ControlLightLight),
				Fnc.ColorToRGB(SystemColors.ControlText),
				Fnc.ColorToRGB(SystemColors.GrayText),
				Fnc.ColorToRGB(SystemColors.Highlight),
				Fnc.ColorToRGB(SystemColors.HighlightText),
				Fnc.ColorToRGB(SystemColors.HotTrack),
				Fnc.ColorToRGB(SystemColors.Info),
				Fnc.ColorToRGB(SystemColors.InfoText)
			};
			this.dlgColor.Color = this.pnlIndentGuidesColor.BackColor;
			if (this.dlgColor.ShowDialog() == DialogResult.OK) {
				this.pnlIndentGuidesColor.BackColor = this.dlgColor.Color;
			}
		}
		
		private void chkAutoBraceHighlight_CheckedChanged(object sender, EventArgs e)
		{
			// Bad-brace highlighting is enabled only while brace highlighting is checked.
			this.chkAutoBadBraceHighlight.Enabled = this.chkAutoBraceHighlight.Checked;
		}
		
		private void btnSpCharUserDefSel_Click(object sender, EventArgs e)
		{
			this.dlgOpen.Title = Lng.Str("Settings.DlgSpCharOpenTitle", "Tabelle für Sonderzeichen öffnen");
			// RestoreDirectory makes the dialog put the process's current directory back after
			// closing. The dialog starts in the application folder with an empty file name and an
			// all-files filter made from the localized label plus |*.*.
			this.dlgOpen.RestoreDirectory = true;
			this.dlgOpen.InitialDirectory = Settings.Config.AppPath;
			this.dlgOpen.FileName = "";
			this.dlgOpen.Filter = Lng.Str("General.Filter.All", "Alle Dateien (*.*)") + "|*.*";
			if (this.dlgOpen.ShowDialog() == DialogResult.OK) {
				this.txtSpCharUserDef.Text = dlgOpen.FileName;
			}		
		}
		
		private void btnCaretLineColor_Click(object sender, EventArgs e)
		{
			// Same system color list, with LightGoldenrodYellow added as the thirteenth custom
			// color.
			this.dlgColor.CustomColors = new int[13] {
				Fnc.ColorToRGB(SystemColors.Control),
				Fnc.ColorToRGB(SystemColors.ControlDark),
				Fnc.ColorToRGB(SystemColors.ControlDarkDark),
				Fnc.ColorToRGB(SystemColors.ControlLight),
				Fnc.ColorToRGB(SystemColors.ControlLightLight),
				Fnc.ColorToRGB(SystemColors.ControlText),
				Fnc.ColorToRGB(SystemColors.GrayText),
				Fnc.ColorToRGB(SystemColors.Highlight),
				Fnc.ColorToRGB(SystemColors.HighlightText),
				Fnc.ColorToRGB(SystemColors.HotTrack),
				Fnc.ColorToRGB(SystemColors.Info),
				Fnc.ColorToRGB(SystemColors.InfoText),
				Fnc.ColorToRGB(Color.LightGoldenrodYellow)
			};
			this.dlgColor.Color = this.pnlCaretLineColor.BackColor;
			if (this.dlgColor.ShowDialog() == DialogResult.OK) {
				this.pnlCaretLineColor.BackColor = this.dlgColor.Color;
			}
		}
		

		
		
		// help functions for filter list and filter dialog
		
		private void LoadFilterList()
		{
			// Rebuilds the filter list from Settings.General.Filters. Each row shows the name,
			// filter pattern, default extension and lexer name, with the localized word for none
			// when the lexer name is empty. Tag holds the index into Settings.General.Filters,
			// linking each row back to its entry.
			this.lvFilter.Items.Clear();
			for (int i=0; i<Settings.General.Filters.Count; i++) {
                var item = new ListViewItem(Settings.General.Filters[i].Name) {
					SubItems = {
						Settings.General.Filters[i].Filter,
						Settings.General.Filters[i].DefExt,
						Settings.General.Filters[i].LexerName == "" ?
							Lng.Str("General.Syntax.None", "Keine")
							:  Settings.General.Filters[i].LexerName
					},
					Tag = i
				};
                this.lvFilter.Items.Add(item);
			}
			// After filling, column 0 takes the width left over by the other three columns, using
			// the same calculation as tvOpt_AfterSelect.
			this.lvFilter.Refresh();
			this.lvFilter.Columns[0].Width =
				this.lvFilter.ClientSize.Width
				- this.lvFilter.Columns[1].Width
				- this.lvFilter.Columns[2].Width
				- this.lvFilter.Columns[3].Width
			;
		}
		
		
	}
}
