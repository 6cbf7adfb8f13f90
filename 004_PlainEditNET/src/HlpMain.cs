using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using PlainEditNET;

namespace PlainEditNET
{
  /// <summary>
  /// Helper functions for documents and editors
  /// </summary>
  internal static class HlpMain
  {
    #region public static fields

    public static formMain pubFormMain = null;                  // MainForm
    public static TabControl pubTabEdit = null;                 // TabControl MainForm
    public static ContextMenuStrip pubPopUpMenu = null;         // Editor ContextMenu
    public static OpenFileDialog pubDlgOpen = null;             // OpenFileDialog
    public static SaveFileDialog pubDlgSave = null;             // SaveFileDialog
    public static PrintDialog pubDlgPrint = null;               // PrintDialog
    
    public static LexerMgr pubLexerMgr = new LexerMgr();        // LexerMgr

    public static EventHandler pubTabEditEnterEvent = null;             // tabedit OnEnter Event
    public static SciEdit.ChangedHandler pubSciEditChangedEvent = null; // editor OnTextChanged Event
    public static SciEdit.UpdateUIHandler pubSciEditUpdateUIEvent = null; // editor OnUpdateUI Event
    public static SciEdit.KeyDownHandler pubSciEditKeyDownEvent = null; // editor KeyDown (UserKeyCmd)
    public static SciEdit.KeyCharHandler pubSciEditKeyCharEvent = null; // editor KeyChar (Auto-Tag)
    public static Mutex LoadingMutex = null;                            // Mutex for load plugins

    public static string[] CmdLineArgs = new string[0];         // Command Line Arguments

    public static int PrintingPageCurrent = 0;                  // Current page while printing

    #endregion

    #region private static fields

    private static int privDocCounter = 0;                      // Counter for new documents

    #endregion

    #region public static class CSpecialChar

    /// <summary>
    /// Helper Class for Special Chars
    /// </summary>
    public class CSpecialChar
    {
      /// <summary>
      /// Char Index
      /// </summary>
      public byte CharIdx = 0;
      /// <summary>
      /// Char
      /// </summary>
      public char Char = ' ';
      /// <summary>
      /// HTML Name
      /// </summary>
      public string HtmlName = "";
      /// <summary>
      /// UniCode Char Index
      /// </summary>
      public int UniCode = -1;
    }

    #endregion

    #region public static array pubSpecialChars;

    /// <summary>
    /// Special Chars array
    /// </summary>
    public static CSpecialChar[] pubSpecialChars = new CSpecialChar[256];

    #endregion

    #region public static List<HotKeys.HotKeyItem> pubHotKeyList

    /// <summary>
    /// List with all editor hotkeys
    /// </summary>
    public static List<HotKeys.HotKeyItem> pubHotKeyList = new List<HotKeys.HotKeyItem>();

    #endregion

    #region public static PluginManager Plugins

    /// <summary>
    /// Plugin Manager
    /// </summary>
    public static PluginManager Plugins = new PluginManager();

    #endregion

    #region public static class ListComparerDesc

    /// <summary>
    /// Helper Class for descending list sorting
    /// </summary>
    internal class ListComparerDesc : IComparer<string>
    {
      public int Compare(string x, string y)
      {
        // The arguments are swapped to give descending order.
        return y.CompareTo(x);
      }
    }

    #endregion

    #region public static enum DeleteLinesMode

    /// <summary>
    /// Modes for removing lines
    /// </summary>
    public enum DeleteLinesMode
    {
      /// <summary>
      /// Remove lines which are not unique.
      /// </summary>
      NotUnique = -2,
      /// <summary>
      /// Remove empty lines.
      /// </summary>
      Empty = -1,
      /// <summary>
      /// Remove lines which contain...
      /// </summary>
      Contains = 0,
      /// <summary>
      /// Remove lines which start with...
      /// </summary>
      StartsWith = 1,
      /// <summary>
      /// Remove lines which end with...
      /// </summary>
      EndsWith = 2,
      /// <summary>
      /// Remove lines which don't contain...
      /// </summary>
      NotContains = 3,
      /// <summary>
      /// Remove lines which don't start with...
      /// </summary>
      NotStartsWith = 4,
      /// <summary>
      /// Remove lines which don't end with...
      /// </summary>
      NotEndsWith = 5,
      /// <summary>
      /// Remove lines which match regex...
      /// </summary>
      MatchRegEx = 6,
      /// <summary>
      /// Remove lines which don't match regex...
      /// </summary>
      NotMatchRegEx = 7,
    }

    #endregion

    #region public static int LoadFile(string sFileName, out string sText, out SciEdit.DocumentInfo DI)

    /// <summary>
    /// Load file from disk
    /// </summary>
    /// <param name="sFileName">File name</param>
    /// <param name="sText">File content</param>
    /// <param name="DI">Document info</param>
    /// <returns>0 = Success; -1 = File not found; -2 = Read error; -3 = Cancel</returns>
    public static int LoadFile(string sFileName, out string sText, out SciEdit.DocumentInfo DI)
    {
      // Shift gedrückt ?
      bool bShift = Control.ModifierKeys == Keys.Shift;

      // The number of leading mark bytes skipped when decoding. It stays 0 when no byte order mark
      // is found, so the whole buffer is decoded.
      int iBomLen = 0;

      sText = null;

      DI = new SciEdit.DocumentInfo();
      DI.FileEncodingOrig = SciEdit.FileEncoding.Default;
      DI.LineEndingOrig = SciEdit.SciLineEnding.Windows;
      DI.ByteOrderMaskOrig = false;

      // file exist?
      if (!File.Exists(sFileName))
        return -1;

      FileStream FSR = null;
      byte[] aBuf;
      try
      {
        // open file and read bytes
        FSR = new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        aBuf = new byte[FSR.Length];
        // The whole file is read with one Read call into a buffer sized from the stream length.
        FSR.Read(aBuf, 0, (int)FSR.Length);
      }
      catch
      {
        return -2;
      }
      finally
      {
        if (FSR != null)
        {
          // close file
          try
          {
            FSR.Close();
          }
          catch { }
          FSR.Dispose();
        }
      }

      // detect byte order mask
      if (aBuf.Length >= 3)
      {
        // UTF-8 needs three mark bytes, and the two-byte UTF-16 marks are tested inside the same
        // length >= 3 guard, so a file of exactly two bytes is never tagged by its mark.
        if (aBuf[0] == 0xEF && aBuf[1] == 0xBB && aBuf[2] == 0xBF)
        {
          DI.FileEncodingOrig = SciEdit.FileEncoding.UTF8;
          iBomLen = 3;
        }
        else if (aBuf[0] == 0xFF && aBuf[1] == 0xFE)
        {
          DI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeLE;
          iBomLen = 2;
        }
        else if (aBuf[0] == 0xFE && aBuf[1] == 0xFF)
        {
          DI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeBE;
          iBomLen = 2;
        }
      }

      // byte order mask available ?
      if (iBomLen > 0)
      {
        DI.ByteOrderMaskOrig = true;
      }

      // no bom and no binary file
      if (iBomLen == 0 && aBuf.Length >= 2 && DI.FileEncodingOrig == SciEdit.FileEncoding.Default && Settings.General.NoBomAutoUnicode)
      {
        // default unicode
        if (aBuf[0] != 0x00 && aBuf[1] == 0x00)
          DI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeLE;
        // default big endian unicode
        if (aBuf[0] == 0x00 && aBuf[1] != 0x00)
          DI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeBE;
      }
      // no bom and no binary file
      if (iBomLen == 0 && aBuf.Length >= 2 && DI.FileEncodingOrig == SciEdit.FileEncoding.Default && Settings.General.NoBomAutoUTF8)
      {
        // only if UTF8 multibyte character discovered
        for (int i = 0; i < (aBuf.Length - 1); i++)
        {
          // search 2byte utf8 char start
          if (aBuf[i] >= 0xC2 && aBuf[i] <= 0xDF &&
              aBuf[i + 1] >= 0x80 && aBuf[i + 1] <= 0xBF)
          {
            // The first lead byte 0xC2..0xDF followed by a continuation byte 0x80..0xBF settles on
            // UTF-8. For example, C3 A4 matches, and so does D0 9F.
            DI.FileEncodingOrig = SciEdit.FileEncoding.UTF8;
            break;
          }
        }
      }

      // hold shift key ?
      if (bShift && DI.FileEncodingOrig == SciEdit.FileEncoding.Default)
      {
        // Shift only promotes an undetected (Default) file to UTF-8. An encoding found by mark or
        // heuristic is kept.
        DI.FileEncodingOrig = SciEdit.FileEncoding.UTF8;
      }

      // convert buffer to text string
      if (DI.FileEncodingOrig == SciEdit.FileEncoding.UTF8)
        sText = Encoding.UTF8.GetString(aBuf, iBomLen, aBuf.Length - iBomLen);
      else if (DI.FileEncodingOrig == SciEdit.FileEncoding.UnicodeLE)
        sText = Encoding.Unicode.GetString(aBuf, iBomLen, aBuf.Length - iBomLen);
      else if (DI.FileEncodingOrig == SciEdit.FileEncoding.UnicodeBE)
        sText = Encoding.BigEndianUnicode.GetString(aBuf, iBomLen, aBuf.Length - iBomLen);
      else
        sText = Encoding.Default.GetString(aBuf, iBomLen, aBuf.Length - iBomLen);

      // detect line ending
      if (Fnc.IndexOfString(sText, "\r\n") > -1)
        DI.LineEndingOrig = SciEdit.SciLineEnding.Windows;
      else if (sText.IndexOf('\r') > -1)
        DI.LineEndingOrig = SciEdit.SciLineEnding.MacIntosh;
      else if (sText.IndexOf('\n') > -1)
        DI.LineEndingOrig = SciEdit.SciLineEnding.Unix;

      // has null chars ?
      if (sText.Contains("\0"))
      {
        if (Settings.General.WarnOnBinaryFiles)
        {
          // warn on binary files
          if (MessageBox.Show(Lng.Str("Main.MsgFileNoTextFileText",
                                      "Die Datei \"{0}\" ist keine Textdatei\\wund kann möglicherweise nicht richtig angezeigt bzw. gespeichert werden.\\w\\wSoll die Datei dennoch geöffnet werden?",
                                      sFileName),
                              Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                              MessageBoxButtons.YesNoCancel,
                              MessageBoxIcon.Exclamation) != DialogResult.Yes)
            return -3;
        }
        // replace null chars
        sText = sText.Replace("\0", "！");
        // IsBinary makes SaveFile turn the placeholder character back into null chars. It also
        // makes AddDoc choose the UTF-8 code page.
        DI.IsBinary = true;
      }

      // sText is non-null only on this path. Every error return leaves it null.
      return 0;
    }

    #endregion

    #region public static int SaveFile(string sFileName, string sText, SciEdit.DocumentInfo DI)

