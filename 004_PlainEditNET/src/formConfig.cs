/*
 * Lets the user choose the interface language and the folder for user data, then saves both. On
 * load, the form switches to English, fills the language list, sets its captions and selects the
 * radio button that matches the current UserDataPath. Picking a language reloads Lng and sets the
 * captions again at once. OK turns the chosen option into a path, creates that folder, saves the
 * config, writes a plugin list into it as Plugins.dat and then calls Settings.Initialize.
 */
using System;
using System.Windows.Forms;

namespace PlainEditNET {
public class formConfig : System.Windows.Forms.Form {
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button btnHelp;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.GroupBox grpUserData;
	private System.Windows.Forms.Button btnUserDataUserDef;
	private System.Windows.Forms.TextBox txtUserDataUserDef;
	private System.Windows.Forms.RadioButton rbUserDataUserDef;
	private System.Windows.Forms.RadioButton rbUserDataAppData;
	private System.Windows.Forms.RadioButton rbUserDataProgram;
	private System.Windows.Forms.Label lblUserDataDesc;
	private System.Windows.Forms.FolderBrowserDialog dlgFolder;
	private System.Windows.Forms.ComboBox cmbLanguage;
	private System.Windows.Forms.Label lblLanguage;

	/// <summary>
	/// Reads every caption from Lng, with German fallbacks, so it must run after Lng.LoadLanguage
	/// to show the new language. The font size falls back to 8 when the size string is not an
	/// integer, such as "8.25".
	/// </summary>
	private void UpdateLanguage() {
		int nFontSize;
		try {
			nFontSize = System.Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
		} catch {
			nFontSize = 8;
		}
		Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"), nFontSize);
		Text = Lng.Str("Config.Form.Title", "{0} einrichten", "PlainEdit.NET");
		string sLanguage = Lng.Str("Main.mnuLanguage", "Sprache");
		// Any language other than English shows both words; for example "Sprache" becomes "Sprache
		// / Language:", while English shows only "Language:".
		if (sLanguage != "Language") {
			sLanguage += " / Language";
		}
		lblLanguage.Text = sLanguage + ":";

		grpUserData.Text = Lng.Str("Config.grpUserData", "Benutzerdaten");
		lblUserDataDesc.Text = Lng.Str("Config.lblUserDataDesc",
		"Die Benutzerdaten umfassen die Programmeinstellungen und die Einstellungen für die Syntaxhervorhebungen.");
		rbUserDataAppData.Text = Lng.Str("Config.rbUserDataAppData",
		                          "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)");
		rbUserDataProgram.Text = Lng.Str("Config.rbUserDataProgram",
		                          "Programmordner von PlainEdit.NET (für externe Datenträger wie z.B. USB-Sticks)");
		rbUserDataUserDef.Text = Lng.Str("Config.rbUserDataUserDef",
		                          "Benutzerdefiniertes Verzeichnis:");
		btnHelp.Text = Lng.Str("Config.btnHelp", "Hilfe");
		btnOk.Text = Lng.Str("General.Button.Ok", "Ok");
		btnCancel.Text = Lng.Str("General.Button.Cancel", "Abbrechen");
	}

	public formConfig() {
		InitializeComponent();
	}

	private void formConfig_Load(object sender, System.EventArgs e) {
		Lng.LoadLanguage("English");
		Lng.UpdateLanguageListComboBox(cmbLanguage);
		UpdateLanguage();
		// The match is an exact string comparison. Any other value, including one with different
		// case or no trailing backslash, counts as custom and is copied into the text box.
		if (Settings.Config.UserDataPath == Settings.Config.AppPath) {
			rbUserDataProgram.Checked = true;
		} else if (Settings.Config.UserDataPath ==
		           System.Environment.ExpandEnvironmentVariables("%APPDATA%\\PlainEditNET\\")) {
			rbUserDataAppData.Checked = true;
		} else {
			rbUserDataUserDef.Checked = true;
			txtUserDataUserDef.Text = Settings.Config.UserDataPath;
		}
		// Called directly because setting Checked on the other two buttons does not fire this
		// handler, so the text box and browse button would otherwise stay enabled.
		rbUserDataUserDef_CheckedChanged(sender, e);
		// Stretches the label to the group box's inner width, leaving the same margin on the right
		// as on the left.
		lblUserDataDesc.Width = grpUserData.ClientSize.Width - lblUserDataDesc.Left * 2;
	}

