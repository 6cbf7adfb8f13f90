/*
 * Handles the main form's Extras, Plugins and Help menu commands, several toolbar controls, the
 * keyboard commands for moving between and reordering editor tabs, and the context menus of the
 * editor, the tab strip and the search/replace input fields. Dialog handlers show a modal form and
 * act only when it returns OK: they copy its results into shared settings, rebuild the dependent
 * menus and then hand focus back to the editor. Plugin menu entries carry a tag made of a plugin
 * key and that plugin's own menu index, separated by a NUL character, and both values go to the
 * plugin's event handler. Most editor-related handlers get the active editor through
 * HlpMain.GetActiveSciEdit and do nothing when there is none. The search/replace context-menu
 * handlers first find their target field, taking the menu's SourceControl or else the focused
 * control, and change only plain TextBox or ComboBox instances by replacing their selected text.
 */
using PlainEditNetAPI;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Web;
using IWshRuntimeLibrary;                                              // Lösung | Verweise | COM | "Windows Script Host Object Model" | Interop.IWshRuntimeLibrary

namespace PlainEditNET
{
  public partial class formMain : Form
  {
    #region MenüExtrasShortcuts
    /// <summary>
    /// Opens the shortcut editor. Only an OK result changes anything, so Cancel leaves the active
    /// hotkey list untouched.
    /// </summary>
    private void mnuExtrasShortcuts_Click(object sender, EventArgs e)
    {
      // A new dialog is created on every call. The Dispose at the end is needed because a form
      // shown with ShowDialog is hidden, not disposed, when it closes.
      formShortcuts frmShortcuts = new formShortcuts();
      if (frmShortcuts.ShowDialog(this) == DialogResult.OK)
      {
        // Copies the dialog's edited list into the shared list HlpMain.pubHotKeyList. The shared
        // list is passed by ref, so CopyHKList may replace the list object itself and not just its
        // contents.
        HotKeys.CopyHKList(frmShortcuts.pubHKList, ref HlpMain.pubHotKeyList);

        // The list is written to Hotkeys.dat in the user data folder. If saving fails, an error is
        // shown, but the new shortcuts are still applied below for the rest of this session.
        if (!HotKeys.SaveHotKeys(Settings.Config.UserDataPath + "Hotkeys.dat", HlpMain.pubHotKeyList))
        {
          MessageBox.Show(Lng.Str("Main.MsgShortcutsSaveErrText", "Die Shortcut-Einstellungen konnten nicht gespeichert werden."),
                          Lng.Str("Main.MsgShortcutsSaveTitle",   "Shortcut-Einstellungen speichern"),
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Shortcut changes can affect menu captions and the applications menu, so both are rebuilt
        // from the updated list before focus returns to the editor.
        UpdateShortcuts();
        UpdateApplicationsMenu();
        HlpMain.SetEditorFocus();
      }
      frmShortcuts.Dispose();
    }
    #endregion MenüExtrasShortcuts

    #region MenüExtraAnwendung
    /// <summary>
    /// Handler des Menü <Zusätze-Einstellungen> und Toolbar-Button <Einstellungen><br />
    /// Öffent das Formular 'formSettings'
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    private void mnuExtrasSettings_Click(object sender, EventArgs e)
    {
      // After OK, the settings dialog's values are read back through the static Settings object,
      // not from the form. The form is disposed afterwards whatever the result.
      formSettings frmSettings = new formSettings();
      if (frmSettings.ShowDialog(this) == DialogResult.OK)
      {
        // Tab layout settings apply to the shared tab control at once. DocTabPosTop selects Top,
        // and any other value places the tabs at the bottom.
        tabEdit.Multiline = Settings.General.DocTabMultiLine;

        if (Settings.General.DocTabPosTop)
        {
          tabEdit.Alignment = TabAlignment.Top;
        }
        else
        {
          tabEdit.Alignment = TabAlignment.Bottom;
        }

        UpdateTextTemplateMenu();
        UpdateApplicationsMenu();

        // The comparison is exact. Only Ctrl held alone while the dialog closes pushes the new
        // settings into every open document. Ctrl+Shift or no modifier leaves existing documents
        // as they are.
        if (Control.ModifierKeys == Keys.Control)
        {
          HlpMain.UpdateAllDocumentSettings();
        }

        HlpMain.SetEditorFocus();
      }
      frmSettings.Dispose();
    }
    #endregion MenüExtraAnwendung

    #region MenüPugins
    /// <summary>
    /// Click handler shared by the plugin menu entries. A parent entry that only opens a submenu is
    /// skipped, because only leaf entries stand for plugin commands.
    /// </summary>
    private void mnuPluginsItem_Click(object sender, EventArgs e)
    {
      if (((ToolStripMenuItem)sender).HasDropDownItems)
      {
        return;
      }

      // The empty catch swallows every failure: a missing Tag, a tag without a numeric second
      // part, or an exception thrown by the plugin. In any of these cases the click does nothing.
      try
      {
        // Tag := xml-Tag[\0]xml-Index
        string xmlMenuTag = ((ToolStripMenuItem)sender).Tag.ToString();
        // The first NUL-separated part is the key used to look up the loaded plugin. If no plugin
        // matches, GetPlugin's null result means nothing is sent.
        string xmlPluginTag = Fnc.StrPart(xmlMenuTag, "\0", 1);
        CPluginRecord pluginRecord = HlpMain.Plugins.GetPlugin(xmlPluginTag);

        if (pluginRecord != null)
        {
          // The second "\0" part is the plugin's own menu index and is passed to it unchanged with
          // MenuItemClicked.
          int xmlMenuIdx = Convert.ToInt32(Fnc.StrPart(xmlMenuTag, "\0", 2));
          // The event id is passed as a plain int, with the plugin's menu index as the only
          // element of the argument array.
          pluginRecord.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.MenuItemClicked, new object[] { xmlMenuIdx });
        }
      }
      catch { }
    }

    /// <summary>
    /// Handler des Eltern-Menüs für Plugins. Das Ereignis für das Öffnen des Menüs wird an alle Plugins gesendet,<br />
    /// die ein "MenuOpening"-Event abonniert haben
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    private void mnuPlugins_DropDownOpening(object sender, EventArgs e)
    {
      // The Tag tells the two kinds of menu apart: the top-level plugin menu has no Tag, while a
      // plugin's own submenu carries the same NUL-separated tag as its items.
      ToolStripMenuItem rootMenu = (ToolStripMenuItem)sender;

      // Root menu: MenuOpening with index 0 goes to every plugin behind a direct entry, but only to
      // plugins that subscribed to MenuOpening.
      if (rootMenu.Tag == null)
      {
        // Each entry has its own try block, so a bad tag or a throwing plugin skips only that
        // entry and the loop goes on with the next one.
        for (int i = 0; i < rootMenu.DropDownItems.Count; i++)
        {
          try
          {
            // Tag := xml-Tag[\0]xml-Index
            string xmlMenuTag = rootMenu.DropDownItems[i].Tag.ToString();
            string xmlPluginTag = Fnc.StrPart(xmlMenuTag, "\0", 1);
            CPluginRecord pluginRecord = HlpMain.Plugins.GetPlugin(xmlPluginTag);

            // The subscription flag is checked before sending, so plugins that did not register
            // for MenuOpening are never called here.
            if (pluginRecord != null && pluginRecord.EventHandle.MenuOpening == true)
            {
              // The conversion result is not kept. A non-numeric second part still throws here and
              // skips this entry before the event is sent.
              Convert.ToInt32(Fnc.StrPart(xmlMenuTag, "\0", 2));
              pluginRecord.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.MenuOpening, new object[] { 0 });
            }
          }
          catch { }
        }
        // Returns so that the tagged-submenu path below runs only for submenus, never for the root
        // menu.
        return;
      }

      // A submenu opening is reported only to the plugin that owns it. The plugin receives its own
      // menu index from the tag instead of the 0 sent for the root menu.
      try
      {
        // Tag := xml-Tag[\0]xml-Index
        string xmlMenuTag = rootMenu.Tag.ToString();
        string xmlPluginTag = Fnc.StrPart(xmlMenuTag, "\0", 1);
        CPluginRecord pluginRecord = HlpMain.Plugins.GetPlugin(xmlPluginTag);

        if (pluginRecord != null && pluginRecord.EventHandle.MenuOpening == true)
        {
          // For example, a submenu tagged with a plugin key, NUL and "3" leads to MenuOpening with
          // the argument array { 3 }.
          int iMenuIdx = Convert.ToInt32(Fnc.StrPart(xmlMenuTag, "\0", 2));
          pluginRecord.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.MenuOpening, new object[] { iMenuIdx });
        }
      }
      catch { }
    }
    #endregion MenüPugins

