using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Holds the numeric IDs shared with the host application; each constant must keep its value,
/// because the host matches the numbers, not the names.
/// </summary>
public class PluginUtils
{
	//-------------------------------------------------------------------
	//-------------------------------------------------------------------
	//-------------------------------------------------------------------
	// General Plugin Stuff...
	//-------------------------------------------------------------------
	//-------------------------------------------------------------------
	//-------------------------------------------------------------------
	/// <summary>AppCmd function IDs</summary>
	public static class AppCmd
	{
		//===============================================================
		// General Info
		//===============================================================
		/// <summary>AppCmd - get Applications executableFile</summary>
		public const int GetAppExeFile = 1;
		/// <summary>AppCmd - get Applications version</summary>
		public const int GetAppVersion = 2;
		/// <summary>AppCmd - get Applications executablePath</summary>
		public const int GetAppPath = 3;
		/// <summary>AppCmd - get Applications userDataPath</summary>
		public const int GetUserDataPath = 4;
		/// <summary>AppCmd - get Applications userTemplatePath</summary>
		public const int GetUserTemplatePath = 5;
		/// <summary>AppCmd - get Applications snippetsPath</summary>
		public const int GetSnippetsPath = 6;
		/// <summary>AppCmd - get Applications highlighters.xmlPath</summary>
		public const int GetHighlightersXmlPath = 7;
		/// <summary>AppCmd - get Applications contentTemplatePath</summary>
		public const int GetContentTemplatePath = 8;
		/// <summary>AppCmd - get Applications documentTemplatePath</summary>
		public const int GetDocumentTemplatePath = 9;
		/// <summary>AppCmd - get Applications language</summary>
		public const int GetLanguage = 10;
		/// <summary>AppCmd - get Applications lic_pro value</summary>
		public const int IsLicPro = 11;
		//===============================================================
		// MenuItem...
		//===============================================================
		/// <summary>AppCmd - Add a MenuItem to a existing PlainEditNet Menu</summary>
		public const int MenuItemAdd = 101;
		/// <summary>AppCmd - Set a MenuItem Enabled</summary>
		public const int MenuItemEnabled = 102;
		/// <summary>AppCmd - Set a MenuItem Visible</summary>
		public const int MenuItemVisible = 103;
		//===============================================================
		// SideBar...
		//===============================================================
		/// <summary>AppCmd - Add a new SpecialBar panel</summary>
		public const int SideBarAdd = 201;
		//===============================================================
		// Document informations functions...
		//===============================================================
		/// <summary>AppCmd - Get the original file encoding of the document</summary>
		public const int GetDocInfoFileEncodingOrig = 1001;
		/// <summary>AppCmd - Get the save file encoding of the document</summary>
		public const int GetDocInfoFileEncodingSave = 1002;
		/// <summary>AppCmd - get the filename of a document</summary>
		public const int GetDocInfoFileName = 1003;
		/// <summary>AppCmd - get the title of a document</summary>
		public const int GetDocInfoFileTitle = 1004;
		/// <summary>AppCmd - get the docIsBinary property of a document</summary>
		public const int GetDocInfoIsBinary = 1005;
		/// <summary>AppCmd - checks if a document is changed</summary>
		public const int GetDocInfoIsChanged = 1006;
		/// <summary>AppCmd - checks if a document was saved</summary>
		public const int GetDocInfoIsSaved = 1007;
		/// <summary>AppCmd - checks if a document property isReadOnly</summary>
		public const int GetDocInfoIsReadOnly = 1008;
		/// <summary>AppCmd - Get the original LineEnding of the document</summary>
		public const int GetDocInfoLineEndingOrig = 1009;
		/// <summary>AppCmd - Get the save LineEnding of the document</summary>
		public const int GetDocInfoLineEndingSave = 1010;
		/// <summary>AppCmd - Set the original LineEnding of the document</summary>
		public const int SetDocInfoLineEndingOrig = 1011;
		/// <summary>AppCmd - Set the save LineEnding of the document</summary>
		public const int SetDocInfoLineEndingSave = 1012;
		/// <summary>AppCmd - get a string representation of the the documents EOL property</summary>
		public const int GetEOLStr = 1100;
		/// <summary>AppCmd - get the documents EOL property</summary>
		public const int GetEOLMode = 1101;
		/// <summary>AppCmd - get the documents TabWidth property</summary>
		public const int GetTabWidth = 1102;
		//===============================================================
		// Document state functions...
		//===============================================================
		/// <summary>AppCmd - checks if the document can copy or cut to clipboard</summary>
		public const int CanCopyOrCut = 1200;
		/// <summary>AppCmd - checks if the active document can paste</summary>
		public const int CanPaste = 1201;
		/// <summary>AppCmd - checks if the document can redo</summary>
		public const int CanRedo = 1203;
		/// <summary>AppCmd - checks if the document can undo</summary>
		public const int CanUndo = 1204;
		/// <summary>AppCmd - checks if the document has text</summary>
		public const int CanSelect = 1205;
		//===============================================================
		// Document manipulating functions...
		//===============================================================
		/// <summary>AppCmd - adds/opens a new document</summary>
		public const int AddDoc = 2001;
		/// <summary>AppCmd - closes the document</summary>
		public const int CloseDoc = 2002;
		/// <summary>AppCmd - saves the docment with specified filename</summary>
		public const int SaveDoc = 2003;
		/// <summary>AppCmd - retrurns the documents count</summary>
		public const int DocCount = 2004;
		/// <summary>AppCmd - returns the documents count, that are changed and not saved</summary>
		public const int DocChangedCount = 2005;
		/// <summary>AppCmd - checks if any document is changed</summary>
		public const int IsAnyDocChanged = 2006;
		//===============================================================
		// PlainEditor functions...
		//===============================================================
		/// <summary>AppCmd - Sets the editors focus to the documents editor</summary>
		public const int SetEditorFocus = 2007;
		/// <summary>AppCmd - Invokes document editors Undo operation</summary>
		public const int Undo = 2008;
		/// <summary>AppCmd - Invokes the document editors redo operation</summary>
		public const int Redo = 2009;
		/// <summary>AppCmd - Invokes the document editors Cut operation</summary>
		public const int Cut = 2010;
		/// <summary>AppCmd - Invokes the document editors Copy operation</summary>
		public const int Copy = 2011;
		/// <summary>AppCmd - Invokes the document editors Paste operation</summary>
		public const int Paste = 2012;
		/// <summary>AppCmd - returns the active document index</summary>
		public const int GetActiveDoc = 2013;
		/// <summary>AppCmd - sets the active document index</summary>
		public const int SetActiveDoc = 2014;
		/// <summary>AppCmd - sets the document highlighter by highlighters name</summary>
		public const int SetHighlighter = 2015;
		//-------------------------------------------------------------------
		// Editor Text functions...
		//-------------------------------------------------------------------
		/// <summary>AppCmd - Inserts a XMP-Tag with specified default text (used for parser)</summary>
		public const int InsertTag = 2101;
		/// <summary>AppCmd - gets the full text of the document</summary>
		public const int GetText = 2102;
		/// <summary>AppCmd - sets the full text of the document</summary>
		public const int SetText = 2103;
		/// <summary>AppCmd - gets the selected text of the selection property</summary>
		public const int GetSelText = 2104;
		/// <summary>AppCmd - sets the text at the Sel.Start position</summary>
		public const int SetSelText = 2105;
		/// <summary>AppCmd - gets the selected text or the whole text if no selection exists</summary>
		public const int GetSelOrAllText = 2106;
		/// <summary>AppCmd - sets the text at the Sel.Start position or the whole text if no selection exists</summary>
		public const int SetSelOrAllText = 2107;
		/// <summary>AppCmd - sets the selection to the full lines and returns the full line text</summary>
		public const int SelAndGetFullLines = 2108;
		/// <summary>AppCmd - sets the selection to the full lines or to the document and returns the full line text or the whole document-text</summary>
		public const int SelAndGetFullLinesOrAll = 2109;
		//-------------------------------------------------------------------
		// Selection functions...
		//-------------------------------------------------------------------
		/// <summary>AppCmd - gets the Sel.Start</summary>
		public const int GetSelStart = 2110;
		/// <summary>AppCmd - sets the Sel.Start</summary>
		public const int SetSelStart = 2111;
		/// <summary>AppCmd - gets the Sel.End</summary>
		public const int GetSelEnd = 2112;
		/// <summary>AppCmd - sets the Sel.End</summary>
		public const int SetSelEnd = 2113;
		/// <summary>AppCmd - gets the Sel.Length</summary>
		public const int GetSelLength = 2114;
		/// <summary>AppCmd - sets the Sel.Length</summary>
		public const int SetSelLength = 2115;
		//-------------------------------------------------------------------
		// Current Position functions...
		//-------------------------------------------------------------------
		/// <summary>AppCmd - gets the current position (index)</summary>
		public const int GetCurrentPos = 2116;
		/// <summary>AppCmd - sets the current position (index) by calling ScrollToCaret method and sets the Sel.Start</summary>
		public const int SetCurrentPos = 2117;
		/// <summary>AppCmd - gets the current line (index)</summary>
		public const int GetCurrentLine = 2118;
		//-------------------------------------------------------------------
		// Lines, Column, Length, Index, functions...
		//-------------------------------------------------------------------
		/// <summary>AppCmd - gets the number of lines in the document</summary>
		public const int GetLineCount = 2119;
		/// <summary>AppCmd - gets the index of the first position on the line (negative numbers count from last line)</summary>
		public const int PosFromLine = 2120;
		/// <summary>AppCmd - gets the line (index) from the position (negative numbers count backwards from end of the document)</summary>
		public const int LineFromPos = 2121;
		/// <summary>AppCmd - gets the length of the line (negative numbers count from last line)</summary>
		public const int LineLength = 2122;
		/// <summary>AppCmd - gets the line (index) from position or line number (negative numbers count backwards from end of the document)</summary>
		public const int LineEndPosition = 2123;
		/// <summary>AppCmd - gets the position before the current position and non-space character</summary>
		public const int PositionBefore = 2124;
		/// <summary>AppCmd - gets the position after the current position and non-space character</summary>
		public const int PositionAfter = 2125;
		/// <summary>AppCmd - gets the start position of the word from the position index</summary>
		public const int WordStartPos = 2126;
		/// <summary>AppCmd - gets the end position of the word from the position index</summary>
		public const int WordEndPos = 2127;
		/// <summary>AppCmd - gets the length of the text from the document</summary>
		public const int TextLength = 2128;
		/// <summary>AppCmd - get the word text at position or when selected the selected words</summary>
		public const int GetWordAtPos = 2129;
		/// <summary>AppCmd - deletes the word_at_position or the selected text and returns the deleted text</summary>
		public const int DeleteWordAtPos = 2130;
		//-------------------------------------------------------------------
		// Text manipulation functions...
		//-------------------------------------------------------------------
		/// <summary>AppCmd - appends a text to the end of the document</summary>
		public const int AppendText = 2131;
		/// <summary>AppCmd - Delete the specified text, if found</summary>
		public const int DeleteText = 2132;
		/// <summary>AppCmd - Inserts a text at the current cursor position</summary>
		public const int InsertText = 2133;
		/// <summary>AppCmd - Inserts a text at the specified position</summary>
		public const int InsertTextAtPos = 2134;
		/// <summary>AppCmd - Returns the position in the document for the specified line and column</summary>
		public const int PosFromLineAndColumn = 2135;
		//-------------------------------------------------------------------
		// Scrolling and automatic scrolling..
		//-------------------------------------------------------------------
		/// <summary>AppCmd - Make the PlainTextBox control scroll until the position of the caret will be visible</summary>
		public const int ScrollToCaret = 2136;
		//===============================================================
		// Styles...
		//===============================================================
		/// <summary>AppCmd - gets the styled text of the document</summary>
		public const int GetStyledText = 1301;
		/// <summary>AppCmd - gets the styled text of the selection</summary>
		public const int GetStyledSelection = 1302;
		/// <summary>AppCmd - gets the font name of a style</summary>
		public const int StyleGetFontName = 1303;
		/// <summary>AppCmd - gets the font size of a style</summary>
		public const int StyleGetFontSize = 1304;
		/// <summary>AppCmd - gets the fore color of a style</summary>
		public const int StyleGetFore = 1305;
		/// <summary>AppCmd - gets the back color of a style</summary>
		public const int StyleGetBack = 1306;
		/// <summary>AppCmd - gets the bold flag of a style</summary>
		public const int StyleGetBold = 1307;
		/// <summary>AppCmd - gets the italic flag of a style</summary>
		public const int StyleGetItalic = 1308;
		/// <summary>AppCmd - gets the underline flag of a style</summary>
		public const int StyleGetUnderline = 1309;
		/// <summary>AppCmd - gets the eol-filled flag of a style</summary>
		public const int StyleGetEolFilled = 1310;
		/// <summary>AppCmd - gets the hotspot flag of a style</summary>
		public const int StyleGetHotspot = 1311;
		//===============================================================
		// API Helper functions...
		//===============================================================
		/// <summary>AppCmd - Encodes special HTML chars as &amp;#12345;(number) or &amp;#x1F23;(hex)</summary>
		public const int HtmlSpCharEncode = 3001;
	}

