/*
 * Provides the WebTools plugin's shared helpers: Initialize picks and creates the folder for
 * WebTools.xml, and LoadSettings and SaveSettings move the meta tag settings between that file and
 * static fields through XmlAppSettings. Initialize must run first, because both settings methods
 * build the file path from Config.UserDataPath. The other public methods are editor commands that
 * get text through APIWrapper and scan or parse it. They then write the result back, open a new
 * document with it, or report through a message box. The string helpers at the end serve the
 * file-extension lookup used when a file is inserted as base64 data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using PlainEditNetAPI;

using System.Reflection;

using System.Xml;
using System.Text.RegularExpressions;


namespace WebTools
{
    /// <summary>
    /// Holds only static members, so the paths and settings are process-wide state shared by every
    /// command.
    /// </summary>
    class HlpMain
    {
        /// <summary>
        /// Both paths end in a backslash so that file names can be appended directly; both stay
        /// empty until Initialize runs.
        /// </summary>
        public static class Config
        {
            /// <summary>
            /// Set only when the user data path equals the application path; otherwise it keeps its
            /// empty value.
            /// </summary>
            public static string PluginPath = "";
            /// <summary>
            /// Folder holding WebTools.xml; LoadSettings and SaveSettings append the file name to
            /// it.
            /// </summary>
            public static string UserDataPath = "";
        }

        public static class Settings
        {
            /// <summary>
            /// Filled by LoadSettings, which applies defaults and range limits, and written back as
            /// they are by SaveSettings.
            /// </summary>
            public static class MetaTagGenerator
            {
                public static string Author;
                public static string Publisher;
                public static string Copyright;
                public static string Charset;
                public static bool CharsetLowerCase;
                public static bool Generator;
                /// <summary>
                /// LoadSettings keeps this within 0 to 5 and substitutes 4 for anything else.
                /// </summary>
                public static int Encoding;
                public static bool Date;
                public static bool Expires;
                /// <summary>
                /// LoadSettings keeps RobotsIndex and RobotsFollow within 0 to 2 (default 1) and
                /// RobotsRevisit within 0 to 1000 (default 0).
                /// </summary>
                public static int RobotsIndex;
                public static int RobotsFollow;
                public static int RobotsRevisit;
                public static bool ProxyLoadOriginal;
                public static bool ProxyNoCache;
            }
        }


        /// <summary>
        /// Returns false only when the data folder is missing and cannot be created; a folder that
        /// already exists counts as success.
        /// </summary>
        public static bool Initialize()
        {
            // When the editor's user data path is the application folder, settings are stored
            // beside this assembly. Otherwise "Plugins\\WebTools\\" is appended directly to the
            // user data path, so that path must already end in a separator for the result to be a
            // subfolder.
            if (APIWrapper.GetUserDataPath() == APIWrapper.GetAppPath())
            {
                FileInfo fileinfo = new FileInfo(Assembly.GetExecutingAssembly().Location);
                // The trailing backslash lets file names be appended without adding a separator.
                HlpMain.Config.PluginPath = fileinfo.DirectoryName + "\\";
                HlpMain.Config.UserDataPath = HlpMain.Config.PluginPath;
            }
            else 
            {
                HlpMain.Config.UserDataPath = APIWrapper.GetUserDataPath() + "Plugins\\WebTools\\";
            }

            if (!Directory.Exists(HlpMain.Config.UserDataPath))
            {
                try
                {
                    Directory.CreateDirectory(HlpMain.Config.UserDataPath);
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Returns true even when WebTools.xml is missing or unreadable. LoadFromFile reports
        /// failure by return value instead of throwing, the root stays null, and every getter then
        /// yields its default, so a first run gets the defaults below.
        /// </summary>
        public static bool LoadSettings()
        {
            try
            {
                XmlAppSettings xml = new XmlAppSettings();
                xml.LoadFromFile(HlpMain.Config.UserDataPath + "WebTools.xml");

                // Keys are dotted paths below the file's root element, so
                // MetaTagGenerator.General.Author is read from the Author element inside General
                // inside MetaTagGenerator.
                HlpMain.Settings.MetaTagGenerator.Author = xml.GetValueString("MetaTagGenerator.General.Author", "");
                HlpMain.Settings.MetaTagGenerator.Publisher = xml.GetValueString("MetaTagGenerator.General.Publisher", "");
                HlpMain.Settings.MetaTagGenerator.Copyright = xml.GetValueString("MetaTagGenerator.General.Copyright", "");
                HlpMain.Settings.MetaTagGenerator.Charset = xml.GetValueString("MetaTagGenerator.General.Charset", "");
                HlpMain.Settings.MetaTagGenerator.CharsetLowerCase = xml.GetValueBool("MetaTagGenerator.General.CharsetLowerCase", true);
                HlpMain.Settings.MetaTagGenerator.Generator = xml.GetValueBool("MetaTagGenerator.General.Generator", true);
                // A missing or non-numeric value yields 4. A number outside 0 to 5, such as 9, is
                // also replaced by 4, so later code can rely on the range.
                HlpMain.Settings.MetaTagGenerator.Encoding = xml.GetValueInt("MetaTagGenerator.General.Encoding", 4);
                if ((HlpMain.Settings.MetaTagGenerator.Encoding < 0) || (HlpMain.Settings.MetaTagGenerator.Encoding > 5))
                {
                    HlpMain.Settings.MetaTagGenerator.Encoding = 4;
                }

                HlpMain.Settings.MetaTagGenerator.Date = xml.GetValueBool("MetaTagGenerator.Dates.Date", true);
                HlpMain.Settings.MetaTagGenerator.Expires = xml.GetValueBool("MetaTagGenerator.Dates.Expires", false);

                HlpMain.Settings.MetaTagGenerator.RobotsIndex = xml.GetValueInt("MetaTagGenerator.Robots.Index", 1);
                if ((HlpMain.Settings.MetaTagGenerator.RobotsIndex < 0) || (HlpMain.Settings.MetaTagGenerator.RobotsIndex > 2))
                {
                    HlpMain.Settings.MetaTagGenerator.RobotsIndex = 1;
                }
                HlpMain.Settings.MetaTagGenerator.RobotsFollow = xml.GetValueInt("MetaTagGenerator.Robots.Follow", 1);
                if ((HlpMain.Settings.MetaTagGenerator.RobotsFollow < 0) || (HlpMain.Settings.MetaTagGenerator.RobotsFollow > 2))
                {
                    HlpMain.Settings.MetaTagGenerator.RobotsFollow = 1;
                }
                // Revisit accepts 0 to 1000; a stored -3 or 1500 falls back to 0.
                HlpMain.Settings.MetaTagGenerator.RobotsRevisit = xml.GetValueInt("MetaTagGenerator.Robots.Revisit", 0);
                if ((HlpMain.Settings.MetaTagGenerator.RobotsRevisit < 0) || (HlpMain.Settings.MetaTagGenerator.RobotsRevisit > 1000))
                {
                    HlpMain.Settings.MetaTagGenerator.RobotsRevisit = 0;
                }

                HlpMain.Settings.MetaTagGenerator.ProxyLoadOriginal = xml.GetValueBool("MetaTagGenerator.Proxy.LoadOriginal", false);
                HlpMain.Settings.MetaTagGenerator.ProxyNoCache = xml.GetValueBool("MetaTagGenerator.Proxy.NoCache", false);

                return true;
            }
            catch
            {
                // Reached only when an exception escapes the XmlAppSettings calls; fields assigned
                // before that point keep their new values.
                return false;
            }
        }


        /// <summary>
        /// Builds a fresh document instead of editing a loaded one, so the file ends up holding
        /// exactly these keys under a Settings root.
        /// </summary>
        public static bool SaveSettings()
        {
            try
            {
                XmlAppSettings xml = new XmlAppSettings();
                // Needed before any SetValue: without a root, CreatePath returns null, and each
                // SetValue would return false and write nothing.
                xml.CreateRootNode("Settings");

                xml.SetValue("MetaTagGenerator.General.Author", HlpMain.Settings.MetaTagGenerator.Author);
                xml.SetValue("MetaTagGenerator.General.Publisher", HlpMain.Settings.MetaTagGenerator.Publisher);
                xml.SetValue("MetaTagGenerator.General.Copyright", HlpMain.Settings.MetaTagGenerator.Copyright);
                xml.SetValue("MetaTagGenerator.General.Charset", HlpMain.Settings.MetaTagGenerator.Charset);
                // Booleans are stored with the XmlAppSettings true and false strings, by default 1
                // and 0, which GetValueBool reads back.
                xml.SetValue("MetaTagGenerator.General.CharsetLowerCase", HlpMain.Settings.MetaTagGenerator.CharsetLowerCase);
                xml.SetValue("MetaTagGenerator.General.Generator", HlpMain.Settings.MetaTagGenerator.Generator);
                xml.SetValue("MetaTagGenerator.General.Encoding", HlpMain.Settings.MetaTagGenerator.Encoding);
                xml.SetValue("MetaTagGenerator.Dates.Date", HlpMain.Settings.MetaTagGenerator.Date);
                xml.SetValue("MetaTagGenerator.Dates.Expires", HlpMain.Settings.MetaTagGenerator.Expires);
                xml.SetValue("MetaTagGenerator.Robots.Index", HlpMain.Settings.MetaTagGenerator.RobotsIndex);
                xml.SetValue("MetaTagGenerator.Robots.Follow", HlpMain.Settings.MetaTagGenerator.RobotsFollow);
                xml.SetValue("MetaTagGenerator.Robots.Revisit", HlpMain.Settings.MetaTagGenerator.RobotsRevisit);
                xml.SetValue("MetaTagGenerator.Proxy.LoadOriginal", HlpMain.Settings.MetaTagGenerator.ProxyLoadOriginal);
                xml.SetValue("MetaTagGenerator.Proxy.NoCache", HlpMain.Settings.MetaTagGenerator.ProxyNoCache);

                // The result reflects only the file write; the SetValue results above are not
                // checked.
                return xml.SaveToFile(HlpMain.Config.UserDataPath + "WebTools.xml");
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Each match goes on its own CRLF-terminated line in a new document; the current document
        /// is not changed.
        /// </summary>
        public static void ExtractEMailAddrs()
        {
            string sData = APIWrapper.GetSelOrAllText();
            // A null text ends the command silently, without a message.
            if (sData == null)
            {
                return;
            }

            // Loose pattern: any run of letters, digits, dots, hyphens or underscores on both
            // sides of an @ matches, so 'mail x.y@host' yields 'x.y@host'.
            Regex re = new Regex("[a-z\\d\\.\\-_]+@[a-z\\d\\.\\-_]+", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string sFoundEMailAddrs = "";
            Match matEMailAddrs;

            int iNextMatchStartIdx = 0;
            matEMailAddrs = re.Match(sData, iNextMatchStartIdx);
            while (matEMailAddrs.Success)
            {
                sFoundEMailAddrs += matEMailAddrs.Value + "\r\n";
                // Searching again from the end of the previous match walks the text once from left
                // to right, with no overlapping matches.
                iNextMatchStartIdx = matEMailAddrs.Index + matEMailAddrs.Length;
                matEMailAddrs = re.Match(sData, iNextMatchStartIdx);
            }

            if (sFoundEMailAddrs != "")
            {
                // The new document is named from the current file title, or from 'Document' when
                // no title is available, for example EMailAddrs_index.html.
                string sDocFileTitle = APIWrapper.GetDocInfoFileTitle();
                if (sDocFileTitle == null)
                {
                    sDocFileTitle = "Document";
                }

                APIWrapper.AddDoc(null, "EMailAddrs_" + sDocFileTitle);
                APIWrapper.SetText(sFoundEMailAddrs);
            }
            else
            {
                MessageBox.Show("No e-mail addresses have been found in the document.", "No e-mail addresses found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Follows the same flow as ExtractEMailAddrs, with a URL pattern and a URLs_ prefix for
        /// the new document.
        /// </summary>
        public static void ExtractWebAddrs()
        {
            string sData = APIWrapper.GetSelOrAllText();
            if (sData == null)
            {
                return;
            }

            Regex re = new Regex("(https?://|(https?://)?www)[a-z\\d\\.\\-/_%=&\\?]+\\.[a-z\\d\\.\\-/_%=&\\?]+[a-z\\d\\-/_]", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string sFoundURLs = "";
            Match matURLs;

            int iNextMatchStartIdx = 0;
            matURLs = re.Match(sData, iNextMatchStartIdx);
            while (matURLs.Success)
            {
                sFoundURLs += matURLs.Value + "\r\n";
                iNextMatchStartIdx = matURLs.Index + matURLs.Length;
                matURLs = re.Match(sData, iNextMatchStartIdx);
            }

            if (sFoundURLs != "")
            {
                string sDocFileTitle = APIWrapper.GetDocInfoFileTitle();
                if (sDocFileTitle == null)
                {
                    sDocFileTitle = "Document";
                }

                APIWrapper.AddDoc(null, "URLs_" + sDocFileTitle);
                APIWrapper.SetText(sFoundURLs);
            }
            else
            {
                MessageBox.Show("No web addresses (URLs) have been found in the document.", "No web addresses found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Rewrites each matched address in place, in the style chosen by iMethod (1 to 6, as the
        /// case labels show), then writes the whole string back with one SetSelOrAllText call.
        /// </summary>
        public static void ReplaceEMailAddrs(int iMethod)
        {
            string sData = APIWrapper.GetSelOrAllText();
            if (sData == null)
            {
                return;
            }

            Regex re = new Regex("[_a-z0-9-]+(\\.[_a-z0-9-]+)*@[a-z0-9-]+(\\.[a-z0-9-]+)*(\\.[a-z]{2,6})", RegexOptions.IgnoreCase);
            string sEMailReplacement = "";
            Match matEMail;

            int iNextMatchStartIdx = 0;
            matEMail = re.Match(sData, iNextMatchStartIdx);
            while (matEMail.Success)
            {
                switch (iMethod)
                {
                    case 1:  // lower case x
                        sEMailReplacement = ReplaceEMailXXX(matEMail.Value, false);
                        break;
                    case 2:  // upper case X
                        sEMailReplacement = ReplaceEMailXXX(matEMail.Value, true);
                        break;
                    case 3:  // dot upper case
                        sEMailReplacement = ReplaceEMailDOT(matEMail.Value, true, true);
                        break;
                    case 4:  // dot lower case
                        sEMailReplacement = ReplaceEMailDOT(matEMail.Value, false, true);
                        break;
                    case 5:  // dot upper case without spaces
                        sEMailReplacement = ReplaceEMailDOT(matEMail.Value, true, false);
                        break;
                    case 6:  // dot lower case without spaces
                        sEMailReplacement = ReplaceEMailDOT(matEMail.Value, false, false);
                        break;
                    default:
                        break;
                }
                // The match is cut out and the replacement is inserted at the same index, so
                // offsets before it stay valid while the string's length changes.
                sData = sData.Remove(matEMail.Index, matEMail.Length);
                sData = sData.Insert(matEMail.Index, sEMailReplacement);
                iNextMatchStartIdx = matEMail.Index + sEMailReplacement.Length;
                matEMail = re.Match(sData, iNextMatchStartIdx);
            }

            APIWrapper.SetSelOrAllText(sData);
        }


        private static string ReplaceEMailDOT(string sAddress, bool bUpperCase, bool bUseSpaces)
        {
            if (bUpperCase == true)
            {
                if (bUseSpaces == true)
                {
                    sAddress = sAddress.Replace("@", " [AT] ");
                    sAddress = sAddress.Replace(".", " [DOT] ");
                }
                else
                {
                    sAddress = sAddress.Replace("@", "[AT]");
                    sAddress = sAddress.Replace(".", "[DOT]");
                }
            }
            else
            {
                if (bUseSpaces == true)
                {
                    sAddress = sAddress.Replace("@", " [at] ");
                    sAddress = sAddress.Replace(".", " [dot] ");
                }
                else
                {
                    sAddress = sAddress.Replace("@", "[at]");
                    sAddress = sAddress.Replace(".", "[dot]");
                }
            }
            return sAddress;
        }


        private static string ReplaceEMailXXX(string sAddress, bool bUpperCase)
        {
            System.Text.StringBuilder sReplace = new System.Text.StringBuilder(sAddress.ToLower());
            for (int i = 0; i < sReplace.Length; i++)
            {
                if ("abcdefghijklmnopqrstuvwxyz1234567890".IndexOf(sReplace[i]) > -1)
                {
                    if (bUpperCase == true)
                    {
                        sReplace[i] = 'X';
                    }
                    else
                    {
                        sReplace[i] = 'x';
                    }
                }
            }
            return sReplace.ToString();
        }


        /// <summary>
        /// Parses sText only to report whether it is well-formed; the editor text is not changed.
        /// </summary>
        public static void ValidateXMLDocument(string sText, string sFileTitle, string sFileName)
        {
            string sFN = "";
            if (string.IsNullOrEmpty(sFileName) == false)
            {
                // The file name is added to the messages only when known, in parentheses after a
                // blank line.
                sFN = "\r\n\r\n(" + sFileName + ")";
            }

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(sText);
                MessageBox.Show("The XML document \"" + sFileTitle + "\" is valid." + sFN, "Validate XML document", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Regex re = new Regex("\\. [a-z]+ (\\d+), [a-z]+ (\\d+)\\.$", RegexOptions.IgnoreCase);


                if (re.IsMatch(exc.Message) == true)
                {
                    if (MessageBox.Show("Error in XML document \"" + sFileTitle + "\":\r\n\r\n" + exc.Message + sFN, "Validate XML document", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int iRow = 0;
                        int iCol = 0;
                        Match mat = re.Match(exc.Message);
                        // A number that fails to parse leaves 0, which is passed on as the line or
                        // column.
                        int.TryParse(mat.Groups[1].Value, out iRow);
                        int.TryParse(mat.Groups[2].Value, out iCol);

                        // Yes moves the caret to the reported line and column with an empty
                        // selection, scrolls it into view and focuses the editor.
                        APIWrapper.SetSelStart(APIWrapper.PosFromLineAndColumn(iRow, iCol));
                        APIWrapper.SetSelLength(0);
                        APIWrapper.ScrollToCaret();
                        APIWrapper.SetEditorFocus();
                    }
                }
                else
                {
                    MessageBox.Show("Error in XML document \"" + sFileTitle + "\":\r\n\r\n" + exc.Message + sFN, "Validate XML document", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            xml = null;
        }


        /// <summary>
        /// Parses sText and, if it is well-formed, replaces the editor text with XmlDocument.Save's
        /// output. On a parse error it reports just as ValidateXMLDocument does and leaves the text
        /// alone.
        /// </summary>
        public static void FormatXMLDocument(string sText, string sFileTitle, string sFileName)
        {
            string sFN = "";
            if (string.IsNullOrEmpty(sFileName) == false)
            {
                sFN = "\r\n\r\n(" + sFileName + ")";
            }

            XmlDocument xml = new XmlDocument();
            try
            {
                xml.LoadXml(sText);
            }
            catch (Exception exc)
            {
                Regex re = new Regex("\\. [a-z]+ (\\d+), [a-z]+ (\\d+)\\.$", RegexOptions.IgnoreCase);


                if (re.IsMatch(exc.Message) == true)
                {
                    if (MessageBox.Show("Error in XML document \"" + sFileTitle + "\":\r\n\r\n" + exc.Message + sFN, "Format XML document", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                    {
                        int iRow = 0;
                        int iCol = 0;
                        Match mat = re.Match(exc.Message);
                        int.TryParse(mat.Groups[1].Value, out iRow);
                        int.TryParse(mat.Groups[2].Value, out iCol);

                        APIWrapper.SetSelStart(APIWrapper.PosFromLineAndColumn(iRow, iCol));
                        APIWrapper.SetSelLength(0);
                        APIWrapper.ScrollToCaret();
                        APIWrapper.SetEditorFocus();
                    }
                }
                else
                {
                    MessageBox.Show("Error in XML document \"" + sFileTitle + "\":\r\n\r\n" + exc.Message + sFN, "Format XML document", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                xml = null;
                // Returning here keeps unparsed input from reaching the output step below.
                return;
            }

            // due to encoding problems the XML output file is copied to AllText
            try
            {
                MemoryStream msXML = new MemoryStream();
                // Save writes bytes that may begin with a byte order mark; decoding by that mark
                // yields a string without it.
                xml.Save(msXML);
                Byte[] baData = msXML.ToArray();

                string sData = null;

                // Checks follow the standard byte order marks: the three UTF-8 bytes are skipped,
                // and the two-byte UTF-16 little- and big-endian marks select Encoding.Unicode or
                // BigEndianUnicode. A buffer shorter than three bytes skips these checks.
                if (baData.Length >= 3)
                {
                    if ((baData[0] == 239) && (baData[1] == 187) && (baData[2] == 191))
                    {
                        sData = Encoding.UTF8.GetString(baData, 3, baData.Length - 3);
                    }
                    else if ((baData[0] == 255) && (baData[1] == 254))
                    {
                        sData = Encoding.Unicode.GetString(baData, 2, baData.Length - 2);
                    }
                    else if ((baData[0] == 254) && (baData[1] == 255))
                    {
                        sData = Encoding.BigEndianUnicode.GetString(baData, 2, baData.Length - 2);
                    }
                }

                if (sData == null)
                {
                    // With no recognised mark, the whole buffer is decoded with the system default
                    // code page.
                    sData = Encoding.Default.GetString(baData, 0, baData.Length);
                }

                APIWrapper.SetText(sData);

                msXML.Close();
                xml = null;
            }
            catch { }


            // Runs whether or not the output step failed, so the caret always ends at the start of
            // the text, with the view scrolled there.
            APIWrapper.SetSelStart(0);
            APIWrapper.ScrollToCaret();
            APIWrapper.SetEditorFocus();
        }


        /// <summary>
        /// Lets the user pick a file and passes its base64 content to InsertTag in three parts: the
        /// 'data:image/' prefix, the extension as subtype, and ';base64,' followed by the data.
        /// </summary>
        public static void InsertFileAsBase64DataAttribute()
        {
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            dlgOpenFile.Filter = "All files (*.*)|*.*|All image files (*.jpg;*.jpeg;*.png;*.gif)|*.jpg;*.jpeg;*.png;*.gif|JPEG files (*.jpg;*.jpeg)|*.jpg;*.jpeg|PNG files (*.png)|*.png|GIF files (*.gif)|*.gif";
            // FilterIndex is 1-based, so 2 preselects 'All image files'.
            dlgOpenFile.FilterIndex = 2;
            dlgOpenFile.CheckFileExists = true;
            dlgOpenFile.CheckPathExists = true;
            dlgOpenFile.ShowReadOnly = true;
            dlgOpenFile.ValidateNames = true;
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                // The lower-cased extension becomes the subtype, and jpg is turned into jpeg, so
                // 'photo.JPG' gives data:image/jpeg. Any other extension is used as it is,
                // including that of a non-image file picked under 'All files'.
                string sFileExt = GetFileExt(dlgOpenFile.FileName).ToLower();
                if (sFileExt == "jpg")
                {
                    sFileExt = "jpeg";
                }

                // A read or conversion failure is swallowed, so nothing is inserted and no message
                // is shown.
                try
                {
                    byte[] baFile = File.ReadAllBytes(dlgOpenFile.FileName);
                    // InsertLineBreaks splits the base64 text into lines of 76 characters.
                    string sBase64 = Convert.ToBase64String(baFile, Base64FormattingOptions.InsertLineBreaks);
                    APIWrapper.InsertTag("data:image/", sFileExt, ";base64," + sBase64);
                }
                catch { }
            }
            // Disposed on every path, whether or not a file was chosen.
            dlgOpenFile.Dispose();
        }


        /// <summary>
        /// Substring that clamps instead of throwing. Null or empty input and a start past the end
        /// give an empty string, and a length reaching past the end is cut to what remains, so
        /// StrMid("abcdef", 4, 10) returns "ef".
        /// </summary>
        public static string StrMid(string sString, int iStart, int iLength)
        {
            if (string.IsNullOrEmpty(sString))
            {
                return "";
            }
            if (iStart > sString.Length)
            {
                return "";
            }
            // A start equal to the length passes the check above and yields an empty string here,
            // because the length is cut to 0.
            if ((iStart + iLength) > sString.Length)
            {
                iLength = sString.Length - iStart;
            }
            return sString.Substring(iStart, iLength);
        }


        /// <summary>
        /// Passing the full length as the count means 'to the end'; the clamp in the three-argument
        /// overload cuts it down.
        /// </summary>
        public static string StrMid(string sString, int iStart)
        {
            return StrMid(sString, iStart, sString.Length);
        }


        /// <summary>
        /// Returns the text after the last dot, without the dot, or an empty string when there is
        /// no dot. For example, 'a.b.png' gives 'png' and 'name.' gives an empty string.
        /// </summary>
        public static string GetFileExt(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName))
            {
                return "";
            }
            int iHelp = sFileName.LastIndexOf('.');
            if (iHelp < 0)
            {
                return "";
            }
            return StrMid(sFileName, iHelp + 1);
        }
    }
}