	private void formConfig_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
		if (e.KeyCode == System.Windows.Forms.Keys.Escape) {
			Close();
		}
	}

	private void rbUserDataUserDef_CheckedChanged(object sender, System.EventArgs e) {
		txtUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
		btnUserDataUserDef.Enabled = rbUserDataUserDef.Checked;
	}

	private void btnOk_Click(object sender, System.EventArgs e) {
		// An empty custom entry falls back to the per-user %APPDATA% folder, and any entry gets a
		// trailing backslash.
		if (rbUserDataUserDef.Checked == true) {
			Settings.Config.UserDataPath = txtUserDataUserDef.Text.Trim();
			if (Settings.Config.UserDataPath == "") {
				Settings.Config.UserDataPath = "%APPDATA%\\PlainEditNET\\";
			}
			Settings.Config.UserDataPath = Fnc.AddPathSlash(Settings.Config.UserDataPath);
		} else if (rbUserDataProgram.Checked == true) {
			Settings.Config.UserDataPath = Settings.Config.AppPath;
		} else {
			Settings.Config.UserDataPath = "%APPDATA%\\PlainEditNET\\";
		}
		Settings.Config.UserDataPath = Fnc.UsePENetEnvVars(Settings.Config.UserDataPath, false);
		// A failure to create the folder is ignored; the config and plugin list are still written.
		try {
			System.IO.Directory.CreateDirectory(Fnc.ExpandEnvVars(Settings.Config.UserDataPath));
		} catch {
		}
		// Stores the language last loaded into Lng, which is the one picked in the combo box.
		Settings.Config.Language = Lng.CurrentLanguage;
		Settings.SaveConfig();
		
		// Update configured plugin list
		System.Text.StringBuilder pluginFile = new System.Text.StringBuilder();
		// A fixed list of five plugin paths under %PENET_APPDIR%, one per line.
		pluginFile.AppendLine("%PENET_APPDIR%\\Plugins\\ColorSidebar\\ColorSidebar.dll");
		pluginFile.AppendLine("%PENET_APPDIR%\\Plugins\\Export\\Export.dll");
		pluginFile.AppendLine("%PENET_APPDIR%\\Plugins\\HexDump\\HexDump.dll");
		pluginFile.AppendLine("%PENET_APPDIR%\\Plugins\\WebTools\\WebTools.dll");
		pluginFile.AppendLine("%PENET_APPDIR%\\Plugins\\TextConverter\\TextConverter.dll");
		// The path is appended without a separator, so UserDataPath must end with a backslash; the
		// fixed choices and AddPathSlash provide one.
		Fnc.SaveTextFile(Fnc.ExpandEnvVars(Settings.Config.UserDataPath) + "Plugins.dat", pluginFile.ToString());
		
		// Runs only after the config and Plugins.dat have been written.
		Settings.Initialize();
	}

	private void btnUserDataUserDef_Click(object sender, System.EventArgs e) {
		dlgFolder.Description = Lng.Str("Config.DlgFolderUserDefText",
		                        "Bitte wählen Sie den Ordner aus, in dem die Benutzerdaten gespeichert werden sollen.");
		// On Cancel the text box is left as it was; a chosen folder gets the trailing backslash
		// that btnOk_Click relies on.
		if (dlgFolder.ShowDialog(this) == System.Windows.Forms.DialogResult.Cancel) {
			return;
		}
		txtUserDataUserDef.Text = Fnc.AddPathSlash(dlgFolder.SelectedPath);
	}

