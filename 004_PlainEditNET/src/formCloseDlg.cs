using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Lists the changed documents of pubTabEdit; Ok saves the checked ones (the rest are closed
    /// unsaved by the caller), Cancel keeps all open.
    /// </summary>
    public class formCloseDlg : Form
    {
        public TabControl pubTabEdit;
        private CheckedListBox clbDocs = new CheckedListBox();
        private List<int> privTabIndex = new List<int>();

        public formCloseDlg()
        {
            Label lblDocs = new Label();
            lblDocs.SetBounds(9, 9, 384, 30);
            lblDocs.Text = Lng.Str("Main.DlgSaveChangedText", "Diese Dokumente wurden geändert. Sollen die markierten gespeichert werden?");
            clbDocs.SetBounds(9, 42, 384, 180);
            clbDocs.CheckOnClick = true;
            Controls.AddRange(new Control[] { lblDocs, clbDocs });
            formNumberDlg.InitDialog(this, 403, 264).Click += btnOk_Click;
            Text = Lng.Str("Main.MsgSaveChangedTitle", "Änderungen speichern");
            Load += delegate
            {
                for (int i = 0; i < pubTabEdit.TabCount; i++)
                {
                    SciEdit SE = HlpMain.GetSciEditByTab(pubTabEdit.TabPages[i]);
                    if (SE == null || !SE.DocInfo.IsChanged) continue;
                    clbDocs.Items.Add(String.IsNullOrEmpty(SE.DocInfo.FileName) ? pubTabEdit.TabPages[i].Text : SE.DocInfo.FileName, true);
                    privTabIndex.Add(i);
                }
            };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A failed or cancelled save keeps the dialog open.
            foreach (int i in clbDocs.CheckedIndices)
                if (HlpMain.SaveDoc(privTabIndex[i]) != 0) { DialogResult = DialogResult.None; return; }
        }
    }
}
