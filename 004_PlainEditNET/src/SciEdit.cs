using System;
using System.ComponentModel;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace PlainEditNET
{
    /// <summary>
    /// A control class to control the Scintilla editor.
    /// </summary>
    public partial class SciEdit : UserControl
    {
        /// <summary>
        /// Module handle from LoadLibrary, kept so the finalizer can pass it to FreeLibrary.
        /// </summary>
        private IntPtr privSciDLL;
        /// <summary>
        /// Native Scintilla child window. The uint copies are the forms that the 32-bit SendMessage
        /// and Perform signatures take.
        /// </summary>
        private IntPtr privSciHandle;
        private uint privSciHandleUInt32;
        /// <summary>
        /// The direct pointer identifies this editor instance to Scintilla_DirectFunction. Every
        /// SendEditor overload except the string one passes it to Perform.
        /// </summary>
        private IntPtr privDirectPointer;
        private uint privDirectPointerUInt32;

        /// <summary>
        /// Cached because no getter message exists. It is only written by the UsePopupMenu setter,
        /// which also sends SCI_USEPOPUP.
        /// </summary>
        private bool privUsePopupMenu;

        /// <summary>
        /// The last two strings from PtrFromString, pinned until they are replaced.
        /// </summary>
        private GCHandle[] privStringPins = new GCHandle[2];
        private int privStringPin;

        /// <summary>
        /// Line count the line-number margin was last measured for. Once set it is never below 100.
        /// UpdateLineNumbers(false) skips re-measuring while it matches.
        /// </summary>
        private int privOldLineCount;

        /// <summary>
        /// Indexed by SciMargin (0 line numbers, 1 bookmarks, 2 folding, 3 unused). These flags
        /// record what SetMarginVisible last set and are not read back from Scintilla.
        /// </summary>
        private bool[] privMarginVisible = new bool[4] { true, true, false, false };
        /// <summary>
        /// Last non-zero width of each margin, indexed by SciMargin. SetMarginWidth never stores 0,
        /// so a hidden margin comes back at its former width.
        /// </summary>
        private int[] privMarginWidth = new int[4] { 0, 16, 12, 0 };

        /// <summary>
        /// The auto-close and auto-indent flags send nothing to Scintilla. WndProc reads them when
        /// a charadded notification arrives.
        /// </summary>
        private bool privAutoIndent = true;
        private bool privAutoCloseBraces;
        private bool privAutoCloseTags;
        private bool privAutoCloseQuotes;

        /// <summary>
        /// Read on every updateui notification to decide whether braces at the caret are
        /// highlighted.
        /// </summary>
        private bool privAutoBraceHighlight;
        private bool privAutoBadBraceHighlight;

        /// <summary>
        /// -1 means no highlighter from the lexer manager is active.
        /// </summary>
        private int privHighlighterIndex = -1;

        /// <summary>
        /// Drives the folding margin and the "fold" lexer property, which SetHighlighter writes
        /// after all other properties.
        /// </summary>
        private bool privCodeFolding;

        /// <summary>
        /// Null until LexerManager is set. SetHighlighter returns false and changes nothing while
        /// it is null.
        /// </summary>
        private LexerMgr privLexerMgr;

        /// <summary>
        /// Per-document file details. GetEOLStr reads LineEndingSave from here, not the editor's
        /// EOL mode.
        /// </summary>
        public DocumentInfo DocInfo = new DocumentInfo();

        /// <summary>
        /// Creates the native editor and applies the defaults. Order matters: the window must exist
        /// before the direct pointer can be fetched, and every later SendEditor call goes through
        /// that pointer.
        /// </summary>
        public SciEdit()
        {
            try
            {
                // LoadLibrary must come first because it registers the "Scintilla" window class
                // that CreateWindowEx asks for. Reading this.Handle creates the UserControl's own
                // window so it can serve as parent. The child starts at 0 x 0 and only gets a size
                // through SciEdit_Resize.
                this.privSciDLL = WinAPI.LoadLibrary("SciLexer.dll");
                this.privSciHandle = WinAPI.CreateWindowEx(0, "Scintilla", "", WinAPI.WS_CHILD | WinAPI.WS_VISIBLE | WinAPI.WS_CLIPCHILDREN | WinAPI.WS_TABSTOP,
                    0, 0, 0, 0, this.Handle, 0, IntPtr.Zero, null);
                // 32-bit copy for SendEditorSlow, whose SendMessage signature takes a uint handle.
                this.privSciHandleUInt32 = (uint)((int)this.privSciHandle); ;
                // The direct pointer can only be obtained by a window message, so this call must
                // use the slow path. Everything after it goes through Perform.
                this.privDirectPointer = (IntPtr)(long)this.SendEditorSlow(SCI_GETDIRECTPOINTER, 0, 0);
                this.privDirectPointerUInt32 = (uint)((int)this.privDirectPointer);

                // From here on every property setter already uses the direct pointer fetched
                // above.
                this.Text = "";
                this.MarginLeft = 2;
                this.UsePopupMenu = false;
                this.SelectionForeColor = SystemColors.HighlightText;
                this.SelectionBackColor = SystemColors.Highlight;
                this.CaretWidth = 1;
                this.CaretPeriod = 500;
                this.CaretColor = Color.Black;
                // SciAlpha.NoAlpha (256) lies outside the 0 to 255 blend range and switches
                // blending off for the caret line.
                this.CaretLineAlpha = (int)SciAlpha.NoAlpha;
                this.CaretLineColor = Color.LightGoldenrodYellow;
                this.CaretLineVisible = false;

                // Style 0 gets the fallback font. StyleGetFontName returns the same name when a
                // style reports an empty font.
                this.StyleSetFontName((int)SciStyle.Standard, "Courier New");
                this.StyleSetFontSize((int)SciStyle.Standard, 9);
                this.StyleSetEolFilled((int)SciStyle.Standard, true);

                this.Overwrite = false;
                // The CodePage setter re-reads and re-writes the current text. That costs nothing
                // here because the text was just set to empty.
                this.CodePage = SciCodePage.UTF8;

                this.WhiteSpaceForeColor = SystemColors.ControlDarkDark;
                this.ScrollWidthTracking = true;

                this.SendEditor(SCI_MARKERDEFINE, 0, SC_MARK_CIRCLE);
                this.MarkerSetColors(0, SystemColors.ControlDarkDark, Color.Lavender);
                this.MarkerSetAlpha(0, SC_ALPHA_NOALPHA);
                // Markers 1 to 9 each show their own digit, using symbol SC_MARK_CHARACTER + '0' +
                // i. For i = 3 that is 10000 + 48 + 3 = 10051, drawn as "3". SC_MARK_LCORNER
                // serves only as the bound 10.
                for (int i = 1; i < SC_MARK_LCORNER; i++)
                {
                    this.SendEditor(SCI_MARKERDEFINE, (uint)i, (uint)(SC_MARK_CHARACTER + '0' + i));
                    this.MarkerSetColors(i, SystemColors.ControlDarkDark, Color.Lavender);
                    this.MarkerSetAlpha(i, SC_ALPHA_NOALPHA);
                }
                // These widths also go into privMarginWidth, so SetMarginVisible can restore them
                // later.
                this.SetMarginWidth(SciMargin.Bookmark, 16);
                this.SetMarginWidth(SciMargin.CodeFolding, 12);
                // Margin 2 is the folding margin. It is a symbol margin that shows only the folder
                // markers 25 to 31 (SC_MASK_FOLDERS). It is mouse-sensitive, so clicks arrive as
                // marginclick notifications in WndProc.
                this.SendEditor(SCI_SETMARGINTYPEN, (uint)SciMargin.CodeFolding, (uint)SciMarginType.Symbol);
                this.SendEditor(SCI_SETMARGINMASKN, (uint)SciMargin.CodeFolding, SC_MASK_FOLDERS);
                this.SendEditor(SCI_SETMARGINSENSITIVEN, (uint)SciMargin.CodeFolding, 1);
                // A plus marks a collapsed fold header and a minus an expanded one. The other five
                // folder markers are defined as empty, so no connecting lines are drawn.
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDER, SC_MARK_PLUS);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDEROPEN, SC_MARK_MINUS);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDERSUB, SC_MARK_EMPTY);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDERTAIL, SC_MARK_EMPTY);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDEREND, SC_MARK_EMPTY);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDEROPENMID, SC_MARK_EMPTY);
                this.SendEditor(SCI_MARKERDEFINE, SC_MARKNUM_FOLDERMIDTAIL, SC_MARK_EMPTY);
                this.SendEditor(SCI_SETFOLDFLAGS, 16);

                this.SetHighlighter(null);
                // True forces a measurement now. The count is clamped to at least 100, so the
                // margin starts wide enough for three digits.
                this.UpdateLineNumbers(true);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Runs after the native window exists. It attaches the Resize and Enter handlers that
            // size and focus that window.
            this.InitializeComponent();
            this.Refresh();
        }

        ~SciEdit()
        {
            foreach (GCHandle h in this.privStringPins) if (h.IsAllocated) h.Free();
            WinAPI.FreeLibrary(this.privSciDLL);
        }

        /// <summary>
        /// The native child has no layout of its own, so it is stretched to the whole control on
        /// every resize.
        /// </summary>
        private void SciEdit_Resize(object sender, EventArgs e)
        {
            WinAPI.SetWindowPos(this.privSciHandle, 0, 0, 0, (uint)this.Width, (uint)this.Height, 0);
        }

        /// <summary>
        /// Passes keyboard focus on to the native child window, which is what actually receives
        /// keystrokes; that comes last, so the outer control doesn't take the focus back.
        /// </summary>
        private void SciEdit_Enter(object sender, EventArgs e)
        {
            this.Focus();
            this.SetFocus();
        }

        #region [Variables and properties]

        /// <summary>
        /// The handle (meaning the window that receives the commands) is
        /// in UInt32 format.
        /// </summary>
        public UInt32 HandleUInt32
        {
            get
            {
                return this.privSciHandleUInt32;
            }
        }

        /// <summary>
        /// The handle (meaning the window that receives the commands) as
        /// IntPtr.
        /// </summary>
        public IntPtr HandleIntPtr
        {
            get
            {
                return this.privSciHandle;
            }
        }

        /// <summary>
        /// Sets the lexer manager (required for highlighting).
        /// </summary>
        public LexerMgr LexerManager { set { privLexerMgr = value; } }
        #endregion

        #region [Basic functions]

        /// <summary>
        /// Execute a command slow!
        /// </summary>
        /// <param name="message">
        /// The command or message that needs to be executed in the
        /// scintilla script.
        /// </param>
        /// <param name="wParam">Optional package 1.</param>
        /// <param name="lParam">Optional package 2.</param>
        /// <returns>
        /// The result of performing the command can be returned in form of 
        /// several variables and structures.
        /// </returns>
        private uint SendEditorSlow(uint message, uint wParam, uint lParam)
        {
            // Goes through SendMessage and the window's message handling. Any exception is
            // swallowed and reported as 0.
            try
            {
                return WinAPI.SendMessage(this.privSciHandleUInt32, message, wParam, lParam);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Execute a command with a string package.
        /// </summary>
        /// <param name="message">
        /// The command to be executed in the Scintilla script.
        /// </param>
        /// <param name="data">Optional package.</param>
        /// <param name="s">Optional text.</param>
        /// <returns>
        /// The result of performing the command can be returned in the form of 
        /// several variables and structures.
        /// </returns>
        private uint SendEditor(uint message, uint data, string s)
        {
            // This string overload always uses SendMessage with the window handle, not the direct
            // pointer. A failure returns 0, the same as a genuine 0 result.
            try
            {
                return WinAPI.SendMessageStr(this.privSciHandle, message, data, s);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Execute a command with two optional packages.
        /// </summary>
        /// <param name="message">
        /// The command to be executed in the Scintilla script.
        /// </param>
        /// <param name="wParam">Optional package 1.</param>
        /// <param name="lParam">Optional package 2.</param>
        /// <returns>
        /// the result of performing the command can be returned in from of 
        /// several variables and structures.
        /// </returns>
        private uint SendEditor(uint message, uint wParam, uint lParam)
        {
            // Calls straight into Scintilla through Perform. Exceptions are swallowed, so a result
            // of 0 may mean failure as well as a real 0.
            try
            {
                return Perform(this.privDirectPointerUInt32, message, wParam, lParam);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Execute a command whose lParam is a pointer (string, buffer or struct), passed in full
        /// width.
        /// </summary>
        private uint SendEditor(uint message, uint wParam, IntPtr lParam)
        {
            return this.SendEditor(message, (IntPtr)wParam, lParam);
        }

        /// <summary>
        /// Execute a command whose wParam and lParam may both be pointers.
        /// </summary>
        private uint SendEditor(uint message, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                return Perform(this.privDirectPointerUInt32, message, wParam, lParam);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Execute a command with the first optional package.
        /// </summary>
        /// <param name="message">
        /// The command that needs to be executed in the Scintilla script.
        /// </param>
        /// <param name="wParam">Optional package 1.</param>
        /// <returns>
        /// The result of performing the command can be returned in form of 
        /// several variables and structures.
        /// </returns>
        private uint SendEditor(uint message, uint wParam)
        {
            try
            {
                // Same as the three-argument overload with lParam 0.
                return Perform(this.privDirectPointerUInt32, message, wParam, 0);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Execute a command.
        /// </summary>
        /// <param name="message">
        /// The command (SCI_CMD) that needs to be executed in the Scintilla
        /// script.
        /// </param>
        /// <returns>
        /// The result of execution the command can be returned in the form of 
        /// several variables and structures.
        /// </returns>
        private uint SendEditor(uint message)
        {
            try
            {
                // Same as the three-argument overload with wParam and lParam both 0.
                return Perform(this.privDirectPointerUInt32, message, 0, 0);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// A string for C++ needs to be translated in a pointer (the string
        /// pointer and the length is used in the scintilla editor).
        /// </summary>
        /// <param name="sText">The string that needs to be pointed.</param>
        /// <param name="iLength">A variable which contains the length of 
        /// the passed string.</param>
        /// <returns>The pointer to the string sText.</returns>
        private IntPtr PtrFromString(string sText, out uint iLength)
        {
            byte[] btToString;
            // Null and empty strings are replaced by two NUL characters, so there are always bytes to
            // point at.
            if (string.IsNullOrEmpty(sText))
            {
                sText = "\0\0";
            }
            // The bytes follow the editor's current code page: UTF-8 for SciCodePage.UTF8, the
            // system ANSI code page otherwise. CodePage is queried from Scintilla on every call. A NUL
            // ends them for the messages that take no length.
            if (this.CodePage == SciCodePage.UTF8)
            {
                btToString = Encoding.UTF8.GetBytes(sText + "\0");
            }
            else
            {
                btToString = Encoding.Default.GetBytes(sText + "\0");
            }
            // iLength is a byte count without the NUL. For example, "ä" gives 2 under UTF-8 and 1
            // under a single-byte ANSI code page.
            iLength = (uint)btToString.Length - 1;
            // The bytes stay pinned until the next string but one, so both strings of one message
            // (SCI_SETPROPERTY) are still in place when it is sent.
            this.privStringPin ^= 1;
            if (this.privStringPins[this.privStringPin].IsAllocated) this.privStringPins[this.privStringPin].Free();
            this.privStringPins[this.privStringPin] = GCHandle.Alloc(btToString, GCHandleType.Pinned);
            // The placeholder reports length 0, so callers that pass iLength send no characters. A
            // caller passing the literal "\0\0" is treated the same way.
            if ((iLength == 2) && (sText == "\0\0"))
            {
                iLength = 0;
            }
            return this.privStringPins[this.privStringPin].AddrOfPinnedObject();
        }

        /// <summary>
        /// Same conversion without reporting a length, for messages that take no length argument.
        /// </summary>
        private IntPtr PtrFromString(string sText)
        {
            uint iLength;
            return this.PtrFromString(sText, out iLength);
        }

        /// <summary>
        /// A color needs to be converted to RGB.
        /// </summary>
        /// <param name="cl">The color that must be converted.</param>
        /// <returns>The color in RGB.</returns>
        private uint ColorToRGB(Color cl)
        {
            // Packs the colour as a Win32 COLORREF, 0x00BBGGRR, and drops alpha. R = 0x12, G =
            // 0x34, B = 0x56 gives 0x563412. ColorTranslator.FromWin32 in the getters reverses
            // this.
            return (uint)cl.R + (uint)cl.G * 256 + (uint)cl.B * 256 * 256;
        }
        #endregion

        #region [Formatting]

        /// <summary>
        /// We need to insert an indentation from the last line.
        /// </summary>
        private void InsertLastIndent()
        {
            // Called after a newline has been added, so the caret is already on the new line and
            // the line above supplies the indent.
            int iLineFrom = this.LineFromPos(this.CurrentPos) - 1;
            int iPosFrom = (int)this.SendEditor(SCI_POSITIONFROMLINE, (uint)iLineFrom);
            // The indent is the text from line start to the first non-blank character. A previous
            // line "\t  foo" starting at position 40 has indent position 43, so "\t  " is copied.
            int iPosTo = (int)this.SendEditor(SCI_GETLINEINDENTPOSITION, (uint)iLineFrom);
            string sIndent = this.GetTextRange(iPosFrom, iPosTo - iPosFrom);
            if (sIndent.Length > 0)
            {
                // AddText inserts at the caret and moves the caret past the indent, so typing
                // continues after it. An empty indent adds nothing.
                this.AddText(sIndent);
            }
        }
        #endregion

        #region [BOM, UTF8 and Text length]

        /// <summary>
        /// This function returns the absolute string position in Scintilla
        /// for a character in a .Net string.
        /// </summary>
        /// <param name="sText">The .Net string with the UTF8 characters.</param>
        /// <param name="iPos">.Net string index of the character whose absolute
        /// position will be returned in Scintilla.</param>
        /// <returns>The absolute position in the string in Scintilla.</returns>
        public int GetSciTextPos(string sText, int iPos)
        {
            // Under UTF-8, Scintilla positions are byte offsets: for "äb" and iPos 1 this returns
            // 2. With a single-byte code page, positions and string indexes coincide.
            if (this.CodePage == SciCodePage.UTF8)
            {
                return UTF8Encoding.UTF8.GetByteCount(Fnc.StrLeft(sText, iPos));
            }
            return iPos;
        }

        /// <summary>
        /// This function returns the relative string position in .Net for a
        /// character in scintilla.
        /// </summary>
        /// <param name="sText">The .Net string with the UTF8 characters.</param>
        /// <param name="iPos">Scintilla absolute string index of the character, whose
        /// relative position in .Net will be returned.</param>
        /// <returns>The relative position in the string in Scintilla.</returns>
        public int GetDotNetTextPos(string sText, int iPos)
        {
            if (this.CodePage == SciCodePage.UTF8)
            {
                byte[] bBuffer = UTF8Encoding.UTF8.GetBytes(Fnc.StrLeft(sText, iPos));
                string s = UTF8Encoding.UTF8.GetString(bBuffer, 0, iPos);
                return s.Length;
            }
            return iPos;
        }

        /// <summary>
        /// This function returns the length of a string in Scintilla.
        /// </summary>
        /// <param name="sText">The .Net string with the UTF8 characters.</param>
        /// <returns>The length of the string in Scintilla.</returns>
        public int GetSciTextLen(string sText)
        {
            // "äb" gives 3 under UTF-8 and 2 otherwise.
            if (this.CodePage == SciCodePage.UTF8)
            {
                return UTF8Encoding.UTF8.GetByteCount(sText);
            }
            return sText.Length;
        }

        /// <summary>
        /// The method creates a 000, 010, 100 or 1000 edit field, depending on 
        /// the number of lines. This means the width of the margin is always
        /// correct in case of growing text.
        /// </summary>
        /// <param name="bIgnoreLineCount"></param>
        public void UpdateLineNumbers(bool bIgnoreLineCount)
        {
            int iNumLines = this.LineCount;
            // Clamping to 100 means the margin never shrinks below three digits and stays
            // unchanged while a document grows from 1 to 100 lines.
            if (iNumLines < 100) iNumLines = 100;
            // With bIgnoreLineCount false, as on every modification, the margin is re-measured
            // only when the clamped count differs from the last one measured.
            if ((!bIgnoreLineCount) && (iNumLines == this.privOldLineCount))
            {
                return;
            }

            this.privOldLineCount = iNumLines;
            // The width is the pixel width of "_" plus the count in the line-number style, for
            // example "_1500" for 1500 lines; the underscore adds one character of padding. The
            // result depends on font and zoom, which is why the zoom members pass true.
            this.SetMarginWidth(SciMargin.LineNumber, (int)this.SendEditor(SCI_TEXTWIDTH, (uint)STYLE_LINENUMBER,
                "_" + iNumLines.ToString()));
            // A hidden line-number margin keeps the new width but stays hidden.
            this.SetMarginVisible(SciMargin.LineNumber, this.GetMarginVisible(SciMargin.LineNumber));
        }

        /// <summary>
        /// Gets or sets the code page.
        /// </summary>
        public SciCodePage CodePage
        {
            get
            {
                return (SciCodePage)this.SendEditor(SCI_GETCODEPAGE);
            }
            set
            {
                // The text is read before switching, so it is decoded with the old code page. It
                // is then written back and encoded with the new one.
                string sText = this.Text;
                this.SendEditor(SCI_SETCODEPAGE, (uint)value);
                this.Text = sText;
                sText = null;
            }
        }
        #endregion

        #region [Styles]

        /// <summary>
        /// Define the fonts style.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="sFontName">The name of the font.</param>
        public void StyleSetFontName(int iStyleNumber, string sFontName)
        {
            // The font name is converted by PtrFromString in the editor's current code page.
            this.SendEditor(SCI_STYLESETFONT, (uint)iStyleNumber, this.PtrFromString(sFontName));
        }

        /// <summary>
        /// Define the font size.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="iSize">The font size.</param>
        public void StyleSetFontSize(int iStyleNumber, int iSize)
        {
            this.SendEditor(SCI_STYLESETSIZE, (uint)iStyleNumber, (uint)iSize);
        }

        /// <summary>
        /// Set the font forecolor.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="clColor">The font color.</param>
        public void StyleSetFore(int iStyleNumber, Color clColor)
        {
            this.SendEditor(SCI_STYLESETFORE, (uint)iStyleNumber, this.ColorToRGB(clColor));
        }

        /// <summary>
        /// Set the background color.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="clColor">The background color.</param>
        public void StyleSetBack(int iStyleNumber, Color clColor)
        {
            this.SendEditor(SCI_STYLESETBACK, (uint)iStyleNumber, this.ColorToRGB(clColor));
        }

        /// <summary>
        /// Set the Bold.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="bBold">On or off?</param>
        public void StyleSetBold(int iStyleNumber, bool bBold)
        {
            this.SendEditor(SCI_STYLESETBOLD, (uint)iStyleNumber, (uint)(bBold ? 1 : 0));
        }

        /// <summary>
        /// Set the italic.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="bItalic">On or off?</param>
        public void StyleSetItalic(int iStyleNumber, bool bItalic)
        {
            this.SendEditor(SCI_STYLESETITALIC, (uint)iStyleNumber, (uint)(bItalic ? 1 : 0));
        }

        /// <summary>
        /// Set the underline.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="bUnderline">On or off?</param>
        public void StyleSetUnderline(int iStyleNumber, bool bUnderline)
        {
            this.SendEditor(SCI_STYLESETUNDERLINE, (uint)iStyleNumber, (uint)(bUnderline ? 1 : 0));
        }

        /// <summary>
        /// Set the EOL filled.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="bEolFilled">On or off?</param>
        public void StyleSetEolFilled(int iStyleNumber, bool bEolFilled)
        {
            this.SendEditor(SCI_STYLESETEOLFILLED, (uint)iStyleNumber, (uint)(bEolFilled ? 1 : 0));
        }

        /// <summary>
        /// Set the hotspot.
        /// </summary>
        /// <param name="iStyleNumber">The style number.</param>
        /// <param name="bHotspot">On or off?</param>
        public void StyleSetHotspot(int iStyleNumber, bool bHotspot)
        {
            this.SendEditor(SCI_STYLESETHOTSPOT, (uint)iStyleNumber, (uint)(bHotspot ? 1 : 0));
        }

        /// <summary>
        /// Returns the font name for the specific style.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public unsafe string StyleGetFontName(int iStyleNumber)
        {
            // 128-byte window plus one spare byte. SCI_STYLEGETFONT returns the name length, which
            // trims the decoded buffer.
            uint i = 128;
            byte[] btBuffer = new byte[i + 1];
            fixed( byte* b = btBuffer) {
                uint ii = this.SendEditor(SCI_STYLEGETFONT, (uint)iStyleNumber, (IntPtr)b);
                string s = Encoding.UTF8.GetString(btBuffer, 0 , (int)i).Substring(0, (int)ii);
                // This fallback matches the font the constructor gives style 0.
                if ( string.IsNullOrEmpty(s)) s = "Courier New";
                return s;
            }
        }

        /// <summary>
        /// Returns the font size for the specific style.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public int StyleGetFontSize(int iStyleNumber)
        {
            return (int)this.SendEditor(SCI_STYLEGETSIZE, (uint)iStyleNumber);
        }

        /// <summary>
        /// Returns the fore color for the specific style.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public Color StyleGetFore(int iStyleNumber)
        {
            // Scintilla returns a COLORREF, the same layout ColorToRGB writes.
            return ColorTranslator.FromWin32((int)this.SendEditor(SCI_STYLEGETFORE, (uint)iStyleNumber));
        }

        /// <summary>
        /// Returns the back color for the specific style.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public Color StyleGetBack(int iStyleNumber)
        {
            return ColorTranslator.FromWin32((int)this.SendEditor(SCI_STYLEGETBACK, (uint)iStyleNumber));
        }

        /// <summary>
        /// Returns true if the style is bold.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public bool StyleGetBold(int iStyleNumber)
        {
            return (this.SendEditor(SCI_STYLEGETBOLD, (uint)iStyleNumber) != 0);
        }

        /// <summary>
        /// Returns true if the style is italic.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public bool StyleGetItalic(int iStyleNumber)
        {
            return (this.SendEditor(SCI_STYLEGETITALIC, (uint)iStyleNumber) != 0);
        }

        /// <summary>
        /// Returns true if the style is underlined.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public bool StyleGetUnderline(int iStyleNumber)
        {
            return (this.SendEditor(SCI_STYLEGETUNDERLINE, (uint)iStyleNumber) != 0);
        }

        /// <summary>
        /// Returns true if the style is EOL filled.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public bool StyleGetEolFilled(int iStyleNumber)
        {
            return (this.SendEditor(SCI_STYLEGETEOLFILLED, (uint)iStyleNumber) != 0);
        }

        /// <summary>
        /// Returns true if the style is a hotspot.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public bool StyleGetHotspot(int iStyleNumber)
        {
            return (this.SendEditor(SCI_STYLEGETHOTSPOT, (uint)iStyleNumber) != 0);
        }

        /// <summary>
        /// Gets or sets the number of bits a style needs.
        /// </summary>
        /// <returns></returns>
        public int StyleBits
        {
            get
            {
                return (int)this.SendEditor(SCI_GETSTYLEBITS);
            }
            set
            {
                    this.SendEditor(SCI_SETSTYLEBITS, (uint)value);
            }
        }

        /// <summary>
        /// This function returns the needed level of styles.
        /// </summary>
        /// <returns></returns>
        public int StyleBitsNeeded
        {
            get
            {
                // Depends on the active lexer, so it is only meaningful after Lexer has been set.
                // SetHighlighter copies it into StyleBits right after choosing the lexer.
                return (int)this.SendEditor(SCI_GETSTYLEBITSNEEDED);
            }
        }

        /// <summary>
        /// Resets all styles to default.
        /// </summary>
        public void StyleClearAll()
        {
            // Copies the STYLE_DEFAULT (32) settings to every style. SetHighlighter calls this
            // first so that nothing from the previous highlighter remains.
            this.SendEditor(SCI_STYLECLEARALL);
        }

        /// <summary>
        /// Resets the default style to its state at startup.
        /// </summary>
        public void StyleResetDefault()
        {
            this.SendEditor(SCI_STYLERESETDEFAULT);
        }

        /// <summary>
        /// Resets the default style of the whole document.
        /// </summary>
        public void ClearDocumentStyle()
        {
            // Resets the style bytes of the text itself. A Colourise call is needed afterwards to
            // restyle it.
            this.SendEditor(SCI_CLEARDOCUMENTSTYLE);
        }

        /// <summary>
        /// Gets the styles from the editor.
        /// </summary>
        /// <param name="iStyleNumber"></param>
        /// <returns></returns>
        public SciStyleByte GetStyle(int iStyleNumber)
        {
            // Nine separate queries. FontName falls back to "Courier New" when the style reports
            // no font.
            SciStyleByte ss = new SciStyleByte();
            ss.FontName = this.StyleGetFontName(iStyleNumber);
            ss.FontSize = this.StyleGetFontSize(iStyleNumber);
            ss.ForeColor = this.StyleGetFore(iStyleNumber);
            ss.BackColor = this.StyleGetBack(iStyleNumber);
            ss.Bold = this.StyleGetBold(iStyleNumber);
            ss.Italic = this.StyleGetItalic(iStyleNumber);
            ss.Underline = this.StyleGetUnderline(iStyleNumber);
            ss.EolFilled = this.StyleGetEolFilled(iStyleNumber);
            ss.Hotspot = this.StyleGetHotspot(iStyleNumber);
            return ss;
        }
        #endregion

        #region [Braces Highlighting]

        /// <summary>
        /// This function highlights the position of a pair of braces or
        /// walks round the document.
        /// </summary>
        /// <param name="iPos1">Position of the first brace.</param>
        /// <param name="iPos2">Position of the second brace.</param>
        public void BraceHighLight(int iPos1, int iPos2)
        {
            // Passing -1 for both positions removes the highlight, which WndProc does when the
            // caret is not on a brace.
            this.SendEditor(SCI_BRACEHIGHLIGHT, (uint)iPos1, (uint)iPos2);
        }

        /// <summary>
        /// This function highlights the position of a bad brace. That said, it
        /// is a brace without a partner brace.
        /// </summary>
        /// <param name="iPos">Position of the bad brace.</param>
        public void BraceBadLight(int iPos)
        {
            this.SendEditor(SCI_BRACEBADLIGHT, (uint)iPos);
        }

        /// <summary>
        /// This function gets the other position to a brace or -1 of no brace
        /// position could found.
        /// </summary>
        /// <param name="iPos">Position of one brace.</param>
        /// <returns>Position of the counterpart brace or -1.</returns>
        public int BraceMatch(int iPos)
        {
            // A result of -1 arrives as uint 0xFFFFFFFF, and the cast to int restores -1.
            return (int)this.SendEditor(SCI_BRACEMATCH, (uint)iPos);
        }

        /// <summary>
        /// Sets or gets the auto brace highlight.
        /// </summary>
        public bool AutoBraceHighlight
        {
            get
            {
                return this.privAutoBraceHighlight;
            }
            set
            {
                this.privAutoBraceHighlight = value;
            }
        }

        /// <summary>
        /// Sets or gets the auto bad brace highlight.
        /// </summary>
        public bool AutoBadBraceHighlight
        {
            get
            {
                return this.privAutoBadBraceHighlight;
            }
            set
            {
                this.privAutoBadBraceHighlight = value;
            }
        }
        #endregion

        #region [Caret]

        /// <summary>
        /// Sets the caret to this line.
        /// </summary>
        /// <param name="iLine">The line number (the first line is 0).</param>
        /// <returns>The new position or -1 if failed.</returns>
        public int GotoLine(int iLine)
        {
            // Lines are 0-based. The caret moves to the start of the line and the line is scrolled
            // into view.
            return (int)this.SendEditor(SCI_GOTOLINE, (uint)iLine);
        }

        /// <summary>
        /// Sets a new caret position.
        /// </summary>
        /// <param name="iPos">The position of the caret.</param>
        /// <returns>The new position or -1 if failed.</returns>
        public int GotoPos(int iPos)
        {
            return (int)this.SendEditor(SCI_GOTOPOS, (uint)iPos);
        }

        /// <summary>
        /// Sets or gets the caret width.
        /// </summary>
        public int CaretWidth
        {
            get
            {
                return (int)this.SendEditor(SCI_GETCARETWIDTH);
            }
            set
            {
                this.SendEditor(SCI_SETCARETWIDTH, (uint)value);
            }
        }

        /// <summary>
        /// Sets or gets the blink frequency in milliseconds. If it is set to zero,
        /// then the caret will not blink.
        /// </summary>
        public int CaretPeriod
        {
            get
            {
                return (int)this.SendEditor(SCI_GETCARETPERIOD);
            }
            set
            {
                this.SendEditor(SCI_SETCARETPERIOD, (uint)value);
            }
        }

        /// <summary>
        /// Sets or gets if the background of the current line is highlighted.
        /// </summary>
        public bool CaretLineVisible
        {
            get
            {
                return (this.SendEditor(SCI_GETCARETLINEVISIBLE) == 1);
            }
            set
            {
                this.SendEditor(SCI_SETCARETLINEVISIBLE, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// Sets or gets the caret fore color.
        /// </summary>
        public Color CaretColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)this.SendEditor(SCI_GETCARETFORE));
            }

            set
            {
                this.SendEditor(SCI_SETCARETFORE, this.ColorToRGB(value));
            }
        }

        /// <summary>
        /// Sets or gets the color of the background of the current line.
        /// </summary>
        public Color CaretLineColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)this.SendEditor(SCI_GETCARETLINEBACK));
            }

            set
            {
                this.SendEditor(SCI_SETCARETLINEBACK, this.ColorToRGB(value));
            }
        }

        /// <summary>
        /// Sets or gets the transparency of the background color of the current
        /// line.
        /// </summary>
        public int CaretLineAlpha
        {
            get
            {
                return (int)this.SendEditor(SCI_GETCARETLINEBACKALPHA);
            }
            set
            {
                this.SendEditor(SCI_SETCARETLINEBACKALPHA, (uint)value);
            }
        }

        /// <summary>
        /// Defines the horizontal caret policy.
        /// </summary>
        /// <param name="cpPolicy">The caret policy.</param>
        /// <param name="iCaretSlop">The caret slop.</param>
        public void XCaretPolicy(SciCaret cpPolicy, int iCaretSlop)
        {
            // cpPolicy may combine SciCaret flags, for example Slop | Strict = 5. iCaretSlop is
            // measured in pixels here and in lines for YCaretPolicy.
            this.SendEditor(SCI_SETXCARETPOLICY, (uint)cpPolicy, (uint)iCaretSlop);
        }

        /// <summary>
        /// Defines the vertical caret policy.
        /// </summary>
        /// <param name="cpPolicy">The caret policy.</param>
        /// <param name="iCaretSlop">The caret slop.</param>
        public void YCaretPolicy(SciCaret cpPolicy, int iCaretSlop)
        {
            this.SendEditor(SCI_SETYCARETPOLICY, (uint)cpPolicy, (uint)iCaretSlop);
        }

        /// <summary>
        /// Sets or gets if the horizontal scroll width follows the widest line
        /// that was displayed.
        /// </summary>
        public bool ScrollWidthTracking
        {
            get
            {
                return (this.SendEditor(SCI_GETSCROLLWIDTHTRACKING) == 1);
            }
            set
            {
                // The constructor turns this on so the horizontal scroll range grows with the
                // widest line shown.
                this.SendEditor(SCI_SETSCROLLWIDTHTRACKING, value ? (uint)1 : 0);
            }
        }
        #endregion

        #region [Hotspots]

        /// <summary>
        /// Defines the colors and display of active hotspots.
        /// </summary>
        /// <param name="clFore">The fore color which is used.</param>
        /// <param name="bUseFore">True if the fore color is used.</param>
        /// <param name="clBack">The back color which is used.</param>
        /// <param name="bUseBack">True if the back color is used.</param>
        /// <param name="bUnderline">Hotspot should be underlined?</param>
        /// <param name="bSingleLine">Hotspot should be displayed in a single line?</param>
        public void HotspotSetProperties(Color clFore, bool bUseFore, Color clBack,
            bool bUseBack, bool bUnderline, bool bSingleLine)
        {
            // The flag in wParam decides whether the colour in lParam is used. With false the
            // colour is ignored and the style's own colour shows.
            this.SendEditor(SCI_SETHOTSPOTACTIVEFORE, (uint)(bUseFore ? 1 : 0), this.ColorToRGB(clFore));
            this.SendEditor(SCI_SETHOTSPOTACTIVEBACK, (uint)(bUseBack ? 1 : 0), this.ColorToRGB(clBack));
            this.SendEditor(SCI_SETHOTSPOTACTIVEUNDERLINE, (uint)(bUnderline ? 1 : 0));
            this.SendEditor(SCI_SETHOTSPOTSINGLELINE, (uint)(bSingleLine ? 1 : 0));
        }

        /// <summary>
        /// Returns fore color used, if no hotspot style is used.
        /// </summary>
        public Color HotspotForeColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)this.SendEditor(SCI_GETHOTSPOTACTIVEFORE));
            }
        }

        /// <summary>
        /// Returns back color used, if no hotspot style is used.
        /// </summary>
        public Color HotspotBackColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)this.SendEditor(SCI_GETHOTSPOTACTIVEBACK));
            }
        }

        /// <summary>
        /// Sets or gets if hotspot is underlined, if no hotspot style is used.
        /// </summary>
        public bool HotspotUnderline
        {
            get
            {
                return this.SendEditor(SCI_GETHOTSPOTACTIVEUNDERLINE) != 0;
            }
            set
            {
                this.SendEditor(SCI_SETHOTSPOTACTIVEUNDERLINE, (uint)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// Sets or gets if hotspot is display in one line, if no hotspot style
        /// is used.
        /// </summary>
        public bool HotspotSingleLine
        {
            get
            {
                return this.SendEditor(SCI_GETHOTSPOTSINGLELINE) != 0;
            }
            set
            {
                this.SendEditor(SCI_SETHOTSPOTSINGLELINE, (uint)(value ? 1 : 0));
            }
        }
        #endregion

        #region [Text]

        /// <summary>
        /// Adds text at the caret position. The same as InsertText, but the
        /// function needs to work with the unsafe blocks.
        /// </summary>
        /// <param name="sText">The text that needs to be appended.</param>
        public void AddText(string sText)
        {
            // Empty text returns early, so the "\0\0" placeholder never reaches SCI_ADDTEXT.
            // Scintilla inserts iLength bytes at the caret and moves the caret to their end.
            if (string.IsNullOrEmpty(sText)) return;
            uint iLength = 0;
            IntPtr ptrToString = this.PtrFromString(sText, out iLength);
            this.SendEditor(SCI_ADDTEXT, iLength, ptrToString);
        }

        /// <summary>
        /// Appends text to the end of the doc.
        /// </summary>
        /// <param name="sText">The text that needs to be appended.</param>
        public void AppendText(string sText)
        {
            // Adds iLength bytes at the end of the document without moving the caret or the
            // selection.
            if (string.IsNullOrEmpty(sText)) return;
            uint iLength = 0;
            IntPtr ptrToString = this.PtrFromString(sText, out iLength);
            this.SendEditor(SCI_APPENDTEXT, iLength, ptrToString);
        }

        /// <summary>
        /// InsertText inserts a character strings at the caret position, but
        /// the text needs to be defined in unsafe context.
        /// </summary>
        /// <param name="sText">The text that needs to be appended.</param>
        public void InsertText(string sText)
        {
            if (string.IsNullOrEmpty(sText)) return;
            // Position -1 means the caret position. Unlike AddText, the caret does not move, which
            // the auto-close code relies on to leave the caret between a pair.
            int iPos = -1;
            this.SendEditor(SCI_INSERTTEXT, (uint)iPos, this.PtrFromString(sText));
        }

        /// <summary>
        /// InsertText inserts a character strings at the caret position, but
        /// the text needs to be defined in unsafe context.
        /// </summary>
        /// <param name="sText">The text that needs to be appended.</param>
        /// <param name="iPos">The position where the text needs to be inserted.</param>
        public void InsertTextAtPos(string sText, int iPos)
        {
            if (string.IsNullOrEmpty(sText)) return;
            // iPos is a Scintilla byte position. GetSciTextPos converts a .NET string index into
            // one.
            this.SendEditor(SCI_INSERTTEXT, (uint)iPos, this.PtrFromString(sText));
        }

        /// <summary>
        /// Sets or gets the text in the editor. It is the same as the property
        /// Text in class TextBox.
        /// </summary>
        public override unsafe string Text
        {
            get
            {
                // SCI_GETTEXT's length argument includes the terminating NUL, hence textLength + 1
                // for both the buffer and the call. The NUL is dropped when decoding.
                uint textLength = this.SendEditor(SCI_GETTEXTLENGTH);
                byte[] btText = new byte[textLength + 1];

                fixed (byte* pText = btText)
                {
                    this.SendEditor(SCI_GETTEXT, textLength + 1, (IntPtr)pText);
                }
                // Decoding uses the code page current at read time. The CodePage setter depends on
                // this to read the text with the old code page.
                if(this.CodePage == SciCodePage.UTF8)
                    return Encoding.UTF8.GetString(btText, 0, (int)textLength);
                return Encoding.Default.GetString(btText, 0, (int)textLength);
            }
            set
            {
                // Null and "" both become the two-NUL placeholder from PtrFromString.
                this.SendEditor(SCI_SETTEXT, 0, this.PtrFromString(value));
            }
        }

        /// <summary>
        /// This function returns a text string from the document. This text
        /// string is defined with the characters between the first and the
        /// last position.
        /// </summary>
        /// <param name="iPosition">The first position.</param>
        /// <param name="iLength"></param>
        /// <returns>A text string.</returns>
        public unsafe string GetTextRange(int iPosition, int iLength)
        {
            // iPosition and iLength are Scintilla byte positions. The extra byte holds the NUL
            // that Scintilla writes after the range.
            byte[] btBuffer = new byte[iLength + 1];
            fixed (byte* pBuffer = btBuffer)
            {
                SciTextRange rTR;
                rTR = new SciTextRange();
                rTR.CharacterRange.StartPos = iPosition;
                rTR.CharacterRange.EndPos = iPosition + iLength;
                rTR.Text = (IntPtr)pBuffer;

                // SCI_GETTEXTRANGE needs a pointer to a Sci_TextRange, so the struct is copied
                // into unmanaged memory and freed right after the synchronous call. Its Text field
                // points at the pinned buffer that receives the bytes.
                IntPtr ptrRTR = Marshal.AllocHGlobal(Marshal.SizeOf(rTR));
                Marshal.StructureToPtr(rTR, ptrRTR, false);

                this.SendEditor(SCI_GETTEXTRANGE, (uint)(iLength + 1), ptrRTR);
                Marshal.FreeHGlobal(ptrRTR);
            }
            if (this.CodePage == SciCodePage.UTF8)
                return Encoding.UTF8.GetString(btBuffer, 0, iLength);
            return Encoding.Default.GetString(btBuffer, 0, iLength);
        }

        /// <summary>
        /// This function returns a text string from the document. This text
        /// string is defined with the characters between the first and the
        /// last position, but each character is styled.
        /// </summary>
        /// <param name="iPosition">The first position.</param>
        /// <param name="iLength"></param>
        /// <returns>A text string.</returns>
        public unsafe string GetStyledTextRange(int iPosition, int iLength)
        {
            // Styled text uses two bytes per position, the character followed by its style byte,
            // plus two closing NULs. iLength 5 needs 12 bytes, of which 10 are decoded.
            byte[] btBuffer = new byte[iLength * 2 + 2];
            fixed (byte* pBuffer = btBuffer)
            {
                SciTextRange rTR;
                rTR = new SciTextRange();
                rTR.CharacterRange.StartPos = iPosition;
                rTR.CharacterRange.EndPos = iPosition + iLength;
                rTR.Text = (IntPtr)pBuffer;

                IntPtr ptrRTR = Marshal.AllocHGlobal(Marshal.SizeOf(rTR));
                Marshal.StructureToPtr(rTR, ptrRTR, false);

                this.SendEditor(SCI_GETSTYLEDTEXT, (uint)(iLength + 1), ptrRTR);
                Marshal.FreeHGlobal(ptrRTR);
            }
            // The result interleaves character and style bytes. It is decoded with the ANSI code
            // page whatever the editor's code page is.
            return Encoding.Default.GetString(btBuffer, 0, iLength * 2);
        }

        /// <summary>
        /// This function deletes content between to positions.
        /// </summary>
        /// <param name="iStart">The start position where the deletion should begin.</param>
        /// <param name="iEnd">The end position where the deletion should stop.</param>
        /// <returns></returns>
        public bool DeleteText(int iStart, int iEnd)
        {
            // Requires iStart >= 0 and iEnd > iStart, and deletes [iStart, iEnd). Any other input
            // returns false without touching the document.
            if ((iStart > -1) && (iEnd > iStart))
            {
                SciCharRange rCR;
                rCR = new SciCharRange();
                rCR.StartPos = iStart;
                rCR.EndPos = iEnd;
                // Uses the target range shared with SearchInTarget and ReplaceTarget, so any
                // target they left is overwritten. Replacing the target with zero bytes deletes
                // it.
                this.SendEditor(SCI_SETTARGETSTART, (uint)rCR.StartPos);
                this.SendEditor(SCI_SETTARGETEND, (uint)rCR.EndPos);
                // SCI_REPLACETARGET returns the length of the replacement, 0 here, so any
                // non-negative result counts as success.
                return ((int)this.SendEditor(SCI_REPLACETARGET, 0, this.PtrFromString("")) > -1);
            }
            return false;
        }

        /// <summary>
        /// This function returns the start position of a word at a specific
        /// position.
        /// </summary>
        /// <param name="iPos"></param>
        /// <param name="bOnlyWordChars"></param>
        /// <returns></returns>
        public int GetWordStartPos(int iPos, bool bOnlyWordChars)
        {
            // With bOnlyWordChars true the scan runs over word characters. With false it runs over
            // the neighbouring non-word characters instead.
            return (int)this.SendEditor(SCI_WORDSTARTPOSITION, (uint)iPos, bOnlyWordChars ? (uint)1 : 0);
        }

        /// <summary>
        /// This function returns the end position of a word at a specific
        /// position.
        /// </summary>
        /// <param name="iPos"></param>
        /// <param name="bOnlyWordChars"></param>
        /// <returns></returns>
        public int GetWordEndPos(int iPos, bool bOnlyWordChars)
        {
            return (int)this.SendEditor(SCI_WORDENDPOSITION, (uint)iPos, bOnlyWordChars ? (uint)1 : 0);
        }

        /// <summary>
        /// Gets the word at a specific position.
        /// </summary>
        /// <param name="iPos"></param>
        /// <returns></returns>
        public string GetWordAtPos(int iPos)
        {
            int iWordStart = this.GetWordStartPos(iPos, true);
            int iWordEnd = this.GetWordEndPos(iPos, true);
            // Start equals end when iPos is not in or next to a word, and then "" is returned.
            if (iWordStart > -1 && iWordEnd > iWordStart)
            {
                return this.GetTextRange(iWordStart, iWordEnd - iWordStart);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Deletes a word at a specific position.
        /// </summary>
        /// <param name="iPos"></param>
        /// <returns></returns>
        public bool DeleteWordAtPos(int iPos)
        {
            // At a position outside a word, start equals end, so DeleteText returns false and
            // nothing is removed.
            return this.DeleteText(this.GetWordStartPos(iPos, true), this.GetWordEndPos(iPos, true));
        }
        #endregion

        #region [Position]

        /// <summary>
        /// This function gets the absolute number of lines of the document.
        /// </summary>
        public int LineCount
        {
            get
            {
                // An empty document still counts as one line.
                return (int)this.SendEditor(SCI_GETLINECOUNT);
            }
        }

        /// <summary>
        /// Returns the number of lines on the screen.
        /// </summary>
        public int LinesOnScreen
        {
            get
            {
                return (int)this.SendEditor(SCI_LINESONSCREEN);
            }
        }

        /// <summary>
        /// Gets or sets the first visible line of the document.
        /// </summary>
        public int FirstVisibleLine
        {
            get
            {
                return (int)this.SendEditor(SCI_GETFIRSTVISIBLELINE);
            }

            set
            {
                this.SendEditor(SCI_SETFIRSTVISIBLELINE, (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the caret position.
        /// </summary>
        public int CurrentPos
        {
            get
            {
                return (int)this.SendEditor(SCI_GETCURRENTPOS);
            }
            set
            {
                this.SendEditor(SCI_SETCURRENTPOS, (uint)value);
            }
        }

        /// <summary>
        /// Gets the current line of the document.
        /// </summary>
        public int CurrentLine
        {
            get
            {
                // The caret position is read fresh for each call, so this costs two messages.
                return (int)this.SendEditor(SCI_LINEFROMPOSITION, this.SendEditor(SCI_GETCURRENTPOS));
            }
        }

        /// <summary>
        /// Returns position of the last character of a line.
        /// </summary>
        /// <param name="iLine">The line number of the line.</param>
        /// <returns>The position of the last character.</returns>
        public int LineEndPosition(int iLine)
        {
            // The end position excludes the line-end characters, while LineLength includes them.
            return (int)this.SendEditor(SCI_GETLINEENDPOSITION, (uint)iLine);
        }

        /// <summary>
        /// Returns the line number of a specific position.
        /// </summary>
        /// <param name="iPos">The position, which line number is requested.</param>
        /// <returns>The line number of the position.</returns>
        public int LineFromPos(int iPos)
        {
            return (int)this.SendEditor(SCI_LINEFROMPOSITION, (uint)iPos);
        }

        /// <summary>
        /// Returns the position of the first character of a line.
        /// </summary>
        /// <param name="iLine">The line number of the line.</param>
        /// <returns>The position of the first character.</returns>
        public int PosFromLine(int iLine)
        {
            return (int)this.SendEditor(SCI_POSITIONFROMLINE, (uint)iLine);
        }

        /// <summary>
        /// Returns the length of a line.
        /// </summary>
        /// <param name="iLine">The line number of the line, which is
        /// requested.</param>
        /// <returns>The length of the line.</returns>
        public int LineLength(int iLine)
        {
            return (int)this.SendEditor(SCI_LINELENGTH, (uint)iLine);
        }

        /// <summary>
        /// Returns the column which defines the position in the scintilla text
        /// editor. The cursor depends on the char count, the tab length and
        /// the font type which is used (the column is not defined for a
        /// specific code page).
        /// </summary>
        /// <param name="iPos">Position that needed to be converted in a column.</param>
        /// <returns>The column number for a specifix position.</returns>
        public int ColFromPos(int iPos)
        {
            // Tabs expand to the tab width when counting columns.
            return (int)this.SendEditor(SCI_GETCOLUMN, (uint)iPos);
        }

        /// <summary>
        /// Returns the length of the text (the same as string.Length).
        /// </summary>
        /// <returns>The length of the text.</returns>
        public int TextLength()
        {
            // This is a byte count under UTF-8, so it can exceed the Length of the .NET string
            // returned by Text.
            return (int)this.SendEditor(SCI_GETTEXTLENGTH);
        }

        /// <summary>
        /// Returns the position which comes before the given position in a
        /// text. It is not possible for SciAPI to find the last character for
        /// UTF8 strings.
        /// </summary>
        /// <param name="iPos">The number whose successor is desired.</param>
        /// <returns>if the position is 0, 0 is returned else the position of
        /// the character before the position.</returns>
        public int PositionBefore(int iPos)
        {
            // Steps over a whole multi-byte character, so the result can differ from iPos by more
            // than one.
            return (int)this.SendEditor(SCI_POSITIONBEFORE, (uint)iPos);
        }

        /// <summary>
        /// Returns the position which comes after the given position in a
        /// text. It is not possible for SciAPI to find the last character for
        /// UTF8 strings.
        /// </summary>
        /// <param name="iPos">The number whose successor is desired.</param>
        /// <returns>if the position lies behind the last position 0 is returned
        /// else the position of the character before the position.</returns>
        public int PositionAfter(int iPos)
        {
            // Steps over a whole multi-byte character, so the result can differ from iPos by more
            // than one.
            return (int)this.SendEditor(SCI_POSITIONAFTER, (uint)iPos);
        }

        /// <summary>
        /// This function returns the absolute position for a line and a column.
        /// </summary>
        /// <param name="iLine">The line number.</param>
        /// <param name="iColumn">The column number.</param>
        /// <returns>The absolute position of a column and a line number.</returns>
        public int PosFromLineAndColumn(int iLine, int iColumn)
        {
            // Line and column are 1-based here, unlike the 0-based Scintilla calls. Line 3, column
            // 5 starts at line index 2 and then steps four times.
            int iPos = PosFromLine(iLine - 1);
            iColumn--;
            // Each step uses PositionAfter, so a multi-byte character or a tab counts as one
            // column. The cost grows with the column.
            for (int i = 0; i < iColumn; i++)
            {
                iPos = PositionAfter(iPos);
            }
            return iPos;
        }
        #endregion

        #region [Selection]

        /// <summary>
        /// Sets or gets the selection mode.
        /// </summary>
        public SciSelMode SelectionMode
        {
            get
            {
                return (SciSelMode)this.SendEditor(SCI_GETSELECTIONMODE);
            }
            set
            {
                this.SendEditor(SCI_SETSELECTIONMODE, (uint)value);
            }
        }

        /// <summary>
        /// Selects all text of the document.
        /// </summary>
        public void SelectAll()
        {
            this.SendEditor(SCI_SELECTALL);
        }

        /// <summary>
        /// Sets or gets the start position of the selection.
        /// </summary>
        public int SelStart
        {
            get
            {
                return (int)this.SendEditor(SCI_GETSELECTIONSTART);
            }
            set
            {
                this.SendEditor(SCI_SETSELECTIONSTART, (uint)value);
            }
        }

        /// <summary>
        /// Sets or gets the end position of the selection.
        /// </summary>
        public int SelEnd
        {
            get
            {
                return (int)this.SendEditor(SCI_GETSELECTIONEND);
            }
            set
            {
                this.SendEditor(SCI_SETSELECTIONEND, (uint)value);
            }
        }

        /// <summary>
        /// Sets or gets the length of the selection (the number of selected
        /// characters).
        /// </summary>
        public int SelLength
        {
            get
            {
                // A byte count. Scintilla keeps the selection end at or after its start, so this
                // is never negative.
                return (int)(this.SendEditor(SCI_GETSELECTIONEND)
                    - this.SendEditor(SCI_GETSELECTIONSTART));
            }
            set
            {
                // Keeps the start and moves the end.
                this.SelEnd = this.SelStart + value;
            }
        }

        /// <summary>
        /// Sets or gets the selected text of the document.
        /// </summary>
        public unsafe string SelText
        {
            get
            {
                // The buffer is the selection's byte length plus one for the NUL Scintilla writes.
                uint iLength = this.SendEditor(SCI_GETSELECTIONEND) -
                    this.SendEditor(SCI_GETSELECTIONSTART);
                byte[] btBuffer = new byte[iLength + 1];
                fixed (byte* pBuffer = btBuffer)
                {
                    this.SendEditor(SCI_GETSELTEXT, 0, (IntPtr)pBuffer);
                }
                if (this.CodePage == SciCodePage.UTF8)
                    return Encoding.UTF8.GetString(btBuffer, 0, (int)iLength);
                return Encoding.Default.GetString(btBuffer, 0, (int)iLength);
            }
            set
            {
                // Replaces the selection, or inserts at the caret when nothing is selected. Null
                // becomes the empty placeholder.
                this.SendEditor(SCI_REPLACESEL, 0, this.PtrFromString(value));
            }
        }

        /// <summary>
        /// Sets the fore color of the selection.
        /// </summary>
        public Color SelectionForeColor
        {
            set
            {
                // wParam 1 switches the custom colour on. The property is write-only because no
                // matching getter message is used.
                this.SendEditor(SCI_SETSELFORE, 1, this.ColorToRGB(value));
            }
        }

        /// <summary>
        /// Sets the back color of the selection.
        /// </summary>
        public Color SelectionBackColor
        {
            set
            {
                // wParam 1 switches the custom colour on, as for the fore colour.
                this.SendEditor(SCI_SETSELBACK, 1, this.ColorToRGB(value));
            }
        }

        /// <summary>
        /// Sets or gets the transparency of the selection.
        /// </summary>
        public int SelectionAlpha
        {
            get
            {
                return (int)this.SendEditor(SCI_GETSELALPHA);
            }
            set
            {
                // 0 to 255 blends the selection; SciAlpha.NoAlpha (256) draws it without blending.
                this.SendEditor(SCI_SETSELALPHA, (uint)value);
            }
        }
        #endregion

        #region [Editings]

        /// <summary>
        /// Copies the selection into the clipboard in the form of text. The
        /// Copy has the same purpose like the Copy function of RichTextBox.
        /// </summary>
        public void Copy()
        {
            this.SendEditor(SCI_COPY);
        }

        /// <summary>
        /// Cuts the selection into the clipboard in the form of text. The
        /// Cut has the same purpose like the Copy function of RichTextBox.
        /// </summary>
        public void Cut()
        {
            this.SendEditor(SCI_CUT);
        }

        /// <summary>
        /// Returns true if something is selected that can be copied or cut.
        /// </summary>
        public bool CanCopyOrCut
        {
            get
            {
                return this.SelLength > 0;
            }
        }

        /// <summary>
        /// Pastes the text from the clipboard into the text editor. The
        /// Paste has the same purpose like the Paste function of RichTextBox.
        /// </summary>
        public void Paste()
        {
            this.SendEditor(SCI_PASTE);
        }

        /// <summary>
        /// Returns true if the text in the clipboard can be pasted into the
        /// text editor, else false.
        /// </summary>
        public bool CanPaste
        {
            get
            {
                return (this.SendEditor(SCI_CANPASTE) == 1);
            }
        }

        /// <summary>
        /// Sets or gets the read only property of the text editor, if true
        /// the content of the text editor can not be changed by the end user
        /// (the text editor content can only be changed programmatically).
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return (this.SendEditor(SCI_GETREADONLY) != 0);
            }
            set
            {
                this.SendEditor(SCI_SETREADONLY, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// Undoes the last command in the document.
        /// </summary>
        public void Undo()
        {
            this.SendEditor(SCI_UNDO);
        }

        /// <summary>
        /// Returns true if there are actions that can be undone.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                return (this.SendEditor(SCI_CANUNDO) == 1);
            }
        }

        /// <summary>
        /// Does recently undone actions.
        /// </summary>
        public void Redo()
        {
            this.SendEditor(SCI_REDO);
        }

        /// <summary>
        /// Returns true if it is possible to redo some changes (the undo
        /// function was called).
        /// </summary>
        public bool CanRedo
        {
            get
            {
                return (this.SendEditor(SCI_CANREDO) == 1);
            }
        }

        /// <summary>
        /// Marks the current state of the document as unmodified.
        /// </summary>
        public void SetSavePoint()
        {
            this.SendEditor(SCI_SETSAVEPOINT);
        }

        /// <summary>
        /// Empties the undo buffer.
        /// </summary>
        public void EmptyUndoBuffer()
        {
            this.SendEditor(SCI_EMPTYUNDOBUFFER);
        }

        /// <summary>
        /// If true, the changes are collected and undo is possible, else the
        /// undo buffer is free and the undo is not able to undo the last
        /// commands.
        /// </summary>
        public bool UndoCollection
        {
            get
            {
                return (this.SendEditor(SCI_GETUNDOCOLLECTION) == 1);
            }
            set
            {
                this.SendEditor(SCI_SETUNDOCOLLECTION, value ? (uint)1 : 0);
                // Switching collection off also discards the undo history, since actions recorded
                // earlier would no longer match a document changed without recording.
                if(!value) this.EmptyUndoBuffer();
            }
        }

        /// <summary>
        /// Allows groups of commands to be treated as one by undo, redo, and
        /// recording and playback of macros.
        /// </summary>
        public void BeginUndoAction()
        {
            // Every BeginUndoAction needs a matching EndUndoAction, and the pairs may nest.
            this.SendEditor(SCI_BEGINUNDOACTION);
        }

        /// <summary>
        /// Allows groups of commands to be treated as one by undo, redo, and
        /// recording and playback of macros.
        /// </summary>
        public void EndUndoAction()
        {
            this.SendEditor(SCI_ENDUNDOACTION);
        }

        /// <summary>
        /// This function can be used to get / set the correct EOL modus, not
        /// the convert function.
        /// </summary>
        /// <returns></returns>
        public SciLineEnding EOLMode
        {
            get
            {
                return (SciLineEnding)this.SendEditor(SCI_GETEOLMODE);
            }
            set
            {
                // Only affects line ends typed from now on. ConvertEOLs rewrites the existing
                // ones.
                this.SendEditor(SCI_SETEOLMODE, (uint)value);
            }
        }

        /// <summary>
        /// Converts all line endings of the document to the given line
        /// ending.
        /// </summary>
        public void ConvertEOLs(SciLineEnding EOLMode)
        {
            this.SendEditor(SCI_CONVERTEOLS, (uint)EOLMode);
        }

        /// <summary>
        /// Shows or hides line endings.
        /// </summary>
        public bool ShowLineEndings
        {
            get
            {
                return (this.SendEditor(SCI_GETVIEWEOL) == 1);
            }
            set
            {
                this.SendEditor(SCI_SETVIEWEOL, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// This function return the currently needed char to set a new line.
        /// </summary>
        /// <returns></returns>
        public string GetEOLStr()
        {
            // Follows DocInfo.LineEndingSave, not EOLMode, so this gives the line end the file
            // will be saved with. Any value other than Mac or Unix yields CRLF.
            if (this.DocInfo.LineEndingSave == SciLineEnding.MacIntosh)
            {
                return "\r";
            }
            else if (this.DocInfo.LineEndingSave == SciLineEnding.Unix)
            {
                return "\n";
            }
            else
            {
                return "\r\n";
            }
        }
        #endregion

        #region [Wrapping]

        /// <summary>
        /// Sets or gets the auto wrap mode of the text editor.
        /// </summary>
        public SciWrapMode WrapMode
        {
            get
            {
                return (SciWrapMode)this.SendEditor(SCI_GETWRAPMODE);
            }
            set
            {
                // Display settings raise ChangedEvent too, so handlers cannot assume the text
                // changed.
                this.SendEditor(SCI_SETWRAPMODE, (uint)value);
                if (this.ChangedEvent != null)
                {
                    this.ChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Sets or gets the wrap flagstyle to help the user see, where the text
        /// seems to be wrapped.
        /// </summary>
        public SciWrapVisualFlag WrapFlagsStyle
        {
            get
            {
                return (SciWrapVisualFlag)this.SendEditor(SCI_GETWRAPVISUALFLAGS);
            }
            set
            {
                this.SendEditor(SCI_SETWRAPVISUALFLAGS, (uint)value);
                if (this.ChangedEvent != null)
                {
                    this.ChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Sets or gets the location of the wrap flagstyle to help the user see,
        /// where the text seems to be wrapped an where the next visible part
        /// is.
        /// </summary>
        public SciWrapVisualFlagLocation WrapFlagsLocation
        {
            get
            {
                return (SciWrapVisualFlagLocation)this.SendEditor(SCI_GETWRAPVISUALFLAGSLOCATION);
            }
            set
            {
                this.SendEditor(SCI_SETWRAPVISUALFLAGSLOCATION, (uint)value);
                if (this.ChangedEvent != null)
                {
                    this.ChangedEvent(this);
                }
            }
        }
        #endregion

        #region [Customizing White Spaces]

        /// <summary>
        /// Sets or gets if whitespaces are displayed.
        /// </summary>
        public bool ShowWhiteSpaces
        {
            get
            {
                // Any non-zero mode, including visible-after-indent, reads as true.
                return (this.SendEditor(SCI_GETVIEWWS) != 0);
            }
            set
            {
                this.SendEditor(SCI_SETVIEWWS, value ? 1 : (uint)0);
            }
        }

        /// <summary>
        /// Set the fore color of the white spaces.
        /// </summary>
        public Color WhiteSpaceForeColor
        {
            set
            {
                // wParam 1 switches the custom whitespace colour on.
                this.SendEditor(SCI_SETWHITESPACEFORE, 1, this.ColorToRGB(value));
            }
        }

        /// <summary>
        /// Set the back color of the white spaces.
        /// </summary>
        public Color WhiteSpaceBackColor
        {
            set
            {
                this.SendEditor(SCI_SETWHITESPACEBACK, 1, this.ColorToRGB(value));
            }
        }
        #endregion

        #region [Customizing Line at Edge]

        /// <summary>
        /// Change the edge mode display.
        /// </summary>
        public SciEdge EdgeMode
        {
            get
            {
                return (SciEdge)this.SendEditor(SCI_GETEDGEMODE);
            }
            set
            {
                this.SendEditor(SCI_SETEDGEMODE, (uint)value);
            }
        }

        /// <summary>
        /// Change the positions of the edge column line.
        /// </summary>
        public int EdgeColumn
        {
            get
            {
                return (int)this.SendEditor(SCI_GETEDGECOLUMN);
            }
            set
            {
                this.SendEditor(SCI_SETEDGECOLUMN, (uint)value);
            }
        }

        /// <summary>
        /// Change the color of the edge column line.
        /// </summary>
        public Color EdgeColor
        {
            get
            {
                return ColorTranslator.FromWin32((int)this.SendEditor(SCI_GETEDGECOLOUR));
            }
            set
            {
                this.SendEditor(SCI_SETEDGECOLOUR, this.ColorToRGB(value));
            }
        }
        #endregion

        #region [Margin Properties]

        /// <summary>
        /// Gets or sets the left text distance to the left margin.
        /// </summary>
        public int MarginLeft
        {
            get
            {
                return (int)this.SendEditor(SCI_GETMARGINLEFT);
            }
            set
            {
                // The margin is the blank pixel gap between the margins and the text; the
                // constructor sets 2. wParam is not used and stays 0.
                this.SendEditor(SCI_SETMARGINLEFT, 0, (uint)value);
            }
        }

        /// <summary>
        /// Gets or sets the right text distance to the right margin.
        /// </summary>
        public int MarginRight
        {
            get
            {
                return (int)this.SendEditor(SCI_GETMARGINRIGHT);
            }
            set
            {
                this.SendEditor(SCI_SETMARGINRIGHT, 0, (uint)value);
            }
        }

        /// <summary>
        /// Returns the width of an edit field. The edit fields could be two up
        /// to three line number margin and bookmark margin.
        /// </summary>
        /// <param name="mMargin">The margin number</param>
        /// <returns>The width of the edit field, where SciMargins.Num defines
        /// the line number, the Bookmark defines the bookmark margin and so
        /// on.</returns>
        public int GetMarginWidth(SciMargin mMargin)
        {
            // Reads the live width, which is 0 for a hidden margin, while privMarginWidth keeps
            // the last visible width.
            return (int)this.SendEditor(SCI_GETMARGINWIDTHN, (uint)mMargin);
        }

        /// <summary>
        /// Sets the width of an edit field. The edit fields could be left to
        /// the text editor content.
        /// </summary>
        /// <param name="mMargin">The margin number.</param>
        /// <param name="iWidth">The width of the edit field, where
        /// SciMargins.Num defines the line number, the Bookmark defines the
        /// bookmark margin and so on.</param>
        public void SetMarginWidth(SciMargin mMargin, int iWidth)
        {
            this.SendEditor(SCI_SETMARGINWIDTHN, (uint)mMargin, (uint)iWidth);
            // A width of 0 is applied to the editor but not stored, so hiding a margin does not
            // lose its width.
            if (iWidth > 0)
            {
                this.privMarginWidth[(int)mMargin] = iWidth;
            }
        }

        /// <summary>
        /// Sets if line numbers are visible.
        /// </summary>
        /// <param name="mMargin">The margin number.</param>
        /// <param name="bVisible"></param>
        public void SetMarginVisible(SciMargin mMargin, bool bVisible)
        {
            if (bVisible)
            {
                // Showing a margin uses the stored width. For the line-number margin that is the
                // width UpdateLineNumbers last measured.
                this.SetMarginWidth(mMargin, this.privMarginWidth[(int)mMargin]);
            }
            else
            {
                this.SetMarginWidth(mMargin, 0);
            }
            // Recorded after the width change. GetMarginVisible only reads this flag.
            this.privMarginVisible[(int)mMargin] = bVisible;
        }

        /// <summary>
        /// Gets if line numbers are visible.
        /// </summary>
        /// <param name="mMargin">The margin number.</param>
        public bool GetMarginVisible(SciMargin mMargin)
        {
            return this.privMarginVisible[(int)mMargin];
        }
        #endregion

        #region [Lexer]

        /// <summary>
        /// Sets or gets the lexer number. The function SetLexerLanguage is
        /// preferred to set the lexer. This function is necessary to read the
        /// content (if the is more then one lexer.
        /// </summary>
        public int Lexer
        {
            get
            {
                return (int)this.SendEditor(SCI_GETLEXER);
            }
            set
            {
                // Choosing a lexer changes how many style bits are needed. SetHighlighter sets
                // StyleBits right after this.
                this.SendEditor(SCI_SETLEXER, (uint)value);
            }
        }

        /// <summary>
        /// This function sets the lexer language and returns the lexer. The
        /// lexer is necessary for "color code highligthing" and so on.
        /// After setting the lexer call the function Colorise and StyleBits.
        /// </summary>
        /// <param name="sLexerLang">The language of the lexer.</param>
        public void SetLexerLanguage(string sLexerLang)
        {
            this.SendEditor(SCI_SETLEXERLANGUAGE, this.PtrFromString(sLexerLang), IntPtr.Zero);
        }

        /// <summary>
        /// This function defines, that a specific section of the document needs
        /// coloring. If the iEnd parameter is -1, the whole document will be
        /// colored again.
        /// </summary>
        /// <param name="iStart">The first position for colorising.</param>
        /// <param name="iEnd">The last position for colorising, -1 if all
        /// positions need to be colored.</param>
        public void Colourise(int iStart, int iEnd)
        {
            // -1 becomes 0xFFFFFFFF as a uint, which Scintilla reads as -1, meaning the end of the
            // document.
            this.SendEditor(SCI_COLOURISE, (uint)iStart, (uint)iEnd);
        }

        /// <summary>
        /// Some lexers need highlighting keywords to process the languages.
        /// </summary>
        /// <param name="iKeywordSet">Keywords that need to be highlighted.</param>
        /// <param name="sKeywords">The lexer keyword words.</param>
        public void KeyWords(int iKeywordSet, string sKeywords)
        {
            // Keyword sets are numbered 0 to 8. SetHighlighter clears all nine through this method
            // before loading new lists.
            if (string.IsNullOrEmpty(sKeywords)) sKeywords = "\0\0";
            this.SendEditor(SCI_SETKEYWORDS, (uint)iKeywordSet, this.PtrFromString(sKeywords));
        }

        /// <summary>
        /// Gets the index of the current lexer highlighter saved in the lexer
        /// manager.
        /// </summary>
        public int HighlighterIndex { get { return privHighlighterIndex; } }

        /// <summary>
        /// Sets the default styles for all text, lines, markers .... 
        /// </summary>
        private void UpdateDefaultStyles()
        {
            // Runs after StyleClearAll, so these values override the copied default style.
            // Settings is read each time, so changed user settings take effect on the next
            // SetHighlighter call.
            this.StyleSetFore(STYLE_LINENUMBER, SystemColors.ControlDarkDark);
            this.StyleSetFore(STYLE_INDENTGUIDE, Settings.Editor.IndentGuidesColor);

            // Style 0 and STYLE_DEFAULT (32) get the same colours, so unstyled text and text in
            // style 0 look alike.
            this.StyleSetFore((int)SciStyle.Standard, Settings.Editor.StyleFixed.ColorFore);
            this.StyleSetBack((int)SciStyle.Standard, Settings.Editor.StyleFixed.ColorBack);

            this.StyleSetFore((int)SciStyle.Default, Settings.Editor.StyleFixed.ColorFore);
            this.StyleSetBack((int)SciStyle.Default, Settings.Editor.StyleFixed.ColorBack);

            this.StyleSetFore((int)SciStyle.BraceLight, Color.Blue);
            this.StyleSetBack((int)SciStyle.BraceLight, Color.Lavender);

            this.StyleSetFore((int)SciStyle.BraceBad, Color.Red);
            this.StyleSetBack((int)SciStyle.BraceBad, Color.MistyRose);

            this.CaretColor = Settings.Editor.StyleFixed.ColorFore;
            this.SelectionForeColor = SystemColors.HighlightText;
            this.SelectionBackColor = SystemColors.Highlight;
            this.CaretLineColor = Settings.Editor.CaretLineColor;
            this.WhiteSpaceForeColor = SystemColors.ControlDarkDark;
            this.EdgeColor = Settings.Editor.EdgeColor;

            // Markers 0 to 9 go back to the default colours. The folder markers 25 to 31 are not
            // touched.
            this.MarkerSetColors(0, SystemColors.ControlDarkDark, Color.Lavender);
            for (int i = 1; i < SC_MARK_LCORNER; i++)
            {
                this.MarkerSetColors(i, SystemColors.ControlDarkDark, Color.Lavender);
            }
        }

        /// <summary>
        /// This method sets up the correct styles for the selected highlighter.
        /// </summary>
        /// <param name="sLanguageName"></param>
        public bool SetHighlighter(string sLanguageName)
        {

            // Without a lexer manager nothing changes, not even the current styles.
            if (this.privLexerMgr == null) return false;

            // Null, "" and "-1" all select the highlighter named "DEFAULT".
            if (string.IsNullOrEmpty(sLanguageName))
            {
                sLanguageName = "DEFAULT";
            }
            if (sLanguageName == "-1")
            {
                sLanguageName = "DEFAULT";
            }
            LexerMgr.Highlighter hl;

            // Lookup is by name first. If that fails, a numeric string is taken as a list index,
            // so "3" selects Highlighters[3]. A non-numeric string becomes -1.
            int i = this.privLexerMgr.GetHighlighterIndexByName(sLanguageName);
            if( i < 0)
            {
                try
                {
                    i = Convert.ToInt32(sLanguageName);
                }
                catch
                {
                    i = -1;
                }
            }
            
            // With no usable highlighter the editor falls back to the plain default styles, sets
            // the index to -1 and returns false.
            if (i < 0 || i >= this.privLexerMgr.Highlighters.Count)
            {
                this.StyleClearAll();
                this.ClearDocumentStyle();
                this.UpdateDefaultStyles();
                this.Refresh();
                this.privHighlighterIndex = -1;
                return false;
            }

            hl = this.privLexerMgr.Highlighters[i];
            if (hl == null) return false;
            this.privHighlighterIndex = i;

            // Order matters: clear all styles, apply the defaults, choose the lexer, then apply
            // the highlighter's styles, so each later step overrides the earlier ones.
            this.StyleClearAll();
            this.ClearDocumentStyle();
            this.UpdateDefaultStyles();

            this.Lexer = hl.Lang;
            // The bits needed depend on the lexer just chosen, so this must follow the Lexer
            // assignment.
            this.StyleBits = StyleBitsNeeded;
            
            // All nine keyword sets are cleared so that lists from the previous highlighter do not
            // survive. Entries naming a set outside 0 to 8 are skipped.
            for (int h = 0; h < 9; h++)
            {
                this.KeyWords(h, "");
            }
            for (int h = 0; h < hl.Keywords.Count; h++)
            {
                if (hl.Keywords[h].KeywordSet >= 0 && hl.Keywords[h].KeywordSet <= 8)
                {
                    this.KeyWords(hl.Keywords[h].KeywordSet, hl.Keywords[h].KeywordList);
                }
            }

            for (int h = 0; h < hl.Styles.Count; h++)
            {
                // Keys from 256 up are not Scintilla styles and are never sent as styles. They
                // carry colours for the caret, selection, whitespace, edge and markers, and only
                // colours flagged as present are applied.
                if (hl.Styles[h].Key >= (int)SciStyle.InternalCaret)
                {
                    switch (hl.Styles[h].Key)
                    {
                        case (int)SciStyle.InternalCaret:
                            if (hl.Styles[h].HasForeColor)
                            {
                                this.CaretColor = hl.Styles[h].ForeColor;
                            }
                            if (hl.Styles[h].HasBackColor)
                            {
                                this.CaretLineColor = hl.Styles[h].BackColor;
                            }
                            break;
                        case (int)SciStyle.InternalSelection:
                            if (hl.Styles[h].HasForeColor)
                            {
                                this.SelectionForeColor = hl.Styles[h].ForeColor;
                            }
                            if (hl.Styles[h].HasBackColor)
                            {
                                this.SelectionBackColor = hl.Styles[h].BackColor;
                            }
                            break;
                        case (int)SciStyle.InternalWhiteSpace:
                            if (hl.Styles[h].HasForeColor)
                            {
                                this.WhiteSpaceForeColor = hl.Styles[h].ForeColor;
                            }
                            break;
                        case (int)SciStyle.InternalEdgeColor:
                            if (hl.Styles[h].HasForeColor)
                            {
                                this.EdgeColor = hl.Styles[h].ForeColor;
                            }
                            break;
                        case (int)SciStyle.InternalMarker0:
                            // Marker 0 changes only when both colours are given; otherwise it
                            // keeps the defaults.
                            if (hl.Styles[h].HasForeColor && hl.Styles[h].HasBackColor)
                            {
                                this.MarkerSetColors(0, hl.Styles[h].ForeColor,
                                    hl.Styles[h].BackColor);
                            }
                            break;
                        case (int)SciStyle.InternalMarker1:
                            // A single entry colours all digit markers, 1 to 9.
                            if (hl.Styles[h].HasForeColor && hl.Styles[h].HasBackColor)
                            {
                                int iMarker = 1;
                                for(; iMarker < SC_MARK_LCORNER; iMarker++)
                                    this.MarkerSetColors(iMarker, hl.Styles[h].ForeColor,
                                        hl.Styles[h].BackColor);
                            }
                            break;
                    }
                    continue;
                }
                // For regular styles only the attributes the highlighter defines are sent. The
                // rest keep what StyleClearAll and UpdateDefaultStyles left.
                if (hl.Styles[h].HasFontName)
                {
                    this.StyleSetFontName(hl.Styles[h].Key, hl.Styles[h].FontName);
                }
                if (hl.Styles[h].HasFontSize)
                {
                    this.StyleSetFontSize(hl.Styles[h].Key, hl.Styles[h].FontSize);
                }
                if (hl.Styles[h].HasForeColor) 
                {
                    this.StyleSetFore(hl.Styles[h].Key, hl.Styles[h].ForeColor);
                }
                if (hl.Styles[h].HasBackColor)
                {
                    this.StyleSetBack(hl.Styles[h].Key, hl.Styles[h].BackColor);
                }
                if (hl.Styles[h].HasBold)
                {
                    this.StyleSetBold(hl.Styles[h].Key, hl.Styles[h].Bold);
                }
                if (hl.Styles[h].HasItalic)
                {
                    this.StyleSetItalic(hl.Styles[h].Key, hl.Styles[h].Italic);
                }
                if (hl.Styles[h].HasUnderline)
                {
                    this.StyleSetUnderline(hl.Styles[h].Key, hl.Styles[h].Underline);
                }
                if (hl.Styles[h].HasEolFilled)
                {
                    this.StyleSetEolFilled(hl.Styles[h].Key, hl.Styles[h].EolFilled);
                }
            }

            // The fold defaults are set first so that the highlighter's own properties below can
            // override them.
            this.SetProperty("fold.compact", "0");
            this.SetProperty("fold.comment", "1");
            this.SetProperty("fold.preprocessor", "1");
            this.SetProperty("fold.html", "1");
            this.SetProperty("fold.html.preprocessor", "1");

            for (int h = 0; h < hl.Properties.Count;h++ )
            {
                // Entries with an empty key are skipped.
                if (hl.Properties[h].PropertyKey != "")
                {
                    this.SetProperty(hl.Properties[h].PropertyKey, hl.Properties[h].PropertyValue);
                }
            }
            // "fold" is written last, so the CodeFolding flag always wins over any highlighter
            // property.
            this.SetProperty("fold", this.privCodeFolding ? "1" : "0");
            // End -1 restyles the whole document with the new lexer and styles.
            this.Colourise(0, -1);

            this.Refresh();
            return true;
        }

        /// <summary>
        /// Gets or sets if code folding is allowed.
        /// </summary>
        public bool CodeFolding
        {
            get
            {
                return this.privCodeFolding;
            }
            set
            {
                // Only shows or hides the margin. The "fold" lexer property follows the new value
                // on the next SetHighlighter call.
                this.privCodeFolding = value;
                this.SetMarginVisible(SciMargin.CodeFolding, this.privCodeFolding);
            }
        }

        /// <summary>
        /// Apply the fold action to all lines.
        /// </summary>
        /// <param name="faFoldAction"></param>
        public void FoldAll(SciFoldAction faFoldAction)
        {
            // Does nothing while folding is off.
            if (!this.CodeFolding) return;
            this.SendEditor(SCI_FOLDALL, (uint)faFoldAction);
        }

        /// <summary>
        /// This makes a specific line visible (it is the same as UnFoldAll with
        /// UnFoldAll).
        /// </summary>
        /// <param name="iLine"></param>
        public void EnsureVisible(int iLine)
        {
            this.SendEditor(SCI_ENSUREVISIBLE, (uint)iLine);
        }
        #endregion

        #region [Printing]

        /// <summary>
        /// Format the text with the Print method.
        /// </summary>
        /// <param name="RTF">RTF holds the documents display text, page layout
        /// </param>
        /// <returns>The print format parameter.</returns>
        public int FormatRange(SciRangeToFormat RTF)
        {
            // SCI_FORMATRANGE reads a Sci_RangeToFormat through a pointer, so the struct is copied
            // into unmanaged memory for the call and freed right after.
            IntPtr ptrRTF = Marshal.AllocHGlobal(Marshal.SizeOf(RTF));
            Marshal.StructureToPtr(RTF, ptrRTF, false);
            // wParam 1 draws as well as measures. The result is the position after the last
            // character that fit, which becomes the start of the next page.
            int iResult = (int)this.SendEditor(SCI_FORMATRANGE, 1, ptrRTF);
            Marshal.FreeHGlobal(ptrRTF);
            return iResult;
        }

        /// <summary>
        /// Finalize the print process.
        /// </summary>
        public void ResetRange()
        {
            // A null range releases the layout cache built up by FormatRange. Call it after the
            // last page.
            this.SendEditor(SCI_FORMATRANGE, 0, 0);
        }

        /// <summary>
        /// Sets the print color mode.
        /// </summary>
        /// <param name="pcmPrintColorMode"></param>
        public void SetPrintColorMode(SciPrintColorMode pcmPrintColorMode)
        {
            this.SendEditor(SCI_SETPRINTCOLOURMODE, (uint)pcmPrintColorMode);
        }
        #endregion

        #region [Markers]

        /// <summary>
        /// Sets the fore color and back color of a marker.
        /// </summary>
        /// <param name="iMarker">The marker number.</param>
        /// <param name="ForeColor">The fore color.</param>
        /// <param name="BackColor">The back color.</param>
        public void MarkerSetColors(int iMarker, Color ForeColor, Color BackColor)
        {
            this.SendEditor(SCI_MARKERSETFORE, (uint)iMarker, ColorToRGB(ForeColor));
            this.SendEditor(SCI_MARKERSETBACK, (uint)iMarker, ColorToRGB(BackColor));
        }

        /// <summary>
        /// Sets the transparency of a marker.
        /// </summary>
        /// <param name="iMarker">The marker number.</param>
        /// <param name="iAlpha"></param>
        public void MarkerSetAlpha(int iMarker, int iAlpha)
        {
            this.SendEditor(SCI_MARKERSETALPHA, (uint)iMarker, (uint)iAlpha);
        }

        /// <summary>
        /// Adds a marker to a specific line.
        /// </summary>
        /// <param name="iLine">The line number where the marker needs to be
        /// set.</param>
        /// <param name="iMarker">The marker number for the marker that needs to
        /// be set.</param>
        /// <returns>The index for the newly added marker.</returns>
        public int MarkerAdd(int iLine, int iMarker)
        {
            return (int)this.SendEditor(SCI_MARKERADD, (uint)iLine, (uint)iMarker);
        }

        /// <summary>
        /// Deletes a marker.
        /// </summary>
        /// <param name="iLine">The line where the marker was set.</param>
        /// <param name="iMarker">The marker number.</param>
        /// <returns>The result of the editor command.</returns>
        public int MarkerDelete(int iLine, int iMarker)
        {
            return (int)this.SendEditor(SCI_MARKERDELETE, (uint)iLine, (uint)iMarker);
        }

        /// <summary>
        /// Returns true if a marker is set, else false.
        /// </summary>
        /// <param name="iLine">The line number.</param>
        /// <param name="iMarker">The marker number.</param>
        /// <returns>True if a marker is set, else false.</returns>
        public bool MarkerIsSet(int iLine, int iMarker)
        {
            // SCI_MARKERGET returns a bit mask of all markers on the line. Mask 0b1010 means
            // markers 1 and 3 are set.
            return ((this.SendEditor(SCI_MARKERGET, (uint)iLine)
                >> iMarker) & 0x01) == 1;
        }

        /// <summary>
        /// Adds a marker at the given line number if the marker does not exist
        /// and deletes that marker if the marker exist.
        /// </summary>
        /// <param name="iLine">The line number where the marker needs to be
        /// set/deleted.</param>
        /// <param name="iMarker">The marker number.</param>
        public void MarkerSwitch(int iLine, int iMarker)
        {
            // Costs two messages: one to test the marker and one to add or delete it.
            if (this.MarkerIsSet(iLine, iMarker))
            {
                this.MarkerDelete(iLine, iMarker);
            }
            else
            {
                this.MarkerAdd(iLine, iMarker);
            }
        }

        /// <summary>
        /// Searches the previous line with the given marker, begining with the
        /// given line number.
        /// </summary>
        /// <param name="iLine">The line number for which the next marker
        /// needs to be searched.</param>
        /// <param name="iMarker">The marker number.</param>
        /// <returns>The line number of the next line number with the given
        /// marker; if a error appears 0 or a negative number will be returned.</returns>
        public int MarkerPrev(int iLine, int iMarker)
        {
            uint l = 0;
            // SCI_MARKERPREVIOUS takes a mask, not a marker number: marker 3 gives 1 << 3 = 8. The
            // search includes iLine itself.
            l = (uint)(1 << iMarker);
            return (int)this.SendEditor(SCI_MARKERPREVIOUS, (uint)iLine, l);
        }

        /// <summary>
        /// Searches the next line with the given marker, begining with the
        /// given line number.
        /// </summary>
        /// <param name="iLine">The line number for which the next marker
        /// needs to be searched.</param>
        /// <param name="iMarker">The marker number.</param>
        /// <returns>The line number of the next line number with the given
        /// marker; if a error appears 0 or a negative number will be returned.</returns>
        public int MarkerNext(int iLine, int iMarker)
        {
            uint l = 0;
            // Same mask as MarkerPrev; marker 3 gives 8. A negative result means no line from
            // iLine onward carries the marker.
            l = (uint)(1 << iMarker);
            return (int)this.SendEditor(SCI_MARKERNEXT, (uint)iLine, l);
        }

        /// <summary>
        /// Delete all markers with the given marker number.
        /// </summary>
        /// <param name="iMarker">The marker number.</param>
        public void MarkerDeleteAll(int iMarker)
        {
            this.SendEditor(SCI_MARKERDELETEALL, (uint)iMarker);
        }
        #endregion

        #region [Global]

        /// <summary>
        /// Sets or gets how many points the font of the text editor content
        /// should been increased (positive) or decreased (negative).
        /// </summary>
        public int Zoom
        {
            get
            {
                return (int)this.SendEditor(SCI_GETZOOM);
            }
            set
            {
                this.SendEditor(SCI_SETZOOM, (uint)value);
                // Zoom changes the size of the line-number font, so the margin is re-measured.
                // True bypasses the unchanged-line-count check.
                this.UpdateLineNumbers(true);
            }
        }

        /// <summary>
        /// Makes the font of the text editor content points larger.
        /// </summary>
        public void ZoomIn()
        {
            this.SendEditor(SCI_ZOOMIN);
            // Re-measures the line-number margin for the new zoom level.
            this.UpdateLineNumbers(true);
        }
        
        /// <summary>
        /// Makes the font of the text editor content points smaller.
        /// </summary>
        public void ZoomOut()
        {
            this.SendEditor(SCI_ZOOMOUT);
            // Re-measures the line-number margin for the new zoom level.
            this.UpdateLineNumbers(true);
        }

        /// <summary>
        /// Sets or gets the tab length of the text editor.
        /// </summary>
        public int TabWidth
        {
            get
            {
                return (int)this.SendEditor(SCI_GETTABWIDTH);
            }
            set
            {
                this.SendEditor(SCI_SETTABWIDTH, (uint)value);
            }
        }

        /// <summary>
        /// If true the real TAB is used instead of fill the length with
        /// numerous space chars.
        /// </summary>
        public bool UseTabs
        {
            get
            {
                return (this.SendEditor(SCI_GETUSETABS) != 0);
            }
            set
            {
                this.SendEditor(SCI_SETUSETABS, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// The width of indent is set to this value when a program starts
        /// indention blocks (it is always reset when a new lexer is set).
        /// </summary>
        public int IndentWidth
        {
            get
            {
                return (int)this.SendEditor(SCI_GETINDENT);
            }
            set
            {
                // 0 makes Scintilla use the tab width as the indent width.
                this.SendEditor(SCI_SETINDENT, (uint)value);
            }
        }

        /// <summary>
        /// Sets a value which checks if indentation will be done when a user
        /// hits the TAB key.
        /// </summary>
        public bool TabIndents
        {
            get
            {
                return (this.SendEditor(SCI_GETTABINDENTS) != 0);
            }
            set
            {
                this.SendEditor(SCI_SETTABINDENTS, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// Sets a value which checks if white space indentation is removed
        /// when a user hits the BACKSPACE key.
        /// </summary>
        public bool BackspaceUnindents
        {
            get
            {
                return (this.SendEditor(SCI_GETBACKSPACEUNINDENTS) != 0);
            }
            set
            {
                this.SendEditor(SCI_SETBACKSPACEUNINDENTS, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// Sets or gets if indent guides need to be highlighted.
        /// </summary>
        public SciIndentGuides IndentGuides
        {
            get
            {
                return (SciIndentGuides)this.SendEditor(SCI_GETINDENTATIONGUIDES);
            }
            set
            {
                this.SendEditor(SCI_SETINDENTATIONGUIDES, (uint)value);
            }
        }

        /// <summary>
        /// Sets or gets if newly introduced lines should copy the indent from
        /// the previous line.
        /// </summary>
        public bool AutoIndent
        {
            get
            {
                return this.privAutoIndent;
            }
            set
            {
                // Only stored here; WndProc reads it on each charadded notification.
                this.privAutoIndent = value;
            }
        }

        /// <summary>
        /// Sets or gets the search flags which are used to search text with
        /// Search, SearchInTarget ... 
        /// </summary>
        public SciSearchFlags SearchFlags
        {
            get
            {
                return (SciSearchFlags)this.SendEditor(SCI_GETSEARCHFLAGS);
            }
            set
            {
                // Applies to SCI_SEARCHINTARGET and so to SearchInTarget. Flags may be combined,
                // for example MatchCase | WholeWord = 6.
                this.SendEditor(SCI_SETSEARCHFLAGS, (uint)value);
            }
        }
        #endregion

        #region [Functions for Search and Replace]

        /// <summary>
        /// This function sets the target char range to the char range of the
        /// current selection. The current selection is not changed.
        /// </summary>
        public void SetTargetFromSelection()
        {
            // Overwrites the target shared with SearchInTarget, ReplaceTarget and DeleteText.
            this.SendEditor(SCI_TARGETFROMSELECTION);
        }

        /// <summary>
        /// This Funtion gets the char range of the current selection.
        /// </summary>
        /// <returns></returns>
        public SciCharRange GetCharRangeFromSelection()
        {
            return new SciCharRange() { StartPos = this.SelStart, EndPos = this.SelEnd };
        }

        /// <summary>
        /// This function sets the selection with a char range.
        /// </summary>
        /// <param name="crSelection">Char range for the selection.</param>
        public void SetSelectionWithCharRange(SciCharRange crSelection)
        {
            // A negative start leaves the selection unchanged. A negative end collapses it to an
            // empty selection at the start.
            if (crSelection.StartPos < 0) return;
            if (crSelection.EndPos < 0) crSelection.EndPos = crSelection.StartPos;
            // The start is set before the end.
            this.SelStart = crSelection.StartPos;
            this.SelEnd = crSelection.EndPos;
        }

        /// <summary>
        /// Search for the next text string in a given range.
        /// </summary>
        /// <param name="sText">The text that needs to be searched for.</param>
        /// <param name="crSearch">The search character range. If the StartPos
        /// and / or EndPos is smaller than 0, the missing positions will be
        /// completed with the positions of the document.</param>
        /// <param name="crResult">The character range where the text was found
        /// (if something was found).</param>
        /// <returns>If the next text string was found true, else false.
        /// </returns>
        public bool SearchInTarget(string sText, SciCharRange crSearch, out SciCharRange crResult)
        {
            // The result stays -1, -1 unless a match is found.
            crResult.StartPos = -1;
            crResult.EndPos = -1;

            uint l = 0;
            IntPtr p = this.PtrFromString(sText, out l);

            // Negative bounds mean "from the caret" and "to the end of the document", so (-1, -1)
            // searches from the caret to the end.
            if (crSearch.StartPos < 0)
            {
                crSearch.StartPos = this.CurrentPos;
            }
            if (crSearch.EndPos < 0)
            {
                crSearch.EndPos = this.TextLength();
            }

            this.SendEditor(SCI_SETTARGETSTART, (uint)crSearch.StartPos);
            this.SendEditor(SCI_SETTARGETEND, (uint)crSearch.EndPos);
            // l is the byte length of sText. On a match Scintilla moves the target onto it, and
            // the target is read back below; no match gives a negative result.
            int iResult = (int)this.SendEditor(SCI_SEARCHINTARGET, l, p);
            if (iResult < 0)
            {
                return false;
            }
            else
            {
                crResult.StartPos = (int)this.SendEditor(SCI_GETTARGETSTART);
                crResult.EndPos = (int)this.SendEditor(SCI_GETTARGETEND);
                return true;
            }
        }

        /// <summary>
        /// This function replaces the complete target with a string.
        /// </summary>
        /// <param name="sText">The text which needs to be inserted instead of
        /// the current selection.</param>
        /// <param name="bIsRegEx">Defines if the a simple replace or a regular
        /// expression search (whith wildcards) will be used to replace the
        /// target.</param>
        /// <param name="crReplace">The range / target that needs to be
        /// replaced.</param>
        /// <param name="crResult">The result char range. If the StartPos
        /// and / or EndPos is smaller than 0, the missing positions will be
        /// completed with the positions of the document.</param>
        /// <returns>If the next text string was found true, else false.
        /// </returns>
        public bool ReplaceTarget(string sText, bool bIsRegEx, SciCharRange crReplace, out SciCharRange crResult)
        {
            crResult.StartPos = -1;
            crResult.EndPos = -1;

            uint l = 0;
            IntPtr p = this.PtrFromString(sText, out l);

            // Negative bounds get the same defaults as in SearchInTarget.
            if (crReplace.StartPos < 0)
            {
                crReplace.StartPos = this.CurrentPos;
            }
            if (crReplace.EndPos < 0)
            {
                crReplace.EndPos = this.TextLength();
            }
            this.SendEditor(SCI_SETTARGETSTART, (uint)crReplace.StartPos);
            this.SendEditor(SCI_SETTARGETEND, (uint)crReplace.EndPos);

            int iResult = -1;
            if (bIsRegEx)
            {
                // In regex mode, \1 to \9 in sText refer to the groups of the last
                // regular-expression search.
                iResult = (int)this.SendEditor(SCI_REPLACETARGETRE, l, p);
            }
            else
            {
                // An empty sText gives length 0, which deletes the target.
                iResult = (int)this.SendEditor(SCI_REPLACETARGET, l, p);
            }

            if (iResult < 0)
            {
                return false;
            }
            else
            {
                // After replacing, the target covers the inserted text.
                crResult.StartPos = (int)this.SendEditor(SCI_GETTARGETSTART);
                crResult.EndPos = (int)this.SendEditor(SCI_GETTARGETEND);
                return true;
            }
        }
        #endregion

        #region [Private Functions]

        /// <summary>
        /// Sets a property for folding or lexer settings.
        /// </summary>
        /// <param name="sKey">The key.</param>
        /// <param name="sValue">The value.</param>
        public void SetProperty(string sKey, string sValue)
        {
            // Both the key and the value go through PtrFromString in the current code page.
            this.SendEditor(SCI_SETPROPERTY, this.PtrFromString(sKey), this.PtrFromString(sValue));
        }
        #endregion

        #region [Public Funtions]

        /// <summary>
        /// Sets or gets if the context menu of the editor should be used.
        /// </summary>
        public bool UsePopupMenu
        {
            get
            {
                return this.privUsePopupMenu;
            }
            set
            {
                this.privUsePopupMenu = value;
                this.SendEditor(SCI_USEPOPUP, value ? 1 : (uint)0);
            }
        }

        /// <summary>
        /// Sets the focus of the Scintilla editor.
        /// </summary>
        public void SetFocus()
        {
            // SCI_SETFOCUS sets Scintilla's internal focus flag. Win32 SetFocus then moves
            // keyboard input to the child window.
            this.SendEditor(SCI_SETFOCUS, 1);
            WinAPI.SetFocus(this.privSciHandle);
        }

        /// <summary>
        /// Returns true if the current content was changed since the last save
        /// to disk, else false.
        /// </summary>
        public bool IsModified
        {
            get
            {
                return (this.SendEditor(SCI_GETMODIFY) == 1);
            }
        }

        /// <summary>
        /// Sets or gets the overwrite mode.
        /// </summary>
        public bool Overwrite
        {
            get
            {
                return (this.SendEditor(SCI_GETOVERTYPE) == 1);
            }
            set
            {
                this.SendEditor(SCI_SETOVERTYPE, value ? (uint)1 : 0);
            }
        }

        /// <summary>
        /// Scrolls horizontally and vertically until the caret becomes visible.
        /// </summary>
        public void ScrollToCaret()
        {
            // Unfolds first, since scrolling cannot reveal a caret on a line hidden inside a fold.
            this.EnsureVisible( this.CurrentLine);
            this.SendEditor(SCI_SCROLLCARET);
        }

        /// <summary>
        /// Sets or gets the cursor type.
        /// </summary>
        public SciCursorType CursorType
        {
            get
            {
                try
                {
                    return (SciCursorType)this.SendEditor(SCI_GETCURSOR);
                }
                catch
                {
                    return SciCursorType.Normal;
                }
            }
            set
            {
                // SciCursorType.Normal is -1, which is sent as 0xFFFFFFFF.
                this.SendEditor(SCI_SETCURSOR, (uint)value);
            }
        }

        /// <summary>
        /// Sends a command to the Scintilla editor.
        /// </summary>
        /// <param name="iCommand">
        /// The command (SCI_CMD) that needs to be executed in the Scintilla
        /// script.
        /// </param>
        public void SendCommand(uint iCommand)
        {
            this.SendEditor(iCommand);
        }

        /// <summary>
        /// Clears all key shortcut definitions. It is not possible for the user
        /// to use shortcut keys after this command. No shortcut key can
        /// execute any editor command (e.g. used to de-activate some editor
        /// commands in the mode <i>Analyse</i>).
        /// </summary>
        public void CmdKeysClearAll()
        {
            this.SendEditor(SCI_CLEARALLCMDKEYS);
        }

        /// <summary>
        /// Sets, if auto brace mode is on or off.
        /// </summary>
        public bool AutoCloseBraces
        {
            get { return privAutoCloseBraces; }
            set { privAutoCloseBraces = value; }
        }
        /// <summary>
        /// Sets, if auto tag mode is on or off.
        /// </summary>
        public bool AutoCloseTags
        {
            get { return privAutoCloseTags; }
            set { privAutoCloseTags = value; }
        }
        /// <summary>
        /// Sets, if auto quote mode is on or off.
        /// </summary>
        public bool AutoCloseQuotes
        {
            get { return privAutoCloseQuotes; }
            set { privAutoCloseQuotes = value; }
        }
        #endregion
    }
}
