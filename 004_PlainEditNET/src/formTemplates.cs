/*
 * Lets the user pick a template file from a folder tree rooted at pubBaseTemplatePath, with the
 * root labelled pubTemplatesName. The caller sets those fields before showing the form and reads
 * pubTemplate afterwards. Loading builds the tree recursively, and each node's Tag holds its
 * folder path. Selecting a node fills the list with that folder's files, caching one system icon
 * per extension in ilSysIcons16. A double-click, Enter or Ok on exactly one file stores its full
 * path in pubTemplate and closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace PlainEditNET
{
	public class formTemplates : Form
	{
		private System.ComponentModel.IContainer components;
		private TreeView tvTemplates;
		private ListView lvTemplates;
		private ColumnHeader colTemplate;
		private Button btnOk;
		private Button btnCancel;
		private Label lblTemplates;
		private ImageList ilTemplates;
		private ColumnHeader colFile;
		private ImageList ilSysIcons16;

		private void UpdateLanguage()
		{
			int iFontSize;

			// If the language value is not a whole number, the font size falls back to 8.
			try
			{ iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); }
			catch
			{ iFontSize = 8; }

			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);
			this.Text = Lng.Str("Tempaltes.Form.Title", "Vorlage auswählen");
			lblTemplates.Text = Lng.Str("Tempaltes.lblTemplates", "Wählen Sie die zu verwendende Vorlage aus:");
			colTemplate.Text = Lng.Str("Tempaltes.colTemplate", "Vorlage");
			colFile.Text = Lng.Str("Tempaltes.colFile", "Dateiname");

			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}

		/// <summary>
		/// The caller fills in the root label and base folder before the form loads. After an OK
		/// close, pubTemplate holds the full path of the chosen file.
		/// </summary>
		public string pubTemplatesName = "Vorlagen";
		public string pubTemplate = "";
		public string pubBaseTemplatePath = "";        

		public formTemplates()
		{
			InitializeComponent();
		}

		private void formTemplates_Load(object sender, EventArgs e)
		{
			UpdateLanguage();

			TreeNode root = tvTemplates.Nodes.Add(pubTemplatesName);
			// Image 0 is the template image; child folders use 1 when closed and 2 when selected.
			root.Tag = pubBaseTemplatePath;
			root.ImageIndex = 0;
			root.SelectedImageIndex = 0;
			AddChildNodes(root, pubBaseTemplatePath);

			tvTemplates.ExpandAll();
		}

		/// <summary>
		/// Walks the whole directory tree depth-first, adding one node per subfolder with its
		/// slash-terminated path as Tag. Directory.GetDirectories throws if sPath does not exist.
		/// </summary>
		private void AddChildNodes(TreeNode tnParent, string sPath)
		{
			string[] aDirs = System.IO.Directory.GetDirectories(sPath);
			
            TreeNode tn;
			for (int iCount = 0; iCount < aDirs.Length; iCount++)
			{
				tn = new TreeNode(Fnc.GetFileName(aDirs[iCount]));
				tn.Tag = Fnc.AddPathSlash(aDirs[iCount]);
				tn.ImageIndex = 1;
				tn.SelectedImageIndex = 2;

				tnParent.Nodes.Add(tn);
				AddChildNodes(tn, Fnc.AddPathSlash(aDirs[iCount]));
			}
		}

		private void tvTemplates_AfterSelect(object sender, TreeViewEventArgs e)
		{
			TreeNode tN = tvTemplates.SelectedNode;
			if (tN == null)
			{ return; }
			// Clears the previous folder's files before listing the newly selected one.
			lvTemplates.Items.Clear();

			string[] aFiles = Fnc.GetFiles((string)tN.Tag);
			
            ListViewItem tS;
			string sExt;
			for (int iC = 0; iC < aFiles.Length; iC++)
			{
				sExt = Fnc.GetFileExt(aFiles[iC]);
				// Asks the system for an icon only the first time an extension is seen. If no icon
				// comes back, nothing is cached, and items with that extension show no image.
				if (!ilSysIcons16.Images.ContainsKey(sExt))
				{
					Icon iIcon = WinAPI.GetIconForFile(aFiles[iC], WinAPI.IconSize.Small);
					if (iIcon != null) { ilSysIcons16.Images.Add(sExt, iIcon); }
				}
				
                tS = new ListViewItem(Fnc.GetFileTitle(aFiles[iC]));
				tS.SubItems.Add(Fnc.GetFileName(aFiles[iC]));
				tS.Tag = aFiles[iC];
				tS.ImageKey = sExt;
				
                lvTemplates.Items.Add(tS);
			}

			// The filename column takes whatever width the template column leaves free.
			colFile.Width = lvTemplates.ClientSize.Width - colTemplate.Width;
			// The list was just rebuilt with nothing selected, so this refresh disables Ok.
			lvTemplates_SelectedIndexChanged(sender, e);
		}

		private void lvTemplates_DoubleClick(object sender, EventArgs e)
		{
			if (lvTemplates.SelectedItems.Count != 1)
			{ return; }

			pubTemplate = (string)lvTemplates.SelectedItems[0].Tag;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lvTemplates_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{ lvTemplates_DoubleClick(sender, e); }
		}

		private void lvTemplates_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bEnabled = false;

			// Ok is enabled only when exactly one item is selected and its Tag path is not empty.
			if (lvTemplates.SelectedItems.Count == 1)
			{
				if (((string)lvTemplates.SelectedItems[0].Tag) != "")
				{ bEnabled = true; }
			}
			btnOk.Enabled = bEnabled;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			if (lvTemplates.SelectedItems.Count != 1)
			{ return; }

			pubTemplate = (string)lvTemplates.SelectedItems[0].Tag;
			// btnOk has no DialogResult set in the designer, so the result is set here before
			// closing.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formTemplates));
			this.tvTemplates = new System.Windows.Forms.TreeView();
			this.ilTemplates = new System.Windows.Forms.ImageList(this.components);
			this.lvTemplates = new System.Windows.Forms.ListView();
			this.colTemplate = new System.Windows.Forms.ColumnHeader();
			this.colFile = new System.Windows.Forms.ColumnHeader();
			this.ilSysIcons16 = new System.Windows.Forms.ImageList(this.components);
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblTemplates = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// tvTemplates
			// 
			this.tvTemplates.HideSelection = false;
			this.tvTemplates.ImageIndex = 0;
			this.tvTemplates.ImageList = this.ilTemplates;
			this.tvTemplates.Location = new System.Drawing.Point(6, 21);
			this.tvTemplates.Name = "tvTemplates";
			this.tvTemplates.SelectedImageIndex = 0;
			this.tvTemplates.ShowNodeToolTips = true;
			this.tvTemplates.ShowRootLines = false;
			this.tvTemplates.Size = new System.Drawing.Size(228, 285);
			this.tvTemplates.TabIndex = 0;
			this.tvTemplates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTemplates_AfterSelect);
			// 
			// ilTemplates
			// 
			this.ilTemplates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTemplates.ImageStream")));
			this.ilTemplates.TransparentColor = System.Drawing.Color.Transparent;
			this.ilTemplates.Images.SetKeyName(0, "Template.gif");
			this.ilTemplates.Images.SetKeyName(1, "FolderClosed.gif");
			this.ilTemplates.Images.SetKeyName(2, "FolderOpened.gif");
			// 
			// lvTemplates
			// 
			this.lvTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTemplate,
            this.colFile});
			this.lvTemplates.FullRowSelect = true;
			this.lvTemplates.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvTemplates.HideSelection = false;
			this.lvTemplates.Location = new System.Drawing.Point(237, 21);
			this.lvTemplates.Name = "lvTemplates";
			this.lvTemplates.ShowItemToolTips = true;
			this.lvTemplates.Size = new System.Drawing.Size(408, 285);
			this.lvTemplates.SmallImageList = this.ilSysIcons16;
			this.lvTemplates.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvTemplates.TabIndex = 1;
			this.lvTemplates.UseCompatibleStateImageBehavior = false;
			this.lvTemplates.View = System.Windows.Forms.View.Details;
			this.lvTemplates.SelectedIndexChanged += new System.EventHandler(this.lvTemplates_SelectedIndexChanged);
			this.lvTemplates.DoubleClick += new System.EventHandler(this.lvTemplates_DoubleClick);
			this.lvTemplates.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvTemplates_KeyPress);
			// 
			// colTemplate
			// 
			this.colTemplate.Text = "Vorlage";
			this.colTemplate.Width = 200;
			// 
			// colFile
			// 
			this.colFile.Text = "Dateiname";
			this.colFile.Width = 200;
			// 
			// ilSysIcons16
			// 
			this.ilSysIcons16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.ilSysIcons16.ImageSize = new System.Drawing.Size(16, 16);
			this.ilSysIcons16.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(432, 315);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 27);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(540, 315);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 27);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblTemplates
			// 
			this.lblTemplates.AutoSize = true;
			this.lblTemplates.Location = new System.Drawing.Point(6, 6);
			this.lblTemplates.Name = "lblTemplates";
			this.lblTemplates.Size = new System.Drawing.Size(223, 13);
			this.lblTemplates.TabIndex = 4;
			this.lblTemplates.Text = "Wählen Sie die zu verwendende Vorlage aus:";
			// 
			// formTemplates
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(652, 349);
			this.Controls.Add(this.lblTemplates);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lvTemplates);
			this.Controls.Add(this.tvTemplates);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formTemplates";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vorlage auswählen";
			this.Load += new System.EventHandler(this.formTemplates_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
