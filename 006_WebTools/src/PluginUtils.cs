/*
 * Holds the numeric protocol shared with the host application, with nested static classes grouping
 * the codes for plugin events, plugin info properties, event results and host commands. APIWrapper
 * passes one AppCmd code per call to the host's AppCmd entry point, so each number here is exactly
 * what the host receives, and changing one changes which command it gets. Because each group lives
 * in its own class, the same number can mean different things in different classes: 1001 is both
 * PlugEvent.Initialize and AppCmd.GetDocInfoFileEncodingOrig. Within AppCmd, general commands sit
 * below 300, document info, clipboard and styling commands in the 1000s, editing commands in the
 * 2000s and encoding at 3001.
 */
using System;
using System.IO;
using System.Windows.Forms;


using PlainEditNetAPI;

/*
 * ++++++++++++++++++++++++++++++++++++++++++
 * +++ This file is for plugin development +++
 * ++++++++++++++++++++++++++++++++++++++++++
 */
//  ***********************************************************************
//  File: PluginUtils.cs
//
//  Defines and utility functions for plugins
//  ***********************************************************************
public class PluginUtils
{
    //====================================================================================
    public static class PlugEvent
    {
        // Plugin event codes
        public const int Initialize = 1001;
        /// <summary>
        /// Event codes run consecutively from 1001 to 1010 with no gaps, so the next unused event
        /// number is 1011.
        /// </summary>
        public const int Dispose = 1002;
        public const int Configure = 1003;
        public const int AppLoaded = 1004;
        public const int AppShown = 1005;

        /// <summary>
        /// Menu codes follow the start-up codes in the same sequence, and the side bar codes close
        /// it at 1009 and 1010.
        /// </summary>
        public const int AddMenuItems = 1006;
        public const int MenuItemClicked = 1007;
        public const int MenuOpening = 1008;

        public const int AddSideBarPanel = 1009;
        public const int SideBarButtonClicked = 1010;
    }

    //====================================================================================
    public static class PlugInfo
    {
        // Plugin public properties
        public const int UniqueID = 100;
        /// <summary>
        /// Info codes 100 to 106 select plugin properties and share no value with PlugEvent.
        /// </summary>
        public const int Name = 101;
        public const int Version = 102;
        public const int Description = 103;
        public const int Author = 104;
        public const int EMail = 105;
        public const int Website = 106;
    }

    //====================================================================================
    // Return codes for OnPlugEvent()
    public static class EventResult
    {
        /// <summary>
        /// These are static fields rather than constants, so their values are read at run time and
        /// cannot serve as case labels in a switch; OK is zero, the default value of an int.
        /// </summary>
        public static int OK = 0;
        public static int Error = 1;
        public static int Cancel = 2;
    }

    //====================================================================================
    // Plugin application commands available to plugins
    public static class AppCmd
    {
        //-----------------------------------------------------
        // General commands
        public const int GetAppExeFile = 1;
        /// <summary>
        /// APIWrapper wraps GetAppVersion, GetAppPath and GetUserDataPath from this block; the
        /// other general commands here have no wrapper there.
        /// </summary>
        public const int GetAppVersion = 2;
        public const int GetAppPath = 3;
        public const int GetUserDataPath = 4;

        /// <summary>
        /// Codes 5 to 9 ask for further folders and 10 asks for the language, continuing without a
        /// gap from the block above.
        /// </summary>
        public const int GetUserTemplatePath = 5;
        public const int GetSnippetsPath = 6;
        public const int GetHighlightersXmlPath = 7;
        public const int GetContentTemplatePath = 8;
        public const int GetDocumentTemplatePath = 9;
        public const int GetLanguage = 10;

        /// <summary>
        /// Menu commands start at 101; APIWrapper uses only MenuItemAdd, sending plugin id, parent,
        /// item and icon as its arguments.
        /// </summary>
        public const int MenuItemAdd = 101;
        public const int MenuItemEnabled = 102;
        public const int MenuItemVisible = 103;

        /// <summary>
        /// Side bar commands start a separate range at 201.
        /// </summary>
        public const int SideBarAdd = 201;

