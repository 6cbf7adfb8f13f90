/*
 * Lets the user view and reassign keyboard shortcuts, working on pubHKList, which is filled from
 * HlpMain.pubHotKeyList when the dialog loads. Each item's tab-separated NamePath builds the tree:
 * every segment but the last becomes a node. Selecting a node lists the items directly under it,
 * and each row's Tag holds that item's index in pubHKList. The edit buttons read that Tag, change
 * the item's Current key and rebuild the rows at the same position. A captured key combination
 * travels from PreviewKeyDown through txtShortcut.Tag to the add button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class formShortcuts : Form
    {
        #region public variables

        /// <summary>
        /// The button handlers edit items in place by index, and row Tags point into this list, so
        /// its order must stay fixed while the dialog is open.
        /// </summary>
        public List<HotKeys.HotKeyItem> pubHKList = new List<HotKeys.HotKeyItem>();

        #endregion // Ende public variables

        #region Initialize + Update

        public formShortcuts()
        {
            InitializeComponent();

            // PreviewKeyDown fires before KeyDown, so this handler sees each combination before
            // the TextBox acts on it.
            txtShortcut.PreviewKeyDown += new PreviewKeyDownEventHandler(txtShortcut_PreviewKeyDown);

            // An empty menu replaces the standard TextBox menu, and ShortcutsEnabled = false turns
            // off the box's own Ctrl+C, Ctrl+V and similar keys, so those combinations can be
            // captured instead of editing text.
            ContextMenuStrip cmEdit = new ContextMenuStrip();
            txtShortcut.ContextMenuStrip = cmEdit;
            txtShortcut.ShortcutsEnabled = false;
            txtCurrentSC.ContextMenuStrip = cmEdit;
            txtDefaultSC.ContextMenuStrip = cmEdit;
        }

        private void formShortcuts_Load(object sender, EventArgs e)
        {
            // The steps run in this order because UpdateTreeView needs pubHKList already filled.
            // It then selects the first root, which fills the list view through AfterSelect.
            UpdateLanguage();
            HotKeys.CopyHKList(HlpMain.pubHotKeyList, ref this.pubHKList);
            UpdateTreeView();
        }

        #endregion // Ende Initialize + Update

        #region EventHandling

        private void formShortcuts_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtShortcut_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            bool IsKeyAndMods;
            string sShortcut = HotKeys.GetKeyString(e.KeyData, out IsKeyAndMods);
            e.IsInputKey = false;
            txtShortcut.Text = sShortcut;
            // The raw key data is kept in Tag only when GetKeyString reports IsKeyAndMods;
            // btnAdd_Click reads it from there. Otherwise Tag is cleared, and KeyUp then blanks
            // the box.
            if (IsKeyAndMods)
            {
                txtShortcut.Tag = e.KeyData;
            }
            else
            {
                txtShortcut.Tag = null;
            }
        }

        private void txtShortcut_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled; the box's text is set only by PreviewKeyDown, KeyUp and
            // EnableHotkeyEditing.
            e.Handled = true;
        }

        private void txtShortcut_KeyUp(object sender, KeyEventArgs e)
        {
            // On release, a combination that was not stored in Tag is cleared, so the box shows
            // text only for a combination that was kept.
            if (txtShortcut.Tag == null)
            {
                txtShortcut.Text = "";
            }
        }

        private void tvSC_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // -1 asks for no particular row, so UpdateListView selects the first one.
            UpdateListView(-1);
        }

        private void lvSC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Editing is reset and every row gets state image 3 before the selection is checked.
            // If nothing is selected, the controls therefore stay disabled and no row is marked
            // with image 4.
            this.EnableHotkeyEditing(false);
            foreach (ListViewItem lvi in lvSC.Items)
            {
                lvi.StateImageIndex = 3;
            }
            if (lvSC.SelectedItems.Count != 1) return;
            int iIdx = -1;
            try
            {
                // A Tag that cannot be converted, or a negative index, leaves editing disabled.
                iIdx = Convert.ToInt32(lvSC.SelectedItems[0].Tag);
            }
            catch
            {
                return;
            }
            if (iIdx < 0) return;
            lvSC.SelectedItems[0].StateImageIndex = 4;
            this.EnableHotkeyEditing(true);
            HotKeys.HotKeyItem hki = pubHKList[iIdx];

            bool IsKeyAndMods;
            txtCurrentSC.Text = HotKeys.GetKeyString(hki.Current, out IsKeyAndMods);
            // EnableHotkeyEditing(true) leaves Remove disabled; it is enabled only if there is a
            // current shortcut to remove.
            btnRemove.Enabled = !String.IsNullOrEmpty(txtCurrentSC.Text);
            txtDefaultSC.Text = HotKeys.GetKeyString(hki.Default, out IsKeyAndMods);
        }

        private void txtShortcut_TextChanged(object sender, EventArgs e)
        {
            // Text alone does not make Add work: btnAdd_Click also needs a key stored in
            // txtShortcut.Tag.
            btnAdd.Enabled = !String.IsNullOrEmpty(txtShortcut.Text);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lvSC.SelectedItems.Count != 1) return;
            int iIdx = -1;
            try
            {
                iIdx = Convert.ToInt32(lvSC.SelectedItems[0].Tag);
            }
            catch
            {
                return;
            }
            if (iIdx < 0) return;
            HotKeys.HotKeyItem hki = new HotKeys.HotKeyItem();
            // The item is read out, changed and stored back at the same index. Rebuilding the rows
            // with the same row position reselects that row, which refreshes the edit boxes
            // through SelectedIndexChanged.
            hki = pubHKList[iIdx];
            hki.Current = Keys.None;
            pubHKList[iIdx] = hki;
            UpdateListView(lvSC.SelectedIndices[0]);
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (lvSC.SelectedItems.Count != 1) return;
            int iIdx = -1;
            try
            {
                iIdx = Convert.ToInt32(lvSC.SelectedItems[0].Tag);
            }
            catch
            {
                return;
            }
            if (iIdx < 0) return;
            HotKeys.HotKeyItem hki = new HotKeys.HotKeyItem();
            hki = pubHKList[iIdx];

            bool IsKeyAndMods;
            string sShortcut = HotKeys.GetKeyString(hki.Default, out IsKeyAndMods);
            // The conflict check is skipped when the item already uses its default or the default
            // is None. Because Current differs from Default here, any item found holding that key
            // is a different item.
            if ((hki.Current != hki.Default) && (hki.Default != Keys.None))
            {
                string sPathName = HotKeys.GetPathNameByCurrentShortcut(pubHKList, hki.Default);
                if (!String.IsNullOrEmpty(sPathName))
                {
                    // Both message arguments go in one string, separated by a null character, and
                    // the path's tabs are shown as " > ". Any answer but Yes leaves the item
                    // unchanged. Yes leaves the other item holding the same key as well.
                    if (MessageBox.Show(Lng.Str("Shortcuts.MsgAlreadyAssignedText", "Der Shortcut \"{0}\" wird bereits verwendet von:\\w{1}\\w\\wSoll der Shortcut dennoch zugewiesen werden?", sShortcut + "\0" + sPathName.Replace("\t", " > ")), Lng.Str("Shortcuts.MsgAlreadyAssignedTitle", "Shortcut bereits belegt"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
                }
            }
            hki.Current = hki.Default;
            pubHKList[iIdx] = hki;
            UpdateListView(lvSC.SelectedIndices[0]);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Shown text without a stored key means no complete combination was captured, so there
            // is nothing to assign.
            if (txtShortcut.Tag == null) return;
            if (lvSC.SelectedItems.Count != 1) return;
            int iIdx = -1;
            try
            {
                iIdx = Convert.ToInt32(lvSC.SelectedItems[0].Tag);
            }
            catch
            {
                return;
            }
            if (iIdx < 0) return;
            HotKeys.HotKeyItem hki = new HotKeys.HotKeyItem();
            hki = pubHKList[iIdx];

            Keys kShort = (Keys)txtShortcut.Tag;
            bool IsKeyAndMods;
            string sShortcut = HotKeys.GetKeyString(kShort, out IsKeyAndMods);
            if (!IsKeyAndMods)
            {
                return;
            }
            // Assigning the key the item already has skips the prompt. Otherwise the check and
            // prompt work as in btnDefault_Click.
            if (hki.Current != kShort)
            {
                string sPathName = HotKeys.GetPathNameByCurrentShortcut(pubHKList, kShort);
                if (!String.IsNullOrEmpty(sPathName))
                {
                    if (MessageBox.Show(Lng.Str("Shortcuts.MsgAlreadyAssignedText", "Der Shortcut \"{0}\" wird bereits verwendet von:\\w{1}\\w\\wSoll der Shortcut dennoch zugewiesen werden?", sShortcut + "\0" + sPathName.Replace("\t", " > ")), Lng.Str("Shortcuts.MsgAlreadyAssignedTitle", "Shortcut bereits belegt"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
                }
            }
            hki.Current = kShort;
            pubHKList[iIdx] = hki;
            UpdateListView(lvSC.SelectedIndices[0]);
        }

        #endregion // Ende EventHandling

        #region private functions

        /// <summary>
        /// Only direct children are searched, or the roots when tnParent is null. The first exact
        /// text match is returned, and null if there is none.
        /// </summary>
        private TreeNode GetSubNodeByText(TreeView tvTreeView, TreeNode tnParent, string sText)
        {
            if (tnParent == null)
            {
                for (int i = 0; i < tvTreeView.Nodes.Count; i++)
                {
                    if (tvTreeView.Nodes[i].Text == sText)
                    {
                        return tvTreeView.Nodes[i];
                    }
                }
                return null;
            }
            for (int i = 0; i < tnParent.Nodes.Count; i++)
            {
                if (tnParent.Nodes[i].Text == sText)
                {
                    return tnParent.Nodes[i];
                }
            }
            return null;
        }

        private void UpdateTreeView()
        {
            string[] sPath;
            TreeNode tnParent, tnChild;
            foreach (HotKeys.HotKeyItem hki in pubHKList)
            {
                // Example: "Menu\tFile\tOpen" gives three segments. The loop covers only "Menu"
                // and "File", making a root and a child, and "Open" later becomes a list row.
                // Existing nodes are reused, so shared prefixes merge, and empty segments from
                // doubled tabs are dropped.
                sPath = hki.NamePath.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                tnParent = null;
                tnChild = null;
                for (int i = 0; i < sPath.Length - 1; i++)
                {
                    tnParent = GetSubNodeByText(this.tvSC, tnChild, sPath[i]);
                    if (tnParent == null)
                    {
                        if (tnChild == null)
                        {
                            // Root nodes use image 0; deeper nodes use image 1, or image 2 when
                            // selected.
                            tnParent = tvSC.Nodes.Add(sPath[i]);
                            tnParent.ImageIndex = 0;
                            tnParent.SelectedImageIndex = 0;
                        }
                        else
                        {
                            tnParent = tnChild.Nodes.Add(sPath[i]);
                            tnParent.ImageIndex = 1;
                            tnParent.SelectedImageIndex = 2;
                        }
                    }
                    tnChild = tnParent;
                }
            }
            tvSC.ExpandAll();
            if (tvSC.Nodes.Count > 0)
            {
                tvSC.SelectedNode = tvSC.Nodes[0];
            }
        }

        private void UpdateListView(int iIdx)
        {
            lvSC.Items.Clear();
            if (tvSC.SelectedNode == null) return;
            // The trailing tab stops "Menu\tFile" from also matching items under a sibling such as
            // "Menu\tFiles".
            string sPath = GetTreePath(tvSC.SelectedNode) + "\t";
            for (int i = 0; i < pubHKList.Count; i++)
            {
                HotKeys.HotKeyItem hki = pubHKList[i];
                if (hki.NamePath.StartsWith(sPath))
                {
                    string sName = Fnc.StrMid(hki.NamePath, sPath.Length);
                    // A remainder that still contains a tab belongs to a deeper node, so only
                    // direct children are listed.
                    if (sName.IndexOf('\t') > -1) continue;
                    ListViewItem lvi = lvSC.Items.Add(sName);
                    // The Tag holds the index in pubHKList, not the row position, because rows
                    // skip the items that do not match.
                    lvi.Tag = i;
                    bool IsKeyAndMods;
                    lvi.SubItems.Add(HotKeys.GetKeyString(hki.Current, out IsKeyAndMods));
                    lvi.StateImageIndex = 3;
                }
            }
            if (lvSC.Items.Count > 0)
            {
                // An index out of range, such as -1 from a tree selection, falls back to the first
                // row.
                if ((iIdx > -1) && (iIdx < lvSC.Items.Count))
                {
                    lvSC.Items[iIdx].Selected = true;
                    lvSC.Items[iIdx].Focused = true;
                    lvSC.Items[iIdx].StateImageIndex = 4;
                }
                else
                {
                    lvSC.Items[0].Selected = true;
                    lvSC.Items[0].Focused = true;
                    lvSC.Items[0].StateImageIndex = 4;
                }
            }
            else
            {
                this.EnableHotkeyEditing(false);
            }
            // The name column takes whatever client width the shortcut column leaves free.
            colName.Width = lvSC.ClientSize.Width - colSC.Width;
        }

        /// <summary>
        /// Joins node texts from the root down with tabs, e.g. "File" under "Menu" gives
        /// "Menu\tFile", the same format as a NamePath prefix.
        /// </summary>
        private string GetTreePath(TreeNode tnNode)
        {
            string sPath = tnNode.Text;
            TreeNode tnParent = tnNode.Parent;
            while (tnParent != null)
            {
                sPath = tnParent.Text + "\t" + sPath;
                tnParent = tnParent.Parent;
            }
            return sPath;
        }

        private void EnableHotkeyEditing(bool bEnabled)
        {
            this.lblCurrentSC.Enabled = bEnabled;
            this.lblDefaultSC.Enabled = bEnabled;
            this.lblGenerateSC.Enabled = bEnabled;
            this.txtCurrentSC.Enabled = bEnabled;
            this.txtDefaultSC.Enabled = bEnabled;
            this.txtShortcut.Enabled = bEnabled;
            // Remove and Add are always disabled here whatever bEnabled is.
            // lvSC_SelectedIndexChanged and txtShortcut_TextChanged enable them afterwards when
            // they apply.
            this.btnRemove.Enabled = false;
            this.btnDefault.Enabled = bEnabled;
            this.btnAdd.Enabled = false;
            this.txtShortcut.Text = "";
            this.txtShortcut.Tag = null;
            // The current and default boxes are emptied only when disabling; when enabling, the
            // caller fills them.
            if (!this.txtCurrentSC.Enabled) this.txtCurrentSC.Text = "";
            if (!this.txtDefaultSC.Enabled) this.txtDefaultSC.Text = "";
        }

        #endregion // Ende private functions

    }
}
