using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace PlainEditNET
{
    public partial class SciEdit
    {
        /// <summary>
        /// The import of the Scintilla functionality. This function is just
        /// called Perform.
        /// </summary>
        /// <param name="directPointer">direct function pointer which is
        /// returned when executing SCI_GETDIRECTPOINTER.</param>
        /// <param name="message">The command that needs to be executed.</param>
        /// <param name="wParam">The first additional paramer.</param>
        /// <param name="lParam">The second additional paramer.</param>
        /// <returns></returns>
        [DllImport("SciLexer.dll", EntryPoint = "Scintilla_DirectFunction")]
        public static extern uint Perform(uint directPointer, uint message, uint wParam, uint lParam);

        /// <summary>
        /// The same call for messages that pass pointers, which keep their full width.
        /// </summary>
        [DllImport("SciLexer.dll", EntryPoint = "Scintilla_DirectFunction")]
        public static extern uint Perform(uint directPointer, uint message, IntPtr wParam, IntPtr lParam);

        #region [SciEdit Class]

        /// <summary>
        /// Undo save process for binary files - this defines that the source
        /// document information should be stored.
        /// </summary>
        public class DocumentInfo
        {
            /// <summary>Title of the file (just the title without
            /// the drive, path or extention).</summary>
            public string FileTitle;
            /// <summary>The complete file path and name.</summary>
            public string FileName;
            /// <summary>True if the file content was changed.</summary>
            public bool IsChanged;
            /// <summary>True if the file is a binary file.</summary>
            public bool IsBinary;
            /// <summary>The file encoding original.</summary>
            public FileEncoding FileEncodingOrig;
            /// <summary>The file encoding save.</summary>
            public FileEncoding FileEncodingSave;
            /// <summary>The byte-order-mask original.</summary>
            public bool ByteOrderMaskOrig = true;
            /// <summary>The byte-order-mask save.</summary>
            public bool ByteOrderMaskSave = true;
            /// <summary>The line ending original.</summary>
            public SciLineEnding LineEndingOrig;
            /// <summary>The line ending save.</summary>
            public SciLineEnding LineEndingSave;
        }

        /// <summary>
        /// Holds the settings of a style.
        /// </summary>
        public class SciStyleByte
        {
            /// <summary>
            /// A snapshot filled by GetStyle. Changing its fields does not touch the editor.
            /// </summary>
            public string FontName;
            public int FontSize;
            public Color ForeColor;
            public Color BackColor;
            public bool Bold;
            public bool Italic;
            public bool Underline;
            public bool EolFilled;
            public bool Hotspot;
        }

        /// <summary>
        /// These are the encodings which are supported by Scintilla.
        /// </summary>
        public enum FileEncoding
        {
            /// <summary>Single byte encoding.</summary>
            Default,
            /// <summary>UTF8 with byte-order-mask.</summary>
            UTF8,
            /// <summary>UTF16-LittleEndian with byte-order-mask.</summary>
            UnicodeLE,
            /// <summary>UTF16-BigEndian with byte-order-mask.</summary>
            UnicodeBE
        }

        /// <summary>
        /// 65001 is the Windows code page number for UTF-8. 0 means one byte per character in the
        /// system code page.
        /// </summary>
        public const int SC_CP_SBCS = 0;
        public const int SC_CP_UTF8 = 65001;

        /// <summary>
        /// Defines the code pages which are used by Scintilla.
        /// </summary>
        public enum SciCodePage
        {
            /// <summary>Single byte content.</summary>
            SingleByte = SC_CP_SBCS,
            /// <summary>UTF 8.</summary>
            UTF8 = SC_CP_UTF8
        }

        /// <summary>
        /// Defines table values.
        /// </summary>
        public struct SciNotifyHeader
        {
            /// <summary>
            /// Must match NMHDR field for field, since WndProc reads WM_NOTIFY data with
            /// Marshal.PtrToStructure.
            /// </summary>
            public IntPtr hwndFrom;
            /* HWND */
            public uint idFrom;
            /* ident */
            public uint code;
            /* Notification code */
        }

        /// <summary>
        /// Defines the page layout.
        /// </summary>
        public struct SciRectangle
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Defines the layout of a char range.
        /// </summary>
        public struct SciCharRange
        {
            /// <summary>
            /// Scintilla byte positions with EndPos exclusive. In SearchInTarget and ReplaceTarget
            /// a negative value means "use the default bound".
            /// </summary>
            public int StartPos;
            public int EndPos;
        }

        /// <summary>
        /// Defines the layout of a text range.
        /// </summary>
        public struct SciTextRange
        {
            /// <summary>
            /// Matches Sci_TextRange: the range followed by a pointer to the receiving buffer.
            /// </summary>
            public SciCharRange CharacterRange;
            public IntPtr Text;
        }

        /// <summary>
        /// RTF holds the documents display text, page layout and display target
        /// information used during formatting and measuring the document.
        /// Important: If rect and rectpage are the same, there is no margin on
        /// the page! 
        /// Use margin left and margin right to define the margin of the page
        /// (depending on the unit for margins).
        /// </summary>
        public struct SciRangeToFormat
        {
            /// <summary>
            /// The field order must match Sci_RangeToFormat: the two device contexts, the drawing
            /// rectangle, the page rectangle, then the range. FormatRange copies the struct
            /// unchanged.
            /// </summary>
            public IntPtr DC;
            /* DC HDC */
            public IntPtr DCTarget;
            /* DC target HDC */
            public SciRectangle Rect;
            /* rectangle we want to draw onto */
            public SciRectangle RectPage;
            /* rectangle we want to consider as "paper" */
            public SciCharRange CharacterRange;
            /* the documents text position to print */
        }

        /// <summary>
        /// The argument structure for the scintilla handler.
        /// </summary>
        public struct SciSCNotification
        {
            /// <summary>
            /// nmhdr is the Scintilla control handle and notification code.
            /// </summary>
            public SciNotifyHeader nmhdr;
            /// <summary>
            /// The fields follow SCNotification in order. Inserting or removing one shifts every
            /// later field when WndProc reads a notification.
            /// </summary>
            public int position;
            public int ch;
            public int modifiers;
            public int modificationType;
            public IntPtr text;
            public int length;
            public int linesAdded;
            public int message;
            public System.IntPtr wParam;
            public System.IntPtr lParam;
            public int line;
            public int foldLevelNow;
            public int foldLevelPrev;
            public int margin;
            public int listType;
            public int x;
            public int y;
        }
        #endregion

        #region [SciEdit Enums]
        /// <summary>
        /// SciEdit define necessary lexers for each language.
        /// This SciEdit class needs no lexer definitions.
        /// </summary>
        public const uint SCLEX_CONTAINER = 0;
        /// <summary>
        /// Lexer ids as Scintilla numbers them. The Lexer setter sends them unchanged.
        /// </summary>
        public const uint SCLEX_NULL = 1;
        private const uint SCLEX_PYTHON = 2;
        private const uint SCLEX_CPP = 3;
        private const uint SCLEX_HTML = 4;
        private const uint SCLEX_XML = 5;
        private const uint SCLEX_PERL = 6;
        private const uint SCLEX_SQL = 7;
        private const uint SCLEX_VB = 8;
        private const uint SCLEX_PROPERTIES = 9;
        private const uint SCLEX_ERRORLIST = 10;
        private const uint SCLEX_MAKEFILE = 11;
        private const uint SCLEX_BATCH = 12;
        private const uint SCLEX_XCODE = 13;
        private const uint SCLEX_LATEX = 14;
        private const uint SCLEX_LUA = 15;
        private const uint SCLEX_DIFF = 16;
        private const uint SCLEX_CONF = 17;
        private const uint SCLEX_PASCAL = 18;
        private const uint SCLEX_AVE = 19;
        private const uint SCLEX_ADA = 20;
        private const uint SCLEX_LISP = 21;
        private const uint SCLEX_RUBY = 22;
        private const uint SCLEX_EIFFEL = 23;
        private const uint SCLEX_EIFFELKW = 24;
        private const uint SCLEX_TCL = 25;
        private const uint SCLEX_NNCRONTAB = 26;
        private const uint SCLEX_BULLANT = 27;
        private const uint SCLEX_VBSCRIPT = 28;
        private const uint SCLEX_BAAN = 31;
        private const uint SCLEX_MATLAB = 32;
        private const uint SCLEX_SCRIPTOL = 33;
        private const uint SCLEX_ASM = 34;
        private const uint SCLEX_CPPNOCASE = 35;
        private const uint SCLEX_FORTRAN = 36;
        private const uint SCLEX_F77 = 37;
        private const uint SCLEX_CSS = 38;
        private const uint SCLEX_POV = 39;
        private const uint SCLEX_LOUT = 40;
        private const uint SCLEX_ESCRIPT = 41;
        private const uint SCLEX_PS = 42;
        private const uint SCLEX_NSIS = 43;
        private const uint SCLEX_MMIXAL = 44;
        private const uint SCLEX_CLW = 45;
        private const uint SCLEX_CLWNOCASE = 46;
        private const uint SCLEX_LOT = 47;
        private const uint SCLEX_YAML = 48;
        private const uint SCLEX_TEX = 49;
        private const uint SCLEX_METAPOST = 50;
        private const uint SCLEX_POWERBASIC = 51;
        private const uint SCLEX_FORTH = 52;
        private const uint SCLEX_ERLANG = 53;
        private const uint SCLEX_OCTAVE = 54;
        private const uint SCLEX_MSSQL = 55;
        private const uint SCLEX_VERILOG = 56;
        private const uint SCLEX_KIX = 57;
        private const uint SCLEX_GUI4CLI = 58;
        private const uint SCLEX_SPECMAN = 59;
        private const uint SCLEX_AU3 = 60;
        private const uint SCLEX_APDL = 61;
        private const uint SCLEX_BASH = 62;
        private const uint SCLEX_ASN1 = 63;
        private const uint SCLEX_VHDL = 64;
        private const uint SCLEX_CAML = 65;
        private const uint SCLEX_BLITZBASIC = 66;
        private const uint SCLEX_PUREBASIC = 67;
        private const uint SCLEX_HASKELL = 68;
        private const uint SCLEX_PHPSCRIPT = 69;
        private const uint SCLEX_TADS3 = 70;
        private const uint SCLEX_REBOL = 71;
        private const uint SCLEX_SMALLTALK = 72;
        private const uint SCLEX_FLAGSHIP = 73;
        private const uint SCLEX_CSOUND = 74;
        private const uint SCLEX_FREEBASIC = 75;
        private const uint SCLEX_INNOSETUP = 76;
        private const uint SCLEX_OPAL = 77;
        private const uint SCLEX_SPICE = 78;
        private const uint SCLEX_D = 79;
        private const uint SCLEX_CMAKE = 80;
        private const uint SCLEX_GAP = 81;
        private const uint SCLEX_PLM = 82;
        private const uint SCLEX_PROGRESS = 83;
        private const uint SCLEX_ABAQUS = 84;
        private const uint SCLEX_ASYMPTOTE = 85;
        private const uint SCLEX_R = 86;
        private const uint SCLEX_AUTOMATIC = 1000;

        /// <summary>
        /// Marker numbers for the code folding.
        /// </summary>
        const int SC_MARKNUM_FOLDEREND = 25;
        /// <summary>
        /// The folder markers take numbers 25 to 31, which leaves 0 to 24 for other markers; this
        /// control uses 0 to 9.
        /// </summary>
        const int SC_MARKNUM_FOLDEROPENMID = 26;
        const int SC_MARKNUM_FOLDERMIDTAIL = 27;
        const int SC_MARKNUM_FOLDERTAIL = 28;
        const int SC_MARKNUM_FOLDERSUB = 29;
        const int SC_MARKNUM_FOLDER = 30;
        const int SC_MARKNUM_FOLDEROPEN = 31;
        /// <summary>
        /// 0xFE000000 sets bits 25 to 31, one per folder marker. Margin 2 uses it as its mask.
        /// </summary>
        const uint SC_MASK_FOLDERS = 0xFE000000;

        /// <summary>
        /// Enums for the code folding.
        /// </summary>
        private const int SC_FOLDACTION_CONTRACT = 0;
        private const int SC_FOLDACTION_EXPAND = 1;
        private const int SC_FOLDACTION_TOGGLE = 2;

        /// <summary>
        /// Transparency range.
        /// </summary>
        private const int SC_ALPHA_TRANSPARENT = 0;
        /// <summary>
        /// 0 is fully transparent and 255 opaque. 256 switches blending off altogether.
        /// </summary>
        private const int SC_ALPHA_OPAQUE = 255;
        private const int SC_ALPHA_NOALPHA = 256;

        /// <summary>
        /// Key codes of the editor.
        /// </summary>
        private const int SCK_DOWN = 300;
        /// <summary>
        /// Key codes for SCI_ASSIGNCMDKEY. Codes below 300 coincide with the ASCII control codes.
        /// </summary>
        private const int SCK_UP = 301;
        private const int SCK_LEFT = 302;
        private const int SCK_RIGHT = 303;
        private const int SCK_HOME = 304;
        private const int SCK_END = 305;
        private const int SCK_PRIOR = 306;
        private const int SCK_NEXT = 307;
        private const int SCK_DELETE = 308;
        private const int SCK_INSERT = 309;
        private const int SCK_ESCAPE = 7;
        private const int SCK_BACK = 8;
        private const int SCK_TAB = 9;
        private const int SCK_RETURN = 13;
        private const int SCK_ADD = 310;
        private const int SCK_SUBTRACT = 311;
        private const int SCK_DIVIDE = 312;
        private const int SCK_WIN = 313;
        private const int SCK_RWIN = 314;
        private const int SCK_MENU = 315;

        /// <summary>
        /// Key modifiers of the editor.
        /// </summary>
        private const int SCMOD_NORM = 0;
        /// <summary>
        /// Modifier bits. SCI_ASSIGNCMDKEY expects them shifted left 16 and combined with the key
        /// code.
        /// </summary>
        private const int SCMOD_SHIFT = 1;
        private const int SCMOD_CTRL = 2;
        private const int SCMOD_ALT = 4;

        /// <summary>
        /// These constants are defining the markers (type - used for all
        /// markers).
        /// </summary>
        const int SC_MARK_CIRCLE = 0;
        /// <summary>
        /// Symbol numbers for the second argument of SCI_MARKERDEFINE.
        /// </summary>
        const int SC_MARK_ROUNDRECT = 1;
        const int SC_MARK_ARROW = 2;
        const int SC_MARK_SMALLRECT = 3;
        const int SC_MARK_SHORTARROW = 4;
        const int SC_MARK_EMPTY = 5;
        const int SC_MARK_ARROWDOWN = 6;
        const int SC_MARK_MINUS = 7;
        const int SC_MARK_PLUS = 8;
        const int SC_MARK_VLINE = 9;
        const int SC_MARK_LCORNER = 10;
        const int SC_MARK_TCORNER = 11;
        const int SC_MARK_BOXPLUS = 12;
        const int SC_MARK_BOXPLUSCONNECTED = 13;
        const int SC_MARK_BOXMINUS = 14;
        const int SC_MARK_BOXMINUSCONNECTED = 15;
        const int SC_MARK_LCORNERCURVE = 16;
        const int SC_MARK_TCORNERCURVE = 17;
        const int SC_MARK_CIRCLEPLUS = 18;
        const int SC_MARK_CIRCLEPLUSCONNECTED = 19;
        const int SC_MARK_CIRCLEMINUS = 20;
        const int SC_MARK_CIRCLEMINUSCONNECTED = 21;
        const int SC_MARK_BACKGROUND = 22;
        const int SC_MARK_DOTDOTDOT = 23;
        const int SC_MARK_ARROWS = 24;
        const int SC_MARK_PIXMAP = 25;
        const int SC_MARK_FULLRECT = 26;
        /// <summary>
        /// Symbol 10000 + c draws character c as the marker, so 10049 draws "1".
        /// </summary>
        const int SC_MARK_CHARACTER = 10000;

        /// <summary>
        /// Search flags.
        /// </summary>
        private const int SCFIND_WHOLEWORD = 2;
        /// <summary>
        /// Flags are separate bits and may be combined. WordStart, RegExp and Posix sit above the
        /// low 16 bits.
        /// </summary>
        private const int SCFIND_MATCHCASE = 4;
        private const int SCFIND_WORDSTART = 0x00100000; // find starting words
        private const int SCFIND_REGEXP = 0x00200000; // regular expression search
        private const int SCFIND_POSIX = 0x00400000; // regular expression using POSIX syntax

        /// <summary>
        /// Search flags which are used by the search functions.
        /// </summary>
        public enum SciSearchFlags
        {
            /// <summary>
            /// None clears all search options.
            /// </summary>
            None = 0,
            WholeWord = SCFIND_WHOLEWORD,
            MatchCase = SCFIND_MATCHCASE,
            WordStart = SCFIND_WORDSTART,
            RegExp = SCFIND_REGEXP,
            Posix = SCFIND_POSIX
        }

        /// <summary>
        /// Actions for folding all lines.
        /// </summary>
        public enum SciFoldAction
        {
            Contract = SC_FOLDACTION_CONTRACT,
            Expand = SC_FOLDACTION_EXPAND,
            Toggle = SC_FOLDACTION_TOGGLE
        }

        private const int SC_IV_NONE = 0;
        private const int SC_IV_REAL = 1;
        private const int SC_IV_LOOKFORWARD = 2;
        private const int SC_IV_LOOKBOTH = 3;

        /// <summary>
        /// Where do indent guides need to be highlighted?
        /// </summary>
        public enum SciIndentGuides
        {
            None = SC_IV_NONE,
            Real = SC_IV_REAL,
            LookForward = SC_IV_LOOKFORWARD,
            LookBoth = SC_IV_LOOKBOTH
        }

        private const int SC_SEL_STREAM = 0;
        private const int SC_SEL_RECTANGLE = 1;
        private const int SC_SEL_LINES = 2;

        /// <summary>
        /// Which selection mode is desired by the user?
        /// </summary>
        public enum SciSelMode
        {
            Stream = SC_SEL_STREAM,
            Rectangle = SC_SEL_RECTANGLE,
            Lines = SC_SEL_LINES
        }

        private const int SC_WRAPVISUALFLAG_NONE = 0;
        private const int SC_WRAPVISUALFLAG_END = 1;
        private const int SC_WRAPVISUALFLAG_START = 2;

        /// <summary>
        /// This enumerator is used to change the appearance of wrapped lines:
        /// maybe display a sign for each wrapped line at the beginning and at
        /// the end of each line (wrap flag).
        /// </summary>
        public enum SciWrapVisualFlag
        {
            None = SC_WRAPVISUALFLAG_NONE,
            End = SC_WRAPVISUALFLAG_END,
            Start = SC_WRAPVISUALFLAG_START
        }

        private const int SC_WRAPVISUALFLAGLOC_DEFAULT = 0;
        private const int SC_WRAPVISUALFLAGLOC_END_BY_TEXT = 1;
        private const int SC_WRAPVISUALFLAGLOC_START_BY_TEXT = 2;

        /// <summary>
        /// This enumerator is used to change the location of the wrap flags
        /// of wrapped lines.
        /// </summary>
        public enum SciWrapVisualFlagLocation
        {
            Default = SC_WRAPVISUALFLAGLOC_DEFAULT,
            EndByText = SC_WRAPVISUALFLAGLOC_END_BY_TEXT,
            StartByText = SC_WRAPVISUALFLAGLOC_START_BY_TEXT
        }

        private const int SC_WRAP_NONE = 0;
        private const int SC_WRAP_WORD = 1;
        private const int SC_WRAP_CHAR = 2;

        /// <summary>
        /// Wrapping modes.
        /// </summary>
        /// <example>
        /// <code>
        ///text_edit.WrapMode = PlainEditNET.SciEdit.SciWrapMode.Word;
        ///</code>
        /// </example>
        public enum SciWrapMode
        {
            None = SC_WRAP_NONE,
            Word = SC_WRAP_WORD,
            Char = SC_WRAP_CHAR
        }

        public const int SCWS_INVISIBLE = 0;
        public const int SCWS_VISIBLEALWAYS = 1;
        public const int SCWS_VISIBLEAFTERINDENT = 2;

        /// <summary>
        /// Display modes for white spaces.
        /// </summary>
        public enum SciWhiteSpace
        {
            None = SCWS_INVISIBLE,
            Allways = SCWS_VISIBLEALWAYS,
            AfterIndent = SCWS_VISIBLEAFTERINDENT
        }

        public const int EDGE_NONE = 0;
        public const int EDGE_LINE = 1;
        public const int EDGE_BACKGROUND = 2;

        /// <summary>
        /// Defines the edge mode of the scintilla editor.
        /// </summary>
        public enum SciEdge
        {
            None = EDGE_NONE,
            Line = EDGE_LINE,
            Background = EDGE_BACKGROUND
        }

        /// <summary>
        /// Predefined style numbers 32 to 39; styles below 32 belong to lexers. StyleClearAll
        /// copies STYLE_DEFAULT to every other style.
        /// </summary>
        private const int STYLE_DEFAULT = 32;
        private const int STYLE_LINENUMBER = 33;
        private const int STYLE_BRACELIGHT = 34;
        private const int STYLE_BRACEBAD = 35;
        private const int STYLE_CONTROLCHAR = 36;
        private const int STYLE_INDENTGUIDE = 37;
        private const int STYLE_CALLTIP = 38;
        private const int STYLE_LASTPREDEFINED = 39;
        private const int STYLE_MAX = 127;

        private const int SC_MARGIN_SYMBOL = 0;
        private const int SC_MARGIN_NUMBER = 1;
        private const int SC_MARGIN_BACK = 2;
        private const int SC_MARGIN_FORE = 3;

        /// <summary>
        /// These values back SciLineEnding. GetEOLStr maps them to "\r\n", "\r" and "\n".
        /// </summary>
        private const int SC_EOL_CRLF = 0;
        private const int SC_EOL_CR = 1;
        private const int SC_EOL_LF = 2;

        /// <summary>
        /// Characters that count as braces for the brace highlighting.
        /// </summary>
        private const string SciAllowedBraces = " ()[]{}<>";

        /// <summary>
        /// -1 restores the normal arrow cursor.
        /// </summary>
        private const int SC_CURSORNORMAL = -1;
        private const int SC_CURSORWAIT = 4;

        /// <summary>
        /// Caret policy bits. SciCaret values may be combined.
        /// </summary>
        private const int CARET_SLOP = 1;
        private const int CARET_STRICT = 4;
        private const int CARET_JUMPS = 16;
        private const int CARET_EVEN = 8;

        /// <summary>
        /// Print modes.
        /// </summary>
        private const int SC_PRINT_NORMAL = 0;
        private const int SC_PRINT_INVERTLIGHT = 1;
        private const int SC_PRINT_BLACKONWHITE = 2;
        private const int SC_PRINT_COLOURONWHITE = 3;
        private const int SC_PRINT_COLOURONWHITEDEFAULTBG = 4;

        /// <summary>
        /// Is called when the content or the display settings of the editor
        /// change.
        /// </summary>
        /// <param name="sender">Parent class.</param>
        public delegate void ChangedHandler(SciEdit sender);

        /// <summary>
        /// When a character is inserted into the text editor.
        /// </summary>
        /// <param name="sender">Parent class.</param>
        /// <param name="iChar">The characters that were inserted.</param>
        public delegate void CharAddedHandler(SciEdit sender, int iChar);

        /// <summary>
        /// Key down event handler.
        /// </summary>
        /// <param name="sender">The calling class.</param>
        /// <param name="keys">Holds the code of the key that was pressed, as well
        /// as information about any modifier keys that were pressed at the same time.</param>
        /// <returns>Returns true to cancel processing by the editor host (if any)</returns>
        public delegate bool KeyDownHandler(SciEdit sender, Keys keys);

        /// <summary>
        /// Key down event with character code.
        /// </summary>
        /// <param name="sender">The calling class.</param>
        /// <param name="charcode">The character code.</param>
        /// <returns>Returns true to cancel processing by the editor host (if any)</returns>
        public delegate bool KeyCharHandler(SciEdit sender, int charcode);

        /// <summary>
        /// Is called in case of a new text position.
        /// </summary>
        /// <param name="sender">The parent class.</param>
        public delegate void UpdateUIHandler(SciEdit sender);

        /// <summary>
        /// A text is inserted.
        /// </summary>
        /// <param name="sender">The parent class.</param>
        /// <param name="iPosition">0-based character position the text starts.</param>
        /// <param name="iLength">Length of text added in bytes.</param>
        public delegate void TextInsertedHandler(SciEdit sender, int iPosition, int iLength, int iLinesAdded);

        /// <summary>
        /// Text is deleted.
        /// </summary>
        /// <param name="sender">The parent class.</param>
        /// <param name="iPosition">0-based character position the text starts.</param>
        /// <param name="iLength">Length of text added in bytes.</param>
        public delegate void TextDeletedHandler(SciEdit sender, int iPosition, int iLength, int iLinesAdded);

        /// <summary>
        /// Notification codes of the editor.
        /// </summary>
        public enum SciEvent
        {
            /// <summary>
            /// The SCN_* codes WndProc compares with nmhdr.code. Code 2012 has no entry here.
            /// </summary>
            styleneeded = 2000,
            charadded = 2001,
            savepointreached = 2002,
            savepointleft = 2003,
            modifyattemptro = 2004,
            key = 2005,
            doubleclick = 2006,
            updateui = 2007,
            modified = 2008,
            macrorecord = 2009,
            marginclick = 2010,
            needshown = 2011,
            painted = 2013,
            userlistselection = 2014,
            uridropped = 2015,
            dwellstart = 2016,
            dwellend = 2017,
            zoom = 2018,
            hotspotclick = 2019,
            hotspotdoubleclick = 2020,
            calltipclick = 2021
        }

        /// <summary>
        /// Modification flags of the modified notification.
        /// </summary>
        public enum SciModificationFlags
        {
            /// <summary>
            /// Bits of modificationType, and several may be set at once: 0x11 is inserttext
            /// together with user.
            /// </summary>
            inserttext = 1,
            deletetext = 2,
            changestyle = 4,
            changefold = 8,
            user = 16,
            undo = 32,
            redo = 64,
            stepinundoredo = 256,
            changemarker = 512,
            beforeinsert = 1024,
            beforedelete = 2048
        }

        /// <summary>
        /// Alpha valus.
        /// </summary>
        public enum SciAlpha
        {
            Transparet = SC_ALPHA_TRANSPARENT,
            Opaque = SC_ALPHA_OPAQUE,
            NoAlpha = SC_ALPHA_NOALPHA
        }

        /// <summary>
        /// Enum to access the different edit fields in the editor scintilla.
        /// </summary>
        public enum SciMargin
        {
            /// <summary>
            /// Margin numbers as Scintilla counts them, and the index into privMarginWidth and
            /// privMarginVisible. WndProc checks for margin 2 on fold clicks.
            /// </summary>
            LineNumber = 0,
            Bookmark = 1,
            CodeFolding = 2,
            NotUsed = 3
        }

        /// <summary>
        /// Enum to display different edit fields in the editor scintilla.
        /// </summary>
        public enum SciMarginType
        {
            Symbol = SC_MARGIN_SYMBOL,
            Number = SC_MARGIN_NUMBER,
            Back = SC_MARGIN_BACK,
            Fore = SC_MARGIN_FORE
        }

        /// <summary>
        /// Enum to access the different SciStyleByte categories.
        /// </summary>
        public enum SciStyle
        {
            /// <summary>Default text block style (standard = present
            /// style).</summary>
            Standard = 0,
            /// <summary>Default text block style (enumerated style is
            /// different to Standard).</summary>
            Default = STYLE_DEFAULT,
            /// <summary>Style for left text ruler.</summary>
            LineNumber = STYLE_LINENUMBER,
            /// <summary>Style for highlight found brace.</summary>
            BraceLight = STYLE_BRACELIGHT,
            /// <summary>Style highlight bad brace.</summary>
            BraceBad = STYLE_BRACEBAD,
            /// <summary>Style to be used for end of line chars.</summary>
            ControlChar = STYLE_CONTROLCHAR,
            /// <summary>Indentation guides.</summary>
            IndentGuide = STYLE_INDENTGUIDE,
            /// <summary>Style for CallTips.</summary>
            CallTip = STYLE_CALLTIP,
            LastPredefined = STYLE_LASTPREDEFINED,
            /// <summary>
            /// The entries from 256 up lie outside Scintilla's style numbers. SetHighlighter turns
            /// them into colours for the caret, selection, whitespace, edge and markers instead of
            /// sending them as styles.
            /// </summary>
            Max = STYLE_MAX,
            /// <summary>Colors for the internal caret.</summary>
            InternalCaret = 256,
            /// <summary>Colors for the internal selection.</summary>
            InternalSelection = 257,
            /// <summary>Colors for the internal white spaces.</summary>
            InternalWhiteSpace = 258,
            /// <summary>color for internal edge color</summary>
            InternalEdgeColor = 259,
            /// <summary>Colors for the internal markers.</summary>
            InternalMarker0 = 260,
            /// <summary>Colors for the internal markers.</summary>
            InternalMarker1 = 261
        }

        /// <summary>
        /// Line endings conversion.
        /// </summary>
        public enum SciLineEnding
        {
            /// <summary>CR LF</summary>
            Windows = SC_EOL_CRLF,
            /// <summary>CR (Carriage Return)</summary>
            MacIntosh = SC_EOL_CR,
            /// <summary>LF (Line Feed)</summary>
            Unix = SC_EOL_LF
        }

        /// <summary>
        /// Setting the mouse to a short glass or the normal arrow.
        /// </summary>
        public enum SciCursorType
        {
            /// <summary>
            /// Normal is -1; the cast to uint sends 0xFFFFFFFF.
            /// </summary>
            Normal = SC_CURSORNORMAL,
            Wait = SC_CURSORWAIT
        }

        /// <summary>
        /// Print options.
        /// </summary>
        /// <example>
        /// <code>
        ///MyEdit.SetPrintColorMode(SciEdit.SciPrintColorMode.Normal)
        ///</code>
        /// </example>
        public enum SciPrintColorMode
        {
            /// <summary>Using the same color for all parts.</summary>
            Normal = SC_PRINT_NORMAL,
            /// <summary>Inverting the light of the colors.</summary>
            InvertLight = SC_PRINT_INVERTLIGHT,
            /// <summary>Using black for all colors on a white background.</summary>
            BlackOnWhite = SC_PRINT_BLACKONWHITE,
            /// <summary>
            /// Using the same color as is on the screen but output onto a white
            /// paper.
            /// </summary>
            ColorOnWhite = SC_PRINT_COLOURONWHITE,
            /// <summary>
            /// Using the same color as is on the screen but output onto a white
            /// paper and use the normal white color instead of display color.
            /// </summary>
            ColorOnWhiteDefaultBackground = SC_PRINT_COLOURONWHITEDEFAULTBG
        }

        /// <summary>
        /// Caret policies.
        /// </summary>
        public enum SciCaret
        {
            /// <summary>
            /// Values may be combined when passed to XCaretPolicy or YCaretPolicy.
            /// </summary>
            Slop = CARET_SLOP,
            Strict = CARET_STRICT,
            Jumps = CARET_JUMPS,
            Even = CARET_EVEN
        }
        #endregion

        #region [Native methodes]

        /// <summary>
        /// Message numbers must match those of the loaded SciLexer.dll, since the SendEditor
        /// helpers pass them unchanged. Messages from 4000 up belong to the lexer part.
        /// </summary>
        private const uint SCI_START = 2000;
        private const uint SCI_ADDTEXT = 2001;
        private const uint SCI_INSERTTEXT = 2003;
        private const uint SCI_CLEARALL = 2004;
        private const uint SCI_GETCURRENTPOS = 2008;
        private const uint SCI_REDO = 2011;
        private const uint SCI_SETUNDOCOLLECTION = 2012;
        private const uint SCI_SELECTALL = 2013;
        private const uint SCI_SETSAVEPOINT = 2014;
        private const uint SCI_CANREDO = 2016;
        private const uint SCI_GETUNDOCOLLECTION = 2019;
        private const uint SCI_GETVIEWWS = 2020;
        private const uint SCI_SETVIEWWS = 2021;
        private const uint SCI_GOTOLINE = 2024;
        private const uint SCI_GOTOPOS = 2025;
        private const uint SCI_CONVERTEOLS = 2029;
        private const uint SCI_GETEOLMODE = 2030;
        private const uint SCI_SETEOLMODE = 2031;
        private const uint SCI_SETCODEPAGE = 2037;
        private const uint SCI_BEGINUNDOACTION = 2078;
        private const uint SCI_ENDUNDOACTION = 2079;
        private const uint SCI_SETWHITESPACEFORE = 2084;
        private const uint SCI_SETWHITESPACEBACK = 2085;
        private const uint SCI_GETCOLUMN = 2129;
        private const uint SCI_GETLINEENDPOSITION = 2136;
        private const uint SCI_GETCODEPAGE = 2137;
        private const uint SCI_GETREADONLY = 2140;
        private const uint SCI_SETCURRENTPOS = 2141;
        private const uint SCI_GETFIRSTVISIBLELINE = 2152;
        private const uint SCI_GETLINECOUNT = 2154;
        private const uint SCI_SETMARGINLEFT = 2155;
        private const uint SCI_GETMARGINLEFT = 2156;
        private const uint SCI_SETMARGINRIGHT = 2157;
        private const uint SCI_GETMARGINRIGHT = 2158;
        private const uint SCI_GETMODIFY = 2159;
        private const uint SCI_GETSELTEXT = 2161;
        private const uint SCI_GETTEXTRANGE = 2162;
        private const uint SCI_LINEFROMPOSITION = 2166;
        private const uint SCI_POSITIONFROMLINE = 2167;
        private const uint SCI_SCROLLCARET = 2169;
        private const uint SCI_REPLACESEL = 2170;
        private const uint SCI_SETREADONLY = 2171;
        private const uint SCI_CANPASTE = 2173;
        private const uint SCI_CANUNDO = 2174;
        private const uint SCI_EMPTYUNDOBUFFER = 2175;
        private const uint SCI_UNDO = 2176;
        private const uint SCI_CUT = 2177;
        private const uint SCI_COPY = 2178;
        private const uint SCI_PASTE = 2179;
        private const uint SCI_CLEAR = 2180;
        private const uint SCI_SETTEXT = 2181;
        private const uint SCI_GETTEXT = 2182;
        private const uint SCI_GETTEXTLENGTH = 2183;
        private const uint SCI_GETDIRECTFUNCTION = 2184;
        private const uint SCI_GETDIRECTPOINTER = 2185;
        private const uint SCI_SETOVERTYPE = 2186;
        private const uint SCI_GETOVERTYPE = 2187;
        private const uint SCI_ENSUREVISIBLE = 2232;
        private const uint SCI_SETMARGINTYPEN = 2240;
        private const uint SCI_GETMARGINTYPEN = 2241;
        private const uint SCI_SETMARGINWIDTHN = 2242;
        private const uint SCI_GETMARGINWIDTHN = 2243;
        private const uint SCI_SETMARGINMASKN = 2244;
        private const uint SCI_GETMARGINMASKN = 2245;
        private const uint SCI_SETMARGINSENSITIVEN = 2246;
        private const uint SCI_GETMARGINSENSITIVEN = 2247;
        private const uint SCI_WORDSTARTPOSITION = 2266;
        private const uint SCI_WORDENDPOSITION = 2267;
        private const uint SCI_SETWRAPMODE = 2268;
        private const uint SCI_GETWRAPMODE = 2269;
        private const uint SCI_TEXTWIDTH = 2276;
        private const uint SCI_APPENDTEXT = 2282;
        private const uint SCI_LINELENGTH = 2350;
        private const uint SCI_GETEDGECOLUMN = 2360;
        private const uint SCI_SETEDGECOLUMN = 2361;
        private const uint SCI_GETEDGEMODE = 2362;
        private const uint SCI_SETEDGEMODE = 2363;
        private const uint SCI_GETEDGECOLOUR = 2364;
        private const uint SCI_SETEDGECOLOUR = 2365;
        private const uint SCI_USEPOPUP = 2371;
        private const uint SCI_GETVIEWEOL = 2355;
        private const uint SCI_SETVIEWEOL = 2356;
        private const uint SCI_LINESONSCREEN = 2370;
        private const uint SCI_SETFOCUS = 2380;
        private const uint SCI_SETCURSOR = 2386;
        private const uint SCI_GETCURSOR = 2387;
        private const uint SCI_GRABFOCUS = 2400;
        private const uint SCI_SETSELECTIONMODE = 2422;
        private const uint SCI_GETSELECTIONMODE = 2423;
        private const uint SCI_SETWRAPVISUALFLAGS = 2460;
        private const uint SCI_GETWRAPVISUALFLAGS = 2461;
        private const uint SCI_SETWRAPVISUALFLAGSLOCATION = 2462;
        private const uint SCI_GETWRAPVISUALFLAGSLOCATION = 2463;
        private const uint SCI_SETPROPERTY = 4004;
        private const uint SCI_GETPROPERTY = 4008;
        private const uint SCI_GETPROPERTYEXPANDED = 4009;
        private const uint SCI_GETPROPERTYINT = 4010;
        private const uint SCI_GETSTYLEBITSNEEDED = 4011;
        private const uint SCI_POSITIONBEFORE = 2417;
        private const uint SCI_POSITIONAFTER = 2418;
        private const uint SCI_SETFIRSTVISIBLELINE = 2613;
        private const uint SCI_STYLESETHOTSPOT = 2409;
        private const uint SCI_SETHOTSPOTACTIVEFORE = 2410;
        private const uint SCI_SETHOTSPOTACTIVEBACK = 2411;
        private const uint SCI_SETHOTSPOTACTIVEUNDERLINE = 2412;
        private const uint SCI_SETHOTSPOTSINGLELINE = 2421;
        private const uint SCI_STYLEGETHOTSPOT = 2493;
        private const uint SCI_GETHOTSPOTACTIVEFORE = 2494;
        private const uint SCI_GETHOTSPOTACTIVEBACK = 2495;
        private const uint SCI_GETHOTSPOTACTIVEUNDERLINE = 2496;
        private const uint SCI_GETHOTSPOTSINGLELINE = 2497;
        private const uint SCI_CLEARDOCUMENTSTYLE = 2005;
        private const uint SCI_GETSTYLEDTEXT = 2015;
        private const uint SCI_STYLECLEARALL = 2050;
        private const uint SCI_STYLESETFORE = 2051;
        private const uint SCI_STYLESETBACK = 2052;
        private const uint SCI_STYLESETBOLD = 2053;
        private const uint SCI_STYLESETITALIC = 2054;
        private const uint SCI_STYLESETSIZE = 2055;
        private const uint SCI_STYLESETFONT = 2056;
        private const uint SCI_STYLESETEOLFILLED = 2057;
        private const uint SCI_STYLERESETDEFAULT = 2058;
        private const uint SCI_STYLESETUNDERLINE = 2059;
        private const uint SCI_SETSTYLEBITS = 2090;
        private const uint SCI_GETSTYLEBITS = 2091;
        private const uint SCI_STYLEGETFORE = 2481;
        private const uint SCI_STYLEGETBACK = 2482;
        private const uint SCI_STYLEGETBOLD = 2483;
        private const uint SCI_STYLEGETITALIC = 2484;
        private const uint SCI_STYLEGETSIZE = 2485;
        private const uint SCI_STYLEGETFONT = 2486;
        private const uint SCI_STYLEGETEOLFILLED = 2487;
        private const uint SCI_STYLEGETUNDERLINE = 2488;
        private const uint SCI_LEXER_START = 4000;
        private const uint SCI_SETLEXER = 4001;
        private const uint SCI_GETLEXER = 4002;
        private const uint SCI_COLOURISE = 4003;
        private const uint SCI_SETLEXERLANGUAGE = 4006;
        private const uint SCI_LOADLEXERLIBRARY = 4007;
        private const uint SCI_SETKEYWORDS = 4005;
        private const uint SCI_SETFOLDFLAGS = 2233;
        private const uint SCI_TOGGLEFOLD = 2231;
        private const uint SCI_FOLDALL = 2662;
        private const uint SCI_SETAUTOMATICFOLD = 2663;
        private const uint SCI_GETAUTOMATICFOLD = 2664;
        private const uint SCI_SETCARETWIDTH = 2188;
        private const uint SCI_GETCARETWIDTH = 2189;
        private const uint SCI_GETCARETPERIOD = 2075;
        private const uint SCI_SETCARETPERIOD = 2076;
        private const uint SCI_GETCARETLINEVISIBLE = 2095;
        private const uint SCI_SETCARETLINEVISIBLE = 2096;
        private const uint SCI_GETCARETLINEBACK = 2097;
        private const uint SCI_SETCARETLINEBACK = 2098;
        private const uint SCI_SETCARETLINEBACKALPHA = 2470;
        private const uint SCI_GETCARETLINEBACKALPHA = 2471;
        private const uint SCI_SETCARETFORE = 2069;
        private const uint SCI_GETCARETFORE = 2138;
        private const uint SCI_SETXCARETPOLICY = 2402;
        private const uint SCI_SETYCARETPOLICY = 2403;
        private const uint SCI_SETSCROLLWIDTHTRACKING = 2516;
        private const uint SCI_GETSCROLLWIDTHTRACKING = 2517;
        private const uint SCI_SETSELECTIONSTART = 2142;
        private const uint SCI_GETSELECTIONSTART = 2143;
        private const uint SCI_SETSELECTIONEND = 2144;
        private const uint SCI_GETSELECTIONEND = 2145;
        private const uint SCI_SETSELFORE = 2067;
        private const uint SCI_SETSELBACK = 2068;
        private const uint SCI_GETSELALPHA = 2477;
        private const uint SCI_SETSELALPHA = 2478;
        private const uint SCI_ASSIGNCMDKEY = 2070;
        private const uint SCI_CLEARCMDKEY = 2071;
        private const uint SCI_CLEARALLCMDKEYS = 2072;
        private const uint SCI_MARKERDEFINE = 2040;
        private const uint SCI_MARKERSETFORE = 2041;
        private const uint SCI_MARKERSETBACK = 2042;
        private const uint SCI_MARKERADD = 2043;
        private const uint SCI_MARKERDELETE = 2044;
        private const uint SCI_MARKERDELETEALL = 2045;
        private const uint SCI_MARKERGET = 2046;
        private const uint SCI_MARKERNEXT = 2047;
        private const uint SCI_MARKERPREVIOUS = 2048;
        private const uint SCI_MARKERDEFINEPIXMAP = 2049;
        private const uint SCI_MARKERADDSET = 2466;
        private const uint SCI_MARKERSETALPHA = 2476;
        private const uint SCI_ZOOMIN = 2333;
        private const uint SCI_ZOOMOUT = 2334;
        private const uint SCI_SETZOOM = 2373;
        private const uint SCI_GETZOOM = 2374;
        private const uint SCI_SETTABWIDTH = 2036;
        private const uint SCI_GETTABWIDTH = 2121;
        private const uint SCI_SETINDENT = 2122;
        private const uint SCI_GETINDENT = 2123;
        private const uint SCI_SETUSETABS = 2124;
        private const uint SCI_GETUSETABS = 2125;
        private const uint SCI_SETLINEINDENTATION = 2126;
        private const uint SCI_GETLINEINDENTATION = 2127;
        private const uint SCI_GETLINEINDENTPOSITION = 2128;
        private const uint SCI_SETTABINDENTS = 2260;
        private const uint SCI_GETTABINDENTS = 2261;
        private const uint SCI_SETBACKSPACEUNINDENTS = 2262;
        private const uint SCI_GETBACKSPACEUNINDENTS = 2263;
        private const uint SCI_SETINDENTATIONGUIDES = 2132;
        private const uint SCI_GETINDENTATIONGUIDES = 2133;
        private const uint SCI_SETHIGHLIGHTGUIDE = 2134;
        private const uint SCI_GETHIGHLIGHTGUIDE = 2135;
        private const uint SCI_SETTARGETSTART = 2190;
        private const uint SCI_GETTARGETSTART = 2191;
        private const uint SCI_SETTARGETEND = 2192;
        private const uint SCI_GETTARGETEND = 2193;
        private const uint SCI_REPLACETARGET = 2194;
        private const uint SCI_REPLACETARGETRE = 2195;
        private const uint SCI_SEARCHINTARGET = 2197;
        private const uint SCI_SETSEARCHFLAGS = 2198;
        private const uint SCI_GETSEARCHFLAGS = 2199;
        private const uint SCI_TARGETFROMSELECTION = 2287;

        /// <summary>
        /// Commands for tabs and braces.
        /// </summary>
        public const uint SCI_TAB = 2327;
        /// <summary>
        /// Public so callers can hand them to SendCommand, for example SendCommand(SCI_TAB).
        /// </summary>
        public const uint SCI_BACKTAB = 2328;
        public const uint SCI_BRACEHIGHLIGHT = 2351;
        public const uint SCI_BRACEBADLIGHT = 2352;
        public const uint SCI_BRACEMATCH = 2353;

        /// <summary>
        /// Commands for printing.
        /// </summary>
        private const uint SCI_FORMATRANGE = 2151;
        private const uint SCI_SETPRINTCOLOURMODE = 2148;
        private const uint SCI_GETPRINTCOLOURMODE = 2149;
        #endregion
    }
}
