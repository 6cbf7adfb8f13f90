// Stand-in for the Scintilla editing component (SciLexer.dll), part 1: the document engine, without any window.
// Keeps the text as bytes in the code page (65001 = UTF-8, else one byte per character; positions are byte offsets),
// lines, selection, target, undo/redo with grouping and save point, markers that move with their lines, search
// (Scintilla's flags and basic regular expressions) and the property stores; answers the messages that SCINTILLA.md
// lists. No lexer runs: every style byte is 0. SciWindow (the window) takes the view messages and the notifications.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace StandIns
{
    /// <summary>
    /// Keeps a Scintilla-like document as bytes in a gap buffer, with a list of line starts in
    /// which the starts from stepFrom on still lack stepBy, so that runs of forward edits shift
    /// them lazily. Edits go through Change, which moves the gap, recounts the line starts next to
    /// the edit, carries markers, moves caret and anchor, records user steps for undo by group, and
    /// then raises Modified and Changed. Replace, ReplaceSel, Type, ConvertEols, Indent and
    /// UndoRedo build on Change. Message first looks the number up in the Pairs table, storing or
    /// reading a plain value, and otherwise dispatches it in a switch.
    /// </summary>
    public unsafe class SciDocument
    {
        // SCN_MODIFIED flags
        public const int Insert = 1, Delete = 2, User = 0x10, Undo = 0x20, Redo = 0x40;
        /// <summary>(flags, position, length, linesAdded) after each change of the text.</summary>
        public event Action<int, int, int, int> Modified;
        /// <summary>After a change of the text or the selection (SCN_UPDATEUI).</summary>
        public event Action Changed;

        // Text in a gap buffer: [0, gap) and [gapEnd, buf.Length).
        byte[] buf = new byte[1024];
        int gap, gapEnd = 1024;
        // Line starts; those from index stepFrom on still lack stepBy (as Scintilla does it, so that a run of
        // changes going forward costs no more than one pass).
        List<int> lines = new List<int> { 0 }, markers = new List<int> { 0 };
        int stepFrom = 1, stepBy;
        public int Caret, Anchor, TargetStart, TargetEnd;
        class Step { public bool Ins; public int Pos, Group; public byte[] Data; }
        List<Step> steps = new List<Step>();
        int done, savePoint, group, depth, typedEnd = -1;
        string[] found = new string[0];
        Regex rx;
        public string[] Fonts = new string[256], KeyWords = new string[9];
        public Dictionary<string, string> Properties = new Dictionary<string, string>();
        Dictionary<long, long> props = new Dictionary<long, long>();

        // Property pairs: setter, getter (0 = none, stored under the setter), where the value is (0 wParam, 1 lParam,
        // 2 lParam per index wParam).
        static readonly int[] Pairs = { 2012, 2019, 0, 2021, 2020, 0, 2031, 2030, 0, 2036, 2121, 0, 2122, 2123, 0,
            2124, 2125, 0, 2132, 2133, 0, 2171, 2140, 0, 2186, 2187, 0, 2268, 2269, 0, 2356, 2355, 0, 2422, 2423, 0,
            2373, 2374, 0, 2361, 2360, 0, 2363, 2362, 0, 2365, 2364, 0, 2198, 2199, 0, 2037, 2137, 0, 2069, 2138, 0,
            2076, 2075, 0, 2188, 2189, 0, 2096, 2095, 0, 2098, 2097, 0, 2470, 2471, 0, 2478, 2477, 0, 2090, 2091, 0,
            4001, 4002, 0, 2613, 2152, 0, 2260, 2261, 0, 2262, 2263, 0, 2386, 2387, 0, 2460, 2461, 0, 2462, 2463, 0,
            2516, 2517, 0, 2412, 2496, 0, 2421, 2497, 0, 2148, 2149, 0, 2371, 0, 0, 2380, 2381, 0, 2233, 0, 0,
            2402, 0, 0, 2403, 0, 0, 2352, 0, 0, 2351, 0, 0, 2155, 2156, 1, 2157, 2158, 1, 2067, 0, 1, 2068, 0, 1,
            2084, 0, 1, 2085, 0, 1, 2410, 2494, 1, 2411, 2495, 1, 2051, 2481, 2, 2052, 2482, 2, 2053, 2483, 2,
            2054, 2484, 2, 2055, 2485, 2, 2057, 2487, 2, 2059, 2488, 2, 2409, 2493, 2, 2240, 2241, 2, 2242, 2243, 2,
            2244, 2245, 2, 2246, 2247, 2, 2040, 0, 2, 2041, 0, 2, 2042, 0, 2, 2476, 0, 2 };
        static readonly Dictionary<int, int> Setters = new Dictionary<int, int>(), Getters = new Dictionary<int, int>();
        static readonly Dictionary<int, long> Defaults = new Dictionary<int, long> { { 2019, 1 }, { 2121, 8 },
            { 2125, 1 }, { 2075, 500 }, { 2189, 1 }, { 2471, 256 }, { 2477, 256 }, { 2097, 0xFFFF }, { 2364, 0xC0C0C0 },
            { 2091, 5 }, { 2497, 1 }, { 2387, -1 }, { 2156, 1 }, { 2158, 1 }, { 2482, 0xFFFFFF }, { 2485, 8 } };
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        static SciDocument()
        {
            for (int i = 0; i < Pairs.Length; i += 3)
            {
                Setters[Pairs[i]] = i;
                if (Pairs[i + 1] != 0) Getters[Pairs[i + 1]] = i;
            }
        }

        public int Length { get { return buf.Length - gapEnd + gap; } }
        public int LineCount { get { return lines.Count; } }
        public byte this[int i] { get { return i < gap ? buf[i] : buf[i + gapEnd - gap]; } }
        /// <summary>Enc maps bytes to characters one to one in a single-byte code page (search, positions);
        /// TextEnc is the system's code page there, as the program encodes its strings (clipboard).</summary>
        public Encoding Enc { get { return Get(2137) == 65001 ? Encoding.UTF8 : Latin1; } }
        public Encoding TextEnc { get { return Get(2137) == 65001 ? Encoding.UTF8 : Encoding.Default; } }
        public bool ReadOnly { get { return Get(2140) != 0; } }
        public int SelStart { get { return Math.Min(Caret, Anchor); } }
        public int SelEnd { get { return Math.Max(Caret, Anchor); } }

        public long Get(int getter, long index = 0)
        {
            long v;
            int i = Getters[getter];
            if (props.TryGetValue(Key(i, index), out v)) return v;
            return Defaults.TryGetValue(getter, out v) ? v : 0;
        }

        static long Key(int i, long index) { return Pairs[i] + (Pairs[i + 2] == 2 ? index << 16 : 0); }

        public byte[] Bytes(int pos, int n)
        {
            byte[] r = new byte[n];
            int a = Math.Max(0, Math.Min(n, gap - pos));
            Array.Copy(buf, pos, r, 0, a);
            Array.Copy(buf, gapEnd + pos + a - gap, r, a, n - a);
            return r;
        }

        public string GetString(int a, int b) { return Enc.GetString(Bytes(a, b - a)); }

        public int Clamp(long p) { return (int)Math.Max(0, Math.Min(p, Length)); }
        public int LineFromPos(long p)
        {
            int lo = 0, hi = lines.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                if (LineStart(mid) <= p) lo = mid; else hi = mid - 1;
            }
            return lo;
        }
        public int LineStart(int line) { return line <= 0 ? 0 : line >= lines.Count ? Length : lines[line] + (line >= stepFrom ? stepBy : 0); }
        public int LineEnd(int line)
        {
            int e = LineStart(line + 1);
            if (line + 1 < lines.Count && e > 0 && this[e - 1] == '\n') e--;
            if (line + 1 < lines.Count && e > LineStart(line) && this[e - 1] == '\r') e--;
            return e;
        }

        bool IsLineStart(int s)
        {
            byte c = this[s - 1];
            return c == '\n' || (c == '\r' && (s >= Length || this[s] != '\n'));
        }

        /// <summary>Classes as Scintilla's: 0 space, 1 line end, 2 word (letters, digits, '_', bytes from 0x80), 3 punctuation.</summary>
        public static int CharClass(byte c)
        {
            if (c == '\r' || c == '\n') return 1;
            if (c <= ' ') return 0;
            return c >= 0x80 || char.IsLetterOrDigit((char)c) || c == '_' ? 2 : 3;
        }

        public int PosAfter(int p)
        {
            if (p >= Length) return Length;
            if (this[p] == '\r' && p + 1 < Length && this[p + 1] == '\n') return p + 2;
            for (p++; Enc == Encoding.UTF8 && p < Length && (this[p] & 0xC0) == 0x80; p++) { }
            return p;
        }

        public int PosBefore(int p)
        {
            if (p <= 0) return 0;
            if (p > Length) return Length;
            if (this[p - 1] == '\n' && p > 1 && this[p - 2] == '\r') return p - 2;
            for (p--; Enc == Encoding.UTF8 && p > 0 && (this[p] & 0xC0) == 0x80; p--) { }
            return p;
        }

        public int Column(int pos)
        {
            int col = 0, tab = (int)Math.Max(1, Get(2121));
            for (int i = LineStart(LineFromPos(pos)); i < Clamp(pos); i++)
                if (this[i] == '\t') col = (col / tab + 1) * tab;
                else if (Enc != Encoding.UTF8 || (this[i] & 0xC0) != 0x80) col++;
            return col;
        }

        public int IndentPos(int line)
        {
            int p = LineStart(line), e = LineEnd(line);
            while (p < e && (this[p] == ' ' || this[p] == '\t')) p++;
            return p;
        }

        public int WordPos(int pos, int delta, bool onlyWord)
        {
            pos = Clamp(pos);
            int cls = 2;
            if (delta < 0)
            {
                if (!onlyWord && pos > 0) cls = CharClass(this[pos - 1]);
                while (pos > 0 && CharClass(this[pos - 1]) == cls) pos--;
            }
            else
            {
                if (!onlyWord && pos < Length) cls = CharClass(this[pos]);
                while (pos < Length && CharClass(this[pos]) == cls) pos++;
            }
            return pos;
        }

        public int BraceMatch(int pos)
        {
            const string braces = "()[]{}<>";
            int i = pos >= 0 && pos < Length ? braces.IndexOf((char)this[pos]) : -1;
            if (i < 0) return -1;
            byte ch = this[pos], seek = (byte)braces[i ^ 1];
            int dir = (i & 1) == 0 ? 1 : -1, d = 1;
            for (pos += dir; pos >= 0 && pos < Length; pos += dir)
            {
                if (this[pos] == ch) d++;
                if (this[pos] == seek && --d == 0) return pos;
            }
            return -1;
        }

        #region Changes

        void MoveGap(int pos, int need)
        {
            if (gapEnd - gap < need)
            {
                int len = Length, size = Math.Max(len * 2, len + need + 1024);
                byte[] nb = new byte[size];
                Array.Copy(buf, 0, nb, 0, gap);
                Array.Copy(buf, gapEnd, nb, size - (len - gap), len - gap);
                gapEnd = size - (len - gap);
                buf = nb;
            }
            if (pos < gap) Array.Copy(buf, pos, buf, gapEnd - (gap - pos), gap - pos);
            else Array.Copy(buf, gapEnd, buf, gap, pos - gap);
            gapEnd += pos - gap;
            gap = pos;
        }

        /// <summary>Deletes n bytes at pos or inserts data there: gap buffer, lines, markers, caret, undo, notification.</summary>
        void Change(int pos, int n, byte[] data, int how)
        {
            int m = data.Length, before = lines.Count;
            byte[] del = Bytes(pos, n);
            typedEnd = -1;
            MoveGap(pos, m);
            gapEnd += n;
            Array.Copy(data, 0, buf, gap, m);
            gap += m;
            // Line starts s in [pos, pos+n+1] depend on the changed bytes: recount them there, shift the rest.
            int i = LineFromPos(Math.Max(pos, 1) - 1) + 1, j = i;
            while (j < lines.Count && LineStart(j) <= pos + n + 1) j++;
            for (; stepFrom < j; stepFrom++) lines[stepFrom] += stepBy;
            List<int> news = new List<int>();
            for (int s = Math.Max(pos, 1); s <= Math.Min(pos + m + 1, Length); s++) if (IsLineStart(s)) news.Add(s);
            // Markers stay with their text: after an insertion the old lines are the last ones, after a deletion the
            // first; the markers of lines that went are merged into the line that stays (as Scintilla does).
            int k = j - i, mask = 0;
            int[] old = markers.GetRange(i, k).ToArray(), mk = new int[news.Count];
            for (int o = 0; o < k; o++)
            {
                int t = m > 0 ? news.Count - k + o : o;
                if (t >= 0 && t < news.Count) mk[t] |= old[o]; else mask |= old[o];
            }
            if (k == news.Count)
                for (int q = 0; q < k; q++) { lines[i + q] = news[q]; markers[i + q] = mk[q]; }
            else
            {
                lines.RemoveRange(i, k);
                markers.RemoveRange(i, k);
                lines.InsertRange(i, news);
                markers.InsertRange(i, mk);
                stepFrom += news.Count - k;
            }
            // The lines after the change move by m - n: the step now starts there.
            for (; stepFrom > j - k + news.Count; stepFrom--) lines[stepFrom - 1] -= stepBy;
            stepBy += m - n;
            if (mask != 0) markers[news.Count == 0 ? i - 1 : m > 0 ? i : i + news.Count - 1] |= mask;
            Caret = Moved(Caret, pos, n, m);
            Anchor = Moved(Anchor, pos, n, m);
            if ((how & User) != 0 && Get(2019) != 0)
            {
                steps.RemoveRange(done, steps.Count - done);
                if (savePoint > done) savePoint = -1;
                if (depth == 0) group++;
                steps.Add(new Step { Ins = m > 0, Pos = pos, Data = m > 0 ? data : del, Group = group });
                done = steps.Count;
            }
            if (Modified != null) Modified((m > 0 ? Insert : Delete) | how, pos, m + n, lines.Count - before);
            if (Changed != null) Changed();
        }

        static int Moved(int p, int pos, int n, int m) { return p > pos + n ? p - n + m : p > pos ? pos : p; }

        /// <summary>Replaces [a, b) with data as a deletion and an insertion the user can undo; refused when read-only.</summary>
        public void Replace(int a, int b, byte[] data)
        {
            a = Clamp(a);
            b = Math.Max(a, Clamp(b));
            if (ReadOnly) return;
            if (b > a) Change(a, b - a, new byte[0], User);
            if (data.Length > 0) Change(a, 0, data, User);
        }

        public void BeginUndo() { if (depth++ == 0) group++; }
        public void EndUndo() { if (depth > 0) depth--; }

        void UndoRedo(bool undo)
        {
            if (ReadOnly || (undo ? done == 0 : done == steps.Count)) return;
            int g = steps[undo ? done - 1 : done].Group, pos = 0;
            while (undo ? done > 0 && steps[done - 1].Group == g : done < steps.Count && steps[done].Group == g)
            {
                Step s = steps[undo ? --done : done++];
                bool ins = s.Ins != undo;
                Change(s.Pos, ins ? 0 : s.Data.Length, ins ? s.Data : new byte[0], undo ? Undo : Redo);
                pos = s.Pos + (ins ? s.Data.Length : 0);
            }
            SetSel(pos, pos);
        }

        public void SetSel(int caret, int anchor)
        {
            typedEnd = -1;
            Caret = Clamp(caret);
            Anchor = Clamp(anchor);
            if (Changed != null) Changed();
        }

        /// <summary>Replaces the selection with the text, the caret after it (REPLACESEL, paste, typing).</summary>
        public void ReplaceSel(byte[] data)
        {
            int a = SelStart;
            BeginUndo();
            Replace(a, SelEnd, data);
            EndUndo();
            if (!ReadOnly) SetSel(a + data.Length, a + data.Length);
        }

        /// <summary>Typing: replaces the selection, or in overtype the character at the caret (not a line end), with the
        /// text; characters typed one after another are one undo action, as in Scintilla.</summary>
        public void Type(byte[] data, bool overtype)
        {
            bool more = Caret == typedEnd && Caret == Anchor && done == steps.Count;
            if (overtype && Caret == Anchor && Caret < LineEnd(LineFromPos(Caret))) Anchor = PosAfter(Caret);
            if (more) depth++;
            ReplaceSel(data);
            if (more) depth--;
            typedEnd = Caret;
        }

        public byte[] Eol { get { return Encoding.ASCII.GetBytes(new[] { "\r\n", "\r", "\n" }[Get(2030) % 3]); } }

        void ConvertEols(int mode)
        {
            byte[] eol = Encoding.ASCII.GetBytes(new[] { "\r\n", "\r", "\n" }[mode % 3]);
            BeginUndo();
            for (int p = 0; p < Length; p++)
            {
                int n = this[p] == '\r' && p + 1 < Length && this[p + 1] == '\n' ? 2 : this[p] == '\r' || this[p] == '\n' ? 1 : 0;
                if (n == 0) continue;
                if (n != eol.Length || this[p] != eol[0]) Replace(p, p + n, eol);
                p += eol.Length - 1;
            }
            EndUndo();
        }

        /// <summary>SCI_TAB / SCI_BACKTAB: indents or unindents the selected lines, else inserts a tab.</summary>
        void Indent(bool forward)
        {
            int l0 = LineFromPos(SelStart), l1 = LineFromPos(SelEnd), tab = (int)Math.Max(1, Get(2121));
            int ind = Get(2123) > 0 ? (int)Get(2123) : tab;
            bool tabs = Get(2125) != 0;
            BeginUndo();
            if (l0 == l1 && (forward || SelStart > IndentPos(l0)))
            {
                if (forward) ReplaceSel(Enc.GetBytes(tabs ? "\t" : new string(' ', tab - Column(SelStart) % tab)));
            }
            else
            {
                if (l1 > l0 && SelEnd == LineStart(l1)) l1--;
                bool single = l0 == l1 && SelStart == SelEnd;
                for (int l = l0; l <= l1; l++)
                {
                    int s = LineStart(l), w = IndentPos(l) - s;
                    if (forward) Replace(s, s, Enc.GetBytes(tabs ? "\t" : new string(' ', ind)));
                    else if (w > 0) Replace(s, s + (this[s] == '\t' ? 1 : Math.Min(w, ind)), new byte[0]);
                }
                if (single) SetSel(IndentPos(l0), IndentPos(l0));
                else SetSel(LineStart(l1 + 1), LineStart(l0));
            }
            EndUndo();
        }

        #endregion

        #region Search

        /// <summary>Scintilla's basic regular expressions in .NET syntax: \( \) groups (with POSIX ( )), \&lt; \&gt; word
        /// boundaries, . any character but a line end, ^ and $ at the ends of the pattern anchor to lines. Scintilla
        /// searches line by line, so negated sets and \s \D \W match no line end either.</summary>
        static string ToNetRegex(string p, bool posix)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (c == '\\' && i + 1 < p.Length)
                {
                    char d = p[++i];
                    if (d == '(' || d == ')') sb.Append(posix ? "\\" + d : d.ToString());
                    else if (d == '<') sb.Append(@"\b(?=\w)");
                    else if (d == '>') sb.Append(@"\b(?<=\w)");
                    else if (d == 'b') sb.Append(@"\x08");
                    else if ("sDW".IndexOf(d) >= 0) sb.Append(new[] { @"[^\S\r\n]", @"[^\d\r\n]", @"[^\w\r\n]" }["sDW".IndexOf(d)]);
                    else if ("123456789dSwxaftnrv".IndexOf(d) >= 0) sb.Append('\\').Append(d);
                    else sb.Append(Regex.Escape(d.ToString()));
                }
                else if (c == '(' || c == ')') sb.Append(posix ? c.ToString() : "\\" + c);
                else if (c == '.') sb.Append(@"[^\r\n]");
                else if (c == '^' && i == 0) sb.Append(@"(?<![^\r\n])");
                else if (c == '$' && i == p.Length - 1) sb.Append(@"(?=[\r\n]|\z)");
                else if (c == '[')
                {
                    int j = i + 1;
                    if (j < p.Length && p[j] == '^') j++;
                    if (j < p.Length && p[j] == ']') j++;
                    int k = j;
                    while (j < p.Length && p[j] != ']') j += p[j] == '\\' ? 2 : 1;
                    if (j >= p.Length) sb.Append(@"\[");
                    else { sb.Append(p, i, k - i).Append(p[i + 1] == '^' ? @"\r\n" : "").Append(p, k, j - k + 1); i = j; }
                }
                else if ("{}|#^$ ".IndexOf(c) >= 0) sb.Append(Regex.Escape(c.ToString()));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>SCI_SEARCHINTARGET: searches the target (backwards when its start lies after its end) with the
        /// search flags; a hit becomes the target. Windows of lines that double in size keep a search near its hit.</summary>
        int Search(byte[] needle)
        {
            int flags = (int)Get(2199);
            string pat = Enc.GetString(needle);
            if ((flags & 0x200000) != 0) pat = ToNetRegex(pat, (flags & 0x400000) != 0);
            else if (pat.Length > 0)
            {
                bool w0 = char.IsLetterOrDigit(pat[0]) || pat[0] == '_', w1 = char.IsLetterOrDigit(pat[pat.Length - 1]) || pat[pat.Length - 1] == '_';
                pat = ((flags & 0x100002) != 0 && w0 ? @"(?<![\w])" : "") + Regex.Escape(pat) + ((flags & 2) != 0 && w1 ? @"(?![\w])" : "");
            }
            else return -1;
            RegexOptions opt = RegexOptions.CultureInvariant | ((flags & 4) == 0 ? RegexOptions.IgnoreCase : 0);
            try { if (rx == null || rx.ToString() != pat || rx.Options != opt) rx = new Regex(pat, opt); }
            catch (ArgumentException) { return -1; } // an invalid regular expression finds nothing
            bool back = TargetStart > TargetEnd;
            int lo = Clamp(Math.Min(TargetStart, TargetEnd)), hi = Clamp(Math.Max(TargetStart, TargetEnd));
            for (int size = 4096; ; size *= 2)
            {
                int from = LineStart(LineFromPos(back ? Math.Max(lo, hi - size) : lo));
                int to = back ? hi : Math.Min(hi, LineStart(LineFromPos(Math.Min(lo + size, hi)) + 1));
                string s = GetString(from, to);
                int start = Enc.GetCharCount(Bytes(from, Math.Max(lo, from) - from));
                Match m = rx.Match(s, start), hit = null;
                while (m.Success)
                {
                    hit = m;
                    if (!back) break;
                    m = m.Index < s.Length ? rx.Match(s, m.Index + 1) : Match.Empty;
                }
                if (hit != null)
                {
                    int a = from + Enc.GetByteCount(s.Substring(0, hit.Index));
                    TargetStart = a;
                    TargetEnd = a + Enc.GetByteCount(hit.Value);
                    found = new string[hit.Groups.Count];
                    for (int g = 0; g < found.Length; g++) found[g] = hit.Groups[g].Value;
                    return a;
                }
                if (back ? from <= lo : to >= hi) return -1;
            }
        }

        /// <summary>SCI_REPLACETARGETRE: \0..\9 take the groups of the last search; \a \b \f \n \r \t \v \\ escape.</summary>
        byte[] Substitute(byte[] text)
        {
            string t = Enc.GetString(text);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < t.Length; i++)
            {
                int e = i + 1 < t.Length && t[i] == '\\' ? "0123456789abfnrtv\\".IndexOf(t[i + 1]) : -1;
                if (e < 0) sb.Append(t[i]);
                else if (e < 10) sb.Append(e < found.Length ? found[e] : "");
                else sb.Append("\a\b\f\n\r\t\v\\"[e - 10]);
                if (e >= 0) i++;
            }
            return Enc.GetBytes(sb.ToString());
        }

        int ReplaceTarget(byte[] data)
        {
            int a = Math.Min(TargetStart, TargetEnd);
            Replace(a, Math.Max(TargetStart, TargetEnd), data);
            TargetStart = a;
            TargetEnd = a + data.Length;
            return data.Length;
        }

        #endregion

        #region Messages

        static byte[] Str(long p, long n)
        {
            if (p == 0) return new byte[0];
            byte* b = (byte*)p;
            if (n < 0) for (n = 0; b[n] != 0; n++) { }
            byte[] r = new byte[n];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)p, r, 0, (int)n);
            return r;
        }

        static string CStr(long p) { return p == 0 ? "" : Encoding.UTF8.GetString(Str(p, -1)); }

        /// <summary>Copies [a, b) and a NUL to the buffer; with styles (GETSTYLEDTEXT) each byte is followed by style 0.</summary>
        int CopyOut(long dst, int a, int b, bool styled = false)
        {
            a = Clamp(a);
            b = Math.Max(a, Clamp(b));
            byte[] t = Bytes(a, b - a);
            byte* d = (byte*)dst;
            int n = 0;
            foreach (byte c in t)
            {
                d[n++] = c;
                if (styled) d[n++] = 0;
            }
            d[n] = 0;
            if (styled) d[n + 1] = 0;
            return n;
        }

        public long Message(int msg, long w, long l)
        {
            int i;
            if (Setters.TryGetValue(msg, out i))
            {
                props[Key(i, w)] = Pairs[i + 2] == 0 ? w : l;
                return 0;
            }
            if (Getters.TryGetValue(msg, out i)) return Get(msg, w);
            int line;
            switch (msg)
            {
                case 2001: // ADDTEXT
                    i = Caret;
                    Replace(i, i, Str(l, w));
                    if (!ReadOnly) SetSel(i + (int)w, i + (int)w);
                    return 0;
                case 2003: Replace(w < 0 ? Caret : (int)w, w < 0 ? Caret : (int)w, Str(l, -1)); return 0; // INSERTTEXT
                case 2282: Replace(Length, Length, Str(l, w)); return 0; // APPENDTEXT
                case 2181: // SETTEXT
                    BeginUndo();
                    Replace(0, Length, new byte[0]);
                    SetSel(0, 0);
                    Replace(0, 0, Str(l, -1));
                    EndUndo();
                    return 0;
                case 2170: ReplaceSel(Str(l, -1)); return 0; // REPLACESEL
                case 2180: ReplaceSel(new byte[0]); return 0; // CLEAR
                case 2004: Replace(0, Length, new byte[0]); SetSel(0, 0); return 0; // CLEARALL
                case 2182: return l == 0 ? Length + 1 : w <= 0 ? 0 : CopyOut(l, 0, (int)Math.Min(w - 1, Length)); // GETTEXT
                case 2183: case 2006: return Length;
                case 2007: return w >= 0 && w < Length ? (sbyte)this[(int)w] : 0; // GETCHARAT
                case 2161: return l == 0 ? SelEnd - SelStart + 1 : CopyOut(l, SelStart, SelEnd) + 1; // GETSELTEXT
                case 2162: case 2015: // GETTEXTRANGE, GETSTYLEDTEXT: {int cpMin, cpMax; char* text}
                    int* tr = (int*)l;
                    return CopyOut(*(long*)(tr + 2), tr[0], tr[1] < 0 ? Length : tr[1], msg == 2015);
                case 2008: return Caret;
                case 2009: return Anchor;
                case 2143: return SelStart;
                case 2145: return SelEnd;
                case 2141: SetSel((int)w, Anchor); return 0; // SETCURRENTPOS
                case 2026: SetSel(Caret, (int)w); return 0; // SETANCHOR
                case 2142: SetSel(Math.Max(Caret, (int)w), (int)w); return 0; // SETSELECTIONSTART
                case 2144: SetSel((int)w, Math.Min(Anchor, (int)w)); return 0; // SETSELECTIONEND
                case 2160: SetSel((int)l < 0 ? Length : (int)l, (int)w); return 0; // SETSEL
                case 2013: SetSel(0, Length); return 0; // SELECTALL
                case 2025: SetSel((int)w, (int)w); return 0; // GOTOPOS
                case 2024: if (w >= 0) SetSel(LineStart((int)w), LineStart((int)w)); return 0; // GOTOLINE
                case 2154: return lines.Count;
                case 2166: return w < 0 ? 0 : LineFromPos(w);
                case 2167: // POSITIONFROMLINE
                    line = w < 0 ? LineFromPos(SelStart) : (int)w;
                    return line > lines.Count ? -1 : LineStart(line);
                case 2136: return LineEnd((int)w);
                case 2350: return w < 0 || w >= lines.Count ? 0 : LineStart((int)w + 1) - LineStart((int)w); // LINELENGTH
                case 2128: return IndentPos((int)w);
                case 2129: return Column((int)w);
                case 2417: return PosBefore((int)w);
                case 2418: return PosAfter((int)w);
                case 2266: return WordPos((int)w, -1, l != 0);
                case 2267: return WordPos((int)w, 1, l != 0);
                case 2353: return BraceMatch((int)w);
                case 2190: TargetStart = (int)w; return 0;
                case 2192: TargetEnd = (int)w; return 0;
                case 2191: return TargetStart;
                case 2193: return TargetEnd;
                case 2287: TargetStart = SelStart; TargetEnd = SelEnd; return 0; // TARGETFROMSELECTION
                case 2194: return ReplaceTarget(Str(l, w)); // REPLACETARGET
                case 2195: return ReplaceTarget(Substitute(Str(l, w))); // REPLACETARGETRE
                case 2197: return Search(Str(l, w)); // SEARCHINTARGET
                case 2176: UndoRedo(true); return 0;
                case 2011: UndoRedo(false); return 0;
                case 2174: return done > 0 ? 1 : 0;
                case 2016: return done < steps.Count ? 1 : 0;
                case 2175: steps.Clear(); done = savePoint = 0; return 0; // EMPTYUNDOBUFFER
                case 2014: savePoint = done; return 0; // SETSAVEPOINT
                case 2159: return savePoint == done ? 0 : 1; // GETMODIFY
                case 2078: BeginUndo(); return 0;
                case 2079: EndUndo(); return 0;
                case 2178: case 2177: // COPY, CUT
                    if (SelEnd > SelStart) Clipboard.SetText(TextEnc.GetString(Bytes(SelStart, SelEnd - SelStart)));
                    if (msg == 2177) ReplaceSel(new byte[0]);
                    return 0;
                case 2179: // PASTE, the line ends made the document's
                    if (!Clipboard.ContainsText()) return 0;
                    string eol = Encoding.ASCII.GetString(Eol);
                    // Pasted line ends are always converted to the document's here, and the
                    // message that turns this off (SCI_SETPASTECONVERTENDINGS) is not handled;
                    // Scintilla converts them only while that setting is on, which it is by
                    // default.
                    ReplaceSel(TextEnc.GetBytes(Regex.Replace(Clipboard.GetText(), "\r\n|\r|\n", eol)));
                    return 0;
                case 2173: return !ReadOnly && Clipboard.ContainsText() ? 1 : 0;
                case 2029: ConvertEols((int)w); return 0;
                case 2327: Indent(true); return 0; // TAB
                case 2328: Indent(false); return 0; // BACKTAB
                case 2043: // MARKERADD
                    if (w < 0 || w >= lines.Count || l < 0 || l > 31) return -1;
                    markers[(int)w] |= 1 << (int)l;
                    // The line number is returned as the marker handle here, and no handles are
                    // kept; Scintilla returns a separate handle that follows the marker, not the
                    // line it was added to.
                    return w;
                case 2044: // MARKERDELETE
                    if (w >= 0 && w < lines.Count) markers[(int)w] &= l < 0 ? 0 : ~(1 << (int)l);
                    return 0;
                case 2045: for (line = 0; line < markers.Count; line++) markers[line] &= w < 0 ? 0 : ~(1 << (int)w); return 0;
                case 2046: return w >= 0 && w < lines.Count ? markers[(int)w] : 0;
                case 2047: for (line = (int)Math.Max(0, w); line < lines.Count; line++) if ((markers[line] & l) != 0) return line; return -1;
                case 2048: for (line = (int)Math.Min(w, lines.Count - 1); line >= 0; line--) if ((markers[line] & l) != 0) return line; return -1;
                case 2056: Fonts[w & 255] = CStr(l); return 0; // STYLESETFONT
                case 2486: // STYLEGETFONT
                    byte[] f = Encoding.UTF8.GetBytes(Fonts[w & 255] ?? "");
                    if (l != 0) { System.Runtime.InteropServices.Marshal.Copy(f, 0, (IntPtr)l, f.Length); ((byte*)l)[f.Length] = 0; }
                    return f.Length;
                case 2050: // STYLECLEARALL: every style as STYLE_DEFAULT (32)
                    for (i = 0; i < Pairs.Length; i += 3)
                        if ((Pairs[i] >= 2051 && Pairs[i] <= 2059 && Pairs[i] != 2056) || Pairs[i] == 2409)
                            for (int s = 0; s < 256; s++)
                            {
                                long v;
                                if (props.TryGetValue(Key(i, 32), out v)) props[Key(i, s)] = v; else props.Remove(Key(i, s));
                            }
                    for (int s = 0; s < 256; s++) Fonts[s] = Fonts[32];
                    return 0;
                case 2058: // STYLERESETDEFAULT
                    for (i = 0; i < Pairs.Length; i += 3) props.Remove(Key(i, 32));
                    Fonts[32] = null;
                    return 0;
                // A fixed 5 is returned whatever lexer is set, whereas in Scintilla the answer
                // depends on the lexer.
                case 4011: return 5; // GETSTYLEBITSNEEDED
                case 4004: Properties[CStr(w)] = CStr(l); return 0; // SETPROPERTY
                // A set number above 8 wraps around to a lower set here; Scintilla ignores keyword
                // sets beyond the ones the lexer has.
                case 4005: KeyWords[w % 9] = CStr(l); return 0; // SETKEYWORDS
                case 4006: Properties["lexer.language"] = CStr(w); return 0; // SETLEXERLANGUAGE
            }
            return 0;
        }

        #endregion
    }
}
