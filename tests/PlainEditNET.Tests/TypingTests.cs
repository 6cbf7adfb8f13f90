/*
 * Types into the running program's editor window by building Windows messages and handing them on
 * as the message loop would, then reads the text, caret and brace slots back on the UI thread.
 * Each fact starts a fresh program with one empty document through Window, switches on the editor
 * options it needs, and checks what the typing left.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// Typing into the editor's window (the Scintilla stand-in) of the running program: auto-indent, auto-close,
  /// brace highlight, HTML tag hotkeys, auto entities, Ctrl+Z undoing the typing, overtype and read-only,
  /// and the mouse. Key messages go in as the message loop hands them on: pre-processing first (the editor's key
  /// handlers, the menu shortcuts), then the window.
  /// </summary>
  public class TypingTests : IClassFixture<ProgramFixture>
  {
    const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102;
    readonly ProgramFixture p;

    public TypingTests(ProgramFixture fixture) { p = fixture; }

    /// <summary>Starts the program with a new document and returns the editor's window.</summary>
    Control Window()
    {
      p.Start(true);
      p.Ready();
      return p.Ui(() => p.Editor.Controls[0]);
    }

    /// <summary>A key's modifiers ride in wParam, since Control.ModifierKeys can't be set here.</summary>
    void Send(Control w, int msg, int wParam, int lParam = 0)
    {
      p.Ui(() =>
      {
        Message m = Message.Create(w.Handle, msg, (IntPtr)wParam, (IntPtr)lParam);
        // Messages above 0x200, the mouse ones, skip pre-processing; keys and characters go to
        // PreProcessControlMessage first and reach the window only if it did not handle them.
        if (msg > 0x200 || w.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed) w.WindowTarget.OnMessage(ref m);
        return 0;
      });
    }

    void Type(Control w, string s)
    {
      foreach (char c in s)
        if (c == '\n') Key(w, Keys.Return); else Send(w, WM_CHAR, c);
    }

    void Key(Control w, Keys k, int times = 1) { for (int i = 0; i < times; i++) Send(w, WM_KEYDOWN, (int)k); }
    string Text() { return p.Ui(() => p.Editor.Text); }
    int Caret() { return p.Ui(() => p.Editor.CurrentPos); }

    [Fact]
    public void TypedTextReplacesTheSelectionAndCtrlZUndoesTheTyping()
    {
      Control w = Window();
      Type(w, "Hello world");
      Key(w, Keys.Shift | Keys.Left, 5);
      Type(w, "there");
      Assert.Equal("Hello there", Text());
      // The first Ctrl+Z undoes the replacement, the second the whole first run of typing.
      Key(w, Keys.Control | Keys.Z);
      Assert.Equal("Hello world", Text());
      Key(w, Keys.Control | Keys.Z);
      Assert.Equal("", Text());
    }

    [Fact]
    public void TypingHonoursOvertypeAndReadOnly()
    {
      Control w = Window();
      p.Ui(() => p.Editor.AutoCloseBraces = true);
      Type(w, "abc");
      p.Ui(() => p.Editor.Overwrite = true);
      Key(w, Keys.Home);
      // In overtype, X replaces a; at the end of the line, d is added.
      Type(w, "X");
      Key(w, Keys.End);
      Type(w, "d");
      Assert.Equal("Xbcd", Text());
      p.Ui(() => { p.Editor.Overwrite = false; p.Editor.ReadOnly = true; return 0; });
      // Read-only: the brace, Enter and Backspace all leave the text as it is.
      Type(w, "(\n");
      Key(w, Keys.Back);
      Assert.Equal("Xbcd", Text());
    }

    [Fact]
    public void EnterIndentsTheNewLineAsTheLineBefore()
    {
      Control w = Window();
      p.Ui(() => p.Editor.AutoIndent = true);
      Type(w, "  if x\n");
      string eol = p.Ui(() => p.Editor.GetEOLStr());
      Assert.Equal("  if x" + eol + "  ", Text());
      Assert.Equal(Text().Length, Caret());
    }

    [Fact]
    public void BracesTagsAndQuotesAreClosedWithTheCaretBetween()
    {
      Control w = Window();
      p.Ui(() => { p.Editor.AutoCloseBraces = p.Editor.AutoCloseTags = p.Editor.AutoCloseQuotes = true; return 0; });
      Type(w, "f(");
      Assert.Equal("f()", Text());
      Assert.Equal(2, Caret());
      Type(w, "x");
      Key(w, Keys.End);
      Type(w, "[{<\"");
      Assert.Equal("f(x)[{<\"\">}]", Text());
      // Each opener got its partner, and the caret sits between the two quotes: f(x) plus [{<" is
      // eight characters.
      Assert.Equal(8, Caret());
    }

    [Fact]
    public void TheBraceAtTheCaretAndItsPartnerAreHighlighted()
    {
      Control w = Window();
      p.Ui(() => { p.Editor.AutoBraceHighlight = p.Editor.AutoBadBraceHighlight = true; return 0; });
      Func<string> braces = () => p.Ui(() => string.Join(",", (int[])w.GetType().GetField("Braces").GetValue(w)));
      Type(w, "f(x) (y");
      Key(w, Keys.Home);
      Key(w, Keys.Right);
      // In these cases the first two slots hold a matched pair, here ) at 3 and ( at 1; the third
      // holds an unmatched brace, the ( at 5, two left of the end.
      ProgramFixture.WaitFor(() => braces() == "3,1,-1");
      Key(w, Keys.End);
      Key(w, Keys.Left, 2);
      ProgramFixture.WaitFor(() => braces() == "-1,-1,5");
      Key(w, Keys.Home);
      ProgramFixture.WaitFor(() => braces() == "-1,-1,-1");
    }

    [Fact]
    public void HtmlTagHotkeysInsertTheirTags()
    {
      Control w = Window();
      Type(w, "bold");
      Key(w, Keys.Shift | Keys.Home);
      // With the word selected, Ctrl+Shift+Alt+B wraps it in b tags; Shift+Enter then adds a br
      // tag.
      Key(w, Keys.Control | Keys.Shift | Keys.Alt | Keys.B);
      Assert.Equal("<b>bold</b>", Text());
      Key(w, Keys.End);
      Key(w, Keys.Shift | Keys.Return);
      Assert.Equal("<b>bold</b><br>", Text());
    }

    [Fact]
    public void TypedSpecialCharactersBecomeHtmlEntitiesWhileTheOptionIsOn()
    {
      Control w = Window();
      Func<bool> on = () => p.Ui(() => ((ToolStripMenuItem)p.Field("mnuFormatReplaceHtmlSpChars")).Checked);
      p.Click("mnuFormatReplaceHtmlSpChars");
      ProgramFixture.WaitFor(on);
      Type(w, "café");
      Assert.Equal("caf&eacute;", Text());
      p.Click("mnuFormatReplaceHtmlSpChars");
      ProgramFixture.WaitFor(() => !on());
      Type(w, "é");
      Assert.Equal("caf&eacute;é", Text());
    }

    [Fact]
    public void AClickPlacesTheCaretAndARightClickShowsTheContextMenu()
    {
      Control w = Window();
      Type(w, "one\ntwo");
      // lParam packs y in the high word and x in the low one, giving (1,1) at the top left, which
      // puts the caret at 0; wParam flags the pressed button.
      Send(w, 0x201, 1, 1 << 16 | 1);
      Send(w, 0x202, 0, 1 << 16 | 1);
      Assert.Equal(0, Caret());
      Send(w, 0x204, 2, 1 << 16 | 1);
      Send(w, 0x205, 0, 1 << 16 | 1);
      ProgramFixture.WaitFor(() => p.Ui(() => p.Editor.ContextMenuStrip.Visible));
      p.Ui(() => { p.Editor.ContextMenuStrip.Close(); return 0; });
    }
  }
}
