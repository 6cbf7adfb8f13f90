using System;
using System.Windows.Forms;
using PlainEditNetAPI;
using System.Diagnostics;
using System.Reflection;

namespace Export
{
    public class Plugin : IPlugin
    {
		/// <summary>
		/// Must equal the ID passed to MenuItemAdd and MenuItemVisible, since the host ties menu
		/// items to the plug-in by this string.
		/// </summary>
		private const string PluginUniqueID = "CyreriaExport";
		public IPlainEditNet PlainEditNet
		{
			get
			{
				return privPlainEditNet;
			}
			set
			{
				privPlainEditNet = value;
				// Mirrored into the static wrapper so APIWrapper calls reach the same host object.
				APIWrapper.pubPlainEditNet = value;
			}
		}
		public IPlainEditNet privPlainEditNet = null;
		private FileVersionInfo privFVI = null;
		//
        public Plugin()
        {
        }
		//
		//================================================================
		public object PluginCmd(int FunctionId, params object[] oList)
		{
			switch (FunctionId)
			{
				// OnGetUniqueID
				case PluginUtils.PlugInfo.UniqueID:
					return PluginUniqueID;
				// OnGetPluginName
				case PluginUtils.PlugInfo.Name:
					return "Export";
				// OnGetPluginVersion
				case PluginUtils.PlugInfo.Version:
					if (privFVI != null)
					{
						try
						{ return privFVI.FileVersion; }
						catch
						{ return "0.0.0.0"; }
					}
					else
						return "0.0.0.0";
				// OnGetPluginDescription
				case PluginUtils.PlugInfo.Description:
					return "The Export plug-in exports the current document as a HTML file including it's syntax highlighting.";
				// OnGetAuthorName
				case PluginUtils.PlugInfo.Author:
					return "Jane Sample";
				// OnGetAuthorEmail
				case PluginUtils.PlugInfo.EMail:
					return "info@plugin-author.example";
				// OnGetAuthorWebsite
				case PluginUtils.PlugInfo.Website:
					return "http://www.plugin-author.example/";
				//-----------------------------------
				// OnInit       (PluginHasSettings,PluginPreferLanguage)
				case PluginUtils.PlugEvent.Initialize:
					return true;
				// OnExit       (do something before your Plugin will be destroyed)
				case PluginUtils.PlugEvent.Dispose:
					return true;
				// OnAddMenuItems      (first method to invoke a menuItem)
				case PluginUtils.PlugEvent.AddMenuItems:
					return true;
				// OnMenuItemClicked   (or menuItem.Click event)
				case PluginUtils.PlugEvent.MenuItemClicked:
					break;
				// OnMenuOpening  (show your MenuItem only when a file is opened)
				case PluginUtils.PlugEvent.MenuOpening:
					return true;
			}
			return null;
		}

		//================================================================
		public object EventHandler(int EventId, params object[] oList)
		{
			int rc;
			switch (EventId)
			{
				//============
				//=== Basic events
				//============
				// PluginEvent - Plugin is created by the main-app
				case PluginUtils.PlugEvent.Initialize:
					// Must be set before any menu item is added, since AddMenuItem sends this ID.
					APIWrapper.pubUniqueTestID = PluginUniqueID;
					// Read from this assembly's own file and later reported as the plug-in
					// version.
					privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
					// HlpMain Startup
					if (!HlpMain.Initialize())
						return PluginUtils.EventResult.Error;
					// Runs only after HlpMain.Initialize succeeds; a failure returns Error without
					// loading settings.
					HlpMain.LoadSettings();
					return PluginUtils.EventResult.OK;

				// PluginEvent - Plugin will be disposed by the main-app
				case PluginUtils.PlugEvent.Dispose:
					// HlpMain Shutdown
					HlpMain.SaveSettings();
					return PluginUtils.EventResult.OK;

				//=========
				// This Plugin event asks the plugin to add its menu items
				case PluginUtils.PlugEvent.AddMenuItems:
					//=====================
					// Store a new MenuItem
					//---------------------
					// IN=> string  "Your Plugins new MenuItem Text"
					//      int     "Unique ID (any number you want)"
					//      int     "-1=Parent is the main Plugins-Menu;only (>=0) for a submenu item"
					//---------------------
					APIWrapper.AddMenuItem("Export...", 1000, -1);
					break;

				//============
				//=== Menu Events
				//============
				//=========
				// This Plugin event will end after the user has clicked on a (by this plugin) created-menu item
				case PluginUtils.PlugEvent.MenuItemClicked:
					// With no open document the click is ignored, matching the item being hidden
					// by MenuOpening.
					if (APIWrapper.DocCount() >= 1)
					{
						// The tag given to AddMenuItem is echoed back here; 1000 is this plug-in's
						// only item.
						rc = Convert.ToInt32(oList[0]);
						switch(rc) 
						{
							// handle events for your added Item
							case (1000):
								{
									formSettings frmSet = new formSettings();
									frmSet.ShowDialog();
									frmSet.Dispose();
								}
								break;
						}
					}
					break;

				//=========
				// This Plugin event will end if the Sub-Structure (MenuItem "Tools") will be shown
				case PluginUtils.PlugEvent.MenuOpening:
					// Setting up the File-SubMenu Enable State
					rc = Convert.ToInt32(oList[0]);
					switch (rc)
					{
						// Only the File menu, index 0, has its visibility refreshed, to match
						// whether any document is open.
						case 0: // '0 = File' see i.18  Menu Item # (starting with 0)
							PlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemVisible,
												PluginUniqueID, 1000, (APIWrapper.DocCount() > 0));
							break;
					}
					break;
			}
			//=========================================
			return PluginUtils.EventResult.OK;
		}
    }
}
