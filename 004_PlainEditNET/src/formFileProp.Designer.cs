namespace PlainEditNET
{
    partial class formFileProp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.txtFileSize = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpTimes = new System.Windows.Forms.GroupBox();
            this.lblTimeAccessed = new System.Windows.Forms.Label();
            this.lblTimeModified = new System.Windows.Forms.Label();
            this.lblTimeCreated = new System.Windows.Forms.Label();
            this.txtTimeAccessed = new System.Windows.Forms.TextBox();
            this.txtTimeModified = new System.Windows.Forms.TextBox();
            this.txtTimeCreated = new System.Windows.Forms.TextBox();
            this.txtMD5File = new System.Windows.Forms.TextBox();
            this.txtSHA1File = new System.Windows.Forms.TextBox();
            this.txtCRC32File = new System.Windows.Forms.TextBox();
            this.grpHashFile = new System.Windows.Forms.GroupBox();
            this.lblSHA1File = new System.Windows.Forms.Label();
            this.lblMD5File = new System.Windows.Forms.Label();
            this.lblCRC32File = new System.Windows.Forms.Label();
            this.chkAttrArchiv = new System.Windows.Forms.CheckBox();
            this.chkAttrCompressed = new System.Windows.Forms.CheckBox();
            this.chkAttrEncrypted = new System.Windows.Forms.CheckBox();
            this.chkAttrSystem = new System.Windows.Forms.CheckBox();
            this.chkAttrReadOnly = new System.Windows.Forms.CheckBox();
            this.chkAttrHidden = new System.Windows.Forms.CheckBox();
            this.chkAttrTemp = new System.Windows.Forms.CheckBox();
            this.chkAttrOffline = new System.Windows.Forms.CheckBox();
            this.chkAttrIndexed = new System.Windows.Forms.CheckBox();
            this.grpAttributes = new System.Windows.Forms.GroupBox();
            this.lblFileOwner = new System.Windows.Forms.Label();
            this.txtFileOwner = new System.Windows.Forms.TextBox();
            this.grpTimes.SuspendLayout();
            this.grpHashFile.SuspendLayout();
            this.grpAttributes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(9, 9);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(62, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "Dateiname:";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(9, 27);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(64, 13);
            this.lblFileSize.TabIndex = 1;
            this.lblFileSize.Text = "Dateigröße:";
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFileName.Location = new System.Drawing.Point(96, 9);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(264, 14);
            this.txtFileName.TabIndex = 2;
            // 
            // txtFileSize
            // 
            this.txtFileSize.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFileSize.Location = new System.Drawing.Point(96, 27);
            this.txtFileSize.Name = "txtFileSize";
            this.txtFileSize.ReadOnly = true;
            this.txtFileSize.Size = new System.Drawing.Size(264, 14);
            this.txtFileSize.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(255, 303);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // grpTimes
            // 
            this.grpTimes.Controls.Add(this.lblTimeAccessed);
            this.grpTimes.Controls.Add(this.lblTimeModified);
            this.grpTimes.Controls.Add(this.lblTimeCreated);
            this.grpTimes.Controls.Add(this.txtTimeAccessed);
            this.grpTimes.Controls.Add(this.txtTimeModified);
            this.grpTimes.Controls.Add(this.txtTimeCreated);
            this.grpTimes.Location = new System.Drawing.Point(9, 66);
            this.grpTimes.Name = "grpTimes";
            this.grpTimes.Size = new System.Drawing.Size(351, 69);
            this.grpTimes.TabIndex = 11;
            this.grpTimes.TabStop = false;
            this.grpTimes.Text = "Dateizeiten";
            // 
            // lblTimeAccessed
            // 
            this.lblTimeAccessed.AutoSize = true;
            this.lblTimeAccessed.Location = new System.Drawing.Point(6, 48);
            this.lblTimeAccessed.Name = "lblTimeAccessed";
            this.lblTimeAccessed.Size = new System.Drawing.Size(55, 13);
            this.lblTimeAccessed.TabIndex = 16;
            this.lblTimeAccessed.Text = "L. Zugriff:";
            // 
            // lblTimeModified
            // 
            this.lblTimeModified.AutoSize = true;
            this.lblTimeModified.Location = new System.Drawing.Point(6, 33);
            this.lblTimeModified.Name = "lblTimeModified";
            this.lblTimeModified.Size = new System.Drawing.Size(56, 13);
            this.lblTimeModified.TabIndex = 15;
            this.lblTimeModified.Text = "Geändert:";
            // 
            // lblTimeCreated
            // 
            this.lblTimeCreated.AutoSize = true;
            this.lblTimeCreated.Location = new System.Drawing.Point(6, 18);
            this.lblTimeCreated.Name = "lblTimeCreated";
            this.lblTimeCreated.Size = new System.Drawing.Size(44, 13);
            this.lblTimeCreated.TabIndex = 14;
            this.lblTimeCreated.Text = "Erstellt:";
            // 
            // txtTimeAccessed
            // 
            this.txtTimeAccessed.BackColor = System.Drawing.SystemColors.Control;
            this.txtTimeAccessed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeAccessed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTimeAccessed.Location = new System.Drawing.Point(87, 48);
            this.txtTimeAccessed.Name = "txtTimeAccessed";
            this.txtTimeAccessed.ReadOnly = true;
            this.txtTimeAccessed.Size = new System.Drawing.Size(258, 14);
            this.txtTimeAccessed.TabIndex = 13;
            // 
            // txtTimeModified
            // 
            this.txtTimeModified.BackColor = System.Drawing.SystemColors.Control;
            this.txtTimeModified.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeModified.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTimeModified.Location = new System.Drawing.Point(87, 33);
            this.txtTimeModified.Name = "txtTimeModified";
            this.txtTimeModified.ReadOnly = true;
            this.txtTimeModified.Size = new System.Drawing.Size(258, 14);
            this.txtTimeModified.TabIndex = 12;
            // 
            // txtTimeCreated
            // 
            this.txtTimeCreated.BackColor = System.Drawing.SystemColors.Control;
            this.txtTimeCreated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTimeCreated.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtTimeCreated.Location = new System.Drawing.Point(87, 18);
            this.txtTimeCreated.Name = "txtTimeCreated";
            this.txtTimeCreated.ReadOnly = true;
            this.txtTimeCreated.Size = new System.Drawing.Size(258, 14);
            this.txtTimeCreated.TabIndex = 11;
            // 
            // txtMD5File
            // 
            this.txtMD5File.BackColor = System.Drawing.SystemColors.Control;
            this.txtMD5File.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMD5File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtMD5File.Location = new System.Drawing.Point(87, 32);
            this.txtMD5File.Name = "txtMD5File";
            this.txtMD5File.ReadOnly = true;
            this.txtMD5File.Size = new System.Drawing.Size(258, 14);
            this.txtMD5File.TabIndex = 12;
            // 
            // txtSHA1File
            // 
            this.txtSHA1File.BackColor = System.Drawing.SystemColors.Control;
            this.txtSHA1File.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSHA1File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtSHA1File.Location = new System.Drawing.Point(87, 48);
            this.txtSHA1File.Name = "txtSHA1File";
            this.txtSHA1File.ReadOnly = true;
            this.txtSHA1File.Size = new System.Drawing.Size(258, 14);
            this.txtSHA1File.TabIndex = 13;
            // 
            // txtCRC32File
            // 
            this.txtCRC32File.BackColor = System.Drawing.SystemColors.Control;
            this.txtCRC32File.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCRC32File.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtCRC32File.Location = new System.Drawing.Point(87, 18);
            this.txtCRC32File.Name = "txtCRC32File";
            this.txtCRC32File.ReadOnly = true;
            this.txtCRC32File.Size = new System.Drawing.Size(258, 14);
            this.txtCRC32File.TabIndex = 14;
            // 
            // grpHashFile
            // 
            this.grpHashFile.Controls.Add(this.lblSHA1File);
            this.grpHashFile.Controls.Add(this.lblMD5File);
            this.grpHashFile.Controls.Add(this.lblCRC32File);
            this.grpHashFile.Controls.Add(this.txtCRC32File);
            this.grpHashFile.Controls.Add(this.txtMD5File);
            this.grpHashFile.Controls.Add(this.txtSHA1File);
            this.grpHashFile.Location = new System.Drawing.Point(9, 225);
            this.grpHashFile.Name = "grpHashFile";
            this.grpHashFile.Size = new System.Drawing.Size(351, 69);
            this.grpHashFile.TabIndex = 15;
            this.grpHashFile.TabStop = false;
            this.grpHashFile.Text = "Hashwerte der Datei";
            // 
            // lblSHA1File
            // 
            this.lblSHA1File.AutoSize = true;
            this.lblSHA1File.Location = new System.Drawing.Point(6, 48);
            this.lblSHA1File.Name = "lblSHA1File";
            this.lblSHA1File.Size = new System.Drawing.Size(41, 13);
            this.lblSHA1File.TabIndex = 19;
            this.lblSHA1File.Text = "SHA-1:";
            // 
            // lblMD5File
            // 
            this.lblMD5File.AutoSize = true;
            this.lblMD5File.Location = new System.Drawing.Point(6, 33);
            this.lblMD5File.Name = "lblMD5File";
            this.lblMD5File.Size = new System.Drawing.Size(32, 13);
            this.lblMD5File.TabIndex = 18;
            this.lblMD5File.Text = "MD5:";
            // 
            // lblCRC32File
            // 
            this.lblCRC32File.AutoSize = true;
            this.lblCRC32File.Location = new System.Drawing.Point(6, 18);
            this.lblCRC32File.Name = "lblCRC32File";
            this.lblCRC32File.Size = new System.Drawing.Size(48, 13);
            this.lblCRC32File.TabIndex = 17;
            this.lblCRC32File.Text = "CRC-32:";
            // 
            // chkAttrArchiv
            // 
            this.chkAttrArchiv.AutoCheck = false;
            this.chkAttrArchiv.AutoSize = true;
            this.chkAttrArchiv.Location = new System.Drawing.Point(6, 18);
            this.chkAttrArchiv.Name = "chkAttrArchiv";
            this.chkAttrArchiv.Size = new System.Drawing.Size(56, 17);
            this.chkAttrArchiv.TabIndex = 16;
            this.chkAttrArchiv.Text = "Archiv";
            this.chkAttrArchiv.UseVisualStyleBackColor = true;
            // 
            // chkAttrCompressed
            // 
            this.chkAttrCompressed.AutoCheck = false;
            this.chkAttrCompressed.AutoSize = true;
            this.chkAttrCompressed.Location = new System.Drawing.Point(237, 36);
            this.chkAttrCompressed.Name = "chkAttrCompressed";
            this.chkAttrCompressed.Size = new System.Drawing.Size(82, 17);
            this.chkAttrCompressed.TabIndex = 17;
            this.chkAttrCompressed.Text = "Komprimiert";
            this.chkAttrCompressed.UseVisualStyleBackColor = true;
            // 
            // chkAttrEncrypted
            // 
            this.chkAttrEncrypted.AutoCheck = false;
            this.chkAttrEncrypted.AutoSize = true;
            this.chkAttrEncrypted.Location = new System.Drawing.Point(237, 54);
            this.chkAttrEncrypted.Name = "chkAttrEncrypted";
            this.chkAttrEncrypted.Size = new System.Drawing.Size(88, 17);
            this.chkAttrEncrypted.TabIndex = 18;
            this.chkAttrEncrypted.Text = "Verschlüsselt";
            this.chkAttrEncrypted.UseVisualStyleBackColor = true;
            // 
            // chkAttrSystem
            // 
            this.chkAttrSystem.AutoCheck = false;
            this.chkAttrSystem.AutoSize = true;
            this.chkAttrSystem.Location = new System.Drawing.Point(111, 18);
            this.chkAttrSystem.Name = "chkAttrSystem";
            this.chkAttrSystem.Size = new System.Drawing.Size(61, 17);
            this.chkAttrSystem.TabIndex = 19;
            this.chkAttrSystem.Text = "System";
            this.chkAttrSystem.UseVisualStyleBackColor = true;
            // 
            // chkAttrReadOnly
            // 
            this.chkAttrReadOnly.AutoCheck = false;
            this.chkAttrReadOnly.AutoSize = true;
            this.chkAttrReadOnly.Location = new System.Drawing.Point(111, 54);
            this.chkAttrReadOnly.Name = "chkAttrReadOnly";
            this.chkAttrReadOnly.Size = new System.Drawing.Size(108, 17);
            this.chkAttrReadOnly.TabIndex = 20;
            this.chkAttrReadOnly.Text = "Schreibgeschützt";
            this.chkAttrReadOnly.UseVisualStyleBackColor = true;
            // 
            // chkAttrHidden
            // 
            this.chkAttrHidden.AutoCheck = false;
            this.chkAttrHidden.AutoSize = true;
            this.chkAttrHidden.Location = new System.Drawing.Point(111, 36);
            this.chkAttrHidden.Name = "chkAttrHidden";
            this.chkAttrHidden.Size = new System.Drawing.Size(71, 17);
            this.chkAttrHidden.TabIndex = 21;
            this.chkAttrHidden.Text = "Versteckt";
            this.chkAttrHidden.UseVisualStyleBackColor = true;
            // 
            // chkAttrTemp
            // 
            this.chkAttrTemp.AutoCheck = false;
            this.chkAttrTemp.AutoSize = true;
            this.chkAttrTemp.Location = new System.Drawing.Point(6, 36);
            this.chkAttrTemp.Name = "chkAttrTemp";
            this.chkAttrTemp.Size = new System.Drawing.Size(72, 17);
            this.chkAttrTemp.TabIndex = 22;
            this.chkAttrTemp.Text = "Temporär";
            this.chkAttrTemp.UseVisualStyleBackColor = true;
            // 
            // chkAttrOffline
            // 
            this.chkAttrOffline.AutoCheck = false;
            this.chkAttrOffline.AutoSize = true;
            this.chkAttrOffline.Location = new System.Drawing.Point(6, 54);
            this.chkAttrOffline.Name = "chkAttrOffline";
            this.chkAttrOffline.Size = new System.Drawing.Size(58, 17);
            this.chkAttrOffline.TabIndex = 23;
            this.chkAttrOffline.Text = "Offline";
            this.chkAttrOffline.UseVisualStyleBackColor = true;
            // 
            // chkAttrIndexed
            // 
            this.chkAttrIndexed.AutoCheck = false;
            this.chkAttrIndexed.AutoSize = true;
            this.chkAttrIndexed.Location = new System.Drawing.Point(237, 18);
            this.chkAttrIndexed.Name = "chkAttrIndexed";
            this.chkAttrIndexed.Size = new System.Drawing.Size(65, 17);
            this.chkAttrIndexed.TabIndex = 24;
            this.chkAttrIndexed.Text = "Indiziert";
            this.chkAttrIndexed.UseVisualStyleBackColor = true;
            // 
            // grpAttributes
            // 
            this.grpAttributes.Controls.Add(this.chkAttrArchiv);
            this.grpAttributes.Controls.Add(this.chkAttrIndexed);
            this.grpAttributes.Controls.Add(this.chkAttrTemp);
            this.grpAttributes.Controls.Add(this.chkAttrReadOnly);
            this.grpAttributes.Controls.Add(this.chkAttrEncrypted);
            this.grpAttributes.Controls.Add(this.chkAttrCompressed);
            this.grpAttributes.Controls.Add(this.chkAttrSystem);
            this.grpAttributes.Controls.Add(this.chkAttrHidden);
            this.grpAttributes.Controls.Add(this.chkAttrOffline);
            this.grpAttributes.Location = new System.Drawing.Point(9, 141);
            this.grpAttributes.Name = "grpAttributes";
            this.grpAttributes.Size = new System.Drawing.Size(351, 78);
            this.grpAttributes.TabIndex = 25;
            this.grpAttributes.TabStop = false;
            this.grpAttributes.Text = "Dateiattribute";
            // 
            // lblFileOwner
            // 
            this.lblFileOwner.AutoSize = true;
            this.lblFileOwner.Location = new System.Drawing.Point(9, 45);
            this.lblFileOwner.Name = "lblFileOwner";
            this.lblFileOwner.Size = new System.Drawing.Size(49, 13);
            this.lblFileOwner.TabIndex = 1;
            this.lblFileOwner.Text = "Besitzer:";
            // 
            // txtFileOwner
            // 
            this.txtFileOwner.BackColor = System.Drawing.SystemColors.Control;
            this.txtFileOwner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileOwner.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtFileOwner.Location = new System.Drawing.Point(96, 45);
            this.txtFileOwner.Name = "txtFileOwner";
            this.txtFileOwner.ReadOnly = true;
            this.txtFileOwner.Size = new System.Drawing.Size(264, 14);
            this.txtFileOwner.TabIndex = 3;
            // 
            // formFileProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(367, 334);
            this.Controls.Add(this.grpAttributes);
            this.Controls.Add(this.grpHashFile);
            this.Controls.Add(this.grpTimes);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtFileOwner);
            this.Controls.Add(this.txtFileSize);
            this.Controls.Add(this.lblFileOwner);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFileSize);
            this.Controls.Add(this.lblFileName);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formFileProp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dateieigenschaften";
            this.Load += new System.EventHandler(this.formFileProp_Load);
            this.Shown += new System.EventHandler(this.formFileProp_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formFileProp_KeyPress);
            this.grpTimes.ResumeLayout(false);
            this.grpTimes.PerformLayout();
            this.grpHashFile.ResumeLayout(false);
            this.grpHashFile.PerformLayout();
            this.grpAttributes.ResumeLayout(false);
            this.grpAttributes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.TextBox txtFileSize;
        private System.Windows.Forms.GroupBox grpTimes;
        private System.Windows.Forms.Label lblTimeAccessed;
        private System.Windows.Forms.Label lblTimeModified;
        private System.Windows.Forms.Label lblTimeCreated;
        private System.Windows.Forms.TextBox txtTimeAccessed;
        private System.Windows.Forms.TextBox txtTimeModified;
        private System.Windows.Forms.TextBox txtTimeCreated;
        public System.Windows.Forms.TextBox txtMD5File;
        public System.Windows.Forms.TextBox txtSHA1File;
        public System.Windows.Forms.TextBox txtCRC32File;
        private System.Windows.Forms.GroupBox grpHashFile;
        private System.Windows.Forms.Label lblSHA1File;
        private System.Windows.Forms.Label lblMD5File;
        private System.Windows.Forms.Label lblCRC32File;
        private System.Windows.Forms.CheckBox chkAttrArchiv;
        private System.Windows.Forms.CheckBox chkAttrCompressed;
        private System.Windows.Forms.CheckBox chkAttrEncrypted;
        private System.Windows.Forms.CheckBox chkAttrSystem;
        private System.Windows.Forms.CheckBox chkAttrReadOnly;
        private System.Windows.Forms.CheckBox chkAttrHidden;
        private System.Windows.Forms.CheckBox chkAttrTemp;
        private System.Windows.Forms.CheckBox chkAttrOffline;
        private System.Windows.Forms.CheckBox chkAttrIndexed;
        private System.Windows.Forms.GroupBox grpAttributes;
        private System.Windows.Forms.Label lblFileOwner;
        private System.Windows.Forms.TextBox txtFileOwner;
    }
}
