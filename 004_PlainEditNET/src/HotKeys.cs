/*
 * Keeps the editor's keyboard shortcuts as two structures: a fixed table that pairs key codes with
 * display names, and caller-owned lists of command entries. Each command entry holds an ID, a
 * tab-separated menu path, a default key combination and a current key combination.
 * InitHotKeyTable must run before GetKeyString can name any base key, because the table starts
 * empty. InitHotKeyList fills a list with every command and its default. LoadHotKeys then
 * overrides current keys from a text file of ID, tab and integer key code, and SaveHotKeys writes
 * that same format back. Lookup helpers find a command's current key by ID or a command's path by
 * key, and CopyHKList copies one list's items into another.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
namespace PlainEditNET
{
    /// <summary>
    /// All state here lives in static fields. The key table and the probe menu item are therefore
    /// shared by every caller in the process. The command lists are not stored here: callers own
    /// them and pass them in, either by reference or by value.
    /// </summary>
    public static class HotKeys
    {

        /// <summary>
        /// Starts as an empty array, not null. If GetKeyString runs before InitHotKeyTable, its
        /// table loop runs zero times and it returns only the modifier prefix, such as "Ctrl+",
        /// with bIsValidKey false. After InitHotKeyTable the array holds 103 entries, indices 0 to
        /// 102.
        /// </summary>
        public static HotKeys.HotKeyEntry[] HotKeyTable = new HotKeyEntry[0];

        /// <summary>
        /// A value type. InitHotKeyTable can assign the fields of array elements in place, which
        /// works for arrays. The same would fail for items read from a List, where the indexer
        /// returns a copy.
        /// </summary>
        public struct HotKeyEntry
        {
            /// <summary>
            /// The base key code without modifier bits. GetKeyString ORs the modifiers it detects
            /// onto this value before comparing it with the requested key.
            /// </summary>
            public Keys Key;
            /// <summary>
            /// Fixed display text that GetKeyString appends after the modifier prefix. It does not
            /// go through Lng.Str, so it is the same in every language.
            /// </summary>
            public string KeyName;
        }

        //Initialize the Keytable (Keyboard Layout)
        public static void InitHotKeyTable()
        {
            // Resizing to 103 is harmless on a second call: the length stays 103 and every slot is
            // written again with the same values. Index ranges below: digits 0–9, letters 10–35,
            // F1–F24 36–59, numpad digits 60–69, numpad operators 70–73, Return 74, OEM keys
            // 75–86, navigation and editing keys 87–100, Windows keys 101–102. GetKeyString scans
            // from index 0 and stops at the first match. No Keys value is listed twice, so the
            // order affects only how long the scan takes.
            Array.Resize(ref HotKeyTable, 103);
            // Top-row digits use Keys.D0 to D9. The numpad digits are different key codes and get
            // their own entries, with a "(Num)" suffix, at indices 60 to 69.
            HotKeyTable[0].Key = Keys.D0;
            HotKeyTable[0].KeyName = "0";
            HotKeyTable[1].Key = Keys.D1;
            HotKeyTable[1].KeyName = "1";
            HotKeyTable[2].Key = Keys.D2;
            HotKeyTable[2].KeyName = "2";
            HotKeyTable[3].Key = Keys.D3;
            HotKeyTable[3].KeyName = "3";
            HotKeyTable[4].Key = Keys.D4;
            HotKeyTable[4].KeyName = "4";
            HotKeyTable[5].Key = Keys.D5;
            HotKeyTable[5].KeyName = "5";
            HotKeyTable[6].Key = Keys.D6;
            HotKeyTable[6].KeyName = "6";
            HotKeyTable[7].Key = Keys.D7;
            HotKeyTable[7].KeyName = "7";
            HotKeyTable[8].Key = Keys.D8;
            HotKeyTable[8].KeyName = "8";
            HotKeyTable[9].Key = Keys.D9;
            HotKeyTable[9].KeyName = "9";

            // Letters carry a single upper-case label. GetKeyString reports Shift as a prefix, not
            // through a separate lower-case or shifted name.
            HotKeyTable[10].Key = Keys.A;
            HotKeyTable[10].KeyName = "A";
            HotKeyTable[11].Key = Keys.B;
            HotKeyTable[11].KeyName = "B";
            HotKeyTable[12].Key = Keys.C;
            HotKeyTable[12].KeyName = "C";
            HotKeyTable[13].Key = Keys.D;
            HotKeyTable[13].KeyName = "D";
            HotKeyTable[14].Key = Keys.E;
            HotKeyTable[14].KeyName = "E";
            HotKeyTable[15].Key = Keys.F;
            HotKeyTable[15].KeyName = "F";
            HotKeyTable[16].Key = Keys.G;
            HotKeyTable[16].KeyName = "G";
            HotKeyTable[17].Key = Keys.H;
            HotKeyTable[17].KeyName = "H";
            HotKeyTable[18].Key = Keys.I;
            HotKeyTable[18].KeyName = "I";
            HotKeyTable[19].Key = Keys.J;
            HotKeyTable[19].KeyName = "J";
            HotKeyTable[20].Key = Keys.K;
            HotKeyTable[20].KeyName = "K";
            HotKeyTable[21].Key = Keys.L;
            HotKeyTable[21].KeyName = "L";
            HotKeyTable[22].Key = Keys.M;
            HotKeyTable[22].KeyName = "M";
            HotKeyTable[23].Key = Keys.N;
            HotKeyTable[23].KeyName = "N";
            HotKeyTable[24].Key = Keys.O;
            HotKeyTable[24].KeyName = "O";
            HotKeyTable[25].Key = Keys.P;
            HotKeyTable[25].KeyName = "P";
            HotKeyTable[26].Key = Keys.Q;
            HotKeyTable[26].KeyName = "Q";
            HotKeyTable[27].Key = Keys.R;
            HotKeyTable[27].KeyName = "R";
            HotKeyTable[28].Key = Keys.S;
            HotKeyTable[28].KeyName = "S";
            HotKeyTable[29].Key = Keys.T;
            HotKeyTable[29].KeyName = "T";
            HotKeyTable[30].Key = Keys.U;
            HotKeyTable[30].KeyName = "U";
            HotKeyTable[31].Key = Keys.V;
            HotKeyTable[31].KeyName = "V";
            HotKeyTable[32].Key = Keys.W;
            HotKeyTable[32].KeyName = "W";
            HotKeyTable[33].Key = Keys.X;
            HotKeyTable[33].KeyName = "X";
            HotKeyTable[34].Key = Keys.Y;
            HotKeyTable[34].KeyName = "Y";
            HotKeyTable[35].Key = Keys.Z;
            HotKeyTable[35].KeyName = "Z";

            // All 24 function keys are listed. The defaults in InitHotKeyList use only F1 to F11:
            // F1 to F10 for the program slots and Alt+F4, plus F3 and F11 for search and jump
            // marks.
            HotKeyTable[36].Key = Keys.F1;
            HotKeyTable[36].KeyName = "F1";
            HotKeyTable[37].Key = Keys.F2;
            HotKeyTable[37].KeyName = "F2";
            HotKeyTable[38].Key = Keys.F3;
            HotKeyTable[38].KeyName = "F3";
            HotKeyTable[39].Key = Keys.F4;
            HotKeyTable[39].KeyName = "F4";
            HotKeyTable[40].Key = Keys.F5;
            HotKeyTable[40].KeyName = "F5";
            HotKeyTable[41].Key = Keys.F6;
            HotKeyTable[41].KeyName = "F6";
            HotKeyTable[42].Key = Keys.F7;
            HotKeyTable[42].KeyName = "F7";
            HotKeyTable[43].Key = Keys.F8;
            HotKeyTable[43].KeyName = "F8";
            HotKeyTable[44].Key = Keys.F9;
            HotKeyTable[44].KeyName = "F9";
            HotKeyTable[45].Key = Keys.F10;
            HotKeyTable[45].KeyName = "F10";
            HotKeyTable[46].Key = Keys.F11;
            HotKeyTable[46].KeyName = "F11";
            HotKeyTable[47].Key = Keys.F12;
            HotKeyTable[47].KeyName = "F12";
            HotKeyTable[48].Key = Keys.F13;
            HotKeyTable[48].KeyName = "F13";
            HotKeyTable[49].Key = Keys.F14;
            HotKeyTable[49].KeyName = "F14";
            HotKeyTable[50].Key = Keys.F15;
            HotKeyTable[50].KeyName = "F15";
            HotKeyTable[51].Key = Keys.F16;
            HotKeyTable[51].KeyName = "F16";
            HotKeyTable[52].Key = Keys.F17;
            HotKeyTable[52].KeyName = "F17";
            HotKeyTable[53].Key = Keys.F18;
            HotKeyTable[53].KeyName = "F18";
            HotKeyTable[54].Key = Keys.F19;
            HotKeyTable[54].KeyName = "F19";
            HotKeyTable[55].Key = Keys.F20;
            HotKeyTable[55].KeyName = "F20";
            HotKeyTable[56].Key = Keys.F21;
            HotKeyTable[56].KeyName = "F21";
            HotKeyTable[57].Key = Keys.F22;
            HotKeyTable[57].KeyName = "F22";
            HotKeyTable[58].Key = Keys.F23;
            HotKeyTable[58].KeyName = "F23";
            HotKeyTable[59].Key = Keys.F24;
            HotKeyTable[59].KeyName = "F24";

            // The "(Num)" suffix keeps these names apart from the top-row digits. Without it,
            // Ctrl+1 and Ctrl+NumPad1 would display the same text while being different key
            // values.
            HotKeyTable[60].Key = Keys.NumPad0;
            HotKeyTable[60].KeyName = "0 (Num)";
            HotKeyTable[61].Key = Keys.NumPad1;
            HotKeyTable[61].KeyName = "1 (Num)";
            HotKeyTable[62].Key = Keys.NumPad2;
            HotKeyTable[62].KeyName = "2 (Num)";
            HotKeyTable[63].Key = Keys.NumPad3;
            HotKeyTable[63].KeyName = "3 (Num)";
            HotKeyTable[64].Key = Keys.NumPad4;
            HotKeyTable[64].KeyName = "4 (Num)";
            HotKeyTable[65].Key = Keys.NumPad5;
            HotKeyTable[65].KeyName = "5 (Num)";
            HotKeyTable[66].Key = Keys.NumPad6;
            HotKeyTable[66].KeyName = "6 (Num)";
            HotKeyTable[67].Key = Keys.NumPad7;
            HotKeyTable[67].KeyName = "7 (Num)";
            HotKeyTable[68].Key = Keys.NumPad8;
            HotKeyTable[68].KeyName = "8 (Num)";
            HotKeyTable[69].Key = Keys.NumPad9;
            HotKeyTable[69].KeyName = "9 (Num)";

            // Divide, Multiply, Subtract and Add are the numpad operator keys. The plus and minus
            // on the main block are the separate OEM entries at indices 81 and 86.
            HotKeyTable[70].Key = Keys.Divide;
            HotKeyTable[70].KeyName = "Div (Num)";
            HotKeyTable[71].Key = Keys.Multiply;
            HotKeyTable[71].KeyName = "Mul (Num)";

            HotKeyTable[72].Key = Keys.Subtract;
            HotKeyTable[72].KeyName = "Sub (Num)";
            HotKeyTable[73].Key = Keys.Add;
            HotKeyTable[73].KeyName = "Add (Num)";

            // Return is the Enter key. InitHotKeyList combines it with Shift, with Ctrl and with
            // Ctrl+Shift for the editor insert shortcuts.
            HotKeyTable[74].Key = Keys.Return;
            HotKeyTable[74].KeyName = "Return";

            // These labels are the characters that the OEM key codes carry on a German keyboard
            // layout. For example, OemQuotes shows as "Ä" and OemQuestion as "#". They are fixed
            // text and do not follow the active keyboard layout.
            HotKeyTable[75].Key = Keys.OemQuotes;
            HotKeyTable[75].KeyName = "Ä";
            HotKeyTable[76].Key = Keys.Oemtilde;
            HotKeyTable[76].KeyName = "Ö";
            HotKeyTable[77].Key = Keys.OemSemicolon;
            HotKeyTable[77].KeyName = "Ü";
            HotKeyTable[78].Key = Keys.OemOpenBrackets;
            HotKeyTable[78].KeyName = "ß";
            HotKeyTable[79].Key = Keys.OemPipe;
            HotKeyTable[79].KeyName = "^";
            HotKeyTable[80].Key = Keys.OemCloseBrackets;
            HotKeyTable[80].KeyName = "´";
            HotKeyTable[81].Key = Keys.Oemplus;
            HotKeyTable[81].KeyName = "+";
            HotKeyTable[82].Key = Keys.OemQuestion;
            HotKeyTable[82].KeyName = "#";
            HotKeyTable[83].Key = Keys.OemBackslash;
            HotKeyTable[83].KeyName = "<";
            HotKeyTable[84].Key = Keys.Oemcomma;
            HotKeyTable[84].KeyName = ",";
            HotKeyTable[85].Key = Keys.OemPeriod;
            HotKeyTable[85].KeyName = ".";
            HotKeyTable[86].Key = Keys.OemMinus;
            HotKeyTable[86].KeyName = "-";

            // Next and Prior are the enum names for Page Down and Page Up, which is why their
            // labels are PgDn and PgUp.
            HotKeyTable[87].Key = Keys.Space;
            HotKeyTable[87].KeyName = "Space";
            HotKeyTable[88].Key = Keys.Tab;
            HotKeyTable[88].KeyName = "Tab";
            HotKeyTable[89].Key = Keys.Up;
            HotKeyTable[89].KeyName = "Up";
            HotKeyTable[90].Key = Keys.Down;
            HotKeyTable[90].KeyName = "Down";
            HotKeyTable[91].Key = Keys.Left;
            HotKeyTable[91].KeyName = "Left";
            HotKeyTable[92].Key = Keys.Right;
            HotKeyTable[92].KeyName = "Right";
            HotKeyTable[93].Key = Keys.Back;
            HotKeyTable[93].KeyName = "Back";
            HotKeyTable[94].Key = Keys.Delete;
            HotKeyTable[94].KeyName = "Del";
            HotKeyTable[95].Key = Keys.Insert;
            HotKeyTable[95].KeyName = "Ins";
            HotKeyTable[96].Key = Keys.End;
            HotKeyTable[96].KeyName = "End";
            HotKeyTable[97].Key = Keys.Home;
            HotKeyTable[97].KeyName = "Home";
            HotKeyTable[98].Key = Keys.Escape;
            HotKeyTable[98].KeyName = "Esc";
            HotKeyTable[99].Key = Keys.Next;
            HotKeyTable[99].KeyName = "PgDn";
            HotKeyTable[100].Key = Keys.Prior;
            HotKeyTable[100].KeyName = "PgUp";

            // The Windows keys take the last two slots, 101 and 102, which is why the array is
            // sized 103. Adding a key means raising that size and writing the next free index. An
            // index beyond the size would throw IndexOutOfRangeException.
            HotKeyTable[101].Key = Keys.RWin;
            HotKeyTable[101].KeyName = "RWin";
            HotKeyTable[102].Key = Keys.LWin;
            HotKeyTable[102].KeyName = "LWin";

        }

        /// <summary>
        /// One command entry. As a struct, any copy made by List indexing, by foreach or by
        /// CopyHKList is an independent value. To change Current on a list item, read the item out,
        /// change it and write it back, as LoadHotKeys does.
        /// </summary>
        public struct HotKeyItem
        {
            /// <summary>
            /// GetKeyById matches this value by exact, case-sensitive comparison. The saved file
            /// stores it as the text before the tab, so an ID must not contain a tab.
            /// </summary>
            public string Id;           //ID (z.Bsp. mnuFileNew)
            /// <summary>
            /// InitHotKeyList builds this from tab-separated segments (group, area, menu, any
            /// submenus, item) and passes it through Fnc.MenuStrToStr. GetPathNameByCurrentShortcut
            /// returns it unchanged.
            /// </summary>
            public string NamePath;     //Name inkl. Pfad (z.Bsp. Datei\Neu\Neues Dokument)
            /// <summary>
            /// Set once in HotKeyAdd. Loading a file does not change it, so the default is still
            /// available after a file has overridden Current.
            /// </summary>
            public Keys Default;    //Standard-Shortcut
            /// <summary>
            /// Starts equal to Default. LoadHotKeys replaces it with the value from the file, and
            /// SaveHotKeys writes only this field. Commands without a default start at Keys.None.
            /// </summary>
            public Keys Current;    //aktueller Shortcut
        }


        /// <summary>
        /// Never displayed. GetKeyString assigns key combinations to its ShortcutKeys only to learn
        /// whether the WinForms setter accepts them, because the setter throws for values it
        /// rejects. The field is static, so ShortcutKeys keeps the last accepted combination
        /// between calls.
        /// </summary>
        private static ToolStripMenuItem privMenuItem = new ToolStripMenuItem();


        //Element zum HotKeyTabelle hinzufügen
        private static void HotKeyAdd(string sID, string sNamePath, Keys kDefault, ref List<HotKeyItem> HotKeyList)
        {
            // Appends in call order without checking for duplicate IDs. If an ID were added twice,
            // GetKeyById would return the first copy's key, while LoadHotKeys would give both
            // copies the same value from the file.
            HotKeyItem Item = new HotKeyItem();
            Item.Id = sID;
            // Only the display path goes through Fnc.MenuStrToStr. The ID is stored unchanged,
            // because it is the lookup key for the file and for GetKeyById.
            Item.NamePath = Fnc.MenuStrToStr(sNamePath);
            Item.Default = kDefault;
            // Current starts as the default, so any command that has no line in a file loaded
            // later keeps its default.
            Item.Current = kDefault;
            HotKeyList.Add(Item);
        }


        //Liste der Shortcutelemente erstellen
        public static void InitHotKeyList(ref List<HotKeyItem> HotKeyList)
        {
            // Clearing first means a repeated call rebuilds the list instead of appending a second
            // copy. Any current keys loaded earlier are lost, and they return only if LoadHotKeys
            // runs again afterwards.
            HotKeyList.Clear();

            //Hauptfenster und Hauptmenü ******************************
            string sGrp_Main_Menu = Lng.Str("Shortcuts.tvSC.MainWindow", "Hauptfenster") + "\t" + Lng.Str("Shortcuts.tvSC.MainMenu", "Hauptmenü") + "\t";

            //Datei
            string sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuFile", "Datei") + "\t";
            // Every prefix string ends in a tab, so appending the next label always yields
            // single-tab separators. For this first entry the path is: main-window text, main-menu
            // text, File text, New text, item text, in that order.
            HotKeyAdd("formMain.mnuFileNewNew", sSub_Menu + Lng.Str("Main.mnuFileNew", "Neu") + "\t" + Lng.Str("Main.mnuFileNewNew", "Neues Dokument"), Keys.Control | Keys.N, ref HotKeyList);
            // A default of Keys.None lists the command so it can be assigned a key, but it has no
            // shortcut until one is loaded.
            HotKeyAdd("formMain.mnuFileNewDocTemplate", sSub_Menu + Lng.Str("Main.mnuFileNew", "Neu") + "\t" + Lng.Str("Main.mnuFileNewDocTemplate", "Dokumentvorlage auswählen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileOpen", sSub_Menu + Lng.Str("Main.mnuFileOpen", "Öffnen"), Keys.Control | Keys.O, ref HotKeyList);
            // Shift+Ctrl+O is a different value from Ctrl+O, because Shift is its own flag bit.
            // GetKeyString shows the modifiers in the fixed order Ctrl, Shift, Alt, whatever order
            // they are ORed in here.
            HotKeyAdd("formMain.mnuFileFileFind", sSub_Menu + Lng.Str("Main.mnuFileFileFind", "Suchen und öffnen..."), Keys.Shift | Keys.Control | Keys.O, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileReOpenSelect", sSub_Menu + Lng.Str("Main.mnuFileReOpenSelect", "Dateien neu öffnen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileReload", sSub_Menu + Lng.Str("Main.mnuFileReload", "Neu laden"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileSave", sSub_Menu + Lng.Str("Main.mnuFileSave", "Speichern"), Keys.Control | Keys.S, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileSaveAs", sSub_Menu + Lng.Str("Main.mnuFileSaveAs", "Speichern unter..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileSaveAll", sSub_Menu + Lng.Str("Main.mnuFileSaveAll", "Alle speichern"), Keys.Shift | Keys.Control | Keys.S, ref HotKeyList);
            // sSubSubMenu is reassigned for each submenu. Commands that follow a submenu but sit
            // directly in the File menu go back to sSub_Menu, as Close does below.
            string sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuFileFormat", "Dateiformat") + "\t";
            HotKeyAdd("formMain.mnuFileFormatDefault", sSubSubMenu + Lng.Str("Main.mnuFileFormatDefault", "ANSI (Standard)"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileFormatUtf8", sSubSubMenu + Lng.Str("Main.mnuFileFormatUtf8", "UTF-8"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileFormatUnicodeLE", sSubSubMenu + Lng.Str("Main.mnuFileFormatUnicodeLE", "Unicode"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileFormatUnicodeBE", sSubSubMenu + Lng.Str("Main.mnuFileFormatUnicodeBE", "Unicode Big Endian"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuFileLineEnding", "Zeilenumbrüche") + "\t";
            HotKeyAdd("formMain.mnuFileLineEndingWin", sSubSubMenu + Lng.Str("Main.mnuFileLineEndingWin", "Windows"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileLineEndingMac", sSubSubMenu + Lng.Str("Main.mnuFileLineEndingMac", "MacIntosh"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileLineEndingUnix", sSubSubMenu + Lng.Str("Main.mnuFileLineEndingUnix", "Unix"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileLineEndingOrig", sSubSubMenu + Lng.Str("Main.mnuFileLineEndingOrig", "Original"), Keys.None, ref HotKeyList);
            // Back at the File menu level after the two submenus. The path has one segment fewer
            // than the format and line-ending entries above.
            HotKeyAdd("formMain.mnuFileClose", sSub_Menu + Lng.Str("Main.mnuFileClose", "Schließen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileCloseAll", sSub_Menu + Lng.Str("Main.mnuFileCloseAll", "Alle schließen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileCloseAllButCurrent", sSub_Menu + Lng.Str("Main.mnuFileCloseAllButCurrent", "Alle außer aktuelle schließen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileSessionLoad", sSub_Menu + Lng.Str("Main.mnuFileSessionLoad", "Arbeitssitzung öffnen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileSessionSave", sSub_Menu + Lng.Str("Main.mnuFileSessionSave", "Arbeitssitzung speichern..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFilePrintSettings", sSub_Menu + Lng.Str("Main.mnuFilePrintSettings", "Seite einrichten..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFilePrintPreview", sSub_Menu + Lng.Str("Main.mnuFilePrintPreview", "Druckvorschau"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFilePrint", sSub_Menu + Lng.Str("Main.mnuFilePrint", "Drucken..."), Keys.Control | Keys.P, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileProperties", sSub_Menu + Lng.Str("Main.mnuFileProperties", "Dateieigenschaften..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFileExit", sSub_Menu + Lng.Str("Main.mnuFileExit", "Beenden"), Keys.Alt | Keys.F4, ref HotKeyList);

            //Bearbeiten
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuEdit", "Bearbeiten") + "\t";
            // sSub_Menu is reassigned for each top-level menu. sGrp_Main_Menu stays the shared
            // prefix for every main-menu command.
            HotKeyAdd("formMain.mnuEditUndo", sSub_Menu + Lng.Str("Main.mnuEditUndo", "Rückgängig"), Keys.Control | Keys.Z, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditRedo", sSub_Menu + Lng.Str("Main.mnuEditRedo", "Wiederholen"), Keys.Shift | Keys.Control | Keys.Z, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCut", sSub_Menu + Lng.Str("Main.mnuEditCut", "Ausschneiden"), Keys.Control | Keys.X, ref HotKeyList);
            // The doubled ampersand is how WinForms menu text writes a literal ampersand. The text
            // still passes through Fnc.MenuStrToStr inside HotKeyAdd.
            HotKeyAdd("formMain.mnuEditCutAdd", sSub_Menu + Lng.Str("Main.mnuEditCutAdd", "Ausschneiden && Anfügen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopy", sSub_Menu + Lng.Str("Main.mnuEditCopy", "Kopieren"), Keys.Control | Keys.C, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyAdd", sSub_Menu + Lng.Str("Main.mnuEditCopyAdd", "Kopieren && Anfügen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPaste", sSub_Menu + Lng.Str("Main.mnuEditPaste", "Einfügen"), Keys.Control | Keys.V, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuEditCopyMemory", "Kopieren in interne Ablage") + "\t";
            // The nine copy slots share one language key. They differ only in the digit passed as
            // the third argument, next to the "{0}" in the default text, and in their defaults,
            // Shift+Alt+1 to Shift+Alt+9.
            HotKeyAdd("formMain.mnuEditCopyMemoryItem1", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "1"), Keys.Shift | Keys.Alt | Keys.D1, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem2", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "2"), Keys.Shift | Keys.Alt | Keys.D2, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem3", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "3"), Keys.Shift | Keys.Alt | Keys.D3, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem4", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "4"), Keys.Shift | Keys.Alt | Keys.D4, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem5", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "5"), Keys.Shift | Keys.Alt | Keys.D5, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem6", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "6"), Keys.Shift | Keys.Alt | Keys.D6, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem7", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "7"), Keys.Shift | Keys.Alt | Keys.D7, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem8", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "8"), Keys.Shift | Keys.Alt | Keys.D8, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyMemoryItem9", sSubSubMenu + Lng.Str("Main.mnuEditCopyMemoryItemEmpty", "Ablage {0}", "9"), Keys.Shift | Keys.Alt | Keys.D9, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuEditPasteMemory", "Einfügen aus interner Ablage") + "\t";
            // The paste slots use Alt+digit and the copy slots use Shift+Alt+digit, so the two
            // sets differ only by Shift.
            HotKeyAdd("formMain.mnuEditPasteMemoryItem1", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "1"), Keys.Alt | Keys.D1, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem2", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "2"), Keys.Alt | Keys.D2, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem3", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "3"), Keys.Alt | Keys.D3, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem4", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "4"), Keys.Alt | Keys.D4, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem5", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "5"), Keys.Alt | Keys.D5, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem6", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "6"), Keys.Alt | Keys.D6, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem7", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "7"), Keys.Alt | Keys.D7, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem8", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "8"), Keys.Alt | Keys.D8, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteMemoryItem9", sSubSubMenu + Lng.Str("Main.mnuEditPasteMemoryItemEmpty", "Ablage {0}", "9"), Keys.Alt | Keys.D9, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditPasteFromFile", sSub_Menu + Lng.Str("Main.mnuEditPasteFromFile", "Einfügen aus Datei..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditCopyToFile", sSub_Menu + Lng.Str("Main.mnuEditCopyToFile", "Auswahl speichern unter..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditSelBlockInBrackets", sSub_Menu + Lng.Str("Main.mnuEditSelBlockInBrackets", "Text in Klammern markieren"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditSelectAll", sSub_Menu + Lng.Str("Main.mnuEditSelectAll", "Alles markieren"), Keys.Control | Keys.A, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuEditSelMode", "Auswahl ändern") + "\t";
            HotKeyAdd("formMain.mnuEditSelModeNormal", sSubSubMenu + Lng.Str("Main.mnuEditSelModeNormal", "Normal"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditSelModeLines", sSubSubMenu + Lng.Str("Main.mnuEditSelModeLines", "Zeilen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuEditSelModeColumns", sSubSubMenu + Lng.Str("Main.mnuEditSelModeColumns", "Spalten"), Keys.None, ref HotKeyList);

            //Suchen
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuSearch", "Suchen") + "\t";
            // F3 and Shift+F3 use no Ctrl or Alt. When such a combination is checked through
            // GetKeyString, the function key alone carries it.
            HotKeyAdd("formMain.mnuSearchSearch", sSub_Menu + Lng.Str("Main.mnuSearchSearch", "Suchen && Ersetzen"), Keys.Control | Keys.F, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchSearchNext", sSub_Menu + Lng.Str("Main.mnuSearchSearchNext", "Suche vorwärts"), Keys.F3, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchSearchBack", sSub_Menu + Lng.Str("Main.mnuSearchSearchBack", "Suche rückwärts"), Keys.Shift | Keys.F3, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchIncSearch", sSub_Menu + Lng.Str("Main.mnuSearchIncSearch", "Inkrementelle Suche"), Keys.Shift | Keys.Control | Keys.F, ref HotKeyList);
            // The bookmark toggle takes Shift+Ctrl+0 and the numbered set/unset entries below take
            // Shift+Ctrl+1 to 9, so all ten Shift+Ctrl digit combinations are in use.
            HotKeyAdd("formMain.mnuSearchBookmarkSwitch", sSub_Menu + Lng.Str("Main.mnuSearchBookmarkSwitch", "Lesezeichen umschalten"), Keys.Shift | Keys.Control | Keys.D0, ref HotKeyList);
            // Shift+Ctrl+Up and Shift+Ctrl+Down are separate values from Ctrl+Up and Ctrl+Down,
            // which the Format menu uses to move lines.
            HotKeyAdd("formMain.mnuSearchBookmarkPrev", sSub_Menu + Lng.Str("Main.mnuSearchBookmarkPrev", "Vorheriges Lesezeichen"), Keys.Shift | Keys.Control | Keys.Up, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkNext", sSub_Menu + Lng.Str("Main.mnuSearchBookmarkNext", "Nächstes Lesezeichen"), Keys.Shift | Keys.Control | Keys.Down, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkDeleteAll", sSub_Menu + Lng.Str("Main.mnuSearchBookmarkDeleteAll", "Alle Lesezeichen entfernen"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuSearchBookmarkSetUnset", "Lesezeichen setzen/entfernen") + "\t";
            // All nine entries share the language key Main.mnuSearchBookmarkSetUnsetItem, as the
            // copy and paste slots share theirs.
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset1", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "1"), Keys.Shift | Keys.Control | Keys.D1, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset2", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "2"), Keys.Shift | Keys.Control | Keys.D2, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset3", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "3"), Keys.Shift | Keys.Control | Keys.D3, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset4", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "4"), Keys.Shift | Keys.Control | Keys.D4, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset5", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "5"), Keys.Shift | Keys.Control | Keys.D5, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset6", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "6"), Keys.Shift | Keys.Control | Keys.D6, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset7", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "7"), Keys.Shift | Keys.Control | Keys.D7, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset8", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "8"), Keys.Shift | Keys.Control | Keys.D8, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkSetUnset9", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkSetUnsetItem", "Lesezeichen {0}", "9"), Keys.Shift | Keys.Control | Keys.D9, ref HotKeyList);
            // This entry lives in the set/unset submenu path but uses its own language key and has
            // no default.
            HotKeyAdd("formMain.mnuSearchBookmarkUnsetAll", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkUnsetAll", "Alle Lesezeichen entfernen"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuSearchBookmarkGoto", "Gehe zu Lesezeichen") + "\t";
            // Unlike the two submenus above, each goto entry has its own language key, Goto1 to
            // Goto9. The defaults are Ctrl+1 to Ctrl+9, without Shift.
            HotKeyAdd("formMain.mnuSearchBookmarkGoto1", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto1", "Lesezeichen {0}", "1"), Keys.Control | Keys.D1, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto2", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto2", "Lesezeichen {0}", "2"), Keys.Control | Keys.D2, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto3", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto3", "Lesezeichen {0}", "3"), Keys.Control | Keys.D3, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto4", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto4", "Lesezeichen {0}", "4"), Keys.Control | Keys.D4, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto5", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto5", "Lesezeichen {0}", "5"), Keys.Control | Keys.D5, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto6", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto6", "Lesezeichen {0}", "6"), Keys.Control | Keys.D6, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto7", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto7", "Lesezeichen {0}", "7"), Keys.Control | Keys.D7, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto8", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto8", "Lesezeichen {0}", "8"), Keys.Control | Keys.D8, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchBookmarkGoto9", sSubSubMenu + Lng.Str("Main.mnuSearchBookmarkGoto9", "Lesezeichen {0}", "9"), Keys.Control | Keys.D9, ref HotKeyList);
            // Ctrl+G and Shift+Ctrl+G again differ only by Shift. They jump to a line and to a
            // position respectively.
            HotKeyAdd("formMain.mnuSearchGotoLine", sSub_Menu + Lng.Str("Main.mnuSearchGotoLine", "Gehe zu Zeile..."), Keys.Control | Keys.G, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchGotoPos", sSub_Menu + Lng.Str("Main.mnuSearchGotoPos", "Gehe zu Position..."), Keys.Shift | Keys.Control | Keys.G, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchGotoMatchBracket", sSub_Menu + Lng.Str("Main.mnuSearchGotoMatchBracket", "Zur passenden Klammer springen"), Keys.Shift | Keys.Control | Keys.B, ref HotKeyList);
            // The jump-mark commands use F11 and Shift+F11.
            HotKeyAdd("formMain.mnuSearchCursorPosNext", sSub_Menu + Lng.Str("Main.mnuSearchCursorPosNext", "Nächste Sprungmarke"), Keys.F11, ref HotKeyList);
            HotKeyAdd("formMain.mnuSearchCursorPosPrev", sSub_Menu + Lng.Str("Main.mnuSearchCursorPosPrev", "Vorherige Sprungmarke"), Keys.Shift | Keys.F11, ref HotKeyList);

            //Einfügen
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuInsert", "Einfügen") + "\t";
            // The Insert menu has no direct commands before its first submenu, so its first entry
            // already uses sSubSubMenu.
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuInsertDateTime", "Datum / Zeit") + "\t";
            HotKeyAdd("formMain.mnuInsertDateTimeDT", sSubSubMenu + Lng.Str("Main.mnuInsertDateTimeDT", "Datum und Zeit"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertDateTimeD", sSubSubMenu + Lng.Str("Main.mnuInsertDateTimeD", "Datum"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertDateTimeT", sSubSubMenu + Lng.Str("Main.mnuInsertDateTimeT", "Zeit"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuInsertFileName", "Dateiname") + "\t";
            HotKeyAdd("formMain.mnuInsertFileNamePathName", sSubSubMenu + Lng.Str("Main.mnuInsertFileNamePathName", "Pfad und Name"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertFileNamePath", sSubSubMenu + Lng.Str("Main.mnuInsertFileNamePath", "Dateipfad"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertFileNameName", sSubSubMenu + Lng.Str("Main.mnuInsertFileNameName", "Dateiname"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertGUID", sSub_Menu + Lng.Str("Main.mnuInsertGUID", "GUID"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertConsoleOutput", sSub_Menu + Lng.Str("Main.mnuInsertConsoleOutput", "Konsolenausgabe"), Keys.None, ref HotKeyList);
            // Ctrl+OemQuestion is the key that HotKeyTable labels "#", so GetKeyString shows this
            // default as the Ctrl text followed by "+#".
            HotKeyAdd("formMain.mnuInsertSpChars", sSub_Menu + Lng.Str("Main.mnuInsertSpChars", "Sonderzeichen..."), Keys.Control | Keys.OemQuestion, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuInsertClipboard", "Zwischenablage") + "\t";
            HotKeyAdd("formMain.mnuInsertClipBeforeLine", sSubSubMenu + Lng.Str("Main.mnuInsertClipBeforeLine", "Vor jeder Zeile"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertClipAfterLine", sSubSubMenu + Lng.Str("Main.mnuInsertClipAfterLine", "Nach jeder Zeile"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertClipBeforeSel", sSubSubMenu + Lng.Str("Main.mnuInsertClipBeforeSel", "Vor der Auswahl"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuInsertClipAfterSel", sSubSubMenu + Lng.Str("Main.mnuInsertClipAfterSel", "Nach der Auswahl"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuInsertContentTemplate", "Inhaltsvorlagen") + "\t";
            HotKeyAdd("formMain.mnuInsertContentTemplateSelect", sSubSubMenu + Lng.Str("Main.mnuInsertContentTemplateSelect", "Inhaltsvorlage auswählen..."), Keys.None, ref HotKeyList);

            //Formatieren
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuFormat", "Format") + "\t";
            // The Format menu opens with a conversion submenu, which itself contains further
            // nested groups.
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuFormatConvert", "Text konvertieren") + "\t";
            HotKeyAdd("formMain.mnuFormatConvertAnsi2Utf8", sSubSubMenu + Lng.Str("Main.mnuFormatConvertAnsi2Utf8", "ANSI in UTF-8"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertAnsi2Utf7", sSubSubMenu + Lng.Str("Main.mnuFormatConvertAnsi2Utf7", "ANSI in UTF-7"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertUtf82Ansi", sSubSubMenu + Lng.Str("Main.mnuFormatConvertUtf82Ansi", "UTF-8 in ANSI"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertUtf72Ansi", sSubSubMenu + Lng.Str("Main.mnuFormatConvertUtf72Ansi", "UTF-7 in ANSI"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Hex", sSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Hex", "Text in Hexadezimal"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertHex2Text", sSubSubMenu + Lng.Str("Main.mnuFormatConvertHex2Text", "Hexadezimal in Text"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Upper", sSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Upper", "Text in Großbuchstaben"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Lower", sSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Lower", "Text in Kleinbuchstaben"), Keys.None, ref HotKeyList);
            // A third level: sSubSubSubMenu adds one more tab-separated segment beneath the
            // conversion submenu. It is reassigned for each nested group.
            string sSubSubSubMenu = sSubSubMenu + Lng.Str("Main.mnuFormatConvertInternet", "Internet") + "\t";
            HotKeyAdd("formMain.mnuFormatConvertSpChar2HtmlCode", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertSpChar2HtmlCode", "Sonderzeichen in HTML-Codes"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertSpChar2HtmlUniCode", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertSpChar2HtmlUniCode", "Sonderzeichen in HTML-Unicodes"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Html", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Html", "Text in HTML-Kodierung"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertHtml2Text", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertHtml2Text", "HTML-Kodierung in Text"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertCtrlChar2HtmlCode", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertCtrlChar2HtmlCode", "HTML-Steuerzeichen kodieren"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Url", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Url", "Text in URL-Kodierung"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertUrl2Text", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertUrl2Text", "URL-Kodierung in Text"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2QP", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertText2QP", "Text in Quoted-Printable"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertQP2Text", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertQP2Text", "Quoted-Printable in Text"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertText2Base64", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertText2Base64", "Text in Base64"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertBase642Text", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertBase642Text", "Base64 in Text"), Keys.None, ref HotKeyList);
            sSubSubSubMenu = sSubSubMenu + Lng.Str("Main.mnuFormatConvertReplaceDelete", "Ersetzen und Entfernen") + "\t";
            HotKeyAdd("formMain.mnuFormatConvertTab2Space", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertTab2Space", "Tabulatoren in Leerzeichen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertSpace2Tab", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertSpace2Tab", "Leerzeichen in Tabulatoren"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertTrimStart", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertTrimStart", "Whitespaces am Zeilenanfang entfernen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertTrimEnd", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertTrimEnd", "Whitespaces am Zeilenende entfernen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertRemoveWhitespaces", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertRemoveWhitespaces", "Überflüssige Whitespaces entfernen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertStripHtmlTags", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertStripHtmlTags", "HTML-Tags entfernen"), Keys.None, ref HotKeyList);
            sSubSubSubMenu = sSubSubMenu + Lng.Str("Main.mnuFormatConvertEnDeCryption", "Ver- und Entschlüsseln") + "\t";
            HotKeyAdd("formMain.mnuFormatConvertRot5", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertRot5", "ROT-5"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertRot13", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertRot13", "ROT-13"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertRot513", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertRot513", "ROT-5 und ROT-13"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatConvertRot47", sSubSubSubMenu + Lng.Str("Main.mnuFormatConvertRot47", "ROT-47"), Keys.None, ref HotKeyList);
            // The sort entries hang on sSub_Menu again, directly under the Format menu, after the
            // nested conversion groups.
            HotKeyAdd("formMain.mnuFormatSortLinesAsc", sSub_Menu + Lng.Str("Main.mnuFormatSortLinesAsc", "Zeilen aufsteigend sortieren (A-Z)"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatSortLinesDesc", sSub_Menu + Lng.Str("Main.mnuFormatSortLinesDesc", "Zeilen absteigend sortieren (Z-A)"), Keys.None, ref HotKeyList);
            // Ctrl+Up and Ctrl+Down as defaults; the bookmark commands use the same arrows with
            // Shift added.
            HotKeyAdd("formMain.mnuFormatMoveLinesUp", sSub_Menu + Lng.Str("Main.mnuFormatMoveLinesUp", "Zeilen nach oben verschieben"), Keys.Control | Keys.Up, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatMoveLinesDown", sSub_Menu + Lng.Str("Main.mnuFormatMoveLinesDown", "Zeilen nach unten verschieben"), Keys.Control | Keys.Down, ref HotKeyList);
            // The delete-lines entries form their own submenu, reusing sSubSubMenu, and none of
            // them has a default.
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuFormatDeleteLines", "Zeilen löschen") + "\t";
            HotKeyAdd("formMain.mnuFormatDeleteLinesEmpty", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesEmpty", "Leere Zeilen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesNotUnique", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesNotUnique", "Doppelte Zeilen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesBeginWith", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesBeginWith", "Beginnen mit..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesContain", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesContain", "Enthalten..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesEndWith", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesEndWith", "Enden mit..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesNotBeginWith", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesNotBeginWith", "Beginnen nicht mit..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesNotContain", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesNotContain", "Enthalten nicht..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesNotEndWith", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesNotEndWith", "Enden nicht mit..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesMatch", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesMatch", "Entsprechen (RegEx)..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatDeleteLinesNotMatch", sSubSubMenu + Lng.Str("Main.mnuFormatDeleteLinesNotMatch", "Entsprechen nicht (RegEx)..."), Keys.None, ref HotKeyList);
            // Back at the Format menu level after the delete-lines submenu.
            HotKeyAdd("formMain.mnuFormatFillSelection", sSub_Menu + Lng.Str("Main.mnuFormatFillSelection", "Auswahl mit Zeichen füllen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatJoinLines", sSub_Menu + Lng.Str("Main.mnuFormatJoinLines", "Zeilen verbinden"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatWrap", sSub_Menu + Lng.Str("Main.mnuFormatWrap", "Lange Zeilen umbrechen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuFormatReplaceHtmlSpChars", sSub_Menu + Lng.Str("Main.mnuFormatReplaceHtmlSpChars", "Benannte HTML-Sonderzeichen ersetzen"), Keys.None, ref HotKeyList);

            //Ansicht
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuView", "Ansicht") + "\t";
            // The View menu starts with three submenus, word wrap, editor font and code folding,
            // before its direct toggle entries.
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuViewWordWrap", "Zeilenumbruch") + "\t";
            HotKeyAdd("formMain.mnuViewWordWrapNone", sSubSubMenu + Lng.Str("Main.mnuViewWordWrapNone", "Keiner"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewWordWrapWords", sSubSubMenu + Lng.Str("Main.mnuViewWordWrapWords", "Wörter"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewWordWrapChars", sSubSubMenu + Lng.Str("Main.mnuViewWordWrapChars", "Zeichen"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuViewEditorFont", "Editorschrift") + "\t";
            HotKeyAdd("formMain.mnuViewEditorFontZoomIn", sSubSubMenu + Lng.Str("Main.mnuViewEditorFontZoomIn", "Vergrößern"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewEditorFontZoomOut", sSubSubMenu + Lng.Str("Main.mnuViewEditorFontZoomOut", "Verkleinern"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewEditorFontZoomNormal", sSubSubMenu + Lng.Str("Main.mnuViewEditorFontZoomNormal", "Normale Größe"), Keys.None, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuViewCodeFolding", "Code-Folding") + "\t";
            HotKeyAdd("formMain.mnuViewCodeFoldingExpandAll", sSubSubMenu + Lng.Str("Main.mnuViewCodeFoldingExpandAll", "Alle ausklappen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewCodeFoldingContractAll", sSubSubMenu + Lng.Str("Main.mnuViewCodeFoldingContractAll", "Alle einklappen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewCodeFoldingToggleAll", sSubSubMenu + Lng.Str("Main.mnuViewCodeFoldingToggleAll", "Alle umschalten"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowEOL", sSub_Menu + Lng.Str("Main.mnuViewShowEOL", "Zeilenumbrüche anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowWS", sSub_Menu + Lng.Str("Main.mnuViewShowWS", "Leerzeichen anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewIndentGuides", sSub_Menu + Lng.Str("Main.mnuViewIndentGuides", "Einrückungsebenen anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowBookmarkMargin", sSub_Menu + Lng.Str("Main.mnuViewShowBookmarkMargin", "Lesezeichen-Leiste anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowLineNumbers", sSub_Menu + Lng.Str("Main.mnuViewShowLineNumbers", "Zeilennummern anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowToolBar", sSub_Menu + Lng.Str("Main.mnuViewShowToolBar", "Symbolleiste anzeigen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewShowStatusBar", sSub_Menu + Lng.Str("Main.mnuViewShowStatusBar", "Statusleiste anzeigen"), Keys.None, ref HotKeyList);
            // Shift+Ctrl+OemBackslash is the key that HotKeyTable labels "<".
            HotKeyAdd("formMain.mnuViewShowSideBar", sSub_Menu + Lng.Str("Main.mnuViewShowSideBar", "Linker Anzeigenbereich sichtbar"), Keys.Shift | Keys.Control | Keys.OemBackslash, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewReadOnly", sSub_Menu + Lng.Str("Main.mnuViewReadOnly", "Eingabe sperren"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuViewTopMost", sSub_Menu + Lng.Str("Main.mnuViewTopMost", "Programmfenster oben halten"), Keys.None, ref HotKeyList);
            // Ctrl+L is the only default shortcut in the View menu.
            HotKeyAdd("formMain.mnuViewDocList", sSub_Menu + Lng.Str("Main.mnuViewDocList", "Dokumentliste..."), Keys.Control | Keys.L, ref HotKeyList);

            //Extras
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuExtras", "Extras") + "\t";
            // Ctrl+E as the default for this Extras command.
            HotKeyAdd("formMain.mnuExtrasExecuteSelection", sSub_Menu + Lng.Str("Main.mnuExtrasExecuteSelection", "Auswahl ausführen"), Keys.Control | Keys.E, ref HotKeyList);
            sSubSubMenu = sSub_Menu + Lng.Str("Main.mnuExtrasApplications", "Programme") + "\t";
            // Keys.F1 + (i - 1) relies on F1 to F24 being consecutive enum values. For example, i
            // = 3 gives Keys.F3 and i = 10 gives Keys.F10, producing items 1 to 10 with defaults
            // Ctrl+F1 to Ctrl+F10.
            for (int i = 1; i <= 10; i++)
            {
                // The ID appends i directly. "…HotKeyItem1" and "…HotKeyItem10" stay distinct in a
                // loaded file, because the lookup matches the ID followed by a tab.
                HotKeyAdd("formMain.mnuExtrasApplicationHotKeyItem" + i, sSubSubMenu + Lng.Str("Main.mnuExtrasApplicationHotKeyItem", "Programm {0}", i.ToString()), Keys.Control | (Keys.F1 + (i - 1)), ref HotKeyList);
            }
            // The second bank reuses F1 to F10 with Shift added and numbers the items 11 to 20.
            // For example, i = 3 gives the ID suffix 13 and the default Shift+Ctrl+F3.
            for (int i = 1; i <= 10; i++)
            {
                HotKeyAdd("formMain.mnuExtrasApplicationHotKeyItem" + (i + 10).ToString(), sSubSubMenu + Lng.Str("Main.mnuExtrasApplicationHotKeyItem", "Programm {0}", (i + 10).ToString()), Keys.Shift | Keys.Control | (Keys.F1 + (i - 1)), ref HotKeyList);
            }
            HotKeyAdd("formMain.mnuExtrasStartWithDefault", sSub_Menu + Lng.Str("Main.mnuExtrasStartWithDefault", "Mit Standardprogramm öffnen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuExtrasOpenContainingFolder", sSub_Menu + Lng.Str("Main.mnuExtrasOpenContainingFolder", "Enthaltenden Ordner öffnen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuExtrasShortcuts", sSub_Menu + Lng.Str("Main.mnuExtrasShortcuts", "Shortcuts anpassen"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuExtrasSettings", sSub_Menu + Lng.Str("Main.mnuExtrasSettings", "Optionen"), Keys.None, ref HotKeyList);

            //Hilfe
            sSub_Menu = sGrp_Main_Menu + Lng.Str("Main.mnuHelp", "Hilfe") + "\t";
            // None of the Help commands has a default.
            HotKeyAdd("formMain.mnuHelpHelp", sSub_Menu + Lng.Str("Main.mnuHelpHelp", "Hilfe"), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuHelpWebsite", sSub_Menu + Lng.Str("Main.mnuHelpWebsite", "Produktseite besuchen..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuHelpEMail", sSub_Menu + Lng.Str("Main.mnuHelpEMail", "E-Mail an den Autor senden..."), Keys.None, ref HotKeyList);
            HotKeyAdd("formMain.mnuHelpAbout", sSub_Menu + Lng.Str("Main.mnuHelpAbout", "Info..."), Keys.None, ref HotKeyList);

            //Hauptfenster und Dokument-Register ******************************
            string sGrp_Main_DocTabs = Lng.Str("Shortcuts.tvSC.MainWindow", "Hauptfenster") + "\t" + Lng.Str("Shortcuts.tvSC.DocTabs", "Dokument-Register") + "\t";

            // The tab-switching commands sit under a document-tabs path instead of the main menu,
            // but their IDs still begin with formMain.
            HotKeyAdd("formMain.mnuInternTabSelRight", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabSelRight", "Zur nächsten Registerkarte wechseln"), Keys.Control | Keys.Tab, ref HotKeyList);
            // Alt+Right and Alt+Left are separate alternatives to Ctrl+Tab and Shift+Ctrl+Tab.
            // Ctrl+Alt with the same arrows moves the tab instead.
            HotKeyAdd("formMain.mnuInternTabSelRightAlt", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabSelRightAlt", "Zur rechten Registerkarte wechseln"), Keys.Alt | Keys.Right, ref HotKeyList);
            HotKeyAdd("formMain.mnuInternTabSelLeft", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabSelLeft", "Zur vorhergehenden Registerkarte wechseln"), Keys.Shift | Keys.Control | Keys.Tab, ref HotKeyList);
            HotKeyAdd("formMain.mnuInternTabSelLeftAlt", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabSelLeftAlt", "Zur linken Registerkarte wechseln"), Keys.Alt | Keys.Left, ref HotKeyList);
            HotKeyAdd("formMain.mnuInternTabMoveRight", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabMoveRight", "Registerkarte nach rechts verschieben"), Keys.Control | Keys.Alt | Keys.Right, ref HotKeyList);
            HotKeyAdd("formMain.mnuInternTabMoveLeft", sGrp_Main_DocTabs + Lng.Str("Shortcuts.Intern.TabMoveLeft", "Registerkarte nach links verschieben"), Keys.Control | Keys.Alt | Keys.Left, ref HotKeyList);

            //Hauptfenster und Editor-Shortcuts ******************************
            string sGrp_Main_EditorSC = Lng.Str("Shortcuts.tvSC.MainWindow", "Hauptfenster") + "\t" + Lng.Str("Shortcuts.tvSC.EditorSC", "Editor-Shortcuts") + "\t";

            // Only this first editor entry fetches its label through Lng.Str. The entries after it
            // use literal markup as their label, which is the same in every language.
            HotKeyAdd("formMain.SciEdit.TextTemplate", sGrp_Main_EditorSC + Lng.Str("Shortcuts.SciEdit.TextTemplate", "Textvorlage einfügen"), Keys.Control | Keys.Shift | Keys.Space, ref HotKeyList);
            // Shift+Return, Ctrl+Return and Ctrl+Shift+Return are three distinct values built on
            // the Return key, index 74 in HotKeyTable.
            HotKeyAdd("formMain.SciEdit.BR", sGrp_Main_EditorSC + "<br>|", Keys.Shift | Keys.Return, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.BRBr", sGrp_Main_EditorSC + "<br>[Return]|", Keys.Control | Keys.Return, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.Par", sGrp_Main_EditorSC + "<p>|</p>", Keys.Control | Keys.Shift | Keys.Return, ref HotKeyList);
            // All three modifiers on one base key. The order of the OR operands does not change
            // the value, and GetKeyString still displays Ctrl, Shift, Alt in that order.
            HotKeyAdd("formMain.SciEdit.NbSp", sGrp_Main_EditorSC + "&nbsp;|", Keys.Space | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            // The letter entries from here on all use Ctrl+Shift+Alt with letters A, G, L, B, I,
            // U, C, D, E and S, so none of them collides with another.
            HotKeyAdd("formMain.SciEdit.Amp", sGrp_Main_EditorSC + "&amp;|", Keys.A | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.Gt", sGrp_Main_EditorSC + "&gt;|", Keys.G | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.Lt", sGrp_Main_EditorSC + "&lt;|", Keys.L | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.B", sGrp_Main_EditorSC + "<b>|</b>", Keys.B | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.I", sGrp_Main_EditorSC + "<i>|</i>", Keys.I | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.U", sGrp_Main_EditorSC + "<u>|</u>", Keys.U | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.C", sGrp_Main_EditorSC + "<code>|</code>", Keys.C | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.D", sGrp_Main_EditorSC + "<div>|</div>", Keys.D | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.E", sGrp_Main_EditorSC + "<em>|</em>", Keys.E | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
            HotKeyAdd("formMain.SciEdit.S", sGrp_Main_EditorSC + "<span>|</span>", Keys.S | Keys.Control | Keys.Shift | Keys.Alt, ref HotKeyList);
        }



        /// <summary>
        /// Returns the number stored for sID in lines of the form ID, tab, number, and stops at the
        /// first line that matches. The tab after sID keeps "…Item1" from matching a line for
        /// "…Item10". Example: the line "formMain.mnuFileSave\t131155" gives 131155, which is
        /// Keys.Control (131072) | Keys.S (83).
        /// </summary>
        private static int GetKeyByIdFromStringList(List<string> lsItems, string sID)
        {
            try
            {
                foreach (string line in lsItems)
                {
                    if (line.StartsWith(sID + "\t"))
                    {
                        // The text that Fnc.StrMid returns from offset sID.Length + 1 goes to
                        // Convert.ToInt32. A non-numeric value throws, and the catch below turns
                        // that into -1.
                        return Convert.ToInt32(Fnc.StrMid(line, sID.Length + 1));
                    }
                }
                // No line starts with this ID, so LoadHotKeys leaves the item unchanged.
                return -1;
            }
            catch
            {
                // Any exception also yields -1, which LoadHotKeys treats the same as a missing
                // line.
                return -1;
            }
        }


        //Hotkeys aus Datei einlesen
        public static bool LoadHotKeys(string sFileName, ref List<HotKeyItem> HotKeyList)
        {
            // _sl starts null and is passed by reference for Fnc.AddTextFileToStringList to fill.
            // When that call returns false, this method returns false without touching HotKeyList.
            List<string> _sl = null;
            if (!Fnc.AddTextFileToStringList(sFileName, ref _sl, true, false))
            {
                return false;
            }
            else
            {
                // The loop runs over the commands, not over the file. File lines with an ID that
                // no command has are ignored, and commands without a line keep their Current
                // value. Each command rescans the whole file, so the work grows with commands
                // times lines.
                for (int i = 0; i < HotKeyList.Count; i++)
                {
                    int iKey = GetKeyByIdFromStringList(_sl, HotKeyList[i].Id);
                    // Any negative value, including the -1 for a missing or unreadable line, is
                    // skipped. Zero is accepted and sets Current to Keys.None, which clears the
                    // shortcut.
                    if (iKey > -1)
                    {
                        // The List<T> indexer returns a copy of the struct, so the item is read
                        // out, changed and written back. Assigning HotKeyList[i].Current directly
                        // would not compile.
                        HotKeyItem _item = HotKeyList[i];
                        // The cast accepts any non-negative integer. No check is made here that
                        // the value is a combination GetKeyString would report as valid.
                        _item.Current = (Keys)iKey;
                        HotKeyList[i] = _item;
                    }
                }
                // True means the file was read, even if none of its lines matched a command.
                return true;
            }
        }


        //Hotkeys in Datei speichern
        public static bool SaveHotKeys(string sFileName, List<HotKeyItem> HotKeyList)
        {
            try
            {
                // The false argument makes the writer overwrite the file instead of appending.
                // Every ID shown and every decimal number is ASCII, so the choice of
                // Encoding.Default does not change the bytes for them.
                StreamWriter _sw = new StreamWriter(sFileName, false, System.Text.Encoding.Default);
                foreach (HotKeyItem item in HotKeyList)
                {
                    // Writes Current, not Default, as a decimal int. A command without a shortcut
                    // is written as 0, which LoadHotKeys reads back as Keys.None. Example:
                    // Shift+Ctrl+S becomes 65536 + 131072 + 83 = 196691.
                    _sw.WriteLine(item.Id + "\t" + ((int)item.Current).ToString());
                }
                _sw.Close();
                // Every command is written, including those still at their default, so the file
                // lists the complete state of the list.
                return true;
            }
            catch
            {
                // Any exception, such as an unwritable path, returns false instead of propagating
                // to the caller.
                return false;
            }
        }


        /// <summary>
        /// Builds display text from the modifier names, in the fixed order Ctrl, Shift, Alt, each
        /// followed by "+", and then the base key's name from HotKeyTable. Example: Control|Shift|S
        /// sets _keyPattern to Control|Shift, matches index 28 and gives "Ctrl+Shift+S".
        /// bIsValidKey is true only when the base key is in the table and the ShortcutKeys setter
        /// accepts the combination. A key made only of modifiers, or one not in the table, returns
        /// just the prefix; Keys.None returns "". Both cases leave bIsValidKey false.
        /// </summary>
        public static string GetKeyString(Keys key, out bool bIsValidKey)
        {
            // Set first so that every exit has a value, as an out parameter requires.
            bIsValidKey = false;

            string _str = "";
            // _keyPattern gathers only the modifier bits found in key. The later comparison
            // therefore succeeds only when the rest of key is exactly one table key.
            Keys _keyPattern = Keys.None;

            // Masking with Keys.Control tests that flag bit on its own, whatever the other bits
            // hold.
            if ((key & Keys.Control) == Keys.Control)
            {
                _str = _str +  Lng.Str("Shortcuts.Key.Control", "Ctrl") + "+";
                _keyPattern |= Keys.Control;
            }
            if ((key & Keys.Shift) == Keys.Shift)
            {
                _str = _str + Lng.Str("Shortcuts.Key.Shift", "Shift") + "+";
                _keyPattern |= Keys.Shift;
            }
            if ((key & Keys.Alt) == Keys.Alt)
            {
                _str = _str + Lng.Str("Shortcuts.Key.Alt", "Alt") + "+";
                _keyPattern |= Keys.Alt;
            }

            // Depends on InitHotKeyTable having run first. With the initial empty table nothing
            // matches, and only the prefix is returned.
            for (int i = 0; i < HotKeys.HotKeyTable.Length; i++)
            {
                if (key == (HotKeys.HotKeyTable[i].Key | _keyPattern))
                {
                    try
                    {
                        // The assignment is a probe. The setter throws for combinations it does
                        // not accept, and the catch turns that into bIsValidKey false. The key
                        // name is appended either way, so a rejected combination still gets
                        // readable text.
                        privMenuItem.ShortcutKeys = _keyPattern | HotKeys.HotKeyTable[i].Key;
                        bIsValidKey = true;
                    }
                    catch
                    {
                        bIsValidKey = false;
                    }

                    _str += HotKeys.HotKeyTable[i].KeyName;
                    // Stop at the first match. Table keys are distinct, so at most one entry can
                    // match.
                    break;
                }
            }

            return _str;
        }


        public static string GetKeyString(Keys key)
        {
            bool bValid;
            // For callers that want only the text. The validity result is dropped, but the probe
            // assignment on privMenuItem still happens.
            return GetKeyString(key, out bValid);
        }


        public static string GetPathNameByCurrentShortcut(List<HotKeyItem> HotKeyList, Keys key)
        {
            // A linear search for the first command whose Current equals key exactly, modifiers
            // included; it returns that command's NamePath, or null when none matches. With
            // unchanged defaults from InitHotKeyList, Keys.None matches the document-template
            // entry at index 1, the first command without a key.
            for (int i = 0; i < HotKeyList.Count; i ++)
            {
                if (HotKeyList[i].Current == key)
                {
                    return HotKeyList[i].NamePath;
                }
            }
            return null;
        }


        public static void CopyHKList(List<HotKeyItem> FromList, ref List<HotKeyItem>ToList)
        {
            // Clears ToList and appends every item of FromList in order. Because HotKeyItem is a
            // struct, each added item is an independent copy, so later writes to one list's items
            // do not show in the other. Passing the same list as both arguments leaves it empty,
            // because Clear runs before the loop.
            ToList.Clear();
            foreach (HotKeyItem item in FromList)
            {
                ToList.Add(item);
            }
        }


        public static Keys GetKeyById(List<HotKeyItem> HotKeyList, string sId)
        {
            // Matches the ID with ==, an exact, case-sensitive comparison, and the first match
            // wins. Keys.None comes back both for an unknown ID and for a command without a
            // shortcut, so the result alone cannot tell the two apart.
            for (int i = 0; i < HotKeyList.Count; i++)
            {
                if (sId == HotKeyList[i].Id)
                {
                    return HotKeyList[i].Current;
                }
            }
            return Keys.None;
        }
        
    }
}
