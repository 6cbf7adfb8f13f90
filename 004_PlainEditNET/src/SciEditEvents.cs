/*
 * Turns keyboard messages and Scintilla notifications into the control's public events and its
 * automatic editing features. PreProcessMessage lets the KeyDownEvent and KeyCharEvent handlers
 * claim a key before the base control sees it. WndProc asks for Tab and arrow keys, then reads
 * each WM_NOTIFY from the native child window into a SciSCNotification and dispatches it by code.
 * Character input drives auto indent and auto closing, margin clicks toggle folds, edits raise the
 * insert, delete and change events, and caret moves drive brace highlighting. Which features run
 * depends on the priv* flags that properties in the main class set.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class SciEdit : UserControl
    {
        #region [Events]

        /// <summary>
        /// This event occurs when the content of the editor around the current
        /// cursor changes (deletion, insertion, bold id brackets...).
        /// </summary>
        public event UpdateUIHandler UpdateUIEvent;
        /// <summary>
        /// This event occurs when there are changes to the content of the editor
        /// (e.g. including changing the lexer when changing the grammar type).
        /// </summary>
        public event ChangedHandler ChangedEvent;
        /// <summary>
        /// This event occurs when a character is inserted.
        /// </summary>
        public event CharAddedHandler CharAddedEvent;
        /// <summary>
        /// This event occurs when a text was inserted.
        /// </summary>
        public event TextInsertedHandler TextInsertedEvent;
        /// <summary>
        /// This event occurs when a text was deleted.
        /// </summary>
        public event TextDeletedHandler TextDeletedEvent;
        /// <summary>
        /// This event occurs when a key is pressed.
        /// </summary>
        public event KeyDownHandler KeyDownEvent;
        /// <summary>
        /// This event occurs when a key with a character code is pressed.
        /// </summary>
        public event KeyCharHandler KeyCharEvent;

        /// <summary>
        /// The method is responsible for managing the keyboard events.
        /// This method must not be called by the programmer.
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public override bool PreProcessMessage(ref Message msg)
        {
            const int WM_KEYDOWN = 0x0100;
            const int WM_CHAR = 0x0102;

            switch (msg.Msg)
            {
                case WM_KEYDOWN:
                    if (KeyDownEvent != null)
                    {
                        // Only WParam, the virtual key code, is cast to Keys here; no modifier
                        // bits are ORed in.
                        bool bCatch = KeyDownEvent(this, (Keys)msg.WParam.ToInt32());
                        if (bCatch)
                        {
                            // Returning true reports the message as handled, so base processing is
                            // skipped.
                            return bCatch;
                        }
                        else
                        {
                            return base.PreProcessMessage(ref msg);
                        }
                    }
                    else
                    {
                        return base.PreProcessMessage(ref msg);
                    }
                case WM_CHAR:
                    // Control characters below 32 (for example 8, 9 and 13) are reported as
                    // handled at once, so neither KeyCharEvent nor the base class sees them.
                    if ((int)msg.WParam < 32) return true;
                    if (KeyCharEvent != null)
                    {
                        bool bCatch = KeyCharEvent(this, (int)msg.WParam);
                        if (bCatch)
                        {
                            return bCatch;
                        }
                        else
                        {
                            return base.PreProcessMessage(ref msg);
                        }
                    }
                    else
                    {
                        return base.PreProcessMessage(ref msg);
                    }
            }
            return base.PreProcessMessage(ref msg);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_GETDLGCODE = 0x0087;
            const int WM_NOTIFY = 0x004E;
            const int DLGC_WANTARROWS = 0x0001;
            const int DLGC_WANTTAB = 0x0002;

            if (m.Msg == WM_GETDLGCODE)
            {
                // Adding DLGC_WANTTAB and DLGC_WANTARROWS keeps the host form from using Tab and
                // the arrow keys for focus moves, so they reach the editor. base.WndProc is not
                // called for this message.
                m.Result = (IntPtr)((uint)m.Result.ToInt32() | DLGC_WANTTAB | DLGC_WANTARROWS);
            }

            else if (m.Msg == WM_NOTIFY)
            {
                // LParam points to the native notification block, and this copies it field by
                // field. SciSCNotification must match that layout exactly, or every field after a
                // mismatch reads the wrong bytes.
                SciSCNotification scn = (SciSCNotification)Marshal.PtrToStructure(m.LParam, typeof(SciSCNotification));
                // Notifications from any other window are dropped here and are not passed to
                // base.WndProc either.
                if (scn.nmhdr.hwndFrom == this.privSciHandle)
                {
                    switch ((SciEvent)scn.nmhdr.code)
                    {
                        case SciEvent.macrorecord:
                            break;
                        case SciEvent.charadded:
                            //used for braces, tags ... and enter, to insert last line identation
                            if (CharAddedEvent != null)
                            {
                                // This runs before auto indent and auto closing, so handlers see
                                // the text before those inserts.
                                CharAddedEvent(this, scn.ch);
                            }
                            if (privAutoIndent)
                            {
                                // Indent is copied only after the last character of a line ending:
                                // CR in CR mode, LF otherwise. CRLF therefore indents once, on the
                                // LF. InsertLastIndent copies the leading whitespace of the line
                                // above the caret.
                                if (scn.ch == 13 && // '\r'
                                    EOLMode == SciLineEnding.MacIntosh)
                                {
                                    InsertLastIndent();
                                }
                                if (scn.ch == 10 && // '\n'
                                    EOLMode != SciLineEnding.MacIntosh)
                                {
                                    InsertLastIndent();
                                }
                            }
                            if (privAutoCloseBraces)
                            {
                                // InsertText uses position -1, so the closing brace goes in at the
                                // caret and the caret stays in front of it, between the pair.
                                if (scn.ch == '(') InsertText(")");
                                if (scn.ch == '[') InsertText("]");
                                if (scn.ch == '{') InsertText("}");
                            }
                            if (privAutoCloseTags)
                            {
                                if (scn.ch == '<') InsertText(">");
                            }
                            if (privAutoCloseQuotes)
                            {
                                if (scn.ch == '\"') InsertText("\"");
                                if (scn.ch == (int)'\'') InsertText("'");
                                if (scn.ch == '»') InsertText("«");
                            }
                            break;
                        case SciEvent.marginclick:
                            if (privCodeFolding)
                            {
                                if (scn.margin == (int)SciMargin.CodeFolding)
                                {
                                    // scn.position is turned into a line number, because
                                    // SCI_TOGGLEFOLD takes a line. Only clicks in margin 2 count,
                                    // and only while code folding is on.
                                    this.SendEditor(SCI_TOGGLEFOLD, (uint)this.LineFromPos(scn.position));
                                }
                            }
                            break;
                        case SciEvent.modified:
                            // Insert is tested before delete, so a notification carrying both bits
                            // raises only the inserted events.
                            if ((scn.modificationType & (int)SciModificationFlags.inserttext) > 0)
                            {
                                if (TextInsertedEvent != null)
                                {
                                    TextInsertedEvent(this, scn.position, scn.length, scn.linesAdded);
                                }
                                if (ChangedEvent != null)
                                {
                                    ChangedEvent(this);
                                }
                            }
                            else if ((scn.modificationType & (int)SciModificationFlags.deletetext) > 0)
                            {
                                if (TextDeletedEvent != null)
                                {
                                    TextDeletedEvent(this, scn.position, scn.length, scn.linesAdded);
                                }
                                if (ChangedEvent != null)
                                {
                                    ChangedEvent(this);
                                }
                            }
                            // This runs for every modified notification, including style changes,
                            // but UpdateLineNumbers returns early unless the line count, raised to
                            // at least 100, has changed. For example, 99 to 100 lines changes
                            // nothing, while 999 to 1000 re-measures the margin for "_1000".
                            this.UpdateLineNumbers(false);
                            break;
                        case SciEvent.updateui:
                            if (privAutoBraceHighlight)
                            {
                                // Reads the single character at the caret.
                                string sr = this.GetTextRange(this.CurrentPos, 1);
                                // The test is > 0, not >= 0, because index 0 of SciAllowedBraces
                                // is a space, so a space never counts as a brace.
                                if (SciAllowedBraces.IndexOf(sr[0]) > 0)
                                {
                                    int iBracePos = this.BraceMatch(this.CurrentPos);
                                    // BraceMatch returns -1 when the brace has no partner.
                                    if (iBracePos == -1)
                                    {
                                        if (privAutoBadBraceHighlight)
                                        {
                                            sr = this.GetTextRange(this.CurrentPos, 1);
                                            if (SciAllowedBraces.IndexOf(sr[0]) > 0)
                                            {
                                                this.BraceBadLight(this.CurrentPos);
                                            }
                                            else
                                            {
                                                // Passing -1 for both positions clears any brace
                                                // highlight.
                                                this.BraceHighLight(-1, -1);
                                            }
                                        }
                                        else
                                        {
                                            this.BraceHighLight(-1, -1);
                                        }
                                    }
                                    else
                                    {
                                        // Highlights the matched pair: the partner and the brace
                                        // at the caret.
                                        this.BraceHighLight(iBracePos, this.CurrentPos);
                                    }
                                }
                                else
                                {
                                    this.BraceHighLight(-1, -1);
                                }
                            }
                            if (this.UpdateUIEvent != null)
                            {
                                // This is raised after brace highlighting, so handlers see the
                                // highlight already updated.
                                this.UpdateUIEvent(this);
                            }
                            break;
                    }
                }
            }
            else
            {
                // Every other message goes to the base control, which keeps normal control
                // behavior; WM_GETDLGCODE and WM_NOTIFY never get here.
                base.WndProc(ref m); //required to receive WM_NOTIFY ...
            }
        }
        #endregion
    }
}
