using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using PlainEditNetAPI;
using static PluginUtils;
namespace TextConverter
{
	public class Plugin : IPlugin
    {
		private const string PluginUniqueID = "CyreriaTextConverter";

		public IPlainEditNet PlainEditNet
		{
			get 
			{
				return privPlainEditNet;
			}
			set 
			{
				privPlainEditNet = value;
				// The setter also publishes the host to APIWrapper, so its static helpers can
				// reach it; assigning privPlainEditNet directly skips this.
				APIWrapper.pubPlainEditNet = value;
			}
		}
		public IPlainEditNet privPlainEditNet = null;
		private FileVersionInfo privFVI = null;

		#region constructor , IPlugin
        public Plugin()
		{
		}

		public object PluginCmd(int FunctionId, params object[] oList) // SUB-Handler
		{
			switch (FunctionId)
			{
				case PlugInfo.UniqueID:
					return PluginUniqueID;

				case PlugInfo.Name:
					return "TextConverter";

				case PlugInfo.Version:
					// privFVI stays null until the Initialize event has run.
					if (privFVI != null)
					{
						try
						{
							return privFVI.FileVersion;
						}
						catch
						{
							return "0.0.0.0";
						}
					}
					return "0.0.0.0";

				case PlugInfo.Description:
					return "The TextConverter plug-in provides various text conversion functions.";

				case PlugInfo.Author:
					return "Jane Example";

				case PlugInfo.EMail:
					return "info@textplugins.example";

				case PlugInfo.Website:
					return "http://www.textplugins.example/";

				case PlugEvent.Initialize:
					return true;

				case PlugEvent.Dispose:
					return true;

				case PlugEvent.AddMenuItems:
					return true;

				case PlugEvent.MenuOpening:
					return true;

                case PlugEvent.MenuItemClicked:
					break;
			}
			return null;
		}

		public object EventHandler(int EventId, params object[] oList) // FUN-Handler
		{
            switch (EventId)
			{
				case PlugEvent.Initialize: // Init by PlainEditNet
					APIWrapper.pubUniqueTestID = PluginUniqueID;
					privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
					// On failure, settings are not loaded and Error is returned instead of OK.
					if (HlpMain.Initialize() == false)
					{
						// Error occured
						return EventResult.Error;
					}
					HlpMain.LoadSettings();
					return EventResult.OK;

				case PlugEvent.Dispose: // DeInit by PlainEditNet
					HlpMain.SaveSettings();
					return EventResult.OK;

				case PlugEvent.AddMenuItems: // Menu creation by PlainEditNet
					// The menu item id 1 registered here is the id matched in MenuItemClicked
					// below.
					APIWrapper.AddMenuItem("TextConverter", 1, -1);
					break;

				case PlugEvent.MenuOpening: // MenuUpdateCheck by PlainEditNet
					// Assumes the host passes the menu item id as the first argument.
					int id = Convert.ToInt32(oList[0]);
					switch (id)
					{
						case 0:
							// Id 0 is the update check for this entry; its visibility is set to
							// whether any document is open, so it is hidden when none is.
							PlainEditNet.AppCmd(AppCmd.MenuItemVisible, PluginUniqueID, 1, APIWrapper.DocCount() > 0);
							break;
					}
					break;

				case PlugEvent.MenuItemClicked: // MenuClick by PlainEditNet
					// Clicks are ignored when no document is open, yet still report OK.
					if (APIWrapper.DocCount() < 1) break;
					int id1 = Convert.ToInt32(oList[0]);
					if (id1 == 1)
					{
						HlpMain.TextConverterDialog();
					}
					break;
			}
            // Events not handled above, and those that break out of the switch, all return OK.
            return EventResult.OK;
		}
		
		#endregion
	}
}