	/// <summary>Plugin Event-callback IDs</summary>
	public static class PlugEvent
	{
		//===============================================================
		// Plugin callback event types...
		//===============================================================
		/// <summary>PluginEvent - Plugin is created by the main-app</summary>
		public const int Initialize = 1001;
		/// <summary>PluginEvent - Plugin will be disposed by the main-app</summary>
		public const int Dispose = 1002;
		/// <summary>PluginEvent - User is invoking Plugin-settings</summary>
		public const int Configure = 1003;
		/// <summary>PluginEvent - Plugin loads the application</summary>
		public const int AppLoaded = 1004;
		/// <summary>PluginEvent - Plugin shown the application</summary>
		public const int AppShown = 1005;
		/// <summary>PluginEvent - Plugin adds a MenuItem to the Plugins menu or a submenu (if multiple PluginItems on the menu)</summary>
		public const int AddMenuItems = 1006;
		/// <summary>PluginEvent - Plugin has captured your MenuItem (the user clicked on it)</summary>
		public const int MenuItemClicked = 1007;
		/// <summary>PluginEvent - Plugins menu is opening (the user just opened it)</summary>
		public const int MenuOpening = 1008;
		/// <summary>PluginEvent - Plugin adds a menu-panel to the sidebar</summary>
		public const int AddSideBarPanel = 1009;
		/// <summary>SidePanelButtonClicked Plugin has captured your PanelButton (the user clicked on it)</summary>
		public const int SideBarButtonClicked = 1010;
	}

