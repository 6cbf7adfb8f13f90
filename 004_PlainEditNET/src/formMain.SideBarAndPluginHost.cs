/*
 * Reacts to editor callbacks (UI updates, key presses, typed characters) by refreshing the status
 * bar, window title, encoding and line-ending icons and selection-dependent controls, and by
 * turning configured hotkeys into HTML insertions through HlpMain.InsertTag. It also runs the side
 * bar: panels in pnlSide are shown one at a time by matching their Tag to the clicked button's
 * Tag. The snippet panel loads XML snippet files into tvSnip, and plugin panels, tagged with a
 * "PLG\0" prefix, forward clicks to their plugin. Plugins add and toggle menu items and side bar
 * panels keyed by plugin ID plus "\0". CheckDocAvail enables or disables document-dependent
 * controls depending on whether any tab is open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;
using Microsoft.Win32;
using System.Xml;

namespace PlainEditNET
{
	public partial class formMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Receives the active editor, or null when there is none (CheckDocAvail passes null), and
        /// rewrites every status pane, the window title, both format icons and the
        /// selection-dependent search controls from its state.
        /// </summary>
        private void SciEdit_UpdateUIEvent(SciEdit sender)
		{
			// With no editor the panes are reset to zero values; the fourth argument holds four
			// "0" strings joined by "\0", one for each placeholder of the position text.
			if (sender == null)
			{
				ssStatusPos.Text      = Lng.Str("Main.ssStatusPos", "Ze {0}, Sp {1}, Pos {2} (Mark {3})", "0\00\00\00");
				ssStatusInsOvr.Text   = Lng.Str("Main.ssStatusIns", "INS");
				ssStatusSize.Text     = Lng.Str("Main.ssStatusSize", "{0} Byte", "0");
				ssStatusFileName.Text = "";
				ssStatus.Refresh();
				Text = "PlainEdit.NET";
				return;
			}

			// An editor with no parent control leaves the whole UI untouched.
			if (sender.Parent == null) return;

			int iPos = sender.CurrentPos;
			ssStatusPos.Text      = Lng.Str("Main.ssStatusPos", "Ze {0}, Sp {1}, Pos {2} (Mark {3})",
			                                (sender.LineFromPos(iPos) + 1).ToString("#,##0") + "\0" +
			                                (sender.ColFromPos(iPos) + 1).ToString("#,##0") + "\0" +
			                                (iPos + 1).ToString("#,##0") + "\0" +
			                                sender.SelLength.ToString("#,##0"));
			ssStatusInsOvr.Text   = sender.Overwrite? Lng.Str("Main.ssStatusOvr", "OVR"): Lng.Str("Main.ssStatusIns", "INS");
			ssStatusSize.Text     = Lng.Str("Main.ssStatusSize", "{0} Byte", sender.TextLength().ToString("#,##0"));
			// Untitled documents have no file name, so the tab caption stands in for it.
			if (string.IsNullOrEmpty(sender.DocInfo.FileName))
			{
				if (tabEdit.SelectedTab != null)  ssStatusFileName.Text = tabEdit.SelectedTab.Text;
				else                              ssStatusFileName.Text = "";
			}
			else                                  ssStatusFileName.Text = sender.DocInfo.FileName;
			ssStatus.Refresh();

			// The asterisk is added only when the setting is on and the document is changed,
			// giving e.g. "a.txt * - PlainEdit.NET".
			string sAsterisk = "";
			if (Settings.General.ShowAsteriskInTitle && sender.DocInfo.IsChanged)
				sAsterisk = " *";
			if (tabEdit.SelectedTab != null)
			{
				if (Settings.General.ShowFullPathInTitle) this.Text = sender.DocInfo.FileName  + sAsterisk + " - PlainEdit.NET";
				else                                      this.Text = sender.DocInfo.FileTitle + sAsterisk + " - PlainEdit.NET";
			}
			else this.Text = "PlainEdit.NET";

			// Every UI update also runs the change handler with the same editor.
			SciEdit_ChangedEvent(sender);
			
			UpdateFileEncodingIcon();
			UpdateLineEndingIcon();
			
			// Replace-in-selection controls are only usable while at least one character is
			// selected.
			btnReplaceSel.Enabled = sender.SelLength > 0;
			chkSearchReplaceAllInSel.Enabled = sender.SelLength > 0;
		}

		/// <summary>
		/// Returns true after one of the configured hotkeys was handled here, false otherwise; the
		/// Escape branch also ends with false.
		/// </summary>
		private bool SciEdit_KeyDownEvent(SciEdit sender, System.Windows.Forms.Keys keys)
		{
			if (sender.Parent == null) return false;

			// The currently held modifier keys are OR'ed into the key so the full combination can
			// be compared with the hotkey stored under each id; the branches are tested in order
			// and the first match wins.
			if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.BR"))
			{
				// The XHTML option decides between the self-closing "<br />" and plain "<br>".
				if (mnuFormatUseXHtmlTags.Checked) HlpMain.InsertTag("<br />", null, "");
				else							   HlpMain.InsertTag("<br>", null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.BRBr"))
			{
				// This variant appends the editor's own line-ending string after the break tag, so
				// the caret lands on a new line.
				if (mnuFormatUseXHtmlTags.Checked) HlpMain.InsertTag("<br />" + sender.GetEOLStr(), null, "");
				else                               HlpMain.InsertTag("<br>"    + sender.GetEOLStr(), null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.Par"))
			{
				// InsertTag takes the text before, the selection text (null here) and the text
				// after, so paired tags pass their closing tag as the third argument.
				HlpMain.InsertTag("<p>", null, "</p>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.NbSp"))
			{
				HlpMain.InsertTag("&nbsp;", null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.Amp"))
			{
				HlpMain.InsertTag("&amp;", null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.Gt"))
			{
				HlpMain.InsertTag("&gt;", null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.Lt"))
			{
				HlpMain.InsertTag("&lt;", null, "");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.B"))
			{
				HlpMain.InsertTag("<b>", null, "</b>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.I"))
			{
				HlpMain.InsertTag("<i>", null, "</i>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.U"))
			{
				HlpMain.InsertTag("<u>", null, "</u>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.C"))
			{
				HlpMain.InsertTag("<code>", null, "</code>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.D"))
			{
				HlpMain.InsertTag("<div>", null, "</div>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.E"))
			{
				HlpMain.InsertTag("<em>", null, "</em>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.S"))
			{
				HlpMain.InsertTag("<span>", null, "</span>");
				return true;
			}
			else if ((keys | Control.ModifierKeys) == HotKeys.GetKeyById(HlpMain.pubHotKeyList, "formMain.SciEdit.TextTemplate"))
			{
				// The word at the caret, lowercased, names a node in
				// Settings.General.TextTemplates; when no such node exists the key still counts as
				// handled but nothing changes, and only then is the word removed from the text.
				string sTagName = sender.GetWordAtPos(sender.CurrentPos).ToLowerInvariant();

				// Template vorhanden ?
				if (Settings.General.TextTemplates.GetNodeByPath(sTagName) == null) return true;
				// Wort löschen
				sender.DeleteWordAtPos(sender.CurrentPos);

				// Keys are built from the template name, e.g. word "tbl" reads "tbl.Before",
				// "tbl.Select" and "tbl.After", each defaulting to "" and passed through
				// FormatTextTemplate with the editor.
				string sBefore = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(sTagName + ".Before", ""), sender);
				string sSelect = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(sTagName + ".Select", ""), sender);
				string sAfter  = HlpMain.FormatTextTemplate(Settings.General.TextTemplates.GetValueString(sTagName + ".After" , ""), sender);
					
				HlpMain.InsertTag(sBefore, sSelect, sAfter);
				return true;
			}
			else if ((keys | Control.ModifierKeys) == System.Windows.Forms.Keys.Escape)
			{
				// CloseWithEsc values other than 1, 2 and 3 make Escape do nothing here.
				switch (Settings.General.CloseWithEsc)
				{
				case 1: // Schließe Suchleiste
					CloseBottomBar();
					break;
				case 2: // Schließe Anwendung
					Close();
					break;
				case 3: // Schließe abhängig von Suchleiste
					// Panel2 not collapsed means the bottom bar is currently shown.
					if (scHorizontal.Panel2Collapsed == false) CloseBottomBar();
					else Close();
					break;
				}
			}

			return false;
		}

		private bool SciEdit_KeyCharEvent(SciEdit sender, int charcode)
		{
			if (sender.Parent == null) return false;
			
			// With special-character replacement on, only character codes 128 to 255 are looked up
			// in pubSpecialChars and written as a named entity "&name;" instead of the typed
			// character.
			if (mnuFormatReplaceHtmlSpChars.Checked && charcode > 127 && charcode < 256)
			{
				// Codes with no table entry return false, the same result as codes outside the
				// range.
				if (HlpMain.pubSpecialChars[charcode] == null) return false;
				HlpMain.InsertTag("&" + HlpMain.pubSpecialChars[charcode].HtmlName + ";", null, "");
			
				return true;
			}

			return false;
		}



		#region " LeftBarMenüs "

		/// <summary>
		/// Shows the panel whose Tag equals the button's Tag and hides all others; only controls
		/// whose exact runtime type is Panel take part, and each of them is expected to carry a
		/// Tag.
		/// </summary>
		private void tbSideButton_Click(object sender, System.EventArgs e)
		{
			ToolStripButton tsb = (System.Windows.Forms.ToolStripButton) sender;
			string sTag = tsb.Tag.ToString();
			
			foreach (Control ctrl in pnlSide.Controls)
			{
				if (ctrl.GetType() == typeof(Panel))
				{
					Panel pnl = (Panel) ctrl;
					if (pnl.Tag.ToString() == sTag) pnl.Visible = true;
					else                            pnl.Visible = false;
				}
			}

			// The snippet panel rebuilds its file list on every activation.
			if (sTag == "tbSideSnip") UpdateSnippetList();
			else if (sTag.StartsWith("PLG\0"))
			{
				// After the 4-character "PLG\0" prefix, the first "\0"-separated part is the
				// plugin ID and the second is handed to the plugin, e.g. "PLG\0abc\0x" gives ID
				// "abc" and argument "x".
				sTag = sTag.Substring(4);
				string sPluginID = Fnc.StrPart(sTag, "\0", 1, StringSplitOptions.RemoveEmptyEntries);
				CPluginRecord PluginRecord = HlpMain.Plugins.GetPlugin(sPluginID);

				// The plugin is called only when it is found and has registered for the
				// SideBarButtonClicked event.
				if (PluginRecord != null)
					if (PluginRecord.EventHandle.SideBarButtonClicked)
						PluginRecord.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.SideBarButtonClicked, Fnc.StrPart(sTag, "\0", 2, StringSplitOptions.RemoveEmptyEntries));
			}
		}

		private void pmnuSideClose_Click(object sender, System.EventArgs e)
		{
			// Collapsing Panel1 of scVertical hides the whole side bar; focus then goes back to
			// the editor.
			scVertical.Panel1Collapsed = true;
			HlpMain.SetEditorFocus();
		}

		#endregion

		#region " Side-Bar "

		/// <summary>Gibt den Namen des aktiven LeftBar-Tags zurück</summary>
		private string GetActiveSidebarTagName()
		{
			// Returns the Tag of the first visible Panel, or "" when no panel is visible.
			foreach (Control ctrl in pnlSide.Controls)
			{
				if (ctrl.GetType() == typeof(Panel))
				{
					Panel pnl = (Panel) ctrl;
					if (pnl.Visible == true) return pnl.Tag.ToString();
				}
			}
			
			return "";
		}

		/// <summary>Setzt SideBar nach Tag-Namen fest</summary>
		/// <param name="sTagName">Tag-Namens des SideBars</param>
		private bool SetActiveSidebarByTagName(string sTagName)
		{
			// Shows the panels the same way as tbSideButton_Click, then reports success: true for
			// the snippet panel and for a plugin panel whose plugin is found, even if it did not
			// register for the event; false otherwise, including for other panels that were made
			// visible.
			foreach (Control ctrl in pnlSide.Controls)
			{
				if (ctrl.GetType() == typeof(Panel))
				{
					Panel pnl = (Panel) ctrl;
					if (pnl.Tag.ToString() == sTagName) pnl.Visible = true;
					else                                pnl.Visible = false;
				}
			}

			if      (sTagName == "tbSideSnip")
			{
				UpdateSnippetList();
				return true;
			}
			else if (sTagName.StartsWith("PLG\0"))
			{
				sTagName = sTagName.Substring(4);
				string sPluginID = Fnc.StrPart(sTagName, "\0", 1, StringSplitOptions.RemoveEmptyEntries);
				CPluginRecord PluginRecord = HlpMain.Plugins.GetPlugin(sPluginID);

				if (PluginRecord != null)
				{
					if (PluginRecord.EventHandle.SideBarButtonClicked)
						PluginRecord.Instance.EventHandler((int)PlainEditNetAPI.Enums.PluginEvents.SideBarButtonClicked, Fnc.StrPart(sTagName, "\0", 2, StringSplitOptions.RemoveEmptyEntries));
					return true;
				}
			}

			return false;
		}

		#endregion

		#region " Snippet "

		private void cmbSnip_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo text is a file title, so the path becomes snippet folder + title + ".xml";
			// storing it lets UpdateSnippetList reselect the same file later.
			LoadSnippetFromFile(Settings.Config.SnippetsPath + cmbSnip.Text + ".xml");
			Settings.General.LastUsedSnippetFile = cmbSnip.Text;

			// After loading, the first root node is selected and the tree focused, if the file
			// produced any nodes.
			if (tvSnip.Nodes.Count > 0)
			{
				tvSnip.SelectedNode = tvSnip.Nodes[0];
				tvSnip.Focus();
			}
		}

		private void tvSnip_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Selektierten Snippet-Knoten auf expandierten Knoten setzen
			// unterbindet eine komplette Expandierung
			tvSnip.SelectedNode = e.Node;
		}

		private void tvSnip_DoubleClick(object sender, EventArgs e)
		{
			// Nothing is inserted when no editor is active.
			SciEdit sciEditor = HlpMain.GetActiveSciEdit();
			if (sciEditor == null) return;

			// Knoten holen
			TreeNode tnNode = tvSnip.SelectedNode;
			if (tnNode == null) return;
			// Only leaf nodes carry their XmlNode in Tag (AddSnippetNodes stores null for nodes
			// with children), so double-clicking a folder inserts nothing.
			if (tnNode.Tag == null) return;
			XmlNode xmlnNode = (XmlNode) tnNode.Tag;

			// Snippet auslesen
			string sBefore = HlpMain.FormatTextTemplate(XmlAppSettings.XmlGetAttribValueByName(xmlnNode, "start" , ""), sciEditor); // Einfügetext Vorher
			// Unlike "start" and "end", a missing "select" attribute defaults to null instead of
			// "".
			string sSelect = HlpMain.FormatTextTemplate(XmlAppSettings.XmlGetAttribValueByName(xmlnNode, "select", null), sciEditor); // Einfügetext Markiert
			string sAfter  = HlpMain.FormatTextTemplate(XmlAppSettings.XmlGetAttribValueByName(xmlnNode, "end"   , ""), sciEditor); // Einfügetext Nachher
			
			// HTML 3.2 statt XHTML Tags benutzen
			if (!mnuFormatUseXHtmlTags.Checked)
			{
				// Without the XHTML option every " />" becomes ">", e.g. "<br />" turns into
				// "<br>"; null and empty parts are skipped.
				if (!string.IsNullOrEmpty(sBefore)) sBefore = sBefore.Replace(" />", ">");
				if (!string.IsNullOrEmpty(sSelect)) sSelect = sSelect.Replace(" />", ">");
				if (!string.IsNullOrEmpty(sAfter)) sAfter = sAfter.Replace(" />", ">");
			}

			HlpMain.InsertTag(sBefore, sSelect, sAfter);
			sciEditor.SetFocus();
		}

		private void pmnuSnipHide_Click(object sender, EventArgs e)
		{
			scVertical.Panel1Collapsed = true;
			HlpMain.SetEditorFocus();
		}

		private void pmnuSnipExpandAll_Click(object sender, EventArgs e)
		{
			tvSnip.ExpandAll();
		}

		private void pmnuSnipCollapseAll_Click(object sender, EventArgs e)
		{
			tvSnip.CollapseAll();
		}
		
		/// <summary>Aktuallisiert die Snippet-Liste</summary>
		/// <remarks>Liest alle XML-Dateien im Snippetdirectory ein</remarks>
		private void UpdateSnippetList()
		{
			// Lists the titles of the *.xml files directly in the snippet folder, then selects the
			// last used one or else the first; setting SelectedIndex after the list was cleared
			// fires cmbSnip_SelectedIndexChanged, which loads that file. With no files the combo
			// stays empty and the tree is left as it was.
			cmbSnip.Items.Clear();

			string[] saDateiListe = Fnc.GetFiles(Settings.Config.SnippetsPath, "*.xml", SearchOption.TopDirectoryOnly);
			foreach (string sDateiName in saDateiListe)
			{
				cmbSnip.Items.Add(Fnc.GetFileTitle(sDateiName));
			}

			if (cmbSnip.Items.Count > 0)
			{
				int iIndex = cmbSnip.Items.IndexOf(Settings.General.LastUsedSnippetFile);
				if (iIndex > -1)
				{
					cmbSnip.SelectedIndex = iIndex;
				}
				else
				{
					cmbSnip.SelectedIndex = 0;
				}
			}
		}

		/// <summary>Erstelle erstellt für einen XML-Knoten eine Treeview- und Xml-Knoten-Array</summary>
		/// <param name="Snippets">AppSettings-Object das den Snippet XML Datei geöffnet hat</param>
		/// <param name="xmlnNode">XML-Knoten</param>
		/// <param name="tnParentNode">Treeview-Knoten</param>
		private void AddSnippetNodes(ref XmlAppSettings Snippets, XmlNode xmlnNode, TreeNode tnParentNode)
		{
			// Walks the XML children recursively, building one tree node per child that has a
			// "name" attribute and attaching it to tnParentNode, or to the tree root when that is
			// null.
			foreach (XmlNode xmlnChildNode in xmlnNode.ChildNodes)
			{
				// unnamed Knoten -> skip
				string sName = Snippets.GetAttribValueByName(xmlnChildNode, "name");
				if (sName == null) continue;

				TreeNode tnTreeNode = new TreeNode(sName);

				// ToolTipText
				if (!xmlnChildNode.HasChildNodes)
				{
					// Leaf tooltips show start + "{" + select + "}" + end, formatted without an
					// editor and cut to 10240 characters; e.g. start "<b>", no select, end "</b>"
					// gives "<b>{...}</b>".
					string sTemplate = Snippets.GetAttribValueByName(xmlnChildNode, "start", "") + "{" + Snippets.GetAttribValueByName(xmlnChildNode, "select", "...") + "}" + Snippets.GetAttribValueByName(xmlnChildNode, "end", "");
					tnTreeNode.ToolTipText = Fnc.StrLeft(HlpMain.FormatTextTemplate(sTemplate, (SciEdit)null), 10240);
				}

				// Images
				string sImageIndex = Snippets.GetAttribValueByName(xmlnChildNode, "image", "-1");
				int iImageIndex;
				// A non-numeric "image" attribute falls back to -1.
				try { iImageIndex = Convert.ToInt32(sImageIndex); }
				catch { iImageIndex = -1; }
				tnTreeNode.ImageIndex = iImageIndex;

				string sSelImageIndex = Snippets.GetAttribValueByName(xmlnChildNode, "selimage", "-1");
				int iSelImageIndex;
				// The selected image falls back to the normal image when unparseable or negative;
				// e.g. image "3" with no selimage reads "-1" and ends up as 3.
				try { iSelImageIndex = Convert.ToInt32(sSelImageIndex); }
				catch { iSelImageIndex = tnTreeNode.ImageIndex; }
				if (iSelImageIndex < 0) iSelImageIndex = tnTreeNode.ImageIndex;
				tnTreeNode.SelectedImageIndex = iSelImageIndex;

				// This Tag rule is what tvSnip_DoubleClick relies on to tell leaves from folders.
				if (xmlnChildNode.HasChildNodes) tnTreeNode.Tag = null;
				else                             tnTreeNode.Tag = xmlnChildNode;

				if (tnParentNode == null) tvSnip.Nodes.Add(tnTreeNode);
				else                      tnParentNode.Nodes.Add(tnTreeNode);

				// SubNodes bearbeiten
				if (xmlnChildNode.HasChildNodes) AddSnippetNodes(ref Snippets, xmlnChildNode, tnTreeNode);

				// expandiere Folder ?
				if (xmlnChildNode.Name == "folder")
				{
					// Only elements named "folder" read "expand"; "1" is treated as "true", other
					// text goes through Convert.ToBoolean, and text it cannot parse leaves the
					// folder collapsed. Collapse(true) leaves the children's states as the
					// recursion set them.
					bool bExpanded = false;
					string sExpand = Snippets.GetAttribValueByName(xmlnChildNode, "expand", "false");
					if (sExpand == "1") sExpand = "true";
					if (sExpand.Length > 0)
					{
						try { bExpanded = Convert.ToBoolean(sExpand); } catch {}
					}

					// Knoten expandieren
					if (bExpanded) tnTreeNode.Expand();
					else tnTreeNode.Collapse(true);
				}
			}
		}

		/// <summary>Ladet Snippet-Datei ein und erstellt daraus Snippet-Liste</summary>
		/// <param name="sFileName">Dateiname der Snippet-Datei</param>
		private void LoadSnippetFromFile(string sFileName)
		{
			// BeginUpdate is matched by EndUpdate on every return path; the tree is cleared first,
			// so a file that fails to load or has no Items node leaves it empty.
			tvSnip.BeginUpdate();
			tvSnip.Nodes.Clear();

			// Snippet-File öffnen
			XmlAppSettings Snippets = new XmlAppSettings();
			if (!Snippets.LoadFromFile(sFileName))
			{
				tvSnip.EndUpdate();
				return;
			}
			// Tag matching is made case-insensitive after loading and before any path lookup.
			Snippets.CaseSesitiveTags = false;

			// Keine Items ?
			XmlNode xmlnItems = Snippets.GetNodeByPath("Items");
			if (xmlnItems == null)
			{
				tvSnip.EndUpdate();
				return;
			}

			// Bilder einlesen
			string strImageListFile = Settings.Config.SnippetsPath + Snippets.GetValueString("Settings.Images");
			ilSnip.Images.Clear();
			if (File.Exists(strImageListFile))
			{
				Bitmap Img = new Bitmap(strImageListFile);
				// The top-left pixel color becomes the transparent color, and AddStrip slices the
				// bitmap into images of the list's size; errors in either step are ignored.
				try { ilSnip.TransparentColor = Img.GetPixel(0, 0); } catch {}
				try { ilSnip.Images.AddStrip(Img); } catch {}
			}
			
			// Settings
			tvSnip.ShowLines     = Snippets.GetValueBool("Settings.ShowLines", true);
			tvSnip.ShowRootLines = Snippets.GetValueBool("Settings.ShowRootLines", true);

			// XML-Knoten Iterieren
			AddSnippetNodes(ref Snippets, xmlnItems, null);

			tvSnip.EndUpdate();
		}
		#endregion



		/// <summary>Aktuallisiert alle Dokumentensensitiven Controls</summary>
		public void CheckDocAvail()
		{
			// Every document flag is forced to false while no tab is open, even if an editor
			// object is still returned.
			bool bHasTabs = tabEdit.TabCount > 0;
			bool bCanUndo = false;
			bool bCanRedo = false;
			bool bIsChanged = false;
			SciEdit sci = HlpMain.GetActiveSciEdit();
			if (sci != null)
			{
				bCanUndo = sci.CanUndo && bHasTabs;
				bCanRedo = sci.CanRedo && bHasTabs;
				bIsChanged = sci.DocInfo.IsChanged && bHasTabs;
			}
			// Save-all depends on any open document being changed, not only the active one.
			bool bHasAnyChanged = HlpMain.IsAnyDocChanged() && bHasTabs;

			//Main Controls --> Enabled
			mnuEdit.Enabled = bHasTabs;
			mnuSearch.Enabled = bHasTabs;
			mnuInsert.Enabled = bHasTabs;
			mnuFormat.Enabled = bHasTabs;
			mnuView.Enabled = bHasTabs;
			
			tbMainClose.Enabled = bHasTabs;
			tbMainCloseAll.Enabled = bHasTabs;
			tbMainFormat.Enabled = bHasTabs;
			tbMainLineEnding.Enabled = bHasTabs;
			
			tbMainUndo.Enabled = bCanUndo;
			tbMainRedo.Enabled = bCanRedo;
			tbMainSave.Enabled = bIsChanged;
			tbMainSaveAll.Enabled = bHasAnyChanged;
			
			tbMainSearch.Enabled = bHasTabs;
			tbMainGotoLine.Enabled = bHasTabs;
			tbMainSyntax.Enabled = bHasTabs;
			tbMainReplaceHtmlSpChars.Enabled = bHasTabs;
			tbMainWordWrap.Enabled = bHasTabs;

			tbMainIncSearchLabel.Enabled = bHasTabs;
			tbMainIncSearch.Enabled = bHasTabs;

			scHorizontal.Panel2.Enabled = bHasTabs;
			scVertical.Panel1.Enabled = bHasTabs;
			// Search results are discarded once the last tab is gone.
			if (!bHasTabs) lvResults.Items.Clear();

			//MDI-Tabs
			if (tabEdit.SelectedTab == null) Text = "PlainEdit.NET";
			// With no active editor the status bar and title are reset through the null path of
			// SciEdit_UpdateUIEvent.
			if (sci == null) SciEdit_UpdateUIEvent(sci);
		}

		/// <summary>Fügt einem PlugIn ein Menü hinzu</summary>
		/// <param name="sPluginUniqueID">UniqueID des Eigentümer PlugIns</param>
		/// <param name="sParentItem">Alle Items brauchen diesen Root als übergeordneten Knoten. Syntax: Eintrag1|Eintrag2...</param>
		/// <param name="tsmiTemplate">Eigenschaften des Menüeintrages (Text; ToolTipText; Enabled; Checked; Tag)</param>
		/// <returns>Rückgabewert</returns>
		public bool AddPluginMenuItem(string sPluginUniqueID, string sParentItem, ToolStripMenuItem tsmiTemplate, Bitmap bmImage)
		{
			// The parent is looked up by the tag plugin ID + "\0" + sParentItem below mnuPlugins;
			// an empty or unknown parent places the item directly under mnuPlugins. A template
			// text of "-" adds a separator instead of an item, and any exception returns false.
			try
			{
				ToolStripMenuItem mnuParent = null;

				if (!string.IsNullOrEmpty(sParentItem))
					mnuParent = Fnc.GetMenuItemByTag(mnuPlugins, sPluginUniqueID + "\0" + sParentItem);
				if (mnuParent == null) mnuParent = mnuPlugins;

				// Trennlinien
				if (tsmiTemplate.Text == "-")
				{
					// Trenner hinzufügen
					ToolStripSeparator tssMenuSeparator = new ToolStripSeparator();
					mnuParent.DropDownItems.Add(tssMenuSeparator);					
				}
				else
				{
					ToolStripMenuItem tsmiMenu = new ToolStripMenuItem();
					tsmiMenu.Text = tsmiTemplate.Text;
					tsmiMenu.ToolTipText = tsmiTemplate.ToolTipText;
					tsmiMenu.Enabled = tsmiTemplate.Enabled;
					tsmiMenu.Checked = tsmiTemplate.Checked;
					tsmiMenu.CheckOnClick = tsmiTemplate.CheckOnClick;
					tsmiMenu.CheckState = tsmiTemplate.CheckState;
					// Prefixing the tag with the plugin ID keeps plugins apart and makes the item
					// a possible parent: ID "p1" with template Tag "Tools" yields "p1\0Tools",
					// found later through sParentItem "Tools".
					tsmiMenu.Tag = sPluginUniqueID + "\0" + tsmiTemplate.Tag;
					if (bmImage != null) tsmiMenu.Image = bmImage;
					// Every plugin item shares the same click and drop-down handlers, which can
					// tell items apart by this Tag.
					tsmiMenu.Click += new System.EventHandler(mnuPluginsItem_Click);
					tsmiMenu.DropDownOpening += new System.EventHandler(mnuPlugins_DropDownOpening);

					mnuParent.DropDownItems.Add(tsmiMenu);
				}

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Setzt Enable-Status für ein PluginMenü</summary>
		/// <param name="sPluginUniqueID">UniqueID des Eigentümer PlugIns</param>
		/// <param name="sParentItem">Alle Items brauchen diesen Root als übergeordneten Knoten. Syntax: Eintrag1|Eintrag2...</param>
		/// <param name="bIsEnabled">true oder false</param>
		/// <returns>Rückgabewert</returns>
		public bool PluginMenuItemEnabled(string sPluginUniqueID, string sParentItem, bool bIsEnabled)
		{
			try
			{
				ToolStripMenuItem mnuItem = null;
				// An empty or unknown sParentItem returns false; the root mnuPlugins itself is
				// never changed here.
				if (!string.IsNullOrEmpty(sParentItem)) mnuItem = Fnc.GetMenuItemByTag(mnuPlugins, sPluginUniqueID + "\0" + sParentItem);
				if (mnuItem == null) return false;

				mnuItem.Enabled = bIsEnabled;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Setzt Visible-Status für ein PluginMenü</summary>
		/// <param name="sPluginUniqueID">UniqueID des Eigentümer PlugIns</param>
		/// <param name="sParentItem">Alle Items brauchen diesen Root als übergeordneten Knoten. Syntax: Eintrag1|Eintrag2...</param>
		/// <param name="bIsVisible">true oder false</param>
		/// <returns>Rückgabewert</returns>
		public bool PluginMenuItemVisible(string sPluginUniqueID, string sParentItem, bool bIsVisible)
		{
			try
			{
				ToolStripMenuItem mnuItem = null;
				// Same lookup rules as PluginMenuItemEnabled, applied to visibility.
				if (!string.IsNullOrEmpty(sParentItem)) mnuItem = Fnc.GetMenuItemByTag(mnuPlugins, sPluginUniqueID + "\0" + sParentItem);
				if (mnuItem == null) return false;

				mnuItem.Visible = bIsVisible;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>Fügt einem PlugIn einen LeftBar-Panel hinzu</summary>
		/// <param name="sPluginUniqueID">UniqueID des Aufrufenden PlugIns</param>
		/// <param name="sText">Anzuzeigender Text</param>
		/// <returns>Interner Verweis</returns>
		public Panel AddPluginSideBarPanel(string sPluginUniqueID, string sText, Bitmap bmImage)
		{
            // Adds a side bar button with the default plugin image, replaced by bmImage when
            // given; the button and the new Panel share the tag "PLG\0" + ID, which is how
            // tbSideButton_Click pairs them. The panel fills pnlSide and is returned for the
            // plugin to fill.
            ToolStripItem tsmiMenu = tbSide.Items.Add(sText, Properties.Resources.Plugins);
			tsmiMenu.Tag = "PLG\0" + sPluginUniqueID;
			if (bmImage != null) tsmiMenu.Image = bmImage;
			tsmiMenu.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			tsmiMenu.Click += new System.EventHandler(tbSideButton_Click);
			
			Panel pnlBar = new Panel();
			pnlBar.Tag = tsmiMenu.Tag;
			pnlBar.Dock = DockStyle.Fill;
			pnlBar.Parent = pnlSide;

			return pnlBar;
		}



		/// <summary>Bringt Hauptformular nach ganz vorne</summary>
		private void ShowMainForm()
		{
			this.Visible = true;
			// A minimized window is restored through the Win32 ShowWindow call before being
			// brought to front and activated; the tray icon is hidden afterwards.
			if (this.WindowState == FormWindowState.Minimized) WinAPI.ShowWindow(this.Handle, WinAPI.SW_RESTORE);
			this.BringToFront();
			this.Activate();
			notifyMain.Visible = false;

			// With tabs open, the active editor gets focus and the UI is refreshed from it.
			if (tabEdit.TabCount > 0)
			{
				SciEdit sci = HlpMain.GetActiveSciEdit();
				if (sci == null) return;
				sci.SetFocus();
				SciEdit_UpdateUIEvent(sci);
			}
		}

		/// <summary>Setzt die Datei-Kodierung-Status</summary>
		private void UpdateFileEncodingIcon()
		{
			SciEdit sci = HlpMain.GetActiveSciEdit();
			bool bHasTabs = tabEdit.TabCount > 0;
			// The format menu is enabled whenever a tab exists, even when no editor is active.
			mnuFileFormat.Enabled = bHasTabs;
			
			if (sci != null)
			{
				// The icon is copied from the submenu entry of the save encoding; a value with no
				// case here keeps the previous icon, and the toolbar button then mirrors the
				// menu's image and enabled state.
				switch (sci.DocInfo.FileEncodingSave)
				{
				case SciEdit.FileEncoding.Default:
					mnuFileFormat.Image = mnuFileFormatDefault.Image;
					break;
				case SciEdit.FileEncoding.UTF8:
					mnuFileFormat.Image = mnuFileFormatUtf8.Image;
					break;
				case SciEdit.FileEncoding.UnicodeLE:
					mnuFileFormat.Image = mnuFileFormatUnicodeLE.Image;
					break;
				case SciEdit.FileEncoding.UnicodeBE:
					mnuFileFormat.Image = mnuFileFormatUnicodeBE.Image;
					break;
				}
			}
			else mnuFileFormat.Image = null;

			tbMainFormat.Image = mnuFileFormat.Image;
			tbMainFormat.Enabled = mnuFileFormat.Enabled;
		}

		/// <summary>Setzt die Editor-Zeilenenden Icons</summary>
		private void UpdateLineEndingIcon()
		{
			SciEdit sci = HlpMain.GetActiveSciEdit();
			bool bHasTabs = tabEdit.TabCount > 0;
			mnuFileLineEnding.Enabled = bHasTabs;

			if (sci != null)
			{
				// Works like UpdateFileEncodingIcon, choosing among the Windows, Unix and
				// Macintosh line-ending entries.
				switch (sci.DocInfo.LineEndingSave)
				{
				case SciEdit.SciLineEnding.Windows:
					mnuFileLineEnding.Image = mnuFileLineEndingWin.Image;
					break;
				case SciEdit.SciLineEnding.Unix:
					mnuFileLineEnding.Image = mnuFileLineEndingUnix.Image;
					break;
				case SciEdit.SciLineEnding.MacIntosh:
					mnuFileLineEnding.Image = mnuFileLineEndingMac.Image;
					break;
				}
			}
			else mnuFileLineEnding.Image = null;

			tbMainLineEnding.Image = mnuFileLineEnding.Image;
			tbMainLineEnding.Enabled = mnuFileLineEnding.Enabled;
		}

		private void SetShortcut(string sKeyId, ToolStripMenuItem mnuMenu)
		{
			// The configured key for the id becomes the menu shortcut, and its text is taken from
			// HotKeys.GetKeyString.
			Keys keys = HotKeys.GetKeyById(HlpMain.pubHotKeyList, sKeyId);
			mnuMenu.ShortcutKeys = keys;
			mnuMenu.ShortcutKeyDisplayString = HotKeys.GetKeyString(keys);
		}
	}
}
