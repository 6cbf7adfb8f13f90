using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// File and window jobs (JOBS.md A4-A10, B1, B2, B4-B6, B8-B18) run through the program's own menus and handlers.
  /// </summary>
  public class FileJobTests : IClassFixture<ProgramFixture>
  {
    readonly ProgramFixture p;

    public FileJobTests(ProgramFixture fixture) { p = fixture; }

    string Write(string name, string text, Encoding enc)
    {
      File.WriteAllBytes(p.Temp + name, enc.GetPreamble().Concat(enc.GetBytes(text)).ToArray());
      return p.Temp + name;
    }

    TabControl Tabs { get { return (TabControl)p.Field("tabEdit"); } }
    int TabCount { get { return p.Ui(() => Tabs.TabCount); } }

    /// <summary>Runs a form handler (menu opening and the like) on the UI thread and waits for it.</summary>
    void Run(string handler)
    {
      p.Ui(() => typeof(formMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Main, new object[] { null, EventArgs.Empty }));
    }

    /// <summary>Answers the message box the program shows.</summary>
    void Answer(DialogResult r)
    {
      Form box = p.Dialog("MessageBoxForm");
      p.Ui(() => box.DialogResult = r);
    }

    /// <summary>Exits with several documents open, confirming the warning.</summary>
    void Quit()
    {
      p.Click("mnuFileExit");
      Answer(DialogResult.Yes);
      ProgramFixture.WaitFor(() => p.Main.IsDisposed);
    }

    /// <summary>Types a name into the open or save dialog the program shows and confirms it.</summary>
    void Pick(string dialog, string file)
    {
      p.Dialog("DialogForm");
      p.Ui(() =>
      {
        Func<string, object> f = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.Field(dialog));
        ((ComboBox)f("fileNameComboBox")).Text = file;
        ((Button)f("openSaveButton")).PerformClick();
        return 0;
      });
    }

    [Fact]
    public void B1_B18_NewDocumentAndFileMenuState()
    {
      p.Start(true, Write("a.txt", "alpha", new UTF8Encoding(false)));
      p.Ready();
      p.Click("mnuFileNewNew");
      ProgramFixture.WaitFor(() => TabCount == 2);
      Assert.Equal("", p.Editor.Text);
      Assert.Null(p.Ui(() => p.Editor.DocInfo.FileName));
      Run("mnuFile_DropDownOpening");
      Assert.False(p.Ui(() => ((ToolStripItem)p.Field("mnuFileReload")).Enabled || ((ToolStripItem)p.Field("mnuFileProperties")).Enabled || ((ToolStripItem)p.Field("mnuFileSave")).Enabled));
      p.Ui(() => Tabs.SelectedIndex = 0);
      p.Ui(() => p.Editor.SelText = "x");
      Run("mnuFile_DropDownOpening");
      Assert.True(p.Ui(() => ((ToolStripItem)p.Field("mnuFileReload")).Enabled && ((ToolStripItem)p.Field("mnuFileSave")).Enabled && ((ToolStripItem)p.Field("mnuFileSaveAll")).Enabled));
      p.Click("mnuFileCloseAll");
      Answer(DialogResult.No);
      ProgramFixture.WaitFor(() => TabCount == 0);
      p.Close();
    }

    [Fact]
    public void B2_NewFromDocumentTemplateAppliesItsMarkers()
    {
      string tpl = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "/Templates/Document/";
      Directory.CreateDirectory(tpl);
      File.WriteAllText(tpl + "Letter.txt", "%UNIX%%UNILE%Dear %CURSOR%,%b%100$%$ yours");
      try
      {
        p.Start(true);
        p.Ready();
        p.Ui(() => { ((ToolStripMenuItem)p.Field("mnuFileNew")).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Letter").PerformClick(); return 0; });
        ProgramFixture.WaitFor(() => TabCount == 2);
        SciEdit e = p.Editor;
        Assert.Equal("Dear ,\n100% yours", p.Ui(() => e.Text));
        Assert.Equal(5, p.Ui(() => e.CurrentPos));
        Assert.Equal(SciEdit.FileEncoding.UnicodeLE, p.Ui(() => e.DocInfo.FileEncodingSave));
        Assert.Equal(SciEdit.SciLineEnding.Unix, p.Ui(() => e.DocInfo.LineEndingSave));
        Assert.False(p.Ui(() => e.DocInfo.IsChanged));
        Quit();
      }
      finally { File.Delete(tpl + "Letter.txt"); }
    }

    [Fact]
    public void B6_ReloadDiscardsChangesAndReadsTheFileAgain()
    {
      string file = Write("r.txt", "one", new UTF8Encoding(false));
      p.Start(true, file);
      p.Ready();
      p.Ui(() => p.Editor.SelText = "changed ");
      File.WriteAllText(file, "two\r\nlines");
      p.Click("mnuFileReload");
      Answer(DialogResult.Yes);
      ProgramFixture.WaitFor(() => p.Ui(() => p.Editor.Text) == "two\r\nlines");
      Assert.False(p.Ui(() => p.Editor.DocInfo.IsChanged));
      File.Delete(file);
      p.Click("mnuFileReload");
      Answer(DialogResult.OK);
      Assert.Equal("two\r\nlines", p.Ui(() => p.Editor.Text));
      p.Close();
    }

    [Fact]
    public void B8_B9_SavesInTheChosenEncodingAndLineEnding()
    {
      string file = Write("enc.txt", "Öl\r\nEnde", new UTF8Encoding(true));
      p.Start(true, file);
      p.Ready();
      Assert.Equal(SciEdit.FileEncoding.UTF8, p.Ui(() => p.Editor.DocInfo.FileEncodingOrig));
      Action<string, string, byte[]> save = (enc, eol, bytes) =>
      {
        p.Click(enc);
        p.Click(eol);
        p.Click("mnuFileSave");
        ProgramFixture.WaitFor(() => File.ReadAllBytes(file).SequenceEqual(bytes));
      };
      save("mnuFileFormatUnicodeBE", "mnuFileLineEndingUnix", new byte[] { 0xFE, 0xFF }.Concat(Encoding.BigEndianUnicode.GetBytes("Öl\nEnde")).ToArray());
      p.Ui(() => Settings.General.SaveNoBomUnicode = Settings.General.SaveNoBomUTF8 = true);
      save("mnuFileFormatUnicodeLE", "mnuFileLineEndingMac", Encoding.Unicode.GetBytes("Öl\rEnde"));
      save("mnuFileFormatDefault", "mnuFileLineEndingOrig", Encoding.Default.GetBytes("Öl\r\nEnde"));
      // Back in its original encoding the file keeps its original byte order mark.
      p.Ui(() => p.Editor.SelText = "Neu ");
      save("mnuFileFormatOriginal", "mnuFileLineEndingWin", new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes("Neu Öl\r\nEnde")).ToArray());
      Run("mnuFileFormat_DropDownOpening");
      Assert.True(p.Ui(() => ((ToolStripMenuItem)p.Field("mnuFileFormatUtf8")).Checked));
      p.Close();
    }

    [Fact]
    public void B10_ClosesAllButCurrentAndAllWithTheCloseDialog()
    {
      p.Start(true, Write("1.txt", "1", Encoding.ASCII), Write("2.txt", "2", Encoding.ASCII), Write("3.txt", "3", Encoding.ASCII));
      p.Ready();
      ProgramFixture.WaitFor(() => TabCount == 3);
      p.Ui(() => Tabs.SelectedIndex = 1);
      p.Click("mnuFileCloseAllButCurrent");
      ProgramFixture.WaitFor(() => TabCount == 1);
      Assert.Equal("2.txt", p.Ui(() => Tabs.TabPages[0].Text));
      p.Click("mnuFileNewNew");
      ProgramFixture.WaitFor(() => TabCount == 2);
      p.Ui(() => p.Editor.SelText = "new text");
      p.Ui(() => Tabs.SelectedIndex = 0);
      p.Ui(() => p.Editor.SelText = "changed ");
      p.Click("mnuFileCloseAll");
      Form dlg = p.Dialog("formCloseDlg");
      p.Ui(() => { dlg.DialogResult = DialogResult.Cancel; return 0; });
      Assert.Equal(2, TabCount);
      p.Click("mnuFileCloseAll");
      dlg = p.Dialog("formCloseDlg");
      p.Ui(() =>
      {
        CheckedListBox docs = dlg.Controls.OfType<CheckedListBox>().First();
        Assert.Equal(p.Temp + "2.txt", docs.Items[0]);
        docs.SetItemChecked(1, false);
        ((Button)dlg.AcceptButton).PerformClick();
        return 0;
      });
      ProgramFixture.WaitFor(() => TabCount == 0);
      Assert.Equal("changed 2", File.ReadAllText(p.Temp + "2.txt"));
      p.Close();
    }
  }
}