	/// <summary>Plugin info values</summary>
	public static class PlugInfo
	{
		/// <summary>PluginInfo - Unique ID of the just created Plugin instance</summary>
		public const int UniqueID = 100;
		/// <summary>PluginInfo - Name of the just created Plugin instance</summary>
		public const int Name = 101;
		/// <summary>PluginInfo - Version of the just created Plugin instance</summary>
		public const int Version = 102;
		/// <summary>PluginInfo - Description of the just created Plugin instance</summary>
		public const int Description = 103;
		/// <summary>PluginInfo - Author of the just created Plugin instance</summary>
		public const int Author = 104;
		/// <summary>PluginInfo - EMail-Address to the Author of the just created Plugin instance</summary>
		public const int EMail = 105;
		/// <summary>PluginInfo - Website URL to the author of the just created Plugin instance</summary>
		public const int Website = 106;
	}

	/// <summary>Plugin Event Results</summary>
	public static class EventResult
	{
		/// <summary>No error was occured</summary>
		public static int OK = 0;

		/// <summary>Event caused an error</summary>
		public static int Error = 1;

		/// <summary>Event can be canceld from main app</summary>
		public static int Cancel = 2;
	}

		/// <summary>
		/// Never needed for the nested constant classes, which are static; creating an instance has
		/// no effect.
		/// </summary>
		public PluginUtils()
	{
	}

}


