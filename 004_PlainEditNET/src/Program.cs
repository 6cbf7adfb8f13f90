using System;
using System.Threading;
using System.Windows.Forms;

namespace PlainEditNET
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            //params; files become full paths, since Settings.Initialize changes the working folder
            HlpMain.CmdLineArgs = Array.ConvertAll(args, a => System.IO.File.Exists(a) ? System.IO.Path.GetFullPath(a) : a);
            //single instance check
            Mutex InstanceMutex = null;
            bool bInstanceExists = false;
            try
            {
                // The out flag is true when this call created the mutex, so true means no other
                // instance was running. If the constructor throws, the flag stays false and the
                // hand-off path runs.
                InstanceMutex = new Mutex(true, @"Cyreria_PlainEdit.NET_CreateMutex", out bInstanceExists);
            }
            catch { }
            if (!bInstanceExists)
            {
                try
                {
                    HlpMain.LoadingMutex = new Mutex(true, @"Cyreria_PlainEdit.NET_LoadingMutex");
                    // Waits at most 60 seconds. A timeout is ignored and the hand-off still runs.
                    HlpMain.LoadingMutex.WaitOne(TimeSpan.FromSeconds(60), true);
                }
                catch { }
                // With no window found, startup continues as a normal second window.
                IntPtr FirstInstanceFocusHandle = Fnc.GetCurrentInstanceWindowHandle();
                if (FirstInstanceFocusHandle != IntPtr.Zero)
                {
                    //single instance exists, open new tab there
                    //convert params in one string
                    string DataParams = string.Join("\x01", HlpMain.CmdLineArgs);
                    //Send WM_COPYDATA
                    WinAPI.COPYDATA cdCmdLineParams = new WinAPI.COPYDATA();
                    cdCmdLineParams.dwData = 0;
                    // The +1 counts the null that StringToHGlobalAnsi appends. For example, args
                    // "a.txt" and "b.txt" join to 11 bytes, so cbData is 12.
                    cdCmdLineParams.cbData = (uint)(System.Text.Encoding.Default.GetByteCount(DataParams) + 1);
                    cdCmdLineParams.lpData = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(DataParams);
                    IntPtr pCopyDataStruct = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(cdCmdLineParams));
                    System.Runtime.InteropServices.Marshal.StructureToPtr(cdCmdLineParams, pCopyDataStruct, true);
                    // SendMessage returns only after the receiving window has handled the message,
                    // which is why the struct is freed right after.
                    WinAPI.SendMessage(FirstInstanceFocusHandle, WinAPI.WM_COPYDATA, 0, pCopyDataStruct);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(pCopyDataStruct);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(cdCmdLineParams.lpData);
                    Fnc.SwitchToInstance(FirstInstanceFocusHandle);
                    // After a timed-out wait this thread does not own the mutex, and releasing throws.
                    try { HlpMain.LoadingMutex.ReleaseMutex(); } catch { }
                    return;
                }
            }
            else
            {
                try
                {
                    HlpMain.LoadingMutex = new Mutex(true, @"Cyreria_PlainEdit.NET_LoadingMutex");
                }
                catch { }
            }
            //normal start
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new formMain());
            //release mutex
            try
            {
                // ReleaseMutex throws when this thread does not own the mutex, hence the empty
                // catch.
                InstanceMutex.ReleaseMutex();
            }
            catch { }
        }
    }
}
