/*
 * A tool window that lays out one button for each entry 128 to 255 of HlpMain.pubSpecialChars,
 * shows that character's forms while the pointer is over a button, and inserts it on click in the
 * form chosen in cmbInsertAs. On load, UpdateLanguage sets texts and the font from Lng, the combo
 * box is reset to its first entry, and btnTemplate is hidden after serving as the pattern for the
 * generated buttons. Each button's Tag carries its table index to the shared handlers. A close by
 * the user only hides the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
    /// <summary>
    /// Das Fenster zum Einfügen von Sonderzeichen
    /// </summary>
    public class formSpChars : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Label lblInsertAs;
        /// <summary>
        /// Item order must match cases 0 to 4 in btnTemplate_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbInsertAs;
        private System.Windows.Forms.Label lblChar;
        private System.Windows.Forms.TextBox txtChar;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtHex;
        private System.Windows.Forms.Label lblHex;
        private System.Windows.Forms.TextBox txtHtml;
        private System.Windows.Forms.TextBox txtUnicode;
        private System.Windows.Forms.Label lblUnicode;
        private System.Windows.Forms.Label lblHtml;
        private System.Windows.Forms.Button btnClose;

        private void UpdateLanguage()
        {
            int iFontSz;

            // A size that isn't a whole number, such as "8.25", throws in Convert.ToInt32 and
            // falls back to 8.
            try { iFontSz = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));} catch { iFontSz = 8;}

            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), iFontSz);
            this.Text = Lng.Str("SpChars.Form.Title", "Sonderzeichen einfügen");
            lblInsertAs.Text = Lng.Str("SpChars.lblInsertAs", "Zeichen einfügen als:");
            // Refilling the list leaves no selection, which is why Load sets SelectedIndex after
            // this runs.
            cmbInsertAs.Items.Clear();
            cmbInsertAs.Items.Add(Lng.Str("SpChars.cmbInsertAsChar", "Sonderzeichen"));
            cmbInsertAs.Items.Add(Lng.Str("SpChars.cmbInsertAsCode", "Zeichencode"));
            cmbInsertAs.Items.Add(Lng.Str("SpChars.cmbInsertAsHex", "Hexadezimal"));
            cmbInsertAs.Items.Add(Lng.Str("SpChars.cmbInsertAsHtml", "HTML (benannt)"));
            cmbInsertAs.Items.Add(Lng.Str("SpChars.cmbInsertAsUnicode", "HTML (Unicode)"));
            lblChar.Text = Lng.Str("SpChars.lblChar", "Zeichen:");
            lblCode.Text = Lng.Str("SpChars.lblCode", "Code:");
            lblHex.Text = Lng.Str("SpChars.lblHex", "Hex:");
            lblHtml.Text = Lng.Str("SpChars.lblHtml", "HTML:");
            lblUnicode.Text = Lng.Str("SpChars.lblUnicode", "HTML-Unicode:");
            btnClose.Text = Lng.Str("General.Button.Close", "Schließen");
        }

        #region Konstruktor / Dispose

        public formSpChars()
        {
            InitializeComponent();
        }

        private void formSpChars_Load(object sender, EventArgs e)
        {
            Button oBtn;

            // Language
            UpdateLanguage();

            cmbInsertAs.SelectedIndex = 0;

            // The template stays wired to the handlers, but its null Tag converts to 0 and fails
            // their range check.
            btnTemplate.Visible = false;

            // An exception, such as a table with fewer entries, stops the grid where it is and
            // keeps the buttons made so far.
            try
            {
                // 8 rows of 16 give 128 buttons for indexes 128 to 255; with the 30×30 template
                // the last one sits at left 456, top 250, ending at 486, 280, inside the 493×334
                // client area and above the preview labels at 291.
                int iSpChr = 128;
                for (int i = 0; i < 8; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        oBtn = new Button();
                        // Setting Parent adds the button to Controls, so the form disposes it with
                        // itself.
                        oBtn.Parent = this;
                        oBtn.Font = btnTemplate.Font;
                        oBtn.Size = btnTemplate.Size;
                        oBtn.Top = 40 + btnTemplate.Height * i;
                        oBtn.Left = 6 + btnTemplate.Width * j;
                        oBtn.Text = HlpMain.pubSpecialChars[iSpChr].Char.ToString();
                        // The table index travels in Tag for the shared handlers to read back.
                        oBtn.Tag = iSpChr;
                        oBtn.MouseEnter += new EventHandler(this.btnTemplate_MouseEnter);
                        oBtn.MouseLeave += new EventHandler(this.btnTemplate_MouseLeave);
                        oBtn.Click += new EventHandler(this.btnTemplate_Click);
                        iSpChr++;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        private void btnTemplate_MouseEnter(object sender, EventArgs e)
        {
            int iIdx;

            ((Button)sender).Focus();
            iIdx = 0; try { iIdx = Convert.ToInt32(((Button)sender).Tag); } catch { return; }
            // Rejects anything outside 128 to 255, the only indexes a generated button holds.
            if ((iIdx < 128) || (iIdx > 255))
                return;

            txtChar.Text = HlpMain.pubSpecialChars[iIdx].Char.ToString();
            txtCode.Text = HlpMain.pubSpecialChars[iIdx].CharIdx.ToString();
            // Hex is upper case without padding: a CharIdx of 233 shows as "0xE9".
            txtHex.Text = "0x" + HlpMain.pubSpecialChars[iIdx].CharIdx.ToString("X");
            txtHtml.Text = "&" + HlpMain.pubSpecialChars[iIdx].HtmlName + ";";
            txtUnicode.Text = "&#" + HlpMain.pubSpecialChars[iIdx].UniCode + ";";
        }

        /// <summary>
        /// Clears the preview so it shows only while the pointer is over a button.
        /// </summary>
        private void btnTemplate_MouseLeave(object sender, EventArgs e)
        {
            txtChar.Text = "";
            txtCode.Text = "";
            txtHex.Text = "";
            txtHtml.Text = "";
            txtUnicode.Text = "";
        }

        /// <summary>
        /// KeyPreview is set, so Escape reaches the form even while a button has focus.
        /// </summary>
        private void formSpChars_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
                Close();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            int iIdx;

            iIdx = 0; try { iIdx = Convert.ToInt32(((Button)sender).Tag); } catch { return; }
            if ((iIdx < 128) || (iIdx > 255))
                return;

            // An index of -1 matches no case and inserts nothing.
            switch (cmbInsertAs.SelectedIndex)
            {
                case 0: HlpMain.InsertTag(HlpMain.pubSpecialChars[iIdx].Char.ToString(), null, ""); break;
                case 1: HlpMain.InsertTag(HlpMain.pubSpecialChars[iIdx].CharIdx.ToString(), null, ""); break;
                case 2: HlpMain.InsertTag("0x" + HlpMain.pubSpecialChars[iIdx].CharIdx.ToString("X"), null, ""); break;
                case 3: HlpMain.InsertTag("&" + HlpMain.pubSpecialChars[iIdx].HtmlName + ";", null, ""); break;
                case 4: HlpMain.InsertTag("&#" + HlpMain.pubSpecialChars[iIdx].UniCode + ";", null, ""); break;
            }
        }

        /// <summary>
        /// Hides instead of closing, like FormClosing, so the generated grid is kept for the next
        /// showing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Other close reasons, such as the application exiting, are not cancelled.
        /// </summary>
        private void formSpChars_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user is turned into hiding, so the form and its generated buttons stay alive for
            // reuse. Load therefore runs only once.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSpChars));
            this.btnTemplate = new System.Windows.Forms.Button();
            this.lblInsertAs = new System.Windows.Forms.Label();
            this.cmbInsertAs = new System.Windows.Forms.ComboBox();
            this.lblChar = new System.Windows.Forms.Label();
            this.txtChar = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtHex = new System.Windows.Forms.TextBox();
            this.lblHex = new System.Windows.Forms.Label();
            this.txtHtml = new System.Windows.Forms.TextBox();
            this.txtUnicode = new System.Windows.Forms.TextBox();
            this.lblUnicode = new System.Windows.Forms.Label();
            this.lblHtml = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnTemplate
            // 
            this.btnTemplate.Font = new System.Drawing.Font("Courier New", 9.75F);
            this.btnTemplate.Location = new System.Drawing.Point(9, 39);
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Size = new System.Drawing.Size(30, 30);
            this.btnTemplate.TabIndex = 0;
            this.btnTemplate.Text = "X";
            this.btnTemplate.UseVisualStyleBackColor = true;
            this.btnTemplate.MouseLeave += new System.EventHandler(this.btnTemplate_MouseLeave);
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            this.btnTemplate.MouseEnter += new System.EventHandler(this.btnTemplate_MouseEnter);
            // 
            // lblInsertAs
            // 
            this.lblInsertAs.AutoSize = true;
            this.lblInsertAs.Location = new System.Drawing.Point(3, 12);
            this.lblInsertAs.Name = "lblInsertAs";
            this.lblInsertAs.Size = new System.Drawing.Size(109, 13);
            this.lblInsertAs.TabIndex = 1;
            this.lblInsertAs.Text = "Zeichen einfügen als:";
            // 
            // cmbInsertAs
            // 
            this.cmbInsertAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsertAs.FormattingEnabled = true;
            this.cmbInsertAs.Items.AddRange(new object[] {
            "Sonderzeichen",
            "Zeichencode",
            "Hexadezimal",
            "HTML (benannt)",
            "HTML (Unicode)"});
            this.cmbInsertAs.Location = new System.Drawing.Point(171, 9);
            this.cmbInsertAs.Name = "cmbInsertAs";
            this.cmbInsertAs.Size = new System.Drawing.Size(225, 21);
            this.cmbInsertAs.TabIndex = 2;
            // 
            // lblChar
            // 
            this.lblChar.AutoSize = true;
            this.lblChar.Location = new System.Drawing.Point(6, 291);
            this.lblChar.Name = "lblChar";
            this.lblChar.Size = new System.Drawing.Size(48, 13);
            this.lblChar.TabIndex = 3;
            this.lblChar.Text = "Zeichen:";
            // 
            // txtChar
            // 
            this.txtChar.Location = new System.Drawing.Point(9, 306);
            this.txtChar.Name = "txtChar";
            this.txtChar.ReadOnly = true;
            this.txtChar.Size = new System.Drawing.Size(48, 21);
            this.txtChar.TabIndex = 4;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(63, 306);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(33, 21);
            this.txtCode.TabIndex = 6;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(60, 291);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(36, 13);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "Code:";
            // 
            // txtHex
            // 
            this.txtHex.Location = new System.Drawing.Point(102, 306);
            this.txtHex.Name = "txtHex";
            this.txtHex.ReadOnly = true;
            this.txtHex.Size = new System.Drawing.Size(39, 21);
            this.txtHex.TabIndex = 8;
            // 
            // lblHex
            // 
            this.lblHex.AutoSize = true;
            this.lblHex.Location = new System.Drawing.Point(99, 291);
            this.lblHex.Name = "lblHex";
            this.lblHex.Size = new System.Drawing.Size(30, 13);
            this.lblHex.TabIndex = 7;
            this.lblHex.Text = "Hex:";
            // 
            // txtHtml
            // 
            this.txtHtml.Location = new System.Drawing.Point(147, 306);
            this.txtHtml.Name = "txtHtml";
            this.txtHtml.ReadOnly = true;
            this.txtHtml.Size = new System.Drawing.Size(87, 21);
            this.txtHtml.TabIndex = 9;
            // 
            // txtUnicode
            // 
            this.txtUnicode.Location = new System.Drawing.Point(240, 306);
            this.txtUnicode.Name = "txtUnicode";
            this.txtUnicode.ReadOnly = true;
            this.txtUnicode.Size = new System.Drawing.Size(63, 21);
            this.txtUnicode.TabIndex = 10;
            // 
            // lblUnicode
            // 
            this.lblUnicode.AutoSize = true;
            this.lblUnicode.Location = new System.Drawing.Point(237, 291);
            this.lblUnicode.Name = "lblUnicode";
            this.lblUnicode.Size = new System.Drawing.Size(79, 13);
            this.lblUnicode.TabIndex = 12;
            this.lblUnicode.Text = "HTML-Unicode:";
            // 
            // lblHtml
            // 
            this.lblHtml.AutoSize = true;
            this.lblHtml.Location = new System.Drawing.Point(144, 291);
            this.lblHtml.Name = "lblHtml";
            this.lblHtml.Size = new System.Drawing.Size(37, 13);
            this.lblHtml.TabIndex = 11;
            this.lblHtml.Text = "HTML:";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(381, 300);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 27);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // formSpChars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(493, 334);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblUnicode);
            this.Controls.Add(this.lblHtml);
            this.Controls.Add(this.txtUnicode);
            this.Controls.Add(this.txtHtml);
            this.Controls.Add(this.txtHex);
            this.Controls.Add(this.lblHex);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtChar);
            this.Controls.Add(this.lblChar);
            this.Controls.Add(this.cmbInsertAs);
            this.Controls.Add(this.lblInsertAs);
            this.Controls.Add(this.btnTemplate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "formSpChars";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sonderzeichen einfügen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.formSpChars_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.formSpChars_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSpChars_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