    /// <summary>
    /// Save file to disk
    /// </summary>
    /// <param name="sFileName">File name</param>
    /// <param name="sText">File content</param>
    /// <param name="DI">Document info</param>
    /// <returns>0 = Success; -2 = Write error</returns>
    public static int SaveFile(string sFileName, string sText, SciEdit.DocumentInfo DI)
    {
      // replace binary placeholder
      if (DI.IsBinary)
        sText = sText.Replace("！", "\0");

      byte[] aBufWrite;
      // Default encoding keeps this empty. If Shift inverts the flag, writing an empty mark adds
      // zero bytes.
      byte[] aBom = new byte[0];

      // A tick count of 0 means "not captured", so the restore step below skips times that were
      // never read.
      DateTime dtFileTime = new DateTime(0);
      DateTime dtAccessTime = new DateTime(0);


      if (DI.FileEncodingSave == SciEdit.FileEncoding.UTF8)
      {
        // convert string to byte array
        aBufWrite = Encoding.UTF8.GetBytes(sText);

        // UTF-8 byte order mask
        aBom = new byte[3];
        aBom[0] = 0xEF;
        aBom[1] = 0xBB;
        aBom[2] = 0xBF;
      }
      else if (DI.FileEncodingSave == SciEdit.FileEncoding.UnicodeLE)
      {
        // convert string to byte array
        aBufWrite = Encoding.Unicode.GetBytes(sText);

        // Unicode byte order mask
        aBom = new byte[2];
        aBom[0] = 0xFF;
        aBom[1] = 0xFE;
      }
      else if (DI.FileEncodingSave == SciEdit.FileEncoding.UnicodeBE)
      {
        // convert string to byte array
        aBufWrite = Encoding.BigEndianUnicode.GetBytes(sText);

        // Unicode BE byte order mask
        aBom = new byte[2];
        aBom[0] = 0xFE;
        aBom[1] = 0xFF;
      }
      else
      {
        // convert string to byte array
        aBufWrite = Encoding.Default.GetBytes(sText);
      }

      if (Settings.General.NoFileTimeUpdate && File.Exists(sFileName))
      {
        // save file times
        try
        {
          dtFileTime = File.GetLastWriteTime(sFileName);
          dtAccessTime = File.GetLastAccessTime(sFileName);
        }
        catch { }
      }

      FileStream FSW = null;
      try
      {
        // open or create file
        FSW = new FileStream(sFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);

        // byte order mask
        bool bWriteBom = (aBom.Length > 0 && DI.ByteOrderMaskSave);

        // hold shift key ?
        if (Control.ModifierKeys == Keys.Shift)
          bWriteBom = !bWriteBom;

        if (bWriteBom)
        {
          // write with byte order mask
          FSW.Write(aBom, 0, aBom.Length);
          FSW.Write(aBufWrite, 0, aBufWrite.Length);
          // OpenOrCreate does not truncate, so the length is cut to what was written. For example,
          // an old file of 100 bytes saved with 60 new bytes ends at 60, not with 40 stale bytes.
          FSW.SetLength(aBom.Length + aBufWrite.Length);
        }
        else
        {
          // write without byte order mask
          FSW.Write(aBufWrite, 0, aBufWrite.Length);
          // Same truncation as above, without the mark bytes.
          FSW.SetLength(aBufWrite.Length);
        }
      }
      catch
      {
        // Any open or write failure maps to -2, which callers show as a write error.
        return -2;
      }
      finally
      {
        if (FSW != null)
        {
          // close file
          try
          {
            FSW.Close();
          }
          catch { }
          FSW.Dispose();
        }
      }

      // Write and access times are put back only if they were read before writing. Failures are
      // ignored.
      if (Settings.General.NoFileTimeUpdate)
      {
        // restore file times
        try
        {
          if (dtFileTime != new DateTime(0))
            File.SetLastWriteTime(sFileName, dtFileTime);
        }
        catch { }
        try
        {
          if (dtAccessTime != new DateTime(0))
            File.SetLastAccessTime(sFileName, dtAccessTime);
        }
        catch { }
      }

      return 0;
    }

    #endregion

    #region public static int AddDoc(string sFileName, string sTitle)