	private void btnHelp_Click(object sender, EventArgs e) {
		try {
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.FileName = "hh.exe";
			// The whole argument is quoted so that an AppPath containing spaces stays one
			// argument; AppPath must end with a separator because the file name is appended
			// directly.
			p.StartInfo.Arguments = "\"" + Settings.Config.AppPath + "PlainEditNET.chm::/install.html#config\"";
			p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
			p.StartInfo.UseShellExecute = true;
			p.Start();
		} catch {
			MessageBox.Show(Lng.Str("General.MsgNoHelpText", "Die Hilfedatei \"{0}\" konnte nicht geöffnet werden.", "PlainEditNET.chm"),
			Lng.Str("General.MsgNoHelpTitle", "Hilfe"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// The new language is applied to this form at once and stored in Settings.General.Language,
	/// before OK is pressed.
	/// </summary>
	private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e) {
		Lng.LoadLanguage(cmbLanguage.Text);
		Settings.General.Language = Lng.CurrentLanguage;
		UpdateLanguage();
	}

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose (disposing);
	}
	
	/// <summary>
	/// Sets the designer defaults: German captions, which UpdateLanguage replaces, and the AppData
	/// option checked. btnOk and btnCancel carry DialogResult values, so a modal showing closes
	/// with OK after btnOk_Click runs, or closes with Cancel without saving.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlainEditNET.formConfig));
		this.btnHelp = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.grpUserData = new System.Windows.Forms.GroupBox();
		this.lblUserDataDesc = new System.Windows.Forms.Label();
		this.btnUserDataUserDef = new System.Windows.Forms.Button();
		this.txtUserDataUserDef = new System.Windows.Forms.TextBox();
		this.rbUserDataUserDef = new System.Windows.Forms.RadioButton();
		this.rbUserDataAppData = new System.Windows.Forms.RadioButton();
		this.rbUserDataProgram = new System.Windows.Forms.RadioButton();
		this.dlgFolder = new System.Windows.Forms.FolderBrowserDialog();
		this.cmbLanguage = new System.Windows.Forms.ComboBox();
		this.lblLanguage = new System.Windows.Forms.Label();
		this.grpUserData.SuspendLayout();
		this.SuspendLayout();
		//
		//btnHelp
		//
		this.btnHelp.Location = new System.Drawing.Point(9, 204);
		this.btnHelp.Name = "btnHelp";
		this.btnHelp.Size = new System.Drawing.Size(108, 24);
		this.btnHelp.TabIndex = 7;
		this.btnHelp.Text = "Hilfe";
		this.btnHelp.UseVisualStyleBackColor = true;
		this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
		//
		//btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(432, 204);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(108, 24);
		this.btnCancel.TabIndex = 6;
		this.btnCancel.Text = "Abbrechen";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		//btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(321, 204);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(108, 24);
		this.btnOk.TabIndex = 5;
		this.btnOk.Text = "Ok";
		this.btnOk.UseVisualStyleBackColor = true;
		this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
		//
		//grpUserData
		//
		this.grpUserData.Controls.Add(this.lblUserDataDesc);
		this.grpUserData.Controls.Add(this.btnUserDataUserDef);
		this.grpUserData.Controls.Add(this.txtUserDataUserDef);
		this.grpUserData.Controls.Add(this.rbUserDataUserDef);
		this.grpUserData.Controls.Add(this.rbUserDataAppData);
		this.grpUserData.Controls.Add(this.rbUserDataProgram);
		this.grpUserData.Location = new System.Drawing.Point(9, 39);
		this.grpUserData.Name = "grpUserData";
		this.grpUserData.Size = new System.Drawing.Size(531, 150);
		this.grpUserData.TabIndex = 24;
		this.grpUserData.TabStop = false;
		this.grpUserData.Text = "Benutzerdaten";
		//
		//lblUserDataDesc
		//
		this.lblUserDataDesc.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
		this.lblUserDataDesc.Location = new System.Drawing.Point(9, 18);
		this.lblUserDataDesc.Name = "lblUserDataDesc";
		this.lblUserDataDesc.Size = new System.Drawing.Size(510, 30);
		this.lblUserDataDesc.TabIndex = 33;
		this.lblUserDataDesc.Text = "Die Benutzerdaten umfassen die Programmeinstellungen und die Einstellungen für die Syntaxhervorhebungen.";
		//
		//btnUserDataUserDef
		//
		this.btnUserDataUserDef.Image = global::PlainEditNET.Properties.Resources.FolderSel;
		this.btnUserDataUserDef.Location = new System.Drawing.Point(495, 116);
		this.btnUserDataUserDef.Name = "btnUserDataUserDef";
		this.btnUserDataUserDef.Size = new System.Drawing.Size(27, 23);
		this.btnUserDataUserDef.TabIndex = 4;
		this.btnUserDataUserDef.UseVisualStyleBackColor = true;
		this.btnUserDataUserDef.Click += new System.EventHandler(this.btnUserDataUserDef_Click);
		//
		//txtUserDataUserDef
		//
		this.txtUserDataUserDef.Location = new System.Drawing.Point(27, 117);
		this.txtUserDataUserDef.Name = "txtUserDataUserDef";
		this.txtUserDataUserDef.Size = new System.Drawing.Size(468, 21);
		this.txtUserDataUserDef.TabIndex = 3;
		//
		//rbUserDataUserDef
		//
		this.rbUserDataUserDef.AutoSize = true;
		this.rbUserDataUserDef.Location = new System.Drawing.Point(9, 99);
		this.rbUserDataUserDef.Name = "rbUserDataUserDef";
		this.rbUserDataUserDef.Size = new System.Drawing.Size(179, 17);
		this.rbUserDataUserDef.TabIndex = 2;
		this.rbUserDataUserDef.Text = "Benutzerdefiniertes Verzeichnis:";
		this.rbUserDataUserDef.UseVisualStyleBackColor = true;
		this.rbUserDataUserDef.CheckedChanged += new System.EventHandler(this.rbUserDataUserDef_CheckedChanged);
		//
		//rbUserDataAppData
		//
		this.rbUserDataAppData.AutoSize = true;
		this.rbUserDataAppData.Checked = true;
		this.rbUserDataAppData.Location = new System.Drawing.Point(9, 57);
		this.rbUserDataAppData.Name = "rbUserDataAppData";
		this.rbUserDataAppData.Size = new System.Drawing.Size(347, 17);
		this.rbUserDataAppData.TabIndex = 0;
		this.rbUserDataAppData.TabStop = true;
		this.rbUserDataAppData.Text = "Ordner für Anwendungsdaten des aktuellen Benutzers (empfohlen)";
		this.rbUserDataAppData.UseVisualStyleBackColor = true;
		//
		//rbUserDataProgram
		//
		this.rbUserDataProgram.AutoSize = true;
		this.rbUserDataProgram.Location = new System.Drawing.Point(9, 78);
		this.rbUserDataProgram.Name = "rbUserDataProgram";
		this.rbUserDataProgram.Size = new System.Drawing.Size(414, 17);
		this.rbUserDataProgram.TabIndex = 1;
		this.rbUserDataProgram.Text = "Programmordner von PlainEdit.NET (für externe Datenträger wie z.B. USB-Sticks)";
		this.rbUserDataProgram.UseVisualStyleBackColor = true;
		//
		//cmbLanguage
		//
		this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbLanguage.FormattingEnabled = true;
		this.cmbLanguage.Location = new System.Drawing.Point(168, 9);
		this.cmbLanguage.Name = "cmbLanguage";
		this.cmbLanguage.Size = new System.Drawing.Size(234, 21);
		this.cmbLanguage.TabIndex = 25;
		this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
		//
		//lblLanguage
		//
		this.lblLanguage.AutoSize = true;
		this.lblLanguage.Location = new System.Drawing.Point(9, 12);
		this.lblLanguage.Name = "lblLanguage";
		this.lblLanguage.Size = new System.Drawing.Size(107, 13);
		this.lblLanguage.TabIndex = 26;
		this.lblLanguage.Text = "Sprache / Language:";
		//
		//formConfig
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(550, 238);
		this.Controls.Add(this.lblLanguage);
		this.Controls.Add(this.cmbLanguage);
		this.Controls.Add(this.grpUserData);
		this.Controls.Add(this.btnHelp);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "formConfig";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "PlainEdit.NET einrichten";
		this.Load += new System.EventHandler(this.formConfig_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.formConfig_KeyDown);
		this.grpUserData.ResumeLayout(false);
		this.grpUserData.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
