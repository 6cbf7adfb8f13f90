/*
 * Keeps the bookkeeping for one plugin: its IPlugin instance, its assembly path and ID, an active
 * flag, an integer state that starts at -1, and a CEventHandle. The CEventHandle is a set of
 * boolean flags named after editor events, and all of them start false.
 */
using PlainEditNetAPI;

namespace PlainEditNET
{
    public class CEventHandle
    {
        public bool Initialize = false;
        public bool Dispose = false;
        public bool Configure = false;
        public bool AppLoaded = false;
        public bool AppShown = false;
        public bool AddMenuItems = false;
        public bool MenuOpening = false;
        public bool AddSideBarPanel = false;
        public bool SideBarButtonClicked = false;
    }

    public class CPluginRecord
    {
        private IPlugin privInstance = null;

        public IPlugin Instance
        {
            get { return privInstance; }
            set { privInstance = value; }
        }

        public string AssemblyPath = "";
        public string UniqueID = "";

        public bool IsActive = false;

        /// <summary>
        /// State starts at -1, and no other value is assigned to it in this file.
        /// </summary>
        public int State = -1;
        public CEventHandle EventHandle = new CEventHandle();

    }
}
