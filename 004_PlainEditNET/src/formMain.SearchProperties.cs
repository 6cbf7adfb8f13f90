/*
 * Keeps the main form's search and replace settings in two static nested classes, so the values
 * last for the whole process. One class keeps its options as SciEdit.SciSearchFlags. The other
 * keeps a case flag and the position and length of the last match.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class formMain : Form
    {
        #region private static class SearchProperties

        private static class SearchProperties
        {
            public static string Text = "";
            public static string Replace = "";
            public static SciEdit.SciSearchFlags Flags = SciEdit.SciSearchFlags.None;
            public static bool Backwards = false;
        }

        #endregion // Ende private static class SearchProperties

        #region private static class SearchPropertiesDotNet

        private static class SearchPropertiesDotNet
        {
            public static string Text = "";
            public static string Replace = "";
            public static bool CaseSensitive = false;
            public static bool Backwards = false;
            /// <summary>
            /// Starts at -1 with a length of 0, so no earlier match is recorded before a search has
            /// run.
            /// </summary>
            public static int LastMatchIndex = -1;
            public static int LastMatchLength = 0;
        }

        #endregion // Ende private static class SearchPropertiesDotNet
    }
}
