/*
 * Fills a read-only properties dialog for the file whose path the caller puts into the public
 * txtFileName box before showing it. On Load, the captions are first relabelled through Lng.Str. A
 * FileInfo for that path then supplies the size, the local and UTC times and the attribute flags;
 * the file's text is read once for the three hash boxes; and the owner comes from the file's
 * access control list. The values for each text template go in as one string with '\0' between
 * them, in placeholder order: a 1536-byte file gives "1,536", "1.50" and "0.00" under an English
 * culture. Escape or the close button dismisses the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class formFileProp : Form
    {
        public formFileProp()
        {
            // Builds every control with its designer texts; txtFileName is still empty after this
            // and has to be filled by the caller before Load, which takes the path from it.
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        private void UpdateLanguage()
        {
            // Sprachunterstützung
            int iSize;
            // Convert.ToInt32 only accepts whole numbers, so a size like "8.25" lands in the catch
            // and becomes 8; the default "8" also replaces the designer's 8.25 point font with 8
            // point.
            try { iSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); }
            catch { iSize = 8; }
            // Setting the form's Font carries over to every child control that has not set a font
            // of its own.
            this.Font = new System.Drawing.Font(Lng.Str("General.Font.Name", "Tahoma"),
                                                (float)iSize);
            //
            this.Text = Lng.Str("FileProp.Form.Title", "Dateieigenschaften");
            // Each key has the designer's German text as its fallback, so the form reads the same
            // when a key is missing.
            lblFileName.Text = Lng.Str("FileProp.lblFileName", "Dateiname:");
            lblFileSize.Text = Lng.Str("FileProp.lblFileSize", "Dateigröße:");
            lblFileOwner.Text = Lng.Str("FileProp.lblFileOwner", "Besitzer:");
            //
            grpTimes.Text = Lng.Str("FileProp.grpTimes", "Dateizeiten"); 
            lblTimeCreated.Text = Lng.Str("FileProp.lblTimeCreated", "Erstellt:");
            lblTimeModified.Text = Lng.Str("FileProp.lblTimeModified", "Geändert:");
            lblTimeAccessed.Text = Lng.Str("FileProp.lblTimeAccessed", "L. Zugriff:");
            //
            grpAttributes.Text = Lng.Str("FileProp.grpAttributes", "Dateiattribute");
            chkAttrArchiv.Text = Lng.Str("FileProp.chkAttrArchiv", "Archiv");
            chkAttrTemp.Text = Lng.Str("FileProp.chkAttrTemp", "Temporär");
            chkAttrOffline.Text = Lng.Str("FileProp.chkAttrOffline", "Offline");
            chkAttrSystem.Text = Lng.Str("FileProp.chkAttrSystem", "System");
            chkAttrHidden.Text = Lng.Str("FileProp.chkAttrHidden", "Versteckt");
            chkAttrReadOnly.Text = Lng.Str("FileProp.chkAttrReadOnly", "Schreibgeschützt");
            chkAttrIndexed.Text = Lng.Str("FileProp.chkAttrIndexed", "Indiziert");
            chkAttrCompressed.Text = Lng.Str("FileProp.chkAttrCompressed", "Komprimiert");
            chkAttrEncrypted.Text = Lng.Str("FileProp.chkAttrEncrypted", "Verschlüsselt");
            //
            grpHashFile.Text = Lng.Str("FileProp.grpHashFile", "Hashwerte der Datei");
            lblCRC32File.Text = Lng.Str("FileProp.lblCRC32File", "CRC-32:");
            lblMD5File.Text = Lng.Str("FileProp.lblMD5File", "MD5:");
            lblSHA1File.Text = Lng.Str("FileProp.lblSHA1File", "SHA-1:");
            //
            btnClose.Text = Lng.Str("General.Button.Close", "Schließen");
        }

        //---------------------------------------------------------------------
        private void formFileProp_Load(object sender, EventArgs e)
        {
            // Sprache setzen
            UpdateLanguage();

            // Update der Datenfelder
            //
            FileInfo fileInfo = new FileInfo(this.txtFileName.Text);

            // Dateigröße in Byte, KB und MB
            this.txtFileSize.Text = Lng.Str("FileProp.txtFileSize", 
                                            "{0} Byte / {1} KB / {2} MB",
                                             fileInfo.Length.ToString("#,##0") + '\0' +
                                            (fileInfo.Length/1024.0).ToString("#,##0.00") + '\0' +
                                            (fileInfo.Length/1024.0/1024.0).ToString("#,##0.00"));

            // Erstellt
            this.txtTimeCreated.Text = Lng.Str("FileProp.txtTimeMAC",
                                               "{0} {1} ({2} {3} UTC)",
                                                fileInfo.CreationTime.ToShortDateString() + '\0' +
                                                fileInfo.CreationTime.ToLongTimeString() + '\0' +
                                                fileInfo.CreationTimeUtc.ToShortDateString() + '\0' +
                                                fileInfo.CreationTimeUtc.ToLongTimeString());
            // Geändert
            this.txtTimeModified.Text = Lng.Str("FileProp.txtTimeMAC",
                                                "{0} {1} ({2} {3} UTC)",
                                                 fileInfo.LastWriteTime.ToShortDateString() + '\0' +
                                                 fileInfo.LastWriteTime.ToLongTimeString() + '\0' +
                                                 fileInfo.LastWriteTimeUtc.ToShortDateString() + '\0' +
                                                 fileInfo.LastWriteTimeUtc.ToLongTimeString());
            // Letzter Zugriff
            this.txtTimeAccessed.Text = Lng.Str("FileProp.txtTimeMAC",
                                                "{0} {1} ({2} {3} UTC)",
                                                 fileInfo.LastAccessTime.ToShortDateString() + '\0' +
                                                 fileInfo.LastAccessTime.ToLongTimeString() + '\0' +
                                                 fileInfo.LastAccessTimeUtc.ToShortDateString() + '\0' +
                                                 fileInfo.LastAccessTimeUtc.ToLongTimeString());

            // Dateiinhalt von CRC32, MD5 und SHA1 holen
            string textFile = "";
            // The hash input is the whole file decoded with the system default code page and no
            // byte-order-mark detection; if opening or reading fails, textFile stays empty and all
            // three boxes show the hashes of an empty string.
            StreamReader srFile = null;
            try { srFile = new StreamReader(this.txtFileName.Text,
                                            System.Text.Encoding.Default,false);
                  textFile = srFile.ReadToEnd(); }
            catch {}
            // Close runs outside the reading try block, so the stream is released even when
            // ReadToEnd threw after the file was opened.
            if (srFile != null) try { srFile.Close();} catch {}

            // Each Fnc helper receives the decoded text, not the file's bytes.
            this.txtCRC32File.Text = Fnc.CRC32String(textFile);
            this.txtMD5File.Text = Fnc.MD5String(textFile);
            this.txtSHA1File.Text = Fnc.SHA1String(textFile);

            // Dateiattribute
            chkAttrArchiv.Checked =     ((fileInfo.Attributes & FileAttributes.Archive)
                                                              == FileAttributes.Archive);
            // Each box masks out one flag and compares it with that flag. AutoCheck is off in the
            // designer, so clicks cannot toggle the boxes and they only mirror the attributes.
            chkAttrCompressed.Checked = ((fileInfo.Attributes & FileAttributes.Compressed)
                                                              == FileAttributes.Compressed);
            chkAttrEncrypted.Checked = ((fileInfo.Attributes & FileAttributes.Encrypted)
                                                              == FileAttributes.Encrypted);
            chkAttrHidden.Checked = ((fileInfo.Attributes & FileAttributes.Hidden)
                                                              == FileAttributes.Hidden);
            chkAttrOffline.Checked = ((fileInfo.Attributes & FileAttributes.Offline)
                                                              == FileAttributes.Offline);
            chkAttrSystem.Checked = ((fileInfo.Attributes & FileAttributes.System)
                                                             == FileAttributes.System);
            chkAttrReadOnly.Checked = ((fileInfo.Attributes & FileAttributes.ReadOnly)
                                                             == FileAttributes.ReadOnly);
            chkAttrTemp.Checked = ((fileInfo.Attributes & FileAttributes.Temporary)
                                                             == FileAttributes.Temporary);
            // Windows records the opposite flag, NotContentIndexed, so the test is negated: a file
            // without that flag shows as indexed.
            chkAttrIndexed.Checked = !((fileInfo.Attributes & FileAttributes.NotContentIndexed)
                                                              == FileAttributes.NotContentIndexed);

            // Dateibesitzer
            try
            {
                // Reading the security descriptor or translating the owner SID into an account
                // name can throw, for example for an account that no longer resolves; the empty
                // catch below then leaves the owner box blank instead of aborting Load.
                System.Security.AccessControl.FileSecurity fileSecurity 
                                        = System.IO.File.GetAccessControl(this.txtFileName.Text);
                System.Security.Principal.NTAccount fileOwner 
                                        = (System.Security.Principal.NTAccount)(fileSecurity.GetOwner(
                                                typeof(System.Security.Principal.NTAccount)));

                // An NTAccount value has the form domain or machine name, backslash, user name.
                this.txtFileOwner.Text = fileOwner.Value;
            }
            catch { }
        }

        //---------------------------------------------------------------------
        private void formFileProp_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load because a control must be visible to take it.
            // With the button focused, Enter presses it, and its DialogResult of OK closes the
            // dialog when it is shown modally.
            btnClose.Focus();
        }

        //---------------------------------------------------------------------
        private void formFileProp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on in the designer, so the form gets Escape before the focused control
            // does, whichever control that is.
            if (e.KeyChar == (char)Keys.Escape) Close();
        }

    }
}
