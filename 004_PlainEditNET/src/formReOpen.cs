/*
 * Shows the recently opened documents from Settings.General.RecentOpenedDocs as a list and reopens
 * the rows the user selects. Each row shows the file name, and its second column holds the full
 * path. The Ok button, Enter and a double-click all go through btnOk_Click. That method hands each
 * selected path to HlpMain.AddDoc and then closes the dialog. The Resize handler keeps the buttons
 * pinned to the bottom-right corner and stretches the list to fill the remaining space.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace PlainEditNET
{
	public class formReOpen : Form
	{
		private System.ComponentModel.IContainer components;
		private Button btnOk;
		private ListView lvDocs;
		private ColumnHeader colTitle;
		private Button btnCancel;
		private ColumnHeader colFilename;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Form Designer Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formReOpen));
			this.btnOk = new System.Windows.Forms.Button();
			this.lvDocs = new System.Windows.Forms.ListView();
			this.colTitle = new System.Windows.Forms.ColumnHeader();
			this.colFilename = new System.Windows.Forms.ColumnHeader();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(360, 321);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lvDocs
			// 
			this.lvDocs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colFilename});
			this.lvDocs.FullRowSelect = true;
			this.lvDocs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvDocs.HideSelection = false;
			this.lvDocs.Location = new System.Drawing.Point(6, 6);
			this.lvDocs.Name = "lvDocs";
			this.lvDocs.ShowItemToolTips = true;
			this.lvDocs.Size = new System.Drawing.Size(567, 309);
			this.lvDocs.TabIndex = 0;
			this.lvDocs.UseCompatibleStateImageBehavior = false;
			this.lvDocs.View = System.Windows.Forms.View.Details;
			this.lvDocs.DoubleClick += new System.EventHandler(this.lvDocs_DoubleClick);
			// 
			// colTitle
			// 
			this.colTitle.Text = "Titel";
			this.colTitle.Width = 200;
			// 
			// colFilename
			// 
			this.colFilename.Text = "Dateiname";
			this.colFilename.Width = 330;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(468, 321);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Abbrechen";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// formReOpen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(580, 352);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lvDocs);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "formReOpen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dateien neu öffnen";
			this.Load += new System.EventHandler(this.formReOpen_Load);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formReOpen_KeyPress);
			this.Resize += new System.EventHandler(this.formReOpen_Resize);
			this.ResumeLayout(false);

		}

		#endregion

		private void UpdateLanguage()
		{
			int iFontSize;

			// If the language value is not a whole number, the font size falls back to 8.
			try
			{ iFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); }
			catch
			{ iFontSize = 8; }

			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSize);
			this.Text = Lng.Str("ReOpen.Form.Title", "Dateien neu öffnen");
			colTitle.Text = Lng.Str("ReOpen.colTitle", "Titel");
			colFilename.Text = Lng.Str("ReOpen.colFilename", "Dateiname");

			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}

		public formReOpen()
		{
			InitializeComponent();
		}

		private void formReOpen_Load(object sender, EventArgs e)
		{
			UpdateLanguage();

			ListViewItem tS;
			// Rows follow the order of the settings list, and each row's Tag holds its position in
			// that list.
			for (int iCounter = 0; iCounter < Settings.General.RecentOpenedDocs.Count; iCounter++)
			{
				tS = new ListViewItem();
				tS.Text = Fnc.GetFileName(Settings.General.RecentOpenedDocs[iCounter]);
				tS.SubItems.Add(Settings.General.RecentOpenedDocs[iCounter]);
				tS.Tag = iCounter;
				lvDocs.Items.Add(tS);
			}

			// Changing the height up and back down raises Resize, so formReOpen_Resize lays out
			// the controls before the dialog is first shown.
			this.Height += 1;
			this.Height -= 1;
			lvDocs.Width = this.ClientSize.Width - (lvDocs.Left * 2);
			// The filename column takes whatever width the title column leaves free.
			lvDocs.Columns[1].Width = lvDocs.ClientSize.Width - lvDocs.Columns[0].Width;
		}

		private void formReOpen_Resize(object sender, EventArgs e)
		{
			// Anchors Cancel 6 pixels from the bottom-right corner. For example, with a 580x352
			// client area, Top = 352-24-6 = 322 and Left = 580-105-6 = 469. Ok then sits at Left =
			// 469-105-6 = 358, and the list height becomes 322-6-6 = 310.
			btnCancel.Top = this.ClientSize.Height - btnCancel.Height - 6;
			btnCancel.Left = this.ClientSize.Width - btnCancel.Width - 6;
			btnOk.Top = btnCancel.Top;
			btnOk.Left = btnCancel.Left - btnOk.Width - 6;
			lvDocs.Width = this.ClientSize.Width - 12;
			lvDocs.Height = btnCancel.Top - lvDocs.Top - 6;
			lvDocs.Columns[1].Width = lvDocs.ClientSize.Width - lvDocs.Columns[0].Width;
		}

		private void formReOpen_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is on, so this handler sees keys before the list does. Character 13 is
			// Enter, which opens the selection just as the Ok button does.
			if (e.KeyChar == 13)
			{ btnOk_Click(sender, e); }
			
			if (e.KeyChar == (char)Keys.Escape)
			{
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string sFilename;
			for (int iCounter = 0; iCounter < lvDocs.SelectedIndices.Count; iCounter++)
			{
				// Reads the full path from the second column; the first column holds only the file
				// name.
				sFilename = lvDocs.Items[lvDocs.SelectedIndices[iCounter]].SubItems[1].Text;
				HlpMain.AddDoc(sFilename, null);
			}
			this.Close();
		}

		private void lvDocs_DoubleClick(object sender, EventArgs e)
		{
			btnOk_Click(sender, e);
		}
	}
}
