/*
 * Loads UI text from plain-text language files into one static table and returns it by id, using
 * the caller's default text when nothing is loaded or the id is missing. LoadLanguage builds the
 * path from LanguagePath and the name, parses name=value lines into htLanguage and records
 * CurrentLanguage. Its two-name overload loads a fallback first and lays the requested language
 * over it. The list methods fill a menu or combo box from the .lng files that GetFiles finds,
 * marking CurrentLanguage.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

internal class Lng
{
	public const string		DefaultLanguageName	= "Deutsch (intern)";
	public const string		FallbackLanguageName	= "English";

	/// <summary>
	/// Prepended as-is to the language name, so it needs its trailing separator: "lang\" +
	/// "English" + ".lng".
	/// </summary>
	public static string	LanguagePath		= "";

	public static string	CurrentLanguage		= "";

	/// <summary>
	/// Maps each id to its already-formatted text; a later line with the same id replaces the
	/// earlier one.
	/// </summary>
	private static Hashtable	htLanguage	= new Hashtable();

	// ------------------------------------------------
	// Visuals
	// ------------------------------------------------

	public static void UpdateLanguageListMenu(ToolStripMenuItem mnuItem, EventHandler onClick)
	{
		string[]		sLngs;
		string	n
			;ToolStripItem	mI;


		sLngs		= null;

		mnuItem.DropDownItems.Clear();

		mI		= mnuItem.DropDownItems.Add(DefaultLanguageName, null, onClick);
		((ToolStripMenuItem)mI).Checked	= (CurrentLanguage == DefaultLanguageName);

		// If the folder can't be listed, the exception is swallowed and only the built-in entry
		// remains.
		try
		{
			sLngs	= GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);

			foreach (string sLng in sLngs)
			{
				// Drops the four characters of ".lng" and then the folder part, so
				// "lang\English.lng" becomes "English".
				n	= sLng.Substring(0, sLng.Length - 4);
				n	= n.Substring(n.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

				mI	= mnuItem.DropDownItems.Add(n, null, onClick);
				((ToolStripMenuItem)mI).Checked	= (n == CurrentLanguage);
			}
		}
		catch
		{
		}
	}

	public static void UpdateLanguageListComboBox(ComboBox cmbComboBox)
	{
		string	n
			;string[] sLngs

			;sLngs	= null;

		cmbComboBox.Items.Clear();
		cmbComboBox.Items.Add(DefaultLanguageName);

		try
		{
			sLngs	= GetFiles(LanguagePath, "*.lng", SearchOption.TopDirectoryOnly);

			foreach (string sLng in sLngs)
			{
				n	= sLng.Substring(0, sLng.Length - 4);
				n	= n.Substring(n.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

				cmbComboBox.Items.Add(n);
			}
		}
		catch
		{
		}

		// IndexOf gives -1 when CurrentLanguage isn't listed, which selects the built-in entry at
		// 0.
		int li	= cmbComboBox.Items.IndexOf(CurrentLanguage);
		if ((li < 0) || (li >= cmbComboBox.Items.Count))
			{ li = 0; }
		
		cmbComboBox.SelectedIndex	= li;

	}

	// ------------------------------------------------
	// Logic
	// ------------------------------------------------

	public static bool LoadLanguage(string sLanguageName)
	{
		return LoadLanguage(sLanguageName, FallbackLanguageName);
	}

	public static bool LoadLanguage(string sLanguageName, string sFallbackLanguageName)
	{
		if (sLanguageName == null)
			{ sLanguageName		= ""; }

		if (sFallbackLanguageName == null)
			{ sFallbackLanguageName	= ""; }

		// The built-in language has no file of its own: the table is cleared so Str returns each
		// caller's default text.
		if (sLanguageName.Equals(DefaultLanguageName, StringComparison.InvariantCultureIgnoreCase))
			{ return LoadLanguage("", true); }

		if (sLanguageName.Equals(sFallbackLanguageName, StringComparison.InvariantCultureIgnoreCase))
			{ sFallbackLanguageName	= ""; }

		// The fallback is loaded with clearing and the requested file on top without it, so ids
		// missing from the requested file keep the fallback text; only the requested load decides
		// the result.
		if (sFallbackLanguageName != "")
		{
			LoadLanguage(sFallbackLanguageName, true);

			return LoadLanguage(sLanguageName, false);
		}

		return LoadLanguage(sLanguageName, true);
	}

	/// <summary>
	/// CurrentLanguage is reset to the built-in name first and set to sLanguageName only after a
	/// full read, so any failure leaves it at DefaultLanguageName even when strings remain from an
	/// earlier load.
	/// </summary>
	public static bool LoadLanguage(string sLanguageName, bool bClearLanguageStrings)
	{
		StreamReader	oSr
			;string		sLngFile, sLine, sName, sValue
			;int			iP

			;CurrentLanguage	= DefaultLanguageName;
		

		if (sLanguageName == null)
			{ sLanguageName	= ""; }

		sLngFile	= LanguagePath + sLanguageName + ".lng";

		if (bClearLanguageStrings)
			{ htLanguage.Clear(); }

		if (!File.Exists(sLngFile))
			{ return false; }

		try
		{
			oSr			= new StreamReader(sLngFile);

			while (!oSr.EndOfStream)
			{
				// Blank lines and lines starting with #, // or ' are skipped, and lines without
				// '=' are ignored.
				sLine	= oSr.ReadLine().TrimStart();

				if (sLine == "")
					{ continue; }

				if (sLine.StartsWith("#") || sLine.StartsWith("//") || sLine.StartsWith("'"))
					{ continue; }
		
				iP		= sLine.IndexOf('=');

				if (iP >= 0)
				{
					// Splits at the first '=': the name is trimmed on both sides, the value only
					// at its end, before escapes are expanded.
					sName	= sLine.Substring(0, iP).Trim();
					sValue	= sLine.Substring(iP + 1).TrimEnd();
					sValue	= FormatLangStr(sValue);

					try
					{
						if (htLanguage.ContainsKey(sName))
							{ htLanguage[sName]	= sValue; }
						else
							{ htLanguage.Add(sName, sValue); }
					}
					catch
					{
					}
				}
			}

			oSr.Close();
		}
		catch
		{
			// Entries read before the error stay in the table.
			return false;
		}

		CurrentLanguage	= sLanguageName;
		return true;
	}

	public static string Str(string sId, string sDefault, string sParams)
	{
		string[]	sP
			;string		s

			;s	= Str(sId, sDefault);

		// The escapes {{} and {}} are parked as \x01 and \x02 so placeholders can't touch them:
		// "{{}0{}} = {0}" with "x" gives "{0} = x".
		s	= s.Replace("{{}", "\x01");
		s	= s.Replace("{}}", "\x02");

		// Parameters are separated by '\0' and fill {0}, {1} and so on in order.
		sP	= sParams.Split('\0');
		if (sP.Length > 0)
		for (int i = 0; i < sP.Length; i++)
		{
			s	= s.Replace("{" + i.ToString() + "}", sP[i]);
		}

		s	= s.Replace("\x01", "{");
		s	= s.Replace("\x02", "}");

		return s;
	}

	public static string Str(string sId, string sDefault)
	{
		if (htLanguage.Count < 1)
			{ return FormatLangStr(sDefault); }

		string	s
				= (string)htLanguage[sId];
			
		if (s == null)
			{ s	= FormatLangStr(sDefault); }

		return s;
	}

	public static string Str(string sId)
	{
		return Lng.Str(sId, "");
	}

	// ------------------------------------------------
	// Internals
	// ------------------------------------------------

	private static string FormatLangStr(string sString)
	{
        // Runs after TrimEnd, so {END} keeps trailing spaces: "Hallo {END}" gives "Hallo ".
        sString	= sString.Replace("{END}", "");

        // \s becomes a space, \r, \n and \t their control characters, and \w a CR LF pair.
        sString	= sString.Replace("\\s", " ");
        sString	= sString.Replace("\\r", "\r");
        sString	= sString.Replace("\\n", "\n");
        sString	= sString.Replace("\\t", "\t");

        sString	= sString.Replace("\\w", "\r\n");

        return	sString;
	}

	private static string StrMid(string sString, int iStart, int iLength)
	{
		if ((sString == null) || (sString == ""))
			{ return	""; }

		if (iStart > sString.Length)
			{ return	""; }

		// Clamps the length to the string end: StrMid("abc", 1, 10) returns "bc".
		if (iStart + iLength > sString.Length)
			{ iLength	= sString.Length - iStart; }

		return sString.Substring(iStart, iLength);
	}

	private static string StrMid(string sString, int iStart)
	{
		return StrMid(sString, iStart, sString.Length);
	}

	private static string GetFileName(string sFileName)
	{
		if ((sFileName == null) || (sFileName == ""))
			{ return ""; }

		int	i
			= sFileName.LastIndexOfAny(new char[] { '\\', '/' });

		// A name without a backslash or slash yields "", which the mask regex in GetFiles will not match.
		if (i < 0)
			{ return ""; }

		return StrMid(sFileName, i + 1);
	}

	private static string[] GetFiles(string sPath, string sFileMask, SearchOption soSearchOption)
	{
		string[]	sFiles
			;Regex		rRegEx

			;sFiles	= new string[0];

		sFiles	= Directory.GetFiles(sPath, sFileMask, soSearchOption);

		if (sFiles.Length == 0)
			{ return sFiles; }

		// For a three-letter extension mask Directory.GetFiles also matches longer extensions, so
		// each name is rechecked against an anchored, case-insensitive regex; "*.lng" becomes
		// ^.*\.lng$.
		sFileMask	= sFileMask.Replace(@".", @"\.");
		sFileMask	= sFileMask.Replace(@"*", @".*");
		sFileMask	= sFileMask.Replace(@"?", @".?");
		sFileMask	= @"^" + sFileMask + @"$";

		rRegEx		= new Regex(sFileMask
			,RegexOptions.IgnoreCase
				| RegexOptions.Compiled
				| RegexOptions.CultureInvariant);

		ArrayList	alFiles
			= new ArrayList();

		foreach (string s in sFiles)
		{
			if (rRegEx.IsMatch(GetFileName(s)))
				{ alFiles.Add(s); }
		}

		return (string[])alFiles.ToArray(typeof(string));
	}
}
