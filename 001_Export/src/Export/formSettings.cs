/*
 * Shows a modal dialog for editing the HTML export settings kept in HlpMain.Settings, and runs the
 * export from that dialog. On Load, each control is filled from LastHtmlExportSettings and
 * LastOutputTarget, and then the enable-state handlers are called directly so that dependent
 * controls match the loaded values. Ok writes every control back, asks for a file name when the
 * target is File, disables the inputs and calls HlpMain.ExportHTML with this form. Ok and Cancel
 * work together only through the shared flags HlpMain.pub_ExportInProgress and
 * HlpMain.pub_CancelExport. Colors chosen by the user are stored as the BackColor of preview
 * panels until Ok copies them into the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Export
{
    /// <summary>
    /// Einstellungsformular
    /// </summary>
    public class formSettings : Form
    {
        #region private Fields

        /// <summary>
        /// Owns ttMain, which InitializeComponent creates with this container, so disposing the
        /// container also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region protected Fields

        /// <summary>
        /// Wird verwendet zur Implementierung des IDisposable-Interface
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from
            // the finalizer, where they may already be collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows-Form-Designercode

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblLineEnding = new System.Windows.Forms.Label();
            this.cmbLineEnding = new System.Windows.Forms.ComboBox();
            this.lblTabWidth = new System.Windows.Forms.Label();
            this.nudTabWidth = new System.Windows.Forms.NumericUpDown();
            this.chkDontUseDefaultTextBackColor = new System.Windows.Forms.CheckBox();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.nudLineNumberSpaceWidth = new System.Windows.Forms.NumericUpDown();
            this.cmbLineNumbersSpaceBackStyle = new System.Windows.Forms.ComboBox();
            this.btnLineEndingFromDoc = new System.Windows.Forms.Button();
            this.btnLineNumbersSpaceBackColor = new System.Windows.Forms.Button();
            this.btnLineNumbersBackColor = new System.Windows.Forms.Button();
            this.btnUseOwnForeColor = new System.Windows.Forms.Button();
            this.btnDocumentBackColor = new System.Windows.Forms.Button();
            this.chkDocumentBackStyle = new System.Windows.Forms.ComboBox();
            this.chkUseOwnForeColor = new System.Windows.Forms.CheckBox();
            this.cmbLineNumbersBackStyle = new System.Windows.Forms.ComboBox();
            this.cmbOutputTarget = new System.Windows.Forms.ComboBox();
            this.grpDocumentBackColor = new System.Windows.Forms.GroupBox();
            this.pnlDocumentBackColor = new System.Windows.Forms.Panel();
            this.chkDontUseDefaultTextForeColor = new System.Windows.Forms.CheckBox();
            this.lblDocumentBackColor = new System.Windows.Forms.Label();
            this.lblDocumentBackStyle = new System.Windows.Forms.Label();
            this.grpLineNumbers = new System.Windows.Forms.GroupBox();
            this.pnlLineNumbersBackColor = new System.Windows.Forms.Panel();
            this.pnlUseOwnForeColor = new System.Windows.Forms.Panel();
            this.chkShowLineNumbers = new System.Windows.Forms.CheckBox();
            this.lblLineNumbersBackColor = new System.Windows.Forms.Label();
            this.lblLineNumbersBackStyle = new System.Windows.Forms.Label();
            this.lblChars2 = new System.Windows.Forms.Label();
            this.lblLineNumberSpaceWidth = new System.Windows.Forms.Label();
            this.lblChars1 = new System.Windows.Forms.Label();
            this.dlgColor = new System.Windows.Forms.ColorDialog();
            this.lblLineNumbersSpaceBackStyle = new System.Windows.Forms.Label();
            this.lblLineNumbersSpaceBackColor = new System.Windows.Forms.Label();
            this.pnlLineNumbersSpaceBackColor = new System.Windows.Forms.Panel();
            this.grpLineNumberSpace = new System.Windows.Forms.GroupBox();
            this.lblOutputTarget = new System.Windows.Forms.Label();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tsslProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.chkHtmlUseSyntax = new System.Windows.Forms.CheckBox();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.grpHtml = new System.Windows.Forms.GroupBox();
            this.lblHtmlLineBreakTag = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkHtmlContentOnly = new System.Windows.Forms.CheckBox();
            this.chkHtmlFontColorOnly = new System.Windows.Forms.CheckBox();
            this.cmbHtmlLineBreakTag = new System.Windows.Forms.ComboBox();
            this.rbHtmlStyleCss = new System.Windows.Forms.RadioButton();
            this.rbHtmlClassCssBlock = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudTabWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineNumberSpaceWidth)).BeginInit();
            this.grpDocumentBackColor.SuspendLayout();
            this.grpLineNumbers.SuspendLayout();
            this.grpLineNumberSpace.SuspendLayout();
            this.ssStatus.SuspendLayout();
            this.grpOutput.SuspendLayout();
            this.grpHtml.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(603, 357);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(492, 357);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 24);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblLineEnding
            // 
            this.lblLineEnding.AutoSize = true;
            this.lblLineEnding.Location = new System.Drawing.Point(6, 51);
            this.lblLineEnding.Name = "lblLineEnding";
            this.lblLineEnding.Size = new System.Drawing.Size(100, 13);
            this.lblLineEnding.TabIndex = 6;
            this.lblLineEnding.Text = "Line ending format:";
            // 
            // cmbLineEnding
            // 
            this.cmbLineEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineEnding.FormattingEnabled = true;
            this.cmbLineEnding.Items.AddRange(new object[] {
            "Windows",
            "MacIntosh",
            "Unix"});
            this.cmbLineEnding.Location = new System.Drawing.Point(174, 48);
            this.cmbLineEnding.Name = "cmbLineEnding";
            this.cmbLineEnding.Size = new System.Drawing.Size(84, 21);
            this.cmbLineEnding.TabIndex = 7;
            this.ttMain.SetToolTip(this.cmbLineEnding, "For HTML pages you shold use Windows or Unix line endings.");
            // 
            // lblTabWidth
            // 
            this.lblTabWidth.AutoSize = true;
            this.lblTabWidth.Location = new System.Drawing.Point(6, 75);
            this.lblTabWidth.Name = "lblTabWidth";
            this.lblTabWidth.Size = new System.Drawing.Size(86, 13);
            this.lblTabWidth.TabIndex = 6;
            this.lblTabWidth.Text = "Tabulator width:";
            // 
            // nudTabWidth
            // 
            this.nudTabWidth.Location = new System.Drawing.Point(174, 72);
            this.nudTabWidth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudTabWidth.Name = "nudTabWidth";
            this.nudTabWidth.Size = new System.Drawing.Size(45, 21);
            this.nudTabWidth.TabIndex = 8;
            this.nudTabWidth.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkDontUseDefaultTextBackColor
            // 
            this.chkDontUseDefaultTextBackColor.AutoSize = true;
            this.chkDontUseDefaultTextBackColor.Location = new System.Drawing.Point(9, 60);
            this.chkDontUseDefaultTextBackColor.Name = "chkDontUseDefaultTextBackColor";
            this.chkDontUseDefaultTextBackColor.Size = new System.Drawing.Size(303, 17);
            this.chkDontUseDefaultTextBackColor.TabIndex = 9;
            this.chkDontUseDefaultTextBackColor.Text = "Don\'t use the default text background color (transparent)";
            this.ttMain.SetToolTip(this.chkDontUseDefaultTextBackColor, "If this box is checked, the default text background color will appear transparen" +
                    "t.");
            this.chkDontUseDefaultTextBackColor.UseVisualStyleBackColor = true;
            // 
            // nudLineNumberSpaceWidth
            // 
            this.nudLineNumberSpaceWidth.Location = new System.Drawing.Point(180, 18);
            this.nudLineNumberSpaceWidth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudLineNumberSpaceWidth.Name = "nudLineNumberSpaceWidth";
            this.nudLineNumberSpaceWidth.Size = new System.Drawing.Size(45, 21);
            this.nudLineNumberSpaceWidth.TabIndex = 8;
            this.ttMain.SetToolTip(this.nudLineNumberSpaceWidth, "Width for the space between line number and text.");
            this.nudLineNumberSpaceWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbLineNumbersSpaceBackStyle
            // 
            this.cmbLineNumbersSpaceBackStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineNumbersSpaceBackStyle.FormattingEnabled = true;
            this.cmbLineNumbersSpaceBackStyle.Items.AddRange(new object[] {
            "No background color (transparent)",
            "Default text background color",
            "Default line number background color",
            "Document background color",
            "User defined background color"});
            this.cmbLineNumbersSpaceBackStyle.Location = new System.Drawing.Point(180, 42);
            this.cmbLineNumbersSpaceBackStyle.Name = "cmbLineNumbersSpaceBackStyle";
            this.cmbLineNumbersSpaceBackStyle.Size = new System.Drawing.Size(210, 21);
            this.cmbLineNumbersSpaceBackStyle.TabIndex = 10;
            this.ttMain.SetToolTip(this.cmbLineNumbersSpaceBackStyle, "Color style for the space between line number and text.");
            // 
            // btnLineEndingFromDoc
            // 
            this.btnLineEndingFromDoc.Image = global::Export.Properties.Resources.ImportInDialog;
            this.btnLineEndingFromDoc.Location = new System.Drawing.Point(258, 48);
            this.btnLineEndingFromDoc.Name = "btnLineEndingFromDoc";
            this.btnLineEndingFromDoc.Size = new System.Drawing.Size(27, 23);
            this.btnLineEndingFromDoc.TabIndex = 48;
            this.ttMain.SetToolTip(this.btnLineEndingFromDoc, "Use the line ending format of the current document.");
            this.btnLineEndingFromDoc.UseVisualStyleBackColor = true;
            this.btnLineEndingFromDoc.Click += new System.EventHandler(this.btnLineEndingFromDoc_Click);
            // 
            // btnLineNumbersSpaceBackColor
            // 
            this.btnLineNumbersSpaceBackColor.Image = global::Export.Properties.Resources.ColorSel;
            this.btnLineNumbersSpaceBackColor.Location = new System.Drawing.Point(363, 66);
            this.btnLineNumbersSpaceBackColor.Name = "btnLineNumbersSpaceBackColor";
            this.btnLineNumbersSpaceBackColor.Size = new System.Drawing.Size(27, 23);
            this.btnLineNumbersSpaceBackColor.TabIndex = 47;
            this.ttMain.SetToolTip(this.btnLineNumbersSpaceBackColor, "Select color");
            this.btnLineNumbersSpaceBackColor.UseVisualStyleBackColor = true;
            this.btnLineNumbersSpaceBackColor.Click += new System.EventHandler(this.btnDocumentBackColorOwn_Click);
            // 
            // btnLineNumbersBackColor
            // 
            this.btnLineNumbersBackColor.Image = global::Export.Properties.Resources.ColorSel;
            this.btnLineNumbersBackColor.Location = new System.Drawing.Point(363, 90);
            this.btnLineNumbersBackColor.Name = "btnLineNumbersBackColor";
            this.btnLineNumbersBackColor.Size = new System.Drawing.Size(27, 23);
            this.btnLineNumbersBackColor.TabIndex = 47;
            this.ttMain.SetToolTip(this.btnLineNumbersBackColor, "Select color");
            this.btnLineNumbersBackColor.UseVisualStyleBackColor = true;
            this.btnLineNumbersBackColor.Click += new System.EventHandler(this.btnDocumentBackColorOwn_Click);
            // 
            // btnUseOwnForeColor
            // 
            this.btnUseOwnForeColor.Image = global::Export.Properties.Resources.ColorSel;
            this.btnUseOwnForeColor.Location = new System.Drawing.Point(363, 42);
            this.btnUseOwnForeColor.Name = "btnUseOwnForeColor";
            this.btnUseOwnForeColor.Size = new System.Drawing.Size(27, 23);
            this.btnUseOwnForeColor.TabIndex = 47;
            this.ttMain.SetToolTip(this.btnUseOwnForeColor, "Select color");
            this.btnUseOwnForeColor.UseVisualStyleBackColor = true;
            this.btnUseOwnForeColor.Click += new System.EventHandler(this.btnDocumentBackColorOwn_Click);
            // 
            // btnDocumentBackColor
            // 
            this.btnDocumentBackColor.Image = global::Export.Properties.Resources.ColorSel;
            this.btnDocumentBackColor.Location = new System.Drawing.Point(363, 81);
            this.btnDocumentBackColor.Name = "btnDocumentBackColor";
            this.btnDocumentBackColor.Size = new System.Drawing.Size(27, 23);
            this.btnDocumentBackColor.TabIndex = 47;
            this.ttMain.SetToolTip(this.btnDocumentBackColor, "Select color");
            this.btnDocumentBackColor.UseVisualStyleBackColor = true;
            this.btnDocumentBackColor.Click += new System.EventHandler(this.btnDocumentBackColorOwn_Click);
            // 
            // chkDocumentBackStyle
            // 
            this.chkDocumentBackStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chkDocumentBackStyle.FormattingEnabled = true;
            this.chkDocumentBackStyle.Items.AddRange(new object[] {
            "Default text background color",
            "User defined background color"});
            this.chkDocumentBackStyle.Location = new System.Drawing.Point(180, 18);
            this.chkDocumentBackStyle.Name = "chkDocumentBackStyle";
            this.chkDocumentBackStyle.Size = new System.Drawing.Size(210, 21);
            this.chkDocumentBackStyle.TabIndex = 10;
            this.ttMain.SetToolTip(this.chkDocumentBackStyle, "Color style for the document background.");
            this.chkDocumentBackStyle.SelectedIndexChanged += new System.EventHandler(this.chkDocumentBackStyle_SelectedIndexChanged);
            // 
            // chkUseOwnForeColor
            // 
            this.chkUseOwnForeColor.AutoSize = true;
            this.chkUseOwnForeColor.Location = new System.Drawing.Point(9, 45);
            this.chkUseOwnForeColor.Name = "chkUseOwnForeColor";
            this.chkUseOwnForeColor.Size = new System.Drawing.Size(140, 17);
            this.chkUseOwnForeColor.TabIndex = 49;
            this.chkUseOwnForeColor.Text = "User defined text color:";
            this.ttMain.SetToolTip(this.chkUseOwnForeColor, "Use an user defined text color for the line numbers.");
            this.chkUseOwnForeColor.UseVisualStyleBackColor = true;
            // 
            // cmbLineNumbersBackStyle
            // 
            this.cmbLineNumbersBackStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineNumbersBackStyle.FormattingEnabled = true;
            this.cmbLineNumbersBackStyle.Items.AddRange(new object[] {
            "No background color (transparent)",
            "Default text background color",
            "Default line number background color",
            "Document background color",
            "User defined background color"});
            this.cmbLineNumbersBackStyle.Location = new System.Drawing.Point(180, 66);
            this.cmbLineNumbersBackStyle.Name = "cmbLineNumbersBackStyle";
            this.cmbLineNumbersBackStyle.Size = new System.Drawing.Size(210, 21);
            this.cmbLineNumbersBackStyle.TabIndex = 10;
            this.ttMain.SetToolTip(this.cmbLineNumbersBackStyle, "Color style for the line numbers.");
            // 
            // cmbOutputTarget
            // 
            this.cmbOutputTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputTarget.FormattingEnabled = true;
            this.cmbOutputTarget.Items.AddRange(new object[] {
            "File",
            "New document",
            "Windows Clipboard"});
            this.cmbOutputTarget.Location = new System.Drawing.Point(108, 18);
            this.cmbOutputTarget.Name = "cmbOutputTarget";
            this.cmbOutputTarget.Size = new System.Drawing.Size(177, 21);
            this.cmbOutputTarget.TabIndex = 10;
            this.ttMain.SetToolTip(this.cmbOutputTarget, "Select the output target.");
            // 
            // grpDocumentBackColor
            // 
            this.grpDocumentBackColor.Controls.Add(this.pnlDocumentBackColor);
            this.grpDocumentBackColor.Controls.Add(this.chkDontUseDefaultTextForeColor);
            this.grpDocumentBackColor.Controls.Add(this.chkDontUseDefaultTextBackColor);
            this.grpDocumentBackColor.Controls.Add(this.btnDocumentBackColor);
            this.grpDocumentBackColor.Controls.Add(this.chkDocumentBackStyle);
            this.grpDocumentBackColor.Controls.Add(this.lblDocumentBackColor);
            this.grpDocumentBackColor.Controls.Add(this.lblDocumentBackStyle);
            this.grpDocumentBackColor.Location = new System.Drawing.Point(312, 6);
            this.grpDocumentBackColor.Name = "grpDocumentBackColor";
            this.grpDocumentBackColor.Size = new System.Drawing.Size(399, 111);
            this.grpDocumentBackColor.TabIndex = 11;
            this.grpDocumentBackColor.TabStop = false;
            this.grpDocumentBackColor.Text = "Document background color";
            // 
            // pnlDocumentBackColor
            // 
            this.pnlDocumentBackColor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlDocumentBackColor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlDocumentBackColor.Location = new System.Drawing.Point(180, 81);
            this.pnlDocumentBackColor.Name = "pnlDocumentBackColor";
            this.pnlDocumentBackColor.Size = new System.Drawing.Size(183, 21);
            this.pnlDocumentBackColor.TabIndex = 48;
            // 
            // chkDontUseDefaultTextForeColor
            // 
            this.chkDontUseDefaultTextForeColor.AutoSize = true;
            this.chkDontUseDefaultTextForeColor.Location = new System.Drawing.Point(9, 42);
            this.chkDontUseDefaultTextForeColor.Name = "chkDontUseDefaultTextForeColor";
            this.chkDontUseDefaultTextForeColor.Size = new System.Drawing.Size(233, 17);
            this.chkDontUseDefaultTextForeColor.TabIndex = 9;
            this.chkDontUseDefaultTextForeColor.Text = "Don\'t use the default text foreground color";
            this.chkDontUseDefaultTextForeColor.UseVisualStyleBackColor = true;
            // 
            // lblDocumentBackColor
            // 
            this.lblDocumentBackColor.AutoSize = true;
            this.lblDocumentBackColor.Location = new System.Drawing.Point(6, 84);
            this.lblDocumentBackColor.Name = "lblDocumentBackColor";
            this.lblDocumentBackColor.Size = new System.Drawing.Size(157, 13);
            this.lblDocumentBackColor.TabIndex = 6;
            this.lblDocumentBackColor.Text = "User defined background color:";
            // 
            // lblDocumentBackStyle
            // 
            this.lblDocumentBackStyle.AutoSize = true;
            this.lblDocumentBackStyle.Location = new System.Drawing.Point(6, 21);
            this.lblDocumentBackStyle.Name = "lblDocumentBackStyle";
            this.lblDocumentBackStyle.Size = new System.Drawing.Size(119, 13);
            this.lblDocumentBackStyle.TabIndex = 6;
            this.lblDocumentBackStyle.Text = "Background color style:";
            // 
            // grpLineNumbers
            // 
            this.grpLineNumbers.Controls.Add(this.pnlLineNumbersBackColor);
            this.grpLineNumbers.Controls.Add(this.chkUseOwnForeColor);
            this.grpLineNumbers.Controls.Add(this.pnlUseOwnForeColor);
            this.grpLineNumbers.Controls.Add(this.btnLineNumbersBackColor);
            this.grpLineNumbers.Controls.Add(this.cmbLineNumbersBackStyle);
            this.grpLineNumbers.Controls.Add(this.chkShowLineNumbers);
            this.grpLineNumbers.Controls.Add(this.lblLineNumbersBackColor);
            this.grpLineNumbers.Controls.Add(this.lblLineNumbersBackStyle);
            this.grpLineNumbers.Controls.Add(this.btnUseOwnForeColor);
            this.grpLineNumbers.Location = new System.Drawing.Point(312, 123);
            this.grpLineNumbers.Name = "grpLineNumbers";
            this.grpLineNumbers.Size = new System.Drawing.Size(399, 120);
            this.grpLineNumbers.TabIndex = 12;
            this.grpLineNumbers.TabStop = false;
            this.grpLineNumbers.Text = "Line numbers";
            // 
            // pnlLineNumbersBackColor
            // 
            this.pnlLineNumbersBackColor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLineNumbersBackColor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlLineNumbersBackColor.Location = new System.Drawing.Point(180, 90);
            this.pnlLineNumbersBackColor.Name = "pnlLineNumbersBackColor";
            this.pnlLineNumbersBackColor.Size = new System.Drawing.Size(183, 21);
            this.pnlLineNumbersBackColor.TabIndex = 48;
            // 
            // pnlUseOwnForeColor
            // 
            this.pnlUseOwnForeColor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlUseOwnForeColor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlUseOwnForeColor.Location = new System.Drawing.Point(180, 42);
            this.pnlUseOwnForeColor.Name = "pnlUseOwnForeColor";
            this.pnlUseOwnForeColor.Size = new System.Drawing.Size(183, 21);
            this.pnlUseOwnForeColor.TabIndex = 48;
            // 
            // chkShowLineNumbers
            // 
            this.chkShowLineNumbers.AutoSize = true;
            this.chkShowLineNumbers.Location = new System.Drawing.Point(9, 18);
            this.chkShowLineNumbers.Name = "chkShowLineNumbers";
            this.chkShowLineNumbers.Size = new System.Drawing.Size(115, 17);
            this.chkShowLineNumbers.TabIndex = 9;
            this.chkShowLineNumbers.Text = "Show line numbers";
            this.chkShowLineNumbers.UseVisualStyleBackColor = true;
            this.chkShowLineNumbers.CheckedChanged += new System.EventHandler(this.chkShowLineNumbers_CheckedChanged);
            // 
            // lblLineNumbersBackColor
            // 
            this.lblLineNumbersBackColor.AutoSize = true;
            this.lblLineNumbersBackColor.Location = new System.Drawing.Point(6, 93);
            this.lblLineNumbersBackColor.Name = "lblLineNumbersBackColor";
            this.lblLineNumbersBackColor.Size = new System.Drawing.Size(157, 13);
            this.lblLineNumbersBackColor.TabIndex = 6;
            this.lblLineNumbersBackColor.Text = "User defined background color:";
            // 
            // lblLineNumbersBackStyle
            // 
            this.lblLineNumbersBackStyle.AutoSize = true;
            this.lblLineNumbersBackStyle.Location = new System.Drawing.Point(6, 69);
            this.lblLineNumbersBackStyle.Name = "lblLineNumbersBackStyle";
            this.lblLineNumbersBackStyle.Size = new System.Drawing.Size(119, 13);
            this.lblLineNumbersBackStyle.TabIndex = 6;
            this.lblLineNumbersBackStyle.Text = "Background color style:";
            // 
            // lblChars2
            // 
            this.lblChars2.AutoSize = true;
            this.lblChars2.Location = new System.Drawing.Point(231, 21);
            this.lblChars2.Name = "lblChars2";
            this.lblChars2.Size = new System.Drawing.Size(58, 13);
            this.lblChars2.TabIndex = 6;
            this.lblChars2.Text = "characters";
            // 
            // lblLineNumberSpaceWidth
            // 
            this.lblLineNumberSpaceWidth.AutoSize = true;
            this.lblLineNumberSpaceWidth.Location = new System.Drawing.Point(6, 20);
            this.lblLineNumberSpaceWidth.Name = "lblLineNumberSpaceWidth";
            this.lblLineNumberSpaceWidth.Size = new System.Drawing.Size(129, 13);
            this.lblLineNumberSpaceWidth.TabIndex = 6;
            this.lblLineNumberSpaceWidth.Text = "Line number space width:";
            // 
            // lblChars1
            // 
            this.lblChars1.AutoSize = true;
            this.lblChars1.Location = new System.Drawing.Point(225, 75);
            this.lblChars1.Name = "lblChars1";
            this.lblChars1.Size = new System.Drawing.Size(58, 13);
            this.lblChars1.TabIndex = 6;
            this.lblChars1.Text = "characters";
            // 
            // lblLineNumbersSpaceBackStyle
            // 
            this.lblLineNumbersSpaceBackStyle.AutoSize = true;
            this.lblLineNumbersSpaceBackStyle.Location = new System.Drawing.Point(6, 44);
            this.lblLineNumbersSpaceBackStyle.Name = "lblLineNumbersSpaceBackStyle";
            this.lblLineNumbersSpaceBackStyle.Size = new System.Drawing.Size(119, 13);
            this.lblLineNumbersSpaceBackStyle.TabIndex = 6;
            this.lblLineNumbersSpaceBackStyle.Text = "Background color style:";
            // 
            // lblLineNumbersSpaceBackColor
            // 
            this.lblLineNumbersSpaceBackColor.AutoSize = true;
            this.lblLineNumbersSpaceBackColor.Location = new System.Drawing.Point(6, 69);
            this.lblLineNumbersSpaceBackColor.Name = "lblLineNumbersSpaceBackColor";
            this.lblLineNumbersSpaceBackColor.Size = new System.Drawing.Size(157, 13);
            this.lblLineNumbersSpaceBackColor.TabIndex = 6;
            this.lblLineNumbersSpaceBackColor.Text = "User defined background color:";
            // 
            // pnlLineNumbersSpaceBackColor
            // 
            this.pnlLineNumbersSpaceBackColor.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlLineNumbersSpaceBackColor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlLineNumbersSpaceBackColor.Location = new System.Drawing.Point(180, 66);
            this.pnlLineNumbersSpaceBackColor.Name = "pnlLineNumbersSpaceBackColor";
            this.pnlLineNumbersSpaceBackColor.Size = new System.Drawing.Size(183, 21);
            this.pnlLineNumbersSpaceBackColor.TabIndex = 48;
            // 
            // grpLineNumberSpace
            // 
            this.grpLineNumberSpace.Controls.Add(this.pnlLineNumbersSpaceBackColor);
            this.grpLineNumberSpace.Controls.Add(this.lblLineNumberSpaceWidth);
            this.grpLineNumberSpace.Controls.Add(this.lblChars2);
            this.grpLineNumberSpace.Controls.Add(this.nudLineNumberSpaceWidth);
            this.grpLineNumberSpace.Controls.Add(this.btnLineNumbersSpaceBackColor);
            this.grpLineNumberSpace.Controls.Add(this.lblLineNumbersSpaceBackStyle);
            this.grpLineNumberSpace.Controls.Add(this.lblLineNumbersSpaceBackColor);
            this.grpLineNumberSpace.Controls.Add(this.cmbLineNumbersSpaceBackStyle);
            this.grpLineNumberSpace.Location = new System.Drawing.Point(312, 249);
            this.grpLineNumberSpace.Name = "grpLineNumberSpace";
            this.grpLineNumberSpace.Size = new System.Drawing.Size(399, 96);
            this.grpLineNumberSpace.TabIndex = 13;
            this.grpLineNumberSpace.TabStop = false;
            this.grpLineNumberSpace.Text = "Line number space";
            // 
            // lblOutputTarget
            // 
            this.lblOutputTarget.AutoSize = true;
            this.lblOutputTarget.Location = new System.Drawing.Point(6, 21);
            this.lblOutputTarget.Name = "lblOutputTarget";
            this.lblOutputTarget.Size = new System.Drawing.Size(78, 13);
            this.lblOutputTarget.TabIndex = 6;
            this.lblOutputTarget.Text = "Output target:";
            // 
            // dlgSave
            // 
            this.dlgSave.RestoreDirectory = true;
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsProgress,
            this.tsslProgress});
            this.ssStatus.Location = new System.Drawing.Point(0, 391);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(721, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 50;
            // 
            // tsProgress
            // 
            this.tsProgress.Name = "tsProgress";
            this.tsProgress.Size = new System.Drawing.Size(185, 16);
            // 
            // tsslProgress
            // 
            this.tsslProgress.Name = "tsslProgress";
            this.tsslProgress.Size = new System.Drawing.Size(38, 17);
            this.tsslProgress.Text = "Ready";
            // 
            // chkHtmlUseSyntax
            // 
            this.chkHtmlUseSyntax.AutoSize = true;
            this.chkHtmlUseSyntax.Location = new System.Drawing.Point(9, 18);
            this.chkHtmlUseSyntax.Name = "chkHtmlUseSyntax";
            this.chkHtmlUseSyntax.Size = new System.Drawing.Size(177, 17);
            this.chkHtmlUseSyntax.TabIndex = 51;
            this.chkHtmlUseSyntax.Text = "Use syntax highlighting for text";
            this.chkHtmlUseSyntax.UseVisualStyleBackColor = true;
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.lblOutputTarget);
            this.grpOutput.Controls.Add(this.cmbOutputTarget);
            this.grpOutput.Controls.Add(this.btnLineEndingFromDoc);
            this.grpOutput.Controls.Add(this.lblLineEnding);
            this.grpOutput.Controls.Add(this.cmbLineEnding);
            this.grpOutput.Controls.Add(this.nudTabWidth);
            this.grpOutput.Controls.Add(this.lblTabWidth);
            this.grpOutput.Controls.Add(this.lblChars1);
            this.grpOutput.Location = new System.Drawing.Point(9, 6);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(294, 102);
            this.grpOutput.TabIndex = 52;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            // 
            // grpHtml
            // 
            this.grpHtml.Controls.Add(this.lblHtmlLineBreakTag);
            this.grpHtml.Controls.Add(this.label1);
            this.grpHtml.Controls.Add(this.chkHtmlContentOnly);
            this.grpHtml.Controls.Add(this.chkHtmlFontColorOnly);
            this.grpHtml.Controls.Add(this.chkHtmlUseSyntax);
            this.grpHtml.Controls.Add(this.cmbHtmlLineBreakTag);
            this.grpHtml.Controls.Add(this.rbHtmlStyleCss);
            this.grpHtml.Controls.Add(this.rbHtmlClassCssBlock);
            this.grpHtml.Location = new System.Drawing.Point(9, 114);
            this.grpHtml.Name = "grpHtml";
            this.grpHtml.Size = new System.Drawing.Size(294, 231);
            this.grpHtml.TabIndex = 53;
            this.grpHtml.TabStop = false;
            this.grpHtml.Text = "HTML output options";
            // 
            // lblHtmlLineBreakTag
            // 
            this.lblHtmlLineBreakTag.AutoSize = true;
            this.lblHtmlLineBreakTag.Location = new System.Drawing.Point(6, 147);
            this.lblHtmlLineBreakTag.Name = "lblHtmlLineBreakTag";
            this.lblHtmlLineBreakTag.Size = new System.Drawing.Size(129, 13);
            this.lblHtmlLineBreakTag.TabIndex = 52;
            this.lblHtmlLineBreakTag.Text = "HTML Tag for line breaks:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 52;
            this.label1.Text = "HTML Tag options:";
            // 
            // chkHtmlContentOnly
            // 
            this.chkHtmlContentOnly.AutoSize = true;
            this.chkHtmlContentOnly.Location = new System.Drawing.Point(45, 96);
            this.chkHtmlContentOnly.Name = "chkHtmlContentOnly";
            this.chkHtmlContentOnly.Size = new System.Drawing.Size(152, 17);
            this.chkHtmlContentOnly.TabIndex = 1;
            this.chkHtmlContentOnly.Text = "Output HTML content only";
            this.chkHtmlContentOnly.UseVisualStyleBackColor = true;
            // 
            // chkHtmlFontColorOnly
            // 
            this.chkHtmlFontColorOnly.AutoSize = true;
            this.chkHtmlFontColorOnly.Location = new System.Drawing.Point(9, 120);
            this.chkHtmlFontColorOnly.Name = "chkHtmlFontColorOnly";
            this.chkHtmlFontColorOnly.Size = new System.Drawing.Size(258, 17);
            this.chkHtmlFontColorOnly.TabIndex = 1;
            this.chkHtmlFontColorOnly.Text = "Don\'t add font name, size and style (only colors)";
            this.chkHtmlFontColorOnly.UseVisualStyleBackColor = true;
            // 
            // cmbHtmlLineBreakTag
            // 
            this.cmbHtmlLineBreakTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHtmlLineBreakTag.FormattingEnabled = true;
            this.cmbHtmlLineBreakTag.Items.AddRange(new object[] {
            "(none)",
            "<br>",
            "<br />"});
            this.cmbHtmlLineBreakTag.Location = new System.Drawing.Point(174, 144);
            this.cmbHtmlLineBreakTag.Name = "cmbHtmlLineBreakTag";
            this.cmbHtmlLineBreakTag.Size = new System.Drawing.Size(108, 21);
            this.cmbHtmlLineBreakTag.TabIndex = 7;
            // 
            // rbHtmlStyleCss
            // 
            this.rbHtmlStyleCss.AutoSize = true;
            this.rbHtmlStyleCss.Location = new System.Drawing.Point(27, 78);
            this.rbHtmlStyleCss.Name = "rbHtmlStyleCss";
            this.rbHtmlStyleCss.Size = new System.Drawing.Size(119, 17);
            this.rbHtmlStyleCss.TabIndex = 0;
            this.rbHtmlStyleCss.TabStop = true;
            this.rbHtmlStyleCss.Text = "Use style attributes";
            this.rbHtmlStyleCss.UseVisualStyleBackColor = true;
            this.rbHtmlStyleCss.CheckedChanged += new System.EventHandler(this.rbHtmlStyleCss_CheckedChanged);
            // 
            // rbHtmlClassCssBlock
            // 
            this.rbHtmlClassCssBlock.AutoSize = true;
            this.rbHtmlClassCssBlock.Location = new System.Drawing.Point(27, 60);
            this.rbHtmlClassCssBlock.Name = "rbHtmlClassCssBlock";
            this.rbHtmlClassCssBlock.Size = new System.Drawing.Size(119, 17);
            this.rbHtmlClassCssBlock.TabIndex = 0;
            this.rbHtmlClassCssBlock.TabStop = true;
            this.rbHtmlClassCssBlock.Text = "Use class attributes";
            this.rbHtmlClassCssBlock.UseVisualStyleBackColor = true;
            // 
            // formSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(721, 413);
            this.Controls.Add(this.grpHtml);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.grpLineNumberSpace);
            this.Controls.Add(this.grpLineNumbers);
            this.Controls.Add(this.grpDocumentBackColor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export (HTML)";
            this.Load += new System.EventHandler(this.formSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudTabWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLineNumberSpaceWidth)).EndInit();
            this.grpDocumentBackColor.ResumeLayout(false);
            this.grpDocumentBackColor.PerformLayout();
            this.grpLineNumbers.ResumeLayout(false);
            this.grpLineNumbers.PerformLayout();
            this.grpLineNumberSpace.ResumeLayout(false);
            this.grpLineNumberSpace.PerformLayout();
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.grpHtml.ResumeLayout(false);
            this.grpHtml.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblLineEnding;
        private System.Windows.Forms.ComboBox cmbLineEnding;
        private System.Windows.Forms.Label lblTabWidth;
        private System.Windows.Forms.NumericUpDown nudTabWidth;
        private System.Windows.Forms.CheckBox chkDontUseDefaultTextBackColor;
        private System.Windows.Forms.ToolTip ttMain;
        /// <summary>
        /// Despite its prefix this is a ComboBox with two items: index 0 stands for
        /// HlpMain.EBackStyle.Default and index 1 for OwnColor, as mapped in formSettings_Load and
        /// btnOk_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox chkDocumentBackStyle;
        private System.Windows.Forms.GroupBox grpDocumentBackColor;
        private System.Windows.Forms.Label lblDocumentBackColor;
        private System.Windows.Forms.Label lblDocumentBackStyle;
        /// <summary>
        /// The BackColor of this panel and of the other three colour panels is the stored colour
        /// value itself; btnDocumentBackColorOwn_Click changes it and btnOk_Click reads it back.
        /// </summary>
        private System.Windows.Forms.Panel pnlDocumentBackColor;
        private System.Windows.Forms.Button btnDocumentBackColor;
        private System.Windows.Forms.GroupBox grpLineNumbers;
        private System.Windows.Forms.CheckBox chkShowLineNumbers;
        private System.Windows.Forms.NumericUpDown nudLineNumberSpaceWidth;
        private System.Windows.Forms.Label lblLineNumberSpaceWidth;
        private System.Windows.Forms.Label lblChars2;
        private System.Windows.Forms.Label lblChars1;
        /// <summary>
        /// Shared by all four colour buttons; btnDocumentBackColorOwn_Click decides which panel
        /// receives the result.
        /// </summary>
        private System.Windows.Forms.ColorDialog dlgColor;
        private System.Windows.Forms.CheckBox chkUseOwnForeColor;
        private System.Windows.Forms.Panel pnlUseOwnForeColor;
        private System.Windows.Forms.Button btnUseOwnForeColor;
        private System.Windows.Forms.Panel pnlLineNumbersBackColor;
        private System.Windows.Forms.Button btnLineNumbersBackColor;
        private System.Windows.Forms.ComboBox cmbLineNumbersBackStyle;
        private System.Windows.Forms.Label lblLineNumbersBackColor;
        private System.Windows.Forms.Label lblLineNumbersBackStyle;
        private System.Windows.Forms.Label lblLineNumbersSpaceBackStyle;
        private System.Windows.Forms.Label lblLineNumbersSpaceBackColor;
        private System.Windows.Forms.ComboBox cmbLineNumbersSpaceBackStyle;
        private System.Windows.Forms.Button btnLineNumbersSpaceBackColor;
        private System.Windows.Forms.Panel pnlLineNumbersSpaceBackColor;
        private System.Windows.Forms.GroupBox grpLineNumberSpace;
        private System.Windows.Forms.Button btnLineEndingFromDoc;
        private System.Windows.Forms.ComboBox cmbOutputTarget;
        private System.Windows.Forms.Label lblOutputTarget;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        /// <summary>
        /// Public, unlike the other controls, so the progress bar and its label can be reached from
        /// outside the form; btnOk_Click resets them to 0 and "Ready" after every export.
        /// </summary>
        public System.Windows.Forms.ToolStripProgressBar tsProgress;
        public System.Windows.Forms.ToolStripStatusLabel tsslProgress;
        private System.Windows.Forms.StatusStrip ssStatus;
        private System.Windows.Forms.CheckBox chkHtmlUseSyntax;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.GroupBox grpHtml;
        private System.Windows.Forms.CheckBox chkHtmlFontColorOnly;
        private System.Windows.Forms.RadioButton rbHtmlStyleCss;
        private System.Windows.Forms.RadioButton rbHtmlClassCssBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHtmlLineBreakTag;
        private System.Windows.Forms.ComboBox cmbHtmlLineBreakTag;
        private System.Windows.Forms.CheckBox chkHtmlContentOnly;
        private System.Windows.Forms.CheckBox chkDontUseDefaultTextForeColor;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls and wires their events; the stored settings are applied later,
        /// in formSettings_Load.
        /// </summary>
        public formSettings()
            : base()
        {

            //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
        }

        #endregion

        #region Events

        private void formSettings_Load(object sender, System.EventArgs e)
        {
            // Relies on the numeric values of APIWrapper.LineEnding matching the item order
            // Windows, MacIntosh, Unix; a stored value outside 0..2 makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            cmbLineEnding.SelectedIndex = (int)HlpMain.Settings.LastHtmlExportSettings.LineEnding;
            // NumericUpDown throws if the stored width lies outside its 0..99 range.
            nudTabWidth.Value = (decimal)HlpMain.Settings.LastHtmlExportSettings.TabWidth;
            // The document list has only two items, so every style other than OwnColor is shown as
            // index 0 (default text background).
            switch (HlpMain.Settings.LastHtmlExportSettings.DocumentBackStyle)
            {
                case HlpMain.EBackStyle.OwnColor:
                    chkDocumentBackStyle.SelectedIndex = 1;
                    break;
                default:
                    chkDocumentBackStyle.SelectedIndex = 0;
                    break;
            }
            chkDontUseDefaultTextForeColor.Checked = HlpMain.Settings.LastHtmlExportSettings.DontUseDefaultTextForeColor;
            chkDontUseDefaultTextBackColor.Checked = HlpMain.Settings.LastHtmlExportSettings.DontUseDefaultTextBackColor;
            pnlDocumentBackColor.BackColor = HlpMain.Settings.LastHtmlExportSettings.DocumentBackColor;
            // Called directly so the enable state is set even if assigning SelectedIndex did not
            // raise SelectedIndexChanged.
            chkDocumentBackStyle_SelectedIndexChanged(sender, e);
            chkShowLineNumbers.Checked = HlpMain.Settings.LastHtmlExportSettings.LineNumbers.Show;
            chkUseOwnForeColor.Checked = HlpMain.Settings.LastHtmlExportSettings.LineNumbers.UseOwnForeColor;
            pnlUseOwnForeColor.BackColor = HlpMain.Settings.LastHtmlExportSettings.LineNumbers.ForeColor;
            // Both line-number style lists have five items in the same order, and the stored
            // HlpMain.EBackStyle is used as the position directly.
            cmbLineNumbersBackStyle.SelectedIndex = (int)HlpMain.Settings.LastHtmlExportSettings.LineNumbers.BackStyle;
            pnlLineNumbersBackColor.BackColor = HlpMain.Settings.LastHtmlExportSettings.LineNumbers.BackColor;
            nudLineNumberSpaceWidth.Value = (decimal)HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth;
            cmbLineNumbersSpaceBackStyle.SelectedIndex = (int)HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceBackStyle;
            pnlLineNumbersSpaceBackColor.BackColor = HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceBackColor;
            // Needed because setting Checked to a value it already has, such as false on a fresh
            // form, raises no CheckedChanged, and the dependent controls would keep their designer
            // state.
            chkShowLineNumbers_CheckedChanged(sender, e);
            chkHtmlUseSyntax.Checked = HlpMain.Settings.LastHtmlExportSettings.UseTextSyntaxHighlighting;
            if (HlpMain.Settings.LastHtmlExportSettings.TagAttributes == HlpMain.EHtmlTagAttributes.StyleCss)
                rbHtmlStyleCss.Checked = true;
            else
                rbHtmlClassCssBlock.Checked = true;
            // Same reason as above: if the class-attribute button is the one checked,
            // rbHtmlStyleCss stays false, raises no event, and chkHtmlContentOnly would otherwise
            // stay enabled.
            rbHtmlStyleCss_CheckedChanged(sender, e);
            chkHtmlContentOnly.Checked = HlpMain.Settings.LastHtmlExportSettings.ContentOnly;
            chkHtmlFontColorOnly.Checked = HlpMain.Settings.LastHtmlExportSettings.UseFontColorOnly;
            // LineBreakTag is stored as the list position itself: 0 for (none), 1 for <br>, 2 for
            // <br />.
            cmbHtmlLineBreakTag.SelectedIndex = HlpMain.Settings.LastHtmlExportSettings.LineBreakTag;
            // Positions are 0 File, 1 New document, 2 Windows Clipboard; btnOk_Click treats 0 as
            // the case that needs a file name.
            cmbOutputTarget.SelectedIndex = (int)HlpMain.Settings.LastOutputTarget;
        }
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Reverses the positional mapping used in formSettings_Load; the settings are written
            // before the save dialog, so they stay changed even if that dialog is cancelled.
            HlpMain.Settings.LastHtmlExportSettings.LineEnding = (APIWrapper.LineEnding)cmbLineEnding.SelectedIndex;
            HlpMain.Settings.LastHtmlExportSettings.TabWidth = (int)nudTabWidth.Value;
            switch (chkDocumentBackStyle.SelectedIndex)
            {
                case 1:
                    HlpMain.Settings.LastHtmlExportSettings.DocumentBackStyle = HlpMain.EBackStyle.OwnColor;
                    break;
                default:
                    HlpMain.Settings.LastHtmlExportSettings.DocumentBackStyle = HlpMain.EBackStyle.Default;
                    break;
            }
            HlpMain.Settings.LastHtmlExportSettings.DontUseDefaultTextForeColor = chkDontUseDefaultTextForeColor.Checked;
            HlpMain.Settings.LastHtmlExportSettings.DontUseDefaultTextBackColor = chkDontUseDefaultTextBackColor.Checked;
            HlpMain.Settings.LastHtmlExportSettings.DocumentBackColor = pnlDocumentBackColor.BackColor;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.Show = chkShowLineNumbers.Checked;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.UseOwnForeColor = chkUseOwnForeColor.Checked;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.ForeColor = pnlUseOwnForeColor.BackColor;
            // Like the load path, this cast assumes that list positions 0..4 are the EBackStyle
            // values.
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.BackStyle = (HlpMain.EBackStyle)cmbLineNumbersBackStyle.SelectedIndex;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.BackColor = pnlLineNumbersBackColor.BackColor;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth = (int)nudLineNumberSpaceWidth.Value;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceBackStyle = (HlpMain.EBackStyle)cmbLineNumbersSpaceBackStyle.SelectedIndex;
            HlpMain.Settings.LastHtmlExportSettings.LineNumbers.SpaceBackColor = pnlLineNumbersSpaceBackColor.BackColor;
            HlpMain.Settings.LastHtmlExportSettings.UseTextSyntaxHighlighting = chkHtmlUseSyntax.Checked;
            if (rbHtmlStyleCss.Checked)
                HlpMain.Settings.LastHtmlExportSettings.TagAttributes = HlpMain.EHtmlTagAttributes.StyleCss;
            else
                HlpMain.Settings.LastHtmlExportSettings.TagAttributes = HlpMain.EHtmlTagAttributes.ClassCssBlock;
            // Checked is read even while the box is disabled for class attributes, so a previous
            // value is still stored.
            HlpMain.Settings.LastHtmlExportSettings.ContentOnly = chkHtmlContentOnly.Checked;
            HlpMain.Settings.LastHtmlExportSettings.UseFontColorOnly = chkHtmlFontColorOnly.Checked;
            HlpMain.Settings.LastHtmlExportSettings.LineBreakTag = cmbHtmlLineBreakTag.SelectedIndex;
            HlpMain.Settings.LastOutputTarget = (HlpMain.EOutputTarget)cmbOutputTarget.SelectedIndex;
            // Index 0 is File; the other targets need no file name and go straight to the export.
            if (cmbOutputTarget.SelectedIndex == 0)
            {                
                dlgSave.Filter = "HTML document (*.html)|*.html;*.htm";
                dlgSave.DefaultExt = "html";
                dlgSave.FilterIndex = 1;
                dlgSave.InitialDirectory = HlpMain.Settings.LastOutputFilename;
                // Suggests the current document's title with ".html" as the file name.
                dlgSave.FileName = APIWrapper.GetDocInfoFileTitle() + ".html";
                DialogResult res = dlgSave.ShowDialog();
                if (res == DialogResult.OK)
                {
                    HlpMain.Settings.LastOutputFilename = dlgSave.FileName;
                }
                else
                {
                    // btnOk has DialogResult.OK, which would close the form after this handler;
                    // resetting it to None keeps the dialog open when the save dialog is
                    // cancelled.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Inputs are disabled while the export runs so the settings cannot change mid-run;
            // Cancel stays enabled and takes focus so it can be used to stop the export.
            this.Cursor = Cursors.AppStarting;
            lblLineEnding.Enabled = false;
            cmbLineEnding.Enabled = false;
            btnLineEndingFromDoc.Enabled = false;
            lblTabWidth.Enabled = false;
            nudTabWidth.Enabled = false;
            lblChars1.Enabled = false;
            grpDocumentBackColor.Enabled = false;
            grpLineNumbers.Enabled = false;
            grpLineNumberSpace.Enabled = false;
            chkHtmlUseSyntax.Enabled = false;
            grpOutput.Enabled = false;
            btnOk.Enabled = false;
            btnCancel.Focus();

            // Clears any earlier cancel request before this run, then marks the export as running
            // so btnCancel_Click knows to request a stop instead of closing.
            HlpMain.pub_CancelExport = false;
            HlpMain.pub_ExportInProgress = true;
            // Runs synchronously and passes this form, whose public progress controls can then be
            // reached; only -1 (document text not obtained) and -2 (target not written) produce a
            // message, and any other result is shown nothing.
            int res2 = HlpMain.ExportHTML(this, HlpMain.Settings.LastHtmlExportSettings, HlpMain.Settings.LastOutputTarget, HlpMain.Settings.LastOutputFilename);
            HlpMain.pub_ExportInProgress = false;
            switch (res2)
            {
                case -1:
                    MessageBox.Show(
                        "The text of the current document can't be received.",
                        "Export",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    break;
                case -2:
                    MessageBox.Show(
                        "The document can't be written to the export target.",
                        "Export",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                        );
                    break;
            }

            // Restores the idle state. If the export ends normally, the OK result set by the
            // button still closes the dialog after this handler. If Cancel was handled during the
            // run, it left DialogResult at None, so the dialog stays open.
            tsProgress.Value = 0;
            tsslProgress.Text = "Ready";
            lblLineEnding.Enabled = true;
            cmbLineEnding.Enabled = true;
            btnLineEndingFromDoc.Enabled = true;
            lblTabWidth.Enabled = true;
            nudTabWidth.Enabled = true;
            lblChars1.Enabled = true;
            grpDocumentBackColor.Enabled = true;
            grpLineNumbers.Enabled = true;
            grpLineNumberSpace.Enabled = true;
            chkHtmlUseSyntax.Enabled = true;
            grpOutput.Enabled = true;
            btnOk.Enabled = true;
            btnOk.Focus();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// One handler serves all four colour buttons; the sender selects the target panel, and
        /// anything that is not one of the three compared buttons falls back to the document
        /// background panel.
        /// </summary>
        private void btnDocumentBackColorOwn_Click(object sender, System.EventArgs e)
        {
            Panel pnlTarget = pnlDocumentBackColor;
            if (sender == btnUseOwnForeColor)
                pnlTarget = pnlUseOwnForeColor;
            else if (sender == btnLineNumbersBackColor)
                pnlTarget = pnlLineNumbersBackColor;
            else if (sender == btnLineNumbersSpaceBackColor)
                pnlTarget = pnlLineNumbersSpaceBackColor;
            // Fills the dialog's custom colour slots with twelve system colours, converted to int
            // through HlpMain.ColorToRGB.
            dlgColor.CustomColors = new int[] {
                HlpMain.ColorToRGB(SystemColors.Control),
                HlpMain.ColorToRGB(SystemColors.ControlDark),
                HlpMain.ColorToRGB(SystemColors.ControlDarkDark),
                HlpMain.ColorToRGB(SystemColors.ControlLight),
                HlpMain.ColorToRGB(SystemColors.ControlLightLight),
                HlpMain.ColorToRGB(SystemColors.ControlText),
                HlpMain.ColorToRGB(SystemColors.GrayText),
                HlpMain.ColorToRGB(SystemColors.Highlight),
                HlpMain.ColorToRGB(SystemColors.HighlightText),
                HlpMain.ColorToRGB(SystemColors.HotTrack),
                HlpMain.ColorToRGB(SystemColors.Info),
                HlpMain.ColorToRGB(SystemColors.InfoText) };
            // Preselects the panel's current colour; only OK copies the new choice back, so
            // cancelling leaves the stored colour unchanged.
            dlgColor.Color = pnlTarget.BackColor;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                pnlTarget.BackColor = dlgColor.Color;
            }
        }
        private void chkDocumentBackStyle_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 (default) enables only the transparency checkbox and index 1 enables only
            // the colour button and its label; with no selection (-1) all three are disabled.
            chkDontUseDefaultTextBackColor.Enabled = (chkDocumentBackStyle.SelectedIndex == 0);
            btnDocumentBackColor.Enabled = (chkDocumentBackStyle.SelectedIndex == 1);
            lblDocumentBackColor.Enabled = btnDocumentBackColor.Enabled;
        }
        /// <summary>
        /// Every line-number option follows the Show checkbox. The checkbox sits outside the
        /// controls it disables, so it stays usable and can switch them back on.
        /// </summary>
        private void chkShowLineNumbers_CheckedChanged(object sender, System.EventArgs e)
        {
            chkUseOwnForeColor.Enabled = chkShowLineNumbers.Checked;
            btnUseOwnForeColor.Enabled = chkShowLineNumbers.Checked;
            lblLineNumbersBackStyle.Enabled = chkShowLineNumbers.Checked;
            cmbLineNumbersBackStyle.Enabled = chkShowLineNumbers.Checked;
            lblLineNumbersBackColor.Enabled = chkShowLineNumbers.Checked;
            btnLineNumbersBackColor.Enabled = chkShowLineNumbers.Checked;
            // Disabling the group already greys out its children; they are also set one by one so
            // that each keeps the matching Enabled value.
            grpLineNumberSpace.Enabled = chkShowLineNumbers.Checked;
            lblLineNumberSpaceWidth.Enabled = chkShowLineNumbers.Checked;
            nudLineNumberSpaceWidth.Enabled = chkShowLineNumbers.Checked;
            lblChars2.Enabled = chkShowLineNumbers.Checked;
            lblLineNumbersSpaceBackStyle.Enabled = chkShowLineNumbers.Checked;
            cmbLineNumbersSpaceBackStyle.Enabled = chkShowLineNumbers.Checked;
            lblLineNumbersSpaceBackColor.Enabled = chkShowLineNumbers.Checked;
            btnLineNumbersSpaceBackColor.Enabled = chkShowLineNumbers.Checked;
        }
        private void btnLineEndingFromDoc_Click(object sender, System.EventArgs e)
        {
            // Copies the line ending of the current document and relies on the same
            // enum-to-position order as formSettings_Load.
            cmbLineEnding.SelectedIndex = (int)APIWrapper.GetDocInfoLineEndingSave();
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // When no export is running, nothing happens here and the button's DialogResult.Cancel
            // closes the dialog.
            if (HlpMain.pub_ExportInProgress)
            {
                // Only raises a stop request that the running export is expected to read.
                // Resetting DialogResult to None keeps the form open so btnOk_Click can restore
                // the controls when ExportHTML returns.
                HlpMain.pub_CancelExport = true;
                this.DialogResult = DialogResult.None;
            }
        }
        private void rbHtmlStyleCss_CheckedChanged(object sender, System.EventArgs e)
        {
            // The content-only option is offered only with style attributes; with class attributes
            // it is disabled but keeps its Checked value.
            chkHtmlContentOnly.Enabled = rbHtmlStyleCss.Checked;
        }

        #endregion

    }

}
