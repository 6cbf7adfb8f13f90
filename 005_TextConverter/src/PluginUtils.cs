using System;
using System.Windows.Forms;
using System.Xml;

///////////
// Utils
///////////
public class PluginUtils
{
  ///////////
  // plugin events listing
  public static class PlugEvent
  {
    /// <summary>
    /// Event codes the host sends to the plugin. They must match the host's numbers exactly, so
    /// none may be renumbered.
    /// </summary>
    public const int Initialize = 1001;           // called when plugin is initialized
    public const int Dispose = 1002;              // called plugin is unloaded
    public const int Configure = 1003;            // called when configuration menu item is clicked. Used for any GUI you wish your plugin to expose.
    public const int AppLoaded = 1004;            // called after the application is fully loaded including config.
    public const int AppShown  = 1005;            // called after the main form of the app is fully shown. Called only once when the app shows the first time.

    public const int AddMenuItems = 1006;         // called when plugin is about to add its menu items. Each plugin should add items here and keep a reference to the menu item.
    public const int MenuItemClicked = 1007;      // called when the user clicks on a plugin menu item.
    /// <summary>
    /// Lets the plugin update its menu items, for example their Enabled state, just before the menu
    /// shows.
    /// </summary>
    public const int MenuOpening = 1008;          // called when the user hoves the plugin's first menu item (parent item).

    public const int AddSideBarPanel = 1009;      // called when plugin is about to add its SideBar panels. Each plugin should add items here and keep a reference to the panel and the button.
    /// <summary>
    /// The host doesn't say whose button was clicked, so a plugin that ignores this check reacts to
    /// other plugins' buttons.
    /// </summary>
    public const int SideBarButtonClicked = 1010; // called when the user clicks on a sidebar button. Plugin should determine if the button belongs to this plugin.
  }

  ///////////
  // plugin application commands listing
  public static class AppCmd
  {
    // app info
    // function poiter
    public const int GetAppExeFile = 1;           // Get App .exe file name
    public const int GetAppVersion = 2;           // Get App version (PlainEdit.Net) 
    public const int GetAppPath = 3;              // Get App path (PlainEdit.Net)
    public const int GetUserDataPath = 4;         // Get UserData path (PlainEdit.Net)
    public const int GetUserTemplatePath = 5;     // Get UserTemplates path (PlainEdit.Net)
    public const int GetSnippetsPath = 6;         // Get SnippetsPath path (PlainEdit.Net)
    public const int GetHighlightersXmlPath = 7;  // Get Highlighters.xml path (PlainEdit.Net)
    public const int GetContentTemplatePath = 8;  // Get ContentTemplate.txt path (PlainEdit.Net)
    public const int GetDocumentTemplatePath = 9; // Get DocumentTemplate.txt path (PlainEdit.Net)
    public const int GetLanguage = 10;        			// Get Language (En, XX default 'English')
    public const int IsLicPro = 11;								// License code: NET_PRO

    // UI management commands
    // procedure pointer
    public const int MenuItemAdd = 101;				// Add Menu Item into Menu Panel # set OnClick event
    public const int MenuItemEnabled = 102;		// Set/Clear Enabled property state
    public const int MenuItemVisible = 103;		// Set/Clear Visible property state
    public const int SideBarAdd = 201;				// Add SideBar Panel into SideBar
    
    // document header features
    // function pointer
    public const int GetDocInfoFileEncodingOrig = 1001;   // get active document file orig encoding (when load)
    /// <summary>
    /// Used for Bytes conversion, so the byte codes match the file as it will be saved rather than
    /// as it was loaded.
    /// </summary>
    public const int GetDocInfoFileEncodingSave = 1002;   // get active document file encoding (when save)
    public const int GetDocInfoFileName = 1003;           // get file name (full path)
    public const int GetDocInfoFileTitle = 1004;          // get document header text (File name as default)
    public const int GetDocInfoIsBinary = 1005;
    public const int GetDocInfoIsChanged = 1006;          // flag that document changed after save or load
    public const int GetDocInfoIsSaved = 1007;            // flag that document saved
    public const int GetDocInfoIsReadOnly = 1008;
    public const int GetDocInfoLineEndingOrig = 1009;     // get line ending of orig document (when load)
    public const int GetDocInfoLineEndingSave = 1010;     // get line ending of selected document (when save)
    public const int SetDocInfoLineEndingOrig = 1011;     // set line ending of orig document (when load)
    public const int SetDocInfoLineEndingSave = 1012;     // set line ending of selected document (when save)
    public const int GetEOLStr = 1100;              			// Get EOL char value
    public const int GetEOLMode = 1101;           				// Get line ending type
    public const int GetTabWidth = 1102;              		// Get tab width of selected text control

