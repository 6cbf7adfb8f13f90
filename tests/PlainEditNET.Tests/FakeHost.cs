using System.Collections.Generic;
using PlainEditNetAPI;

namespace PlainEditNET.Tests
{
  /// <summary>
  /// Test helper: a host that answers a plug-in's AppCmd calls from a dictionary and records the
  /// text the plug-in writes back, so the plug-ins' own rules can be tested without the editor.
  /// </summary>
  public class FakeHost : IPlainEditNet
  {
    public Dictionary<int, object> Replies = new Dictionary<int, object>();
    public string Written;

    public object AppCmd(int CommandId, params object[] oList)
    {
      if (CommandId == 2103 || CommandId == 2107) Written = (string)oList[1];
      object oReply;
      return Replies.TryGetValue(CommandId, out oReply) ? oReply : true;
    }
  }
}
