/*
 * Drives the running program's plug-ins as a user would, reaching private controls of the main
 * window and the plug-in dialogs by reflection. Start writes a plug-in list and a document, then
 * launches the program through the shared fixture. Menu, InDialog, PickFile and Answer post their
 * clicks with BeginInvoke, so a modal dialog that opens does not block the test, and the test then
 * waits for that dialog by its type name. Results are read back on the UI thread through Ui. Each
 * test closes its run with CloseDiscarding, after which several tests check the settings XML that
 * a plug-in saved.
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
  /// The plug-in jobs as the user runs them: the program loads the five plug-ins from the list the first-run dialog
  /// writes, the jobs are started from the Plugins menu or the side bar and their results are read from the editor.
  /// </summary>
  public class PluginJobTests : IClassFixture<ProgramFixture>
  {
    /// <summary>
    /// The fixture is shared by every test of the class and holds the Temp folder and the running
    /// program.
    /// </summary>
    readonly ProgramFixture p;
    public PluginJobTests(ProgramFixture fixture) { p = fixture; }

    /// <summary>Starts the program with the first-run plug-in list and one document holding this text.</summary>
    void Start(string text)
    {
      // With a cfg, the fixture names Temp + "data/" as the user-data folder, and Plugins.dat must
      // be written there before the program starts.
      Directory.CreateDirectory(p.Temp + "data");
      // Each line is one CRLF-terminated path with backslashes, e.g.
      // "%PENET_APPDIR%\Plugins\Export\Export.dll". This order is the first list the settings test
      // expects.
      File.WriteAllText(p.Temp + "data/Plugins.dat", string.Concat(new[] { "ColorSidebar", "Export", "HexDump", "WebTools", "TextConverter" }
        .Select(n => "%PENET_APPDIR%\\Plugins\\" + n + "\\" + n + ".dll\r\n")));
      File.WriteAllText(p.Temp + "doc.txt", text, System.Text.Encoding.Default);
      // Passing true writes the cfg, so the first-run dialog is skipped.
      p.Start(true, p.Temp + "doc.txt");
      // Ready waits for the main window's Shown event, so the menus and the document tab exist
      // before they are driven.
      p.Ready();
    }

    /// <summary>Opens the Plugins menu and its sub-menus along the path and clicks the last item without waiting.</summary>
    void Menu(params string[] path)
    {
      // BeginInvoke rather than Invoke: the last click may open a modal dialog, whose loop would
      // keep Invoke from returning.
      p.Main.BeginInvoke((Action)(() =>
      {
        ToolStripMenuItem m = (ToolStripMenuItem)p.Field("mnuPlugins");
        foreach (string s in path)
        {
          // Each level is opened before its items are searched. First throws if no item has the
          // given text, such as "Export..." with its dots.
          m.ShowDropDown();
          m = m.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == s);
        }
        m.PerformClick();
      }));
    }

    /// <summary>
    /// Reads an instance field, public or not, by name from the object's runtime type and casts it
    /// to T.
    /// </summary>
    static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o); }

    /// <summary>Runs this on the UI thread with the open dialog of this type, then presses its button without waiting.</summary>
    void InDialog(string type, string button, Action<Form> set)
    {
      Form d = p.Dialog(type);
      // This runs through Invoke, so the field changes are finished before the button press is
      // posted.
      p.Ui(() => { set(d); return 0; });
      // The press is posted without waiting, because the job it starts may open another modal
      // dialog, such as Export's save dialog.
      p.Main.BeginInvoke((Action)(() => F<Button>(d, button).PerformClick()));
    }

    /// <summary>
    /// Jobs that write a new document name its tab after the source, e.g. "HexDump_doc.txt".
    /// </summary>
    string ActiveTab { get { return p.Ui(() => ((TabControl)p.Field("tabEdit")).SelectedTab.Text); } }

    string Text { get { return p.Ui(() => p.Editor.Text); } }

    /// <summary>
    /// SelStart is set first so that SelLength counts from the new start. In the colour test,
    /// Select(0, 4) on "#abc " selects "#abc".
    /// </summary>
    void Select(int start, int length) { p.Ui(() => { p.Editor.SelStart = start; p.Editor.SelLength = length; return 0; }); }

    /// <summary>Presses a button of the message box that is open now, returning its text.</summary>
    string Answer(DialogResult r)
    {
      Form box = p.Dialog("MessageBoxForm");
      // The text is read before DialogResult is set, because setting it on the modal box closes
      // the box.
      return p.Ui(() => { string t = F<string>(box, "msgbox_text"); box.DialogResult = r; return t; });
    }

    /// <summary>The file or colour dialog behind its open window.</summary>
    static object Owner(Form dlg) { return typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic).GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg); }

    /// <summary>Picks this file in the plug-in's open or save dialog that is open now.</summary>
    void PickFile(string file)
    {
      // File and colour dialogs both show a window of this nested type.
      Form dlg = p.Dialog("DialogForm");
      p.Ui(() =>
      {
        object fd = Owner(dlg);
        // Reads the FileDialog's private name box and OK button, so typing a full path and
        // pressing it picks the file.
        Func<string, object> f = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fd);
        ((ComboBox)f("fileNameComboBox")).Text = file;
        ((Button)f("openSaveButton")).PerformClick();
        // Ui needs a Func, so this value is returned and ignored.
        return 0;
      });
    }

    [Fact]
    public void FirstRunLoadsTheFivePluginsIntoThePluginsMenuAndSendsTheFileByMail()
    {
      File.WriteAllText(p.Temp + "doc.txt", "x");
      // The send job is checked by a mail-*.txt file appearing in the folder this variable names.
      Environment.SetEnvironmentVariable("PLAINEDIT_OUTBOX", p.Temp);
      // Without a cfg and without a Plugins.dat, the first-run dialog opens, and the plug-in list
      // comes from what that dialog writes.
      p.Start(false, p.Temp + "doc.txt");
      Form config = p.FirstRunDialog();
      // Posted to the dialog's UI thread (the main window is still loading).
      config.BeginInvoke((Action)(() =>
      {
        F<RadioButton>(config, "rbUserDataUserDef").Checked = true;
        // The folder is given here with its closing separator. The XML checks at the end expect
        // the plug-ins' settings under this folder.
        F<TextBox>(config, "txtUserDataUserDef").Text = p.Temp + "first/";
        F<Button>(config, "btnOk").PerformClick();
      }));
      p.Ready();
      // There are five loaded plug-ins, and each has State 0.
      Assert.Equal(new[] { 0, 0, 0, 0, 0 }, p.Ui(() => Enumerable.Range(0, HlpMain.Plugins.Count).Select(i => HlpMain.Plugins.GetPlugin(i).State).ToArray()));
      ToolStripMenuItem web = p.Ui(() =>
      {
        ToolStripMenuItem m = (ToolStripMenuItem)p.Field("mnuPlugins");
        // There are four menu entries for five plug-ins: ColorSidebar has none and is reached
        // through the side bar's Color button.
        Assert.Equal(new[] { "Export...", "HexDump...", "WebTools", "TextConverter" }, m.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
        m.ShowDropDown();
        // Index 2 is WebTools, following the order asserted above.
        ToolStripMenuItem w = (ToolStripMenuItem)m.DropDownItems[2];
        w.ShowDropDown();
        return w;
      });
      // WebTools' menu state: sending needs a saved file, a tag needs a selection.
      Assert.True(p.Ui(() => web.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Send file as attachment").Enabled));
      Assert.False(p.Ui(() => web.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Create tag from selection").Enabled));
      Menu("WebTools", "Send file as attachment");
      // WaitFor polls every 100 ms up to 300 times, about 30 seconds, before its final assert.
      ProgramFixture.WaitFor(() => Directory.GetFiles(p.Temp, "mail-*.txt").Length == 1);
      Assert.Contains("Attachment: " + p.Temp + "doc.txt", File.ReadAllText(Directory.GetFiles(p.Temp, "mail-*.txt")[0]));
      // Closing without the save prompts still lets the plug-ins write the XML files checked
      // below.
      p.CloseDiscarding();
      foreach (string n in new[] { "ColorSidebar", "Export", "HexDump", "WebTools", "TextConverter" })
        Assert.True(File.Exists(p.Temp + "first/Plugins/" + n + "/" + n + ".xml"), n);
    }

    [Fact]
    public void SettingsPagePluginsListsInformsOrdersRemovesAndAdds()
    {
      Start("x");
      p.Click("mnuExtrasSettings");
      Form d = p.Dialog("PlainEditNET.formSettings");
      // The plug-ins panel is made visible directly instead of picking its page in the dialog.
      ListView lv = p.Ui(() => { F<Panel>(d, "pnlPlugins").Visible = true; return F<ListView>(d, "lvPlugins"); });
      // Each row reads as the name plus the third column, e.g. "Export Ok".
      Func<string[]> names = () => p.Ui(() => lv.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray());
      // The buttons may open a question box or a file dialog, so their clicks are posted without
      // waiting.
      Action<string> press = b => p.Main.BeginInvoke((Action)(() => F<ToolStripButton>(d, b).PerformClick()));
      Assert.Equal(new[] { "Color Sidebar Ok", "Export Ok", "HexDump Ok", "WebTools Ok", "TextConverter Ok" }, names());
      p.Ui(() => lv.Items[1].Selected = true);
      Assert.StartsWith("Export 1.0.0.0", p.Ui(() => F<Label>(d, "lblPluginNameText").Text));
      p.Ui(() => lv.Items[2].Selected = true);
      // Row 2 is HexDump. Removing it asks a question, which is answered Yes.
      press("tbPluginsDelete");
      Answer(DialogResult.Yes);
      // Removal counts as done when four rows remain and HexDump's XML exists in the data folder.
      ProgramFixture.WaitFor(() => names().Length == 4 && File.Exists(p.Temp + "data/Plugins/HexDump/HexDump.xml"));
      press("tbPluginsAdd");
      // HexDump is added back from the program folder's Plugins directory and lands at the end of
      // the list.
      PickFile(Path.GetDirectoryName(typeof(formMain).Assembly.Location) + "/Plugins/HexDump/HexDump.dll");
      Answer(DialogResult.OK);
      ProgramFixture.WaitFor(() => names().Length == 5 && names()[4] == "HexDump Ok");
      p.Ui(() => lv.Items[1].Selected = true);
      // After the removal, row 1 is Export, and Up moves it above Color Sidebar.
      press("tbPluginsUp");
      ProgramFixture.WaitFor(() => names()[0] == "Export Ok");
      p.Main.BeginInvoke((Action)(() => F<Button>(d, "btnOk").PerformClick()));
      // Pressing OK shows a message box, and only after it is answered is Plugins.dat rewritten.
      Answer(DialogResult.OK);
      // The saved backslash paths are turned into '/' so that GetFileNameWithoutExtension splits
      // them on any platform. The expected order follows the moves made above.
      Assert.Equal(new[] { "Export", "ColorSidebar", "WebTools", "TextConverter", "HexDump" },
        File.ReadAllLines(p.Temp + "data/Plugins.dat").Select(l => Path.GetFileNameWithoutExtension(l.Replace('\\', '/'))));
      p.CloseDiscarding();
    }

    [Fact]
    public void ExportWritesHtmlToANewDocumentAFileAndTheClipboard()
    {
      // The "<" checks HTML escaping, and the second line checks that a line number is written per
      // line.
      Start("a<b\r\nc");
      Menu("Export...");
      // With target 1 the result appears as a new tab, as the wait below shows.
      InDialog("Export.formSettings", "btnOk", d => F<ComboBox>(d, "cmbOutputTarget").SelectedIndex = 1);
      ProgramFixture.WaitFor(() => ActiveTab == "HtmlExport_doc.txt.html");
      string html = Text;
      Assert.Contains(".style0 {font-family:", html);
      Assert.Contains("<span class=linenumber>2</span><span class=linenumberspace>&nbsp;</span><span class=\"style0\">c</span>", html);
      Assert.DoesNotContain("font-style:none", html);
      // Tab 0 is the source document again, and Export works on the active tab.
      p.Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 0);
      Menu("Export...");
      InDialog("Export.formSettings", "btnOk", d => { F<ComboBox>(d, "cmbOutputTarget").SelectedIndex = 0; F<RadioButton>(d, "rbHtmlStyleCss").Checked = true; });
      // Target 0 writes a file through the save dialog.
      PickFile(p.Temp + "out.html");
      ProgramFixture.WaitFor(() => File.Exists(p.Temp + "out.html"));
      // Read on the UI thread, so not while the export still writes it.
      html = p.Ui(() => File.ReadAllText(p.Temp + "out.html"));
      Assert.Contains("<span style=\"font-family:", html);
      // In the CSS-style choice, styles are written inline and no class attribute is used.
      Assert.DoesNotContain("class=", html);
      // Each line's text span ends before the next line's number.
      Assert.Matches("&lt;b<br>\r?\n</span><span style=", html);
      Menu("Export...");
      InDialog("Export.formSettings", "btnOk", d => F<ComboBox>(d, "cmbOutputTarget").SelectedIndex = 2);
      // The clipboard may still hold an earlier test's text until the export's arrives.
      ProgramFixture.WaitFor(() => p.Ui(() => Clipboard.GetText() == File.ReadAllText(p.Temp + "out.html")));
      p.CloseDiscarding();
      // The plug-in remembers the target of its last run, here 2 (clipboard).
      Assert.Contains("<LastOutputTarget>2<", File.ReadAllText(p.Temp + "data/Plugins/Export/Export.xml"));
    }

    [Fact]
    public void HexDumpWritesTheDumpIntoANewDocument()
    {
      // The 19 letters fill one 16-byte row at offset 00, leaving 3 (QRS) for the row at offset
      // 10.
      Start("ABCDEFGHIJKLMNOPQRS");
      Menu("HexDump...");
      InDialog("HexDump.formMain", "btnOk", d => F<NumericUpDown>(d, "nudBytesPerBlock").Value = 0);
      ProgramFixture.WaitFor(() => ActiveTab == "HexDump_doc.txt");
      // Only 3 bytes are on the last row, so its hex column is padded to the full row's 32
      // characters. TrimEnd drops the trailing line break.
      Assert.Equal("00  4142434445464748494A4B4C4D4E4F50  ABCDEFGHIJKLMNOP\r\n10  515253                            QRS", Text.TrimEnd());
      p.CloseDiscarding();
      Assert.Contains("<BytesPerBlock>0<", File.ReadAllText(p.Temp + "data/Plugins/HexDump/HexDump.xml"));
    }

    [Fact]
    public void ColorSidebarImportsAColourAndInsertsItInThreeFormats()
    {
      // The trailing space puts position 5 after the colour, where the inserts go.
      Start("#abc ");
      p.Click("mnuViewShowSideBar");
      Control side = p.Ui(() =>
      {
        ((ToolStrip)p.Field("tbSide")).Items.Cast<ToolStripItem>().First(i => i.Text == "Color").PerformClick();
        return (Control)p.Field("pnlSide");
      });
      // Find searches recursively because the buttons sit inside the plug-in's nested controls.
      Action<string> click = n => p.Ui(() => { ((Button)side.Controls.Find(n, true)[0]).PerformClick(); return 0; });
      Select(0, 4);
      // Importing "#abc" expands the short form to AA, BB, CC.
      click("btnImportColor");
      // With an empty selection at the end, each insert appends.
      Select(5, 0);
      p.Ui(() => ((CheckBox)side.Controls.Find("chkLowerCase", true)[0]).Checked = false);
      click("btnInsertColorHexRgbCss");
      p.Ui(() => ((CheckBox)side.Controls.Find("chkLowerCase", true)[0]).Checked = true);
      click("btnInsertColorHexRgb");
      click("btnInsertColorDecRgb");
      // The colour is inserted three ways: uppercase with "#" (#AABBCC), lowercase without it
      // (aabbcc), and decimal (0xAA, 0xBB, 0xCC = 170,187,204).
      Assert.Equal("#abc #AABBCCaabbcc170,187,204", Text);
      p.CloseDiscarding();
      Assert.Contains("<UseLowerCase>1<", File.ReadAllText(p.Temp + "data/Plugins/ColorSidebar/ColorSidebar.xml"));
    }

    [Fact]
    public void TextConverterWritesTheTextAsValues()
    {
      Start("Aé");
      Menu("TextConverter");
      // A length of 0 means no padding, and the "," suffix follows each value. A is 0x41 and é is
      // 0xE9.
      InDialog("TextConverter.formMain", "btnOk", d => { F<NumericUpDown>(d, "nudSingleLength").Value = 0; F<TextBox>(d, "txtSingleSuffix").Text = ","; });
      ProgramFixture.WaitFor(() => Text != "Aé");
      // The output replaces the document rather than opening a tab.
      Assert.Equal("\\x41,\\xE9,", Text);
      p.CloseDiscarding();
      Assert.Contains("<Length>0<", File.ReadAllText(p.Temp + "data/Plugins/TextConverter/TextConverter.xml"));
    }

    [Fact]
    public void WebToolsTextTools()
    {
      // The comma and spaces around the address and URL check where each extraction stops.
      Start("Mail a.b@c.de, see http://x.org/p?q=1 now");
      Menu("WebTools", "Extract", "E-mail addresses");
      ProgramFixture.WaitFor(() => ActiveTab == "EMailAddrs_doc.txt");
      Assert.Equal("a.b@c.de", Text.Trim());
      p.Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 0);
      Menu("WebTools", "Extract", "Web addresses (URLs)");
      ProgramFixture.WaitFor(() => ActiveTab == "URLs_doc.txt");
      Assert.Equal("http://x.org/p?q=1", Text.Trim());
      p.Ui(() => ((TabControl)p.Field("tabEdit")).SelectedIndex = 0);
      // The replacement works in place: every "." becomes " [DOT] " and "@" becomes " [AT] ".
      Menu("WebTools", "Replace e-mail addresses", "Format: name [AT] domain [DOT] tld");
      ProgramFixture.WaitFor(() => Text.StartsWith("Mail a [DOT] b [AT] c [DOT] de, see"));
      p.Ui(() => p.Editor.Text = "a href=x");
      Select(0, 8);
      Menu("WebTools", "Create tag from selection");
      // The selection becomes the opening tag, and its first word ("a") names the closing tag.
      ProgramFixture.WaitFor(() => Text == "<a href=x></a>");
      p.Ui(() => p.Editor.Text = "<a><b>x</b></a>");
      Menu("WebTools", "XML tools", "Validate XML document");
      Assert.Contains("is valid", Answer(DialogResult.OK));
      Menu("WebTools", "XML tools", "Format XML document");
      // Formatting indents the child element by two spaces.
      ProgramFixture.WaitFor(() => Text.Contains("  <b>x</b>"));
      p.CloseDiscarding();
    }

    [Fact]
    public void WebToolsDialogTools()
    {
      // The bytes 01 02 03 regroup into the 6-bit values 0, 16, 8, 3, which encode as "AQID". The
      // .png ending gives "image/png".
      File.WriteAllBytes(p.Temp + "dot.png", new byte[] { 1, 2, 3 });
      Start("");
      Menu("WebTools", "Insert file as Base64 data attribute...");
      PickFile(p.Temp + "dot.png");
      ProgramFixture.WaitFor(() => Text == "data:image/png;base64,AQID");
      p.Ui(() => p.Editor.Text = "");
      Menu("WebTools", "Meta-Tag Generator...");
      // The author name tests escaping: "ö" becomes &#246; and "&" becomes &amp;.
      InDialog("formMetaTagGen", "btnOk", d => { F<TextBox>(d, "txtAuthor").Text = "Jörg & Co"; F<ComboBox>(d, "cmbEncoding").SelectedIndex = 5; });
      ProgramFixture.WaitFor(() => Text != "");
      Assert.Contains("<meta name=\"author\" content=\"J&#246;rg &amp; Co\">", Text);
      // Copy and close with every field empty and every box off: nothing to copy, and the dialog closes.
      p.Ui(() => { Clipboard.SetText("old"); return 0; });
      Menu("WebTools", "Meta-Tag Generator...");
      // The variable is assigned null first so the lambda can call itself for nested containers.
      Action<Control> empty = null;
      empty = c =>
      {
        foreach (Control x in c.Controls)
        {
          if (x is TextBox || x is ComboBox) x.Text = "";
          if (x is CheckBox) ((CheckBox)x).Checked = false;
          empty(x);
        }
      };
      Form meta = p.Dialog("formMetaTagGen");
      p.Ui(() => { empty(meta); F<Button>(meta, "btnCopyAndClose").PerformClick(); return 0; });
      ProgramFixture.WaitFor(() => p.Ui(() => !meta.Visible));
      // The "old" text set above has been replaced by empty text.
      Assert.Equal("", p.Ui(() => Clipboard.GetText()));
      p.Ui(() => p.Editor.Text = "");
      Menu("WebTools", "Insert HTML color...");
      Form cd = p.Dialog("DialogForm");
      // Setting the colour panel and pressing OK picks (255,128,0), which is inserted as ff, 80,
      // 00.
      p.Ui(() => { object c = Owner(cd); F<Panel>(c, "selectedColorPanel").BackColor = System.Drawing.Color.FromArgb(255, 128, 0); F<Button>(c, "okButton").PerformClick(); return 0; });
      ProgramFixture.WaitFor(() => Text == "#ff8000");
      p.CloseDiscarding();
      // The last encoding index chosen, 5, is saved in the settings.
      Assert.Contains("<Encoding>5<", File.ReadAllText(p.Temp + "data/Plugins/WebTools/WebTools.xml"));
    }
  }

  /// <summary>The rules the plug-in jobs rest on.</summary>
  public class PluginJobRuleTests
  {
    [Fact]
    public void TextConverterReadsASavedLengthOf0BackAsANumber()
    {
      // The test uses its own folder, so it runs without the program fixture.
      string dir = Path.Combine(Path.GetTempPath(), "penet-tc-" + Guid.NewGuid().ToString("N")) + "/";
      Directory.CreateDirectory(dir);
      File.WriteAllText(dir + "TextConverter.xml", "<Settings><LastOptions><Single><Length>0</Length><Suffix>,</Suffix></Single></LastOptions></Settings>");
      // The path ends in "/" because the plug-in's file name is appended to it.
      TextConverter.HlpMain.Config.UserDataPath = dir;
      TextConverter.HlpMain.LoadSettings();
      // The folder can be deleted here, since the values are already in memory.
      Directory.Delete(dir, true);
      // The dialog puts the length into a number box: "0" (no padding) is one, "" is not.
      Assert.Equal("0", TextConverter.HlpMain.Settings.LastOptions.Single.Length);
      Assert.Equal(",", TextConverter.HlpMain.Settings.LastOptions.Single.Suffix);
    }
  }
}