        //-----------------------------------------------------
        // Doc Info commands
        public const int GetDocInfoFileEncodingOrig = 1001;
        /// <summary>
        /// Document information codes run from 1001 to 1012; the ones APIWrapper wraps are sent
        /// with a document index, such as -1 for GetDocInfoFileName.
        /// </summary>
        public const int GetDocInfoFileEncodingSave = 1002;
        public const int GetDocInfoFileName = 1003;
        public const int GetDocInfoFileTitle = 1004;
        public const int GetDocInfoIsBinary = 1005;
        public const int GetDocInfoIsChanged = 1006;
        public const int GetDocInfoIsSaved = 1007;
        public const int GetDocInfoIsReadOnly = 1008;
        public const int GetDocInfoLineEndingOrig = 1009;
        public const int GetDocInfoLineEndingSave = 1010;
        public const int SetDocInfoLineEndingOrig = 1011;
        public const int SetDocInfoLineEndingSave = 1012;
        /// <summary>
        /// The end-of-line and tab-width queries jump to 1100, apart from the GetDocInfo range.
        /// </summary>
        public const int GetEOLStr = 1100;
        public const int GetEOLMode = 1101;
        public const int GetTabWidth = 1102;

        //-----------------------------------------------------
        // Cut and paste
        public const int CanCopyOrCut = 1200;
        /// <summary>
        /// The value 1202 is not assigned between CanPaste and CanRedo.
        /// </summary>
        public const int CanPaste = 1201;
        // Undo and Redo
        public const int CanRedo = 1203;
        public const int CanUndo = 1204;
        public const int CanSelect = 1205;

        //-----------------------------------------------------
        // Document commands
        public const int AddDoc = 2001;
        public const int CloseDoc = 2002;
        public const int SaveDoc = 2003;
        public const int DocCount = 2004;
        public const int DocChangedCount = 2005;
        public const int IsAnyDocChanged = 2006;
        public const int SetEditorFocus = 2007;

        // Edit commands
        public const int Undo = 2008;
        public const int Redo = 2009;
        public const int Cut = 2010;
        public const int Copy = 2011;
        public const int Paste = 2012;

        /// <summary>
        /// The active-document and highlighter commands continue the same sequence up to 2015.
        /// </summary>
        public const int GetActiveDoc = 2013;
        public const int SetActiveDoc = 2014;
        public const int SetHighlighter = 2015;

        //-----------------------------------------------------

        public const int InsertTag = 2101;
        public const int GetText = 2102;
        public const int SetText = 2103;
        public const int GetSelText = 2104;
        public const int SetSelText = 2105;
        public const int GetSelOrAllText = 2106;
        public const int SetSelOrAllText = 2107;
        public const int SelAndGetFullLines = 2108;
        public const int SelAndGetFullLinesOrAll = 2109;

        /// <summary>
        /// Position and line queries run from 2110 to 2128 in one unbroken sequence.
        /// </summary>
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

        /// <summary>
        /// In APIWrapper, PosFromLineAndColumn is sent with a document index, line and column, and
        /// ScrollToCaret with the index alone.
        /// </summary>
        public const int PosFromLineAndColumn = 2135;
        public const int ScrollToCaret = 2136;

        //-----------------------------------------------------
        // Styling
        public const int GetStyledText = 1301;
        /// <summary>
        /// Styling codes sit in the 1300 range although they are listed after the 2100 range, so
        /// the order in this class does not follow numeric order.
        /// </summary>
        public const int GetStyledSelection = 1302;

        public const int StyleGetFontName = 1303;
        public const int StyleGetFontSize = 1304;
        public const int StyleGetFore = 1305;
        public const int StyleGetBack = 1306;
        public const int StyleGetBold = 1307;
        public const int StyleGetItalic = 1308;
        public const int StyleGetUnderline = 1309;
        public const int StyleGetEolFilled = 1310;
        public const int StyleGetHotspot = 1311;

        /// <summary>
        /// This is the only code in the 3000 range; APIWrapper sends it with the text and a flag
        /// but without a document index.
        /// </summary>
        public const int HtmlSpCharEncode = 3001;
    }
}
