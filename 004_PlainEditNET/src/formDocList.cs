/*
 * Shows the editor tabs of the main window as rows and lets the user save, close or toggle
 * read-only for the selected rows. Each row's Tag holds its tab index in HlpMain.pubTabEdit, and
 * every action handler maps rows back to tabs through it. The handlers call HlpMain and then run
 * UpdateDocList, which rebuilds all rows from the tabs. Selecting a row brings its tab to the
 * front in the main window, and the dialog closes itself once no editor tab is left.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PlainEditNET
{
  public partial class formDocList : Form
  {
    private void UpdateLanguage()
    {
      int iFontSize;
      // A language value that is not a whole number, such as "abc", makes Convert.ToInt32 throw,
      // and the size falls back to 8; "12" gives 12.
      try
      {
        iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
      }
      catch
      {
        iFontSize = 8;
      }
      this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);
      this.Text = Lng.Str("DocList.Form.Title", "Dokumentliste");
      this.colTitle.Text = Lng.Str("DocList.colTitle", "Titel");
      this.colFilename.Text = Lng.Str("DocList.colFilename", "Dateiname");
      this.tbDocSave.ToolTipText = Lng.Str("DocList.tbDocSave", "Speichern");
      this.tbDocSaveAll.ToolTipText = Lng.Str("DocList.tbDocSaveAll", "Alle speichern");
      this.tbDocClose.ToolTipText = Lng.Str("DocList.tbDocClose", "Schließen");
      this.tbDocCloseAll.ToolTipText = Lng.Str("DocList.tbDocCloseAll", "Alle schließen");
      this.tbDocSwitchReadOnly.ToolTipText = Lng.Str("DocList.tbDocSwitchReadOnly", "Eingabe sperren umschalten");
      this.tbDocSelAll.ToolTipText = Lng.Str("DocList.tbDocSelAll", "Alle auswählen");
      this.btnClose.Text = Lng.Str("General.Button.Close", "Schließen");
    }

    public formDocList()
    {
      InitializeComponent();
    }

    private void formDocList_Load(object sender, EventArgs e)
    {
      UpdateLanguage();
      UpdateDocList();
    }

    /// <summary>
    /// Rebuilds all rows from the tabs; tabs for which GetSciEditByTab gives null get no row.
    /// </summary>
    private void UpdateDocList()
    {
      this.lvDocs.Items.Clear();
      SciEdit objEdit;
      ListViewItem objItem;
      for (int i = 0; i < HlpMain.pubTabEdit.TabCount; i++)
      {
        objEdit = HlpMain.GetSciEditByTab(HlpMain.pubTabEdit.TabPages[i]);
        if (objEdit != null)
        {
          objItem = new ListViewItem();
          objItem.Text = HlpMain.pubTabEdit.TabPages[i].Text;
          objItem.SubItems.Add(objEdit.DocInfo.FileName);
          // The list is sorted below, so a row's position need not match its tab; the handlers
          // read the tab index from Tag instead.
          objItem.Tag = i;
          // The state image follows the image list's order: 0 for unchanged, 1 for changed, 2 for
          // read-only, and 3 for read-only and changed.
          if (objEdit.DocInfo.IsChanged)
          {
            if (objEdit.ReadOnly)
            {
              objItem.StateImageIndex = 3;
            }
            else
            {
              objItem.StateImageIndex = 1;
            }
          }
          else
          {
            if (objEdit.ReadOnly)
            {
              objItem.StateImageIndex = 2;
            }
            else
            {
              objItem.StateImageIndex = 0;
            }
          }
          this.lvDocs.Items.Add(objItem);
        }
      }
      // With no editor tab left, for example after closing all, the dialog closes instead of
      // showing an empty list.
      if (this.lvDocs.Items.Count == 0)
      {
        Close();
        return;
      }
      this.lvDocs.Sort();
      if (this.lvDocs.Items.Count > 0)
      {
        // The row of the current tab is selected, so a refresh does not bring another tab to the front.
        ListViewItem objSel = this.lvDocs.Items[0];
        foreach (ListViewItem objRow in this.lvDocs.Items) if (Convert.ToInt32(objRow.Tag) == HlpMain.pubTabEdit.SelectedIndex) objSel = objRow;
        objSel.Selected = true;
        objSel.Focused = true;
      }
      // for adjusting the dialog size:
      this.Height += 1;
      this.Height -= 1;
      // The list gets the same margin on both sides as on its left; a client width of 580 with
      // Left 6 gives 568.
      this.lvDocs.Width = this.ClientSize.Width - (this.lvDocs.Left * 2);
      // The file name column takes all the width the title column leaves; a list client width of
      // 550 with a title width of 200 gives 350.
      this.lvDocs.Columns[1].Width = this.lvDocs.ClientSize.Width - this.lvDocs.Columns[0].Width;
    }

    private void tbDocSwitchReadOnly_Click(object sender, EventArgs e)
    {
      SciEdit objEdit;
      int iIndex;
      for (int i = 0; i < this.lvDocs.SelectedIndices.Count; i++)
      {
        iIndex = Convert.ToInt32(this.lvDocs.Items[this.lvDocs.SelectedIndices[i]].Tag);
        objEdit = HlpMain.GetSciEditByTab(HlpMain.pubTabEdit.TabPages[iIndex]);
        // Each selected row's tab flips between read-only and editable and is then reported to the
        // main form, before the list is rebuilt so the icons show the new state.
        objEdit.ReadOnly = !objEdit.ReadOnly;
        HlpMain.pubFormMain.SciEdit_ChangedEvent(objEdit);
      }
      this.UpdateDocList();
    }

    private void lvDocs_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Save, close and read-only need at least one selected row; save all and close all work
      // without a selection.
      bool blnEnabled = (this.lvDocs.SelectedIndices.Count > 0);
      this.tbDocSave.Enabled = blnEnabled;
      this.tbDocClose.Enabled = blnEnabled;
      this.tbDocSwitchReadOnly.Enabled = blnEnabled;
      if (blnEnabled)
      {
        int iIndex = Convert.ToInt32(this.lvDocs.Items[this.lvDocs.SelectedIndices[0]].Tag);
        // Only the first selected row's tab is brought to the front.
        HlpMain.pubTabEdit.SelectedIndex = iIndex;
      }
    }

    private void lvDocs_DoubleClick(object sender, EventArgs e)
    {
      if (this.lvDocs.SelectedIndices.Count > 0)
      {
        // The tab in front already follows the selection, so the double-clicked document stays in
        // front after the dialog closes.
        Close();
      }
    }

    private void tbDocSaveAll_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Every tab is saved by index, including tabs that have no row in the list.
      for (int i = 0; i < HlpMain.pubTabEdit.TabCount; i++)
      {
        HlpMain.SaveDoc(i);
      }
      this.UpdateDocList();
      this.Cursor = Cursors.Default;
    }

    private void tbDocSave_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Every selected row's tab is saved.
      foreach (ListViewItem objRow in this.lvDocs.SelectedItems) HlpMain.SaveDoc(Convert.ToInt32(objRow.Tag));
      this.UpdateDocList();
      this.Cursor = Cursors.Default;
    }

    private void tbDocClose_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // Every selected row's tab is closed, the highest tab index first so the others keep theirs.
      for (int i = HlpMain.pubTabEdit.TabCount - 1; i >= 0; i--)
        foreach (ListViewItem objRow in this.lvDocs.SelectedItems) if (Convert.ToInt32(objRow.Tag) == i) HlpMain.CloseDoc(i);
      this.UpdateDocList();
      this.Cursor = Cursors.Default;
    }

    private void tbDocCloseAll_Click(object sender, EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;
      // HlpMain.CloseDoc gets -2 instead of a tab index; if no editor tab is left, the rebuild
      // then closes the dialog.
      HlpMain.CloseDoc(-2);
      this.UpdateDocList();
      this.Cursor = Cursors.Default;
    }

    private void tbDocSelAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < this.lvDocs.Items.Count; i++)
      {
        // Each row that becomes selected raises SelectedIndexChanged, and that handler fronts the
        // tab of the first selected row.
        this.lvDocs.Items[i].Selected = true;
      }
    }

    private void formDocList_KeyPress(object sender, KeyPressEventArgs e)
    {
      // KeyPreview is set on the form, so Escape and Enter reach this handler even while the list
      // has focus.
      if (e.KeyChar == (char)Keys.Escape) { Close(); }
      if (e.KeyChar == '\r') { Close(); }
    }

    private void formDocList_Resize(object sender, EventArgs e)
    {
      // The close button is kept 6 pixels from the bottom right corner, and the list fills the
      // space above it. A 580 by 352 client area with a 105 by 24 button gives a button at Left
      // 469 and Top 322, and a list 568 wide and 322 - 30 - 6 = 286 high.
      this.btnClose.Top = this.ClientSize.Height - this.btnClose.Height - 6;
      this.btnClose.Left = this.ClientSize.Width - this.btnClose.Width - 6;
      this.lvDocs.Width = this.ClientSize.Width - 12;
      this.lvDocs.Height = this.btnClose.Top - this.lvDocs.Top - 6;
      this.lvDocs.Columns[1].Width = this.lvDocs.ClientSize.Width - this.lvDocs.Columns[0].Width;
    }
  }
}
