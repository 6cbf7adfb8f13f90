/*
 * Answers plug-in requests through one dispatch. Each call first picks the target editor from an
 * optional tab index in the argument list and pre-reads the second argument as int and as text. A
 * switch on the command code then reads or changes application paths, plug-in menus and side
 * panels, document info, or the editor's text, selection and styles. Replies are boxed; commands
 * with nothing to report return null, most setters return true, and unknown codes also return
 * null.
 */
using System.Windows.Forms;
using PlainEditNetAPI;
using Cmd = PluginUtils.AppCmd;

namespace PlainEditNET
{
	/// <summary>
	/// The host side of the plug-in contract: each PluginUtils.AppCmd code is answered through the
	/// editor's own members, with the reply boxed as the type the plug-ins cast it to.
	/// </summary>
	public partial class formMain : IPlainEditNet
	{
		public object AppCmd(int CommandId, params object[] oList)
		{
			// The document index (-1 = active editor) comes after the value (1011/1012) or the style
			// number (1303-1311), first otherwise.
			int iDoc = (CommandId == Cmd.SetDocInfoLineEndingOrig || CommandId == Cmd.SetDocInfoLineEndingSave ||
				(CommandId >= Cmd.StyleGetFontName && CommandId <= Cmd.StyleGetHotspot)) ? 1 : 0;
			// Only a boxed int counts as a document index; a missing or non-int argument selects
			// the active editor. E.g. AppCmd(SetSelStart, 2, 10) targets tab 2, while
			// AppCmd(GetText) uses the active one.
			SciEdit SE = (oList.Length > iDoc && oList[iDoc] is int) ? HlpMain.GetSciEditByTabIndex((int)oList[iDoc]) : HlpMain.GetActiveSciEdit();
			// Falls back to 0 when the second argument is missing or not an int, so
			// AppCmd(SetSelStart) puts the selection start at 0.
			int iArg1 = (oList.Length > 1 && oList[1] is int) ? (int)oList[1] : 0;
			string sArg1 = Fnc.GetObjStrItem(ref oList, 1, null, null);
			switch (CommandId)
			{
				case Cmd.GetAppExeFile: return Settings.Config.AppExeFile;
				case Cmd.GetAppVersion: return Settings.Config.AppVersion;
				case Cmd.GetAppPath: return Settings.Config.AppPath;
				case Cmd.GetUserDataPath: return Settings.Config.UserDataPath;
				case Cmd.GetUserTemplatePath: return Settings.Config.UserTemplatePath;
				case Cmd.GetSnippetsPath: return Settings.Config.SnippetsPath;
				case Cmd.GetHighlightersXmlPath: return Settings.Config.HighlightersXmlPath;
				case Cmd.GetContentTemplatePath: return Settings.Config.ContentTemplatePath;
				case Cmd.GetDocumentTemplatePath: return Settings.Config.DocumentTemplatePath;
				case Cmd.GetLanguage: return Settings.Config.Language;
				case 11: return false; // IsLicPro: the editor has no licence level of its own

				// parent and tag: boxed int (or null for the root) → the tag text of the menu item
				case Cmd.MenuItemAdd: return AddPluginMenuItem(Fnc.GetObjStrItem(ref oList, 0, null, null), sArg1,
					(ToolStripMenuItem)oList[2], Fnc.GetObjBitmapItem(ref oList, 3, null, null));
				// These cases unbox their first argument directly, so they expect a string there.
				case Cmd.MenuItemEnabled: return PluginMenuItemEnabled((string)oList[0], sArg1, Fnc.GetObjBoolItem(ref oList, 2, false, false));
				case Cmd.MenuItemVisible: return PluginMenuItemVisible((string)oList[0], sArg1, Fnc.GetObjBoolItem(ref oList, 2, false, false));
				case Cmd.SideBarAdd: return AddPluginSideBarPanel((string)oList[0], sArg1, Fnc.GetObjBitmapItem(ref oList, 2, null, null));

				case Cmd.GetDocInfoFileEncodingOrig: return (int)SE.DocInfo.FileEncodingOrig;
				case Cmd.GetDocInfoFileEncodingSave: return (int)SE.DocInfo.FileEncodingSave;
				case Cmd.GetDocInfoFileName: return SE.DocInfo.FileName;
				case Cmd.GetDocInfoFileTitle: return SE.DocInfo.FileTitle;
				case Cmd.GetDocInfoIsBinary: return SE.DocInfo.IsBinary;
				case Cmd.GetDocInfoIsChanged: return SE.DocInfo.IsChanged;
				// saved = the document is a file on disk without unsaved changes
				case Cmd.GetDocInfoIsSaved: return !string.IsNullOrEmpty(SE.DocInfo.FileName) && !SE.DocInfo.IsChanged;
				case Cmd.GetDocInfoIsReadOnly: return SE.ReadOnly;
				case Cmd.GetDocInfoLineEndingOrig: return (int)SE.DocInfo.LineEndingOrig;
				case Cmd.GetDocInfoLineEndingSave: return (int)SE.DocInfo.LineEndingSave;
				// The line-ending value comes first and is cast from int to the enum; the document
				// index follows at 1.
				case Cmd.SetDocInfoLineEndingOrig: SE.DocInfo.LineEndingOrig = (SciEdit.SciLineEnding)(int)oList[0]; return true;
				case Cmd.SetDocInfoLineEndingSave: SE.DocInfo.LineEndingSave = (SciEdit.SciLineEnding)(int)oList[0]; return true;

				case Cmd.GetEOLStr: return SE.GetEOLStr();
				case Cmd.GetEOLMode: return (int)SE.EOLMode;
				case Cmd.GetTabWidth: return SE.TabWidth;
				case Cmd.CanCopyOrCut: return SE.CanCopyOrCut;
				case Cmd.CanPaste: return SE.CanPaste;
				case Cmd.CanRedo: return SE.CanRedo;
				case Cmd.CanUndo: return SE.CanUndo;
				// Selecting is possible whenever the document holds any text.
				case Cmd.CanSelect: return SE.TextLength() > 0;

				// Both calls pass a start and a length: the whole text here, and the current
				// selection in the next case.
				case Cmd.GetStyledText: return SE.GetStyledTextRange(0, SE.TextLength());
				case Cmd.GetStyledSelection: return SE.GetStyledTextRange(SE.SelStart, SE.SelLength);
				// The style number is argument 0; e.g. AppCmd(StyleGetFore, 5, 2) reads style 5 of
				// tab 2.
				case Cmd.StyleGetFontName: return SE.StyleGetFontName((int)oList[0]);
				case Cmd.StyleGetFontSize: return SE.StyleGetFontSize((int)oList[0]);
				case Cmd.StyleGetFore: return SE.StyleGetFore((int)oList[0]);
				case Cmd.StyleGetBack: return SE.StyleGetBack((int)oList[0]);
				case Cmd.StyleGetBold: return SE.StyleGetBold((int)oList[0]);
				case Cmd.StyleGetItalic: return SE.StyleGetItalic((int)oList[0]);
				case Cmd.StyleGetUnderline: return SE.StyleGetUnderline((int)oList[0]);
				case Cmd.StyleGetEolFilled: return SE.StyleGetEolFilled((int)oList[0]);
				case Cmd.StyleGetHotspot: return SE.StyleGetHotspot((int)oList[0]);

				case Cmd.AddDoc: return HlpMain.AddDoc(Fnc.GetObjStrItem(ref oList, 0, null, null), sArg1) != null;
				// Close and save take their own index at position 0, defaulting to -1, and pass
				// the helper's result through; formCloseDlg treats a SaveDoc result of 0 as
				// success.
				case Cmd.CloseDoc: return HlpMain.CloseDoc(Fnc.GetObjIntItem(ref oList, 0, -1, -1));
				case Cmd.SaveDoc: return HlpMain.SaveDoc(Fnc.GetObjIntItem(ref oList, 0, -1, -1));
				case Cmd.DocCount: return tabEdit.TabCount;
				case Cmd.DocChangedCount: return HlpMain.DocChangedCount();
				case Cmd.IsAnyDocChanged: return HlpMain.IsAnyDocChanged();
				// Actions without a result return null.
				case Cmd.SetEditorFocus: HlpMain.SetEditorFocus(); return null;
				case Cmd.Undo: SE.Undo(); return null;
				case Cmd.Redo: SE.Redo(); return null;
				case Cmd.Cut: SE.Cut(); return null;
				case Cmd.Copy: SE.Copy(); return null;
				case Cmd.Paste: SE.Paste(); return null;
				case Cmd.GetActiveDoc: return HlpMain.GetActiveTabSheetIndex();
				// Unboxes its argument directly, so a boxed int is expected at position 0.
				case Cmd.SetActiveDoc: return HlpMain.SetActiveTabSheetByIndex((int)oList[0]);
				case Cmd.SetHighlighter: return SE.SetHighlighter(sArg1);

				case Cmd.InsertTag: HlpMain.InsertTag(SE, sArg1, Fnc.GetObjStrItem(ref oList, 2, null, null), Fnc.GetObjStrItem(ref oList, 3, null, null)); return true;
				case Cmd.GetText: return SE.Text;
				case Cmd.SetText: SE.Text = sArg1; return true;
				case Cmd.GetSelText: return SE.SelText;
				case Cmd.SetSelText: SE.SelText = sArg1; return true;
				case Cmd.GetSelOrAllText: return HlpMain.GetSelOrAll(SE);
				case Cmd.SetSelOrAllText: HlpMain.SetSelOrAll(SE, sArg1); return true;
				case Cmd.SelAndGetFullLines: return HlpMain.SelFullLinesAndGetLines(SE);
				case Cmd.SelAndGetFullLinesOrAll: return HlpMain.SelFullLinesAndGetLinesOrAll(SE);
				case Cmd.GetSelStart: return SE.SelStart;
				case Cmd.SetSelStart: SE.SelStart = iArg1; return true;
				case Cmd.GetSelEnd: return SE.SelEnd;
				case Cmd.SetSelEnd: SE.SelEnd = iArg1; return true;
				case Cmd.GetSelLength: return SE.SelLength;
				case Cmd.SetSelLength: SE.SelLength = iArg1; return true;
				case Cmd.GetCurrentPos: return SE.CurrentPos;
				case Cmd.SetCurrentPos: SE.CurrentPos = iArg1; return true;
				case Cmd.GetCurrentLine: return SE.CurrentLine;
				case Cmd.GetLineCount: return SE.LineCount;
				case Cmd.PosFromLine: return SE.PosFromLine(iArg1);
				case Cmd.LineFromPos: return SE.LineFromPos(iArg1);
				case Cmd.LineLength: return SE.LineLength(iArg1);
				case Cmd.LineEndPosition: return SE.LineEndPosition(iArg1);
				case Cmd.PositionBefore: return SE.PositionBefore(iArg1);
				case Cmd.PositionAfter: return SE.PositionAfter(iArg1);
				// The third argument is a flag that defaults to true when missing or not a bool.
				case Cmd.WordStartPos: return SE.GetWordStartPos(iArg1, Fnc.GetObjBoolItem(ref oList, 2, true, true));
				case Cmd.WordEndPos: return SE.GetWordEndPos(iArg1, Fnc.GetObjBoolItem(ref oList, 2, true, true));
				case Cmd.TextLength: return SE.TextLength();
				case Cmd.GetWordAtPos: return SE.GetWordAtPos(iArg1);
				case Cmd.DeleteWordAtPos: return SE.DeleteWordAtPos(iArg1);
				case Cmd.AppendText: SE.AppendText(sArg1); return true;
				// Deletes from the position in argument 1 for the length in argument 2, which
				// defaults to 0.
				case Cmd.DeleteText: return SE.DeleteText(iArg1, Fnc.GetObjIntItem(ref oList, 2, 0, 0));
				case Cmd.InsertText: SE.InsertText(sArg1); return true;
				// The text comes from argument 1 and the insert position from argument 2.
				case Cmd.InsertTextAtPos: SE.InsertTextAtPos(sArg1, Fnc.GetObjIntItem(ref oList, 2, 0, 0)); return true;
				case Cmd.PosFromLineAndColumn: return SE.PosFromLineAndColumn(iArg1, Fnc.GetObjIntItem(ref oList, 2, 0, 0));
				case Cmd.ScrollToCaret: SE.ScrollToCaret(); return null;

				// Encodes a caller-given string with an optional flag at 1 and does not touch any
				// editor.
				case Cmd.HtmlSpCharEncode: return HlpMain.HtmlSpCharEncode((string)oList[0], Fnc.GetObjBoolItem(ref oList, 1, false, false));
			}
			// Unknown command codes end here with the same null reply as actions, so a caller
			// cannot tell the two apart.
			return null;
		}
	}
}
