using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
	partial class formMain
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the main window's controls. Captions and tool tips are set by UpdateLanguage,
		/// shortcut keys by UpdateShortcuts; menu handlers of the same command are shared.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pmnuEdit = new ContextMenuStrip(this.components);
			this.pmnuEditCopy = new ToolStripMenuItem();
			this.pmnuEditPaste = new ToolStripMenuItem();
			this.mnuMain = new MenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuFileClose = new ToolStripMenuItem();
			this.mnuFileOpen = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.dlgOpen = new OpenFileDialog();
			this.mnuFileSave = new ToolStripMenuItem();
			this.mnuFileSaveAs = new ToolStripMenuItem();
			this.dlgSave = new SaveFileDialog();
			this.mnuFileCloseAll = new ToolStripMenuItem();
			this.mnuFileCloseAllButCurrent = new ToolStripMenuItem();
			this.mnuFileSaveAll = new ToolStripMenuItem();
			this.mnuEdit = new ToolStripMenuItem();
			this.mnuEditCut = new ToolStripMenuItem();
			this.mnuEditCopy = new ToolStripMenuItem();
			this.mnuEditPaste = new ToolStripMenuItem();
			this.pmnuEditCut = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.mnuEditSelectAll = new ToolStripMenuItem();
			this.mnuEditUndo = new ToolStripMenuItem();
			this.mnuEditRedo = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.pmnuEditUndo = new ToolStripMenuItem();
			this.pmnuEditRedo = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.pmnuEditSelectAll = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.mnuFileExit = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.ssStatus = new StatusStrip();
			this.tbMain = new ToolStrip();
			this.tbMainNew = new ToolStripButton();
			this.ssStatusPos = new ToolStripStatusLabel();
			this.ssStatusInsOvr = new ToolStripStatusLabel();
			this.ssStatusSize = new ToolStripStatusLabel();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.mnuFileFormat = new ToolStripMenuItem();
			this.mnuFileFormatDefault = new ToolStripMenuItem();
			this.mnuFileFormatUtf8 = new ToolStripMenuItem();
			this.mnuFileFormatUnicodeLE = new ToolStripMenuItem();
			this.mnuFileFormatUnicodeBE = new ToolStripMenuItem();
			this.toolStripMenuItem5 = new ToolStripSeparator();
			this.mnuFileFormatOriginal = new ToolStripMenuItem();
			this.mnuFileLineEnding = new ToolStripMenuItem();
			this.mnuFileLineEndingWin = new ToolStripMenuItem();
			this.mnuFileLineEndingUnix = new ToolStripMenuItem();
			this.mnuFileLineEndingMac = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripSeparator();
			this.mnuFileLineEndingOrig = new ToolStripMenuItem();
			this.mnuView = new ToolStripMenuItem();
			this.mnuViewSyntax = new ToolStripMenuItem();
			this.mnuViewSyntaxItem = new ToolStripMenuItem();
			this.toolStripMenuItem6 = new ToolStripSeparator();
			this.mnuViewShowWS = new ToolStripMenuItem();
			this.mnuViewShowEOL = new ToolStripMenuItem();
			this.mnuEditSelMode = new ToolStripMenuItem();
			this.mnuEditSelModeNormal = new ToolStripMenuItem();
			this.mnuEditSelModeLines = new ToolStripMenuItem();
			this.mnuEditSelModeColumns = new ToolStripMenuItem();
			this.mnuViewWordWrap = new ToolStripMenuItem();
			this.mnuViewWordWrapNone = new ToolStripMenuItem();
			this.mnuViewWordWrapWords = new ToolStripMenuItem();
			this.mnuViewWordWrapChars = new ToolStripMenuItem();
			this.pmnuTabs = new ContextMenuStrip(this.components);
			this.pmnuTabClose = new ToolStripMenuItem();
			this.pmnuTabCloseAllButCurrent = new ToolStripMenuItem();
			this.toolStripMenuItem7 = new ToolStripSeparator();
			this.pmnuTabSave = new ToolStripMenuItem();
			this.pmnuTabSaveAs = new ToolStripMenuItem();
			this.mnuExtras = new ToolStripMenuItem();
			this.mnuExtrasSettings = new ToolStripMenuItem();
			this.mnuViewCodepage = new ToolStripMenuItem();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.mnuViewCodepageDefault = new ToolStripMenuItem();
			this.mnuViewCodepageUTF8 = new ToolStripMenuItem();
			this.pmnuTabCloseAll = new ToolStripMenuItem();
			this.mnuFileReload = new ToolStripMenuItem();
			this.toolStripMenuItem9 = new ToolStripSeparator();
			this.pmnuTabReload = new ToolStripMenuItem();
			this.toolStripSeparator7 = new ToolStripSeparator();
			this.mnuEditPasteFromFile = new ToolStripMenuItem();
			this.mnuEditCopyToFile = new ToolStripMenuItem();
			this.mnuViewReadOnly = new ToolStripMenuItem();
			this.mnuEditCopyAdd = new ToolStripMenuItem();
			this.mnuEditCutAdd = new ToolStripMenuItem();
			this.mnuSearch = new ToolStripMenuItem();
			this.mnuSearchBookmarkSwitch = new ToolStripMenuItem();
			this.mnuSearchBookmarkPrev = new ToolStripMenuItem();
			this.mnuSearchBookmarkNext = new ToolStripMenuItem();
			this.mnuSearchBookmarkDeleteAll = new ToolStripMenuItem();
			this.mnuViewShowBookmarkMargin = new ToolStripMenuItem();
			this.scHorizontal = new SplitContainer();
			this.tcBottom = new TabControl();
			this.tabBottomSR = new TabPage();
			this.mnuInsert = new ToolStripMenuItem();
			this.mnuInsertDateTime = new ToolStripMenuItem();
			this.mnuInsertDateTimeDT = new ToolStripMenuItem();
			this.mnuInsertDateTimeD = new ToolStripMenuItem();
			this.mnuInsertDateTimeT = new ToolStripMenuItem();
			this.mnuInsertFileName = new ToolStripMenuItem();
			this.mnuInsertFileNamePathName = new ToolStripMenuItem();
			this.mnuInsertFileNamePath = new ToolStripMenuItem();
			this.mnuInsertFileNameName = new ToolStripMenuItem();
			this.toolStripSeparator9 = new ToolStripSeparator();
			this.mnuViewEditorFont = new ToolStripMenuItem();
			this.mnuViewEditorFontZoomOut = new ToolStripMenuItem();
			this.mnuViewEditorFontZoomIn = new ToolStripMenuItem();
			this.mnuViewEditorFontZoomNormal = new ToolStripMenuItem();
			this.dlgPrint = new PrintDialog();
			this.mnuFileReOpen = new ToolStripMenuItem();
			this.mnuFileReOpenItem = new ToolStripMenuItem();
			this.tbMainOpen = new ToolStripSplitButton();
			this.toolStripSeparator10 = new ToolStripSeparator();
			this.tbMainClose = new ToolStripButton();
			this.tbMainCloseAll = new ToolStripButton();
			this.toolStripSeparator11 = new ToolStripSeparator();
			this.tbMainSave = new ToolStripButton();
			this.tbMainSaveAll = new ToolStripButton();
			this.toolStripSeparator12 = new ToolStripSeparator();
			this.tbMainUndo = new ToolStripButton();
			this.tbMainRedo = new ToolStripButton();
			this.toolStripSeparator13 = new ToolStripSeparator();
			this.tbMainSyntax = new ToolStripSplitButton();
			this.toolStripSeparator14 = new ToolStripSeparator();
			this.mnuFilePrintPreview = new ToolStripMenuItem();
			this.mnuFilePrint = new ToolStripMenuItem();
			this.toolStripMenuItem8 = new ToolStripSeparator();
			this.mnuInsertClipboard = new ToolStripMenuItem();
			this.mnuInsertClipBeforeSel = new ToolStripMenuItem();
			this.mnuInsertClipAfterSel = new ToolStripMenuItem();
			this.mnuInsertClipBeforeLine = new ToolStripMenuItem();
			this.mnuInsertClipAfterLine = new ToolStripMenuItem();
			this.toolStripSeparator15 = new ToolStripSeparator();
			this.ssStatusFileName = new ToolStripStatusLabel();
			this.toolStripMenuItem10 = new ToolStripSeparator();
			this.pmnuTabCopyFilePath = new ToolStripMenuItem();
			this.pmnuTabCopyFileName = new ToolStripMenuItem();
			this.pmnuTabCopyDirectory = new ToolStripMenuItem();
			this.pmnuTabCopyFullPath = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			this.mnuHelpHelp = new ToolStripMenuItem();
			this.toolStripMenuItem11 = new ToolStripSeparator();
			this.mnuHelpAbout = new ToolStripMenuItem();
			this.toolStripSeparator16 = new ToolStripSeparator();
			this.mnuHelpWebsite = new ToolStripMenuItem();
			this.mnuHelpEMail = new ToolStripMenuItem();
			this.toolStripSeparator17 = new ToolStripSeparator();
			this.mnuViewIndentGuides = new ToolStripMenuItem();
			this.toolStripSeparator18 = new ToolStripSeparator();
			this.txtSearch = new TextBox();
			this.tbMainIncSearchLabel = new ToolStripLabel();
			this.toolStripSeparator19 = new ToolStripSeparator();
			this.mnuFormat = new ToolStripMenuItem();
			this.mnuFormatJoinLines = new ToolStripMenuItem();
			this.mnuFormatSortLinesAsc = new ToolStripMenuItem();
			this.toolStripMenuItem12 = new ToolStripSeparator();
			this.mnuFormatSortLinesDesc = new ToolStripMenuItem();
			this.mnuSearchGotoLine = new ToolStripMenuItem();
			this.mnuSearchIncSearch = new ToolStripMenuItem();
			this.toolStripMenuItem14 = new ToolStripSeparator();
			this.mnuSearchGotoPos = new ToolStripMenuItem();
			this.mnuFormatDeleteLines = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesContain = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesBeginWith = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesEndWith = new ToolStripMenuItem();
			this.toolStripMenuItem13 = new ToolStripSeparator();
			this.mnuFormatDeleteLinesNotBeginWith = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesNotContain = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesNotEndWith = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesEmpty = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesNotUnique = new ToolStripMenuItem();
			this.toolStripSeparator20 = new ToolStripSeparator();
			this.mnuViewTopMost = new ToolStripMenuItem();
			this.toolStripMenuItem15 = new ToolStripSeparator();
			this.mnuFormatParIndent = new ToolStripMenuItem();
			this.mnuFormatParUnindent = new ToolStripMenuItem();
			this.tbMainWordWrap = new ToolStripButton();
			this.toolStripSeparator21 = new ToolStripSeparator();
			this.mnuFormatFillSelection = new ToolStripMenuItem();
			this.mnuInsertGUID = new ToolStripMenuItem();
			this.mnuInsertConsoleOutput = new ToolStripMenuItem();
			this.mnuFormatWrap = new ToolStripMenuItem();
			this.chkSearchMatchCase = new CheckBox();
			this.pmnuTextBoxSR = new ContextMenuStrip(this.components);
			this.pmnuTextBoxCut = new ToolStripMenuItem();
			this.pmnuTextBoxCopy = new ToolStripMenuItem();
			this.pmnuTextBoxPaste = new ToolStripMenuItem();
			this.grpSearchOptions = new GroupBox();
			this.lblSearchWordPos = new Label();
			this.cmbSearchWordPos = new ComboBox();
			this.chkSearchStartAtTopBottom = new CheckBox();
			this.lblSearchSearch = new Label();
			this.lblSearchDirection = new Label();
			this.cmbSearchDirection = new ComboBox();
			this.mnuSearchSearch = new ToolStripMenuItem();
			this.mnuSearchSearchNext = new ToolStripMenuItem();
			this.mnuSearchSearchBack = new ToolStripMenuItem();
			this.toolStripSeparator24 = new ToolStripSeparator();
			this.tbMainSearch = new ToolStripButton();
			this.tbMainGotoLine = new ToolStripButton();
			this.lblSearchReplace = new Label();
			this.txtReplace = new TextBox();
			this.chkSearchMultiLine = new CheckBox();
			this.cmbReplace = new ComboBox();
			this.cmbSearch = new ComboBox();
			this.pmnuBottom = new ContextMenuStrip(this.components);
			this.pmnuBottomClose = new ToolStripMenuItem();
			this.chkSearchReplaceAllInSel = new CheckBox();
			this.mnuExtrasStartWithDefault = new ToolStripMenuItem();
			this.toolStripSeparator25 = new ToolStripSeparator();
			this.mnuExtrasOpenContainingFolder = new ToolStripMenuItem();
			this.chkSearchRegEx = new CheckBox();
			this.toolStripMenuItem19 = new ToolStripSeparator();
			this.mnuFormatDeleteLinesMatch = new ToolStripMenuItem();
			this.mnuFormatDeleteLinesNotMatch = new ToolStripMenuItem();
			this.toolStripMenuItem20 = new ToolStripSeparator();
			this.mnuSearchGotoMatchBracket = new ToolStripMenuItem();
			this.toolStripSeparator26 = new ToolStripSeparator();
			this.mnuFormatMoveLinesUp = new ToolStripMenuItem();
			this.mnuFormatMoveLinesDown = new ToolStripMenuItem();
			this.mnuViewDocList = new ToolStripMenuItem();
			this.ilMain = new ImageList(this.components);
			this.toolStripMenuItem22 = new ToolStripSeparator();
			this.mnuFormatReplaceHtmlSpChars = new ToolStripMenuItem();
			this.tbMainReplaceHtmlSpChars = new ToolStripButton();
			this.toolStripSeparator27 = new ToolStripSeparator();
			this.mnuFileProperties = new ToolStripMenuItem();
			this.mnuExtrasExecuteSelection = new ToolStripMenuItem();
			this.mnuInsertSpChars = new ToolStripMenuItem();
			this.mnuFileNew = new ToolStripMenuItem();
			this.mnuFileNewNew = new ToolStripMenuItem();
			this.mnuFileNewDocTemplate = new ToolStripMenuItem();
			this.toolStripMenuItem23 = new ToolStripSeparator();
			this.toolStripMenuItem24 = new ToolStripSeparator();
			this.mnuFileNewTemplateItem = new ToolStripMenuItem();
			this.ilSysIcons16 = new ImageList(this.components);
			this.mnuInsertContentTemplate = new ToolStripMenuItem();
			this.mnuInsertContentTemplateSelect = new ToolStripMenuItem();
			this.toolStripMenuItem25 = new ToolStripSeparator();
			this.mnuInsertContentTemplateItem = new ToolStripMenuItem();
			this.tabBottomResults = new TabPage();
			this.lvResults = new ListView();
			this.pnlSearchHits = new Panel();
			this.lblResults = new Label();
			this.chkSearchAllHits = new CheckBox();
			this.colFile = new ColumnHeader();
			this.colLine = new ColumnHeader();
			this.colColumn = new ColumnHeader();
			this.colPos = new ColumnHeader();
			this.colLen = new ColumnHeader();
			this.chkSearchAllFiles = new CheckBox();
			this.toolStripSeparator28 = new ToolStripSeparator();
			this.mnuInsertTextTemplate = new ToolStripMenuItem();
			this.mnuInsertTextTemplateItem = new ToolStripMenuItem();
			this.toolStripSeparatorMemory = new ToolStripSeparator();
			this.mnuEditCopyMemory = new ToolStripMenuItem();
			this.mnuEditPasteMemory = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem1 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem1 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem2 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem3 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem4 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem5 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem6 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem7 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem8 = new ToolStripMenuItem();
			this.mnuEditCopyMemoryItem9 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem2 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem3 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem4 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem5 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem6 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem7 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem8 = new ToolStripMenuItem();
			this.mnuEditPasteMemoryItem9 = new ToolStripMenuItem();
			this.mnuExtrasShortcuts = new ToolStripMenuItem();
			this.pnlSearch = new Panel();
			this.tbSearch = new ToolStrip();
			this.btnSearch = new ToolStripButton();
			this.toolStripSeparator29 = new ToolStripSeparator();
			this.btnReplaceSel = new ToolStripButton();
			this.toolStripSeparator30 = new ToolStripSeparator();
			this.btnReplaceAll = new ToolStripButton();
			this.toolStripMenuItem26 = new ToolStripSeparator();
			this.mnuLanguage = new ToolStripMenuItem();
			this.mnuHelpDonate = new ToolStripMenuItem();
			this.mnuFileReOpenSelect = new ToolStripMenuItem();
			this.toolStripSeparator31 = new ToolStripSeparator();
			this.mnuIntern = new ToolStripMenuItem();
			this.mnuInternTabSelRight = new ToolStripMenuItem();
			this.mnuInternTabSelLeft = new ToolStripMenuItem();
			this.mnuInternTabSelRightAlt = new ToolStripMenuItem();
			this.mnuInternTabSelLeftAlt = new ToolStripMenuItem();
			this.mnuInternTabMoveRight = new ToolStripMenuItem();
			this.mnuInternTabMoveLeft = new ToolStripMenuItem();
			this.toolStripSeparator32 = new ToolStripSeparator();
			this.mnuFileSessionLoad = new ToolStripMenuItem();
			this.mnuFileSessionSave = new ToolStripMenuItem();
			this.toolStripSeparator33 = new ToolStripSeparator();
			this.mnuSearchBookmarkSetUnset = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset1 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset2 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset3 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset4 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset5 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset6 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset7 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset8 = new ToolStripMenuItem();
			this.mnuSearchBookmarkSetUnset9 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto1 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto2 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto3 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto4 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto5 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto6 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto7 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto8 = new ToolStripMenuItem();
			this.mnuSearchBookmarkGoto9 = new ToolStripMenuItem();
			this.toolStripMenuItem27 = new ToolStripSeparator();
			this.mnuSearchBookmarkUnsetAll = new ToolStripMenuItem();
			this.pmnuTextBoxSRLineSR = new ToolStripSeparator();
			this.pmnuTextBoxReplace = new ToolStripMenuItem();
			this.pmnuTextBoxReplace1 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace2 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace3 = new ToolStripMenuItem();
			this.pmnuTextBoxSearch = new ToolStripMenuItem();
			this.pmnuTextBoxSearchPoint = new ToolStripMenuItem();
			this.pmnuTextBoxSearchBrack = new ToolStripMenuItem();
			this.pmnuTextBoxSearchWordS = new ToolStripMenuItem();
			this.pmnuTextBoxSearchWordE = new ToolStripMenuItem();
			this.pmnuTextBoxSearchLineS = new ToolStripMenuItem();
			this.pmnuTextBoxSearchLineE = new ToolStripMenuItem();
			this.pmnuTextBoxSearchSqBrack = new ToolStripMenuItem();
			this.pmnuTextBoxSearchSqBrackNot = new ToolStripMenuItem();
			this.pmnuTextBoxSearchAsterisk = new ToolStripMenuItem();
			this.pmnuTextBoxSearchPlus = new ToolStripMenuItem();
			this.pmnuTextBoxSearchMask = new ToolStripMenuItem();
			this.pmnuTextBoxReplace4 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace5 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace6 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace7 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace8 = new ToolStripMenuItem();
			this.pmnuTextBoxReplace9 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef1 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef2 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef3 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef4 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef5 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef6 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef7 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef8 = new ToolStripMenuItem();
			this.pmnuTextBoxSearchRef9 = new ToolStripMenuItem();
			this.tbMainFormat = new ToolStripSplitButton();
			this.tbMainLineEnding = new ToolStripSplitButton();
			this.toolStripSeparator34 = new ToolStripSeparator();
			this.mnuExtrasApplications = new ToolStripMenuItem();
			this.mnuExtrasApplicationItem = new ToolStripMenuItem();
			this.mnuFormatConvert = new ToolStripMenuItem();
			this.mnuFormatConvertInternet = new ToolStripMenuItem();
			this.mnuFormatConvertSpChar2HtmlCode = new ToolStripMenuItem();
			this.mnuFormatConvertSpChar2HtmlUniCode = new ToolStripMenuItem();
			this.toolStripSeparator23 = new ToolStripSeparator();
			this.mnuFormatConvertText2Html = new ToolStripMenuItem();
			this.mnuFormatConvertHtml2Text = new ToolStripMenuItem();
			this.mnuFormatConvertText2Url = new ToolStripMenuItem();
			this.mnuFormatConvertUrl2Text = new ToolStripMenuItem();
			this.toolStripMenuItem28 = new ToolStripSeparator();
			this.mnuFormatConvertText2QP = new ToolStripMenuItem();
			this.mnuFormatConvertQP2Text = new ToolStripMenuItem();
			this.mnuFormatConvertText2Base64 = new ToolStripMenuItem();
			this.mnuFormatConvertBase642Text = new ToolStripMenuItem();
			this.mnuFormatConvertReplaceDelete = new ToolStripMenuItem();
			this.mnuFormatConvertTab2Space = new ToolStripMenuItem();
			this.mnuFormatConvertSpace2Tab = new ToolStripMenuItem();
			this.toolStripSeparator22 = new ToolStripSeparator();
			this.mnuFormatConvertTrimStart = new ToolStripMenuItem();
			this.mnuFormatConvertTrimEnd = new ToolStripMenuItem();
			this.mnuFormatConvertRemoveWhitespaces = new ToolStripMenuItem();
			this.toolStripSeparator35 = new ToolStripSeparator();
			this.mnuFormatConvertAnsi2Utf8 = new ToolStripMenuItem();
			this.mnuFormatConvertAnsi2Utf7 = new ToolStripMenuItem();
			this.mnuFormatConvertUtf82Ansi = new ToolStripMenuItem();
			this.mnuFormatConvertUtf72Ansi = new ToolStripMenuItem();
			this.toolStripMenuItem16 = new ToolStripSeparator();
			this.mnuFormatConvertText2Hex = new ToolStripMenuItem();
			this.mnuFormatConvertHex2Text = new ToolStripMenuItem();
			this.toolStripMenuItem17 = new ToolStripSeparator();
			this.mnuFormatConvertText2Upper = new ToolStripMenuItem();
			this.mnuFormatConvertText2Lower = new ToolStripMenuItem();
			this.mnuFormatConvertStripHtmlTags = new ToolStripMenuItem();
			this.toolStripSeparator37 = new ToolStripSeparator();
			this.toolStripSeparator38 = new ToolStripSeparator();
			this.toolStripSeparator36 = new ToolStripSeparator();
			this.mnuFileFileFind = new ToolStripMenuItem();
			this.pmnuTextBoxSelAll = new ToolStripMenuItem();
			this.pmnuNotify = new ContextMenuStrip(this.components);
			this.pmnuNotifyShow = new ToolStripMenuItem();
			this.toolStripMenuItem18 = new ToolStripSeparator();
			this.pmnuNotifyExit = new ToolStripMenuItem();
			this.notifyMain = new NotifyIcon(this.components);
			this.scVertical = new SplitContainer();
			this.tabEdit = new TabControl();
			this.tvSnip = new TreeView();
			this.pnlSnip = new Panel();
			this.cmbSnip = new ComboBox();
			this.tbSide = new ToolStrip();
			this.tbSideSnip = new ToolStripButton();
			this.ilSnip = new ImageList(this.components);
			this.pmnuSnip = new ContextMenuStrip(this.components);
			this.pmnuSnipHide = new ToolStripMenuItem();
			this.toolStripMenuItem29 = new ToolStripSeparator();
			this.pmnuSnipExpandAll = new ToolStripMenuItem();
			this.pmnuSnipCollapseAll = new ToolStripMenuItem();
			this.mnuViewShowSideBar = new ToolStripMenuItem();
			this.toolStripSeparator8 = new ToolStripSeparator();
			this.toolStripSeparator39 = new ToolStripSeparator();
			this.toolStripMenuItem21 = new ToolStripSeparator();
			this.mnuSearchCursorPosNext = new ToolStripMenuItem();
			this.mnuSearchCursorPosPrev = new ToolStripMenuItem();
			this.mnuEditSelBlockInBrackets = new ToolStripMenuItem();
			this.mnuPlugins = new ToolStripMenuItem();
			this.tbMainIncSearch = new ToolStripComboBox();
			this.pnlSide = new Panel();
			this.pmnuSide = new ContextMenuStrip(this.components);
			this.pmnuSideClose = new ToolStripMenuItem();
			this.mnuViewShowToolBar = new ToolStripMenuItem();
			this.mnuViewShowStatusBar = new ToolStripMenuItem();
			this.mnuFormatConvertCtrlChar2HtmlCode = new ToolStripMenuItem();
			this.toolStripSeparator40 = new ToolStripSeparator();
			this.mnuFormatConvertEnDeCryption = new ToolStripMenuItem();
			this.mnuFormatConvertRot5 = new ToolStripMenuItem();
			this.mnuFormatConvertRot13 = new ToolStripMenuItem();
			this.mnuFormatConvertRot513 = new ToolStripMenuItem();
			this.mnuFormatConvertRot47 = new ToolStripMenuItem();
			this.mnuFilePageSetup = new ToolStripMenuItem();
			this.mnuViewShowLineNumbers = new ToolStripMenuItem();
			this.toolStripSeparator41 = new ToolStripSeparator();
			this.tbMainUseXHtmlTags = new ToolStripButton();
			this.mnuFormatUseXHtmlTags = new ToolStripMenuItem();
			this.toolStripMenuItem30 = new ToolStripSeparator();
			this.mnuViewCodeFolding = new ToolStripMenuItem();
			this.mnuViewCodeFoldingExpandAll = new ToolStripMenuItem();
			this.mnuViewCodeFoldingContractAll = new ToolStripMenuItem();
			this.mnuViewCodeFoldingToggleAll = new ToolStripMenuItem();
			this.mnuMain.SuspendLayout();
			this.tbMain.SuspendLayout();
			this.ssStatus.SuspendLayout();
			this.scVertical.SuspendLayout();
			this.scVertical.Panel1.SuspendLayout();
			this.scVertical.Panel2.SuspendLayout();
			this.scHorizontal.SuspendLayout();
			this.scHorizontal.Panel1.SuspendLayout();
			this.scHorizontal.Panel2.SuspendLayout();
			this.tcBottom.SuspendLayout();
			this.tabBottomSR.SuspendLayout();
			this.grpSearchOptions.SuspendLayout();
			this.pnlSearch.SuspendLayout();
			this.tbSearch.SuspendLayout();
			this.tabBottomResults.SuspendLayout();
			this.pnlSearchHits.SuspendLayout();
			this.pnlSide.SuspendLayout();
			this.pnlSnip.SuspendLayout();
			this.tbSide.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new ToolStripItem[] {
			this.mnuFile,
			this.mnuEdit,
			this.mnuSearch,
			this.mnuInsert,
			this.mnuFormat,
			this.mnuView,
			this.mnuExtras,
			this.mnuPlugins,
			this.mnuHelp,
			this.mnuIntern});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.DropDownOpening += this.mnuFile_DropDownOpening;
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFileNew,
			this.mnuFileOpen,
			this.mnuFileFileFind,
			this.mnuFileReOpen,
			this.mnuFileReload,
			this.toolStripSeparator1,
			this.mnuFileSave,
			this.mnuFileSaveAs,
			this.mnuFileSaveAll,
			this.toolStripSeparator5,
			this.mnuFileFormat,
			this.mnuFileLineEnding,
			this.toolStripSeparator32,
			this.mnuFileSessionLoad,
			this.mnuFileSessionSave,
			this.toolStripSeparator33,
			this.mnuFileClose,
			this.mnuFileCloseAll,
			this.mnuFileCloseAllButCurrent,
			this.toolStripMenuItem8,
			this.mnuFilePageSetup,
			this.mnuFilePrintPreview,
			this.mnuFilePrint,
			this.toolStripMenuItem24,
			this.mnuFileProperties,
			this.toolStripSeparator4,
			this.mnuFileExit});
			this.mnuFileNew.Name = "mnuFileNew";
			this.mnuFileNew.Image = Properties.Resources.New;
			this.mnuFileNew.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFileNewNew,
			this.mnuFileNewDocTemplate,
			this.toolStripMenuItem23,
			this.mnuFileNewTemplateItem});
			this.mnuFileNewNew.Name = "mnuFileNewNew";
			this.mnuFileNewNew.Image = Properties.Resources.New;
			this.mnuFileNewNew.Click += this.mnuFileNewNew_Click;
			this.mnuFileNewDocTemplate.Name = "mnuFileNewDocTemplate";
			this.mnuFileNewDocTemplate.Image = Properties.Resources.Template;
			this.mnuFileNewDocTemplate.Click += this.mnuFileNewDocTemplate_Click;
			this.mnuFileNewTemplateItem.Name = "mnuFileNewTemplateItem";
			this.mnuFileNewTemplateItem.Click += this.mnuFileNewTemplateItem_Click;
			this.mnuFileOpen.Name = "mnuFileOpen";
			this.mnuFileOpen.Image = Properties.Resources.Open;
			this.mnuFileOpen.Click += this.mnuFileOpen_Click;
			this.mnuFileFileFind.Name = "mnuFileFileFind";
			this.mnuFileFileFind.Image = Properties.Resources.FileFind;
			this.mnuFileFileFind.Click += this.mnuFileFileFind_Click;
			this.mnuFileReOpen.Name = "mnuFileReOpen";
			this.mnuFileReOpen.DropDownOpening += this.mnuFileReOpen_DropDownOpening;
			this.mnuFileReOpen.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFileReOpenSelect,
			this.toolStripSeparator31,
			this.mnuFileReOpenItem});
			this.mnuFileReOpenSelect.Name = "mnuFileReOpenSelect";
			this.mnuFileReOpenSelect.Image = Properties.Resources.Favorites;
			this.mnuFileReOpenSelect.Click += this.mnuFileReOpenSelect_Click;
			this.mnuFileReOpenItem.Name = "mnuFileReOpenItem";
			this.mnuFileReOpenItem.Click += this.mnuFileReOpenItem_Click;
			this.mnuFileReload.Name = "mnuFileReload";
			this.mnuFileReload.Image = Properties.Resources.Reload;
			this.mnuFileReload.Click += this.mnuFileReload_Click;
			this.mnuFileSave.Name = "mnuFileSave";
			this.mnuFileSave.Image = Properties.Resources.Save;
			this.mnuFileSave.Click += this.mnuFileSave_Click;
			this.mnuFileSaveAs.Name = "mnuFileSaveAs";
			this.mnuFileSaveAs.Image = Properties.Resources.SaveAs;
			this.mnuFileSaveAs.Click += this.mnuFileSaveAs_Click;
			this.mnuFileSaveAll.Name = "mnuFileSaveAll";
			this.mnuFileSaveAll.Image = Properties.Resources.SaveAll;
			this.mnuFileSaveAll.Click += this.mnuFileSaveAll_Click;
			this.mnuFileFormat.Name = "mnuFileFormat";
			this.mnuFileFormat.DropDownOpening += this.mnuFileFormat_DropDownOpening;
			this.mnuFileFormat.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFileFormatDefault,
			this.mnuFileFormatUtf8,
			this.mnuFileFormatUnicodeLE,
			this.mnuFileFormatUnicodeBE,
			this.toolStripMenuItem5,
			this.mnuFileFormatOriginal});
			this.mnuFileFormatDefault.Name = "mnuFileFormatDefault";
			this.mnuFileFormatDefault.Image = Properties.Resources.EncodeANSI;
			this.mnuFileFormatDefault.Click += this.mnuFileFormatDefault_Click;
			this.mnuFileFormatUtf8.Name = "mnuFileFormatUtf8";
			this.mnuFileFormatUtf8.Image = Properties.Resources.EncodeUTF8;
			this.mnuFileFormatUtf8.Click += this.mnuFileFormatUtf8_Click;
			this.mnuFileFormatUnicodeLE.Name = "mnuFileFormatUnicodeLE";
			this.mnuFileFormatUnicodeLE.Image = Properties.Resources.EncodeUni;
			this.mnuFileFormatUnicodeLE.Click += this.mnuFileFormatUnicodeLE_Click;
			this.mnuFileFormatUnicodeBE.Name = "mnuFileFormatUnicodeBE";
			this.mnuFileFormatUnicodeBE.Image = Properties.Resources.EncodeUniBE;
			this.mnuFileFormatUnicodeBE.Click += this.mnuFileFormatUnicodeBE_Click;
			this.mnuFileFormatOriginal.Name = "mnuFileFormatOriginal";
			this.mnuFileFormatOriginal.Click += this.mnuFileFormatOriginal_Click;
			this.mnuFileLineEnding.Name = "mnuFileLineEnding";
			this.mnuFileLineEnding.DropDownOpening += this.mnuFileLineEnding_DropDownOpening;
			this.mnuFileLineEnding.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFileLineEndingWin,
			this.mnuFileLineEndingUnix,
			this.mnuFileLineEndingMac,
			this.toolStripMenuItem4,
			this.mnuFileLineEndingOrig});
			this.mnuFileLineEndingWin.Name = "mnuFileLineEndingWin";
			this.mnuFileLineEndingWin.Image = Properties.Resources.EolWindows;
			this.mnuFileLineEndingWin.Click += this.mnuFileLineEndingWin_Click;
			this.mnuFileLineEndingUnix.Name = "mnuFileLineEndingUnix";
			this.mnuFileLineEndingUnix.Image = Properties.Resources.EolUnix;
			this.mnuFileLineEndingUnix.Click += this.mnuFileLineEndingUnix_Click;
			this.mnuFileLineEndingMac.Name = "mnuFileLineEndingMac";
			this.mnuFileLineEndingMac.Image = Properties.Resources.EolMac;
			this.mnuFileLineEndingMac.Click += this.mnuFileLineEndingMac_Click;
			this.mnuFileLineEndingOrig.Name = "mnuFileLineEndingOrig";
			this.mnuFileLineEndingOrig.Click += this.mnuFileLineEndingOrig_Click;
			this.mnuFileSessionLoad.Name = "mnuFileSessionLoad";
			this.mnuFileSessionLoad.Image = Properties.Resources.SessionLoad;
			this.mnuFileSessionLoad.Click += this.mnuFileSessionLoad_Click;
			this.mnuFileSessionSave.Name = "mnuFileSessionSave";
			this.mnuFileSessionSave.Image = Properties.Resources.SessionSave;
			this.mnuFileSessionSave.Click += this.mnuFileSessionSave_Click;
			this.mnuFileClose.Name = "mnuFileClose";
			this.mnuFileClose.Image = Properties.Resources.Close;
			this.mnuFileClose.Click += this.mnuFileClose_Click;
			this.mnuFileCloseAll.Name = "mnuFileCloseAll";
			this.mnuFileCloseAll.Image = Properties.Resources.CloseAll;
			this.mnuFileCloseAll.Click += this.mnuFileCloseAll_Click;
			this.mnuFileCloseAllButCurrent.Name = "mnuFileCloseAllButCurrent";
			this.mnuFileCloseAllButCurrent.Image = Properties.Resources.CloseAllButCurrent;
			this.mnuFileCloseAllButCurrent.Click += this.mnuFileCloseAllButCurrent_Click;
			this.mnuFilePageSetup.Name = "mnuFilePageSetup";
			this.mnuFilePageSetup.Image = Properties.Resources.PageConfig;
			this.mnuFilePageSetup.Click += this.mnuFilePrintSettings_Click;
			this.mnuFilePrintPreview.Name = "mnuFilePrintPreview";
			this.mnuFilePrintPreview.Image = Properties.Resources.PagePreview;
			this.mnuFilePrintPreview.Click += this.mnuFilePrintPreview_Click;
			this.mnuFilePrint.Name = "mnuFilePrint";
			this.mnuFilePrint.Image = Properties.Resources.Print;
			this.mnuFilePrint.Click += this.mnuFilePrint_Click;
			this.mnuFileProperties.Name = "mnuFileProperties";
			this.mnuFileProperties.Image = Properties.Resources.Properties;
			this.mnuFileProperties.Click += this.mnuFileProperties_Click;
			this.mnuFileExit.Name = "mnuFileExit";
			this.mnuFileExit.Image = Properties.Resources.Exit;
			this.mnuFileExit.Click += this.mnuFileExit_Click;
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.DropDownOpening += this.mnuEdit_DropDownOpening;
			this.mnuEdit.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuEditUndo,
			this.mnuEditRedo,
			this.toolStripSeparator2,
			this.mnuEditCut,
			this.mnuEditCutAdd,
			this.mnuEditCopy,
			this.mnuEditCopyAdd,
			this.mnuEditPaste,
			this.toolStripSeparatorMemory,
			this.mnuEditCopyMemory,
			this.mnuEditPasteMemory,
			this.toolStripSeparator7,
			this.mnuEditPasteFromFile,
			this.mnuEditCopyToFile,
			this.toolStripSeparator39,
			this.mnuEditSelBlockInBrackets,
			this.mnuEditSelectAll,
			this.mnuEditSelMode});
			this.mnuEditUndo.Name = "mnuEditUndo";
			this.mnuEditUndo.Image = Properties.Resources.Undo;
			this.mnuEditUndo.Click += this.mnuEditUndo_Click;
			this.mnuEditRedo.Name = "mnuEditRedo";
			this.mnuEditRedo.Image = Properties.Resources.Redo;
			this.mnuEditRedo.Click += this.mnuEditRedo_Click;
			this.mnuEditCut.Name = "mnuEditCut";
			this.mnuEditCut.Image = Properties.Resources.Cut;
			this.mnuEditCut.Click += this.mnuEditCut_Click;
			this.mnuEditCutAdd.Name = "mnuEditCutAdd";
			this.mnuEditCutAdd.Click += this.mnuEditCutAdd_Click;
			this.mnuEditCopy.Name = "mnuEditCopy";
			this.mnuEditCopy.Image = Properties.Resources.Copy;
			this.mnuEditCopy.Click += this.mnuEditCopy_Click;
			this.mnuEditCopyAdd.Name = "mnuEditCopyAdd";
			this.mnuEditCopyAdd.Click += this.mnuEditCopyAdd_Click;
			this.mnuEditPaste.Name = "mnuEditPaste";
			this.mnuEditPaste.Image = Properties.Resources.Paste;
			this.mnuEditPaste.Click += this.mnuEditPaste_Click;
			this.mnuEditCopyMemory.Name = "mnuEditCopyMemory";
			this.mnuEditCopyMemory.DropDownOpening += this.mnuEditCopyMemory_DropDownOpening;
			this.mnuEditCopyMemory.DropDownClosed += this.mnuEditCopyMemory_DropDownClosed;
			this.mnuEditCopyMemory.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuEditCopyMemoryItem1,
			this.mnuEditCopyMemoryItem2,
			this.mnuEditCopyMemoryItem3,
			this.mnuEditCopyMemoryItem4,
			this.mnuEditCopyMemoryItem5,
			this.mnuEditCopyMemoryItem6,
			this.mnuEditCopyMemoryItem7,
			this.mnuEditCopyMemoryItem8,
			this.mnuEditCopyMemoryItem9});
			this.mnuEditCopyMemoryItem1.Name = "mnuEditCopyMemoryItem1";
			this.mnuEditCopyMemoryItem1.Image = Properties.Resources.Memory1;
			this.mnuEditCopyMemoryItem1.Tag = "0";
			this.mnuEditCopyMemoryItem1.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem2.Name = "mnuEditCopyMemoryItem2";
			this.mnuEditCopyMemoryItem2.Image = Properties.Resources.Memory2;
			this.mnuEditCopyMemoryItem2.Tag = "1";
			this.mnuEditCopyMemoryItem2.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem3.Name = "mnuEditCopyMemoryItem3";
			this.mnuEditCopyMemoryItem3.Image = Properties.Resources.Memory3;
			this.mnuEditCopyMemoryItem3.Tag = "2";
			this.mnuEditCopyMemoryItem3.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem4.Name = "mnuEditCopyMemoryItem4";
			this.mnuEditCopyMemoryItem4.Image = Properties.Resources.Memory4;
			this.mnuEditCopyMemoryItem4.Tag = "3";
			this.mnuEditCopyMemoryItem4.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem5.Name = "mnuEditCopyMemoryItem5";
			this.mnuEditCopyMemoryItem5.Image = Properties.Resources.Memory5;
			this.mnuEditCopyMemoryItem5.Tag = "4";
			this.mnuEditCopyMemoryItem5.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem6.Name = "mnuEditCopyMemoryItem6";
			this.mnuEditCopyMemoryItem6.Image = Properties.Resources.Memory6;
			this.mnuEditCopyMemoryItem6.Tag = "5";
			this.mnuEditCopyMemoryItem6.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem7.Name = "mnuEditCopyMemoryItem7";
			this.mnuEditCopyMemoryItem7.Image = Properties.Resources.Memory7;
			this.mnuEditCopyMemoryItem7.Tag = "6";
			this.mnuEditCopyMemoryItem7.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem8.Name = "mnuEditCopyMemoryItem8";
			this.mnuEditCopyMemoryItem8.Image = Properties.Resources.Memory8;
			this.mnuEditCopyMemoryItem8.Tag = "7";
			this.mnuEditCopyMemoryItem8.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditCopyMemoryItem9.Name = "mnuEditCopyMemoryItem9";
			this.mnuEditCopyMemoryItem9.Image = Properties.Resources.Memory9;
			this.mnuEditCopyMemoryItem9.Tag = "8";
			this.mnuEditCopyMemoryItem9.Click += this.mnuEditCopyMemoryItem_Click;
			this.mnuEditPasteMemory.Name = "mnuEditPasteMemory";
			this.mnuEditPasteMemory.DropDownOpening += this.mnuEditPasteMemory_DropDownOpening;
			this.mnuEditPasteMemory.DropDownClosed += this.mnuEditPasteMemory_DropDownClosed;
			this.mnuEditPasteMemory.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuEditPasteMemoryItem1,
			this.mnuEditPasteMemoryItem2,
			this.mnuEditPasteMemoryItem3,
			this.mnuEditPasteMemoryItem4,
			this.mnuEditPasteMemoryItem5,
			this.mnuEditPasteMemoryItem6,
			this.mnuEditPasteMemoryItem7,
			this.mnuEditPasteMemoryItem8,
			this.mnuEditPasteMemoryItem9});
			this.mnuEditPasteMemoryItem1.Name = "mnuEditPasteMemoryItem1";
			this.mnuEditPasteMemoryItem1.Image = Properties.Resources.Memory1;
			this.mnuEditPasteMemoryItem1.Tag = "0";
			this.mnuEditPasteMemoryItem1.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem2.Name = "mnuEditPasteMemoryItem2";
			this.mnuEditPasteMemoryItem2.Image = Properties.Resources.Memory2;
			this.mnuEditPasteMemoryItem2.Tag = "1";
			this.mnuEditPasteMemoryItem2.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem3.Name = "mnuEditPasteMemoryItem3";
			this.mnuEditPasteMemoryItem3.Image = Properties.Resources.Memory3;
			this.mnuEditPasteMemoryItem3.Tag = "2";
			this.mnuEditPasteMemoryItem3.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem4.Name = "mnuEditPasteMemoryItem4";
			this.mnuEditPasteMemoryItem4.Image = Properties.Resources.Memory4;
			this.mnuEditPasteMemoryItem4.Tag = "3";
			this.mnuEditPasteMemoryItem4.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem5.Name = "mnuEditPasteMemoryItem5";
			this.mnuEditPasteMemoryItem5.Image = Properties.Resources.Memory5;
			this.mnuEditPasteMemoryItem5.Tag = "4";
			this.mnuEditPasteMemoryItem5.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem6.Name = "mnuEditPasteMemoryItem6";
			this.mnuEditPasteMemoryItem6.Image = Properties.Resources.Memory6;
			this.mnuEditPasteMemoryItem6.Tag = "5";
			this.mnuEditPasteMemoryItem6.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem7.Name = "mnuEditPasteMemoryItem7";
			this.mnuEditPasteMemoryItem7.Image = Properties.Resources.Memory7;
			this.mnuEditPasteMemoryItem7.Tag = "6";
			this.mnuEditPasteMemoryItem7.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem8.Name = "mnuEditPasteMemoryItem8";
			this.mnuEditPasteMemoryItem8.Image = Properties.Resources.Memory8;
			this.mnuEditPasteMemoryItem8.Tag = "7";
			this.mnuEditPasteMemoryItem8.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteMemoryItem9.Name = "mnuEditPasteMemoryItem9";
			this.mnuEditPasteMemoryItem9.Image = Properties.Resources.Memory9;
			this.mnuEditPasteMemoryItem9.Tag = "8";
			this.mnuEditPasteMemoryItem9.Click += this.mnuEditPasteMemoryItem_Click;
			this.mnuEditPasteFromFile.Name = "mnuEditPasteFromFile";
			this.mnuEditPasteFromFile.Image = Properties.Resources.PasteFromFile;
			this.mnuEditPasteFromFile.Click += this.mnuEditPasteFromFile_Click;
			this.mnuEditCopyToFile.Name = "mnuEditCopyToFile";
			this.mnuEditCopyToFile.Image = Properties.Resources.CopyToFile;
			this.mnuEditCopyToFile.Click += this.mnuEditCopyToFile_Click;
			this.mnuEditSelBlockInBrackets.Name = "mnuEditSelBlockInBrackets";
			this.mnuEditSelBlockInBrackets.Click += this.mnuEditSelBlockInBrackets_Click;
			this.mnuEditSelectAll.Name = "mnuEditSelectAll";
			this.mnuEditSelectAll.Image = Properties.Resources.SelAll;
			this.mnuEditSelectAll.Click += this.mnuEditSelectAll_Click;
			this.mnuEditSelMode.Name = "mnuEditSelMode";
			this.mnuEditSelMode.DropDownOpening += this.mnuEditSelMode_DropDownOpening;
			this.mnuEditSelMode.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuEditSelModeNormal,
			this.mnuEditSelModeLines,
			this.mnuEditSelModeColumns});
			this.mnuEditSelModeNormal.Name = "mnuEditSelModeNormal";
			this.mnuEditSelModeNormal.Image = Properties.Resources.SelStream;
			this.mnuEditSelModeNormal.Click += this.mnuEditSelModeNormal_Click;
			this.mnuEditSelModeLines.Name = "mnuEditSelModeLines";
			this.mnuEditSelModeLines.Image = Properties.Resources.SelLine;
			this.mnuEditSelModeLines.Click += this.mnuEditSelModeLines_Click;
			this.mnuEditSelModeColumns.Name = "mnuEditSelModeColumns";
			this.mnuEditSelModeColumns.Image = Properties.Resources.SelColumn;
			this.mnuEditSelModeColumns.Click += this.mnuEditSelModeColumns_Click;
			this.mnuSearch.Name = "mnuSearch";
			this.mnuSearch.DropDownOpening += this.mnuSearch_DropDownOpening;
			this.mnuSearch.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuSearchSearch,
			this.mnuSearchSearchNext,
			this.mnuSearchSearchBack,
			this.mnuSearchIncSearch,
			this.toolStripMenuItem14,
			this.mnuSearchBookmarkSwitch,
			this.mnuSearchBookmarkPrev,
			this.mnuSearchBookmarkNext,
			this.mnuSearchBookmarkDeleteAll,
			this.mnuSearchBookmarkSetUnset,
			this.mnuSearchBookmarkGoto,
			this.toolStripSeparator17,
			this.mnuSearchGotoLine,
			this.mnuSearchGotoPos,
			this.toolStripMenuItem20,
			this.mnuSearchGotoMatchBracket,
			this.toolStripMenuItem21,
			this.mnuSearchCursorPosNext,
			this.mnuSearchCursorPosPrev});
			this.mnuSearchSearch.Name = "mnuSearchSearch";
			this.mnuSearchSearch.Image = Properties.Resources.Search;
			this.mnuSearchSearch.Click += this.mnuSearchSearch_Click;
			this.mnuSearchSearchNext.Name = "mnuSearchSearchNext";
			this.mnuSearchSearchNext.Image = Properties.Resources.SearchDown;
			this.mnuSearchSearchNext.Click += this.mnuSearchSearchNext_Click;
			this.mnuSearchSearchBack.Name = "mnuSearchSearchBack";
			this.mnuSearchSearchBack.Image = Properties.Resources.SearchUp;
			this.mnuSearchSearchBack.Click += this.mnuSearchSearchBack_Click;
			this.mnuSearchIncSearch.Name = "mnuSearchIncSearch";
			this.mnuSearchIncSearch.Image = Properties.Resources.SearchInc;
			this.mnuSearchIncSearch.Click += this.mnuSearchIncSearch_Click;
			this.mnuSearchBookmarkSwitch.Name = "mnuSearchBookmarkSwitch";
			this.mnuSearchBookmarkSwitch.Image = Properties.Resources.Bookmark;
			this.mnuSearchBookmarkSwitch.Click += this.mnuSearchBookmarkSwitch_Click;
			this.mnuSearchBookmarkPrev.Name = "mnuSearchBookmarkPrev";
			this.mnuSearchBookmarkPrev.Image = Properties.Resources.BookmarkPrev;
			this.mnuSearchBookmarkPrev.Click += this.mnuSearchBookmarkPrev_Click;
			this.mnuSearchBookmarkNext.Name = "mnuSearchBookmarkNext";
			this.mnuSearchBookmarkNext.Image = Properties.Resources.BookmarkNext;
			this.mnuSearchBookmarkNext.Click += this.mnuSearchBookmarkNext_Click;
			this.mnuSearchBookmarkDeleteAll.Name = "mnuSearchBookmarkDeleteAll";
			this.mnuSearchBookmarkDeleteAll.Image = Properties.Resources.BookmarkDelete;
			this.mnuSearchBookmarkDeleteAll.Click += this.mnuSearchBookmarkDeleteAll_Click;
			this.mnuSearchBookmarkSetUnset.Name = "mnuSearchBookmarkSetUnset";
			this.mnuSearchBookmarkSetUnset.Image = Properties.Resources.Marker;
			this.mnuSearchBookmarkSetUnset.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuSearchBookmarkSetUnset1,
			this.mnuSearchBookmarkSetUnset2,
			this.mnuSearchBookmarkSetUnset3,
			this.mnuSearchBookmarkSetUnset4,
			this.mnuSearchBookmarkSetUnset5,
			this.mnuSearchBookmarkSetUnset6,
			this.mnuSearchBookmarkSetUnset7,
			this.mnuSearchBookmarkSetUnset8,
			this.mnuSearchBookmarkSetUnset9,
			this.toolStripMenuItem27,
			this.mnuSearchBookmarkUnsetAll});
			this.mnuSearchBookmarkSetUnset1.Name = "mnuSearchBookmarkSetUnset1";
			this.mnuSearchBookmarkSetUnset1.Image = Properties.Resources.Bookmark1;
			this.mnuSearchBookmarkSetUnset1.Tag = "1";
			this.mnuSearchBookmarkSetUnset1.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset2.Name = "mnuSearchBookmarkSetUnset2";
			this.mnuSearchBookmarkSetUnset2.Image = Properties.Resources.Bookmark2;
			this.mnuSearchBookmarkSetUnset2.Tag = "2";
			this.mnuSearchBookmarkSetUnset2.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset3.Name = "mnuSearchBookmarkSetUnset3";
			this.mnuSearchBookmarkSetUnset3.Image = Properties.Resources.Bookmark3;
			this.mnuSearchBookmarkSetUnset3.Tag = "3";
			this.mnuSearchBookmarkSetUnset3.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset4.Name = "mnuSearchBookmarkSetUnset4";
			this.mnuSearchBookmarkSetUnset4.Image = Properties.Resources.Bookmark4;
			this.mnuSearchBookmarkSetUnset4.Tag = "4";
			this.mnuSearchBookmarkSetUnset4.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset5.Name = "mnuSearchBookmarkSetUnset5";
			this.mnuSearchBookmarkSetUnset5.Image = Properties.Resources.Bookmark5;
			this.mnuSearchBookmarkSetUnset5.Tag = "5";
			this.mnuSearchBookmarkSetUnset5.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset6.Name = "mnuSearchBookmarkSetUnset6";
			this.mnuSearchBookmarkSetUnset6.Image = Properties.Resources.Bookmark6;
			this.mnuSearchBookmarkSetUnset6.Tag = "6";
			this.mnuSearchBookmarkSetUnset6.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset7.Name = "mnuSearchBookmarkSetUnset7";
			this.mnuSearchBookmarkSetUnset7.Image = Properties.Resources.Bookmark7;
			this.mnuSearchBookmarkSetUnset7.Tag = "7";
			this.mnuSearchBookmarkSetUnset7.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset8.Name = "mnuSearchBookmarkSetUnset8";
			this.mnuSearchBookmarkSetUnset8.Image = Properties.Resources.Bookmark8;
			this.mnuSearchBookmarkSetUnset8.Tag = "8";
			this.mnuSearchBookmarkSetUnset8.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkSetUnset9.Name = "mnuSearchBookmarkSetUnset9";
			this.mnuSearchBookmarkSetUnset9.Image = Properties.Resources.Bookmark9;
			this.mnuSearchBookmarkSetUnset9.Tag = "9";
			this.mnuSearchBookmarkSetUnset9.Click += this.mnuSearchBookmarkSetUnsetItem_Click;
			this.mnuSearchBookmarkUnsetAll.Name = "mnuSearchBookmarkUnsetAll";
			this.mnuSearchBookmarkUnsetAll.Image = Properties.Resources.BookmarkDelete;
			this.mnuSearchBookmarkUnsetAll.Click += this.mnuSearchBookmarkUnsetAll_Click;
			this.mnuSearchBookmarkGoto.Name = "mnuSearchBookmarkGoto";
			this.mnuSearchBookmarkGoto.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuSearchBookmarkGoto1,
			this.mnuSearchBookmarkGoto2,
			this.mnuSearchBookmarkGoto3,
			this.mnuSearchBookmarkGoto4,
			this.mnuSearchBookmarkGoto5,
			this.mnuSearchBookmarkGoto6,
			this.mnuSearchBookmarkGoto7,
			this.mnuSearchBookmarkGoto8,
			this.mnuSearchBookmarkGoto9});
			this.mnuSearchBookmarkGoto1.Name = "mnuSearchBookmarkGoto1";
			this.mnuSearchBookmarkGoto1.Image = Properties.Resources.Bookmark1;
			this.mnuSearchBookmarkGoto1.Tag = "1";
			this.mnuSearchBookmarkGoto1.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto2.Name = "mnuSearchBookmarkGoto2";
			this.mnuSearchBookmarkGoto2.Image = Properties.Resources.Bookmark2;
			this.mnuSearchBookmarkGoto2.Tag = "2";
			this.mnuSearchBookmarkGoto2.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto3.Name = "mnuSearchBookmarkGoto3";
			this.mnuSearchBookmarkGoto3.Image = Properties.Resources.Bookmark3;
			this.mnuSearchBookmarkGoto3.Tag = "3";
			this.mnuSearchBookmarkGoto3.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto4.Name = "mnuSearchBookmarkGoto4";
			this.mnuSearchBookmarkGoto4.Image = Properties.Resources.Bookmark4;
			this.mnuSearchBookmarkGoto4.Tag = "4";
			this.mnuSearchBookmarkGoto4.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto5.Name = "mnuSearchBookmarkGoto5";
			this.mnuSearchBookmarkGoto5.Image = Properties.Resources.Bookmark5;
			this.mnuSearchBookmarkGoto5.Tag = "5";
			this.mnuSearchBookmarkGoto5.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto6.Name = "mnuSearchBookmarkGoto6";
			this.mnuSearchBookmarkGoto6.Image = Properties.Resources.Bookmark6;
			this.mnuSearchBookmarkGoto6.Tag = "6";
			this.mnuSearchBookmarkGoto6.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto7.Name = "mnuSearchBookmarkGoto7";
			this.mnuSearchBookmarkGoto7.Image = Properties.Resources.Bookmark7;
			this.mnuSearchBookmarkGoto7.Tag = "7";
			this.mnuSearchBookmarkGoto7.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto8.Name = "mnuSearchBookmarkGoto8";
			this.mnuSearchBookmarkGoto8.Image = Properties.Resources.Bookmark8;
			this.mnuSearchBookmarkGoto8.Tag = "8";
			this.mnuSearchBookmarkGoto8.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchBookmarkGoto9.Name = "mnuSearchBookmarkGoto9";
			this.mnuSearchBookmarkGoto9.Image = Properties.Resources.Bookmark9;
			this.mnuSearchBookmarkGoto9.Tag = "9";
			this.mnuSearchBookmarkGoto9.Click += this.mnuSearchBookmarkGotoItem_Click;
			this.mnuSearchGotoLine.Name = "mnuSearchGotoLine";
			this.mnuSearchGotoLine.Image = Properties.Resources.Goto;
			this.mnuSearchGotoLine.Click += this.mnuSearchGotoLine_Click;
			this.mnuSearchGotoPos.Name = "mnuSearchGotoPos";
			this.mnuSearchGotoPos.Click += this.mnuSearchGotoPos_Click;
			this.mnuSearchGotoMatchBracket.Name = "mnuSearchGotoMatchBracket";
			this.mnuSearchGotoMatchBracket.Image = Properties.Resources.BraceMatch;
			this.mnuSearchGotoMatchBracket.Click += this.mnuSearchGotoMatchBracket_Click;
			this.mnuSearchCursorPosNext.Name = "mnuSearchCursorPosNext";
			this.mnuSearchCursorPosNext.Image = Properties.Resources.CursorDown;
			this.mnuSearchCursorPosNext.Click += this.mnuSearchCursorPosNext_Click;
			this.mnuSearchCursorPosPrev.Name = "mnuSearchCursorPosPrev";
			this.mnuSearchCursorPosPrev.Image = Properties.Resources.CursorUp;
			this.mnuSearchCursorPosPrev.Click += this.mnuSearchCursorPosPrev_Click;
			this.mnuInsert.Name = "mnuInsert";
			this.mnuInsert.DropDownOpening += this.mnuInsert_DropDownOpening;
			this.mnuInsert.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertDateTime,
			this.mnuInsertFileName,
			this.toolStripSeparator9,
			this.mnuInsertGUID,
			this.mnuInsertConsoleOutput,
			this.mnuInsertSpChars,
			this.toolStripSeparator36,
			this.mnuInsertClipboard,
			this.toolStripSeparator28,
			this.mnuInsertContentTemplate,
			this.mnuInsertTextTemplate});
			this.mnuInsertDateTime.Name = "mnuInsertDateTime";
			this.mnuInsertDateTime.Image = Properties.Resources.DateTime;
			this.mnuInsertDateTime.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertDateTimeDT,
			this.mnuInsertDateTimeD,
			this.mnuInsertDateTimeT});
			this.mnuInsertDateTimeDT.Name = "mnuInsertDateTimeDT";
			this.mnuInsertDateTimeDT.Image = Properties.Resources.DateTime;
			this.mnuInsertDateTimeDT.Click += this.mnuInsertDateTimeDT_Click;
			this.mnuInsertDateTimeD.Name = "mnuInsertDateTimeD";
			this.mnuInsertDateTimeD.Image = Properties.Resources.Date;
			this.mnuInsertDateTimeD.Click += this.mnuInsertDateTimeD_Click;
			this.mnuInsertDateTimeT.Name = "mnuInsertDateTimeT";
			this.mnuInsertDateTimeT.Image = Properties.Resources.Time;
			this.mnuInsertDateTimeT.Click += this.mnuInsertDateTimeT_Click;
			this.mnuInsertFileName.Name = "mnuInsertFileName";
			this.mnuInsertFileName.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertFileNamePathName,
			this.mnuInsertFileNamePath,
			this.mnuInsertFileNameName});
			this.mnuInsertFileNamePathName.Name = "mnuInsertFileNamePathName";
			this.mnuInsertFileNamePathName.Click += this.mnuInsertFileNamePathName_Click;
			this.mnuInsertFileNamePath.Name = "mnuInsertFileNamePath";
			this.mnuInsertFileNamePath.Click += this.mnuInsertFileNamePath_Click;
			this.mnuInsertFileNameName.Name = "mnuInsertFileNameName";
			this.mnuInsertFileNameName.Click += this.mnuInsertFileNameName_Click;
			this.mnuInsertGUID.Name = "mnuInsertGUID";
			this.mnuInsertGUID.Image = Properties.Resources.GlobalUniqueID;
			this.mnuInsertGUID.Click += this.mnuInsertGUID_Click;
			this.mnuInsertConsoleOutput.Name = "mnuInsertConsoleOutput";
			this.mnuInsertConsoleOutput.Image = Properties.Resources.Console;
			this.mnuInsertConsoleOutput.Click += this.mnuInsertConsoleOutput_Click;
			this.mnuInsertSpChars.Name = "mnuInsertSpChars";
			this.mnuInsertSpChars.Image = Properties.Resources.SpChars;
			this.mnuInsertSpChars.Click += this.mnuInsertSpChars_Click;
			this.mnuInsertClipboard.Name = "mnuInsertClipboard";
			this.mnuInsertClipboard.Image = Properties.Resources.Paste;
			this.mnuInsertClipboard.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertClipBeforeLine,
			this.mnuInsertClipAfterLine,
			this.toolStripSeparator15,
			this.mnuInsertClipBeforeSel,
			this.mnuInsertClipAfterSel});
			this.mnuInsertClipBeforeLine.Name = "mnuInsertClipBeforeLine";
			this.mnuInsertClipBeforeLine.Click += this.mnuInsertClipBeforeLine_Click;
			this.mnuInsertClipAfterLine.Name = "mnuInsertClipAfterLine";
			this.mnuInsertClipAfterLine.Click += this.mnuInsertClipAfterLine_Click;
			this.mnuInsertClipBeforeSel.Name = "mnuInsertClipBeforeSel";
			this.mnuInsertClipBeforeSel.Click += this.mnuInserClipBeforeSel_Click;
			this.mnuInsertClipAfterSel.Name = "mnuInsertClipAfterSel";
			this.mnuInsertClipAfterSel.Click += this.mnuInserClipAfterSel_Click;
			this.mnuInsertContentTemplate.Name = "mnuInsertContentTemplate";
			this.mnuInsertContentTemplate.Image = Properties.Resources.Template;
			this.mnuInsertContentTemplate.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertContentTemplateSelect,
			this.toolStripMenuItem25,
			this.mnuInsertContentTemplateItem});
			this.mnuInsertContentTemplateSelect.Name = "mnuInsertContentTemplateSelect";
			this.mnuInsertContentTemplateSelect.Image = Properties.Resources.Template;
			this.mnuInsertContentTemplateSelect.Click += this.mnuInsertContentTemplateSelect_Click;
			this.mnuInsertContentTemplateItem.Name = "mnuInsertContentTemplateItem";
			this.mnuInsertContentTemplateItem.Click += this.mnuInsertContentTemplateItem_Click;
			this.mnuInsertTextTemplate.Name = "mnuInsertTextTemplate";
			this.mnuInsertTextTemplate.Image = Properties.Resources.TemplateText;
			this.mnuInsertTextTemplate.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInsertTextTemplateItem});
			this.mnuInsertTextTemplateItem.Name = "mnuInsertTextTemplateItem";
			this.mnuInsertTextTemplateItem.Click += this.mnuInsertTextTemplateItem_Click;
			this.mnuFormat.Name = "mnuFormat";
			this.mnuFormat.DropDownOpening += this.mnuFormat_DropDownOpening;
			this.mnuFormat.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatConvert,
			this.toolStripMenuItem15,
			this.mnuFormatParIndent,
			this.mnuFormatParUnindent,
			this.toolStripMenuItem12,
			this.mnuFormatSortLinesAsc,
			this.mnuFormatSortLinesDesc,
			this.toolStripSeparator26,
			this.mnuFormatMoveLinesUp,
			this.mnuFormatMoveLinesDown,
			this.toolStripMenuItem3,
			this.mnuFormatDeleteLines,
			this.toolStripSeparator21,
			this.mnuFormatFillSelection,
			this.mnuFormatJoinLines,
			this.mnuFormatWrap,
			this.toolStripMenuItem22,
			this.mnuFormatReplaceHtmlSpChars,
			this.mnuFormatUseXHtmlTags});
			this.mnuFormatConvert.Name = "mnuFormatConvert";
			this.mnuFormatConvert.Image = Properties.Resources.TextConvert;
			this.mnuFormatConvert.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatConvertInternet,
			this.mnuFormatConvertReplaceDelete,
			this.mnuFormatConvertEnDeCryption,
			this.toolStripSeparator35,
			this.mnuFormatConvertAnsi2Utf8,
			this.mnuFormatConvertAnsi2Utf7,
			this.mnuFormatConvertUtf82Ansi,
			this.mnuFormatConvertUtf72Ansi,
			this.toolStripMenuItem16,
			this.mnuFormatConvertText2Hex,
			this.mnuFormatConvertHex2Text,
			this.toolStripMenuItem17,
			this.mnuFormatConvertText2Upper,
			this.mnuFormatConvertText2Lower});
			this.mnuFormatConvertInternet.Name = "mnuFormatConvertInternet";
			this.mnuFormatConvertInternet.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatConvertSpChar2HtmlCode,
			this.mnuFormatConvertSpChar2HtmlUniCode,
			this.toolStripSeparator23,
			this.mnuFormatConvertText2Html,
			this.mnuFormatConvertHtml2Text,
			this.mnuFormatConvertCtrlChar2HtmlCode,
			this.toolStripSeparator40,
			this.mnuFormatConvertText2Url,
			this.mnuFormatConvertUrl2Text,
			this.toolStripMenuItem28,
			this.mnuFormatConvertText2QP,
			this.mnuFormatConvertQP2Text,
			this.toolStripSeparator37,
			this.mnuFormatConvertText2Base64,
			this.mnuFormatConvertBase642Text});
			this.mnuFormatConvertSpChar2HtmlCode.Name = "mnuFormatConvertSpChar2HtmlCode";
			this.mnuFormatConvertSpChar2HtmlCode.Image = Properties.Resources.ConvHtmlSpCharTo;
			this.mnuFormatConvertSpChar2HtmlCode.Click += this.mnuFormatConvertSpChar2HtmlCode_Click;
			this.mnuFormatConvertSpChar2HtmlUniCode.Name = "mnuFormatConvertSpChar2HtmlUniCode";
			this.mnuFormatConvertSpChar2HtmlUniCode.Image = Properties.Resources.ConvHtmlSpUniTo;
			this.mnuFormatConvertSpChar2HtmlUniCode.Click += this.mnuFormatConvertSpChar2HtmlUniCode_Click;
			this.mnuFormatConvertText2Html.Name = "mnuFormatConvertText2Html";
			this.mnuFormatConvertText2Html.Image = Properties.Resources.ConvHtmlEntityTo;
			this.mnuFormatConvertText2Html.Click += this.mnuFormatConvertText2Html_Click;
			this.mnuFormatConvertHtml2Text.Name = "mnuFormatConvertHtml2Text";
			this.mnuFormatConvertHtml2Text.Image = Properties.Resources.ConvHtmlEntityFrom;
			this.mnuFormatConvertHtml2Text.Click += this.mnuFormatConvertHtml2Text_Click;
			this.mnuFormatConvertCtrlChar2HtmlCode.Name = "mnuFormatConvertCtrlChar2HtmlCode";
			this.mnuFormatConvertCtrlChar2HtmlCode.Image = Properties.Resources.ConvHtmlCtrlCharTo;
			this.mnuFormatConvertCtrlChar2HtmlCode.Click += this.mnuFormatConvertCtrlChar2HtmlCode_Click;
			this.mnuFormatConvertText2Url.Name = "mnuFormatConvertText2Url";
			this.mnuFormatConvertText2Url.Image = Properties.Resources.ConvText2Url;
			this.mnuFormatConvertText2Url.Click += this.mnuFormatConvertText2Url_Click;
			this.mnuFormatConvertUrl2Text.Name = "mnuFormatConvertUrl2Text";
			this.mnuFormatConvertUrl2Text.Image = Properties.Resources.ConvUrl2Text;
			this.mnuFormatConvertUrl2Text.Click += this.mnuFormatConvertUrl2Text_Click;
			this.mnuFormatConvertText2QP.Name = "mnuFormatConvertText2QP";
			this.mnuFormatConvertText2QP.Image = Properties.Resources.ConvText2QP;
			this.mnuFormatConvertText2QP.Click += this.mnuFormatConvertText2QP_Click;
			this.mnuFormatConvertQP2Text.Name = "mnuFormatConvertQP2Text";
			this.mnuFormatConvertQP2Text.Image = Properties.Resources.ConvQP2Text;
			this.mnuFormatConvertQP2Text.Click += this.mnuFormatConvertQP2Text_Click;
			this.mnuFormatConvertText2Base64.Name = "mnuFormatConvertText2Base64";
			this.mnuFormatConvertText2Base64.Image = Properties.Resources.ConvText2Base64;
			this.mnuFormatConvertText2Base64.Click += this.mnuFormatConvertText2Base64_Click;
			this.mnuFormatConvertBase642Text.Name = "mnuFormatConvertBase642Text";
			this.mnuFormatConvertBase642Text.Image = Properties.Resources.ConvBase642Text;
			this.mnuFormatConvertBase642Text.Click += this.mnuFormatConvertBase642Text_Click;
			this.mnuFormatConvertReplaceDelete.Name = "mnuFormatConvertReplaceDelete";
			this.mnuFormatConvertReplaceDelete.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatConvertTab2Space,
			this.mnuFormatConvertSpace2Tab,
			this.toolStripSeparator22,
			this.mnuFormatConvertTrimStart,
			this.mnuFormatConvertTrimEnd,
			this.mnuFormatConvertRemoveWhitespaces,
			this.toolStripSeparator38,
			this.mnuFormatConvertStripHtmlTags});
			this.mnuFormatConvertTab2Space.Name = "mnuFormatConvertTab2Space";
			this.mnuFormatConvertTab2Space.Image = Properties.Resources.ConvTabs2Spaces;
			this.mnuFormatConvertTab2Space.Click += this.mnuFormatConvertTab2Space_Click;
			this.mnuFormatConvertSpace2Tab.Name = "mnuFormatConvertSpace2Tab";
			this.mnuFormatConvertSpace2Tab.Image = Properties.Resources.ConvSpaces2Tabs;
			this.mnuFormatConvertSpace2Tab.Click += this.mnuFormatConvertSpace2Tab_Click;
			this.mnuFormatConvertTrimStart.Name = "mnuFormatConvertTrimStart";
			this.mnuFormatConvertTrimStart.Image = Properties.Resources.ConvTrimStart;
			this.mnuFormatConvertTrimStart.Click += this.mnuFormatConvertTrimStart_Click;
			this.mnuFormatConvertTrimEnd.Name = "mnuFormatConvertTrimEnd";
			this.mnuFormatConvertTrimEnd.Image = Properties.Resources.ConvTrimEnd;
			this.mnuFormatConvertTrimEnd.Click += this.mnuFormatConvertTrimEnd_Click;
			this.mnuFormatConvertRemoveWhitespaces.Name = "mnuFormatConvertRemoveWhitespaces";
			this.mnuFormatConvertRemoveWhitespaces.Image = Properties.Resources.ConvRemoveWS;
			this.mnuFormatConvertRemoveWhitespaces.Click += this.mnuFormatConvertRemoveWhitespaces_Click;
			this.mnuFormatConvertStripHtmlTags.Name = "mnuFormatConvertStripHtmlTags";
			this.mnuFormatConvertStripHtmlTags.Image = Properties.Resources.ConvStripTags;
			this.mnuFormatConvertStripHtmlTags.Click += this.mnuFormatConvertStripHtmlTags_Click;
			this.mnuFormatConvertEnDeCryption.Name = "mnuFormatConvertEnDeCryption";
			this.mnuFormatConvertEnDeCryption.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatConvertRot5,
			this.mnuFormatConvertRot13,
			this.mnuFormatConvertRot513,
			this.mnuFormatConvertRot47});
			this.mnuFormatConvertRot5.Name = "mnuFormatConvertRot5";
			this.mnuFormatConvertRot5.Click += this.mnuFormatConvertRot5_Click;
			this.mnuFormatConvertRot13.Name = "mnuFormatConvertRot13";
			this.mnuFormatConvertRot13.Click += this.mnuFormatConvertRot13_Click;
			this.mnuFormatConvertRot513.Name = "mnuFormatConvertRot513";
			this.mnuFormatConvertRot513.Click += this.mnuFormatConvertRot513_Click;
			this.mnuFormatConvertRot47.Name = "mnuFormatConvertRot47";
			this.mnuFormatConvertRot47.Click += this.mnuFormatConvertRot47_Click;
			this.mnuFormatConvertAnsi2Utf8.Name = "mnuFormatConvertAnsi2Utf8";
			this.mnuFormatConvertAnsi2Utf8.Image = Properties.Resources.ConvAnsi2Utf;
			this.mnuFormatConvertAnsi2Utf8.Click += this.mnuFormatConvertAnsi2Utf8_Click;
			this.mnuFormatConvertAnsi2Utf7.Name = "mnuFormatConvertAnsi2Utf7";
			this.mnuFormatConvertAnsi2Utf7.Image = Properties.Resources.ConvAnsi2Utf;
			this.mnuFormatConvertAnsi2Utf7.Click += this.mnuFormatConvertAnsi2Utf7_Click;
			this.mnuFormatConvertUtf82Ansi.Name = "mnuFormatConvertUtf82Ansi";
			this.mnuFormatConvertUtf82Ansi.Image = Properties.Resources.ConvUtf2Ansi;
			this.mnuFormatConvertUtf82Ansi.Click += this.mnuFormatConvertUtf82Ansi_Click;
			this.mnuFormatConvertUtf72Ansi.Name = "mnuFormatConvertUtf72Ansi";
			this.mnuFormatConvertUtf72Ansi.Image = Properties.Resources.ConvUtf2Ansi;
			this.mnuFormatConvertUtf72Ansi.Click += this.mnuFormatConvertUtf72Ansi_Click;
			this.mnuFormatConvertText2Hex.Name = "mnuFormatConvertText2Hex";
			this.mnuFormatConvertText2Hex.Image = Properties.Resources.ConvText2Hex;
			this.mnuFormatConvertText2Hex.Click += this.mnuFormatConvertText2Hex_Click;
			this.mnuFormatConvertHex2Text.Name = "mnuFormatConvertHex2Text";
			this.mnuFormatConvertHex2Text.Image = Properties.Resources.ConvHex2Text;
			this.mnuFormatConvertHex2Text.Click += this.mnuFormatConvertHex2Text_Click;
			this.mnuFormatConvertText2Upper.Name = "mnuFormatConvertText2Upper";
			this.mnuFormatConvertText2Upper.Image = Properties.Resources.ConvCaseUpper;
			this.mnuFormatConvertText2Upper.Click += this.mnuFormatConvertText2Upper_Click;
			this.mnuFormatConvertText2Lower.Name = "mnuFormatConvertText2Lower";
			this.mnuFormatConvertText2Lower.Image = Properties.Resources.ConvCaseLower;
			this.mnuFormatConvertText2Lower.Click += this.mnuFormatConvertText2Lower_Click;
			this.mnuFormatParIndent.Name = "mnuFormatParIndent";
			this.mnuFormatParIndent.Image = Properties.Resources.TabIndent;
			this.mnuFormatParIndent.Click += this.mnuFormatParIndent_Click;
			this.mnuFormatParUnindent.Name = "mnuFormatParUnindent";
			this.mnuFormatParUnindent.Image = Properties.Resources.TabUnindent;
			this.mnuFormatParUnindent.Click += this.mnuFormatParUnindent_Click;
			this.mnuFormatSortLinesAsc.Name = "mnuFormatSortLinesAsc";
			this.mnuFormatSortLinesAsc.Image = Properties.Resources.SortAsc;
			this.mnuFormatSortLinesAsc.Click += this.mnuFormatSortLinesAsc_Click;
			this.mnuFormatSortLinesDesc.Name = "mnuFormatSortLinesDesc";
			this.mnuFormatSortLinesDesc.Image = Properties.Resources.SortDesc;
			this.mnuFormatSortLinesDesc.Click += this.mnuFormatSortLinesDesc_Click;
			this.mnuFormatMoveLinesUp.Name = "mnuFormatMoveLinesUp";
			this.mnuFormatMoveLinesUp.Image = Properties.Resources.ArrowUp;
			this.mnuFormatMoveLinesUp.Click += this.mnuFormatMoveLinesUp_Click;
			this.mnuFormatMoveLinesDown.Name = "mnuFormatMoveLinesDown";
			this.mnuFormatMoveLinesDown.Image = Properties.Resources.ArrowDown;
			this.mnuFormatMoveLinesDown.Click += this.mnuFormatMoveLinesDown_Click;
			this.mnuFormatDeleteLines.Name = "mnuFormatDeleteLines";
			this.mnuFormatDeleteLines.Image = Properties.Resources.Delete;
			this.mnuFormatDeleteLines.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuFormatDeleteLinesEmpty,
			this.mnuFormatDeleteLinesNotUnique,
			this.toolStripSeparator20,
			this.mnuFormatDeleteLinesBeginWith,
			this.mnuFormatDeleteLinesContain,
			this.mnuFormatDeleteLinesEndWith,
			this.toolStripMenuItem13,
			this.mnuFormatDeleteLinesNotBeginWith,
			this.mnuFormatDeleteLinesNotContain,
			this.mnuFormatDeleteLinesNotEndWith,
			this.toolStripMenuItem19,
			this.mnuFormatDeleteLinesMatch,
			this.mnuFormatDeleteLinesNotMatch});
			this.mnuFormatDeleteLinesEmpty.Name = "mnuFormatDeleteLinesEmpty";
			this.mnuFormatDeleteLinesEmpty.Click += this.mnuFormatDeleteLinesEmpty_Click;
			this.mnuFormatDeleteLinesNotUnique.Name = "mnuFormatDeleteLinesNotUnique";
			this.mnuFormatDeleteLinesNotUnique.Click += this.mnuFormatDeleteLinesNotUnique_Click;
			this.mnuFormatDeleteLinesBeginWith.Name = "mnuFormatDeleteLinesBeginWith";
			this.mnuFormatDeleteLinesBeginWith.Click += this.mnuFormatDeleteLinesBeginWith_Click;
			this.mnuFormatDeleteLinesContain.Name = "mnuFormatDeleteLinesContain";
			this.mnuFormatDeleteLinesContain.Click += this.mnuFormatDeleteLinesContain_Click;
			this.mnuFormatDeleteLinesEndWith.Name = "mnuFormatDeleteLinesEndWith";
			this.mnuFormatDeleteLinesEndWith.Click += this.mnuFormatDeleteLinesEndWith_Click;
			this.mnuFormatDeleteLinesNotBeginWith.Name = "mnuFormatDeleteLinesNotBeginWith";
			this.mnuFormatDeleteLinesNotBeginWith.Click += this.mnuFormatDeleteLinesNotBeginWith_Click;
			this.mnuFormatDeleteLinesNotContain.Name = "mnuFormatDeleteLinesNotContain";
			this.mnuFormatDeleteLinesNotContain.Click += this.mnuFormatDeleteLinesNotContain_Click;
			this.mnuFormatDeleteLinesNotEndWith.Name = "mnuFormatDeleteLinesNotEndWith";
			this.mnuFormatDeleteLinesNotEndWith.Click += this.mnuFormatDeleteLinesNotEndWith_Click;
			this.mnuFormatDeleteLinesMatch.Name = "mnuFormatDeleteLinesMatch";
			this.mnuFormatDeleteLinesMatch.Click += this.mnuFormatDeleteLinesMatch_Click;
			this.mnuFormatDeleteLinesNotMatch.Name = "mnuFormatDeleteLinesNotMatch";
			this.mnuFormatDeleteLinesNotMatch.Click += this.mnuFormatDeleteLinesNotMatch_Click;
			this.mnuFormatFillSelection.Name = "mnuFormatFillSelection";
			this.mnuFormatFillSelection.Click += this.mnuFormatFillSelection_Click;
			this.mnuFormatJoinLines.Name = "mnuFormatJoinLines";
			this.mnuFormatJoinLines.Image = Properties.Resources.LineJoin;
			this.mnuFormatJoinLines.Click += this.mnuFormatJoinLines_Click;
			this.mnuFormatWrap.Name = "mnuFormatWrap";
			this.mnuFormatWrap.Image = Properties.Resources.LineWrap;
			this.mnuFormatWrap.Click += this.mnuFormatWrap_Click;
			this.mnuFormatReplaceHtmlSpChars.Name = "mnuFormatReplaceHtmlSpChars";
			this.mnuFormatReplaceHtmlSpChars.Image = Properties.Resources.ConvHtmlSpCharReplace;
			this.mnuFormatReplaceHtmlSpChars.Click += this.mnuFormatReplaceHtmlSpChars_Click;
			this.mnuFormatUseXHtmlTags.Name = "mnuFormatUseXHtmlTags";
			this.mnuFormatUseXHtmlTags.Image = Properties.Resources.ConvUseXHtmlTags;
			this.mnuFormatUseXHtmlTags.Click += this.mnuFormatUseXHtmlTags_Click;
			this.mnuView.Name = "mnuView";
			this.mnuView.DropDownOpening += this.mnuView_DropDownOpening;
			this.mnuView.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewSyntax,
			this.mnuViewCodepage,
			this.mnuViewWordWrap,
			this.toolStripSeparator6,
			this.mnuViewShowEOL,
			this.mnuViewShowWS,
			this.mnuViewIndentGuides,
			this.mnuViewShowBookmarkMargin,
			this.mnuViewShowLineNumbers,
			this.toolStripSeparator41,
			this.mnuViewShowToolBar,
			this.mnuViewShowStatusBar,
			this.mnuViewShowSideBar,
			this.toolStripSeparator8,
			this.mnuViewCodeFolding,
			this.toolStripMenuItem6,
			this.mnuViewReadOnly,
			this.mnuViewEditorFont,
			this.toolStripMenuItem30,
			this.mnuViewTopMost,
			this.toolStripSeparator18,
			this.mnuViewDocList});
			this.mnuViewSyntax.Name = "mnuViewSyntax";
			this.mnuViewSyntax.Image = Properties.Resources.Syntax;
			this.mnuViewSyntax.DropDownOpening += this.mnuViewSyntax_DropDownOpening;
			this.mnuViewSyntax.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewSyntaxItem});
			this.mnuViewSyntaxItem.Name = "mnuViewSyntaxItem";
			this.mnuViewSyntaxItem.Click += this.mnuViewSyntaxItem_Click;
			this.mnuViewCodepage.Name = "mnuViewCodepage";
			this.mnuViewCodepage.DropDownOpening += this.mnuViewCodepage_DropDownOpening;
			this.mnuViewCodepage.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewCodepageDefault,
			this.mnuViewCodepageUTF8});
			this.mnuViewCodepageDefault.Name = "mnuViewCodepageDefault";
			this.mnuViewCodepageDefault.Click += this.mnuViewCodepageDefault_Click;
			this.mnuViewCodepageUTF8.Name = "mnuViewCodepageUTF8";
			this.mnuViewCodepageUTF8.Click += this.mnuViewCodepageUTF8_Click;
			this.mnuViewWordWrap.Name = "mnuViewWordWrap";
			this.mnuViewWordWrap.Image = Properties.Resources.LineWrap;
			this.mnuViewWordWrap.DropDownOpening += this.mnuViewWordWrap_DropDownOpening;
			this.mnuViewWordWrap.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewWordWrapNone,
			this.mnuViewWordWrapWords,
			this.mnuViewWordWrapChars});
			this.mnuViewWordWrapNone.Name = "mnuViewWordWrapNone";
			this.mnuViewWordWrapNone.Click += this.mnuViewWordWrapNone_Click;
			this.mnuViewWordWrapWords.Name = "mnuViewWordWrapWords";
			this.mnuViewWordWrapWords.Click += this.mnuViewWordWrapWords_Click;
			this.mnuViewWordWrapChars.Name = "mnuViewWordWrapChars";
			this.mnuViewWordWrapChars.Click += this.mnuViewWordWrapChars_Click;
			this.mnuViewShowEOL.Name = "mnuViewShowEOL";
			this.mnuViewShowEOL.Click += this.mnuViewShowEOL_Click;
			this.mnuViewShowWS.Name = "mnuViewShowWS";
			this.mnuViewShowWS.Click += this.mnuViewShowWS_Click;
			this.mnuViewIndentGuides.Name = "mnuViewIndentGuides";
			this.mnuViewIndentGuides.Click += this.mnuViewIndentGuides_Click;
			this.mnuViewShowBookmarkMargin.Name = "mnuViewShowBookmarkMargin";
			this.mnuViewShowBookmarkMargin.Click += this.mnuViewShowBookmarkMargin_Click;
			this.mnuViewShowLineNumbers.Name = "mnuViewShowLineNumbers";
			this.mnuViewShowLineNumbers.Click += this.mnuViewShowLineNumbers_Click;
			this.mnuViewShowToolBar.Name = "mnuViewShowToolBar";
			this.mnuViewShowToolBar.Click += this.mnuViewShowToolBar_Click;
			this.mnuViewShowStatusBar.Name = "mnuViewShowStatusBar";
			this.mnuViewShowStatusBar.Click += this.mnuViewShowStatusBar_Click;
			this.mnuViewShowSideBar.Name = "mnuViewShowSideBar";
			this.mnuViewShowSideBar.Click += this.mnuViewShowSideBar_Click;
			this.mnuViewCodeFolding.Name = "mnuViewCodeFolding";
			this.mnuViewCodeFolding.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewCodeFoldingExpandAll,
			this.mnuViewCodeFoldingContractAll,
			this.mnuViewCodeFoldingToggleAll});
			this.mnuViewCodeFoldingExpandAll.Name = "mnuViewCodeFoldingExpandAll";
			this.mnuViewCodeFoldingExpandAll.Click += this.mnuViewCodeFoldingExpandAll_Click;
			this.mnuViewCodeFoldingContractAll.Name = "mnuViewCodeFoldingContractAll";
			this.mnuViewCodeFoldingContractAll.Click += this.mnuViewCodeFoldingContractAll_Click;
			this.mnuViewCodeFoldingToggleAll.Name = "mnuViewCodeFoldingToggleAll";
			this.mnuViewCodeFoldingToggleAll.Click += this.mnuViewCodeFoldingToggleAll_Click;
			this.mnuViewReadOnly.Name = "mnuViewReadOnly";
			this.mnuViewReadOnly.Image = Properties.Resources.DocReadOnlySwitch;
			this.mnuViewReadOnly.Click += this.mnuViewReadOnly_Click;
			this.mnuViewEditorFont.Name = "mnuViewEditorFont";
			this.mnuViewEditorFont.Image = Properties.Resources.FontSel;
			this.mnuViewEditorFont.DropDownOpening += this.mnuViewEditorFont_DropDownOpening;
			this.mnuViewEditorFont.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuViewEditorFontZoomIn,
			this.mnuViewEditorFontZoomOut,
			this.mnuViewEditorFontZoomNormal});
			this.mnuViewEditorFontZoomIn.Name = "mnuViewEditorFontZoomIn";
			this.mnuViewEditorFontZoomIn.Image = Properties.Resources.ZoomInc;
			this.mnuViewEditorFontZoomIn.Click += this.mnuViewEditorFontZoomIn_Click;
			this.mnuViewEditorFontZoomOut.Name = "mnuViewEditorFontZoomOut";
			this.mnuViewEditorFontZoomOut.Image = Properties.Resources.ZoomDec;
			this.mnuViewEditorFontZoomOut.Click += this.mnuViewEditorFontZoomOut_Click;
			this.mnuViewEditorFontZoomNormal.Name = "mnuViewEditorFontZoomNormal";
			this.mnuViewEditorFontZoomNormal.Image = Properties.Resources.Zoom;
			this.mnuViewEditorFontZoomNormal.Click += this.mnuViewEditorFontZoomNormal_Click;
			this.mnuViewTopMost.Name = "mnuViewTopMost";
			this.mnuViewTopMost.Image = Properties.Resources.TopMost;
			this.mnuViewTopMost.Click += this.mnuViewTopMost_Click;
			this.mnuViewDocList.Name = "mnuViewDocList";
			this.mnuViewDocList.Image = Properties.Resources.WindowList;
			this.mnuViewDocList.Click += this.mnuViewDocList_Click;
			this.mnuExtras.Name = "mnuExtras";
			this.mnuExtras.DropDownOpening += this.mnuExtras_DropDownOpening;
			this.mnuExtras.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuExtrasExecuteSelection,
			this.mnuExtrasStartWithDefault,
			this.mnuExtrasOpenContainingFolder,
			this.mnuExtrasApplications,
			this.toolStripSeparator25,
			this.mnuExtrasShortcuts,
			this.mnuExtrasSettings,
			this.toolStripMenuItem26,
			this.mnuLanguage});
			this.mnuExtrasExecuteSelection.Name = "mnuExtrasExecuteSelection";
			this.mnuExtrasExecuteSelection.Image = Properties.Resources.StartSel;
			this.mnuExtrasExecuteSelection.Click += this.mnuExtrasExecuteSelection_Click;
			this.mnuExtrasStartWithDefault.Name = "mnuExtrasStartWithDefault";
			this.mnuExtrasStartWithDefault.Image = Properties.Resources.StartApp;
			this.mnuExtrasStartWithDefault.Click += this.mnuExtrasStartWithDefault_Click;
			this.mnuExtrasOpenContainingFolder.Name = "mnuExtrasOpenContainingFolder";
			this.mnuExtrasOpenContainingFolder.Image = Properties.Resources.StartFolder;
			this.mnuExtrasOpenContainingFolder.Click += this.mnuExtrasOpenContainingFolder_Click;
			this.mnuExtrasApplications.Name = "mnuExtrasApplications";
			this.mnuExtrasApplications.Image = Properties.Resources.StartApp;
			this.mnuExtrasApplications.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuExtrasApplicationItem});
			this.mnuExtrasApplicationItem.Name = "mnuExtrasApplicationItem";
			this.mnuExtrasApplicationItem.Click += this.mnuExtrasApplicationItem_Click;
			this.mnuExtrasShortcuts.Name = "mnuExtrasShortcuts";
			this.mnuExtrasShortcuts.Image = Properties.Resources.ConfigShortcuts;
			this.mnuExtrasShortcuts.Click += this.mnuExtrasShortcuts_Click;
			this.mnuExtrasSettings.Name = "mnuExtrasSettings";
			this.mnuExtrasSettings.Image = Properties.Resources.Settings;
			this.mnuExtrasSettings.Click += this.mnuExtrasSettings_Click;
			this.mnuLanguage.Name = "mnuLanguage";
			this.mnuLanguage.Image = Properties.Resources.Languages;
			this.mnuPlugins.Name = "mnuPlugins";
			this.mnuPlugins.Text = "&Plugins";
			this.mnuPlugins.DropDownOpening += this.mnuPlugins_DropDownOpening;
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuHelpHelp,
			this.toolStripMenuItem11,
			this.mnuHelpWebsite,
			this.mnuHelpEMail,
			this.mnuHelpDonate,
			this.toolStripSeparator16,
			this.mnuHelpAbout});
			this.mnuHelpHelp.Name = "mnuHelpHelp";
			this.mnuHelpHelp.Image = Properties.Resources.Help;
			this.mnuHelpHelp.Click += this.mnuHelpHelp_Click;
			this.mnuHelpWebsite.Name = "mnuHelpWebsite";
			this.mnuHelpWebsite.Image = Properties.Resources.Home;
			this.mnuHelpWebsite.Click += this.mnuHelpWebsite_Click;
			this.mnuHelpEMail.Name = "mnuHelpEMail";
			this.mnuHelpEMail.Image = Properties.Resources.EMail;
			this.mnuHelpEMail.Click += this.mnuHelpEMail_Click;
			this.mnuHelpDonate.Name = "mnuHelpDonate";
			this.mnuHelpDonate.Image = Properties.Resources.Support;
			this.mnuHelpDonate.Click += this.mnuHelpDonate_Click;
			this.mnuHelpAbout.Name = "mnuHelpAbout";
			this.mnuHelpAbout.Image = Properties.Resources.About;
			this.mnuHelpAbout.Click += this.mnuHelpAbout_Click;
			this.mnuIntern.Name = "mnuIntern";
			this.mnuIntern.Text = "Intern";
			this.mnuIntern.DropDownItems.AddRange(new ToolStripItem[] {
			this.mnuInternTabSelRight,
			this.mnuInternTabSelRightAlt,
			this.mnuInternTabSelLeft,
			this.mnuInternTabSelLeftAlt,
			this.mnuInternTabMoveRight,
			this.mnuInternTabMoveLeft});
			this.mnuInternTabSelRight.Name = "mnuInternTabSelRight";
			this.mnuInternTabSelRight.Click += this.mnuInternTabRight_Click;
			this.mnuInternTabSelRightAlt.Name = "mnuInternTabSelRightAlt";
			this.mnuInternTabSelRightAlt.Click += this.mnuInternTabRight_Click;
			this.mnuInternTabSelLeft.Name = "mnuInternTabSelLeft";
			this.mnuInternTabSelLeft.Click += this.mnuInternTabLeft_Click;
			this.mnuInternTabSelLeftAlt.Name = "mnuInternTabSelLeftAlt";
			this.mnuInternTabSelLeftAlt.Click += this.mnuInternTabLeft_Click;
			this.mnuInternTabMoveRight.Name = "mnuInternTabMoveRight";
			this.mnuInternTabMoveRight.Click += this.mnuInternTabMoveRight_Click;
			this.mnuInternTabMoveLeft.Name = "mnuInternTabMoveLeft";
			this.mnuInternTabMoveLeft.Click += this.mnuInternTabMoveLeft_Click;
			this.mnuMain.Name = "mnuMain";
			// 
			// tbMain
			// 
			this.tbMain.Items.AddRange(new ToolStripItem[] {
			this.tbMainNew,
			this.tbMainOpen,
			this.toolStripSeparator10,
			this.tbMainSave,
			this.tbMainSaveAll,
			this.toolStripSeparator11,
			this.tbMainClose,
			this.tbMainCloseAll,
			this.toolStripSeparator12,
			this.tbMainFormat,
			this.tbMainLineEnding,
			this.toolStripSeparator34,
			this.tbMainUndo,
			this.tbMainRedo,
			this.toolStripSeparator13,
			this.tbMainSearch,
			this.tbMainGotoLine,
			this.toolStripSeparator24,
			this.tbMainSyntax,
			this.toolStripSeparator14,
			this.tbMainReplaceHtmlSpChars,
			this.tbMainUseXHtmlTags,
			this.toolStripSeparator27,
			this.tbMainWordWrap,
			this.toolStripSeparator19,
			this.tbMainIncSearchLabel,
			this.tbMainIncSearch});
			this.tbMainNew.Name = "tbMainNew";
			this.tbMainNew.Image = Properties.Resources.New;
			this.tbMainNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainNew.Click += this.mnuFileNewNew_Click;
			this.tbMainOpen.Name = "tbMainOpen";
			this.tbMainOpen.Image = Properties.Resources.Open;
			this.tbMainOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainOpen.ButtonClick += this.mnuFileOpen_Click;
			this.tbMainOpen.DropDownOpening += this.tbMainOpen_DropDownOpening;
			this.tbMainSave.Name = "tbMainSave";
			this.tbMainSave.Image = Properties.Resources.Save;
			this.tbMainSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainSave.Click += this.mnuFileSave_Click;
			this.tbMainSaveAll.Name = "tbMainSaveAll";
			this.tbMainSaveAll.Image = Properties.Resources.SaveAll;
			this.tbMainSaveAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainSaveAll.Click += this.mnuFileSaveAll_Click;
			this.tbMainClose.Name = "tbMainClose";
			this.tbMainClose.Image = Properties.Resources.Close;
			this.tbMainClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainClose.Click += this.mnuFileClose_Click;
			this.tbMainCloseAll.Name = "tbMainCloseAll";
			this.tbMainCloseAll.Image = Properties.Resources.CloseAll;
			this.tbMainCloseAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainCloseAll.Click += this.mnuFileCloseAll_Click;
			this.tbMainFormat.Name = "tbMainFormat";
			this.tbMainFormat.Image = Properties.Resources.EncodeANSI;
			this.tbMainFormat.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainFormat.DropDownOpening += this.mnuFileFormat_DropDownOpening;
			this.tbMainLineEnding.Name = "tbMainLineEnding";
			this.tbMainLineEnding.Image = Properties.Resources.EolWindows;
			this.tbMainLineEnding.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainLineEnding.DropDownOpening += this.mnuFileLineEnding_DropDownOpening;
			this.tbMainUndo.Name = "tbMainUndo";
			this.tbMainUndo.Image = Properties.Resources.Undo;
			this.tbMainUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainUndo.Click += this.mnuEditUndo_Click;
			this.tbMainRedo.Name = "tbMainRedo";
			this.tbMainRedo.Image = Properties.Resources.Redo;
			this.tbMainRedo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainRedo.Click += this.mnuEditRedo_Click;
			this.tbMainSearch.Name = "tbMainSearch";
			this.tbMainSearch.Image = Properties.Resources.Search;
			this.tbMainSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainSearch.Click += this.mnuSearchSearch_Click;
			this.tbMainGotoLine.Name = "tbMainGotoLine";
			this.tbMainGotoLine.Image = Properties.Resources.Goto;
			this.tbMainGotoLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainGotoLine.Click += this.mnuSearchGotoLine_Click;
			this.tbMainSyntax.Name = "tbMainSyntax";
			this.tbMainSyntax.Image = Properties.Resources.Syntax;
			this.tbMainSyntax.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainSyntax.DropDownOpening += this.mnuViewSyntax_DropDownOpening;
			this.tbMainSyntax.ButtonClick += this.tbMainSyntax_ButtonClick;
			this.tbMainReplaceHtmlSpChars.Name = "tbMainReplaceHtmlSpChars";
			this.tbMainReplaceHtmlSpChars.Image = Properties.Resources.ConvHtmlSpCharReplace;
			this.tbMainReplaceHtmlSpChars.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainReplaceHtmlSpChars.Click += this.mnuFormatReplaceHtmlSpChars_Click;
			this.tbMainUseXHtmlTags.Name = "tbMainUseXHtmlTags";
			this.tbMainUseXHtmlTags.Image = Properties.Resources.ConvUseXHtmlTags;
			this.tbMainUseXHtmlTags.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainUseXHtmlTags.Click += this.mnuFormatUseXHtmlTags_Click;
			this.tbMainWordWrap.Name = "tbMainWordWrap";
			this.tbMainWordWrap.Image = Properties.Resources.LineWrap;
			this.tbMainWordWrap.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbMainWordWrap.Click += this.tbMainWordWrap_Click;
			this.tbMainIncSearchLabel.Name = "tbMainIncSearchLabel";
			this.tbMainIncSearch.Name = "tbMainIncSearch";
			this.tbMainIncSearch.Size = new Size(150, 25);
			this.tbMainIncSearch.TextChanged += this.tbMainIncSearch_TextChanged;
			this.tbMainIncSearch.KeyDown += this.tbMainIncSearch_KeyDown;
			this.tbMain.Name = "tbMain";
			// 
			// ssStatus
			// 
			this.ssStatus.Items.AddRange(new ToolStripItem[] {
			this.ssStatusPos,
			this.ssStatusInsOvr,
			this.ssStatusSize,
			this.ssStatusFileName});
			this.ssStatusPos.Name = "ssStatusPos";
			this.ssStatusInsOvr.Name = "ssStatusInsOvr";
			this.ssStatusInsOvr.Text = "INS";
			this.ssStatusSize.Name = "ssStatusSize";
			this.ssStatusFileName.Name = "ssStatusFileName";
			this.ssStatusFileName.Spring = true;
			this.ssStatusFileName.TextAlign = ContentAlignment.MiddleLeft;
			this.ssStatus.Name = "ssStatus";
			// 
			// pmnuEdit
			// 
			this.pmnuEdit.Items.AddRange(new ToolStripItem[] {
			this.pmnuEditUndo,
			this.pmnuEditRedo,
			this.toolStripSeparator3,
			this.pmnuEditCut,
			this.pmnuEditCopy,
			this.pmnuEditPaste,
			this.toolStripMenuItem2,
			this.pmnuEditSelectAll});
			this.pmnuEditUndo.Name = "pmnuEditUndo";
			this.pmnuEditUndo.Image = Properties.Resources.Undo;
			this.pmnuEditUndo.Click += this.mnuEditUndo_Click;
			this.pmnuEditRedo.Name = "pmnuEditRedo";
			this.pmnuEditRedo.Image = Properties.Resources.Redo;
			this.pmnuEditRedo.Click += this.mnuEditRedo_Click;
			this.pmnuEditCut.Name = "pmnuEditCut";
			this.pmnuEditCut.Image = Properties.Resources.Cut;
			this.pmnuEditCut.Click += this.mnuEditCut_Click;
			this.pmnuEditCopy.Name = "pmnuEditCopy";
			this.pmnuEditCopy.Image = Properties.Resources.Copy;
			this.pmnuEditCopy.Click += this.mnuEditCopy_Click;
			this.pmnuEditPaste.Name = "pmnuEditPaste";
			this.pmnuEditPaste.Image = Properties.Resources.Paste;
			this.pmnuEditPaste.Click += this.mnuEditPaste_Click;
			this.pmnuEditSelectAll.Name = "pmnuEditSelectAll";
			this.pmnuEditSelectAll.Image = Properties.Resources.SelAll;
			this.pmnuEditSelectAll.Click += this.mnuEditSelectAll_Click;
			this.pmnuEdit.Name = "pmnuEdit";
			this.pmnuEdit.Opening += this.pmnuEdit_Opening;
			// 
			// pmnuTabs
			// 
			this.pmnuTabs.Items.AddRange(new ToolStripItem[] {
			this.pmnuTabClose,
			this.pmnuTabCloseAll,
			this.pmnuTabCloseAllButCurrent,
			this.toolStripMenuItem7,
			this.pmnuTabSave,
			this.pmnuTabSaveAs,
			this.toolStripMenuItem9,
			this.pmnuTabReload,
			this.toolStripMenuItem10,
			this.pmnuTabCopyFilePath});
			this.pmnuTabClose.Name = "pmnuTabClose";
			this.pmnuTabClose.Image = Properties.Resources.Close;
			this.pmnuTabClose.Click += this.mnuFileClose_Click;
			this.pmnuTabCloseAll.Name = "pmnuTabCloseAll";
			this.pmnuTabCloseAll.Image = Properties.Resources.CloseAll;
			this.pmnuTabCloseAll.Click += this.mnuFileCloseAll_Click;
			this.pmnuTabCloseAllButCurrent.Name = "pmnuTabCloseAllButCurrent";
			this.pmnuTabCloseAllButCurrent.Image = Properties.Resources.CloseAllButCurrent;
			this.pmnuTabCloseAllButCurrent.Click += this.mnuFileCloseAllButCurrent_Click;
			this.pmnuTabSave.Name = "pmnuTabSave";
			this.pmnuTabSave.Image = Properties.Resources.Save;
			this.pmnuTabSave.Click += this.mnuFileSave_Click;
			this.pmnuTabSaveAs.Name = "pmnuTabSaveAs";
			this.pmnuTabSaveAs.Image = Properties.Resources.SaveAs;
			this.pmnuTabSaveAs.Click += this.mnuFileSaveAs_Click;
			this.pmnuTabReload.Name = "pmnuTabReload";
			this.pmnuTabReload.Image = Properties.Resources.Reload;
			this.pmnuTabReload.Click += this.mnuFileReload_Click;
			this.pmnuTabCopyFilePath.Name = "pmnuTabCopyFilePath";
			this.pmnuTabCopyFilePath.Image = Properties.Resources.Copy;
			this.pmnuTabCopyFilePath.DropDownItems.AddRange(new ToolStripItem[] {
			this.pmnuTabCopyFileName,
			this.pmnuTabCopyDirectory,
			this.pmnuTabCopyFullPath});
			this.pmnuTabCopyFileName.Name = "pmnuTabCopyFileName";
			this.pmnuTabCopyFileName.Click += this.pmnuTabCopyFileName_Click;
			this.pmnuTabCopyDirectory.Name = "pmnuTabCopyDirectory";
			this.pmnuTabCopyDirectory.Click += this.pmnuTabCopyDirectory_Click;
			this.pmnuTabCopyFullPath.Name = "pmnuTabCopyFullPath";
			this.pmnuTabCopyFullPath.Click += this.pmnuTabCopyFullPath_Click;
			this.pmnuTabs.Name = "pmnuTabs";
			this.pmnuTabs.Opening += this.pmnuTabs_Opening;
			// 
			// pmnuTextBoxSR
			// 
			this.pmnuTextBoxSR.Items.AddRange(new ToolStripItem[] {
			this.pmnuTextBoxCut,
			this.pmnuTextBoxCopy,
			this.pmnuTextBoxPaste,
			this.toolStripMenuItem1,
			this.pmnuTextBoxSelAll,
			this.pmnuTextBoxSRLineSR,
			this.pmnuTextBoxSearch,
			this.pmnuTextBoxReplace});
			this.pmnuTextBoxCut.Name = "pmnuTextBoxCut";
			this.pmnuTextBoxCut.Image = Properties.Resources.Cut;
			this.pmnuTextBoxCut.Click += this.pmnuTextBoxCut_Click;
			this.pmnuTextBoxCopy.Name = "pmnuTextBoxCopy";
			this.pmnuTextBoxCopy.Image = Properties.Resources.Copy;
			this.pmnuTextBoxCopy.Click += this.pmnuTextBoxCopy_Click;
			this.pmnuTextBoxPaste.Name = "pmnuTextBoxPaste";
			this.pmnuTextBoxPaste.Image = Properties.Resources.Paste;
			this.pmnuTextBoxPaste.Click += this.pmnuTextBoxPaste_Click;
			this.pmnuTextBoxSelAll.Name = "pmnuTextBoxSelAll";
			this.pmnuTextBoxSelAll.Image = Properties.Resources.SelAll;
			this.pmnuTextBoxSelAll.Click += this.pmnuTextBoxSelAll_Click;
			this.pmnuTextBoxSearch.Name = "pmnuTextBoxSearch";
			this.pmnuTextBoxSearch.DropDownItems.AddRange(new ToolStripItem[] {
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
			this.pmnuTextBoxSearchPoint.Name = "pmnuTextBoxSearchPoint";
			this.pmnuTextBoxSearchPoint.Click += this.pmnuTextBoxSearchPoint_Click;
			this.pmnuTextBoxSearchMask.Name = "pmnuTextBoxSearchMask";
			this.pmnuTextBoxSearchMask.Click += this.pmnuTextBoxSearchMask_Click;
			this.pmnuTextBoxSearchAsterisk.Name = "pmnuTextBoxSearchAsterisk";
			this.pmnuTextBoxSearchAsterisk.Click += this.pmnuTextBoxSearchAsterisk_Click;
			this.pmnuTextBoxSearchPlus.Name = "pmnuTextBoxSearchPlus";
			this.pmnuTextBoxSearchPlus.Click += this.pmnuTextBoxSearchPlus_Click;
			this.pmnuTextBoxSearchBrack.Name = "pmnuTextBoxSearchBrack";
			this.pmnuTextBoxSearchBrack.Click += this.pmnuTextBoxSearchBrack_Click;
			this.pmnuTextBoxSearchRef.Name = "pmnuTextBoxSearchRef";
			this.pmnuTextBoxSearchRef.DropDownItems.AddRange(new ToolStripItem[] {
			this.pmnuTextBoxSearchRef1,
			this.pmnuTextBoxSearchRef2,
			this.pmnuTextBoxSearchRef3,
			this.pmnuTextBoxSearchRef4,
			this.pmnuTextBoxSearchRef5,
			this.pmnuTextBoxSearchRef6,
			this.pmnuTextBoxSearchRef7,
			this.pmnuTextBoxSearchRef8,
			this.pmnuTextBoxSearchRef9});
			this.pmnuTextBoxSearchRef1.Name = "pmnuTextBoxSearchRef1";
			this.pmnuTextBoxSearchRef1.Tag = "1";
			this.pmnuTextBoxSearchRef1.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef2.Name = "pmnuTextBoxSearchRef2";
			this.pmnuTextBoxSearchRef2.Tag = "2";
			this.pmnuTextBoxSearchRef2.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef3.Name = "pmnuTextBoxSearchRef3";
			this.pmnuTextBoxSearchRef3.Tag = "3";
			this.pmnuTextBoxSearchRef3.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef4.Name = "pmnuTextBoxSearchRef4";
			this.pmnuTextBoxSearchRef4.Tag = "4";
			this.pmnuTextBoxSearchRef4.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef5.Name = "pmnuTextBoxSearchRef5";
			this.pmnuTextBoxSearchRef5.Tag = "5";
			this.pmnuTextBoxSearchRef5.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef6.Name = "pmnuTextBoxSearchRef6";
			this.pmnuTextBoxSearchRef6.Tag = "6";
			this.pmnuTextBoxSearchRef6.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef7.Name = "pmnuTextBoxSearchRef7";
			this.pmnuTextBoxSearchRef7.Tag = "7";
			this.pmnuTextBoxSearchRef7.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef8.Name = "pmnuTextBoxSearchRef8";
			this.pmnuTextBoxSearchRef8.Tag = "8";
			this.pmnuTextBoxSearchRef8.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchRef9.Name = "pmnuTextBoxSearchRef9";
			this.pmnuTextBoxSearchRef9.Tag = "9";
			this.pmnuTextBoxSearchRef9.Click += this.pmnuTextBoxSearchRefItem_Click;
			this.pmnuTextBoxSearchWordS.Name = "pmnuTextBoxSearchWordS";
			this.pmnuTextBoxSearchWordS.Click += this.pmnuTextBoxSearchWordS_Click;
			this.pmnuTextBoxSearchWordE.Name = "pmnuTextBoxSearchWordE";
			this.pmnuTextBoxSearchWordE.Click += this.pmnuTextBoxSearchWordE_Click;
			this.pmnuTextBoxSearchLineS.Name = "pmnuTextBoxSearchLineS";
			this.pmnuTextBoxSearchLineS.Click += this.pmnuTextBoxSearchLineS_Click;
			this.pmnuTextBoxSearchLineE.Name = "pmnuTextBoxSearchLineE";
			this.pmnuTextBoxSearchLineE.Click += this.pmnuTextBoxSearchLineE_Click;
			this.pmnuTextBoxSearchSqBrack.Name = "pmnuTextBoxSearchSqBrack";
			this.pmnuTextBoxSearchSqBrack.Click += this.pmnuTextBoxSearchSqBrack_Click;
			this.pmnuTextBoxSearchSqBrackNot.Name = "pmnuTextBoxSearchSqBrackNot";
			this.pmnuTextBoxSearchSqBrackNot.Click += this.pmnuTextBoxSearchSqBrackNot_Click;
			this.pmnuTextBoxReplace.Name = "pmnuTextBoxReplace";
			this.pmnuTextBoxReplace.DropDownItems.AddRange(new ToolStripItem[] {
			this.pmnuTextBoxReplace1,
			this.pmnuTextBoxReplace2,
			this.pmnuTextBoxReplace3,
			this.pmnuTextBoxReplace4,
			this.pmnuTextBoxReplace5,
			this.pmnuTextBoxReplace6,
			this.pmnuTextBoxReplace7,
			this.pmnuTextBoxReplace8,
			this.pmnuTextBoxReplace9});
			this.pmnuTextBoxReplace1.Name = "pmnuTextBoxReplace1";
			this.pmnuTextBoxReplace1.Tag = "1";
			this.pmnuTextBoxReplace1.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace2.Name = "pmnuTextBoxReplace2";
			this.pmnuTextBoxReplace2.Tag = "2";
			this.pmnuTextBoxReplace2.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace3.Name = "pmnuTextBoxReplace3";
			this.pmnuTextBoxReplace3.Tag = "3";
			this.pmnuTextBoxReplace3.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace4.Name = "pmnuTextBoxReplace4";
			this.pmnuTextBoxReplace4.Tag = "4";
			this.pmnuTextBoxReplace4.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace5.Name = "pmnuTextBoxReplace5";
			this.pmnuTextBoxReplace5.Tag = "5";
			this.pmnuTextBoxReplace5.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace6.Name = "pmnuTextBoxReplace6";
			this.pmnuTextBoxReplace6.Tag = "6";
			this.pmnuTextBoxReplace6.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace7.Name = "pmnuTextBoxReplace7";
			this.pmnuTextBoxReplace7.Tag = "7";
			this.pmnuTextBoxReplace7.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace8.Name = "pmnuTextBoxReplace8";
			this.pmnuTextBoxReplace8.Tag = "8";
			this.pmnuTextBoxReplace8.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxReplace9.Name = "pmnuTextBoxReplace9";
			this.pmnuTextBoxReplace9.Tag = "9";
			this.pmnuTextBoxReplace9.Click += this.pmnuTextBoxReplaceItem_Click;
			this.pmnuTextBoxSR.Name = "pmnuTextBoxSR";
			this.pmnuTextBoxSR.Opening += this.pmnuTextBox_Opening;
			// 
			// pmnuBottom
			// 
			this.pmnuBottom.Items.AddRange(new ToolStripItem[] {
			this.pmnuBottomClose});
			this.pmnuBottomClose.Name = "pmnuBottomClose";
			this.pmnuBottomClose.Image = Properties.Resources.CloseHide;
			this.pmnuBottomClose.Click += this.pmnuBottomClose_Click;
			this.pmnuBottom.Name = "pmnuBottom";
			// 
			// pmnuNotify
			// 
			this.pmnuNotify.Items.AddRange(new ToolStripItem[] {
			this.pmnuNotifyShow,
			this.toolStripMenuItem18,
			this.pmnuNotifyExit});
			this.pmnuNotifyShow.Name = "pmnuNotifyShow";
			this.pmnuNotifyShow.Click += this.pmnuNotifyShow_Click;
			this.pmnuNotifyExit.Name = "pmnuNotifyExit";
			this.pmnuNotifyExit.Image = Properties.Resources.Exit;
			this.pmnuNotifyExit.Click += this.mnuFileExit_Click;
			this.pmnuNotify.Name = "pmnuNotify";
			// 
			// pmnuSnip
			// 
			this.pmnuSnip.Items.AddRange(new ToolStripItem[] {
			this.pmnuSnipHide,
			this.toolStripMenuItem29,
			this.pmnuSnipExpandAll,
			this.pmnuSnipCollapseAll});
			this.pmnuSnipHide.Name = "pmnuSnipHide";
			this.pmnuSnipHide.Image = Properties.Resources.CloseHide;
			this.pmnuSnipHide.Click += this.pmnuSnipHide_Click;
			this.pmnuSnipExpandAll.Name = "pmnuSnipExpandAll";
			this.pmnuSnipExpandAll.Click += this.pmnuSnipExpandAll_Click;
			this.pmnuSnipCollapseAll.Name = "pmnuSnipCollapseAll";
			this.pmnuSnipCollapseAll.Click += this.pmnuSnipCollapseAll_Click;
			this.pmnuSnip.Name = "pmnuSnip";
			// 
			// pmnuSide
			// 
			this.pmnuSide.Items.AddRange(new ToolStripItem[] {
			this.pmnuSideClose});
			this.pmnuSideClose.Name = "pmnuSideClose";
			this.pmnuSideClose.Image = Properties.Resources.CloseHide;
			this.pmnuSideClose.Click += this.pmnuSideClose_Click;
			this.pmnuSide.Name = "pmnuSide";
			// 
			// tbSearch
			// 
			this.tbSearch.Items.AddRange(new ToolStripItem[] {
			this.btnSearch,
			this.toolStripSeparator29,
			this.btnReplaceSel,
			this.toolStripSeparator30,
			this.btnReplaceAll});
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Image = Properties.Resources.Search;
			this.btnSearch.Click += this.btnSearch_Click;
			this.btnReplaceSel.Name = "btnReplaceSel";
			this.btnReplaceSel.Click += this.btnReplaceSel_Click;
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Click += this.btnReplaceAll_Click;
			// 
			// tbSide
			// 
			this.tbSide.Items.AddRange(new ToolStripItem[] {
			this.tbSideSnip});
			this.tbSideSnip.Name = "tbSideSnip";
			this.tbSideSnip.Image = Properties.Resources.Snippets;
			this.tbSideSnip.Tag = "tbSideSnip";
			this.tbSideSnip.Click += this.tbSideButton_Click;
			// 
			// scVertical
			// 
			this.scVertical.Name = "scVertical";
			this.scVertical.Dock = DockStyle.Fill;
			this.scVertical.FixedPanel = FixedPanel.Panel1;
			this.scVertical.Size = new Size(800, 529);
			this.scVertical.SplitterDistance = 180;
			this.scVertical.TabIndex = 0;
			this.scVertical.SplitterMoved += this.scVertical_SplitterMoved;
			this.scVertical.Panel1.Controls.Add(this.pnlSide);
			this.scVertical.Panel1.Controls.Add(this.tbSide);
			this.scVertical.Panel2.Controls.Add(this.scHorizontal);
			// 
			// tbSide
			// 
			this.tbSide.Name = "tbSide";
			this.tbSide.ContextMenuStrip = this.pmnuSide;
			this.tbSide.GripStyle = ToolStripGripStyle.Hidden;
			// 
			// pnlSide
			// 
			this.pnlSide.Name = "pnlSide";
			this.pnlSide.Dock = DockStyle.Fill;
			this.pnlSide.TabIndex = 1;
			this.pnlSide.Controls.Add(this.pnlSnip);
			// 
			// pnlSnip
			// 
			this.pnlSnip.Name = "pnlSnip";
			this.pnlSnip.Dock = DockStyle.Fill;
			this.pnlSnip.Tag = "tbSideSnip";
			this.pnlSnip.Controls.Add(this.tvSnip);
			this.pnlSnip.Controls.Add(this.cmbSnip);
			// 
			// tvSnip
			// 
			this.tvSnip.Name = "tvSnip";
			this.tvSnip.ContextMenuStrip = this.pmnuSnip;
			this.tvSnip.Dock = DockStyle.Fill;
			this.tvSnip.HideSelection = false;
			this.tvSnip.ImageList = this.ilSnip;
			this.tvSnip.TabIndex = 1;
			this.tvSnip.BeforeExpand += this.tvSnip_BeforeExpand;
			this.tvSnip.DoubleClick += this.tvSnip_DoubleClick;
			// 
			// cmbSnip
			// 
			this.cmbSnip.Name = "cmbSnip";
			this.cmbSnip.Dock = DockStyle.Top;
			this.cmbSnip.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSnip.TabIndex = 0;
			this.cmbSnip.SelectedIndexChanged += this.cmbSnip_SelectedIndexChanged;
			// 
			// scHorizontal
			// 
			this.scHorizontal.Name = "scHorizontal";
			this.scHorizontal.Dock = DockStyle.Fill;
			this.scHorizontal.FixedPanel = FixedPanel.Panel2;
			this.scHorizontal.Orientation = Orientation.Horizontal;
			this.scHorizontal.Size = new Size(616, 529);
			this.scHorizontal.SplitterDistance = 340;
			this.scHorizontal.TabIndex = 0;
			this.scHorizontal.SplitterMoved += this.scHorizontal_SplitterMoved;
			this.scHorizontal.Panel1.Controls.Add(this.tabEdit);
			this.scHorizontal.Panel2.Controls.Add(this.tcBottom);
			// 
			// tabEdit
			// 
			this.tabEdit.Name = "tabEdit";
			this.tabEdit.ContextMenuStrip = this.pmnuTabs;
			this.tabEdit.Dock = DockStyle.Fill;
			this.tabEdit.ImageList = this.ilMain;
			this.tabEdit.ShowToolTips = true;
			this.tabEdit.TabIndex = 0;
			this.tabEdit.MouseDown += this.tabEdit_MouseDown;
			this.tabEdit.MouseClick += this.tabEdit_MouseClick;
			this.tabEdit.SelectedIndexChanged += this.tabEdit_SelectedIndexChanged;
			// 
			// tcBottom
			// 
			this.tcBottom.Name = "tcBottom";
			this.tcBottom.ContextMenuStrip = this.pmnuBottom;
			this.tcBottom.Dock = DockStyle.Fill;
			this.tcBottom.TabIndex = 0;
			this.tcBottom.Controls.Add(this.tabBottomSR);
			this.tcBottom.Controls.Add(this.tabBottomResults);
			// 
			// tabBottomSR
			// 
			this.tabBottomSR.Name = "tabBottomSR";
			this.tabBottomSR.UseVisualStyleBackColor = true;
			this.tabBottomSR.Resize += this.tabBottomSR_Resize;
			this.tabBottomSR.Controls.Add(this.grpSearchOptions);
			this.tabBottomSR.Controls.Add(this.lblSearchSearch);
			this.tabBottomSR.Controls.Add(this.cmbSearch);
			this.tabBottomSR.Controls.Add(this.txtSearch);
			this.tabBottomSR.Controls.Add(this.lblSearchReplace);
			this.tabBottomSR.Controls.Add(this.cmbReplace);
			this.tabBottomSR.Controls.Add(this.txtReplace);
			this.tabBottomSR.Controls.Add(this.pnlSearch);
			// 
			// grpSearchOptions
			// 
			this.grpSearchOptions.Name = "grpSearchOptions";
			this.grpSearchOptions.Location = new Point(6, 3);
			this.grpSearchOptions.Size = new Size(460, 142);
			this.grpSearchOptions.TabIndex = 0;
			this.grpSearchOptions.TabStop = false;
			this.grpSearchOptions.Controls.Add(this.lblSearchDirection);
			this.grpSearchOptions.Controls.Add(this.cmbSearchDirection);
			this.grpSearchOptions.Controls.Add(this.lblSearchWordPos);
			this.grpSearchOptions.Controls.Add(this.cmbSearchWordPos);
			this.grpSearchOptions.Controls.Add(this.chkSearchMatchCase);
			this.grpSearchOptions.Controls.Add(this.chkSearchRegEx);
			this.grpSearchOptions.Controls.Add(this.chkSearchMultiLine);
			this.grpSearchOptions.Controls.Add(this.chkSearchStartAtTopBottom);
			this.grpSearchOptions.Controls.Add(this.chkSearchReplaceAllInSel);
			this.grpSearchOptions.Controls.Add(this.chkSearchAllHits);
			this.grpSearchOptions.Controls.Add(this.chkSearchAllFiles);
			// 
			// lblSearchDirection
			// 
			this.lblSearchDirection.Name = "lblSearchDirection";
			this.lblSearchDirection.AutoSize = true;
			this.lblSearchDirection.Location = new Point(8, 20);
			// 
			// cmbSearchDirection
			// 
			this.cmbSearchDirection.Name = "cmbSearchDirection";
			this.cmbSearchDirection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSearchDirection.Location = new Point(95, 17);
			this.cmbSearchDirection.Size = new Size(120, 21);
			this.cmbSearchDirection.TabIndex = 0;
			// 
			// lblSearchWordPos
			// 
			this.lblSearchWordPos.Name = "lblSearchWordPos";
			this.lblSearchWordPos.AutoSize = true;
			this.lblSearchWordPos.Location = new Point(8, 47);
			// 
			// cmbSearchWordPos
			// 
			this.cmbSearchWordPos.Name = "cmbSearchWordPos";
			this.cmbSearchWordPos.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSearchWordPos.Location = new Point(95, 44);
			this.cmbSearchWordPos.Size = new Size(120, 21);
			this.cmbSearchWordPos.TabIndex = 1;
			// 
			// chkSearchMatchCase
			// 
			this.chkSearchMatchCase.Name = "chkSearchMatchCase";
			this.chkSearchMatchCase.AutoSize = true;
			this.chkSearchMatchCase.Location = new Point(8, 72);
			this.chkSearchMatchCase.TabIndex = 2;
			// 
			// chkSearchMultiLine
			// 
			this.chkSearchMultiLine.Name = "chkSearchMultiLine";
			this.chkSearchMultiLine.AutoSize = true;
			this.chkSearchMultiLine.Location = new Point(8, 94);
			this.chkSearchMultiLine.TabIndex = 3;
			this.chkSearchMultiLine.CheckedChanged += this.chkSearchMultiLine_CheckedChanged;
			// 
			// chkSearchRegEx
			// 
			this.chkSearchRegEx.Name = "chkSearchRegEx";
			this.chkSearchRegEx.AutoSize = true;
			this.chkSearchRegEx.Location = new Point(8, 116);
			this.chkSearchRegEx.TabIndex = 4;
			this.chkSearchRegEx.ThreeState = true;
			this.chkSearchRegEx.CheckStateChanged += this.chkSearchRegEx_CheckStateChanged;
			// 
			// chkSearchStartAtTopBottom
			// 
			this.chkSearchStartAtTopBottom.Name = "chkSearchStartAtTopBottom";
			this.chkSearchStartAtTopBottom.AutoSize = true;
			this.chkSearchStartAtTopBottom.Location = new Point(240, 18);
			this.chkSearchStartAtTopBottom.TabIndex = 5;
			// 
			// chkSearchReplaceAllInSel
			// 
			this.chkSearchReplaceAllInSel.Name = "chkSearchReplaceAllInSel";
			this.chkSearchReplaceAllInSel.AutoSize = true;
			this.chkSearchReplaceAllInSel.Location = new Point(240, 40);
			this.chkSearchReplaceAllInSel.TabIndex = 6;
			// 
			// chkSearchAllHits
			// 
			this.chkSearchAllHits.Name = "chkSearchAllHits";
			this.chkSearchAllHits.AutoSize = true;
			this.chkSearchAllHits.Location = new Point(240, 62);
			this.chkSearchAllHits.TabIndex = 7;
			this.chkSearchAllHits.CheckedChanged += this.chkSearchAllHits_CheckedChanged;
			// 
			// chkSearchAllFiles
			// 
			this.chkSearchAllFiles.Name = "chkSearchAllFiles";
			this.chkSearchAllFiles.AutoSize = true;
			this.chkSearchAllFiles.Location = new Point(240, 84);
			this.chkSearchAllFiles.TabIndex = 8;
			this.chkSearchAllFiles.CheckedChanged += this.chkSearchAllFiles_CheckedChanged;
			// 
			// lblSearchSearch
			// 
			this.lblSearchSearch.Name = "lblSearchSearch";
			this.lblSearchSearch.AutoSize = true;
			this.lblSearchSearch.Location = new Point(472, 9);
			// 
			// cmbSearch
			// 
			this.cmbSearch.Name = "cmbSearch";
			this.cmbSearch.ContextMenuStrip = this.pmnuTextBoxSR;
			this.cmbSearch.Location = new Point(544, 6);
			this.cmbSearch.Size = new Size(40, 21);
			this.cmbSearch.Tag = "S";
			this.cmbSearch.TabIndex = 1;
			this.cmbSearch.KeyPress += this.cmbSearch_KeyPress;
			// 
			// txtSearch
			// 
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.AcceptsReturn = true;
			this.txtSearch.ContextMenuStrip = this.pmnuTextBoxSR;
			this.txtSearch.Location = new Point(544, 6);
			this.txtSearch.Multiline = true;
			this.txtSearch.ScrollBars = ScrollBars.Vertical;
			this.txtSearch.Size = new Size(40, 54);
			this.txtSearch.Tag = "S";
			this.txtSearch.TabIndex = 2;
			// 
			// lblSearchReplace
			// 
			this.lblSearchReplace.Name = "lblSearchReplace";
			this.lblSearchReplace.AutoSize = true;
			this.lblSearchReplace.Location = new Point(472, 66);
			// 
			// cmbReplace
			// 
			this.cmbReplace.Name = "cmbReplace";
			this.cmbReplace.ContextMenuStrip = this.pmnuTextBoxSR;
			this.cmbReplace.Location = new Point(544, 63);
			this.cmbReplace.Size = new Size(40, 21);
			this.cmbReplace.Tag = "R";
			this.cmbReplace.TabIndex = 3;
			this.cmbReplace.KeyPress += this.cmbReplace_KeyPress;
			// 
			// txtReplace
			// 
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.AcceptsReturn = true;
			this.txtReplace.ContextMenuStrip = this.pmnuTextBoxSR;
			this.txtReplace.Location = new Point(544, 63);
			this.txtReplace.Multiline = true;
			this.txtReplace.ScrollBars = ScrollBars.Vertical;
			this.txtReplace.Size = new Size(40, 54);
			this.txtReplace.Tag = "R";
			this.txtReplace.TabIndex = 4;
			// 
			// pnlSearch
			// 
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Location = new Point(472, 120);
			this.pnlSearch.Size = new Size(120, 25);
			this.pnlSearch.TabIndex = 5;
			this.pnlSearch.Controls.Add(this.tbSearch);
			// 
			// tbSearch
			// 
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.Dock = DockStyle.Fill;
			this.tbSearch.GripStyle = ToolStripGripStyle.Hidden;
			// 
			// tabBottomResults
			// 
			this.tabBottomResults.Name = "tabBottomResults";
			this.tabBottomResults.UseVisualStyleBackColor = true;
			this.tabBottomResults.Controls.Add(this.lvResults);
			this.tabBottomResults.Controls.Add(this.pnlSearchHits);
			// 
			// pnlSearchHits
			// 
			this.pnlSearchHits.Name = "pnlSearchHits";
			this.pnlSearchHits.Dock = DockStyle.Top;
			this.pnlSearchHits.Size = new Size(608, 20);
			this.pnlSearchHits.Controls.Add(this.lblResults);
			// 
			// lblResults
			// 
			this.lblResults.Name = "lblResults";
			this.lblResults.AutoSize = true;
			this.lblResults.Location = new Point(3, 3);
			// 
			// lvResults
			// 
			this.lvResults.Name = "lvResults";
			this.lvResults.Columns.AddRange(new ColumnHeader[] {
			this.colFile,
			this.colLine,
			this.colColumn,
			this.colPos,
			this.colLen});
			this.lvResults.Dock = DockStyle.Fill;
			this.lvResults.FullRowSelect = true;
			this.lvResults.HideSelection = false;
			this.lvResults.MultiSelect = false;
			this.lvResults.TabIndex = 0;
			this.lvResults.UseCompatibleStateImageBehavior = false;
			this.lvResults.View = View.Details;
			this.lvResults.SelectedIndexChanged += this.lvResults_SelectedIndexChanged;
			this.lvResults.Click += this.lvResults_Click;
			// 
			// colFile
			// 
			this.colFile.Width = 300;
			// 
			// colLine
			// 
			this.colLine.TextAlign = HorizontalAlignment.Right;
			this.colLine.Width = 70;
			// 
			// colColumn
			// 
			this.colColumn.TextAlign = HorizontalAlignment.Right;
			this.colColumn.Width = 70;
			// 
			// colPos
			// 
			this.colPos.TextAlign = HorizontalAlignment.Right;
			this.colPos.Width = 70;
			// 
			// colLen
			// 
			this.colLen.TextAlign = HorizontalAlignment.Right;
			this.colLen.Width = 70;
			// 
			// ilMain
			// 
			this.ilMain.ColorDepth = ColorDepth.Depth32Bit;
			this.ilMain.ImageSize = new Size(16, 16);
			this.ilMain.Images.AddRange(new Image[] {
			Properties.Resources.New,
			Properties.Resources.DocReadOnlySwitch,
			Properties.Resources.Save,
			Properties.Resources.SaveAs});
			// 
			// ilSysIcons16
			// 
			this.ilSysIcons16.ColorDepth = ColorDepth.Depth32Bit;
			this.ilSysIcons16.ImageSize = new Size(16, 16);
			// 
			// ilSnip
			// 
			this.ilSnip.ColorDepth = ColorDepth.Depth32Bit;
			this.ilSnip.ImageSize = new Size(16, 16);
			// 
			// dlgOpen
			// 
			this.dlgOpen.Multiselect = true;
			// 
			// dlgPrint
			// 
			this.dlgPrint.UseEXDialog = true;
			// 
			// notifyMain
			// 
			this.notifyMain.ContextMenuStrip = this.pmnuNotify;
			this.notifyMain.Icon = this.Icon;
			this.notifyMain.Text = "PlainEdit.NET";
			this.notifyMain.MouseClick += this.notifyMain_MouseClick;
			// 
			// formMain
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.scVertical);
			this.Controls.Add(this.ssStatus);
			this.Controls.Add(this.tbMain);
			this.Controls.Add(this.mnuMain);
			this.KeyPreview = true;
			this.MainMenuStrip = this.mnuMain;
			this.Name = "formMain";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "PlainEdit.NET";
			this.Load += this.formMain_Load;
			this.Shown += this.formMain_Shown;
			this.FormClosing += this.formMain_FormClosing;
			this.FormClosed += this.formMain_FormClosed;
			this.Activated += this.formMain_Activated;
			this.Resize += this.formMain_Resize;
			this.Move += this.formMain_Move;
			this.SizeChanged += this.formMain_SizeChanged;
			this.KeyDown += this.formMain_KeyDown;
			this.tbSide.ResumeLayout(false);
			this.tbSide.PerformLayout();
			this.pnlSnip.ResumeLayout(false);
			this.pnlSide.ResumeLayout(false);
			this.pnlSearchHits.ResumeLayout(false);
			this.pnlSearchHits.PerformLayout();
			this.tabBottomResults.ResumeLayout(false);
			this.tbSearch.ResumeLayout(false);
			this.tbSearch.PerformLayout();
			this.pnlSearch.ResumeLayout(false);
			this.grpSearchOptions.ResumeLayout(false);
			this.grpSearchOptions.PerformLayout();
			this.tabBottomSR.ResumeLayout(false);
			this.tabBottomSR.PerformLayout();
			this.tcBottom.ResumeLayout(false);
			this.scHorizontal.Panel2.ResumeLayout(false);
			this.scHorizontal.Panel1.ResumeLayout(false);
			this.scHorizontal.ResumeLayout(false);
			this.scVertical.Panel2.ResumeLayout(false);
			this.scVertical.Panel1.ResumeLayout(false);
			this.scVertical.Panel1.PerformLayout();
			this.scVertical.ResumeLayout(false);
			this.ssStatus.ResumeLayout(false);
			this.ssStatus.PerformLayout();
			this.tbMain.ResumeLayout(false);
			this.tbMain.PerformLayout();
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
