/*
 * Gives the plug-in typed static calls into the host. Each method forwards a PluginUtils.AppCmd
 * command and its arguments to pubPlainEditNet.AppCmd, then casts the returned object to the
 * expected type. Both static fields are shared state that must be set before any call; a null
 * pubPlainEditNet throws NullReferenceException. Overloads without a document index pass -1 to
 * their indexed counterpart.
 */
using System.Drawing;
using System.Windows.Forms;
using PlainEditNetAPI;

class APIWrapper
{
  /// <summary>
  /// Host interface that every call goes through; it stays null until assigned from outside this
  /// class.
  /// </summary>
  public static IPlainEditNet pubPlainEditNet = null;
  /// <summary>
  /// Passed to the host with every MenuItemAdd call; null until set.
  /// </summary>
  public static string pubUniqueTestID = null;

  #region GetPath...

  public static string GetAppPath()
  {
    return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppPath);
  }
  #endregion
  #region GetUserDataPath

  public static string GetUserDataPath()
  {
    return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetUserDataPath);
  }
  #endregion

  #region AddMenuItem

  /// <summary>
  /// Wraps the text and integer tag in a new ToolStripMenuItem. A negative iParent is sent as null
  /// and any other value as a boxed int, so -1 means no parent item. The reply is unboxed to bool,
  /// which throws if the host returns null.
  /// </summary>
  public static bool AddMenuItem(string sText, int iTag, int iParent, Image imgIcon)
  {
    ToolStripMenuItem toolstripMenuItemAdd = new ToolStripMenuItem();
    toolstripMenuItemAdd.Text = sText;
    toolstripMenuItemAdd.Tag = iTag;
    object oParent;
    if (iParent < 0) oParent = null; else oParent = iParent;
    return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemAdd, pubUniqueTestID, oParent, toolstripMenuItemAdd, imgIcon);
  }

  public static bool AddMenuItem(string sText, int iTag, int iParent)
  {
    return AddMenuItem(sText, iTag, iParent, null);
  }
  #endregion

  #region GetDocInfo...

  /// <summary>
  /// Members take the values 0 to 3 in declaration order, and GetDocInfoFileEncodingSave casts the
  /// host's result straight to this type, so reordering them changes how encodings are read.
  /// </summary>
  public enum FileEncoding
  {
    Default, UTF8, UnicodeLE, UnicodeBE
  }

  public static FileEncoding GetDocInfoFileEncodingSave(int iDocIndex)
  {
    return (FileEncoding)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileEncodingSave, iDocIndex);
  }

  public static FileEncoding GetDocInfoFileEncodingSave()
  {
    return GetDocInfoFileEncodingSave(-1);
  }

  public static string GetDocInfoFileTitle(int iDocIndex)
  {
    return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileTitle, iDocIndex);
  }

  public static string GetDocInfoFileTitle()
  {
    return GetDocInfoFileTitle(-1);
  }
  #endregion

  #region AddDoc

  public static bool AddDoc(string sFileName, string sTitle)
  {
    return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.AddDoc, sFileName, sTitle);
  }
  #endregion
  #region DocCount

  public static int DocCount()
  {
    return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.DocCount);
  }
  #endregion

  #region SetText

  public static bool SetText(int iDocIndex, string sText)
  {
    return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetText, iDocIndex, sText);
  }

  public static bool SetText(string sText)
  {
    return SetText(-1, sText);
  }
  #endregion
  #region GetSelOrAllText

  public static string GetSelOrAllText(int iDocIndex)
  {
    return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelOrAllText, iDocIndex);
  }

  public static string GetSelOrAllText()
  {
    return GetSelOrAllText(-1);
  }
  #endregion
  #region SetSelOrAllText

  public static bool SetSelOrAllText(int iDocIndex, string sText)
  {
    return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelOrAllText, iDocIndex, sText);
  }

  public static bool SetSelOrAllText(string sText)
  {
    return SetSelOrAllText(-1, sText);
  }
  #endregion
}
