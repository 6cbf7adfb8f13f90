/*
 * Declares the Win32 and shell entry points, message numbers, style bits and structures that the
 * editor calls through P/Invoke, plus one helper that turns a shell file icon into an Icon. The
 * members are mostly bare declarations that behave as the Windows API does. COPYDATA and
 * SHFILEINFO are laid out so they marshal into the native structures that those calls read or
 * fill.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;

namespace PlainEditNET
{
    class WinAPI
    {
        /// <summary>
        /// GetProcAddress needs a module handle from LoadLibrary. FreeLibrary releases that handle,
        /// and any address taken from it stops being valid afterwards.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string lpLibFileName);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        /// <summary>
        /// With the default character set the string goes out as ANSI text and the call binds to
        /// SendMessageA. The string is only pinned for the duration of the call, so the receiver
        /// must copy it before returning.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern uint SendMessageStr(IntPtr hWnd, uint message, uint data, string s);

        /// <summary>
        /// Window style bits written in decimal and OR-ed together for CreateWindowEx.
        /// WS_EX_CLIENTEDGE belongs in dwExStyle; the others go in dwStyle.
        /// </summary>
        public const uint WS_CHILD = 1073741824;
        public const uint WS_VISIBLE = 268435456;
        public const uint WS_TABSTOP = 65536;
        public const uint WS_EX_CLIENTEDGE = 512;
        public const uint WS_CLIPCHILDREN = 33554432;
        /// <summary>
        /// lParam must point to a COPYDATA block that stays valid until SendMessage returns, so the
        /// sender frees its buffers only after the call.
        /// </summary>
        public const uint WM_COPYDATA = 0x004A;
        /// <summary>
        /// Mirrors COPYDATASTRUCT. Its first field is pointer-sized, so the private UIntPtr keeps
        /// cbData and lpData at the offsets Windows expects on 32-bit and 64-bit, while the
        /// property exposes that field as a uint.
        /// </summary>
        public struct COPYDATA
        {
            private UIntPtr dwDataPtr;
            public uint dwData
            {
                get { return dwDataPtr.ToUInt32(); }
                set { dwDataPtr = new UIntPtr(value); }
            }
            /// <summary>
            /// Byte count of the block at lpData, including any terminator the receiver relies on.
            /// </summary>
            public uint cbData;
            public IntPtr lpData;
        }

        [DllImport("User32.dll")]
        public static extern uint SendMessage(
            uint hWnd,
            uint Msg,
            uint wParam,
            uint lParam
            );

        /// <summary>
        /// The same call with a window handle and a pointer in lParam, both at full width.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, IntPtr lParam);

        /// <summary>
        /// Returns IntPtr.Zero when the window cannot be created.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr CreateWindowEx(
            uint dwExStyle,
            string lpClassName,
            string lpWindowName,
            uint dwStyle,
            uint x,
            uint y,
            uint width,
            uint height,
            IntPtr hWndParent,
            uint hMenu,
            IntPtr hInstance,
            string lpParam
            );

        [DllImport("user32.dll")]
        public static extern uint SetWindowPos(
            IntPtr hWnd,
            uint hWndInsertAfter,
            uint X,
            uint Y,
            uint cx,
            uint cy,
            uint uFlags
            );


        [DllImport("user32.dll")]
        internal static extern int ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll")]
        internal static extern int SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32")]
        public static extern int BringWindowToTop(IntPtr hWnd);
        /// <summary>
        /// Message numbers that window procedures compare against.
        /// </summary>
        public const uint WM_NOTIFY = 0x004E;
        public const uint WM_GETDLGCODE = 0x0087;

        public const uint WM_KEYDOWN = 0x0100;
        public const uint WM_KEYUP = 0x0101;
        public const uint WM_CHAR = 0x0102;

        /// <summary>
        /// Returns nonzero while the window is minimized; SW_RESTORE or SC_RESTORE brings it back.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern int IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern uint SetFocus(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();


        /// <summary>
        /// Selects SHGFI_SMALLICON or SHGFI_LARGEICON in GetIconForFile.
        /// </summary>
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        public WinAPI()
        {
        }

        /// <summary>
        /// Field order and the fixed string lengths must match the shell structure, because
        /// SHGetFileInfo is given Marshal.SizeOf of this struct as the buffer size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_LARGEICON = 0x0; // 'Large icon
        public const uint SHGFI_SMALLICON = 0x1; // 'Small icon

        /// <summary>
        /// Asks the shell for the icon of sFileName with no file attributes. The size flag is
        /// SHGFI_SMALLICON only for IconSize.Small. Returns null when hIcon stays zero.
        /// </summary>
        public static Icon GetIconForFile(String sFileName, IconSize isSize)
        {
            WinAPI.SHFILEINFO fileInfo = new WinAPI.SHFILEINFO();
            WinAPI.SHGetFileInfo(sFileName, 0, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), WinAPI.SHGFI_ICON | (isSize == IconSize.Small ? WinAPI.SHGFI_SMALLICON : WinAPI.SHGFI_LARGEICON));
            if (fileInfo.hIcon != IntPtr.Zero) { return System.Drawing.Icon.FromHandle(fileInfo.hIcon); }
            return null;
        }

        /// <summary>
        /// Copies at most nMaxCount-1 characters plus a terminator, so size the buffer as
        /// GetWindowTextLength + 1.
        /// </summary>
        [DllImport("User32", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowText(IntPtr hWnd, System.Text.StringBuilder lpString, int nMaxCount);

        [DllImport("User32", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32", CharSet=CharSet.Auto, ExactSpelling=true)]
        public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);

        /// <summary>
        /// Calls the callback once per top-level window until it returns false. The delegate must
        /// stay referenced until EnumWindows returns.
        /// </summary>
        [DllImport("User32", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

        /// <summary>
        /// Returns the thread id and writes the owning process id to processId.
        /// </summary>
        [DllImport("User32", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowThreadProcessId(HandleRef handle, out int processId);

        public delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32")]
        public static extern int ShowScrollBar(IntPtr hwnd, int wBar, int bShow);

        /// <summary>
        /// A nonzero fAccept makes the window receive WM_DROPFILES. That message's wParam is the
        /// drop handle, which is read with DragQueryFile and released with DragFinish.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern void DragAcceptFiles(IntPtr hWnd, int fAccept);

        /// <summary>
        /// With iFile 0xFFFFFFFF it returns the number of dropped files. Otherwise it copies that
        /// file's path into lpStr, limited to ch characters, and returns its length.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern uint DragQueryFile(IntPtr hDrop, uint iFile, System.Text.StringBuilder lpStr, uint ch);

        [DllImport("shell32.dll")]
        public static extern void DragFinish(IntPtr hDrop);
        public const uint WM_DROPFILES = 0x0233;

        /// <summary>
        /// SC_RESTORE is sent as the wParam of WM_SYSCOMMAND; SW_RESTORE is a ShowWindow command.
        /// </summary>
        public const uint WM_SYSCOMMAND = 0x112;

        public const uint SW_RESTORE = 9;
        public const uint SC_RESTORE = 0xF120;

        /// <summary>
        /// Bits a control returns from WM_GETDLGCODE so that arrows, Tab, characters or all keys
        /// reach it instead of being used for dialog navigation.
        /// </summary>
        public const uint DLGC_WANTARROWS = 0x0001;
        public const uint DLGC_WANTTAB = 0x0002;
        public const uint DLGC_WANTALLKEYS = 0x0004;
        public const uint DLGC_HASSETSEL = 0x0008;
        public const uint DLGC_WANTCHARS = 0x0080;
    }
}
