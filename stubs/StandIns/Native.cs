// Stand-in for the user32, kernel32 and shell32 functions that the program declares (004_PlainEditNET/src/WinAPI.cs),
// acting on this process's Windows Forms controls, and the way in from the native library (stubs/native), which loads
// this assembly and calls Init: the C entry points then reach Call with a function number and their arguments.
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace StandIns
{
    public static class Native
    {
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate long Callback(int fn, long a, long b, long c, long d, long e);

        [DllImport("plaineditstubs")]
        static extern void PlainEditStubs_Register(Callback cb);

        static Callback keep;
        static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly ConcurrentDictionary<long, SciWindow> Editors = new ConcurrentDictionary<long, SciWindow>();
        static readonly ConcurrentDictionary<long, string[]> Drops = new ConcurrentDictionary<long, string[]>();
        static readonly Icon[] Icons = { new Icon(SystemIcons.WinLogo, 32, 32), new Icon(SystemIcons.WinLogo, 16, 16) };
        static int lastDrop;

        public static void Init()
        {
            keep = Call;
            PlainEditStubs_Register(keep);
        }

        /// <summary>Hands a message to the control's window procedure, as SendMessage does; exceptions go where
        /// Windows Forms sends those of a window procedure.</summary>
        public static IntPtr Send(Control c, int msg, IntPtr w, IntPtr l)
        {
            object[] args = { Message.Create(c.Handle, msg, w, l) };
            try
            {
                WndProc.Invoke(c, args);
            }
            catch (TargetInvocationException ex)
            {
                Application.OnThreadException(ex.InnerException);
            }
            return ((Message)args[0]).Result;
        }

        // Numbers as in plaineditstubs.c.
        static long Call(int fn, long a, long b, long c, long d, long e)
        {
            try
            {
                // An editor keeps the handle it was made with, even if its control gets a new one.
                SciWindow sci = null;
                Control ctl = fn > 1 && fn < 10 && fn != 3 || fn == 11 || fn > 14 ? (Editors.TryGetValue(a, out sci) ? sci : Control.FromHandle((IntPtr)a)) : null;
                Form form = ctl as Form;
                switch (fn)
                {
                    case 1: return Editors.TryGetValue(a, out sci) ? sci.Message((int)b, c, d) : 0; // Scintilla_DirectFunction
                    case 2: // SendMessage
                        if (sci != null) return sci.Message((int)b, c, d);
                        return ctl == null ? 0 : Send(ctl, (int)b, (IntPtr)c, (IntPtr)d).ToInt64();
                    case 3: // CreateWindowEx: "Scintilla" only
                        Control parent = Control.FromHandle((IntPtr)b);
                        if (parent == null || Marshal.PtrToStringAnsi((IntPtr)a) != "Scintilla") return 0;
                        sci = new SciWindow();
                        parent.Controls.Add(sci);
                        long h = sci.Id = sci.Handle.ToInt64();
                        Editors[h] = sci;
                        sci.Disposed += delegate { Editors.TryRemove(h, out sci); };
                        return h;
                    case 4: if (ctl != null) ctl.SetBounds((int)b, (int)c, (int)d, (int)e); return ctl != null ? 1 : 0; // SetWindowPos
                    case 5: // ShowWindow
                        if (ctl == null) return 0;
                        long was = ctl.Visible ? 1 : 0;
                        if (b == 0) ctl.Hide();
                        else
                        {
                            if (form != null) form.WindowState = b == 6 || b == 2 || b == 7 ? FormWindowState.Minimized : b == 3 ? FormWindowState.Maximized : FormWindowState.Normal;
                            ctl.Show();
                        }
                        return was;
                    case 6: case 7: // SetForegroundWindow, BringWindowToTop
                        if (ctl == null) return 0;
                        ctl.BringToFront();
                        if (form != null) form.Activate();
                        return 1;
                    case 8: return form != null && form.WindowState == FormWindowState.Minimized ? 1 : 0; // IsIconic
                    case 9: if (ctl != null) ctl.Focus(); return 0; // SetFocus
                    case 10: return Icons[b & 1].Handle.ToInt64(); // SHGetFileInfo (SHGFI_SMALLICON = 1)
                    case 11: // DragAcceptFiles: a drop goes to the window procedure as WM_DROPFILES with a drop handle
                        if (ctl == null) return 0;
                        ctl.DragEnter -= DragEnter;
                        ctl.DragDrop -= DragDrop;
                        if (ctl.AllowDrop = b != 0)
                        {
                            ctl.DragEnter += DragEnter;
                            ctl.DragDrop += DragDrop;
                        }
                        return 0;
                    case 12: // DragQueryFile
                        string[] files;
                        if (!Drops.TryGetValue(a, out files)) return 0;
                        if (b < 0) return files.Length;
                        if (b >= files.Length) return 0;
                        byte[] name = Encoding.UTF8.GetBytes(files[b]);
                        int n = c == 0 ? name.Length : (int)Math.Min(name.Length, d - 1);
                        if (c != 0 && d > 0)
                        {
                            Marshal.Copy(name, 0, (IntPtr)c, n);
                            Marshal.WriteByte((IntPtr)c, n, 0);
                        }
                        return n;
                    case 13: Drops.TryRemove(a, out files); return 0; // DragFinish
                    case 14: // EnumWindows: the a-th top-level window (0 after the last)
                        Form[] forms = Application.OpenForms.Cast<Form>().Where(x => x.IsHandleCreated).ToArray();
                        return a < forms.Length ? forms[a].Handle.ToInt64() : 0;
                    case 15: return ctl != null ? System.Diagnostics.Process.GetCurrentProcess().Id : 0; // GetWindowThreadProcessId
                    case 16: // GetWindow: GW_OWNER (4) only
                        return b == 4 && form != null && form.Owner != null ? form.Owner.Handle.ToInt64() : 0;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("PlainEditStandIns: " + ex);
            }
            return 0;
        }

        static void DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        static void DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (files == null) return;
            Drops[++lastDrop] = files;
            Send((Control)sender, 0x233, (IntPtr)lastDrop, IntPtr.Zero);
        }
    }
}
