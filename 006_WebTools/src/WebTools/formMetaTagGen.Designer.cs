using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebTools {
	public partial class formMetaTagGen : Form {

		#region Windows code

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tcMain = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.chkCharsetLowerCase = new System.Windows.Forms.CheckBox();
			this.cmbCharset = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkGenerator = new System.Windows.Forms.CheckBox();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblGenerator = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblPublisher = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtCopyright = new System.Windows.Forms.TextBox();
			this.txtPublisher = new System.Windows.Forms.TextBox();
			this.txtAuthor = new System.Windows.Forms.TextBox();
			this.txtTitle = new System.Windows.Forms.TextBox();
			this.tabKeywords = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtKeywords2 = new System.Windows.Forms.TextBox();
			this.btnKeywords2LangAdd = new System.Windows.Forms.Button();
			this.lblKeywords2 = new System.Windows.Forms.Label();
			this.cmbKeywords2Lang = new System.Windows.Forms.ComboBox();
			this.txtKeywords2Lang = new System.Windows.Forms.TextBox();
			this.lblKeywords2Lang = new System.Windows.Forms.Label();
			this.grpKeywords1 = new System.Windows.Forms.GroupBox();
			this.txtKeywords1 = new System.Windows.Forms.TextBox();
			this.btnKeywords1LangAdd = new System.Windows.Forms.Button();
			this.lblKeywords1 = new System.Windows.Forms.Label();
			this.cmbKeywords1Lang = new System.Windows.Forms.ComboBox();
			this.txtKeywords1Lang = new System.Windows.Forms.TextBox();
			this.lblKeywords1Lang = new System.Windows.Forms.Label();
			this.tabAdditional = new System.Windows.Forms.TabPage();
			this.grpDates = new System.Windows.Forms.GroupBox();
			this.chkExpires = new System.Windows.Forms.CheckBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.dtpExpires = new System.Windows.Forms.DateTimePicker();
			this.chkDate = new System.Windows.Forms.CheckBox();
			this.btnLangAdd = new System.Windows.Forms.Button();
			this.txtLang = new System.Windows.Forms.TextBox();
			this.cmbLang = new System.Windows.Forms.ComboBox();
			this.lblLang = new System.Windows.Forms.Label();
			this.tabRobotsProxies = new System.Windows.Forms.TabPage();
			this.grpRobots = new System.Windows.Forms.GroupBox();
			this.nudRobotsRevisit = new System.Windows.Forms.NumericUpDown();
			this.cmbRobotsFollow = new System.Windows.Forms.ComboBox();
			this.lblDays1 = new System.Windows.Forms.Label();
			this.lblRobotsRevisit = new System.Windows.Forms.Label();
			this.lblRobotsFollow = new System.Windows.Forms.Label();
			this.cmbRobotsIndex = new System.Windows.Forms.ComboBox();
			this.lblRobotsIndex = new System.Windows.Forms.Label();
			this.grpProxy = new System.Windows.Forms.GroupBox();
			this.chkProxyNoCache = new System.Windows.Forms.CheckBox();
			this.chkProxyLoadOrig = new System.Windows.Forms.CheckBox();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.txtMetaTags = new System.Windows.Forms.TextBox();
			this.lblMetaTags = new System.Windows.Forms.Label();
			this.cmbEncoding = new System.Windows.Forms.ComboBox();
			this.lblEncoding = new System.Windows.Forms.Label();
			this.btnCopyAndClose = new System.Windows.Forms.Button();
			this.tcMain.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabKeywords.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpKeywords1.SuspendLayout();
			this.tabAdditional.SuspendLayout();
			this.grpDates.SuspendLayout();
			this.tabRobotsProxies.SuspendLayout();
			this.grpRobots.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRobotsRevisit)).BeginInit();
			this.grpProxy.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(291, 450);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(105, 24);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(399, 450);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(105, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// tcMain
			// 
			this.tcMain.Controls.Add(this.tabGeneral);
			this.tcMain.Controls.Add(this.tabKeywords);
			this.tcMain.Controls.Add(this.tabAdditional);
			this.tcMain.Controls.Add(this.tabRobotsProxies);
			this.tcMain.Location = new System.Drawing.Point(9, 9);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(495, 240);
			this.tcMain.TabIndex = 2;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.chkCharsetLowerCase);
			this.tabGeneral.Controls.Add(this.cmbCharset);
			this.tabGeneral.Controls.Add(this.label1);
			this.tabGeneral.Controls.Add(this.chkGenerator);
			this.tabGeneral.Controls.Add(this.lblAuthor);
			this.tabGeneral.Controls.Add(this.lblTitle);
			this.tabGeneral.Controls.Add(this.lblGenerator);
			this.tabGeneral.Controls.Add(this.lblDescription);
			this.tabGeneral.Controls.Add(this.lblCopyright);
			this.tabGeneral.Controls.Add(this.lblPublisher);
			this.tabGeneral.Controls.Add(this.txtDescription);
			this.tabGeneral.Controls.Add(this.txtCopyright);
			this.tabGeneral.Controls.Add(this.txtPublisher);
			this.tabGeneral.Controls.Add(this.txtAuthor);
			this.tabGeneral.Controls.Add(this.txtTitle);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabGeneral.Size = new System.Drawing.Size(487, 214);
			this.tabGeneral.TabIndex = 0;
			this.tabGeneral.Text = "General";
			this.tabGeneral.UseVisualStyleBackColor = true;
			// 
			// chkCharsetLowerCase
			// 
			this.chkCharsetLowerCase.AutoSize = true;
			this.chkCharsetLowerCase.Checked = true;
			this.chkCharsetLowerCase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCharsetLowerCase.Location = new System.Drawing.Point(312, 162);
			this.chkCharsetLowerCase.Name = "chkCharsetLowerCase";
			this.chkCharsetLowerCase.Size = new System.Drawing.Size(98, 17);
			this.chkCharsetLowerCase.TabIndex = 9;
			this.chkCharsetLowerCase.Text = "Use lower case";
			this.chkCharsetLowerCase.UseVisualStyleBackColor = true;
			// 
			// cmbCharset
			// 
			this.cmbCharset.Location = new System.Drawing.Point(108, 159);
			this.cmbCharset.MaxDropDownItems = 24;
			this.cmbCharset.Name = "cmbCharset";
			this.cmbCharset.Size = new System.Drawing.Size(195, 21);
			this.cmbCharset.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 162);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Charset:";
			// 
			// chkGenerator
			// 
			this.chkGenerator.AutoSize = true;
			this.chkGenerator.Checked = true;
			this.chkGenerator.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkGenerator.Location = new System.Drawing.Point(108, 189);
			this.chkGenerator.Name = "chkGenerator";
			this.chkGenerator.Size = new System.Drawing.Size(167, 17);
			this.chkGenerator.TabIndex = 2;
			this.chkGenerator.Text = "PlainEdit.NET (www.texteditor.example)";
			this.chkGenerator.UseVisualStyleBackColor = true;
			// 
			// lblAuthor
			// 
			this.lblAuthor.AutoSize = true;
			this.lblAuthor.Location = new System.Drawing.Point(9, 36);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new System.Drawing.Size(44, 13);
			this.lblAuthor.TabIndex = 1;
			this.lblAuthor.Text = "Author:";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Location = new System.Drawing.Point(9, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(31, 13);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Title:";
			// 
			// lblGenerator
			// 
			this.lblGenerator.AutoSize = true;
			this.lblGenerator.Location = new System.Drawing.Point(9, 189);
			this.lblGenerator.Name = "lblGenerator";
			this.lblGenerator.Size = new System.Drawing.Size(60, 13);
			this.lblGenerator.TabIndex = 1;
			this.lblGenerator.Text = "Generator:";
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(9, 108);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(64, 13);
			this.lblDescription.TabIndex = 1;
			this.lblDescription.Text = "Description:";
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.Location = new System.Drawing.Point(9, 84);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(58, 13);
			this.lblCopyright.TabIndex = 1;
			this.lblCopyright.Text = "Copyright:";
			// 
			// lblPublisher
			// 
			this.lblPublisher.AutoSize = true;
			this.lblPublisher.Location = new System.Drawing.Point(9, 60);
			this.lblPublisher.Name = "lblPublisher";
			this.lblPublisher.Size = new System.Drawing.Size(54, 13);
			this.lblPublisher.TabIndex = 1;
			this.lblPublisher.Text = "Publisher:";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(108, 105);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(369, 45);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.WordWrap = false;
			// 
			// txtCopyright
			// 
			this.txtCopyright.Location = new System.Drawing.Point(108, 81);
			this.txtCopyright.Name = "txtCopyright";
			this.txtCopyright.Size = new System.Drawing.Size(369, 21);
			this.txtCopyright.TabIndex = 0;
			// 
			// txtPublisher
			// 
			this.txtPublisher.Location = new System.Drawing.Point(108, 57);
			this.txtPublisher.Name = "txtPublisher";
			this.txtPublisher.Size = new System.Drawing.Size(369, 21);
			this.txtPublisher.TabIndex = 0;
			// 
			// txtAuthor
			// 
			this.txtAuthor.Location = new System.Drawing.Point(108, 33);
			this.txtAuthor.Name = "txtAuthor";
			this.txtAuthor.Size = new System.Drawing.Size(369, 21);
			this.txtAuthor.TabIndex = 0;
			// 
			// txtTitle
			// 
			this.txtTitle.Location = new System.Drawing.Point(108, 9);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.Size = new System.Drawing.Size(369, 21);
			this.txtTitle.TabIndex = 0;
			// 
			// tabKeywords
			// 
			this.tabKeywords.Controls.Add(this.groupBox1);
			this.tabKeywords.Controls.Add(this.grpKeywords1);
			this.tabKeywords.Location = new System.Drawing.Point(4, 22);
			this.tabKeywords.Name = "tabKeywords";
			this.tabKeywords.Padding = new System.Windows.Forms.Padding(3);
			this.tabKeywords.Size = new System.Drawing.Size(487, 214);
			this.tabKeywords.TabIndex = 3;
			this.tabKeywords.Text = "Keywords";
			this.tabKeywords.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtKeywords2);
			this.groupBox1.Controls.Add(this.btnKeywords2LangAdd);
			this.groupBox1.Controls.Add(this.lblKeywords2);
			this.groupBox1.Controls.Add(this.cmbKeywords2Lang);
			this.groupBox1.Controls.Add(this.txtKeywords2Lang);
			this.groupBox1.Controls.Add(this.lblKeywords2Lang);
			this.groupBox1.Location = new System.Drawing.Point(9, 105);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(468, 93);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Keywords 2";
			// 
			// txtKeywords2
			// 
			this.txtKeywords2.Location = new System.Drawing.Point(90, 15);
			this.txtKeywords2.Multiline = true;
			this.txtKeywords2.Name = "txtKeywords2";
			this.txtKeywords2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtKeywords2.Size = new System.Drawing.Size(369, 45);
			this.txtKeywords2.TabIndex = 13;
			this.txtKeywords2.WordWrap = false;
			// 
			// btnKeywords2LangAdd
			// 
			this.btnKeywords2LangAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnKeywords2LangAdd.Location = new System.Drawing.Point(327, 63);
			this.btnKeywords2LangAdd.Name = "btnKeywords2LangAdd";
			this.btnKeywords2LangAdd.Size = new System.Drawing.Size(33, 22);
			this.btnKeywords2LangAdd.TabIndex = 12;
			this.btnKeywords2LangAdd.Text = "<«";
			this.btnKeywords2LangAdd.UseVisualStyleBackColor = true;
			this.btnKeywords2LangAdd.Click += new System.EventHandler(this.btnKeywords2LangAdd_Click);
			// 
			// lblKeywords2
			// 
			this.lblKeywords2.AutoSize = true;
			this.lblKeywords2.Location = new System.Drawing.Point(9, 18);
			this.lblKeywords2.Name = "lblKeywords2";
			this.lblKeywords2.Size = new System.Drawing.Size(58, 13);
			this.lblKeywords2.TabIndex = 14;
			this.lblKeywords2.Text = "Keywords:";
			// 
			// cmbKeywords2Lang
			// 
			this.cmbKeywords2Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKeywords2Lang.Location = new System.Drawing.Point(363, 63);
			this.cmbKeywords2Lang.MaxDropDownItems = 24;
			this.cmbKeywords2Lang.Name = "cmbKeywords2Lang";
			this.cmbKeywords2Lang.Size = new System.Drawing.Size(96, 21);
			this.cmbKeywords2Lang.TabIndex = 10;
			this.cmbKeywords2Lang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKeywords2Lang_KeyPress);
			// 
			// txtKeywords2Lang
			// 
			this.txtKeywords2Lang.Location = new System.Drawing.Point(90, 63);
			this.txtKeywords2Lang.Name = "txtKeywords2Lang";
			this.txtKeywords2Lang.Size = new System.Drawing.Size(234, 21);
			this.txtKeywords2Lang.TabIndex = 11;
			// 
			// lblKeywords2Lang
			// 
			this.lblKeywords2Lang.AutoSize = true;
			this.lblKeywords2Lang.Location = new System.Drawing.Point(9, 66);
			this.lblKeywords2Lang.Name = "lblKeywords2Lang";
			this.lblKeywords2Lang.Size = new System.Drawing.Size(58, 13);
			this.lblKeywords2Lang.TabIndex = 9;
			this.lblKeywords2Lang.Text = "Language:";
			// 
			// grpKeywords1
			// 
			this.grpKeywords1.Controls.Add(this.txtKeywords1);
			this.grpKeywords1.Controls.Add(this.btnKeywords1LangAdd);
			this.grpKeywords1.Controls.Add(this.lblKeywords1);
			this.grpKeywords1.Controls.Add(this.cmbKeywords1Lang);
			this.grpKeywords1.Controls.Add(this.txtKeywords1Lang);
			this.grpKeywords1.Controls.Add(this.lblKeywords1Lang);
			this.grpKeywords1.Location = new System.Drawing.Point(9, 6);
			this.grpKeywords1.Name = "grpKeywords1";
			this.grpKeywords1.Size = new System.Drawing.Size(468, 93);
			this.grpKeywords1.TabIndex = 15;
			this.grpKeywords1.TabStop = false;
			this.grpKeywords1.Text = "Keywords 1";
			// 
			// txtKeywords1
			// 
			this.txtKeywords1.Location = new System.Drawing.Point(90, 15);
			this.txtKeywords1.Multiline = true;
			this.txtKeywords1.Name = "txtKeywords1";
			this.txtKeywords1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtKeywords1.Size = new System.Drawing.Size(369, 45);
			this.txtKeywords1.TabIndex = 13;
			this.txtKeywords1.WordWrap = false;
			// 
			// btnKeywords1LangAdd
			// 
			this.btnKeywords1LangAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnKeywords1LangAdd.Location = new System.Drawing.Point(327, 63);
			this.btnKeywords1LangAdd.Name = "btnKeywords1LangAdd";
			this.btnKeywords1LangAdd.Size = new System.Drawing.Size(33, 22);
			this.btnKeywords1LangAdd.TabIndex = 12;
			this.btnKeywords1LangAdd.Text = "<«";
			this.btnKeywords1LangAdd.UseVisualStyleBackColor = true;
			this.btnKeywords1LangAdd.Click += new System.EventHandler(this.btnKeywords1LangAdd_Click);
			// 
			// lblKeywords1
			// 
			this.lblKeywords1.AutoSize = true;
			this.lblKeywords1.Location = new System.Drawing.Point(9, 18);
			this.lblKeywords1.Name = "lblKeywords1";
			this.lblKeywords1.Size = new System.Drawing.Size(58, 13);
			this.lblKeywords1.TabIndex = 14;
			this.lblKeywords1.Text = "Keywords:";
			// 
			// cmbKeywords1Lang
			// 
			this.cmbKeywords1Lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKeywords1Lang.Location = new System.Drawing.Point(363, 63);
			this.cmbKeywords1Lang.MaxDropDownItems = 24;
			this.cmbKeywords1Lang.Name = "cmbKeywords1Lang";
			this.cmbKeywords1Lang.Size = new System.Drawing.Size(96, 21);
			this.cmbKeywords1Lang.TabIndex = 10;
			this.cmbKeywords1Lang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbKeywords1Lang_KeyPress);
			// 
			// txtKeywords1Lang
			// 
			this.txtKeywords1Lang.Location = new System.Drawing.Point(90, 63);
			this.txtKeywords1Lang.Name = "txtKeywords1Lang";
			this.txtKeywords1Lang.Size = new System.Drawing.Size(234, 21);
			this.txtKeywords1Lang.TabIndex = 11;
			// 
			// lblKeywords1Lang
			// 
			this.lblKeywords1Lang.AutoSize = true;
			this.lblKeywords1Lang.Location = new System.Drawing.Point(9, 66);
			this.lblKeywords1Lang.Name = "lblKeywords1Lang";
			this.lblKeywords1Lang.Size = new System.Drawing.Size(58, 13);
			this.lblKeywords1Lang.TabIndex = 9;
			this.lblKeywords1Lang.Text = "Language:";
			// 
			// tabAdditional
			// 
			this.tabAdditional.Controls.Add(this.grpDates);
			this.tabAdditional.Controls.Add(this.btnLangAdd);
			this.tabAdditional.Controls.Add(this.txtLang);
			this.tabAdditional.Controls.Add(this.cmbLang);
			this.tabAdditional.Controls.Add(this.lblLang);
			this.tabAdditional.Location = new System.Drawing.Point(4, 22);
			this.tabAdditional.Name = "tabAdditional";
			this.tabAdditional.Padding = new System.Windows.Forms.Padding(3);
			this.tabAdditional.Size = new System.Drawing.Size(487, 214);
			this.tabAdditional.TabIndex = 1;
			this.tabAdditional.Text = "Additional";
			this.tabAdditional.UseVisualStyleBackColor = true;
			// 
			// grpDates
			// 
			this.grpDates.Controls.Add(this.chkExpires);
			this.grpDates.Controls.Add(this.dtpDate);
			this.grpDates.Controls.Add(this.dtpExpires);
			this.grpDates.Controls.Add(this.chkDate);
			this.grpDates.Location = new System.Drawing.Point(9, 6);
			this.grpDates.Name = "grpDates";
			this.grpDates.Size = new System.Drawing.Size(468, 69);
			this.grpDates.TabIndex = 9;
			this.grpDates.TabStop = false;
			this.grpDates.Text = "Dates";
			// 
			// chkExpires
			// 
			this.chkExpires.AutoSize = true;
			this.chkExpires.Location = new System.Drawing.Point(9, 42);
			this.chkExpires.Name = "chkExpires";
			this.chkExpires.Size = new System.Drawing.Size(85, 17);
			this.chkExpires.TabIndex = 5;
			this.chkExpires.Text = "Expire date:";
			this.chkExpires.UseVisualStyleBackColor = true;
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "yyyy-MM-dd";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDate.Location = new System.Drawing.Point(135, 15);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(90, 21);
			this.dtpDate.TabIndex = 4;
			// 
			// dtpExpires
			// 
			this.dtpExpires.CustomFormat = "yyyy-MM-dd";
			this.dtpExpires.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpExpires.Location = new System.Drawing.Point(135, 39);
			this.dtpExpires.Name = "dtpExpires";
			this.dtpExpires.Size = new System.Drawing.Size(90, 21);
			this.dtpExpires.TabIndex = 4;
			// 
			// chkDate
			// 
			this.chkDate.AutoSize = true;
			this.chkDate.Location = new System.Drawing.Point(9, 18);
			this.chkDate.Name = "chkDate";
			this.chkDate.Size = new System.Drawing.Size(88, 17);
			this.chkDate.TabIndex = 5;
			this.chkDate.Text = "Publish date:";
			this.chkDate.UseVisualStyleBackColor = true;
			// 
			// btnLangAdd
			// 
			this.btnLangAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLangAdd.Location = new System.Drawing.Point(345, 84);
			this.btnLangAdd.Name = "btnLangAdd";
			this.btnLangAdd.Size = new System.Drawing.Size(33, 22);
			this.btnLangAdd.TabIndex = 8;
			this.btnLangAdd.Text = "<«";
			this.btnLangAdd.UseVisualStyleBackColor = true;
			this.btnLangAdd.Click += new System.EventHandler(this.btnLangAdd_Click);
			// 
			// txtLang
			// 
			this.txtLang.Location = new System.Drawing.Point(108, 84);
			this.txtLang.Name = "txtLang";
			this.txtLang.Size = new System.Drawing.Size(234, 21);
			this.txtLang.TabIndex = 7;
			// 
			// cmbLang
			// 
			this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLang.Location = new System.Drawing.Point(381, 84);
			this.cmbLang.MaxDropDownItems = 24;
			this.cmbLang.Name = "cmbLang";
			this.cmbLang.Size = new System.Drawing.Size(96, 21);
			this.cmbLang.TabIndex = 3;
			this.cmbLang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbLang_KeyPress);
			// 
			// lblLang
			// 
			this.lblLang.AutoSize = true;
			this.lblLang.Location = new System.Drawing.Point(9, 90);
			this.lblLang.Name = "lblLang";
			this.lblLang.Size = new System.Drawing.Size(58, 13);
			this.lblLang.TabIndex = 2;
			this.lblLang.Text = "Language:";
			// 
			// tabRobotsProxies
			// 
			this.tabRobotsProxies.Controls.Add(this.grpRobots);
			this.tabRobotsProxies.Controls.Add(this.grpProxy);
			this.tabRobotsProxies.Location = new System.Drawing.Point(4, 22);
			this.tabRobotsProxies.Name = "tabRobotsProxies";
			this.tabRobotsProxies.Padding = new System.Windows.Forms.Padding(3);
			this.tabRobotsProxies.Size = new System.Drawing.Size(487, 214);
			this.tabRobotsProxies.TabIndex = 2;
			this.tabRobotsProxies.Text = "Robots and proxies";
			this.tabRobotsProxies.UseVisualStyleBackColor = true;
			// 
			// grpRobots
			// 
			this.grpRobots.Controls.Add(this.nudRobotsRevisit);
			this.grpRobots.Controls.Add(this.cmbRobotsFollow);
			this.grpRobots.Controls.Add(this.lblDays1);
			this.grpRobots.Controls.Add(this.lblRobotsRevisit);
			this.grpRobots.Controls.Add(this.lblRobotsFollow);
			this.grpRobots.Controls.Add(this.cmbRobotsIndex);
			this.grpRobots.Controls.Add(this.lblRobotsIndex);
			this.grpRobots.Location = new System.Drawing.Point(9, 6);
			this.grpRobots.Name = "grpRobots";
			this.grpRobots.Size = new System.Drawing.Size(468, 93);
			this.grpRobots.TabIndex = 11;
			this.grpRobots.TabStop = false;
			this.grpRobots.Text = "Robots";
			// 
			// nudRobotsRevisit
			// 
			this.nudRobotsRevisit.Location = new System.Drawing.Point(108, 63);
			this.nudRobotsRevisit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudRobotsRevisit.Name = "nudRobotsRevisit";
			this.nudRobotsRevisit.Size = new System.Drawing.Size(54, 21);
			this.nudRobotsRevisit.TabIndex = 6;
			this.nudRobotsRevisit.ThousandsSeparator = true;
			// 
			// cmbRobotsFollow
			// 
			this.cmbRobotsFollow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRobotsFollow.Location = new System.Drawing.Point(108, 39);
			this.cmbRobotsFollow.MaxDropDownItems = 24;
			this.cmbRobotsFollow.Name = "cmbRobotsFollow";
			this.cmbRobotsFollow.Size = new System.Drawing.Size(252, 21);
			this.cmbRobotsFollow.TabIndex = 5;
			// 
			// lblDays1
			// 
			this.lblDays1.AutoSize = true;
			this.lblDays1.Location = new System.Drawing.Point(168, 66);
			this.lblDays1.Name = "lblDays1";
			this.lblDays1.Size = new System.Drawing.Size(30, 13);
			this.lblDays1.TabIndex = 4;
			this.lblDays1.Text = "days";
			// 
			// lblRobotsRevisit
			// 
			this.lblRobotsRevisit.AutoSize = true;
			this.lblRobotsRevisit.Location = new System.Drawing.Point(9, 66);
			this.lblRobotsRevisit.Name = "lblRobotsRevisit";
			this.lblRobotsRevisit.Size = new System.Drawing.Size(70, 13);
			this.lblRobotsRevisit.TabIndex = 4;
			this.lblRobotsRevisit.Text = "Revisit after:";
			// 
			// lblRobotsFollow
			// 
			this.lblRobotsFollow.AutoSize = true;
			this.lblRobotsFollow.Location = new System.Drawing.Point(9, 42);
			this.lblRobotsFollow.Name = "lblRobotsFollow";
			this.lblRobotsFollow.Size = new System.Drawing.Size(64, 13);
			this.lblRobotsFollow.TabIndex = 4;
			this.lblRobotsFollow.Text = "Follow links:";
			// 
			// cmbRobotsIndex
			// 
			this.cmbRobotsIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRobotsIndex.Location = new System.Drawing.Point(108, 15);
			this.cmbRobotsIndex.MaxDropDownItems = 24;
			this.cmbRobotsIndex.Name = "cmbRobotsIndex";
			this.cmbRobotsIndex.Size = new System.Drawing.Size(252, 21);
			this.cmbRobotsIndex.TabIndex = 5;
			// 
			// lblRobotsIndex
			// 
			this.lblRobotsIndex.AutoSize = true;
			this.lblRobotsIndex.Location = new System.Drawing.Point(9, 18);
			this.lblRobotsIndex.Name = "lblRobotsIndex";
			this.lblRobotsIndex.Size = new System.Drawing.Size(59, 13);
			this.lblRobotsIndex.TabIndex = 4;
			this.lblRobotsIndex.Text = "Index site:";
			// 
			// grpProxy
			// 
			this.grpProxy.Controls.Add(this.chkProxyNoCache);
			this.grpProxy.Controls.Add(this.chkProxyLoadOrig);
			this.grpProxy.Location = new System.Drawing.Point(9, 105);
			this.grpProxy.Name = "grpProxy";
			this.grpProxy.Size = new System.Drawing.Size(468, 60);
			this.grpProxy.TabIndex = 10;
			this.grpProxy.TabStop = false;
			this.grpProxy.Text = "Proxy server";
			// 
			// chkProxyNoCache
			// 
			this.chkProxyNoCache.AutoSize = true;
			this.chkProxyNoCache.Location = new System.Drawing.Point(9, 36);
			this.chkProxyNoCache.Name = "chkProxyNoCache";
			this.chkProxyNoCache.Size = new System.Drawing.Size(137, 17);
			this.chkProxyNoCache.TabIndex = 5;
			this.chkProxyNoCache.Text = "Don\'t cache web pages";
			this.chkProxyNoCache.UseVisualStyleBackColor = true;
			// 
			// chkProxyLoadOrig
			// 
			this.chkProxyLoadOrig.AutoSize = true;
			this.chkProxyLoadOrig.Location = new System.Drawing.Point(9, 18);
			this.chkProxyLoadOrig.Name = "chkProxyLoadOrig";
			this.chkProxyLoadOrig.Size = new System.Drawing.Size(131, 17);
			this.chkProxyLoadOrig.TabIndex = 5;
			this.chkProxyLoadOrig.Text = "Load from original site";
			this.chkProxyLoadOrig.UseVisualStyleBackColor = true;
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(9, 450);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.Size = new System.Drawing.Size(120, 24);
			this.btnGenerate.TabIndex = 3;
			this.btnGenerate.Text = "Preview";
			this.btnGenerate.UseVisualStyleBackColor = true;
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// txtMetaTags
			// 
			this.txtMetaTags.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMetaTags.Location = new System.Drawing.Point(9, 303);
			this.txtMetaTags.Multiline = true;
			this.txtMetaTags.Name = "txtMetaTags";
			this.txtMetaTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMetaTags.Size = new System.Drawing.Size(495, 138);
			this.txtMetaTags.TabIndex = 4;
			// 
			// lblMetaTags
			// 
			this.lblMetaTags.AutoSize = true;
			this.lblMetaTags.Location = new System.Drawing.Point(9, 288);
			this.lblMetaTags.Name = "lblMetaTags";
			this.lblMetaTags.Size = new System.Drawing.Size(116, 13);
			this.lblMetaTags.TabIndex = 5;
			this.lblMetaTags.Text = "Generated Meta-Tags:";
			// 
			// cmbEncoding
			// 
			this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEncoding.Location = new System.Drawing.Point(120, 258);
			this.cmbEncoding.MaxDropDownItems = 24;
			this.cmbEncoding.Name = "cmbEncoding";
			this.cmbEncoding.Size = new System.Drawing.Size(384, 21);
			this.cmbEncoding.TabIndex = 9;
			// 
			// lblEncoding
			// 
			this.lblEncoding.AutoSize = true;
			this.lblEncoding.Location = new System.Drawing.Point(9, 261);
			this.lblEncoding.Name = "lblEncoding";
			this.lblEncoding.Size = new System.Drawing.Size(79, 13);
			this.lblEncoding.TabIndex = 1;
			this.lblEncoding.Text = "Text encoding:";
			// 
			// btnCopyAndClose
			// 
			this.btnCopyAndClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCopyAndClose.Location = new System.Drawing.Point(132, 450);
			this.btnCopyAndClose.Name = "btnCopyAndClose";
			this.btnCopyAndClose.Size = new System.Drawing.Size(156, 24);
			this.btnCopyAndClose.TabIndex = 1;
			this.btnCopyAndClose.Text = "Copy && close";
			this.btnCopyAndClose.UseVisualStyleBackColor = true;
			this.btnCopyAndClose.Click += new System.EventHandler(this.btnCopyAndClose_Click);
			// 
			// formMetaTagGen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(514, 484);
			this.Controls.Add(this.cmbEncoding);
			this.Controls.Add(this.lblMetaTags);
			this.Controls.Add(this.txtMetaTags);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.tcMain);
			this.Controls.Add(this.btnCopyAndClose);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblEncoding);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "formMetaTagGen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Meta-Tag Generator";
			this.Load += new System.EventHandler(this.formMetaTagGen_Load);
			this.tcMain.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabGeneral.PerformLayout();
			this.tabKeywords.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpKeywords1.ResumeLayout(false);
			this.grpKeywords1.PerformLayout();
			this.tabAdditional.ResumeLayout(false);
			this.tabAdditional.PerformLayout();
			this.grpDates.ResumeLayout(false);
			this.grpDates.PerformLayout();
			this.tabRobotsProxies.ResumeLayout(false);
			this.grpRobots.ResumeLayout(false);
			this.grpRobots.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRobotsRevisit)).EndInit();
			this.grpProxy.ResumeLayout(false);
			this.grpProxy.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tcMain;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.TabPage tabAdditional;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.TextBox txtMetaTags;
		private System.Windows.Forms.Label lblMetaTags;
		private System.Windows.Forms.CheckBox chkGenerator;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblGenerator;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblPublisher;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtCopyright;
		private System.Windows.Forms.TextBox txtPublisher;
		private System.Windows.Forms.TextBox txtAuthor;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.TabPage tabRobotsProxies;
		private System.Windows.Forms.GroupBox grpRobots;
		private System.Windows.Forms.NumericUpDown nudRobotsRevisit;
		private System.Windows.Forms.ComboBox cmbRobotsFollow;
		private System.Windows.Forms.Label lblDays1;
		private System.Windows.Forms.Label lblRobotsRevisit;
		private System.Windows.Forms.Label lblRobotsFollow;
		private System.Windows.Forms.ComboBox cmbRobotsIndex;
		private System.Windows.Forms.Label lblRobotsIndex;
		private System.Windows.Forms.GroupBox grpProxy;
		private System.Windows.Forms.CheckBox chkProxyNoCache;
		private System.Windows.Forms.CheckBox chkProxyLoadOrig;
		private System.Windows.Forms.TextBox txtLang;
		private System.Windows.Forms.Label lblLang;
		private System.Windows.Forms.Button btnLangAdd;
		private System.Windows.Forms.ComboBox cmbLang;
		private System.Windows.Forms.CheckBox chkCharsetLowerCase;
		private System.Windows.Forms.ComboBox cmbCharset;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpDates;
		private System.Windows.Forms.CheckBox chkExpires;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.DateTimePicker dtpExpires;
		private System.Windows.Forms.CheckBox chkDate;
		private System.Windows.Forms.TabPage tabKeywords;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtKeywords2;
		private System.Windows.Forms.Button btnKeywords2LangAdd;
		private System.Windows.Forms.Label lblKeywords2;
		private System.Windows.Forms.ComboBox cmbKeywords2Lang;
		private System.Windows.Forms.TextBox txtKeywords2Lang;
		private System.Windows.Forms.Label lblKeywords2Lang;
		private System.Windows.Forms.GroupBox grpKeywords1;
		private System.Windows.Forms.TextBox txtKeywords1;
		private System.Windows.Forms.Button btnKeywords1LangAdd;
		private System.Windows.Forms.Label lblKeywords1;
		private System.Windows.Forms.ComboBox cmbKeywords1Lang;
		private System.Windows.Forms.TextBox txtKeywords1Lang;
		private System.Windows.Forms.Label lblKeywords1Lang;
		private System.Windows.Forms.ComboBox cmbEncoding;
		private System.Windows.Forms.Label lblEncoding;
		private Button btnCopyAndClose;
	}
}
