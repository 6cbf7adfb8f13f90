using System;
using System.Runtime.InteropServices;

namespace PlainEditNET
{
    /// <summary>
    /// Finds the main window of another process: its first top-level window without owner. The
    /// window need not be visible, so one hidden in the tray is found too.
    /// </summary>
    class MainWindowFinder
    {
        private const int GW_OWNER = 4;
        private IntPtr privBestHandle;
        private int privProcessId;

        public IntPtr FindMainWindow(int processId)
        {
            privBestHandle = IntPtr.Zero;
            privProcessId = processId;
            WinAPI.EnumThreadWindowsCallback callback = new WinAPI.EnumThreadWindowsCallback(EnumWindowsCallback);
            WinAPI.EnumWindows(callback, IntPtr.Zero);
            GC.KeepAlive(callback);
            return privBestHandle;
        }

        private bool EnumWindowsCallback(IntPtr hWnd, IntPtr lParam)
        {
            int iProcessId;
            WinAPI.GetWindowThreadProcessId(new HandleRef(this, hWnd), out iProcessId);
            if (iProcessId != privProcessId || WinAPI.GetWindow(new HandleRef(this, hWnd), GW_OWNER) != IntPtr.Zero) return true;
            privBestHandle = hWnd;
            return false;
        }
    }
}
