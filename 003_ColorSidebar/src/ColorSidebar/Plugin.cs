/*
 * Implements the host editor's plug-in contract. The host asks for metadata and supported events
 * through PluginCmd and drives the lifecycle through EventHandler. Setting PlainEditNet also
 * copies the host reference into APIWrapper, which the Initialize and sidebar handlers call into.
 * Initialize reads the version and loads settings through HlpMain, Dispose saves them, and
 * AddSideBarPanel places a color form's panel into a host sidebar panel.
 */
using System;
using System.Linq;
using PlainEditNetAPI;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace ColorSidebar
{
    public class Plugin : IPlugin
    {
        /// <summary>
        /// Returned for the UniqueID query and also copied into APIWrapper on Initialize, so both
        /// report the same identifier.
        /// </summary>
        private const string PluginUniqueID = "CyreriaColorSidebar";

        public IPlainEditNet privPlainEditNet;
        /// <summary>
        /// Stays null until the Initialize event runs, so a version query before then reports
        /// 0.0.0.0.
        /// </summary>
        private FileVersionInfo privFVI;

        private formSidebar privSideBarForm;
        private Panel privSideBarPanel;

        public IPlainEditNet PlainEditNet
        {
            get
            {
                return (privPlainEditNet);
            }
            set
            {
                privPlainEditNet = value;
                // Mirrors the host reference into APIWrapper's static field, so helper code can
                // reach the host without this instance.
                APIWrapper.pubPlainEditNet = value;
            }
        }

        /// <summary>
        /// Returns a string for each info id and true for each event id this plug-in handles. Any
        /// other id returns null, including AddMenuItems, even though EventHandler has a case for
        /// it.
        /// </summary>
        public object PluginCmd(int FunctionId, params object[] oList)
        {
            switch (FunctionId)
            {
                case PluginUtils.PlugInfo.UniqueID:
                    return (PluginUniqueID);
                case PluginUtils.PlugInfo.Name:
                    return ("Color Sidebar");
                case PluginUtils.PlugInfo.Version:
                    if (privFVI != null)
                    {
                        // Any exception while reading the file version falls back to the same
                        // placeholder used when no version info exists.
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
                case PluginUtils.PlugInfo.Description:
                    return ("The plug-in enables you to select a color from a sidebar panel. The color can be inserted into the document.");
                case PluginUtils.PlugInfo.Author:
                    return ("Plugin Author");
                case PluginUtils.PlugInfo.EMail:
                    return ("info@plugin-maker.example");
                case PluginUtils.PlugInfo.Website:
                    return ("http://www.plugin-maker.example/");

                case PluginUtils.PlugEvent.Initialize:
                    return (true);

                case PluginUtils.PlugEvent.Dispose: 
                    return (true);

                case PluginUtils.PlugEvent.AddSideBarPanel:
                    return (true);

                case PluginUtils.PlugEvent.SideBarButtonClicked:
                    return (true);
            }

            return (null);
        }

        public object EventHandler(int EventId, params object[] oList)
        {
            switch (EventId)
            {
                case PluginUtils.PlugEvent.Initialize:
                    APIWrapper.pubUniqueTestID = PluginUniqueID;
                    // Reads the version resource from this plug-in assembly's own file on disk.
                    privFVI = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                    // When HlpMain.Initialize fails, Error is returned and settings are not
                    // loaded.
                    if (!HlpMain.Initialize())
                    {
                        return (PluginUtils.EventResult.Error);
                    }

                    HlpMain.LoadSettings();

                    return (PluginUtils.EventResult.OK);
                
                case PluginUtils.PlugEvent.Dispose:
                    HlpMain.SaveSettings();

                    return (PluginUtils.EventResult.OK);

                case PluginUtils.PlugEvent.AddSideBarPanel:
                    privSideBarPanel = APIWrapper.AddSideBarPanel("Color", ColorSidebar.Properties.Resources.palette);

                    // When the host returns no panel, no form is created and the sidebar stays
                    // empty.
                    if (privSideBarPanel != null)
                    {
                        privSideBarForm = new formSidebar();
                        // Only the form's panel is moved under the host panel, so its controls
                        // appear inside the sidebar.
                        privSideBarForm.pubPanel.Parent = privSideBarPanel;
                    }

                    break;

                case PluginUtils.PlugEvent.AddMenuItems:
                    break;

                default:
                   break;
            }

            // Every event without its own result, including unknown ids, reports OK.
            return (PluginUtils.EventResult.OK);
        }
    }
}
