using System;
using System.Diagnostics;

namespace HexDump
{
  /// <summary>
  /// Entry point the host loads; it answers information queries and handles events by numeric id.
  /// </summary>
  public class Plugin : PlainEditNetAPI.IPlugin
  {
    #region Constants

    private const string PluginUniqueID = "CyreriaHexDump";

    #endregion

    #region PlainEditNet (property)

    public PlainEditNetAPI.IPlainEditNet PlainEditNet
    {
      get { return privPlainEditNet; }
      set
      {
        privPlainEditNet = value;
        // Also stored in APIWrapper, so the static helpers can reach the host without holding a
        // Plugin instance.
        APIWrapper.pubPlainEditNet = value;
      }
    }
    public PlainEditNetAPI.IPlainEditNet privPlainEditNet = null;
    #endregion
    #region FVI (Private)

    private FileVersionInfo privFVI = null;
    #endregion

    #region PluginCmd

    /// <summary>
    /// Answers host queries by id; unknown ids return null.
    /// </summary>
    public object PluginCmd(int FunctionId, params object[] oList)
    {
      object oResult;
      switch (FunctionId)
      {
        #region UniqueID

        // The unique identifier of the plug-in.
        case PluginUtils.PlugInfo.UniqueID: oResult = PluginUniqueID; break;

        #endregion
        #region Name

        // The (english) name of the plug-in.
        case PluginUtils.PlugInfo.Name: oResult = "HexDump"; break;

        #endregion
        #region Version

        // The version of the plug-in.
        case PluginUtils.PlugInfo.Version:
          // The version is read on the init event, so before that the placeholder version is
          // returned.
          if (privFVI == null)
          {
            oResult = "0.0.0.0";
          }
          else
          {
            try { oResult = privFVI.FileVersion; }
            catch { oResult = "0.0.0.0"; }
          }
          break;

        #endregion
        #region Description

        // The description of the plug-in.
        case PluginUtils.PlugInfo.Description: oResult = "The HexDump plug-in displays a text in a hexadecimal form."; break;

        #endregion

        #region Author

        case PluginUtils.PlugInfo.Author: oResult = "John Sample"; break;

        #endregion
        #region EMail

        case PluginUtils.PlugInfo.EMail: oResult = "info@pluginauthor.example"; break;

        #endregion
        #region WWW

        case PluginUtils.PlugInfo.Website: oResult = "http://www.pluginauthor.example/"; break;

        #endregion

        // --- --- ---

        #region Ev_Action_Init

        // The plug-in awakens and the host interchanges information with the plug-in.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case PluginUtils.PlugEvent.Initialize: oResult = true; break;

        #endregion
        #region Ev_Action_SaveSettings

        // The host tells the plug-in to store its settings.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case PluginUtils.PlugEvent.Dispose: oResult = true; break;

        #endregion
        #region Ev_Action_...

        // The plug-in shall build or refresh its Graphical User Interface.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case PluginUtils.PlugEvent.AddMenuItems: oResult = true; break;
        case PluginUtils.PlugEvent.MenuOpening: oResult = true; break;

        #endregion

        // Unknown Commands
        default: oResult = null; break;
      }
      return oResult;
    }
    #endregion

    #region EventHandler

    /// <summary>
    /// Handles host events; ids not handled below still return OK.
    /// </summary>
    public object EventHandler(int EventId, params object[] oList)
    {
      int iTag;
      switch (EventId)
      {
        #region Ev_Action_Init

        // The plug-in awakens and the host interchanges information with the plug-in.
        // Parameter:
        //   None
        // Return:
        //   Enum of type PluginUtils.EventResult
        case PluginUtils.PlugEvent.Initialize:
          // Must run before menu items are added, because AddMenuItem passes this id to the host.
          APIWrapper.pubUniqueTestID = PluginUniqueID;

          // Read the "real" version number of this plug-in DLL from its resources.
          privFVI = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

          if (HlpMain.Initialize() == false) return PluginUtils.EventResult.Error;
          // A failed load is ignored, so the built-in defaults in Settings stay in use.
          HlpMain.LoadSettings();
          return PluginUtils.EventResult.OK;
        #endregion
        #region Ev_Action_SaveSettings

        // The host tells the plug-in to store its settings.
        // Parameter:
        //   None
        // Return:
        //   Enum of type PluginUtils.EventResult
        case PluginUtils.PlugEvent.Dispose:
          HlpMain.SaveSettings();
          return PluginUtils.EventResult.OK;
        #endregion

        #region Ev_UIAction_...

        // The plug-in shall build or refresh its Graphical User Interface.
        // Parameter:
        //   None
        // Return:
        //   Enum of type PluginUtils.EventResult
        #region AddMenuItems

        case PluginUtils.PlugEvent.AddMenuItems:
          // Tag 1000 is the id that comes back in the click event (1007) and in the enable call in
          // case 1008.
          APIWrapper.AddMenuItem("HexDump...", 1000, -1);
          break;
        #endregion
        #region UpdateUI

        case PluginUtils.PlugEvent.MenuOpening:
          iTag = Convert.ToInt32(oList[0]);
          switch (iTag)
          {
            case 0:
              // Shows the menu item only while at least one document is open.
              PlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemVisible, PluginUniqueID, 1000, (APIWrapper.DocCount() > 0));
              break;
          }
          break;
        #endregion

        #endregion

        #region Ev_Cmd_Clicked_...

        // If the parameter is equal to the ID of a plug-in command (see above). you have to handle the command in this function.
        // Parameter:
        //   [0] = Int32 -> MenuItemID
        // Return:
        //   Enum of type PluginUtils.EventResult

        case PluginUtils.PlugEvent.MenuItemClicked:
          // Repeats the document check in case the click arrives when no document is open.
          if (APIWrapper.DocCount() < 1) break;
          iTag = Convert.ToInt32(oList[0]);
          switch (iTag)
          {
            case 1000:
              HlpMain.HexDump();
              break;
          }
          break;
        #endregion
      }
      return PluginUtils.EventResult.OK;
    }
    #endregion
  }
}
