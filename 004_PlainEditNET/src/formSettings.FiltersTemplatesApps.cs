/*
 * Backs four pages of the settings dialog: file filters, shell integration, text templates and
 * external programs. Filter and program rows live in list views, and the text boxes and combos
 * beside them write back into the selected row when they lose focus. SaveFilterList and
 * SaveApplicationList copy the rows into Settings.General, and LoadApplicationList fills the
 * program list from there. The integration handler writes or removes registry entries and
 * shortcuts according to the checkboxes and reports every failure in one message. Templates are
 * nodes in privTemplates, each with .MenuText, .Before, .Select and .After values, and
 * UpdateTemplateList refills the name combo after every create, rename or delete.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;

using WshShell = IWshRuntimeLibrary.WshShellClass;
using IShortcut = IWshRuntimeLibrary.IWshShortcut;

namespace PlainEditNET
{
    public partial class formSettings : Form
    {
        /// <summary>
        /// Rebuilds Settings.General.Filters from the list view rows in display order, so moves and
        /// sorting done in the list carry over. It clears the settings first so they end up holding
        /// exactly the shown rows. Each row must have the three subitems read below (filter,
        /// default extension, syntax).
        /// </summary>
        private void SaveFilterList()
        {
            // Filterliste wegschreiben
            Settings.General.Filters.Clear();
            for (int i = 0; i < lvFilter.Items.Count; i++)
            {
                Settings.CFilter objFilter = new Settings.CFilter();
                objFilter.Name = lvFilter.Items[i].Text;
                objFilter.Filter = lvFilter.Items[i].SubItems[1].Text;
                objFilter.DefExt = lvFilter.Items[i].SubItems[2].Text;
                // Syntax-Spalte auswerten
                if (lvFilter.Items[i].SubItems[3].Text == Lng.Str("General.Syntax.None", "Keine"))
                {
                    // A row whose syntax cell shows the localized none-entry is saved with an
                    // empty LexerName. Any other cell text is taken as the lexer name itself.
                    objFilter.LexerName = "";
                }
                else
                {
                    objFilter.LexerName = lvFilter.Items[i].SubItems[3].Text;
                }
                Settings.General.Filters.Add(objFilter);
            }
        }

        /// <summary>
        /// Enables the edit fields and toolbar buttons to match the selection. Editing, deleting
        /// and moving need exactly one selected row, and sorting needs only a non-empty list. With
        /// no single selection the fields are cleared and disabled. Example: with 3 rows and index
        /// 2 selected, Up is enabled and Down is disabled because 2 is not less than 2.
        /// </summary>
        private void lvFilter_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Dateifiltertool dung Aktionsbuttons sensitiv schalten
            bool bSel = lvFilter.SelectedItems.Count == 1;
            tbFilterDelete.Enabled = bSel;
            tbFilterSort.Enabled = lvFilter.Items.Count > 0;

            if (!bSel)
            {
                tbFilterUp.Enabled = false;
                tbFilterDown.Enabled = false;
                txtFilterName.Enabled = false;
                txtFilterFilter.Enabled = false;
                txtFilterDefExt.Enabled = false;
                cmbFilterSyntax.Enabled = false;

                txtFilterName.Text = "";
                txtFilterFilter.Text = "";
                txtFilterDefExt.Text = "";
                // Resets the syntax combo to its first entry, so the combo needs at least one
                // item.
                cmbFilterSyntax.SelectedIndex = 0;
            }
            else
            {
                int iSelIndex = lvFilter.SelectedItems[0].Index;
                tbFilterUp.Enabled = iSelIndex > 0;
                tbFilterDown.Enabled = iSelIndex < lvFilter.Items.Count - 1;
                txtFilterName.Enabled = true;
                txtFilterFilter.Enabled = true;
                txtFilterDefExt.Enabled = true;
                cmbFilterSyntax.Enabled = true;

                txtFilterName.Text = (lvFilter.SelectedItems[0]).Text;
                txtFilterFilter.Text = (lvFilter.SelectedItems[0]).SubItems[1].Text;
                txtFilterDefExt.Text = (lvFilter.SelectedItems[0]).SubItems[2].Text;
                // Copies the syntax cell text into the combo. New rows carry the localized
                // none-entry here.
                cmbFilterSyntax.Text = (lvFilter.SelectedItems[0]).SubItems[3].Text;
            }
        }

        /// <summary>
        /// Appends a placeholder row with the localized new name, empty filter and extension, and
        /// the none syntax, then selects it. Selecting it raises SelectedIndexChanged, which loads
        /// the row into the edit fields. Focus then goes to the name box so the user can type the
        /// name straight away.
        /// </summary>
        private void tbFilterNew_Click(System.Object sender, System.EventArgs e)
        {
            lvFilter.SelectedItems.Clear();
            ListViewItem i = new ListViewItem(Lng.Str("Settings.lvFilter.NewFilter", "Neuer Filter"));
            i.SubItems.Add("");
            i.SubItems.Add("");
            i.SubItems.Add(Lng.Str("General.Syntax.None", "Keine"));
            lvFilter.Items.Add(i);
            i.Selected = true;
            i.Focused = true;
            lvFilter.EnsureVisible(lvFilter.Items.Count - 1);
            // Column 0 takes whatever width the other three columns leave, so the columns fill the
            // client area. It is recomputed because ClientSize can change once rows are added or
            // removed.
            lvFilter.Columns[0].Width = lvFilter.ClientSize.Width - lvFilter.Columns[1].Width 
                - lvFilter.Columns[2].Width - lvFilter.Columns[3].Width;
            txtFilterName.Focus();
        }

        /// <summary>
        /// Removes the selected row only on Yes. No and Cancel both keep it. Afterwards, if nothing
        /// is selected but rows remain, the first row is selected so the edit fields show a row
        /// again.
        /// </summary>
        private void tbFilterDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (lvFilter.SelectedItems.Count != 1)
                return;
            
            if (MessageBox.Show(
                Lng.Str("Settings.MsgFilterDeleteText", "Soll der Filter \"{0}\" gelöscht werden?", lvFilter.SelectedItems[0].Text),
                Lng.Str("Settings.MsgFilterDeleteTitle", "Filter löschen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                lvFilter.Items.RemoveAt(lvFilter.SelectedItems[0].Index);

            // Wenn nichts mehr markiert ist, dann das erste Element markieren
            if (lvFilter.SelectedItems.Count == 0 && lvFilter.Items.Count > 0)
            {
                // Example: deleting the selected middle row of three leaves two unselected rows,
                // so index 0 becomes selected, focused and scrolled into view.
                lvFilter.Items[0].Selected = true;
                lvFilter.Items[0].Focused = true;
                lvFilter.EnsureVisible(0);
            }

            // Liste neu malen
            lvFilter.Refresh();
            // Recomputes the fill width of column 0 after the removal.
            lvFilter.Columns[0].Width = lvFilter.ClientSize.Width - lvFilter.Columns[1].Width 
                - lvFilter.Columns[2].Width - lvFilter.Columns[3].Width;
        }

        /// <summary>
        /// Sorts ascending by item text, which is the name column. Sorting is switched on only for
        /// this call and then set back to None, so later inserts from New, Up and Down keep the
        /// positions they are given.
        /// </summary>
        private void tbFilterSort_Click(System.Object sender, System.EventArgs e)
        {
            // Filterliste alphabetisch sortieren
            lvFilter.Sorting = SortOrder.Ascending;
            lvFilter.Sort();
            lvFilter.Sorting = SortOrder.None;
            // Puts keyboard focus back on the selected row, which may have moved during the sort.
            if (lvFilter.SelectedItems.Count > 0)
                lvFilter.SelectedItems[0].Focused = true;
        }

        /// <summary>
        /// Moves the single selected row up one place by removing it and reinserting the same item
        /// object, so its subitems move with it. Index 0 cannot move up. Example: index 3 becomes
        /// index 2.
        /// </summary>
        private void tbFilterUp_Click(System.Object sender, System.EventArgs e)
        {
            // Das ausgewählte Element in der Liste nach oben bewegen
            int i;
            ListViewItem item;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            i = lvFilter.SelectedItems[0].Index;
            if (i < 1)
                return; // nicht möglich
            item = new ListViewItem();
            // BeginUpdate/EndUpdate stop repainting while the row is briefly out of the list.
            lvFilter.BeginUpdate();
            item = lvFilter.SelectedItems[0];
            lvFilter.Items.RemoveAt(i);
            lvFilter.Items.Insert(i - 1, item);
            lvFilter.EndUpdate();
            // Selection and focus are set again after reinsertion so the moved row stays the
            // current one for the buttons and edit fields.
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>
        /// Mirror of the Up handler. The last row cannot move down. Example: in a 5-row list index
        /// 4 is refused, and index 1 becomes 2.
        /// </summary>
        private void tbFilterDown_Click(System.Object sender, System.EventArgs e)
        {
            // Das ausgewählte Element in der Liste nach unten bewegen
            int i;
            ListViewItem item;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            i = lvFilter.SelectedItems[0].Index;
            if (i >= lvFilter.Items.Count - 1)
                return; // nicht möglich
            item = new ListViewItem();
            lvFilter.BeginUpdate();
            item = lvFilter.SelectedItems[0];
            lvFilter.Items.RemoveAt(i);
            lvFilter.Items.Insert(i + 1, item);
            lvFilter.EndUpdate();
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>
        /// Writes the name box into the selected row when the box loses focus. SaveFilterList reads
        /// the list, not the boxes, so an edit counts only once focus leaves the box. With no
        /// single selection the typed text is not written.
        /// </summary>
        private void txtFilterName_Leave(System.Object sender, System.EventArgs e)
        {
            int i;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            else
                i = lvFilter.SelectedItems[0].Index;

            lvFilter.SelectedItems[0].Text = txtFilterName.Text;
        }

        /// <summary>
        /// Writes the pattern box into column 1 of the selected row when it loses focus.
        /// </summary>
        private void txtFilterFilter_Leave(System.Object sender, System.EventArgs e)
        {
            int i;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            else
                i = lvFilter.SelectedItems[0].Index;

            lvFilter.SelectedItems[0].SubItems[1].Text = txtFilterFilter.Text;
        }

        /// <summary>
        /// Writes the default extension into column 2 of the selected row when the box loses focus.
        /// </summary>
        private void txtFilterDefExt_Leave(System.Object sender, System.EventArgs e)
        {
            int i;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            else
                i = lvFilter.SelectedItems[0].Index;

            lvFilter.SelectedItems[0].SubItems[2].Text = txtFilterDefExt.Text;
        }

        /// <summary>
        /// Writes the syntax text into column 3. SaveFilterList later turns the none-entry back
        /// into an empty lexer name.
        /// </summary>
        private void cmbFilterSyntax_Leave(System.Object sender, System.EventArgs e)
        {
            int i;
            if (lvFilter.SelectedItems.Count != 1)
                return;
            else
                i = lvFilter.SelectedItems[0].Index;

            lvFilter.SelectedItems[0].SubItems[3].Text = cmbFilterSyntax.Text;
        }

        /// <summary>
        /// Handles in-place renaming in the list. A null Label means the edit was cancelled, so it
        /// is cancelled here too. Otherwise the new text is stored and the selection handler runs
        /// again so txtFilterName shows the new name.
        /// </summary>
        private void lvFilter_AfterLabelEdit(System.Object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                e.CancelEdit = true;
                return;
            }
            lvFilter.Items[e.Item].Text = e.Label;
            // Passing the label-edit args works because the selection handler reads neither
            // parameter.
            lvFilter_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Only ticks the boxes. Nothing reaches the registry until btnAssociateNow is clicked.
        /// </summary>
        private void btnAssocSelAll_Click(System.Object sender, System.EventArgs e)
        {
            // Alle Dateinamenserweiterungen markieren
            for (int i = 0; i < lstAssociate.Items.Count; i++)
                lstAssociate.SetItemChecked(i, true);
        }

        /// <summary>
        /// Clears every tick. As with select-all, the registry changes only when btnAssociateNow
        /// runs.
        /// </summary>
        private void btnAssocSelNone_Click(System.Object sender, System.EventArgs e)
        {
            // Alle Dateinamenserweiterungen demarkieren
            for (int i = 0; i < lstAssociate.Items.Count; i++)
                lstAssociate.SetItemChecked(i, false);
        }

        /// <summary>
        /// Applies integration from the current checkbox states in a fixed order: all-users context
        /// menu, current-user context menu, application registration, per-extension associations,
        /// Send To shortcut, Programs shortcut. A checked option writes its entries and an
        /// unchecked one removes them, so running again with fewer ticks undoes earlier
        /// integration. A failed write sets bError and the next step still runs. One message at the
        /// end reports the result.
        /// </summary>
        private void btnAssociateNow_Click(System.Object sender, System.EventArgs e)
        {
            bool bError = false;

            if (chkIntegrateContextAll.Checked)
            {
                // Eintrag für alle KONTEXT-Menu is Registry schreiben
                try
                {
                    // Writing under HKEY_LOCAL_MACHINE normally needs administrative rights.
                    // Without them SetValue throws and the run reports partial failure. The
                    // command quotes both the exe path and %1 so paths with spaces stay single
                    // arguments.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\Classes\*\shell\PlainEdit.NET\Command", "",
                        "\"" + Settings.Config.AppExeFile + "\" \"%1\"");
                }
                catch
                {
                    bError = true;
                }
            }
            else
            {
                // Alle-KONTEXT-Menu-Registry-Einträge entfernen
                try
                {
                    // DeleteSubKeyTree removes the verb key together with its Command subkey. It
                    // throws when the key does not exist, so errors during removal are ignored and
                    // do not count as failures.
                    Registry.LocalMachine.DeleteSubKeyTree(@"Software\Classes\*\shell\PlainEdit.NET");
                }
                catch
                {
                }
            }

            if (chkIntegrateContextUser.Checked)
            {
                // Eintrag für den Benutzer KONTEXT-Menu is Registry schreiben
                try
                {
                    // Per-user copy of the context-menu entry under HKEY_CURRENT_USER. Like the
                    // machine-wide entry, it runs the exe with the clicked file as a quoted
                    // argument.
                    Registry.SetValue(@"HKEY_CURRENT_USER\Software\Classes\*\shell\PlainEdit.NET\Command", "",
                        "\"" + Settings.Config.AppExeFile + "\" \"%1\"");
                }
                catch
                {
                    bError = true;
                }
            }
            else
            {
                // Benutzer-KONTEXT-Menu-Registry-Einträge entfernen
                try
                {
                    Registry.CurrentUser.DeleteSubKeyTree(@"Software\Classes\*\shell\PlainEdit.NET");
                }
                catch
                {
                }
            }


            // The exe's file name is used both as the Applications subkey name and as the value
            // compared in each extension's FileExts entries.
            string sAppName = Fnc.GetFileName(Settings.Config.AppExeFile);

            // The Applications\<name> command is what the UserChoice Progid written below points
            // to. It is kept while any extension is ticked and removed when none are.
            if (lstAssociate.CheckedItems.Count > 0)
            {
                // Eintrag in Registry schreiben: Anwendung öffnet die markierten Endungen
                try
                {
                    Registry.SetValue(
                        @"HKEY_CURRENT_USER\Software\Classes\Applications\" + sAppName + @"\shell\open\command", "",
                        "\"" + Settings.Config.AppExeFile + "\" \"%1\"");
                }
                catch
                {
                    bError = true;
                }
            }
            else
            {
                // Anwendungs-Registry-Einträge entfernen
                try
                {
                    Registry.CurrentUser.DeleteSubKeyTree(
                        @"Software\Classes\Applications\" + sAppName);
                }
                catch
                {
                }
            }

            // One try covers the whole loop. An exception on one extension skips the rest and
            // marks the run as failed.
            try
            {
                // For each listed extension, a ticked entry gets its FileExts Application and
                // UserChoice\Progid values pointed at this exe. An unticked entry has those values
                // deleted, but only when they currently name this exe, so associations made by
                // other programs stay as they are.
                for (int i = 0; i < lstAssociate.Items.Count; i++)
                {
                    if (lstAssociate.GetItemChecked(i))
                    {
                        // Einträge in Registry schreiben: Verknüpfe Dateiendungen mit der Anwendung
                        if (
                            !(Fnc.RegGetString(
                            @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                            lstAssociate.Items[i].ToString(), "Application", "") == sAppName))
                        {
                            // Written only when the current value differs, so extensions that
                            // already point here are not touched.
                            Registry.SetValue(
                                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                                lstAssociate.Items[i].ToString(), "Application", sAppName);
                        }
                        if (
                            !(Fnc.RegGetString(
                            @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                            lstAssociate.Items[i].ToString() + @"\UserChoice", "Progid", "") ==
                            @"Applications\" + sAppName))
                        {
                            // The Progid has the form Applications\<exe name>, matching the key
                            // registered above.
                            Registry.SetValue(
                                @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                                lstAssociate.Items[i].ToString() + @"\UserChoice", "Progid", @"Applications\" + sAppName);
                        }
                    }
                    else
                    {
                        // Unmarkierte Endungen aus der Registry entfernen

                        if (
                            Fnc.RegGetString(
                            @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                            lstAssociate.Items[i].ToString(), "Application", "") == sAppName)
                        {
                            // Deletion goes through an opened key because Registry has no static
                            // way to delete a value.
                            RegistryKey rk;
                            try
                            {
                                // Opened writable. OpenSubKey returns null for a missing key, and
                                // an exception such as denied access is also turned into null, so
                                // the value is just left in place.
                                rk =
                                    Registry.CurrentUser.OpenSubKey(
                                    @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + lstAssociate.Items[i].ToString(),
                                    true);
                            }
                            catch
                            {
                                rk = null;
                            }
                            if (rk != null)
                            {
                                // throwOnMissingValue false means a value that is already gone is
                                // not an error.
                                rk.DeleteValue("Application", false);
                            }
                        }
                        if (
                            Fnc.RegGetString(
                            @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                            lstAssociate.Items[i].ToString() + @"\UserChoice", "Progid", "") ==
                            @"Applications\" + sAppName)
                        {
                            RegistryKey rk;
                            try
                            {
                                // Same pattern for the UserChoice subkey: open it writable, and
                                // treat an exception as a missing key.
                                rk =
                                    Registry.CurrentUser.OpenSubKey(
                                    @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" +
                                    lstAssociate.Items[i].ToString() + @"\UserChoice", true);
                            }
                            catch
                            {
                                rk = null;
                            }
                            if (rk != null)
                            {
                                // Removes only the Progid value, and a missing value raises no
                                // error.
                                rk.DeleteValue("Progid", false);
                            }
                        }
                    }
                }
            }
            catch
            {
                bError = true;
            }


            // Any existing shortcut is deleted and a new one is created through the Windows Script
            // Host COM object, so it always targets the current AppExeFile. WindowStyle 1 opens a
            // normal window, and ", 0" takes the first icon in the exe.
            if (chkIntegrateSendTo.Checked)
            {
                // Eintrag im SendTo-Ordner machen
                try
                {
                    // The folder path gets a trailing separator so the shortcut file name can be
                    // appended directly.
                    string sSendToDir = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
                    // vorhandene Verknüpfung löschen
                    if (File.Exists(sSendToDir + "PlainEdit.NET.lnk")) File.Delete(sSendToDir + "PlainEdit.NET.lnk");
                    // Neue Verknüpfung im Senden-An-Ordner anlegen
                    WshShell wsh = new WshShell();
                    IShortcut sc = (IShortcut)wsh.CreateShortcut(sSendToDir + "PlainEdit.NET.lnk");
                    sc.WindowStyle = 1;
                    sc.TargetPath = Settings.Config.AppExeFile;
                    sc.IconLocation = Settings.Config.AppExeFile + ", 0";
                    sc.Save();
                }
                catch
                {
                    bError = true;
                }
            }
            else
            {
                // Eintrag im SendTo-Ordner löschen
                try
                {
                    // Unlike the registry removals, a failed delete here counts as an error. The
                    // File.Exists check keeps a missing shortcut from being one.
                    string sSendToDir = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.SendTo));
                    // vorhandene Verknüpfung löschen
                    if (File.Exists(sSendToDir + "PlainEdit.NET.lnk")) File.Delete(sSendToDir + "PlainEdit.NET.lnk");
                }
                catch
                {
                    bError = true;
                }
            }


            // Same create-or-delete handling for the current user's Start-menu Programs folder.
            if (chkIntegratePrograms.Checked)
            {
                // Eintrag im Programme-Ordner machen
                try
                {
                    string sProgramsDir = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
                    // vorhandene Verknüpfung löschen
                    if (File.Exists(sProgramsDir + "PlainEdit.NET.lnk")) File.Delete(sProgramsDir + "PlainEdit.NET.lnk");
                    // Neue Verknüpfung im Programme-Ordner anlegen
                    WshShell wsh = new WshShell();
                    IShortcut sc = (IShortcut)wsh.CreateShortcut(sProgramsDir + "PlainEdit.NET.lnk");
                    sc.WindowStyle = 1;
                    sc.TargetPath = Settings.Config.AppExeFile;
                    sc.IconLocation = Settings.Config.AppExeFile + ", 0";
                    sc.Save();
                }
                catch
                {
                    bError = true;
                }
            }
            else
            {
                // Eintrag im Programme-Ordner löschen
                try
                {
                    string sProgramsDir = Fnc.AddPathSlash(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
                    // vorhandene Verknüpfung löschen
                    if (File.Exists(sProgramsDir + "PlainEdit.NET.lnk")) File.Delete(sProgramsDir + "PlainEdit.NET.lnk");
                }
                catch
                {
                    bError = true;
                }
            }


            // Shows one summary message only. Which step failed is not reported.
            if (bError)
            {
                MessageBox.Show(Lng.Str("Settings.MsgIntegrationErrText", "Die Integration konnte nicht oder nur teilweise eingerichtet werden."),
                    Lng.Str("Settings.MsgIntegrationTitle", "Integration"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(Lng.Str("Settings.MsgIntegrationOkText", "Die Integration wurde erfolgreich eingerichtet."),
                    Lng.Str("Settings.MsgIntegrationTitle", "Integration"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Loads the chosen template's four texts into the edit boxes and enables them along with
        /// Rename and Delete. Values come from privTemplates under "&lt;name&gt;.MenuText",
        /// ".Before", ".Select" and ".After", with empty text as the default. With no selection
        /// (index -1) all fields are cleared and disabled.
        /// </summary>
        private void cmbTemplateName_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTemplateMenuText.Enabled = cmbTemplateName.SelectedIndex > -1;
            txtTemplateBefore.Enabled = txtTemplateMenuText.Enabled;
            txtTemplateAsSel.Enabled = txtTemplateMenuText.Enabled;
            txtTemplateAfter.Enabled = txtTemplateMenuText.Enabled;
            tbTemplateRename.Enabled = cmbTemplateName.SelectedIndex > -1;
            tbTemplateDelete.Enabled = tbTemplateRename.Enabled;

            if (cmbTemplateName.SelectedIndex > -1)
            {
                string sTemplate = cmbTemplateName.Text;
                txtTemplateMenuText.Text = privTemplates.GetValueString(sTemplate + ".MenuText", ""); // Text im Menü (Bezeichner)
                txtTemplateBefore.Text = privTemplates.GetValueString(sTemplate + ".Before", ""); // Vorlage VOR der Auswahl (bei fehlender Auswahl)
                txtTemplateAsSel.Text = privTemplates.GetValueString(sTemplate + ".Select", ""); // Vorlage ALS Auswahl (bei vorhandener Auswahl)
                txtTemplateAfter.Text = privTemplates.GetValueString(sTemplate + ".After", ""); // Vorlage NACH der Auswahl (bei fehlender Auswahl)
            }
            else
            {
                // Anzeige löschen
                txtTemplateMenuText.Text = "";
                txtTemplateBefore.Text = "";
                txtTemplateAsSel.Text = "";
                txtTemplateAfter.Text = "";
            }
        }

        /// <summary>
        /// Taking focus makes a template text box that is being edited raise Leave. Its text is
        /// therefore saved to the current template before the dropdown can change the selection.
        /// </summary>
        private void cmbTemplateName_DropDown(object sender, EventArgs e)
        {
            cmbTemplateName.Focus();
        }

        /// <summary>
        /// Saves the menu text on leaving, but only if a template with the combo's name exists.
        /// This keeps SetValue from creating a node for an empty or unknown name.
        /// </summary>
        private void txtTemplateMenuText_Leave(object sender, EventArgs e)
        {
            if (privTemplates.GetNodeByPath(cmbTemplateName.Text) != null)
            {
                privTemplates.SetValue(cmbTemplateName.Text + ".MenuText", txtTemplateMenuText.Text);
            }
        }

        /// <summary>
        /// Same guarded save for the text placed before the cursor when there is no selection.
        /// </summary>
        private void txtTemplateBefore_Leave(object sender, EventArgs e)
        {
            if (privTemplates.GetNodeByPath(cmbTemplateName.Text) != null)
            {
                privTemplates.SetValue(cmbTemplateName.Text + ".Before", txtTemplateBefore.Text);
            }
        }

        /// <summary>
        /// Same guarded save for the text used when a selection exists.
        /// </summary>
        private void txtTemplateAsSel_Leave(object sender, EventArgs e)
        {
            if (privTemplates.GetNodeByPath(cmbTemplateName.Text) != null)
            {
                privTemplates.SetValue(cmbTemplateName.Text + ".Select", txtTemplateAsSel.Text);
            }
        }

        /// <summary>
        /// Same guarded save for the text placed after the cursor when there is no selection.
        /// </summary>
        private void txtTemplateAfter_Leave(object sender, EventArgs e)
        {
            if (privTemplates.GetNodeByPath(cmbTemplateName.Text) != null)
            {
                privTemplates.SetValue(cmbTemplateName.Text + ".After", txtTemplateAfter.Text);
            }
        }

        /// <summary>
        /// Focus moves to the combo first so pending box edits are saved through Leave. The dialog
        /// is shown again after every OK whose name is already taken. Cancel ends the loop, and a
        /// free name creates the template and breaks out. An empty name returns at once.
        /// </summary>
        private void tbTemplateNew_Click(object sender, EventArgs e)
        {
            cmbTemplateName.Focus();            
            formInputDlg frm = new formInputDlg();
            frm.Text = Lng.Str("Settings.DlgTemplateNewTitle", "Neue Textvorlage erstellen");
            frm.lblInput.Text = Lng.Str("Settings.DlgTemplateNewText", "Bitte geben Sie einen Namen für die neuen Textvorlage an:");
            // Names must start with a letter and go on with letters, digits or underscores; they
            // are lower-cased below.
            frm.pubMatchRegEx = @"^[a-zA-Z][a-zA-Z\d_]*$";
            // The dialog receives the pattern and its localized description along with the prompt.
            frm.pubMatchDescription = Lng.Str("Settings.DlgTemplateFormat", "Namen für Textvorlagen müssen mit einem Bustaben beginnen und dürfen nur Buchstaben und Zahlen enthalten.");
            DialogResult dlgRes = DialogResult.OK;
            try
            {
                while (dlgRes == DialogResult.OK)
                {
                    dlgRes = frm.ShowDialog();
                    if (dlgRes == System.Windows.Forms.DialogResult.OK)
                    {
                        // Names are trimmed and lower-cased before the existence check and before
                        // storing. Example: " Sig_1 " becomes "sig_1" and clashes with an existing
                        // "sig_1".
                        string sTemplateName = frm.txtInput.Text.Trim().ToLowerInvariant();
                        if (string.IsNullOrEmpty(sTemplateName)) return;
                        // A null node means the name is free.
                        if (privTemplates.GetNodeByPath(sTemplateName) == null)
                        {
                            // Vorlage anlegen
                            privTemplates.SetValue(sTemplateName + ".MenuText", ""); // Erst Menüeintrag, legt dann auch den Vorlagenknoten an
                            // Rebuilds the combo and selects the new template. Its selection
                            // change loads the empty fields.
                            UpdateTemplateList(sTemplateName);
                            break;
                        }
                        else
                        {
                            // Vorlagenname ist schon vorgegeben
                            MessageBox.Show(Lng.Str("Settings.MsgTemplateExistsText", "Eine Textvorlage mit dem Namen \"{0}\" existiert bereits.\\wBitte geben Sie einen anderen Namen für die Vorlage an.", sTemplateName),
                                Lng.Str("Settings.MsgTemplateNewTitle", "Textvorlage erstellen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            finally
            {
                // Disposing in finally covers every exit: Cancel, the empty-name return and a
                // successful break.
                frm.Dispose();
            }
        }

        /// <summary>
        /// Renames the selected template with the same retry loop as creation. The dialog starts
        /// with the current name, and the new name is trimmed and lower-cased. The node is looked
        /// up before the dialog opens and is passed to RenameNode.
        /// </summary>
        private void tbTemplateRename_Click(object sender, EventArgs e)
        {
            cmbTemplateName.Focus();
            // With no template behind the combo text, for example an empty combo, there is nothing
            // to rename.
            XmlNode node = privTemplates.GetNodeByPath(cmbTemplateName.Text);
            if (node == null) return;
            formInputDlg frm = new formInputDlg();
            frm.Text = Lng.Str("Settings.DlgTemplateRenameTitle", "Textvorlage umbenennen");
            frm.lblInput.Text = Lng.Str("Settings.DlgTemplateRenameText", "Bitte geben Sie den neuen Namen für die Textvorlage \"{0}\" an:", cmbTemplateName.Text);
            frm.pubMatchRegEx = @"^[a-zA-Z][a-zA-Z\d_]*$";
            frm.pubMatchDescription = Lng.Str("Settings.DlgTemplateFormat", "Namen für Textvorlagen müssen mit einem Bustaben beginnen und dürfen nur Buchstaben und Zahlen enthalten.");
            frm.txtInput.Text = cmbTemplateName.Text;
            DialogResult dlgRes = DialogResult.OK;
            try
            {
                while (dlgRes == DialogResult.OK)
                {
                    dlgRes = frm.ShowDialog();
                    if (dlgRes == System.Windows.Forms.DialogResult.OK)
                    {
                        string sTemplateName = frm.txtInput.Text.Trim().ToLowerInvariant();
                        if (string.IsNullOrEmpty(sTemplateName)) return;
                        if (privTemplates.GetNodeByPath(sTemplateName) == null)
                        {
                            // Umbenennen
                            privTemplates.RenameNode(node, sTemplateName);
                            // Refills the combo and selects the node under its new name.
                            UpdateTemplateList(sTemplateName);
                            break;
                        }
                        else
                        {
                            // Vorlagenname ist schon vorgegeben
                            MessageBox.Show(Lng.Str("Settings.MsgTemplateExistsText", "Eine Textvorlage mit dem Namen \"{0}\" existiert bereits.\\wBitte geben Sie einen anderen Namen für die Vorlage an.", sTemplateName),
                                Lng.Str("Settings.MsgTemplateRenameTitle", "Textvorlage umbenennen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            finally
            {
                frm.Dispose();
            }
        }

        /// <summary>
        /// Deletes the selected template after a Yes/No/Cancel prompt, removing its node from the
        /// parent. Exceptions from the removal are ignored. The list is then rebuilt with no name,
        /// so the first remaining template is selected or the fields are cleared.
        /// </summary>
        private void tbTemplateDelete_Click(object sender, EventArgs e)
        {
            cmbTemplateName.Focus();
            XmlNode node = privTemplates.GetNodeByPath(cmbTemplateName.Text);
            if (node == null) return;
            if (MessageBox.Show(Lng.Str("Settings.MsgTemplateDeleteText", "Soll die Textvorlage \"{0}\" gelöscht werden?", cmbTemplateName.Text),
                    Lng.Str("Settings.MsgTemplateDeleteTitle", "Textvorlage löschen"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    node.ParentNode.RemoveChild(node);
                }
                catch { }
                UpdateTemplateList(null);
            }
        }

        /// <summary>
        /// Refills the combo with the names of the root node's children in document order. A given
        /// name that is present is selected. With a null or empty name the first entry is selected,
        /// or the fields are reset when there are no templates. A given name that is not found
        /// leaves the combo without a selection.
        /// </summary>
        private void UpdateTemplateList(string sSelectTemplate)
        {
            cmbTemplateName.Items.Clear();
            XmlNode rootNode = privTemplates.GetRootNode();
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                cmbTemplateName.Items.Add(node.Name);
            }
            if (!string.IsNullOrEmpty(sSelectTemplate))
            {
                int iSelIndex = cmbTemplateName.Items.IndexOf(sSelectTemplate);
                if (iSelIndex > -1)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which loads that
                    // template's texts.
                    cmbTemplateName.SelectedIndex = iSelIndex;
                    return;
                }
            }
            else
            {
                if (cmbTemplateName.Items.Count > 0)
                {
                    cmbTemplateName.SelectedIndex = 0;
                    return;
                }
                else
                {
                    // Calls the change handler directly so the now-empty template fields are
                    // cleared and disabled.
                    cmbTemplateName_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Fills lvApps from Settings.General.Applications with name, file, parameters, show mode
        /// and shortcut. ShowCmd 1 is shown as the maximized text, 2 as minimized, and any other
        /// value as normal.
        /// </summary>
        private void LoadApplicationList()
        {
            lvApps.Items.Clear();
            for (int i = 0; i < Settings.General.Applications.Count; i++)
            {
                ListViewItem item = new ListViewItem(Settings.General.Applications[i].Name);
                item.SubItems.Add(Settings.General.Applications[i].FileName);
                item.SubItems.Add(Settings.General.Applications[i].Params);
                switch (Settings.General.Applications[i].ShowCmd)
                {
                    case 1:
                        item.SubItems.Add(Lng.Str("Settings.cmbAppShowMax", "Maximiert"));
                        break;
                    case 2:
                        item.SubItems.Add(Lng.Str("Settings.cmbAppShowMin", "Minimiert"));
                        break;
                    default:
                        item.SubItems.Add(Lng.Str("Settings.cmbAppShowDefault", "Normal"));
                        break;
                }
                // The shortcut cell is the cmbAppShortcut entry at ShortCutNumber, so
                // ShortCutNumber must be a valid index into that combo.
                item.SubItems.Add(cmbAppShortcut.Items[Settings.General.Applications[i].ShortCutNumber].ToString());
                // Tag keeps the row's index in Settings.General.Applications at load time.
                item.Tag = i;
                lvApps.Items.Add(item);
            }
            lvApps.Refresh();
            // Columns 3 and 4 are fitted to their content first, so column 0 can take the width
            // that remains.
            lvApps.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvApps.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            lvApps.Columns[0].Width = lvApps.ClientSize.Width - lvApps.Columns[1].Width - lvApps.Columns[2].Width
                - lvApps.Columns[3].Width  - lvApps.Columns[4].Width;
        }

        /// <summary>
        /// Rebuilds Settings.General.Applications from the rows in display order. Show mode and
        /// shortcut are stored as the index of the cell text in cmbAppShow and cmbAppShortcut, and
        /// unknown text becomes 0. Example: a show cell matching cmbAppShow item 2 saves ShowCmd 2,
        /// which LoadApplicationList shows as minimized again. This holds only while the combo
        /// order matches those codes.
        /// </summary>
        private void SaveApplicationList()
        {
            Settings.General.Applications.Clear();
            for (int i = 0; i < lvApps.Items.Count; i++)
            {
                Settings.CApplication app = new Settings.CApplication();
                app.Name = lvApps.Items[i].Text;
                app.FileName = lvApps.Items[i].SubItems[1].Text;
                app.Params = lvApps.Items[i].SubItems[2].Text;
                int n = cmbAppShow.Items.IndexOf(lvApps.Items[i].SubItems[3].Text);
                if (n < 0) n = 0;
                app.ShowCmd = n;
                n = cmbAppShortcut.Items.IndexOf(lvApps.Items[i].SubItems[4].Text);
                if (n < 0) n = 0;
                app.ShortCutNumber = n;

                Settings.General.Applications.Add(app);
            }
        }

        /// <summary>
        /// Same selection logic as the filter list, but it also drives the popup menu items.
        /// Example: with 4 rows and index 3 selected, Up is enabled and Down is disabled because 3
        /// &gt; 4 - 2.
        /// </summary>
        private void lvApps_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            bool bOneItem = true;
            bool bSomeItems = lvApps.Items.Count > 0;
            bool bCanUp = true;
            bool bCanDown = true;
            bool bSel = (lvApps.SelectedItems.Count == 1);
            int iSelectedItem;
            if (bSel)
            {
                bOneItem = true;
                iSelectedItem = lvApps.SelectedIndices[0];
                if (iSelectedItem < 1) bCanUp = false;
                if (iSelectedItem > lvApps.Items.Count - 2) bCanDown = false;
            }
            else
            {
                bOneItem = false;
                bCanUp = false;
                bCanDown = false;
            }

            pmnuAppsDelete.Enabled = bOneItem;
            pmnuAppsSort.Enabled = bSomeItems;
            pmnuAppsUp.Enabled = bCanUp;
            pmnuAppsDown.Enabled = bCanDown;
            tbAppDelete.Enabled = bOneItem;
            tbAppSort.Enabled = bSomeItems;
            tbAppUp.Enabled = bCanUp;
            tbAppDown.Enabled = bCanDown;

            if (!bSel)
            {
                txtAppName.Enabled = false;
                txtAppFilename.Enabled = false;
                txtAppParam.Enabled = false;
                cmbAppShow.Enabled = false;
                cmbAppShortcut.Enabled = false;

                txtAppName.Text = "";
                txtAppFilename.Text = "";
                txtAppParam.Text = "";
                // Resets both combos to their first entry, so each needs at least one item.
                cmbAppShow.SelectedIndex = 0;
                cmbAppShortcut.SelectedIndex = 0;
            }
            else
            {
                txtAppName.Enabled = true;
                txtAppFilename.Enabled = true;
                txtAppParam.Enabled = true;
                cmbAppShow.Enabled = true;
                cmbAppShortcut.Enabled = true;

                txtAppName.Text = (lvApps.SelectedItems[0]).Text;
                txtAppFilename.Text = (lvApps.SelectedItems[0]).SubItems[1].Text;
                txtAppParam.Text = (lvApps.SelectedItems[0]).SubItems[2].Text;
                // Finds the combo entry matching the cell text. Text not found selects the first
                // entry.
                iSelectedItem = cmbAppShow.Items.IndexOf((lvApps.SelectedItems[0]).SubItems[3].Text);
                if (iSelectedItem < 0) iSelectedItem = 0;
                cmbAppShow.SelectedIndex = iSelectedItem;
                iSelectedItem = cmbAppShortcut.Items.IndexOf((lvApps.SelectedItems[0]).SubItems[4].Text);
                if (iSelectedItem < 0) iSelectedItem = 0;
                cmbAppShortcut.SelectedIndex = iSelectedItem;
            }
        }

        /// <summary>
        /// Appends a placeholder program row with the localized normal show mode and none shortcut,
        /// then selects it and focuses the name box. These cell texts must match entries in
        /// cmbAppShow and cmbAppShortcut for SaveApplicationList to store more than index 0.
        /// </summary>
        private void pmnuAppsNew_Click(System.Object sender, System.EventArgs e)
        {
            lvApps.SelectedItems.Clear();
            ListViewItem i = new ListViewItem(Lng.Str("Settings.lvApps.NewApp", "Neues Programm"));
            i.SubItems.Add("");
            i.SubItems.Add("");
            i.SubItems.Add(Lng.Str("Settings.cmbAppShowDefault", "Normal"));
            i.SubItems.Add(Lng.Str("Settings.cmbAppShortcutNone", "Keiner"));
            lvApps.Items.Add(i);
            i.Selected = true;
            i.Focused = true;
            lvApps.EnsureVisible(lvApps.Items.Count - 1);
            lvApps.Columns[0].Width = lvApps.ClientSize.Width - lvApps.Columns[1].Width - lvApps.Columns[2].Width
                - lvApps.Columns[3].Width - lvApps.Columns[4].Width;
            txtAppName.Focus();
        }

        /// <summary>
        /// Removes the selected program only on Yes. If nothing is selected afterwards, the first
        /// row is selected and the name column is refit.
        /// </summary>
        private void pmnuAppsDelete_Click(System.Object sender, System.EventArgs e)
        {
            if (lvApps.SelectedItems.Count != 1)
                return;

            if (MessageBox.Show(
                Lng.Str("Settings.MsgAppDeleteText", "Soll das Programm \"{0}\" aus der Liste entfernt werden?", lvApps.SelectedItems[0].Text),
                Lng.Str("Settings.MsgAppDeleteTitle", "Programm entfernen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                lvApps.Items.RemoveAt(lvApps.SelectedItems[0].Index);
            }

            // Wenn nichts mehr markiert ist, dann das erste Element markieren
            if (lvApps.SelectedItems.Count == 0 && lvApps.Items.Count > 0)
            {
                lvApps.Items[0].Selected = true;
                lvApps.Items[0].Focused = true;
                lvApps.EnsureVisible(0);
            }

            // Liste neu malen
            lvApps.Refresh();
            lvApps.Columns[0].Width = lvApps.ClientSize.Width - lvApps.Columns[1].Width - lvApps.Columns[2].Width
                - lvApps.Columns[3].Width - lvApps.Columns[4].Width;
        }

        /// <summary>
        /// Sorts the programs once by name, then turns sorting off so later moves and inserts keep
        /// their positions.
        /// </summary>
        private void pmnuAppsSort_Click(System.Object sender, System.EventArgs e)
        {
            // Programmliste alphabetisch sortieren
            lvApps.Sorting = SortOrder.Ascending;
            lvApps.Sort();
            lvApps.Sorting = SortOrder.None;
            if (lvApps.SelectedItems.Count > 0)
                lvApps.SelectedItems[0].Focused = true;
        }

        /// <summary>
        /// Moves the selected program up one row by reinserting the same item, with repainting
        /// suspended. Index 0 is refused.
        /// </summary>
        private void pmnuAppsUp_Click(System.Object sender, System.EventArgs e)
        {
            // Das ausgewählte Element in der Liste nach oben bewegen
            int i;
            ListViewItem item;
            if (lvApps.SelectedItems.Count != 1)
                return;
            i = lvApps.SelectedItems[0].Index;
            if (i < 1)
                return; // nicht möglich
            item = new ListViewItem();
            lvApps.BeginUpdate();
            item = lvApps.SelectedItems[0];
            lvApps.Items.RemoveAt(i);
            lvApps.Items.Insert(i - 1, item);
            lvApps.EndUpdate();
            item.Selected = true;
            item.Focused = true;
        }

        /// <summary>
        /// Moves the selected program down one row. The last index is refused, for example index 3
        /// in a 4-row list.
        /// </summary>
        private void pmnuAppsDown_Click(System.Object sender, System.EventArgs e)
        {
            // Das ausgewählte Element in der Liste nach unten bewegen
            int i;
            ListViewItem item;
            if (lvApps.SelectedItems.Count != 1)
                return;
            i = lvApps.SelectedItems[0].Index;
            if (i >= lvApps.Items.Count - 1)
                return; // nicht möglich
            item = new ListViewItem();
            lvApps.BeginUpdate();
            item = lvApps.SelectedItems[0];
            lvApps.Items.RemoveAt(i);
            lvApps.Items.Insert(i + 1, item);
            lvApps.EndUpdate();
            item.Selected = true;
            item.Focused = true;
        }

    }
}
