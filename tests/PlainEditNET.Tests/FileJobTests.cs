/*
 * Drives the running editor end to end through its own menus, handlers and dialogs. Each test
 * starts the program through the shared ProgramFixture, acts on controls it reaches by field name
 * with reflection, then checks tabs, editor text, settings and the bytes left on disk. Work that
 * touches controls goes through p.Ui so it runs on the UI thread. Actions that open a modal
 * message box are queued with BeginInvoke and then answered, because a blocking call would never
 * return. Every test that starts the program ends with Close or Quit, leaving the fixture free for
 * the next test. The second class pages and prints a long file by calling the PrintPage handler on
 * bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// File and window jobs run through the program's own menus and handlers.
  /// </summary>
  public class FileJobTests : IClassFixture<ProgramFixture>
  {
    /// <summary>
    /// As an xUnit class fixture this is one instance for all tests of the class, so each test
    /// starts and stops the program itself.
    /// </summary>
    readonly ProgramFixture p;

    public FileJobTests(ProgramFixture fixture) { p = fixture; }

    string Write(string name, string text, Encoding enc)
    {
      // The encoding's preamble goes before the text, so Encoding.Unicode gets its two-byte mark,
      // while ASCII or UTF8Encoding(false) have an empty preamble and write the text only.
      File.WriteAllBytes(p.Temp + name, enc.GetPreamble().Concat(enc.GetBytes(text)).ToArray());
      return p.Temp + name;
    }

    /// <summary>
    /// Read through reflection on each use. TabCount goes through p.Ui so polls in WaitFor see the
    /// count from the UI thread.
    /// </summary>
    TabControl Tabs { get { return (TabControl)p.Field("tabEdit"); } }
    int TabCount { get { return p.Ui(() => Tabs.TabCount); } }

    /// <summary>Runs a form handler (menu opening and the like) on the UI thread and waits for it.</summary>
    void Run(string handler)
    {
      // Handlers have the (sender, EventArgs) shape, so passing null and EventArgs.Empty reaches
      // private handlers such as mnuFile_DropDownOpening, which refresh the menu state before a
      // test reads it.
      p.Ui(() => typeof(formMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { null, EventArgs.Empty }));
    }

    /// <summary>Answers the message box the program shows.</summary>
    void Answer(DialogResult r)
    {
      // Setting DialogResult on a modal form closes it. The wait also ends when the main form is
      // disposed, because the last answer of an exit takes the box down with the program.
      Form box = p.Dialog("MessageBoxForm");
      p.Ui(() => box.DialogResult = r);
      ProgramFixture.WaitFor(() => p.Main.IsDisposed || !box.Visible);
    }

    /// <summary>Exits, giving these answers to the questions asked (several documents open, save changes).</summary>
    void Quit(params DialogResult[] answers)
    {
      // Answers are given in the order the boxes appear, one per box, and the wait ends only once
      // the program has gone.
      p.Click("mnuFileExit");
      foreach (DialogResult r in answers) Answer(r);
      ProgramFixture.WaitFor(() => p.Main.IsDisposed);
    }

    /// <summary>A private field of a dialog the program shows.</summary>
    internal static T Of<T>(Form f, string name) { return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f); }

    /// <summary>Types a name into the open or save dialog the program shows and confirms it.</summary>
    void Pick(string dialog, string file)
    {
      // The argument names the form field (dlgSave or dlgOpen). Its private fileNameComboBox and
      // openSaveButton are filled and pressed as a user would.
      Form dlg = p.Dialog("DialogForm");
      p.Ui(() =>
      {
        Func<string, object> f = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.Field(dialog));
        ((ComboBox)f("fileNameComboBox")).Text = file;
        ((Button)f("openSaveButton")).PerformClick();
        return 0;
      });
      // Visible is read on the UI thread, so the wait ends only after the dialog has closed and
      // the program has taken the name.
      ProgramFixture.WaitFor(() => !p.Ui(() => dlg.Visible));
    }

    [Fact]
    public void NewDocumentAndFileMenuState()
    {
      // The file mixes \r\n and \n, and the assert below shows the first ending found, \r\n,
      // applied to the whole text.
      p.Start(true, Write("a.txt", "alpha\r\nbeta\ngamma", new UTF8Encoding(false)));
      p.Ready();
      // Mixed line ends are made those of the first one found.
      Assert.Equal("alpha\r\nbeta\r\ngamma", p.Editor.Text);
      p.Click("mnuFileNewNew");
      ProgramFixture.WaitFor(() => TabCount == 2);
      // p.Editor follows the selected tab, so after New it is the untitled, empty document.
      Assert.Equal("", p.Editor.Text);
      Assert.Null(p.Ui(() => p.Editor.DocInfo.FileName));
      // With the untitled, unchanged document current, the handler turns off Reload, Properties
      // and Save all at once; the assert fails if any one is on.
      Run("mnuFile_DropDownOpening");
      Assert.False(p.Ui(() => ((ToolStripItem)p.Field("mnuFileReload")).Enabled || ((ToolStripItem)p.Field("mnuFileProperties")).Enabled || ((ToolStripItem)p.Field("mnuFileSave")).Enabled));
      p.Ui(() => Tabs.SelectedIndex = 0);
      p.Ui(() => p.Editor.SelText = "x");
      Run("mnuFile_DropDownOpening");
      // After a.txt is changed, Reload, Save and Save All are on.
      Assert.True(p.Ui(() => ((ToolStripItem)p.Field("mnuFileReload")).Enabled && ((ToolStripItem)p.Field("mnuFileSave")).Enabled && ((ToolStripItem)p.Field("mnuFileSaveAll")).Enabled));
      p.Click("mnuFileCloseAll");
      // Only the changed a.txt asks to be saved, so one answer of No discards it and every tab
      // closes.
      Answer(DialogResult.No);
      ProgramFixture.WaitFor(() => TabCount == 0);
      p.Close();
    }

    [Fact]
    public void NewFromDocumentTemplateAppliesItsMarkers()
    {
      // The templates folder sits beside the program assembly. The finally block deletes both
      // files so later starts don't list them.
      string tpl = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "/Templates/Document/";
      Directory.CreateDirectory(tpl);
      // The asserts show the markers: %UNIX% gives \n line ends, %UNILE% the UnicodeLE encoding,
      // %CURSOR% the caret place, %b% a line break and $%$ a literal percent sign, so the text
      // loads as "Dear ,\n100% yours".
      File.WriteAllText(tpl + "Letter.txt", "%UNIX%%UNILE%Dear %CURSOR%,%b%100$%$ yours");
      File.WriteAllText(tpl + "Memo", "%NEWDOC%<b>%SELECT%</b>");
      try
      {
        p.Start(true);
        p.Ready();
        // The menu item is named after the file without its extension, so Letter.txt shows as
        // "Letter".
        p.Ui(() => { ((ToolStripMenuItem)p.Field("mnuFileNew")).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Letter").PerformClick(); return 0; });
        ProgramFixture.WaitFor(() => TabCount == 2);
        SciEdit e = p.Editor;
        Assert.Equal("Dear ,\n100% yours", p.Ui(() => e.Text));
        // 5 is the length of "Dear ", where %CURSOR% stood.
        Assert.Equal(5, p.Ui(() => e.CurrentPos));
        Assert.Equal(SciEdit.FileEncoding.UnicodeLE, p.Ui(() => e.DocInfo.FileEncodingSave));
        Assert.Equal(SciEdit.SciLineEnding.Unix, p.Ui(() => e.DocInfo.LineEndingSave));
        // Filling a new document from a template doesn't count as a change.
        Assert.False(p.Ui(() => e.DocInfo.IsChanged));
        p.Click("mnuFileNewDocTemplate");
        Form choose = p.Dialog("formTemplates");
        p.Ui(() =>
        {
          FileJobTests.Of<ListView>(choose, "lvTemplates").Items.Cast<ListViewItem>().First(i => i.Text == "Letter").Selected = true;
          FileJobTests.Of<Button>(choose, "btnOk").PerformClick();
          return 0;
        });
        // The same template chosen through the dialog gives an identical third document.
        ProgramFixture.WaitFor(() => TabCount == 3);
        Assert.Equal("Dear ,\n100% yours", p.Editor.Text);
        // A content template with %NEWDOC% goes into a new document of its own, around the selection.
        Assert.Contains("Memo", p.Ui(() => ((ToolStripMenuItem)p.Field("mnuFileNew")).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray()));
        Assert.True(p.Ui(() => HlpMain.InsertTemplate(tpl + "Memo", false)));
        Assert.Equal(4, TabCount);
        Assert.Equal("<b></b>", p.Editor.Text);
        // With nothing selected, %SELECT% is empty and the caret lands there, after the three
        // characters of "<b>".
        Assert.Equal(3, p.Ui(() => p.Editor.CurrentPos));
        // Yes to the question about several open documents, then No to saving the changed ones.
        Quit(DialogResult.Yes, DialogResult.No);
      }
      finally { File.Delete(tpl + "Letter.txt"); File.Delete(tpl + "Memo"); }
    }

    [Fact]
    public void ReloadDiscardsChangesAndReadsTheFileAgain()
    {
      string file = Write("r.txt", "one", new UTF8Encoding(false));
      p.Start(true, file);
      p.Ready();
      // The editor now holds a change, and the file on disk holds different text.
      p.Ui(() => p.Editor.SelText = "changed ");
      File.WriteAllText(file, "two\r\nlines");
      p.Click("mnuFileReload");
      // Reloading a changed document asks first, and Yes drops the change.
      Answer(DialogResult.Yes);
      ProgramFixture.WaitFor(() => p.Ui(() => p.Editor.Text) == "two\r\nlines");
      Assert.False(p.Ui(() => p.Editor.DocInfo.IsChanged));
      File.Delete(file);
      // Once the file is gone, Reload reports this in a box answered with OK and leaves the text
      // as it was.
      p.Click("mnuFileReload");
      Answer(DialogResult.OK);
      Assert.Equal("two\r\nlines", p.Ui(() => p.Editor.Text));
      p.Close();
    }

    [Fact]
    public void SavesInTheChosenEncodingAndLineEnding()
    {
      // UTF8Encoding(true) writes its mark, which the program reads as UTF8 originally.
      string file = Write("enc.txt", "Öl\r\nEnde", new UTF8Encoding(true));
      p.Start(true, file);
      p.Ready();
      Assert.Equal(SciEdit.FileEncoding.UTF8, p.Ui(() => p.Editor.DocInfo.FileEncodingOrig));
      // Each save picks a format item and a line-end item and then saves. The file is read inside
      // p.Ui, so the comparison waits for the UI thread's save.
      Action<string, string, byte[]> save = (enc, eol, bytes) =>
      {
        p.Click(enc);
        p.Click(eol);
        p.Click("mnuFileSave");
        ProgramFixture.WaitFor(() => p.Ui(() => File.ReadAllBytes(file)).SequenceEqual(bytes));
      };
      // Big-endian with its FE FF mark, and the \r\n turned into \n.
      save("mnuFileFormatUnicodeBE", "mnuFileLineEndingUnix", new byte[] { 0xFE, 0xFF }.Concat(Encoding.BigEndianUnicode.GetBytes("Öl\nEnde")).ToArray());
      p.Ui(() => Settings.General.SaveNoBomUnicode = Settings.General.SaveNoBomUTF8 = true);
      // With the no-mark settings on, little-endian is written without FF FE and Mac ends lines
      // with \r.
      save("mnuFileFormatUnicodeLE", "mnuFileLineEndingMac", Encoding.Unicode.GetBytes("Öl\rEnde"));
      // The Default format writes one byte for each character of "Öl" here, and the original line
      // ending is the file's \r\n.
      save("mnuFileFormatDefault", "mnuFileLineEndingOrig", new byte[] { 0xD6, 0x6C, 0x0D, 0x0A }.Concat(Encoding.ASCII.GetBytes("Ende")).ToArray());
      // Back in its original encoding the file keeps its original byte order mark.
      p.Ui(() => p.Editor.SelText = "Neu ");
      // Win puts \r\n back.
      save("mnuFileFormatOriginal", "mnuFileLineEndingWin", new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes("Neu Öl\r\nEnde")).ToArray());
      Run("mnuFileFormat_DropDownOpening");
      // Opening the format menu checks UTF8, the encoding the document is now saved in.
      Assert.True(p.Ui(() => ((ToolStripMenuItem)p.Field("mnuFileFormatUtf8")).Checked));
      p.Close();
    }

    [Fact]
    public void ClosesByMiddleClickAllButCurrentAndAllWithTheCloseDialog()
    {
      // Three files open as three tabs, in argument order.
      p.Start(true, Write("1.txt", "1", Encoding.ASCII), Write("2.txt", "2", Encoding.ASCII), Write("3.txt", "3", Encoding.ASCII));
      p.Ready();
      ProgramFixture.WaitFor(() => TabCount == 3);
      p.Ui(() =>
      {
        Rectangle tab = Tabs.GetTabRect(2);
        // OnMouseClick is protected, so it is invoked through reflection with a middle click 5
        // pixels inside the third tab, which closes that tab.
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Tabs, new object[] { new MouseEventArgs(MouseButtons.Middle, 1, tab.X + 5, tab.Y + 5, 0) });
        return 0;
      });
      Assert.Equal(new[] { "1.txt", "2.txt" }, p.Ui(() => Tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray()));
      p.Ui(() => Tabs.SelectedIndex = 1);
      // 2.txt is selected, so Close All But Current leaves only it.
      p.Click("mnuFileCloseAllButCurrent");
      ProgramFixture.WaitFor(() => TabCount == 1);
      Assert.Equal("2.txt", p.Ui(() => Tabs.TabPages[0].Text));
      p.Click("mnuFileNewNew");
      ProgramFixture.WaitFor(() => TabCount == 2);
      p.Ui(() => p.Editor.SelText = "new text");
      p.Ui(() => Tabs.SelectedIndex = 0);
      p.Ui(() => p.Editor.SelText = "changed ");
      // Two changed documents, 2.txt and an untitled one, bring up formCloseDlg instead of a
      // message box.
      p.Click("mnuFileCloseAll");
      Form dlg = p.Dialog("formCloseDlg");
      p.Ui(() => { dlg.DialogResult = DialogResult.Cancel; return 0; });
      ProgramFixture.WaitFor(() => !p.Ui(() => dlg.Visible));
      // Cancel keeps every tab.
      Assert.Equal(2, TabCount);
      p.Click("mnuFileCloseAll");
      dlg = p.Dialog("formCloseDlg");
      p.Ui(() =>
      {
        CheckedListBox docs = dlg.Controls.OfType<CheckedListBox>().First();
        // Entries are full paths. Unchecking the second entry, the untitled text, leaves only
        // 2.txt to be saved before all tabs close.
        Assert.Equal(p.Temp + "2.txt", docs.Items[0]);
        docs.SetItemChecked(1, false);
        ((Button)dlg.AcceptButton).PerformClick();
        return 0;
      });
      ProgramFixture.WaitFor(() => TabCount == 0);
      Assert.Equal("changed 2", File.ReadAllText(p.Temp + "2.txt"));
      p.Close();
    }

    [Fact]
    public void FindsSearchesAndReplacesInFilesThenOpensThem()
    {
      Directory.CreateDirectory(p.Temp + "tree/sub");
      // a.txt is UTF-16 with its mark, and b.txt contains apple only inside a longer word.
      string a = Write("tree/sub/a.txt", "an apple a day", Encoding.Unicode), b = Write("tree/b.txt", "pineapple", Encoding.ASCII);
      Write("tree/c.log", "apple", Encoding.ASCII);
      p.Start(true);
      p.Ready();
      p.Click("mnuFileFileFind");
      Form ff = p.Dialog("formFileFind");
      // Backslashes are turned into slashes before taking the name, so the list compares the same
      // whichever separator the program used, sorted by name.
      Func<string[]> found = () => p.Ui(() => Of<ListBox>(ff, "lstFilesFound").Items.Cast<string>().Select(x => Path.GetFileName(x.Replace('\\', '/'))).OrderBy(x => x).ToArray());
      p.Ui(() =>
      {
        Of<TextBox>(ff, "txtDirectory").Text = p.Temp + "tree/";
        Of<ComboBox>(ff, "cmbFileMask").Text = "*.txt";
        Of<CheckBox>(ff, "chkSearchSubDirs").Checked = true;
        Of<Button>(ff, "btnFind").PerformClick();
        return 0;
      });
      // The *.txt mask leaves c.log out, and the sub-folder option brings in tree/sub/a.txt.
      Assert.Equal(new[] { "a.txt", "b.txt" }, found());
      // Multi-line text matches a Unix file and then, below it, a Windows file.
      Directory.CreateDirectory(p.Temp + "lines/sub");
      Write("lines/u.txt", "x\ny", Encoding.ASCII);
      Write("lines/sub/w.txt", "x\r\ny", Encoding.ASCII);
      p.Ui(() =>
      {
        // Tab 1 is the search page. The multi-line box reads txtSearch, which is a different box
        // from the cmbSearch used below.
        Of<TabControl>(ff, "tcFind").SelectedIndex = 1;
        Of<TextBox>(ff, "txtDirectory").Text = p.Temp + "lines/";
        Of<CheckBox>(ff, "chkMultiLine").Checked = true;
        Of<TextBox>(ff, "txtSearch").Text = "x\r\ny";
        Of<Button>(ff, "btnSearch").PerformClick();
        // Put back to tree/ with multi-line off, so the next search runs as before.
        Of<TextBox>(ff, "txtDirectory").Text = p.Temp + "tree/";
        Of<CheckBox>(ff, "chkMultiLine").Checked = false;
        return 0;
      });
      Assert.Equal(new[] { "u.txt", "w.txt" }, found());
      p.Ui(() =>
      {
        Of<TabControl>(ff, "tcFind").SelectedIndex = 1;
        Of<ComboBox>(ff, "cmbSearch").Text = "apple";
        Of<CheckBox>(ff, "chkSearchWholeWords").Checked = true;
        Of<Button>(ff, "btnSearch").PerformClick();
        return 0;
      });
      // Whole words match "an apple a day" but not "pineapple".
      Assert.Equal(new[] { "a.txt" }, found());
      // Tab 2 is the replace page. The click is queued because replacing ends in a message box,
      // which Answer then closes.
      p.Ui(() => { Of<TabControl>(ff, "tcFind").SelectedIndex = 2; Of<ComboBox>(ff, "cmbReplace").Text = "pear"; ff.BeginInvoke((Action)(() => Of<Button>(ff, "btnReplace").PerformClick())); return 0; });
      Answer(DialogResult.OK);
      // a.txt keeps its UTF-16 mark and gets the new word. b.txt, which the whole-word search
      // didn't find, keeps its text.
      Assert.Equal(new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes("an pear a day")), File.ReadAllBytes(a));
      Assert.Equal("pineapple", File.ReadAllText(b));
      // An invalid pattern leaves the file as it is, and the warning tells so.
      p.Ui(() => { Of<CheckBox>(ff, "chkSearchRegEx").Checked = true; Of<ComboBox>(ff, "cmbSearch").Text = "(pear"; ff.BeginInvoke((Action)(() => Of<Button>(ff, "btnReplace").PerformClick())); return 0; });
      // The warning is closed, and the bytes below prove the file stayed the same.
      Answer(DialogResult.OK);
      Assert.Equal(new byte[] { 0xFF, 0xFE }.Concat(Encoding.Unicode.GetBytes("an pear a day")), File.ReadAllBytes(a));
      // Open All opens only the found file, giving the untitled start document plus a.txt.
      p.Ui(() => { Of<Button>(ff, "btnOpenAll").PerformClick(); return 0; });
      ProgramFixture.WaitFor(() => TabCount == 2);
      Assert.Equal("an pear a day", p.Editor.Text);
      Quit(DialogResult.Yes);
    }

    [Fact]
    public void ReopensRecentFilesFromTheMenuAndTheDialog()
    {
      string a = Write("recent1.txt", "first", Encoding.ASCII), b = Write("recent2.txt", "second", Encoding.ASCII);
      p.Start(true, a, b);
      p.Ready();
      p.Click("mnuFileCloseAll");
      ProgramFixture.WaitFor(() => TabCount == 0);
      // The most recent file comes first: b was opened after a.
      Assert.Equal(new[] { b, a }, p.Ui(() => Settings.General.RecentOpenedDocs.Take(2).ToArray()));
      Run("mnuFileReOpen_DropDownOpening");
      // The menu is filled on opening. Item 3 is the entry that opens recent1.txt, as the text
      // check below shows.
      p.Ui(() => { ((ToolStripMenuItem)p.Field("mnuFileReOpen")).DropDownItems[3].PerformClick(); return 0; });
      ProgramFixture.WaitFor(() => TabCount == 1);
      Assert.Equal("first", p.Editor.Text);
      p.Click("mnuFileReOpenSelect");
      Form dlg = p.Dialog("formReOpen");
      p.Ui(() =>
      {
        ListView docs = Of<ListView>(dlg, "lvDocs");
        // Reopening recent1.txt moved it to the front, so recent2.txt is now second.
        Assert.Equal("recent2.txt", docs.Items[1].Text);
        docs.Items[1].Selected = true;
        Of<Button>(dlg, "btnOk").PerformClick();
        return 0;
      });
      ProgramFixture.WaitFor(() => TabCount == 2 && p.Editor.Text == "second");
      // A recent file that is gone is reported and taken off the list.
      File.Delete(a);
      Run("mnuFileReOpen_DropDownOpening");
      // Queued, because opening a missing file shows a box that would block p.Ui.
      p.Main.BeginInvoke((Action)(() => ((ToolStripMenuItem)p.Field("mnuFileReOpen")).DropDownItems.Cast<ToolStripItem>().First(i => i.Text.EndsWith("recent1.txt")).PerformClick()));
      Answer(DialogResult.OK);
      Assert.DoesNotContain(a, p.Ui(() => Settings.General.RecentOpenedDocs.ToArray()));
      Quit(DialogResult.Yes);
    }

    [Fact]
    public void SessionsAreSavedLoadedAndRestoredOnStart()
    {
      string a = Write("s1.txt", "one two", Encoding.ASCII), b = Write("s2.txt", "three", Encoding.ASCII), ses = p.Temp + "work";
      p.Start(true, a, b);
      p.Ready();
      // Start 4 and length 3 select "two" in "one two".
      p.Ui(() => { Tabs.SelectedIndex = 0; p.Editor.SelStart = 4; p.Editor.SelLength = 3; return 0; });
      p.Click("mnuFileSessionSave");
      Pick("dlgSave", ses);
      ProgramFixture.WaitFor(() => File.Exists(ses + ".session"));
      // One line per tab: path, selection start, selection length, then a field that is 1 for
      // s1.txt, selected when saved, and 0 for s2.txt.
      Assert.Equal("PlainEdit.NET Session File 1.0\r\n" + a + "|4|3|1\r\n" + b + "|0|0|0\r\n", p.Ui(() => File.ReadAllText(ses + ".session")));
      p.Click("mnuFileCloseAll");
      ProgramFixture.WaitFor(() => TabCount == 0);
      // With this setting on, loading puts the saved selection back.
      p.Ui(() => Settings.General.RestoreCursorSel = true);
      p.Click("mnuFileSessionLoad");
      Pick("dlgOpen", ses + ".session");
      ProgramFixture.WaitFor(() => TabCount == 2);
      Assert.Equal("two", p.Ui(() => p.Editor.SelText));
      // The open dialog's title is left empty after the load.
      Assert.Equal("", p.Ui(() => ((FileDialog)p.Field("dlgOpen")).Title));
      // A file without the expected first line is refused with a box, answered with OK.
      File.WriteAllText(ses + ".session", "no session");
      p.Click("mnuFileSessionLoad");
      Pick("dlgOpen", ses + ".session");
      Answer(DialogResult.OK);
      // With this setting on, the open documents come back at the next start with the same tab
      // selected.
      p.Ui(() => Settings.General.RestoreLastSession = true);
      Quit(DialogResult.Yes);
      p.Start(true);
      p.Ready();
      Assert.Equal(2, TabCount);
      Assert.Equal("s1.txt", p.Ui(() => Tabs.SelectedTab.Text));
      // the title and the status bar follow the selected document, not the last one loaded
      Assert.Equal(a, p.Status("ssStatusFileName"));
      Assert.Equal("s1.txt - PlainEdit.NET", p.Ui(() => p.Main.Text));
      Quit(DialogResult.Yes);
      // A start given a file opens just that file instead of the last session.
      p.Start(true, Write("s3.txt", "four", Encoding.ASCII));
      p.Ready();
      Assert.Equal(new[] { "s3.txt" }, p.Ui(() => Tabs.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray()));
      // Turned off again so later starts in other tests begin empty.
      p.Ui(() => Settings.General.RestoreLastSession = false);
      p.Close();
    }

    [Fact]
    public void FilePropertiesAndTheDocumentList()
    {
      string a = Write("p1.txt", "abc", Encoding.ASCII), b = Write("p2.txt", "def", Encoding.ASCII);
      p.Start(true, a, b);
      p.Ready();
      // Properties describe the current document, p2.txt, the last one opened.
      p.Click("mnuFileProperties");
      Form prop = p.Dialog("formFileProp");
      p.Ui(() =>
      {
        Assert.Equal(b, Of<TextBox>(prop, "txtFileName").Text);
        // Three bytes, "def".
        Assert.StartsWith("3 ", Of<TextBox>(prop, "txtFileSize").Text);
        Assert.Equal("4ED9407630EB1000C0F6B63842DEFA7D", Of<TextBox>(prop, "txtMD5File").Text);
        prop.Close();
        return 0;
      });
      // x goes into p2.txt, then y into p1.txt, so both are changed.
      p.Ui(() => { p.Editor.SelText = "x"; Tabs.SelectedIndex = 0; p.Editor.SelText = "y"; return 0; });
      p.Click("mnuViewDocList");
      Form list = p.Dialog("formDocList");
      p.Ui(() =>
      {
        ListView docs = Of<ListView>(list, "lvDocs");
        Assert.Equal(new[] { "p1.txt" }, docs.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        // The list selects the current document, and both documents, now changed, show state image
        // 1.
        Assert.Equal(new[] { 1, 1 }, docs.Items.Cast<ListViewItem>().Select(i => i.StateImageIndex).ToArray());
        Of<ToolStripButton>(list, "tbDocSelAll").PerformClick();
        Of<ToolStripButton>(list, "tbDocSave").PerformClick();
        return 0;
      });
      Assert.Equal("yabc", File.ReadAllText(a));
      // Save on the whole selection wrote both files: each typed letter came before the old text.
      Assert.Equal("xdef", File.ReadAllText(b));
      p.Ui(() => { Of<ToolStripButton>(list, "tbDocSelAll").PerformClick(); Of<ToolStripButton>(list, "tbDocClose").PerformClick(); return 0; });
      // Closing the whole selection empties the tabs and closes the list window.
      ProgramFixture.WaitFor(() => TabCount == 0 && !p.Ui(() => list.Visible));
      p.Close();
    }

    [Fact]
    public void ClosingGoesToTheTrayAndItsMenuShowsAndExits()
    {
      p.Start(true, Write("t.txt", "tray", Encoding.ASCII));
      p.Ready();
      // With these settings, closing the window hides it and shows the tray icon, and the document
      // stays open.
      p.Ui(() => { Settings.General.CloseAction = 1; Settings.General.CloseActionMinToSysTray = true; p.Main.Close(); return 0; });
      Assert.False(p.Ui(() => p.Main.Visible));
      Assert.True(p.Ui(() => ((NotifyIcon)p.Field("notifyMain")).Visible));
      Assert.Equal(1, TabCount);
      p.Click("pmnuNotifyShow");
      // Show brings the window back and hides the icon again.
      ProgramFixture.WaitFor(() => p.Ui(() => p.Main.Visible && !((NotifyIcon)p.Field("notifyMain")).Visible));
      p.Ui(() => { p.Main.Close(); return 0; });
      // The window goes back to the tray. Exit from the tray menu then ends the program without a
      // question, since nothing was changed.
      p.Click("pmnuNotifyExit");
      ProgramFixture.WaitFor(() => p.Main.IsDisposed);
    }

    [Fact]
    public void TheRunningWindowOpensTheFullPathsASecondStartHandsOn()
    {
      string a = Write("h1.txt", "handed one", Encoding.ASCII), b = Write("h2.txt", "handed two", Encoding.ASCII);
      p.Start(true);
      p.Ready();
      p.Ui(() =>
      {
        WinAPI.COPYDATA data = new WinAPI.COPYDATA();
        // Both paths go as one ANSI string, split by \x01. The struct is copied into unmanaged
        // memory for the message.
        data.lpData = Marshal.StringToHGlobalAnsi(a + "\x01" + b);
        IntPtr msg = Marshal.AllocHGlobal(Marshal.SizeOf(data));
        Marshal.StructureToPtr(data, msg, false);
        WinAPI.SendMessage(p.Main.Handle, WinAPI.WM_COPYDATA, 0, msg);
        // SendMessage returns only after the window has handled the message, so both blocks can be
        // freed here.
        Marshal.FreeHGlobal(msg);
        Marshal.FreeHGlobal(data.lpData);
        return 0;
      });
      // Tab 0 is the empty start document, and the handed-over files follow in the order sent.
      Assert.Equal(new[] { "h1.txt", "h2.txt" }, p.Ui(() => Tabs.TabPages.Cast<TabPage>().Skip(1).Select(t => t.Text).ToArray()));
      Quit(DialogResult.Yes);
    }

    [Fact]
    public void DroppedFilesOpenAndTheWindowKeepsItsPlace()
    {
      string a = Write("d1.txt", "dropped one", Encoding.ASCII), b = Write("d2.txt", "dropped two", Encoding.ASCII);
      p.Start(true);
      p.Ready();
      p.Ui(() =>
      {
        DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { a, b }), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy);
        // OnDragDrop is protected and is invoked through reflection with a FileDrop of both paths.
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { drop });
        return 0;
      });
      Assert.Equal(new[] { "d1.txt", "d2.txt" }, p.Ui(() => Tabs.TabPages.Cast<TabPage>().Skip(1).Select(t => t.Text).ToArray()));
      // The last dropped file is current.
      Assert.Equal("dropped two", p.Editor.Text);
      p.Ui(() => { p.Main.Bounds = new Rectangle(40, 30, 700, 500); return 0; });
      Quit(DialogResult.Yes);
      p.Start(true);
      p.Ready();
      // The bounds set before exit come back on the next start.
      Assert.Equal(new Rectangle(40, 30, 700, 500), p.Ui(() => p.Main.Bounds));
      p.Close();
    }

    [Fact]
    public void LanguageSwitchAndEscape()
    {
      string c = Write("c.txt", "C", Encoding.ASCII);
      p.Start(true, c);
      p.Ready();
      // The language is picked by its menu text.
      p.Ui(() => { ((ToolStripMenuItem)p.Field("mnuLanguage")).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "English").PerformClick(); return 0; });
      Assert.Equal("&File", p.Status("mnuFile"));
      Assert.Equal("Language", p.Status("mnuLanguage"));
      // the status bar shows the active document in the new language at once
      Assert.Equal("Ln 1, Col 1, Pos 1 (Sel 0)", p.Status("ssStatusPos"));
      Assert.Equal(c, p.Status("ssStatusFileName"));
      p.Ui(() => { p.Editor.SelText = "ab"; return 0; });
      // "ab" typed before "C" makes three bytes. The status bar updates later, so the test polls.
      ProgramFixture.WaitFor(() => p.Status("ssStatusSize") == "3 bytes");
      Assert.Equal("English", Settings.General.Language);
      // The first language in the menu relabels the menu and the status bar at once, size
      // included.
      p.Ui(() => { ((ToolStripMenuItem)p.Field("mnuLanguage")).DropDownItems[0].PerformClick(); return 0; });
      Assert.Equal("&Datei", p.Status("mnuFile"));
      Assert.Equal("3 Byte", p.Status("ssStatusSize"));
      Assert.Equal(c, p.Status("ssStatusFileName"));
      // Escape closes the bottom bar first, then the window (setting 3).
      Action esc = () => p.Main.BeginInvoke((Action)(() => typeof(formMain).GetMethod("formMain_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { null, new KeyEventArgs(Keys.Escape) })));
      // CloseAction 0, so closing exits instead of going to the tray. The bottom panel is shown so
      // the first Escape has something to close.
      p.Ui(() => { Settings.General.CloseWithEsc = 3; Settings.General.CloseAction = 0; ((SplitContainer)p.Field("scHorizontal")).Panel2Collapsed = false; return 0; });
      esc();
      ProgramFixture.WaitFor(() => p.Ui(() => ((SplitContainer)p.Field("scHorizontal")).Panel2Collapsed));
      esc();
      // No to saving c.txt.
      Answer(DialogResult.No);
      ProgramFixture.WaitFor(() => p.Main.IsDisposed);
    }

    [Fact]
    public void SaveMakesABackupCopyFirst()
    {
      string file = Write("b.txt", "old", Encoding.ASCII);
      p.Start(true, file);
      p.Ready();
      // ReplaceExt swaps the extension, so the copy of b.txt is b.bak. Saving asks first, and Yes
      // makes the copy.
      p.Ui(() => { Settings.Backup.Active = Settings.Backup.ReplaceExt = true; Settings.Backup.FileExt = "bak"; p.Editor.SelText = "new "; return 0; });
      p.Click("mnuFileSave");
      Answer(DialogResult.Yes);
      ProgramFixture.WaitFor(() => p.Ui(() => File.ReadAllText(file)) == "new old");
      Assert.Equal("old", File.ReadAllText(p.Temp + "b.bak"));
      // An existing copy is kept when the user says no; the file is still saved.
      p.Ui(() => { Settings.Backup.DontAsk = true; Settings.Backup.ReplaceExt = false; p.Editor.SelText = "x"; return 0; });
      File.WriteAllText(file + ".bak", "keep");
      p.Click("mnuFileSave");
      Answer(DialogResult.No);
      // The caret sat after "new ", so x lands there and gives "new xold".
      ProgramFixture.WaitFor(() => p.Ui(() => File.ReadAllText(file)) == "new xold");
      Assert.Equal("keep", File.ReadAllText(file + ".bak"));
      p.Ui(() => Settings.Backup.Active = false);
      p.Close();
    }

    [Fact]
    public void FolderPathsEndInEitherSeparator()
    {
      // Either separator at the end is kept as it is. A path without one gets '/', and
      // RemovePathSlash drops one of either kind.
      Assert.Equal("/a/b/", Fnc.AddPathSlash("/a/b"));
      Assert.Equal("/a/b/", Fnc.AddPathSlash("/a/b/"));
      Assert.Equal("C:\\a\\", Fnc.AddPathSlash("C:\\a\\"));
      Assert.Equal("/a/b", Fnc.RemovePathSlash("/a/b/"));
      Assert.Equal("/a/b", Fnc.RemovePathSlash("/a/b"));
      Assert.Equal("C:\\a", Fnc.RemovePathSlash("C:\\a\\"));
    }

    [Fact]
    public void LoadFileTellsEncodingMarkLineEndAndBinary()
    {
      // These static settings are set without starting the program, with detection of files that
      // have no mark turned on.
      Settings.General.NoBomAutoUnicode = Settings.General.NoBomAutoUTF8 = true;
      Settings.General.WarnOnBinaryFiles = false;
      Func<string, byte[], SciEdit.DocumentInfo> load = (name, bytes) =>
      {
        File.WriteAllBytes(p.Temp + name, bytes);
        string text;
        SciEdit.DocumentInfo di;
        Assert.Equal(0, HlpMain.LoadFile(p.Temp + name, out text, out di));
        // Each sample holds a, a line end and é. Line ends and any '！' are removed, so every
        // sample, binary included, compares as the same two letters.
        Assert.Equal("a\u00e9", text.Replace("\r", "").Replace("\n", "").Replace("！", ""));
        return di;
      };
      Func<SciEdit.DocumentInfo, string> info = di => di.FileEncodingOrig + " " + di.ByteOrderMaskOrig + " " + di.LineEndingOrig + " " + di.IsBinary;
      Assert.Equal("UTF8 True Windows False", info(load("1", new byte[] { 0xEF, 0xBB, 0xBF, 0x61, 0x0D, 0x0A, 0xC3, 0xA9 })));
      Assert.Equal("UnicodeLE True Unix False", info(load("2", new byte[] { 0xFF, 0xFE, 0x61, 0, 0x0A, 0, 0xE9, 0 })));
      Assert.Equal("UnicodeBE True MacIntosh False", info(load("3", new byte[] { 0xFE, 0xFF, 0, 0x61, 0, 0x0D, 0, 0xE9 })));
      // No mark and zero bytes after each letter read as UnicodeLE. With no line end in the text,
      // Windows is reported.
      Assert.Equal("UnicodeLE False Windows False", info(load("4", new byte[] { 0x61, 0, 0xE9, 0 })));
      Assert.Equal("UTF8 False Unix False", info(load("5", new byte[] { 0x61, 0x0A, 0xC3, 0xA9 })));
      // UTF-8 without a mark is still read as UTF-8 when NoBomAutoUTF8 is on.
      File.WriteAllBytes(p.Temp + "8", Encoding.UTF8.GetBytes("Жар"));
      string cyrillic;
      SciEdit.DocumentInfo di8;
      HlpMain.LoadFile(p.Temp + "8", out cyrillic, out di8);
      Assert.Equal("Жар", cyrillic);
      Settings.General.NoBomAutoUTF8 = Settings.General.NoBomAutoUnicode = false;
      // With detection off, the zero bytes make the file binary in the Default encoding, and the
      // single 0x0A makes it Unix.
      SciEdit.DocumentInfo bin = load("6", new byte[] { 0x61, 0x00, 0x0A, 0xE9, 0x00 });
      Assert.Equal("Default False Unix True", info(bin));
      bin.FileEncodingSave = bin.FileEncodingOrig;
      Assert.Equal(0, HlpMain.SaveFile(p.Temp + "7", "a！\né", bin));
      // Saving the loaded text in its original encoding gives back the first four bytes of file 6.
      Assert.Equal(File.ReadAllBytes(p.Temp + "6").Take(4), File.ReadAllBytes(p.Temp + "7"));
      string none;
      SciEdit.DocumentInfo missing;
      // A missing file returns -1 and leaves the text null.
      Assert.Equal(-1, HlpMain.LoadFile(p.Temp + "nothing", out none, out missing));
      Assert.Null(none);
    }

    [Fact]
    public void CopyAndAppendKeepsTheClipboardWhenNothingIsSelected()
    {
      p.Start(true);
      p.Ready();
      // The clipboard holds "one ", and "two" is selected in the editor.
      p.Ui(() => { Clipboard.SetText("one "); p.Editor.SelText = "two"; p.Editor.SelStart = 0; p.Editor.SelLength = 3; return 0; });
      p.Click("mnuEditCopyAdd");
      // Copy-add appends the selection to the clipboard text.
      ProgramFixture.WaitFor(() => p.Ui(() => Clipboard.GetText()) == "one two");
      p.Ui(() => { p.Editor.SelLength = 0; return 0; });
      p.Click("mnuEditCutAdd");
      // An empty round trip, so the cut command's UI work has had its turn before the checks.
      p.Ui(() => 0);
      Assert.Equal("one two", p.Ui(() => Clipboard.GetText()));
      // With nothing selected, Cut-add changes neither the clipboard nor the text.
      Assert.Equal("two", p.Editor.Text);
      Quit(DialogResult.No);
    }
  }
}
namespace PlainEditNET.Tests
{
  /// <summary>Page setup, the pages the preview shows, print (no printer is here).</summary>
  public class FileJobPrintTests : IClassFixture<ProgramFixture>
  {
    /// <summary>
    /// A fixture instance of its own, shared by this class's tests only.
    /// </summary>
    readonly ProgramFixture p;
    public FileJobPrintTests(ProgramFixture fixture) { p = fixture; }

    [Fact]
    public void PageSetupPagesAndPrint()
    {
      // 150 short lines, enough for several pages.
      File.WriteAllText(p.Temp + "long.txt", string.Join("\r\n", Enumerable.Range(1, 150).Select(i => "Line " + i)));
      p.Start(true, p.Temp + "long.txt");
      p.Ready();
      p.Click("mnuFilePageSetup");
      Form setup = p.Dialog("formPageSetup");
      p.Ui(() =>
      {
        FileJobTests.Of<CheckBox>(setup, "chkLandscape").Checked = false;
        FileJobTests.Of<ComboBox>(setup, "cmbUnit").SelectedIndex = 1;
        // Portrait, unit index 1, and a left margin of 1 in that unit, which the assert below
        // shows stored as 25.
        FileJobTests.Of<NumericUpDown[]>(setup, "nudMargins")[0].Value = 1;
        ((Button)setup.AcceptButton).PerformClick();
        return 0;
      });
      ProgramFixture.WaitFor(() => !p.Ui(() => setup.Visible));
      Assert.Equal(25, Settings.Printing.Margins.Left);
      Assert.False(Settings.Printing.IsLandscape);
      // The pages as the preview and the printer get them: drawn by the program's PrintPage handler through FORMATRANGE,
      // on the UI thread (libgdiplus isn't thread-safe). Each page gives where it ends, and "+" when it holds ink.
      Func<Rectangle, string[]> printPages = margins => p.Ui(() =>
      {
        List<string> pages = new List<string>();
        PrintPageEventArgs e;
        do
        {
          // One white bitmap for each page, the same size as the page bounds passed in.
          using (Bitmap page = new Bitmap(850, 1100))
          using (Graphics g = Graphics.FromImage(page))
          {
            g.Clear(Color.White);
            e = new PrintPageEventArgs(g, margins, new Rectangle(0, 0, 850, 1100), null);
            // The handler is called as the print system would call it, with a null sender, and
            // sets HasMorePages for the next round.
            typeof(formMain).GetMethod("document_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { null, e });
            bool inked = false;
            // Every second pixel in both directions is tested, and any pixel with red below 128
            // counts as ink, stopping at the first.
            for (int y = 0; y < 1100 && !inked; y += 2) for (int x = 0; x < 850 && !inked; x += 2) inked = page.GetPixel(x, y).R < 128;
            // privPrintedCharacters after the page marks where the page ended in the text.
            pages.Add(p.Field("privPrintedCharacters") + (inked ? "+" : "-"));
          }
        } while (e.HasMorePages && pages.Count < 20);
        return pages.ToArray();
      });
      string[] printed = printPages(new Rectangle(50, 50, 750, 1000));
      // 150 lines need at least 3 pages here, and fewer than 20 shows the handler ended the run by
      // itself.
      Assert.InRange(printed.Length, 3, 19);
      Assert.All(printed, page => Assert.EndsWith("+", page));
      // Margin bounds of the same size hold the same lines, wherever they begin on the paper.
      Assert.Equal(printed, printPages(new Rectangle(0, 0, 750, 1000)));
      // Without an installed printer the preview menu item stays off; print hands the document to the print controller.
      p.Ui(() => typeof(formMain).GetMethod("mnuFile_DropDownOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { null, EventArgs.Empty }));
      // The preview item's state follows whether the print dialog's printer settings are valid.
      Assert.Equal(p.Ui(() => ((PrintDialog)p.Field("dlgPrint")).PrinterSettings.IsValid), p.Ui(() => ((ToolStripItem)p.Field("mnuFilePrintPreview")).Enabled));
      p.Click("mnuFilePrint");
      Form print = p.Dialog("DialogForm");
      // The document is attached to the print dialog before it shows. Cancel then closes the
      // dialog without printing.
      Assert.NotNull(p.Ui(() => ((PrintDialog)p.Field("dlgPrint")).Document));
      p.Ui(() => { ((Button)print.CancelButton).PerformClick(); return 0; });
      p.Close();
    }
  }
}
