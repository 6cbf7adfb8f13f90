/*
 * Static helpers for an editor: string slicing, path splitting, command-line option checks, line
 * wrapping, quoted-printable, hex, hash and rotation encodings, text file I/O and a recursive file
 * search. Most path helpers build on StrLeft, StrMid and StrRight, which shorten a count that runs
 * past the end of the string instead of throwing. Two pieces of static state are shared:
 * CRC32Table, which InitCrc32 must fill before CRC32 reads it, and CancelFileFind, which FileFind
 * polls so a search can be stopped. FileFind combines GetFiles, the HlpMain loader and either
 * IndexOfString or a Regex to decide which files go into the caller's list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Web;

namespace PlainEditNET
{
    public static class Fnc
    {
        /// <summary>
        /// Returns the first iLength characters, or the whole string when it is shorter; null or
        /// empty gives "". Example: StrLeft("hello", 10) gives "hello".
        /// </summary>
        public static string StrLeft(string sString, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) return "";

            if (iLength > sString.Length) iLength = sString.Length;
            return sString.Substring(0, iLength);
        }

        /// <summary>
        /// The start index is zero-based, and a length running past the end is cut to what remains.
        /// StrMid("hello", 3, 10) gives "lo", and a start equal to the length gives "".
        /// </summary>
        public static string StrMid(string sString, int iStart, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) return "";

            if (iStart > sString.Length) return "";
            if (iStart + iLength > sString.Length) iLength = sString.Length - iStart;

            return sString.Substring(iStart, iLength);
        }

        /// <summary>
        /// Passes the full length as the count, which the three-argument overload then shortens, so
        /// the result is everything from iStart on.
        /// </summary>
        public static string StrMid(string sString, int iStart)
        {
            return StrMid(sString, iStart, sString.Length);
        }

        /// <summary>
        /// Returns the last iLength characters, shortened to the string's length: StrRight("hello",
        /// 2) gives "lo", and StrRight("hi", 5) gives "hi".
        /// </summary>
        public static string StrRight(string sString, int iLength)
        {
            if (string.IsNullOrEmpty(sString)) return "";

            if (iLength > sString.Length) iLength = sString.Length;
            return sString.Substring(sString.Length - iLength);
        }

        /// <summary>
        /// Ordinal search that jumps between occurrences of the search text's first character and
        /// compares the rest one character at a time. Example: "abcabd" with "abd" tries i=0, fails
        /// at 'c', then tries i=3 and returns 3.
        /// </summary>
        public static int IndexOfString(string sText, string sSearch, int iStart)
        {
            int j;
            int p = 0;

            if (String.IsNullOrEmpty(sSearch)) return -1;
            // A start at or past the end leaves nothing to search, so the result is -1. An empty
            // search text also gives -1 rather than the start index.
            if (iStart >= sText.Length) return -1;

            for (int i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                j = i + 1;
                for (p = 1; p < sSearch.Length; p++)
                {
                    // Running off the end means this candidate is too short, and every later
                    // candidate would be shorter still, so the search ends here.
                    if (j >= sText.Length) return -1;
                    if (sText[j] != sSearch[p]) break;
                    j++;
                }
                // p reaches the search length only when the inner loop compared every character
                // without breaking.
                if (p == sSearch.Length) return i;
            }
            return -1;
        }

        public static int IndexOfString(string sText, string sSearch)
        {
            return IndexOfString(sText, sSearch, 0);
        }

        /// <summary>
        /// Case-insensitive variant: both strings are lowered with the given culture, and then the
        /// same first-character scan as the ordinal overload runs.
        /// </summary>
        public static int IndexOfString(string sText, string sSearch, int iStart, CultureInfo ciCulture)
        {
            int j;
            int p = 0;

            if (String.IsNullOrEmpty(sSearch)) return -1;
            if (iStart >= sText.Length) return -1;

            sText = sText.ToLower(ciCulture);
            sSearch = sSearch.ToLower(ciCulture);

            for (int i = sText.IndexOf(sSearch[0], iStart); i > -1; i = sText.IndexOf(sSearch[0], i + 1))
            {
                j = i + 1;
                for (p = 1; p < sSearch.Length; p++)
                {
                    if (j >= sText.Length) return -1;
                    if (sText[j] != sSearch[p]) break;
                    j++;
                }
                if (p == sSearch.Length) return i;
            }
            return -1;
        }

        /// <summary>
        /// Appends the platform separator only when neither '\' nor '/' already ends the path. On
        /// Windows "C:\a" becomes "C:\a\", and "C:\a/" stays as it is.
        /// </summary>
        public static string AddPathSlash(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return "";
            if (StrRight(sPath, 1) != "\\" && StrRight(sPath, 1) != "/") return sPath + System.IO.Path.DirectorySeparatorChar;
            return sPath;
        }

        /// <summary>
        /// Strips a single trailing '\' or '/', so a path ending in two separators keeps one of
        /// them.
        /// </summary>
        public static string RemovePathSlash(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return "";
            if (StrRight(sPath, 1) == "\\" || StrRight(sPath, 1) == "/") return StrLeft(sPath, sPath.Length - 1);
            return sPath;
        }

        /// <summary>
        /// Returns the text after the last '\' or '/'. A name with no separator at all gives "",
        /// not the name itself.
        /// </summary>
        public static string GetFileName(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            int p = sFileName.LastIndexOfAny(new char[] { '\\', '/' });
            if (p < 0) return "";
            return StrMid(sFileName, p + 1);
        }

        /// <summary>
        /// Returns the text after the last dot anywhere in the string, without the dot:
        /// "archive.tar.gz" gives "gz", and a string with no dot gives "".
        /// </summary>
        public static string GetFileExt(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            int p = sFileName.LastIndexOf('.');
            if (p < 0) return "";
            return StrMid(sFileName, p + 1);
        }

        /// <summary>
        /// Returns the directory part without a trailing separator, so "C:\a\b.txt" gives "C:\a".
        /// </summary>
        public static string GetFileDir(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            int p = sFileName.LastIndexOfAny(new char[] { '\\', '/' });
            if (p < 0) return "";
            return StrLeft(sFileName, p);
        }

        /// <summary>
        /// Uses the same split as GetFileDir but passes the result through AddPathSlash, so
        /// "C:\a\b.txt" gives "C:\a\".
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            if (string.IsNullOrEmpty(sFileName)) return "";

            int p = sFileName.LastIndexOfAny(new char[] { '\\', '/' });
            if (p < 0) return "";
            return AddPathSlash(StrLeft(sFileName, p));
        }

        /// <summary>
        /// Works on GetFileName's result, so the dot search cannot land in a directory name.
        /// "C:\d.x\a.b.txt" gives "a.b", and a name without a dot is returned whole.
        /// </summary>
        public static string GetFileTitle(string sFileName)
        {
            string sName = GetFileName(sFileName);
            int p1 = sName.LastIndexOf('.');
            if (p1 < 0) p1 = sName.Length;

            return sName.Substring(0, p1);
        }

        /// <summary>
        /// Replaces the last dot and the text after it. Example: "a.txt" with "md" gives "a.md".
        /// </summary>
        public static string ReplaceFileExt(string sFileName, string sNewExt)
        {
            // An extension given with or without its leading dot gives the same result. A name
            // without any dot gets the extension appended, so "a" with "md" gives "a.md".
            if (!sNewExt.StartsWith(".")) sNewExt = "." + sNewExt;

            int p = sFileName.LastIndexOf('.');
            if (p < 0) p = sFileName.Length;

            return sFileName.Substring(0, p) + sNewExt;
        }

        /// <summary>
        /// Surrounding spaces and letter case are ignored. Only "1", "true", "yes" and "y" count as
        /// true; every other text is false.
        /// </summary>
        public static bool StrToBool(string sBoolString)
        {
            sBoolString = sBoolString.Trim().ToLowerInvariant();
            return (sBoolString == "1" || sBoolString == "true" || sBoolString == "yes" || sBoolString == "y");
        }

        /// <summary>
        /// Text after a "#" or "0x" prefix is parsed as a 32-bit ARGB number, so its top byte is
        /// alpha: "#FFFF0000" is opaque red, while six digits such as "#FF0000" leave alpha at 0.
        /// Hex text that fails to parse keeps the black default, and any other text is looked up as
        /// a color name.
        /// </summary>
        public static System.Drawing.Color StrToColor(string sColorString)
        {
            Color cl = Color.Black;

            if (sColorString.StartsWith("#"))
            {
                sColorString = sColorString.Substring(1);
                try
                {
                    cl = Color.FromArgb(int.Parse(sColorString,NumberStyles.HexNumber));
                }
                catch { }
            }
            else if (sColorString.StartsWith("0x"))
            {
                sColorString = sColorString.Substring(2);
                try
                {
                    cl = Color.FromArgb(int.Parse(sColorString, NumberStyles.HexNumber));
                }
                catch { }
            }
            else
            {
                cl = Color.FromName(sColorString);
            }
            return cl;
        }

        /// <summary>
        /// Doubles every '&amp;' so a WinForms menu shows it literally instead of treating it as a
        /// mnemonic marker: "A&amp;B" becomes "A&amp;&amp;B".
        /// </summary>
        public static string StrToMenuStr(string sString)
        {
            if (sString == null) return null;
            return sString.Replace("&", "&&");
        }

        /// <summary>
        /// Reverses StrToMenuStr. Each "&amp;&amp;" is first parked as a control character, the
        /// single mnemonic '&amp;' signs are then dropped, and each parked character is restored as
        /// one '&amp;'. Example: "Save &amp;&amp; &amp;Exit" gives "Save &amp; Exit".
        /// </summary>
        public static string MenuStrToStr(string sString)
        {
            if (sString == null) return null;
            sString = sString.Replace("&&", "\x01");
            sString = sString.Replace("&", "");
            return sString.Replace("\x01", "&");
        }

        /// <summary>
        /// Packs the channels as 0x00BBGGRR, the Win32 COLORREF layout with red in the low byte.
        /// Pure red gives 255 and pure blue gives 16711680.
        /// </summary>
        public static int ColorToRGB(Color cl)
        {
            return cl.R + (cl.G * 256) + (cl.B * 256 * 256);
        }

        /// <summary>
        /// Registry.GetValue returns null when the key is missing, and a non-string value fails the
        /// cast. Both cases, like any other exception, end in sDefault.
        /// </summary>
        public static string RegGetString(string sKey, string sValue, string sDefault)
        {
            try
            {
                string sRet = (string)Registry.GetValue(sKey, sValue, sDefault);
                if (sRet == null) return sDefault;
                return sRet;
            }
            catch
            {
                return sDefault;
            }
        }

        /// <summary>
        /// Serves as the fallback when Process.MainWindowHandle is zero; the window search itself
        /// is done by MainWindowFinder.
        /// </summary>
        private static IntPtr GetMainWindowHandle(Int32 processId)
        {
            MainWindowFinder finder = new MainWindowFinder();
            return finder.FindMainWindow(processId);
        }

        /// <summary>
        /// Looks for another running process with the same process name and the same executable
        /// path, skipping this process. Returns the first main window handle found, or zero when no
        /// match has one.
        /// </summary>
        public static IntPtr GetCurrentInstanceWindowHandle()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);

            foreach (Process process in processes)
            {
                if (process.Id != currentProcess.Id &&
                    process.MainModule.FileName == currentProcess.MainModule.FileName)
                {
                    // Process.MainWindowHandle is zero when a process has no visible main window,
                    // so a handle found by process id is tried next.
                    if (process.MainWindowHandle != IntPtr.Zero) return process.MainWindowHandle;
                    IntPtr mainWindow = GetMainWindowHandle(process.Id);
                    if (mainWindow != IntPtr.Zero) return mainWindow;
                    
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// A zero handle means the other instance must be found first. A minimized window is
        /// restored before SetForegroundWindow, because Win32 IsIconic returns nonzero for a
        /// minimized window.
        /// </summary>
        public static void SwitchToInstance(IntPtr hWnd)
        {
            if (hWnd == IntPtr.Zero) hWnd = GetCurrentInstanceWindowHandle();
            if (hWnd == IntPtr.Zero) return;

            if (WinAPI.IsIconic(hWnd) != 0) WinAPI.ShowWindow(hWnd, WinAPI.SW_RESTORE);
            WinAPI.SetForegroundWindow(hWnd);
        }

        /// <summary>
        /// Accepts the "-x", "--x" and "/x" forms and compares the text after the prefix with
        /// sOption; arguments without a prefix are skipped. Example: {"file.txt", "--Help"} checked
        /// for "help" without case sensitivity gives true.
        /// </summary>
        public static bool OptionExists(String[] args, string sOption, bool bCaseSensitive)
        {
            string s;

            foreach (string arg in args)
            {
                if (arg.Length < 1) continue;

                if (arg[0] == '-')
                {
                    s = arg.Substring(1);
                    // A double dash strips both characters, and a lone "-" leaves an empty option
                    // name.
                    if (arg.Length > 1 && arg[1] == '-') s = arg.Substring(2);
                }
                else if (arg[0] == '/')
                {
                    s = arg.Substring(1);
                }
                else
                {
                    continue;
                }

                if (bCaseSensitive)
                {
                    if (s == sOption) return true;
                }
                else
                {
                    if (s.ToLowerInvariant() == sOption.ToLowerInvariant()) return true;
                }
            }
            return false;
        }

        public static bool OptionExists(String[] args, string sOption)
        {
            return OptionExists(args, sOption, false);
        }

        /// <summary>
        /// Splits each too-long line at the last space or tab within the limit and drops that
        /// delimiter, or cuts hard at iMaxLength when no delimiter is found. A limit below 3
        /// returns the input array itself, unchanged.
        /// </summary>
        public static string[] Wrap(string[] saText, int iMaxLength)
        {
            char[] delimiters = { ' ', '\t' };

            List<string> lsLines = new List<string>();
            bool bFoundAtNonLetter = false;

            if (iMaxLength < 3) return saText;

            for (int i = 0; i < saText.Length; i++)
            {
                string sLine = saText[i];

                if (sLine.Length <= iMaxLength)
                {
                    lsLines.Add(sLine);
                    continue;
                }
                
                // LastIndexOfAny searches backward starting at index iMaxLength, so a delimiter
                // sitting exactly at that index still gives a piece of exactly iMaxLength
                // characters.
                int iLastDelim = sLine.LastIndexOfAny(delimiters, iMaxLength);
                if (iLastDelim == -1)
                {
                    iLastDelim = iMaxLength;
                    bFoundAtNonLetter = false;
                }
                else
                {
                    bFoundAtNonLetter = true;
                }

                // The loop ends only through the break, once the remainder fits. Example with a
                // limit of 5: "aaa bbb ccc" gives "aaa", the remainder "bbb ccc" then gives "bbb",
                // and "ccc" is added whole.
                while (iLastDelim > -1)
                {
                    lsLines.Add(sLine.Substring(0, iLastDelim));
                    // A found delimiter is removed together with the piece before it, while a hard
                    // cut keeps every character. A delimiter at index 0 yields an empty line.
                    if (bFoundAtNonLetter)
                    {
                        sLine = sLine.Remove(0, iLastDelim+1);
                    }
                    else
                    {
                        sLine = sLine.Remove(0, iLastDelim);
                    }
                    

                    if (sLine.Length > iMaxLength)
                    {
                        iLastDelim = sLine.LastIndexOfAny(delimiters, iMaxLength);
                        if (iLastDelim == -1)
                        {
                            iLastDelim = iMaxLength;
                            bFoundAtNonLetter = false;
                        }
                        else
                        {
                            bFoundAtNonLetter = true;
                        }

                    }
                    else
                    {
                        lsLines.Add(sLine);
                        break;
                    }
                }
            }
            return lsLines.ToArray() ;
        }

        /// <summary>
        /// Quoted-printable encoding of the encoded bytes. Bytes below 33 or above 126 and '='
        /// become "=XX", except CR, LF and space. A tab or space right before CR or LF is escaped.
        /// A soft break "=\r\n" is added before a piece that would make the line longer than 75
        /// characters, so no line passes 76 with its "=".
        /// </summary>
        public static string EncodeQP(string _ToEncode, Encoding encEncoding)
        {
            // Each byte is handled on its own, so a multi-byte character from encEncoding becomes
            // several "=XX" pieces. count tracks the current line length for AppendQP.
            StringBuilder sb = new StringBuilder();
            string strHexValue = string.Empty;
            byte[] bArray = encEncoding.GetBytes(_ToEncode);
            int count = 0;

            for (int i = 0; i < bArray.Length; i++)
            {
                // '=' itself and bytes outside printable ASCII are written as hex here, while CR,
                // LF and space fall through to the checks below. Example: "a=b" gives "a=3Db".
                if (bArray[i] < 33 || bArray[i] > 126 || bArray[i] == EQUALS)
                {
                    //we exclude line breaks and spaces from the above rule
                    if (bArray[i] != CR && bArray[i] != LF && bArray[i] != SPACE)
                    {
                        // ToString("X") gives a single digit for bytes below 16, so a zero is
                        // prefixed: byte 9 gives "=09".
                        if (bArray[i].ToString("X").Length < 2)
                        {
                            strHexValue = "0" + bArray[i].ToString("X");
                            AppendQP(sb, "=" + strHexValue, ref count);
                        }
                        else
                        {
                            strHexValue = bArray[i].ToString("X");
                            AppendQP(sb, "=" + strHexValue, ref count);
                        }
                        continue;
                    }
                }
                // The lookahead needs a following byte. A byte that reaches this point in the
                // final position is written literally, a trailing space included.
                if (i + 1 < bArray.Length)
                {
                    if ((bArray[i] == TAB && bArray[i + 1] == LF) || (bArray[i] == TAB && bArray[i + 1] == CR))
                        AppendQP(sb, "=0" + bArray[i].ToString("X"), ref count);
                    else if ((bArray[i] == SPACE && bArray[i + 1] == LF) || (bArray[i] == SPACE && bArray[i + 1] == CR))
                        AppendQP(sb, "=" + bArray[i].ToString("X"), ref count);
                    else AppendQP(sb, Convert.ToChar(bArray[i]).ToString(), ref count);
                }
                else
                    AppendQP(sb, Convert.ToChar(bArray[i]).ToString(), ref count);

            }
            return sb.ToString();
        }

        // Appends one encoded piece; count is the length of the current output line, which CR and LF end.
        private static void AppendQP(StringBuilder sb, string sPiece, ref int count)
        {
            // CR and LF set count to -1, so the increment after appending brings it to 0 for the
            // new line. Example: with count at 74, "=3D" would reach 77, so "=\r\n" is written
            // first and count becomes 3.
            if (sPiece == "\r" || sPiece == "\n")
                count = -1;
            else if (count + sPiece.Length > 75)
            {
                sb.Append("=\r\n");
                count = 0;
            }
            sb.Append(sPiece);
            count += sPiece.Length;
        }

        /// <summary>
        /// Soft breaks are removed first, so pieces split across lines join up again. Then each "="
        /// followed by two hex digits becomes that byte, and any other "=" is copied as it is.
        /// Example: "a=3Db" gives "a=b".
        /// </summary>
        public static string DecodeQP(string sEncodedText, Encoding encEncoding)
        {
            sEncodedText = sEncodedText.Replace("=\r\n", "");

            // The input is read as ASCII bytes. The decoded output is never longer than the input,
            // so a bArray the size of the input is enough, and count records how much of it is
            // used.
            byte[] bArrayTemp = System.Text.Encoding.ASCII.GetBytes(sEncodedText);
            byte[] bArray = new byte[bArrayTemp.Length];
            int count = 0;
            // An '=' is decoded only when i < last, that is, when two characters follow it. An '='
            // in either of the last two positions is copied literally.
            int last = bArrayTemp.Length - 2;

            for (int i = 0; i < bArrayTemp.Length; i++)
            {
                if (bArrayTemp[i] == EQUALS)
                {
                    if (i < last)
                    {
                        string sHex = encEncoding.GetString(bArrayTemp, i + 1, 2);
                        try
                        {
                            // Convert.ToByte throws for non-hex text such as "=ZZ". The catch
                            // keeps the '=', and the next two characters are then copied as
                            // ordinary text.
                            bArray[count] = Convert.ToByte(sHex, 16);
                            i += 2;
                        }
                        catch
                        {
                            bArray[count] = bArrayTemp[i];
                        }
                    }
                    else
                    {
                        bArray[count] = bArrayTemp[i];
                    }

                }
                else
                    bArray[count] = bArrayTemp[i];
                count++;

            }
            // Only the first count bytes hold decoded data; they are turned back into text with
            // encEncoding.
            return encEncoding.GetString(bArray, 0, count);
        }

        /// <summary>
        /// Removes each run from '&lt;' to the next '&gt;', so "a&lt;b&gt;c&lt;/b&gt;" gives "ac".
        /// A '&lt;' without a closing '&gt;' stays in the text.
        /// </summary>
        public static string StripHtmlTags(string sHTML)
        {
            Regex oRegEx = new Regex("<[^>]*>");
            return oRegEx.Replace(sHTML, "");
        }

        /// <summary>
        /// Cuts at whichever line break comes first, so "ab\r\ncd" gives "ab". When only one kind
        /// of break occurs, its position is used for both; text with no break is returned whole.
        /// </summary>
        public static string GetFirstLine(string sText)
        {
            int p1 = sText.IndexOf('\n');
            int p2 = sText.IndexOf('\r');

            if (p1 < 0 && p2 < 0) return sText;

            if (p1 < 0) p1 = p2;
            if (p2 < 0) p2 = p1;

            return p1 < p2 ? sText.Substring(0, p1) : sText.Substring(0, p2);
        }

        /// <summary>
        /// Hashes the Encoding.Default bytes of the text, so for non-ASCII text the digest depends
        /// on that encoding. The result is 32 uppercase hex digits without dashes.
        /// </summary>
        public static string MD5String(string sData)
        {
            byte[] bArray = System.Text.Encoding.Default.GetBytes(sData);

            MD5 md5 = new MD5CryptoServiceProvider();

            byte[] result = md5.ComputeHash(bArray);

            return BitConverter.ToString(result).Replace("-", "").ToUpperInvariant();
        }

        /// <summary>
        /// Follows the same steps as MD5String but with SHA-1, giving 40 uppercase hex digits.
        /// </summary>
        public static string SHA1String(string sData)
        {
            byte[] bArray = System.Text.Encoding.Default.GetBytes(sData);

            SHA1 hash = new SHA1CryptoServiceProvider();

            byte[] result = hash.ComputeHash(bArray);

            return BitConverter.ToString(result).Replace("-", "").ToUpperInvariant();
        }

        /// <summary>
        /// Lookup table for CRC32, with one entry per byte value. InitCrc32 fills it and must run
        /// before CRC32 reads it.
        /// </summary>
        static UInt32[] CRC32Table = new UInt32[256];

        /// <summary>
        /// Builds the byte-wise table for the standard reflected CRC-32 polynomial 0xEDB88320. Each
        /// byte value is shifted right eight times, and the polynomial is XORed in whenever the bit
        /// shifted out is 1.
        /// </summary>
        public static void InitCrc32()
        {
            UInt32 Polynomial = 0xEDB88320;
            UInt32 c;

            for (UInt32 i = 0; i < CRC32Table.Length; i++)
            {
                c = i;

                for (System.Int32 j = 8; j > 0; j--)
                {
                    if ((c & 1) == 1) c = ((c >> 1) ^ Polynomial);
                    else c >>= 1;
                }
                CRC32Table[i] = c;
            }
        }

        /// <summary>
        /// Table-driven CRC-32: the register starts at all ones, each byte indexes the table with
        /// the register's low byte XOR that byte, the register shifts right by 8, and the result is
        /// inverted at the end. For the ASCII text "123456789" this gives the standard check value
        /// 0xCBF43926.
        /// </summary>
        public static UInt32 CRC32(string sText)
        {
            byte[] bArray = System.Text.Encoding.Default.GetBytes(sText);

            UInt32 uiCRC32 = 0xFFFFFFFF;
            byte b;
            
            for (int i = 0; i < bArray.Length; i++)
            {
                b = (byte)((uiCRC32 & 0xFF) ^ bArray[i]);
                uiCRC32 = ((uiCRC32 >> 8) ^ CRC32Table[b]);
            }
            return ~uiCRC32;
        }

        /// <summary>
        /// Format "x" adds no padding, so a CRC with leading zero nibbles gives fewer than 8
        /// digits: 0x0000ABCD becomes "ABCD".
        /// </summary>
        public static string CRC32String(string sText)
        {
            return CRC32(sText).ToString("x").ToUpperInvariant();
        }

        /// <summary>
        /// Case-insensitive pattern check. It needs a local part of letters, digits, '_' and '-'
        /// with single dots between groups, then an '@', then dot-separated labels, ending in a
        /// label of 2 to 6 letters. Other characters, such as '+', fail the match.
        /// </summary>
        public static bool IsMailAddress(String sAddress)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(sAddress, @"^[_a-z0-9-]+(\.[_a-z0-9-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,6})$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Clears the list, creating it when null, before delegating, so the result holds only this
        /// file's lines. AddTextFileToStringList appends instead of clearing.
        /// </summary>
        public static bool LoadTextFileToStringList(string sFileName, ref List<string> StringList, bool bTrimLines, bool bAddEmptyLines)
        {
            if (StringList == null) StringList = new List<string>();
            StringList.Clear();

            return AddTextFileToStringList(sFileName, ref StringList, bTrimLines, bAddEmptyLines);
        }

        /// <summary>
        /// Returns false for a missing file or any read error. The share flags let the file be
        /// opened while other programs write to it or delete it.
        /// </summary>
        public static bool AddTextFileToStringList(string sFileName, ref List<string> StringList, bool bTrimLines, bool bAddEmptyLines)
        {
            if (StringList == null) StringList = new List<string>();

            if (!File.Exists(sFileName)) return false;

            try
            {
                FileStream FS = new FileStream(sFileName, FileMode.Open,
                     FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);

                // The true flag lets a byte order mark override Encoding.Default.
                StreamReader SR = new StreamReader(FS, Encoding.Default, true);
                while (!SR.EndOfStream)
                {
                    string sLine = SR.ReadLine();

                    if (bTrimLines) sLine = sLine.Trim();
                    // The empty test trims even when bTrimLines is false, so whitespace-only lines
                    // are also dropped when bAddEmptyLines is false.
                    if (!bAddEmptyLines && sLine.Trim().Length == 0) continue;

                    StringList.Add(sLine);
                }

                SR.Close();
                FS.Close();

                return true;
            }
            catch { return false; }
        }

        public static string LoadTextFile(string sFileName)
        {
            return LoadTextFile(sFileName, Encoding.Default);
        }

        /// <summary>
        /// Reads the whole file, with any byte order mark taking precedence over encEncoding. Any
        /// failure returns "", the same result an empty file gives.
        /// </summary>
        public static string LoadTextFile(string sFileName, Encoding encEncoding)
        {
            string sText = "";

            try
            {
                FileStream FS = new FileStream(sFileName, FileMode.Open,
                     FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);

                StreamReader SR = new StreamReader(FS, encEncoding, true);    // Nur lesend öffnen
                sText = SR.ReadToEnd();

                SR.Close();
                FS.Close();   
                
                return sText;
            }
            catch 
            { 
                return ""; 
            }
        }

        /// <summary>
        /// Overwrites the file (append is false) using Encoding.Default, and returns false instead
        /// of throwing when the write fails.
        /// </summary>
        public static bool SaveTextFile(string sFileName, string sText)
        {
            try
            {
                StreamWriter sw = new StreamWriter(sFileName, false, Encoding.Default);
                sw.Write(sText);
                sw.Close();

                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// iPart is 1-based. Splitting into at most iPart+1 pieces leaves everything after the
        /// wanted part unsplit in the last piece. Example: "a;b;c;d" with ";" and part 2 splits
        /// into {"a","b","c;d"} and returns "b", while asking for part 5 gives "".
        /// </summary>
        public static string StrPart(string sString, string sDelim, int iPart, StringSplitOptions SplitOption = StringSplitOptions.None)
        {
            string[] saStrings = sString.Split(new string[] { sDelim }, iPart + 1, SplitOption);

            if (saStrings.Length >= iPart) return saStrings[iPart - 1];

            return "";
        }

        /// <summary>
        /// Each pair of hex digits becomes one byte, and the bytes are decoded with
        /// Encoding.Default, so "4142" gives "AB". Text shorter than 2 characters or of odd length
        /// gives "".
        /// </summary>
        public static string HexStrToStr(string sHexString)
        {
            int iLen = sHexString.Length;

            if (iLen < 2) return "";
            if (iLen % 2 != 0) return "";

            byte[] bArray = new byte[iLen/2];

            for (int i = 0; i < iLen; i += 2)
            {
                bArray[i / 2] = Convert.ToByte(sHexString.Substring(i, 2), 16);
            }

            return Encoding.Default.GetString(bArray);
        }

        /// <summary>
        /// Writes two uppercase hex digits per Encoding.Default byte, so "AB" gives "4142", the
        /// inverse of HexStrToStr.
        /// </summary>
        public static string StrToHexStr(string sString)
        {
            byte[] bArray = Encoding.Default.GetBytes(sString);

            int iLen = bArray.Length;
            StringBuilder sb = new StringBuilder(iLen * 2);

            for (int i = 0; i < iLen; i++)
            {
                // Prefixing "0" and keeping the last two digits pads single-digit bytes: 10 gives
                // "0A".
                sb.Append(StrRight("0" + bArray[i].ToString("X"),2));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uppercases the text, then keeps only 0-9 and A-F. Walking from the end means a removal
        /// never shifts the characters still to be visited. Example: "0x1f g" gives "01F".
        /// </summary>
        public static string RemoveNonHexChars(string sHexString)
        {
            StringBuilder sb = new StringBuilder(sHexString.ToUpperInvariant());

            for (int i = sb.Length-1; i >= 0; i--)
            {
                if (sb[i] < '0' || sb[i] > '9')
                    if (sb[i] < 'A' || sb[i] > 'F')
                        sb.Remove(i, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Appends the delimiter after every item, the last one included: {"a","b"} with "," gives
        /// "a,b,", and an empty list gives "".
        /// </summary>
        public static string ListStringToStr(List<string> lsList, string sDelimiter)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in lsList)
            {
                sb.Append(s);
                sb.Append(sDelimiter);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the image stored under the key, or null when the key is not in the list.
        /// </summary>
        public static Image GetImageListImageByKey(ImageList ilList, string sImageKey)
        {
            if (ilList.Images.Keys.IndexOf(sImageKey) > -1) return ilList.Images[sImageKey];
            return null;
        }

        /// <summary>
        /// Stop flag for FileFind, polled before each directory's files and between subdirectories.
        /// FileFind only reads it, so it stays set until a caller clears it before the next search.
        /// </summary>
        public static bool CancelFileFind = false;

        /// <summary>
        /// Options FileFind reads for each file. With DoSearch false, every file matching the
        /// pattern is listed without being opened.
        /// </summary>
        public class CFileFindParams
        {
            public bool DoSearch;
            public bool CaseSensitive;
            public bool WholeWords;
            public bool RegExp;
            public bool DoReplace;
            public bool Escape;
            public string Search = "";
            public bool IgnoreBinary = true;
            public string Replace = "";
        }

        //Status reporting
        public delegate void FileFindStatusHandler(bool bIsFile, string sPathFile, int iFilesTotal);

        /// <summary>
        /// Depth-first search: lists matching files in sPath, then recurses into each subdirectory
        /// with the same list, so lsFiles collects every result and must not be null. eventStatus
        /// receives false with each directory and true with each file whose contents are checked,
        /// together with the count found so far.
        /// </summary>
        public static void FileFind(string sPath, string sPattern, bool bRecursiv, ref List<string> lsFiles, 
            FileFindStatusHandler eventStatus, CFileFindParams FFP)
        {
            sPath = AddPathSlash(sPath);
            // DoEvents lets the UI process input between directories, which is how a cancel
            // request can set CancelFileFind while the search runs.
            Application.DoEvents();
            if (CancelFileFind) return;

            if (eventStatus != null) eventStatus(false, sPath, lsFiles.Count);

            // Errors such as denied access to a directory are swallowed. That skips the
            // directory's files, but its subdirectories are still tried.
            try
            {
                string[] saFiles = GetFiles(sPath, sPattern, SearchOption.TopDirectoryOnly);

                foreach (string sFile in saFiles)
                {
                    if (FFP.DoSearch)
                    {
                        if (eventStatus != null) eventStatus(true, sFile, lsFiles.Count);

                        string sContents = "";
                        SciEdit.DocumentInfo di = new SciEdit.DocumentInfo();
                        // A negative result from HlpMain.LoadFile skips the file.
                        if (HlpMain.LoadFile(sFile, out sContents, out di) < 0) continue;

                        // A copy of the Search text in FFP is converted to this file's original line
                        // ending, so the next file starts again from the text as it was given.
                        string sSearch = FFP.Search;
                        if (di.LineEndingOrig == SciEdit.SciLineEnding.Unix)
                            sSearch = sSearch.Replace("\r\n", "\n");
                        else if (di.LineEndingOrig == SciEdit.SciLineEnding.MacIntosh)
                            sSearch = sSearch.Replace("\r\n", "\r");

                        // Binary detection comes from the loader's DocumentInfo, so a file is
                        // loaded before it can be skipped.
                        if (FFP.IgnoreBinary && di.IsBinary) continue;
            
                        // WholeWords alone also goes through Regex, with \b around Search as the
                        // replace does. Singleline lets '.' cross line breaks.
                        if (FFP.RegExp || FFP.WholeWords)
                        {
                            Regex r;
                            string sRegex = FFP.WholeWords ? @"\b" + sSearch + @"\b" : sSearch;
                            if (FFP.CaseSensitive)
                                r = new Regex(sRegex, RegexOptions.Multiline | RegexOptions.Singleline);
                            else
                                r = new Regex(sRegex, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);

                            if (!r.IsMatch(sContents)) continue;
                        }
                        else
                        {
                            if (FFP.CaseSensitive)
                            {
                                // A plain search uses the ordinal IndexOfString; the culture
                                // overload below lowers both texts for the case-insensitive
                                // search.
                                if (IndexOfString(sContents, sSearch) < 0) continue;
                            }
                            else
                            {
                                if (IndexOfString(sContents, sSearch, 0, CultureInfo.CurrentCulture) < 0) continue;
                            }
                        }
                    }
                    lsFiles.Add(sFile);
                }
            }
            catch { }

            Application.DoEvents();
            if (CancelFileFind) return;

            if (bRecursiv)    
            {
                try 
                {
                    // The subdirectory listing has its own try block, so a failure there only
                    // stops recursion below this directory.
                    string[] saPaths = Directory.GetDirectories(sPath, "*", SearchOption.TopDirectoryOnly);

                    foreach (string s in saPaths)
                    {
                        FileFind(s, sPattern, true, ref lsFiles, eventStatus, FFP);
                        // Checking after each child lets a cancel set deep in the tree stop the
                        // remaining siblings at every level.
                        if (CancelFileFind) return;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Depth-first search of the drop-down tree for the first item whose Tag text equals sTag.
        /// Items with empty Text or no Tag are skipped without descending into them, and any
        /// exception during the walk ends it with null.
        /// </summary>
        public static ToolStripMenuItem GetMenuItemByTag(ToolStripMenuItem tsmiParent, string sTag)
        {
            ToolStripMenuItem tsmiR = null;

            try
            {
                for (int i = 0; i < tsmiParent.DropDownItems.Count; i++)
                {
                    if (tsmiParent.DropDownItems[i].Text == "") continue;
                    if (tsmiParent.DropDownItems[i].Tag == null) continue;

                    if (tsmiParent.DropDownItems[i].Tag.ToString() == sTag)
                    {
                        return (ToolStripMenuItem)tsmiParent.DropDownItems[i];
                    }
                    
                    tsmiR = GetMenuItemByTag((ToolStripMenuItem)tsmiParent.DropDownItems[i], sTag);
                    if (tsmiR != null) return tsmiR;
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Convert.ToBoolean accepts bools, numbers (nonzero is true) and the strings "True" and
        /// "False" in any case. Anything it rejects gives false, as does null.
        /// </summary>
        public static bool GetBoolFromObject(object oObject)
        {
            if (oObject == null) return false;
            try
            {
                return Convert.ToBoolean(oObject);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A null object gives sDefNull. The one-argument overload passes null as that default, so
        /// a null object stays null.
        /// </summary>
        public static string GetStrFromObject(object oObject, string sDefNull)
        {
            if (oObject == null) return sDefNull;
            return oObject.ToString();
        }

        public static string GetStrFromObject(object oObject)
        {
            return GetStrFromObject(oObject, null);
        }

        /// <summary>
        /// An index past the end gives sDefNotExist and a null element gives sDefNull, so a caller
        /// can tell the two cases apart.
        /// </summary>
        public static string GetObjStrItem(ref object[] oList, int iItem, string sDefNull, string sDefNotExist)
        {
            if (oList.Length <= iItem) return sDefNotExist;
            if (oList[iItem] == null) return sDefNull;
            return oList[iItem].ToString(); 
        }

        public static int GetObjIntItem(ref object[] oList, int iItem, int iDefNull, int iDefNotExist)
        {
            if (oList.Length <= iItem) return iDefNotExist;
            if (oList[iItem] == null) return iDefNull;
            // This is an unboxing cast, so the element must be a boxed int; any other type throws.
            return (int)oList[iItem];
        }

        public static bool GetObjBoolItem(ref object[] oList, int iItem, bool bDefNull, bool bDefNotExist)
        {
            if (oList.Length <= iItem) return bDefNotExist;
            if (oList[iItem] == null) return bDefNull;
            return (bool)oList[iItem];
        }

        public static Bitmap GetObjBitmapItem(ref object[] oList, int iItem, Bitmap bmpDefNull, Bitmap bmpDefNotExist)
        {
            if (oList.Length <= iItem) return bmpDefNotExist;
            if (oList[iItem] == null) return bmpDefNull;
            return (Bitmap)oList[iItem];
        }

        /// <summary>
        /// System variables are expanded first, then the app placeholders, each replaced by its
        /// path without a trailing separator. Example: "%PENET_APPDIR%\x.txt" with AppPath
        /// "C:\App\" gives "C:\App\x.txt".
        /// </summary>
        public static string ExpandEnvVars(string sFileName)
        {
            sFileName = Environment.ExpandEnvironmentVariables(sFileName);

            if (!string.IsNullOrEmpty(Settings.Config.AppPath))
                sFileName = sFileName.Replace("%PENET_APPDIR%", Fnc.RemovePathSlash(Settings.Config.AppPath));

            if (!string.IsNullOrEmpty(Settings.Config.UserDataPath))
                sFileName = sFileName.Replace("%PENET_USERDATADIR%", Fnc.RemovePathSlash(Settings.Config.UserDataPath));
            return sFileName;
        }

        /// <summary>
        /// Reverses ExpandEnvVars: a leading app folder, then optionally the user data folder, then
        /// the %APPDATA% folder are replaced by placeholders, with prefixes compared
        /// case-insensitively. Example: "C:\App\x.txt" with AppPath "C:\App" gives
        /// "%PENET_APPDIR%\x.txt".
        /// </summary>
        public static string UsePENetEnvVars(string sFileName, bool bUseUserDataDir)
        {
            string sDir = "";

            sDir = Fnc.RemovePathSlash(Settings.Config.AppPath);
            if (!string.IsNullOrEmpty(sDir) && sFileName.StartsWith(sDir, StringComparison.OrdinalIgnoreCase))
                sFileName = "%PENET_APPDIR%" + Fnc.StrMid(sFileName, sDir.Length);

            if (bUseUserDataDir)
            {
                sDir = Fnc.RemovePathSlash(Settings.Config.UserDataPath);
                if (!string.IsNullOrEmpty(sDir) && sFileName.StartsWith(sDir, StringComparison.OrdinalIgnoreCase))
                    sFileName = "%PENET_USERDATADIR%" + Fnc.StrMid(sFileName, sDir.Length);
            }

            sDir = Environment.ExpandEnvironmentVariables("%APPDATA%");
            if (!string.IsNullOrEmpty(sDir) && sFileName.StartsWith(sDir, StringComparison.OrdinalIgnoreCase))
                sFileName = "%APPDATA%" + Fnc.StrMid(sFileName, sDir.Length);

            return sFileName;

        }

        /// <summary>
        /// Rotates digits by 5 and leaves every other character alone, so '7' becomes '2'. Applying
        /// it twice restores the text.
        /// </summary>
        public static string Rot5(string sText)
        {
            char[] arr = sText.ToCharArray();

            for (int i = 0; i < arr.Length; i++)
            {
                Int32 ic = (Int32)arr[i];
                if (ic >= 0x30 && ic <= 0x39)
                {
                    ic += 5;
                    if (ic > 0x39) ic -= 10; 
                }
                arr[i] = (char)ic;
            }
            return new string(arr);
        }

        /// <summary>
        /// Rotates A-Z and a-z by 13 within their own case, wrapping past Z, so 'N' becomes 'A'.
        /// Applying it twice gives the original.
        /// </summary>
        public static string Rot13(string sText)
        {
            char[] arr = sText.ToCharArray();
       
            for (int i = 0; i < arr.Length; i++) 
            {
                Int32 ic  = (Int32) arr[i];
                if (ic >= 0x41 && ic <= 0x5A) 
                {
                    ic += 13;
                    if (ic > 0x5A) ic -= 26; 
                } 
                else if (ic >= 0x61 && ic <= 0x7a) 
                {
                    ic += 13;
                    if (ic > 0x7a) ic -= 26;
                }
                arr[i] = (char)ic;
            }   
            return new string(arr);
        }

        /// <summary>
        /// Rotates every character from '!' (33) to '~' (126) by 47 within that 94-character range,
        /// so '!' becomes 'P'. Because 47 is half of 94, the function is its own inverse.
        /// </summary>
        public static string Rot47(string sText)
        {
            char[] arr = sText.ToCharArray();

            for (int i = 0; i < arr.Length; i++)
            {
                Int32 ic = (Int32)arr[i];
                if (ic >= 33 && ic <= 126)
                {
                    ic += 47;
                    if (ic > 126) ic -= 94;
                }
                arr[i] = (char)ic;
            }
            return new string(arr);
        }

        /// <summary>
        /// UTF-8 uses a single byte only for U+0000 to U+007F, so any other character makes the
        /// byte count exceed the character count. "é" gives 2 bytes for 1 character, so the result
        /// is true.
        /// </summary>
        public static bool StrContainsMultiByte(string sText)
        {
            byte[] arrText = System.Text.Encoding.UTF8.GetBytes(sText);
            return !(arrText.Length == sText.Length);
        }

        /// <summary>
        /// Directory.GetFiles matches masks such as "*.txt" loosely: a three-letter extension also
        /// matches longer ones, and short 8.3 names are checked too. The results are therefore
        /// filtered again by a regex built from the mask and matched against each file name.
        /// </summary>
        public static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
        {
            string[] result = new string[0];
            result = System.IO.Directory.GetFiles(sPath, sFileMask, soSearchOption);

            if (result.Length == 0) return result;

            // The mask becomes a regex: '.' is escaped, '*' becomes ".*", '?' becomes ".?" (zero
            // or one character), and both ends are anchored. "*.txt" gives "^.*\.txt$".
            sFileMask = sFileMask.Replace(".", "\\.");
            sFileMask = sFileMask.Replace("*", ".*");
            sFileMask = sFileMask.Replace("?", ".?");
            sFileMask = "^" + sFileMask + "$";
            Regex reFileMask = new Regex(sFileMask, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

            ArrayList al = new ArrayList();
            foreach (string sFileName in result)
            {
                if (reFileMask.IsMatch(Fnc.GetFileName(sFileName))) al.Add(sFileName);
            }

            return (string[])al.ToArray(typeof(string));
        }

        public static string[] GetFiles(string sPath, string sFileMask)
        {
            return GetFiles(sPath, sFileMask, System.IO.SearchOption.TopDirectoryOnly);
        }

        public static string[] GetFiles(string sPath)
        {
            return GetFiles(sPath, "*", System.IO.SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Byte values that the quoted-printable encoder and decoder compare against.
        /// </summary>
        private const Byte EQUALS = 61;	//'=' byte
        private const Byte CR = 13;		//CR byte
        private const Byte LF = 10;		//LF byte
        private const Byte SPACE = 32;	//SPACE byte
        private const Byte TAB = 9;		//TAB byte
    }
}
