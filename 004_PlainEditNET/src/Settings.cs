/*
 * Holds the editor's settings in static nested classes and moves them between memory and two XML
 * files. Initialize runs first: it fixes the program folder, makes the current directory point
 * there, and reads PlainEditNET.cfg beside the executable, showing a setup dialog if that file is
 * absent. From the cfg it takes the per-user data folder, which holds Settings.xml and the user's
 * templates. LoadFromFile then fills General, Backup, Search, Editor, FileFind and Printing from
 * Settings.xml, clamping some numbers to fixed ranges. SaveToFile writes the same keys back, and
 * Cleanup closes plugins and saves on exit.
 */
using System;



namespace PlainEditNET
{
  /// <summary>
  /// Every member is static, so the whole program shares one set of values. The nested classes
  /// group them by area, and the key prefixes used in LoadFromFile and SaveToFile ("General.",
  /// "Editor.", "Printing." and so on) follow the same grouping.
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// Paths and startup values that Initialize computes or reads from PlainEditNET.cfg; none of
    /// them are written to Settings.xml.
    /// </summary>
    public static class Config
    {
      /// <summary>
      /// Full path of the running assembly, taken from reflection; AppPath, AppVersion and the cfg
      /// location are all derived from it.
      /// </summary>
      public static string AppExeFile;
      /// <summary>
      /// Later code appends names such as "Language\" and "PlainEditNET.cfg" directly to this
      /// value, so it must end with a path separator.
      /// </summary>
      public static string AppPath;
      public static string AppVersion;
      /// <summary>
      /// Always passed through AddPathSlash before use, so "Settings.xml" and "Templates\" can be
      /// appended without adding a separator.
      /// </summary>
      public static string UserDataPath;
      public static string UserTemplatePath;
      public static string HighlightersXmlPath;
      public static string DocumentTemplatePath;
      public static string ContentTemplatePath;
      public static string SnippetsPath;
      /// <summary>
      /// Default language from the cfg file; LoadFromFile uses it only as the fallback for
      /// General.Language.
      /// </summary>
      public static string Language;

      /// <summary>
      /// True only when the command line carries the DEBUG option; Initialize sets it on every run.
      /// </summary>
      public static bool DebugMode = false;
    }

