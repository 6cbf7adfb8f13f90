using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>Runs the Edit, Insert and Format menu items of the started program on a document and reads the result.</summary>
  public class Jobs
  {
    public const string Lines = "eins\r\nzwei\r\ndrei";
    public readonly ProgramFixture p;
    public string File;

    public Jobs(ProgramFixture fixture) { p = fixture; }

    /// <summary>Starts the program with this text as file jobs.txt: with a BOM in UTF-8, else in the ANSI code page
    /// (Windows-1252).</summary>
    public void Start(string text, bool bom = false)
    {
      File = p.Temp + "jobs.txt";
      // Encoding.Default is the ANSI code page here. The BOM variant makes the editor's byte
      // positions differ from character counts: "Grüße: " is 9 bytes in UTF-8.
      System.IO.File.WriteAllText(File, text, bom ? new UTF8Encoding(true) : Encoding.Default);
      p.Start(true, File);
      p.Ready();
    }

    public string Text { get { return p.Ui(() => p.Editor.Text); } set { p.Ui(() => p.Editor.Text = value); } }
    public string Sel { get { return p.Ui(() => p.Editor.SelText); } }
    public string Clip { get { return p.Ui(() => Clipboard.GetText()); } set { p.Ui(() => { Clipboard.SetText(value); return 0; }); } }
    public void Select(int start, int length) { p.Ui(() => { p.Editor.SelStart = start; p.Editor.SelEnd = start + length; return 0; }); }
    public T Get<T>(string field) { return p.Ui(() => (T)p.Field(field)); }

    /// <summary>Clicks the menu item and waits until its handler has run (or shows a dialog).</summary>
    public void Do(string item) { p.Click(item); p.Ui(() => 0); }

    /// <summary>Clicks the menu item and answers its input dialog with this text, or cancels it (null).</summary>
    public void Do(string item, string input)
    {
      Do(item);
      Form dlg = p.Dialog("formInputDlg");
      p.Ui(() =>
      {
        ((TextBox)dlg.Controls["txtInput"]).Text = input ?? "";
        if (input == null) dlg.DialogResult = DialogResult.Cancel; else ((Button)dlg.Controls["btnOk"]).PerformClick();
        return 0;
      });
      // The handler goes on once the dialog's loop has ended and hidden it.
      ProgramFixture.WaitFor(() => !dlg.Visible);
      // This empty call on the UI thread is the wait for the rest of the handler, as in Do(item).
      p.Ui(() => 0);
    }

    /// <summary>Calls a handler of the main window by name.</summary>
    public object Call(string method, params object[] args)
    {
      MethodInfo m = typeof(formMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
      // With no arguments the handler gets (sender, e) as (null, EventArgs.Empty), the signature
      // of a menu event handler.
      return p.Ui(() => m.Invoke(p.Main, args.Length > 0 ? args : new object[] { null, EventArgs.Empty }));
    }

    /// <summary>Answers the open or save file dialog of the main window with this file name.</summary>
    public void FileDialog(string dialogField, string file)
    {
      p.Dialog("DialogForm");
      p.Ui(() =>
      {
        // The file name box and the open/save button are private fields of FileDialog, so they are
        // read by reflection.
        Func<string, object> f = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.Field(dialogField));
        ((ComboBox)f("fileNameComboBox")).Text = file;
        ((Button)f("openSaveButton")).PerformClick();
        return 0;
      });
      p.Ui(() => 0);
    }
  }

  /// <summary>Edit and Insert jobs (the typed ones are the keyboard's tests).</summary>
  public class EditJobTests : IClassFixture<ProgramFixture>
  {
    readonly Jobs J;
    readonly ProgramFixture p;

    public EditJobTests(ProgramFixture fixture) { J = new Jobs(fixture); p = fixture; }

    [Fact]
    public void UndoRedoCutCopyPasteSelectAll()
    {
      J.Start(Jobs.Lines);
      // "eins\r\n" is 6 characters, so 6..10 is "zwei".
      J.Select(6, 4);
      J.Do("mnuEditCut");
      Assert.Equal("eins\r\n\r\ndrei", J.Text);
      Assert.Equal("zwei", J.Clip);
      J.Do("mnuEditUndo");
      Assert.Equal(Jobs.Lines, J.Text);
      J.Do("mnuEditRedo");
      Assert.Equal("eins\r\n\r\ndrei", J.Text);
      J.Select(0, 4);
      J.Do("mnuEditCopy");
      J.Select(6, 0);
      J.Do("mnuEditPaste");
      Assert.Equal("eins\r\neins\r\ndrei", J.Text);
      // The menu shows what can be done now: undo, but no copy without a selection.
      J.Call("mnuEdit_DropDownOpening");
      Assert.True(J.Get<ToolStripMenuItem>("mnuEditUndo").Enabled && !J.Get<ToolStripMenuItem>("mnuEditCopy").Enabled);
      J.Do("mnuEditSelectAll");
      Assert.Equal("eins\r\neins\r\ndrei", J.Sel);
      p.CloseDiscarding();
    }

    [Fact]
    public void CutAndCopyAppendToTheClipboard()
    {
      J.Start(Jobs.Lines);
      J.Clip = "A:";
      J.Select(0, 4);
      J.Do("mnuEditCopyAdd");
      Assert.Equal("A:eins", J.Clip);
      // "eins\r\nzwei\r\n" is 12 characters, so this selects "drei".
      J.Select(12, 4);
      J.Do("mnuEditCutAdd");
      Assert.Equal("A:einsdrei", J.Clip);
      Assert.Equal("eins\r\nzwei\r\n", J.Text);
      // Nothing selected: the clipboard stays as it is.
      J.Select(3, 0);
      J.Do("mnuEditCopyAdd");
      J.Do("mnuEditCutAdd");
      Assert.Equal("A:einsdrei", J.Clip);
      p.CloseDiscarding();
    }

    [Fact]
    public void NineMemorySlots()
    {
      J.Start(Jobs.Lines);
      J.Select(0, 4);
      J.Do("mnuEditCopyMemoryItem3");
      J.Select(12, 4);
      J.Do("mnuEditCopyMemoryItem9");
      J.Select(6, 0);
      J.Do("mnuEditCopyMemoryItem1");   // nothing selected: slot 1 stays empty
      J.Call("mnuEditPasteMemory_DropDownOpening");
      Assert.False(J.Get<ToolStripMenuItem>("mnuEditPasteMemoryItem1").Enabled);
      Assert.Contains("(drei)", J.Get<ToolStripMenuItem>("mnuEditPasteMemoryItem9").Text);
      J.Do("mnuEditPasteMemoryItem9");
      J.Do("mnuEditPasteMemoryItem3");
      J.Do("mnuEditPasteMemoryItem1");
      // Each paste leaves the caret after the inserted text, so slot 9 ("drei") comes before slot
      // 3 ("eins"). The empty slot 1 adds nothing.
      Assert.Equal("eins\r\ndreieinszwei\r\ndrei", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void InsertFileAndSelectionToFile()
    {
      J.Start(Jobs.Lines);
      string part = p.Temp + "part.txt", other = p.Temp + "other.txt";
      File.WriteAllText(other, "Öl\r\nfünf", Encoding.Default);
      // 10 characters from 6 are "zwei\r\ndrei".
      J.Select(6, 10);
      J.Do("mnuEditCopyToFile");
      J.FileDialog("dlgSave", part);
      ProgramFixture.WaitFor(() => File.Exists(part));
      Assert.Equal("zwei\r\ndrei", p.Ui(() => File.ReadAllText(part)));
      J.Select(4, 0);
      J.Do("mnuEditPasteFromFile");
      J.FileDialog("dlgOpen", other);
      // The other file is written in ANSI, so the umlauts only match if it is read in that code
      // page.
      ProgramFixture.WaitFor(() => J.Text == "einsÖl\r\nfünf\r\nzwei\r\ndrei");
      Assert.True(p.Ui(() => p.Editor.DocInfo.IsChanged));
      p.CloseDiscarding();
    }

    [Fact]
    public void SelectInBracketsAndSelectionModes()
    {
      J.Start("f(a, (b)) + g[x]");
      // Position 1 is the "(" after f, so the block is everything up to its matching ")".
      p.Ui(() => p.Editor.CurrentPos = 1);
      J.Do("mnuEditSelBlockInBrackets");
      Assert.Equal("a, (b)", J.Sel);
      // Position 15 is the closing "]".
      p.Ui(() => p.Editor.CurrentPos = 15);
      J.Do("mnuEditSelBlockInBrackets");
      Assert.Equal("x", J.Sel);
      J.Select(3, 0);   // not on a bracket: the caret stays
      J.Do("mnuEditSelBlockInBrackets");
      Assert.Equal(3, p.Ui(() => p.Editor.SelStart + p.Editor.SelLength));
      // Normal comes last so that the editor is back in stream mode afterwards.
      foreach (var m in new[] { Tuple.Create("Columns", SciEdit.SciSelMode.Rectangle), Tuple.Create("Lines", SciEdit.SciSelMode.Lines), Tuple.Create("Normal", SciEdit.SciSelMode.Stream) })
      {
        J.Do("mnuEditSelMode" + m.Item1);
        Assert.Equal(m.Item2, p.Ui(() => p.Editor.SelectionMode));
        J.Call("mnuEditSelMode_DropDownOpening");
        Assert.True(J.Get<ToolStripMenuItem>("mnuEditSelMode" + m.Item1).Checked);
      }
      p.CloseDiscarding();
    }

    [Fact]
    public void InsertDateFilePartsGuidAndConsoleOutput()
    {
      J.Start("");
      J.Do("mnuInsertDateTimeD");
      Assert.Equal(DateTime.Now.ToShortDateString(), J.Text);
      J.Text = "";
      J.Do("mnuInsertDateTimeDT");
      // The text must parse as a date and time taken within the last minute.
      Assert.True((DateTime.Now - DateTime.Parse(J.Text)).TotalMinutes < 1);
      J.Text = "";
      J.Do("mnuInsertDateTimeT");
      // DateTime.Parse fills in today's date for a time-only string, so only the date part is
      // compared.
      Assert.Equal(DateTime.Now.Date, DateTime.Parse(J.Text).Date);
      J.Text = "";
      foreach (string item in new[] { "PathName", "Path", "Name" })
      {
        J.Do("mnuInsertFileName" + item);
        J.Do("mnuInsertGUID");
      }
      // PathName gives dir/jobs.txt, Path gives dir without a trailing slash, and Name gives
      // jobs.txt. Each is followed by a lowercase GUID in braces.
      string dir = p.Temp.TrimEnd('/'), guid = "\\{[0-9a-f]{8}(-[0-9a-f]{4}){3}-[0-9a-f]{12}\\}";
      Assert.Matches("^" + dir + "/jobs.txt" + guid + dir + guid + "jobs.txt" + guid + "$", J.Text);
      J.Text = "";
      J.Do("mnuInsertConsoleOutput", "echo eins; echo zwei >&2; echo drei");
      // Only standard output is inserted, with its "\n" line ends. "zwei" goes to standard error
      // and is dropped.
      Assert.Equal("eins\ndrei\n", J.Text);
      J.Do("mnuInsertConsoleOutput", null);   // cancelled: nothing is inserted
      Assert.Equal("eins\ndrei\n", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void SpecialCharactersWindowInsertsCharsAndCodes()
    {
      J.Start("Grüße: ", true);
      J.Select(9, 0);
      J.Do("mnuInsertSpChars");
      Form dlg = p.Dialog("formSpChars");
      p.Ui(() =>
      {
        // Tag 228 is ä. The five combo entries insert it as the character, decimal, hex, named
        // entity and numeric entity.
        Button b = dlg.Controls.OfType<Button>().Single(c => 228.Equals(c.Tag));
        ComboBox how = dlg.Controls.OfType<ComboBox>().Single();
        for (int i = 0; i < 5; i++) { how.SelectedIndex = i; b.PerformClick(); }
        // Button labels follow Windows-1252, where code 128 is the euro sign.
        Assert.Equal("€", dlg.Controls.OfType<Button>().Single(c => 128.Equals(c.Tag)).Text);
        dlg.Hide();
        return 0;
      });
      Assert.Equal("Grüße: ä2280xE4&auml;&#228;", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void ClipboardBeforeAndAfterSelectionAndEachLine()
    {
      J.Start(Jobs.Lines);
      J.Clip = "[";
      J.Select(6, 4);
      J.Do("mnuInsertClipBeforeSel");
      J.Clip = "]";
      J.Do("mnuInsertClipAfterSel");
      Assert.Equal("eins\r\n[zwei]\r\ndrei", J.Text);
      Assert.Equal("zwei", J.Sel);
      J.Clip = "- ";
      J.Select(8, 8);   // lines 2 and 3, from inside line 2
      J.Do("mnuInsertClipBeforeLine");
      J.Clip = ";";
      J.Select(8, 10);
      J.Do("mnuInsertClipAfterLine");
      Assert.Equal("eins\r\n- [zwei];\r\n- drei;", J.Text);
      J.Select(0, 0);   // no selection: every line
      J.Do("mnuInsertClipAfterLine");
      Assert.Equal("eins;\r\n- [zwei];;\r\n- drei;;", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void ContentTemplatesFromTheMenu()
    {
      // Content templates are read from Templates/Content beside the program assembly. They must
      // exist before Start so that the menu lists them.
      string dir = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "/Templates/Content/";
      Directory.CreateDirectory(dir);
      File.WriteAllText(dir + "1bold.html", "<b>%SELECT%</b>");
      File.WriteAllText(dir + "2new.txt", "%NEWDOC%Neu in %FILENAME%: %CURSOR%!");
      try
      {
        J.Start(Jobs.Lines);
        J.Select(6, 4);
        var items = J.Get<ToolStripMenuItem>("mnuInsertContentTemplate").DropDownItems;
        // The first two entries are not templates. Templates are listed by file name without
        // extension.
        Assert.Equal(new[] { "1bold", "2new" }, p.Ui(() => items.Cast<ToolStripItem>().Skip(2).Select(i => i.Text).ToArray()));
        p.Ui(() => { items[2].PerformClick(); return 0; });
        Assert.Equal("eins\r\n<b>zwei</b>\r\ndrei", J.Text);
        Assert.Equal("zwei", J.Sel);
        // The same template through the templates window.
        J.Do("mnuInsertContentTemplateSelect");
        Form dlg = p.Dialog("formTemplates");
        p.Ui(() =>
        {
          Func<string, object> f = n => dlg.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
          var tree = (TreeView)f("tvTemplates");
          tree.SelectedNode = tree.Nodes[0];
          var list = (ListView)f("lvTemplates");
          Assert.Equal(2, list.Items.Count);
          list.Items[0].Selected = true;
          ((Button)f("btnOk")).PerformClick();
          return 0;
        });
        // The template wraps the still-selected "zwei" a second time.
        ProgramFixture.WaitFor(() => J.Text == "eins\r\n<b><b>zwei</b></b>\r\ndrei");
        p.Ui(() => { items[3].PerformClick(); return 0; });
        // %NEWDOC% opens a new tab. %FILENAME% is empty for the unsaved document.
        Assert.Equal(2, p.Ui(() => ((TabControl)p.Field("tabEdit")).TabCount));
        Assert.Equal("Neu in : !", J.Text);
        // %CURSOR% puts the caret where it stood: "Neu in : " is 9 characters.
        Assert.Equal(9, p.Ui(() => p.Editor.CurrentPos));
        // The new document is marked unchanged so that closing it asks nothing.
        p.Ui(() => { p.Editor.SetSavePoint(); p.Editor.DocInfo.IsChanged = false; return 0; });
        J.Do("mnuFileClose");
        p.CloseDiscarding();
      }
      finally
      {
        File.Delete(dir + "1bold.html");
        File.Delete(dir + "2new.txt");
      }
    }

    [Fact]
    public void TextTemplatesXhtmlAndEntityToggles()
    {
      Directory.CreateDirectory(p.Temp + "data/Templates");
      File.WriteAllText(p.Temp + "data/Templates/TextTemplates.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Templates>" +
        "<h1><MenuText>Überschrift</MenuText><Before>&lt;h1&gt;</Before><Select>Titel</Select><After>&lt;/h1&gt;%b%</After></h1>" +
        "<sig><MenuText>Gruß</MenuText><Before>Gruß aus %FILENAME%</Before><After> (%DATETIME:</After></sig></Templates>");
      J.Start(Jobs.Lines);
      J.Call("mnuInsert_DropDownOpening");
      var menu = J.Get<ToolStripMenuItem>("mnuInsertTextTemplate");
      Assert.True(p.Ui(() => menu.Enabled && menu.DropDownItems.Count == 2));
      J.Select(6, 4);
      p.Ui(() => { menu.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == "h1").PerformClick(); return 0; });
      // The Select text replaces the selection and stays selected, and %b% becomes a line break.
      Assert.Equal("eins\r\n<h1>Titel</h1>\r\n\r\ndrei", J.Text);
      Assert.Equal("Titel", J.Sel);
      // The hotkey replaces the word before the caret with its template.
      Func<string, Keys> key = id => HotKeys.GetKeyById(HlpMain.pubHotKeyList, id);
      J.Text = "Ende sig";
      J.Select(8, 0);
      // The caret sits right after "sig", the template's id. True means the key was handled.
      Assert.True((bool)J.Call("SciEdit_KeyDownEvent", p.Editor, key("formMain.SciEdit.TextTemplate")));
      // A date placeholder without its closing % gives the date in the standard form.
      Assert.StartsWith("Ende Gruß aus jobs.txt (", J.Text);
      // "Ende Gruß aus jobs.txt (" is 24 characters, so the rest is the date.
      Assert.Equal(DateTime.Now.Date, DateTime.Parse(J.Text.Substring(24)).Date);
      // XHTML toggle: menu and toolbar button change together, the <br> hotkey follows them.
      J.Text = "";
      J.Do("mnuFormatUseXHtmlTags");
      Assert.True(J.Get<ToolStripButton>("tbMainUseXHtmlTags").Checked);
      J.Call("SciEdit_KeyDownEvent", p.Editor, key("formMain.SciEdit.BR"));
      J.Do("mnuFormatUseXHtmlTags");
      J.Call("SciEdit_KeyDownEvent", p.Editor, key("formMain.SciEdit.BR"));
      // The first <br> was inserted with XHTML on, the second with it off.
      Assert.Equal("<br /><br>", J.Text);
      // Auto entities for characters 128-255.
      J.Do("mnuFormatReplaceHtmlSpChars");
      Assert.True(J.Get<ToolStripButton>("tbMainReplaceHtmlSpChars").Checked);
      Assert.True((bool)J.Call("SciEdit_KeyCharEvent", p.Editor, 0xE4));
      J.Do("mnuFormatReplaceHtmlSpChars");
      // With the toggle off, the handler leaves the character to the editor and inserts nothing
      // itself.
      Assert.False((bool)J.Call("SciEdit_KeyCharEvent", p.Editor, 0xE4));
      Assert.Equal("<br /><br>&auml;", J.Text);
      p.CloseDiscarding();
    }
  }
}