    /// <summary>
    /// Add document/tabsheet for specified filename or without file
    /// </summary>
    /// <param name="sFileName">File name. Can be null for empty doc</param>
    /// <param name="sTitle">Title for new tab</param>
    /// <returns>newly created tabsheet or null on failure</returns>
    public static TabPage AddDoc(string sFileName, string sTitle)
    {
      // Dieses Dokument wird schon bearbeitet ?
      if (!String.IsNullOrEmpty(sFileName))
      {
        if (Settings.General.OneInstancePerFile)
        {
          // The match is ordinal and ignores case. An already open file is selected and returned
          // without being reloaded.
          for (int iPage = (pubTabEdit.TabCount - 1); iPage >= 0; iPage--)
          {
            SciEdit AlreadyLoadedEditor = GetSciEditByTab(pubTabEdit.TabPages[iPage]);
            if (AlreadyLoadedEditor != null)
            {
              if (!String.IsNullOrEmpty(AlreadyLoadedEditor.DocInfo.FileName) &&
                  AlreadyLoadedEditor.DocInfo.FileName.Equals(sFileName, StringComparison.OrdinalIgnoreCase))
              {
                pubTabEdit.SelectedTab = pubTabEdit.TabPages[iPage];
                return pubTabEdit.TabPages[iPage];
              }
            }
          }
        }

        // show warning on very large files
        if (Settings.General.WarnFileSize)
        {
          try
          {
            FileInfo FI = new FileInfo(sFileName);
            if (FI.Exists)
            {
              // Bytes to megabytes. For example, 5,242,880 bytes gives 5.00.
              double dMB = ((double)FI.Length / 1024.0) / 1024.0;
              if (dMB > Settings.General.WarnFileSizeMB)
              {
                // Both format values travel as one string, separated by a null char, for {0} and
                // {1}.
                if (MessageBox.Show(Lng.Str("Main.MsgFileOpenLargeText",
                                            "Die Datei \"{0}\" ist {1} MB groß.\\wSoll diese Datei dennoch geöffnet werden?",
                                            sFileName + "\0" + dMB.ToString("F2")),
                                    Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                                    MessageBoxButtons.YesNoCancel,
                                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                  // Cancel
                  return null;
                }
              }
            }
          }
          catch { }
        }
      }


      // documentinfo
      string sText = null;
      SciEdit.DocumentInfo DI = new SciEdit.DocumentInfo();

      int iResult = 0;
      // load or new doc ?
      if (!String.IsNullOrEmpty(sFileName))
      {
        // load document
        iResult = LoadFile(sFileName, out sText, out DI);
        switch (iResult)
        {
          case -1: // file not found
            MessageBox.Show(Lng.Str("Main.MsgFileOpenNotFoundText",
                                    "Die Datei \"{0}\" wurde nicht gefunden.",
                                    sFileName),
                            Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return null;
          case -2: // read error
            MessageBox.Show(Lng.Str("Main.MsgFileOpenReadErrText",
                                    "Die Datei \"{0}\" kann nicht gelesen werden.",
                                    sFileName),
                            Lng.Str("Main.MsgFileOpenTitle", "Datei öffnen"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            return null;
          case -3: // cancel
            return null;
          default:
            // The file name becomes the title only when the caller passed no title.
            if (sTitle == null) sTitle = GetFileTitle(sFileName);
            break;
        }
      }
      else
      {
        // new empty document
        DI.FileEncodingOrig = Settings.Editor.DefaultEncoding;
        DI.LineEndingOrig = Settings.Editor.DefaultLineEnding;
        DI.IsBinary = false;
        // New documents take encoding and line ending from the editor defaults and start with a
        // byte order mark.
        DI.ByteOrderMaskOrig = true;
      }

      // create tabsheet
      TabPage tabPage = new TabPage(sTitle);
      // Setting Parent adds the page to the tab control.
      tabPage.Parent = pubTabEdit;

      // new document
      if (sFileName == null && sTitle == null)
      {
        // The counter only grows. Closing an untitled document does not free its number.
        privDocCounter++;
        tabPage.Text = Lng.Str("Main.NewDocumentTitle", "Unbenannt {0}", privDocCounter.ToString());
        sTitle = tabPage.Text;
      }
      else
      {
        tabPage.Text = sTitle;

        // add to recent list
        if (File.Exists(sFileName))
          AddDocToRecentList(sFileName);
      }

      // activate tabpage
      pubTabEdit.SelectedTab = tabPage;

      // add SciEdit editor
      SciEdit SE = new SciEdit();
      SE.Parent = tabPage;
      SE.Dock = DockStyle.Fill;

      // set LexerManager
      SE.LexerManager = pubLexerMgr;

      // set context menu
      SE.ContextMenuStrip = pubPopUpMenu;

      // set editor events
      if (pubSciEditChangedEvent != null) SE.ChangedEvent += new SciEdit.ChangedHandler(pubSciEditChangedEvent);
      if (pubSciEditUpdateUIEvent != null) SE.UpdateUIEvent += new SciEdit.UpdateUIHandler(pubSciEditUpdateUIEvent);
      if (pubSciEditKeyDownEvent != null) SE.KeyDownEvent += new SciEdit.KeyDownHandler(pubSciEditKeyDownEvent);
      if (pubSciEditKeyCharEvent != null) SE.KeyCharEvent += new SciEdit.KeyCharHandler(pubSciEditKeyCharEvent);

      // initialize codepage from document info
      // (must be before SetText because of might be binary)
      if (!DI.IsBinary && DI.FileEncodingOrig == SciEdit.FileEncoding.Default)
        SE.CodePage = SciEdit.SciCodePage.SingleByte;
      else
        SE.CodePage = SciEdit.SciCodePage.UTF8;

      // initialize eol mode from document info
      SE.EOLMode = DI.LineEndingOrig;

      // set document info
      SE.DocInfo.FileEncodingOrig = DI.FileEncodingOrig;
      // The save-side values start equal to the detected ones, so an unchanged document saves in
      // its original format.
      SE.DocInfo.FileEncodingSave = DI.FileEncodingOrig;
      SE.DocInfo.LineEndingOrig = DI.LineEndingOrig;
      SE.DocInfo.LineEndingSave = DI.LineEndingOrig;
      SE.DocInfo.IsBinary = DI.IsBinary;
      SE.DocInfo.ByteOrderMaskOrig = DI.ByteOrderMaskOrig;
      SE.DocInfo.ByteOrderMaskSave = DI.ByteOrderMaskOrig;
      SE.DocInfo.FileTitle = sTitle;

      // set file content
      if (sText != null)
      {
        SE.Text = sText;
        // convert line-endings
        SE.ConvertEOLs(SE.EOLMode);
        // FileName is set only when text was loaded. New documents keep it null, which SaveDoc
        // uses to route to SaveDocAs.
        SE.DocInfo.FileName = sFileName;
      }

      // auto read only
      if (Settings.General.AutoReadOnly)
      {
        try
        {
          // For a new document there is no file name, and the exception is swallowed.
          SE.ReadOnly = (File.GetAttributes(sFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }
        catch { }
      }

      // empty edit undo buffer
      SE.EmptyUndoBuffer();

      // initialize changed flag
      SE.DocInfo.IsChanged = false;

      // initialize tabsheet image
      tabPage.ImageIndex = (int)SciEdit.FileAdmIndex.DataDisk;


      // update document settings
      UpdateDocumentSettings(SE);


      // to init caret position
      SE.Show();

      // set focus
      SE.SetFocus();


      // > check document settings <
      pubFormMain.CheckDocAvail();


      return tabPage;
    }

    #endregion

    #region public static string GetFileTitle(string sFileName)

    /// <summary>
    /// Get filename from path
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static string GetFileTitle(string sFileName)
    {
      return Fnc.GetFileName(sFileName);
    }

    #endregion

    #region public static int GetActiveTabSheet()

    /// <summary>
    /// Get current tabsheet
    /// </summary>
    /// <returns></returns>
    public static TabPage GetActiveTabSheet()
    {
      return pubTabEdit.SelectedTab;
    }

    #endregion

    #region public static int GetActiveTabSheetIndex()

    /// <summary>
    /// Get current tabsheet index
    /// </summary>
    /// <returns></returns>
    public static int GetActiveTabSheetIndex()
    {
      return pubTabEdit.SelectedIndex;
    }

    #endregion

    #region public static bool SetActiveTabSheetByIndex(int iPageIndex)

    /// <summary>
    /// Set active tabsheet by index
    /// </summary>
    /// <param name="iPageIndex"></param>
    /// <returns></returns>
    public static bool SetActiveTabSheetByIndex(int iPageIndex)
    {
      if (iPageIndex < 0 || iPageIndex >= pubTabEdit.TabCount) return false;
      pubTabEdit.SelectedIndex = iPageIndex;
      // set editor focus
      SetEditorFocus();
      return true;
    }

    #endregion

    #region public static SciEdit GetSciEditByTab(TabPage tabPage)

    /// <summary>
    /// Get SciEdit editor instance by tabsheet
    /// </summary>
    /// <param name="tabPage">Tabsheet</param>
    /// <returns></returns>
    public static SciEdit GetSciEditByTab(TabPage tabPage)
    {
      if (tabPage == null) return null;

      Control.ControlCollection cp = tabPage.Controls;
      for (int iC = 0; iC < cp.Count; iC++)
      {
        // control is editor
        if (cp[iC].GetType() == typeof(SciEdit))
          return (SciEdit)cp[iC];
      }

      return null;
    }

    #endregion
    
    #region public static SciEdit GetSciEditByTabIndex(int iPageIndex)

    /// <summary>
    /// Get SciEdit editor instance by tabsheet index
    /// </summary>
    /// <param name="iPageIndex">Tabsheet index.<br />-1 returns active editor.</param>
    /// <returns></returns>
    public static SciEdit GetSciEditByTabIndex(int iPageIndex)
    {
      // invalid index
      if (iPageIndex == -1)
      {
        // active page editor
        TabPage activeTabPage = GetActiveTabSheet();
        if (activeTabPage == null) return null;

        return GetSciEditByTab(activeTabPage);
      }
      else if (iPageIndex >= 0 && iPageIndex < pubTabEdit.TabCount)
      {
        return GetSciEditByTab(pubTabEdit.TabPages[iPageIndex]);
      }
      return null;
    }

    #endregion

    #region public static SciEdit GetActiveSciEdit()

    /// <summary>
    /// Get current SciEdit editor instance
    /// </summary>
    /// <returns></returns>
    public static SciEdit GetActiveSciEdit()
    {
      if(pubTabEdit == null) return null;
      TabPage actTabPage = pubTabEdit.SelectedTab;
      return GetSciEditByTab(actTabPage);
    }

    #endregion

    #region public static bool CloseDocQueryProceed(int iPageIndex)

    /// <summary>
    /// Close document with query
    /// </summary>
    /// <param name="iPageIndex"></param>
    /// <returns>True if the document should close.<br />False if the document should not be closed.</returns>
    public static bool CloseDocQueryProceed(int iPageIndex)
    {
      TabPage tabPage = pubTabEdit.TabPages[iPageIndex];
      if (tabPage == null) return true;

      // get editor
      SciEdit SE = GetSciEditByTab(tabPage);
      if (SE == null) return true;

      // editor is changed ?
      if (!SE.DocInfo.IsChanged) return true;


      // get filename or title
      string sFileName = SE.DocInfo.FileName;
      if (String.IsNullOrEmpty(sFileName)) sFileName = tabPage.Text;


      // ask the user if the document should be saved
      DialogResult dlgReslt = MessageBox.Show(Lng.Str("Main.MsgFileSaveChangedText",
                                                      "Die Datei \"{0}\" wurde geändert.\\wSoll die Datei gespeichert werden?",
                                                      sFileName),
                                              Lng.Str("Main.MsgSaveChangedTitle", "Änderungen speichern"),
                                              MessageBoxButtons.YesNoCancel,
                                              MessageBoxIcon.Question);
      if (dlgReslt == DialogResult.Cancel) return false;

      // save file
      if (dlgReslt == DialogResult.Yes && SaveDoc(iPageIndex) != 0) return false;


      return true;
    }

    #endregion

    #region public static bool CloseMultiDocQueryProceed()

    /// <summary>
    /// Closing multiple documents
    /// </summary>
    /// <returns></returns>
    public static bool CloseMultiDocQueryProceed()
    {
      formCloseDlg CloseDlg = new formCloseDlg();
      CloseDlg.pubTabEdit = pubTabEdit;
      if (CloseDlg.ShowDialog() == DialogResult.Cancel)
        return false;

      return true;
    }

    #endregion

    #region public static bool CloseDoc(int iPageIndex)

    /// <summary>
    /// Close specified document(s)
    /// </summary>
    /// <param name="iPageIndex">Tabsheet index.<br />-1 = Active tabsheet.<br />-2 = All tabsheets.<br />-3 = Inactive tabsheets.</param>
    /// <returns>True if tabsheet(s) could be closed.</returns>
    public static bool CloseDoc(int iPageIndex)
    {
      bool bMultiClose = false;

      try
      {
        if (iPageIndex == -1)
        {
          // Active Doc

          TabPage activeTabPage = GetActiveTabSheet();
          if (activeTabPage == null) return true;

          SciEdit SE = GetSciEditByTab(activeTabPage);
          if (SE != null)
          {
            // Editor changed ?
            if (SE.DocInfo.IsChanged)
            {
              // A refusal here leaves the tab open and returns false. The finally block still
              // runs.
              if (!CloseDocQueryProceed(pubTabEdit.SelectedIndex)) return false;
            }

            SE.Dispose();
          }

          pubTabEdit.TabPages.Remove(activeTabPage);
        }
        else if (iPageIndex == -2)
        {
          // All Docs

          // Multiple Changed ?
          if (Settings.General.ShowCloseDlg && DocChangedCount() > 1)
          {
            if (!CloseMultiDocQueryProceed()) return false;
            // Once the multi-close dialog has been accepted, per-document questions are skipped.
            bMultiClose = true;
          }

          // The loop walks backwards so removing a page does not shift indices still to be
          // visited.
          for (int i = (pubTabEdit.TabCount - 1); i >= 0; i--)
          {
            SciEdit SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
            if (SE != null)
            {
              // Editor changed ?
              if (!bMultiClose && SE.DocInfo.IsChanged)
              {
                if (!CloseDocQueryProceed(i)) return false;
              }

              SE.Dispose();
            }

            pubTabEdit.TabPages.Remove(pubTabEdit.TabPages[i]);
          }
        }
        else if (iPageIndex == -3)
        {
          // All Docs but not active

          // Multiple Changed ?
          if (Settings.General.ShowCloseDlg && DocChangedCount() > 1)
          {
            if (!CloseMultiDocQueryProceed()) return false;
            bMultiClose = true;
          }

          TabPage activeTabPage = GetActiveTabSheet();

          for (int i = (pubTabEdit.TabCount - 1); i >= 0; i--)
          {
            if (pubTabEdit.TabPages[i] != activeTabPage)
            {
              SciEdit SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
              if (SE != null)
              {
                // Editor changed ?
                if (!bMultiClose && SE.DocInfo.IsChanged)
                {
                  if (!CloseDocQueryProceed(i)) return false;
                }

                SE.Dispose();
              }

              pubTabEdit.TabPages.Remove(pubTabEdit.TabPages[i]);
            }
          }
        }
        else if (iPageIndex >= 0 && iPageIndex < pubTabEdit.TabCount)
        {
          // Doc
          SciEdit SE = GetSciEditByTab(pubTabEdit.TabPages[iPageIndex]);
          if (SE != null)
          {
            // Editor changed ?
            if (SE.DocInfo.IsChanged)
            {
              if (!CloseDocQueryProceed(iPageIndex)) return false;
            }

            SE.Dispose();
          }

          pubTabEdit.TabPages.Remove(pubTabEdit.TabPages[iPageIndex]);
        }

        // The finally block runs on every exit, including the early false returns.
        return true;
      }
      finally
      {
        // > check document settings <
        pubFormMain.CheckDocAvail();

        // minimize on last doc closed
        if (pubTabEdit.TabCount == 0 && Settings.General.MinOnLastDocClosed)
        {
          pubFormMain.WindowState = FormWindowState.Minimized;
        }
      }
    }

    #endregion

    #region public static int SaveDoc(int iPageIndex)

    /// <summary>
    /// Save specified document
    /// </summary>
    /// <param name="iPageIndex">Tabsheet index.<br />-1 = Current tabsheet.</param>
    /// <returns>0 = Success.<br />-1 = Failed.<br />-2 = Write error on save file.<br />1 = Document not changed.</returns>
    public static int SaveDoc(int iPageIndex)
    {
      // get active tabsheet editor
      SciEdit SE = GetSciEditByTabIndex(iPageIndex);
      // -1 covers both an invalid index and a page without an editor.
      if (SE == null) return -1;

      // document not changed
      if (!SE.DocInfo.IsChanged) return 1;

      // no file name ? ... show save dialog
      if (SE.DocInfo.FileName == null)
        return SaveDocAs(iPageIndex);


      // "create backup" is active
      if (Settings.Backup.Active)
      {
        // create backup file
        if (!CreateBackupFile(SE.DocInfo.FileName)) return -1;
      }


      // set byte order mask
      if (SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UTF8)
        SE.DocInfo.ByteOrderMaskSave = !Settings.General.SaveNoBomUTF8;
      // After these settings-based values, a named file saved in its original encoding keeps its
      // original mark state.
      if (SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UnicodeLE ||
          SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UnicodeBE)
        SE.DocInfo.ByteOrderMaskSave = !Settings.General.SaveNoBomUnicode;
      // reset bom if filename nonblank and encoding unchanged
      if (SE.DocInfo.FileName != "" && SE.DocInfo.FileEncodingSave == SE.DocInfo.FileEncodingOrig)
        SE.DocInfo.ByteOrderMaskSave = SE.DocInfo.ByteOrderMaskOrig;


      // save file
      int iResult = SaveFile(SE.DocInfo.FileName, SE.Text, SE.DocInfo);
      switch (iResult)
      {
        case -2: // write error
          MessageBox.Show(Lng.Str("Main.MsgFileSaveWriteErrText",
                                  "Die Datei \"{0}\" kann nicht geschrieben werden.\\wMöglicherweise ist die Datei schreibgeschützt.",
                                  SE.DocInfo.FileName),
                          Lng.Str("Main.MsgSaveFileAsTitle", "Datei speichern unter"),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
          // The changed flag stays set, so the document can be saved again.
          return -2;
      }


      // reset modified flag
      SE.SetSavePoint();
      // initialize changed flag
      SE.DocInfo.IsChanged = false;

      // Trigger UpdateUI
      pubSciEditUpdateUIEvent(SE);


      // The save point is set only after a successful write.
      return 0;
    }

    #endregion

    #region public static int SaveDocAs(int iPageIndex)

    /// <summary>
    /// Save document as...
    /// </summary>
    /// <param name="iPageIndex">Tabsheet index.<br />-1 = Current tabsheet.</param>
    /// <returns>0 = Success.<br />-1 = Failed.<br />-2 = Write error on save file.<br />1 = Canceled.</returns>
    public static int SaveDocAs(int iPageIndex)
    {
      TabPage tabPage = null;
      SciEdit SE;
      if (iPageIndex == -1)
      {
        // get current editor instance
        tabPage = GetActiveTabSheet();
        if (tabPage != null)
          SE = GetSciEditByTab(tabPage);
        else
          SE = null;
      }
      else if (iPageIndex >= 0 && iPageIndex < pubTabEdit.TabCount)
      {
        // get editor instance by index
        tabPage = pubTabEdit.TabPages[iPageIndex];
        if (tabPage != null)
          SE = GetSciEditByTab(tabPage);
        else
          SE = null;
      }
      else
      {
        SE = null;
      }
      if (SE == null) return -1;


      // update file filters if has changed
      UpdateFileFilters();

      // initial directory for save dialog
      string sInitDir = "";
      if (Settings.General.InitDirIsCurFileDir)
        sInitDir = Fnc.GetFileDir(SE.DocInfo.FileName);
      if (String.IsNullOrEmpty(sInitDir))
        sInitDir = Settings.General.LastSavePath;
      if (Directory.Exists(sInitDir))
        pubDlgSave.InitialDirectory = sInitDir;

      pubDlgSave.FileName = "";
      if (SE.DocInfo.FileName != null)
        pubDlgSave.FileName = SE.DocInfo.FileName;
      else
        pubDlgSave.FileName = SE.DocInfo.FileTitle ?? tabPage.Text;

      // set title
      pubDlgSave.Title = Lng.Str("Main.DlgSaveAsTitle",
                                 "Datei \"{0}\" speichern unter",
                                 tabPage.Text);

      // set default extension
      int iFilterIndex = GetFilterIdxByExt(pubDlgSave.FileName);
      if (iFilterIndex < 0) iFilterIndex = 0;
      // FileDialog.FilterIndex is 1-based and Settings filters are 0-based, hence +1 here and -1
      // when reading it back.
      pubDlgSave.FilterIndex = iFilterIndex + 1;


      // get filename
      string sFileName;
      bool bTryAgain = true;
      // bTryAgain is cleared on the first pass, so the dialog runs once per call.
      do
      {
        if (pubDlgSave.ShowDialog() != DialogResult.OK)
        {
          // cancel
          return 1;
        }
        sFileName = pubDlgSave.FileName;

        // append default extension if nessesary
        if (Fnc.GetFileExt(sFileName) == "")
        {
          // The default extension is appended only when the chosen name has none. For example,
          // "notes" with a "txt" filter becomes "notes.txt".
          string sDefExt = GetExtByFilterIdx(pubDlgSave.FilterIndex - 1);
          if (sDefExt != "")
            sFileName += "." + sDefExt;
        }
        bTryAgain = false;
      } while (bTryAgain);


      #region byte order mask
      if (SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UTF8)
        SE.DocInfo.ByteOrderMaskSave = !Settings.General.SaveNoBomUTF8;
      if (SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UnicodeLE ||
          SE.DocInfo.FileEncodingSave == SciEdit.FileEncoding.UnicodeBE)
        SE.DocInfo.ByteOrderMaskSave = !Settings.General.SaveNoBomUnicode;
      #endregion


      // write file
      int iResult = SaveFile(sFileName, SE.Text, SE.DocInfo);
      switch (iResult)
      {
        case -2: // write error
          MessageBox.Show(Lng.Str("Main.MsgFileSaveWriteErrText",
                                  "Die Datei \"{0}\" kann nicht geschrieben werden.\\wMöglicherweise ist die Datei schreibgeschützt.",
                                  sFileName),
                          Lng.Str("Main.MsgSaveFileAsTitle", "Datei speichern unter"),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
          return -2;
      }


      // set tabsheet text
      tabPage.Text = GetFileTitle(sFileName);
      // set document info
      SE.DocInfo.FileName = sFileName;
      // The file name and title change only after the write succeeded. A failed save keeps the old
      // identity.
      SE.DocInfo.FileTitle = Fnc.GetFileName(sFileName);
      // reset modified flag
      SE.SetSavePoint();
      // initialize changed flag
      SE.DocInfo.IsChanged = false;

      // Trigger UpdateUI
      pubSciEditUpdateUIEvent(SE);


      // update LastSavePath
      Settings.General.LastSavePath = Fnc.GetFilePath(sFileName);

      // add doc to recent list
      if (Settings.General.AddSavedFilesToRecent)
        AddDocToRecentList(sFileName);


      return 0;
    }

    #endregion
    
    #region public static void SaveSession(ref List<string> lsSessionData)

    /// <summary>
    /// Save session
    /// </summary>
    /// <param name="lsSessionData"></param>
    public static void SaveSession(ref List<string> lsSessionData)
    {
      lsSessionData.Clear();

      // docs
      SciEdit se;
      string sSessionEntry;
      string sIsActive;
      for (int i = 0; i < pubTabEdit.TabCount; i++)
      {
        if (pubTabEdit.SelectedIndex == i)
          sIsActive = "1";
        else
          sIsActive = "0";

        se = HlpMain.GetSciEditByTab(pubTabEdit.TabPages[i]);
        if (se != null && !String.IsNullOrEmpty(se.DocInfo.FileName))
        {
          // One entry per named document: "file|selStart|selLength|active", with active being "1"
          // or "0". Untitled documents are not stored.
          sSessionEntry = se.DocInfo.FileName + "|" + se.SelStart.ToString() + "|" + se.SelLength.ToString() + "|" + sIsActive;
          lsSessionData.Add(sSessionEntry);
        }
      }
    }

    #endregion

    #region public static int RestoreSession(List<string> lsSessionData)

    /// <summary>
    /// Restore session
    /// </summary>
    /// <param name="lsSessionData"></param>
    /// <returns>Number of restored documents</returns>
    public static int RestoreSession(List<string> lsSessionData)
    {
      TabPage tp;
      TabPage tpActive = null;
      SciEdit se;
      string[] aSes;
      int iSelStart, iSelLength;
      int iRestored = 0;

      for (int i = 0; i < lsSessionData.Count; i++)
      {
        // At most 5 parts are taken. RemoveEmptyEntries drops empty fields.
        aSes = lsSessionData[i].Split(new char[] { '|' }, 5, StringSplitOptions.RemoveEmptyEntries);
        // Entries whose first field starts with "-" are skipped, as are missing files (as on the
        // command line: here a full path starts with "/").
        if (aSes.Length >= 1 &&
            !aSes[0].StartsWith("-") &&
            File.Exists(aSes[0]))
        {
          tp = HlpMain.AddDoc(aSes[0], null);
          if (tp != null)
          {
            iRestored++;

            if (aSes.Length >= 3)
            {
              // restore caret and selection
              if (Settings.General.RestoreCursorSel)
              {
                se = HlpMain.GetSciEditByTab(tp);
                // continue also skips the active-document check for this entry.
                if (se == null) continue;

                // A field that is not a number restores as 0.
                try { iSelStart = Convert.ToInt32(aSes[1]); }
                catch { iSelStart = 0; }
                try { iSelLength = Convert.ToInt32(aSes[2]); }
                catch { iSelLength = 0; }

                se.SelStart = iSelStart;
                se.SelLength = iSelLength;

                // center the caret line while scrolling
                if (Settings.Search.CenterCurrentLine)
                  se.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
                se.ScrollToCaret();

                // restore caret policy
                if (Settings.Search.CenterCurrentLine)
                  se.YCaretPolicy(SciEdit.SciCaret.Even, 0);
              }

              // active document
              if (aSes.Length >= 4 && aSes[3] == "1")
                tpActive = tp;
            }
          }
        }
      }

      // select active document
      if (tpActive != null)
      {
        pubTabEdit.SelectedTab = tpActive;
      }

      return iRestored;
    }

    #endregion

    #region public static void UpdateDocumentSettings(SciEdit seEdit)

    /// <summary>
    /// Update all settings in SciEdit
    /// </summary>
    /// <param name="seEdit">SciEditor instance</param>
    public static void UpdateDocumentSettings(SciEdit seEdit)
    {
      if (seEdit == null) return;

      // set line number font
      seEdit.StyleSetFontName((int)SciEdit.SciStyle.LineNumber, Settings.Editor.StyleFixed.FontName);
      seEdit.StyleSetFontSize((int)SciEdit.SciStyle.LineNumber, Settings.Editor.StyleFixed.FontSize);
      // reset linenumer style
      seEdit.UpdateLineNumbers(true);


      // setup styles
      seEdit.StyleSetFontName((int)SciEdit.SciStyle.Standard, Settings.Editor.StyleFixed.FontName);
      seEdit.StyleSetFontSize((int)SciEdit.SciStyle.Standard, Settings.Editor.StyleFixed.FontSize);
      seEdit.StyleSetBold((int)SciEdit.SciStyle.Standard, Settings.Editor.StyleFixed.FontBold);
      seEdit.StyleSetItalic((int)SciEdit.SciStyle.Standard, Settings.Editor.StyleFixed.FontItalic);
      seEdit.StyleSetUnderline((int)SciEdit.SciStyle.Standard, Settings.Editor.StyleFixed.FontUnderline);

      seEdit.StyleSetFontName((int)SciEdit.SciStyle.Default, Settings.Editor.StyleFixed.FontName);
      seEdit.StyleSetFontSize((int)SciEdit.SciStyle.Default, Settings.Editor.StyleFixed.FontSize);
      seEdit.StyleSetBold((int)SciEdit.SciStyle.Default, Settings.Editor.StyleFixed.FontBold);
      seEdit.StyleSetItalic((int)SciEdit.SciStyle.Default, Settings.Editor.StyleFixed.FontItalic);
      seEdit.StyleSetUnderline((int)SciEdit.SciStyle.Default, Settings.Editor.StyleFixed.FontUnderline);


      seEdit.Overwrite = Settings.Editor.Overwrite;
      seEdit.ShowLineEndings = Settings.Editor.ShowLineEndings;

      seEdit.WrapMode = Settings.Editor.WrapMode;
      seEdit.WrapFlagsStyle = Settings.Editor.WrapFlag;
      seEdit.WrapFlagsLocation = Settings.Editor.WrapFlagLoc;

      seEdit.ShowWhiteSpaces = Settings.Editor.ShowWhiteSpaces;

      seEdit.EdgeMode = Settings.Editor.EdgeMode;
      // EdgeColumn is only written when an edge is shown.
      if (Settings.Editor.EdgeMode != SciEdit.SciEdge.None)
        seEdit.EdgeColumn = Settings.Editor.EdgeColumn;

      seEdit.TabWidth = Settings.Editor.TabWidth;
      // Indent width always follows the tab width.
      seEdit.IndentWidth = Settings.Editor.TabWidth;
      seEdit.UseTabs = !Settings.Editor.DontUseTabs;

      if (Settings.Editor.ShowIndentGuides)
        seEdit.IndentGuides = SciEdit.SciIndentGuides.Real;
      else
        seEdit.IndentGuides = SciEdit.SciIndentGuides.None;

      seEdit.AutoIndent = Settings.Editor.AutoIndent;

      seEdit.AutoCloseBraces = Settings.Editor.InputHelperBraces;
      seEdit.AutoBraceHighlight = Settings.Editor.AutoBraceHighlight;
      seEdit.AutoBadBraceHighlight = Settings.Editor.AutoBadBraceHighlight;
      seEdit.AutoCloseTags = Settings.Editor.InputHelperTags;
      seEdit.AutoCloseQuotes = Settings.Editor.InputHelperQuotes;

      seEdit.SetMarginVisible(SciEdit.SciMargin.Bookmark, Settings.Editor.ShowBookmarkMargin);
      seEdit.SetMarginVisible(SciEdit.SciMargin.LineNumber, Settings.Editor.ShowLineNumbers);

      seEdit.CodeFolding = Settings.Editor.CodeFolding;

      seEdit.CaretLineColor = Settings.Editor.CaretLineColor;
      seEdit.CaretLineVisible = Settings.Editor.CaretLineVisible;

      // update syntax highlighting
      if (seEdit.DocInfo.FileName != "")
        seEdit.SetHighlighter(pubLexerMgr.GetHighlighterByFileName(seEdit.DocInfo.FileName));
    }

    #endregion

    #region public static void UpdateAllDocumentSettings()

    /// <summary>
    /// Update all settings in all documents
    /// </summary>
    public static void UpdateAllDocumentSettings()
    {
      SciEdit SE;
      for (int i = 0; i < pubTabEdit.TabCount; i++)
      {
        SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
        if (SE != null)
        {
          UpdateDocumentSettings(SE);
        }
      }
    }

    #endregion

    #region public static bool IsAnyDocChanged()

    /// <summary>
    /// Return if any document is changed
    /// </summary>
    /// <returns></returns>
    public static bool IsAnyDocChanged()
    {
      SciEdit SE;
      for (int i = 0; i < pubTabEdit.TabCount; i++)
      {
        SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
        if (SE != null && SE.DocInfo.IsChanged)
          return true;
      }
      return false;
    }

    #endregion

    #region public static int DocChangedCount()

    /// <summary>
    /// Get count of changed documents
    /// </summary>
    /// <returns></returns>
    public static int DocChangedCount()
    {
      SciEdit SE;
      int iChanged = 0;

      for(int i = 0; i < pubTabEdit.TabCount; i++)
      {
        SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
        if (SE != null && SE.DocInfo.IsChanged)
          iChanged++;
      }

      return iChanged;
    }

    #endregion

    #region public static bool CreateBackupFile(string sFileName)

    /// <summary>
    /// Create file backup
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static bool CreateBackupFile(string sFileName)
    {
      // No means "save without backup" (true). Cancel stops the save (false).
      if (!Settings.Backup.DontAsk)
      {
        // ask if backup file should be created
        DialogResult dlgReslt = MessageBox.Show(Lng.Str("Main.MsgBackupCreateText",
                                                        "Möchten Sie vor dem Speichern der Datei \"{0}\" eine Sicherungskopie erstellen?",
                                                        sFileName),
                                                Lng.Str("Main.MsgBackupTitle", "Sicherungskopie erstellen"),
                                                MessageBoxButtons.YesNoCancel,
                                                MessageBoxIcon.Question);

        // == No ... save without backup
        // return true to save without backup
        if (dlgReslt == DialogResult.No)
          return true;
        // == Cancel ... don't save
        else if (dlgReslt == DialogResult.Cancel)
          return false;
      }


      string sBakExt = Settings.Backup.FileExt;
      // A leading dot is ensured. For example, "bak" becomes ".bak".
      if (!sBakExt.StartsWith(".")) sBakExt = "." + sBakExt;


      string sBakFile;
      // ReplaceExt gives "a.bak". Otherwise the extension is appended, as in "a.txt.bak".
      if (Settings.Backup.ReplaceExt)
        sBakFile = Fnc.ReplaceFileExt(sFileName, sBakExt);
      else
        sBakFile = sFileName + sBakExt;


      if (!Settings.Backup.Overwrite && File.Exists(sBakFile))
      {
        // backup file exists ... overwrite ?
        DialogResult dlgReslt = MessageBox.Show(Lng.Str("Main.MsgBackupExistText",
                                                        "Eine Sicherungskopie für die Datei \"{0}\" existiert bereits.\\wMöchten Sie die Sicherungskopie überschreiben?",
                                                        sFileName + "\0" + sBakFile),
                                                Lng.Str("Main.MsgBackupTitle", "Sicherungskopie erstellen"),
                                                MessageBoxButtons.YesNoCancel,
                                                MessageBoxIcon.Question);

        // == No ... save without backup
        // return true to save without backup
        if (dlgReslt == DialogResult.No)
          return true;
        // == Cancel ... don't save
        else if (dlgReslt == DialogResult.Cancel)
          return false;

        // == Yes ... overwrite backup after try/catch block
      }


      // copy backup file
      try
      {
        // The overwrite flag is true because either overwriting is allowed in settings or the user
        // just chose Yes.
        File.Copy(sFileName, sBakFile, true);
      }
      catch
      {
        // failed create backup file
        // ask if file should be saved without backup
        DialogResult dlgReslt = MessageBox.Show(Lng.Str("Main.MsgBackupErrorText",
                                                        "Die Sicherungskopie für die Datei \"{0}\" konnte nicht erstellt werden.\\wMöchten Sie den Speichervorgang dennoch fortsetzen?",
                                                        sFileName + "\0" + sBakFile),
                                                Lng.Str("Main.MsgBackupTitle", "Sicherungskopie erstellen"),
                                                MessageBoxButtons.YesNoCancel,
                                                MessageBoxIcon.Error);

        // not yes? ... don't save
        if (dlgReslt != DialogResult.Yes)
          return false;
      }


      // save
      return true;
    }

    #endregion

    #region public static bool IsAnyDocMultiByte()
    
    /// <summary>
    /// Returns true when at least one doc is multiByte
    /// </summary>
    /// <returns></returns>
    public static bool IsAnyDocMultiByte()
    {
      SciEdit SE;
      for (int i = 0; i < pubTabEdit.TabCount; i++)
      {
        SE = GetSciEditByTab(pubTabEdit.TabPages[i]);
        if (SE != null && SE.CodePage == SciEdit.SciCodePage.UTF8)
          return true;
      }
      return false;
    }

    #endregion

    #region public static void InsertTag(SciEdit SE, string sStart, string sSelection, string sEnd)

    /// <summary>
    /// Insert Tag
    /// </summary>
    /// <param name="SE">SciEdit instance or null for active one</param>
    /// <param name="sStart">String in front of selection</param>
    /// <param name="sSelection">Text to select (or replace selection)<br />null replaces with selection or selects text between tags</param>
    /// <param name="sEnd">String behind selection</param>
    public static void InsertTag(SciEdit SE, string sStart, string sSelection, string sEnd)
    {
      if (SE == null) SE = GetActiveSciEdit();
      if (SE == null) return;

      // The start is taken before SelText is replaced, because the replacement moves the
      // selection.
      int iOldStart = SE.SelStart;
      if (sStart == null) sStart = SE.SelText;
      if (sSelection == null) sSelection = SE.SelText;
      if (sEnd == null) sEnd = SE.SelText;

      // replace text
      SE.SelText = sStart + sSelection + sEnd;

      // put selection
      SE.SelStart = iOldStart + SE.GetSciTextLen(sStart);
      // Lengths come from the editor's GetSciTextLen, not from string.Length, so positions stay in
      // editor units.
      SE.SelLength = SE.GetSciTextLen(sSelection);

      // scroll to selection
      SE.ScrollToCaret();
    }

    #endregion

    #region public static void InsertTag(string sStart, string sSelection, string sEnd)

    /// <summary>
    /// Insert Tag
    /// </summary>
    /// <param name="sStart">String in front of selection</param>
    /// <param name="sSelection">Text to select (or replace selection)<br />null replaces with selection or selects text between tags</param>
    /// <param name="sEnd">String behind selection</param>
    public static void InsertTag(string sStart, string sSelection, string sEnd)
    {
      SciEdit SE = GetActiveSciEdit();
      if (SE == null) return;
      InsertTag(SE, sStart, sSelection, sEnd);
    }

    #endregion

    #region public static void AddDocToRecentList(string sFileName)

    /// <summary>
    /// Add document to recent list
    /// </summary>
    /// <param name="sFileName"></param>
    public static void AddDocToRecentList(string sFileName)
    {
      bool bIsFoundInList = false;

      // recent doc already in list ?
      for (int i = 0; i < Settings.General.RecentOpenedDocs.Count; i++)
      {
        // The comparison ignores case. A found entry is moved to the front instead of being
        // duplicated.
        if (String.Compare(sFileName, Settings.General.RecentOpenedDocs[i], true) == 0)
        {
          // move to first entry
          if (i > 0)
          {
            Settings.General.RecentOpenedDocs.RemoveAt(i);
            Settings.General.RecentOpenedDocs.Insert(0, sFileName);
          }
          // already exists
          bIsFoundInList = true;
          break;
        }
      }

      if (!bIsFoundInList)
      {
        Settings.General.RecentOpenedDocs.Insert(0, sFileName);
      }

      // remove items if too much items
      while (Settings.General.RecentOpenedDocs.Count > Settings.General.MaxRecentOpenedDocs)
      {
        // Entries beyond the maximum are removed from the end, so the newest stay.
        Settings.General.RecentOpenedDocs.RemoveAt(Settings.General.MaxRecentOpenedDocs);
      }
    }

    #endregion

    #region public static string GetExtByFilterIdx(int iFilterIndex)

    /// <summary>
    /// Get filter extensions by file filter index
    /// </summary>
    /// <param name="iFilterIndex">File filter index</param>
    /// <returns></returns>
    public static string GetExtByFilterIdx(int iFilterIndex)
    {
      if (iFilterIndex < 0 || iFilterIndex >= Settings.General.Filters.Count)
        return "";
      return Settings.General.Filters[iFilterIndex].DefExt;
    }

    #endregion

    #region public static int GetFilterIdxByExt(string sExtension)

    /// <summary>
    /// Get filter index by file extension
    /// </summary>
    /// <param name="sExtension">File extension</param>
    /// <returns></returns>
    public static int GetFilterIdxByExt(string sExtension)
    {
      // "a.txt" is reduced to "txt". A bare "txt" is used as is.
      if (sExtension.Contains(".")) sExtension = Fnc.GetFileExt(sExtension);
      sExtension = sExtension.ToLowerInvariant();

      for (int i = 0; i < Settings.General.Filters.Count; i++)
      {
        if (Settings.General.Filters[i].DefExt.ToLowerInvariant() == sExtension)
          return i;
      }

      // search in filter patterns
      for (int i = 0; i < Settings.General.Filters.Count; i++)
      {
        // Appending ";" lets the last pattern match while keeping prefixes apart. For example,
        // ".htm;" does not match "*.html;".
        if ((Settings.General.Filters[i].Filter.ToLowerInvariant() + ";").Contains("." + sExtension + ";"))
          return i;
      }

      return -1;
    }

    #endregion

    #region public static string GetSelOrAll(SciEdit SE)

    /// <summary>
    /// Get selected text or whole text
    /// </summary>
    /// <param name="SE"></param>
    /// <returns>Selection or all text. Null if no editor is given</returns>
    public static string GetSelOrAll(SciEdit SE)
    {
      if (SE == null) return null;

      string sText;
      if (SE.SelLength == 0)
        sText = SE.Text;
      else
        sText = SE.SelText;

      return sText;
    }

    #endregion

    #region public static string SelFullLinesAndGetLinesOrAll(SciEdit SE)

    /// <summary>
    /// Select all full lines and get them or get all text
    /// </summary>
    /// <param name="SE"></param>
    /// <returns>Selection or all text. Null if no editor is given</returns>
    public static string SelFullLinesAndGetLinesOrAll(SciEdit SE)
    {
      if (SE == null) return null;

      string sText;
      if (SE.SelLength == 0)
      {
        sText = SE.Text;
      }
      else
      {
        // select first line until last line end
        int iStart = SE.PosFromLine(SE.LineFromPos(SE.SelStart));
        int iEnd;
        // A selection ending at column 0 of a line does not take that line. The end moves to the
        // end of the previous line. For example, selecting lines 2-3 with the caret at the start
        // of line 4 ends at the end of line 3.
        if (SE.SelEnd == SE.PosFromLine(SE.LineFromPos(SE.SelEnd)))
          iEnd = SE.LineEndPosition(SE.LineFromPos(SE.SelEnd) - 1);
        else
          iEnd = SE.LineEndPosition(SE.LineFromPos(SE.SelEnd));

        SE.SelStart = iStart;
        SE.SelEnd = iEnd;

        sText = SE.SelText;
      }

      return sText;
    }

    #endregion

    #region public static string SelFullLinesAndGetLines(SciEdit SE)

    /// <summary>
    /// Select all full lines and get them
    /// </summary>
    /// <param name="SE"></param>
    /// <returns>Selected lines.</returns>
    public static string SelFullLinesAndGetLines(SciEdit SE)
    {
      if (SE == null) return null;

      string sText;
      // select first line until last line end
      int iStart = SE.PosFromLine(SE.LineFromPos(SE.SelStart));
      int iEnd;
      // Same rule: a selection ending at column 0 excludes that line; a caret without selection keeps its line.
      if (SE.SelLength > 0 && SE.SelEnd == SE.PosFromLine(SE.LineFromPos(SE.SelEnd)))
        iEnd = SE.LineEndPosition(SE.LineFromPos(SE.SelEnd) - 1);
      else
        iEnd = SE.LineEndPosition(SE.LineFromPos(SE.SelEnd));

      SE.SelStart = iStart;
      SE.SelEnd = iEnd;

      sText = SE.SelText;

      return sText;
    }

    #endregion

    #region public static string[] SelFullLinesAndGetLinesOrAllArray(SciEdit SE)

    /// <summary>
    /// Select all full lines and get lines or whole text as line array
    /// </summary>
    /// <param name="SE"></param>
    /// <returns>Selection or alltext. Null if no editor is given.</returns>
    public static string[] SelFullLinesAndGetLinesOrAllArray(SciEdit SE)
    {
      if (SE == null) return null;

      string sText = SelFullLinesAndGetLinesOrAll(SE);
      if (sText == null) return null;

      string[] aLines;
      // The split uses the save line ending, so it must match the EOLs actually in the text.
      if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.MacIntosh) // MAC
        aLines = sText.Split(new char[] { '\r' });
      else if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.Unix) // UNIX
        aLines = sText.Split(new char[] { '\n' });
      else // WINDOWS and/or unknown
        aLines = sText.Split(new string[] { "\r\n" }, StringSplitOptions.None);

      return aLines;
    }

    #endregion

    #region public static string[] SelFullLinesAndGetLinesArray(SciEdit SE)

    /// <summary>
    /// Select all full lines and get lines as line array
    /// </summary>
    /// <param name="SE"></param>
    /// <returns>Selected lines. Null if no editor is given.</returns>
    public static string[] SelFullLinesAndGetLinesArray(SciEdit SE)
    {
      if (SE == null) return null;

      string sText = SelFullLinesAndGetLines(SE);
      if (sText == null) return null;

      string[] aLines;
      if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.MacIntosh) // MAC
        aLines = sText.Split(new char[] { '\r' });
      else if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.Unix) // UNIX
        aLines = sText.Split(new char[] { '\n' });
      else // WINDOWS and/or unknown
        aLines = sText.Split(new string[] { "\r\n" }, StringSplitOptions.None);

      return aLines;
    }

    #endregion

    #region public static void SetSelOrAll(SciEdit SE, string sText)

    /// <summary>
    /// Put text into editor
    /// </summary>
    /// <param name="SE"></param>
    /// <param name="sText">Selection/all has replaced with this text</param>
    public static void SetSelOrAll(SciEdit SE, string sText)
    {
      if (SE == null) return;

      if (SE.SelLength == 0)
      {
        SE.Text = sText;
      }
      else
      {
        SE.SelText = sText;
      }
    }

    #endregion

    #region public static void SetSelOrAll(SciEdit SE, string[] aLines)

    /// <summary>
    /// Put text into editor
    /// </summary>
    /// <param name="SE"></param>
    /// <param name="aLines">Line array that has replaced with selection/all</param>
    public static void SetSelOrAll(SciEdit SE, string[] aLines)
    {
      if (SE == null) return;
      // Lines are joined with the editor's current EOL string.
      string sText = String.Join(SE.GetEOLStr(), aLines);

      if (SE.SelLength == 0)
      {
        SE.Text = sText;
      }
      else
      {
        SE.SelText = sText;
      }
    }

    #endregion

    #region public static void DeleteLines(SciEdit SE, DeleteLinesMode dlmMode, string sText)

    /// <summary>
    /// Delete Lines
    /// </summary>
    /// <param name="SE"></param>
    /// <param name="dlmMode">Mode for removing</param>
    /// <param name="sText">Option for specified mode</param>
    public static void DeleteLines(SciEdit SE, DeleteLinesMode dlmMode, string sText)
    {
      if (SE == null) return;


      pubFormMain.Cursor = Cursors.WaitCursor;
      try
      {
        // Text modes compare lower-cased invariant strings. Regex modes use IgnoreCase instead.
        string sLowerText = sText.ToLowerInvariant();


        string[] aLines = SelFullLinesAndGetLinesOrAllArray(SE);
        // Returning here still runs the finally block, which resets the cursor.
        if (aLines == null) return;

        List<string> lsLines = new List<string>(aLines);

        // The loop walks backwards so RemoveAt does not skip the next line.
        for (int i = (lsLines.Count - 1); i >= 0; i--)
        {
          switch (dlmMode)
          {
            case DeleteLinesMode.NotUnique:
              // Only earlier lines are searched, so the first occurrence stays and later
              // duplicates go. The comparison is case-sensitive.
              if (lsLines.IndexOf(lsLines[i], 0, i) > -1)
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.Empty:
              // Whitespace-only lines count as empty.
              if (lsLines[i].Trim() == "")
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.Contains:
              if (lsLines[i].ToLowerInvariant().Contains(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.StartsWith:
              if (lsLines[i].ToLowerInvariant().StartsWith(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.EndsWith:
              if (lsLines[i].ToLowerInvariant().EndsWith(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.NotContains:
              if (!lsLines[i].ToLowerInvariant().Contains(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.NotStartsWith:
              if (!lsLines[i].ToLowerInvariant().StartsWith(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.NotEndsWith:
              if (!lsLines[i].ToLowerInvariant().EndsWith(sLowerText))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.MatchRegEx:
              if (Regex.IsMatch(lsLines[i], sText, RegexOptions.IgnoreCase))
                lsLines.RemoveAt(i);
              break;
            case DeleteLinesMode.NotMatchRegEx:
              if (!Regex.IsMatch(lsLines[i], sText, RegexOptions.IgnoreCase))
                lsLines.RemoveAt(i);
              break;
          }
        }

        // put result back
        SetSelOrAll(SE, lsLines.ToArray());
      }
      finally
      {
        // Update Editor
        SE.Refresh();

        pubFormMain.Cursor = Cursors.Default;
      }
    }

    #endregion

    #region public static void SetEditorFocus()

    /// <summary>
    /// Set focus to active editor
    /// </summary>
    public static void SetEditorFocus()
    {
      // set focus to TabEdit
      pubTabEdit.Focus();

      // get current editor instance
      SciEdit SE = GetActiveSciEdit();
      if (SE == null) return;

      // set focus to editor
      SE.SetFocus();

      // Trigger UpdateUI
      pubSciEditUpdateUIEvent(SE);
    }

    #endregion

    #region public static bool InsertTemplate(string sFileName, bool bIsDocumentTemplate)

    /// <summary>
    /// Insert template
    /// </summary>
    /// <param name="sFileName">Template file name</param>
    /// <param name="bIsDocumentTemplate">Document template or template</param>
    /// <returns>True on success</returns>
    public static bool InsertTemplate(string sFileName, bool bIsDocumentTemplate)
    {
      // get active editor instance
      SciEdit SE = GetActiveSciEdit();
      if (SE == null)
        return false;

      string sData = "";
      string sEnd = "";
      string sSelection = "";
      SciEdit.DocumentInfo TDI;
      int iPlaceholder;

      // load template
      int iResult = LoadFile(sFileName, out sData, out TDI);
      switch (iResult)
      {
        case -1: // file not found
          MessageBox.Show(Lng.Str("Main.MsgTemplateOpenNotFoundText",
                                  "Die Vorlage \"{0}\" wurde nicht gefunden.",
                                  sFileName),
                          Lng.Str("Main.MsgInsertTemplateTitle", "Vorlage einfügen"),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
          return false;
        case -2: // read error
          MessageBox.Show(Lng.Str("Main.MsgTemplateOpenReadErrText",
                                  "Die Vorlage \"{0}\" kann nicht gelesen werden.",
                                  sFileName),
                          Lng.Str("Main.MsgInsertTemplateTitle", "Vorlage einfügen"),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
          return false;
        case -3: // cancel
          return false;
      }


      // no document template ...
      if (!bIsDocumentTemplate)
      {
        // create new document ?
        iPlaceholder = Fnc.IndexOfString(sData, "%NEWDOC%");
        if (iPlaceholder > -1)
        {
          // The new document becomes the insertion target. If creating it fails, the active editor
          // is used.
          TabPage tabPage = AddDoc(null, null);
          if (tabPage != null)
          {
            SciEdit newSE = GetSciEditByTab(tabPage);
            if (newSE != null)
              SE = newSE;
          }
          sData = sData.Remove(iPlaceholder, 8);
        }
      }


      // encoding ANSI
      iPlaceholder = Fnc.IndexOfString(sData, "%ANSI%");
      if (iPlaceholder > -1)
      {
        TDI.FileEncodingOrig = SciEdit.FileEncoding.Default;
        // Only the first occurrence is removed. The marker is 6 chars long. A later encoding
        // marker overrides an earlier one, so %UNIBE% beats %ANSI%.
        sData = sData.Remove(iPlaceholder, 6);
      }
      // encoding UTF8
      iPlaceholder = Fnc.IndexOfString(sData, "%UTF8%");
      if (iPlaceholder > -1)
      {
        TDI.FileEncodingOrig = SciEdit.FileEncoding.UTF8;
        sData = sData.Remove(iPlaceholder, 6);
      }
      // encoding UnicodeLE
      iPlaceholder = Fnc.IndexOfString(sData, "%UNILE%");
      if (iPlaceholder > -1)
      {
        TDI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeLE;
        sData = sData.Remove(iPlaceholder, 7);
      }
      // encoding UnicodeBE
      iPlaceholder = Fnc.IndexOfString(sData, "%UNIBE%");
      if (iPlaceholder > -1)
      {
        TDI.FileEncodingOrig = SciEdit.FileEncoding.UnicodeBE;
        sData = sData.Remove(iPlaceholder, 7);
      }

      // set encoding
      SE.DocInfo.FileEncodingOrig = TDI.FileEncodingOrig;
      SE.DocInfo.FileEncodingSave = TDI.FileEncodingOrig;


      // line ending Windows
      iPlaceholder = Fnc.IndexOfString(sData, "%WINDOWS%");
      if (iPlaceholder > -1)
      {
        TDI.LineEndingOrig = SciEdit.SciLineEnding.Windows;
        // As with encodings, the last line-ending marker checked wins, so %MAC% beats %WINDOWS%.
        sData = sData.Remove(iPlaceholder, 9);
      }
      // line ending UNIX
      iPlaceholder = Fnc.IndexOfString(sData, "%UNIX%");
      if (iPlaceholder > -1)
      {
        TDI.LineEndingOrig = SciEdit.SciLineEnding.Unix;
        sData = sData.Remove(iPlaceholder, 6);
      }
      // line ending MAC
      iPlaceholder = Fnc.IndexOfString(sData, "%MAC%");
      if (iPlaceholder > -1)
      {
        TDI.LineEndingOrig = SciEdit.SciLineEnding.MacIntosh;
        sData = sData.Remove(iPlaceholder, 5);
      }

      // set line ending
      SE.DocInfo.LineEndingOrig = TDI.LineEndingOrig;
      SE.DocInfo.LineEndingSave = TDI.LineEndingOrig;


      // Highlighting
      iPlaceholder = Fnc.IndexOfString(sData, "%SYNTAX:");
      if (iPlaceholder > -1)
      {
        string sHL = "";
        int iPlaceholderEnd = sData.IndexOf('%', (iPlaceholder + 7));
        if (iPlaceholderEnd > -1)
        {
          // The name lies between the colon and the next "%". For example, "%SYNTAX:HTML%" gives
          // "HTML".
          sHL = sData.Substring(iPlaceholder + 8, iPlaceholderEnd - iPlaceholder - 8);
        }
        else
          iPlaceholderEnd = iPlaceholder + 7;  // unterminated: only "%SYNTAX:" goes
        SE.SetHighlighter(sHL);
        sData = sData.Remove(iPlaceholder, (iPlaceholderEnd - iPlaceholder + 1));
      }


      // format template
      sData = FormatTemplate(sData, SE, bIsDocumentTemplate);

      // %SELECT% (only when no document template)
      if (!bIsDocumentTemplate)
        iPlaceholder = Fnc.IndexOfString(sData, "%SELECT%");
      else
        iPlaceholder = -1;

      if (iPlaceholder > -1)
      {
        sSelection = SE.SelText;
        // Text after %SELECT% becomes the end part, and the current selection is placed between
        // the two parts.
        sEnd = sData.Substring(iPlaceholder + 8);
        sData = sData.Substring(0, iPlaceholder);
      }
      else
      {
        // %CURSOR%
        iPlaceholder = Fnc.IndexOfString(sData, "%CURSOR%");
        if (iPlaceholder > -1)
        {
          // Text after %CURSOR% goes behind the caret, with nothing selected between.
          sEnd = sData.Substring(iPlaceholder + 8);
          sData = sData.Substring(0, iPlaceholder);
        }
      }


      // replace percent escape chars
      sData = sData.Replace("$%$", "%");
      // "$%$" becomes "%" only after all placeholders are expanded, so escaped percents are never
      // parsed as placeholders.
      sSelection = sSelection.Replace("$%$", "%");
      sEnd = sEnd.Replace("$%$", "%");


      InsertTag(sData, sSelection, sEnd);


      return true;
    }

    #endregion

    #region public static string FormatTextTemplate(string sText, SciEdit SE, bool bIsDocumentTemplate)

    /// <summary>
    /// Format text template
    /// </summary>
    /// <param name="sText">Template text</param>
    /// <param name="SE">SciEdit instance or null for UI dialogs</param>
    /// <param name="bIsDocumentTemplate">Document template or template</param>
    /// <returns></returns>
    public static string FormatTextTemplate(string sText, SciEdit SE, bool bIsDocumentTemplate)
    {
      if (sText == null) return null;


      sText = FormatTemplate(sText, SE, bIsDocumentTemplate);

      // replace percent escape chars
      sText = sText.Replace("$%$", "%");


      return sText;
    }

    #endregion

    #region public static string FormatTextTemplate(string sText, SciEdit SE)

    /// <summary>
    /// Format text template.<br />
    /// Uses bool documentTemplate = (SE == null)
    /// </summary>
    /// <param name="sText">Template text</param>
    /// <param name="SE">SciEdit instance or null for UI dialogs</param>
    /// <returns></returns>
    public static string FormatTextTemplate(string sText, SciEdit SE)
    {
      // A null editor means a document template, so file and selection placeholders are not
      // expanded.
      return FormatTextTemplate(sText, SE, SE == null);
    }

    #endregion

    #region public static string FormatTemplate(string sText, SciEdit SE, bool bIsDocumentTemplate)

    /// <summary>
    /// Replace all placeholders in template text
    /// </summary>
    /// <param name="sText">Template text</param>
    /// <param name="SE">Current SciEdit instance or null for UI dialogs</param>
    /// <param name="bIsDocumentTemplate">Document template or template</param>
    /// <returns></returns>
    public static string FormatTemplate(string sText, SciEdit SE, bool bIsDocumentTemplate)
    {
      if (sText == null) return null;

      // remove "%-EOL" placeholders
      sText = sText.Replace("%-\r\n", "");
      // The "%-\r\n" form is replaced first. Otherwise "%-\r" would leave a stray "\n".
      sText = sText.Replace("%-\r", "");
      sText = sText.Replace("%-\n", "");
      // restore "%[r,n,w]%" placeholders
      sText = sText.Replace("%r%", "\r");
      sText = sText.Replace("%n%", "\n");
      sText = sText.Replace("%w%", "\r\n");

      // %b% is new EOL string from editor
      string sEOL = "\r\n";
      if (SE != null)
      {
        if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.MacIntosh)
        {
          sEOL = "\r";
        }
        else if (SE.DocInfo.LineEndingSave == SciEdit.SciLineEnding.Unix)
        {
          sEOL = "\n";
        }
      }
      // %b% follows the editor's save line ending. Without an editor it is "\r\n".
      sText = sText.Replace("%b%", sEOL);


      // %APPNAME%
      sText = sText.Replace("%APPNAME%", "PlainEdit.NET");
      // %APPVERSION%
      if (Fnc.IndexOfString(sText, "%APPVERSION%") > -1)
      {
        FileVersionInfo FV = FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);
        sText = sText.Replace("%APPVERSION%", FV.ProductVersion);
      }

      // %USERNAME%
      sText = sText.Replace("%USERNAME%", Environment.UserName);
      // %MACHINENAME%
      sText = sText.Replace("%MACHINENAME%", Environment.MachineName);
      // %OSPLATFORM%
      sText = sText.Replace("%OSPLATFORM%", Environment.OSVersion.Platform.ToString());
      // %OSSERVICEPACK%
      sText = sText.Replace("%OSSERVICEPACK%", Environment.OSVersion.ServicePack);
      // %OSVERSION%
      sText = sText.Replace("%OSVERSION%", Environment.OSVersion.Version.ToString());
      // %OSINFO%
      sText = sText.Replace("%OSINFO%", Environment.OSVersion.VersionString);
      // %USERDOMNAME%
      sText = sText.Replace("%USERDOMNAME%", Environment.UserDomainName);

      // SE is dereferenced here, so callers must pass an editor when this is not a document
      // template.
      if (!bIsDocumentTemplate)
      {
        // %FILE%
        sText = sText.Replace("%FILE%", SE.DocInfo.FileName);
        // %FILETITLE%
        sText = sText.Replace("%FILETITLE%", SE.DocInfo.FileTitle);
        // %FILENAME%
        sText = sText.Replace("%FILENAME%", Fnc.GetFileName(SE.DocInfo.FileName));
        // %FILEDIR%
        sText = sText.Replace("%FILEDIR%", Fnc.GetFileDir(SE.DocInfo.FileName));
        // %FILEPATH%
        sText = sText.Replace("%FILEPATH%", Fnc.GetFilePath(SE.DocInfo.FileName));
        // %FILEEXT%
        sText = sText.Replace("%FILEEXT%", Fnc.GetFileExt(SE.DocInfo.FileName));
      }

      // %DATE%
      sText = sText.Replace("%DATE%", DateTime.Now.ToShortDateString());
      // %TIME%
      sText = sText.Replace("%TIME%", DateTime.Now.ToLongTimeString());
      // %DATETIME%
      sText = sText.Replace("%DATETIME%", DateTime.Now.ToShortDateString()
                                            + " " + DateTime.Now.ToLongTimeString());

      // ... UTC
      // %UTCDATE%
      sText = sText.Replace("%UTCDATE%", DateTime.UtcNow.ToShortDateString());
      // %UTCTIME%
      sText = sText.Replace("%UTCTIME%", DateTime.UtcNow.ToLongTimeString());
      // %UTCDATETIME%
      sText = sText.Replace("%UTCDATETIME%", DateTime.UtcNow.ToShortDateString()
                                               + " " + DateTime.UtcNow.ToLongTimeString());


      // %DATETIME:FORMAT% (e.g. %DATETIME:dd.MM.yyyy%)
      string sPlaceHolder = "";
      int iEnd;
      int iStart;
      do
      {
        iStart = Fnc.IndexOfString(sText, "%DATETIME:");
        if (iStart > -1)
        {
          // The closing "%" is searched after the prefix "%DATETIME:".
          iEnd = sText.IndexOf('%', iStart + 9);
          if (iEnd > -1)
            sPlaceHolder = sText.Substring(iStart + 10, iEnd - iStart - 10);
          else
            iEnd = iStart + 9;  // unterminated: only "%DATETIME:" goes

          // The placeholder is removed before formatting. An invalid format inserts nothing,
          // leaving the placeholder simply deleted.
          sText = sText.Remove(iStart, iEnd - iStart + 1);

          // insert formatted datetime
          try
          {
            // "~" becomes "%" in the format, so a single-letter custom specifier can be written.
            // For example, "%DATETIME:dd.MM.yyyy%" gives the day, month and year with dots.
            sText = sText.Insert(iStart, DateTime.Now.ToString(sPlaceHolder.Replace("~", "%")));
          }
          catch { }
        }
      } while (iStart > -1);

      // ... UTC
      // %UTCDATETIME:FORMAT%
      do
      {
        iStart = Fnc.IndexOfString(sText, "%UTCDATETIME:");
        if (iStart > -1)
        {
          iEnd = sText.IndexOf('%', iStart + 12);
          if (iEnd > -1)
            sPlaceHolder = sText.Substring(iStart + 13, iEnd - iStart - 13);
          else
            iEnd = iStart + 12;  // unterminated: only "%UTCDATETIME:" goes

          sText = sText.Remove(iStart, iEnd - iStart + 1);

          // insert formatted datetime
          try
          {
            // Same as the local form, using UTC time.
            sText = sText.Insert(iStart, DateTime.UtcNow.ToString(sPlaceHolder.Replace("~", "%")));
          }
          catch { }
        }
      } while (iStart > -1);


      // SelText
      if (!bIsDocumentTemplate)
      {
        sText = sText.Replace("%SELECTION%", SE.SelText);
      }


      // %CUT%
      iEnd = Fnc.IndexOfString(sText, "%CUT%\r\n");
      if (iEnd > -1)
      {
        // Everything up to and including the "%CUT%" line is dropped. 7 is the length of
        // "%CUT%\r\n".
        sText = sText.Remove(0, iEnd + 7);
      }
      else
      {
        iEnd = Fnc.IndexOfString(sText, "%CUT%\r");
        if (iEnd == -1)
          iEnd = Fnc.IndexOfString(sText, "%CUT%\n");
        if (iEnd > -1)
        {
          // 6 is the length of "%CUT%" plus a single "\r" or "\n".
          sText = sText.Remove(0, iEnd + 6);
        }
      }


      return sText;
    }

    #endregion

    #region public static string ReplacePrintPlaceholders(string sText, SciEdit SE)

    /// <summary>
    /// Replace placeholders for printing
    /// </summary>
    /// <param name="sText"></param>
    /// <param name="SE"></param>
    /// <returns></returns>
    public static string ReplacePrintPlaceholders(string sText, SciEdit SE)
    {
      if (sText == null) return null;

      // %APPNAME%
      sText = sText.Replace("%APPNAME%", "PlainEdit.NET");
      // %APPVERSION%
      if (Fnc.IndexOfString(sText, "%APPVERSION%") > -1)
      {
        FileVersionInfo FV = FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);
        sText = sText.Replace("%APPVERSION%", FV.ProductVersion);
      }

      // %USERNAME%
      sText = sText.Replace("%USERNAME%", Environment.UserName);
      // %MACHINENAME%
      sText = sText.Replace("%MACHINENAME%", Environment.MachineName);
      // %OSPLATFORM%
      sText = sText.Replace("%OSPLATFORM%", Environment.OSVersion.Platform.ToString());
      // %OSSERVICEPACK%
      sText = sText.Replace("%OSSERVICEPACK%", Environment.OSVersion.ServicePack);
      // %OSVERSION%
      sText = sText.Replace("%OSVERSION%", Environment.OSVersion.Version.ToString());
      // %OSINFO%
      sText = sText.Replace("%OSINFO%", Environment.OSVersion.VersionString);
      // %USERDOMNAME%
      sText = sText.Replace("%USERDOMNAME%", Environment.UserDomainName);

      // file name of editor
      sText = sText.Replace("%FILE%", SE.DocInfo.FileName);
      // Unlike FormatTemplate, SE is always dereferenced here.
      sText = sText.Replace("%FILETITLE%", SE.DocInfo.FileTitle);
      sText = sText.Replace("%FILENAME%", Fnc.GetFileName(SE.DocInfo.FileName));
      sText = sText.Replace("%FILEDIR%", Fnc.GetFileDir(SE.DocInfo.FileName));
      sText = sText.Replace("%FILEPATH%", Fnc.GetFilePath(SE.DocInfo.FileName));
      sText = sText.Replace("%FILEEXT%", Fnc.GetFileExt(SE.DocInfo.FileName));

      // %DATE%
      sText = sText.Replace("%DATE%", DateTime.Now.ToShortDateString());
      // %TIME%
      sText = sText.Replace("%TIME%", DateTime.Now.ToLongTimeString());
      // %DATETIME%
      sText = sText.Replace("%DATETIME%", DateTime.Now.ToShortDateString()
                                          + " " + DateTime.Now.ToLongTimeString());

      // ... UTC
      // %UTCDATE%
      sText = sText.Replace("%UTCDATE%", DateTime.UtcNow.ToShortDateString());
      // %UTCTIME%
      sText = sText.Replace("%UTCTIME%", DateTime.UtcNow.ToLongTimeString());
      // %UTCDATETIME%
      sText = sText.Replace("%UTCDATETIME%", DateTime.UtcNow.ToShortDateString()
                                              + " " + DateTime.UtcNow.ToLongTimeString());


      // %DATETIME:FORMAT% (e.g. %DATETIME:dd.MM.yyyy%)
      string sPlaceHolder = "";
      int iEnd;
      int iStart;
      do
      {
        iStart = Fnc.IndexOfString(sText, "%DATETIME:");
        if (iStart > -1)
        {
          iEnd = sText.IndexOf('%', iStart + 9);
          if (iEnd > -1)
            sPlaceHolder = sText.Substring(iStart + 10, iEnd - iStart - 10);
          else
            iEnd = iStart + 9;  // unterminated: only "%DATETIME:" goes

          sText = sText.Remove(iStart, iEnd - iStart + 1);

          // insert formatted datetime
          try
          {
            sText = sText.Insert(iStart, DateTime.Now.ToString(sPlaceHolder.Replace("~", "%")));
          }
          catch { }
        }
      } while (iStart > -1);

      // ... UTC
      // %UTCDATETIME:FORMAT%
      do
      {
        iStart = Fnc.IndexOfString(sText, "%UTCDATETIME:");
        if (iStart > -1)
        {
          iEnd = sText.IndexOf('%', iStart + 12);
          if (iEnd > -1)
            sPlaceHolder = sText.Substring(iStart + 13, iEnd - iStart - 13);
          else
            iEnd = iStart + 12;  // unterminated: only "%UTCDATETIME:" goes

          sText = sText.Remove(iStart, iEnd - iStart + 1);

          // insert formatted datetime
          try
          {
            sText = sText.Insert(iStart, DateTime.UtcNow.ToString(sPlaceHolder.Replace("~", "%")));
          }
          catch { }
        }
      } while (iStart > -1);


      // page number
      sText = sText.Replace("%PAGENUM%", PrintingPageCurrent.ToString());


      return sText;
    }

    #endregion

    #region public static bool LoadHighlighterFromFile(string sFileName)

    /// <summary>
    /// Load lexer settings from file
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static bool LoadHighlighterFromFile(string sFileName)
    {
      return pubLexerMgr.LoadLexerSettings(sFileName);
    }

    #endregion

    #region public static void UpdateHighlighterMenu(ToolStripMenuItem mnuSyntax, EventHandler ehMenuItemClick)

    /// <summary>
    /// Add syntax descriptor items to menu
    /// </summary>
    /// <param name="mnuSyntax"></param>
    /// <param name="ehMenuItemClick"></param>
    public static void UpdateHighlighterMenu(ToolStripMenuItem mnuSyntax, EventHandler ehMenuItemClick)
    {
      mnuSyntax.DropDownItems.Clear();


      // NONE
      ToolStripMenuItem tsItem = new ToolStripMenuItem();
      tsItem.Text = Lng.Str("General.Syntax.None", "Keine");
      tsItem.Click += ehMenuItemClick;
      // Tag holds the index into Highlighters. "None" uses -1, which selects DEFAULT.
      tsItem.Tag = -1;
      mnuSyntax.DropDownItems.Add(tsItem);

      // Syntax descriptors from HighLighterManager
      for (int i = 0; i < pubLexerMgr.Highlighters.Count; i++)
      {
        // default is not showen
        if (pubLexerMgr.Highlighters[i].Name.ToUpperInvariant() == "DEFAULT") continue;

        tsItem = new ToolStripMenuItem();
        tsItem.Text = pubLexerMgr.Highlighters[i].Display;
        tsItem.Click += ehMenuItemClick;
        tsItem.Tag = i;

        mnuSyntax.DropDownItems.Add(tsItem);
      }
    }

    #endregion

    #region public static void UpdateHighlighterComboBox(ComboBox cmbBox)

    /// <summary>
    /// Add syntax descriptor items to combobox
    /// </summary>
    /// <param name="cmbBox"></param>
    public static void UpdateHighlighterComboBox(ComboBox cmbBox)
    {
      cmbBox.Items.Clear();

      // NONE
      cmbBox.Items.Add(Lng.Str("General.Syntax.None", "Keine"));

      // Syntax descriptors from HighLighterManager
      for (int i = 0; i < pubLexerMgr.Highlighters.Count; i++)
      {
        // default is not showen
        if (pubLexerMgr.Highlighters[i].Name.ToUpperInvariant() == "DEFAULT") continue;

        cmbBox.Items.Add(pubLexerMgr.Highlighters[i].Display);
      }

      // Combo positions are offset by the "None" entry and by skipped DEFAULT entries, so they do
      // not equal Highlighters indices.
      cmbBox.SelectedIndex = 0;
    }

    #endregion

    #region public static void AddToComboList(ComboBox cbCombo, string sString, int iMaxItems)

    /// <summary>
    /// Add string to ComboBoxList
    /// </summary>
    /// <param name="cbCombo">ComboBox to add string</param>
    /// <param name="sString">String to add</param>
    /// <param name="iMaxItems">Maximum count of items in ComboBox</param>
    public static void AddToComboList(ComboBox cbCombo, string sString, int iMaxItems)
    {
      if (String.IsNullOrEmpty(sString)) return;

      // remove existing items
      int iExists = cbCombo.Items.IndexOf(sString);
      // Matching is exact, so a repeated string moves to the top instead of appearing twice.
      if (iExists > -1)
        cbCombo.Items.RemoveAt(iExists);

      // insert string
      cbCombo.Items.Insert(0, sString);

      // remove too much items
      if (cbCombo.Items.Count > iMaxItems)
      {
        // The trim goes from the end, so the oldest entries are dropped.
        for (int i = cbCombo.Items.Count; i > iMaxItems; i--)
        {
          cbCombo.Items.RemoveAt(i - 1);
        }
      }

      // set item
      cbCombo.Text = sString;
      cbCombo.SelectAll();
    }

    #endregion

    #region public static void UpdateSpecialCharsTable()

    /// <summary>
    /// Update special chars table
    /// </summary>
    public static void UpdateSpecialCharsTable()
    {
      string sTableFile;

      if (Settings.Editor.UseLangSpCharTable)
      {
        sTableFile = Lng.Str("Language.SpecialCharsTable", "");
        if (sTableFile != "")
          sTableFile = Settings.Config.AppPath + "Language\\" + sTableFile;
      }
      else
        sTableFile = Settings.Editor.SpCharTableFileName;

      if (!File.Exists(sTableFile))
        sTableFile = Settings.Editor.SpCharTableFileName;

      if (!LoadSpecialCharsTable(sTableFile))
      {
        MessageBox.Show("The required file '" + sTableFile + "' does not exist." + 
                        "\r\nPlainEdit.NET can not continue.",
                        "File Not Found", 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
        // The table is required. Failing to load it ends the UI thread.
        Application.ExitThread();
      }
    }

    #endregion

    #region public static bool LoadSpecialCharsTable(string sFileName)

    /// <summary>
    /// Load special chars table
    /// </summary>
    /// <param name="sFileName"></param>
    /// <returns></returns>
    public static bool LoadSpecialCharsTable(string sFileName)
    {
      if (!File.Exists(sFileName)) return false;

      StreamReader SR;
      try
      {
        SR = new StreamReader(sFileName, Encoding.Default, false);
      }
      catch
      {
        return false;
      }

      string sLine;
      string[] aLine;
      // Each entry goes into the slot its CharIdx column names; at most 128 entries are read.
      int iLine = 128;
      CSpecialChar sChar;
      try
      {
        while (!SR.EndOfStream)
        {
          sLine = SR.ReadLine().Trim();
          if (sLine == "") continue;

          aLine = sLine.Split(new char[] { '\t' }, 5);
          if (aLine.Length >= 2)
          {
            sChar = new CSpecialChar();

            try { sChar.CharIdx = Convert.ToByte(aLine[0].Trim()); }
            catch { sChar.CharIdx = 0; }

            try { sChar.Char = Convert.ToChar(aLine[1].Trim()); }
            catch { sChar.Char = (char)32; }

            if (aLine.Length > 2)
              sChar.HtmlName = aLine[2].Trim();

            if (aLine.Length > 3)
            {
              // The Int16 parse caps UniCode at 32767. A parse failure falls back to the char
              // index.
              try { sChar.UniCode = Convert.ToInt16(aLine[3].Trim()); }
              catch { sChar.UniCode = sChar.CharIdx; }
            }
            else
              sChar.UniCode = sChar.CharIdx;

            pubSpecialChars[sChar.CharIdx] = sChar;
            iLine++;
            // Loading stops after 128 entries. Further lines are ignored.
            if (iLine > 255) break;
          }
        }

        return true;
      }
      catch
      {
        return false;
      }
    }

    #endregion

    #region private static string GetHtmlNameFromSpecialCharsTable(char chChar)

    /// <summary>
    /// Returns a HTML entity name from special chars table.
    /// </summary>
    /// <param name="chChar"></param>
    /// <returns></returns>
    private static string GetHtmlNameFromSpecialCharsTable(char chChar)
    {
      // Chars above 255 are looked up by UniCode in slots 128..255. Others index the table
      // directly.
      if (chChar > (char)255)
      {
        // find UniCode char
        for (int i = 128; i < 256; i++)
        {
          if (pubSpecialChars[i] != null)
          {
            if (pubSpecialChars[i].UniCode == (int)chChar)
              return pubSpecialChars[i].HtmlName;
          }
        }
      }
      else if (pubSpecialChars[(int)chChar] != null)
      {
        // char is in range of table
        return pubSpecialChars[(int)chChar].HtmlName;
      }
      return null;
    }

    #endregion

    #region public static string HtmlSpCharEncode(string sText, bool bUseUniCodes)

    /// <summary>
    /// Encodes a text string with HTML special chars
    /// </summary>
    /// <param name="sText">Text to encode</param>
    /// <param name="bUseUniCodes">True to encode with UniCode-Values<br />False to encode with HTML name</param>
    /// <returns></returns>
    public static string HtmlSpCharEncode(string sText, bool bUseUniCodes)
    {
      StringBuilder sbResult = new StringBuilder();
      string sHtmlName = null;

      try
      {
        for (int i = 0; i < sText.Length; i++)
        {
          // ASCII is copied unchanged. For example, 'é' becomes "&#233;" with UniCodes, or its
          // table name otherwise.
          if (sText[i] > 127)
          {
            if (bUseUniCodes)
            {
              //-- Umwandlung mit UniCode-Werten
              sbResult.Append("&#" + Convert.ToInt32(sText[i]).ToString() + ";");
            }
            else
            {
              //-- Umwandlung mit HTML-Namen
              sHtmlName = GetHtmlNameFromSpecialCharsTable(sText[i]);
              // Without a table name the char falls back to a numeric entity.
              if (!String.IsNullOrEmpty(sHtmlName))
                sbResult.Append("&" + sHtmlName + ";");
              else
                sbResult.Append("&#" + Convert.ToInt32(sText[i]).ToString() + ";");
            }
          }
          else
          {
            sbResult.Append(sText[i]);
          }
        }
      }
      catch { }

      return sbResult.ToString();
    }

    #endregion

    #region public static void UpdateFileFilters()

    /// <summary>
    /// Update file filters from settings
    /// </summary>
    public static void UpdateFileFilters()
    {
      string sFileFilter = "";

      foreach (Settings.CFilter Filter in Settings.General.Filters)
      {
        sFileFilter = sFileFilter + "|" + Filter.Name + "|" + Filter.Filter;
      }
      // The leading "|" from the first loop pass is dropped.
      if (sFileFilter.Length > 0) sFileFilter = sFileFilter.Remove(0, 1);

      pubDlgOpen.Filter = sFileFilter;
      pubDlgSave.Filter = sFileFilter;
    }

    #endregion

  }
}
