/*
 * Modal dialog for the hex dump options. formMain_Load copies HlpMain.Settings into the controls,
 * and btnOk_Click copies them back before the OK button's DialogResult closes the form. The
 * encoding radio buttons are public because HlpMain.HexDump presets and reads them directly rather
 * than through Settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HexDump
{
  public class formMain : Form
	{
		private Button btnCancel;
    private Button btnOk;
    private Label lblIsUnicode;
    private NumericUpDown nudBytesPerBlock;
    private NumericUpDown nudBytesPerLine;
    private Label lblBytesPerBlock;
    private Label lblBytesPerLine;
    private CheckBox chkShowOffset;
    private CheckBox chkShowOffsetAsHex;
    private CheckBox chkShowText;
    private CheckBox chkShowTextAsANSI;
    private Label lblUnprintableChar;
    private TextBox txtUnprintableChar;
    private Label lblBytesPerBlockNull;
    private Label lblBytesPerLineNull;
    public RadioButton rbANSI;
    public RadioButton rbUnicode;

    #region Dispose

    protected override void Dispose(bool disposing)
		{
		  if (disposing && (components != null))
		  {
		    components.Dispose();
		  }
      base.Dispose(disposing);
		}
    #endregion
 
		#region InitializeComponent

    /// <summary>
    /// Both spinners allow 0 to 256. Assigning a Settings value outside that range in formMain_Load
    /// would throw ArgumentOutOfRangeException, which the bounds check in LoadSettings prevents.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.rbANSI = new System.Windows.Forms.RadioButton();
      this.rbUnicode = new System.Windows.Forms.RadioButton();
      this.lblIsUnicode = new System.Windows.Forms.Label();
      this.nudBytesPerBlock = new System.Windows.Forms.NumericUpDown();
      this.nudBytesPerLine = new System.Windows.Forms.NumericUpDown();
      this.lblBytesPerBlock = new System.Windows.Forms.Label();
      this.lblBytesPerLine = new System.Windows.Forms.Label();
      this.chkShowOffset = new System.Windows.Forms.CheckBox();
      this.chkShowOffsetAsHex = new System.Windows.Forms.CheckBox();
      this.chkShowText = new System.Windows.Forms.CheckBox();
      this.chkShowTextAsANSI = new System.Windows.Forms.CheckBox();
      this.lblUnprintableChar = new System.Windows.Forms.Label();
      this.txtUnprintableChar = new System.Windows.Forms.TextBox();
      this.lblBytesPerBlockNull = new System.Windows.Forms.Label();
      this.lblBytesPerLineNull = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.nudBytesPerBlock)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBytesPerLine)).BeginInit();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(192, 237);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(105, 24);
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOk.Location = new System.Drawing.Point(84, 237);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(105, 24);
      this.btnOk.TabIndex = 2;
      this.btnOk.Text = "Ok";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // rbANSI
      // 
      this.rbANSI.AutoSize = true;
      this.rbANSI.Checked = true;
      this.rbANSI.Location = new System.Drawing.Point(138, 9);
      this.rbANSI.Name = "rbANSI";
      this.rbANSI.Size = new System.Drawing.Size(49, 17);
      this.rbANSI.TabIndex = 4;
      this.rbANSI.TabStop = true;
      this.rbANSI.Text = "ANSI";
      this.rbANSI.UseVisualStyleBackColor = true;
      // 
      // rbUnicode
      // 
      this.rbUnicode.AutoSize = true;
      this.rbUnicode.Location = new System.Drawing.Point(138, 27);
      this.rbUnicode.Name = "rbUnicode";
      this.rbUnicode.Size = new System.Drawing.Size(63, 17);
      this.rbUnicode.TabIndex = 4;
      this.rbUnicode.Text = "Unicode";
      this.rbUnicode.UseVisualStyleBackColor = true;
      // 
      // lblIsUnicode
      // 
      this.lblIsUnicode.AutoSize = true;
      this.lblIsUnicode.Location = new System.Drawing.Point(6, 9);
      this.lblIsUnicode.Name = "lblIsUnicode";
      this.lblIsUnicode.Size = new System.Drawing.Size(92, 13);
      this.lblIsUnicode.TabIndex = 5;
      this.lblIsUnicode.Text = "Interpret text as:";
      // 
      // nudBytesPerBlock
      // 
      this.nudBytesPerBlock.Location = new System.Drawing.Point(138, 54);
      this.nudBytesPerBlock.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.nudBytesPerBlock.Name = "nudBytesPerBlock";
      this.nudBytesPerBlock.Size = new System.Drawing.Size(45, 21);
      this.nudBytesPerBlock.TabIndex = 6;
      // 
      // nudBytesPerLine
      // 
      this.nudBytesPerLine.Location = new System.Drawing.Point(138, 78);
      this.nudBytesPerLine.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
      this.nudBytesPerLine.Name = "nudBytesPerLine";
      this.nudBytesPerLine.Size = new System.Drawing.Size(45, 21);
      this.nudBytesPerLine.TabIndex = 6;
      // 
      // lblBytesPerBlock
      // 
      this.lblBytesPerBlock.AutoSize = true;
      this.lblBytesPerBlock.Location = new System.Drawing.Point(6, 57);
      this.lblBytesPerBlock.Name = "lblBytesPerBlock";
      this.lblBytesPerBlock.Size = new System.Drawing.Size(84, 13);
      this.lblBytesPerBlock.TabIndex = 5;
      this.lblBytesPerBlock.Text = "Bytes per block:";
      // 
      // lblBytesPerLine
      // 
      this.lblBytesPerLine.AutoSize = true;
      this.lblBytesPerLine.Location = new System.Drawing.Point(6, 81);
      this.lblBytesPerLine.Name = "lblBytesPerLine";
      this.lblBytesPerLine.Size = new System.Drawing.Size(76, 13);
      this.lblBytesPerLine.TabIndex = 5;
      this.lblBytesPerLine.Text = "Bytes per line:";
      // 
      // chkShowOffset
      // 
      this.chkShowOffset.AutoSize = true;
      this.chkShowOffset.Location = new System.Drawing.Point(9, 111);
      this.chkShowOffset.Name = "chkShowOffset";
      this.chkShowOffset.Size = new System.Drawing.Size(89, 17);
      this.chkShowOffset.TabIndex = 7;
      this.chkShowOffset.Text = "Show offsets";
      this.chkShowOffset.UseVisualStyleBackColor = true;
      this.chkShowOffset.CheckedChanged += new System.EventHandler(this.chkShowOffset_CheckedChanged);
      // 
      // chkShowOffsetAsHex
      // 
      this.chkShowOffsetAsHex.AutoSize = true;
      this.chkShowOffsetAsHex.Location = new System.Drawing.Point(27, 129);
      this.chkShowOffsetAsHex.Name = "chkShowOffsetAsHex";
      this.chkShowOffsetAsHex.Size = new System.Drawing.Size(165, 17);
      this.chkShowOffsetAsHex.TabIndex = 7;
      this.chkShowOffsetAsHex.Text = "Show offsets as hexadezimal";
      this.chkShowOffsetAsHex.UseVisualStyleBackColor = true;
      // 
      // chkShowText
      // 
      this.chkShowText.AutoSize = true;
      this.chkShowText.Location = new System.Drawing.Point(9, 156);
      this.chkShowText.Name = "chkShowText";
      this.chkShowText.Size = new System.Drawing.Size(75, 17);
      this.chkShowText.TabIndex = 7;
      this.chkShowText.Text = "Show text";
      this.chkShowText.UseVisualStyleBackColor = true;
      this.chkShowText.CheckedChanged += new System.EventHandler(this.chkShowText_CheckedChanged);
      // 
      // chkShowTextAsANSI
      // 
      this.chkShowTextAsANSI.AutoSize = true;
      this.chkShowTextAsANSI.Location = new System.Drawing.Point(27, 174);
      this.chkShowTextAsANSI.Name = "chkShowTextAsANSI";
      this.chkShowTextAsANSI.Size = new System.Drawing.Size(221, 17);
      this.chkShowTextAsANSI.TabIndex = 7;
      this.chkShowTextAsANSI.Text = "Use ANSI (high ASCII) characters in text";
      this.chkShowTextAsANSI.UseVisualStyleBackColor = true;
      // 
      // lblUnprintableChar
      // 
      this.lblUnprintableChar.AutoSize = true;
      this.lblUnprintableChar.Location = new System.Drawing.Point(6, 204);
      this.lblUnprintableChar.Name = "lblUnprintableChar";
      this.lblUnprintableChar.Size = new System.Drawing.Size(197, 13);
      this.lblUnprintableChar.TabIndex = 5;
      this.lblUnprintableChar.Text = "Character for non-printable characters:";
      // 
      // txtUnprintableChar
      // 
      this.txtUnprintableChar.Location = new System.Drawing.Point(258, 201);
      this.txtUnprintableChar.MaxLength = 1;
      this.txtUnprintableChar.Name = "txtUnprintableChar";
      this.txtUnprintableChar.Size = new System.Drawing.Size(39, 21);
      this.txtUnprintableChar.TabIndex = 8;
      // 
      // lblBytesPerBlockNull
      // 
      this.lblBytesPerBlockNull.AutoSize = true;
      this.lblBytesPerBlockNull.Location = new System.Drawing.Point(186, 57);
      this.lblBytesPerBlockNull.Name = "lblBytesPerBlockNull";
      this.lblBytesPerBlockNull.Size = new System.Drawing.Size(85, 13);
      this.lblBytesPerBlockNull.TabIndex = 9;
      this.lblBytesPerBlockNull.Text = "(0 for no blocks)";
      // 
      // lblBytesPerLineNull
      // 
      this.lblBytesPerLineNull.AutoSize = true;
      this.lblBytesPerLineNull.Location = new System.Drawing.Point(186, 81);
      this.lblBytesPerLineNull.Name = "lblBytesPerLineNull";
      this.lblBytesPerLineNull.Size = new System.Drawing.Size(107, 13);
      this.lblBytesPerLineNull.TabIndex = 9;
      this.lblBytesPerLineNull.Text = "(0 for no line breaks)";
      // 
      // formMain
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(307, 272);
      this.Controls.Add(this.lblBytesPerLineNull);
      this.Controls.Add(this.lblBytesPerBlockNull);
      this.Controls.Add(this.txtUnprintableChar);
      this.Controls.Add(this.chkShowTextAsANSI);
      this.Controls.Add(this.chkShowOffsetAsHex);
      this.Controls.Add(this.chkShowText);
      this.Controls.Add(this.chkShowOffset);
      this.Controls.Add(this.nudBytesPerLine);
      this.Controls.Add(this.lblUnprintableChar);
      this.Controls.Add(this.lblBytesPerLine);
      this.Controls.Add(this.lblBytesPerBlock);
      this.Controls.Add(this.nudBytesPerBlock);
      this.Controls.Add(this.lblIsUnicode);
      this.Controls.Add(this.rbUnicode);
      this.Controls.Add(this.rbANSI);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "formMain";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "HexDump";
      this.Load += new System.EventHandler(this.formMain_Load);
      ((System.ComponentModel.ISupportInitialize)(this.nudBytesPerBlock)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudBytesPerLine)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.ComponentModel.IContainer components = null;

    public formMain()
    {
      InitializeComponent();
    }

    #region Events

    private void formMain_Load(object sender, EventArgs e)
    {
      nudBytesPerBlock.Value = HlpMain.Settings.BytesPerBlock;
      nudBytesPerLine.Value = HlpMain.Settings.BytesPerLine;
      
      chkShowOffset.Checked = HlpMain.Settings.ShowOffset;
      chkShowOffsetAsHex.Checked = HlpMain.Settings.ShowOffsetAsHex;
      // Called directly because setting Checked to the value it already has raises no
      // CheckedChanged. Without this call the sub-option's enabled state could stay out of step.
      chkShowOffset_CheckedChanged(sender, e);

      chkShowText.Checked = HlpMain.Settings.ShowText;
      chkShowTextAsANSI.Checked = HlpMain.Settings.ShowTextAsANSI;
      chkShowText_CheckedChanged(sender, e);
      txtUnprintableChar.Text = HlpMain.Settings.UnprintableChar.ToString();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      HlpMain.Settings.BytesPerBlock = (int)nudBytesPerBlock.Value;
      HlpMain.Settings.BytesPerLine = (int)nudBytesPerLine.Value;
      
      HlpMain.Settings.ShowOffset = chkShowOffset.Checked;
      HlpMain.Settings.ShowOffsetAsHex = chkShowOffsetAsHex.Checked;
      
      HlpMain.Settings.ShowText = chkShowText.Checked;
      HlpMain.Settings.ShowTextAsANSI = chkShowTextAsANSI.Checked;
      // With MaxLength 1 the only other case is an empty box, which keeps the previous character.
      if (txtUnprintableChar.Text.Length == 1) HlpMain.Settings.UnprintableChar = txtUnprintableChar.Text[0];
    }

    /// <summary>
    /// The hex-offset option applies only while offsets are shown, so it is disabled otherwise.
    /// </summary>
    private void chkShowOffset_CheckedChanged(object sender, EventArgs e)
    {
      chkShowOffsetAsHex.Enabled = chkShowOffset.Checked;
    }

    private void chkShowText_CheckedChanged(object sender, EventArgs e)
    {
      chkShowTextAsANSI.Enabled = chkShowText.Checked;
    }
    #endregion
  }
}
