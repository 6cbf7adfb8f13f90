/*
 * Puts keyboard shortcuts on the main form's menu items and rebuilds the dropdown menus that
 * depend on settings or plugins. UpdateShortcuts hands SetShortcut a fixed list of id strings,
 * each paired with a menu item. The text template, applications and plugins menus are each cleared
 * and then refilled: from Settings.General.TextTemplates, from Settings.General.Applications, and
 * from whatever active plugins add through their event handler. Each generated item keeps in Tag
 * what identifies it: a settings node name for templates and a list index for applications.
 * Because every rebuild clears first, these methods can run again after settings change without
 * leaving duplicate entries. Helpers find the innermost focused control, collapse the bottom panel
 * while keeping the editor's caret in view, and dispose the form's components.
 */
namespace PlainEditNET
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    using PlainEditNetAPI;

    public partial class formMain : Form
    {
        #region Shortcuts

        /// <summary>
        /// Each call pairs an id of the form "formMain.&lt;name&gt;" with the menu item that should
        /// receive the key stored under that id. The id is the lookup key and the field is the
        /// target, so the two do not have to match. A menu item left out of this list is never
        /// passed to SetShortcut by this method.
        /// </summary>
        private void UpdateShortcuts()
        {
            //file menu
            this.SetShortcut("formMain.mnuFileNewNew", this.mnuFileNewNew);
            this.SetShortcut("formMain.mnuFileNewDocTemplate", this.mnuFileNewDocTemplate);
            this.SetShortcut("formMain.mnuFileOpen", this.mnuFileOpen);
            this.SetShortcut("formMain.mnuFileFileFind", this.mnuFileFileFind);
            this.SetShortcut("formMain.mnuFileReOpenSelect", this.mnuFileReOpenSelect);
            this.SetShortcut("formMain.mnuFileReload", this.mnuFileReload);
            this.SetShortcut("formMain.mnuFileSave", this.mnuFileSave);
            this.SetShortcut("formMain.mnuFileSaveAs", this.mnuFileSaveAs);
            this.SetShortcut("formMain.mnuFileSaveAll", this.mnuFileSaveAll);
            this.SetShortcut("formMain.mnuFileFormatDefault", this.mnuFileFormatDefault);
            this.SetShortcut("formMain.mnuFileFormatUtf8", this.mnuFileFormatUtf8);
            this.SetShortcut("formMain.mnuFileFormatUnicodeLE", this.mnuFileFormatUnicodeLE);
            this.SetShortcut("formMain.mnuFileFormatUnicodeBE", this.mnuFileFormatUnicodeBE);
            this.SetShortcut("formMain.mnuFileFormatOriginal", this.mnuFileFormatOriginal);
            this.SetShortcut("formMain.mnuFileLineEndingWin", this.mnuFileLineEndingWin);
            this.SetShortcut("formMain.mnuFileLineEndingMac", this.mnuFileLineEndingMac);
            this.SetShortcut("formMain.mnuFileLineEndingUnix", this.mnuFileLineEndingUnix);
            this.SetShortcut("formMain.mnuFileLineEndingOrig", this.mnuFileLineEndingOrig);
            this.SetShortcut("formMain.mnuFileClose", this.mnuFileClose);
            this.SetShortcut("formMain.mnuFileCloseAll", this.mnuFileCloseAll);
            this.SetShortcut("formMain.mnuFileCloseAllButCurrent", this.mnuFileCloseAllButCurrent);
            this.SetShortcut("formMain.mnuFileSessionLoad", this.mnuFileSessionLoad);
            this.SetShortcut("formMain.mnuFileSessionSave", this.mnuFileSessionSave);
            // The id and the field differ here: the key stored as "formMain.mnuFilePrintSettings"
            // lands on mnuFilePageSetup. Renaming either side on its own would break the pairing.
            this.SetShortcut("formMain.mnuFilePrintSettings", this.mnuFilePageSetup);
            this.SetShortcut("formMain.mnuFilePrintPreview", this.mnuFilePrintPreview);
            this.SetShortcut("formMain.mnuFilePrint", this.mnuFilePrint);
            this.SetShortcut("formMain.mnuFileProperties", this.mnuFileProperties);
            this.SetShortcut("formMain.mnuFileExit", this.mnuFileExit);

            //edit menu
            this.SetShortcut("formMain.mnuEditUndo", this.mnuEditUndo);
            this.SetShortcut("formMain.mnuEditRedo", this.mnuEditRedo);
            this.SetShortcut("formMain.mnuEditCut", this.mnuEditCut);
            this.SetShortcut("formMain.mnuEditCutAdd", this.mnuEditCutAdd);
            this.SetShortcut("formMain.mnuEditCopy", this.mnuEditCopy);
            this.SetShortcut("formMain.mnuEditCopyAdd", this.mnuEditCopyAdd);
            this.SetShortcut("formMain.mnuEditPaste", this.mnuEditPaste);
            // Memory slots 1 to 9 each have a copy item and a paste item, and every one has its
            // own id. The eighteen entries can therefore hold eighteen separate key bindings.
            this.SetShortcut("formMain.mnuEditCopyMemoryItem1", this.mnuEditCopyMemoryItem1);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem2", this.mnuEditCopyMemoryItem2);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem3", this.mnuEditCopyMemoryItem3);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem4", this.mnuEditCopyMemoryItem4);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem5", this.mnuEditCopyMemoryItem5);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem6", this.mnuEditCopyMemoryItem6);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem7", this.mnuEditCopyMemoryItem7);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem8", this.mnuEditCopyMemoryItem8);
            this.SetShortcut("formMain.mnuEditCopyMemoryItem9", this.mnuEditCopyMemoryItem9);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem1", this.mnuEditPasteMemoryItem1);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem2", this.mnuEditPasteMemoryItem2);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem3", this.mnuEditPasteMemoryItem3);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem4", this.mnuEditPasteMemoryItem4);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem5", this.mnuEditPasteMemoryItem5);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem6", this.mnuEditPasteMemoryItem6);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem7", this.mnuEditPasteMemoryItem7);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem8", this.mnuEditPasteMemoryItem8);
            this.SetShortcut("formMain.mnuEditPasteMemoryItem9", this.mnuEditPasteMemoryItem9);
            this.SetShortcut("formMain.mnuEditPasteFromFile", this.mnuEditPasteFromFile);
            this.SetShortcut("formMain.mnuEditCopyToFile", this.mnuEditCopyToFile);
            this.SetShortcut("formMain.mnuEditSelectAll", this.mnuEditSelectAll);
            this.SetShortcut("formMain.mnuEditSelBlockInBrackets", this.mnuEditSelBlockInBrackets);
            this.SetShortcut("formMain.mnuEditSelModeNormal", this.mnuEditSelModeNormal);
            this.SetShortcut("formMain.mnuEditSelModeLines", this.mnuEditSelModeLines);
            this.SetShortcut("formMain.mnuEditSelModeColumns", this.mnuEditSelModeColumns);

            //search menu
            this.SetShortcut("formMain.mnuSearchSearch", this.mnuSearchSearch);
            this.SetShortcut("formMain.mnuSearchSearchNext", this.mnuSearchSearchNext);
            this.SetShortcut("formMain.mnuSearchSearchBack", this.mnuSearchSearchBack);
            this.SetShortcut("formMain.mnuSearchIncSearch", this.mnuSearchIncSearch);
            this.SetShortcut("formMain.mnuSearchBookmarkSwitch", this.mnuSearchBookmarkSwitch);
            this.SetShortcut("formMain.mnuSearchBookmarkPrev", this.mnuSearchBookmarkPrev);
            this.SetShortcut("formMain.mnuSearchBookmarkNext", this.mnuSearchBookmarkNext);
            this.SetShortcut("formMain.mnuSearchBookmarkDeleteAll", this.mnuSearchBookmarkDeleteAll);
            // Bookmark set/unset and goto come in numbered sets of 1 to 9. Each number has its own
            // id in both sets.
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset1", this.mnuSearchBookmarkSetUnset1);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset2", this.mnuSearchBookmarkSetUnset2);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset3", this.mnuSearchBookmarkSetUnset3);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset4", this.mnuSearchBookmarkSetUnset4);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset5", this.mnuSearchBookmarkSetUnset5);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset6", this.mnuSearchBookmarkSetUnset6);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset7", this.mnuSearchBookmarkSetUnset7);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset8", this.mnuSearchBookmarkSetUnset8);
            this.SetShortcut("formMain.mnuSearchBookmarkSetUnset9", this.mnuSearchBookmarkSetUnset9);
            this.SetShortcut("formMain.mnuSearchBookmarkUnsetAll", this.mnuSearchBookmarkUnsetAll);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto1", this.mnuSearchBookmarkGoto1);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto2", this.mnuSearchBookmarkGoto2);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto3", this.mnuSearchBookmarkGoto3);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto4", this.mnuSearchBookmarkGoto4);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto5", this.mnuSearchBookmarkGoto5);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto6", this.mnuSearchBookmarkGoto6);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto7", this.mnuSearchBookmarkGoto7);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto8", this.mnuSearchBookmarkGoto8);
            this.SetShortcut("formMain.mnuSearchBookmarkGoto9", this.mnuSearchBookmarkGoto9);
            this.SetShortcut("formMain.mnuSearchGotoLine", this.mnuSearchGotoLine);
            this.SetShortcut("formMain.mnuSearchGotoPos", this.mnuSearchGotoPos);
            this.SetShortcut("formMain.mnuSearchGotoMatchBracket", this.mnuSearchGotoMatchBracket);
            this.SetShortcut("formMain.mnuSearchCursorPosNext", this.mnuSearchCursorPosNext);
            this.SetShortcut("formMain.mnuSearchCursorPosPrev", this.mnuSearchCursorPosPrev);

            //insert menu
            this.SetShortcut("formMain.mnuInsertDateTimeDT", this.mnuInsertDateTimeDT);
            this.SetShortcut("formMain.mnuInsertDateTimeD", this.mnuInsertDateTimeD);
            this.SetShortcut("formMain.mnuInsertDateTimeT", this.mnuInsertDateTimeT);
            this.SetShortcut("formMain.mnuInsertFileNamePathName", this.mnuInsertFileNamePathName);
            this.SetShortcut("formMain.mnuInsertFileNamePath", this.mnuInsertFileNamePath);
            this.SetShortcut("formMain.mnuInsertFileNameName", this.mnuInsertFileNameName);
            this.SetShortcut("formMain.mnuInsertGUID", this.mnuInsertGUID);
            this.SetShortcut("formMain.mnuInsertConsoleOutput", this.mnuInsertConsoleOutput);
            this.SetShortcut("formMain.mnuInsertSpChars", this.mnuInsertSpChars);
            this.SetShortcut("formMain.mnuInsertClipBeforeLine", this.mnuInsertClipBeforeLine);
            this.SetShortcut("formMain.mnuInsertClipAfterLine", this.mnuInsertClipAfterLine);
            this.SetShortcut("formMain.mnuInsertClipBeforeSel", this.mnuInsertClipBeforeSel);
            this.SetShortcut("formMain.mnuInsertClipAfterSel", this.mnuInsertClipAfterSel);
            this.SetShortcut("formMain.mnuInsertContentTemplateSelect", this.mnuInsertContentTemplateSelect);

            //format menu
            this.SetShortcut("formMain.mnuFormatConvertAnsi2Utf8", this.mnuFormatConvertAnsi2Utf8);
            this.SetShortcut("formMain.mnuFormatConvertAnsi2Utf7", this.mnuFormatConvertAnsi2Utf7);
            this.SetShortcut("formMain.mnuFormatConvertUtf82Ansi", this.mnuFormatConvertUtf82Ansi);
            this.SetShortcut("formMain.mnuFormatConvertUtf72Ansi", this.mnuFormatConvertUtf72Ansi);
            this.SetShortcut("formMain.mnuFormatConvertSpChar2HtmlCode", this.mnuFormatConvertSpChar2HtmlCode);
            this.SetShortcut("formMain.mnuFormatConvertSpChar2HtmlUniCode", this.mnuFormatConvertSpChar2HtmlUniCode);
            this.SetShortcut("formMain.mnuFormatConvertText2Html", this.mnuFormatConvertText2Html);
            this.SetShortcut("formMain.mnuFormatConvertHtml2Text", this.mnuFormatConvertHtml2Text);
            this.SetShortcut("formMain.mnuFormatConvertCtrlChar2HtmlCode", this.mnuFormatConvertCtrlChar2HtmlCode);
            this.SetShortcut("formMain.mnuFormatConvertText2Url", this.mnuFormatConvertText2Url);
            this.SetShortcut("formMain.mnuFormatConvertUrl2Text", this.mnuFormatConvertUrl2Text);
            this.SetShortcut("formMain.mnuFormatConvertText2QP", this.mnuFormatConvertText2QP);
            this.SetShortcut("formMain.mnuFormatConvertQP2Text", this.mnuFormatConvertQP2Text);
            this.SetShortcut("formMain.mnuFormatConvertText2Base64", this.mnuFormatConvertText2Base64);
            this.SetShortcut("formMain.mnuFormatConvertBase642Text", this.mnuFormatConvertBase642Text);
            this.SetShortcut("formMain.mnuFormatConvertText2Hex", this.mnuFormatConvertText2Hex);
            this.SetShortcut("formMain.mnuFormatConvertHex2Text", this.mnuFormatConvertHex2Text);
            this.SetShortcut("formMain.mnuFormatConvertTab2Space", this.mnuFormatConvertTab2Space);
            this.SetShortcut("formMain.mnuFormatConvertSpace2Tab", this.mnuFormatConvertSpace2Tab);
            this.SetShortcut("formMain.mnuFormatConvertTrimStart", this.mnuFormatConvertTrimStart);
            this.SetShortcut("formMain.mnuFormatConvertTrimEnd", this.mnuFormatConvertTrimEnd);
            this.SetShortcut("formMain.mnuFormatConvertRemoveWhitespaces", this.mnuFormatConvertRemoveWhitespaces);
            this.SetShortcut("formMain.mnuFormatConvertStripHtmlTags", this.mnuFormatConvertStripHtmlTags);
            this.SetShortcut("formMain.mnuFormatConvertText2Upper", this.mnuFormatConvertText2Upper);
            this.SetShortcut("formMain.mnuFormatConvertText2Lower", this.mnuFormatConvertText2Lower);
            this.SetShortcut("formMain.mnuFormatConvertRot5", this.mnuFormatConvertRot5);
            this.SetShortcut("formMain.mnuFormatConvertRot13", this.mnuFormatConvertRot13);
            this.SetShortcut("formMain.mnuFormatConvertRot513", this.mnuFormatConvertRot513);
            this.SetShortcut("formMain.mnuFormatConvertRot47", this.mnuFormatConvertRot47);
            this.SetShortcut("formMain.mnuFormatSortLinesAsc", this.mnuFormatSortLinesAsc);
            this.SetShortcut("formMain.mnuFormatSortLinesDesc", this.mnuFormatSortLinesDesc);
            this.SetShortcut("formMain.mnuFormatMoveLinesUp", this.mnuFormatMoveLinesUp);
            this.SetShortcut("formMain.mnuFormatMoveLinesDown", this.mnuFormatMoveLinesDown);
            this.SetShortcut("formMain.mnuFormatDeleteLinesEmpty", this.mnuFormatDeleteLinesEmpty);
            this.SetShortcut("formMain.mnuFormatDeleteLinesNotUnique", this.mnuFormatDeleteLinesNotUnique);
            this.SetShortcut("formMain.mnuFormatDeleteLinesBeginWith", this.mnuFormatDeleteLinesBeginWith);
            this.SetShortcut("formMain.mnuFormatDeleteLinesContain", this.mnuFormatDeleteLinesContain);
            this.SetShortcut("formMain.mnuFormatDeleteLinesEndWith", this.mnuFormatDeleteLinesEndWith);
            this.SetShortcut("formMain.mnuFormatDeleteLinesNotBeginWith", this.mnuFormatDeleteLinesNotBeginWith);
            this.SetShortcut("formMain.mnuFormatDeleteLinesNotContain", this.mnuFormatDeleteLinesNotContain);
            this.SetShortcut("formMain.mnuFormatDeleteLinesNotEndWith", this.mnuFormatDeleteLinesNotEndWith);
            this.SetShortcut("formMain.mnuFormatDeleteLinesMatch", this.mnuFormatDeleteLinesMatch);
            this.SetShortcut("formMain.mnuFormatDeleteLinesNotMatch", this.mnuFormatDeleteLinesNotMatch);
            this.SetShortcut("formMain.mnuFormatFillSelection", this.mnuFormatFillSelection);
            this.SetShortcut("formMain.mnuFormatJoinLines", this.mnuFormatJoinLines);
            this.SetShortcut("formMain.mnuFormatWrap", this.mnuFormatWrap);
            this.SetShortcut("formMain.mnuFormatReplaceHtmlSpChars", this.mnuFormatReplaceHtmlSpChars);

            //view menu
            this.SetShortcut("formMain.mnuViewWordWrapNone", this.mnuViewWordWrapNone);
            this.SetShortcut("formMain.mnuViewWordWrapWords", this.mnuViewWordWrapWords);
            this.SetShortcut("formMain.mnuViewWordWrapChars", this.mnuViewWordWrapChars);
            this.SetShortcut("formMain.mnuViewEditorFontZoomIn", this.mnuViewEditorFontZoomIn);
            this.SetShortcut("formMain.mnuViewEditorFontZoomOut", this.mnuViewEditorFontZoomOut);
            this.SetShortcut("formMain.mnuViewEditorFontZoomNormal", this.mnuViewEditorFontZoomNormal);
            this.SetShortcut("formMain.mnuViewShowEOL", this.mnuViewShowEOL);
            this.SetShortcut("formMain.mnuViewShowWS", this.mnuViewShowWS);
            this.SetShortcut("formMain.mnuViewIndentGuides", this.mnuViewIndentGuides);
            this.SetShortcut("formMain.mnuViewShowBookmarkMargin", this.mnuViewShowBookmarkMargin);
            this.SetShortcut("formMain.mnuViewShowLineNumbers", this.mnuViewShowLineNumbers);
            this.SetShortcut("formMain.mnuViewShowToolBar", this.mnuViewShowToolBar);
            this.SetShortcut("formMain.mnuViewShowStatusBar", this.mnuViewShowStatusBar);
            this.SetShortcut("formMain.mnuViewShowSideBar", this.mnuViewShowSideBar);
            this.SetShortcut("formMain.mnuViewCodeFoldingExpandAll", this.mnuViewCodeFoldingExpandAll);
            this.SetShortcut("formMain.mnuViewCodeFoldingContractAll", this.mnuViewCodeFoldingContractAll);
            this.SetShortcut("formMain.mnuViewCodeFoldingToggleAll", this.mnuViewCodeFoldingToggleAll);
            this.SetShortcut("formMain.mnuViewReadOnly", this.mnuViewReadOnly);
            this.SetShortcut("formMain.mnuViewTopMost", this.mnuViewTopMost);
            this.SetShortcut("formMain.mnuViewDocList", this.mnuViewDocList);

            //tools menu
            this.SetShortcut("formMain.mnuExtrasExecuteSelection", this.mnuExtrasExecuteSelection);
            this.SetShortcut("formMain.mnuExtrasStartWithDefault", this.mnuExtrasStartWithDefault);
            this.SetShortcut("formMain.mnuExtrasOpenContainingFolder", this.mnuExtrasOpenContainingFolder);
            this.SetShortcut("formMain.mnuExtrasShortcuts", this.mnuExtrasShortcuts);
            this.SetShortcut("formMain.mnuExtrasSettings", this.mnuExtrasSettings);

            //help menu
            this.SetShortcut("formMain.mnuHelpHelp", this.mnuHelpHelp);
            this.SetShortcut("formMain.mnuHelpWebsite", this.mnuHelpWebsite);
            this.SetShortcut("formMain.mnuHelpEMail", this.mnuHelpEMail);
            this.SetShortcut("formMain.mnuHelpAbout", this.mnuHelpAbout);

            //internal commands
            this.SetShortcut("formMain.mnuInternTabSelRight", this.mnuInternTabSelRight);
            this.SetShortcut("formMain.mnuInternTabSelRightAlt", this.mnuInternTabSelRightAlt);
            this.SetShortcut("formMain.mnuInternTabSelLeft", this.mnuInternTabSelLeft);
            this.SetShortcut("formMain.mnuInternTabSelLeftAlt", this.mnuInternTabSelLeftAlt);
            this.SetShortcut("formMain.mnuInternTabMoveRight", this.mnuInternTabMoveRight);
            this.SetShortcut("formMain.mnuInternTabMoveLeft", this.mnuInternTabMoveLeft);
        }

        #endregion

        #region Text Template Menu

        /// <summary>
        /// Rebuilds the Insert &gt; Text Template submenu from the children of the text template
        /// settings root. Entries are sorted by display text, and each item remembers its settings
        /// node name in Tag.
        /// </summary>
        private void UpdateTextTemplateMenu()
        {
            // Control character 1 joins the display text and the node name into one string.
            // Sorting the strings then orders by display text while the node name travels with it.
            // Example: text "Header" and node "T1" become "Header" + (char)1 + "T1".
            const char c = (char)1;

            // The submenu is emptied first, so repeated calls do not stack duplicate items. It
            // also stays empty if no root node exists.
            this.mnuInsertTextTemplate.DropDownItems.Clear();

            ToolStripMenuItem tsiItem;
            string sName;
            var menuEntries = new List<string>();
            string[] list;

            // With no root node there is nothing to list. The method leaves the submenu empty.
            var root = Settings.General.TextTemplates.GetRootNode();
            if (root == null)
            {
                return;
            }

            foreach (XmlNode node in root.ChildNodes)
            {
                // Reads "<nodeName>.MenuText" with "" as the default. Nodes without a menu text
                // are skipped and never appear in the menu.
                sName = Settings.General.TextTemplates.GetValueString(node.Name + ".MenuText", "");

                if (sName != "")
                {
                    // @c is the same constant c; the @ prefix changes nothing here. The converted
                    // text comes first so that it drives the sort.
                    menuEntries.Add(Fnc.StrToMenuStr(sName) + @c + node.Name);
                }
            }

            // sort the menu list

            menuEntries.Sort();

            foreach (string str in menuEntries)
            {
                // The split makes at most three parts and drops empty ones. If the text part is
                // empty, only the node name is left, the length check fails, and the entry is
                // skipped. Example: "" + c + "T1" splits to ["T1"].
                list = str.Split(new[] { c }, 3, StringSplitOptions.RemoveEmptyEntries);

                if (list.Length >= 2)
                {
                    // create the new menuItem
                    tsiItem = new ToolStripMenuItem();
                    // The display text is the menu-string form of MenuText, recovered from before
                    // the separator.
                    tsiItem.Text = list[0];
                    tsiItem.Click += this.mnuInsertTextTemplateItem_Click;
                    // Every template item reuses the parent submenu's image instead of loading one
                    // of its own.
                    tsiItem.Image = this.mnuInsertTextTemplate.Image;
                    // Tag holds the settings node name, which identifies the template apart from
                    // its display text. Two templates with the same text still keep distinct tags.
                    tsiItem.Tag = list[1];
                    this.mnuInsertTextTemplate.DropDownItems.Add(tsiItem);
                }
            }
        }
        #endregion

        #region Tools

        /// <summary>
        /// Rebuilds the Tools &gt; Applications submenu with one item per entry in
        /// Settings.General.Applications, in list order. Each item gets an icon, an optional
        /// hotkey, and its list index in Tag. All items share mnuExtrasApplicationItem_Click.
        /// </summary>
        private void UpdateApplicationsMenu()
        {
            this.mnuExtrasApplications.DropDownItems.Clear();

            ToolStripMenuItem tsiItem;
            Keys shortcut;
            string fileName;
            Icon icon;

            for (int n = 0; n < Settings.General.Applications.Count; n++)
            {
                tsiItem = new ToolStripMenuItem();
                tsiItem.Text = Settings.General.Applications[n].Name;
                tsiItem.Click += this.mnuExtrasApplicationItem_Click;

                // set icon
                fileName = Settings.General.Applications[n].FileName.ToLowerInvariant();

                if (!this.ilSysIcons16.Images.ContainsKey(fileName))
                {
                    // GetIconForFile can return null, and then nothing is added. The lookup below
                    // finds no image, and the parent menu's image is used instead.
                    icon = WinAPI.GetIconForFile(Settings.General.Applications[n].FileName, WinAPI.IconSize.Small);
                    if (icon != null)
                    {
                        this.ilSysIcons16.Images.Add(fileName, icon);
                    }
                }

                // If the lookup by key gives null, for example after no icon could be obtained,
                // the item falls back to the Applications menu image.
                tsiItem.Image = Fnc.GetImageListImageByKey(this.ilSysIcons16, fileName);
                if (tsiItem.Image == null)
                {
                    tsiItem.Image = this.mnuExtrasApplications.Image;
                }

                // set hotkey
                if (Settings.General.Applications[n].ShortCutNumber > 0)
                {
                    // A positive ShortCutNumber selects a numbered hotkey id from the global hot
                    // key list. Example: number 3 looks up
                    // "formMain.mnuExtrasApplicationHotKeyItem3". The same key is set as the
                    // shortcut and formatted for display.
                    shortcut = HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.mnuExtrasApplicationHotKeyItem" + Settings.General.Applications[n].ShortCutNumber.ToString());

                    tsiItem.ShortcutKeys = shortcut;
                    tsiItem.ShortcutKeyDisplayString = HotKeys.GetKeyString(shortcut);
                }
                else
                {
                    // A number of zero or less clears any shortcut, so the application is
                    // reachable only through the menu.
                    tsiItem.ShortcutKeys = Keys.None;
                }

                // The index ties the item to its position in Settings.General.Applications. If
                // that list is reordered or shortened, this method has to run again for the tags
                // to match.
                tsiItem.Tag = n;

                this.mnuExtrasApplications.DropDownItems.Add(tsiItem);
            }
        }

        #endregion

        #region Plugins

        /// <summary>
        /// Leaves item creation to the plugins. Each active plugin that subscribes to AddMenuItems
        /// is called once with its index and adds its own entries during that call. Visibility is
        /// decided afterwards from the final item count.
        /// </summary>
        private void UpdatePluginsMenu()
        {
            this.mnuPlugins.DropDownItems.Clear();

            CPluginRecord info;

            for (int i = 0; i < HlpMain.Plugins.Count; i++)
            {
                info = HlpMain.Plugins.GetPlugin(i);
                // Plugins that are inactive, or that do not handle AddMenuItems, are skipped and
                // cannot add entries.
                if (info.IsActive && info.EventHandle.AddMenuItems)
                {
                    // The plugin's index is passed so it can identify itself when it adds its
                    // entries.
                    info.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.AddMenuItems, new object[] { i });
                }
            }

            // hide the plugins menu if there are no plugins
            this.mnuPlugins.Visible = this.mnuPlugins.DropDownItems.Count > 0;
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Walks down from the form's ActiveControl. At each level it steps into the first child
        /// whose ContainsFocus is true, until no child contains focus, and returns the deepest
        /// control reached. Example: ActiveControl is a panel whose text box has focus; the loop
        /// steps into the text box, finds no focused child there, and returns the text box.
        /// ActiveControl is dereferenced at once, so it must not be null.
        /// </summary>
        private Control FocusedControl()
        {
            Control c;
            Control current = this.ActiveControl;

            // A leaf that itself holds focus is the answer directly, with no search.
            if (current.Controls.Count == 0 && current.Focused)
            {
                return current;
            }

            // c stays null unless at least one child that contains focus is found. A container
            // whose children do not contain focus, or a leaf without focus, therefore yields null.
            c = null;
            while (current != null)
            {
                bool found = false;

                // Children are checked in Controls order, and the first one that contains focus
                // wins at each level.
                foreach (Control control in current.Controls)
                {
                    if (control.ContainsFocus)
                    {
                        current = control;
                        c = current;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    break;
                }
            }

            return c;
        }

        #endregion

        #region Bottom Bar

        /// <summary>
        /// collapse the bottom bar and focus the current editor
        /// </summary>
        private void CloseBottomBar()
        {
            // Only a visible bottom panel is collapsed and followed by a scroll and refocus of the
            // editor. The tab control is refreshed either way, unless the method returns early
            // below.
            if (!this.scHorizontal.Panel2Collapsed)
            {
                this.scHorizontal.Panel2Collapsed = true;

                SciEdit sciEdit = HlpMain.GetActiveSciEdit();
                if (sciEdit == null)
                {
                    // With no active editor, the method leaves here and the tcBottom.Refresh at
                    // the end is not reached.
                    return;
                }

                // Collapsing the panel changes the editor's visible height, so the caret is
                // scrolled back into view. With CenterCurrentLine on, the policy is switched to
                // Strict | Even with a zero slop just for this scroll.
                if (Settings.Search.CenterCurrentLine)
                {
                    // we need to scroll to caret without centering
                    sciEdit.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
                }

                // Scrolls under whatever caret policy the previous step left in place.
                sciEdit.ScrollToCaret();

                // The restore always writes Even and does not read back the previous policy. It
                // matches only when Even is the policy normally in effect with CenterCurrentLine
                // on.
                if (Settings.Search.CenterCurrentLine)
                {
                    // restore to original caret policy
                    sciEdit.YCaretPolicy(SciEdit.SciCaret.Even, 0);
                }

                // Gives keyboard focus back to the editor once the bottom panel is gone.
                sciEdit.SetFocus();
            }

            // Repaints the bottom tab control after the split container may have changed its
            // layout.
            this.tcBottom.Refresh();
        }
        #endregion

        #region TEST

        /// <summary>
        /// Does nothing when no editor is active. Otherwise it shows the current sidebar's tag name
        /// in a message box and then switches to the sidebar with the fixed tag name passed below.
        /// </summary>
        private void mnuTEST_Click(object sender, EventArgs e)
        {
            SciEdit sciEdit = HlpMain.GetActiveSciEdit();
            if (sciEdit == null)
            {
                return;
            }

            MessageBox.Show(this.GetActiveSidebarTagName());
            this.SetActiveSidebarByTagName("PLG|GaijinColorSidebar");
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Releases all resources used by this Form.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer's container and may be null when the form has no such
            // components, hence the check. It is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Always runs so that the Form base class releases its own resources, whatever the
            // value of disposing.
            base.Dispose(disposing);
        }
        #endregion
    }
}
