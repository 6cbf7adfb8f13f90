using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlainEditNET
{
    partial class formShortcuts
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formShortcuts));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tvSC = new System.Windows.Forms.TreeView();
            this.ilHotKeys = new System.Windows.Forms.ImageList(this.components);
            this.lvSC = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colSC = new System.Windows.Forms.ColumnHeader();
            this.grpEdit = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.txtDefaultSC = new System.Windows.Forms.TextBox();
            this.txtCurrentSC = new System.Windows.Forms.TextBox();
            this.lblGenerateSC = new System.Windows.Forms.Label();
            this.lblDefaultSC = new System.Windows.Forms.Label();
            this.lblCurrentSC = new System.Windows.Forms.Label();
            this.txtShortcut = new System.Windows.Forms.TextBox();
            this.ttShortcut = new System.Windows.Forms.ToolTip(this.components);
            this.grpEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(534, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(426, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tvSC
            // 
            this.tvSC.HideSelection = false;
            this.tvSC.ImageIndex = 0;
            this.tvSC.ImageList = this.ilHotKeys;
            this.tvSC.Location = new System.Drawing.Point(6, 6);
            this.tvSC.Name = "tvSC";
            this.tvSC.SelectedImageIndex = 0;
            this.tvSC.Size = new System.Drawing.Size(279, 396);
            this.tvSC.TabIndex = 5;
            this.tvSC.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSC_AfterSelect);
            // 
            // ilHotKeys
            // 
            this.ilHotKeys.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilHotKeys.ImageStream")));
            this.ilHotKeys.TransparentColor = System.Drawing.Color.Transparent;
            this.ilHotKeys.Images.SetKeyName(0, "HotKeyForm.gif");
            this.ilHotKeys.Images.SetKeyName(1, "HotKeyMenuBlue.gif");
            this.ilHotKeys.Images.SetKeyName(2, "HotKeyMenuRed.gif");
            this.ilHotKeys.Images.SetKeyName(3, "HotKeyKontextBlue.gif");
            this.ilHotKeys.Images.SetKeyName(4, "HotKeyKontextRed.gif");
            // 
            // lvSC
            // 
            this.lvSC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colSC});
            this.lvSC.FullRowSelect = true;
            this.lvSC.HideSelection = false;
            this.lvSC.Location = new System.Drawing.Point(291, 6);
            this.lvSC.MultiSelect = false;
            this.lvSC.Name = "lvSC";
            this.lvSC.Size = new System.Drawing.Size(348, 261);
            this.lvSC.StateImageList = this.ilHotKeys;
            this.lvSC.TabIndex = 6;
            this.lvSC.UseCompatibleStateImageBehavior = false;
            this.lvSC.View = System.Windows.Forms.View.Details;
            this.lvSC.SelectedIndexChanged += new System.EventHandler(this.lvSC_SelectedIndexChanged);
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 185;
            // 
            // colSC
            // 
            this.colSC.Text = "Shortcut";
            this.colSC.Width = 125;
            // 
            // grpEdit
            // 
            this.grpEdit.Controls.Add(this.btnAdd);
            this.grpEdit.Controls.Add(this.btnDefault);
            this.grpEdit.Controls.Add(this.btnRemove);
            this.grpEdit.Controls.Add(this.txtDefaultSC);
            this.grpEdit.Controls.Add(this.txtCurrentSC);
            this.grpEdit.Controls.Add(this.lblGenerateSC);
            this.grpEdit.Controls.Add(this.lblDefaultSC);
            this.grpEdit.Controls.Add(this.lblCurrentSC);
            this.grpEdit.Controls.Add(this.txtShortcut);
            this.grpEdit.Location = new System.Drawing.Point(291, 276);
            this.grpEdit.Name = "grpEdit";
            this.grpEdit.Size = new System.Drawing.Size(348, 96);
            this.grpEdit.TabIndex = 7;
            this.grpEdit.TabStop = false;
            this.grpEdit.Text = "Shortcut bearbeiten";
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::PlainEditNET.Properties.Resources.ItemAdd;
            this.btnAdd.Location = new System.Drawing.Point(318, 64);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 25);
            this.btnAdd.TabIndex = 7;
            this.ttShortcut.SetToolTip(this.btnAdd, "Shortcut zuweisen");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Image = global::PlainEditNET.Properties.Resources.ItemDefault;
            this.btnDefault.Location = new System.Drawing.Point(318, 40);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(24, 25);
            this.btnDefault.TabIndex = 6;
            this.ttShortcut.SetToolTip(this.btnDefault, "Standard-Shortcut zuweisen");
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = global::PlainEditNET.Properties.Resources.ItemRemove;
            this.btnRemove.Location = new System.Drawing.Point(318, 16);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 25);
            this.btnRemove.TabIndex = 5;
            this.ttShortcut.SetToolTip(this.btnRemove, "Shortcut entfernen");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // txtDefaultSC
            // 
            this.txtDefaultSC.BackColor = System.Drawing.SystemColors.Control;
            this.txtDefaultSC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtDefaultSC.Location = new System.Drawing.Point(132, 42);
            this.txtDefaultSC.Name = "txtDefaultSC";
            this.txtDefaultSC.ReadOnly = true;
            this.txtDefaultSC.Size = new System.Drawing.Size(186, 21);
            this.txtDefaultSC.TabIndex = 1;
            // 
            // txtCurrentSC
            // 
            this.txtCurrentSC.BackColor = System.Drawing.SystemColors.Control;
            this.txtCurrentSC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCurrentSC.Location = new System.Drawing.Point(132, 18);
            this.txtCurrentSC.Name = "txtCurrentSC";
            this.txtCurrentSC.ReadOnly = true;
            this.txtCurrentSC.Size = new System.Drawing.Size(186, 21);
            this.txtCurrentSC.TabIndex = 0;
            // 
            // lblGenerateSC
            // 
            this.lblGenerateSC.AutoSize = true;
            this.lblGenerateSC.Location = new System.Drawing.Point(6, 69);
            this.lblGenerateSC.Name = "lblGenerateSC";
            this.lblGenerateSC.Size = new System.Drawing.Size(107, 13);
            this.lblGenerateSC.TabIndex = 4;
            this.lblGenerateSC.Text = "Shortcut generieren:";
            // 
            // lblDefaultSC
            // 
            this.lblDefaultSC.AutoSize = true;
            this.lblDefaultSC.Location = new System.Drawing.Point(6, 45);
            this.lblDefaultSC.Name = "lblDefaultSC";
            this.lblDefaultSC.Size = new System.Drawing.Size(100, 13);
            this.lblDefaultSC.TabIndex = 3;
            this.lblDefaultSC.Text = "Standard-Shortcut:";
            // 
            // lblCurrentSC
            // 
            this.lblCurrentSC.AutoSize = true;
            this.lblCurrentSC.Location = new System.Drawing.Point(6, 21);
            this.lblCurrentSC.Name = "lblCurrentSC";
            this.lblCurrentSC.Size = new System.Drawing.Size(97, 13);
            this.lblCurrentSC.TabIndex = 2;
            this.lblCurrentSC.Text = "Aktueller Shortcut:";
            // 
            // txtShortcut
            // 
            this.txtShortcut.AcceptsReturn = true;
            this.txtShortcut.AcceptsTab = true;
            this.txtShortcut.BackColor = System.Drawing.SystemColors.Window;
            this.txtShortcut.Location = new System.Drawing.Point(132, 66);
            this.txtShortcut.Name = "txtShortcut";
            this.txtShortcut.Size = new System.Drawing.Size(186, 21);
            this.txtShortcut.TabIndex = 2;
            this.txtShortcut.TextChanged += new System.EventHandler(this.txtShortcut_TextChanged);
            this.txtShortcut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtShortcut_KeyDown);
            this.txtShortcut.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtShortcut_KeyUp);
            // 
            // formShortcuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(646, 409);
            this.Controls.Add(this.grpEdit);
            this.Controls.Add(this.lvSC);
            this.Controls.Add(this.tvSC);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formShortcuts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Shortcuts anpassen";
            this.Load += new System.EventHandler(this.formShortcuts_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formShortcuts_KeyDown);
            this.grpEdit.ResumeLayout(false);
            this.grpEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TreeView tvSC;
        private System.Windows.Forms.ListView lvSC;
        private System.Windows.Forms.GroupBox grpEdit;
        private System.Windows.Forms.TextBox txtDefaultSC;
        private System.Windows.Forms.TextBox txtCurrentSC;
        private System.Windows.Forms.Label lblGenerateSC;
        private System.Windows.Forms.Label lblDefaultSC;
        private System.Windows.Forms.Label lblCurrentSC;
        private System.Windows.Forms.TextBox txtShortcut;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colSC;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.ToolTip ttShortcut;
        private System.Windows.Forms.ImageList ilHotKeys;

        private void UpdateLanguage()
        {
            int fSize;
            try
            {
                fSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                fSize = 8;
            }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), fSize);
            this.Text = Lng.Str("Shortcuts.Form.Title", "Shortcuts anpassen");
            this.colName.Text = Lng.Str("Shortcuts.colName", "Name");
            this.colSC.Text = Lng.Str("Shortcuts.colSC", "Shortcut");
            this.grpEdit.Text = Lng.Str("Shortcuts.grpEdit", "Shortcut bearbeiten");
            this.lblCurrentSC.Text = Lng.Str("Shortcuts.lblCurrentSC", "Aktueller Shortcut:");
            this.lblDefaultSC.Text = Lng.Str("Shortcuts.lblDefaultSC", "Standard-Shortcut:");
            this.lblGenerateSC.Text = Lng.Str("Shortcuts.lblGenerateSC", "Shortcut generieren:");
            this.ttShortcut.SetToolTip(this.btnRemove, Lng.Str("Shortcuts.btnRemove", "Shortcut entfernen"));
            this.ttShortcut.SetToolTip(this.btnDefault, Lng.Str("Shortcuts.btnDefault", "Standard-Shortcut zuweisen"));
            this.ttShortcut.SetToolTip(this.btnAdd, Lng.Str("Shortcuts.btnAdd", "Shortcut zuweisen"));
            this.btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
            this.btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
        }

    }
}
