/*
 * Handles the main window's File, Edit and Search menu commands for the active editor tab, as one
 * part of the formMain class. Many handlers first ask HlpMain.GetActiveSciEdit for the current
 * editor and return when there is none. DropDownOpening handlers refresh check marks, icons and
 * enabled states just before a menu shows, and click handlers then act on the editor or its
 * DocInfo. Encoding and line-ending commands all go through ChangeFileEncoding and
 * ChangeLineEnding, which compare the request with the DocInfo save value. Session files are a
 * fixed header line followed by CRLF-separated entries that HlpMain produces and consumes. The
 * nine-slot privMemoryBank array is shared between the copy-to-slot and paste-from-slot menus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;

namespace PlainEditNET
{
	public partial class formMain
	{
		#region Datei
		// Datei / Format Menü auffrischen
		private void mnuFileFormat_DropDownOpening(object sender, EventArgs e)
		{
			// Runs before the Format submenu opens; with no active editor the items keep whatever
			// state they last had.
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			// All four marks are cleared first so that only the entry matching FileEncodingSave
			// ends up checked; an encoding value outside the four cases below leaves none checked.
			mnuFileFormatDefault.Checked = false;
			mnuFileFormatUtf8.Checked = false;
			mnuFileFormatUnicodeLE.Checked = false;
			mnuFileFormatUnicodeBE.Checked = false;
			switch (seEdit.DocInfo.FileEncodingSave)
			{
				case SciEdit.FileEncoding.Default:
					mnuFileFormatDefault.Checked = true;
					break;
				case SciEdit.FileEncoding.UTF8:
					mnuFileFormatUtf8.Checked = true;
					break;
				case SciEdit.FileEncoding.UnicodeLE:
					mnuFileFormatUnicodeLE.Checked = true;
					break;
				case SciEdit.FileEncoding.UnicodeBE:
					mnuFileFormatUnicodeBE.Checked = true;
					break;
			}
			// The Original entry gets no check mark but borrows the icon of the entry matching the
			// encoding the file was loaded with, e.g. a file read as UTF8 makes Original show the
			// UTF-8 item's image.
			switch (seEdit.DocInfo.FileEncodingOrig)
			{
				case SciEdit.FileEncoding.Default:
					mnuFileFormatOriginal.Image = mnuFileFormatDefault.Image;
					break;
				case SciEdit.FileEncoding.UTF8:
					mnuFileFormatOriginal.Image = mnuFileFormatUtf8.Image;
					break;
				case SciEdit.FileEncoding.UnicodeLE:
					mnuFileFormatOriginal.Image = mnuFileFormatUnicodeLE.Image;
					break;
				case SciEdit.FileEncoding.UnicodeBE:
					mnuFileFormatOriginal.Image = mnuFileFormatUnicodeBE.Image;
					break;
			}
		}

		/// <summary>
		/// Switches the encoding the document will be saved with; Original and the four Format
		/// click handlers all funnel into it. Picking the encoding already in FileEncodingSave
		/// returns before anything is touched, so the document is not marked changed.
		/// </summary>
		private void ChangeFileEncoding(SciEdit seEdit, SciEdit.FileEncoding feNewEncoding)
		{
			if (seEdit.DocInfo.FileEncodingSave == feNewEncoding) return;
			
			seEdit.DocInfo.FileEncodingSave = feNewEncoding;
			// Marked as changed here since only the save format differs and no text edit takes
			// place.
			seEdit.DocInfo.IsChanged = true;
			this.Cursor = Cursors.WaitCursor;
			
			// Default is the only encoding that puts the editor in single-byte mode; UTF8,
			// UnicodeLE and UnicodeBE all use the UTF-8 code page inside the editor, so e.g.
			// switching from UnicodeLE to UnicodeBE leaves the code page as it was.
			if (feNewEncoding == SciEdit.FileEncoding.Default)
				seEdit.CodePage = SciEdit.SciCodePage.SingleByte;
			else
				seEdit.CodePage = SciEdit.SciCodePage.UTF8;
			
			UpdateFileEncodingIcon();
			SciEdit_ChangedEvent(seEdit);	// Titel anpassen
			this.Refresh();
			this.Cursor = Cursors.Default;
		}
		
		// Datei / Format / Original
		private void mnuFileFormatOriginal_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			// Restores the encoding recorded when the file was opened; if that is already the save
			// encoding, ChangeFileEncoding does nothing.
			ChangeFileEncoding(seEdit, seEdit.DocInfo.FileEncodingOrig);
		}
		
		// Datei / Format / ANSI
		private void mnuFileFormatDefault_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeFileEncoding(seEdit, SciEdit.FileEncoding.Default);
		}
		
		// Datei / Format / UTF-8
		private void mnuFileFormatUtf8_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeFileEncoding(seEdit, SciEdit.FileEncoding.UTF8);
		}
		
		// Datei / Format / Unicode LE
		private void mnuFileFormatUnicodeLE_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeFileEncoding(seEdit, SciEdit.FileEncoding.UnicodeLE);
		}
		
		// Datei / Format / Unicode BE
		private void mnuFileFormatUnicodeBE_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeFileEncoding(seEdit, SciEdit.FileEncoding.UnicodeBE);
		}
		
		// Datei / Zeilenenden / auffrischen
		private void mnuFileLineEnding_DropDownOpening(object sender, EventArgs e)
		{
			// Same pattern as the Format submenu: clear all three marks, check the one matching
			// LineEndingSave, and give Original the icon of LineEndingOrig.
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			mnuFileLineEndingWin.Checked = false;
			mnuFileLineEndingUnix.Checked = false;
			mnuFileLineEndingMac.Checked = false;
			switch (seEdit.DocInfo.LineEndingSave)
			{
				case SciEdit.SciLineEnding.Windows:
					mnuFileLineEndingWin.Checked = true;
					break;
				case SciEdit.SciLineEnding.Unix:
					mnuFileLineEndingUnix.Checked = true;
					break;
				case SciEdit.SciLineEnding.MacIntosh:
					mnuFileLineEndingMac.Checked = true;
					break;
			}
			switch (seEdit.DocInfo.LineEndingOrig)
			{
				case SciEdit.SciLineEnding.Windows:
					mnuFileLineEndingOrig.Image = mnuFileLineEndingWin.Image;
					break;
				case SciEdit.SciLineEnding.Unix:
					mnuFileLineEndingOrig.Image = mnuFileLineEndingUnix.Image;
					break;
				case SciEdit.SciLineEnding.MacIntosh:
					mnuFileLineEndingOrig.Image = mnuFileLineEndingMac.Image;
					break;
			}
		}
		
		/// <summary>
		/// Keeps three things in step: the line ending used on save, the editor's EOL mode, and the
		/// line breaks already in the text, which are converted. A request equal to the current
		/// LineEndingSave returns early and leaves the text untouched.
		/// </summary>
		private void ChangeLineEnding(SciEdit seEdit, SciEdit.SciLineEnding leNewEnding)
		{
			if (seEdit.DocInfo.LineEndingSave == leNewEnding) return;
			
			this.Cursor = Cursors.WaitCursor;
			seEdit.DocInfo.LineEndingSave = leNewEnding;
			// EOLMode is set before ConvertEOLs reads it back as its argument, so the conversion
			// target is the new ending.
			seEdit.EOLMode = leNewEnding;
			seEdit.ConvertEOLs(seEdit.EOLMode);
			
			UpdateLineEndingIcon();
			this.Refresh();
			this.Cursor = Cursors.Default;
		}
		
		// Datei / Zeilenenden / Original
		private void mnuFileLineEndingOrig_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeLineEnding(seEdit, seEdit.DocInfo.LineEndingOrig);
		}
		
		// Datei / Zeilenenden / Windows
		private void mnuFileLineEndingWin_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeLineEnding(seEdit, SciEdit.SciLineEnding.Windows);
		}
		
		// Datei / Zeilenenden / Unix
		private void mnuFileLineEndingUnix_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeLineEnding(seEdit, SciEdit.SciLineEnding.Unix);
		}
		
		// Datei / Zeilenenden / Mac
		private void mnuFileLineEndingMac_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			
			ChangeLineEnding(seEdit, SciEdit.SciLineEnding.MacIntosh);
		}

		// Datei / Dokument schließen
		private void mnuFileClose_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			// The three close commands differ only in the code passed to HlpMain.CloseDoc; all
			// three then call SetEditorFocus and repaint the form.
			HlpMain.CloseDoc(-1);
			HlpMain.SetEditorFocus();
			this.Refresh();
			this.Cursor = Cursors.Default;			
		}
		
		// Datei / Alle Dokumente schließen
		private void mnuFileCloseAll_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			HlpMain.CloseDoc(-2);
			HlpMain.SetEditorFocus();
			this.Refresh();
			this.Cursor = Cursors.Default;			
		}
		
		// Datei / Alle außer dem aktuellen Dokument schließen
		private void mnuFileCloseAllButCurrent_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			HlpMain.CloseDoc(-3);
			HlpMain.SetEditorFocus();
			this.Refresh();
			this.Cursor = Cursors.Default;			
		}

		// Datei / Arbeitssitzung öffnen
		private void mnuFileSessionLoad_Click(object sender, EventArgs e)
		{
			dlgOpen.Title = Lng.Str("Main.DlgSessionLoadTitle", "Arbeitssitzung öffnen");
			dlgOpen.Filter = Lng.Str("General.Filter.Session", "Arbeitssitzung (*.session)") + "|*.session";
			dlgOpen.FileName = "";
			dlgOpen.RestoreDirectory = true;
			// With RestoreDirectory on, the folder chosen in the dialog does not stay the
			// process's current directory; the dialog starts in the user data path.
			dlgOpen.InitialDirectory = Settings.Config.UserDataPath;
			DialogResult dlgResult = dlgOpen.ShowDialog();
			// The session title is taken off again, so later Open/Save dialogs don't show it.
			dlgOpen.Title = "";
			if (dlgResult == DialogResult.OK)
			{
				// Ergebnis holen
				String sFileName = dlgOpen.FileName;
				// ".session" has 8 characters, so comparing the last 8 lowercased characters
				// accepts any casing; e.g. "work.SESSION" is kept as is while "work.txt" becomes
				// "work.txt.session".
				if (Fnc.StrRight(sFileName.ToLowerInvariant(), 8) != ".session")
					sFileName += ".session";
				
				// Sitzungsdatei laden
				String sData = Fnc.LoadTextFile(sFileName);
				// An empty result is treated as a read failure, so an empty session file and an
				// unreadable one get the same error message.
				if (sData == "")
				{
					MessageBox.Show(Lng.Str("Main.DlgSessionLoadErrLoadText", "Die Sitzungsdatei \"{0}\" konnte nicht geöffnet werden.", sFileName), Lng.Str("Main.DlgSessionLoadTitle", "Arbeitssitzung öffnen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				else if (Fnc.StrLeft(sData, 32) != "PlainEdit.NET Session File 1.0" + "\r\n")
				{
					MessageBox.Show(Lng.Str("Main.DlgSessionLoadErrFormatText", "Das Dateiformat der Sitzungsdatei \"{0}\" wurde nicht erkannt.", sFileName), Lng.Str("Main.DlgSessionLoadTitle", "Arbeitssitzung öffnen"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				// Sitzungsdaten ermitteln
				sData = Fnc.StrMid(sData, 32);
				List<String> lstData = new List<String>();
				// Entries are CRLF-separated and RemoveEmptyEntries drops blank lines, so e.g. a
				// trailing CRLF or a doubled line break adds no empty entry to the list
				// RestoreSession receives.
				String[] sSplit = sData.Split(new String[]{"\r\n"}, StringSplitOptions.RemoveEmptyEntries);
				foreach(String sLine in sSplit)
					lstData.Add(sLine);
				
				// Sitzungsdaten anwenden (FORM_MAIN)
				HlpMain.RestoreSession(lstData);
			}
		}
		
		// Datei / Arbeitssitzung speichern
		private void mnuFileSessionSave_Click(object sender, System.EventArgs e)
		{
			dlgSave.Title = Lng.Str("Main.DlgSessionSaveTitle", "Arbeitssitzung speichern");
			dlgSave.Filter = Lng.Str("General.Filter.Session", "Arbeitssitzung (*.session)") + "|*.session";
			dlgSave.FileName = "";
			dlgSave.InitialDirectory = Settings.Config.UserDataPath;
			DialogResult dlgResult = dlgSave.ShowDialog();
			// The session title is taken off again, so later Open/Save dialogs don't show it.
			dlgSave.Title = "";
			if (dlgResult == DialogResult.OK)
			{
				// Ergebnis holen
				String sFileName = dlgSave.FileName;
				if (Fnc.StrRight(sFileName.ToLowerInvariant(), 8) != ".session")
					sFileName += ".session";
				
				// Sitzungsdaten ermitteln (FORM_MAIN)
				List<String> lstData = new List<String>();
				// SaveSession fills the passed list; its entries are joined with CRLF after the
				// header line, the format the loader splits again.
				HlpMain.SaveSession(ref lstData);
				
				// Sitzungsdatei speichern
				String sData = "PlainEdit.NET Session File 1.0" + "\r\n" + Fnc.ListStringToStr(lstData, "\r\n");
				// On a false result only an error message is shown; nothing is retried.
				if (!Fnc.SaveTextFile(sFileName, sData))
				{
					MessageBox.Show(Lng.Str("Main.DlgSessionSaveErrText", "Die Sitzungsdatei \"{0}\" konnte nicht gespeichert werden.", sFileName), Lng.Str("Main.DlgSessionSaveTitle", "Arbeitssitzung speichern"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        private void mnuFilePrintSettings_Click(object sender, EventArgs e)
        {
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            formPageSetup form = new formPageSetup();
            form.ShowDialog();
            form.Dispose();
        }

        private void mnuFilePrintPreview_Click(object sender, EventArgs e)
        {
            SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
            
            // The edge mode is saved and set to None for the duration of the modal preview, then
            // restored once ShowDialog returns.
            SciEdit.SciEdge saveEdgeMode = Doc.EdgeMode;
            
            Doc.EdgeMode = SciEdit.SciEdge.None;
            // The shared page counter is reset before a new PrintDocument is built, since the same
            // document_PrintPage handler is attached for preview and for printing.
            HlpMain.PrintingPageCurrent = 0;
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage +=new PrintPageEventHandler(document_PrintPage);

            // Zero margins and the landscape flag from the printing settings become the defaults
            // for every page of this document.
            pdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pdoc.DefaultPageSettings.Landscape = PlainEditNET.Settings.Printing.IsLandscape;

            formPrintPreview Dialog = new formPrintPreview();
            Dialog.Document = pdoc;
            // The preview window takes the main window's stored position and size and its current
            // window state instead of the default form placement.
            Dialog.Top = PlainEditNET.Settings.General.WindowTop;
            Dialog.Left = PlainEditNET.Settings.General.WindowLeft;
            Dialog.Width = PlainEditNET.Settings.General.WindowWidth;
            Dialog.Height = PlainEditNET.Settings.General.WindowHeight;
            Dialog.WindowState = this.WindowState;
            Dialog.ShowDialog(this);
            Doc.EdgeMode = saveEdgeMode;
        }

        private void mnuFilePrint_Click(object sender, EventArgs e)
        {
            SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
            
            // Edge mode handling mirrors the preview; it is restored whether the print dialog is
            // accepted or cancelled.
            SciEdit.SciEdge saveEdgeMode = Doc.EdgeMode;
            
            Doc.EdgeMode = SciEdit.SciEdge.None;
            PrintDocument pdoc = new PrintDocument();
            pdoc.PrintPage +=new PrintPageEventHandler(document_PrintPage);
            this.dlgPrint.Document = pdoc;
            // Landscape is set on the document the dialog holds, before the dialog is shown.
            this.dlgPrint.Document.DefaultPageSettings.Landscape = PlainEditNET.Settings.Printing.IsLandscape;

            if (this.dlgPrint.ShowDialog() == DialogResult.OK)
            {
                // Counter reset, chosen printer and zero margins are applied only after the user
                // accepts, right before Print starts.
                HlpMain.PrintingPageCurrent = 0;
                pdoc.PrinterSettings = this.dlgPrint.PrinterSettings;
                pdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                pdoc.Print();
            }
            Doc.EdgeMode = saveEdgeMode;
        }

        private void mnuFileProperties_Click(object sender, EventArgs e)
        {
            SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
            // When FileName does not name an existing file the command does nothing.
            if (!File.Exists(Doc.DocInfo.FileName)) return;

            formFileProp ofrmFileProp = new formFileProp();
            ofrmFileProp.txtFileName.Text = Doc.DocInfo.FileName;
            // CRC32, MD5 and SHA1 are computed from the editor's current text, not read from the
            // file on disk, so unsaved edits are included in the values.
            String sFileAll = Doc.Text;
            ofrmFileProp.txtCRC32File.Text = Fnc.CRC32String(sFileAll);
            ofrmFileProp.txtMD5File.Text = Fnc.MD5String(sFileAll);
            ofrmFileProp.txtSHA1File.Text = Fnc.SHA1String(sFileAll);

            ofrmFileProp.ShowDialog();
            ofrmFileProp.Dispose();
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            // The flag is set first so that it already holds when Close raises the form's closing
            // events.
            this.privExitApp = true;
            this.Close();
        }
		#endregion
		#region Bearbeiten
		private void mnuEdit_DropDownOpening(object sender, EventArgs e)
		{
			// Enabled states are recomputed each time the Edit menu opens; Cut mirrors Copy, and
			// Paste from file is blocked only by ReadOnly.
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			mnuEditUndo.Enabled = Doc.CanUndo;
			mnuEditRedo.Enabled = Doc.CanRedo;
			mnuEditCopy.Enabled = Doc.CanCopyOrCut;
			mnuEditCut.Enabled = mnuEditCopy.Enabled;
			mnuEditPaste.Enabled = Doc.CanPaste;
			mnuEditPasteFromFile.Enabled = !Doc.ReadOnly;
			mnuEditCopyToFile.Enabled = Doc.CanCopyOrCut;
		}
		
		// Bearbeiten / Ablage kopieren / auffrischen
		private void mnuEditCopyMemory_DropDownOpening(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			String s = "", s2 = "";
			// Every copy slot is enabled only when the editor has a selection, whether or not the
			// slot already holds text; a null slot keeps its previous caption.
			Boolean bSel = (Doc.SelLength > 0);
			for(int I = 0; I < 9; I++)
			{
				if (privMemoryBank[I] != null)
				{
					s2 = "";
					// The ellipsis is decided on the raw text first: e.g. an 80-character slot
					// shows its first 50 characters plus "...", a 30-character one shows all of it
					// with no ellipsis.
					if (privMemoryBank[I].Length > 50) s2 = "...";
					
					// Line breaks become spaces so a multi-line slot fits on one menu line; if
					// StrToMenuStr makes the text longer than 50, it is cut back to 50 and gets
					// the ellipsis too.
					s = Fnc.StrToMenuStr(Fnc.StrLeft(privMemoryBank[I], 50).Replace("\r", " ").Replace("\n", " "));
					if (s.Length > 50)
					{
						s2 = "...";
						s = Fnc.StrLeft(s, 50);
					}
					
					// The slot number (1 to 9) and the label are handed to Lng.Str as one argument
					// joined by a null character; in the default text the & before the number
					// makes it the item's access key.
					mnuEditCopyMemory.DropDownItems[I].Text = Lng.Str("Main.mnuEditCopyMemoryItemFull", "Ablage &{0} ({1})", (I + 1).ToString() + "\0" + s + s2);
				}
				mnuEditCopyMemory.DropDownItems[I].Enabled = bSel;
			}
		}

		// Bearbeiten / Ablage einfügen / auffrischen
		private void mnuEditPasteMemory_DropDownOpening(object sender, EventArgs e)
		{
			String s = "", s2 = "";
			for(int I = 0; I < 9; I++)
			{
				// Unlike the copy list, a paste slot is enabled only when it holds text; the label
				// is built the same way as in the copy submenu.
				if (privMemoryBank[I] != null)
				{
					s2 = "";
					if (privMemoryBank[I].Length > 50) s2 = "...";
					
					s = Fnc.StrToMenuStr(Fnc.StrLeft(privMemoryBank[I], 50).Replace("\r", " ").Replace("\n", " "));
					if (s.Length > 50)
					{
						s2 = "...";
						s = Fnc.StrLeft(s, 50);
					}
					
					mnuEditPasteMemory.DropDownItems[I].Text = Lng.Str("Main.mnuEditPasteMemoryItemFull", "Ablage &{0} ({1})", (I + 1).ToString() + "\0" + s + s2);
					mnuEditPasteMemory.DropDownItems[I].Enabled = true;
				}
				else
				{
					mnuEditPasteMemory.DropDownItems[I].Enabled = false;
				}
			}
		}
		
		private void mnuEditCopyMemory_DropDownClosed(object sender, EventArgs e)
		{
			// When the submenu closes all nine entries are enabled again, whatever the selection;
			// mnuEditCopyMemoryItem_Click repeats its own checks, so an enabled entry with nothing
			// selected just returns.
			for (int i=0; i < 9; i++)
				mnuEditCopyMemory.DropDownItems[i].Enabled = true;
			mnuEditCopyMemory.DropDown.Refresh();
		}

		private void mnuEditPasteMemory_DropDownClosed(object sender, EventArgs e)
		{
			// Same reset for the paste submenu; an empty slot is caught by the null check in
			// mnuEditPasteMemoryItem_Click.
			for (int i=0; i < 9; i++)
				mnuEditPasteMemory.DropDownItems[i].Enabled = true;
			mnuEditPasteMemory.DropDown.Refresh();
		}

		// Bearbeiten / Rückgängig
		private void mnuEditUndo_Click(object sender, EventArgs e)
		{
			// Undo, Redo, Cut, Copy, Paste and Select All only wrap the editor call in a wait
			// cursor; their enabled states come from mnuEdit_DropDownOpening.
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.Undo();
			this.Cursor = Cursors.Default;
		}
		
		// Bearbeiten / Wiederherstellen
		private void mnuEditRedo_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.Redo();
			this.Cursor = Cursors.Default;
		}

		// Bearbeiten / Ausschneiden
		private void mnuEditCut_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.Cut();
			this.Cursor = Cursors.Default;
		}
		
		// Bearbeiten / Zusätzlich ausschneiden
		private void mnuEditCutAdd_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			// Without a selection nothing is cut, so the clipboard would be doubled.
			if (Doc.SelLength == 0) return;

			this.Cursor = Cursors.WaitCursor;
			// The old clipboard text must be read before Cut replaces it; afterwards the combined
			// text is written back, e.g. clipboard "abc" plus selection "def" leaves "abcdef" on
			// the clipboard and removes "def" from the document.
			String NewClip = Clipboard.GetText() + Doc.SelText;
			Doc.Cut();
			// Clipboard.SetText throws on an empty string, hence the guard.
			if (NewClip != "") Clipboard.SetText(NewClip);
			this.Cursor = Cursors.Default;
		}

		// Bearbeiten / Kopieren
		private void mnuEditCopy_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.Copy();
			this.Cursor = Cursors.Default;
		}
		
		// Bearbeiten / Zusätzlich kopieren
		private void mnuEditCopyAdd_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			if (Doc.SelLength == 0) return;

			this.Cursor = Cursors.WaitCursor;
			// Same order as in mnuEditCutAdd_Click, but the selection stays in the document.
			String NewClip = Clipboard.GetText() + Doc.SelText;
			Doc.Copy();
			if (NewClip != "") Clipboard.SetText(NewClip);
			this.Cursor = Cursors.Default;
		}

		// Bearbeiten / Einfügen
		private void mnuEditPaste_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.Paste();
			this.Cursor = Cursors.Default;
		}
		
		// Bearbeiten / Aus Datei  einfügen
		private void mnuEditPasteFromFile_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// ReadOnly is checked here too, not only through the menu's enabled state.
			if (seEdit.ReadOnly) return;

			HlpMain.UpdateFileFilters();
			// dlgOpen is shared with the session loader, which turns RestoreDirectory on; it is
			// set to false on each use here so that setting does not carry over.
			dlgOpen.RestoreDirectory = false;
			if (dlgOpen.ShowDialog() != DialogResult.OK) return;
			
			this.Cursor = Cursors.WaitCursor;
			try
			{
				String sAddText = "";
				SciEdit.DocumentInfo diInfo;
				int iRet;
	
				// Each selected file is loaded in turn and its text goes in place of the current
				// selection through SelText.
				foreach (String sFileName in dlgOpen.FileNames)
				{
					diInfo = new SciEdit.DocumentInfo();
					iRet = HlpMain.LoadFile(sFileName, out sAddText, out diInfo);
					// Codes -1 and -2 end the whole command at the first failing file; text from
					// files inserted before it stays, and the finally block still restores the
					// cursor. Any other code falls through to the insert.
					switch (iRet)
					{
						case -1:
							MessageBox.Show(Lng.Str("Main.MsgFileOpenNotFoundText", "Die Datei \"{0}\" wurde nicht gefunden.", sFileName), Lng.Str("Main.MsgInsertFromFileTitle", "Einfügen aus Datei"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						case -2:
							MessageBox.Show(Lng.Str("Main.MsgFileOpenReadErrText", "Die Datei \"{0}\" kann nicht gelesen werden.", sFileName), Lng.Str("Main.MsgInsertFromFileTitle", "Einfügen aus Datei"), MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
					}
					// A null text is skipped, so nothing is inserted for that file.
					if (sAddText != null) seEdit.SelText = sAddText;
				}
				
				// The document is marked changed once after the loop, not per file.
				seEdit.DocInfo.IsChanged = true;
				SciEdit_ChangedEvent(seEdit);	// Titel anpassen
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		// Bearbeiten / In Datei kopieren
		private void mnuEditCopyToFile_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// Without a selection there is nothing to write, so no save dialog appears.
			if (seEdit.SelLength == 0) return;
			
			HlpMain.UpdateFileFilters();
			if (dlgSave.ShowDialog() != DialogResult.OK) return;

			this.Cursor = Cursors.WaitCursor;
			try
			{
				// The selected text is saved with the active document's DocInfo passed along; only
				// the -2 result is reported, other codes end the command silently.
				int iRet = HlpMain.SaveFile(dlgSave.FileName, seEdit.SelText, seEdit.DocInfo);
				switch (iRet)
				{
					case -2:
						MessageBox.Show(Lng.Str("Main.MsgFileSaveWriteErrText", "Die Datei \"{0}\" kann nicht geschrieben werden.", dlgSave.FileName), Lng.Str("Main.MsgSaveSelectionTitle", "Auswahl speichern unter"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		// Bearbeiten / Ablage kopieren / Ablage kopieren
		private void mnuEditCopyMemoryItem_Click(object sender, EventArgs e)
		{
			// Each slot menu item carries its slot index in Tag; anything outside 0 to 8 is
			// ignored, matching the nine entries of privMemoryBank.
			int I = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
			if (I < 0 || I > 8) return;
			
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			// An empty selection never overwrites a slot, so a filled slot cannot be cleared from
			// here.
			if (String.IsNullOrEmpty(Doc.SelText)) return;

			privMemoryBank[I] = Doc.SelText;
		}
		
		// Bearbeiten / Ablage einfügen / Ablage einfügen
		private void mnuEditPasteMemoryItem_Click(object sender, EventArgs e)
		{
			int I = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
			if (I < 0 || I > 8) return;
			if (privMemoryBank[I] == null) return;
			
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			// Assigning to SelText puts the slot text in place of the current selection; the slot
			// itself is kept for further pastes.
			Doc.SelText = privMemoryBank[I];
		}

		// Bearbeiten / Block in Klammern wählen
		private void mnuEditSelBlockInBrackets_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			// BraceMatch gives a negative value when the character at CurrentPos has no matching
			// bracket.
			int matchPos = Doc.BraceMatch(Doc.CurrentPos);
			if (matchPos < 0) return;	// Keine Klammer gefunden

			if (matchPos > Doc.CurrentPos)	// öffnende Klammer unter Cursor
			{
				Doc.SelStart = Doc.CurrentPos + 1;
				Doc.SelLength = matchPos - Doc.CurrentPos;
			}
			else	// schließende Klammer unter Cursor
			{
				// For a closing bracket the selection starts just after the opening one; e.g.
				// opening at 10 and closing at 20 give SelStart 11 and SelLength 9, the nine
				// characters between them.
				Doc.SelStart = matchPos + 1;
				Doc.SelLength = Doc.CurrentPos - matchPos - 1;
			}
		}
		
		// Bearbeiten / Alles auswählen
		private void mnuEditSelectAll_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;

			this.Cursor = Cursors.WaitCursor;
			Doc.SelectAll();
			this.Cursor = Cursors.Default;
		}
		
		// Bearbeiten / Auswahlmodus / auffrischen
		private void mnuEditSelMode_DropDownOpening(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			
			// One item is checked for each of the three handled modes; any other mode leaves all
			// three unchecked.
			SciEdit.SciSelMode SelMode = Doc.SelectionMode;
			mnuEditSelModeNormal.Checked  = (SelMode == SciEdit.SciSelMode.Stream);
			mnuEditSelModeLines.Checked   = (SelMode == SciEdit.SciSelMode.Lines);
			mnuEditSelModeColumns.Checked = (SelMode == SciEdit.SciSelMode.Rectangle);
		}
		
		// Bearbeiten / Auswahlmodus / Normal
		private void mnuEditSelModeNormal_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			Doc.SelectionMode = SciEdit.SciSelMode.Stream;
		}
		
		// Bearbeiten / Auswahlmodus / Zeilen
		private void mnuEditSelModeLines_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			Doc.SelectionMode = SciEdit.SciSelMode.Lines;
		}
		
		// Bearbeiten / Auswahlmodus / Spalten
		private void mnuEditSelModeColumns_Click(object sender, EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			Doc.SelectionMode = SciEdit.SciSelMode.Rectangle;
		}
		#endregion
		#region Suchen
		// Suchen
		private void mnuSearch_DropDownOpening(object sender, EventArgs e)
		{
			// Search counts as checked only when the bottom panel is open and one of the two
			// search fields has focus.
			mnuSearchSearch.Checked = !scHorizontal.Panel2Collapsed && (txtSearch.Focused || cmbSearch.Focused);
			// The tri-state RegEx checkbox picks the settings: Indeterminate uses
			// SearchPropertiesDotNet, any other state formMain.SearchProperties; Next and Back are
			// enabled only when that search text is non-empty.
			mnuSearchSearchNext.Enabled = ((chkSearchRegEx.CheckState == CheckState.Indeterminate ? SearchPropertiesDotNet.Text : formMain.SearchProperties.Text).Length > 0);
			mnuSearchSearchBack.Enabled = mnuSearchSearchNext.Enabled;
			mnuSearchIncSearch.Checked = tbMainIncSearch.Focused;
		}
		
		// Suchen / Suchen
		private void mnuSearchSearch_Click(object sender, EventArgs e)
		{
			// The command toggles: with the search tab open and a search field focused it closes
			// the panel and returns to the editor, otherwise it opens the panel on the search tab.
			if (tabEdit.TabCount < 1) return;
			
			if (!scHorizontal.Panel2Collapsed && (tcBottom.SelectedTab == this.tabBottomSR) && (txtSearch.Focused || cmbSearch.Focused))
			{
				scHorizontal.Panel2Collapsed = true;
				
				// The caret policy is made Strict|Even only around ScrollToCaret so the caret line
				// lands in the middle, then set back to Even; the same three steps recur in the
				// incremental search and bookmark jumps.
				SciEdit seEdit = HlpMain.GetActiveSciEdit();
				if (seEdit == null) return;

				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
				// Caret sichtbar?
				seEdit.ScrollToCaret();
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Even, 0);

				seEdit.SetFocus();
			}
			else
			{
				scHorizontal.Panel2Collapsed = false;
				tcBottom.SelectedTab = this.tabBottomSR;
				
				SciEdit seEdit = HlpMain.GetActiveSciEdit();
				if (seEdit == null) return;
				
				// Replace-all-in-selection is preset from whether text is currently selected.
				chkSearchReplaceAllInSel.Checked = (seEdit.SelLength > 0);
				
				// Focus goes to txtSearch when it is visible, else to cmbSearch.
				if (this.txtSearch.Visible)
					this.txtSearch.Focus();
				else
					this.cmbSearch.Focus();
			}
			this.tcBottom.Refresh();
		}

		// Suchen / Weitersuchen
		private void mnuSearchSearchNext_Click(object sender, System.EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			// Next searches in the direction stored in the active settings; Back passes the
			// negated flag, so with Backwards set, Back searches forward.
			if (chkSearchRegEx.CheckState == CheckState.Indeterminate) this.SearchDotNet(Doc, SearchPropertiesDotNet.Backwards);
			else this.Search(Doc, formMain.SearchProperties.Backwards);
		}
		
		// Suchen / Rückwärts suchen
		private void mnuSearchSearchBack_Click(object sender, System.EventArgs e)
		{
			SciEdit Doc = HlpMain.GetActiveSciEdit();
			if (Doc == null) return;
			if (chkSearchRegEx.CheckState == CheckState.Indeterminate) this.SearchDotNet(Doc, !SearchPropertiesDotNet.Backwards);
			else this.Search(Doc, !formMain.SearchProperties.Backwards);
		}

		// Suchen / Zum WÄ springen
		private void mnuSearchIncSearch_Click(object sender, System.EventArgs e)
		{
			if (tabEdit.TabCount < 1) return;
			
			// Like Search, this toggles: into the incremental search box, showing the toolbar if
			// hidden, or back to the editor with the caret scrolled into view.
			if (!tbMainIncSearch.Focused)
			{
				if (!tbMain.Visible) tbMain.Visible = true;
				tbMainIncSearch.Focus();
			}
			else
			{
				SciEdit Doc = HlpMain.GetActiveSciEdit();
				if (Doc == null) return;

				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					Doc.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
				// Caret sichtbar?
				Doc.ScrollToCaret();
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					Doc.YCaretPolicy(SciEdit.SciCaret.Even, 0);
				
				Doc.SetFocus();
			}
		}
		
		// Suchen / Lesezeichen setzen/löschen
		private void mnuSearchBookmarkSwitch_Click(object sender, System.EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// All four bookmark commands use marker number 0.
			seEdit.MarkerSwitch(seEdit.CurrentLine, 0);
		}
		
		// Suchen / Zum vorhergehenden Lesezeichen springen,
		private void mnuSearchBookmarkPrev_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// The search starts one line above the caret, so a bookmark on the current line is
			// skipped; -1 means none was found and the caret stays where it is.
			int iLine = seEdit.MarkerPrev(seEdit.CurrentLine - 1, 0);
			if (iLine > -1)
			{
				seEdit.SelStart = seEdit.PosFromLine(iLine);
				seEdit.SelLength = 0;
				
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
				// Caret sichtbar?
				seEdit.ScrollToCaret();
				
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
			}
		}

		// Suchen / Zum nächsten Lesezeichen springen
		private void mnuSearchBookmarkNext_Click(object sender, EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// Starts one line below the caret for the same reason; a hit moves the caret to the
			// start of the bookmarked line with an empty selection.
			int iLine = seEdit.MarkerNext(seEdit.CurrentLine + 1, 0);
			if (iLine > -1)
			{
				seEdit.SelStart = seEdit.PosFromLine(iLine);
				seEdit.SelLength = 0;
				
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
				// Caret sichtbar?
				seEdit.ScrollToCaret();
				
				// Zentrierte Zeile
				if (PlainEditNET.Settings.Search.CenterCurrentLine)
					seEdit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
			}
		}

		// Suchen / Alle Lesezeichen löschen
		private void mnuSearchBookmarkDeleteAll_Click(object sender, System.EventArgs e)
		{
			SciEdit seEdit = HlpMain.GetActiveSciEdit();
			if (seEdit == null) return;
			// Removes marker 0 from every line, leaving other marker numbers as they are.
			seEdit.MarkerDeleteAll(0);
		}
		#endregion
	}
}
