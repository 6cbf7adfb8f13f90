/*
 * Declares the controls of a multi-page options form and releases the form's component container
 * when the form is disposed. The fields are standard Windows Forms types: a TreeView, a TabControl
 * with eleven TabPage fields, list views with tool strips and context menus for editable lists,
 * three common dialogs, a tooltip and an image list. Fields are declared in page groups: each
 * TabPage field is followed by a Panel, a title Label and a description Label and then further
 * inputs. One private flag starts false for every new form. Dispose releases the container first
 * and then lets the base Form release its controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using IWin = IWshRuntimeLibrary;


using PlainEditNetAPI;

namespace PlainEditNET
{
    public partial class formSettings : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The TreeView and the TabControl are separate controls, and neither changes the other by
        /// itself, so any link between a tree node and a page has to be made by code.
        /// </summary>
        private System.Windows.Forms.TreeView tvOpt;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// The order in which pages are shown is the order of the TabControl's TabPages collection,
        /// not the order in which these TabPage fields are declared.
        /// </summary>
        private System.Windows.Forms.TabControl tcOpt;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.Panel pnlGeneral;
        private System.Windows.Forms.Label lblGeneralDesc;
        private System.Windows.Forms.Label lblGeneralTitle;
        private System.Windows.Forms.TabPage tabEditor;
        private System.Windows.Forms.Panel pnlEditor;
        private System.Windows.Forms.Label lblCheckDesc;
        private System.Windows.Forms.Label lblEditorTitle;
        private System.Windows.Forms.Panel pnlOpt;
        private System.Windows.Forms.TabPage tabEditView;
        private System.Windows.Forms.Panel pnlEditView;
        private System.Windows.Forms.Label lblEditViewDesc;
        private System.Windows.Forms.Label lblEditViewTitle;
        /// <summary>
        /// One FontDialog instance serves the form, so its Font property keeps the last confirmed
        /// choice between openings, and ShowDialog returns DialogResult.OK only when the user
        /// confirms.
        /// </summary>
        private System.Windows.Forms.FontDialog dlgFont;
        /// <summary>
        /// Only one ColorDialog field exists, although three colour Panel and Button pairs are
        /// declared further down, so any colour choice made through a field reuses this instance
        /// and its last Color value.
        /// </summary>
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.TabPage tabFilter;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lblFilterDesc;
        private System.Windows.Forms.Label lblFilterTitle;
        private System.Windows.Forms.TextBox txtFilterName;
        private System.Windows.Forms.Label lblFilterDefExt;
        private System.Windows.Forms.Label lblFilterFilter;
        private System.Windows.Forms.Label lblFilterName;
        private System.Windows.Forms.Panel pnlFilterList;
        /// <summary>
        /// The four filter ColumnHeader fields are declared further down. An item's Text fills the
        /// first column and SubItems fill the later ones in the order of the Columns collection,
        /// not the order of the field declarations.
        /// </summary>
        private System.Windows.Forms.ListView lvFilter;
        /// <summary>
        /// The filter tool strip holds New, Delete, Sort, Up and Down buttons split by two
        /// separators. Each button is its own object, so enabling one has no effect on the others.
        /// </summary>
        private System.Windows.Forms.ToolStrip tbFilter;
        private System.Windows.Forms.Label lblFilterSyntax;
        private System.Windows.Forms.ComboBox cmbFilterSyntax;
        private System.Windows.Forms.TextBox txtFilterDefExt;
        private System.Windows.Forms.TextBox txtFilterFilter;
        private System.Windows.Forms.ToolStripButton tbFilterNew;
        private System.Windows.Forms.ToolStripButton tbFilterDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbFilterSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbFilterUp;
        private System.Windows.Forms.ToolStripButton tbFilterDown;
        private System.Windows.Forms.ColumnHeader colFilterName;
        private System.Windows.Forms.ColumnHeader colFilterFilter;
        private System.Windows.Forms.ColumnHeader colFilterDefExt;
        private System.Windows.Forms.ColumnHeader colFilterSyntax;
        private System.Windows.Forms.TabPage tabIntegrate;
        private System.Windows.Forms.Panel pnlIntegrate;
        private System.Windows.Forms.GroupBox grpIntegrateExts;
        private System.Windows.Forms.Button btnAssociateNow;
        /// <summary>
        /// CheckedListBox keeps its items and their checked state separately. When its ItemCheck
        /// event fires, the state has not changed yet, so the new state is read from the event's
        /// NewValue, not from CheckedItems.
        /// </summary>
        private System.Windows.Forms.CheckedListBox lstAssociate;
        private System.Windows.Forms.Label lblIntegrateDesc;
        private System.Windows.Forms.Label lblIntegrateTitle;
        private System.Windows.Forms.GroupBox grpIntegrateExplorer;
        private System.Windows.Forms.CheckBox chkIntegrateContextUser;
        private System.Windows.Forms.CheckBox chkIntegrateContextAll;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 when no entry is selected, so reading one of these
        /// lists before an item is chosen gives -1, not the first entry.
        /// </summary>
        private System.Windows.Forms.GroupBox grpNewFiles;
        private System.Windows.Forms.ComboBox cmbEolFmt;
        private System.Windows.Forms.Label lblEolFmt;
        private System.Windows.Forms.ComboBox cmbFileFmt;
        private System.Windows.Forms.Label lblFileFmt;
        private System.Windows.Forms.ComboBox cmbWrapMode;
        private System.Windows.Forms.Label lblWrapMode;
        private System.Windows.Forms.CheckBox chkShowWS;
        private System.Windows.Forms.GroupBox grpTabIndent;
        private System.Windows.Forms.Panel pnlIndentGuidesColor;
        private System.Windows.Forms.Label lblIndentGuidesColor;
        private System.Windows.Forms.Button btnIndentGuidesColor;
        private System.Windows.Forms.CheckBox chkIndentGuides;
        private System.Windows.Forms.Label lblChars2;
        private System.Windows.Forms.Label lblTabWidth;
        /// <summary>
        /// NumericUpDown.Value is a decimal clamped to the range Minimum to Maximum, so it needs a
        /// cast before use as an int. For example, typing 99 with a Maximum of 16 leaves Value at
        /// 16 once the entry is validated.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudTabWidth;
        private System.Windows.Forms.GroupBox grpEdge;
        private System.Windows.Forms.Label lblChars1;
        private System.Windows.Forms.Label lblEdgeColumn;
        /// <summary>
        /// This edge column NumericUpDown follows the same decimal and clamping rules as the tab
        /// width control above.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudEdgeColumn;
        private System.Windows.Forms.Panel pnlEdgeColor;
        private System.Windows.Forms.Label lblEdgeColor;
        private System.Windows.Forms.Button btnEdgeColor;
        private System.Windows.Forms.Label lblEdge;
        private System.Windows.Forms.ComboBox cmbEdge;
        /// <summary>
        /// The font group declares a read-only style text box next to a select button and a default
        /// button; how the text is filled comes from code, not from the control itself.
        /// </summary>
        private System.Windows.Forms.GroupBox grpFont;
        private System.Windows.Forms.Button btnFixedFontDefault;
        private System.Windows.Forms.TextBox txtFixedFont;
        private System.Windows.Forms.Label lblFixedFont;
        private System.Windows.Forms.Button btnFixedFontSel;
        private System.Windows.Forms.CheckBox chkShowEol;
        private System.Windows.Forms.CheckBox chkOverwriteMode;
        private System.Windows.Forms.GroupBox grpRecentDocs;
        private System.Windows.Forms.Button btnRecentDocsClear;
        private System.Windows.Forms.Label lblEntries1;
        private System.Windows.Forms.Label lblRecentOpenMax;
        /// <summary>
        /// The recent-entries limit is another clamped decimal NumericUpDown, with a separate
        /// button for clearing the list.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRecentOpenMax;
        private System.Windows.Forms.TabPage tabGeneral1;
        private System.Windows.Forms.Panel pnlGeneral1;
        private System.Windows.Forms.Label lblGeneral1Desc;
        private System.Windows.Forms.Label lblGeneral1Title;
        private System.Windows.Forms.GroupBox grpOpen;
        private System.Windows.Forms.CheckBox chkOneInstancePerFile;
        private System.Windows.Forms.GroupBox grpInputHelper;
        private System.Windows.Forms.CheckBox chkInpHlpQuotes;
        private System.Windows.Forms.CheckBox chkInpHlpTags;
        private System.Windows.Forms.CheckBox chkInpHlpBraces;
        private System.Windows.Forms.Label lblMB1;
        private System.Windows.Forms.Label lblFileSizeWarn;
        /// <summary>
        /// This size limit is a NumericUpDown paired with its own enabling CheckBox. The two
        /// controls do not disable each other by themselves.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudFileSizeWarn;
        private System.Windows.Forms.CheckBox chkFileSizeWarn;
        private System.Windows.Forms.CheckBox chkIntegrateSendTo;
        private System.Windows.Forms.CheckBox chkIntegratePrograms;
        private System.Windows.Forms.CheckBox chkRestoreCursorSel;
        private System.Windows.Forms.CheckBox chkMinOnLastDocClosed;
        private System.Windows.Forms.CheckBox chkWarnOnBinaryFiles;
        private System.Windows.Forms.CheckBox chkAutoBraceHighlight;
        private System.Windows.Forms.TabPage tabTemplates;
        private System.Windows.Forms.Panel pnlTemplates;
        private System.Windows.Forms.Label lblTemplatesDesc;
        private System.Windows.Forms.Label lblTemplatesTitle;
        private System.Windows.Forms.Label lblTemplateBefore;
        private System.Windows.Forms.Label lblTemplateMenuText;
        private System.Windows.Forms.Label lblTemplateName;
        private System.Windows.Forms.TextBox txtTemplateBefore;
        private System.Windows.Forms.TextBox txtTemplateMenuText;
        private System.Windows.Forms.ComboBox cmbTemplateName;
        private System.Windows.Forms.Label lblTemplateAfter;
        private System.Windows.Forms.TextBox txtTemplateAfter;
        private System.Windows.Forms.Label lblTemplateAsSel;
        private System.Windows.Forms.TextBox txtTemplateAsSel;
        private System.Windows.Forms.ToolStrip tbTemplates;
        private System.Windows.Forms.ToolStripButton tbTemplateNew;
        private System.Windows.Forms.ToolStripButton tbTemplateRename;
        private System.Windows.Forms.ToolStripButton tbTemplateDelete;
        private System.Windows.Forms.CheckBox chkAutoBadBraceHighlight;
        private System.Windows.Forms.CheckBox chkShowBookmarkMargin;
        private System.Windows.Forms.CheckBox chkCodeFolding;
        private System.Windows.Forms.CheckBox chkInitDirIsCurFileDir;
        /// <summary>
        /// Radio buttons that share a parent container uncheck each other automatically, so the
        /// default and user-defined choices stay exclusive only while both sit in the same group
        /// box.
        /// </summary>
        private System.Windows.Forms.GroupBox grpSpChars;
        private System.Windows.Forms.RadioButton rbSpCharUserDef;
        private System.Windows.Forms.RadioButton rbSpCharDefault;
        private System.Windows.Forms.CheckBox chkAutoIndent;
        private System.Windows.Forms.CheckBox chkDontUseTabs;
        private System.Windows.Forms.GroupBox grpTabs;
        /// <summary>
        /// The top and bottom tab position radio buttons follow the same rule and must share a
        /// container to stay exclusive.
        /// </summary>
        private System.Windows.Forms.RadioButton rbTabsPosBottom;
        private System.Windows.Forms.RadioButton rbTabsPosTop;
        private System.Windows.Forms.Label lblTabsPos;
        private System.Windows.Forms.CheckBox chkDocTabMultiLine;
        private System.Windows.Forms.TextBox txtSpCharUserDef;
        private System.Windows.Forms.Button btnSpCharUserDefSel;
        /// <summary>
        /// One OpenFileDialog instance is reused, so FileName and filter settings left by one use
        /// carry into the next unless they are reset.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        /// <summary>
        /// A single ToolTip serves every control on the form; each control's text is registered
        /// through SetToolTip, not through a property on that control.
        /// </summary>
        private System.Windows.Forms.ToolTip ttSettings;
        private System.Windows.Forms.GroupBox grpSave;
        private System.Windows.Forms.CheckBox chkSaveBeforeStart;
        private System.Windows.Forms.CheckBox chkShowCloseDlg;
        private System.Windows.Forms.CheckBox chkAddSavedFilesToRecent;
        private System.Windows.Forms.CheckBox chkNoFileTimeUpdate;
        private System.Windows.Forms.TabPage tabApps;
        private System.Windows.Forms.Panel pnlApps;
        private System.Windows.Forms.Label lblAppShow;
        private System.Windows.Forms.ComboBox cmbAppShow;
        private System.Windows.Forms.TextBox txtAppParam;
        private System.Windows.Forms.TextBox txtAppFilename;
        private System.Windows.Forms.TextBox txtAppName;
        private System.Windows.Forms.Label lblAppParam;
        private System.Windows.Forms.Label lblAppFilename;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Panel pnlAppsList;
        /// <summary>
        /// The application list has five columns, name, file name, parameter, show mode and
        /// shortcut. The shortcut header is declared later than the others, and SubItem indexes
        /// still follow the Columns collection order.
        /// </summary>
        private System.Windows.Forms.ListView lvApps;
        private System.Windows.Forms.ColumnHeader colAppName;
        private System.Windows.Forms.ColumnHeader colAppFilename;
        private System.Windows.Forms.ColumnHeader colAppParam;
        private System.Windows.Forms.ColumnHeader colAppShow;
        /// <summary>
        /// The applications tool strip mirrors the filter one, with New, Delete, Sort, Up and Down
        /// buttons and two separators.
        /// </summary>
        private System.Windows.Forms.ToolStrip tbApps;
        private System.Windows.Forms.ToolStripButton tbAppNew;
        private System.Windows.Forms.ToolStripButton tbAppDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbAppSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbAppUp;
        private System.Windows.Forms.ToolStripButton tbAppDown;
        private System.Windows.Forms.Label lblAppsDesc;
        private System.Windows.Forms.Label lblAppsTitle;
        private System.Windows.Forms.ColumnHeader colAppShortcut;
        private System.Windows.Forms.Label lblAppShortcut;
        private System.Windows.Forms.ComboBox cmbAppShortcut;
        private System.Windows.Forms.Button btnAppFilenameSel;
        private System.Windows.Forms.TabPage tabGeneral2;
        private System.Windows.Forms.Panel pnlGeneral2;
        private System.Windows.Forms.Label lblGeneral2Desc;
        private System.Windows.Forms.Label lblGeneral2Title;
        private System.Windows.Forms.GroupBox grpSearchReplace;
        private System.Windows.Forms.CheckBox chkEditHit;
        private System.Windows.Forms.CheckBox chkContinueAsk;
        private System.Windows.Forms.CheckBox chkContinueAtTopBottom;
        private System.Windows.Forms.CheckBox chkShowReplaceCount;
        private System.Windows.Forms.CheckBox chkShowMsgNoHit;
        /// <summary>
        /// Controls that use an ImageList refer to its images by index or key, so reordering or
        /// removing images shifts every index-based reference.
        /// </summary>
        private System.Windows.Forms.ImageList ilSettings;
        /// <summary>
        /// The backup group holds an on/off CheckBox, an extension TextBox and three option
        /// CheckBoxes. The controls are independent unless code links them.
        /// </summary>
        private System.Windows.Forms.GroupBox grpBackup;
        private System.Windows.Forms.CheckBox chkBackupDontAsk;
        private System.Windows.Forms.CheckBox chkBackupOverwrite;
        private System.Windows.Forms.CheckBox chkBackupReplaceExt;
        private System.Windows.Forms.TextBox txtBackupExt;
        private System.Windows.Forms.Label lblBackupExt;
        private System.Windows.Forms.CheckBox chkBackupActive;
        private System.Windows.Forms.CheckBox chkAutoReadOnly;
        private System.Windows.Forms.Button btnAssocSelNone;
        private System.Windows.Forms.Button btnAssocSelAll;
        private System.Windows.Forms.TabPage tabPlugins;
        private System.Windows.Forms.Panel pnlPlugins;
        private System.Windows.Forms.Label lblPluginDesc;
        private System.Windows.Forms.Label lblPluginURL;
        private System.Windows.Forms.Label lblPluginEMail;
        private System.Windows.Forms.Label lblPluginAuthor;
        private System.Windows.Forms.Label lblPluginName;
        /// <summary>
        /// A LinkLabel only raises LinkClicked when clicked and opens nothing on its own, so the
        /// e-mail and URL links act only through a handler.
        /// </summary>
        private System.Windows.Forms.LinkLabel llPluginEMail;
        private System.Windows.Forms.Label lblPluginAuthorText;
        private System.Windows.Forms.Label lblPluginNameText;
        private System.Windows.Forms.Label lblPluginDescText;
        private System.Windows.Forms.LinkLabel llPluginURL;
        private System.Windows.Forms.Panel pnlPluginsList;
        /// <summary>
        /// The plugin list has four columns, name, version, state and path, with SubItems indexed
        /// by Columns order as in the other lists.
        /// </summary>
        private System.Windows.Forms.ListView lvPlugins;
        private System.Windows.Forms.ColumnHeader colPluginName;
        private System.Windows.Forms.ColumnHeader colPluginVersion;
        private System.Windows.Forms.ColumnHeader colPluginState;
        private System.Windows.Forms.ColumnHeader colPluginPath;
        /// <summary>
        /// The plugin tool strip holds add, delete, configure, sort, up, down and download buttons,
        /// with several separators between them.
        /// </summary>
        private System.Windows.Forms.ToolStrip tbPlugins;
        private System.Windows.Forms.ToolStripButton tbPluginsAdd;
        private System.Windows.Forms.ToolStripButton tbPluginsDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tbPluginsConfig;
        private System.Windows.Forms.Label lblPluginsTitle;
        private System.Windows.Forms.Label lblPluginsDesc;
        /// <summary>
        /// Context menu items are separate objects from the matching tool strip buttons, so
        /// enabling or disabling one does not change its twin in the other strip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip pmnuPlugins;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsAdd;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbPluginsSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tbPluginsUp;
        private System.Windows.Forms.ToolStripButton tbPluginsDown;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsUp;
        private System.Windows.Forms.ToolStripMenuItem pmnuPluginsDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// The applications context menu repeats the new, delete, sort, up and down actions of its
        /// tool strip, with the same separation of state.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip pmnuApps;
        private System.Windows.Forms.ToolStripMenuItem pmnuAppsNew;
        private System.Windows.Forms.ToolStripMenuItem pmnuAppsDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pmnuAppsSort;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem pmnuAppsUp;
        private System.Windows.Forms.ToolStripMenuItem pmnuAppsDown;
        /// <summary>
        /// The byte order mark options come as two pairs of CheckBoxes, one pair under each label.
        /// Each box is independent, so both encodings in a pair can be on at once.
        /// </summary>
        private System.Windows.Forms.Label lblNoBomAuto;
        private System.Windows.Forms.CheckBox chkNoBomAutoUTF8;
        private System.Windows.Forms.CheckBox chkNoBomAutoUnicode;
        private System.Windows.Forms.Label lblSaveNoBom;
        private System.Windows.Forms.CheckBox chkSaveNoBomUTF8;
        private System.Windows.Forms.CheckBox chkSaveNoBomUnicode;
        /// <summary>
        /// The current-line colour repeats the pattern of a preview Panel, a select Button and a
        /// Label used by the other colour settings.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCaretLineVisible;
        private System.Windows.Forms.Panel pnlCaretLineColor;
        private System.Windows.Forms.Button btnCaretLineColor;
        private System.Windows.Forms.Label lblCaretLineColor;
        /// <summary>
        /// The last page groups startup and exit options. Several of these are ComboBoxes whose
        /// SelectedIndex is -1 until an item is chosen.
        /// </summary>
        private System.Windows.Forms.TabPage tabGeneral3;
        private System.Windows.Forms.Panel pnlGeneral3;
        private System.Windows.Forms.GroupBox grpExit;
        private System.Windows.Forms.CheckBox chkCloseActionMinToSysTray;
        private System.Windows.Forms.Label lblCloseAction;
        private System.Windows.Forms.ComboBox cmbCloseAction;
        private System.Windows.Forms.CheckBox chkWarnCloseMultiDoc;
        private System.Windows.Forms.GroupBox grpStart;
        private System.Windows.Forms.Label lblStartToolBar;
        private System.Windows.Forms.ComboBox cmbStartToolBar;
        private System.Windows.Forms.Label lblStartSideBar;
        private System.Windows.Forms.ComboBox cmbStartSideBar;
        private System.Windows.Forms.CheckBox chkRestoreLastSessionOnParams;
        private System.Windows.Forms.CheckBox chkRestoreLastSession;
        private System.Windows.Forms.Label lblStartBottomBar;
        private System.Windows.Forms.ComboBox cmbStartBottomBar;
        private System.Windows.Forms.Label lblGeneral3Desc;
        private System.Windows.Forms.Label lblGeneral3Title;
        private System.Windows.Forms.Label lblCloseWithEsc;
        private System.Windows.Forms.ComboBox cmbCloseWithEsc;
        private System.Windows.Forms.CheckBox chkShowFullPathInTitle;
        private System.Windows.Forms.CheckBox chkShowAsteriskInTitle;
        private System.Windows.Forms.CheckBox chkShowAsteriskInTabs;
        private System.Windows.Forms.CheckBox chkFileReadOnly;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// The download button sits at the end of the plugin tool strip after its own separator.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbPluginsDownload;
        private System.Windows.Forms.CheckBox chkShowLineNumbers;
        private System.Windows.Forms.CheckBox chkCenterCurrentLine;

        /// <summary>
        /// This is a private instance flag set to false at construction, so each new settings form
        /// starts with it cleared whatever an earlier form held.
        /// </summary>
        bool privPluginSettingsChanged = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from the finalizer, and managed objects such
            // as the container must not be touched. Because components starts as null, it is only
            // released when something has assigned it.
            if (disposing && (components != null))
            {
                // Disposing the container releases every component added to it. Dialogs, the
                // tooltip, the image list and the context menus are not child controls of the
                // form, so they are released through the container only if they were added to it.
                components.Dispose();
            }
            // The base call must always run, in both the disposing and finalizer cases. Form's
            // Dispose releases the window handle and the child controls in its Controls
            // collection.
            base.Dispose(disposing);
        }
    }
}
