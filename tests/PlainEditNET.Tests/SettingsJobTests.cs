/*
 * Starts the program through the ProgramFixture and works the Extras and Help menus and the
 * shortcuts and settings dialogs, reaching their private controls and handlers by reflection.
 * Handlers are called directly with a null sender. Clicks that may open a modal window go through
 * BeginInvoke or p.Click and are followed by Dialog or Answer to take the new window. Results are
 * checked in memory and again after a restart that reads Hotkeys.dat or Settings.xml, and the
 * integration test checks the registry and a shortcut file in the working folder.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// Extras, settings and help: execute selection, external applications, open with the default program / folder,
  /// shortcuts dialog (Hotkeys.dat), settings dialog pages (Settings.xml), integration, about, help, website, e-mail, donate.
  /// </summary>
  public class SettingsJobTests : IClassFixture<ProgramFixture>
  {
    /// <summary>
    /// Private and public instance members, which the dialogs' fields and handlers need.
    /// </summary>
    const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly ProgramFixture p;

    public SettingsJobTests(ProgramFixture fixture) { p = fixture; }

    /// <summary>
    /// GetField returns null for an unknown name, so a wrong name fails here with a
    /// NullReferenceException.
    /// </summary>
    static T C<T>(object form, string name) { return (T)form.GetType().GetField(name, Any).GetValue(form); }
    /// <summary>
    /// Runs an event handler with a null sender and EventArgs.Empty.
    /// </summary>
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

    /// <summary>Clicks a button of a dialog without waiting, since it may open a modal window.</summary>
    void Press(Form dlg, string button) { p.Main.BeginInvoke((Action)(() => C<Component>(dlg, button).GetType().GetMethod("PerformClick").Invoke(C<Component>(dlg, button), null))); }

    /// <summary>Shows a page of the settings dialog by its tree node.</summary>
    void Page(Form dlg, string node) { Ui(() => { TreeView tree = C<TreeView>(dlg, "tvOpt"); tree.SelectedNode = tree.Nodes.Find(node, true)[0]; }); }

    /// <summary>
    /// Writes the text to the fixture's temp folder and returns the full path.
    /// </summary>
    string NewFile(string name, string text)
    {
      File.WriteAllText(p.Temp + name, text);
      return p.Temp + name;
    }

    [Fact]
    public void ExecuteSelectionApplicationsDefaultProgramAndFolder()
    {
      // The script writes its own path to a file named after itself plus .out, which shows that it
      // ran.
      string script = NewFile("run.sh", "#!/bin/sh\necho \"$0\" > \"$0.out\"\n");
      System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
      // links.txt holds the script's path and is the active tab, so select all takes that path.
      p.Start(true, script, NewFile("links.txt", script));
      p.Ready();
      // The selection, a program's path, is started
      Ui(() => p.Editor.SelectAll());
      p.Click("mnuExtrasExecuteSelection");
      ProgramFixture.WaitFor(() => File.Exists(script + ".out"));
      // Deleted so that the next wait sees a new run.
      File.Delete(script + ".out");
      // The document itself is handed to the system
      Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 0);
      p.Click("mnuExtrasStartWithDefault");
      ProgramFixture.WaitFor(() => File.Exists(script + ".out"));
      // The application item with its placeholders
      Settings.General.Applications.Clear();
      // With the script at <temp>/run.sh, %1D is the folder without its final slash, %1P the
      // folder with it, %1N run.sh, %1E sh, %1T run and %1 the full path, as the assert below
      // spells out.
      Settings.General.Applications.Add(new Settings.CApplication { Name = "Shell", FileName = "/bin/sh", Params = "-c \"echo '%1D|%1P|%1N|%1E|%1T|%1' > %1D/placeholders\"" });
      // Rebuilding the menu and running the drop-down handler enable the applications submenu.
      Ui(() => typeof(formMain).GetMethod("UpdateApplicationsMenu", Any).Invoke(p.Main, null));
      Ui(() => typeof(formMain).GetMethod("mnuExtras_DropDownOpening", Any).Invoke(p.Main, new object[] { null, EventArgs.Empty }));
      Assert.True(p.Ui(() => ((ToolStripItem)p.Field("mnuExtrasApplications")).Enabled));
      Ui(() => ((ToolStripMenuItem)p.Field("mnuExtrasApplications")).DropDownItems[0].PerformClick());
      // Also waits for the final newline, so the file is not read while echo is still writing it.
      ProgramFixture.WaitFor(() => File.Exists(p.Temp + "placeholders") && File.ReadAllText(p.Temp + "placeholders").EndsWith("\n"));
      string dir = p.Temp.TrimEnd('/');
      Assert.Equal(dir + "|" + dir + "/|run.sh|sh|run|" + script + "\n", File.ReadAllText(p.Temp + "placeholders"));
      // Execute selection on a mail address, and the folder: handed to the system, which has no mail program or file manager here
      p.Click("mnuExtrasOpenContainingFolder");
      Answer();
      Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 1);
      Ui(() => { p.Editor.Text = "<Info@Example.ORG>"; p.Editor.SelectAll(); });
      p.Click("mnuExtrasExecuteSelection");
      Answer();
      // The address check accepts mixed case.
      Assert.True(Fnc.IsMailAddress("Info@Example.ORG"));
      p.CloseDiscarding();
    }

    /// <summary>Selects the command with this id in the shortcuts dialog: its menu in the tree, then its row.</summary>
    static void Pick(Form dlg, string id)
    {
      // The list and the tree share NamePath: tab-separated menu captions ending with the
      // command's own name.
      var keys = C<System.Collections.Generic.List<HotKeys.HotKeyItem>>(dlg, "pubHKList");
      // An unknown id gives -1, and indexing keys with it then throws.
      int n = keys.FindIndex(h => h.Id == id);
      TreeView tree = C<TreeView>(dlg, "tvSC");
      Func<TreeNodeCollection, System.Collections.Generic.IEnumerable<TreeNode>> all = null;
      // all yields every node depth-first, each parent before its children.
      all = c => c.Cast<TreeNode>().SelectMany(t => new[] { t }.Concat(all(t.Nodes)));
      // With tab as the separator, a node's FullPath has the same form as NamePath without its
      // last part.
      tree.PathSeparator = "\t";
      tree.SelectedNode = all(tree.Nodes).First(t => keys[n].NamePath == t.FullPath + "\t" + keys[n].NamePath.Split('\t').Last());
      // Each row's Tag is its index in pubHKList.
      C<ListView>(dlg, "lvSC").Items.Cast<ListViewItem>().First(i => (int)i.Tag == n).Selected = true;
    }

    Keys Shortcut(string item) { return p.Ui(() => ((ToolStripMenuItem)p.Field(item)).ShortcutKeys); }

    [Fact]
    public void ShortcutsAssignRemoveDefaultWrittenToHotkeysDatAndApplied()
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
      // OK applies at once: the menu items change before any restart.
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
      // Default brings back Ctrl+N for New.
      Assert.Equal(Keys.Control | Keys.N, Shortcut("mnuFileNewNew"));
      p.Close();
    }

    [Fact]
    public void SettingsPagesOkWriteSettingsXmlReadBackOnNextStart()
    {
      p.Start(true, NewFile("a.log", "x"));
      p.Ready();
      // Added so that clearing the recent list has something to remove.
      Settings.General.RecentOpenedDocs.Add(p.Temp + "a.log");
      p.Click("mnuExtrasSettings");
      Form dlg = p.Dialog("formSettings");
      Ui(() =>
      {
        TreeView tree = C<TreeView>(dlg, "tvOpt");
        // Each entry is node:panel, and selecting the node must make its panel visible.
        foreach (var page in new[] { "tnSettings:pnlGeneral", "tnGeneral3:pnlGeneral3", "tnGeneral1:pnlGeneral1", "tnGeneral2:pnlGeneral2",
          "tnIntegrate:pnlIntegrate", "tnEditor:pnlEditor", "tnEditView:pnlEditView", "tnTemplates:pnlTemplates", "tnFilter:pnlFilter", "tnApps:pnlApps" })
        {
          tree.SelectedNode = tree.Nodes.Find(page.Split(':')[0], true)[0];
          Assert.True(C<Panel>(dlg, page.Split(':')[1]).Visible, page);
        }
        C<CheckBox>(dlg, "chkShowFullPathInTitle").Checked = true;
        // Close action 1 enables the option to minimise to the tray.
        C<ComboBox>(dlg, "cmbCloseAction").SelectedIndex = 1;
        Assert.True(C<CheckBox>(dlg, "chkCloseActionMinToSysTray").Enabled);
        C<CheckBox>(dlg, "chkAutoReadOnly").Checked = false;
        C<TextBox>(dlg, "txtBackupExt").Text = "old";
        C<NumericUpDown>(dlg, "nudTabWidth").Value = 3;
        C<NumericUpDown>(dlg, "nudEdgeColumn").Value = 72;
        Call(dlg, "btnFixedFontDefault_Click");
        // file filter page: a new filter with the INI highlighter; its mask is matched against the file name only
        Call(dlg, "tbFilterNew_Click");
        C<TextBox>(dlg, "txtFilterName").Text = "Logs";
        // Setting Text moves no focus, so each Leave handler is called by hand.
        Call(dlg, "txtFilterName_Leave");
        // ? stands for exactly one character, so a.log matches.
        C<TextBox>(dlg, "txtFilterFilter").Text = "?.log";
        Call(dlg, "txtFilterFilter_Leave");
        C<ComboBox>(dlg, "cmbFilterSyntax").SelectedItem = "INI";
        // programs page: a new program on shortcut slot 3
        Call(dlg, "pmnuAppsNew_Click");
        C<TextBox>(dlg, "txtAppName").Text = "Shell";
        Call(dlg, "txtAppName_Leave");
        C<TextBox>(dlg, "txtAppFilename").Text = "/bin/sh";
        Call(dlg, "txtAppFilename_Leave");
        C<ComboBox>(dlg, "cmbAppShortcut").SelectedIndex = 3;
        Call(dlg, "cmbAppShortcut_Leave");
      });
      // recent list clear
      Page(dlg, "tnSettings");
      // Press, not Ui, because clearing asks first in a modal box.
      Press(dlg, "btnRecentDocsClear");
      Answer();
      Assert.Empty(Settings.General.RecentOpenedDocs);
      // text templates: a name the dialog refuses, then one with capitals that it takes in lower case
      Press(dlg, "tbTemplateNew");
      Form input = p.Dialog("formInputDlg");
      Ui(() => C<TextBox>(input, "txtInput").Text = "1 x");
      Press(input, "btnOk");
      Answer();
      // The refused name keeps the input dialog open.
      Assert.True(p.Ui(() => input.Visible));
      Ui(() => C<TextBox>(input, "txtInput").Text = "Gruss");
      Press(input, "btnOk");
      // The accepted name is stored in lower case.
      ProgramFixture.WaitFor(() => p.Ui(() => C<ComboBox>(dlg, "cmbTemplateName").Text) == "gruss");
      Ui(() =>
      {
        C<TextBox>(dlg, "txtTemplateMenuText").Text = "Gruß";
        Call(dlg, "txtTemplateMenuText_Leave");
        C<TextBox>(dlg, "txtTemplateBefore").Text = "Viele Grüße";
        Call(dlg, "txtTemplateBefore_Leave");
        C<Button>(dlg, "btnOk").PerformClick();
      });
      ProgramFixture.WaitFor(() => p.Ui(() => dlg.IsDisposed));
      // The font default button set this font.
      Assert.Equal("Courier New", Settings.Editor.StyleFixed.FontName);
      p.Close();
      // Settings.xml is read only after Close.
      Assert.Contains("Logs", File.ReadAllText(p.Temp + "data/Settings.xml"));
      // read back on the next start: the filter picks the highlighter, the program is in the menu
      p.Start(true, p.Temp + "a.log");
      p.Ready();
      Assert.True(Settings.General.ShowFullPathInTitle);
      Assert.Equal(1, Settings.General.CloseAction);
      Assert.False(Settings.General.AutoReadOnly);
      Assert.Equal("old", Settings.Backup.FileExt);
      Assert.Equal(3, Settings.Editor.TabWidth);
      Assert.Equal(72, Settings.Editor.EdgeColumn);
      Assert.Equal(9, p.Ui(() => p.Editor.Lexer));
      Assert.Equal(3, Settings.General.Applications.Single(a => a.Name == "Shell").ShortCutNumber);
      Assert.Equal("Shell", p.Ui(() => ((ToolStripMenuItem)p.Field("mnuExtrasApplications")).DropDownItems[0].Text));
      Assert.Equal("Gruß", p.Ui(() => ((ToolStripMenuItem)p.Field("mnuInsertTextTemplate")).DropDownItems[0].Text));
      // Cancel keeps the font and every other value
      Settings.Editor.StyleFixed.FontSize = 14;
      p.Click("mnuExtrasSettings");
      dlg = p.Dialog("formSettings");
      Ui(() =>
      {
        Assert.True(C<CheckBox>(dlg, "chkShowFullPathInTitle").Checked);
        Assert.Equal("Logs", C<ListView>(dlg, "lvFilter").Items.Cast<ListViewItem>().Last().Text);
        Call(dlg, "btnFixedFontDefault_Click");
        C<CheckBox>(dlg, "chkShowFullPathInTitle").Checked = false;
        C<Button>(dlg, "btnCancel").PerformClick();
      });
      ProgramFixture.WaitFor(() => p.Ui(() => dlg.IsDisposed));
      Assert.Equal(14, Settings.Editor.StyleFixed.FontSize);
      Assert.True(Settings.General.ShowFullPathInTitle);
      p.Close();
    }

    [Fact]
    public void IntegrationThroughTheRegistryAndShortcuts()
    {
      string cwd = Environment.CurrentDirectory;
      p.Start(true);
      p.Ready();
      p.Click("mnuExtrasSettings");
      Form dlg = p.Dialog("formSettings");
      // Keys written for the per-user open command and for each associated extension.
      string app = @"HKEY_CURRENT_USER\Software\Classes\Applications\PlainEditNET.exe\shell\open\command";
      string ext = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\";
      try
      {
        // No Send To and Programs folders under Mono: both shortcuts are one file in the working folder.
        Environment.CurrentDirectory = p.Temp;
        Page(dlg, "tnIntegrate");
        Ui(() =>
        {
          Call(dlg, "btnAssocSelAll_Click");
          C<CheckBox>(dlg, "chkIntegrateContextUser").Checked = true;
          C<CheckBox>(dlg, "chkIntegrateSendTo").Checked = true;
          C<CheckBox>(dlg, "chkIntegratePrograms").Checked = true;
        });
        Press(dlg, "btnAssociateNow");
        Answer();
        // The first extension in the list, which has just been associated.
        string first = p.Ui(() => C<CheckedListBox>(dlg, "lstAssociate").Items[0].ToString());
        Assert.Contains("PlainEditNET.exe", (string)Registry.GetValue(app, "", ""));
        Assert.Equal("PlainEditNET.exe", Registry.GetValue(ext + first, "Application", ""));
        Assert.Contains("PlainEditNET.exe", (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Classes\*\shell\PlainEdit.NET\Command", "", ""));
        Assert.Contains("TargetPath=" + Settings.Config.AppExeFile, File.ReadAllText(p.Temp + "PlainEdit.NET.lnk"));
        // and all of it removed again
        Ui(() =>
        {
          Call(dlg, "btnAssocSelNone_Click");
          C<CheckBox>(dlg, "chkIntegrateContextUser").Checked = false;
          C<CheckBox>(dlg, "chkIntegrateSendTo").Checked = false;
          C<CheckBox>(dlg, "chkIntegratePrograms").Checked = false;
        });
        Press(dlg, "btnAssociateNow");
        Answer();
        // GetValue returns null once the key is gone.
        Assert.Null(Registry.GetValue(app, "", null));
        Assert.Equal("", Registry.GetValue(ext + first, "Application", ""));
        Assert.False(File.Exists(p.Temp + "PlainEdit.NET.lnk"));
      }
      finally { Environment.CurrentDirectory = cwd; }
      Ui(() => C<Button>(dlg, "btnCancel").PerformClick());
      p.Close();
    }

    [Fact]
    public void HelpWebsiteMailDonateAndAbout()
    {
      p.Start(true);
      p.Ready();
      // these hand a file or an address to the system, which has no help viewer, browser or mail program here
      p.Click("mnuHelpHelp");
      // Each assert compares the title of the message box the menu item shows.
      Assert.Equal("Hilfe", Answer());
      p.Click("mnuHelpWebsite");
      Assert.Equal("Standard-Webbrowser nicht gefunden", Answer());
      p.Click("mnuHelpEMail");
      Assert.Equal("Standard-Mailclient nicht gefunden", Answer());
      p.Click("mnuHelpDonate");
      Assert.Equal("Standard-Webbrowser nicht gefunden", Answer());
      p.Click("mnuHelpAbout");
      Form about = p.Dialog("formAbout");
      Assert.EndsWith("Version 1.0.0", p.Ui(() => about.Controls.OfType<Label>().Single().Text));
      Ui(() => about.Close());
      ProgramFixture.WaitFor(() => p.Ui(() => about.IsDisposed));
      p.Close();
    }
  }
}
