/*
 * Loads syntax-highlighter definitions from an XML file into the Highlighters list and answers
 * lookups and sorts over that list. Each highlighter holds styles, keyword sets and key/value
 * properties. LoadLexerSettings must run before the other methods, because it fills both the list
 * and privLexerSettings. GetLexerKeywordList later reads named word lists from that same loaded
 * document. A highlighter can be found by its name or display text with GetHighlighterIndexByName.
 * GetHighlighterByFileName matches a file name against the configured filters and returns a lexer
 * name. SortHighlighters reorders the list in place using the two comparer classes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace PlainEditNET
{
    public class LexerMgr
    {
        /// <summary>
        /// Each new style takes its font, colours and flags from Settings.Editor.StyleFixed at
        /// construction time. The Has* fields record which values were actually read from the XML
        /// rather than left at these defaults.
        /// </summary>
        public class HighlighterStyle
        {
            public int Key = 0;
            public string Name = "";
            public string FontName = Settings.Editor.StyleFixed.FontName;
            public int FontSize = Settings.Editor.StyleFixed.FontSize;
            public Color ForeColor = Settings.Editor.StyleFixed.ColorFore;
            public Color BackColor = Settings.Editor.StyleFixed.ColorBack;
            public bool Bold = Settings.Editor.StyleFixed.FontBold;
            public bool Italic = Settings.Editor.StyleFixed.FontItalic;
            public bool Underline = Settings.Editor.StyleFixed.FontUnderline;
            /// <summary>
            /// EolFilled defaults to true and does not come from the settings, unlike the fields
            /// above it.
            /// </summary>
            public bool EolFilled = true;

            public bool HasFontName = false;
            public bool HasFontSize = false;
            public bool HasForeColor = false;
            public bool HasBackColor = false;
            public bool HasBold = false;
            public bool HasItalic = false;
            public bool HasUnderline = false;
            public bool HasEolFilled = false;
        }
        
        /// <summary>
        /// KeywordList holds the resolved word text, not the word-list name that appears in the
        /// lexer's XML.
        /// </summary>
        public class HighlighterKeyword
        {
            public int KeywordSet = 0;
            public string KeywordList = "";
        }

        public class HighlighterProperty
        {
            public string PropertyKey = "";
            public string PropertyValue = "";
        }

        /// <summary>
        /// Lang is the parsed "lang" attribute, and Display falls back to Name when the lexer has
        /// no "display" attribute.
        /// </summary>
        public class Highlighter
        {
            public int Lang = 0;
            public string Name = "";
            public string Display = "";
            public List<HighlighterStyle> Styles = new List<HighlighterStyle>();
            public List<HighlighterKeyword> Keywords = new List<HighlighterKeyword>();
            public List<HighlighterProperty> Properties = new List<HighlighterProperty>();
        }

        /// <summary>
        /// LoadLexerSettings appends to this list and never clears it, so loading twice leaves each
        /// highlighter in the list twice.
        /// </summary>
        public List<Highlighter> Highlighters = new List<Highlighter>();

        /// <summary>
        /// This object holds the loaded XML document, and GetLexerKeywordList reads from it after
        /// loading.
        /// </summary>
        private XmlAppSettings privLexerSettings = new XmlAppSettings();

        public LexerMgr()
        {
        }

        /// <summary>
        /// Returns false only when the file cannot be loaded or has no root node. A malformed
        /// lexer, style, keyword or property entry is skipped or defaulted silently, so a true
        /// result does not mean every entry was read.
        /// </summary>
        public bool LoadLexerSettings(string sFileName)
        {
            bool result = privLexerSettings.LoadFromFile(sFileName);
            if (result == false) return false;

            XmlNode rootNode = privLexerSettings.GetRootNode();
            if (rootNode == null) return false;

            foreach (XmlNode node in rootNode.ChildNodes)
            {
                // Element names are compared case-insensitively, and any root child that is not
                // "lexer" is ignored.
                if (node.Name.ToLowerInvariant() != "lexer") continue;

                Highlighter hl = new Highlighter();
                // Both "name" and "lang" are required, and a lexer missing either one is dropped
                // entirely.
                XmlNode attr = node.Attributes.GetNamedItem("name");
                if (attr == null) continue;

                hl.Name = attr.Value;
                attr = node.Attributes.GetNamedItem("lang");
                if (attr == null) continue;

                // A non-numeric lang does not drop the lexer; for example, lang="abc" keeps the
                // entry with Lang 0.
                try
                {
                    hl.Lang = Convert.ToInt32(attr.Value);
                }
                catch
                {
                    hl.Lang = 0;
                }

                attr = node.Attributes.GetNamedItem("display");
                if (attr == null) hl.Display = hl.Name; else hl.Display = attr.Value;
                
                XmlNode nodestyles = privLexerSettings.GetChildNodeByName(node, "Styles");
                if (nodestyles != null)
                {
                    foreach (XmlNode nodestyle in nodestyles.ChildNodes)
                    {
                        if (nodestyle.Name.ToLowerInvariant() != "style") continue;

                        // A style needs both "name" and "key" to be kept. A key that is not a
                        // number becomes 0, just as lang does.
                        HighlighterStyle hs = new HighlighterStyle();
                        attr = nodestyle.Attributes.GetNamedItem("name");
                        if (attr == null) continue;

                        hs.Name = attr.Value;
                        attr = nodestyle.Attributes.GetNamedItem("key");
                        if (attr == null) continue;

                        try
                        {
                            hs.Key = Convert.ToInt32(attr.Value);
                        }
                        catch
                        {
                            hs.Key = 0;
                        }

                        // Each optional attribute below overrides the default only when it is
                        // present and parses. The Has* flag is set after the assignment, so a
                        // parse failure leaves both the default value and a false flag. For
                        // example, size="12pt" makes Convert.ToInt32 throw, so FontSize keeps the
                        // StyleFixed size and HasFontSize stays false.
                        attr = nodestyle.Attributes.GetNamedItem("font");
                        if (attr != null)
                        {
                            hs.FontName = attr.Value;
                            hs.HasFontName = true;
                        }

                        attr = nodestyle.Attributes.GetNamedItem("size");
                        if (attr != null)
                        {
                            try
                            {
                                hs.FontSize = Convert.ToInt32(attr.Value);
                                hs.HasFontSize = true;
                            }
                            catch
                            {
                            }
                        }

                        attr = nodestyle.Attributes.GetNamedItem("fore");
                        if (attr != null)
                        {
                            try
                            {
                                hs.ForeColor = Fnc.StrToColor(attr.Value);
                                hs.HasForeColor = true;
                            }
                            catch
                            {
                            }
                        }

                        attr = nodestyle.Attributes.GetNamedItem("back");
                        if (attr != null)
                        {
                            try
                            {
                                hs.BackColor = Fnc.StrToColor(attr.Value);
                                hs.HasBackColor = true;
                            }
                            catch
                            {
                            }
                        }

                        attr = nodestyle.Attributes.GetNamedItem("bold");
                        if (attr != null)
                        {
                            try
                            {
                                hs.Bold = Fnc.StrToBool(attr.Value);
                                hs.HasBold = true;
                            }
                            catch
                            {
                            }
                        }

                        attr = nodestyle.Attributes.GetNamedItem("italic");
                        if (attr != null)
                        {
                            try
                            {
                                hs.Italic = Fnc.StrToBool(attr.Value);
                                hs.HasItalic = true;
                            }
                            catch
                            {
                            }
                        }


                        attr = nodestyle.Attributes.GetNamedItem("underline");
                        if (attr != null)
                        {
                            try
                            {
                                hs.Underline = Fnc.StrToBool(attr.Value);
                                hs.HasUnderline = true;
                            }
                            catch
                            {
                            }
                        }

                        // A missing or unparsable eolfilled attribute leaves EolFilled at its true
                        // default.
                        attr = nodestyle.Attributes.GetNamedItem("eolfilled");
                        if (attr != null)
                        {
                            try
                            {
                                hs.EolFilled = Fnc.StrToBool(attr.Value);
                                hs.HasEolFilled = true;
                            }
                            catch
                            {
                            }
                        }

                        // Styles are stored in document order, and keys are not checked for
                        // duplicates.
                        hl.Styles.Add(hs);
                    }
                }


                // Keyword entries are stricter than lexer and style entries: a "set" that is not
                // numeric skips the entry instead of defaulting to 0.
                XmlNode nodekeywords = privLexerSettings.GetChildNodeByName(node, "Keywords");
                if (nodekeywords != null)
                {
                    foreach (XmlNode nodekeywordset in nodekeywords.ChildNodes)
                    {
                        if (nodekeywordset.Name.ToLowerInvariant() != "keyword") continue;

                        HighlighterKeyword hk = new HighlighterKeyword();
                        attr = nodekeywordset.Attributes.GetNamedItem("set");
                        if (attr == null) continue;

                        try
                        {
                            hk.KeywordSet = Convert.ToInt32(attr.Value);
                        }
                        catch
                        {
                            continue;
                        }

                        attr = nodekeywordset.Attributes.GetNamedItem("wordlist");
                        // The wordlist attribute is a name that is resolved through
                        // GetLexerKeywordList. An unknown name gives an empty KeywordList, but the
                        // entry is still added.
                        if (attr == null) continue;

                        hk.KeywordList = GetLexerKeywordList(attr.Value);
                        hl.Keywords.Add(hk);
                    }
                }


                XmlNode nodeproperties = privLexerSettings.GetChildNodeByName(node, "Properties");
                if (nodeproperties != null)
                {
                    foreach (XmlNode nodeproperty in nodeproperties.ChildNodes)
                    {
                        if (nodeproperty.Name.ToLowerInvariant() != "property") continue;

                        HighlighterProperty hp = new HighlighterProperty();
                        attr = nodeproperty.Attributes.GetNamedItem("key");
                        // A property is kept only when both "key" and "value" are present.
                        if (attr == null) continue;

                        try
                        {
                            hp.PropertyKey = attr.Value;
                        }
                        catch
                        {
                            continue;
                        }

                        attr = nodeproperty.Attributes.GetNamedItem("value");
                        if (attr == null) continue;

                        try
                        {
                            hp.PropertyValue = attr.Value;
                        }
                        catch
                        {
                            continue;
                        }

                        hl.Properties.Add(hp);
                    }
                }

                // A lexer is added even when it has no Styles, Keywords or Properties sections.
                Highlighters.Add(hl);
            }

            return true;

        }

        /// <summary>
        /// Looks up the "Keywords" node in the loaded document and scans its "wordlist" children.
        /// It returns the inner text of the first child whose name attribute matches sName
        /// case-insensitively. The requested name is trimmed, so " Cpp " matches name="cpp", but
        /// the stored attribute value is not trimmed. It returns an empty string when the section
        /// or a match is missing.
        /// </summary>
        private string GetLexerKeywordList(string sName)
        {
            XmlNode nodekeywords = privLexerSettings.GetNodeByPath("Keywords");
            if (nodekeywords == null) return "";

            sName = sName.Trim().ToLowerInvariant();
            foreach (XmlNode subnode in nodekeywords.ChildNodes)
            {
                if (subnode.Name.ToLowerInvariant() != "wordlist") continue;

                XmlNode attr = subnode.Attributes.GetNamedItem("name");
                if (attr == null) continue;

                if (string.Compare(attr.Value, sName, true) == 0)
                {
                    return subnode.InnerText;

                }
            }

            return "";

        }

        /// <summary>
        /// Makes two full passes, so a match on Name anywhere in the list wins over a match on
        /// Display. For example, with [0: Name "c", Display "C++"] and [1: Name "C++"], the query
        /// "c++" returns 1. It returns -1 when nothing matches.
        /// </summary>
        public int GetHighlighterIndexByName(string sLanguageName)
        {
            for (int i = 0; i < Highlighters.Count; i++)
            {
                if (string.Compare(Highlighters[i].Name, sLanguageName, true) == 0) return i;
            }

            for (int i = 0; i < Highlighters.Count; i++)
            {
                if (string.Compare(Highlighters[i].Display, sLanguageName, true) == 0) return i;
            }

            return -1;
        }

        /// <summary>
        /// Filters are tried in Settings.General.Filters order, and the LexerName of the first
        /// filter with a matching pattern is returned. It returns null for a null or empty file
        /// name or when no pattern matches.
        /// </summary>
        public string GetHighlighterByFileName(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return null;

            foreach (Settings.CFilter filter in Settings.General.Filters)
            {
                string[] sfilters = filter.Filter.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sfilter in sfilters)
                {
                    // The "*.*" pattern is skipped, so a catch-all filter never selects a lexer
                    // here.
                    if (sfilter == "*.*") continue;

                    // Wildcards become an anchored regex: "*.cs" becomes "^.*\.cs$" and "?"
                    // matches one character. Matching ignores case and is applied to the result of
                    // Fnc.GetFileName, so "Main.CS" matches "*.cs".
                    string spattern = sfilter.Replace(".", "\\.").Replace("*", ".*").Replace("?", ".");
                    if (System.Text.RegularExpressions.Regex.IsMatch(
                        Fnc.GetFileName(sFileName), "^" + spattern + "$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    {
                        return filter.LexerName;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Field names must be exactly "NAME", "LANG" or "DISPLAY". Ties on the primary field are
        /// broken by Display, or by Name when sorting by Display. Any other field name makes every
        /// pair compare equal.
        /// </summary>
        internal class HighlighterComparerAsc : IComparer<Highlighter>
        {
            private string privFieldName = "";

            public HighlighterComparerAsc(string sFieldName)
            {
                privFieldName = sFieldName;
            }

            public int Compare(Highlighter x, Highlighter y)
            {
                if (privFieldName == "NAME")
                {
                    if (x.Name == y.Name) return x.Display.CompareTo(y.Display);
                    return x.Name.CompareTo(y.Name);
                }
                else if (privFieldName == "LANG")
                {
                    if (x.Lang == y.Lang) return x.Display.CompareTo(y.Display);
                    return x.Lang.CompareTo(y.Lang);
                }
                else if (privFieldName == "DISPLAY")
                {
                    if (x.Display == y.Display) return x.Name.CompareTo(y.Name);
                    return x.Display.CompareTo(y.Display);
                }
                else return 0;
            }
        }

        /// <summary>
        /// Mirrors the ascending comparer with x and y swapped in both the primary and the
        /// tie-break comparison, so the whole order is reversed rather than only the primary field.
        /// </summary>
        internal class HighlighterComparerDesc : IComparer<Highlighter>
        {
            private string privFieldName = "";

            public HighlighterComparerDesc(string sFieldName)
            {
                privFieldName = sFieldName;
            }

            public int Compare(Highlighter x, Highlighter y)
            {
                if (privFieldName == "NAME")
                {
                    if (x.Name == y.Name) return y.Display.CompareTo(x.Display);
                    return y.Name.CompareTo(x.Name);
                }
                else if (privFieldName == "LANG")
                {
                    if (x.Lang == y.Lang) return y.Display.CompareTo(x.Display);
                    return y.Lang.CompareTo(x.Lang) ;
                }
                else if (privFieldName == "DISPLAY")
                {
                    if (x.Display == y.Display) return y.Name.CompareTo(x.Name);
                    return y.Display.CompareTo(x.Display);
                }
                else return 0;
            }
        }


        /// <summary>
        /// Sorts the Highlighters array
        /// </summary>
        /// <param name="sFieldName">NAME, LANG, DISPLAY</param>
        /// <param name="bDescending">False - ascending sort, true - descending sort</param>
        /// <returns>True - sorted succesfully, False - error</returns>
        public bool SortHighlighters(string sFieldName, bool bDescending)
        {
            // Exceptions raised while sorting are caught, and the method reports them as false
            // instead of letting them propagate.
            try
            {
                if (bDescending)
                {
                    HighlighterComparerDesc comparer = new HighlighterComparerDesc(sFieldName);
                    Highlighters.Sort(comparer);
                }
                else
                {
                    HighlighterComparerAsc comparer = new HighlighterComparerAsc(sFieldName);
                    Highlighters.Sort(comparer);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

    }
}
