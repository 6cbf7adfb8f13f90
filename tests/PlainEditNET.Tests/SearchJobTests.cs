/*
 * Drives the running editor through a shared ProgramFixture: controls and menu items are fetched
 * by field name, and reads and writes of them run on the UI thread through p.Ui, while the test
 * thread only waits and asserts. Open writes the texts to temp files, starts the program and shows
 * the search panel. Panel sets the options, Press clicks an item and returns the selection as
 * start-end:text, and Answer and Rows read message boxes and the hit list. Each test opens its own
 * documents and ends with CloseDiscarding.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// Search as a user reaches it: the search panel, find in Scintilla and .NET regex mode, all hits, replace,
  /// the regex helper menu, incremental search, bookmarks, go to, matching bracket and cursor marks.
  /// </summary>
  public class SearchJobTests : IClassFixture<ProgramFixture>
  {
    const string Doc = "Alpha beta alphabet\r\nBETA (gamma) beta_x\r\nalpha [|] beta end";
    readonly ProgramFixture p;

    public SearchJobTests(ProgramFixture fixture) { p = fixture; }

    /// <summary>Starts the program with one file per text and shows the search panel.</summary>
    SciEdit Open(params string[] texts)
    {
      // Each text is written to doc0.txt, doc1.txt and so on in the fixture's temp folder, and all
      // the files are passed in one start; the tests below find the last one as the active tab.
      p.Start(true, texts.Select((t, i) =>
      {
        string file = p.Temp + "doc" + i + ".txt";
        File.WriteAllText(file, t, Encoding.UTF8);
        return file;
      }).ToArray());
      p.Ready();
      // The search menu item toggles the panel; it is clicked once here, so the panel is open, and
      // the first test shows that a second click collapses it.
      Do(() => Item("mnuSearchSearch").PerformClick());
      return p.Editor;
    }

    /// <summary>
    /// Caret at 0 with nothing selected, so the next forward search begins at the top.
    /// </summary>
    void Home() { SciEdit e = p.Editor; Do(() => { e.SelStart = 0; e.SelLength = 0; }); }
    /// <summary>
    /// Wraps a void action for p.Ui, which takes a function; the 0 is discarded.
    /// </summary>
    void Do(Action a) { p.Ui(() => { a(); return 0; }); }
    /// <summary>
    /// Reads a main-form field by name through the fixture and casts it to the requested control
    /// type.
    /// </summary>
    T C<T>(string name) { return (T)p.Field(name); }
    ToolStripItem Item(string name) { return C<ToolStripItem>(name); }

    /// <summary>Fills the search panel: text, replacement, match case, regex box state, word position.</summary>
    void Panel(string search, string replace = "", bool matchCase = false, CheckState regex = CheckState.Unchecked, int wordPos = 0)
    {
      Do(() =>
      {
        C<ComboBox>("cmbSearch").Text = search;
        C<ComboBox>("cmbReplace").Text = replace;
        C<CheckBox>("chkSearchMatchCase").Checked = matchCase;
        // The check state picks the regex mode: Checked is Scintilla's own syntax, Indeterminate
        // the .NET engine, Unchecked plain text.
        C<CheckBox>("chkSearchRegEx").CheckState = regex;
        // In the tests below, index 1 matches only at a word start and 2 only whole words; 0 has
        // no word restriction, so beta inside beta_x is found.
        C<ComboBox>("cmbSearchWordPos").SelectedIndex = wordPos;
      });
    }

    /// <summary>Clicks a button or menu item that shows no message and returns the selection.</summary>
    string Press(string item)
    {
      Do(() => Item(item).PerformClick());
      return Sel();
    }

    /// <summary>The selection as "start-end:text".</summary>
    string Sel()
    {
      SciEdit e = p.Editor;
      // Start, end and text are read in one UI call, so they come from the same selection.
      return p.Ui(() => e.SelStart + "-" + e.SelEnd + ":" + e.SelText);
    }

    /// <summary>Clicks an item that shows a message box, answers it and returns its text.</summary>
    string Answer(string item, DialogResult answer)
    {
      // The click goes through p.Click, not Do, because the message box is modal and Do waits for
      // its action to finish.
      p.Click(item);
      Form box = p.Dialog("MessageBoxForm");
      // The result is the box title, then ": ", then the message taken from the form's private
      // msgbox_text field, so callers can compare titles by splitting at the first colon.
      string text = p.Ui(() => box.Text + ": " + box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
      p.Ui(() => box.DialogResult = answer);
      // Waits until the box is hidden, so the next step does not run against the closing dialog.
      ProgramFixture.WaitFor(() => p.Ui(() => !box.Visible));
      return text;
    }

    /// <summary>
    /// Each row becomes its subitems after the first, joined by "|", then "@" and the row's Tag;
    /// the asserts read this as line|column|position|length@document index, with line, column and
    /// position counted from 1.
    /// </summary>
    string[] Rows()
    {
      return p.Ui(() => C<ListView>("lvResults").Items.Cast<ListViewItem>()
        .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)) + "@" + i.Tag).ToArray());
    }

    [Fact]
    public void SearchPanelOpensClosesAndItsOptionsLockEachOther()
    {
      Open(Doc);
      SplitContainer sc = C<SplitContainer>("scHorizontal");
      Assert.False(p.Ui(() => sc.Panel2Collapsed));
      Assert.True(p.Ui(() => C<ComboBox>("cmbSearch").Focused));
      Do(() => Item("mnuSearchSearch").PerformClick());
      Assert.True(p.Ui(() => sc.Panel2Collapsed));
      Do(() => Item("tbMainSearch").PerformClick());
      Assert.False(p.Ui(() => sc.Panel2Collapsed));
      // Indeterminate is the .NET mode, which disables the word-position box.
      Do(() => C<CheckBox>("chkSearchRegEx").CheckState = CheckState.Indeterminate);
      Assert.False(p.Ui(() => C<ComboBox>("cmbSearchWordPos").Enabled));
      Assert.Contains(".NET", p.Ui(() => C<CheckBox>("chkSearchRegEx").Text));
      // All files disables all hits, direction and replace-in-selection; with .NET mode off, word
      // position is enabled again.
      Do(() => { C<CheckBox>("chkSearchRegEx").CheckState = CheckState.Unchecked; C<CheckBox>("chkSearchAllFiles").Checked = true; });
      Assert.True(p.Ui(() => C<ComboBox>("cmbSearchWordPos").Enabled && !C<CheckBox>("chkSearchAllHits").Enabled
        && !C<ComboBox>("cmbSearchDirection").Enabled && !C<CheckBox>("chkSearchReplaceAllInSel").Enabled));
      // Multi-line mode swaps the one-line combo for a text box that can hold a line break.
      Do(() => C<CheckBox>("chkSearchMultiLine").Checked = true);
      Assert.True(p.Ui(() => C<TextBox>("txtSearch").Visible && !C<ComboBox>("cmbSearch").Visible));
      Do(() => { C<CheckBox>("chkSearchAllFiles").Checked = false; C<TextBox>("txtSearch").Text = "alphabet\r\nbeta"; });
      Assert.Equal("11-25:alphabet\r\nBETA", Press("btnSearch"));
      p.CloseDiscarding();
    }

    [Fact]
    public void FindInScintillaModeHonoursCaseWordAndRegex()
    {
      Open(Doc);
      Panel("beta");
      Assert.Equal("6-10:beta", Press("btnSearch"));
      Assert.Equal("21-25:BETA", Press("btnSearch"));
      // With match case the search goes on from BETA at 21-25 and lands on the beta inside beta_x
      // at 34.
      Panel("beta", matchCase: true);
      Assert.Equal("34-38:beta", Press("btnSearch"));
      // Whole words only, so alphabet is skipped: the hits are Alpha at 0 and alpha at 42.
      Panel("alpha", wordPos: 2);
      Home();
      Assert.Equal("0-5:Alpha", Press("btnSearch"));
      Assert.Equal("42-47:alpha", Press("btnSearch"));
      // Word start matches bet at the start of beta and BETA, but not inside alphabet.
      Panel("bet", wordPos: 1);
      Home();
      Assert.Equal("6-9:bet", Press("btnSearch"));
      Assert.Equal("21-24:BET", Press("btnSearch"));
      // Scintilla's syntax: ( ) groups in POSIX mode, \< \> word bounds, [^...] and . stay within a line.
      Panel(@"\<b[a-z]*\>", regex: CheckState.Checked);
      Home();
      Assert.Equal("6-10:beta", Press("btnSearch"));
      Assert.Equal("21-25:BETA", Press("btnSearch"));
      // $ anchors at the line end and [^ ] cannot cross a space, so the first a followed by no
      // space up to the line end is the one in alphabet at 11-19.
      Panel(@"(a[^ ]*)$", regex: CheckState.Checked);
      Home();
      Assert.Equal("11-19:alphabet", Press("btnSearch"));
      p.CloseDiscarding();
    }

    [Fact]
    public void FindInDotNetRegexMode()
    {
      Open(Doc);
      // In .NET mode \b fails before _, so beta_x never matches; with match case the search goes
      // from 21-25 to beta at 52.
      Panel(@"b\w+a\b", regex: CheckState.Indeterminate);
      Assert.Equal("6-10:beta", Press("btnSearch"));
      Assert.Equal("21-25:BETA", Press("btnSearch"));
      Panel(@"b\w+a\b", matchCase: true, regex: CheckState.Indeterminate);
      Assert.Equal("52-56:beta", Press("btnSearch"));
      p.CloseDiscarding();
    }

    [Fact]
    public void AllHitsInTheDocumentAndInAllDocumentsAndTheJumpToAHit()
    {
      Open(Doc, "Ölbeta\nbeta");
      Panel("beta");
      Do(() => C<CheckBox>("chkSearchAllHits").Checked = true);
      Press("btnSearch");
      Assert.Equal(new[] { "1|3|4|4@1", "2|1|9|4@1" }, Rows());
      // With all files, the first document's rows (@0) come before the second's; beta_x counts
      // because plain text has no word restriction here.
      Do(() => C<CheckBox>("chkSearchAllFiles").Checked = true);
      Press("btnSearch");
      Assert.Equal(new[] { "1|7|7|4@0", "2|1|22|4@0", "2|14|35|4@0", "3|11|53|4@0", "1|3|4|4@1", "2|1|9|4@1" }, Rows());
      Panel(@"b.ta", regex: CheckState.Indeterminate);
      Press("btnSearch");
      Assert.Equal(new[] { "1|7|7|4@0", "2|1|22|4@0", "2|14|35|4@0", "3|11|53|4@0", "1|3|4|4@1", "2|1|9|4@1" }, Rows());
      // Selecting a row switches to its document's tab and selects the hit: row 2 is at position
      // 35 counted from 1, which is 34-38.
      Do(() => C<ListView>("lvResults").Items[2].Selected = true);
      Assert.Equal(0, p.Ui(() => C<TabControl>("tabEdit").SelectedIndex));
      Assert.Equal("34-38:beta", Sel());
      p.CloseDiscarding();
    }

    [Fact]
    public void FindNextAndPreviousRepeatTheLastSearchInBothModes()
    {
      Open(Doc);
      Panel("beta");
      Press("btnSearch");
      // Next and Back repeat the panel's search forward and backward from the current selection.
      Assert.Equal("21-25:BETA", Press("mnuSearchSearchNext"));
      Assert.Equal("6-10:beta", Press("mnuSearchSearchBack"));
      Panel(@"\bbeta\b", regex: CheckState.Indeterminate);
      Home();
      Press("btnSearch");
      Assert.Equal("21-25:BETA", Press("mnuSearchSearchNext"));
      // In .NET mode \b excludes beta_x, so Next goes from BETA straight to 52.
      Assert.Equal("52-56:beta", Press("mnuSearchSearchNext"));
      Assert.Equal("21-25:BETA", Press("mnuSearchSearchBack"));
      // Find next starts after the selected hit, not inside it.
      SciEdit e = p.Editor;
      Do(() => e.Text = "numbers: 12 345 6789");
      Panel(@"\d+", regex: CheckState.Indeterminate);
      Home();
      // 12 is at 9-11, the next search starts at 11 and finds 345 at 12-15, then 6789 ends at 20,
      // the end of the text.
      Assert.Equal("9-11:12", Press("btnSearch"));
      Assert.Equal("12-15:345", Press("mnuSearchSearchNext"));
      Assert.Equal("16-20:6789", Press("mnuSearchSearchNext"));
      p.CloseDiscarding();
    }

    [Fact]
    public void ReplaceSelectionWithBackReferencesInBothModes()
    {
      Open(Doc);
      Panel(@"(b)(eta)", @"\2\1", regex: CheckState.Checked);
      // Selects beta at 6-10 first, so the replace acts on a selected hit.
      Press("btnSearch");
      // Replace writes \2\1, giving etab, over the selected hit and then selects the next hit,
      // BETA at 21-25.
      Assert.Equal("21-25:BETA", Press("btnReplaceSel"));
      Assert.StartsWith("Alpha etab alphabet", p.Editor.Text);
      // With match case the selected BETA is no hit, so it stays as it is and the press only moves
      // to the beta inside beta_x at 34-38.
      Panel(@"(b)(eta)", "$2$1", matchCase: true, regex: CheckState.Indeterminate);
      Assert.Equal("34-38:beta", Press("btnReplaceSel"));
      Assert.StartsWith("Alpha etab alphabet\r\nBETA", p.Editor.Text);
      // This press replaces that hit, which gives etab_x, and selects the next one at 52.
      Assert.Equal("52-56:beta", Press("btnReplaceSel"));
      Assert.Contains("etab_x", p.Editor.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void ReplaceAllInTheSelectionTheDocumentAndAllDocuments()
    {
      Open(Doc, "beta beta");
      Do(() => C<TabControl>("tabEdit").SelectedIndex = 0);
      // Editor(1) is read on the UI thread and kept for checking the second document after the
      // all-files replace.
      SciEdit e = p.Editor, other = p.Ui(() => Editor(1));
      Panel(@"(\<b)([a-z]*)", @"\2\1", regex: CheckState.Checked);
      Do(() => { e.SelStart = 21; e.SelEnd = 40; C<CheckBox>("chkSearchReplaceAllInSel").Checked = true; });
      Answer("btnReplaceAll", DialogResult.OK);
      // Each replacement keeps its length, so the selection still spans 21-40.
      Assert.Equal("21-40:ETAB (gamma) etab_x", Sel());
      Panel("etab", "beta");
      Do(() => C<CheckBox>("chkSearchReplaceAllInSel").Checked = false);
      Answer("btnReplaceAll", DialogResult.OK);
      Assert.Equal(Doc.Replace("BETA", "beta"), p.Ui(() => e.Text));
      // \b leaves beta_x alone, BETA also becomes B since case is ignored, and the other
      // document's two words both become B.
      Panel(@"\bbeta\b", "B", regex: CheckState.Indeterminate);
      Do(() => C<CheckBox>("chkSearchAllFiles").Checked = true);
      Answer("btnReplaceAll", DialogResult.OK);
      Assert.Equal("Alpha B alphabet\r\nB (gamma) beta_x\r\nalpha [|] B end", p.Ui(() => e.Text));
      Assert.Equal("B B", p.Ui(() => other.Text));
      // A lookbehind sees the text before the match.
      Panel("(?<=B )B", "Z", regex: CheckState.Indeterminate);
      Answer("btnReplaceAll", DialogResult.OK);
      Assert.Equal("B Z", p.Ui(() => other.Text));
      p.CloseDiscarding();
    }

    [Fact]
    public void RegexHelperMenuBuildsThePatternAndTheReplacement()
    {
      SciEdit e = Open(Doc);
      Panel("beta", "x", regex: CheckState.Checked);
      ComboBox s = C<ComboBox>("cmbSearch"), r = C<ComboBox>("cmbReplace");
      ContextMenuStrip m = C<ContextMenuStrip>("pmnuTextBoxSR");
      // Right-click into the field (with the selection given), then the menu item.
      Func<ComboBox, string, int, int, string> use = (c, item, start, length) => p.Ui(() =>
      {
        c.Focus();
        c.Select(start, length);
        m.Show(c, 1, 1);
        // The search submenu must be available only for the search field and the replace submenu
        // only for the replace field; otherwise the lambda returns a marker text instead of the
        // field.
        bool shown = Item("pmnuTextBoxSearch").Available == (c == s) && Item("pmnuTextBoxReplace").Available == (c == r);
        Item(item).PerformClick();
        m.Close();
        return shown ? c.Text : "menu not shown";
      });
      // Selecting b (start 0, length 1) and choosing brackets wraps it: (b)eta.
      Assert.Equal("(b)eta", use(s, "pmnuTextBoxSearchBrack", 0, 1));
      // With the caret at 6, the end of (b)eta, the word-end item inserts \> there.
      Assert.Equal(@"(b)eta\>", use(s, "pmnuTextBoxSearchWordE", 6, 0));
      // With all 8 characters selected, the word-start item goes before the selection.
      Assert.Equal(@"\<(b)eta\>", use(s, "pmnuTextBoxSearchWordS", 0, 8));
      // In Scintilla mode the back reference is inserted at the caret, after x, as \1.
      Assert.Equal(@"x\1", use(r, "pmnuTextBoxReplace1", 1, 0));
      Answer("btnReplaceAll", DialogResult.OK);
      // \<(b)eta\> misses beta_x because _ continues the word, and \1 keeps the original case of
      // b.
      Assert.Equal("Alpha xb alphabet\r\nxB (gamma) beta_x\r\nalpha [|] xb end", p.Ui(() => e.Text));
      Do(() => { C<CheckBox>("chkSearchRegEx").CheckState = CheckState.Indeterminate; r.Text = ""; });
      // In .NET mode the same kind of item writes $2.
      Assert.Equal("$2", use(r, "pmnuTextBoxReplace2", 0, 0));
      Do(() => C<CheckBox>("chkSearchRegEx").CheckState = CheckState.Unchecked);
      // Without regex mode neither submenu is available, so the lambda reports the menu as not
      // shown.
      Assert.Equal("menu not shown", use(s, "pmnuTextBoxSelAll", 0, 0));
      p.CloseDiscarding();
    }

    [Fact]
    public void IncrementalSearchFollowsTheTypedText()
    {
      Open(Doc);
      // A window wide enough that the field is on the toolbar, not in its overflow menu.
      Do(() => p.Main.Width = 1400);
      Do(() => Item("mnuSearchIncSearch").PerformClick());
      ToolStripComboBox inc = C<ToolStripComboBox>("tbMainIncSearch");
      Assert.True(p.Ui(() => inc.Focused));
      Do(() => inc.Text = "be");
      Assert.Equal("6-8:be", Sel());
      Do(() => inc.Text = "beta");
      Assert.Equal("6-10:beta", Sel());
      // betax has no hit: the last hit stays selected and the field turns ControlDark.
      Do(() => inc.Text = "betax");
      Assert.Equal("6-10:beta", Sel());
      Assert.Equal(System.Drawing.SystemColors.ControlDark, p.Ui(() => inc.BackColor));
      // The key handler is invoked by reflection with the combo as sender; Return goes to the next
      // hit and Shift+Return to the previous one.
      Action<Keys> key = k => Do(() => typeof(formMain).GetMethod("tbMainIncSearch_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
        .Invoke(p.Main, new object[] { inc, new KeyEventArgs(k) }));
      Do(() => inc.Text = "beta");
      key(Keys.Return);
      Assert.Equal("21-25:BETA", Sel());
      key(Keys.Return | Keys.Shift);
      Assert.Equal("6-10:beta", Sel());
      // Finding a hit restores the Window colour.
      Assert.Equal(System.Drawing.SystemColors.Window, p.Ui(() => inc.BackColor));
      Do(() => inc.Text = "");
      // Emptying the field leaves the caret at the start of the last hit.
      Assert.Equal("6-6:", Sel());
      p.CloseDiscarding();
    }

    [Fact]
    public void BookmarksToggleJumpAndClear()
    {
      SciEdit e = Open(Doc);
      // Marker 0 is the one Switch toggles; 3 and 5 are the numbered marks set by SetUnset3 and
      // SetUnset5.
      Func<int, int, bool> isSet = (line, marker) => p.Ui(() => e.MarkerIsSet(line, marker));
      Action<int> toLine = line => Do(() => { e.SelStart = e.PosFromLine(line); e.SelLength = 0; });
      toLine(1);
      Press("mnuSearchBookmarkSwitch");
      toLine(2);
      Press("mnuSearchBookmarkSwitch");
      toLine(0);
      Assert.Equal("21-21:", Press("mnuSearchBookmarkNext"));
      Assert.Equal("42-42:", Press("mnuSearchBookmarkNext"));
      Assert.Equal("42-42:", Press("mnuSearchBookmarkNext"));
      Assert.Equal("21-21:", Press("mnuSearchBookmarkPrev"));
      Press("mnuSearchBookmarkSwitch");
      Assert.True(!isSet(1, 0) && isSet(2, 0));
      Press("mnuSearchBookmarkDeleteAll");
      Assert.False(isSet(2, 0));
      toLine(2);
      Press("mnuSearchBookmarkSetUnset3");
      Press("mnuSearchBookmarkSetUnset5");
      toLine(0);
      Press("mnuSearchBookmarkSetUnset3");
      Assert.True(isSet(0, 3) && !isSet(2, 3) && isSet(2, 5));
      toLine(1);
      Assert.Equal("0-0:", Press("mnuSearchBookmarkGoto3"));
      Assert.Equal("42-42:", Press("mnuSearchBookmarkGoto5"));
      Press("mnuSearchBookmarkUnsetAll");
      Assert.True(!isSet(0, 3) && !isSet(2, 5));
      // With mark 3 gone, Goto3 leaves the caret at 42.
      Assert.Equal("42-42:", Press("mnuSearchBookmarkGoto3"));
      p.CloseDiscarding();
    }

    /// <summary>Opens the go-to dialog from the menu, types the number and confirms it.</summary>
    string GoTo(string item, string number)
    {
      p.Click(item);
      Form dlg = p.Dialog("formGotoDlg");
      // Setting the up-down's Text and clicking the accept button confirms the dialog.
      Do(() => { ((formGotoDlg)dlg).nudGoto.Text = number; ((Button)dlg.AcceptButton).PerformClick(); });
      ProgramFixture.WaitFor(() => p.Ui(() => !dlg.Visible));
      return Sel();
    }

    [Fact]
    public void GoToLineAndPositionWithANumberPastTheEnd()
    {
      Open(Doc);
      Assert.Equal("21-21:", GoTo("mnuSearchGotoLine", "2"));
      Assert.Equal("42-42:", GoTo("mnuSearchGotoLine", "99"));
      Assert.Equal("7-7:", GoTo("mnuSearchGotoPos", "8"));
      Assert.Equal("60-60:", GoTo("mnuSearchGotoPos", "999"));
      p.CloseDiscarding();
    }

    [Fact]
    public void MatchingBracketAndCursorMarks()
    {
      // [|] is at 2-5, [|x y|] at 8-15 and [|] at 27-30; ( is at 19 and its ) at 25. Next wraps
      // from 27 back to 2, and Prev wraps from 2 back to 27.
      SciEdit e = Open("a [|] b [|x y|] c\r\n(d [e]) [|]");
      Assert.Equal("2-5:[|]", Press("mnuSearchCursorPosNext"));
      Assert.Equal("8-15:[|x y|]", Press("mnuSearchCursorPosNext"));
      Assert.Equal("27-30:[|]", Press("mnuSearchCursorPosNext"));
      Assert.Equal("2-5:[|]", Press("mnuSearchCursorPosNext"));
      Assert.Equal("27-30:[|]", Press("mnuSearchCursorPosPrev"));
      Assert.Equal("8-15:[|x y|]", Press("mnuSearchCursorPosPrev"));
      Do(() => { e.SelStart = 19; e.SelLength = 0; });
      Assert.Equal("25-25:", Press("mnuSearchGotoMatchBracket"));
      Assert.Equal("19-19:", Press("mnuSearchGotoMatchBracket"));
      // At 20 the character d is no bracket, so the caret stays.
      Do(() => { e.SelStart = 20; e.SelLength = 0; });
      Assert.Equal("20-20:", Press("mnuSearchGotoMatchBracket"));
      p.CloseDiscarding();
    }

    [Fact]
    public void FindHandlesEmptyTextInvalidRegexNoHitAndWrapsInBothDirections()
    {
      Open(Doc);
      Panel("");
      // An empty search selects nothing and shows no message, and the toolbar search stays
      // enabled.
      Assert.Equal("0-0:", Press("btnSearch"));
      Assert.True(p.Ui(() => Item("tbMainSearch").Enabled));
      // An invalid pattern finds nothing in Scintilla mode; .NET mode says it is invalid.
      Panel("(beta", regex: CheckState.Checked);
      string notFound = Answer("btnSearch", DialogResult.OK);
      Panel("(beta", regex: CheckState.Indeterminate);
      string invalid = Answer("btnSearch", DialogResult.OK);
      // Both messages name the pattern, but their titles, the text before the first colon, differ.
      Assert.True(notFound.Contains("(beta") && invalid.Contains("(beta") && notFound.Split(':')[0] != invalid.Split(':')[0], notFound + invalid);
      Assert.Equal("0-0:", Sel());
      Panel("delta");
      Assert.Contains("delta", Answer("btnSearch", DialogResult.OK));
      // Backwards from the top: asked, then the last hit; forwards past the last hit: asked, No keeps the selection.
      Panel("alpha", wordPos: 2);
      // Direction index 1 searches backward; from 0 the program asks, and Yes wraps to the last
      // hit at 42.
      Do(() => C<ComboBox>("cmbSearchDirection").SelectedIndex = 1);
      Answer("btnSearch", DialogResult.Yes);
      Assert.Equal("42-47:alpha", Sel());
      // Backward again from 42 reaches Alpha at 0.
      Assert.Equal("0-5:Alpha", Press("btnSearch"));
      Do(() => C<ComboBox>("cmbSearchDirection").SelectedIndex = 0);
      Assert.Equal("42-47:alpha", Press("btnSearch"));
      // Forward past the last hit the program asks, and No leaves 42-47 selected.
      Answer("btnSearch", DialogResult.No);
      Assert.Equal("42-47:alpha", Sel());
      Do(() => C<CheckBox>("chkSearchStartAtTopBottom").Checked = true);
      // Start at top searches from position 0 and then clears itself.
      Assert.Equal("0-5:Alpha", Press("btnSearch"));
      Assert.False(p.Ui(() => C<CheckBox>("chkSearchStartAtTopBottom").Checked));
      Panel(@"alpha\b", regex: CheckState.Indeterminate);
      // alpha\b excludes alphabet; at the last hit Next asks, and Yes wraps to 0.
      Assert.Equal("0-5:Alpha", Press("btnSearch"));
      Assert.Equal("42-47:alpha", Press("mnuSearchSearchNext"));
      Answer("mnuSearchSearchNext", DialogResult.Yes);
      Assert.Equal("0-5:Alpha", Sel());
      p.CloseDiscarding();
    }

    [Fact]
    public void EmptyHitsEndTheAllHitsListAndReplaceAll()
    {
      SciEdit e = Open(Doc);
      Panel("$", ";", regex: CheckState.Checked);
      Do(() => C<CheckBox>("chkSearchAllHits").Checked = true);
      Press("btnSearch");
      // $ gives an empty hit at each line end, 19, 40 and 60, listed from 1 as 20, 41 and 61 with
      // length 0.
      Assert.Equal(new[] { "1|20|20|0@0", "2|20|41|0@0", "3|19|61|0@0" }, Rows());
      Answer("btnReplaceAll", DialogResult.OK);
      Assert.Equal("Alpha beta alphabet;\r\nBETA (gamma) beta_x;\r\nalpha [|] beta end;", p.Ui(() => e.Text));
      Panel("x*", "-", regex: CheckState.Indeterminate);
      Do(() => { e.Text = "ab"; C<CheckBox>("chkSearchReplaceAllInSel").Checked = false; });
      Answer("btnReplaceAll", DialogResult.OK);
      // x* matches the empty string before a, before b and at the end, each once, so ab becomes
      // -a-b-.
      Assert.Equal("-a-b-", p.Ui(() => e.Text));
      Panel("(?<=a)b", "Z", regex: CheckState.Indeterminate);
      Do(() => e.Text = "ab ab");
      Answer("btnReplaceAll", DialogResult.OK);
      // The lookbehind sees the a before each b, so both b's are replaced.
      Assert.Equal("aZ aZ", p.Ui(() => e.Text));
      p.CloseDiscarding();
    }

    /// <summary>
    /// Returns the first SciEdit on that tab page; callers run it on the UI thread.
    /// </summary>
    SciEdit Editor(int tab) { return C<TabControl>("tabEdit").TabPages[tab].Controls.OfType<SciEdit>().First(); }
  }
}
