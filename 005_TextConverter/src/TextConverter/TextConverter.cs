/*
 * A settings dialog for turning text into numeric value strings, plus a static gateway to the host
 * editor. On Load the form copies HlpMain.Settings.LastOptions into its controls: source type, and
 * for single-byte and double-byte output the number base, letter case, length, prefix and suffix.
 * On OK the control values are written back into that same shared options object, which is then
 * handed to HlpMain.TextToValueString. APIWrapper routes every editor request through
 * pubPlainEditNet.AppCmd, so that field must be set before any of its methods run.
 */
using System;
using System.Windows.Forms;
using PlainEditNetAPI;
using System.Text;
using System.Drawing;

namespace TextConverter
{
	public class formMain : System.Windows.Forms.Form
	{
		#region Form Members

		/// <summary>
		/// Each ComboBox index is cast directly to and from an HlpMain enum, so the order of items
		/// in each list must match that enum's numeric values.
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox grpDouble;
		private System.Windows.Forms.TextBox txtDoubleSuffix;
		private System.Windows.Forms.TextBox txtDoublePrefix;
		private System.Windows.Forms.Label lblDoublePrefix;
		private System.Windows.Forms.NumericUpDown nudDoubleLength;
		private System.Windows.Forms.Label lblDoubleOutputAs;
		private System.Windows.Forms.Label lblDoubleSuffix;
		private System.Windows.Forms.Label lblDoubleLength;
		private System.Windows.Forms.ComboBox cmbDoubleOutputAs;
		private System.Windows.Forms.Label lblSourceType;
		private System.Windows.Forms.ComboBox cmbSourceType;
		private System.Windows.Forms.GroupBox grpSingle;
		private System.Windows.Forms.TextBox txtSingleSuffix;
		private System.Windows.Forms.TextBox txtSinglePrefix;
		private System.Windows.Forms.Label lblSinglePrefix;
		private System.Windows.Forms.NumericUpDown nudSingleLength;
		private System.Windows.Forms.Label lblSingleOutputAs;
		private System.Windows.Forms.Label lblSingleSuffix;
		private System.Windows.Forms.Label lblSingleLength;
		private System.Windows.Forms.ComboBox cmbSingleOutputAs;
		private System.Windows.Forms.Label lblSingleCase;
		private System.Windows.Forms.ComboBox cmbSingleCase;
		private System.Windows.Forms.Label lblDoubleCase;
		private System.Windows.Forms.ComboBox cmbDoubleCase;
		private System.ComponentModel.IContainer components = null;
		 
		#endregion


		
		public formMain()
		{
			InitializeComponent();
		}

		#region Form Events

