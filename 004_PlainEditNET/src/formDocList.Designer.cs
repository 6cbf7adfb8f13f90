using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlainEditNET
{
  partial class formDocList : Form
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formDocList));
      this.lvDocs = new System.Windows.Forms.ListView();
      this.colTitle = new System.Windows.Forms.ColumnHeader();
      this.colFilename = new System.Windows.Forms.ColumnHeader();
      this.ilDocList = new System.Windows.Forms.ImageList(this.components);
      this.btnClose = new System.Windows.Forms.Button();
      this.tbDoc = new System.Windows.Forms.ToolStrip();
      this.tbDocSave = new System.Windows.Forms.ToolStripButton();
      this.tbDocSaveAll = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tbDocClose = new System.Windows.Forms.ToolStripButton();
      this.tbDocCloseAll = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.tbDocSwitchReadOnly = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.tbDocSelAll = new System.Windows.Forms.ToolStripButton();
      this.tbDoc.SuspendLayout();
      this.SuspendLayout();
      // 
      // lvDocs
      // 
      this.lvDocs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colFilename});
      this.lvDocs.FullRowSelect = true;
      this.lvDocs.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.lvDocs.Location = new System.Drawing.Point(6, 30);
      this.lvDocs.Name = "lvDocs";
      this.lvDocs.ShowItemToolTips = true;
      this.lvDocs.Size = new System.Drawing.Size(567, 285);
      this.lvDocs.StateImageList = this.ilDocList;
      this.lvDocs.TabIndex = 0;
      this.lvDocs.UseCompatibleStateImageBehavior = false;
      this.lvDocs.View = System.Windows.Forms.View.Details;
      this.lvDocs.SelectedIndexChanged += new System.EventHandler(this.lvDocs_SelectedIndexChanged);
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
      // ilDocList
      // 
      this.ilDocList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilDocList.ImageStream")));
      this.ilDocList.TransparentColor = System.Drawing.Color.Transparent;
      this.ilDocList.Images.SetKeyName(0, "DocDefault.gif");
      this.ilDocList.Images.SetKeyName(1, "DocChanged.gif");
      this.ilDocList.Images.SetKeyName(2, "DocReadOnly.gif");
      this.ilDocList.Images.SetKeyName(3, "DocReadOnlyChanged.gif");
      // 
      // btnClose
      // 
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnClose.Location = new System.Drawing.Point(468, 321);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(105, 24);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "Schließen";
      this.btnClose.UseVisualStyleBackColor = true;
      // 
      // tbDoc
      // 
      this.tbDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbDocSave,
            this.tbDocSaveAll,
            this.toolStripSeparator1,
            this.tbDocClose,
            this.tbDocCloseAll,
            this.toolStripSeparator2,
            this.tbDocSwitchReadOnly,
            this.toolStripSeparator3,
            this.tbDocSelAll});
      this.tbDoc.Location = new System.Drawing.Point(0, 0);
      this.tbDoc.Name = "tbDoc";
      this.tbDoc.Size = new System.Drawing.Size(580, 25);
      this.tbDoc.TabIndex = 2;
      // 
      // tbDocSave
      // 
      this.tbDocSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocSave.Image = global::PlainEditNET.Properties.Resources.Save;
      this.tbDocSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocSave.Name = "tbDocSave";
      this.tbDocSave.Size = new System.Drawing.Size(23, 22);
      this.tbDocSave.ToolTipText = "Speichern";
      this.tbDocSave.Click += new System.EventHandler(this.tbDocSave_Click);
      // 
      // tbDocSaveAll
      // 
      this.tbDocSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocSaveAll.Image = global::PlainEditNET.Properties.Resources.SaveAll;
      this.tbDocSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocSaveAll.Name = "tbDocSaveAll";
      this.tbDocSaveAll.Size = new System.Drawing.Size(23, 22);
      this.tbDocSaveAll.ToolTipText = "Alle speichern";
      this.tbDocSaveAll.Click += new System.EventHandler(this.tbDocSaveAll_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // tbDocClose
      // 
      this.tbDocClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocClose.Image = global::PlainEditNET.Properties.Resources.Close;
      this.tbDocClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocClose.Name = "tbDocClose";
      this.tbDocClose.Size = new System.Drawing.Size(23, 22);
      this.tbDocClose.ToolTipText = "Schließen";
      this.tbDocClose.Click += new System.EventHandler(this.tbDocClose_Click);
      // 
      // tbDocCloseAll
      // 
      this.tbDocCloseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocCloseAll.Image = global::PlainEditNET.Properties.Resources.CloseAll;
      this.tbDocCloseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocCloseAll.Name = "tbDocCloseAll";
      this.tbDocCloseAll.Size = new System.Drawing.Size(23, 22);
      this.tbDocCloseAll.ToolTipText = "Alle schließen";
      this.tbDocCloseAll.Click += new System.EventHandler(this.tbDocCloseAll_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // tbDocSwitchReadOnly
      // 
      this.tbDocSwitchReadOnly.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocSwitchReadOnly.Image = global::PlainEditNET.Properties.Resources.DocReadOnlySwitch;
      this.tbDocSwitchReadOnly.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocSwitchReadOnly.Name = "tbDocSwitchReadOnly";
      this.tbDocSwitchReadOnly.Size = new System.Drawing.Size(23, 22);
      this.tbDocSwitchReadOnly.ToolTipText = "Eingabe sperren umschalten";
      this.tbDocSwitchReadOnly.Click += new System.EventHandler(this.tbDocSwitchReadOnly_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // tbDocSelAll
      // 
      this.tbDocSelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tbDocSelAll.Image = global::PlainEditNET.Properties.Resources.SelAll;
      this.tbDocSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tbDocSelAll.Name = "tbDocSelAll";
      this.tbDocSelAll.Size = new System.Drawing.Size(23, 22);
      this.tbDocSelAll.ToolTipText = "Alle auswählen";
      this.tbDocSelAll.Click += new System.EventHandler(this.tbDocSelAll_Click);
      // 
      // formDocList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(580, 352);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.tbDoc);
      this.Controls.Add(this.lvDocs);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MinimizeBox = false;
      this.Name = "formDocList";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Dokumentliste";
      this.Load += new System.EventHandler(this.formDocList_Load);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formDocList_KeyPress);
      this.Resize += new System.EventHandler(this.formDocList_Resize);
      this.tbDoc.ResumeLayout(false);
      this.tbDoc.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ListView lvDocs;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.ColumnHeader colTitle;
    private System.Windows.Forms.ColumnHeader colFilename;
    private System.Windows.Forms.ImageList ilDocList;
    private ToolStrip tbDoc;
    private ToolStripButton tbDocSwitchReadOnly;
    private ToolStripButton tbDocSave;
    private ToolStripButton tbDocSaveAll;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tbDocClose;
    private ToolStripButton tbDocCloseAll;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripButton tbDocSelAll;
  }
}
