/*
 * Builds HTML meta tags from the dialog's four tabs and hands them to the host editor in one of
 * three ways. On load the combo boxes are filled and the last-used values are read from
 * HlpMain.Settings.MetaTagGenerator. GenerateMetaTags reads the controls and passes free-text
 * fields through EncodeText according to the encoding combo. Preview puts the result in the
 * on-form text box. Copy-and-close puts it on the clipboard, and Ok stores it in pub_MetaTagsText
 * and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using PlainEditNetAPI;
using System.Web;

namespace WebTools {
	public partial class formMetaTagGen : Form {

		/// <summary>
		/// Only btnOk_Click assigns this, so after Cancel or Copy-and-close it keeps its initial
		/// empty string.
		/// </summary>
		public string pub_MetaTagsText = "";

		public formMetaTagGen() {
			InitializeComponent();
		}

		private void formMetaTagGen_Load(object sender, EventArgs e) {
			// The label is rebuilt with the host's version at load, so the checkbox shows the same
			// text that GenerateMetaTags later writes into the generator tag.
			chkGenerator.Text = "PlainEdit.NET " + APIWrapper.GetAppVersion() + " (www.texteditor.example)";
			//Setup controls
			cmbCharset.Items.Clear();
			// The empty first entry means no charset; GenerateMetaTags skips the content-type tag
			// when the combo text is "". The combo keeps the default editable style, so the user
			// can also type a charset that is not in the list.
			cmbCharset.Items.Add("");
			cmbCharset.Items.Add("GB2312");
			cmbCharset.Items.Add("US-ASCII"); //us-ascii
			cmbCharset.Items.Add("Windows-1252");
			cmbCharset.Items.Add("ISO-8859-1"); //Latin-1 Western European
			cmbCharset.Items.Add("ISO-8859-2"); //Latin-2 Central European
			cmbCharset.Items.Add("ISO-8859-3"); //Latin-3 South European
			cmbCharset.Items.Add("ISO-8859-4"); //Latin-4 North European
			cmbCharset.Items.Add("ISO-8859-5"); //Cyrillic
			cmbCharset.Items.Add("ISO-8859-6"); //Arabic
			cmbCharset.Items.Add("ISO-8859-7"); //Greek
			cmbCharset.Items.Add("ISO-8859-8"); //Hebrew
			cmbCharset.Items.Add("ISO-8859-9"); //Latin-5 Turkish
			cmbCharset.Items.Add("ISO-2022-JP"); //Japanese
			cmbCharset.Items.Add("ISO-2022-JP-2"); //Japanese
			cmbCharset.Items.Add("ISO-2022-KR"); //Korean
			cmbCharset.Items.Add("SHIFT_JIS"); //Japanese
			cmbCharset.Items.Add("EUC_KR"); //Korean
			cmbCharset.Items.Add("BIG5"); //Chinese (Hong Kong, PRC, Taiwan)
			cmbCharset.Items.Add("KOI8-R"); //Russian
			cmbCharset.Items.Add("KSC_5601"); //Korean
			cmbCharset.Items.Add("HZ-GB-2312"); //Chinese (PRC)
			cmbCharset.Items.Add("JIS_X0208");
			cmbCharset.Items.Add("UTF-8"); //Unicode UTF-8

			cmbRobotsIndex.Items.Clear();
			// Index 0 is the blank entry, and the robots switch in GenerateMetaTags emits nothing
			// for it; indices 1 and 2 map to the two directives.
			cmbRobotsIndex.Items.Add("");
			cmbRobotsIndex.Items.Add("Index this page");
			cmbRobotsIndex.Items.Add("Don't index this page");
			cmbRobotsFollow.Items.Clear();
			cmbRobotsFollow.Items.Add("");
			cmbRobotsFollow.Items.Add("Follow links");
			cmbRobotsFollow.Items.Add("Don't follow links");

			cmbLang.Items.Clear();
			cmbLang.Items.Add("af");
			cmbLang.Items.Add("ar-ae");
			cmbLang.Items.Add("ar-bh");
			cmbLang.Items.Add("ar-dz");
			cmbLang.Items.Add("ar-eg");
			cmbLang.Items.Add("ar-jo");
			cmbLang.Items.Add("ar-jq");
			cmbLang.Items.Add("ar-kw");
			cmbLang.Items.Add("ar-lb");
			cmbLang.Items.Add("ar-ly");
			cmbLang.Items.Add("ar-ma");
			cmbLang.Items.Add("ar-om");
			cmbLang.Items.Add("ar-qa");
			cmbLang.Items.Add("ar-sa");
			cmbLang.Items.Add("ar-sy");
			cmbLang.Items.Add("ar-tn");
			cmbLang.Items.Add("ar-ye");
			cmbLang.Items.Add("be");
			cmbLang.Items.Add("bg");
			cmbLang.Items.Add("ca");
			cmbLang.Items.Add("cs");
			cmbLang.Items.Add("da");
			cmbLang.Items.Add("de");
			cmbLang.Items.Add("de-at");
			cmbLang.Items.Add("de-ch");
			cmbLang.Items.Add("de-li");
			cmbLang.Items.Add("de-lu");
			cmbLang.Items.Add("el");
			cmbLang.Items.Add("en");
			cmbLang.Items.Add("en-au");
			cmbLang.Items.Add("en-bz");
			cmbLang.Items.Add("en-ca");
			cmbLang.Items.Add("en-gb");
			cmbLang.Items.Add("en-je");
			cmbLang.Items.Add("en-jm");
			cmbLang.Items.Add("en-nz");
			cmbLang.Items.Add("en-tt");
			cmbLang.Items.Add("en-us");
			cmbLang.Items.Add("en-za");
			cmbLang.Items.Add("es-ar");
			cmbLang.Items.Add("es-bo");
			cmbLang.Items.Add("es-cl");
			cmbLang.Items.Add("es-co");
			cmbLang.Items.Add("es-cr");
			cmbLang.Items.Add("es-do");
			cmbLang.Items.Add("es-ec");
			cmbLang.Items.Add("es-gt");
			cmbLang.Items.Add("es-hn");
			cmbLang.Items.Add("es-mx");
			cmbLang.Items.Add("es-pe");
			cmbLang.Items.Add("es-pq");
			cmbLang.Items.Add("es-py");
			cmbLang.Items.Add("es-sv");
			cmbLang.Items.Add("es-uy");
			cmbLang.Items.Add("es-ve");
			cmbLang.Items.Add("et");
			cmbLang.Items.Add("ev");
			cmbLang.Items.Add("fg");
			cmbLang.Items.Add("fi");
			cmbLang.Items.Add("fo");
			cmbLang.Items.Add("fr");
			cmbLang.Items.Add("fr-be");
			cmbLang.Items.Add("fr-ca");
			cmbLang.Items.Add("fr-ch");
			cmbLang.Items.Add("fr-lu");
			cmbLang.Items.Add("ga");
			cmbLang.Items.Add("gd");
			cmbLang.Items.Add("gd-ie");
			cmbLang.Items.Add("he");
			cmbLang.Items.Add("hi");
			cmbLang.Items.Add("hr");
			cmbLang.Items.Add("hu");
			cmbLang.Items.Add("in");
			cmbLang.Items.Add("is");
			cmbLang.Items.Add("it");
			cmbLang.Items.Add("it-ch");
			cmbLang.Items.Add("ja");
			cmbLang.Items.Add("ji");
			cmbLang.Items.Add("ko");
			cmbLang.Items.Add("lt");
			cmbLang.Items.Add("lv");
			cmbLang.Items.Add("mk");
			cmbLang.Items.Add("ms");
			cmbLang.Items.Add("mt");
			cmbLang.Items.Add("ni");
			cmbLang.Items.Add("nl");
			cmbLang.Items.Add("nl-be");
			cmbLang.Items.Add("no");
			cmbLang.Items.Add("pl");
			cmbLang.Items.Add("pr");
			cmbLang.Items.Add("pt");
			cmbLang.Items.Add("pt-br");
			cmbLang.Items.Add("rm");
			cmbLang.Items.Add("ro");
			cmbLang.Items.Add("ro-mo");
			cmbLang.Items.Add("ru");
			cmbLang.Items.Add("ru-mo");
			cmbLang.Items.Add("sb");
			cmbLang.Items.Add("sk");
			cmbLang.Items.Add("sl");
			cmbLang.Items.Add("sq");
			cmbLang.Items.Add("sr");
			cmbLang.Items.Add("sv");
			cmbLang.Items.Add("sv-fi");
			cmbLang.Items.Add("sx");
			cmbLang.Items.Add("sz");
			cmbLang.Items.Add("th");
			cmbLang.Items.Add("tn");
			cmbLang.Items.Add("tr");
			cmbLang.Items.Add("ts");
			cmbLang.Items.Add("uk");
			cmbLang.Items.Add("ur");
			cmbLang.Items.Add("ve");
			cmbLang.Items.Add("vi");
			cmbLang.Items.Add("xh");
			cmbLang.Items.Add("zh-cn");
			cmbLang.Items.Add("zh-sg");
			cmbLang.Items.Add("zh-tw");
			cmbLang.Items.Add("zu");
			// The list is copied into an array once so both keyword language combos get exactly
			// the same items as cmbLang without repeating the Add calls.
			object[] oLangItems = new object[cmbLang.Items.Count];
			cmbLang.Items.CopyTo(oLangItems, 0);
			cmbKeywords1Lang.Items.Clear();
			cmbKeywords1Lang.Items.AddRange(oLangItems);
			cmbKeywords2Lang.Items.Clear();
			cmbKeywords2Lang.Items.AddRange(oLangItems);

			cmbEncoding.Items.Clear();
			cmbEncoding.Items.Add("None");
			cmbEncoding.Items.Add("HTML control characters only");
			cmbEncoding.Items.Add("HTML special characters only");
			cmbEncoding.Items.Add("HTML special characters only (as Unicode)");
			cmbEncoding.Items.Add("HTML special and control characters");
			cmbEncoding.Items.Add("HTML special and control characters (as Unicode)");
			// The encoding indices line up with the cases in EncodeText, so adding or reordering
			// entries here must be mirrored there.
			cmbEncoding.SelectedIndex = 1;

			//Load from user settings
			txtAuthor.Text = HlpMain.Settings.MetaTagGenerator.Author;
			txtPublisher.Text = HlpMain.Settings.MetaTagGenerator.Publisher;
			txtCopyright.Text = HlpMain.Settings.MetaTagGenerator.Copyright;

			// Setting Text, not SelectedIndex, lets a typed charset that is not in the list come
			// back as it was saved.
			cmbCharset.Text = HlpMain.Settings.MetaTagGenerator.Charset;
			chkCharsetLowerCase.Checked = HlpMain.Settings.MetaTagGenerator.CharsetLowerCase;
			chkGenerator.Checked = HlpMain.Settings.MetaTagGenerator.Generator;
			// The stored indices must fall inside each combo's item count (0 to 5 here, 0 to 2 for
			// the robots combos), or the assignment throws.
			cmbEncoding.SelectedIndex = HlpMain.Settings.MetaTagGenerator.Encoding;

			chkDate.Checked = HlpMain.Settings.MetaTagGenerator.Date;
			chkExpires.Checked = HlpMain.Settings.MetaTagGenerator.Expires;

			cmbRobotsIndex.SelectedIndex = HlpMain.Settings.MetaTagGenerator.RobotsIndex;
			cmbRobotsFollow.SelectedIndex = HlpMain.Settings.MetaTagGenerator.RobotsFollow;
			// The designer sets this control's range to 0 through 1000, so the saved value must
			// fall in that range.
			nudRobotsRevisit.Value = HlpMain.Settings.MetaTagGenerator.RobotsRevisit;

			chkProxyLoadOrig.Checked = HlpMain.Settings.MetaTagGenerator.ProxyLoadOriginal;
			chkProxyNoCache.Checked = HlpMain.Settings.MetaTagGenerator.ProxyNoCache;

			// The heights are recomputed after the form has scaled its controls, so each multiline
			// box ends a fixed gap above the control below it. At 96 DPI the designer positions
			// give 159 - 105 - 9 = 45 for the description and 63 - 15 - 3 = 45 for each keywords
			// box.
			txtDescription.Height = cmbCharset.Top - txtDescription.Top - 9;
			txtKeywords1.Height = txtKeywords1Lang.Top - txtKeywords1.Top - 3;
			txtKeywords2.Height = txtKeywords2Lang.Top - txtKeywords2.Top - 3;

		}

		/// <summary>
		/// The selected code is appended as a comma-separated list, for example "en" plus "de"
		/// gives "en,de". The first code goes in without a leading comma.
		/// </summary>
		private void btnLangAdd_Click(object sender, EventArgs e) {
			if (txtLang.Text != "") {
				txtLang.Text += ",";
			}
			txtLang.Text += cmbLang.Text;
		}
		private void cmbLang_KeyPress(object sender, KeyPressEventArgs e) {
			// Character 13 is the Enter key, so pressing Enter in the drop-down list adds the code
			// just like the button does.
			if (e.KeyChar == 13) {
				btnLangAdd_Click(sender, e);
			}
		}

		private void btnKeywords1LangAdd_Click(object sender, EventArgs e) {
			if (txtKeywords1Lang.Text != "") {
				txtKeywords1Lang.Text += ",";
			}
			txtKeywords1Lang.Text += cmbKeywords1Lang.Text;
		}
		private void cmbKeywords1Lang_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 13) {
				btnKeywords1LangAdd_Click(sender, e);
			}
		}

		private void btnKeywords2LangAdd_Click(object sender, EventArgs e) {
			if (txtKeywords2Lang.Text != "") {
				txtKeywords2Lang.Text += ",";
			}
			txtKeywords2Lang.Text += cmbKeywords2Lang.Text;
		}
		private void cmbKeywords2Lang_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == 13) {
				btnKeywords2LangAdd_Click(sender, e);
			}
		}

		/// <summary>
		/// The designer gives this button DialogResult.Cancel, so the form closes after the copy
		/// and neither the settings nor pub_MetaTagsText are updated.
		/// </summary>
		private void btnCopyAndClose_Click(object sender, EventArgs e) {
			Clipboard.Clear();
			// With nothing to generate the clipboard stays empty, since SetText refuses "".
			string sMetaTags = GenerateMetaTags(APIWrapper.GetEOLStr());
			if (sMetaTags != "") Clipboard.SetText(sMetaTags);
		}

		/// <summary>
		/// The designer gives this button DialogResult.OK, so the form closes after this handler.
		/// This is the only place the dialog writes its values back to the settings.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
			pub_MetaTagsText = GenerateMetaTags(APIWrapper.GetEOLStr());

			HlpMain.Settings.MetaTagGenerator.Author = txtAuthor.Text;
			HlpMain.Settings.MetaTagGenerator.Publisher = txtPublisher.Text;
			HlpMain.Settings.MetaTagGenerator.Copyright = txtCopyright.Text;

			HlpMain.Settings.MetaTagGenerator.Charset = cmbCharset.Text;
			HlpMain.Settings.MetaTagGenerator.CharsetLowerCase = chkCharsetLowerCase.Checked;
			HlpMain.Settings.MetaTagGenerator.Generator = chkGenerator.Checked;
			HlpMain.Settings.MetaTagGenerator.Encoding = cmbEncoding.SelectedIndex;

			HlpMain.Settings.MetaTagGenerator.Date = chkDate.Checked;
			HlpMain.Settings.MetaTagGenerator.Expires = chkExpires.Checked;

			HlpMain.Settings.MetaTagGenerator.RobotsIndex = cmbRobotsIndex.SelectedIndex;
			HlpMain.Settings.MetaTagGenerator.RobotsFollow = cmbRobotsFollow.SelectedIndex;
			HlpMain.Settings.MetaTagGenerator.RobotsRevisit = (int)nudRobotsRevisit.Value;

			HlpMain.Settings.MetaTagGenerator.ProxyLoadOriginal = chkProxyLoadOrig.Checked;
			HlpMain.Settings.MetaTagGenerator.ProxyNoCache = chkProxyNoCache.Checked;
		}

		private void btnGenerate_Click(object sender, EventArgs e) {
			// The preview uses CRLF instead of the host's line ending because a multiline TextBox
			// only breaks lines on "\r\n".
			txtMetaTags.Text = GenerateMetaTags("\r\n");
		}
		private string GenerateMetaTags(string sEOL) {
			StringBuilder sb = new StringBuilder();
			if (chkProxyNoCache.Checked) {
				sb.Append("<meta http-equiv=\"pragma\" content=\"no-cache\">" + sEOL);
			}
			if (chkProxyLoadOrig.Checked) {
				sb.Append("<meta http-equiv=\"expires\" content=\"0\">" + sEOL);
			}
			if (cmbCharset.Text != "") {
				// With the box checked, "UTF-8" is written as "utf-8"; otherwise the text goes in
				// as typed.
				if (chkCharsetLowerCase.Checked) {
					sb.Append("<meta http-equiv=\"content-type\" content=\"text/html; charset=" + cmbCharset.Text.ToLower() + "\">" + sEOL);
				} else {
					sb.Append("<meta http-equiv=\"content-type\" content=\"text/html; charset=" + cmbCharset.Text + "\">" + sEOL);
				}
			}
			if (txtLang.Text != "") {
				// The language list goes in as built by the add buttons, without passing through
				// EncodeText.
				sb.Append("<meta http-equiv=\"content-language\" content=\"" + txtLang.Text + "\">" + sEOL);
			}

			if (txtTitle.Text != "") {
				sb.Append("<meta name=\"title\" content=\"" + EncodeText(txtTitle.Text) + "\">" + sEOL);
			}
			if (txtDescription.Text != "") {
				sb.Append("<meta name=\"description\" content=\"" + EncodeText(txtDescription.Text) + "\">" + sEOL);
			}

			string sLang;
			// Each keywords box gives its own tag, and the language attribute is added only when
			// that group's language field is filled.
			if (txtKeywords1.Text != "") {
				if (txtKeywords1Lang.Text != "") {
					sLang = " language=\"" + txtKeywords1Lang.Text + "\"";
				} else {
					sLang = "";
				}
				sb.Append("<meta name=\"keywords\"" + sLang + " content=\"" + EncodeText(txtKeywords1.Text) + "\">" + sEOL);
			}
			if (txtKeywords2.Text != "") {
				if (txtKeywords2Lang.Text != "") {
					sLang = " language=\"" + txtKeywords2Lang.Text + "\"";
				} else {
					sLang = "";
				}
				sb.Append("<meta name=\"keywords\"" + sLang + " content=\"" + EncodeText(txtKeywords2.Text) + "\">" + sEOL);
			}

			if (chkGenerator.Checked) {
				sb.Append("<meta name=\"generator\" content=\"PlainEdit.NET " + APIWrapper.GetAppVersion() + " (www.texteditor.example)\">" + sEOL);
			}
			if (txtAuthor.Text != "") {
				sb.Append("<meta name=\"author\" content=\"" + EncodeText(txtAuthor.Text) + "\">" + sEOL);
			}
			if (txtPublisher.Text != "") {
				sb.Append("<meta name=\"publisher\" content=\"" + EncodeText(txtPublisher.Text) + "\">" + sEOL);
			}
			if (txtCopyright.Text != "") {
				sb.Append("<meta name=\"copyright\" content=\"" + EncodeText(txtCopyright.Text) + "\">" + sEOL);
			}

			if (chkDate.Checked) {
				// The picker's Text follows the yyyy-MM-dd custom format set in the designer, so
				// the content is a four-digit year, two-digit month and two-digit day.
				sb.Append("<meta name=\"date\" content=\"" + dtpDate.Text + "\">" + sEOL);
			}
			if (chkExpires.Checked) {
				sb.Append("<meta name=\"expires\" content=\"" + dtpExpires.Text + "\">" + sEOL);
			}

			string sRobots = "";
			// A SelectedIndex of 0 or -1 matches no case. For example, index 1 with follow 2 gives
			// "index,nofollow", and index 0 with follow 1 gives just "follow".
			switch (cmbRobotsIndex.SelectedIndex) {
				case 1:
					sRobots = "index";
					break;
				case 2:
					sRobots = "noindex";
					break;
			}
			switch (cmbRobotsFollow.SelectedIndex) {
				case 1:
					if (sRobots != "") {
						sRobots += ",";
					}
					sRobots += "follow";
					break;
				case 2:
					if (sRobots != "") {
						sRobots += ",";
					}
					sRobots += "nofollow";
					break;
			}
			if (sRobots != "") {
				sb.Append("<meta name=\"robots\" content=\"" + sRobots + "\">" + sEOL);
			}
			// Zero turns both revisit tags off. A value of 7 writes "7 days" and "after 7 days";
			// decimal.ToString adds no group separators, since the thousands separator only
			// affects the control's display.
			if (nudRobotsRevisit.Value > 0) {
				sb.Append("<meta name=\"revisit-after\" content=\"" + nudRobotsRevisit.Value.ToString() + " days\">" + sEOL);
				sb.Append("<meta name=\"revisit\" content=\"after " + nudRobotsRevisit.Value.ToString() + " days\">" + sEOL);
			}

			return sb.ToString();
		}
		private string EncodeText(string sText) {
			// The cases follow the order of cmbEncoding's items. Index 0, or -1 when nothing is
			// selected, returns the text unchanged. Cases 4 and 5 run HttpUtility's attribute
			// encoding (quotes, ampersands, less-than) first and then the host's special-character
			// encoding, with the flag chosen by the "as Unicode" entries.
			switch (cmbEncoding.SelectedIndex) {
				case 1:
					return HttpUtility.HtmlAttributeEncode(sText);
				case 2:
					return APIWrapper.HtmlSpCharEncode(sText, false);
				case 3:
					return APIWrapper.HtmlSpCharEncode(sText, true);
				case 4:
					return APIWrapper.HtmlSpCharEncode(HttpUtility.HtmlAttributeEncode(sText), false);
				case 5:
					return APIWrapper.HtmlSpCharEncode(HttpUtility.HtmlAttributeEncode(sText), true);
				default:
					return sText;
			}
		}

	}
}