		/// <summary>
		/// Setting SelectedIndex here raises the SelectedIndexChanged handlers, which also sets the
		/// initial enabled state of grpDouble and the two Case rows. If any step throws, the empty
		/// catch skips the rest of the assignments and those controls keep their designer defaults.
		/// Causes include a stored index outside the list, a Length string that is not a number, or
		/// a Length outside 0 to 99.
		/// </summary>
		private void formMain_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.cmbSourceType.SelectedIndex = (int)HlpMain.Settings.LastOptions.SourceType;
				this.cmbSingleOutputAs.SelectedIndex = (int)HlpMain.Settings.LastOptions.Single.OutputAs;
				this.cmbSingleCase.SelectedIndex = (int)HlpMain.Settings.LastOptions.Single.Case;
				// Length is stored as a string, so a saved "4" becomes 4 here. NumericUpDown
				// rejects values above its Maximum of 99 or below its default Minimum of 0.
				this.nudSingleLength.Value = Convert.ToInt32(HlpMain.Settings.LastOptions.Single.Length);
				this.txtSinglePrefix.Text = HlpMain.Settings.LastOptions.Single.Prefix;
				this.txtSingleSuffix.Text = HlpMain.Settings.LastOptions.Single.Suffix;
				this.cmbDoubleOutputAs.SelectedIndex = (int)HlpMain.Settings.LastOptions.Double.OutputAs;
				this.cmbDoubleCase.SelectedIndex = (int)HlpMain.Settings.LastOptions.Double.Case;
				this.nudDoubleLength.Value = Convert.ToInt32(HlpMain.Settings.LastOptions.Double.Length);
				this.txtDoublePrefix.Text = HlpMain.Settings.LastOptions.Double.Prefix;
				this.txtDoubleSuffix.Text = HlpMain.Settings.LastOptions.Double.Suffix;
			}
			catch {}
		}

		/// <summary>
		/// btnOk has DialogResult.OK, so the form closes only after this handler returns, and the
		/// conversion runs while the dialog is still open. Cancel never reaches this code, so
		/// LastOptions stays unchanged.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			HlpMain.Settings.LastOptions.SourceType = (HlpMain.ESourceType)this.cmbSourceType.SelectedIndex;
			HlpMain.Settings.LastOptions.Single.OutputAs = (HlpMain.EOutputAs)this.cmbSingleOutputAs.SelectedIndex;
			HlpMain.Settings.LastOptions.Single.Case = (HlpMain.EOutputCase)this.cmbSingleCase.SelectedIndex;
			// The decimal value is truncated to int before it is turned into text. For example,
			// 4.0m becomes 4 and is stored as "4", the form that formMain_Load reads back.
			HlpMain.Settings.LastOptions.Single.Length = ((int)this.nudSingleLength.Value).ToString();
			HlpMain.Settings.LastOptions.Single.Prefix = this.txtSinglePrefix.Text;
			HlpMain.Settings.LastOptions.Single.Suffix = this.txtSingleSuffix.Text;
			HlpMain.Settings.LastOptions.Double.OutputAs = (HlpMain.EOutputAs)this.cmbDoubleOutputAs.SelectedIndex;
			HlpMain.Settings.LastOptions.Double.Case = (HlpMain.EOutputCase)this.cmbDoubleCase.SelectedIndex;
			HlpMain.Settings.LastOptions.Double.Length = ((int)this.nudDoubleLength.Value).ToString();
			HlpMain.Settings.LastOptions.Double.Prefix = this.txtDoublePrefix.Text;
			HlpMain.Settings.LastOptions.Double.Suffix = this.txtDoubleSuffix.Text;
			// The full LastOptions object is passed, including the Double settings, even when
			// grpDouble is disabled.
			TextConverter.HlpMain.TextToValueString(HlpMain.Settings.LastOptions);
		}

		private void cmbSourceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 ("Bytes") and index -1 (no selection) disable the double-byte group. Index 1
			// ("Characters") enables it.
			this.grpDouble.Enabled = (this.cmbSourceType.SelectedIndex > 0);
		}
		private void cmbSingleOutputAs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Case only matters for index 1 ("Hexadecimal"), because decimal digits have no letter
			// case. The saved Case value is kept and stored either way.
			bool Enabled = (this.cmbSingleOutputAs.SelectedIndex == 1);
			this.lblSingleCase.Enabled = Enabled;
			this.cmbSingleCase.Enabled = Enabled;
		}

		private void cmbDoubleOutputAs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool Enabled = (this.cmbDoubleOutputAs.SelectedIndex == 1);
			this.lblDoubleCase.Enabled = Enabled;
			this.cmbDoubleCase.Enabled = Enabled;
		}
		
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only base.Dispose
			// releases the child controls.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpDouble = new System.Windows.Forms.GroupBox();
			this.txtDoubleSuffix = new System.Windows.Forms.TextBox();
			this.txtDoublePrefix = new System.Windows.Forms.TextBox();
			this.lblDoublePrefix = new System.Windows.Forms.Label();
			this.nudDoubleLength = new System.Windows.Forms.NumericUpDown();
			this.lblDoubleOutputAs = new System.Windows.Forms.Label();
			this.lblDoubleSuffix = new System.Windows.Forms.Label();
			this.lblDoubleLength = new System.Windows.Forms.Label();
			this.cmbDoubleOutputAs = new System.Windows.Forms.ComboBox();
			this.lblSourceType = new System.Windows.Forms.Label();
			this.cmbSourceType = new System.Windows.Forms.ComboBox();
			this.grpSingle = new System.Windows.Forms.GroupBox();
			this.txtSingleSuffix = new System.Windows.Forms.TextBox();
			this.txtSinglePrefix = new System.Windows.Forms.TextBox();
			this.lblSinglePrefix = new System.Windows.Forms.Label();
			this.nudSingleLength = new System.Windows.Forms.NumericUpDown();
			this.lblSingleOutputAs = new System.Windows.Forms.Label();
			this.lblSingleSuffix = new System.Windows.Forms.Label();
			this.lblSingleLength = new System.Windows.Forms.Label();
			this.cmbSingleOutputAs = new System.Windows.Forms.ComboBox();
			this.cmbSingleCase = new System.Windows.Forms.ComboBox();
			this.lblSingleCase = new System.Windows.Forms.Label();
			this.cmbDoubleCase = new System.Windows.Forms.ComboBox();
			this.lblDoubleCase = new System.Windows.Forms.Label();
			this.grpDouble.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDoubleLength)).BeginInit();
			this.grpSingle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSingleLength)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(195, 345);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(87, 345);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 24);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// grpDouble
			// 
			this.grpDouble.Controls.Add(this.txtDoubleSuffix);
			this.grpDouble.Controls.Add(this.txtDoublePrefix);
			this.grpDouble.Controls.Add(this.lblDoublePrefix);
			this.grpDouble.Controls.Add(this.nudDoubleLength);
			this.grpDouble.Controls.Add(this.lblDoubleCase);
			this.grpDouble.Controls.Add(this.lblDoubleOutputAs);
			this.grpDouble.Controls.Add(this.lblDoubleSuffix);
			this.grpDouble.Controls.Add(this.lblDoubleLength);
			this.grpDouble.Controls.Add(this.cmbDoubleOutputAs);
			this.grpDouble.Controls.Add(this.cmbDoubleCase);
			this.grpDouble.Location = new System.Drawing.Point(9, 189);
			this.grpDouble.Name = "grpDouble";
			this.grpDouble.Size = new System.Drawing.Size(288, 144);
			this.grpDouble.TabIndex = 6;
			this.grpDouble.TabStop = false;
			this.grpDouble.Text = "Double Byte (Unicode / UTF-8)";
			// 
			// txtDoubleSuffix
			// 
			this.txtDoubleSuffix.Location = new System.Drawing.Point(123, 114);
			this.txtDoubleSuffix.Name = "txtDoubleSuffix";
			this.txtDoubleSuffix.Size = new System.Drawing.Size(156, 21);
			this.txtDoubleSuffix.TabIndex = 10;
			// 
			// txtDoublePrefix
			// 
			this.txtDoublePrefix.Location = new System.Drawing.Point(123, 90);
			this.txtDoublePrefix.Name = "txtDoublePrefix";
			this.txtDoublePrefix.Size = new System.Drawing.Size(156, 21);
			this.txtDoublePrefix.TabIndex = 10;
			// 
			// lblDoublePrefix
			// 
			this.lblDoublePrefix.AutoSize = true;
			this.lblDoublePrefix.Location = new System.Drawing.Point(9, 93);
			this.lblDoublePrefix.Name = "lblDoublePrefix";
			this.lblDoublePrefix.Size = new System.Drawing.Size(90, 13);
			this.lblDoublePrefix.TabIndex = 4;
			this.lblDoublePrefix.Text = "Character prefix:";
			// 
			// nudDoubleLength
			// 
			this.nudDoubleLength.Location = new System.Drawing.Point(123, 66);
			this.nudDoubleLength.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.nudDoubleLength.Name = "nudDoubleLength";
			this.nudDoubleLength.Size = new System.Drawing.Size(42, 21);
			this.nudDoubleLength.TabIndex = 9;
			// 
			// lblDoubleOutputAs
			// 
			this.lblDoubleOutputAs.AutoSize = true;
			this.lblDoubleOutputAs.Location = new System.Drawing.Point(9, 21);
			this.lblDoubleOutputAs.Name = "lblDoubleOutputAs";
			this.lblDoubleOutputAs.Size = new System.Drawing.Size(59, 13);
			this.lblDoubleOutputAs.TabIndex = 4;
			this.lblDoubleOutputAs.Text = "Output as:";
			// 
			// lblDoubleSuffix
			// 
			this.lblDoubleSuffix.AutoSize = true;
			this.lblDoubleSuffix.Location = new System.Drawing.Point(9, 117);
			this.lblDoubleSuffix.Name = "lblDoubleSuffix";
			this.lblDoubleSuffix.Size = new System.Drawing.Size(89, 13);
			this.lblDoubleSuffix.TabIndex = 4;
			this.lblDoubleSuffix.Text = "Character suffix:";
			// 
			// lblDoubleLength
			// 
			this.lblDoubleLength.AutoSize = true;
			this.lblDoubleLength.Location = new System.Drawing.Point(9, 69);
			this.lblDoubleLength.Name = "lblDoubleLength";
			this.lblDoubleLength.Size = new System.Drawing.Size(92, 13);
			this.lblDoubleLength.TabIndex = 4;
			this.lblDoubleLength.Text = "Character length:";
			// 
			// cmbDoubleOutputAs
			// 
			this.cmbDoubleOutputAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDoubleOutputAs.FormattingEnabled = true;
			this.cmbDoubleOutputAs.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal"});
			this.cmbDoubleOutputAs.Location = new System.Drawing.Point(123, 18);
			this.cmbDoubleOutputAs.Name = "cmbDoubleOutputAs";
			this.cmbDoubleOutputAs.Size = new System.Drawing.Size(156, 21);
			this.cmbDoubleOutputAs.TabIndex = 7;
			this.cmbDoubleOutputAs.SelectedIndexChanged += new System.EventHandler(this.cmbDoubleOutputAs_SelectedIndexChanged);
			// 
			// lblSourceType
			// 
			this.lblSourceType.AutoSize = true;
			this.lblSourceType.Location = new System.Drawing.Point(9, 12);
			this.lblSourceType.Name = "lblSourceType";
			this.lblSourceType.Size = new System.Drawing.Size(110, 13);
			this.lblSourceType.TabIndex = 4;
			this.lblSourceType.Text = "Interprete source as:";
			// 
			// cmbSourceType
			// 
			this.cmbSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSourceType.FormattingEnabled = true;
			this.cmbSourceType.Items.AddRange(new object[] {
            "Bytes",
            "Characters"});
			this.cmbSourceType.Location = new System.Drawing.Point(141, 9);
			this.cmbSourceType.Name = "cmbSourceType";
			this.cmbSourceType.Size = new System.Drawing.Size(156, 21);
			this.cmbSourceType.TabIndex = 7;
			this.cmbSourceType.SelectedIndexChanged += new System.EventHandler(this.cmbSourceType_SelectedIndexChanged);
			// 
			// grpSingle
			// 
			this.grpSingle.Controls.Add(this.txtSingleSuffix);
			this.grpSingle.Controls.Add(this.txtSinglePrefix);
			this.grpSingle.Controls.Add(this.lblSinglePrefix);
			this.grpSingle.Controls.Add(this.nudSingleLength);
			this.grpSingle.Controls.Add(this.lblSingleCase);
			this.grpSingle.Controls.Add(this.lblSingleOutputAs);
			this.grpSingle.Controls.Add(this.lblSingleSuffix);
			this.grpSingle.Controls.Add(this.lblSingleLength);
			this.grpSingle.Controls.Add(this.cmbSingleCase);
			this.grpSingle.Controls.Add(this.cmbSingleOutputAs);
			this.grpSingle.Location = new System.Drawing.Point(9, 39);
			this.grpSingle.Name = "grpSingle";
			this.grpSingle.Size = new System.Drawing.Size(288, 144);
			this.grpSingle.TabIndex = 11;
			this.grpSingle.TabStop = false;
			this.grpSingle.Text = "Single Byte";
			// 
			// txtSingleSuffix
			// 
			this.txtSingleSuffix.Location = new System.Drawing.Point(123, 114);
			this.txtSingleSuffix.Name = "txtSingleSuffix";
			this.txtSingleSuffix.Size = new System.Drawing.Size(156, 21);
			this.txtSingleSuffix.TabIndex = 10;
			// 
			// txtSinglePrefix
			// 
			this.txtSinglePrefix.Location = new System.Drawing.Point(123, 90);
			this.txtSinglePrefix.Name = "txtSinglePrefix";
			this.txtSinglePrefix.Size = new System.Drawing.Size(156, 21);
			this.txtSinglePrefix.TabIndex = 10;
			// 
			// lblSinglePrefix
			// 
			this.lblSinglePrefix.AutoSize = true;
			this.lblSinglePrefix.Location = new System.Drawing.Point(9, 93);
			this.lblSinglePrefix.Name = "lblSinglePrefix";
			this.lblSinglePrefix.Size = new System.Drawing.Size(90, 13);
			this.lblSinglePrefix.TabIndex = 4;
			this.lblSinglePrefix.Text = "Character prefix:";
			// 
			// nudSingleLength
			// 
			this.nudSingleLength.Location = new System.Drawing.Point(123, 66);
			this.nudSingleLength.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.nudSingleLength.Name = "nudSingleLength";
			this.nudSingleLength.Size = new System.Drawing.Size(42, 21);
			this.nudSingleLength.TabIndex = 9;
			// 
			// lblSingleOutputAs
			// 
			this.lblSingleOutputAs.AutoSize = true;
			this.lblSingleOutputAs.Location = new System.Drawing.Point(9, 21);
			this.lblSingleOutputAs.Name = "lblSingleOutputAs";
			this.lblSingleOutputAs.Size = new System.Drawing.Size(59, 13);
			this.lblSingleOutputAs.TabIndex = 4;
			this.lblSingleOutputAs.Text = "Output as:";
			// 
			// lblSingleSuffix
			// 
			this.lblSingleSuffix.AutoSize = true;
			this.lblSingleSuffix.Location = new System.Drawing.Point(9, 117);
			this.lblSingleSuffix.Name = "lblSingleSuffix";
			this.lblSingleSuffix.Size = new System.Drawing.Size(89, 13);
			this.lblSingleSuffix.TabIndex = 4;
			this.lblSingleSuffix.Text = "Character suffix:";
			// 
			// lblSingleLength
			// 
			this.lblSingleLength.AutoSize = true;
			this.lblSingleLength.Location = new System.Drawing.Point(9, 69);
			this.lblSingleLength.Name = "lblSingleLength";
			this.lblSingleLength.Size = new System.Drawing.Size(92, 13);
			this.lblSingleLength.TabIndex = 4;
			this.lblSingleLength.Text = "Character length:";
			// 
			// cmbSingleOutputAs
			// 
			this.cmbSingleOutputAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSingleOutputAs.FormattingEnabled = true;
			this.cmbSingleOutputAs.Items.AddRange(new object[] {
            "Decimal",
            "Hexadecimal"});
			this.cmbSingleOutputAs.Location = new System.Drawing.Point(123, 18);
			this.cmbSingleOutputAs.Name = "cmbSingleOutputAs";
			this.cmbSingleOutputAs.Size = new System.Drawing.Size(156, 21);
			this.cmbSingleOutputAs.TabIndex = 7;
			this.cmbSingleOutputAs.SelectedIndexChanged += new System.EventHandler(this.cmbSingleOutputAs_SelectedIndexChanged);
			// 
			// cmbSingleCase
			// 
			this.cmbSingleCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSingleCase.FormattingEnabled = true;
			this.cmbSingleCase.Items.AddRange(new object[] {
            "Lower case",
            "Upper case"});
			this.cmbSingleCase.Location = new System.Drawing.Point(123, 42);
			this.cmbSingleCase.Name = "cmbSingleCase";
			this.cmbSingleCase.Size = new System.Drawing.Size(156, 21);
			this.cmbSingleCase.TabIndex = 7;
			// 
			// lblSingleCase
			// 
			this.lblSingleCase.AutoSize = true;
			this.lblSingleCase.Location = new System.Drawing.Point(9, 45);
			this.lblSingleCase.Name = "lblSingleCase";
			this.lblSingleCase.Size = new System.Drawing.Size(35, 13);
			this.lblSingleCase.TabIndex = 4;
			this.lblSingleCase.Text = "Case:";
			// 
			// cmbDoubleCase
			// 
			this.cmbDoubleCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDoubleCase.FormattingEnabled = true;
			this.cmbDoubleCase.Items.AddRange(new object[] {
            "Lower case",
            "Upper case"});
			this.cmbDoubleCase.Location = new System.Drawing.Point(123, 42);
			this.cmbDoubleCase.Name = "cmbDoubleCase";
			this.cmbDoubleCase.Size = new System.Drawing.Size(156, 21);
			this.cmbDoubleCase.TabIndex = 7;
			// 
			// lblDoubleCase
			// 
			this.lblDoubleCase.AutoSize = true;
			this.lblDoubleCase.Location = new System.Drawing.Point(9, 45);
			this.lblDoubleCase.Name = "lblDoubleCase";
			this.lblDoubleCase.Size = new System.Drawing.Size(35, 13);
			this.lblDoubleCase.TabIndex = 4;
			this.lblDoubleCase.Text = "Case:";
			// 
			// formMain
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(307, 376);
			this.Controls.Add(this.grpSingle);
			this.Controls.Add(this.cmbSourceType);
			this.Controls.Add(this.lblSourceType);
			this.Controls.Add(this.grpDouble);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formMain";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TextConverter";
			this.Load += new System.EventHandler(this.formMain_Load);
			this.grpDouble.ResumeLayout(false);
			this.grpDouble.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudDoubleLength)).EndInit();
			this.grpSingle.ResumeLayout(false);
			this.grpSingle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSingleLength)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}



