/*
 * Builds HTML from the editor's styled text and keeps the export settings that drive it between
 * sessions. Initialize must run first, because it fills Config.UserDataPath, and LoadSettings and
 * SaveSettings read and write Export.xml in that folder. ExportHTML picks one of two exporters
 * from the TagAttributes value in the shared Settings. Both exporters read character/style pairs
 * from the selection or the whole document, turn them into spans, optional line numbers and
 * escaped text, and report progress on the dialog while polling pub_CancelExport. They then send
 * the page to a file, the clipboard or a new document and return 0, -1 (no styled text), -2
 * (output failed) or -9 (cancelled).
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using PlainEditNetAPI;

namespace Export
{
     /// <summary>
     /// Static helper class; all its state lives in static fields, so every caller shares one
     /// Config, one Settings object and one pair of export flags.
     /// </summary>
     class HlpMain
    {
        //---------- Data structures ------------------------------------

        public static class Config
        {
            /// <summary>
            /// Filled only in the portable branch of Initialize; otherwise it keeps its empty
            /// initial value.
            /// </summary>
            public static String PluginPath = "";
            /// <summary>
            /// Always ends with a backslash after Initialize, so file names such as Export.xml are
            /// appended directly with no separator.
            /// </summary>
            public static String UserDataPath = "";
        };

        //---------- Data structures ------------------------------------

		public enum EOutputTarget { File, NewDocument, Clipboard };

        /// <summary>
        /// The meaning depends on which field holds it. For the document, OwnColor takes
        /// DocumentBackColor, any other value takes the default style's background, and None leaves
        /// the CSS background out. For line numbers, Default, Background and OwnColor each pick a
        /// colour and any other value uses the line-number style. For the number gap, LineNumber
        /// also merges the gap into the number's span.
        /// </summary>
        public enum EBackStyle { None, Default, LineNumber, Background, OwnColor };

        /// <summary>
        /// ClassCssBlock writes one CSS rule per style into a style block and refers to it by
        /// class; StyleCss repeats the full CSS inline on every span.
        /// </summary>
        public enum EHtmlTagAttributes { ClassCssBlock, StyleCss };

        /// <summary>
        /// Controls the line-number prefix the exporters write at the start of each output line.
        /// </summary>
        public class CHtmlExportSettingsLineNumbers
        {
            /// <summary>
            /// Gates every line-number prefix; when false, no .linenumber rules or number spans are
            /// written at all.
            /// </summary>
            public Boolean Show = false;

            /// <summary>
            /// Number of &amp;nbsp; written between a line number and the text; LoadSettings resets
            /// any value outside 0..99 to 1, and 0 writes an empty gap span.
            /// </summary>
            public Int32 SpaceWidth = 1;

            /// <summary>
            /// When true the number uses ForeColor; when false it takes the foreground colour of
            /// the editor's line-number style.
            /// </summary>
            public Boolean UseOwnForeColor = true;
            /// <summary>
            /// Read only when UseOwnForeColor is true.
            /// </summary>
            public Color ForeColor = Color.DarkGray;

            /// <summary>
            /// None adds no background-color to the number CSS; the colour is still resolved,
            /// because the gap can inherit it through SpaceBackStyle.LineNumber.
            /// </summary>
            public EBackStyle BackStyle = EBackStyle.None;
            /// <summary>
            /// Used only when BackStyle is OwnColor.
            /// </summary>
            public Color BackColor = Color.White;

            /// <summary>
            /// LineNumber copies the resolved number background and writes the gap inside the
            /// number span instead of a span of its own.
            /// </summary>
            public EBackStyle SpaceBackStyle = EBackStyle.None;
            /// <summary>
            /// Used only when SpaceBackStyle is OwnColor.
            /// </summary>
            public Color SpaceBackColor = Color.White;
        };

        /// <summary>
        /// Settings passed to the exporters as their HES argument. The exporters read LineBreakTag,
        /// UseFontColorOnly and ContentOnly from the shared Settings.LastHtmlExportSettings rather
        /// than from this argument, and the dispatcher reads TagAttributes the same way.
        /// </summary>
        public class HtmlExportSettings
        {
            /// <summary>
            /// Created with the object, so the exporters can read LineNumbers without a null check.
            /// </summary>
            public CHtmlExportSettingsLineNumbers LineNumbers = new CHtmlExportSettingsLineNumbers();

            /// <summary>
            /// Line ending written into the generated HTML; the line ending that marks line breaks
            /// in the source text comes separately from the document's save setting.
            /// </summary>
            public APIWrapper.LineEnding LineEnding = APIWrapper.LineEnding.Unix;

            /// <summary>
            /// OwnColor selects DocumentBackColor; None leaves the background out of the body rule.
            /// </summary>
            public EBackStyle DocumentBackStyle = EBackStyle.Default;
            public Color DocumentBackColor = Color.White;

            /// <summary>
            /// When true, color is written only for styles whose foreground differs from the
            /// default style, so ordinary text inherits the page colour.
            /// </summary>
            public Boolean DontUseDefaultTextForeColor = true;
            /// <summary>
            /// Same rule as for the foreground, applied to background-color.
            /// </summary>
            public Boolean DontUseDefaultTextBackColor = true;

            /// <summary>
            /// Count of &amp;nbsp; written for each tab character; LoadSettings resets values
            /// outside 0..99 to 2, and 0 makes tabs vanish from the output.
            /// </summary>
            public Int32 TabWidth = 2;

            /// <summary>
            /// When false, every character is written with the default style, so the text gets a
            /// single span and the style bytes are ignored.
            /// </summary>
            public Boolean UseTextSyntaxHighlighting = true;

            /// <summary>
            /// Read by ExportHTML through the shared Settings to choose the exporter.
            /// </summary>
            public EHtmlTagAttributes TagAttributes = EHtmlTagAttributes.ClassCssBlock;

            /// <summary>
            /// Honoured only by the inline-style exporter, which then drops the html, head and body
            /// wrapper along with the body rule. The class exporter always writes the wrapper,
            /// because its rules live in the head.
            /// </summary>
            public Boolean ContentOnly = false;

            /// <summary>
            /// When true, font family, size, italic, weight and underline are left out, so the CSS
            /// carries only colours.
            /// </summary>
            public Boolean UseFontColorOnly = false;

            /// <summary>
            /// Any value other than 0 or 2 yields &lt;br&gt; in the exporters; LoadSettings resets
            /// values outside 0..2 to 1.
            /// </summary>
            public Int32 LineBreakTag = 1; // 0 = None, 1 = Default here, 2 = <br />
        };

        /// <summary>
        /// The state kept across sessions in Export.xml.
        /// </summary>
        public class CSettings
        {
            /// <summary>
            /// Updated by the caller before an export; the exporters read several options straight
            /// from here.
            /// </summary>
            public HtmlExportSettings LastHtmlExportSettings = new HtmlExportSettings();
            public EOutputTarget LastOutputTarget = EOutputTarget.File;
            /// <summary>
            /// Empty until a file name has been stored.
            /// </summary>
            public String LastOutputFilename = "";
        }

        //---------- Variables -------------------------------------------

        public static CSettings Settings = new CSettings();

        /// <summary>
        /// Polled at each progress step, both before and after Application.DoEvents. Once it is
        /// true the exporter returns -9 and discards the partial output. Nothing here sets it back
        /// to false, so it has to be cleared before a new export or that export returns -9 at its
        /// first progress step.
        /// </summary>
        public static Boolean pub_CancelExport = false;
        public static Boolean pub_ExportInProgress = false;

		//---------- Initialization and configuration --------------------

        public static Boolean Initialize()
        {
            // When the user data path and the application path are the same, settings are kept
            // next to the plugin assembly; otherwise they go in a Plugins\Export subfolder of the
            // user data path.
            if (APIWrapper.GetUserDataPath() == APIWrapper.GetAppPath()) // We are in portable mode
            {
                // The location of the running plugin assembly, not of the host program.
                FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
                // DirectoryName has no trailing separator, so one is added here to keep the
                // trailing-backslash rule for both paths.
                Config.PluginPath = fi.DirectoryName + "\\";
                Config.UserDataPath = Config.PluginPath;
            }
            else
                Config.UserDataPath = APIWrapper.GetUserDataPath() + "Plugins\\Export\\";

            // Create user directory on demand

            if (Directory.Exists(Config.UserDataPath) == false)
            {
                // Only a missing folder is created; a failure to create it makes Initialize return
                // false.
                try
                {
                    Directory.CreateDirectory(Config.UserDataPath);
                }
                catch
                {
                    return false;
                }
            }

            // Also reached when the folder already existed.
            return true;
        }

        /// <summary>
        /// Reads every export option from Export.xml into the shared Settings. Each read passes a
        /// fallback equal to the field's initializer, except LineNumbers.Show, whose fallback is
        /// true while the field starts false. If anything throws, the fields assigned before the
        /// throw keep their new values, the rest keep their old ones, and the method returns false.
        /// </summary>
        public static Boolean LoadSettings()
        {
            try
            {
                // The local is named Config and hides the nested Config class, which is why the
                // path below is qualified with HlpMain.
                XmlAppSettings Config = new XmlAppSettings();

                Config.LoadFromFile(HlpMain.Config.UserDataPath + "Export.xml");

                // Enum values are stored as integers and cast back without a range check; an
                // unknown number becomes an undefined enum value, which the exporters' switches
                // send to their default branches.
                Settings.LastHtmlExportSettings.DocumentBackStyle = (EBackStyle)Config.GetValueInt("LastHtmlExport.DocumentBackStyle", (Int32)EBackStyle.Default);
                Settings.LastHtmlExportSettings.DocumentBackColor = Config.GetValueColor("LastHtmlExport.DocumentBackColor", Color.White);

                Settings.LastHtmlExportSettings.DontUseDefaultTextForeColor = Config.GetValueBool("LastHtmlExport.DontUseDefaultTextForeColor", true);
                Settings.LastHtmlExportSettings.DontUseDefaultTextBackColor = Config.GetValueBool("LastHtmlExport.DontUseDefaultTextBackColor", true);

                Settings.LastHtmlExportSettings.LineEnding = (APIWrapper.LineEnding)Config.GetValueInt("LastHtmlExport.LineEnding", (Int32)APIWrapper.LineEnding.Unix);

                // Range check follows: a stored 150 or -1 becomes 2, while 0 through 99 is kept.
                Settings.LastHtmlExportSettings.TabWidth = Config.GetValueInt("LastHtmlExport.TabWidth", 2);
                if (Settings.LastHtmlExportSettings.TabWidth < 0 || Settings.LastHtmlExportSettings.TabWidth > 99) Settings.LastHtmlExportSettings.TabWidth = 2;

                Settings.LastHtmlExportSettings.LineNumbers.Show = Config.GetValueBool("LastHtmlExport.LineNumbers.Show", true);
                Settings.LastHtmlExportSettings.LineNumbers.BackStyle = (EBackStyle)Config.GetValueInt("LastHtmlExport.LineNumbers.BackStyle", (Int32)EBackStyle.None);
                Settings.LastHtmlExportSettings.LineNumbers.BackColor = Config.GetValueColor("LastHtmlExport.LineNumbers.BackColor", Color.White);
                Settings.LastHtmlExportSettings.LineNumbers.UseOwnForeColor = Config.GetValueBool("LastHtmlExport.LineNumbers.UseOwnForeColor", true);
                Settings.LastHtmlExportSettings.LineNumbers.ForeColor = Config.GetValueColor("LastHtmlExport.LineNumbers.ForeColor", Color.DarkGray);
                Settings.LastHtmlExportSettings.LineNumbers.SpaceBackStyle = (EBackStyle)Config.GetValueInt("LastHtmlExport.LineNumbers.SpaceBackStyle", (Int32)EBackStyle.None);
                Settings.LastHtmlExportSettings.LineNumbers.SpaceBackColor = Config.GetValueColor("LastHtmlExport.LineNumbers.SpaceBackColor", Color.White);

                Settings.LastHtmlExportSettings.UseTextSyntaxHighlighting = Config.GetValueBool("LastHtmlExport.UseTextSyntaxHighlighting", true);

                Settings.LastHtmlExportSettings.TagAttributes = (EHtmlTagAttributes)Config.GetValueInt("LastHtmlExport.TagAttributes", (Int32)EHtmlTagAttributes.ClassCssBlock);

                Settings.LastHtmlExportSettings.ContentOnly = Config.GetValueBool("LastHtmlExport.ContentOnly", false);

                Settings.LastHtmlExportSettings.UseFontColorOnly = Config.GetValueBool("LastHtmlExport.UseFontColorOnly", false);

                // A stored 5 falls outside 0..2 and is replaced by 1, the <br> form.
                Settings.LastHtmlExportSettings.LineBreakTag = Config.GetValueInt("LastHtmlExport.LineBreakTag", 1);
                    if (Settings.LastHtmlExportSettings.LineBreakTag < 0 || Settings.LastHtmlExportSettings.LineBreakTag > 2) Settings.LastHtmlExportSettings.LineBreakTag = 1;

                // A stored 120 is outside 0..99 and becomes 1.
                Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth = Config.GetValueInt("LastHtmlExport.LineNumbers.SpaceWidth", 1);
                if (Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth < 0 || Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth > 99) Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth = 1;

                // Cast without a range check; an undefined value reaches the exporters' default
                // branch, which opens a new document.
                Settings.LastOutputTarget = (EOutputTarget)Config.GetValueInt("LastOutputTarget", (Int32)EOutputTarget.File);
                Settings.LastOutputFilename = Config.GetValueString("LastOutputFilename", "");

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the shared Settings to Export.xml. It starts from a new document with a Settings
        /// root each time, so the file holds exactly these keys afterwards. The key strings must
        /// match those in LoadSettings, or values will not survive a save and reload.
        /// </summary>
        public static Boolean SaveSettings()
        {
            try
            {
                XmlAppSettings Config = new XmlAppSettings();

                Config.CreateRootNode("Settings");

                // Enums are stored as integers, the form LoadSettings casts back.
                Config.SetValue("LastHtmlExport.DocumentBackStyle", (Int32)Settings.LastHtmlExportSettings.DocumentBackStyle);
                Config.SetValue("LastHtmlExport.DocumentBackColor", Settings.LastHtmlExportSettings.DocumentBackColor);

                Config.SetValue("LastHtmlExport.DontUseDefaultTextForeColor", Settings.LastHtmlExportSettings.DontUseDefaultTextForeColor);
                Config.SetValue("LastHtmlExport.DontUseDefaultTextBackColor", Settings.LastHtmlExportSettings.DontUseDefaultTextBackColor);

                Config.SetValue("LastHtmlExport.LineEnding", (Int32)Settings.LastHtmlExportSettings.LineEnding);
                Config.SetValue("LastHtmlExport.TabWidth", Settings.LastHtmlExportSettings.TabWidth);

                Config.SetValue("LastHtmlExport.LineNumbers.Show", Settings.LastHtmlExportSettings.LineNumbers.Show);
                Config.SetValue("LastHtmlExport.LineNumbers.BackStyle", (Int32)Settings.LastHtmlExportSettings.LineNumbers.BackStyle);
                Config.SetValue("LastHtmlExport.LineNumbers.BackColor", Settings.LastHtmlExportSettings.LineNumbers.BackColor);
                Config.SetValue("LastHtmlExport.LineNumbers.UseOwnForeColor", Settings.LastHtmlExportSettings.LineNumbers.UseOwnForeColor);
                Config.SetValue("LastHtmlExport.LineNumbers.ForeColor", Settings.LastHtmlExportSettings.LineNumbers.ForeColor);
                Config.SetValue("LastHtmlExport.LineNumbers.SpaceBackStyle", (Int32)Settings.LastHtmlExportSettings.LineNumbers.SpaceBackStyle);
                Config.SetValue("LastHtmlExport.LineNumbers.SpaceBackColor", Settings.LastHtmlExportSettings.LineNumbers.SpaceBackColor);
                Config.SetValue("LastHtmlExport.LineNumbers.SpaceWidth", Settings.LastHtmlExportSettings.LineNumbers.SpaceWidth);

                Config.SetValue("LastHtmlExport.UseTextSyntaxHighlighting", Settings.LastHtmlExportSettings.UseTextSyntaxHighlighting);

                Config.SetValue("LastHtmlExport.TagAttributes", (Int32)Settings.LastHtmlExportSettings.TagAttributes);

                Config.SetValue("LastHtmlExport.ContentOnly", Settings.LastHtmlExportSettings.ContentOnly);

                Config.SetValue("LastHtmlExport.UseFontColorOnly", Settings.LastHtmlExportSettings.UseFontColorOnly);

                Config.SetValue("LastHtmlExport.LineBreakTag", Settings.LastHtmlExportSettings.LineBreakTag);

                Config.SetValue("LastOutputTarget", (Int32)Settings.LastOutputTarget);
                Config.SetValue("LastOutputFilename", Settings.LastOutputFilename);

                // Any exception while building or saving makes the method return false.
                return Config.SaveToFile(HlpMain.Config.UserDataPath + "Export.xml");
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the text to the path and replaces any existing file, because the append argument
        /// is false. It returns false on any exception, so callers only see success or failure.
        /// </summary>
        public static Boolean SaveTextFile(String sFileName, String sText)
        {
            try
            {
                StreamWriter swFile = new StreamWriter(sFileName, false, Encoding.Default); // Default ANSI codepage, no Bom

                swFile.Write(sText);

                swFile.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        //---------- Functionality ----------------------------------------

        public static int ColorToRGB(Color cl)
        {
            // Packs the colour as red in the low byte, then green, then blue. For example R=0x12,
            // G=0x34, B=0x56 gives 18 + 13312 + 5636096 = 5649426, which is 0x563412.
            return cl.R + (cl.G * 256) + (cl.B * 256 * 256);
        }

        /// <summary>
        /// Chooses the exporter and passes its return code through unchanged: 0 for success, -1
        /// when no styled text could be read, -2 when output failed and -9 when cancelled.
        /// </summary>
        public static int ExportHTML(formSettings Dlg, HtmlExportSettings HES, EOutputTarget otTarget, String sFileName)
        {
            // The choice comes from the shared Settings and not from HES, so the caller has to
            // store TagAttributes there before calling.
            if (Settings.LastHtmlExportSettings.TagAttributes == EHtmlTagAttributes.StyleCss)
                return ExportHTML_StyleCss(Dlg, HES, otTarget, sFileName);
            else
                return ExportHTML_ClassCssBlock(Dlg, HES, otTarget, sFileName);
        }

        /// <summary>
        /// Inline-style exporter. It first resolves colours, the body rule and the line-number CSS.
        /// It then walks the styled text as pairs of text character and style byte. Each time the
        /// computed CSS changes it closes the old span and opens a new one with a style attribute.
        /// A line break in the document's own line ending becomes a break tag plus the next line
        /// number. The body rule and page wrapper are added at the end unless ContentOnly is set.
        /// </summary>
        private static int ExportHTML_StyleCss(formSettings Dlg, HtmlExportSettings HES, EOutputTarget otTarget, String sFileName)
        {
            //
            // Get styled marked or styled full text
            //

            String sStyledText;

            // A non-empty selection exports only the selection; otherwise the whole document is
            // exported.
            if (APIWrapper.GetSelLength() > 0)
                sStyledText = APIWrapper.GetStyledSelection();
            else
                sStyledText = APIWrapper.GetStyledText();

            // A null result means the styled text could not be read, reported as -1.
            if (sStyledText == null)
                return -1;

            Int32 i;

            // The styled string has two chars per text character, and the step is its length
            // divided by 200. A progress step therefore comes about every iPer characters, about
            // 100 steps in all: a 20000-char string gives iPer 100 and 10000 characters. Below 200
            // chars iPer is 0, so every character counts as a step and the value stops at 100.
            Int32 iPer = sStyledText.Length / 200;

            StringBuilder sbHTML = new StringBuilder();

            // Cache from style number to its style data, so GetStyle is called once per distinct
            // style.
            Hashtable htStyles = new Hashtable();

            // p is the style of the current character and q the style of the span last opened. A q
            // of -1 means no span has been opened yet, and -2 forces a new span after a
            // line-number prefix.
            Int32 p;
            Int32 q;

            String sLineEnding;

            // An undefined LineEnding value falls back to "\n".
            switch (HES.LineEnding)
            {
                case APIWrapper.LineEnding.Windows: sLineEnding = "\r\n"; break;
                case APIWrapper.LineEnding.Unix: sLineEnding = "\n"; break;
                case APIWrapper.LineEnding.MacIntosh: sLineEnding = "\r"; break;
                default: sLineEnding = "\n"; break;
            }

            // The document's save line ending decides which character counts as a line break in
            // the styled text.
            APIWrapper.LineEnding leDocumentLE = APIWrapper.GetDocInfoLineEndingSave();

            String sLineBreak;

            // Read from the shared Settings, not from HES.
            if (Settings.LastHtmlExportSettings.LineBreakTag == 0)
                sLineBreak = "";
            else
                if (Settings.LastHtmlExportSettings.LineBreakTag == 2)
                    sLineBreak = "<br />";
                else
                    sLineBreak = "<br>";

            String sTab = "";

            // A TabWidth of 4 gives "&nbsp;&nbsp;&nbsp;&nbsp;".
            for (i = 0; i < HES.TabWidth; i++)
                sTab = sTab + "&nbsp;";

            //
            // Get common data of line numbers
            //

            APIWrapper.SciStyleByte ssDefaultStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.Default);
            // Fetched here so the number background can be resolved before the Show check.
            APIWrapper.SciStyleByte ssLineNumberStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.LineNumber);

            Color clDocumentBackColor;

            // Any value other than OwnColor, None included, uses the editor's default background;
            // None only stops that colour from being written into the body rule.
            if (HES.DocumentBackStyle == EBackStyle.OwnColor)
                clDocumentBackColor = HES.DocumentBackColor;
            else
                clDocumentBackColor = ssDefaultStyle.BackColor;

            Color clLNBackColor;

            // None and LineNumber both land in the default branch and take the line-number style's
            // own background.
            switch (HES.LineNumbers.BackStyle)
            {
                case EBackStyle.Default: clLNBackColor = ssDefaultStyle.BackColor; break;
                case EBackStyle.Background: clLNBackColor = clDocumentBackColor; break;
                case EBackStyle.OwnColor: clLNBackColor = HES.LineNumbers.BackColor; break;
                default: clLNBackColor = ssLineNumberStyle.BackColor; break;
            }

            Color clLNSpaceBackColor;

            // Unlike the number switch, the default branch here takes the default style's
            // background. LineNumber reuses the number colour resolved just above, so this switch
            // has to come after it.
            switch (HES.LineNumbers.SpaceBackStyle)
            {
                case EBackStyle.LineNumber: clLNSpaceBackColor = clLNBackColor; break;
                case EBackStyle.Background: clLNSpaceBackColor = clDocumentBackColor; break;
                case EBackStyle.OwnColor: clLNSpaceBackColor = HES.LineNumbers.SpaceBackColor; break;
                default: clLNSpaceBackColor = ssDefaultStyle.BackColor; break;
            }

            //
            // Export realy full text
            //

            APIWrapper.SciStyleByte curStyle = new APIWrapper.SciStyleByte();

            // Starting with p at the default style and q at -1 means the first character always
            // differs from q and opens the first span.
            p = (Int32)APIWrapper.SciStyle.Default;
            q = -1;

            // The line count is that of the whole document even when only a selection is exported,
            // so the number width is sized for the full document.
            Int32 iLines = APIWrapper.GetLineCount();
            // The number of digits in the line count sets the padding width, e.g. 250 lines gives
            // 3, so line 7 becomes "&nbsp;&nbsp;7" and all numbers align.
            Int32 iLinesWidth = iLines.ToString().Length;
            // Counts output lines from 1, so a selection starting mid-document is numbered from 1,
            // not from its position in the document.
            Int32 l = 1;

            String sLineNo = "";

            String sLNSpace = "";

            // SpaceWidth 2 gives "&nbsp;&nbsp;".
            for (i = 0; i < HES.LineNumbers.SpaceWidth; i++)
                sLNSpace = sLNSpace + "&nbsp;";

            // CSS of the text span currently open; empty means no text span is open, so no closing
            // tag is written before the next span.
            String sLastSpanStyle = "";
            String sLinesColor = "";
            String sLNSpaceColor = "";

            // In the inline-style path the body rule takes the document background and the editor
            // default font.
            String sBodyStyle = "body {";

            // The hex form is two uppercase digits per channel, so red 255, green 128, blue 0
            // gives #FF8000.
            if (HES.DocumentBackStyle != EBackStyle.None)
                sBodyStyle = sBodyStyle + "background-color:#" + clDocumentBackColor.R.ToString("X2") + clDocumentBackColor.G.ToString("X2") + clDocumentBackColor.B.ToString("X2") + ";";

            // The font name is wrapped in single quotes so names containing spaces stay one CSS
            // value.
            sBodyStyle = sBodyStyle + "font-family:'" + ssDefaultStyle.FontName + "';";
            // FontSize is written as it is, followed by pt.
            sBodyStyle = sBodyStyle + "font-size:" + ssDefaultStyle.FontSize + "pt;";

            if (ssDefaultStyle.Italic == true)
                sBodyStyle = sBodyStyle + "font-style:italic;";
            else
                sBodyStyle = sBodyStyle + "font-style:normal;";

            if (ssDefaultStyle.Bold == true)
                sBodyStyle = sBodyStyle + "font-weight:bold;";
            else
                sBodyStyle = sBodyStyle + "font-weight:normal;";

            if (ssDefaultStyle.Underline == true)
                sBodyStyle = sBodyStyle + "text-decoration:underline;";
            else
                sBodyStyle = sBodyStyle + "text-decoration:none;";

            // nowrap keeps each source line on one rendered line, since spaces were turned into
            // &nbsp; and wrapping would break alignment.
            sBodyStyle = sBodyStyle + "white-space:nowrap;";

            // The body rule is only used when the wrapper is written, since it goes into the style
            // block.
            sBodyStyle = sBodyStyle + "}" + sLineEnding;

            if (HES.LineNumbers.Show == true)
            {
                //
                // Get real data of line numbers
                //

                ssLineNumberStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.LineNumber);

                // Read from the shared Settings; when set, only colours are kept in the number
                // CSS.
                if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                {
                    sLinesColor = sLinesColor + "font-family:'" + ssLineNumberStyle.FontName + "';";
                    sLinesColor = sLinesColor + "font-size:" + ssLineNumberStyle.FontSize + "pt;";

                    if (ssLineNumberStyle.Italic == true)
                        sLinesColor = sLinesColor + "font-style:italic;";
                    else
                        sLinesColor = sLinesColor + "font-style:normal;";

                    if (ssLineNumberStyle.Bold == true)
                        sLinesColor = sLinesColor + "font-weight:bold;";
                    else
                        sLinesColor = sLinesColor + "font-weight:normal;";

                    if (ssLineNumberStyle.Underline == true)
                        sLinesColor = sLinesColor + "text-decoration:underline;";
                    else
                        sLinesColor = sLinesColor + "text-decoration:none;";
                }

                // None leaves the number background out, so the page background shows through.
                if (HES.LineNumbers.BackStyle != EBackStyle.None)
                    sLinesColor = sLinesColor + "background-color:#" + clLNBackColor.R.ToString("X2") + clLNBackColor.G.ToString("X2") + clLNBackColor.B.ToString("X2") + ";";

                // The foreground is always written, either the chosen colour or the line-number
                // style's colour.
                if (HES.LineNumbers.UseOwnForeColor == true)
                    sLinesColor = sLinesColor + "color:#" + HES.LineNumbers.ForeColor.R.ToString("X2") + HES.LineNumbers.ForeColor.G.ToString("X2") + HES.LineNumbers.ForeColor.B.ToString("X2") + ";";
                else
                    sLinesColor = sLinesColor + "color:#" + ssLineNumberStyle.ForeColor.R.ToString("X2") + ssLineNumberStyle.ForeColor.G.ToString("X2") + ssLineNumberStyle.ForeColor.B.ToString("X2") + ";";

                //
                // Get real data of line numbers space
                //

                if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                {
                    // The gap gets only the font family and size, so its width matches the number
                    // font.
                    sLNSpaceColor = sLNSpaceColor + "font-family:'" + ssLineNumberStyle.FontName + "';";
                    sLNSpaceColor = sLNSpaceColor + "font-size:" + ssLineNumberStyle.FontSize + "pt;";
                }

                // With SpaceBackStyle None the gap has no background of its own.
                if (HES.LineNumbers.SpaceBackStyle != EBackStyle.None)
                    sLNSpaceColor = sLNSpaceColor + "background-color:#" + clLNSpaceBackColor.R.ToString("X2") + clLNSpaceBackColor.G.ToString("X2") + clLNSpaceBackColor.B.ToString("X2") + ";";

                //
                // First line number
                //

                sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                    sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + sLNSpace + "</span>");
                else
                    sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + "</span><span style=\"" + sLNSpaceColor + "\">" + sLNSpace + "</span>");
            }

            // iPerCount counts characters since the last progress step; iAll is the percentage
            // shown.
            Int32 iPerCount = 0;
            Int32 iAll = 0;

            // With highlighting off, p stays at the default style for the whole loop, so the style
            // check below fires only after each line-number prefix.
            if (HES.UseTextSyntaxHighlighting == false)
            {
                p = (Int32)APIWrapper.SciStyle.Default;
                curStyle = ssDefaultStyle;
            }

            // Even indices hold text characters and odd indices their style bytes. Because the
            // bound is Length-1, a trailing unpaired char is never read.
            for (i = 0; i < (sStyledText.Length-1); i = i + 2)
            {
                if (HES.UseTextSyntaxHighlighting == true)
                {
                    // The style byte is stored as a char and widened to its numeric value, the key
                    // used by the cache and by GetStyle.
                    p = sStyledText[i + 1];

                    if (htStyles.ContainsKey(p) == true)
                    {
                        curStyle = (APIWrapper.SciStyleByte)htStyles[p];
                    }
                    else
                    {
                        curStyle = APIWrapper.GetStyle(p);
                        htStyles.Add(p, curStyle);
                    }
                }

                // Only line-break characters get special handling here; all other characters go
                // straight to the style check and the escaping below.
                switch (sStyledText[i])
                {
                    case '\n':
                    case '\r':

                        // A break character that does not match the document's line ending, such
                        // as a lone '\n' in a Windows document, is written as an ordinary
                        // character.
                        switch (leDocumentLE)
                        {
                            case APIWrapper.LineEnding.Windows:

                                // Only '\r' starts a Windows break; it is assumed to be followed
                                // by '\n'.
                                if (sStyledText[i] == '\r')
                                {
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    // Together with the loop's own +2, this skips the '\n' pair.
                                    // For "a\r\nb" stored as pairs, i goes 0, 2, then 6, landing
                                    // on 'b'.
                                    i = i + 2;

                                    // l counts the breaks seen so far, so each break produces the
                                    // next number.
                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                                        // The closing tag ends any open text span first, so number
                                        // spans are never nested inside text spans.
                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + sLNSpace + "</span>");
                                        else
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + "</span><span style=\"" + sLNSpaceColor + "\">" + sLNSpace + "</span>");

                                        // The text span is closed before the line-number spans; q
                                        // -2 and no last style reopen it at the next character.
                                        q = -2; sLastSpanStyle = "";
                                    }

                                    // Skips the style check, the character output and progress
                                    // counting, so handled breaks do not count toward progress.
                                    continue;
                                }

                                break;

                            case APIWrapper.LineEnding.Unix:

                                // In a Unix document each '\n' is one break, with no extra pair to
                                // skip.
                                if (sStyledText[i] == '\n')
                                {
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + sLNSpace + "</span>");
                                        else
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + "</span><span style=\"" + sLNSpaceColor + "\">" + sLNSpace + "</span>");

                                        q = -2; sLastSpanStyle = "";
                                    }

                                    continue;
                                }

                                break;

                            case APIWrapper.LineEnding.MacIntosh:

                                // In a Mac document each '\r' is one break.
                                if (sStyledText[i] == '\r')
                                {
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");
                                        
                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + sLNSpace + "</span>");
                                        else
                                            sbHTML.Append((sLastSpanStyle != "" ? "</span>" : "") + "<span style=\"" + sLinesColor + "\">" + sLineNo + "</span><span style=\"" + sLNSpaceColor + "\">" + sLNSpace + "</span>");

                                        q = -2; sLastSpanStyle = "";
                                    }

                                    continue;
                                }

                                break;
                        }

                        break;
                }

                // After a line-number prefix q is -2, so this fires even when the style has not
                // changed, reopening the text span that was closed before the number.
                if (p != q) // Now a different style
                {
                    String sSpanStyle = "";

                    // Read from the shared Settings; when set, only colour properties are compared
                    // and written.
                    if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                    {
                        sSpanStyle = sSpanStyle + "font-family:'" + curStyle.FontName + "';";
                        sSpanStyle = sSpanStyle + "font-size:" + curStyle.FontSize + "pt;";

                        if (curStyle.Italic == true)
                            sSpanStyle = sSpanStyle + "font-style:italic;";
                        else
                            sSpanStyle = sSpanStyle + "font-style:normal;";

                        if (curStyle.Bold == true)
                            sSpanStyle = sSpanStyle + "font-weight:bold;";
                        else
                            sSpanStyle = sSpanStyle + "font-weight:normal;";

                        if (curStyle.Underline == true)
                            sSpanStyle = sSpanStyle + "text-decoration:underline;";
                        else
                            sSpanStyle = sSpanStyle + "text-decoration:none;";
                    }

                    // With DontUseDefaultTextBackColor true, a style whose background equals the
                    // default is written without background-color and shows the body background.
                    // With it false, every span carries its background.
                    if (HES.DontUseDefaultTextBackColor == false || curStyle.BackColor != ssDefaultStyle.BackColor)
                        sSpanStyle = sSpanStyle + "background-color:#" + curStyle.BackColor.R.ToString("X2") + curStyle.BackColor.G.ToString("X2") + curStyle.BackColor.B.ToString("X2") + ";";

                    // Same test for the foreground: the colour is left out only when the option is
                    // true and the colour matches the default.
                    if (HES.DontUseDefaultTextForeColor == false || curStyle.ForeColor != ssDefaultStyle.ForeColor)
                        sSpanStyle = sSpanStyle + "color:#" + curStyle.ForeColor.R.ToString("X2") + curStyle.ForeColor.G.ToString("X2") + curStyle.ForeColor.B.ToString("X2") + ";";

                    // Spans are compared by their CSS text, so two style numbers producing
                    // identical CSS keep one span instead of closing and reopening it.
                    if (sSpanStyle != sLastSpanStyle)
                    {
                        // An empty last style means no span is open, so no closing tag is written.
                        if (sLastSpanStyle != "")
                            sbHTML.Append("</span>");

                        // An empty CSS string, possible with UseFontColorOnly and default colours,
                        // opens no span at all.
                        if (sSpanStyle != "")
                        {
                            sbHTML.Append("<span style=\"" + sSpanStyle + "\">");
                        }
                    }

                    // q and sLastSpanStyle are updated even when the CSS was unchanged, so the
                    // next style check compares against this character's style.
                    q = p;
                    sLastSpanStyle = sSpanStyle;
                }

                // Spaces become &nbsp; and tabs a run of TabWidth &nbsp; so indentation survives
                // HTML whitespace collapsing; <, > and & are escaped so source text cannot form
                // markup.
                switch (sStyledText[i])
                {
                    case ' ': sbHTML.Append("&nbsp;"); break;
                    case '\t': sbHTML.Append(sTab); break;
                    case '<': sbHTML.Append("&lt;"); break;
                    case '>': sbHTML.Append("&gt;"); break;
                    case '&': sbHTML.Append("&amp;"); break;
                    // Any other character, non-ASCII included, is appended unchanged; the output's
                    // encoding is decided only when it is written.
                    default: sbHTML.Append(sStyledText[i]); break;
                }

                iPerCount++;

                // With iPer 0 this is true for every character.
                if (iPerCount >= iPer)
                {
                    iAll++;

                    // Keeps the shown percentage within 100 when there are more steps than
                    // expected, for example with small inputs where iPer is 0.
                    if (iAll > 100)
                        iAll = 100;

                    Dlg.tsProgress.Value = iAll;
                    Dlg.tsslProgress.Text = iAll.ToString() + "% processed";

                    // Checked before DoEvents so an already set flag stops the export without
                    // processing further UI messages.
                    if (pub_CancelExport == true) return -9;

                    // Lets the dialog repaint and handle input, which is how a cancel request can
                    // set the flag during the loop.
                    Application.DoEvents();

                    // Checked again because the flag may have been set by the messages just
                    // processed.
                    if (pub_CancelExport == true) return -9;

                    iPerCount = 0;
                }
            }

            // q is -1 when no character was processed and -2 when the last thing written was a
            // line-number prefix; in both cases no text span is open.
            if (q > -1)
                sbHTML.Append("</span>");

            //
            // Assembly full HTML document
            //

            String sHTMLHeader = "";
            String sHTMLFooter = "";

            // With ContentOnly the header and footer stay empty, so the output is just the span
            // fragment and the body rule is dropped.
            if (Settings.LastHtmlExportSettings.ContentOnly == false)
            {
                sHTMLHeader = "<html>" + sLineEnding +
                              "<head>" + sLineEnding;

                // The charset meta tag is added only when the document is saved as UTF-8; other
                // encodings get no charset declaration.
                APIWrapper.FileEncoding feDocument = APIWrapper.GetDocInfoFileEncodingSave();

                if (feDocument == APIWrapper.FileEncoding.UTF8)
                    sHTMLHeader = sHTMLHeader +
                                  "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">" + sLineEnding;

                // The body rule is the only CSS in the inline-style page, since all other styling
                // is inline.
                sHTMLHeader = sHTMLHeader +
                              "<style type=\"text/css\">" + sLineEnding +
                              sBodyStyle +
                              "</style>" + sLineEnding +
                              "</head>" + sLineEnding +
                              "<body>" + sLineEnding + sLineEnding;

                sHTMLFooter = sLineEnding + sLineEnding +
                              "</body>" + sLineEnding +
                              "</html>" + sLineEnding;
            }

            // Every target gets the same header, body and footer string.
            switch (otTarget)
            {
                case EOutputTarget.File:
                    // A failed file write, as reported by SaveTextFile, becomes -2.
                    if (SaveTextFile(sFileName, sHTMLHeader + sbHTML.ToString() + sHTMLFooter) == false) return -2;
                    break;

                case EOutputTarget.Clipboard:
                    // Clipboard errors are caught and reported as -2 rather than thrown.
                    try
                    {
                        // Clears the clipboard first, so a failing SetText leaves no older content
                        // behind.
                        Clipboard.Clear();
                        Clipboard.SetText(sHTMLHeader + sbHTML.ToString() + sHTMLFooter);
                    }
                    catch
                    {
                        return -2;
                    }
                    break;

                case EOutputTarget.NewDocument:
                // Any target value that is not File or Clipboard, including an undefined one,
                // opens a new document.
                default:
                    // The new document is named "HtmlExport_" plus the current document's title
                    // plus ".html"; it is created before the text is set, so SetText goes into
                    // this new document.
                    if (APIWrapper.AddDoc(null, "HtmlExport_" + APIWrapper.GetDocInfoFileTitle() + ".html") == false) return -2;
                    // Both the original and the save line ending are set to the chosen output
                    // ending, so the new document matches the line breaks written into the HTML.
                    if (APIWrapper.SetDocInfoLineEndingOrig(HES.LineEnding) == false) return -2;
                    if (APIWrapper.SetDocInfoLineEndingSave(HES.LineEnding) == false) return -2;
                    if (APIWrapper.SetText(sHTMLHeader + sbHTML.ToString() + sHTMLFooter) == false) return -2;
                    // Applies the editor's "WEB" highlighter to the new document.
                    APIWrapper.SetHighlighter("WEB");
                    break;
            }

            // Done

            return 0;
        }

        /// <summary>
        /// Class-based exporter. It walks the styled text exactly like the inline-style exporter,
        /// but collects a CSS block as it goes: one .styleN rule the first time style number N
        /// appears with non-empty CSS, plus .linenumber and .linenumberspace rules. Spans then
        /// refer to these rules by class. The page wrapper with its style block is always written,
        /// whatever ContentOnly says.
        /// </summary>
        private static int ExportHTML_ClassCssBlock(formSettings Dlg, HtmlExportSettings HES, EOutputTarget otTarget, String sFileName)
        {
            //
            // Get styled marked or styled full text
            //

            String sStyledText;

            // Same selection rule as the inline exporter: a non-empty selection exports only that
            // selection.
            if (APIWrapper.GetSelLength() > 0)
                sStyledText = APIWrapper.GetStyledSelection();
            else
                sStyledText = APIWrapper.GetStyledText();

            // -1 when the styled text could not be read.
            if (sStyledText == null)
                return -1;

            Int32 i;

            // Same progress step size as the inline exporter, about 100 steps per export.
            Int32 iPer = sStyledText.Length / 200;
            
            StringBuilder sbHTML = new StringBuilder();
            // Collects the body rule, the line-number rules and each style rule in the order they
            // are first needed.
            StringBuilder sbCSSBlock = new StringBuilder();
            // Style numbers whose rule is already in the CSS block, so each rule is written once.
            List<Int32> lstStyles = new List<Int32>();
            
            // Cache of style number to style data, so each style is fetched from the editor once.
            Hashtable htStyles = new Hashtable();

            // p and q have the same meaning as in the inline exporter: current style, style of the
            // open span, -1 before any span and -2 after a line number.
            Int32 p;
            Int32 q;

            String sLineEnding;

            // An undefined LineEnding falls back to "\n".
            switch (HES.LineEnding)
            {
                case APIWrapper.LineEnding.Windows: sLineEnding = "\r\n"; break;
                case APIWrapper.LineEnding.Unix: sLineEnding = "\n"; break;
                case APIWrapper.LineEnding.MacIntosh: sLineEnding = "\r"; break;
                default: sLineEnding = "\n"; break;
            }

            // The document's save line ending decides which characters count as breaks.
            APIWrapper.LineEnding leDocumentLE = APIWrapper.GetDocInfoLineEndingSave();

            String sLineBreak;

            // Read from the shared Settings; any value other than 0 or 2 gives <br>.
            if (Settings.LastHtmlExportSettings.LineBreakTag == 0)
                sLineBreak = "";
            else
                if (Settings.LastHtmlExportSettings.LineBreakTag == 2)
                    sLineBreak = "<br />";
                else
                    sLineBreak = "<br>";

            String sTab = "";

            // One &nbsp; per TabWidth unit; a width of 0 drops tabs.
            for (i = 0; i < HES.TabWidth; i++)
                sTab = sTab + "&nbsp;";

            //
            // Get common data of line numbers
            //

            APIWrapper.SciStyleByte ssDefaultStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.Default);
            // Fetched up front so the number background can be resolved before the Show check.
            APIWrapper.SciStyleByte ssLineNumberStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.LineNumber);

            Color clDocumentBackColor;

            // Only OwnColor replaces the default style's background.
            if (HES.DocumentBackStyle == EBackStyle.OwnColor)
                clDocumentBackColor = HES.DocumentBackColor;
            else
                clDocumentBackColor = ssDefaultStyle.BackColor;

            Color clLNBackColor;

            // None and LineNumber fall to the line-number style's own background.
            switch (HES.LineNumbers.BackStyle)
            {
                case EBackStyle.Default: clLNBackColor = ssDefaultStyle.BackColor; break;
                case EBackStyle.Background: clLNBackColor = clDocumentBackColor; break;
                case EBackStyle.OwnColor: clLNBackColor = HES.LineNumbers.BackColor; break;
                default: clLNBackColor = ssLineNumberStyle.BackColor; break;
            }

            Color clLNSpaceBackColor;
            
            // LineNumber depends on the number colour resolved just above.
            switch (HES.LineNumbers.SpaceBackStyle)
            {
                case EBackStyle.LineNumber: clLNSpaceBackColor = clLNBackColor; break;
                case EBackStyle.Background: clLNSpaceBackColor = clDocumentBackColor; break;
                case EBackStyle.OwnColor: clLNSpaceBackColor = HES.LineNumbers.SpaceBackColor; break;
                default: clLNSpaceBackColor = ssDefaultStyle.BackColor; break;
            }

            //
            // Export realy full text
            //
            
            APIWrapper.SciStyleByte curStyle = new APIWrapper.SciStyleByte();

            // Starting with q at -1 makes the first character open a span and stops a closing tag
            // from being written before it.
            p = (Int32)APIWrapper.SciStyle.Default;
            q = -1;

            // The whole document's line count, even when only a selection is exported.
            Int32 iLines = APIWrapper.GetLineCount();
            Int32 iLinesWidth = iLines.ToString().Length;
            // Numbering starts at 1 for both a selection and the whole document.
            Int32 l = 1;

            String sLineNo = "";

            String sLNSpace = "";
            
            // One &nbsp; per SpaceWidth unit.
            for (i = 0; i < HES.LineNumbers.SpaceWidth; i++)
                sLNSpace = sLNSpace + "&nbsp;";

            // Unlike the inline exporter, this is not cleared after a line number, so it still
            // holds the last text style's CSS when the next character arrives.
            String sLastSpanStyle = "";
            String sLNSpaceColor = "";

            // The body rule carries only the background and nowrap; fonts come from each style's
            // class rule instead.
            if (HES.DocumentBackStyle != EBackStyle.None)
                sbCSSBlock.Append("body {background:#" + clDocumentBackColor.R.ToString("X2") + clDocumentBackColor.G.ToString("X2") + clDocumentBackColor.B.ToString("X2") + ";white-space:nowrap;}" + sLineEnding);
            else
                sbCSSBlock.Append("body {white-space:nowrap;}" + sLineEnding);

            // Writes the two line-number rules into the CSS block and the first number before any
            // text.
            if (HES.LineNumbers.Show == true)
            {
                //
                // Get real data of line numbers
                //

                ssLineNumberStyle = APIWrapper.GetStyle((Int32)APIWrapper.SciStyle.LineNumber);

                String sLinesColor = "";

                // Read from the shared Settings; when set, only colours go into the number rule.
                if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                {
                    sLinesColor = sLinesColor + "font-family:'" + ssLineNumberStyle.FontName + "';";
                    sLinesColor = sLinesColor + "font-size:" + ssLineNumberStyle.FontSize + "pt;";

                    if (ssLineNumberStyle.Italic == true)
                        sLinesColor = sLinesColor + "font-style:italic;";
                    else
                        sLinesColor = sLinesColor + "font-style:normal;";

                    if (ssLineNumberStyle.Bold == true)
                        sLinesColor = sLinesColor + "font-weight:bold;";
                    else
                        sLinesColor = sLinesColor + "font-weight:normal;";

                    if (ssLineNumberStyle.Underline == true)
                        sLinesColor = sLinesColor + "text-decoration:underline;";
                    else
                        sLinesColor = sLinesColor + "text-decoration:none;";
                }

                // None leaves the number rule without a background.
                if (HES.LineNumbers.BackStyle != EBackStyle.None)
                    sLinesColor = sLinesColor + "background-color:#" + clLNBackColor.R.ToString("X2") + clLNBackColor.G.ToString("X2") + clLNBackColor.B.ToString("X2") + ";";

                // The number rule always gets a foreground colour.
                if (HES.LineNumbers.UseOwnForeColor == true)
                    sLinesColor = sLinesColor + "color:#" + HES.LineNumbers.ForeColor.R.ToString("X2") + HES.LineNumbers.ForeColor.G.ToString("X2") + HES.LineNumbers.ForeColor.B.ToString("X2") + ";";
                else
                    sLinesColor = sLinesColor + "color:#" + ssLineNumberStyle.ForeColor.R.ToString("X2") + ssLineNumberStyle.ForeColor.G.ToString("X2") + ssLineNumberStyle.ForeColor.B.ToString("X2") + ";";

                // Written only when numbers are shown, so no unused class rule appears otherwise.
                sbCSSBlock.Append(".linenumber {" + sLinesColor + "}" + sLineEnding);

                //
                // Get real data of line numbers space
                //

                if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                {
                    // The gap rule gets only font family and size, matching the width of the
                    // number font.
                    sLNSpaceColor = sLNSpaceColor + "font-family:'" + ssLineNumberStyle.FontName + "';";
                    sLNSpaceColor = sLNSpaceColor + "font-size:" + ssLineNumberStyle.FontSize + "pt;";
                }

                // With SpaceBackStyle None the gap rule has no background.
                if (HES.LineNumbers.SpaceBackStyle != EBackStyle.None)
                    sLNSpaceColor = sLNSpaceColor + "background-color:#" + clLNSpaceBackColor.R.ToString("X2") + clLNSpaceBackColor.G.ToString("X2") + clLNSpaceBackColor.B.ToString("X2") + ";";

                // Written even when SpaceBackStyle is LineNumber, although no span uses the class
                // in that case.
                sbCSSBlock.Append(".linenumberspace {" + sLNSpaceColor + "}" + sLineEnding);

                //
                // First line number
                //

                sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                // With SpaceBackStyle LineNumber the gap goes inside the number span; otherwise it
                // gets its own span.
                if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                    sbHTML.Append("<span class=linenumber>" + sLineNo + sLNSpace + "</span>");
                else
                    sbHTML.Append("<span class=linenumber>" + sLineNo + "</span><span class=linenumberspace>" + sLNSpace + "</span>");
            }

            Int32 iPerCount = 0;
            Int32 iAll = 0;
            
            // With highlighting off, p is fixed at the default style and a span is opened only
            // after each line number.
            if (HES.UseTextSyntaxHighlighting == false)
            {
                p = (Int32)APIWrapper.SciStyle.Default;
                curStyle = ssDefaultStyle;
            }

            // Pairs of text char and style byte, as in the inline exporter; a trailing unpaired
            // char is skipped.
            for (i = 0; i < (sStyledText.Length-1); i = i + 2)
            {
                if (HES.UseTextSyntaxHighlighting == true)
                {
                    // The style byte widened to a number is the key for the cache, for lstStyles
                    // and for the class name.
                    p = sStyledText[i + 1];
                    
                    if (htStyles.ContainsKey(p) == true)
                    {
                        curStyle = (APIWrapper.SciStyleByte)htStyles[p];
                    }
                    else
                    {
                        curStyle = APIWrapper.GetStyle(p);
                        htStyles.Add(p, curStyle);
                    }
                }

                // Only break characters matching the document's line ending are handled here; all
                // others are written as text.
                switch (sStyledText[i])
                {
                    case '\n':
                    case '\r':

                        switch (leDocumentLE)
                        {
                            case APIWrapper.LineEnding.Windows:

                                // A Windows break starts at '\r', which is assumed to be followed
                                // by '\n'.
                                if (sStyledText[i] == '\r')
                                {
                                    // The break tag ends the visible line; the line ending only
                                    // formats the HTML source.
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    // With the loop's own +2, this steps past the '\n' pair.
                                    i = i + 2;
   
                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                                        // The leading tag closes the open text span, and the new
                                        // number or gap span is left open. When the last text
                                        // style was non-empty, q = -2 makes the next character's
                                        // style check close that span before opening its own class
                                        // span.
                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + sLNSpace);
                                        else
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + "</span><span class=linenumberspace>" + sLNSpace);

                                        q = -2;
                                    }

                                    // Handled breaks skip the style check, escaping and progress
                                    // counting.
                                    continue;
                                }

                                break;

                            case APIWrapper.LineEnding.Unix:

                                // Each '\n' is one break in a Unix document.
                                if (sStyledText[i] == '\n')
                                {
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + sLNSpace);
                                        else
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + "</span><span class=linenumberspace>" + sLNSpace);

                                        q = -2;
                                    }

                                    continue;
                                }

                                break;

                            case APIWrapper.LineEnding.MacIntosh:

                                // Each '\r' is one break in a Mac document.
                                if (sStyledText[i] == '\r')
                                {
                                    sbHTML.Append(sLineBreak + sLineEnding);

                                    if (HES.LineNumbers.Show == true)
                                    {
                                        l++;
                                        sLineNo = l.ToString().PadLeft(iLinesWidth, ' ').Replace(" ", "&nbsp;");

                                        if (HES.LineNumbers.SpaceBackStyle == EBackStyle.LineNumber)
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + sLNSpace);
                                        else
                                            sbHTML.Append("</span><span class=linenumber>" + sLineNo + "</span><span class=linenumberspace>" + sLNSpace);

                                        q = -2;
                                    }

                                    continue;
                                }

                                break;
                        }

                        break;
                }

                // Fires on every change of style number and after each line number. Unlike the
                // inline exporter it does not compare CSS text, so two styles with identical CSS
                // still close and reopen a span.
                if (p != q) // Now a different style
                {
                    String sSpanStyle = "";

                    // Read from the shared Settings; when set, only colours go into the rule.
                    if (Settings.LastHtmlExportSettings.UseFontColorOnly == false)
                    {
                        sSpanStyle = sSpanStyle + "font-family:'" + curStyle.FontName + "';";
                        sSpanStyle = sSpanStyle + "font-size:" + curStyle.FontSize + "pt;";

                        if (curStyle.Italic == true)
                            sSpanStyle = sSpanStyle + "font-style:italic;";
                        else
                            sSpanStyle = sSpanStyle + "font-style:normal;";

                        if (curStyle.Bold == true)
                            sSpanStyle = sSpanStyle + "font-weight:bold;";
                        else
                            sSpanStyle = sSpanStyle + "font-weight:normal;";

                        if (curStyle.Underline == true)
                            sSpanStyle = sSpanStyle + "text-decoration:underline;";
                        else
                            sSpanStyle = sSpanStyle + "text-decoration:none;";
                    }

                    // With the option set, a background equal to the default is left out so the
                    // body background shows.
                    if (HES.DontUseDefaultTextBackColor == false || curStyle.BackColor != ssDefaultStyle.BackColor)
                        sSpanStyle = sSpanStyle + "background-color:#" + curStyle.BackColor.R.ToString("X2") + curStyle.BackColor.G.ToString("X2") + curStyle.BackColor.B.ToString("X2") + ";";

                    // With the option set, a foreground equal to the default is left out.
                    if (HES.DontUseDefaultTextForeColor == false || curStyle.ForeColor != ssDefaultStyle.ForeColor)
                        sSpanStyle = sSpanStyle + "color:#" + curStyle.ForeColor.R.ToString("X2") + curStyle.ForeColor.G.ToString("X2") + curStyle.ForeColor.B.ToString("X2") + ";";

                    // A style is registered only the first time it produces non-empty CSS. Its
                    // rule holds the CSS from that first use, so later uses share the class.
                    if (sSpanStyle != "" && lstStyles.IndexOf(p) < 0)
                    {
                        // The class name is "style" plus the style number, for example .style5 for
                        // style 5.
                        sbCSSBlock.Append(".style" + p.ToString() + " {" + sSpanStyle + "}" + sLineEnding);
                        lstStyles.Add(p);
                    }
                    
                    // q != -1 prevents a closing tag before the first span.
                    if (sLastSpanStyle != "" && q != -1)
                        sbHTML.Append("</span>");

                    // Empty CSS opens no span, matching the rule that empty styles get no class
                    // rule.
                    if (sSpanStyle != "" && p != -1)
                    {
                        sbHTML.Append("<span class=\"style" + p.ToString() + "\">");
                    }

                    // Records the style so the next character with the same number is written
                    // without span changes.
                    q = p;
                    sLastSpanStyle = sSpanStyle;
                }

                switch (sStyledText[i])
                {
                    case ' ': sbHTML.Append("&nbsp;"); break;
                    case '\t': sbHTML.Append(sTab); break;
                    case '<': sbHTML.Append("&lt;"); break;
                    case '>': sbHTML.Append("&gt;"); break;
                    case '&': sbHTML.Append("&amp;"); break;
                    // Other characters, non-ASCII included, are appended unchanged.
                    default: sbHTML.Append(sStyledText[i]); break;
                }

                iPerCount++;

                // With iPer 0 every character is a progress step.
                if (iPerCount >= iPer)
                {
                    iAll++;

                    // Holds the percentage at 100.
                    if (iAll > 100)
                        iAll = 100;

                    Dlg.tsProgress.Value = iAll;
                    Dlg.tsslProgress.Text = iAll.ToString() + "% processed";

                    // Checked before and after DoEvents, so a cancel request is seen either way
                    // and the partial output is discarded.
                    if (pub_CancelExport == true) return -9;

                    // Lets the dialog handle input, which is where a cancel request can come from.
                    Application.DoEvents();

                    if (pub_CancelExport == true) return -9;

                    iPerCount = 0;
                }
            }

            // q is -1 when no character was processed and -2 when the output ends right after a
            // line number.
            if (q > -1)
                sbHTML.Append("</span>");

            //
            // Assembly full HTML document
            //

            String sHTMLHeader = "<html>" + sLineEnding +
                                 "<head>" + sLineEnding;

            // The charset meta tag is added only for a UTF-8 save encoding.
            APIWrapper.FileEncoding feDocument = APIWrapper.GetDocInfoFileEncodingSave();

            if (feDocument == APIWrapper.FileEncoding.UTF8)
                sHTMLHeader = sHTMLHeader +
                              "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">" + sLineEnding;

            // The CSS block holds the body rule, the optional line-number rules and each .styleN
            // rule, in the order they were first needed.
            sHTMLHeader = sHTMLHeader +
                          "<style type=\"text/css\">" + sLineEnding +
                          sbCSSBlock.ToString() +
                          "</style>" + sLineEnding +
                          "</head>" + sLineEnding +
                          "<body>" + sLineEnding + sLineEnding;

            String sHTMLFooter = sLineEnding + sLineEnding +
                                 "</body>" + sLineEnding +
                                 "</html>" + sLineEnding;

            // Same output targets and -2 failure code as the inline exporter.
            switch (otTarget)
            {
                case EOutputTarget.File:
                    // The file is written by SaveTextFile, so a failed write gives -2.
                    if (SaveTextFile(sFileName, sHTMLHeader + sbHTML.ToString() + sHTMLFooter) == false) return -2;
                    break;

                case EOutputTarget.Clipboard:
                    // Clipboard exceptions are turned into -2.
                    try
                    {
                        Clipboard.Clear();
                        Clipboard.SetText(sHTMLHeader + sbHTML.ToString() + sHTMLFooter);
                    }
                    catch
                    {
                        return -2;
                    }
                    break;

                case EOutputTarget.NewDocument:
                // Undefined targets fall through to a new document.
                default:
                    if (APIWrapper.AddDoc(null, "HtmlExport_" + APIWrapper.GetDocInfoFileTitle() + ".html") == false) return -2;
                    // Both line-ending settings of the new document are set to the output ending
                    // used in the generated text.
                    if (APIWrapper.SetDocInfoLineEndingOrig(HES.LineEnding) == false) return -2;
                    if (APIWrapper.SetDocInfoLineEndingSave(HES.LineEnding) == false) return -2;
                    if (APIWrapper.SetText(sHTMLHeader + sbHTML.ToString() + sHTMLFooter) == false) return -2;                    
                    // Applies the editor's "WEB" highlighter to the new document.
                    APIWrapper.SetHighlighter("WEB");
                    break;
            }

            // Done

            return 0;
        }

    }
}
