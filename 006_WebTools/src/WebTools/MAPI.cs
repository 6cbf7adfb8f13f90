/*
 * Builds a Simple MAPI message from a subject, a body and the paths collected by AddAttachment,
 * and passes it to MAPISendMail so the mail program shows its compose window. SendMailPopup writes
 * one MapiFileDesc per attachment into a single unmanaged block and points the message at it.
 * After the call it frees the strings marshalled into that block, then the block. The attachment
 * list is not cleared, so a later call sends the same files again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace WebTools
{
    /// <summary>
    /// A Simple MAPI client: collects the attachments and hands the message to the system's mail
    /// program (MAPISendMail in mapi32.dll), which shows it to the user to complete and send.
    /// </summary>
    public class MAPI
    {
        /// <summary>
        /// MAPI_LOGON_UI lets the mail program ask for a logon; MAPI_DIALOG shows the message to
        /// the user before sending.
        /// </summary>
        private const int MAPI_LOGON_UI = 0x00000001;
        private const int MAPI_DIALOG = 0x00000008;

        /// <summary>
        /// A class, so it is passed to MAPISendMail as a pointer; the field order must match the
        /// native MapiMessage.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            public int ulReserved;
            public string lpszSubject;
            public string lpszNoteText;
            public string lpszMessageType;
            public string lpszDateReceived;
            public string lpszConversationID;
            public int flFlags;
            public IntPtr lpOriginator;
            public int nRecipCount;
            public IntPtr lpRecips;
            public int nFileCount;
            public IntPtr lpFiles;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int ulReserved;
            public int flFlags;
            public int nPosition;
            public string lpszPathName;
            public string lpszFileName;
            public IntPtr lpFileType;
        }

        [DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr lhSession, IntPtr ulUIParam, MapiMessage lpMessage, int flFlags, int ulReserved);

        private List<string> privAttachments = new List<string>();

        public void AddAttachment(string sFileName)
        {
            privAttachments.Add(sFileName);
        }

        /// <summary>
        /// Opens the mail program's window with the message; returns the MAPI result (0 = success).
        /// </summary>
        public int SendMailPopup(string sSubject, string sBody)
        {
            MapiMessage msg = new MapiMessage();
            msg.lpszSubject = sSubject;
            msg.lpszNoteText = sBody;
            // Entry i lies at lpFiles + i * iSize.
            int iSize = Marshal.SizeOf(typeof(MapiFileDesc));
            msg.nFileCount = privAttachments.Count;
            // With no attachments nothing is allocated and the pointer stays zero.
            msg.lpFiles = (privAttachments.Count > 0) ? Marshal.AllocHGlobal(iSize * privAttachments.Count) : IntPtr.Zero;
            for (int i = 0; i < privAttachments.Count; i++)
            {
                MapiFileDesc fd = new MapiFileDesc();
                // -1 keeps the attachment out of the body text.
                fd.nPosition = -1;
                fd.lpszPathName = privAttachments[i];
                fd.lpszFileName = System.IO.Path.GetFileName(privAttachments[i]);
                // false because the new block holds no earlier strings to free.
                Marshal.StructureToPtr(fd, (IntPtr)((long)msg.lpFiles + i * iSize), false);
            }
            try
            {
                // No session and no parent window.
                return MAPISendMail(IntPtr.Zero, IntPtr.Zero, msg, MAPI_LOGON_UI | MAPI_DIALOG, 0);
            }
            finally
            {
                // Frees the ANSI strings StructureToPtr allocated; this reads their pointers from
                // the block, so it must come before FreeHGlobal.
                for (int i = 0; i < privAttachments.Count; i++)
                    Marshal.DestroyStructure((IntPtr)((long)msg.lpFiles + i * iSize), typeof(MapiFileDesc));
                if (msg.lpFiles != IntPtr.Zero) Marshal.FreeHGlobal(msg.lpFiles);
            }
        }
    }
}
