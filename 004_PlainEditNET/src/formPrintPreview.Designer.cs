using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class formPrintPreview : System.Windows.Forms.Form
    {
        #region Vom Windows Form-Designer generierter Code
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PrintPreviewControl ppPrintPreview;
        private System.Windows.Forms.ToolStrip tbPrintPreview;
        private System.Windows.Forms.StatusStrip sbPrintPreview;
        private System.Windows.Forms.ToolStripComboBox tbZoom;
        private System.Windows.Forms.ToolStripButton tbPageFirst;
        private System.Windows.Forms.ToolStripButton tbPagePrev;
        private System.Windows.Forms.ToolStripButton tbPageNext;
        private System.Windows.Forms.ToolStripButton tbPageLast;
        private System.Windows.Forms.ToolStripButton tbZoomAuto;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel sslPageNo;

        private System.Windows.Forms.ToolStripButton tbZoomInc;
        private System.Windows.Forms.ToolStripButton tbZoomDec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbClose;
        private System.Windows.Forms.ToolStripComboBox tbPages;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox tbCurPage;

        //HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        //Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formPrintPreview));
            this.tbPrintPreview = new System.Windows.Forms.ToolStrip();
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.tbPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPageFirst = new System.Windows.Forms.ToolStripButton();
            this.tbPagePrev = new System.Windows.Forms.ToolStripButton();
            this.tbCurPage = new System.Windows.Forms.ToolStripTextBox();
            this.tbPageNext = new System.Windows.Forms.ToolStripButton();
            this.tbPageLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPages = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbZoomAuto = new System.Windows.Forms.ToolStripButton();
            this.tbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.tbZoomInc = new System.Windows.Forms.ToolStripButton();
            this.tbZoomDec = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbClose = new System.Windows.Forms.ToolStripButton();
            this.sbPrintPreview = new System.Windows.Forms.StatusStrip();
            this.sslPageNo = new System.Windows.Forms.ToolStripStatusLabel();
            this.ppPrintPreview = new System.Windows.Forms.PrintPreviewControl();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbPrintPreview.SuspendLayout();
            this.sbPrintPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // ppPrintPreview
            // 
            this.ppPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppPrintPreview.Location = new System.Drawing.Point(0, 25);
            this.ppPrintPreview.Name = "ppPrintPreview";
            this.ppPrintPreview.Size = new System.Drawing.Size(739, 353);
            this.ppPrintPreview.TabIndex = 0;
            this.ppPrintPreview.UseAntiAlias = true;
            this.ppPrintPreview.Layout += new System.Windows.Forms.LayoutEventHandler(this.ppPrintPreview_Layout);
            this.ppPrintPreview.StartPageChanged += new System.EventHandler(this.ppPrintPreview_StartPageChanged);
            this.ppPrintPreview.Enter += new System.EventHandler(this.ppPrintPreview_Enter);
            // 
            // tbPrintPreview
            // 
            this.tbPrintPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbPrint,
            this.toolStripSeparator5,
            this.tbPageSetup,
            this.toolStripSeparator2,
            this.tbPageFirst,
            this.tbPagePrev,
            this.tbCurPage,
            this.tbPageNext,
            this.tbPageLast,
            this.toolStripSeparator1,
            this.tbPages,
            this.toolStripSeparator4,
            this.tbZoomAuto,
            this.tbZoom,
            this.tbZoomInc,
            this.tbZoomDec,
            this.toolStripSeparator3,
            this.tbClose});
            this.tbPrintPreview.Location = new System.Drawing.Point(0, 0);
            this.tbPrintPreview.Name = "tbPrintPreview";
            this.tbPrintPreview.Size = new System.Drawing.Size(739, 25);
            this.tbPrintPreview.TabIndex = 1;
            // 
            // tbPrint
            // 
            this.tbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrint.Image = global::PlainEditNET.Properties.Resources.Print;
            this.tbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Size = new System.Drawing.Size(23, 22);
            this.tbPrint.Text = "toolStripButton1";
            this.tbPrint.Click += new System.EventHandler(this.tbPrint_Click);
            // 
            // tbPageSetup
            // 
            this.tbPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPageSetup.Image = global::PlainEditNET.Properties.Resources.PageConfig;
            this.tbPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPageSetup.Name = "tbPageSetup";
            this.tbPageSetup.Size = new System.Drawing.Size(23, 22);
            this.tbPageSetup.Text = "toolStripButton1";
            this.tbPageSetup.Click += new System.EventHandler(this.tbPageConfig_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbPageFirst
            // 
            this.tbPageFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPageFirst.Image = global::PlainEditNET.Properties.Resources.PageUp;
            this.tbPageFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPageFirst.Name = "tbPageFirst";
            this.tbPageFirst.Size = new System.Drawing.Size(23, 22);
            this.tbPageFirst.Click += new System.EventHandler(this.tbPageFirst_Click);
            // 
            // tbPagePrev
            // 
            this.tbPagePrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPagePrev.Image = global::PlainEditNET.Properties.Resources.PagePrev;
            this.tbPagePrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPagePrev.Name = "tbPagePrev";
            this.tbPagePrev.Size = new System.Drawing.Size(23, 22);
            this.tbPagePrev.Click += new System.EventHandler(this.tbPagePrev_Click);
            // 
            // tbCurPage
            // 
            this.tbCurPage.AutoSize = false;
            this.tbCurPage.Name = "tbCurPage";
            this.tbCurPage.Size = new System.Drawing.Size(35, 25);
            this.tbCurPage.Text = "1";
            this.tbCurPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCurPage.Leave += new System.EventHandler(this.tbCurPage_Leave);
            this.tbCurPage.Enter += new System.EventHandler(this.tbCurPage_Enter);
            this.tbCurPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCurPage_KeyPress);
            // 
            // tbPageNext
            // 
            this.tbPageNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPageNext.Image = global::PlainEditNET.Properties.Resources.PageNext;
            this.tbPageNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPageNext.Name = "tbPageNext";
            this.tbPageNext.Size = new System.Drawing.Size(23, 22);
            this.tbPageNext.Click += new System.EventHandler(this.tbPageNext_Click);
            // 
            // tbPageLast
            // 
            this.tbPageLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPageLast.Image = global::PlainEditNET.Properties.Resources.PageDown;
            this.tbPageLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPageLast.Name = "tbPageLast";
            this.tbPageLast.Size = new System.Drawing.Size(23, 22);
            this.tbPageLast.Click += new System.EventHandler(this.tbPageLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbPages
            // 
            this.tbPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tbPages.MaxDropDownItems = 12;
            this.tbPages.Name = "tbPages";
            this.tbPages.Size = new System.Drawing.Size(100, 25);
            this.tbPages.SelectedIndexChanged += new System.EventHandler(this.tbPages_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbZoomAuto
            // 
            this.tbZoomAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomAuto.Image = global::PlainEditNET.Properties.Resources.Zoom;
            this.tbZoomAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomAuto.Name = "tbZoomAuto";
            this.tbZoomAuto.Size = new System.Drawing.Size(23, 22);
            this.tbZoomAuto.Click += new System.EventHandler(this.tbZoomAuto_Click);
            // 
            // tbZoom
            // 
            this.tbZoom.MaxDropDownItems = 10;
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Size = new System.Drawing.Size(100, 25);
            this.tbZoom.SelectedIndexChanged += new System.EventHandler(this.tbZoom_SelectedIndexChanged);
            this.tbZoom.Leave += new System.EventHandler(this.tbZoom_Leave);
            this.tbZoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbZoom_KeyPress);
            // 
            // tbZoomInc
            // 
            this.tbZoomInc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomInc.Image = global::PlainEditNET.Properties.Resources.ZoomInc;
            this.tbZoomInc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomInc.Name = "tbZoomInc";
            this.tbZoomInc.Size = new System.Drawing.Size(23, 22);
            this.tbZoomInc.Click += new System.EventHandler(this.tbZoomInc_Click);
            // 
            // tbZoomDec
            // 
            this.tbZoomDec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbZoomDec.Image = global::PlainEditNET.Properties.Resources.ZoomDec;
            this.tbZoomDec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbZoomDec.Name = "tbZoomDec";
            this.tbZoomDec.Size = new System.Drawing.Size(23, 22);
            this.tbZoomDec.Click += new System.EventHandler(this.tbZoomDec_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tbClose
            // 
            this.tbClose.Image = global::PlainEditNET.Properties.Resources.CloseHide;
            this.tbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbClose.Name = "tbClose";
            this.tbClose.Size = new System.Drawing.Size(72, 22);
            this.tbClose.Text = "Schließen";
            this.tbClose.Click += new System.EventHandler(this.tbClose_Click);
            // 
            // sbPrintPreview
            // 
            this.sbPrintPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslPageNo});
            this.sbPrintPreview.Location = new System.Drawing.Point(0, 378);
            this.sbPrintPreview.Name = "sbPrintPreview";
            this.sbPrintPreview.Size = new System.Drawing.Size(739, 22);
            this.sbPrintPreview.TabIndex = 2;
            // 
            // sslPageNo
            // 
            this.sslPageNo.Name = "sslPageNo";
            this.sslPageNo.Size = new System.Drawing.Size(70, 17);
            this.sslPageNo.Text = "Seite 1 von 1";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // formPrintPreview
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(739, 400);
            this.Controls.Add(this.ppPrintPreview);
            this.Controls.Add(this.sbPrintPreview);
            this.Controls.Add(this.tbPrintPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "formPrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Druckvorschau";
            this.Load += new System.EventHandler(this.formPrintPreview_Load);
            this.Shown += new System.EventHandler(this.formPrintPreview_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formPrintPreview_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formPrintPreview_KeyDown);
            this.tbPrintPreview.ResumeLayout(false);
            this.tbPrintPreview.PerformLayout();
            this.sbPrintPreview.ResumeLayout(false);
            this.sbPrintPreview.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Sprache anpassen
        /// </summary>
        private void UpdateLanguage()
        {
            int locFntSize;
            try
            {
                locFntSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
            }
            catch
            {
                locFntSize = 8;
            }
            Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), locFntSize);
            Text = Lng.Str("PrintPreview.Form.Title", "Druckvorschau");
            tbPrint.ToolTipText = Lng.Str("PrintPreview.tbPrint", "Drucken...");
            tbPageSetup.ToolTipText = Lng.Str("PrintPreview.tbPageSetup", "Seite einrichten...");
            tbPageFirst.ToolTipText = Lng.Str("PrintPreview.tbPageFirst", "Erste Seite");
            tbPagePrev.ToolTipText = Lng.Str("PrintPreview.tbPagePrev", "Vorherige Seite");
            tbPageNext.ToolTipText = Lng.Str("PrintPreview.tbPageNext", "Nächste Seite");
            tbPageLast.ToolTipText = Lng.Str("PrintPreview.tbPageLast", "Letzte Seite");
            tbPages.ToolTipText = Lng.Str("PrintPreview.tbPages", "Seiten pro Bildschirm");
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Single", "{0} Seite", "1"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "2"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "3"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "4"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "6"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "8"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "10"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "12"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "15"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "18"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "24"));
            tbPages.Items.Add(Lng.Str("PrintPreview.tbPages.Multi", "{0} Seiten", "32"));
            tbZoomAuto.Text = Lng.Str("PrintPreview.tbZoomAuto", "Automatischer Zoom");
            tbZoomInc.Text = Lng.Str("PrintPreview.tbZoomInc", "Zoom vergößern");
            tbZoomDec.Text = Lng.Str("PrintPreview.tbZoomDec", "Zoom verkleinern");
            tbZoom.ToolTipText = Lng.Str("PrintPreview.tbZoom", "Zoom");
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Auto", "Automatisch"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "500"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "250"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "200"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "150"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "100"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "75"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "50"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "25"));
            tbZoom.Items.Add(Lng.Str("PrintPreview.tbZoom.Percent", "{0}%", "10"));
            tbClose.Text = Lng.Str("PrintPreview.tbClose", "Schließen");
            tbClose.ToolTipText = Lng.Str("PrintPreview.tbCloseHint", "Druckvorschau schließen");
        }

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tbPageSetup;
    }
}
