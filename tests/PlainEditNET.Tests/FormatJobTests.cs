/*
 * Drives the Format menu's jobs in a running program and compares the text they leave, first on
 * the whole text and then on a selection, followed by the line, delete, fill, join and wrap jobs,
 * some of which answer a dialog. The later facts call Fnc's and HlpMain's static helpers directly
 * to pin down the rules those jobs rest on. xUnit hands every fact of the class the same
 * ProgramFixture, so each fact that calls Start ends with CloseDiscarding before the next one
 * starts.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>Format jobs, then the rules they rest on (Fnc's encoders, ROT, QP, hex, wrap, the special-characters table).</summary>
  public class FormatJobTests : IClassFixture<ProgramFixture>
  {
    readonly Jobs J;
    readonly ProgramFixture p;

    public FormatJobTests(ProgramFixture fixture) { J = new Jobs(fixture); p = fixture; }

    /// <summary>Runs the item on the whole text (nothing selected) and checks the result.</summary>
    void Whole(string item, string input, string expected)
    {
      J.Text = input;
      // An empty selection makes the item work on the whole text; the last block of the
      // conversions fact checks the selected case.
      J.Select(0, 0);
      J.Do("mnuFormat" + item);
      Assert.Equal(expected, J.Text);
    }

    [Fact]
    public void ConversionsOnTheWholeTextAndOnASelection()
    {
      J.Start("Grüße\r\n", true);
      string t = "Grüße <b>\"1 & 2\"</b>\r\n  Zeile\tzwei  \r\n€ Öl";
      Whole("ConvertUtf72Ansi", "+AOQ-+ACE- a", "ä! a");
      Whole("ConvertAnsi2Utf7", "ä!", "+AOQAIQ-");
      // The UTF-8 bytes come back as single-byte characters: ü (C3 BC) shows as Ã¼ and ß (C3 9F)
      // as ÃŸ, and the next line reverses it.
      Whole("ConvertAnsi2Utf8", "Grüße", "GrÃ¼ÃŸe");
      Whole("ConvertUtf82Ansi", "GrÃ¼ÃŸe", "Grüße");
      // Only the non-ASCII characters become named entities here; markup, quotes and & stay,
      // unlike ConvertText2Html below.
      Whole("ConvertSpChar2HtmlCode", t, "Gr&uuml;&szlig;e <b>\"1 & 2\"</b>\r\n  Zeile\tzwei  \r\n&euro; &Ouml;l");
      Whole("ConvertSpChar2HtmlUniCode", "ü €", "&#252; &#8364;");
      Whole("ConvertText2Html", "<b>\"1 & 2\"</b>", "&lt;b&gt;&quot;1 &amp; 2&quot;&lt;/b&gt;");
      Whole("ConvertHtml2Text", "&lt;b&gt;&quot;1 &amp; 2&quot; &euro;", "<b>\"1 & 2\" €");
      Whole("ConvertCtrlChar2HtmlCode", "<a title=\"x & y\">", "&lt;a title=&quot;x &amp; y&quot;>");
      // Space becomes + and reserved characters become lower-case %xx; ü becomes its two UTF-8
      // bytes, %c3%bc.
      Whole("ConvertText2Url", "a b&c=ü/", "a+b%26c%3d%c3%bc%2f");
      Whole("ConvertUrl2Text", "a+b%26c%3d%c3%bc%2f", "a b&c=ü/");
      // Ö is the single byte =D6, = itself becomes =3D, and the space before the line break
      // becomes =20; the next line also drops the soft break =\r\n inside zwei.
      Whole("ConvertText2QP", "Öl = 1 \r\nzwei", "=D6l =3D 1=20\r\nzwei");
      Whole("ConvertQP2Text", "=D6l =3D 1=20\r\nzw=\r\nei", "Öl = 1 \r\nzwei");
      Whole("ConvertText2Base64", "Öl\r\nzwei", "w5ZsDQp6d2Vp");
      Whole("ConvertBase642Text", "w5ZsDQp6d2Vp", "Öl\r\nzwei");
      Whole("ConvertBase642Text", "kein Base64!", "kein Base64!");   // invalid input: the text stays
      Whole("ConvertText2Hex", "Öl\r\n1", "D66C0D0A31");
      Whole("ConvertHex2Text", "D6 6C\r\n0D 0A 31", "Öl\r\n1");
      string tab = new string(' ', p.Ui(() => p.Editor.TabWidth));
      Whole("ConvertTab2Space", "a\tb\r\n\tc", "a" + tab + "b\r\n" + tab + "c");
      // A run of TabWidth spaces becomes one tab wherever it starts, not only at tab stops, and
      // the single space left over stays.
      Whole("ConvertSpace2Tab", "a" + tab + " b\r\n" + tab + "c", "a\t b\r\n\tc");
      Whole("ConvertTrimStart", t, "Grüße <b>\"1 & 2\"</b>\r\nZeile\tzwei  \r\n€ Öl");
      Whole("ConvertTrimEnd", t, "Grüße <b>\"1 & 2\"</b>\r\n  Zeile\tzwei\r\n€ Öl");
      Whole("ConvertRemoveWhitespaces", t, "Grüße <b>\"1 & 2\"</b> Zeile zwei € Öl");
      // Tags go with their attributes; the line break stays and is left at the end once <br/> is
      // gone.
      Whole("ConvertStripHtmlTags", "<p class=\"x\">Text <b>fett</b></p>\r\n<br/>", "Text fett\r\n");
      Whole("ConvertText2Upper", "Grüße, straße", "GRÜßE, STRAßE");
      Whole("ConvertText2Lower", "ÄRGER Über", "ärger über");
      Whole("ConvertRot5", "Tel. 0123-789", "Tel. 5678-234");
      Whole("ConvertRot13", "Hallo, Welt!", "Unyyb, Jryg!");
      Whole("ConvertRot513", "Abc 2024", "Nop 7579");
      Whole("ConvertRot47", "Hallo, Welt! 1", "w2==@[ (6=EP `");
      // On a selection only the selected part changes.
      J.Text = "eins zwei drei";
      J.Select(5, 4);
      J.Do("mnuFormatConvertText2Upper");
      Assert.Equal("eins ZWEI drei", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void IndentSortAndMoveLines()
    {
      J.Start("b\r\nc\r\na");
      J.Select(0, 4);
      J.Do("mnuFormatParIndent");
      // The back-reference makes both lines carry the same indent, tabs or spaces, while a stays
      // unindented.
      Assert.Matches("^(\t| +)b\r\n\\1c\r\na$", J.Text);
      J.Do("mnuFormatParUnindent");
      Assert.Equal("b\r\nc\r\na", J.Text);
      J.Select(0, 0);
      J.Do("mnuFormatSortLinesAsc");
      Assert.Equal("a\r\nb\r\nc", J.Text);
      J.Select(3, 4);   // from inside line 2 into line 3: both lines are sorted
      J.Do("mnuFormatSortLinesDesc");
      Assert.Equal("a\r\nc\r\nb", J.Text);
      // The last line (no line break after it) moves up; the text keeps its line count.
      J.Select(7, 0);
      J.Do("mnuFormatMoveLinesUp");
      Assert.Equal("a\r\nb\r\nc", J.Text);
      Assert.Equal("b\r\n", J.Sel);
      J.Do("mnuFormatMoveLinesUp");
      Assert.Equal("b\r\na\r\nc", J.Text);
      J.Do("mnuFormatMoveLinesUp");   // first line: nothing moves
      Assert.Equal("b\r\na\r\nc", J.Text);
      // Caret at the start of a line without selection: that line moves.
      J.Select(3, 0);
      J.Do("mnuFormatMoveLinesDown");
      Assert.Equal("b\r\nc\r\na", J.Text);
      // Two lines down, then a selection that reaches the last line: nothing moves.
      J.Select(0, 4);
      J.Do("mnuFormatMoveLinesDown");
      Assert.Equal("a\r\nb\r\nc", J.Text);
      J.Select(3, 4);
      J.Do("mnuFormatMoveLinesDown");
      Assert.Equal("a\r\nb\r\nc", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void DeleteLinesInEachMode()
    {
      J.Start("");
      string t = "Apfel rot\r\nbirne\r\n  \r\nApfel rot\r\nKirsche Rot\r\n\r\npflaume";
      Action<string, string, string> del = (item, input, expected) =>
      {
        J.Text = t;
        J.Select(0, 0);
        if (input == null) J.Do("mnuFormatDeleteLines" + item); else J.Do("mnuFormatDeleteLines" + item, input);
        Assert.Equal(expected, J.Text);
      };
      // Matching ignores case: ROT removes both rot lines and Kirsche Rot.
      del("Contain", "ROT", "birne\r\n  \r\n\r\npflaume");
      del("BeginWith", "apfel", "birne\r\n  \r\nKirsche Rot\r\n\r\npflaume");
      // Deleting the last line, pflaume, keeps the line break before it, so the text ends with
      // \r\n.
      del("EndWith", "e", "Apfel rot\r\n  \r\nApfel rot\r\nKirsche Rot\r\n");
      del("NotBeginWith", "a", "Apfel rot\r\nApfel rot");
      del("NotContain", "r", "Apfel rot\r\nbirne\r\nApfel rot\r\nKirsche Rot");
      del("NotEndWith", "ROT", "Apfel rot\r\nApfel rot\r\nKirsche Rot");
      // The spaces-only line counts as empty and goes with the empty one.
      del("Empty", null, "Apfel rot\r\nbirne\r\nApfel rot\r\nKirsche Rot\r\npflaume");
      del("NotUnique", null, "Apfel rot\r\nbirne\r\n  \r\nKirsche Rot\r\n\r\npflaume");
      del("Match", "^[ab].*e$", "Apfel rot\r\n  \r\nApfel rot\r\nKirsche Rot\r\n\r\npflaume");
      // rot$ keeps Kirsche Rot, so patterns ignore case as well.
      del("NotMatch", "rot$", "Apfel rot\r\nApfel rot\r\nKirsche Rot");
      // On a selection only its lines are looked at.
      J.Text = t;
      // Twenty characters reach into the third line, the spaces-only one; of those three lines,
      // Apfel rot and birne contain e and go.
      J.Select(0, 20);
      J.Do("mnuFormatDeleteLinesContain", "e");
      Assert.Equal("  \r\nApfel rot\r\nKirsche Rot\r\n\r\npflaume", J.Text);
      // Cancelled dialog: nothing is deleted.
      J.Do("mnuFormatDeleteLinesMatch", null);
      Assert.Equal("  \r\nApfel rot\r\nKirsche Rot\r\n\r\npflaume", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void FillJoinAndWrap()
    {
      J.Start("eins zwei drei\r\n  vier   fünf\r\nsechs");
      J.Select(0, 4);
      J.Call("mnuFormat_DropDownOpening");
      Assert.True(J.Get<ToolStripMenuItem>("mnuFormatFillSelection").Enabled);
      // The fill text is repeated to the selection's length: four characters of ab give abab.
      J.Do("mnuFormatFillSelection", "ab");
      Assert.Equal("abab zwei drei\r\n  vier   fünf\r\nsechs", J.Text);
      J.Select(0, 4);
      J.Do("mnuFormatFillSelection", "");   // no fill text: the selection stays
      Assert.Equal("abab zwei drei\r\n  vier   fünf\r\nsechs", J.Text);
      // The selection starts inside abab and ends inside the second line; both whole lines are
      // joined, and the leading spaces and the run of spaces inside collapse to one.
      J.Select(3, 16);
      J.Do("mnuFormatJoinLines");
      Assert.Equal("abab zwei drei vier fünf\r\nsechs", J.Text);
      J.Select(0, 0);
      J.Call("mnuFormat_DropDownOpening");
      Assert.False(J.Get<ToolStripMenuItem>("mnuFormatFillSelection").Enabled);
      J.Do("mnuFormatWrap");
      Form dlg = p.Dialog("formNumberDlg");
      p.Ui(() =>
      {
        Assert.Equal(80m, ((formNumberDlg)dlg).nudNumber.Value);
        ((formNumberDlg)dlg).nudNumber.Value = 10;
        ((Button)dlg.AcceptButton).PerformClick();
        return 0;
      });
      // The click closes the dialog and the job runs afterwards, so the test waits for the text to
      // change.
      ProgramFixture.WaitFor(() => J.Text != "abab zwei drei vier fünf\r\nsechs");
      // Lines break at the last space within 10 characters: abab zwei and drei vier are nine each.
      Assert.Equal("abab zwei\r\ndrei vier\r\nfünf\r\nsechs", J.Text);
      p.CloseDiscarding();
    }

    [Fact]
    public void QuotedPrintableKeepsLinesShortAndRoundTrips()
    {
      string s = new string('a', 70) + "äöü€ " + new string('=', 40) + "\r\n" + new string('b', 100) + "\t\r\nEnde";
      string qp = Fnc.EncodeQP(s, Encoding.UTF8);
      foreach (string line in qp.Split(new[] { "\r\n" }, StringSplitOptions.None))
        Assert.True(line.Length <= 76, line);
      Assert.Contains("=09\r\nEnde", qp);
      Assert.Equal(s, Fnc.DecodeQP(qp, Encoding.UTF8));
      Assert.Equal("===4", Fnc.DecodeQP("=3D=3D=4", Encoding.UTF8));   // a broken escape stays as it is
    }

    [Fact]
    public void RotHexAndWrapRules()
    {
      const string ascii = "Zz Aa 09 !~ äß";
      Assert.Equal(ascii, Fnc.Rot13(Fnc.Rot13(ascii)));
      Assert.Equal("Mm Nn 54 !~ äß", Fnc.Rot5(Fnc.Rot13(ascii)));
      Assert.Equal("+K p2 _h PO äß", Fnc.Rot47(ascii));
      Assert.Equal(ascii, Fnc.Rot47(Fnc.Rot47(ascii)));
      Assert.Equal("0A41E4", Fnc.StrToHexStr("\nAä"));
      Assert.Equal("\nAä", Fnc.HexStrToStr(Fnc.RemoveNonHexChars("0a 41-e4 xyz")));
      Assert.Equal("", Fnc.HexStrToStr("ABC"));   // odd length
      // Lines break at spaces, and a word longer than the width is cut, so ijklmnop becomes ijklm
      // and nop.
      Assert.Equal(new[] { "abcde", "fgh", "ijklm", "nop", "kurz" }, Fnc.Wrap(new[] { "abcde fgh", "ijklmnop", "kurz" }, 5));
      Assert.Equal(new[] { "abcdefgh" }, Fnc.Wrap(new[] { "abcdefgh" }, 2));
    }

    [Fact]
    public void SpecialCharsTableTakesTheIndexColumn()
    {
      // HlpMain's statics belong to the program's UI thread.
      J.Start("");
      string file = p.Temp + "sp.lst";
      // Tab-separated columns hold index, character, entity name and code. The empty line is
      // skipped, É has only an index, and я sits at index 255 though its code is 1103.
      System.IO.File.WriteAllText(file, "228\tä\tauml\t228\r\n\r\n201\tÉ\r\n255\tя\tya\t1103\r\n", Encoding.Default);
      p.Ui(() =>
      {
        HlpMain.pubSpecialChars = new HlpMain.CSpecialChar[256];
        Assert.True(HlpMain.LoadSpecialCharsTable(file));
        Assert.Equal("&auml; &#201; &ya; &#252; x", HlpMain.HtmlSpCharEncode("ä É я ü x", false));
        // With true, every entry is numeric and comes from its code column: я gives 1103, not its
        // index 255.
        Assert.Equal("&#228;&#1103;", HlpMain.HtmlSpCharEncode("äя", true));
        HlpMain.UpdateSpecialCharsTable();
        return 0;
      });
      p.CloseDiscarding();
    }
  }
}