/// <summary>
/// Each method casts the object that AppCmd returns. If the host returns a different type, the cast
/// throws InvalidCastException. If it returns null where the method expects bool or int, the cast
/// throws NullReferenceException.
/// </summary>
internal class APIWrapper
{
	/// <summary>
	/// Every method dereferences this field with no null check, so it must be assigned before the
	/// first call.
	/// </summary>
	public static PlainEditNetAPI.IPlainEditNet pubPlainEditNet = null;
	/// <summary>
	/// Sent as the first argument of MenuItemAdd, so the host receives this value with every menu
	/// item the plugin adds.
	/// </summary>
	public static string pubUniqueTestID = null;

	#region PlainEditNet V4 APIs

	public static string GetAppVersion()
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppVersion, new object[] { });
	}
	public static string GetAppPath()
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppPath, new object[] { });
	}
	public static string GetUserDataPath()
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetUserDataPath, new object[] { });
	}
	public static bool IsLicPro()
	{
		return (bool)pubPlainEditNet.AppCmd(11, new object[] { });
	}

	/// <summary>
	/// iTag is stored in the item's Tag property. A negative iParent is sent as null, and zero or
	/// more is boxed as the int itself. For example, iParent = -1 sends null and iParent = 2 sends
	/// 2. The host receives the menu item object itself, not just its text.
	/// </summary>
	public static bool AddMenuItem(string sText, int iTag, int iParent, System.Drawing.Image imgIcon)
	{
		System.Windows.Forms.ToolStripMenuItem ptsmi = new System.Windows.Forms.ToolStripMenuItem();
		ptsmi.Text = sText;
		ptsmi.Tag = iTag;

		object pParent;
		if (iParent < 0) pParent = null; else pParent = iParent;

		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemAdd, new object[] { pubUniqueTestID, pParent, ptsmi, imgIcon });
	}
	/// <summary>
	/// Same as the four-argument overload but with no icon.
	/// </summary>
	public static bool AddMenuItem(string sText, int iTag, int iParent)
	{
		return AddMenuItem(sText, iTag, iParent, null);
	}

	public static string GetDocInfoFileName(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileName, new object[] { iDocIndex });
	}
	/// <summary>
	/// The parameterless overloads in this class all forward -1 as the document index to their
	/// indexed counterpart.
	/// </summary>
	public static string GetDocInfoFileName()
	{
		return GetDocInfoFileName(-1);
	}
	public static string GetDocInfoFileTitle(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileTitle, new object[] { iDocIndex });
	}
	public static string GetDocInfoFileTitle()
	{
		return GetDocInfoFileTitle(-1);
	}
	public static bool GetDocInfoIsSaved(int iDocIndex)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoIsSaved, new object[] { iDocIndex });
	}
	public static bool GetDocInfoIsSaved()
	{
		return GetDocInfoIsSaved(-1);
	}
	public static System.Text.Encoding GetDocInfoFileEncodingSave(int iDocIndex)
	{
		// Maps the host's integer code onto a .NET encoding. Code 1 gives UTF8, 2 gives Unicode
		// (UTF-16 little-endian) and 3 gives BigEndianUnicode. Any other code, including 0, falls
		// back to Encoding.Default.
		switch ((int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileEncodingSave, new object[] { iDocIndex }))
		{
			case 1: return System.Text.Encoding.UTF8;
			case 2: return System.Text.Encoding.Unicode;
			case 3: return System.Text.Encoding.BigEndianUnicode;
			default: return System.Text.Encoding.Default;
		}
	}
	public static System.Text.Encoding GetDocInfoFileEncodingSave()
	{
		return GetDocInfoFileEncodingSave(-1);
	}
	public static string GetEOLStr(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetEOLStr, new object[] { iDocIndex });
	}
	public static string GetEOLStr()
	{
		return GetEOLStr(-1);
	}
	public static bool AddDoc(string sFileName, string sTitle)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.AddDoc, new object[] { sFileName, sTitle });
	}
	public static bool InsertTag(string sStart, string sSelect, string sEnd)
	{
		// Has no document-index parameter; -1 is always placed first in the argument array, ahead
		// of the start, selection and end strings.
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.InsertTag, new object[] {-1, sStart,sSelect, sEnd });
	}
	public static int DocCount()
	{
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.DocCount, new object[] { });
	}
	public static void SetEditorFocus()
	{
		pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetEditorFocus, new object[] { });
	}
	public static string GetText(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetText, new object[] { iDocIndex });
	}
	public static string GetText()
	{
		return GetText(-1);
	}
	public static bool SetText(int iDocIndex, string sText)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetText, new object[] { iDocIndex, sText });
	}
	public static bool SetText(string sText)
	{
		return SetText(-1, sText);
	}
	public static string GetSelText(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelText, new object[] { iDocIndex });
	}
	public static string GetSelText()
	{
		return GetSelText(-1);
	}
	public static string GetSelOrAllText(int iDocIndex)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelOrAllText, new object[] { iDocIndex });
	}
	public static string GetSelOrAllText()
	{
		return GetSelOrAllText(-1);
	}
	public static bool SetSelOrAllText(int iDocIndex, string sText)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelOrAllText, new object[] { iDocIndex, sText });
	}
	public static bool SetSelOrAllText(string sText)
	{
		return SetSelOrAllText(-1, sText);
	}
	
	public static int GetSelLength(int iDocIndex)
	{
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelLength, new object[] { iDocIndex });
	}
	public static int GetSelLength()
	{
		return GetSelLength(-1);
	}
	public static bool SetSelLength(int iDocIndex, int iPosition)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelLength, new object[] { iDocIndex, iPosition });
	}
	public static bool SetSelLength(int iPosition)
	{
		return SetSelLength(-1, iPosition);
	}
	public static bool SetSelStart(int iDocIndex, int iPosition)
	{
		return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelStart, new object[] { iDocIndex, iPosition });
	}
	public static bool SetSelStart(int iPosition)
	{
		return SetSelStart(-1, iPosition);
	}
	public static int PosFromLineAndColumn(int iDocIndex, int iLine, int iColumn)
	{
		// The host does the line and column to position conversion; the result is only unboxed to
		// int.
		return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.PosFromLineAndColumn, new object[] { iDocIndex, iLine, iColumn });
	}
	public static int PosFromLineAndColumn(int iLine, int iColumn)
	{
		return PosFromLineAndColumn(-1, iLine, iColumn);
	}
	public static void ScrollToCaret(int iDocIndex)
	{
		pubPlainEditNet.AppCmd(PluginUtils.AppCmd.ScrollToCaret, new object[] { iDocIndex });
	}
	public static void ScrollToCaret()
	{
		ScrollToCaret(-1);
	}
	public static string HtmlSpCharEncode(string sText, bool bUseUniCodes)
	{
		return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.HtmlSpCharEncode, new object[] { sText, bUseUniCodes });
	}
	public static string HtmlSpCharEncode(string sText)
	{
		// Passes false for bUseUniCodes.
		return HtmlSpCharEncode(sText, false);
	}
	#endregion
}
