using System;
using System.Linq;
using PlainEditNetAPI;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace ColorSidebar
{
    /// <summary>
    /// Entry point the host drives through two dispatchers: PluginCmd answers queries by command
    /// id, EventHandler reacts to lifecycle and UI events.
    /// </summary>
    public class Plugin : IPlugin
    {
        private const string PluginUniqueID = "CyreriaColorSidebar";

        public IPlainEditNet privPlainEditNet;
        private FileVersionInfo privFVI;

        private formSidebar privSideBarForm;
        private Panel privSideBarPanel;

        public IPlainEditNet PlainEditNet
        {
            get
            {
                return (privPlainEditNet);
            }
            // Setting the host interface also hands it to APIWrapper, so the wrapper's static
            // calls use the same host instance as this plug-in.
            set
            {
                privPlainEditNet = value;
                APIWrapper.pubPlainEditNet = value;
            }
        }

        public object PluginCmd(int FunctionId, params object[] oList)
        {
            switch (FunctionId)
            {
                case (int)PluginUtils.Command.GUID:
                    return (PluginUniqueID);
                case (int)PluginUtils.Command.Name:
                    return ("Color Sidebar");
                case (int)PluginUtils.Command.Version:
                    if (privFVI != null)
                    {
                        try
                        {
                            return (privFVI.FileVersion);
                        }
                        catch
                        {
                            return ("0.0.0.0");
                        }
                    }
                    else
                    {
                        return ("0.0.0.0");
                    }
                case (int)PluginUtils.Command.Comments:
                    return ("The plug-in enables you to select a color from a sidebar panel. The color can be inserted into the document.");
                case (int)PluginUtils.Command.Author:
                    return ("Plugin Author");
                case (int)PluginUtils.Command.Email:
                    return ("info@plugin-maker.example");
                case (int)PluginUtils.Command.Url:
                    return ("http://www.plugin-maker.example/");

                case (int)PluginUtils.Command.StartStopFor1001:
                    return (true);

                case (int)PluginUtils.Command.StartStopFor1002: 
                    return (true);

                case (int)PluginUtils.Command.StartStopFor1009:
                    return (true);

                case (int)PluginUtils.Command.StartStopFor1010:
                    return (true);
            }

            // Unknown command ids return null rather than a default value.
            return (null);
        }

        public object EventHandler(int EventId, params object[] oList)
        {
            switch (EventId)
            {
                case (int)PluginUtils.Event.PluginInit:
                    APIWrapper.pubUniqueTestID = PluginUniqueID;
                    privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                    // If initialization fails, settings are never loaded and the host receives
                    // Error instead of OK.
                    if (!HlpMain.Initialize())
                    {
                        return (PluginUtils.EventResult.Error);
                    }

                    HlpMain.LoadSettings();

                    return (PluginUtils.EventResult.OK);
                
                case (int)PluginUtils.Event.PluginExit:
                    HlpMain.SaveSettings();

                    return (PluginUtils.EventResult.OK);

                case (int)PluginUtils.Event.AddSideBarPanel:
                    // The sidebar form is created only when the host actually supplies a panel; a
                    // null panel leaves privSideBarForm unset.
                    privSideBarPanel = APIWrapper.AddSideBarPanel("Color", ColorSidebar.Properties.Resources.palette);

                    if (privSideBarPanel != null)
                    {
                        privSideBarForm = new formSidebar();
                        // Reparenting the form's panel moves its controls into the host sidebar,
                        // so the form itself is never shown.
                        privSideBarForm.pubPanel.Parent = privSideBarPanel;
                    }

                    break;

                case (int)PluginUtils.Event.AddMenuPluginsEx:
                    break;

                default:
                   break;
            }

            // Every event except a failed init reports OK, including unhandled ids.
            return (PluginUtils.EventResult.OK);
        }
    }
}
