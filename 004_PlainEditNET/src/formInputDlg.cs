/*
 * Modal dialog that asks for one line of text and checks it before closing with OK. Before showing
 * it, the caller can set pubIsRegExPattern so that the text must itself parse as a regular
 * expression, and pubMatchRegEx so that the text must match a pattern. On Load, the font and
 * button captions are replaced by strings from Lng.Str, and the label is resized to fit above the
 * text box. Enter in the text box runs the same checks as the OK button. Escape anywhere in the
 * form cancels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PlainEditNET
{
	public class formInputDlg : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Label lblInput;
		public System.Windows.Forms.TextBox txtInput;

		/// <summary>
		/// Null or empty turns off the match check in btnOk_Click.
		/// </summary>
		public string pubMatchRegEx;
		/// <summary>
		/// Inserted as {0} in the mismatch message; it stays empty unless the caller sets it.
		/// </summary>
		public string pubMatchDescription = "";
		public bool pubIsRegExPattern;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnCancel = new System.Windows.Forms.Button();
			btnOk = new System.Windows.Forms.Button();
			lblInput = new System.Windows.Forms.Label();
			txtInput = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			//btnCancel
			//
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(288, 93);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(105, 24);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Abbrechen";
			btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOk
			//
			btnOk.Location = new System.Drawing.Point(180, 93);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(105, 24);
			btnOk.TabIndex = 1;
			btnOk.Text = "Ok";
			btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(btnOk_Click);
			//
			//lblInput
			//
			lblInput.BackColor = System.Drawing.SystemColors.Control;
			lblInput.Location = new System.Drawing.Point(9, 9);
			lblInput.Name = "lblInput";
			lblInput.Size = new System.Drawing.Size(387, 42);
			lblInput.TabIndex = 6;
			lblInput.Text = "Text eingeben:";
			lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//txtInput
			//
			txtInput.Location = new System.Drawing.Point(9, 60);
			txtInput.Name = "txtInput";
			txtInput.Size = new System.Drawing.Size(384, 21);
			txtInput.TabIndex = 0;
			this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtInput_KeyPress);
			//
			//formInputDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(403, 127);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.lblInput);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formInputDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Texteingabe";
			this.Load += new System.EventHandler(this.formInputDlg_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(formInputDlg_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void UpdateLanguage()
		{
			int theFontSize;
			try {
				// Uses integer conversion, so a stored size such as "8.25" throws here, and the
				// catch falls back to 8.
				theFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			} catch {
				theFontSize = 8;
			}
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), theFontSize);
			btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
			btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
		}

		public formInputDlg()
		{
			InitializeComponent();
		}

		private void formInputDlg_Load(object sender, EventArgs e)
		{
			UpdateLanguage();
			// With the design size, 403 − 9·2 gives a width of 385, and 60 − 9·2 gives a height of
			// 42, keeping equal margins left and right and a gap above the text box.
			lblInput.Width = this.ClientSize.Width - lblInput.Left * 2;
			lblInput.Height = this.txtInput.Top - lblInput.Top * 2;
		}

		private void formInputDlg_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set to true, so the form sees Escape even while the text box has
			// focus.
			if (e.KeyCode == Keys.Escape) {
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// OK is set only after both checks pass (under Mono a modal form set to OK closes even
			// when a failed check resets it to None); a failed check keeps the form open and returns
			// focus to the text box.

			//Text auf Gültigkeit prüfen
			if (pubIsRegExPattern) {
				//Regex Eingabe prüfen
				try {
					// The Regex object is built only to find out whether the pattern parses, and
					// is then discarded.
					System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(txtInput.Text);
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, Lng.Str("InputDlg.MsgInvalidTitle", "Ungültige Eingabe"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtInput.Focus();
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}
			if (!string.IsNullOrEmpty(pubMatchRegEx)) {
				//Eingabe nach Vorschrift prüfen
				if (!System.Text.RegularExpressions.Regex.IsMatch(txtInput.Text, pubMatchRegEx)) {
					MessageBox.Show(Lng.Str("InputDlg.MsgInvalidText", "Der eingegebene Text entspricht nicht den Vorgaben." + "\\w\\w" + "{0}", pubMatchDescription), Lng.Str("InputDlg.MsgInvalidTitle", "Ungültige Eingabe"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtInput.Focus();
					this.DialogResult = System.Windows.Forms.DialogResult.None;
					return;
				}
			}
			this.DialogResult = DialogResult.OK;
		}

		private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') {
				// Enter goes through the same checks as OK; when they pass, setting DialogResult
				// closes the modal form.
				this.btnOk_Click(sender, e);
			}
		}

	}
}
