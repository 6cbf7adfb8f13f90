/*
 * Handles mouse clicks on the editor tab strip, keeps the search panel sized, brings the window
 * back from the tray icon, and runs searches over the editor documents. Two parallel search paths
 * share the same controls: one passes flags to the editor's own search (SearchProperties, Search,
 * SearchDocAllHits, SearchClickHandler), the other runs a .NET Regex over the document text
 * (SearchPropertiesDotNet, SearchDotNet, SearchDocAllHitsDotNet, SearchClickHandlerDotNet). Each
 * click handler reads the term and options, then either steps to one hit in the active document or
 * fills lvResults with every hit in one or all open documents. While a search runs, btnSearch's
 * caption marks the busy state and its Tag serves as the cancel flag; the all-hits loops poll that
 * flag after Application.DoEvents. A step search that finds something clears
 * chkSearchStartAtTopBottom, so the next step continues from the new selection.
 */
using System;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PlainEditNET
{
	public partial class formMain : System.Windows.Forms.Form
	{
		#region Events

		/// <summary>
		/// Hit-tests each tab rectangle against the pointer and selects the first tab that contains
		/// it; a right click outside every tab changes nothing.
		/// </summary>
		private void tabEdit_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				//Rechtsklick auf Tab: Diesen Tab aktivieren
				for (int i = 0; i < tabEdit.TabCount; i++)
				{
					if (tabEdit.GetTabRect(i).Contains(e.Location))
					{
						tabEdit.SelectedIndex = i;
						return;
					}
				} //for
			}
		}

		/// <summary>
		/// A middle click closes the tab under the pointer by passing its index to
		/// HlpMain.CloseDoc; the method returns right away, so no further indexes are tested once a
		/// tab has been closed.
		/// </summary>
		private void tabEdit_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Middle)
			{
				//Mittelklick auf Tab: Diesen Tab schließen
				for (int i = 0; i < tabEdit.TabCount; i++)
				{
					if (tabEdit.GetTabRect(i).Contains(e.Location))
					{
						HlpMain.CloseDoc(i);
						return;
					}
				} //for
			}
		}

		/// <summary>
		/// Stretches the panel and the search box to the right edge, leaving a 6-pixel margin. For
		/// example, a client width of 500 and a txtSearch.Left of 80 give 414. The replace box and
		/// both combos copy that width, so they end at the same edge only if they share txtSearch's
		/// Left.
		/// </summary>
		private void tabBottomSR_Resize(object sender, EventArgs e)
		{
			pnlSearch.Width = tabBottomSR.ClientSize.Width - pnlSearch.Left - 6;
			txtSearch.Width = tabBottomSR.ClientSize.Width - txtSearch.Left - 6;
			txtReplace.Width = txtSearch.Width;
			cmbSearch.Width = txtSearch.Width;
			cmbReplace.Width = txtSearch.Width;
		}

		private void pmnuNotifyShow_Click(object sender, EventArgs e)
		{
			ShowMainForm();
		}

		private void notifyMain_MouseClick(object sender, MouseEventArgs e)
		{
			//Linksklick auf NotifyIcon: Fenster einblenden/nach vorn holen
			if (e.Button == MouseButtons.Left)
			{
				ShowMainForm();
			}
		}

		/// <summary>
		/// Repaints the bottom tab control after either splitter moves.
		/// </summary>
		private void scHorizontal_SplitterMoved(object sender, SplitterEventArgs e)
		{
			tcBottom.Refresh();
		}
		
		private void scVertical_SplitterMoved(object sender, SplitterEventArgs e)
		{
			tcBottom.Refresh();
		}

		#endregion

		#region Search

		/// <summary>
		/// Moves the selection to the nearest "[|]" marker or to the nearest hit of the second,
		/// regex-searched pattern in the given direction. If neither pattern is found from the
		/// caret, it checks the whole document; when anything is there, it puts the caret at the
		/// end (backwards) or at the start (forwards) and calls itself again. Returns false only
		/// when the document holds no hit for either pattern.
		/// </summary>
		private bool SearchNextCursorPos(SciEdit SE, bool bSearchBackwards)
		{
			SciEdit.SciCharRange ASource = default(SciEdit.SciCharRange), AResult = default(SciEdit.SciCharRange), AResultCursor, AResultSection;

			if (bSearchBackwards)
			{
				ASource.StartPos = SE.SelStart;
				ASource.EndPos = 0;
			}
			else
			{
				ASource.StartPos = -1;
				ASource.EndPos = -1;
			}

			// SearchFlags is editor state that the following SearchInTarget reads, so it must be
			// set right before each of the two searches. Search and SearchDocAllHits set their own
			// flags again before they search.
			SE.SearchFlags = SciEdit.SciSearchFlags.MatchCase;
			bool bFoundCursor = SE.SearchInTarget("[|]", ASource, out AResultCursor);
			SE.SearchFlags = SciEdit.SciSearchFlags.RegExp | SciEdit.SciSearchFlags.MatchCase;
			bool bFoundSection = SE.SearchInTarget(@"\[|[^\]]*|\]", ASource, out AResultSection);

			// When both patterns hit, the one closer in the search direction wins. Backwards, the
			// larger StartPos is taken; forwards, the smaller. For example, forwards with the
			// marker at 120 and the section at 85, the section is selected. On equal starts the
			// section hit is used.
			if (bFoundCursor && bFoundSection)
			{
				if (bSearchBackwards)
				{
					if (AResultCursor.StartPos > AResultSection.StartPos)
						AResult = AResultCursor;
					else
						AResult = AResultSection;
				}
				else
				{
					if (AResultCursor.StartPos < AResultSection.StartPos)
						AResult = AResultCursor;
					else
						AResult = AResultSection;
				}
			}
			else if (bFoundCursor)
				AResult = AResultCursor;
			else if (bFoundSection)
				AResult = AResultSection;

			if (bFoundCursor || bFoundSection)
			{
				SE.SetSelectionWithCharRange(AResult);
				
				// Strict|Even makes ScrollToCaret put the caret line in the middle of the view;
				// the policy is put back to Even alone afterwards, so normal caret movement does
				// not keep recentring.
				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);

				SE.ScrollToCaret();

				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Even, 0);

				SE.SetFocus();

				return true;
			}

			// Wrap check: the whole document is searched, from the end back to 0 or from 0 to the
			// end. This pass only decides whether a wrap is worthwhile; the hit itself is selected
			// by the recursive call.
			if (bSearchBackwards)
			{
				ASource.StartPos = SE.TextLength();
				ASource.EndPos = 0;
			}
			else
			{
				ASource.StartPos = 0;
				ASource.EndPos = SE.TextLength();
			}

			SE.SearchFlags = SciEdit.SciSearchFlags.MatchCase;
			bFoundCursor = SE.SearchInTarget("[|]", ASource, out AResultCursor);
			SE.SearchFlags = SciEdit.SciSearchFlags.RegExp | SciEdit.SciSearchFlags.MatchCase;
			bFoundSection = SE.SearchInTarget(@"\[|[^\]]*|\]", ASource, out AResultSection);

			if (bFoundCursor && bFoundSection)
			{
				if (bSearchBackwards)
				{
					if (AResultCursor.StartPos > AResultSection.StartPos)
						AResult = AResultCursor;
					else
						AResult = AResultSection;
				}
				else
				{
					if (AResultCursor.StartPos < AResultSection.StartPos)
						AResult = AResultCursor;
					else
						AResult = AResultSection;
				}
			}
			else if (bFoundCursor)
				AResult = AResultCursor;
			else if (bFoundSection)
				AResult = AResultSection;

			// The caret is moved to the end or the start, so that the recursive call's first pass
			// begins there and finds the hit located above.
			if (bFoundCursor || bFoundSection)
			{	
				if (bSearchBackwards)
				{
					SE.SelStart = SE.TextLength();
					SE.SelLength = 0;
				}
				else
				{
					SE.SelStart = 0;
					SE.SelLength = 0;
				}

				return SearchNextCursorPos(SE, bSearchBackwards);
			}

			return false;
		}

		/// <summary>
		/// Single-step search with the editor flags the click handler stored in SearchProperties.
		/// An empty term returns false without a message. Backwards, it searches from the selection
		/// start (or from the end when chkSearchStartAtTopBottom is checked) down to 0. Forwards,
		/// it starts at 0 when that box is checked and otherwise passes -1 for both ends. Returns
		/// true after a hit, and false when nothing is found and no wrap follows.
		/// </summary>
		private bool Search(SciEdit SE, bool bSearchBackwards)
		{
			if (String.IsNullOrEmpty(SearchProperties.Text))
				return false;
			
			SciEdit.SciCharRange ASource = default(SciEdit.SciCharRange), AResult;
			
			if (bSearchBackwards)
			{
				if (chkSearchStartAtTopBottom.Checked)
					ASource.StartPos = SE.TextLength();
				else
					ASource.StartPos = SE.SelStart;
				ASource.EndPos = 0;
			}
			else
			{
				if (chkSearchStartAtTopBottom.Checked)
					ASource.StartPos = 0;
				else
					ASource.StartPos = -1;
				ASource.EndPos = -1;
			}
			
			//Suchen
			SE.SearchFlags = SearchProperties.Flags;
			// On a hit, the start-at-top/bottom box is cleared, so the next call continues from
			// the new selection instead of from the document edge again.
			if (SE.SearchInTarget(SearchProperties.Text, ASource, out AResult))
			{
				//Gefunden
				chkSearchStartAtTopBottom.Checked = false;

				// Here the centring policy is applied before the selection is set, and it is reset
				// to Even after scrolling.
				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);

				SE.SetSelectionWithCharRange(AResult);
				SE.ScrollToCaret();

				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Even, 0);

				if (Settings.Search.EditHit)
					SE.SetFocus();
			}
			else if (Settings.Search.ContinueAtTopBottom)
			{
				//Nicht gefunden, Ganzes Dokument durchsuchen?
				if (bSearchBackwards)
				{
					ASource.StartPos = SE.TextLength();
					ASource.EndPos = 0;
				}
				else
				{
					ASource.StartPos = 0;
					ASource.EndPos = SE.TextLength();
				}

				if (SE.SearchInTarget(SearchProperties.Text, ASource, out AResult))
				{
					//Gefunden
					if (bSearchBackwards)
					{
						// With ContinueAsk set, only a Yes answer wraps: the caret moves to the
						// end and the search recurses. Any other answer leaves the caret where it
						// was.
						if (Settings.Search.ContinueAsk)
						{
							if (MessageBox.Show(Lng.Str(@"Main.MsgSearchTopReachedTitle", "Der Anfang der Datei wurde erreicht.\\wSoll die Suche am Ende der Datei fortgesetzt werden?"), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								SE.SelStart = SE.TextLength();
								SE.SelLength = 0;
								return Search(SE, bSearchBackwards);
							}
						}
						else
						{
							SE.SelStart = SE.TextLength();
							SE.SelLength = 0;
							return Search(SE, bSearchBackwards);
						}
					}
					else
					{
						// Forward wrap: the caret goes to 0 before the recursive call, either
						// after a Yes answer or at once when ContinueAsk is off.
						if (Settings.Search.ContinueAsk)
						{
							if (MessageBox.Show(Lng.Str(@"Main.MsgSearchBottomReachedTitle", "Das Ende der Datei wurde erreicht.\\wSoll die Suche am Anfang der Datei fortgesetzt werden?"), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
							{	
								SE.SelStart = 0;
								SE.SelLength = 0;
								return Search(SE, bSearchBackwards);
							}
						}
						else
						{
							SE.SelStart = 0;
							SE.SelLength = 0;
							return Search(SE, bSearchBackwards);
						}
					}
				}
				else
				{
					//Auch im ganzen Dokument nichts gefunden
					if (Settings.Search.ShowMsgNoHit)
						MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchProperties.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
			}
			else
			{
				//Nicht gefunden und nicht wiederholen
				if (Settings.Search.ShowMsgNoHit)
					MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchProperties.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Single-step search with a .NET Regex over SE.Text. Options are Multiline, plus
		/// RightToLeft for backwards and IgnoreCase unless the search is case-sensitive. Editor
		/// positions are converted to string indexes with GetDotNetTextPos, and back with
		/// GetSciTextPos and GetSciTextLen when the hit is selected. LastMatchIndex and
		/// LastMatchLength, in string indexes, carry the previous hit from one call to the next.
		/// </summary>
		private bool SearchDotNet(SciEdit SE, bool bSearchBackwards)
		{
			if (String.IsNullOrEmpty(SearchPropertiesDotNet.Text))
				return false;

			RegexOptions AOptions = RegexOptions.Multiline;
			if (bSearchBackwards)
				AOptions = AOptions | RegexOptions.RightToLeft;
			if (!SearchPropertiesDotNet.CaseSensitive)
				AOptions = AOptions | RegexOptions.IgnoreCase;
			
			string ADocText = SE.Text;
			Regex ARegEx;
			Match AMatch;

			//Von wo aus die Suche gestartet wird
			int iStartPos = 0;
			
			// With RightToLeft, Match(text, startat) scans leftwards from startat, so starting at
			// the selection start finds hits that end at or before it.
			if (bSearchBackwards)
			{
				if (chkSearchStartAtTopBottom.Checked)
				{
					iStartPos = ADocText.Length;
				}
				else
				{
					iStartPos = SE.GetDotNetTextPos(ADocText, SE.SelStart);
				}
			}
			else
			{
				if (chkSearchStartAtTopBottom.Checked)
				{
					iStartPos = 0;
				}
				else
				{
					iStartPos = SE.GetDotNetTextPos(ADocText, SE.SelStart);
				}
			
				//FindNext-Probleme umschiffen
				if ((SearchPropertiesDotNet.LastMatchLength > 0)
						&& (SE.SelText.Length == SearchPropertiesDotNet.LastMatchLength)
						&& (iStartPos == SearchPropertiesDotNet.LastMatchIndex))
                {
					iStartPos = iStartPos + SearchPropertiesDotNet.LastMatchLength;
				}
			}
			
			//RegEx-Objekt erstellen
			try
			{
				// The pattern is compiled on every call. An invalid pattern shows the pattern and
				// the parser error, then returns false with nothing selected.
				ARegEx = new Regex(SearchPropertiesDotNet.Text, AOptions);
			}
			catch(Exception E)
			{
				MessageBox.Show(
					Lng.Str(@"Main.MsgSearchInvalidRegExText", "Der angegebene reguläre Ausdruck ist ungültig.\\w\\wFehler:\\w{1}", SearchPropertiesDotNet.Text + "\0" + E.Message), 
					Lng.Str(@"Main.MsgSearchInvalidRegExTitle", "Regulärer Ausdruck ungültig"), 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			
			//Suchen
			AMatch = ARegEx.Match(ADocText, iStartPos);
			
			//2. Match braucht man nur bei der normalen Vorwärtsuche
			//(da sonst durch vorher gemachtes Match sowieso AMatch.FirstChar gefunden wird)
			//Ruft man mehrmals hintereinander das selbe Match auf, wird durch den Regulären
			//Ausdruck offenbar immer nur das erste Match ermittelt
			//--> erzeugt bei vorhandenen Regex-Fehlern den Eindruck, als würde in einer
			//    Endlosschleife nach dem gleichen Begriff gesucht
			if (AMatch.Success
					&& (AMatch.Index == SearchPropertiesDotNet.LastMatchIndex)
					&& (AMatch.Length == SearchPropertiesDotNet.LastMatchLength))
			{
				// NextMatch continues after the repeated hit in the regex's own direction; after
				// an empty match, .NET advances one character, so this cannot return the same
				// empty hit.
				AMatch = AMatch.NextMatch();
			}

			if (AMatch.Success)
			{
				//Gefunden
				SearchPropertiesDotNet.LastMatchIndex = AMatch.Index;
				SearchPropertiesDotNet.LastMatchLength = AMatch.Length;

				chkSearchStartAtTopBottom.Checked = false;
				// The string index and the matched text are converted to editor units for the
				// selection, because the two can differ in multibyte documents.
				SE.SelStart = SE.GetSciTextPos(ADocText, AMatch.Index);
				SE.SelLength = SE.GetSciTextLen(AMatch.Value);
				
				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Strict | SciEdit.SciCaret.Even, 0);
				
				SE.ScrollToCaret();
				
				if (Settings.Search.CenterCurrentLine)
					SE.YCaretPolicy(SciEdit.SciCaret.Even, 0);
				
				if (Settings.Search.EditHit)
					SE.SetFocus();
			}
			else
			{
				//Nicht gefunden
				SearchPropertiesDotNet.LastMatchIndex = -1;
				SearchPropertiesDotNet.LastMatchLength = -1;
				
				// The wrap probe reuses the compiled regex from the document edge. On a hit it
				// resets the caret and recurses, which converts positions and applies the repeat
				// checks again.
				if (Settings.Search.ContinueAtTopBottom)
				{
					//Nicht gefunden, Ganzes Dokument durchsuchen?
					if (bSearchBackwards)
					{
						iStartPos = ADocText.Length;
					}
					else
					{
						iStartPos = 0;
					}
					
					AMatch = ARegEx.Match(ADocText, iStartPos);
					
					if (AMatch.Success)
					{
						//Gefunden
						if (bSearchBackwards)
						{
							if (Settings.Search.ContinueAsk)
							{
								if (MessageBox.Show(Lng.Str(@"Main.MsgSearchTopReachedTitle", "Der Anfang der Datei wurde erreicht.\\wSoll die Suche am Ende der Datei fortgesetzt werden?"), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									SE.SelStart = SE.TextLength();
									SE.SelLength = 0;
									return SearchDotNet(SE, bSearchBackwards);
								}
							}
							else
							{
								SE.SelStart = SE.TextLength();
								SE.SelLength = 0;
								return SearchDotNet(SE, bSearchBackwards);
							}
						}
						else
						{
							if (Settings.Search.ContinueAsk)
							{
								if (MessageBox.Show(Lng.Str(@"Main.MsgSearchBottomReachedTitle", "Das Ende der Datei wurde erreicht.\\wSoll die Suche am Anfang der Datei fortgesetzt werden?"), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									SE.SelStart = 0;
									SE.SelLength = 0;
									return SearchDotNet(SE, bSearchBackwards);
								}
							}
							else
							{
								SE.SelStart = 0;
								SE.SelLength = 0;
								return SearchDotNet(SE, bSearchBackwards);
							}
						}
					}
					else
					{
						//Auch im ganzen Dokument nichts gefunden
						if (Settings.Search.ShowMsgNoHit)
							MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchPropertiesDotNet.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
				}
				else
				{
					//Nicht gefunden und nicht wiederholen
					if (Settings.Search.ShowMsgNoHit)
						MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchPropertiesDotNet.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Appends one lvResults row per hit of SearchProperties in this document, without clearing
		/// the list. The row counter i starts at the existing item count, so across several
		/// documents the progress count is cumulative. Each row shows the file title, the 1-based
		/// line, column and position, and the length; the position and length subitems keep the raw
		/// 0-based values in Tag, and the row Tag keeps iTabIndex.
		/// </summary>
		private void SearchDocAllHits(SciEdit SE, int iTabIndex)
		{
			if (String.IsNullOrEmpty(SearchProperties.Text))
				return;
			
			SciEdit.SciCharRange Source = default(SciEdit.SciCharRange), Result;
			Source.StartPos = 0;
			Source.EndPos = -1;

			SE.SearchFlags = SearchProperties.Flags;

			ListViewItem li;
			ListViewItem.ListViewSubItem lsi;
			int i = lvResults.Items.Count;

			// The list is repainted before BeginUpdate suspends drawing, so a list cleared by the
			// caller shows empty during a long search.
			lvResults.Refresh();
			lvResults.BeginUpdate();

			//Alle Treffer im Dokument suchen
			while (SE.SearchInTarget(SearchProperties.Text, Source, out Result))	
			{
				//Gefunden
				
				//Abbruch?
				if ((Result.StartPos == 0) && (Result.EndPos == 0))
				{
				    break;
				}
				
				i++;

				li = new ListViewItem(SE.DocInfo.FileTitle);
				li.SubItems.Add((SE.LineFromPos(Result.StartPos) + 1).ToString("#,##0"));
				li.SubItems.Add((SE.ColFromPos(Result.StartPos) + 1).ToString("#,##0"));
				lsi = li.SubItems.Add((Result.StartPos + 1).ToString("#,##0"));
				lsi.Tag = Result.StartPos;
				lsi = li.SubItems.Add((Result.EndPos - Result.StartPos).ToString("#,##0"));
				lsi.Tag = Result.EndPos - Result.StartPos;
				li.Tag = iTabIndex;
				lvResults.Items.Add(li);

				//Nächster Suchpunkt ist das Zeichen hinter dem letzten Match; hinter einem leeren das nächste
				if ((Result.EndPos == Result.StartPos) && (Result.EndPos >= SE.TextLength())) break;
				Source.StartPos = (Result.EndPos > Result.StartPos) ? Result.EndPos : SE.PositionAfter(Result.EndPos);

				//Zwischenstand anzeigen
				if ((i % 100) == 0)
				{
					lblResults.Text = Lng.Str(@"Main.lblResultsSearching", "Suche... ({0} Treffer bisher)", i.ToString("#,##0"));
				}

				//Erlaubt Abbruch der Suche
				Application.DoEvents();
				if (btnSearch.Tag != null)
				{
				    break;
				}
			}

			lvResults.EndUpdate();
		}

		/// <summary>
		/// Regex variant of SearchDocAllHits. .NET char indexes are turned into document positions
		/// for the list, so rows carry the same kind of position as the Scintilla-flag search.
		/// Compiled pays off because one pattern is run over the whole document.
		/// </summary>
		private void SearchDocAllHitsDotNet(SciEdit SE, int iTabIndex)
		{
			if (String.IsNullOrEmpty(SearchPropertiesDotNet.Text))
				return;

			// The regex runs left to right over the whole text, so NextMatch yields hits in rising
			// index order and the running sums below never go backwards.
			RegexOptions AOptions = RegexOptions.Multiline | RegexOptions.Compiled;
			if (!SearchPropertiesDotNet.CaseSensitive)
				AOptions = AOptions | RegexOptions.IgnoreCase;

			string DocText = SE.Text;
			// CharPos and CharBytePos hold the previous hit's start as a string index and as an
			// editor position. Each hit measures only the text since that start and adds it,
			// instead of measuring the whole prefix again. For example, a previous hit at char 10
			// (position 12) and the next at char 25 add the length of chars 10 to 24 to 12.
			int CharPos = 0, CharBytePos = 0, CharBytePosInc = 0;
			int i;

			Regex ARegEx;
			Match AMatch;

			ListViewItem li;
			ListViewItem.ListViewSubItem lsi;
			i = lvResults.Items.Count;

			lvResults.Refresh();
			lvResults.BeginUpdate();

			// The finally block ends the list update even when an invalid pattern returns early.
			try
			{
				//RegEx-Objekt erstellen
				try
				{
					ARegEx = new Regex(SearchPropertiesDotNet.Text, AOptions);
				}
				catch(Exception E)
				{
					MessageBox.Show(
						Lng.Str(@"Main.MsgSearchInvalidRegExText", "Der angegebene reguläre Ausdruck ist ungültig.\\w\\wFehler:\\w{1}", SearchPropertiesDotNet.Text + "\0" + E.Message), 
						Lng.Str(@"Main.MsgSearchInvalidRegExTitle", "Regulärer Ausdruck ungültig"), 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				
				//Suchen
				AMatch = ARegEx.Match(DocText);
				
				while (AMatch.Success)
				{
					//Gefunden

					i++;
					
					//Nur die Anzahl der Bytes im nicht zum Treffer gehörigen Teil des Dokuments ermitteln
					CharBytePosInc = SE.GetSciTextLen(Fnc.StrMid(DocText, CharPos, AMatch.Index - CharPos));
					CharPos = AMatch.Index;
					CharBytePos = CharBytePos + CharBytePosInc;
					// The length column holds the match length in document bytes, not chars.
					CharBytePosInc = SE.GetSciTextLen(AMatch.Value);
					
					li = new ListViewItem(SE.DocInfo.FileTitle);
					// As in SearchDocAllHits, line and column are shown 1-based.
					li.SubItems.Add((SE.LineFromPos(CharBytePos) + 1).ToString("#,##0"));
					li.SubItems.Add((SE.ColFromPos(CharBytePos) + 1).ToString("#,##0"));
					lsi = li.SubItems.Add((CharBytePos + 1).ToString("#,##0"));
					lsi.Tag = CharBytePos;
					lsi = li.SubItems.Add(CharBytePosInc.ToString("#,##0"));
					lsi.Tag = CharBytePosInc;
					li.Tag = iTabIndex;
					lvResults.Items.Add(li);
					
					//Zwischenstand anzeigen
					if ((i % 100) == 0)
					{
						lblResults.Text = Lng.Str(@"Main.lblResultsSearching", "Suche... ({0} Treffer bisher)", i.ToString("#,##0"));
					}
					
					//Erlaubt Abbruch der Suche
					Application.DoEvents();
					// The same cancel check as in SearchDocAllHits, run after each listed hit.
					if (btnSearch.Tag != null)
					{
					    break;
					}

					//Nächste Übereinstimmung suchen
					AMatch = AMatch.NextMatch();
				} //while
			}
			finally
			{
				lvResults.EndUpdate();
			}
		}
		
		#endregion

		#region Suchbutton

		/// <summary>
		/// Shared click handler for the editor-flag search. While a search runs, the button caption
		/// is the localized cancel text; a click then only sets Tag = 1 for the running loop to see
		/// and returns. Otherwise the caption switches to cancel, tbSearch is refreshed so the
		/// change shows before the long work, and the wait cursor is set.
		/// </summary>
		private void SearchClickHandler(object sender, System.EventArgs e)
		{
			//Beginnt die Suche?
			if (btnSearch.Text == Lng.Str(@"Main.btnSearchCancel", "Abbrechen"))
			{
                btnSearch.Tag = 1;
				return; //keine weitere Behandlung des Klicks
			}
			
			//Variablen
			SciEdit SE = null;
			// IsValidText drives the history update in finally: -1 means the term came from
			// txtSearch and is never added; 0 means it came from cmbSearch and becomes 1 after a
			// successful search, which adds it to the combo list.
			int IsValidText = 0;
			
			//Suchvorbereitung
			btnSearch.Text = Lng.Str(@"Main.btnSearchCancel", "Abbrechen");
			tbSearch.Refresh();
			this.Cursor = Cursors.WaitCursor;

			try
			{
				//Suchbegriff in Anwendungsspeicher übernehmen
				if (txtSearch.Visible)
				{
					SearchProperties.Text = txtSearch.Text;
					IsValidText = -1;
				}
				else
				{
					SearchProperties.Text = cmbSearch.Text;
				}
				
				//Suchoptionen
				SearchProperties.Flags = SciEdit.SciSearchFlags.None;

				if (chkSearchMatchCase.Checked)
					SearchProperties.Flags = SearchProperties.Flags | SciEdit.SciSearchFlags.MatchCase;
				
				// In regex mode, a term with multibyte characters prompts a warning. For all
				// files, the prompt appears if any open document is multibyte; otherwise only if
				// the active document uses UTF-8. Any answer except Yes returns, and finally still
				// restores the button.
				if (chkSearchRegEx.Checked)
				{
					//Zu suchender Begriff nur unproblematische Zeichen?
					if (Fnc.StrContainsMultiByte(SearchProperties.Text))
					{
						if (chkSearchAllFiles.Checked)
						{
							if (HlpMain.IsAnyDocMultiByte())
							{
								if (MessageBox.Show(Lng.Str(@"Main.MsgSearchIntRegMultiByteText",
									"Der angegebene Suchausdruck enthält Umlaute oder nationale Sonderzeichen und kann bei\\wder Suche in Dokumenten mit der Kodierung UTF-8 oder Unicode zu Problemen führen.\\w\\wMöchten Sie die Suche dennoch fortsetzen?"
									), Lng.Str(@"Main.MsgSearchIntRegMultiByteTitle", "Möglicherweise problematischer Suchbegriff"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
								{
									return;
								}
								
							}
						}
						else
						{
							SE = HlpMain.GetActiveSciEdit();
							if (SE != null && SE.CodePage == SciEdit.SciCodePage.UTF8)
							{
								if (MessageBox.Show(Lng.Str(@"Main.MsgSearchIntRegMultiByteText",
									"Der angegebene Suchausdruck enthält Umlaute oder nationale Sonderzeichen und kann bei\\wder Suche in Dokumenten mit der Kodierung UTF-8 oder Unicode zu Problemen führen.\\w\\wMöchten Sie die Suche dennoch fortsetzen?"
									), Lng.Str(@"Main.MsgSearchIntRegMultiByteTitle", "Möglicherweise problematischer Suchbegriff"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
								{
									return;
								}
							}
						}
					}
					
					//Behandlung im weiteren Programm, wie wenn regulärer Ausdruck
					SearchProperties.Flags = SearchProperties.Flags | SciEdit.SciSearchFlags.RegExp | SciEdit.SciSearchFlags.Posix;
				}
				else
				{
					// Word-position options apply only to plain-text searches. Index 1 adds
					// WordStart, index 2 adds WholeWord, and any other index adds nothing.
					switch (cmbSearchWordPos.SelectedIndex)
					{
						case 1: //Anfang eines Wortes
							SearchProperties.Flags = SearchProperties.Flags | SciEdit.SciSearchFlags.WordStart;
							break;
						case 2: //Ganzes Wort
							SearchProperties.Flags = SearchProperties.Flags | SciEdit.SciSearchFlags.WholeWord;
							break;
					}
				}

				if (chkSearchAllFiles.Checked)
				{
					//=== Suchen in allen offenen Dokumenten
				
					lvResults.Items.Clear();
					tcBottom.SelectedTab = tabBottomResults;
					
					// Each tab is searched with its own index, so result rows can point back to
					// their tab. Tabs without an editor are skipped.
					for (int i = 0; i < tabEdit.TabCount; i++)
					{
						SE = HlpMain.GetSciEditByTab(tabEdit.TabPages[i]);
						if (SE != null)
							SearchDocAllHits(SE, i);
					}
					
					lblResults.Text = Lng.Str(@"Main.lblResults", "Treffer: {0}", lvResults.Items.Count.ToString("#,##0"));
					// With hits, the first row is selected and focused; with none, the optional
					// message appears and the bottom panel switches back to the search tab.
					if (lvResults.Items.Count > 0)
					{
						lvResults.Items[0].Selected = true;
						lvResults.Items[0].Focused = true;
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
					else
					{
						if (Settings.Search.ShowMsgNoHit)
							MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchProperties.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						tcBottom.SelectedTab = tabBottomSR;
					}
				}
				else if (chkSearchAllHits.Checked)
				{
					//=== Suchen im aktuellen Dokument

					//Aktives Dokument
					SE = HlpMain.GetActiveSciEdit();
					if (SE == null) return;
					
					//Suchen
					lvResults.Items.Clear();
					tcBottom.SelectedTab = tabBottomResults;
					SearchDocAllHits(SE, tabEdit.SelectedIndex);
					
					lblResults.Text = Lng.Str(@"Main.lblResults", "Treffer: {0}", lvResults.Items.Count.ToString("#,##0"));
					if (lvResults.Items.Count > 0)
					{
						lvResults.Items[0].Selected = true;
						lvResults.Items[0].Focused = true;
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
					else
					{
						if (Settings.Search.ShowMsgNoHit)
							MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchProperties.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						tcBottom.SelectedTab = tabBottomSR;
					}
				}
				else
				{
					//=== Suchen im aktuellen Dokument
					
					//Aktives Dokument
					SE = HlpMain.GetActiveSciEdit();
					if (SE == null) return;

					//Suchen
					if (ModifierKeys == Keys.Shift)
						SearchProperties.Backwards = !(cmbSearchDirection.SelectedIndex == 1);
					else
						SearchProperties.Backwards = (cmbSearchDirection.SelectedIndex == 1);

					if (Search(SE, SearchProperties.Backwards))
					{
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
				}
			}
			finally
			{
				//Nachbearbeitung
				if (IsValidText > 0)
				{
					HlpMain.AddToComboList(cmbSearch, cmbSearch.Text, Settings.General.MaxListCount);
				}
				
				this.Cursor = Cursors.Default;
				btnSearch.Text = Lng.Str(@"Main.btnSearch", "Suchen");
				btnSearch.Tag = null;
			}
		}

		/// <summary>
		/// Regex counterpart of SearchClickHandler with the same busy and cancel handling and the
		/// same history rule. Only the term and case sensitivity are stored; the term is always
		/// treated as a .NET pattern, so the word-position options and the multibyte warning do not
		/// apply.
		/// </summary>
		private void SearchClickHandlerDotNet(object sender, System.EventArgs e)
		{
			//Beginnt die Suche?
			if (btnSearch.Text == Lng.Str(@"Main.btnSearchCancel", "Abbrechen"))
			{
				btnSearch.Tag = 1;
				return; //keine weitere Behandlung des Klicks
			}
			
			//Variablen
			int IsValidText = 0;
			
			//Suchvorbereitung
			btnSearch.Text = Lng.Str(@"Main.btnSearchCancel", "Abbrechen");
			tbSearch.Refresh();
			Cursor = Cursors.WaitCursor;

			try
			{
				//Suchbegriff in Anwendungsspeicher übernehmen
				if (txtSearch.Visible)
				{
					SearchPropertiesDotNet.Text = txtSearch.Text;
					IsValidText = -1;
				}
				else
				{
					SearchPropertiesDotNet.Text = cmbSearch.Text;
				}
				// This is the only option copied here, because SearchDotNet and
				// SearchDocAllHitsDotNet build the rest of their RegexOptions themselves.
				SearchPropertiesDotNet.CaseSensitive = chkSearchMatchCase.Checked;

				if (chkSearchAllFiles.Checked)
				{
					//=== Suchen in allen offenen Dokumenten

					lvResults.Items.Clear();
					tcBottom.SelectedTab = tabBottomResults;

					for (int i = 0; i < tabEdit.TabCount; i++)
					{
						SciEdit SE = HlpMain.GetSciEditByTab(tabEdit.TabPages[i]);
						if (SE != null)
						{
							SearchDocAllHitsDotNet(SE, i);
						}
					}

					lblResults.Text = Lng.Str(@"Main.lblResults", "Treffer: {0}", lvResults.Items.Count.ToString("#,##0"));
					if (lvResults.Items.Count > 0)
					{
						lvResults.Items[0].Selected = true;
						lvResults.Items[0].Focused = true;
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
					else
					{
						if (Settings.Search.ShowMsgNoHit)
							MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchPropertiesDotNet.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						tcBottom.SelectedTab = tabBottomSR;
					}
				}
				else if (chkSearchAllHits.Checked)
				{
					//=== Suchen im aktuellen Dokument

					//Aktives Dokument
					SciEdit SE = HlpMain.GetActiveSciEdit();
					if (SE == null)
						return;

					//Suchen
					lvResults.Items.Clear();
					tcBottom.SelectedTab = tabBottomResults;
					SearchDocAllHitsDotNet(SE, tabEdit.SelectedIndex);

					lblResults.Text = Lng.Str(@"Main.lblResults", "Treffer: {0}", lvResults.Items.Count.ToString("#,##0"));
					if (lvResults.Items.Count > 0)
					{
						lvResults.Items[0].Selected = true;
						lvResults.Items[0].Focused = true;
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
					else
					{
						if (Settings.Search.ShowMsgNoHit)
							MessageBox.Show(Lng.Str(@"Main.MsgSearchNotFoundTitle", "Der Begriff \"{0}\" wurde nicht gefunden.", SearchPropertiesDotNet.Text), Lng.Str(@"Main.MsgSearchTitle", "Suchen"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						tcBottom.SelectedTab = tabBottomSR;
					}
				}
				else
				{
					//=== Suchen im aktuellen Dokument

					//Aktives Dokument
					SciEdit SE = HlpMain.GetActiveSciEdit();
					if (SE == null) return;

					//Suchen
					if (ModifierKeys == Keys.Shift)
						SearchPropertiesDotNet.Backwards = !(cmbSearchDirection.SelectedIndex == 1);
					else
						SearchPropertiesDotNet.Backwards = (cmbSearchDirection.SelectedIndex == 1);

					if (SearchDotNet(SE, SearchPropertiesDotNet.Backwards))
					{
						//Suchanfrage korrekt?
						if (IsValidText > -1)
							IsValidText = 1;
					}
				}
			}
			finally
			{
				//Nachbearbeitung
				if (IsValidText > 0)
				{
					HlpMain.AddToComboList(cmbSearch, cmbSearch.Text, Settings.General.MaxListCount);
				}

				this.Cursor = Cursors.Default;
				btnSearch.Text = Lng.Str(@"Main.btnSearch", "Suchen");
				btnSearch.Tag = null;
			}
		}

		/// <summary>
		/// Replaces a non-empty selection with the replace text and passes the regex box state to
		/// ReplaceTarget. With an empty selection nothing is replaced, but the replace combo
		/// history is still updated when the combo is visible. It then calls btnSearch_Click with
		/// the same sender and arguments.
		/// </summary>
		private void ReplaceSelClickHandler(object sender, System.EventArgs e)
		{
			//Aktives Dokument holen
			SciEdit SE = HlpMain.GetActiveSciEdit();
			if (SE == null) return;

			SciEdit.SciCharRange AReplacePosition;
			SciEdit.SciCharRange ARange = SE.GetCharRangeFromSelection();
			
			if (SE.SelLength > 0)
			{
				if (txtReplace.Visible)
					SE.ReplaceTarget(txtReplace.Text, chkSearchRegEx.Checked, ARange, out AReplacePosition);
				else
					SE.ReplaceTarget(cmbReplace.Text, chkSearchRegEx.Checked, ARange, out AReplacePosition);
			}

			if (cmbReplace.Visible)
				HlpMain.AddToComboList(cmbReplace, cmbReplace.Text, Settings.General.MaxListCount);

			btnSearch_Click(sender, e);
		}
		#endregion
	}
}
