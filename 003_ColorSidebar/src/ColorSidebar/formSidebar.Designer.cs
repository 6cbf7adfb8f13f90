namespace ColorSidebar
{
    partial class formSidebar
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSidebar = new System.Windows.Forms.Panel();
            this.chkLowerCase = new System.Windows.Forms.CheckBox();
            this.btnImportColor = new System.Windows.Forms.Button();
            this.lblInsert = new System.Windows.Forms.Label();
            this.btnInsertColorDecRgb = new System.Windows.Forms.Button();
            this.btnInsertColorHexRgbCss = new System.Windows.Forms.Button();
            this.btnInsertColorHexRgb = new System.Windows.Forms.Button();
            this.ucColSel = new ColorSelector.ucColorSelect();
            this.pnlSidebar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSidebar
            // 
            this.pnlSidebar.Controls.Add(this.chkLowerCase);
            this.pnlSidebar.Controls.Add(this.btnImportColor);
            this.pnlSidebar.Controls.Add(this.lblInsert);
            this.pnlSidebar.Controls.Add(this.btnInsertColorDecRgb);
            this.pnlSidebar.Controls.Add(this.btnInsertColorHexRgbCss);
            this.pnlSidebar.Controls.Add(this.btnInsertColorHexRgb);
            this.pnlSidebar.Controls.Add(this.ucColSel);
            this.pnlSidebar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSidebar.Location = new System.Drawing.Point(0, 0);
            this.pnlSidebar.Name = "pnlSidebar";
            this.pnlSidebar.Size = new System.Drawing.Size(215, 609);
            this.pnlSidebar.TabIndex = 0;
            // 
            // chkLowerCase
            // 
            this.chkLowerCase.AutoSize = true;
            this.chkLowerCase.Location = new System.Drawing.Point(12, 588);
            this.chkLowerCase.Name = "chkLowerCase";
            this.chkLowerCase.Size = new System.Drawing.Size(158, 17);
            this.chkLowerCase.TabIndex = 4;
            this.chkLowerCase.Text = "Use lower case color values";
            this.chkLowerCase.UseVisualStyleBackColor = true;
            this.chkLowerCase.CheckedChanged += new System.EventHandler(this.chkLowerCase_CheckedChanged);
            // 
            // btnImportColor
            // 
            this.btnImportColor.Location = new System.Drawing.Point(6, 468);
            this.btnImportColor.Name = "btnImportColor";
            this.btnImportColor.Size = new System.Drawing.Size(204, 23);
            this.btnImportColor.TabIndex = 3;
            this.btnImportColor.Text = "Import selected color";
            this.btnImportColor.UseVisualStyleBackColor = true;
            this.btnImportColor.Click += new System.EventHandler(this.btnImportColor_Click);
            // 
            // lblInsert
            // 
            this.lblInsert.AutoSize = true;
            this.lblInsert.Location = new System.Drawing.Point(3, 498);
            this.lblInsert.Name = "lblInsert";
            this.lblInsert.Size = new System.Drawing.Size(80, 13);
            this.lblInsert.TabIndex = 2;
            this.lblInsert.Text = "Insert color as:";
            // 
            // btnInsertColorDecRgb
            // 
            this.btnInsertColorDecRgb.Location = new System.Drawing.Point(12, 561);
            this.btnInsertColorDecRgb.Name = "btnInsertColorDecRgb";
            this.btnInsertColorDecRgb.Size = new System.Drawing.Size(192, 23);
            this.btnInsertColorDecRgb.TabIndex = 1;
            this.btnInsertColorDecRgb.Text = "Decimal values (R,G,B)";
            this.btnInsertColorDecRgb.UseVisualStyleBackColor = true;
            this.btnInsertColorDecRgb.Click += new System.EventHandler(this.btnInsertColorDecRgb_Click);
            // 
            // btnInsertColorHexRgbCss
            // 
            this.btnInsertColorHexRgbCss.Location = new System.Drawing.Point(12, 537);
            this.btnInsertColorHexRgbCss.Name = "btnInsertColorHexRgbCss";
            this.btnInsertColorHexRgbCss.Size = new System.Drawing.Size(192, 23);
            this.btnInsertColorHexRgbCss.TabIndex = 1;
            this.btnInsertColorHexRgbCss.Text = "CSS hexadecimal color (#RGB)";
            this.btnInsertColorHexRgbCss.UseVisualStyleBackColor = true;
            this.btnInsertColorHexRgbCss.Click += new System.EventHandler(this.btnInsertColorHexRgbCss_Click);
            // 
            // btnInsertColorHexRgb
            // 
            this.btnInsertColorHexRgb.Location = new System.Drawing.Point(12, 513);
            this.btnInsertColorHexRgb.Name = "btnInsertColorHexRgb";
            this.btnInsertColorHexRgb.Size = new System.Drawing.Size(192, 23);
            this.btnInsertColorHexRgb.TabIndex = 1;
            this.btnInsertColorHexRgb.Text = "Hexadecimal value (RGB)";
            this.btnInsertColorHexRgb.UseVisualStyleBackColor = true;
            this.btnInsertColorHexRgb.Click += new System.EventHandler(this.btnInsertColorHexRgb_Click);
            // 
            // ucColSel
            // 
            this.ucColSel.BackColor = System.Drawing.SystemColors.Control;
            this.ucColSel.Blue = 0;
            this.ucColSel.Green = 0;
            this.ucColSel.Hue = ((byte)(0));
            this.ucColSel.Location = new System.Drawing.Point(3, 3);
            this.ucColSel.Lum = ((byte)(127));
            this.ucColSel.MinimumSize = new System.Drawing.Size(210, 458);
            this.ucColSel.Name = "ucColSel";
            this.ucColSel.Red = 255;
            this.ucColSel.Sat = ((byte)(255));
            this.ucColSel.Size = new System.Drawing.Size(210, 458);
            this.ucColSel.TabIndex = 0;
            // 
            // formSidebar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(215, 609);
            this.Controls.Add(this.pnlSidebar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "formSidebar";
            this.Text = "formSidebar";
            this.pnlSidebar.ResumeLayout(false);
            this.pnlSidebar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSidebar;
        private ColorSelector.ucColorSelect ucColSel;
        private System.Windows.Forms.Button btnInsertColorHexRgb;
        private System.Windows.Forms.Label lblInsert;
        private System.Windows.Forms.Button btnInsertColorHexRgbCss;
        private System.Windows.Forms.Button btnInsertColorDecRgb;
        private System.Windows.Forms.Button btnImportColor;
        private System.Windows.Forms.CheckBox chkLowerCase;

    }
}
