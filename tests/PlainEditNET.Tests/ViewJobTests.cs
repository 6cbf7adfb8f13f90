/*
 * Opens files in the running program, clicks View, tab and side-bar items through the main form's
 * fields, and reads back the editor's properties, the menus' checked and enabled states, the
 * status texts and the clipboard. Most toggles are checked against the state before the click, so
 * those checks hold whatever the settings start with. Each fact starts its own program and ends
 * with CloseDiscarding.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// View (highlighter, code page, wrap, show marks, margins, bars, folding, read-only, zoom, on top, menu state) and
  /// tabs, side bar and status (next/previous/move tab, tab context menu, copy name/folder/path, snippets, title, icon).
  /// </summary>
  public class ViewJobTests : IClassFixture<ProgramFixture>
  {
    /// <summary>
    /// Used to reach formMain's event handlers by reflection, private ones included.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly ProgramFixture p;

    public ViewJobTests(ProgramFixture fixture) { p = fixture; }

    string NewFile(string name, string text)
    {
      File.WriteAllText(p.Temp + name, text);
      return p.Temp + name;
    }

    /// <summary>Clicks a menu item (or toolbar button) on the UI thread and waits for its handler.</summary>
    void Do(string item) { p.Ui(() => { ((ToolStripItem)p.Field(item)).PerformClick(); return 0; }); }
    /// <summary>
    /// Calls a private event handler directly, with no sender and empty arguments, as a menu does
    /// before it opens.
    /// </summary>
    void Handler(string name) { p.Ui(() => typeof(formMain).GetMethod(name, Any).Invoke(p.Main, new object[] { null, EventArgs.Empty })); }
    /// <summary>
    /// p.Editor is read first, so the lambda works on the editor of the tab selected at the time of
    /// the call.
    /// </summary>
    T Ed<T>(Func<SciEdit, T> f) { SciEdit e = p.Editor; return p.Ui(() => f(e)); }
    /// <summary>Ends the program without the questions about closing several or changed documents.</summary>
    TabControl Tabs { get { return (TabControl)p.Field("tabEdit"); } }

    [Fact]
    public void HighlighterByFileNameFromTheMenuAndTheToolbar()
    {
      p.Start(true, NewFile("prog.cs", "class A { }"), NewFile("tool.py", "x = 1"));
      p.Ready();
      // by file name on open: *.py gives Python (lexer 2), *.cs C# (lexer 3)
      Assert.Equal(2, Ed(e => e.Lexer));
      p.Ui(() => Tabs.SelectedIndex = 0);
      Assert.Equal(3, Ed(e => e.Lexer));
      Assert.Equal("C# (CSharp)", Ed(e => HlpMain.pubLexerMgr.Highlighters[e.HighlighterIndex].Name));
      ToolStripItemCollection items = p.Ui(() => ((ToolStripMenuItem)p.Field("mnuViewSyntax")).DropDownItems);
      p.Ui(() => { items.Cast<ToolStripItem>().First(i => i.Text == "SQL").PerformClick(); return 0; });
      Assert.Equal(7, Ed(e => e.Lexer));
      // Raised by hand so that the menu checks the current highlighter.
      Handler("mnuViewSyntax_DropDownOpening");
      Assert.True(p.Ui(() => ((ToolStripMenuItem)items.Cast<ToolStripItem>().First(i => i.Text == "SQL")).Checked));
      // "None" is the plain DEFAULT highlighter, not the first one of the list
      p.Ui(() => { items[0].PerformClick(); return 0; });
      Assert.Equal("DEFAULT", Ed(e => HlpMain.pubLexerMgr.Highlighters[e.HighlighterIndex].Name));
      Assert.Equal(1, Ed(e => e.Lexer));
      p.Ui(() => { items.Cast<ToolStripItem>().First(i => i.Text == "XML").PerformClick(); return 0; });
      Assert.Equal(5, Ed(e => e.Lexer));
      // Starting from XML, the split button's own click, not its drop-down, leaves lexer 1.
      p.Ui(() => { ((ToolStripSplitButton)p.Field("tbMainSyntax")).PerformButtonClick(); return 0; });
      Assert.Equal(1, Ed(e => e.Lexer));
      p.CloseDiscarding();
    }

    [Fact]
    public void CodePageWrapShowMarksAndMargins()
    {
      p.Start(true, NewFile("a.txt", "Zeile\teins\r\n  zwei"));
      p.Ready();
      Do("mnuViewCodepageUTF8");
      Assert.Equal(SciEdit.SciCodePage.UTF8, Ed(e => e.CodePage));
      // Choosing the UTF-8 code page also sets the file's save encoding.
      Assert.Equal(SciEdit.FileEncoding.UTF8, Ed(e => e.DocInfo.FileEncodingSave));
      Do("mnuViewCodepageDefault");
      Assert.Equal(SciEdit.SciCodePage.SingleByte, Ed(e => e.CodePage));
      Do("mnuViewWordWrapWords");
      Assert.Equal(SciEdit.SciWrapMode.Word, Ed(e => e.WrapMode));
      Do("mnuViewWordWrapChars");
      Assert.Equal(SciEdit.SciWrapMode.Char, Ed(e => e.WrapMode));
      Do("mnuViewWordWrapNone");
      Assert.Equal(SciEdit.SciWrapMode.None, Ed(e => e.WrapMode));
      bool eol = Ed(e => e.ShowLineEndings), ws = Ed(e => e.ShowWhiteSpaces);
      Do("mnuViewShowEOL");
      Do("mnuViewShowWS");
      Assert.Equal(!eol, Ed(e => e.ShowLineEndings));
      Assert.Equal(!ws, Ed(e => e.ShowWhiteSpaces));
      Do("mnuViewIndentGuides");
      // After the opening handler, the item is checked exactly when the guides are not None.
      Assert.NotEqual(Ed(e => e.IndentGuides == SciEdit.SciIndentGuides.None), p.Ui(() => { Handler("mnuView_DropDownOpening"); return ((ToolStripMenuItem)p.Field("mnuViewIndentGuides")).Checked; }));
      bool marks = Ed(e => e.GetMarginVisible(SciEdit.SciMargin.Bookmark));
      Do("mnuViewShowBookmarkMargin");
      Assert.Equal(!marks, Ed(e => e.GetMarginVisible(SciEdit.SciMargin.Bookmark)));
      // The margin is 16 pixels wide when shown and 0 when hidden.
      Assert.Equal(marks ? 0 : 16, Ed(e => e.GetMarginWidth(SciEdit.SciMargin.Bookmark)));
      // line numbers hidden stay hidden when the document grows past 100 lines
      if (!Ed(e => e.GetMarginVisible(SciEdit.SciMargin.LineNumber))) Do("mnuViewShowLineNumbers");
      Assert.True(Ed(e => e.GetMarginWidth(SciEdit.SciMargin.LineNumber)) > 0);
      Do("mnuViewShowLineNumbers");
      // 150 inserted lines take the document past 100 lines.
      p.Ui(() => p.Editor.SelText = string.Concat(Enumerable.Repeat("x\r\n", 150)));
      Assert.Equal(0, Ed(e => e.GetMarginWidth(SciEdit.SciMargin.LineNumber)));
      Do("mnuViewShowLineNumbers");
      Assert.True(Ed(e => e.GetMarginWidth(SciEdit.SciMargin.LineNumber)) > 0);
      p.CloseDiscarding();
    }

    [Fact]
    public void BarsFoldingReadOnlyZoomOnTopAndMenuState()
    {
      string file = NewFile("ro.txt", "if (a) {\r\n  b;\r\n}");
      p.Start(true, file);
      p.Ready();
      foreach (string bar in new[] { "tbMain", "ssStatus" })
      {
        bool shown = p.Ui(() => ((Control)p.Field(bar)).Visible);
        Do(bar == "tbMain" ? "mnuViewShowToolBar" : "mnuViewShowStatusBar");
        Assert.Equal(!shown, p.Ui(() => ((Control)p.Field(bar)).Visible));
      }
      SplitContainer side = (SplitContainer)p.Field("scVertical");
      bool collapsed = p.Ui(() => side.Panel1Collapsed);
      Do("mnuViewShowSideBar");
      Assert.Equal(!collapsed, p.Ui(() => side.Panel1Collapsed));
      Do("mnuViewCodeFoldingContractAll");
      Do("mnuViewCodeFoldingExpandAll");
      Do("mnuViewCodeFoldingToggleAll");
      Assert.Equal(3, Ed(e => e.LineCount));
      // read-only with the file attribute
      Settings.General.SetFileReadOnly = true;
      Do("mnuViewReadOnly");
      Assert.True(Ed(e => e.ReadOnly));
      Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
      Assert.Equal((int)SciEdit.FileAdmIndex.DataDiskRO, p.Ui(() => Tabs.SelectedTab.ImageIndex));
      // Text inserted by code is refused too while the document is read-only.
      p.Ui(() => p.Editor.SelText = "x");
      Assert.Equal("if (a) {\r\n  b;\r\n}", Ed(e => e.Text));
      Do("mnuViewReadOnly");
      Assert.False(Ed(e => e.ReadOnly));
      Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) == 0);
      Settings.General.SetFileReadOnly = false;
      Do("mnuViewEditorFontZoomIn");
      Do("mnuViewEditorFontZoomIn");
      // Each step changes Zoom by one; Normal sets it back to 0.
      Assert.Equal(2, Ed(e => e.Zoom));
      Do("mnuViewEditorFontZoomOut");
      Assert.Equal(1, Ed(e => e.Zoom));
      Do("mnuViewEditorFontZoomNormal");
      Assert.Equal(0, Ed(e => e.Zoom));
      Do("mnuViewTopMost");
      Assert.True(p.Ui(() => p.Main.TopMost));
      Do("mnuViewTopMost");
      Assert.False(p.Ui(() => p.Main.TopMost));
      Handler("mnuView_DropDownOpening");
      // Checked equals the starting collapsed state: the side bar, toggled above, is now shown
      // exactly when it started collapsed, and the item reflects that.
      Assert.Equal(!collapsed, !p.Ui(() => ((ToolStripMenuItem)p.Field("mnuViewShowSideBar")).Checked));
      Assert.False(p.Ui(() => ((ToolStripMenuItem)p.Field("mnuViewReadOnly")).Checked));
      p.CloseDiscarding();
    }

    [Fact]
    public void NextPreviousMoveTabsContextMenuAndCopyPaths()
    {
      string a = NewFile("a.txt", "A"), b = NewFile("b.txt", "B"), c = NewFile("c.txt", "C");
      p.Start(true, a, b, c);
      p.Ready();
      Func<string> order = () => p.Ui(() => string.Join(",", Tabs.TabPages.Cast<TabPage>().Select(t => t.Text)));
      Func<string> sel = () => p.Ui(() => Tabs.SelectedTab.Text);
      p.Ui(() => Tabs.SelectedIndex = 2);
      // From the last tab, going right wraps round to the first; LeftAlt then goes back to c.
      Do("mnuInternTabSelRight");
      Assert.Equal("a.txt", sel());
      Assert.Equal("A", p.Editor.Text);
      Do("mnuInternTabSelLeftAlt");
      Assert.Equal("c.txt", sel());
      Do("mnuInternTabMoveRight");
      // Moving the last tab right puts it first, and moving it left again sends it to the end; the
      // selection stays on c.
      Assert.Equal("c.txt,a.txt,b.txt", order());
      Do("mnuInternTabMoveLeft");
      Assert.Equal("a.txt,b.txt,c.txt", order());
      Assert.Equal("c.txt", sel());
      // tab context menu: copy name, folder and full path; save is enabled only when changed
      ContextMenuStrip menu = (ContextMenuStrip)p.Field("pmnuTabs");
      // The menu is shown so that its opening sets Enabled; save is off because c is unchanged.
      p.Ui(() => { menu.Show(p.Main, 5, 5); return 0; });
      Assert.False(p.Ui(() => ((ToolStripItem)p.Field("pmnuTabSave")).Enabled));
      Assert.True(p.Ui(() => ((ToolStripItem)p.Field("pmnuTabCopyFilePath")).Enabled));
      p.Ui(() => { menu.Close(); return 0; });
      Do("pmnuTabCopyFileName");
      Assert.Equal("c.txt", p.Ui(() => Clipboard.GetText()));
      Do("pmnuTabCopyDirectory");
      // The folder is copied with a trailing /.
      Assert.Equal(Path.GetDirectoryName(c) + "/", p.Ui(() => Clipboard.GetText()));
      Do("pmnuTabCopyFullPath");
      Assert.Equal(c, p.Ui(() => Clipboard.GetText()));
      Do("pmnuTabClose");
      Assert.Equal("a.txt,b.txt", order());
      p.CloseDiscarding();
    }

    [Fact]
    public void MovingATabWithNoTabOpenDoesNothing()
    {
      p.Start(true);
      p.Ready();
      Do("mnuFileClose");
      ProgramFixture.WaitFor(() => p.Ui(() => Tabs.TabCount) == 0);
      Do("mnuInternTabMoveRight");
      Do("mnuInternTabMoveLeft");
      Assert.Equal(0, p.Ui(() => Tabs.TabCount));
      // With no tab open, the position reads all zeros.
      Assert.Equal("Ln 0, Col 0, Pos 0 (Sel 0)", p.Status("ssStatusPos"));
      p.CloseDiscarding();
    }

    [Fact]
    public void SideBarSnippetsStatusTitleAndTabIcon()
    {
      p.Start(true, NewFile("page.html", "Text"));
      p.Ready();
      // Positions count from 1.
      Assert.StartsWith("Ln 1, Col 1, Pos 1", p.Status("ssStatusPos"));
      p.Ui(() => { p.Editor.SelectAll(); return 0; });
      if (p.Ui(() => ((SplitContainer)p.Field("scVertical")).Panel1Collapsed)) Do("mnuViewShowSideBar");
      Do("tbSideSnip");
      Assert.True(p.Ui(() => ((Control)p.Field("pnlSnip")).Visible));
      // The .html file selects the HTML snippet group.
      Assert.Equal("HTML", p.Ui(() => ((ComboBox)p.Field("cmbSnip")).Text));
      TreeView tree = (TreeView)p.Field("tvSnip");
      p.Ui(() => tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Bold"));
      Handler("tvSnip_DoubleClick");
      // Bold wraps the selection, here the whole text, in b tags.
      Assert.Equal("<b>Text</b>", p.Editor.Text);
      // changed state: status, title and tab icon
      ProgramFixture.WaitFor(() => p.Status("ssStatusSize").StartsWith("11 "));
      Assert.Equal((int)SciEdit.FileAdmIndex.DataDiskChanged, p.Ui(() => Tabs.SelectedTab.ImageIndex));
      Assert.Contains("page.html", p.Ui(() => p.Main.Text));
      Assert.Equal(p.Temp + "page.html", p.Status("ssStatusFileName"));
      p.CloseDiscarding();
    }
  }
}
