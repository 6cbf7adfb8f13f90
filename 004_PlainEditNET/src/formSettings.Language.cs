/*
 * Puts the current language's text on every caption, tooltip, column header and list entry of the
 * settings dialog, and rebuilds the page tree and the option lists. Each text comes from Lng.Str,
 * called with a dotted key and the German text given alongside it. The method first sets the form
 * font, then rebuilds the tree in tvOpt and assigns texts page by page. Combo boxes are emptied
 * and refilled in a fixed order, so the index of each entry is part of what it means. The
 * application shortcut list is the exception: after a "none" entry, it shows keys read from the
 * hotkey list HlpMain.pubHotKeyList rather than translated text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using PlainEditNetAPI;
using IWshRuntimeLibrary;

namespace PlainEditNET
{
	public partial class formSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Running it again does not stack up entries, because every list it fills (tree nodes,
		/// combo items) is cleared before it is refilled, while plain captions are simply
		/// overwritten. Clearing a combo box resets its selection to -1, so any selected index set
		/// before this call is lost and must be set again afterwards.
		/// </summary>
		private void UpdateLanguage()
		{
			// The font size arrives as text from the language table and has to be turned into a
			// number before the Font can be built.
			int intFontSize;
			try
			{
				// For example, a table entry "9" gives 9; text such as "9pt" or "" makes
				// Convert.ToInt32 throw a FormatException, which the catch below handles.
				intFontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8"));
			}
			catch
			{
				// Any conversion failure falls back to the same size 8 that is passed as the
				// default text, so the form always gets a whole-number size.
				intFontSize = 8;
			}
			// The font is set before any caption, so the child controls that take their font from
			// the form measure their new texts with it.
			this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), intFontSize);
			
			// The German text passed with each key, here "Einstellungen", is what the dialog shows
			// when the key gives nothing else.
			this.Text = Lng.Str("Settings.Form.Title","Einstellungen");

			// The tree is built from scratch on each call. Its nodes are new objects each time, so
			// a reference to a node from an earlier call no longer points into this tree.
			tvOpt.Nodes.Clear();
			TreeNode myNode;

			// The root node has Tag "1" and image 0. Every other page hangs below it, so the tree
			// has exactly one top-level entry.
			myNode = new TreeNode();
			myNode.Text = Lng.Str("Settings.tnSettings","Einstellungen");
			myNode.Name = "tnSettings";
			myNode.Tag = "1";
			myNode.ImageIndex = 0;
			myNode.SelectedImageIndex = 0;
			tvOpt.Nodes.Add(myNode);
		
			// One variable is reused for most child nodes. Each one is added to its parent before
			// the variable is given a new node, so no node is overwritten.
			TreeNode mySubNode;
			mySubNode = new TreeNode();
			// Tag values do not follow display order: this first child carries "11", the next "6",
			// then "9" and "5". Anything that looks a page up by Tag must not assume the tags rise
			// from top to bottom.
			mySubNode.Text = Lng.Str("Settings.tnGeneral3","Programmstart / Beenden");
			mySubNode.Name = "tnGeneral3";
			mySubNode.Tag = "11";
			// All three general pages and the integration page share image 1. The editor pages use
			// 2, and templates, filter, programs and plugins use 3 to 6 in turn.
			mySubNode.ImageIndex = 1;
			mySubNode.SelectedImageIndex = 1;
			myNode.Nodes.Add(mySubNode);

			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnGeneral1","Öffnen / Speichern");
			mySubNode.Name = "tnGeneral1";
			mySubNode.Tag = "6";
			mySubNode.ImageIndex = 1;
			mySubNode.SelectedImageIndex = 1;
			myNode.Nodes.Add(mySubNode);

			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnGeneral2","Suchen und Ersetzen / Backup");
			mySubNode.Name = "tnGeneral2";
			mySubNode.Tag = "9";
			mySubNode.ImageIndex = 1;
			mySubNode.SelectedImageIndex = 1;
			myNode.Nodes.Add(mySubNode);

			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnIntegrate","Integration");
			mySubNode.Name = "tnIntegrate";
			mySubNode.Tag = "5";
			mySubNode.ImageIndex = 1;
			mySubNode.SelectedImageIndex = 1;
			myNode.Nodes.Add(mySubNode);

			// The editor node is kept in its own variable because, unlike its siblings, it gets a
			// child of its own below.
			TreeNode myEditNode = new TreeNode();
			myEditNode.Text = Lng.Str("Settings.tnEditor","Editor");
			myEditNode.Name = "tnEditor";
			myEditNode.Tag = "2";
			myEditNode.ImageIndex = 2;
			myEditNode.SelectedImageIndex = 2;
			myNode.Nodes.Add(myEditNode);

			// "Ansicht" (Tag "3") is the only second-level child. It is added to the editor node,
			// not to the root.
			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnEditView","Ansicht");
			mySubNode.Name = "tnEditView";
			mySubNode.Tag = "3";
			mySubNode.ImageIndex = 2;
			mySubNode.SelectedImageIndex = 2;
			myEditNode.Nodes.Add(mySubNode);

			// Templates goes back to the root (myNode) even though it comes right after the editor
			// entries. The order of these Add calls is the order of the tree.
			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnTemplates","Textvorlagen");
			mySubNode.Name = "tnTemplates";
			mySubNode.Tag = "7";
			mySubNode.ImageIndex = 3;
			mySubNode.SelectedImageIndex = 3;
			myNode.Nodes.Add(mySubNode);

			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnFilter","Dateifilter");
			mySubNode.Name = "tnFilter";
			mySubNode.Tag = "4";
			mySubNode.ImageIndex = 4;
			mySubNode.SelectedImageIndex = 4;
			myNode.Nodes.Add(mySubNode);

			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnApps","Programme");
			mySubNode.Name = "tnApps";
			mySubNode.Tag = "8";
			mySubNode.ImageIndex = 5;
			mySubNode.SelectedImageIndex = 5;
			myNode.Nodes.Add(mySubNode);

			// Plugins, Tag "10", is the last root child. The full order below the root is
			// start/exit, open/save, search/backup, integration, editor (with view), templates,
			// filter, programs and plugins.
			mySubNode = new TreeNode();
			mySubNode.Text = Lng.Str("Settings.tnPlugins","Plugins");
			mySubNode.Name = "tnPlugins";
			mySubNode.Tag = "10";
			mySubNode.ImageIndex = 6;
			mySubNode.SelectedImageIndex = 6;
			myNode.Nodes.Add(mySubNode);

			// Each settings page has a title label and a description label; the general page and
			// its three sub-pages are labelled here.
			lblGeneralTitle.Text =		Lng.Str("Settings.lblGeneralTitle","Allgemeine Einstellungen");
			lblGeneral1Title.Text =		Lng.Str("Settings.lblGeneral1Title","Öffnen / Speichern");
			lblGeneral2Title.Text =		Lng.Str("Settings.lblGeneral2Title","Suchen und Ersetzen / Backup");
			lblGeneral3Title.Text =		Lng.Str("Settings.lblGeneral3Title","Programmstart / Beenden");

			lblGeneralDesc.Text =		Lng.Str("Settings.lblGeneralDesc","Allgemeine Einstellungen zu PlainEdit.NET.");
			lblGeneral1Desc.Text =		Lng.Str("Settings.lblGeneral1Desc","Einstellungen für das Öffnen und Speichern von Dateien.");
			lblGeneral2Desc.Text =		Lng.Str("Settings.lblGeneral2Desc","Einstellungen für das Suchen und Ersetzen, sowie für das Anlegen von Backups.");
			lblGeneral3Desc.Text =		Lng.Str("Settings.lblGeneral3Desc","Einstellungen für den Programmstart und das Beenden von PlainEdit.NET.");

			// Check box texts for the general page come next. Their checked states are not touched
			// here.
			chkShowFullPathInTitle.Text =	Lng.Str("Settings.chkShowFullPathInTitle","Vollständigen Dateipfad in der Titelleiste anzeigen");
			chkShowAsteriskInTitle.Text =	Lng.Str("Settings.chkShowAsteriskInTitle","Geänderte Dateien in der Titelleiste mit einem Stern kennzeichnen");
			chkShowAsteriskInTabs.Text =	Lng.Str("Settings.chkShowAsteriskInTabs","Geänderte Dateien in den Registerkarten mit einem Stern kennzeichnen");
			chkFileReadOnly.Text =			Lng.Str("Settings.chkFileReadOnly","Dateiattribut \"Schreibgeschützt\" automatisch setzen bzw. entfernen");
			lblCloseWithEsc.Text =			Lng.Str("Settings.lblCloseWithEsc","Funktion der Escape-Taste:");

			// Refilled from empty so that a second call does not append a second set of four
			// entries.
			cmbCloseWithEsc.Items.Clear();
			// The index follows the Add order: 0 none, 1 close the bottom area, 2 close the
			// program, 3 automatic. Reordering these lines changes which entry a stored index
			// selects.
			cmbCloseWithEsc.Items.Add(Lng.Str("Settings.cmbCloseWithEsc.None","Keine"));
			cmbCloseWithEsc.Items.Add(Lng.Str("Settings.cmbCloseWithEsc.BottomBar","Unteren Anzeigenbereich schließen"));
			cmbCloseWithEsc.Items.Add(Lng.Str("Settings.cmbCloseWithEsc.AppClose","Programm schließen"));
			cmbCloseWithEsc.Items.Add(Lng.Str("Settings.cmbCloseWithEsc.Auto","Automatisch"));

			grpStart.Text =					Lng.Str("Settings.grpStart","Programmstart");
			lblStartBottomBar.Text =		Lng.Str("Settings.lblStartBottomBar","Unterer Anzeigenbereich:");
			
			// The three start-up lists share one pattern: index 0 always hide, 1 always show, 2 as
			// it was at exit.
			cmbStartBottomBar.Items.Clear();
			cmbStartBottomBar.Items.Add(Lng.Str("Settings.cmbStartBottomBarHide","Immer ausblenden"));
			cmbStartBottomBar.Items.Add(Lng.Str("Settings.cmbStartBottomBarShow","Immer einblenden"));
			cmbStartBottomBar.Items.Add(Lng.Str("Settings.cmbStartBottomBarLast","Wie beim Beenden"));

			lblStartSideBar.Text =			Lng.Str("Settings.lblStartSideBar","Linker Anzeigenbereich:");
			
			// Same index meaning as the bottom bar list: hide, show, as at exit.
			cmbStartSideBar.Items.Clear();
			cmbStartSideBar.Items.Add(Lng.Str("Settings.cmbStartSideBarHide","Immer ausblenden"));
			cmbStartSideBar.Items.Add(Lng.Str("Settings.cmbStartSideBarShow","Immer einblenden"));
			cmbStartSideBar.Items.Add(Lng.Str("Settings.cmbStartSideBarLast","Wie beim Beenden"));

			lblStartToolBar.Text =			Lng.Str("Settings.lblStartToolBar","Symbolleiste:");
			
			// The toolbar list keeps the same three-entry order, so one stored index means the
			// same thing in all three lists.
			cmbStartToolBar.Items.Clear();
			cmbStartToolBar.Items.Add(Lng.Str("Settings.cmbStartToolBarHide","Immer ausblenden"));
			cmbStartToolBar.Items.Add(Lng.Str("Settings.cmbStartToolBarShow","Immer einblenden"));
			cmbStartToolBar.Items.Add(Lng.Str("Settings.cmbStartToolBarLast","Wie beim Beenden"));

			chkRestoreLastSession.Text =	Lng.Str("Settings.chkRestoreLastSession","Letzte Arbeitssitzung wieder herstellen");
			chkRestoreLastSessionOnParams.Text =	Lng.Str("Settings.chkRestoreLastSessionOnParams","Auch beim Aufruf mit Parametern");

			grpExit.Text =					Lng.Str("Settings.grpExit","Beenden");
			chkWarnCloseMultiDoc.Text =		Lng.Str("Settings.chkWarnCloseMultiDoc","Bei mehreren geöffneten Dateien warnen");
			lblCloseAction.Text =			Lng.Str("Settings.lblCloseAction","Aktion beim Schließen ausführen:");
			
			// Index 0 exits the program, 1 minimizes the window, 2 closes the documents and then
			// minimizes.
			cmbCloseAction.Items.Clear();
			cmbCloseAction.Items.Add(Lng.Str("Settings.cmbCloseActionExit","Programm beenden"));
			cmbCloseAction.Items.Add(Lng.Str("Settings.cmbCloseActionMinimize","Programmfenster minimieren"));
			cmbCloseAction.Items.Add(Lng.Str("Settings.cmbCloseActionCloseMin","Dokumente schließen und Fenster minimieren"));

			chkCloseActionMinToSysTray.Text =	Lng.Str("Settings.chkCloseActionMinToSysTray","Beim Minimieren Programmicon im Infobereich anzeigen");

			grpRecentDocs.Text =			Lng.Str("Settings.grpRecentDocs","Zuletzt verwendete Dateien");
			lblRecentOpenMax.Text =			Lng.Str("Settings.lblRecentOpenMax","Maximale Anzahl:");
			// The key has no trailing number even though the label does; one translation serves
			// this label.
			lblEntries1.Text =				Lng.Str("Settings.lblEntries","Einträge");
			btnRecentDocsClear.Text =		Lng.Str("Settings.btnRecentDocsClear","Liste löschen");
			chkAddSavedFilesToRecent.Text =	Lng.Str("Settings.chkAddSavedFilesToRecent","Gespeicherte Dateien zur Liste der letzten Dokumente hinzufügen");
			chkRestoreCursorSel.Text =		Lng.Str("Settings.chkRestoreCursorSel","Cursorposition und Auswahl bei Sessions wieder herstellen");
			chkMinOnLastDocClosed.Text =	Lng.Str("Settings.chkMinOnLastDocClosed","Programmfenster minimieren, wenn das letzte Dokument geschlossen wurde");

			grpOpen.Text =					Lng.Str("Settings.grpOpen","Öffnen");
			chkOneInstancePerFile.Text =	Lng.Str("Settings.chkOneInstancePerFile","Nur eine Instanz pro Datei zulassen");
			chkFileSizeWarn.Text =			Lng.Str("Settings.chkFileSizeWarn","Vor dem Öffnen großer Dateien warnen");
			lblFileSizeWarn.Text =			Lng.Str("Settings.lblFileSizeWarn","Ab einer Dateigröße von:");
			// "Settings.lblMB" is the unit label next to the file size threshold.
			lblMB1.Text =					Lng.Str("Settings.lblMB","MB");
			chkWarnOnBinaryFiles.Text =		Lng.Str("Settings.chkWarnOnBinaryFiles","Beim Öffnen von Binärdateien warnen");
			chkAutoReadOnly.Text =			Lng.Str("Settings.chkAutoReadOnly","Eingabe bei schreibgeschützten Dateien sperren");
			chkInitDirIsCurFileDir.Text =	Lng.Str("Settings.chkInitDirIsCurFileDir","Im Verzeichnis der aktiven Datei beginnen");
			// The two boxes below cover UTF-8 and Unicode files that have no byte order mark.
			lblNoBomAuto.Text =				Lng.Str("Settings.lblNoBomAuto","Bei Dateien ohne BOM folgende Kodierung automatisch erkennen:");
			chkNoBomAutoUTF8.Text =			Lng.Str("Settings.chkNoBomAutoUTF8","UTF-8");
			chkNoBomAutoUnicode.Text =		Lng.Str("Settings.chkNoBomAutoUnicode","Unicode");

			grpSave.Text =					Lng.Str("Settings.grpSave","Speichern");
			chkShowCloseDlg.Text =			Lng.Str("Settings.chkShowCloseDlg","Auswahldialog bei mehreren Dateien anzeigen");
			chkSaveBeforeStart.Text =		Lng.Str("Settings.chkSaveBeforeStart","Vor dem Öffnen mit einem Programm speichern");
			chkNoFileTimeUpdate.Text =		Lng.Str("Settings.chkNoFileTimeUpdate","Beim Speichern die Änderungszeit der Datei nicht verändern");
			// This is the save-side counterpart of the two BOM detection boxes: which encodings
			// are written without a BOM.
			lblSaveNoBom.Text =				Lng.Str("Settings.lblSaveNoBom","Datei bei folgender Kodierung ohne BOM speichern:");
			chkSaveNoBomUTF8.Text =			Lng.Str("Settings.chkSaveNoBomUTF8","UTF-8");
			chkSaveNoBomUnicode.Text =		Lng.Str("Settings.chkSaveNoBomUnicode","Unicode");

			grpBackup.Text =				Lng.Str("Settings.grpBackup","Backup");
			// The backup group holds the switch, the extension and the replace, overwrite and
			// don't-ask options.
			chkBackupActive.Text =			Lng.Str("Settings.chkBackupActive","Vor dem Speichern einer Datei ein Sicherungskopie erstellen");
			lblBackupExt.Text =				Lng.Str("Settings.lblBackupExt","Dateinamenserweiterung für die Sicherheitskopie:");
			chkBackupReplaceExt.Text =		Lng.Str("Settings.chkBackupReplaceExt","Originale Dateinamenserweiterung ersetzen");
			chkBackupOverwrite.Text =		Lng.Str("Settings.chkBackupOverwrite","Sicherungskopie überschreiben, falls sie bereits existiert");
			chkBackupDontAsk.Text =			Lng.Str("Settings.chkBackupDontAsk","Sicherungskopie immer erstellen (nicht nachfragen)");

			// Search and replace options, including whether the search wraps around at the start
			// or end and whether it asks first.
			grpSearchReplace.Text =			Lng.Str("Settings.grpSearchReplace","Suchen und Ersetzen");
			chkEditHit.Text =				Lng.Str("Settings.chkEditHit","Suchtreffer sofort bearbeiten");
			chkShowMsgNoHit.Text =			Lng.Str("Settings.chkShowMsgNoHit","Hinweis bei keinem Suchtreffer anzeigen");
			chkShowReplaceCount.Text =		Lng.Str("Settings.chkShowReplaceCount","Anzahl der Ersetzungen anzeigen");
			chkContinueAtTopBottom.Text =	Lng.Str("Settings.chkContinueAtTopBottom","Suche am Anfang bzw. Ende fortsetzen");
			chkContinueAsk.Text =			Lng.Str("Settings.chkContinueAsk","Nachfragen, ob fortgesetzt werden soll");
			chkCenterCurrentLine.Text =		Lng.Str("Settings.chkCenterCurrentLine","Aktuelle Zeile im Editorfenster zentrieren");

			lblEditorTitle.Text =			Lng.Str("Settings.lblEditorTitle","Editor");
			lblCheckDesc.Text =				Lng.Str("Settings.lblCheckDesc","Allgemeine Einstellungen des Editor-Fensters, Eingabehilfen und Vorgaben für die zu verwendenden Kodierungen und Zeilenumbruchsformate.");

			grpNewFiles.Text =				Lng.Str("Settings.grpNewFiles","Neue Dateien");
			lblFileFmt.Text =				Lng.Str("Settings.lblFileFmt","Dateiformat:");
			
			// Encoding for new files by index: 0 ANSI, 1 UTF-8, 2 Unicode (little-endian, going by
			// the key), 3 Unicode big-endian.
			cmbFileFmt.Items.Clear();
			cmbFileFmt.Items.Add(Lng.Str("Settings.cmbFileFmtAnsi","ANSI (Standard)"));
			cmbFileFmt.Items.Add(Lng.Str("Settings.cmbFileFmtUtf8","UTF-8"));
			cmbFileFmt.Items.Add(Lng.Str("Settings.cmbFileFmtUniLE","Unicode"));
			cmbFileFmt.Items.Add(Lng.Str("Settings.cmbFileFmtUniBE","Unicode Big-Endian"));

			lblEolFmt.Text =				Lng.Str("Settings.lblEolFmt","Zeilenumbruchsformat:");
			
			cmbEolFmt.Items.Clear();
			// Line-end format by index: 0 CR+LF, 1 CR, 2 LF.
			cmbEolFmt.Items.Add(Lng.Str("Settings.cmbEolFmtWin","Windows (CR+LF)"));
			cmbEolFmt.Items.Add(Lng.Str("Settings.cmbEolFmtMac","MacIntosh (CR)"));
			cmbEolFmt.Items.Add(Lng.Str("Settings.cmbEolFmtUnix","Unix (LF)"));

			lblWrapMode.Text =				Lng.Str("Settings.lblWrapMode","Art des Zeilenumbruchs:");
			
			cmbWrapMode.Items.Clear();
			// Wrap mode by index: 0 none, 1 at words, 2 at characters.
			cmbWrapMode.Items.Add(Lng.Str("Settings.cmbWrapModeNone","Keiner"));
			cmbWrapMode.Items.Add(Lng.Str("Settings.cmbWrapModeWords","Wörter"));
			cmbWrapMode.Items.Add(Lng.Str("Settings.cmbWrapModeChars","Zeichen"));

			grpInputHelper.Text =			Lng.Str("Settings.grpInputHelper","Eingabehilfen");
			chkInpHlpBraces.Text =			Lng.Str("Settings.chkInpHlpBraces","Klammern automatisch schließen");
			chkAutoBraceHighlight.Text =	Lng.Str("Settings.chkAutoBraceHighlight","Zusammengehörende Klammern automatisch hervorheben");
			chkAutoBadBraceHighlight.Text =	Lng.Str("Settings.chkAutoBadBraceHighlight","Nicht passende Klammern ebenfalls hervorheben");
			chkInpHlpTags.Text =			Lng.Str("Settings.chkInpHlpTags","Tags automatisch schließen");
			chkInpHlpQuotes.Text =			Lng.Str("Settings.chkInpHlpQuotes","Anführungszeichen automatish schließen");

			grpSpChars.Text =				Lng.Str("Settings.grpSpChars","Tabelle für Sonderzeichen");
			// The two radio buttons choose between the special character table named by the
			// language file and a file picked by the user.
			rbSpCharDefault.Text =			Lng.Str("Settings.rbSpCharDefault","Vorgabe der Sprachdatei verwenden");
			rbSpCharUserDef.Text =			Lng.Str("Settings.rbSpCharUserDef","Benutzerdeinierte Datei:");

			chkOverwriteMode.Text =			Lng.Str("Settings.chkOverwriteMode","Überschreiben-Modus als Vorgabe");

			lblEditViewTitle.Text =			Lng.Str("Settings.lblEditViewTitle","Ansicht");
			lblEditViewDesc.Text =			Lng.Str("Settings.lblEditViewDesc","Diese Einstellungen bestimmen das Erscheinungsbild des Editors.");

			grpFont.Text =					Lng.Str("Settings.grpFont","Schrift");
			lblFixedFont.Text =				Lng.Str("Settings.lblFixedFont","Schrift:");
			btnFixedFontDefault.Text =		Lng.Str("Settings.btnFixedFontDefault","Standard");

			grpEdge.Text =					Lng.Str("Settings.grpEdge","Zeilenumbrüche und rechte Randmarkierung");
			lblEdge.Text =					Lng.Str("Settings.lblEdge","Kennzeichnungsart:");
			
			// Edge marking by index: 0 none, 1 a line, 2 background colour.
			cmbEdge.Items.Clear();
			cmbEdge.Items.Add(Lng.Str("Settings.cmbEdgeNone","Keine"));
			cmbEdge.Items.Add(Lng.Str("Settings.cmbEdgeLine","Linie"));
			cmbEdge.Items.Add(Lng.Str("Settings.cmbEdgeBack","Hintergrund"));

			lblEdgeColor.Text =				Lng.Str("Settings.lblEdgeColor","Farbe:");
			lblEdgeColumn.Text =			Lng.Str("Settings.lblEdgeColumn","Randmarkierung nach:");
			// lblChars1 and lblChars2 both read "Settings.lblChars", so changing that one key
			// changes both unit labels.
			lblChars1.Text =				Lng.Str("Settings.lblChars","Zeichen");

			chkShowEol.Text =				Lng.Str("Settings.chkShowEol","Zeilenumbrüche anzeigen");

			grpTabIndent.Text =				Lng.Str("Settings.grpTabIndent","Tabulatoren und Einrückungen");
			lblTabWidth.Text =				Lng.Str("Settings.lblTabWidth","Tabulatorweite:");
			lblChars2.Text =				Lng.Str("Settings.lblChars","Zeichen");
			lblIndentGuidesColor.Text =		Lng.Str("Settings.lblIndentGuidesColor","Farbe:");
			chkIndentGuides.Text =			Lng.Str("Settings.chkIndentGuides","Einrückungsebenen anzeigen");
			chkShowWS.Text =				Lng.Str("Settings.chkShowWS","Leerzeichen und Tabulatoren anzeigen");
			chkDontUseTabs.Text =			Lng.Str("Settings.chkDontUseTabs","Leerzeichen statt Tabulatoren verwenden");
			chkAutoIndent.Text =			Lng.Str("Settings.chkAutoIndent","Zeilen automatisch einrücken");

			chkShowBookmarkMargin.Text =	Lng.Str("Settings.chkShowBookmarkMargin","Lesezeichen-Leiste anzeigen");
			chkShowLineNumbers.Text =		Lng.Str("Settings.chkShowLineNumbers","Zeilennummern anzeigen");
			chkCodeFolding.Text =			Lng.Str("Settings.chkCodeFolding","Code-Folding aktivieren");

			grpTabs.Text =					Lng.Str("Settings.grpTabs","Dateiregister");
			chkDocTabMultiLine.Text =		Lng.Str("Settings.chkDocTabMultiLine","Dateiregister in mehreren Zeilen anzeigen");
			lblTabsPos.Text =				Lng.Str("Settings.lblTabsPos","Position der Register:");
			rbTabsPosTop.Text =				Lng.Str("Settings.rbTabsPosTop","Oben");
			rbTabsPosBottom.Text =			Lng.Str("Settings.rbTabsPosBottom","Unten");

			chkCaretLineVisible.Text =		Lng.Str("Settings.chkCaretLineVisible","Aktuelle Zeile hervorheben");
			lblCaretLineColor.Text =		Lng.Str("Settings.lblCaretLineColor","Farbe:");

			lblFilterTitle.Text =			Lng.Str("Settings.lblFilterTitle","Dateifilter");
			lblFilterDesc.Text =			Lng.Str("Settings.lblFilterDesc","Hier können die Dateifilter für die Dateidialoge festgelegt werden. Auch die Syntaxhervorhebung richtet sich nach diesen Einstellungen.");

			// The filter toolbar buttons show only icons, so their translated text goes into
			// ToolTipText rather than Text.
			tbFilterNew.ToolTipText =		Lng.Str("Settings.tbFilterNew","Neuen Filter erstellen");
			tbFilterDelete.ToolTipText =	Lng.Str("Settings.tbFilterDelete","Filter löschen");
			tbFilterSort.ToolTipText =		Lng.Str("Settings.tbFilterSort","Sortieren");
			tbFilterUp.ToolTipText =		Lng.Str("Settings.tbFilterUp","Nach oben verschieben");
			tbFilterDown.ToolTipText =		Lng.Str("Settings.tbFilterDown","Nach unten verschieben");

			colFilterName.Text =			Lng.Str("Settings.colFilterName","Name");
			colFilterFilter.Text =			Lng.Str("Settings.colFilterFilter","Filter");
			colFilterDefExt.Text =			Lng.Str("Settings.colFilterDefExt","Standard");
			colFilterSyntax.Text =			Lng.Str("Settings.colFilterSyntax","Syntax");

			lblFilterName.Text =			Lng.Str("Settings.lblFilterName","Name:");
			lblFilterFilter.Text =			Lng.Str("Settings.lblFilterFilter","Filter:");
			lblFilterDefExt.Text =			Lng.Str("Settings.lblFilterDefExt","Standard:");
			lblFilterSyntax.Text =			Lng.Str("Settings.lblFilterSyntax","Syntax:");

			// The syntax list is filled by a shared helper rather than by translated entries here,
			// so its entries do not come from "Settings." keys.
			HlpMain.UpdateHighlighterComboBox(cmbFilterSyntax);

			lblIntegrateTitle.Text =		Lng.Str("Settings.lblIntegrateTitle","Integration");
			// The integration page's texts: the file type list, its select buttons and the
			// Explorer, "Send to" and Start menu options.
			lblIntegrateDesc.Text =			Lng.Str("Settings.lblIntegrateDesc","Legen Sie hier die Art der Integration in den Windows Explorer fest und bestimmen Sie die Dateitypen, die mit PlainEdit.NET geöffnet werden sollen.");
			
			btnAssocSelAll.Text =			Lng.Str("Settings.btnAssocSelAll","Alle auswählen");
			btnAssocSelNone.Text =			Lng.Str("Settings.btnAssocSelNone","Alle abwählen");

			grpIntegrateExts.Text =			Lng.Str("Settings.grpIntegrateExts","Dateien mit PlainEdit.NET öffnen");
			grpIntegrateExplorer.Text =		Lng.Str("Settings.grpIntegrateExplorer","Explorer-Integration");
			chkIntegrateContextAll.Text =	Lng.Str("Settings.chkIntegrateContextAll","In das Kontext-Menü aller Benutzer");
			chkIntegrateContextUser.Text =	Lng.Str("Settings.chkIntegrateContextUser","In das Kontext-Menü des aktuellen Benutzers");
			chkIntegrateSendTo.Text =		Lng.Str("Settings.chkIntegrateSendTo","In das \"Senden an\"-Menü integrieren");
			chkIntegratePrograms.Text =		Lng.Str("Settings.chkIntegratePrograms","In das Startmenü (Gruppe \"Programme\") integrieren");
			btnAssociateNow.Text =			Lng.Str("Settings.btnAssociateNow","Jetzt zuweisen");

			lblTemplatesTitle.Text =		Lng.Str("Settings.lblTemplatesTitle","Textvorlagen");
			lblTemplatesDesc.Text =			Lng.Str("Settings.lblTemplatesDesc","Textvorlagen ermöglichen das schnelle Einfügen von Texten, die unter anderem auch Platzhalter enhalten können.");
			// The template page's labels and the tooltips of its new, rename and delete buttons.
			lblTemplateName.Text =			Lng.Str("Settings.lblTemplateName","Vorlage:");
			lblTemplateMenuText.Text =		Lng.Str("Settings.lblTemplateMenuText","Menütext:");
			tbTemplateNew.ToolTipText =		Lng.Str("Settings.tbTemplateNew","Neue Vorlage erstellen");
			tbTemplateRename.ToolTipText =	Lng.Str("Settings.tbTemplateRename","Vorlage umbenennen");
			tbTemplateDelete.ToolTipText =	Lng.Str("Settings.tbTemplateDelete","Vorlage löschen");
			lblTemplateBefore.Text =		Lng.Str("Settings.lblTemplateBefore","Vor der Auswahl einfügen:");
			lblTemplateAsSel.Text =			Lng.Str("Settings.lblTemplateAsSel","Als Auswahl einfügen:");
			lblTemplateAfter.Text =			Lng.Str("Settings.lblTemplateAfter","Nach der Auswahl einfügen:");

			lblAppsTitle.Text =				Lng.Str("Settings.lblAppsTitle","Programme");
			lblAppsDesc.Text =				Lng.Str("Settings.lblAppsDesc","Mit den hier festgelegten Programmen können Dateien im Editor geöffnet oder ausgeführt werden.");

			// The popup menu entries and the toolbar tooltips below use the same
			// "Settings.tbApp..." keys, so the two stay worded alike.
			pmnuAppsNew.Text =				Lng.Str("Settings.tbAppNew","Neues Programm hinzufügen");
			pmnuAppsDelete.Text =			Lng.Str("Settings.tbAppDelete","Programm löschen");
			pmnuAppsSort.Text =				Lng.Str("Settings.tbAppSort","Sortieren");
			pmnuAppsUp.Text =				Lng.Str("Settings.tbAppUp","Nach oben verschieben");
			pmnuAppsDown.Text =				Lng.Str("Settings.tbAppDown","Nach unten verschieben");
			
			tbAppNew.ToolTipText =			Lng.Str("Settings.tbAppNew","Neues Programm hinzufügen");
			tbAppDelete.ToolTipText =		Lng.Str("Settings.tbAppDelete","Programm löschen");
			tbAppSort.ToolTipText =			Lng.Str("Settings.tbAppSort","Sortieren");
			tbAppUp.ToolTipText =			Lng.Str("Settings.tbAppUp","Nach oben verschieben");
			tbAppDown.ToolTipText =			Lng.Str("Settings.tbAppDown","Nach unten verschieben");

			colAppName.Text =				Lng.Str("Settings.colAppName","Name");
			colAppFilename.Text =			Lng.Str("Settings.colAppFilename","Dateiname");
			colAppParam.Text =				Lng.Str("Settings.colAppParam","Parameter");
			colAppShow.Text =				Lng.Str("Settings.colAppShow","Fenster");
			colAppShortcut.Text =			Lng.Str("Settings.colAppShortcut","Shortcut");

			lblAppName.Text =				Lng.Str("Settings.lblAppName","Name:");
			lblAppFilename.Text =			Lng.Str("Settings.lblAppFilename","Dateiname:");
			lblAppParam.Text =				Lng.Str("Settings.lblAppParam","Parameter:");
			lblAppShortcut.Text =			Lng.Str("Settings.lblAppShortcut","Shortcut:");

			lblAppShow.Text =				Lng.Str("Settings.lblAppShow","Fenster:");
			
			// Window state by index: 0 normal, 1 maximized, 2 minimized.
			cmbAppShow.Items.Clear();
			cmbAppShow.Items.Add(Lng.Str("Settings.cmbAppShowDefault","Normal"));
			cmbAppShow.Items.Add(Lng.Str("Settings.cmbAppShowMax","Maximiert"));
			cmbAppShow.Items.Add(Lng.Str("Settings.cmbAppShowMin","Minimiert"));

			// Only the first entry is translated. The rest describe keys, not words.
			cmbAppShortcut.Items.Clear();
			cmbAppShortcut.Items.Add(Lng.Str("Settings.cmbAppShortcutNone","Keiner"));
			Keys pubKey;
			// Twenty slots follow, so item index i (1 to 20) stands for hotkey number i and index
			// 0 for no shortcut; the list has 21 entries in all.
			for(int i=1; i<=20; i++)
			{
				// For example, for i = 3 the id is "formMain.mnuExtrasApplicationHotKeyItem3", and
				// the key assigned to that id is looked up in the shared hotkey list.
				pubKey = HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.mnuExtrasApplicationHotKeyItem" + i.ToString());
				// The entry shows the key as text, so the list follows the current hotkey
				// assignment rather than the language file.
				cmbAppShortcut.Items.Add(HotKeys.GetKeyString(pubKey));
			}
			
			lblPluginsTitle.Text =	Lng.Str("Settings.lblPluginsTitle","Plugin-Verwaltung");
			lblPluginsDesc.Text =	Lng.Str("Settings.lblPluginsDesc","Hier können Plugins hinzugefügt, entfernt und konfiguriert werden.");

			tbPluginsAdd.ToolTipText =		Lng.Str("Settings.tbPluginsAdd","Plugin hinzufügen");
			tbPluginsDelete.ToolTipText =	Lng.Str("Settings.tbPluginsDelete","Plugin entfernen");
			tbPluginsSort.ToolTipText =		Lng.Str("Settings.tbPluginsSort","Sortieren");
			tbPluginsUp.ToolTipText =		Lng.Str("Settings.tbPluginsUp","Nach oben verschieben");
			tbPluginsDown.ToolTipText =		Lng.Str("Settings.tbPluginsDown","Nach unten verschieben");
			tbPluginsConfig.ToolTipText =	Lng.Str("Settings.tbPluginsConfig","Plugin konfigurieren");
			// The download button is the only plugin button with visible text. Its tooltip copies
			// that text, so this order is needed: it must be set after Text has been translated.
			tbPluginsDownload.Text =		Lng.Str("Settings.tbPluginsDownload","Plugins herunterladen");
			tbPluginsDownload.ToolTipText =	tbPluginsDownload.Text;

			// The plugin popup menu reuses the toolbar keys, as the program list does.
			pmnuPluginsAdd.Text =		Lng.Str("Settings.tbPluginsAdd","Plugin hinzufügen");
			pmnuPluginsDelete.Text =	Lng.Str("Settings.tbPluginsDelete","Plugin entfernen");
			pmnuPluginsSort.Text =		Lng.Str("Settings.tbPluginsSort","Sortieren");
			pmnuPluginsUp.Text =		Lng.Str("Settings.tbPluginsUp","Nach oben verschieben");
			pmnuPluginsDown.Text =		Lng.Str("Settings.tbPluginsDown","Nach unten verschieben");
			pmnuPluginsConfig.Text =	Lng.Str("Settings.tbPluginsConfig","Plugin konfigurieren");

			// Column headers and detail labels of the plugin list.
			colPluginName.Text =			Lng.Str("Settings.colPluginName","Name");
			colPluginVersion.Text =			Lng.Str("Settings.colPluginVersion","Version");
			colPluginState.Text =			Lng.Str("Settings.colPluginState","Status");
			colPluginPath.Text =			Lng.Str("Settings.colPluginPath","Pfad");

			lblPluginName.Text =			Lng.Str("Settings.lblPluginName","Plugin:");
			lblPluginAuthor.Text =			Lng.Str("Settings.lblPluginAuthor","Autor:");
			lblPluginEMail.Text =			Lng.Str("Settings.lblPluginEMail","E-Mail:");
			lblPluginURL.Text =				Lng.Str("Settings.lblPluginURL","Webseite:");
			lblPluginDesc.Text =			Lng.Str("Settings.lblPluginDesc","Beschreibung:");

			// These buttons get only a tooltip through the shared ToolTip component; their visible
			// captions are not set here.
			ttSettings.SetToolTip(btnSpCharUserDefSel,			Lng.Str("Settings.btnSpCharUserDefSel","Datei auswählen..."));
			ttSettings.SetToolTip(btnFixedFontSel,				Lng.Str("Settings.btnFixedFontSel","Schriftart auswählen..."));
			ttSettings.SetToolTip(btnEdgeColor,					Lng.Str("Settings.btnEdgeColor","Farbe auswählen..."));
			ttSettings.SetToolTip(btnIndentGuidesColor,			Lng.Str("Settings.btnIndentGuidesColor","Farbe auswählen..."));
			ttSettings.SetToolTip(btnAppFilenameSel,			Lng.Str("Settings.btnAppFilenameSel","Programmdatei auswählen..."));

			// OK and Cancel use "General." keys rather than "Settings." keys, like the font name
			// and size at the top.
			btnOk.Text =		Lng.Str("General.Button.Ok","Ok");
			btnCancel.Text =	Lng.Str("General.Button.Cancel","Abbrechen");
		}
	}
}
