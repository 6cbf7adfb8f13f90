using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// Starts the real program as Program.Main does (Application.Run(new formMain()) on an STA thread) in its own folder
  /// (out/), with PlainEditNET.cfg naming a temporary user-data folder, and drives it on its UI thread. A cfg that was
  /// there before is put back at the end.
  /// </summary>
  public class ProgramFixture : IDisposable
  {
    public readonly string Temp = Path.Combine(Path.GetTempPath(), "penet-" + Guid.NewGuid().ToString("N")) + "/";
    readonly string cfg = Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "/PlainEditNET.cfg";
    readonly byte[] savedCfg;
    public formMain Main;
    volatile bool shown;
    Thread ui;
    Control uiControl;
    ApplicationContext context;

    public ProgramFixture()
    {
      Directory.CreateDirectory(Temp);
      // Mono's file dialogs open in the desktop folder when their last folder (an ended test's) is gone, and won't save
      // while it is missing.
      Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
      if (File.Exists(cfg)) savedCfg = File.ReadAllBytes(cfg);
    }

    public void Dispose()
    {
      Exit();
      if (savedCfg != null) File.WriteAllBytes(cfg, savedCfg); else File.Delete(cfg);
      Directory.Delete(Temp, true);
    }

    /// <summary>Starts the program with these files; without a cfg it shows the first-run dialog first.</summary>
    public void Start(bool withCfg, params string[] files)
    {
      Directory.CreateDirectory(Temp + "data");
      if (withCfg)
        File.WriteAllText(cfg, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><Locations><UserDataPath>" + Temp +
          "data/</UserDataPath></Locations><Defaults><Language></Language></Defaults></Configuration>");
      else File.Delete(cfg);
      Exit();
      Type hlpMain = typeof(formMain).Assembly.GetType("PlainEditNET.HlpMain");
      hlpMain.GetField("CmdLineArgs").SetValue(null, files);
      // As in a new process: the plug-ins load (and ask for the active document) before the new tab control is set.
      hlpMain.GetField("pubTabEdit").SetValue(null, null);
      shown = false;
      ui = new Thread(() => { uiControl = new Control(); uiControl.CreateControl(); Main = new formMain(); Main.Shown += delegate { shown = true; }; Application.Run(context = new ApplicationContext(Main)); uiControl.Dispose(); });
      ui.SetApartmentState(ApartmentState.STA);
      ui.Start();
      WaitFor(() => Main != null && Main.IsHandleCreated);
    }

    public static void WaitFor(Func<bool> done)
    {
      for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
      Assert.True(done(), string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + f.Visible)));
    }

    public T Ui<T>(Func<T> f) { return (T)Main.Invoke(f); }
    /// <summary>Waits until the main window is shown with its documents.</summary>
    public void Ready() { WaitFor(() => shown); }

    /// <summary>Ends a program that a failed test left running.</summary>
    void Exit()
    {
      if (Main != null && !Main.IsDisposed) Main.Invoke((Action)Application.ExitThread);
      // The next program starts only after this one's UI thread has ended (Mono's text boxes share a cache).
      // A modal loop that ends as the program closes can take Mono's quit message, and Mono posts it to the main
      // window, which may be gone by then: post it again, through a new window of the thread, until the thread ends.
      if (ui != null) while (!ui.Join(2000)) uiControl.BeginInvoke((Action)QuitAgain);
      // The ended program's fonts are freed now, not by the finalizer while the next one draws (libgdiplus isn't
      // thread-safe there).
      GC.Collect();
      GC.WaitForPendingFinalizers();
      Main = null;
    }
    void QuitAgain()
    {
      context.MainForm = new Form();
      IntPtr created = context.MainForm.Handle;
      Application.ExitThread();
    }
    public object Field(string name) { return typeof(formMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main); }
    /// <summary>Clicks a menu item without waiting, since it may open a modal dialog.</summary>
    public void Click(string item) { Main.BeginInvoke((Action)(() => ((ToolStripItem)Field(item)).PerformClick())); }
    public SciEdit Editor { get { return Ui(() => ((TabControl)Field("tabEdit")).SelectedTab.Controls.OfType<SciEdit>().First()); } }
    public string Status(string label) { return Ui(() => ((ToolStripItem)Field(label)).Text); }

    /// <summary>Waits for an open window of this type (name) other than the main window.</summary>
    public Form Dialog(string typeName)
    {
      Form f = null;
      WaitFor(() => (f = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().FullName.Contains(typeName) && o.Visible))) != null);
      return f;
    }

    /// <summary>Waits for the first-run dialog after its Load, which fills the language list first, then sets the folder choice.</summary>
    public Form FirstRunDialog()
    {
      Form f = Dialog("formConfig");
      ComboBox languages = (ComboBox)f.GetType().GetField("cmbLanguage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
      // The dialog's own window: the main window is still loading.
      WaitFor(() => (bool)f.Invoke((Func<bool>)(() => languages.Items.Count > 0)));
      return f;
    }

    public void Close()
    {
      Click("mnuFileExit");
      WaitFor(() => Main.IsDisposed);
    }

    /// <summary>Ends the program without the unsaved-changes and close-all questions (other tests ask them).</summary>
    public void CloseDiscarding()
    {
      Ui(() =>
      {
        Settings.General.WarnCloseMultiDoc = false;
        foreach (SciEdit e in ((TabControl)Field("tabEdit")).TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<SciEdit>())) { e.SetSavePoint(); e.DocInfo.IsChanged = false; }
        return 0;
      });
      Close();
    }
  }

  /// <summary>
  /// Start-up, first-run dialog, open, save / save as, close with the unsaved-changes prompt.
  /// </summary>
  public class ProgramTests : IClassFixture<ProgramFixture>
  {
    const string Notes = "Grüße aus Köln\r\nÄrger über Öl\r\nletzte Zeile";
    readonly ProgramFixture p;

    public ProgramTests(ProgramFixture fixture) { p = fixture; }

    string NotesFile()
    {
      string file = p.Temp + "notes.txt";
      File.WriteAllText(file, Notes, Encoding.Default);
      return file;
    }

    [Fact]
    public void StartsWithAnEmptyDocument()
    {
      p.Start(true);
      p.Ready();
      Assert.Equal(1, p.Ui(() => ((TabControl)p.Field("tabEdit")).TabCount));
      Assert.Equal("", p.Editor.Text);
      p.Close();
    }

    [Fact]
    public void FirstRunAsksForLanguageAndDataFolder()
    {
      p.Start(false);
      Form config = p.FirstRunDialog();
      // The dialog's own window: the main window is still loading, and Mono would run the call on this thread.
      config.Invoke((Func<int>)(() =>
      {
        Func<string, object> f = n => config.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(config);
        ((RadioButton)f("rbUserDataUserDef")).Checked = true;
        ((TextBox)f("txtUserDataUserDef")).Text = p.Temp + "first";   // typed without the closing separator
        ((Button)f("btnOk")).PerformClick();
        return 0;
      }));
      p.Ready();
      Assert.Equal("", p.Editor.Text);
      Assert.True(File.Exists(p.Temp + "first/Plugins.dat"));
      p.Close();
    }

    [Fact]
    public void OpensAFileGivenOnTheCommandLine()
    {
      p.Start(true, NotesFile());
      p.Ready();
      SciEdit e = p.Editor;
      Assert.Equal(Notes, e.Text);
      Assert.Equal("notes.txt", p.Ui(() => ((TabControl)p.Field("tabEdit")).SelectedTab.Text));
      Assert.Equal(3, p.Ui(() => e.LineCount));
      ProgramFixture.WaitFor(() => p.Status("ssStatusSize").Contains(Notes.Length.ToString()));
      Assert.Contains("1", p.Status("ssStatusPos"));
      p.Close();
    }

    [Fact]
    public void SaveAsWritesTheFileByteForByte()
    {
      string file = NotesFile(), copy = p.Temp + "copy.txt";
      p.Start(true, file);
      p.Ready();
      p.Click("mnuFileSaveAs");
      Form dlg = p.Dialog("DialogForm");
      p.Ui(() =>
      {
        Func<string, object> f = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(p.Field("dlgSave"));
        ((ComboBox)f("fileNameComboBox")).Text = copy;
        ((Button)f("openSaveButton")).PerformClick();
        return 0;
      });
      ProgramFixture.WaitFor(() => File.Exists(copy) && p.Ui(() => p.Editor.DocInfo.FileName) == copy);
      Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
      p.Ui(() => p.Editor.SelText = "Neu: ");
      p.Click("mnuFileSave");
      ProgramFixture.WaitFor(() => p.Ui(() => File.ReadAllText(copy, Encoding.Default)) == "Neu: " + Notes);
      p.Close();
    }

    [Fact]
    public void ClosingAChangedDocumentAsksToSave()
    {
      p.Start(true, NotesFile());
      p.Ready();
      p.Ui(() => p.Editor.SelText = "x");
      ProgramFixture.WaitFor(() => p.Ui(() => p.Editor.DocInfo.IsChanged));
      p.Click("mnuFileClose");
      Form ask = p.Dialog("MessageBoxForm");
      p.Ui(() => ask.DialogResult = DialogResult.No);
      ProgramFixture.WaitFor(() => p.Ui(() => ((TabControl)p.Field("tabEdit")).TabPages.Cast<TabPage>().All(t => t.Text != "notes.txt")));
      Assert.Equal(Notes, File.ReadAllText(p.Temp + "notes.txt", Encoding.Default));
      p.Close();
    }
  }
}