/// <summary>
/// Thin typed layer over the host's AppCmd call; every method casts the returned object, so a host
/// reply of another type throws InvalidCastException.
/// </summary>
internal class APIWrapper
{
	/// <summary>
	/// The numeric values must match the host's own line-ending codes, since SetDocInfoLineEnding*
	/// pass the value cast to int.
	/// </summary>
	public enum LineEnding : int { Windows = 0, MacIntosh = 1, Unix = 2 }
	/// <summary>
	/// Cast directly from the host's reply, so a code outside 0 to 3 still yields a FileEncoding
	/// value that none of these names covers.
	/// </summary>
	public enum FileEncoding : int {Default=0, UTF8=1, UnicodeLE=2, UnicodeBE=3}
	/// <summary>
	/// The host's style numbers for the default text and the line-number margin.
	/// </summary>
	public enum SciStyle : int { Default = 32, LineNumber = 33 }

	/// <summary>
	/// Set by the Plugin.PlainEditNet setter; every wrapper below dereferences it, so calls made
	/// before the host assigns it throw NullReferenceException.
	/// </summary>
	public static PlainEditNetAPI.IPlainEditNet pubPlainEditNet = null;
	/// <summary>
	/// Assigned during the Initialize event and passed with MenuItemAdd and MenuItemVisible so the
	/// host knows which plug-in owns the item.
	/// </summary>
	public static String pubUniqueTestID = null;

