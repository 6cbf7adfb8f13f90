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
        case 100: oResult = PluginUniqueID; break;

        #endregion
        #region Name

        // The (english) name of the plug-in.
        case 101: oResult = "HexDump"; break;

        #endregion
        #region Version

        // The version of the plug-in.
        case 102:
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
        case 103: oResult = "The HexDump plug-in displays a text in a hexadecimal form."; break;

        #endregion

        #region Author

        case 104: oResult = "John Sample"; break;

        #endregion
        #region EMail

        case 105: oResult = "info@pluginauthor.example"; break;

        #endregion
        #region WWW

        case 106: oResult = "http://www.pluginauthor.example/"; break;

        #endregion

        // --- --- ---

        #region Ev_Action_Init

        // The plug-in awakens and the host interchanges information with the plug-in.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case 1001: oResult = true; break;

        #endregion
        #region Ev_Action_SaveSettings

        // The host tells the plug-in to store its settings.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case 1002: oResult = true; break;

        #endregion
        #region Ev_Action_...

        // The plug-in shall build or refresh its Graphical User Interface.
        // Parameter:
        //   None
        // Return:
        //   True, if the plug-in allows the event.
        case 1006: oResult = true; break;
        case 1008: oResult = true; break;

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
        case 1001:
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
        case 1002:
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

        case 1006:
          // Tag 1000 is the id that comes back in the click event (1007) and in the enable call in
          // case 1008.
          APIWrapper.AddMenuItem("HexDump...", 1000, -1);
          break;
        #endregion
        #region UpdateUI

        case 1008:
          iTag = Convert.ToInt32(oList[0]);
          switch (iTag)
          {
            case 0:
              // Enables the menu item only while at least one document is open.
              PlainEditNet.AppCmd(103, PluginUniqueID, 1000, (APIWrapper.DocCount() > 0));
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

        case 1007:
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