    // document features
    // function pointer
    public const int CanCopyOrCut = 1200;                 // Tests if text for Cut or Copy operaton available
    public const int CanPaste = 1201;											// Tests if text for Paste operation available
    public const int CanRedo = 1203;											// Tests if text for Redo operation available
    public const int CanUndo = 1204;											// Tests if text for Undo operation available
    public const int CanSelect = 1205;                    // Test if Selection is available

    // document control
    // procedure pointer
    public const int AddDoc = 2001;                       // Open new document
    public const int CloseDoc = 2002;                     // Close active document
    public const int SaveDoc = 2003;											// Save active document
    public const int DocCount = 2004;											// document loaded count
    public const int DocChangedCount = 2005;              // count of changed documents
    public const int IsAnyDocChanged = 2006;              // any documents changed
    public const int SetEditorFocus = 2007;           		// Set editor focus

    public const int Undo = 2008;													// Undo changes
    public const int Redo = 2009;													// Redo changes
    public const int Cut = 2010;                          // Cut selection into clipboard
    public const int Copy = 2011;                     		// Copy selection into clipboard
    public const int Paste = 2012;                        // Paste from clipboard at place of cursor
    
    // function pointer
    public const int GetActiveDoc = 2013;
    public const int SetActiveDoc = 2014;
    
    /// <summary>Set text Highlight type : None (disable), SourceCode, Xml or Html
    /// </summary>
    public const int SetHighlighter = 2015;    						// Let plugin set highlighter (disable, code, xml, html)

    // document edit
    // procedure pointer
    public const int InsertTag = 2101;													// insert xml tag at selected text

    // function pointer
    public const int GetText = 2102;                  // Gets all editor text
    public const int SetText = 2103;                  // Sets all editor text
    public const int GetSelText = 2104;     					// Gets selected editor text
    public const int SetSelText = 2105;							 	// Sets selected text - current selection replace
    /// <summary>
    /// The pair that TextToValueString uses. Getting and setting must both use the "selection, else
    /// all" form so the same range is read and replaced.
    /// </summary>
    public const int GetSelOrAllText = 2106;        	// Gets editor selected (if present - else all) text
    public const int SetSelOrAllText = 2107;					// Sets editor selected (if present - else all) text

    public const int SelAndGetFullLines = 2108;
    public const int SelAndGetFullLinesOrAll = 2109;
    public const int GetSelStart = 2110;
    public const int SetSelStart = 2111;
    public const int GetSelEnd = 2112;
    public const int SetSelEnd = 2113;
    public const int GetSelLength = 2114;
    public const int SetSelLength = 2115;
    public const int GetCurrentPos = 2116;
    public const int SetCurrentPos = 2117;

    public const int GetCurrentLine = 2118;
    public const int GetLineCount = 2119;

    public const int PosFromLine = 2120;
    public const int LineFromPos = 2121;
    public const int LineLength = 2122;
    public const int LineEndPosition = 2123;
    public const int PositionBefore = 2124;
    public const int PositionAfter = 2125;
    public const int WordStartPos = 2126;
    public const int WordEndPos = 2127;

    public const int TextLength = 2128;
    public const int GetWordAtPos = 2129;
    public const int DeleteWordAtPos = 2130;
    public const int AppendText = 2131;

    public const int DeleteText = 2132;
    public const int InsertText = 2133;
    public const int InsertTextAtPos = 2134;
    public const int PosFromLineAndColumn = 2135;
    public const int ScrollToCaret = 2136;
    
    // document style
    public const int GetStyledText = 1301;
    public const int GetStyledSelection = 1302;

    public const int StyleGetFontName = 1303;          // Current font name
    public const int StyleGetFontSize = 1304;          // Current font size
    public const int StyleGetFore = 1305;              // Current font foreground
    public const int StyleGetBack = 1306;              // Current font background
    public const int StyleGetBold = 1307;              // Get current font Bold flag
    public const int StyleGetItalic = 1308;            // Get current font Italic flag
    public const int StyleGetUnderline = 1309;         // Get current font Underline flag
    public const int StyleGetEolFilled = 1310;         // Get current font Eol flag
    public const int StyleGetHotspot = 1311;            // Get current font Hotspot flag

    public const int HtmlSpCharEncode = 3001;
  }
    
  ///////////
  // plugin info listing
  public static class PlugInfo
  {
    public const int UniqueID = 100;                  // Unique ID
    public const int Name = 101;                      // Name
    public const int Version = 102;                   // Version
    public const int Description = 103;               // Description
    public const int Author = 104;                    // Author
    public const int EMail = 105;                     // Email
    public const int Website = 106;                   // Website
  }

  ///////////
  // plugin event result listing
  public static class EventResult
  {
    /// <summary>
    /// Unlike the other groups, these are mutable statics rather than const, so any code can
    /// reassign them at run time.
    /// </summary>
    public static int OK = 0;
    public static int Error = 1;
    public static int Cancel = 2;
  }
}