    /// <summary>
    /// Must run before LoadFromFile, because LoadFromFile reads Settings.xml from
    /// Config.UserDataPath, which is set here. Returns false when the user cancels the setup
    /// dialog, when the cfg cannot be loaded, when a needed folder cannot be created, or when any
    /// other step throws, since the outer catch turns every exception into false. Returns true only
    /// after plugins have been loaded.
    /// </summary>
    public static bool Initialize()
    {
      XmlAppSettings x;
      x = new XmlAppSettings();
      try
      {
        // Location gives the file of the executing assembly, so the program folder is found from
        // the binary itself, not from the current directory.
        Config.AppExeFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
        Config.AppPath = Fnc.GetFilePath(Config.AppExeFile);
        // %APPDATA% names the user's application-data folder, a variable that only Windows sets.
        if (Environment.GetEnvironmentVariable("APPDATA") == null)
          Environment.SetEnvironmentVariable("APPDATA", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        // Makes relative paths used anywhere later resolve against the program folder, whatever
        // directory the program was started from.
        System.IO.Directory.SetCurrentDirectory(Config.AppPath);
        System.IO.FileInfo _file = new System.IO.FileInfo(Config.AppExeFile);
        System.Diagnostics.FileVersionInfo _fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Config.AppExeFile);
        // ProductVersion comes from the version resource of the executable file, not from the
        // assembly version attribute.
        Config.AppVersion = _fileVersion.ProductVersion;
        // Language files are looked up in a Language subfolder of the program folder.
        Lng.LanguagePath = Config.AppPath + @"Language\";

        // HlpMain.CmdLineArgs has to be filled before Initialize is called, or this test sees no
        // options.
        Config.DebugMode = Fnc.OptionExists(HlpMain.CmdLineArgs, "DEBUG");

        // check if configuration file exists
        if (!System.IO.File.Exists(Config.AppPath + "PlainEditNET.cfg"))
        {
          // First-run path: UserDataPath gets the %APPDATA% default here so it already holds a
          // value while the setup dialog is open. The later read from the cfg overwrites it.
          Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(@"%APPDATA%\PlainEditNET\"));
          // The setup dialog runs only when PlainEditNET.cfg is absent. After OK the code goes
          // straight on to load that file, so if it still does not exist Initialize returns false
          // at the next step.
          formConfig f = new formConfig();
          if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK)
          {
            // ExitThread ends the message loop of the current thread, and returning false tells
            // the caller that startup did not complete.
            System.Windows.Forms.Application.ExitThread();
            return false;
          }
          f.Dispose();
        }

        // load configuration from file
        if (x.LoadFromFile(Config.AppPath + "PlainEditNET.cfg") == false)
        {
          // A cfg that exists but cannot be loaded stops startup here, before any folder is
          // created.
          return false;
        }
        // Benutzerspezifische Daten
        Config.UserDataPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(x.GetValueString("Locations.UserDataPath",
                              @"%APPDATA%\PlainEditNET\")));
        // UserDataPath now comes from the cfg, with the %APPDATA% path as fallback, and
        // environment variables in it are expanded. CreateDirectory does nothing when the folder
        // already exists, so this is only a failure for a path that cannot be created, for example
        // on a missing drive.
        try
        {
          System.IO.Directory.CreateDirectory(Config.UserDataPath);
        }
        catch
        {
          return false;
        }
        // Per-user templates live inside the user data folder; TextTemplates.xml is loaded from
        // and saved to this folder.
        Config.UserTemplatePath = Config.UserDataPath + @"Templates\";
        try { System.IO.Directory.CreateDirectory(Config.UserTemplatePath); }
        catch { return false; }

        // Sprache
        Config.Language = x.GetValueString("Defaults.Language", "");
        // Verzeichnis der Highlighter XML-Dateien
        Config.HighlightersXmlPath = Fnc.AddPathSlash(Fnc.ExpandEnvVars(x.GetValueString("Locations.HighlightersXmlPath",
                                     Config.AppPath + @"Highlighters\")));
        // The document and content template folders sit under the program folder, not under the
        // user folder, so every user of this installation shares them. Creating them can fail
        // where the program folder is read-only, and that failure makes Initialize return false.
        Config.DocumentTemplatePath = Config.AppPath + @"Templates\Document\";
        try { System.IO.Directory.CreateDirectory(Config.DocumentTemplatePath); }
        catch { return false; }
        Config.ContentTemplatePath = Config.AppPath + @"Templates\Content\";
        try { System.IO.Directory.CreateDirectory(Config.ContentTemplatePath); }
        catch { return false; }
        // The snippets folder is only recorded here; this method neither creates nor checks it.
        Config.SnippetsPath = Config.AppPath + @"Snippets\";

        // Plugins
        int count = HlpMain.Plugins.LoadPlugins();
        if (count != -1 && count <= 0) { int i = HlpMain.Plugins.Count; }
      }
      catch
      {
        // Any exception from the steps above, including the dialog, version lookup or plugin
        // loading, ends up here as a plain false with no detail kept.
        return false;
      }

      // Reached only when every step above ran without returning early.
      return true;
    }

    /// <summary>
    /// Meant for shutdown. It always returns true, even when saving fails, because the result of
    /// SaveToFile is ignored.
    /// </summary>
    public static bool Cleanup()
    {
      // Plugins are closed before the settings are written.
      HlpMain.Plugins.CloseAllPlugins();
      // Writes Settings.xml in the user data folder and TextTemplates.xml in the user template
      // folder.
      Settings.SaveToFile();
      return true;
    }

    /// <summary>
    /// Builds a new document holding only the two cfg keys, UserDataPath and Language, and saves it
    /// as PlainEditNET.cfg in the program folder. A file written this way has no
    /// HighlightersXmlPath key, so Initialize then uses the Highlighters folder under the program
    /// folder. Returns whatever XmlAppSettings.SaveToFile returns.
    /// </summary>
    public static bool SaveConfig()
    {
      XmlAppSettings x;
      x = new XmlAppSettings();
      x.CreateRootNode("Configuration");
      x.SetValue("Locations.UserDataPath", Config.UserDataPath);
      x.SetValue("Defaults.Language", Config.Language);
      // The target is in the program folder, so writing it needs write access there.
      return x.SaveToFile(Config.AppPath + "PlainEditNET.cfg");
    }

    /// <summary>
    /// Fills every settings group from Settings.xml in the user data folder; Initialize must have
    /// set Config.UserDataPath first. Each read pairs a key with a default value. Some integers are
    /// then forced back into a fixed range, and defaults are built for file filters and text
    /// templates when none are stored. Any exception leaves the groups partly filled and returns
    /// false.
    /// </summary>
    public static bool LoadFromFile()
    {
      try
      {
        XmlAppSettings x;
        x = new XmlAppSettings();
        // The result of LoadFromFile is not checked here, so reading goes on whether or not
        // Settings.xml was loaded, for example on first start.
        x.LoadFromFile(Config.UserDataPath + "Settings.xml");

        // General
        General.WindowState = x.GetValueInt("General.Window.State", 0);
        // -1 is the stored default for both Top and Left, while Height and Width default to 400
        // and 600.
        General.WindowTop = x.GetValueInt("General.Window.Top", -1);
        General.WindowLeft = x.GetValueInt("General.Window.Left", -1);
        General.WindowHeight = x.GetValueInt("General.Window.Height", 400);
        General.WindowWidth = x.GetValueInt("General.Window.Width", 600);
        // The per-user language from Settings.xml takes precedence, and the cfg language is used
        // only when this key is absent.
        General.Language = x.GetValueString("General.Language", Config.Language);
        // The list read from the file replaces the one created in the field initializer.
        General.RecentOpenedDocs = x.GetValueListOfStrings("General.RecentOpenedDocs");
        // Walks from the end so that RemoveAt only shifts entries already checked. Example: with
        // [a, b, c] where b no longer exists, i=2 keeps c, i=1 removes b, and i=0 keeps a, giving
        // [a, c].
        for (int i = General.RecentOpenedDocs.Count - 1; i >= 0; i--)
        {
          if (!System.IO.File.Exists(General.RecentOpenedDocs[i]))
            General.RecentOpenedDocs.RemoveAt(i);
        }
        General.CloseWithEsc = x.GetValueInt("General.CloseWithEsc", 1);
        // Only 0 to 3 are accepted; a stored 5 or -1 becomes 1, the same as the default.
        if (General.CloseWithEsc < 0 || General.CloseWithEsc > 3) General.CloseWithEsc = 1;
        General.ShowFullPathInTitle = x.GetValueBool("General.ShowFullPathInTitle", false);
        General.ShowAsteriskInTitle = x.GetValueBool("General.ShowAsteriskInTitle", false);
        General.ShowAsteriskInTabs = x.GetValueBool("General.ShowAsteriskInTabs", false);
        // Read as stored; no range check is applied here.
        General.MaxRecentOpenedDocs = x.GetValueInt("General.MaxRecentOpenedDocs", 15);
        General.DocTabMultiLine = x.GetValueBool("General.DocTabMultiLine", true);
        General.DocTabPosTop = x.GetValueBool("General.DocTabPosTop", true);
        General.WarnCloseMultiDoc = x.GetValueBool("General.WarnCloseMultiDoc", true);
        General.OneInstancePerFile = x.GetValueBool("General.OneInstancePerFile", false);
        General.InitDirIsCurFileDir = x.GetValueBool("General.InitDirIsCurFileDir", false);
        General.ToolBarVisible = x.GetValueBool("General.ToolBarVisible", true);
        General.StartToolBarState = x.GetValueInt("General.StartToolBarState", 1);
        // The start state of each bar is limited to 0, 1 or 2. An out-of-range value falls back to
        // that bar's own default: 1 for the toolbar here, 0 for the bottom and side bars below.
        if (General.StartToolBarState < 0 || General.StartToolBarState > 2) General.StartToolBarState = 1;
        General.BottomBarVisible = x.GetValueBool("General.BottomBarVisible", false);
        General.StartBottomBarState = x.GetValueInt("General.StartBottomBarState", 0);
        // Same 0 to 2 rule as the toolbar, but the fallback is 0.
        if (General.StartBottomBarState < 0 || General.StartBottomBarState > 2) General.StartBottomBarState = 0;
        General.SideBarVisible = x.GetValueBool("General.SideBarVisible", false);
        General.StartSideBarState = x.GetValueInt("General.StartSideBarState", 0);
        // Same 0 to 2 rule, with a fallback of 0.
        if (General.StartSideBarState < 0 || General.StartSideBarState > 2) General.StartSideBarState = 0;
        General.SideBarWidth = x.GetValueInt("General.SideBarWidth", 250);
        General.SideBarLastTag = x.GetValueString("General.SideBarLastTag", "tbSideSnip");
        General.StatusBarVisible = x.GetValueBool("General.StatusBarVisible", true);
        General.MaxListCount = x.GetValueInt("General.MaxListCount", 30);
        General.ShowCloseDlg = x.GetValueBool("General.ShowCloseDlg", true);
        General.SaveBeforeStart = x.GetValueBool("General.SaveBeforeStart", true);
        General.WarnFileSize = x.GetValueBool("General.WarnFileSize", false);
        General.WarnFileSizeMB = x.GetValueInt("General.WarnFileSizeMB", 10);
        // The size threshold must lie between 1 and 999; 0 or 1000 are both replaced by 10.
        if (General.WarnFileSizeMB < 1 || General.WarnFileSizeMB > 999) General.WarnFileSizeMB = 10;
        General.RestoreLastSession = x.GetValueBool("General.RestoreLastSession", false);
        General.RestoreLastSessionOnParams = x.GetValueBool("General.RestoreLastSessionOnParams", false);
        General.RestoreCursorSel = x.GetValueBool("General.RestoreCursorSel", false);
        // Unlike RecentOpenedDocs, the session list is not filtered here for files that still
        // exist.
        General.LastSession = x.GetValueListOfStrings("General.LastSession");
        General.MinOnLastDocClosed = x.GetValueBool("General.MinOnLastDocClosed", false);
        General.WarnOnBinaryFiles = x.GetValueBool("General.WarnOnBinaryFiles", true);
        General.AddSavedFilesToRecent = x.GetValueBool("General.AddSavedFilesToRecent", true);
        General.CloseAction = x.GetValueInt("General.CloseAction", 0);
        // Only 0, 1 or 2 are kept; anything else becomes 0.
        if (General.CloseAction < 0 || General.CloseAction > 2) General.CloseAction = 0;
        General.CloseActionMinToSysTray = x.GetValueBool("General.CloseActionMinToSysTray", false);
        General.LastUsedSnippetFile = x.GetValueString("General.LastUsedSnippetFile", "");
        General.AutoReadOnly = x.GetValueBool("General.AutoReadOnly", true);
        General.SetFileReadOnly = x.GetValueBool("General.SetFileReadOnly", false);
        General.NoBomAutoUTF8 = x.GetValueBool("General.NoBomAutoUTF8", false);
        General.NoBomAutoUnicode = x.GetValueBool("General.NoBomAutoUnicode", true);
        General.SaveNoBomUTF8 = x.GetValueBool("General.SaveNoBomUTF8", false);
        General.SaveNoBomUnicode = x.GetValueBool("General.SaveNoBomUnicode", false);
        General.LastOpenPath = x.GetValueString("General.LastOpenPath", "");
        General.LastSavePath = x.GetValueString("General.LastSavePath", "");
        General.NoFileTimeUpdate = x.GetValueBool("General.NoFileTimeUpdate", false);

        // Dateifilter
        General.Filters = x.GetValueListOfCFilter("General.Filters");
        // An empty filter list, whether from a first start or a file with no filters, is replaced
        // by the built-in set in this order, starting with "*.*". The list is then written back by
        // SaveToFile, so the defaults are rebuilt only while no filters are stored.
        if (General.Filters.Count == 0)
        {
          // The language is loaded before the Lng.Str calls below so that the filter names come
          // out in the user's language. Each call pairs a language key with German fallback text.
          Lng.LoadLanguage(General.Language);
          // The catch-all filter sets no LexerName and no DefExt, so those fields keep the empty
          // strings from the CFilter initializers.
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.All", "Alle Dateien (*.*)"), Filter = "*.*" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.TXT", "Textateien (*.txt)"), Filter = "*.txt", DefExt = "txt", LexerName = "" });
          // Filter holds several wildcard patterns joined by semicolons, and LexerName pairs them
          // with a highlighter name. Several entries, such as this one and the HTML and PHP
          // entries, share the name "Website".
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.WebAll", "Webseiten (alle)"),
            Filter = "*.html;*.htm;*.asp;*.shtml;*.shtm;*.htd;*.jsp;*.php;*.php3;*.phtml", DefExt = "html", LexerName = "Website" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.HTML", "HTML-Dateien (*.html;*.shtml;*.asp;...)"),
            Filter = "*.html;*.htm;*.asp;*.shtml;*.shtm;*.htd;*.jsp", DefExt = "html", LexerName = "Website" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.PHP", "PHP-Dateien (*.php;*.php3;*.phtml)"),
            Filter = "*.php;*.php3;*.phtml", DefExt = "php", LexerName = "Website" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.WebMisc", "Sonstige HTML-Dateien (*.htt;*.cfm;*.hta;...)"),
            Filter = "*.htt;*.cfm;*.tpl;*.dtd;*.hta", DefExt = "", LexerName = "Website" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.BAT", "Batch-Dateien (*.bat;*.cmd)"),
            Filter = "*.bat;*.cmd", DefExt = "bat", LexerName = "BAT" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.CPP", "C++-Dateien (*.c;*.cpp;*.h;*.hpp;...)"),
            Filter = "*.c;*.cc;*.cpp;*.cxx;*.h;*.hh;*.hpp;*.hxx;*.ipp;*.sma", DefExt = "cpp", LexerName = "C++" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.CSS", "Cascading Style Sheets (*.css)"),
            Filter = "*.css", DefExt = "css", LexerName = "CSS" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.CS", "CSharp-Dateien (*.cs)"),
            Filter = "*.cs", DefExt = "cs", LexerName = "C# (CSharp)" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.LNG", "Velmora-Sprachdateien (*.lng)"),
            Filter = "*.lng", DefExt = "lng", LexerName = "INI" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.INI", "INI-Dateien (*.ini)"),
            Filter = "*.ini", DefExt = "ini", LexerName = "INI" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.JAVA", "Java-Dateien (*.java)"),
            Filter = "*.java", DefExt = "java", LexerName = "Java" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.JS", "JavaScript-Dateien (*.js)"),
            Filter = "*.js", DefExt = "js", LexerName = "JavaScript" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.NSI", "NSIS-Dateien (*.nsi;*.nsh)"),
            Filter = "*.nsi;*.nsh", DefExt = "nsi", LexerName = "Nullsoft Installation System" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.PAS", "Pascal / Delphi (*.pas;*.dpr;*.inc;...)"),
            Filter = "*.pas;*.dpr;*.dpk;*.dfm;*.inc;*.pp", DefExt = "pas", LexerName = "Pascal/Delphi" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.PL", "Perl (*.pl;*.cgi)"),
            Filter = "*.pl;*.cgi", DefExt = "pl", LexerName = "Perl" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.PS1", "PowerShell-Dateien (*.ps1)"),
            Filter = "*.ps1", DefExt = "ps1", LexerName = "PowerShell" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.PY", "Python-Dateien (*.py)"),
            Filter = "*.py", DefExt = "py", LexerName = "Python" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.SQL", "SQL-Dateien (*.sql)"),
            Filter = "*.sql", DefExt = "sql", LexerName = "SQL" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.VBS", "VBScript-Dateien (*.vbs)"),
            Filter = "*.vbs", DefExt = "vbs", LexerName = "Visual Basic" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.BAS", "Visual Basic-Dateien (*.vb;*.bas;*.frm;...)"),
            Filter = "*.vb;*.bas;*.frm;*.cls;*.ctl;*.pag;*.dsr;*.dsm;*.dob", DefExt = "bas", LexerName = "Visual Basic" });
          General.Filters.Add(new CFilter { Name = Lng.Str("PreDef.Filter.XML", "XML-Dateien (*.xml;*.xsl;*.rdf;...)"),
            Filter = "*.xml;*.xsl;*.svg;*.xul;*.xsd;*.dtd;*.xslt;*.axl;*.xrc;*.rdf;*.rss", DefExt = "xml", LexerName = "XML" });
        }
        // Unlike Filters, an empty application list gets no defaults.
        General.Applications = x.GetValueListOfCApplication("General.Applications");

        // Textvorlagen
        if (!General.TextTemplates.LoadFromFile(Config.UserTemplatePath + "TextTemplates.xml"))
        {
          // When TextTemplates.xml cannot be loaded, an empty document with a "Templates" root is
          // created so that later reads and the save in SaveToFile have a root to work on. Errors
          // from this step are swallowed, so they never make LoadFromFile fail.
          try { General.TextTemplates.CreateRootNode("Templates"); }
          catch { }
        }

        // Backup
        Backup.Active = x.GetValueBool("Backup.Active", false);
        // The extension is stored with its leading dot, ".bak" by default.
        Backup.FileExt = x.GetValueString("Backup.FileExt", ".bak");
        Backup.ReplaceExt = x.GetValueBool("Backup.ReplaceExt", false);
        Backup.Overwrite = x.GetValueBool("Backup.Overwrite", false);
        Backup.DontAsk = x.GetValueBool("Backup.DontAsk", false);

        // Suchen
        Search.RecentSearch = x.GetValueListOfStrings("Search.RecentSearch");
        // Each search history list replaces the list created by the field initializer.
        Search.RecentReplace = x.GetValueListOfStrings("Search.RecentReplace");
        Search.RecentIncremental = x.GetValueListOfStrings("Search.RecentIncremental");
        Search.ShowMsgNoHit = x.GetValueBool("Search.ShowMsgNoHit", true);
        Search.ContinueAtTopBottom = x.GetValueBool("Search.ContinueAtTopBottom", true);
        Search.ContinueAsk = x.GetValueBool("Search.ContinueAsk", true);
        Search.ShowReplaceCount = x.GetValueBool("Search.ShowReplaceCount", true);
        Search.EditHit = x.GetValueBool("Search.EditHit", false);
        Search.CenterCurrentLine = x.GetValueBool("Search.CenterCurrentLine", false);

        // Editor
        string fontText = x.GetValueString("Editor.Styles.Fixed.Font", "Courier New; 9pt");
        // The font is kept as one string such as "Courier New; 9pt", and FontConverter turns it
        // back into a Font.
        System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();
        System.Drawing.Font font;
        // A string that FontConverter cannot parse falls back to the same literal as the default,
        // so font is never left unassigned.
        try { font = (System.Drawing.Font)fontConverter.ConvertFromString(fontText); }
        catch { font = (System.Drawing.Font)fontConverter.ConvertFromString("Courier New; 9pt"); }
        Editor.StyleFixed.FontName = font.Name;
        // The cast drops the fraction of the point size. Example: a stored 10.5pt loads as 10, and
        // SaveToFile then writes 10pt back, so fractional sizes do not survive a load and save.
        Editor.StyleFixed.FontSize = (int)font.Size;
        // GdiCharSet is a byte; it is kept as an int and cast back to a byte when SaveToFile
        // rebuilds the font.
        Editor.StyleFixed.FontCharset = font.GdiCharSet;
        // Each style flag is tested with a bit mask, because a Font can carry several FontStyle
        // flags at once, such as Bold and Italic together.
        Editor.StyleFixed.FontBold = (font.Style & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold;
        Editor.StyleFixed.FontItalic = (font.Style & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic;
        Editor.StyleFixed.FontUnderline = (font.Style & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline;
        Editor.StyleFixed.ColorFore = x.GetValueColor("Editor.Styles.Fixed.ColorFore", System.Drawing.SystemColors.WindowText);
        Editor.StyleFixed.ColorBack = x.GetValueColor("Editor.Styles.Fixed.ColorBack", System.Drawing.SystemColors.Window);
        // A cast from int to an enum never throws in C#, so this catch only covers exceptions from
        // reading the value. If one occurs, the field keeps its earlier value, which is the enum's
        // zero value the first time. The same holds for the wrap, encoding and line-ending reads
        // below.
        try { Editor.EdgeMode = (SciEdit.SciEdge)x.GetValueInt("Editor.Edge.Mode", 0); }
        catch { }
        Editor.EdgeColumn = x.GetValueInt("Editor.Edge.Column", 80);
        Editor.EdgeColor = x.GetValueColor("Editor.Edge.Color", System.Drawing.SystemColors.ControlDark);
        Editor.TabWidth = x.GetValueInt("Editor.TabWidth", 2);
        Editor.DontUseTabs = x.GetValueBool("Editor.DontUseTabs", false);
        Editor.ShowIndentGuides = x.GetValueBool("Editor.ShowIndentGuides", false);
        Editor.IndentGuidesColor = x.GetValueColor("Editor.IndentGuidesColor", System.Drawing.SystemColors.ControlDark);
        Editor.AutoIndent = x.GetValueBool("Editor.AutoIndent", false);
        Editor.Overwrite = x.GetValueBool("Editor.Overwrite", false);
        Editor.ShowWhiteSpaces = x.GetValueBool("Editor.ShowWhiteSpaces", false);
        Editor.ShowLineEndings = x.GetValueBool("Editor.ShowLineEndings", false);
        try { Editor.WrapMode = (SciEdit.SciWrapMode)x.GetValueInt("Editor.WrapMode", 1); }
        catch { }
        try { Editor.WrapFlag = (SciEdit.SciWrapVisualFlag)x.GetValueInt("Editor.WrapFlag", 1); }
        catch { }
        try { Editor.WrapFlagLoc = (SciEdit.SciWrapVisualFlagLocation)x.GetValueInt("Editor.WrapFlagLoc", 0); }
        catch { }
        // Encoding and line ending are stored as their integer enum values and are not
        // range-checked here.
        try { Editor.DefaultEncoding = (SciEdit.FileEncoding)x.GetValueInt("Editor.DefaultEncoding", 0); }
        catch { }
        try { Editor.DefaultLineEnding = (SciEdit.SciLineEnding)x.GetValueInt("Editor.DefaultLineEnding", 0); }
        catch { }
        Editor.InputHelperBraces = x.GetValueBool("Editor.InputHelperBraces", false);
        Editor.InputHelperTags = x.GetValueBool("Editor.InputHelperTags", false);
        Editor.InputHelperQuotes = x.GetValueBool("Editor.InputHelperQuotes", false);
        Editor.AutoBraceHighlight = x.GetValueBool("Editor.AutoBraceHighlight", false);
        Editor.AutoBadBraceHighlight = x.GetValueBool("Editor.AutoBadBraceHighlight", false);
        Editor.ReplaceHtmlSpChars = x.GetValueBool("Editor.ReplaceHtmlSpChars", false);
        Editor.UseXHtmlTags = x.GetValueBool("Editor.UseXHtmlTags", false);
        Editor.ShowBookmarkMargin = x.GetValueBool("Editor.ShowBookmarkMargin", false);
        Editor.ShowLineNumbers = x.GetValueBool("Editor.ShowLineNumbers", true);
        Editor.CodeFolding = x.GetValueBool("Editor.CodeFolding", false);
        Editor.UseLangSpCharTable = x.GetValueBool("Editor.UseLangSpCharTable", true);
        // By default the table is SpecialChars.lst in the program folder, stored as a full path.
        Editor.SpCharTableFileName = x.GetValueString("Editor.SpCharTableFileName", Config.AppPath + "SpecialChars.lst");
        Editor.CaretLineVisible = x.GetValueBool("Editor.CaretLineVisible", false);
        Editor.CaretLineColor = x.GetValueColor("Editor.CaretLineColor", System.Drawing.Color.LightGoldenrodYellow);

        // In Dateien suchen
        FileFind.RecentFileMask = x.GetValueListOfStrings("FileFind.RecentFileMask");
        FileFind.LastFilePath = x.GetValueString("FileFind.LastFilePath", "");
        FileFind.IncludeSubDirs = x.GetValueBool("FileFind.IncludeSubDirs", false);
        FileFind.RecentSearch = x.GetValueListOfStrings("FileFind.RecentSearch");
        FileFind.MultiLine = x.GetValueBool("FileFind.MultiLine", false);
        FileFind.CaseSensitive = x.GetValueBool("FileFind.CaseSensitive", false);
        FileFind.WholeWords = x.GetValueBool("FileFind.WholeWords", false);
        FileFind.RegExp = x.GetValueBool("FileFind.RegExp", false);
        // Regular expressions and whole-word search are not both kept: when RegExp is stored as
        // true, WholeWords is forced to false whatever the file says.
        if (FileFind.RegExp) FileFind.WholeWords = false;
        FileFind.RecentReplace = x.GetValueListOfStrings("FileFind.RecentReplace");
        FileFind.ReplaceEscape = x.GetValueBool("FileFind.ReplaceEscape", false);
        FileFind.ReplaceSelected = x.GetValueBool("FileFind.ReplaceSelected", false);

        // Drucken
        Printing.Preview.PagesIndex = x.GetValueInt("Printing.Preview.Window.PagesIndex", 0);
        Printing.Preview.Zoom = x.GetValueInt("Printing.Preview.Window.Zoom", -1);
        Printing.Margins.Top = x.GetValueInt("Printing.Margins.Top", 20);
        Printing.Margins.Left = x.GetValueInt("Printing.Margins.Left", 5);
        Printing.Margins.Bottom = x.GetValueInt("Printing.Margins.Bottom", 20);
        Printing.Margins.Right = x.GetValueInt("Printing.Margins.Right", 10);
        Printing.Margins.Gutter = x.GetValueInt("Printing.Margins.Gutter", 15);
        Printing.Margins.Header = x.GetValueInt("Printing.Margins.Header", 10);
        Printing.Margins.Footer = x.GetValueInt("Printing.Margins.Footer", 10);
        Printing.Margins.TextIndent = x.GetValueInt("Printing.Margins.TextIndent", 1);
        Printing.Margins.IndentLeft = x.GetValueInt("Printing.Margins.IndentLeft", 1);
        Printing.Margins.IndentRight = x.GetValueInt("Printing.Margins.IndentRight", 1);
        Printing.Unit = x.GetValueInt("Printing.Unit", 0);
        // Unit is limited to 0 or 1, and any other number becomes 0.
        if (Printing.Unit < 0 || Printing.Unit > 1) Printing.Unit = 0;
        Printing.IsLandscape = x.GetValueBool("Printing.IsLandscape", false);
        // If reading fails the mode becomes Normal.
        try { Printing.ColorMode = (SciEdit.SciPrintColorMode)x.GetValueInt("Printing.ColorMode", 0); }
        catch { Printing.ColorMode = SciEdit.SciPrintColorMode.Normal; }
        // Because the int-to-enum cast above accepts any number, this check is what limits the
        // mode to 0 to 4. A stored 7 is replaced with Normal.
        if ((int)Printing.ColorMode < 0 || (int)Printing.ColorMode > 4) Printing.ColorMode = SciEdit.SciPrintColorMode.Normal;

        // Header and Footer are class instances created once, so these lines set fields on the
        // shared objects and do not replace them.
        Printing.Header.Enabled = x.GetValueBool("Printing.Header.Enabled", true);
        Printing.Header.Left = x.GetValueString("Printing.Header.Left", "%APPNAME%");
        Printing.Header.Center = x.GetValueString("Printing.Header.Center", "%FILENAME%");
        Printing.Header.Right = x.GetValueString("Printing.Header.Right", "www.velmora.example");
        // Each default is a new Font object, so the three header fonts are separate instances even
        // when their values match.
        Printing.Header.LeftFont = x.GetValueFont("Printing.Header.LeftFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular));
        Printing.Header.CenterFont = x.GetValueFont("Printing.Header.CenterFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular));
        Printing.Header.RightFont = x.GetValueFont("Printing.Header.RightFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular));
        Printing.Header.LeftColor = x.GetValueColor("Printing.Header.LeftColor", System.Drawing.Color.Gray);
        Printing.Header.CenterColor = x.GetValueColor("Printing.Header.CenterColor", System.Drawing.Color.Black);
        Printing.Header.RightColor = x.GetValueColor("Printing.Header.RightColor", System.Drawing.Color.Gray);
        Printing.Header.Border = x.GetValueBool("Printing.Header.Border", false);
        Printing.Header.Line = x.GetValueBool("Printing.Header.Line", true);
        Printing.Header.LineColor = x.GetValueColor("Printing.Header.LineColor", System.Drawing.Color.Gray);
        Printing.Header.UseBackColor = x.GetValueBool("Printing.Header.UseBackColor", false);
        Printing.Header.BackColor = x.GetValueColor("Printing.Header.BackColor", System.Drawing.Color.White);

        Printing.Footer.Enabled = x.GetValueBool("Printing.Footer.Enabled", true);
        // Strings like "%FILE%" and "%PAGENUM%" are stored and loaded as plain text here; nothing
        // in this file replaces them.
        Printing.Footer.Left = x.GetValueString("Printing.Footer.Left", "%FILE%");
        Printing.Footer.Center = x.GetValueString("Printing.Footer.Center", "");
        Printing.Footer.Right = x.GetValueString("Printing.Footer.Right", "%PAGENUM%");
        Printing.Footer.LeftFont = x.GetValueFont("Printing.Footer.LeftFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular));
        Printing.Footer.CenterFont = x.GetValueFont("Printing.Footer.CenterFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Regular));
        // The footer's right part is the only default font that is bold.
        Printing.Footer.RightFont = x.GetValueFont("Printing.Footer.RightFont", new System.Drawing.Font("Courier New", 10f, System.Drawing.FontStyle.Bold));
        Printing.Footer.LeftColor = x.GetValueColor("Printing.Footer.LeftColor", System.Drawing.Color.Black);
        Printing.Footer.CenterColor = x.GetValueColor("Printing.Footer.CenterColor", System.Drawing.Color.Black);
        Printing.Footer.RightColor = x.GetValueColor("Printing.Footer.RightColor", System.Drawing.Color.Black);
        Printing.Footer.Border = x.GetValueBool("Printing.Footer.Border", false);
        Printing.Footer.Line = x.GetValueBool("Printing.Footer.Line", true);
        Printing.Footer.LineColor = x.GetValueColor("Printing.Footer.LineColor", System.Drawing.Color.Gray);
        Printing.Footer.UseBackColor = x.GetValueBool("Printing.Footer.UseBackColor", false);
        Printing.Footer.BackColor = x.GetValueColor("Printing.Footer.BackColor", System.Drawing.Color.White);

        // True means no exception was thrown, not that Settings.xml existed, since the load result
        // above is ignored.
        return true;
      }
      catch
      {
        // An exception from any read lands here, and the groups keep whatever values were set
        // before the failing line.
        return false;
      }
    }

    /// <summary>
    /// Writes every group under the same keys that LoadFromFile reads, so renaming a key in one
    /// method without the other loses that setting on the next start. The text templates go to
    /// their own file, and the result of that save is ignored. The return value reports only the
    /// Settings.xml save, and any exception gives false.
    /// </summary>
    public static bool SaveToFile()
    {
      try
      {
        XmlAppSettings x;
        x = new XmlAppSettings();
        // A fresh document with a "Settings" root is built on every save, so keys not written
        // below are not kept in the file.
        x.CreateRootNode("Settings");

        // General
        x.SetValue("General.Window.State", General.WindowState);
        x.SetValue("General.Window.Top", General.WindowTop);
        x.SetValue("General.Window.Left", General.WindowLeft);
        x.SetValue("General.Window.Height", General.WindowHeight);
        x.SetValue("General.Window.Width", General.WindowWidth);
        x.SetValue("General.Language", General.Language);
        x.SetValue("General.CloseWithEsc", General.CloseWithEsc);
        x.SetValue("General.ShowFullPathInTitle", General.ShowFullPathInTitle);
        x.SetValue("General.ShowAsteriskInTitle", General.ShowAsteriskInTitle);
        x.SetValue("General.ShowAsteriskInTabs", General.ShowAsteriskInTabs);
        // Lists are passed whole to SetValue; LoadFromFile reads them back with
        // GetValueListOfStrings, or with the CFilter or CApplication variants for the typed lists.
        x.SetValue("General.RecentOpenedDocs", General.RecentOpenedDocs);
        x.SetValue("General.MaxRecentOpenedDocs", General.MaxRecentOpenedDocs);
        x.SetValue("General.DocTabMultiLine", General.DocTabMultiLine);
        x.SetValue("General.DocTabPosTop", General.DocTabPosTop);
        // After one save the built-in filter set is stored, and LoadFromFile no longer rebuilds it
        // while the list is non-empty.
        x.SetValue("General.Filters", General.Filters);
        x.SetValue("General.OneInstancePerFile", General.OneInstancePerFile);
        x.SetValue("General.InitDirIsCurFileDir", General.InitDirIsCurFileDir);
        x.SetValue("General.WarnCloseMultiDoc", General.WarnCloseMultiDoc);
        x.SetValue("General.ToolBarVisible", General.ToolBarVisible);
        x.SetValue("General.StartToolBarState", General.StartToolBarState);
        x.SetValue("General.BottomBarVisible", General.BottomBarVisible);
        x.SetValue("General.StartBottomBarState", General.StartBottomBarState);
        x.SetValue("General.SideBarVisible", General.SideBarVisible);
        x.SetValue("General.StartSideBarState", General.StartSideBarState);
        x.SetValue("General.SideBarWidth", General.SideBarWidth);
        x.SetValue("General.SideBarLastTag", General.SideBarLastTag);
        x.SetValue("General.StatusBarVisible", General.StatusBarVisible);
        x.SetValue("General.MaxListCount", General.MaxListCount);
        x.SetValue("General.ShowCloseDlg", General.ShowCloseDlg);
        x.SetValue("General.SaveBeforeStart", General.SaveBeforeStart);
        x.SetValue("General.WarnFileSize", General.WarnFileSize);
        x.SetValue("General.WarnFileSizeMB", General.WarnFileSizeMB);
        x.SetValue("General.RestoreLastSession", General.RestoreLastSession);
        x.SetValue("General.RestoreLastSessionOnParams", General.RestoreLastSessionOnParams);
        x.SetValue("General.RestoreCursorSel", General.RestoreCursorSel);
        x.SetValue("General.LastSession", General.LastSession);
        x.SetValue("General.MinOnLastDocClosed", General.MinOnLastDocClosed);
        x.SetValue("General.WarnOnBinaryFiles", General.WarnOnBinaryFiles);
        x.SetValue("General.NoFileTimeUpdate", General.NoFileTimeUpdate);
        x.SetValue("General.AddSavedFilesToRecent", General.AddSavedFilesToRecent);
        x.SetValue("General.Applications", General.Applications);
        x.SetValue("General.CloseAction", General.CloseAction);
        x.SetValue("General.CloseActionMinToSysTray", General.CloseActionMinToSysTray);
        x.SetValue("General.LastUsedSnippetFile", General.LastUsedSnippetFile);
        x.SetValue("General.AutoReadOnly", General.AutoReadOnly);
        x.SetValue("General.SetFileReadOnly", General.SetFileReadOnly);
        x.SetValue("General.NoBomAutoUTF8", General.NoBomAutoUTF8);
        x.SetValue("General.NoBomAutoUnicode", General.NoBomAutoUnicode);
        x.SetValue("General.SaveNoBomUTF8", General.SaveNoBomUTF8);
        x.SetValue("General.SaveNoBomUnicode", General.SaveNoBomUnicode);
        x.SetValue("General.LastOpenPath", General.LastOpenPath);
        x.SetValue("General.LastSavePath", General.LastSavePath);

        // Textvorlagen
        General.TextTemplates.SaveToFile(Config.UserTemplatePath + "TextTemplates.xml");

        // Backup
        x.SetValue("Backup.Active", Backup.Active);
        x.SetValue("Backup.FileExt", Backup.FileExt);
        x.SetValue("Backup.ReplaceExt", Backup.ReplaceExt);
        x.SetValue("Backup.Overwrite", Backup.Overwrite);
        x.SetValue("Backup.DontAsk", Backup.DontAsk);

        // Suchen
        x.SetValue("Search.RecentSearch", Search.RecentSearch);
        x.SetValue("Search.RecentReplace", Search.RecentReplace);
        x.SetValue("Search.RecentIncremental", Search.RecentIncremental);
        x.SetValue("Search.ShowMsgNoHit", Search.ShowMsgNoHit);
        x.SetValue("Search.ContinueAtTopBottom", Search.ContinueAtTopBottom);
        x.SetValue("Search.ContinueAsk", Search.ContinueAsk);
        x.SetValue("Search.ShowReplaceCount", Search.ShowReplaceCount);
        x.SetValue("Search.EditHit", Search.EditHit);
        x.SetValue("Search.CenterCurrentLine", Search.CenterCurrentLine);

        // Editor
        System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
        // The separate bold, italic and underline flags are combined again into one FontStyle
        // value, starting from Regular.
        if (Editor.StyleFixed.FontBold) fontStyle |= System.Drawing.FontStyle.Bold;
        if (Editor.StyleFixed.FontItalic) fontStyle |= System.Drawing.FontStyle.Italic;
        if (Editor.StyleFixed.FontUnderline) fontStyle |= System.Drawing.FontStyle.Underline;
        // The size is given in points and the charset is cast back to a byte. The resulting font
        // string is what LoadFromFile parses at the next start.
        System.Drawing.Font font = new System.Drawing.Font(Editor.StyleFixed.FontName, Editor.StyleFixed.FontSize, fontStyle,
                                   System.Drawing.GraphicsUnit.Point, (byte)Editor.StyleFixed.FontCharset);
        System.Drawing.FontConverter fontConverter = new System.Drawing.FontConverter();
        // The font goes out as one string through FontConverter, the same converter LoadFromFile
        // uses to read it back.
        x.SetValue("Editor.Styles.Fixed.Font", fontConverter.ConvertToString(font));
        x.SetValue("Editor.Styles.Fixed.ColorFore", Editor.StyleFixed.ColorFore);
        x.SetValue("Editor.Styles.Fixed.ColorBack", Editor.StyleFixed.ColorBack);
        // Enum settings are stored as plain integers, matching the GetValueInt reads and casts in
        // LoadFromFile.
        x.SetValue("Editor.Edge.Mode", (int)Editor.EdgeMode);
        x.SetValue("Editor.Edge.Column", Editor.EdgeColumn);
        x.SetValue("Editor.Edge.Color", Editor.EdgeColor);
        x.SetValue("Editor.TabWidth", Editor.TabWidth);
        x.SetValue("Editor.DontUseTabs", Editor.DontUseTabs);
        x.SetValue("Editor.ShowIndentGuides", Editor.ShowIndentGuides);
        x.SetValue("Editor.IndentGuidesColor", Editor.IndentGuidesColor);
        x.SetValue("Editor.AutoIndent", Editor.AutoIndent);
        x.SetValue("Editor.Overwrite", Editor.Overwrite);
        x.SetValue("Editor.ShowWhiteSpaces", Editor.ShowWhiteSpaces);
        x.SetValue("Editor.ShowLineEndings", Editor.ShowLineEndings);
        x.SetValue("Editor.WrapMode", (int)Editor.WrapMode);
        x.SetValue("Editor.WrapFlag", (int)Editor.WrapFlag);
        x.SetValue("Editor.WrapFlagLoc", (int)Editor.WrapFlagLoc);
        x.SetValue("Editor.DefaultEncoding", (int)Editor.DefaultEncoding);
        x.SetValue("Editor.DefaultLineEnding", (int)Editor.DefaultLineEnding);
        x.SetValue("Editor.InputHelperBraces", Editor.InputHelperBraces);
        x.SetValue("Editor.InputHelperTags", Editor.InputHelperTags);
        x.SetValue("Editor.InputHelperQuotes", Editor.InputHelperQuotes);
        x.SetValue("Editor.AutoBraceHighlight", Editor.AutoBraceHighlight);
        x.SetValue("Editor.AutoBadBraceHighlight", Editor.AutoBadBraceHighlight);
        x.SetValue("Editor.ReplaceHtmlSpChars", Editor.ReplaceHtmlSpChars);
        x.SetValue("Editor.UseXHtmlTags", Editor.UseXHtmlTags);
        x.SetValue("Editor.ShowBookmarkMargin", Editor.ShowBookmarkMargin);
        x.SetValue("Editor.ShowLineNumbers", Editor.ShowLineNumbers);
        x.SetValue("Editor.CodeFolding", Editor.CodeFolding);
        x.SetValue("Editor.UseLangSpCharTable", Editor.UseLangSpCharTable);
        x.SetValue("Editor.SpCharTableFileName", Editor.SpCharTableFileName);
        x.SetValue("Editor.CaretLineVisible", Editor.CaretLineVisible);
        x.SetValue("Editor.CaretLineColor", Editor.CaretLineColor);

        // In Dateien suchen
        x.SetValue("FileFind.RecentFileMask", FileFind.RecentFileMask);
        x.SetValue("FileFind.LastFilePath", FileFind.LastFilePath);
        x.SetValue("FileFind.IncludeSubDirs", FileFind.IncludeSubDirs);
        x.SetValue("FileFind.RecentSearch", FileFind.RecentSearch);
        x.SetValue("FileFind.MultiLine", FileFind.MultiLine);
        x.SetValue("FileFind.CaseSensitive", FileFind.CaseSensitive);
        x.SetValue("FileFind.WholeWords", FileFind.WholeWords);
        x.SetValue("FileFind.RegExp", FileFind.RegExp);
        x.SetValue("FileFind.RecentReplace", FileFind.RecentReplace);
        x.SetValue("FileFind.ReplaceEscape", FileFind.ReplaceEscape);
        x.SetValue("FileFind.ReplaceSelected", FileFind.ReplaceSelected);

        // Drucken
        x.SetValue("Printing.Preview.Window.PagesIndex", Printing.Preview.PagesIndex);
        x.SetValue("Printing.Preview.Window.Zoom", Printing.Preview.Zoom);
        x.SetValue("Printing.Margins.Top", Printing.Margins.Top);
        x.SetValue("Printing.Margins.Left", Printing.Margins.Left);
        x.SetValue("Printing.Margins.Bottom", Printing.Margins.Bottom);
        x.SetValue("Printing.Margins.Right", Printing.Margins.Right);
        x.SetValue("Printing.Margins.Gutter", Printing.Margins.Gutter);
        x.SetValue("Printing.Margins.Header", Printing.Margins.Header);
        x.SetValue("Printing.Margins.Footer", Printing.Margins.Footer);
        x.SetValue("Printing.Margins.TextIndent", Printing.Margins.TextIndent);
        x.SetValue("Printing.Margins.IndentLeft", Printing.Margins.IndentLeft);
        x.SetValue("Printing.Margins.IndentRight", Printing.Margins.IndentRight);
        x.SetValue("Printing.Unit", Printing.Unit);
        x.SetValue("Printing.IsLandscape", Printing.IsLandscape);
        // The print color mode is stored as its integer; LoadFromFile limits it to 0 to 4 when
        // reading it back.
        x.SetValue("Printing.ColorMode", (int)Printing.ColorMode);

        x.SetValue("Printing.Header.Enabled", Printing.Header.Enabled);
        x.SetValue("Printing.Header.Left", Printing.Header.Left);
        x.SetValue("Printing.Header.Center", Printing.Header.Center);
        x.SetValue("Printing.Header.Right", Printing.Header.Right);
        x.SetValue("Printing.Header.LeftFont", Printing.Header.LeftFont);
        x.SetValue("Printing.Header.CenterFont", Printing.Header.CenterFont);
        x.SetValue("Printing.Header.RightFont", Printing.Header.RightFont);
        x.SetValue("Printing.Header.LeftColor", Printing.Header.LeftColor);
        x.SetValue("Printing.Header.CenterColor", Printing.Header.CenterColor);
        x.SetValue("Printing.Header.RightColor", Printing.Header.RightColor);
        x.SetValue("Printing.Header.Border", Printing.Header.Border);
        x.SetValue("Printing.Header.Line", Printing.Header.Line);
        x.SetValue("Printing.Header.LineColor", Printing.Header.LineColor);
        x.SetValue("Printing.Header.UseBackColor", Printing.Header.UseBackColor);
        x.SetValue("Printing.Header.BackColor", Printing.Header.BackColor);

        x.SetValue("Printing.Footer.Enabled", Printing.Footer.Enabled);
        x.SetValue("Printing.Footer.Left", Printing.Footer.Left);
        x.SetValue("Printing.Footer.Center", Printing.Footer.Center);
        x.SetValue("Printing.Footer.Right", Printing.Footer.Right);
        x.SetValue("Printing.Footer.LeftFont", Printing.Footer.LeftFont);
        x.SetValue("Printing.Footer.CenterFont", Printing.Footer.CenterFont);
        x.SetValue("Printing.Footer.RightFont", Printing.Footer.RightFont);
        x.SetValue("Printing.Footer.LeftColor", Printing.Footer.LeftColor);
        x.SetValue("Printing.Footer.CenterColor", Printing.Footer.CenterColor);
        x.SetValue("Printing.Footer.RightColor", Printing.Footer.RightColor);
        x.SetValue("Printing.Footer.Border", Printing.Footer.Border);
        x.SetValue("Printing.Footer.Line", Printing.Footer.Line);
        x.SetValue("Printing.Footer.LineColor", Printing.Footer.LineColor);
        x.SetValue("Printing.Footer.UseBackColor", Printing.Footer.UseBackColor);
        x.SetValue("Printing.Footer.BackColor", Printing.Footer.BackColor);

        // The file goes to the user data folder set by Initialize, next to the Templates folder.
        return x.SaveToFile(Config.UserDataPath + "Settings.xml");
      }
      catch
      {
        // Any exception during the build or the save gives false; Cleanup ignores this result.
        return false;
      }
    }

    /// <summary>
    /// Window, tab, bar, file-handling and session options, plus the recent-files, filter and
    /// application lists. LoadFromFile fills them and SaveToFile writes them back.
    /// </summary>
    public static class General
    {
      public static int WindowState;
      public static int WindowTop;
      public static int WindowLeft;
      public static int WindowHeight;
      public static int WindowWidth;
      public static string Language;
      /// <summary>
      /// After LoadFromFile, holds only paths of files that existed at load time.
      /// </summary>
      public static System.Collections.Generic.List<string> RecentOpenedDocs = new System.Collections.Generic.List<string>();
      /// <summary>
      /// After loading, always between 0 and 3.
      /// </summary>
      public static int CloseWithEsc;
      public static bool ShowFullPathInTitle;
      public static bool ShowAsteriskInTitle;
      public static bool ShowAsteriskInTabs;
      public static int MaxRecentOpenedDocs;
      public static bool DocTabMultiLine;
      public static bool DocTabPosTop;
      /// <summary>
      /// After LoadFromFile, never empty: either the stored filters or the built-in set.
      /// </summary>
      public static System.Collections.Generic.List<CFilter> Filters = new System.Collections.Generic.List<CFilter>();
      public static bool OneInstancePerFile;
      public static bool InitDirIsCurFileDir;
      public static bool WarnCloseMultiDoc;
      public static int StartToolBarState;
      public static bool ToolBarVisible;
      public static int StartBottomBarState;
      public static bool BottomBarVisible;
      public static int StartSideBarState;
      public static bool SideBarVisible;
      public static int SideBarWidth;
      public static string SideBarLastTag;
      public static bool StatusBarVisible;
      public static int MaxListCount;
      public static bool ShowCloseDlg;
      public static bool SaveBeforeStart;
      public static bool WarnFileSize;
      /// <summary>
      /// After loading, between 1 and 999.
      /// </summary>
      public static int WarnFileSizeMB;
      public static bool RestoreLastSession;
      public static bool RestoreLastSessionOnParams;
      public static bool RestoreCursorSel;
      public static System.Collections.Generic.List<string> LastSession = new System.Collections.Generic.List<string>();
      public static bool MinOnLastDocClosed;
      public static bool WarnOnBinaryFiles;
      public static bool NoFileTimeUpdate;
      public static bool AddSavedFilesToRecent;
      /// <summary>
      /// After loading, 0, 1 or 2.
      /// </summary>
      public static int CloseAction;
      public static bool CloseActionMinToSysTray;
      public static string LastUsedSnippetFile;
      public static bool AutoReadOnly;
      public static bool SetFileReadOnly;
      public static bool NoBomAutoUTF8;
      public static bool NoBomAutoUnicode;
      public static bool SaveNoBomUTF8;
      public static bool SaveNoBomUnicode;
      public static string LastOpenPath;
      public static string LastSavePath;
      /// <summary>
      /// A document of its own, separate from Settings.xml, kept for the whole run. It is loaded
      /// from and saved to TextTemplates.xml in the user template folder.
      /// </summary>
      public static XmlAppSettings TextTemplates = new XmlAppSettings();
      /// <summary>
      /// Read and written as a list of CApplication entries; no defaults are added when it is
      /// empty.
      /// </summary>
      public static System.Collections.Generic.List<CApplication> Applications = new System.Collections.Generic.List<CApplication>();
    }

    /// <summary>
    /// Backup options read from and written under the "Backup." keys; FileExt defaults to ".bak".
    /// </summary>
    public static class Backup
    {
      public static bool Active;
      public static string FileExt;
      public static bool ReplaceExt;
      public static bool Overwrite;
      public static bool DontAsk;
    }

    /// <summary>
    /// Search options and the histories of search, replace and incremental search terms; the
    /// histories are saved as whole lists.
    /// </summary>
    public static class Search
    {
      public static System.Collections.Generic.List<string> RecentSearch = new System.Collections.Generic.List<string>();
      public static System.Collections.Generic.List<string> RecentReplace = new System.Collections.Generic.List<string>();
      public static System.Collections.Generic.List<string> RecentIncremental = new System.Collections.Generic.List<string>();
      public static bool ShowMsgNoHit;
      public static bool ContinueAtTopBottom;
      public static bool ContinueAsk;
      public static bool ShowReplaceCount;
      public static bool EditHit;
      public static bool CenterCurrentLine;
    }

    /// <summary>
    /// Options and histories for searching in files, stored under the "FileFind." keys.
    /// </summary>
    public static class FileFind
    {
      public static System.Collections.Generic.List<string> RecentFileMask = new System.Collections.Generic.List<string>();
      public static string LastFilePath;
      public static bool IncludeSubDirs;
      public static System.Collections.Generic.List<string> RecentSearch = new System.Collections.Generic.List<string>();
      public static bool MultiLine;
      public static bool CaseSensitive;
      public static bool WholeWords;
      /// <summary>
      /// When this is true after loading, WholeWords is false.
      /// </summary>
      public static bool RegExp;
      public static System.Collections.Generic.List<string> RecentReplace = new System.Collections.Generic.List<string>();
      public static bool ReplaceEscape;
      public static bool ReplaceSelected;
    }

    /// <summary>
    /// Print layout settings. Margins and Preview hold plain integers, while Header and Footer each
    /// hold a CHeaderFooter instance.
    /// </summary>
    public static class Printing
    {
      public static class Margins
      {
        public static int Left;
        public static int Top;
        public static int Right;
        public static int Bottom;
        public static int Gutter;
        public static int Header;
        public static int Footer;
        public static int TextIndent;
        public static int IndentLeft;
        public static int IndentRight;
      }
      public static class Preview
      {
        public static int PagesIndex;
        public static int Zoom;
      }
      /// <summary>
      /// After loading, its integer value is between 0 and 4.
      /// </summary>
      public static SciEdit.SciPrintColorMode ColorMode;
      public static bool IsLandscape;
      /// <summary>
      /// After loading, 0 or 1.
      /// </summary>
      public static int Unit;

      /// <summary>
      /// Left, center and right text with its own font and color, plus border, line and background
      /// options. As a class, Header and Footer are edited in place through their static
      /// references.
      /// </summary>
      public class CHeaderFooter
      {
        public bool Enabled = false;
        public string Left;
        public string Center;
        public string Right;
        public System.Drawing.Font LeftFont;
        public System.Drawing.Font CenterFont;
        public System.Drawing.Font RightFont;
        public System.Drawing.Color LeftColor;
        public System.Drawing.Color CenterColor;
        public System.Drawing.Color RightColor;
        public bool Border = false;
        public bool Line = false;
        public System.Drawing.Color LineColor;
        public bool UseBackColor = false;
        public System.Drawing.Color BackColor;
      }


      /// <summary>
      /// Created once by the field initializer; LoadFromFile only assigns its fields.
      /// </summary>
      public static CHeaderFooter Header = new CHeaderFooter();

      public static CHeaderFooter Footer = new CHeaderFooter();
    }

    /// <summary>
    /// Editing options for the text control, stored under the "Editor." keys. The enum fields are
    /// stored as integers.
    /// </summary>
    public static class Editor
    {
      public static bool Overwrite;
      public static bool ShowLineEndings;
      public static SciEdit.SciWrapMode WrapMode;
      public static SciEdit.SciWrapVisualFlag WrapFlag;
      public static SciEdit.SciWrapVisualFlagLocation WrapFlagLoc;
      public static bool ShowWhiteSpaces;
      public static SciEdit.FileEncoding DefaultEncoding;
      public static SciEdit.SciLineEnding DefaultLineEnding;
      public static SciEdit.SciEdge EdgeMode;
      public static System.Drawing.Color EdgeColor;
      public static int EdgeColumn;
      public static int TabWidth;
      public static bool DontUseTabs;
      public static bool ShowIndentGuides;
      public static System.Drawing.Color IndentGuidesColor;
      public static bool AutoIndent;
      public static bool InputHelperBraces;
      public static bool InputHelperTags;
      public static bool InputHelperQuotes;
      public static bool AutoBraceHighlight;
      public static bool AutoBadBraceHighlight;
      public static bool ReplaceHtmlSpChars;
      public static bool UseXHtmlTags;
      public static bool ShowBookmarkMargin;
      public static bool ShowLineNumbers;
      public static bool CodeFolding;
      public static bool UseLangSpCharTable;
      public static string SpCharTableFileName;
      public static bool CaretLineVisible;
      public static System.Drawing.Color CaretLineColor;
      /// <summary>
      /// A struct held in a static field, so LoadFromFile can assign its members directly through
      /// Editor.StyleFixed.
      /// </summary>
      public static CStyle StyleFixed = new CStyle();
    }

    /// <summary>
    /// Font and colors of the fixed editor style. The font is stored as separate parts so that it
    /// can be rebuilt for saving. A value type, so the settings dialog edits its own copy.
    /// </summary>
    public struct CStyle
    {
      /// <summary>
      /// Font family name as reported by the Font that FontConverter parsed.
      /// </summary>
      public System.String FontName;
      /// <summary>
      /// Whole points only, since the loaded size is truncated to an int.
      /// </summary>
      public int FontSize;
      /// <summary>
      /// GDI character set, kept as an int and cast back to a byte when saving.
      /// </summary>
      public int FontCharset;
      public bool FontBold;
      public bool FontItalic;
      public bool FontUnderline;
      public System.Drawing.Color ColorFore;
      public System.Drawing.Color ColorBack;
    }

    /// <summary>
    /// One file-dialog filter entry; LoadFromFile builds a default list of these when none are
    /// stored.
    /// </summary>
    public class CFilter
    {
      public string Name = "";
      /// <summary>
      /// One or more wildcard patterns separated by semicolons, such as "*.bat;*.cmd".
      /// </summary>
      public string Filter = "";
      /// <summary>
      /// Highlighter name linked to the patterns, such as "C++" or "Website"; empty for plain text.
      /// </summary>
      public string LexerName = "";
      /// <summary>
      /// Extension without its leading dot, such as "txt". Empty for the catch-all filter and the
      /// miscellaneous HTML filter.
      /// </summary>
      public string DefExt = "";
    }

    /// <summary>
    /// One entry of General.Applications, read with GetValueListOfCApplication and written back
    /// with SetValue. The string fields start empty rather than null.
    /// </summary>
    public class CApplication
    {
      public int ShortCutNumber;
      public string Name = "";
      public string FileName = "";
      public string Params = "";
      public int ShowCmd;
    }
  }
}