    #region MenüHelpHelp
    /// <summary>
    /// Handler des Menü <Hilfe-Hilfe><br />
    /// Öffnet die Hilfe-Dokument 'PlainEditNET.chm'
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    private void mnuHelpHelp_Click(object sender, EventArgs e)
    {
      // Any failure to start the help viewer, such as a missing executable, ends up in the catch
      // block and its localized message. No exception escapes the handler.
      try
      {
        Process myProcess = new Process();
        // The help file is opened by starting the Windows HTML Help viewer with the full path of
        // the .chm file in the application folder as its argument.
        myProcess.StartInfo.FileName = "hh.exe";
        myProcess.StartInfo.Arguments = Settings.Config.AppPath + @"PlainEditNET.chm";
        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
        // With UseShellExecute the start goes through the Windows shell, which finds hh.exe on the
        // system path and honours the Maximized window style.
        myProcess.StartInfo.UseShellExecute = true;
        myProcess.Start();
      }
      catch
      {
        MessageBox.Show(Lng.Str("General.MsgNoHelpText", "Die Hilfedatei \"PlainEditNET.chm\" konnte nicht geöffnet werden."),
                        Lng.Str("General.MsgNoHelpTitle", "Hilfe"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion MenüHelpHelp

    #region MenüHelpWebsite
    /// <summary>
    /// Handler des Menü <Hilfe-Website><br />
    /// Öffnet die PlainEditNET-Website im Standard-Webbrowser
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    /// <remarks>
    /// Die Website wird im Standard-Webbrowser geöffnet
    /// </remarks>
    private void mnuHelpWebsite_Click(object sender, EventArgs e)
    {
      // A failed start shows a localized message instead of an exception. The same message is used
      // by the donation handler.
      try
      {
        Process myProcess = new Process();
        // The web address is used as the file name. With UseShellExecute set, the shell opens it
        // in the registered default browser.
        myProcess.StartInfo.FileName = "http://www.editor-vendor.example/dlplaineditnet.php";
        myProcess.StartInfo.UseShellExecute = true;
        myProcess.Start();
      }
      catch
      {
        MessageBox.Show(Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
                        Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion MenüHelpWebsite

    #region MenüHelpEMail
    /// <summary>
    /// Handler des Menü <Hilfe-E-Mail><br />
    /// Startet den Standard-Mailclient
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    private void mnuHelpEMail_Click(object sender, EventArgs e)
    {
      // Builds a mailto link whose subject names the product and its version, read from the
      // running executable's version resource, and hands it to the default mail client.
      try
      {
        // Reading the version info can throw, for example if the configured exe path does not
        // exist, and that failure also ends in the mail-client message below.
        FileVersionInfo appFileInfo = FileVersionInfo.GetVersionInfo(Settings.Config.AppExeFile);

        Process myProcess = new Process();
        // The subject is the product name, a space and the product version, as stored in the
        // executable's version resource.
        string sSubject = String.Format("{0} {1}", appFileInfo.ProductName, appFileInfo.ProductVersion);
        // UrlEncode turns spaces into "+", which mail clients would show literally. Replacing them
        // with %20 keeps the spaces: "A B" becomes "A+B" and then "A%20B".
        sSubject = HttpUtility.UrlEncode(sSubject).Replace("+", "%20");
        // Only the subject is URL-encoded. The address and the query key are fixed text.
        myProcess.StartInfo.FileName = "mailto:info@editor-vendor.example?subject=" + sSubject;
        myProcess.StartInfo.UseShellExecute = true;
        myProcess.Start();
      }
      catch
      {
        MessageBox.Show(Lng.Str("General.MsgNoStdMailerText", "Ihr Standard-Mailclient konnte nicht gestartet werden."),
                        Lng.Str("General.MsgNoStdMailerTitle", "Standard-Mailclient nicht gefunden"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion MenüHelpEMail

    #region MenüHelpDonate
    /// <summary>
    /// Handler des Menü <Hilfe-Spenden><br />
    /// Öffnet die Spenden-Website
    /// </summary>
    /// <param name="sender">Objekt, welches das Ereignis ausgelöst hat</param>
    /// <param name="e">Ereignis-spezifische Argumente</param>
    /// <remarks>
    /// Die Website wird im Standard-Webbrowser geöffnet
    /// </remarks>
    private void mnuHelpDonate_Click(object sender, EventArgs e)
    {
      // Works the same way as the website handler, only with a different fixed page.
      try
      {
        // UseShellExecute lets the shell open the page in the registered default browser. Any
        // exception from the start is turned into the browser error message below.
        Process myProcess = new Process();
        myProcess.StartInfo.FileName = "http://www.editor-vendor.example/tecdonate.php";
        myProcess.StartInfo.UseShellExecute = true;
        myProcess.Start();
      }
      catch
      {
        MessageBox.Show(Lng.Str("General.MsgNoDefaultBrowserText", "Ihr Standard-Webbrowser konnte nicht gestartet werden."),
                        Lng.Str("General.MsgNoDefaultBrowserTitle", "Standard-Webbrowser nicht gefunden"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion MenüHelpDonate

    #region MenüHelpÜber
    /// <summary>
    /// Handler des Menü <Hilfe-Über><br />
    /// Öffnet das Info-Formular 'formAbout'
    /// </summary>
    private void mnuHelpAbout_Click(object sender, EventArgs e)
    {
      // The dialog is owned by whatever form is active right now, not necessarily this one, and is
      // disposed once it closes.
      formAbout frmAbout = new formAbout();
      frmAbout.ShowDialog(Form.ActiveForm);
      frmAbout.Dispose();
    }
    #endregion MenüHelpÜber

    #region EditorTabsZurEditorfensterfokussieren
    /// <summary>
    /// Selects the next tab and wraps from the last tab to the first. With fewer than two tabs
    /// there is nothing to switch to.
    /// </summary>
    private void mnuInternTabRight_Click(object sender, EventArgs e)
    {
      if (tabEdit.TabCount < 2)
      {
        return;
      }

      // Example with three tabs: from index 2 the next index is 3, which equals TabCount and so
      // wraps to 0.
      int iWorkTabIdx = tabEdit.SelectedIndex + 1;
      if (iWorkTabIdx >= tabEdit.TabCount)
      {
        iWorkTabIdx = 0;
      }

      tabEdit.SelectedTab = tabEdit.TabPages[iWorkTabIdx];
    }
    #endregion EditorTabsZurEditorfensterfokussieren

    #region EditorTabsAufEditorfensterlokussieren
    /// <summary>
    /// Selects the previous tab and wraps from the first tab to the last. With fewer than two tabs
    /// nothing changes.
    /// </summary>
    private void mnuInternTabLeft_Click(object sender, EventArgs e)
    {
      if (tabEdit.TabCount < 2)
      {
        return;
      }

      // Example with three tabs: from index 0 the previous index is -1, which wraps to TabCount -
      // 1 = 2.
      int iWorkTabIdx = tabEdit.SelectedIndex - 1;
      if (iWorkTabIdx < 0)
      {
        iWorkTabIdx = tabEdit.TabCount - 1;
      }

      tabEdit.SelectedTab = tabEdit.TabPages[iWorkTabIdx];
    }
    #endregion EditorTabsAufEditorfensterlokussieren

    #region EditorTabsrechtsimEditorverschieben
    /// <summary>
    /// Moves the selected tab one position to the right by taking it out of the collection and
    /// inserting it again. Moving the last tab puts it at the front.
    /// </summary>
    private void mnuInternTabMoveRight_Click(object sender, EventArgs e)
    {
      if (tabEdit.TabCount < 1)
      {
        return;
      }

      int iActTabIdx = tabEdit.SelectedIndex;
      // The page object is kept so that the same page, with its editor and document, is inserted
      // again and no new page is built.
      TabPage workTab = tabEdit.TabPages[iActTabIdx];
      // The focus moves to the tab strip first, so no control on the page is left active while
      // the page is out of the collection (Mono then selects a tab at the old, now stale index).
      tabEdit.Focus();
      tabEdit.TabPages.RemoveAt(iActTabIdx);

      // Indexes are checked against TabCount after the removal, so the count is one less than
      // before.
      iActTabIdx += 1;
      // Example with three tabs: index 1 becomes 2, which is not greater than the new count of 2,
      // so the tab goes to the end. Index 2 becomes 3, which is greater, so it wraps to position
      // 0.
      if (iActTabIdx > tabEdit.TabCount)
      {
        iActTabIdx = 0;
      }

      tabEdit.TabPages.Insert(iActTabIdx, workTab);
      // The page is selected again after the insert, so the moved tab stays the active one.
      tabEdit.SelectedTab = workTab;
    }
    #endregion EditorTabsrechtsimEditorverschieben

    #region EditorTabslinksimEditorverschieben
    /// <summary>
    /// Moves the selected tab one position to the left by removing it and inserting it again.
    /// Moving the first tab puts it at the end.
    /// </summary>
    private void mnuInternTabMoveLeft_Click(object sender, EventArgs e)
    {
      if (tabEdit.TabCount < 1)
      {
        return;
      }

      int iActTabIdx = tabEdit.SelectedIndex;
      TabPage workTab = tabEdit.TabPages[iActTabIdx];
      // The focus moves to the tab strip first, so no control on the page is left active while
      // the page is out of the collection (Mono then selects a tab at the old, now stale index).
      tabEdit.Focus();
      tabEdit.TabPages.RemoveAt(iActTabIdx);

      // Example with three tabs: index 0 becomes -1 and is set to the new count of 2, which
      // inserts the page after the remaining two tabs.
      iActTabIdx -= 1;
      if (iActTabIdx < 0)
      {
        iActTabIdx = tabEdit.TabCount;
      }

      tabEdit.TabPages.Insert(iActTabIdx, workTab);
      tabEdit.SelectedTab = workTab;
    }
    #endregion EditorTabslinksimEditorverschieben

    #region Toolbar: Syntaxhervohebung
    /// <summary>
    /// Handler des Button der Toolbar <Handhabung der Syntaxhervohebung zurücksetzen><br />
    /// Zurücksetzen der Handhabung der Syntaxhervohebung.
    /// </summary>
    private void tbMainSyntax_ButtonClick(object sender, EventArgs e)
    {
      // The toolbar button acts only on the active editor. Without one the click is ignored.
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      // The active editor's SetHighlighter is called with null, which this toolbar button uses to
      // reset syntax highlighting.
      ctlSciEd.SetHighlighter(null);
    }
    #endregion Toolbar: Syntaxhervohebung

    #region Toolbar: tbMainIncSearch
    /// <summary>
    /// Handler der Toolbar-Combobox <Inkrementelle Suche><br />
    /// Vergleicht die eingegebene Zeichenkette mit der des Texts im Scintillafenster.
    /// </summary>
    private void tbMainIncSearch_TextChanged(object sender, EventArgs e)
    {
      // Incremental search while typing. Each change searches again from the current selection
      // start, so a match that the typed text extends stays where it is and grows.
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      // Clearing the box restores the normal colours and removes the editor selection, leaving the
      // caret where the last match began.
      if (tbMainIncSearch.Text == "")
      {
        tbMainIncSearch.BackColor = SystemColors.Window;
        tbMainIncSearch.ForeColor = SystemColors.WindowText;
        ctlSciEd.SelLength = 0;
        return;
      }

      // The search range runs from the selection start to the end of the document. This typing
      // search never wraps back to the top.
      SciEdit.SciCharRange workCharRange = new SciEdit.SciCharRange();
      workCharRange.StartPos = ctlSciEd.SelStart;
      workCharRange.EndPos = ctlSciEd.TextLength();
      SciEdit.SciCharRange resultCharRange = new SciEdit.SciCharRange();

      // The result range is used only when SearchInTarget reports a match. When there is none, the
      // editor selection is left unchanged.
      if (ctlSciEd.SearchInTarget(tbMainIncSearch.Text, workCharRange, out resultCharRange))
      {
        ctlSciEd.SelStart = resultCharRange.StartPos;
        ctlSciEd.SelEnd = resultCharRange.EndPos;
        // When centring is enabled, the caret policy is set to Strict|Even with a zero margin just
        // for this scroll, so the match line is moved to the middle of the view.
        if (Settings.Search.CenterCurrentLine == true)
        {
          ctlSciEd.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
        }
        ctlSciEd.ScrollToCaret();
        // After the scroll, the policy is set back to Even alone, so later caret movement does not
        // keep re-centring the view.
        if (Settings.Search.CenterCurrentLine == true)
        {
          ctlSciEd.YCaretPolicy(SciEdit.SciCaret.Even, 0);
        }
        tbMainIncSearch.BackColor = SystemColors.Window;
        tbMainIncSearch.ForeColor = SystemColors.WindowText;
      }
      else
      {
        // A miss is shown only by the dark background and light text of the search box. The user
        // gets no message.
        tbMainIncSearch.BackColor = SystemColors.ControlDark;
        tbMainIncSearch.ForeColor = SystemColors.ControlLightLight;
      }
    }
    #endregion Toolbar: tbMainIncSearch

    #region Toolbar: tbMainIncSearch
    /// <summary>
    /// Handler der Toolbar-Combobox <Inkrementelle Suche><br />
    /// Vergleicht die eingegebene Zeichenkette mit der des Texts im Scintillafenster.
    /// </summary>
    private void tbMainIncSearch_KeyDown(object sender, KeyEventArgs e)
    {
      // Ctrl+A selects the whole search box text. The PreviewKeyDown handler below makes sure Ctrl
      // combinations reach this handler.
      if (e.Control && e.KeyCode == Keys.A)
      {
        tbMainIncSearch.SelectAll();
        return;
      }
      else if (e.KeyCode == Keys.Return)
      {
        // Return repeats the search. Shift+Return searches backwards and plain Return searches
        // forwards.
        SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
        if (ctlSciEd == null)
        {
          return;
        }

        SciEdit.SciCharRange workCharRange = new SciEdit.SciCharRange();
        SciEdit.SciCharRange resultCharRange = new SciEdit.SciCharRange();

        bool found = false;
        if (e.Modifiers == Keys.Shift)
        {
          // The range runs from the selection start down to position 0. Start is greater than end,
          // so the range goes backwards toward the document start.
          workCharRange.StartPos = ctlSciEd.SelStart;
          workCharRange.EndPos = 0;
          found = ctlSciEd.SearchInTarget(tbMainIncSearch.Text, workCharRange, out resultCharRange);
        }
        else
        {
          // The forward search starts one character after the selection start, so the match that
          // is already selected is skipped and the next one is found.
          workCharRange.StartPos = ctlSciEd.SelStart + 1;
          workCharRange.EndPos = ctlSciEd.TextLength();
          found = ctlSciEd.SearchInTarget(tbMainIncSearch.Text, workCharRange, out resultCharRange);
        }

        if (found)
        {
          ctlSciEd.SelStart = resultCharRange.StartPos;
          ctlSciEd.SelEnd = resultCharRange.EndPos;
          if (Settings.Search.CenterCurrentLine == true)
          {
            ctlSciEd.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
          }
          ctlSciEd.ScrollToCaret();
          if (Settings.Search.CenterCurrentLine == true)
          {
            ctlSciEd.YCaretPolicy(SciEdit.SciCaret.Even, 0);
          }
          tbMainIncSearch.BackColor = SystemColors.Window;
          tbMainIncSearch.ForeColor = SystemColors.WindowText;
          // Only a confirmed hit adds the search text to the combo's history, which is limited to
          // Settings.General.MaxListCount entries.
          HlpMain.AddToComboList(tbMainIncSearch.ComboBox, tbMainIncSearch.Text, Settings.General.MaxListCount);
        }
        else
        {
          tbMainIncSearch.BackColor = SystemColors.ControlDark;
          tbMainIncSearch.ForeColor = SystemColors.ControlLightLight;
        }
      }
    }
    /// <summary>
    /// Handler der Toolbar-Combobox <Inkrementelle Suche><br />
    /// Unterdrückt das Blättern mit dem Mausrad.
    /// </summary>
    private void tbMainIncSearchComboBox_MouseWheel(object sender, MouseEventArgs e)
    {
      ((HandledMouseEventArgs)e).Handled = true;
    }
    /// <summary>
    /// Handler der Toolbar-Combobox <Inkrementelle Suche><br />
    /// Behandelt Tastenkombinationen mit Strg als Eingabetasten.
    /// </summary>
    private void tbMainIncSearchComboBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
      // Ctrl key combinations are marked as input keys, so the combo's KeyDown handler receives
      // them, such as Ctrl+A above, instead of the form's shortcut handling.
      if (e.Control)
      {
        e.IsInputKey = true;
      }
    }

    #endregion Toolbar: tbMainIncSearch

    #region Toolbar: WordWrap
    /// <summary>
    /// Handler der Toolbar-Button <WordWrap><br />
    /// Zeilenumbruch ein-/ausschalten.
    /// </summary>
    private void tbMainWordWrap_Click(object sender, EventArgs e)
    {
      // Without an active editor the button's checked state is not toggled, so the button and the
      // editor cannot get out of step.
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      // The button's own checked state is the source of truth. It is flipped first and then copied
      // into the active editor's wrap mode, and only that editor changes.
      tbMainWordWrap.Checked = !tbMainWordWrap.Checked;

      if (tbMainWordWrap.Checked)
      {
        ctlSciEd.WrapMode = SciEdit.SciWrapMode.Word;
      }
      else
      {
        ctlSciEd.WrapMode = SciEdit.SciWrapMode.None;
      }

    }
    #endregion Toolbar: WordWrap

    #region EditorContextMenüÖffnungsEvent
    /// <summary>
    /// Updates the editor context menu's enabled items from the active editor just before the menu
    /// opens. Without an editor the items keep their last state.
    /// </summary>
    private void pmnuEdit_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      pmnuEditUndo.Enabled  = ctlSciEd.CanUndo;
      pmnuEditRedo.Enabled  = ctlSciEd.CanRedo;
      pmnuEditCopy.Enabled  = ctlSciEd.CanCopyOrCut;
      // Cut follows Copy, because both need a selection that can be copied.
      pmnuEditCut.Enabled   = pmnuEditCopy.Enabled;
      pmnuEditPaste.Enabled = ctlSciEd.CanPaste;
    }
    #endregion EditorContextMenüÖffnungsEvent

    #region EditorContextMenüTabsÖffnungsEvent
    /// <summary>
    /// Unlike the editor menu, this one is always updated. Without an active editor all three items
    /// are disabled.
    /// </summary>
    private void pmnuTabs_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      bool bIsChanged = false;
      bool bIsNamed = false;

      if (ctlSciEd != null)
      {
        bIsChanged = ctlSciEd.DocInfo.IsChanged;
        // A document counts as named when it has a non-empty file name. Only such a document can
        // be reloaded or have its path copied.
        bIsNamed = !string.IsNullOrEmpty(ctlSciEd.DocInfo.FileName);
      }

      pmnuTabSave.Enabled = bIsChanged;
      pmnuTabReload.Enabled = bIsNamed;
      pmnuTabCopyFilePath.Enabled = bIsNamed;
    }
    #endregion EditorContextMenüTabsÖffnungsEvent

    #region TabContextMenüDateinamekopieren
    /// <summary>
    /// Copies only the file name part of the active document's path. Unnamed documents are skipped.
    /// </summary>
    private void pmnuTabCopyFileName_Click(object sender, EventArgs e)
    {
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      // Clipboard.SetText throws for a null or empty string, so a document that has never been
      // saved returns here before any clipboard call.
      if (string.IsNullOrEmpty(ctlSciEd.DocInfo.FileName))
      {
        return;
      }

      Clipboard.SetText(Fnc.GetFileName(ctlSciEd.DocInfo.FileName));
    }
    #endregion TabContextMenüDateinamekopieren

    #region TabContextMenüVerzeichniskopieren
    /// <summary>
    /// Copies only the folder part of the active document's path to the clipboard, using
    /// Fnc.GetFilePath, and skips unnamed documents in the same way.
    /// </summary>
    private void pmnuTabCopyDirectory_Click(object sender, EventArgs e)
    {
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      if (string.IsNullOrEmpty(ctlSciEd.DocInfo.FileName))
      {
        return;
      }

      Clipboard.SetText(Fnc.GetFilePath(ctlSciEd.DocInfo.FileName));
    }
    #endregion TabContextMenüVerzeichniskopieren

    #region TabContextMenüVollständigeKopieren
    /// <summary>
    /// Copies the document's stored file name as it is, which is the full path that the other two
    /// copy commands take apart.
    /// </summary>
    private void pmnuTabCopyFullPath_Click(object sender, EventArgs e)
    {
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      if (string.IsNullOrEmpty(ctlSciEd.DocInfo.FileName))
      {
        return;
      }

      Clipboard.SetText(ctlSciEd.DocInfo.FileName);
    }
    #endregion TabContextMenüVollständigeKopieren

    #region TextBoxContextMenüSearchReplacerSchliessen
    /// <summary>
    /// Closing the search/replace area hides the lower panel of the horizontal splitter. The
    /// panel's controls and contents stay as they are.
    /// </summary>
    private void pmnuBottomClose_Click(object sender, EventArgs e)
    {
      scHorizontal.Panel2Collapsed = true;
    }
    #endregion TextBoxContextMenüSearchReplacerSchliessen

    #region pmnuTextBox_Opening
    /// <summary>
    /// Prepares the context menu of the search and replace fields. All four edit items are disabled
    /// first, so every early return leaves them disabled.
    /// </summary>
    private void pmnuTextBox_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      pmnuTextBoxCut.Enabled = false;
      pmnuTextBoxCopy.Enabled = false;
      pmnuTextBoxPaste.Enabled = false;
      pmnuTextBoxSelAll.Enabled = false;

      // SourceControl is the control the menu was opened on. When it is null, the focused control
      // is used instead, and if that is null too the menu shows with everything disabled.
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }
      // The target gets focus, so the later item handlers, which look for the target in the same
      // way, act on this field.
      ctlControl.Focus();

      bool searchMenu = false;
      bool replaceMenu = false;
      // The regex helper items are shown only when the regex checkbox is checked or indeterminate.
      // A Tag of "S" marks a search field and "R" a replace field.
      if (chkSearchRegEx.CheckState == CheckState.Checked || chkSearchRegEx.CheckState == CheckState.Indeterminate)
      {
        searchMenu = ctlControl.Tag.ToString() == "S";
        replaceMenu = ctlControl.Tag.ToString() == "R";
      }
      else
      {
        searchMenu = false;
        replaceMenu = false;
      }

      pmnuTextBoxSearch.Visible = searchMenu;
      pmnuTextBoxReplace.Visible = replaceMenu;
      // The separator before the helper items is visible only when one of the two helper groups is
      // visible.
      pmnuTextBoxSRLineSR.Visible = searchMenu || replaceMenu ? true : false;

      bool haveSel = false;
      bool haveText = false;

      // The type check is exact, so a control that only derives from TextBox or ComboBox takes the
      // else branch and leaves the four edit items disabled.
      if (ctlControl.GetType() == typeof(TextBox))
      {
        TextBox txtWork = (TextBox)ctlControl;
        haveSel = txtWork.SelectionLength > 0;
        haveText = txtWork.Text.Length > 0;
      }
      else if (ctlControl.GetType() == typeof(ComboBox))
      {
        ComboBox cmbWork = (ComboBox)ctlControl;
        haveSel = cmbWork.SelectionLength > 0;
        haveText = cmbWork.Text.Length > 0;
      }
      else
      {
        return;
      }

      pmnuTextBoxCut.Enabled = haveSel;
      pmnuTextBoxCopy.Enabled = haveSel;
      // Paste depends only on whether the clipboard holds text, not on the target field.
      pmnuTextBoxPaste.Enabled = Clipboard.GetText().Length > 0;
      pmnuTextBoxSelAll.Enabled = haveText;
    }
    #endregion pmnuTextBox_Opening

    #region pmnuTextBoxCut_Click
    /// <summary>
    /// Cuts the selection in the target field. A TextBox uses its own Cut, and a ComboBox is
    /// handled by hand through the clipboard.
    /// </summary>
    private void pmnuTextBoxCut_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).Cut();
        return;
      }

      // The clipboard is written before the selection is cleared. The empty check also avoids
      // SetText's exception for an empty string.
      if (ctlControl.GetType() == typeof(ComboBox))
      {
        if (!string.IsNullOrEmpty(((ComboBox)ctlControl).SelectedText))
        {
          Clipboard.SetText(((ComboBox)ctlControl).SelectedText);
          ((ComboBox)ctlControl).SelectedText = "";
        }
      }
    }
    #endregion pmnuTextBoxCut_Click

    #region pmnuTextBoxCopy_Click
    /// <summary>
    /// Copies the target field's selection. A ComboBox's selected text is put on the clipboard only
    /// when it is not empty.
    /// </summary>
    private void pmnuTextBoxCopy_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).Copy();
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        if (!string.IsNullOrEmpty(((ComboBox)ctlControl).SelectedText))
        {
          Clipboard.SetText(((ComboBox)ctlControl).SelectedText);
        }
      }
    }
    #endregion pmnuTextBoxCopy_Click

    #region pmnuTextBoxPaste_Click
    /// <summary>
    /// Pastes into the target field. For a ComboBox the selection is replaced with the clipboard
    /// text, or the text is inserted at the caret when nothing is selected.
    /// </summary>
    private void pmnuTextBoxPaste_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).Paste();
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = Clipboard.GetText();
      }
    }
    #endregion pmnuTextBoxPaste_Click

    #region pmnuTextBoxSelAll_Click
    /// <summary>
    /// Selects all text in a TextBox or ComboBox target. Other control types are ignored.
    /// </summary>
    private void pmnuTextBoxSelAll_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectAll();
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectAll();
        return;
      }
    }
    #endregion pmnuTextBoxSelAll_Click

    #region pmnuTextBoxSearchPoint_Click
    /// <summary>
    /// Replaces the selection with a single ".", or inserts it at the caret when nothing is
    /// selected.
    /// </summary>
    private void pmnuTextBoxSearchPoint_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = ".";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = ".";
        return;
      }
    }
    #endregion pmnuTextBoxSearchPoint_Click

    #region pmnuTextBoxSearchBrack_Click
    /// <summary>
    /// Wraps the selection in a group: "abc" becomes "(abc)". Without a selection an empty "()" is
    /// inserted at the caret.
    /// </summary>
    private void pmnuTextBoxSearchBrack_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "(" + ((TextBox)ctlControl).SelectedText + ")";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "(" + ((ComboBox)ctlControl).SelectedText + ")";
        return;
      }
    }
    #endregion pmnuTextBoxSearchBrack_Click

    #region pmnuTextBoxSearchWordS_Click
    /// <summary>
    /// Puts the word-start marker \&lt; in front of the selection, so "abc" becomes "\&lt;abc".
    /// </summary>
    private void pmnuTextBoxSearchWordS_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = @"\<" + ((TextBox)ctlControl).SelectedText;
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = @"\<" + ((ComboBox)ctlControl).SelectedText;
        return;
      }
    }
    #endregion pmnuTextBoxSearchWordS_Click

    #region pmnuTextBoxSearchWordE_Click
    /// <summary>
    /// Puts the word-end marker \&gt; after the selection, so "abc" becomes "abc\&gt;".
    /// </summary>
    private void pmnuTextBoxSearchWordE_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = ((TextBox)ctlControl).SelectedText + @"\>";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = ((ComboBox)ctlControl).SelectedText + @"\>";
        return;
      }
    }
    #endregion pmnuTextBoxSearchWordE_Click

    #region pmnuTextBoxSearchLineS_Click
    /// <summary>
    /// Puts the line-start anchor ^ in front of the selection, so "abc" becomes "^abc".
    /// </summary>
    private void pmnuTextBoxSearchLineS_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "^" + ((TextBox)ctlControl).SelectedText;
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "^" + ((ComboBox)ctlControl).SelectedText;
        return;
      }
    }
    #endregion pmnuTextBoxSearchLineS_Click

    #region pmnuTextBoxSearchLineE_Click
    /// <summary>
    /// Puts the line-end anchor $ after the selection, so "abc" becomes "abc$".
    /// </summary>
    private void pmnuTextBoxSearchLineE_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = ((TextBox)ctlControl).SelectedText + "$";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = ((ComboBox)ctlControl).SelectedText + "$";
        return;
      }
    }
    #endregion pmnuTextBoxSearchLineE_Click

    #region pmnuTextBoxSearchSqBrack_Click
    /// <summary>
    /// Turns the selected characters into a character class: "abc" becomes "[abc]".
    /// </summary>
    private void pmnuTextBoxSearchSqBrack_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "[" + ((TextBox)ctlControl).SelectedText + "]";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "[" + ((ComboBox)ctlControl).SelectedText + "]";
        return;
      }
    }
    #endregion pmnuTextBoxSearchSqBrack_Click

    #region pmnuTextBoxSearchSqBrackNot_Click
    /// <summary>
    /// Turns the selected characters into a negated character class: "abc" becomes "[^abc]".
    /// </summary>
    private void pmnuTextBoxSearchSqBrackNot_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "[^" + ((TextBox)ctlControl).SelectedText + "]";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "[^" + ((ComboBox)ctlControl).SelectedText + "]";
        return;
      }
    }
    #endregion pmnuTextBoxSearchSqBrackNot_Click

    #region pmnuTextBoxSearchAsterisk_Click
    /// <summary>
    /// Puts * after the selection, so "ab" becomes "ab*". With no selection only the asterisk is
    /// inserted at the caret.
    /// </summary>
    private void pmnuTextBoxSearchAsterisk_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = ((TextBox)ctlControl).SelectedText + "*";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = ((ComboBox)ctlControl).SelectedText + "*";
        return;
      }
    }
    #endregion pmnuTextBoxSearchAsterisk_Click

    #region pmnuTextBoxSearchPlus_Click
    /// <summary>
    /// Puts + after the selection, so "ab" becomes "ab+".
    /// </summary>
    private void pmnuTextBoxSearchPlus_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = ((TextBox)ctlControl).SelectedText + "+";
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = ((ComboBox)ctlControl).SelectedText + "+";
        return;
      }
    }
    #endregion pmnuTextBoxSearchPlus_Click

    #region pmnuTextBoxSearchMask_Click
    /// <summary>
    /// Puts a backslash in front of the selection to escape it: "." becomes "\.". Only the first
    /// character of a longer selection is escaped.
    /// </summary>
    private void pmnuTextBoxSearchMask_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "\\" + ((TextBox)ctlControl).SelectedText;
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "\\" + ((ComboBox)ctlControl).SelectedText;
        return;
      }
    }
    #endregion pmnuTextBoxSearchMask_Click

    #region pmnuTextBoxSearchRefItem_Click
    /// <summary>
    /// One handler serves several reference items. Each item's Tag supplies the reference number,
    /// and the handler inserts a backslash and that number in place of the selection, for example
    /// \1 for a Tag of 1.
    /// </summary>
    private void pmnuTextBoxSearchRefItem_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = "\\" + ((ToolStripMenuItem)sender).Tag;
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = "\\" + ((ToolStripMenuItem)sender).Tag;
        return;
      }
    }
    #endregion pmnuTextBoxSearchRefItem_Click

    #region pmnuTextBoxReplaceItem_Click
    /// <summary>
    /// Inserts a reference for the replace field. The prefix depends on the regex checkbox state.
    /// </summary>
    private void pmnuTextBoxReplaceItem_Click(object sender, EventArgs e)
    {
      Control ctlControl = pmnuTextBoxSR.SourceControl;
      if (ctlControl == null)
      {
        ctlControl = FocusedControl();
      }
      if (ctlControl == null)
      {
        return;
      }

      // Backslash references are used when the box is checked, and "$" references in the
      // indeterminate state. With a Tag of 2 this gives \2 or $2.
      string sRefPrefix = "\\";
      if (chkSearchRegEx.CheckState == CheckState.Indeterminate)
      {
        sRefPrefix = "$";
      }

      if (ctlControl.GetType() == typeof(TextBox))
      {
        ((TextBox)ctlControl).SelectedText = sRefPrefix + ((ToolStripMenuItem)sender).Tag;
        return;
      }

      if (ctlControl.GetType() == typeof(ComboBox))
      {
        ((ComboBox)ctlControl).SelectedText = sRefPrefix + ((ToolStripMenuItem)sender).Tag;
        return;
      }
    }
    #endregion pmnuTextBoxReplaceItem_Click

    #region EventInternalHandlers

    /// <summary>
    /// Eventhandler für tabEdit_SelectedIndexChanged<br />
    /// Etabliert beim Wechseln zwischen Tabs den Editorfokus und aktualisiert die Oberfläche
    /// </summary>
    private void tabEdit_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Runs after every tab change, including the reordering commands above. If the new tab has
      // no editor, nothing further happens.
      SciEdit ctlSciEd = HlpMain.GetActiveSciEdit();
      if (ctlSciEd == null)
      {
        return;
      }

      ctlSciEd.SetFocus();
      // The editor gets focus first, then the UI update runs for this editor, so toolbar and
      // status reflect the newly selected document.
      SciEdit_UpdateUIEvent(ctlSciEd);
    }

    #endregion EventInternalHandlers
  }
}
