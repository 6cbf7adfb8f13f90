using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// H Extras, settings and help: execute selection, external applications, open with the default program / folder,
  /// shortcuts dialog (Hotkeys.dat), settings dialog pages (Settings.xml), integration, about, help, website, e-mail, donate.
  /// </summary>
  public class SettingsJobTests : IClassFixture<ProgramFixture>
  {
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly ProgramFixture p;

    public SettingsJobTests(ProgramFixture fixture) { p = fixture; }

    static T C<T>(object form, string name) { return (T)form.GetType().GetField(name, Any).GetValue(form); }
    static void Call(object form, string name) { form.GetType().GetMethod(name, Any).Invoke(form, new object[] { null, EventArgs.Empty }); }
    void Ui(Action a) { p.Ui(() => { a(); return 0; }); }

    /// <summary>Waits for a message box, returns its title and closes it with the given result.</summary>
    string Answer(DialogResult result = DialogResult.OK)
    {
      Form box = p.Dialog("MessageBoxForm");
      string text = p.Ui(() => box.Text);
      Ui(() => box.DialogResult = result);
      ProgramFixture.WaitFor(() => p.Ui(() => !box.Visible));
      return text;
    }

    string NewFile(string name, string text)
    {
      File.WriteAllText(p.Temp + name, text);
      return p.Temp + name;
    }

    [Fact]
    public void H1_H4_ExecuteSelectionApplicationsDefaultProgramAndFolder()
    {
      string script = NewFile("run.sh", "#!/bin/sh\necho \"$0\" > \"$0.out\"\n");
      System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
      p.Start(true, script, NewFile("links.txt", script));
      p.Ready();
      // H1: the selection, a program's path, is started
      Ui(() => p.Editor.SelectAll());
      p.Click("mnuExtrasExecuteSelection");
      ProgramFixture.WaitFor(() => File.Exists(script + ".out"));
      File.Delete(script + ".out");
      // H3: the document itself is handed to the system
      Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 0);
      p.Click("mnuExtrasStartWithDefault");
      ProgramFixture.WaitFor(() => File.Exists(script + ".out"));
      // H2: the application item with its placeholders
      Settings.General.Applications.Add(new Settings.CApplication { Name = "Shell", FileName = "/bin/sh", Params = "-c \"echo '%1D|%1P|%1N|%1E|%1T|%1' > %1D/placeholders\"" });
      Ui(() => typeof(formMain).GetMethod("UpdateApplicationsMenu", Any).Invoke(p.Main, null));
      Ui(() => typeof(formMain).GetMethod("mnuExtras_DropDownOpening", Any).Invoke(p.Main, new object[] { null, EventArgs.Empty }));
      Assert.True(p.Ui(() => ((ToolStripItem)p.Field("mnuExtrasApplications")).Enabled));
      Ui(() => ((ToolStripMenuItem)p.Field("mnuExtrasApplications")).DropDownItems[0].PerformClick());
      ProgramFixture.WaitFor(() => File.Exists(p.Temp + "placeholders"));
      string dir = p.Temp.TrimEnd('/');
      Assert.Equal(dir + "|" + dir + "\\|run.sh|sh|run|" + script + "\n", File.ReadAllText(p.Temp + "placeholders"));
      // H1 on a mail address and H4 on the folder: handed to the system, which has no mail program or file manager here
      p.Click("mnuExtrasOpenContainingFolder");
      Answer();
      Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 1);
      Ui(() => { p.Editor.Text = "<Info@Example.ORG>"; p.Editor.SelectAll(); });
      p.Click("mnuExtrasExecuteSelection");
      Answer();
      Ui(() => { p.Editor.SetSavePoint(); p.Editor.DocInfo.IsChanged = false; });
      Settings.General.WarnCloseMultiDoc = false;
      p.Close();
    }

    /// <summary>Selects the command with this id in the shortcuts dialog: its menu in the tree, then its row.</summary>
    static void Pick(Form dlg, string id)
    {
      var keys = C<System.Collections.Generic.List<HotKeys.HotKeyItem>>(dlg, "pubHKList");
      int n = keys.FindIndex(h => h.Id == id);
      TreeView tree = C<TreeView>(dlg, "tvSC");
      Func<TreeNodeCollection, System.Collections.Generic.IEnumerable<TreeNode>> all = null;
      all = c => c.Cast<TreeNode>().SelectMany(t => new[] { t }.Concat(all(t.Nodes)));
      tree.PathSeparator = "\t";
      tree.SelectedNode = all(tree.Nodes).First(t => keys[n].NamePath == t.FullPath + "\t" + keys[n].NamePath.Split('\t').Last());
      C<ListView>(dlg, "lvSC").Items.Cast<ListViewItem>().First(i => (int)i.Tag == n).Selected = true;
    }

    Keys Shortcut(string item) { return p.Ui(() => ((ToolStripMenuItem)p.Field(item)).ShortcutKeys); }

    [Fact]
    public void H5_ShortcutsAssignRemoveDefaultWrittenToHotkeysDatAndApplied()
    {
      Keys key = Keys.Control | Keys.Alt | Keys.T;
      p.Start(true);
      p.Ready();
      p.Click("mnuExtrasShortcuts");
      Form dlg = p.Dialog("formShortcuts");
      Ui(() =>
      {
        TextBox text = C<TextBox>(dlg, "txtShortcut");
        Pick(dlg, "formMain.mnuViewTopMost");
        // an invalid shortcut (a modifier alone) is not taken
        text.Tag = null;
        text.Text = "Ctrl+";
        Call(dlg, "btnAdd_Click");
        Assert.Equal("", C<TextBox>(dlg, "txtCurrentSC").Text);
        text.Tag = key;
        Call(dlg, "btnAdd_Click");
        Pick(dlg, "formMain.mnuFileNewNew");
        Call(dlg, "btnRemove_Click");
        C<Button>(dlg, "btnOk").PerformClick();
      });
      ProgramFixture.WaitFor(() => p.Ui(() => dlg.IsDisposed));
      Assert.Equal(key, Shortcut("mnuViewTopMost"));
      Assert.Equal(Keys.None, Shortcut("mnuFileNewNew"));
      p.Close();
      // Hotkeys.dat is read on the next start; Default brings the removed key back, Cancel keeps the list
      p.Start(true);
      p.Ready();
      Assert.Equal(key, Shortcut("mnuViewTopMost"));
      Assert.Equal(Keys.None, Shortcut("mnuFileNewNew"));
      p.Click("mnuExtrasShortcuts");
      dlg = p.Dialog("formShortcuts");
      Ui(() => { Pick(dlg, "formMain.mnuViewTopMost"); Call(dlg, "btnRemove_Click"); C<Button>(dlg, "btnCancel").PerformClick(); });
      Assert.Equal(key, Shortcut("mnuViewTopMost"));
      p.Click("mnuExtrasShortcuts");
      dlg = p.Dialog("formShortcuts");
      Ui(() => { Pick(dlg, "formMain.mnuFileNewNew"); Call(dlg, "btnDefault_Click"); C<Button>(dlg, "btnOk").PerformClick(); });
      ProgramFixture.WaitFor(() => p.Ui(() => dlg.IsDisposed));
      Assert.Equal(Keys.Control | Keys.N, Shortcut("mnuFileNewNew"));
      p.Close();
    }
  }
}
