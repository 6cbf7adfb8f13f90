namespace PlainEditNetAPI
{
  /// <summary>
  /// The host side of the plug-in contract: plug-ins send their commands by number (see
  /// PluginUtils.AppCmd) and cast the reply to the type that the command returns.
  /// </summary>
  public interface IPlainEditNet
  {
    object AppCmd(int CommandId, params object[] oList);
  }

  /// <summary>
  /// The plug-in side of the contract: the host hands itself over through PlainEditNet, asks for
  /// information and event flags through PluginCmd and sends its events to EventHandler.
  /// </summary>
  public interface IPlugin
  {
    IPlainEditNet PlainEditNet { get; set; }
    object PluginCmd(int FunctionId, params object[] oList);
    object EventHandler(int EventId, params object[] oList);
  }

  public static class Enums
  {
    /// <summary>
    /// The events the host sends to the plug-ins; the numbers are those of PluginUtils.PlugEvent.
    /// </summary>
    public enum PluginEvents
    {
      Initialize = 1001,
      Dispose = 1002,
      Configure = 1003,
      AppLoaded = 1004,
      AppShown = 1005,
      AddMenuItems = 1006,
      MenuItemClicked = 1007,
      MenuOpening = 1008,
      AddSideBarPanel = 1009,
      SideBarButtonClicked = 1010
    }
  }
}
