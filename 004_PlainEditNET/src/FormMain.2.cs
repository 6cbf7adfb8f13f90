using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using System.Windows.Forms;
using PlainEditNET.Api;
using Microsoft.Win32;

#if LEGAL_SCINTILLANET
using SciLexer;
using ScintillaNET;
#else
using ScintillaPrintNET;
#endif

namespace PlainEditNET {
    public partial class formMain: Form {
        #region -=[ UpdateLanguage ]=----------------------------------------------------

        private void UpdateLanguage() {
            // Shortcuts anlegen...
            HotKeys.InitHotKeyTable();
            HotKeys.InitHotKeyList(ref HlpMain.pubHotKeyList);
            HotKeys.LoadHotKeys(Settings.Config.UserDataPath + "Hotkeys.dat", ref HlpMain.pubHotKeyList);

            // Styles anwenden
            int fontSize;
            try { fontSize = Convert.ToInt32(Lng.Str("General.Font.Size", "8")); } catch { fontSize = 8; }
            this.Font = new Font(Lng.Str("General.Font.Name", "Tahoma"), fontSize);
            this.mnuMain.Font = this.Font;
            this.tbMain.Font = this.Font;
            this.ssStatus.Font = this.Font;

            // Menüpunkte aktualisieren...
            string str;
            //----mnuMain----------------------------------------------------------------------
            str = Lng.Str("Main.mnuLanguage", "Sprache");
            if (str != "Language") str += " / Language";
            this.mnuLanguage.Text =                                 str;
            this.mnuFile.Text =                                     Lng.Str("Main.mnuFile", "&Datei");
            this.mnuFileNew.Text =                                    Lng.Str("Main.mnuFileNew", "&Neu");
            this.mnuFileNewNew.Text =                                    Lng.Str("Main.mnuFileNewNew", "&Neue Datei");
            this.mnuFileNewDocTemplate.Text =                                    Lng.Str("Main.mnuFileNewDocTemplate", "&Dokumentvorlage auswählen...");
            this.mnuFileOpen.Text =                                   Lng.Str("Main.mnuFileOpen", "&Öffnen...");
            this.mnuFileFileFind.Text =                                   Lng.Str("Main.mnuFileFileFind", "Suchen und öffnen...");
            this.mnuFileReOpen.Text =                                 Lng.Str("Main.mnuFileReOpen", "Neu öffnen");
            this.mnuFileReOpenSelect.Text =                                     Lng.Str("Main.mnuFileReOpenSelect", "&Dateien neu öffnen...");
            this.mnuFileReload.Text =                                     Lng.Str("Main.mnuFileReload", "Neu &laden");
            this.mnuFileSave.Text =                                   Lng.Str("Main.mnuFileSave", "&Speichern");
            this.mnuFileSaveAs.Text =                                 Lng.Str("Main.mnuFileSaveAs", "Speichern &unter...");
            this.mnuFileSaveAll.Text =                                Lng.Str("Main.mnuFileSaveAll", "Alle spe&ichern");
            this.mnuFileFormat.Text =                                 Lng.Str("Main.mnuFileFormat", "Zeichen&kodierung");
            this.mnuFileFormatDefault.Text =                                    Lng.Str("Main.mnuFileFormatDefault", "&ANSI (Standard)");
            this.mnuFileFormatUtf8.Text =                                    Lng.Str("Main.mnuFileFormatUtf8", "UTF-&8");
            this.mnuFileFormatUnicodeLE.Text =                                    Lng.Str("Main.mnuFileFormatUnicodeLE", "&Unicode");
            this.mnuFileFormatUnicodeBE.Text =                                    Lng.Str("Main.mnuFileFormatUnicodeBE", "Unicode &Big-Endian");
            this.mnuFileFormatOriginal.Text =                                    Lng.Str("Main.mnuFileFormatOriginal", "&Original");
            this.mnuFileLineEnding.Text =                                 Lng.Str("Main.mnuFileLineEnding", "Zeilenum&brüche");
            this.mnuFileLineEndingWin.Text =                                    Lng.Str("Main.mnuFileLineEndingWin", "&Windows");
            this.mnuFileLineEndingMac.Text =                                    Lng.Str("Main.mnuFileLineEndingMac", "&MacIntosh");
            this.mnuFileLineEndingUnix.Text =                                    Lng.Str("Main.mnuFileLineEndingUnix", "&Unix");
            this.mnuFileLineEndingOrig.Text =                                    Lng.Str("Main.mnuFileLineEndingOrig", "&Original");
            this.mnuFileSessionLoad.Text =                                Lng.Str("Main.mnuFileSessionLoad", "Arbeitssitzung öffnen...");
            this.mnuFileSessionSave.Text =                                Lng.Str("Main.mnuFileSessionSave", "Arbeitssitzung speichern...");
            this.mnuFileClose.Text =                                  Lng.Str("Main.mnuFileClose", "S&chließen");
            this.mnuFileCloseAll.Text =                                   Lng.Str("Main.mnuFileCloseAll", "Alle sc&hließen");
            this.mnuFileCloseAllButCurrent.Text =                                   Lng.Str("Main.mnuFileCloseAllButCurrent", "Alle au&ßer aktuelle schließen");
            this.mnuFilePageSetup.Text =                              Lng.Str("Main.mnuFilePrintSettings", "Seite einrichten...");
            this.mnuFilePrintPreview.Text =                               Lng.Str("Main.mnuFilePrintPreview", "Druck&vorschau...");
            this.mnuFilePrint.Text =                                  Lng.Str("Main.mnuFilePrint", "&Drucken...");
            this.mnuFileProperties.Text =                             Lng.Str("Main.mnuFileProperties", "Dateieigenschaften...");
            this.mnuFileExit.Text =                                   Lng.Str("Main.mnuFileExit", "B&eenden");
            this.mnuEdit.Text =                                     Lng.Str("Main.mnuEdit", "&Bearbeiten");
            this.mnuEditUndo.Text =                                   Lng.Str("Main.mnuEditUndo", "&Rückgängig");
            this.mnuEditRedo.Text =                                   Lng.Str("Main.mnuEditRedo", "&Wiederholen");
            this.mnuEditCut.Text =                                    Lng.Str("Main.mnuEditCut", "A&usschneiden");
            this.mnuEditCutAdd.Text =                                 Lng.Str("Main.mnuEditCutAdd", "Aussch&neiden && Anfügen");
            this.mnuEditCopy.Text =                                   Lng.Str("Main.mnuEditCopy", "&Kopieren");
            this.mnuEditCopyAdd.Text =                                Lng.Str("Main.mnuEditCopyAdd", "Kopieren && An&fügen");
            this.mnuEditPaste.Text =                                  Lng.Str("Main.mnuEditPaste", "&Einfügen");
            this.mnuEditCopyMemory.Text =                             Lng.Str("Main.mnuEditCopyMemory", "Kopieren in interne Ablage");
            for(int i=0; i<this.mnuEditCopyMemory.DropDownItems.Count; i++)  this.mnuEditCopyMemory.DropDownItems[i].Text = Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage &{0}", (i+1).ToString());
            this.mnuEditPasteMemory.Text =                            Lng.Str("Main.mnuEditPasteMemory", "Einfügen aus interner Ablage");
            for(int i=0; i<this.mnuEditPasteMemory.DropDownItems.Count; i++)  this.mnuEditPasteMemory.DropDownItems[i].Text = Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage &{0}", (i+1).ToString());
            this.mnuEditPasteFromFile.Text =                          Lng.Str("Main.mnuEditPasteFromFile", "Einfügen aus &Datei...");
            this.mnuEditCopyToFile.Text =                             Lng.Str("Main.mnuEditCopyToFile", "Aus&wahl speichern unter...");
            this.mnuEditSelBlockInBrackets.Text =                     Lng.Str("Main.mnuEditSelBlockInBrackets", "Text in Klammern markieren");
            this.mnuEditSelectAll.Text =                              Lng.Str("Main.mnuEditSelectAll", "&Alles markieren");
            this.mnuEditSelMode.Text =                                Lng.Str("Main.mnuEditSelMode", "Auswahl &ändern");
            this.mnuEditSelModeNormal.Text =                                  Lng.Str("Main.mnuEditSelModeNormal", "&Normal");
            this.mnuEditSelModeLines.Text =                                  Lng.Str("Main.mnuEditSelModeLines", "&Zeilen");
            this.mnuEditSelModeColumns.Text =                                  Lng.Str("Main.mnuEditSelModeColumns", "&Spalten");
            this.mnuSearch.Text =                                   Lng.Str("Main.mnuSearch", "&Suchen");
            this.mnuSearchSearch.Text =                                 Lng.Str("Main.mnuSearchSearch", "&Suchen && Ersetzen");
            this.mnuSearchSearchNext.Text =                                 Lng.Str("Main.mnuSearchSearchNext", "Suche vorwärts");
            this.mnuSearchSearchBack.Text =                                 Lng.Str("Main.mnuSearchSearchBack", "Suche rückwärts");
            this.mnuSearchIncSearch.Text =                                Lng.Str("Main.mnuSearchIncSearch", "&Inkrementelle Suche");
            this.mnuSearchBookmarkSwitch.Text =                               Lng.Str("Main.mnuSearchBookmarkSwitch", "&Lesezeichen umschalten");
            this.mnuSearchBookmarkPrev.Text =                               Lng.Str("Main.mnuSearchBookmarkPrev", "&Vorheriges Lesezeichen");
            this.mnuSearchBookmarkNext.Text =                               Lng.Str("Main.mnuSearchBookmarkNext", "&Nächstes Lesezeichen");
            this.mnuSearchBookmarkDeleteAll.Text =                               Lng.Str("Main.mnuSearchBookmarkDeleteAll", "All&e Lesezeichen entfernen");
            this.mnuSearchBookmarkSetUnset.Text =                               Lng.Str("Main.mnuSearchBookmarkSetUnset", "Lesezeichen setzen/entfernen");
            for(int i=0; i<this.mnuSearchBookmarkSetUnset.DropDownItems.Count; i++)  this.mnuSearchBookmarkSetUnset.DropDownItems[i].Text = Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen &{0}", (i+1).ToString());
            this.mnuSearchBookmarkUnsetAll.Text =                               Lng.Str("Main.mnuSearchBookmarkUnsetAll", "All&e Lesezeichen entfernen");
            this.mnuSearchBookmarkGoto.Text =                               Lng.Str("Main.mnuSearchBookmarkGoto", "Gehe zu Lesezeichen");
            for(int i=0; i<this.mnuSearchBookmarkGoto.DropDownItems.Count; i++) this.mnuSearchBookmarkGoto.DropDownItems[i].Text  = Lng.Str("Main.mnuSearchBookmarkGotoItem", "Lesezeichen &{0}", (i+1).ToString());
            this.mnuSearchGotoLine.Text =                             Lng.Str("Main.mnuSearchGotoLine", "Gehe zu &Zeile...");
            this.mnuSearchGotoPos.Text =                              Lng.Str("Main.mnuSearchGotoPos", "Gehe zu &Position...");
            this.mnuSearchGotoMatchBracket.Text =                     Lng.Str("Main.mnuSearchGotoMatchBracket", "Zur passenden Klammer springen");
            this.mnuSearchCursorPosNext.Text =                        Lng.Str("Main.mnuSearchCursorPosNext", "Nächste Sprungmarke");
            this.mnuSearchCursorPosPrev.Text =                        Lng.Str("Main.mnuSearchCursorPosPrev", "Vorherige Sprungmarke");
            this.mnuInsert.Text =                                   Lng.Str("Main.mnuInsert", "&Einfügen");
            this.mnuInsertDateTime.Text =                                 Lng.Str("Main.mnuInsertDateTime", "Datum / &Zeit");
            this.mnuInsertDateTimeDT.Text =                                   Lng.Str("Main.mnuInsertDateTimeDT", "Datum &und Zeit");
            this.mnuInsertDateTimeD.Text =                                   Lng.Str("Main.mnuInsertDateTimeD", "&Datum");
            this.mnuInsertDateTimeT.Text =                                   Lng.Str("Main.mnuInsertDateTimeT", "&Zeit");
            this.mnuInsertFileName.Text =                                 Lng.Str("Main.mnuInsertFileName", "&Dateiname");
            this.mnuInsertFileNamePathName.Text =                                   Lng.Str("Main.mnuInsertFileNamePathName", "Pfad &und Name");
            this.mnuInsertFileNamePath.Text =                                   Lng.Str("Main.mnuInsertFileNamePath", "Datei&pfad");
            this.mnuInsertFileNameName.Text =                                   Lng.Str("Main.mnuInsertFileNameName", "Datei&name");
            this.mnuInsertGUID.Text =                                 Lng.Str("Main.mnuInsertGUID", "&GUID");
            this.mnuInsertConsoleOutput.Text =                                Lng.Str("Main.mnuInsertConsoleOutput", "&Konsolenausgabe...");
            this.mnuInsertSpChars.Text =                              Lng.Str("Main.mnuInsertSpChars", "&Sonderzeichen...");
            this.mnuInsertClipboard.Text =                                Lng.Str("Main.mnuInsertClipboard", "Zwischen&ablage");
            this.mnuInsertClipBeforeLine.Text =                                   Lng.Str("Main.mnuInsertClipBeforeLine", "&Vor jeder Zeile");
            this.mnuInsertClipAfterLine.Text =                                Lng.Str("Main.mnuInsertClipAfterLine", "&Nach jeder Zeile");
            this.mnuInsertClipBeforeSel.Text =                                    Lng.Str("Main.mnuInsertClipBeforeSel", "V&or der Auswahl");
            this.mnuInsertClipAfterSel.Text =                                 Lng.Str("Main.mnuInsertClipAfterSel", "N&ach der Auswahl");
            this.mnuInsertContentTemplate.Text =                              Lng.Str("Main.mnuInsertContentTemplate", "&Inhaltsvorlagen");
            this.mnuInsertContentTemplateSelect.Text =                              Lng.Str("Main.mnuInsertContentTemplateSelect", "&Inhaltsvorlage auswählen...");
            this.mnuInsertTextTemplate.Text =                         Lng.Str("Main.mnuInsertTextTemplate", "&Textvorlagen");
            this.mnuFormat.Text =                                   Lng.Str("Main.mnuFormat", "&Format");
            this.mnuFormatConvert.Text =                                 Lng.Str("Main.mnuFormatConvert", "Text &konvertieren");
            this.mnuFormatConvertInternet.Text =                                    Lng.Str("Main.mnuFormatConvertInternet", "&Internet");
            this.mnuFormatConvertReplaceDelete.Text =                                   Lng.Str("Main.mnuFormatConvertReplaceDelete", "&Ersetzen und Entfernen");
            this.mnuFormatConvertAnsi2Utf8.Text =                                    Lng.Str("Main.mnuFormatConvertAnsi2Utf8", "ANSI in UTF-8");
            this.mnuFormatConvertAnsi2Utf7.Text =                                    Lng.Str("Main.mnuFormatConvertAnsi2Utf7", "ANSI in UTF-7");
            this.mnuFormatConvertUtf82Ansi.Text =                                    Lng.Str("Main.mnuFormatConvertUtf82Ansi", "UTF-8 in ANSI");
            this.mnuFormatConvertUtf72Ansi.Text =                                    Lng.Str("Main.mnuFormatConvertUtf72Ansi", "UTF-7 in ANSI");
            this.mnuFormatConvertCtrlChar2HtmlCode.Text =                                    Lng.Str("Main.mnuFormatConvertCtrlChar2HtmlCode", "HTML-Steuerzeichen kodieren");
            this.mnuFormatConvertSpChar2HtmlCode.Text =                                    Lng.Str("Main.mnuFormatConvertSpChar2HtmlCode", "Sonderzeichen in HTML-Codes");
            this.mnuFormatConvertSpChar2HtmlUniCode.Text =                                    Lng.Str("Main.mnuFormatConvertSpChar2HtmlUniCode", "Sonderzeichen in HTML-Unicodes");
            this.mnuFormatConvertText2Html.Text =                                    Lng.Str("Main.mnuFormatConvertText2Html", "Text in HTML-Kodierung");
            this.mnuFormatConvertHtml2Text.Text =                                    Lng.Str("Main.mnuFormatConvertHtml2Text", "HTML-Kodierung in Text");
            this.mnuFormatConvertText2Url.Text =                                    Lng.Str("Main.mnuFormatConvertText2Url", "Text in URL-Kodierung");
            this.mnuFormatConvertUrl2Text.Text =                                    Lng.Str("Main.mnuFormatConvertUrl2Text", "URL-Kodierung in Text");
            this.mnuFormatConvertText2QP.Text =                                   Lng.Str("Main.mnuFormatConvertText2QP", "Text in Quoted-Printable");
            this.mnuFormatConvertQP2Text.Text =                                   Lng.Str("Main.mnuFormatConvertQP2Text", "Quoted-Printable in Text");
            this.mnuFormatConvertText2Base64.Text =                                    Lng.Str("Main.mnuFormatConvertText2Base64", "Text in Base64");
            this.mnuFormatConvertBase642Text.Text =                                    Lng.Str("Main.mnuFormatConvertBase642Text", "Base64 in Text");
            this.mnuFormatConvertText2Hex.Text =                                    Lng.Str("Main.mnuFormatConvertText2Hex", "Text in Hexadezimal");
            this.mnuFormatConvertHex2Text.Text =                                     Lng.Str("Main.mnuFormatConvertHex2Text", "Hexadezimal in Text");
            this.mnuFormatConvertTab2Space.Text =                                    Lng.Str("Main.mnuFormatConvertTab2Space", "Tabulatoren in Leerzeichen");
            this.mnuFormatConvertSpace2Tab.Text =                                    Lng.Str("Main.mnuFormatConvertSpace2Tab", "Leerzeichen in Tabulatoren");
            this.mnuFormatConvertTrimStart.Text =                                    Lng.Str("Main.mnuFormatConvertTrimStart", "Whitespaces am Zeilenanfang entfernen");
            this.mnuFormatConvertTrimEnd.Text =                                   Lng.Str("Main.mnuFormatConvertTrimEnd", "Whitespaces am Zeilenende entfernen");
            this.mnuFormatConvertRemoveWhitespaces.Text =                                    Lng.Str("Main.mnuFormatConvertRemoveWhitespaces", "Überflüssige Whitespaces entfernen");
            this.mnuFormatConvertStripHtmlTags.Text =                               Lng.Str("Main.mnuFormatConvertStripHtmlTags", "HTML-Tags entfernen");
            this.mnuFormatConvertText2Upper.Text =                                    Lng.Str("Main.mnuFormatConvertText2Upper", "Text in Großbuchstaben");
            this.mnuFormatConvertText2Lower.Text =                                   Lng.Str("Main.mnuFormatConvertText2Lower", "Text in Kleinbuchstaben");
            this.mnuFormatConvertEnDeCryption.Text =                                    Lng.Str("Main.mnuFormatConvertEnDeCryption", "Ver- und Entschlüsseln");
            this.mnuFormatConvertRot5.Text =                                    Lng.Str("Main.mnuFormatConvertRot5", "ROT-5");
            this.mnuFormatConvertRot13.Text =                                    Lng.Str("Main.mnuFormatConvertRot13", "ROT-13");
            this.mnuFormatConvertRot513.Text =                                   Lng.Str("Main.mnuFormatConvertRot513", "ROT-5 und ROT-13");
            this.mnuFormatConvertRot47.Text =                                    Lng.Str("Main.mnuFormatConvertRot47", "ROT-47");
            this.mnuFormatParIndent.Text =                                Lng.Str("Main.mnuFormatParIndent", "Absatz e&inrücken");
            this.mnuFormatParUnindent.Text =                               Lng.Str("Main.mnuFormatParUnindent", "Absatz a&usrücken");
            this.mnuFormatSortLinesAsc.Text =                                 Lng.Str("Main.mnuFormatSortLinesAsc", "Zeilen aufsteigend &sortieren (A-Z)");
            this.mnuFormatSortLinesDesc.Text =                                 Lng.Str("Main.mnuFormatSortLinesDesc", "Zeilen a&bsteigend sortieren (Z-A)");
            this.mnuFormatMoveLinesUp.Text =                                 Lng.Str("Main.mnuFormatMoveLinesUp", "Zeilen nach oben verschieben");
            this.mnuFormatMoveLinesDown.Text =                                Lng.Str("Main.mnuFormatMoveLinesDown", "Zeilen nach unten verschieben");
            this.mnuFormatDeleteLines.Text =                              Lng.Str("Main.mnuFormatDeleteLines", "Zeilen &löschen");
            this.mnuFormatDeleteLinesEmpty.Text =                                   Lng.Str("Main.mnuFormatDeleteLinesEmpty", "&Leere Zeilen");
            this.mnuFormatDeleteLinesNotUnique.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesNotUnique", "&Doppelte Zeilen");
            this.mnuFormatDeleteLinesBeginWith.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesBeginWith", "&Beginnen mit...");
            this.mnuFormatDeleteLinesContain.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesContain", "&Enthalten...");
            this.mnuFormatDeleteLinesEndWith.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesEndWith", "E&nden mit...");
            this.mnuFormatDeleteLinesNotBeginWith.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesNotBeginWith", "Beg&innen nicht mit...");
            this.mnuFormatDeleteLinesNotContain.Text =                                   Lng.Str("Main.mnuFormatDeleteLinesNotContain", "En&thalten nicht...");
            this.mnuFormatDeleteLinesNotEndWith.Text =                                   Lng.Str("Main.mnuFormatDeleteLinesNotEndWith", "En&den nicht mit...");
            this.mnuFormatDeleteLinesMatch.Text =                                    Lng.Str("Main.mnuFormatDeleteLinesMatch", "Entsprechen (RegEx)...");
            this.mnuFormatDeleteLinesNotMatch.Text =                                   Lng.Str("Main.mnuFormatDeleteLinesNotMatch", "Entsprechen nich (RegEx)...");
            this.mnuFormatFillSelection.Text =                                Lng.Str("Main.mnuFormatFillSelection", "Auswahl mit Zeichen &füllen");
            this.mnuFormatJoinLines.Text =                                Lng.Str("Main.mnuFormatJoinLines", "Zeilen &verbinden");
            this.mnuFormatWrap.Text =                              Lng.Str("Main.mnuFormatWrap", "Lange Zeilen umbrechen...");
            this.mnuFormatReplaceHtmlSpChars.Text =                                Lng.Str("Main.mnuFormatReplaceHtmlSpChars", "Benannte HTML-Sonderzeichen ersetzen");
            this.mnuFormatUseXHtmlTags.Text =                                Lng.Str("Main.mnuFormatUseXHtmlTags", "XHTML-Tags verwenden");
            this.mnuView.Text =                                     Lng.Str("Main.mnuView", "&Ansicht");
            this.mnuViewSyntax.Text =                                  Lng.Str("Main.mnuViewSyntax", "&Syntaxhervorhebung");
            this.mnuViewCodepage.Text =                               Lng.Str("Main.mnuViewCodepage", "Codepage");
            this.mnuViewCodepageDefault.Text =                                    Lng.Str("Main.mnuViewCodepageDefault", "Standard (ANSI / SBCS)");
            this.mnuViewCodepageUTF8.Text =                                    Lng.Str("Main.mnuViewCodepageUTF8", "Unicode (UTF-8)");
            this.mnuViewWordWrap.Text =                               Lng.Str("Main.mnuViewWordWrap", "Zeilenumbruch");
            this.mnuViewWordWrapNone.Text =                                   Lng.Str("Main.mnuViewWordWrapNone", "&Keiner");
            this.mnuViewWordWrapWords.Text =                                   Lng.Str("Main.mnuViewWordWrapWords", "&Wörter");
            this.mnuViewWordWrapChars.Text =                                   Lng.Str("Main.mnuViewWordWrapChars", "&Zeichen");
            this.mnuViewShowEOL.Text =                              Lng.Str("Main.mnuViewShowEOL", "Zeilenumbrüche anzeigen");
            this.mnuViewShowWS.Text =                                Lng.Str("Main.mnuViewShowWS", "Leerzeichen anzeigen");
            this.mnuViewIndentGuides.Text =                              Lng.Str("Main.mnuViewIndentGuides", "Einrückungsebenen anzeigen");
            this.mnuViewShowBookmarkMargin.Text =                              Lng.Str("Main.mnuViewShowBookmarkMargin", "Lesezeichen-Leiste anzeigen");
            this.mnuViewShowLineNumbers.Text =                              Lng.Str("Main.mnuViewShowLineNumbers", "Zeilennummern anzeigen");
            this.mnuViewShowToolBar.Text =                               Lng.Str("Main.mnuViewShowToolBar", "Symbolleiste anzeigen");
            this.mnuViewShowStatusBar.Text =                                   Lng.Str("Main.mnuViewShowStatusBar", "Statusleiste anzeigen");
            this.mnuViewShowSideBar.Text =                               Lng.Str("Main.mnuViewShowSideBar", "Linker Anzeigenbereich sichtbar");
            this.mnuViewCodeFolding.Text =                              Lng.Str("Main.mnuViewCodeFolding", "Code-&Folding");
            this.mnuViewCodeFoldingExpandAll.Text =                                Lng.Str("Main.mnuViewCodeFoldingExpandAll", "Alle &ausklappen");
            this.mnuViewCodeFoldingContractAll.Text =                                Lng.Str("Main.mnuViewCodeFoldingContractAll", "Alle &einklappen");
            this.mnuViewCodeFoldingToggleAll.Text =                                Lng.Str("Main.mnuViewCodeFoldingToggleAll", "Alle &umschalten");
            this.mnuViewReadOnly.Text =                             Lng.Str("Main.mnuViewReadOnly", "Eingabe sperren");
            this.mnuViewEditorFont.Text =                             Lng.Str("Main.mnuViewEditorFont", "Editorschrift");
            this.mnuViewEditorFontZoomIn.Text =                                Lng.Str("Main.mnuViewEditorFontZoomIn", "Ver&größern");
            this.mnuViewEditorFontZoomOut.Text =                                Lng.Str("Main.mnuViewEditorFontZoomOut", "Ver&kleinern");
            this.mnuViewEditorFontZoomNormal.Text =                                   Lng.Str("Main.mnuViewEditorFontZoomNormal", "&Normale Größe");
            this.mnuViewTopMost.Text =                             Lng.Str("Main.mnuViewTopMost", "Programmfenster oben halten");
            this.mnuViewDocList.Text =                               Lng.Str("Main.mnuViewDocList", "Dokumentliste...");
            this.mnuExtras.Text =                                   Lng.Str("Main.mnuExtras", "E&xtras");
            this.mnuExtrasExecuteSelection.Text =                               Lng.Str("Main.mnuExtrasExecuteSelection", "&Auswahl ausführen");
            this.mnuExtrasApplications.Text =                                   Lng.Str("Main.mnuExtrasApplications", "&Programme");
            this.mnuExtrasStartWithDefault.Text =                                   Lng.Str("Main.mnuExtrasStartWithDefault", "Mit Standardprogramm &öffnen");
            this.mnuExtrasOpenContainingFolder.Text =                               Lng.Str("Main.mnuExtrasOpenContainingFolder", "&Enthaltenden Ordner öffnen");
            this.mnuExtrasShortcuts.Text =                              Lng.Str("Main.mnuExtrasShortcuts", "&Shortcuts anpassen...");
            this.mnuExtrasSettings.Text =                                Lng.Str("Main.mnuExtrasSettings", "Ein&stellungen...");
            this.mnuHelp.Text =                                  Lng.Str("Main.mnuHelp", "&Hilfe");
            this.mnuHelpHelp.Text =                                       Lng.Str("Main.mnuHelpHelp", "&Hilfe");
            this.mnuHelpWebsite.Text =                                    Lng.Str("Main.mnuHelpWebsite", "&Produktseite besuchen");
            this.mnuHelpEMail.Text =                                Lng.Str("Main.mnuHelpEMail", "E-&Mail an den Autor senden");
            this.mnuHelpDonate.Text =                            Lng.Str("Main.mnuHelpDonate", "{0} &unterstützen", "PlainEdit.NET");
            this.mnuHelpAbout.Text =                                Lng.Str("Main.mnuHelpAbout", "&Info über {0}", "PlainEdit.NET");
            //----tabControlSearchResults-----------------------------------------------------
            this.tabBottomSR.Text =                                 Lng.Str("Main.tabBottomSR", "Suchen & Ersetzen");
            this.grpSearchOptions.Text =                            Lng.Str("Main.grpSearchOptions", "Suchoptionen");
            this.lblSearchDirection.Text =                            Lng.Str("Main.lblSearchDirection", "Suchrichtung:");
            int sd = cmbSearchDirection.SelectedIndex;
            this.cmbSearchDirection.Items.Clear();
            this.cmbSearchDirection.Items.Add(            Lng.Str("Main.cmbSearchDirectionFW", "Vorwärts"));
            this.cmbSearchDirection.Items.Add(            Lng.Str("Main.cmbSearchDirectionBW", "Rückwärts"));
            if(sd >= 0 && sd < this.cmbSearchDirection.Items.Count)   this.cmbSearchDirection.SelectedIndex = (sd);
            this.lblSearchWordPos.Text =                              Lng.Str("Main.lblSearchWordPos", "Wortsuche:");
            int sd2 = cmbSearchWordPos.SelectedIndex;
            this.cmbSearchWordPos.Items.Clear();
            this.cmbSearchWordPos.Items.Add(              Lng.Str("Main.cmbSearchWordPosNone", "Keine Einschränkung"));
            this.cmbSearchWordPos.Items.Add(              Lng.Str("Main.cmbSearchWordPosBegin", "Am Wortanfang"));
            this.cmbSearchWordPos.Items.Add(              Lng.Str("Main.cmbSearchWordPosWhole", "Ganzes Wort"));
            if(sd2 >= 0 && sd2 < this.cmbSearchWordPos.Items.Count)   this.cmbSearchWordPos.SelectedIndex = (sd2);
            this.chkSearchAllFiles.Text =                           Lng.Str("Main.chkSearchAllFiles", "Alle Dateien durchsuchen");
            this.chkSearchAllHits.Text =                            Lng.Str("Main.chkSearchAllHits", "Alle Treffer anzeigen");
            this.chkSearchMultiLine.Text =                          Lng.Str("Main.chkSearchMultiLine", "Mehrzeiliges Suchen und Ersetzen");
            this.chkSearchRegEx.Text =                              Lng.Str("Main.chkSearchRegEx", "Reguläre Ausdrücke verwenden");
            this.chkSearchMatchCase.Text =                          Lng.Str("Main.chkSearchMatchCase", "Groß-/Kleinschreibung beachten");
            this.chkSearchReplaceAllInSel.Text =                        Lng.Str("Main.chkSearchReplaceAllInSel", "\"Alles ersetzen\" nur in Markierung");
            this.chkSearchStartAtTopBottom.Text =                       Lng.Str("Main.chkSearchStartAtTopBottom", "Am Textanfang bzw. Textende beginnen");
            this.lblSearchSearch.Text =                             Lng.Str("Main.lblSearchSearch", "Suchen nach:");
            this.lblSearchReplace.Text =                            Lng.Str("Main.lblSearchReplace", "Ersetzen mit:");
            this.btnReplaceAll.Text =                           Lng.Str("Main.btnReplaceAll", "Alle ersetzen");
            this.btnReplaceSel.Text =                               Lng.Str("Main.btnReplaceSel", "Auswahl ersetzen");
            this.btnSearch.Text =                                   Lng.Str("Main.btnSearch", "Suchen");
            this.tabBottomResults.Text =                              Lng.Str("Main.tabBottomResults", "Suchergebnisse");
            this.colFile.Text =                                     Lng.Str("Main.colFile", "Datei");
            this.colLine.Text =                                     Lng.Str("Main.colLine", "Zeile");
            this.colColumn.Text =                                   Lng.Str("Main.colColumn", "Spalte");
            this.colPos.Text =                                      Lng.Str("Main.colPos", "Position");
            this.colLen.Text =                                      Lng.Str("Main.colLen", "Länge");
            this.lblResults.Text =                                 Lng.Str("Main.lblResults", "Treffer: {0}", "0");
            //----StatusBar-------------------------------------------------------------------
            ssStatusPos.Text =                                      Lng.Str("Main.ssStatusPos", "Ze {0}, Sp {1}, Pos {2} (Mark {3})", "0\0\0\0");
            ssStatusSize.Text =                                     Lng.Str("Main.ssStatusSize", "{0} Byte", "0");
            ssStatusFileName.Text =                                 Lng.Str("Main.ssStatusFileName", "Unbenannt");
            //----ToolBar---------------------------------------------------------------------
            this.tbMainIncSearchLabel.Text =                        Lng.Str("Main.tbMainIncSearchLabel", "Suche:");

            this.tbMainNew.ToolTipText =                            Lng.Str("Main.tbMainNew", "Neues Dokument erstellen");
            this.tbMainOpen.ToolTipText =                           Lng.Str("Main.tbMainOpen", "Datei öffnen");
            this.tbMainSave.ToolTipText =                           Lng.Str("Main.tbMainSave", "Datei speichern");
            this.tbMainSaveAll.ToolTipText =                        Lng.Str("Main.tbMainSaveAll", "Alle Dateien speichern");
            this.tbMainClose.ToolTipText =                          Lng.Str("Main.tbMainClose", "Datei schließen");
            this.tbMainCloseAll.ToolTipText =                       Lng.Str("Main.tbMainCloseAll", "Alle Dateien schließen");
            this.tbMainFormat.ToolTipText =                         Lng.Str("Main.tbMainFormat", "Zeichenkodierung");
            this.tbMainLineEnding.ToolTipText =                     Lng.Str("Main.tbMainLineEnding", "Zeilenumbrüche");
            this.tbMainUndo.ToolTipText =                           Lng.Str("Main.tbMainUndo", "Rückgängig");
            this.tbMainRedo.ToolTipText =                           Lng.Str("Main.tbMainRedo", "Wiederholen");
            this.tbMainSearch.ToolTipText =                         Lng.Str("Main.tbMainSearch", "Suchen & Ersetzen");
            this.tbMainGotoLine.ToolTipText =                       Lng.Str("Main.tbMainGotoLine", "Gehe zu Zeile...");
            this.tbMainSyntax.ToolTipText =                         Lng.Str("Main.tbMainSyntax", "Syntaxhervorhebung");
            this.tbMainReplaceHtmlSpChars.ToolTipText =                 Lng.Str("Main.tbMainReplaceHtmlSpChars", "Benannte HTML-Sonderzeichen ersetzen");
            this.tbMainUseXHtmlTags.Text =                          Lng.Str("Main.tbMainUseXHtmlTags", "XHTML-Tags verwenden");
            this.tbMainWordWrap.ToolTipText =                       Lng.Str("Main.tbMainWordWrap", "Zeilenumbruch");
            //----SideBar---------------------------------------------------------------------------------------------------------------
            this.pmnuSideClose.Text =                           Lng.Str("Main.pmnuSideClose", "Au&sblenden");
            this.tbSideSnip.Text =                                  Lng.Str("Main.tbSideSnip", "Snippets");
            this.tbSideSnip.ToolTipText =                           Lng.Str("Main.tbSideSnipToolTip", "Snippets");
            //----pmnuTextBox------------------------------------------------------------------------------------------------------
            this.pmnuEditUndo.Text =                          Lng.Str("Main.mnuEditUndo", "&Rückgängig");
            this.pmnuEditRedo.Text =                          Lng.Str("Main.mnuEditRedo", "&Wiederholen");
            this.pmnuEditCut.Text =                           Lng.Str("Main.mnuEditCut", "A&usschneiden");
            this.pmnuEditCopy.Text =                          Lng.Str("Main.mnuEditCopy", "&Kopieren");
            this.pmnuEditPaste.Text =                         Lng.Str("Main.mnuEditPaste", "&Einfügen");
            this.pmnuEditSelectAll.Text =                     Lng.Str("Main.mnuEditSelectAll", "&Alles markieren");
            //----pmnuEditTabs----------------------------------------------------------------------------------------------------
            this.pmnuTabClose.Text =                          Lng.Str("Main.mnuFileClose", "S&chließen");
            this.pmnuTabCloseAll.Text =                           Lng.Str("Main.mnuFileCloseAll", "Alle sc&hließen");
            this.pmnuTabCloseAllButCurrent.Text =                           Lng.Str("Main.mnuFileCloseAllButCurrent", "Alle au&ßer aktuelle schließen");
            this.pmnuTabSave.Text =                           Lng.Str("Main.mnuFileSave", "&Speichern");
            this.pmnuTabSaveAs.Text =                         Lng.Str("Main.mnuFileSaveAs", "Speichern &unter...");
            this.pmnuTabReload.Text =                          Lng.Str("Main.mnuFileReload", "Neu &laden");
            this.pmnuTabCopyFilePath.Text =                       Lng.Str("Main.pmnuTabCopyFilePath", "Dateinname kopieren");
            this.pmnuTabCopyFileName.Text =                      Lng.Str("Main.pmnuTabCopyFileName", "Datei&name kopieren");
            this.pmnuTabCopyDirectory.Text =                    Lng.Str("Main.pmnuTabCopyDirectory", "&Verzeichnis kopieren");
            this.pmnuTabCopyFullPath.Text =                     Lng.Str("Main.pmnuTabCopyFullPath", "Vollständigen P&fad kopieren");
            //----pmnu-------------------------------------------------------------------------------------------------------------------
            this.pmnuTextBoxCut.Text =                            Lng.Str("Main.mnuEditCut", "A&usschneiden");
            this.pmnuTextBoxCopy.Text =                             Lng.Str("Main.mnuEditCopy", "&Kopieren");
            this.pmnuTextBoxPaste.Text =                            Lng.Str("Main.mnuEditPaste", "&Einfügen");
            this.pmnuTextBoxSelAll.Text =                           Lng.Str("Main.mnuEditSelectAll", "&Alles markieren");
            this.pmnuTextBoxSearch.Text =                Lng.Str("Main.pmnuTextBoxSearch", "&Suchen (RegEx)");
            this.pmnuTextBoxSearchPoint.Text =               Lng.Str("Main.pmnuTextBoxSearchPoint", "Beliebiges Zeichen .");
            this.pmnuTextBoxSearchMask.Text =                    Lng.Str("Main.pmnuTextBoxSearchMask", "Sonderzeichen maskieren \\...");
            this.pmnuTextBoxSearchAsterisk.Text =                Lng.Str("Main.pmnuTextBoxSearchAsterisk", "Zeichen nicht oder beliebig oft wiederholen ...*");
            this.pmnuTextBoxSearchPlus.Text =                    Lng.Str("Main.pmnuTextBoxSearchPlus", "Zeichen mindestens ein Mal wiederholen ...+");
            this.pmnuTextBoxSearchBrack.Text =                   Lng.Str("Main.pmnuTextBoxSearchBrack", "Klammerausdruck (...)");
            this.pmnuTextBoxSearchRef.Text =                     Lng.Str("Main.pmnuTextBoxSearchRef", "Klammerausdruck referenzieren");
            for(int i=0; i<this.pmnuTextBoxSearchRef.DropDownItems.Count; i++)  this.pmnuTextBoxSearchRef.DropDownItems[i].Text = Lng.Str("Main.pmnuTextBoxSearchRefItem", "{0}. Klammerausdruck", (i+1).ToString());
            this.pmnuTextBoxSearchWordS.Text =                   Lng.Str("Main.pmnuTextBoxSearchWordS", "Beginn eines Wortes \\<...");
            this.pmnuTextBoxSearchWordE.Text =                   Lng.Str("Main.pmnuTextBoxSearchWordE", "Ende eines Wortes ...\\>");
            this.pmnuTextBoxSearchLineS.Text =                   Lng.Str("Main.pmnuTextBoxSearchLineS", "Beginn einer Zeile ^...");
            this.pmnuTextBoxSearchLineE.Text =                   Lng.Str("Main.pmnuTextBoxSearchLineE", "Ende einer Zeile ...$");
            this.pmnuTextBoxSearchSqBrack.Text =                 Lng.Str("Main.pmnuTextBoxSearchSqBrack", "Mehrere mögliche Zeichen [...]");
            this.pmnuTextBoxSearchSqBrackNot.Text =                  Lng.Str("Main.pmnuTextBoxSearchSqBrackNot", "Mehrere mögliche Zeichen negieren [^...]");
            this.pmnuTextBoxReplace.Text =              Lng.Str("Main.pmnuTextBoxReplace", "E&rsetzen (RegEx)");
            for(int i=0; i<this.pmnuTextBoxReplace.DropDownItems.Count; i++)  this.pmnuTextBoxReplace.DropDownItems[i].Text = Lng.Str("Main.pmnuTextBoxReplaceItem", "{0}. Klammerausdruck", (i+1).ToString());
            //----DocFlipBars-----------------------------------------------------------------------------------------------------
            this.pmnuBottomClose.Text =                   Lng.Str("Main.pmnuBottomClose", "Au&sblenden");
            //----pmnuSnipUser
            this.pmnuSnipHide.Text =                        Lng.Str("Main.pmnuSnipHide", "Au&sblenden");
            this.pmnuSnipExpandAll.Text =                     Lng.Str("Main.pmnuSnipExpandAll", "&Alle ausklappen");
            this.pmnuSnipCollapseAll.Text =                     Lng.Str("Main.pmnuSnipCollapseAll", "All&e einklappen");
            //------NotifyIcon---------------------------------------------------------------------------------------------------------
            this.pmnuNotifyShow.Text =                      Lng.Str("Main.pmnuNotifyShow", "&Anzeigen");
            this.pmnuNotifyExit.Text =                      Lng.Str("Main.pmnuNotifyExit", "B&eenden");

            //----Spezielle Texte und MetaStrings-------------------------------------------------------------------------------------
            HlpMain.UpdateSpecialCharsTable();
        }
        #endregion
    }
}