	/// <summary>
	/// One style's attributes, filled by GetStyle with one host call per field.
	/// </summary>
	public class SciStyleByte {
		public String FontName="";
		public Int32 FontSize=0;
		/// <summary>
		/// Stays Color.Empty until GetStyle overwrites it.
		/// </summary>
		public Color ForeColor = new Color();
		public Color BackColor = new Color();
		public Boolean Bold=false;
		public Boolean Italic=false;
		public Boolean Underline=false;
		public Boolean EolFilled=false;
		public Boolean Hotspot=false;
	}

	public static string GetAppPath()
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppPath);
	}

	public static string GetUserDataPath()
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetUserDataPath);
	}

	/// <summary>
	/// iTag is stored in the item's Tag and comes back as oList[0] in MenuItemClicked, so it must
	/// be unique within this plug-in.
	/// </summary>
	public static bool AddMenuItem(string sText, int iTag, int iParent, Image imgIcon)
	{
		ToolStripMenuItem newMenu = new ToolStripMenuItem();
		newMenu.Text = sText;
		newMenu.Tag = iTag;
		// Any negative parent becomes null so the item goes to the main Plugins menu; 0 or more is
		// boxed as a nullable int naming a submenu.
		object objParent = (iParent < 0) ? null : (int?)iParent;
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemAdd, pubUniqueTestID, objParent, newMenu, imgIcon);
	}

	public static bool AddMenuItem(string sText, int iTag, int iParent)
	{
		return AddMenuItem(sText, iTag, iParent, null);
	}
	
	public static FileEncoding GetDocInfoFileEncodingSave(int iDocIndex)
	{
		return (FileEncoding)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileEncodingSave, iDocIndex);
	}

	/// <summary>
	/// Every parameterless overload here passes -1 as the document index and leaves it to the host
	/// to read that value.
	/// </summary>
	public static FileEncoding GetDocInfoFileEncodingSave()
	{
		return GetDocInfoFileEncodingSave(-1);
	}

	public static string GetDocInfoFileTitle(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileTitle, iDocIndex);
	}

	public static string GetDocInfoFileTitle()
	{
		return GetDocInfoFileTitle(-1);
	}

	public static LineEnding GetDocInfoLineEndingSave(int iDocIndex)
	{
		return (LineEnding)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoLineEndingSave, iDocIndex);
	}

	public static LineEnding GetDocInfoLineEndingSave()
	{
		return GetDocInfoLineEndingSave(-1);
	}

	public static bool SetDocInfoLineEndingOrig(LineEnding leLineEndig, int iDocIndex)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetDocInfoLineEndingOrig, (int)leLineEndig, iDocIndex);
	}

	public static bool SetDocInfoLineEndingOrig(LineEnding leLineEndig)
	{
		return SetDocInfoLineEndingOrig(leLineEndig, -1);
	}

	public static bool SetDocInfoLineEndingSave(LineEnding leLineEndig, int iDocIndex)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetDocInfoLineEndingSave, (int)leLineEndig, iDocIndex);
	}

	public static bool SetDocInfoLineEndingSave(LineEnding leLineEndig)
	{
		return SetDocInfoLineEndingSave(leLineEndig, -1);
	}

	public static bool AddDoc(string sFileName, string sTitle)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.AddDoc, sFileName, sTitle);
	}

	public static Int32 DocCount()
	{
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.DocCount);
	}
	
	public static bool SetHighlighter(String sHighlighter, int iDocIndex)
	{
		// The host expects the document index before the highlighter name, the reverse of this
		// method's own parameter order.
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetHighlighter, iDocIndex, sHighlighter);
	}

	public static bool SetHighlighter(String sHighlighter)
	{
		return SetHighlighter(sHighlighter, -1);
	}

	public static String GetStyledText(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetStyledText, iDocIndex);
	}

	public static String GetStyledText()
	{
		return GetStyledText(-1);
	}

	public static String GetStyledSelection(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetStyledSelection, iDocIndex);
	}

	public static String GetStyledSelection()
	{
		return GetStyledSelection(-1);
	}

	/// <summary>
	/// Makes nine separate host calls, so the fields are not read as one atomic snapshot if the
	/// style changes in between.
	/// </summary>
	public static SciStyleByte GetStyle(int iStyleNumber, int iDocIndex)
	{
		SciStyleByte rtn = new SciStyleByte();
		rtn.FontName = (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetFontName, iStyleNumber, iDocIndex);
		rtn.FontSize = (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetFontSize, iStyleNumber, iDocIndex);
		rtn.ForeColor = (Color)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetFore, iStyleNumber, iDocIndex);
		rtn.BackColor = (Color)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetBack, iStyleNumber, iDocIndex);
		rtn.Bold = (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetBold, iStyleNumber, iDocIndex);
		rtn.Italic = (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetItalic, iStyleNumber, iDocIndex);
		rtn.Underline = (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetUnderline, iStyleNumber, iDocIndex);
		rtn.EolFilled = (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetEolFilled, iStyleNumber, iDocIndex);
		rtn.Hotspot = (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.StyleGetHotspot, iStyleNumber, iDocIndex);
		return rtn;
	}

	public static SciStyleByte GetStyle(int iStyleNumber)
	{
		return GetStyle(iStyleNumber, -1);
	}

	/// <summary>
	/// Unlike the other wrappers, the document index comes first here.
	/// </summary>
	public static bool SetText(int iDocIndex, string sText)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetText, iDocIndex, sText);
	}

	public static bool SetText(string sText)
	{
		return SetText(-1, sText);
	}

	public static int GetSelLength(int iDocIndex)
	{
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelLength, iDocIndex);
	}

	public static int GetSelLength()
	{
		return GetSelLength(-1);
	}

	public static int GetLineCount(int iDocIndex)
	{
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetLineCount, iDocIndex);
	}

	public static int GetLineCount()
	{
		return GetLineCount(-1);
	}
}
