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
				// The wrapper keeps its own copy of the host reference, so every assignment must
				// go through this setter to keep both in step.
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
				case 100:
					return PluginUniqueID;

				case 101:
					return "TextConverter";

				case 102:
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

				case 103:
					return "The TextConverter plug-in provides various text conversion functions.";

				case 104:
					return "Jane Example";

				case 105:
					return "info@textplugins.example";

				case 106:
					return "http://www.textplugins.example/";

				case 1001:
					return true;

				case 1002:
					return true;

				case 1006:
					return true;

				case 1008:
					return true;

                case 1007:
					break;
			}
			return null;
		}

		public object EventHandler(int EventId, params object[] oList) // FUN-Handler
		{
            switch (EventId)
			{
				case 1001: // Init by PlainEditNet
					APIWrapper.pubUniqueTestID = PluginUniqueID;
					privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
					// Settings load only after initialization succeeds; on failure the host gets
					// Error and nothing is loaded.
					if (HlpMain.Initialize() == false)
					{
						// Error occured
						return EventResult.Error;
					}
					HlpMain.LoadSettings();
					return EventResult.OK;

				case 1002: // DeInit by PlainEditNet
					HlpMain.SaveSettings();
					return EventResult.OK;

				case 1006: // Menu creation by PlainEditNet
					APIWrapper.AddMenuItem("TextConverter", 1, -1);
					break;

				case 1008: // MenuUpdateCheck by PlainEditNet
					int id = Convert.ToInt32(oList[0]);
					switch (id)
					{
						case 0:
							// Id 0 is the update check for this entry; its enabled state is set to
							// whether any document is open, so it greys out when none is.
							PlainEditNet.AppCmd(103, PluginUniqueID, 1, APIWrapper.DocCount() > 0);
							break;
					}
					break;

				case 1007: // MenuClick by PlainEditNet
					// The click is ignored with no open document, since the host may still deliver
					// it before the next update check.
					if (APIWrapper.DocCount() < 1) break;
					int id1 = Convert.ToInt32(oList[0]);
					if (id1 == 1)
					{
						HlpMain.TextConverterDialog();
					}
					break;
			}
            return EventResult.OK;
		}
		
		#endregion
	}
}
