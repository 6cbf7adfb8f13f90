/*
 * Calls the HexDump, TextConverter and WebTools plug-ins' helpers without the editor. In each
 * plug-in fact a new Plugin is given a FakeHost, whose reply table supplies what the plug-in asks
 * for and whose Written field holds the text it writes back.
 */
using Xunit;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// The rules the plug-in jobs rest on, through the plug-ins' own code.
  /// </summary>
  public class PluginRuleTests
  {
    [Fact]
    public void HexDumpLinesUpTheTextColumnOfAShortLastLine()
    {
      HexDump.HlpMain.CHexDumpOptions o = new HexDump.HlpMain.CHexDumpOptions();
      // Blocks of two bytes give four hex digits each, and eight blocks make 16 bytes a line, so
      // the second line's offset is 10 in hex.
      o.BytesPerBlock = 2; o.ShowOffset = true; o.ShowText = true; o.ShowTextAsANSI = true;
      string[] lines = HexDump.HlpMain.GetHexDump("ABCDEFGHIJKLMNOPQ\tS", o).Split(new[] { "\r\n" }, System.StringSplitOptions.None);
      Assert.Equal("00  4142 4344 4546 4748 494A 4B4C 4D4E 4F50  ABCDEFGHIJKLMNOP", lines[0]);
      Assert.StartsWith("10  5109 53 ", lines[1]);
      // The short last line is padded so that its text column, with the tab shown as ·, starts
      // under the first line's.
      Assert.Equal(lines[0].IndexOf("ABC"), lines[1].IndexOf("Q·S"));
    }

    [Fact]
    public void TextConverterWritesCharsAndBytesAsValueStrings()
    {
      FakeHost host = new FakeHost();
      new TextConverter.Plugin().PlainEditNet = host;
      host.Replies[2106] = "Aé€";
      host.Replies[1002] = 1;
      TextConverter.HlpMain.CTextToValueStringOptions o = new TextConverter.HlpMain.CTextToValueStringOptions();
      o.SourceType = TextConverter.HlpMain.ESourceType.Chars;
      o.Single.Length = "2"; o.Single.Prefix = "\\x";
      o.Double.Length = "4"; o.Double.Prefix = "\\u"; o.Double.Case = TextConverter.HlpMain.EOutputCase.LowerCase;
      TextConverter.HlpMain.TextToValueString(o);
      // A and é fit one byte and take the single settings; € is above 255 and takes the double
      // ones, in lower case.
      Assert.Equal("\\x41\\xE9\\u20ac", host.Written);
      o.SourceType = TextConverter.HlpMain.ESourceType.Bytes;
      o.Single.OutputAs = TextConverter.HlpMain.EOutputAs.Decimal; o.Single.Length = "3"; o.Single.Prefix = ""; o.Single.Suffix = ",";
      TextConverter.HlpMain.TextToValueString(o);
      // Bytes mode writes the UTF-8 bytes, é as 195 169 and € as 226 130 172, each padded to three
      // digits.
      Assert.Equal("065,195,169,226,130,172,", host.Written);
    }

    [Fact]
    public void WebToolsDisguisesEveryEMailAddress()
    {
      FakeHost host = new FakeHost();
      new WebTools.Plugin().PlainEditNet = host;
      host.Replies[2106] = "Mail a.b@c.de or X9@y.org.";
      WebTools.HlpMain.ReplaceEMailAddrs(3);
      Assert.Equal("Mail a [DOT] b [AT] c [DOT] de or X9 [AT] y [DOT] org.", host.Written);
      WebTools.HlpMain.ReplaceEMailAddrs(1);
      Assert.Equal("Mail x.x@x.xx or xx@x.xxx.", host.Written);
    }

    [Fact]
    public void WebToolsIndentsAnXmlDocument()
    {
      FakeHost host = new FakeHost();
      new WebTools.Plugin().PlainEditNet = host;
      WebTools.HlpMain.FormatXMLDocument("<a><b>x</b><c/></a>", "t.xml", "");
      Assert.Equal(new[] { "<a>", "  <b>x</b>", "  <c />", "</a>" }, host.Written.Replace("\r", "").Split('\n'));
    }
  }
}
