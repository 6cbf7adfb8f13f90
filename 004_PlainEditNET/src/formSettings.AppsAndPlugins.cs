/*
 * Handles the settings form's list of external applications and its list of plugins. The
 * application edit boxes write their values back into the selected row's columns when they lose
 * focus. The plugin list is rebuilt from HlpMain.Plugins, with each record's assembly path in the
 * fourth column; handlers use that path to look the record up again. Adding, removing, sorting or
 * moving plugins sets privPluginSettingsChanged.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web;

namespace PlainEditNET
{
  public partial class formSettings : Form
  {
    /// <summary>
    /// The dialog opens in the expanded %ProgramFiles% folder.
    /// </summary>
    private void btnAppFilenameSel_Click(object sender, EventArgs e)
    {
      dlgOpen.Title = Lng.Str("Settings.DlgAppFileNameSelTitle", "Programmdatei auswählen");
      dlgOpen.RestoreDirectory = true;
      dlgOpen.InitialDirectory = Environment.ExpandEnvironmentVariables("%ProgramFiles%");
      dlgOpen.FileName = "";
      // The filter is a sequence of description and pattern pairs split by "|", which here gives
      // two choices: executables and all files.
      dlgOpen.Filter = Lng.Str("General.Filter.Executables", "Ausführbare Dateien (*.exe;*.bat;*.cmd;*.pif)") + @"|*.exe;*.bat;*.cmd;*.pif|" + Lng.Str("General.Filter.All", "Alle Dateien (*.*)") + @"|*.*";
      if (dlgOpen.ShowDialog() == DialogResult.OK)
      {
        // Setting the text does not move focus, so the leave handler is called directly to write
        // the path into the selected row at once.
        txtAppFilename.Text = dlgOpen.FileName;
        txtAppFilename_Leave(sender, e);
      }
    }

    private void txtAppName_Leave(object sender, EventArgs e)
    {
      // A value is written back only when exactly one row is selected; otherwise the edited text
      // goes nowhere.
      if (lvApps.SelectedItems.Count != 1) { return; }
      int iIndex = lvApps.SelectedItems[0].Index;
      lvApps.SelectedItems[0].Text = txtAppName.Text;
    }

    private void txtAppFilename_Leave(object sender, EventArgs e)
    {
      if (lvApps.SelectedItems.Count != 1) { return; }
      int iIndex = lvApps.SelectedItems[0].Index;
      // The row's columns hold, in order, name, file name, parameters, show mode and shortcut, as
      // indexes 0 to 4 in these handlers.
      lvApps.SelectedItems[0].SubItems[1].Text = txtAppFilename.Text;
    }

    private void txtAppParam_Leave(object sender, EventArgs e)
    {
      if (lvApps.SelectedItems.Count != 1) { return; }
      int iIndex = lvApps.SelectedItems[0].Index;
      lvApps.SelectedItems[0].SubItems[2].Text = txtAppParam.Text;
    }

    private void cmbAppShow_Leave(object sender, EventArgs e)
    {
      if (lvApps.SelectedItems.Count != 1) { return; }
      int iIndex = lvApps.SelectedItems[0].Index;
      lvApps.SelectedItems[0].SubItems[3].Text = cmbAppShow.Text;
      lvApps.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      // The name column takes the client width the other four leave; a width of 600 with columns
      // of 150, 100, 80 and 70 gives it 200.
      lvApps.Columns[0].Width = lvApps.ClientSize.Width - lvApps.Columns[1].Width -
        lvApps.Columns[2].Width - lvApps.Columns[3].Width - lvApps.Columns[4].Width;
    }

    private void cmbAppShortcut_Leave(object sender, EventArgs e)
    {
      if (lvApps.SelectedItems.Count != 1) { return; }
      int iIndex = lvApps.SelectedItems[0].Index;
      lvApps.SelectedItems[0].SubItems[4].Text = cmbAppShortcut.Text;
      lvApps.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
      lvApps.Columns[0].Width = lvApps.ClientSize.Width - lvApps.Columns[1].Width -
        lvApps.Columns[2].Width - lvApps.Columns[3].Width - lvApps.Columns[4].Width;
    }

    private void lvApps_AfterLabelEdit(object sender, LabelEditEventArgs e)
    {
      // A null label means the edit ended with no new text, so the edit is cancelled and the row
      // keeps its old text.
      if (e.Label == null) { e.CancelEdit = true; return; }
      lvApps.Items[e.Item].Text = e.Label;
      // Rerunning the selection handler lets whatever it shows for the row pick up the new name.
      lvApps_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Sets which plugin commands are enabled and shows the details of the one selected plugin. Up
    /// needs the row index to be at least 1, and down needs it to be at most Count - 2; with three
    /// rows, row 0 cannot go up and row 2 cannot go down. Delete needs exactly one selected row,
    /// and sort needs any row.
    /// </summary>
    private void lvPlugins_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool blnOneItem = true;
      bool blnAnyItems = (lvPlugins.Items.Count > 0);
      bool blnUpEnabled = true;
      bool blnDownEnabled = true;
      bool blnEnabled = (lvPlugins.SelectedItems.Count == 1);
      int iIndex;
      if (blnEnabled)
      {
        blnOneItem = true;
        iIndex = lvPlugins.SelectedIndices[0];
        if (iIndex < 1) { blnUpEnabled = false; }
        if (iIndex > lvPlugins.Items.Count - 2) { blnDownEnabled = false; }
      }
      else
      {
        blnOneItem = false;
        blnUpEnabled = false;
        blnDownEnabled = false;
      }
      pmnuPluginsDelete.Enabled = blnOneItem;
      pmnuPluginsSort.Enabled = blnAnyItems;
      pmnuPluginsUp.Enabled = blnUpEnabled;
      pmnuPluginsDown.Enabled = blnDownEnabled;
      tbPluginsDelete.Enabled = blnOneItem;
      tbPluginsSort.Enabled = blnAnyItems;
      tbPluginsUp.Enabled = blnUpEnabled;
      tbPluginsDown.Enabled = blnDownEnabled;
      // The detail fields are cleared first, so they stay empty when nothing, or more than one
      // row, is selected.
      lblPluginNameText.Text = "";
      lblPluginAuthorText.Text = "";
      llPluginEMail.Text = "";
      llPluginURL.Text = "";
      lblPluginDescText.Text = "";
      if (!blnEnabled) { return; }
      // The plugin record is found by the assembly path in the fourth column.
      CPluginRecord objPR = HlpMain.Plugins.GetPluginByPath(lvPlugins.Items[lvPlugins.SelectedIndices[0]].SubItems[3].Text);
      if (objPR == null) { return; }
      // A record without an instance has no details to ask for, so only its name field is filled,
      // with a note that it is faulty.
      if (objPR.Instance == null)
      {
        lblPluginNameText.Text = Lng.Str("Settings.lblPluginNameInvalid", "Fehlerhaftes Plugin");
        return;
      }
      pmnuPluginsConfig.Enabled = objPR.EventHandle.Configure;
      tbPluginsConfig.Enabled = pmnuPluginsConfig.Enabled;
      // Shows the name and the version, joined by one space.
      lblPluginNameText.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Name, new object[0]), "") + " " + Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Version, new object[0]), "0.0.0.0");
      lblPluginAuthorText.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Author, new object[0]), "");
      llPluginEMail.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.EMail, new object[0]), "");
      llPluginURL.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Website, new object[0]), "");
      lblPluginDescText.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Description, new object[0]), "");
    }

    /// <summary>
    /// Adds a plugin chosen from the Plugins folder under the application path. A path already in
    /// HlpMain.Plugins is refused with a warning. If AddPlugin returns false an error message is
    /// shown, but the list is refreshed, selecting the chosen path if it has a row, and the
    /// settings are marked as changed in either case.
    /// </summary>
    private void pmnuPluginsAdd_Click(object sender, EventArgs e)
    {
      dlgOpen.Title = Lng.Str("Settings.DlgAddPluginTitle", "Plugin hinzufügen");
      dlgOpen.Filter = Lng.Str("General.Filter.Plugins", "Plugin-Dateien (*.dll)") + @"|*.dll|" + Lng.Str("General.Filter.All", "Alle Dateien (*.*)") + @"|*.*";
      dlgOpen.DefaultExt = "dll";
      dlgOpen.InitialDirectory = Settings.Config.AppPath+"Plugins\\";
      if (dlgOpen.ShowDialog(this)==DialogResult.OK)
      {
        CPluginRecord objPlugin = HlpMain.Plugins.GetPluginByPath(dlgOpen.FileName);
        if (objPlugin!=null)
        {
          MessageBox.Show(Lng.Str("Settings.DlgAddPluginExistsText","Dieses Plugin ist bereits eingebunden."), Lng.Str("Settings.DlgAddPluginTitle","Plugin hinzufügen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        if (!HlpMain.Plugins.AddPlugin(dlgOpen.FileName))
        {
          MessageBox.Show(Lng.Str("Settings.DlgAddPluginErrText","Diese Datei ist entweder kein Plugin für Phalanx,\\woder es ist veraltet oder fehlerhaft."), Lng.Str("Settings.DlgAddPluginTitle","Plugin hinzufügen"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        else
        {
          MessageBox.Show(Lng.Str("Settings.DlgAddPluginOkText","Das Plugin wurde erfolgreich hinzugefügt."), Lng.Str("Settings.DlgAddPluginTitle","Plugin hinzufügen"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        RefreshPluginsList(dlgOpen.FileName);
        privPluginSettingsChanged = true;
      }
    }

    private void pmnuPluginsDel_Click(object sender, EventArgs e)
    {
      if (lvPlugins.SelectedIndices.Count!=1) { return; }
      int iIndex = lvPlugins.SelectedIndices[0];
      // The question names the row's plugin in place of {0}; only Yes removes it, while No and
      // Cancel leave everything as it is.
      if (MessageBox.Show(Lng.Str("Settings.DlgDelPluginText","Möchten Sie das Plugin \"{0}\" aus der Liste entfernen?",lvPlugins.Items[iIndex].Text), Lng.Str("Settings.DlgDelPluginTitle","Plugin entfernen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)==DialogResult.Yes)
      {
        HlpMain.Plugins.ClosePlugin(HlpMain.Plugins.GetPluginByPath(lvPlugins.Items[iIndex].SubItems[3].Text));
        RefreshPluginsList("");
        privPluginSettingsChanged = true;
      }
    }

    private void pmnuPluginsSort_Click(object sender, EventArgs e)
    {
      // Sorting is set back to None after one sort, so that rows moved up or down later are not
      // sorted again by the list view.
      lvPlugins.Sorting = SortOrder.Ascending;
      lvPlugins.Sort();
      lvPlugins.Sorting = SortOrder.None;
      if (lvPlugins.SelectedItems.Count>0)
      {
        lvPlugins.SelectedItems[0].Focused = true;
      }
      privPluginSettingsChanged = true;
    }

    private void pmnuPluginsUp_Click(object sender, EventArgs e)
    {
      if (lvPlugins.SelectedItems.Count!=1) { return; }
      int iIndex = lvPlugins.SelectedItems[0].Index;
      if (iIndex<1) { return; }
      ListViewItem objItem = new ListViewItem();
      // The row is removed and inserted one place higher; BeginUpdate and EndUpdate keep the list
      // from redrawing between the two steps.
      lvPlugins.BeginUpdate();
      objItem = lvPlugins.SelectedItems[0];
      lvPlugins.Items.RemoveAt(iIndex);
      lvPlugins.Items.Insert(iIndex-1, objItem);
      lvPlugins.EndUpdate();
      // The moved row is made the selected and focused one again after its reinsertion.
      objItem.Selected = true;
      objItem.Focused = true;
      privPluginSettingsChanged = true;
    }

    private void pmnuPluginsDown_Click(object sender, EventArgs e)
    {
      if (lvPlugins.SelectedItems.Count!=1) { return; }
      int iIndex = lvPlugins.SelectedItems[0].Index;
      // The last row cannot move further down.
      if (iIndex>=lvPlugins.Items.Count-1) { return; }
      ListViewItem objItem = new ListViewItem();
      lvPlugins.BeginUpdate();
      objItem = lvPlugins.SelectedItems[0];
      lvPlugins.Items.RemoveAt(iIndex);
      lvPlugins.Items.Insert(iIndex+1, objItem);
      lvPlugins.EndUpdate();
      objItem.Selected = true;
      objItem.Focused = true;
      privPluginSettingsChanged = true;
    }

    private void pmnuPluginsConfig_Click(object sender, EventArgs e)
    {
      if (lvPlugins.SelectedIndices.Count!=1) { return; }
      int iIndex = lvPlugins.SelectedIndices[0];
      CPluginRecord objPR = HlpMain.Plugins.GetPluginByPath(lvPlugins.Items[iIndex].SubItems[3].Text);
      if (objPR == null) { return; }
      if (!objPR.EventHandle.Configure) { return; }
      // Asks the plugin to open its own settings, with this form passed as owner.
      int iResult = (int)objPR.Instance.EventHandler(PluginUtils.PlugEvent.Configure, new Object[] { this });
    }

    // own functions
    private void RefreshPluginsList(string sSelectFileName)
    {
      // Rows follow the order of HlpMain.Plugins. A record with a State below 0 gets placeholder
      // texts, State 0 shows Ok, 1 shows an error, and any other value shows unknown. The assembly
      // path is always added as the fourth column, which the other handlers use as the key. A
      // given path selects and scrolls to its row, and selects nothing if no row has it; an empty
      // path selects the first row.
      lvPlugins.Items.Clear();
      ListViewItem objItem;
      CPluginRecord objPR;
      for (int i=0;i<HlpMain.Plugins.Count;i++)
      {
        objPR = HlpMain.Plugins.GetPlugin(i);
        objItem = new ListViewItem();
        if (objPR.State < 0)
        {
          objItem.Text = Lng.Str("Settings.lvPluginNameInvalid","Fehlerhaftes Plugin");
          objItem.SubItems.Add(Lng.Str("Settings.lvPluginVersionInvalid","???"));
          objItem.SubItems.Add(Lng.Str("Settings.lvPluginSateUnknown","Unbekannt"));
        }
        else
        {
          objItem.Text = Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Name, new object[0]), "");
          objItem.SubItems.Add(Fnc.GetStrFromObject(objPR.Instance.PluginCmd(PluginUtils.PlugInfo.Version, new object[0]), "0.0.0.0"));
          switch (objPR.State)
          {
            case (0): { objItem.SubItems.Add(Lng.Str("Settings.lvPluginSateOk", "Ok")); break; }
            case (1): { objItem.SubItems.Add(Lng.Str("Settings.lvPluginSateError", "Fehler")); break; }
            default: { objItem.SubItems.Add(Lng.Str("Settings.lvPluginSateUnknown", "Unbekannt")); break; }
          }
        }
        objItem.SubItems.Add(objPR.AssemblyPath);
        lvPlugins.Items.Add(objItem);
      }
      if (sSelectFileName.Length>0)
      {
        for (int i=0;i<lvPlugins.Items.Count;i++)
        {
          if (lvPlugins.Items[i].SubItems[3].Text == sSelectFileName)
          {
            lvPlugins.EnsureVisible(i);
            lvPlugins.Items[i].Selected = true;
            lvPlugins.Items[i].Focused = true;
            break;
          }
        }
      }
      else
      {
        if (lvPlugins.Items.Count>0)
        {
          lvPlugins.Items[0].Selected = true;
          lvPlugins.Items[0].Focused = true;
        }
        else
        {
          // An empty list raises no selection change, so the handler is called directly to disable
          // the commands and clear the details.
          lvPlugins_SelectedIndexChanged(null, null);
        }
      }
    }

    private void tbPluginsDownload_Click(object sender, EventArgs e)
    {
      try
      {
        // The web page opens through the shell, so the default browser handles it; if it fails to
        // start, an error message is shown instead.
        System.Diagnostics.Process objProcess = new Process();
        objProcess.StartInfo.FileName = "http://www.plugin-downloads.example/dlplaineditnet.php#plugins";
        objProcess.StartInfo.UseShellExecute = true;
        objProcess.Start();
      }
      catch
      {
        MessageBox.Show(Lng.Str("General.MsgNoDefaultBrowserText","Ihr Standard-Webbrowser konnte nicht gestartet werden."), Lng.Str("General.MsgNoDefaultBrowserTitle","Standard-Webbrowser nicht gefunden"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }
}
