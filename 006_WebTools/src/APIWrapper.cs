/*
 * Exposes typed static shortcuts over the host's single command entry point. Every method sends a
 * numeric code from PluginUtils.AppCmd, plus its own arguments, to pubPlainEditNet.AppCmd and
 * casts the returned object to the expected type. The host handle and the plugin identifier live
 * in two shared static fields, and both must be assigned before any method is called. Overloads
 * without a document index pass -1 in its place and leave the host to decide which document that
 * means.
 */
using System.Windows.Forms;
using System.Drawing;

using PlainEditNetAPI;

//  ***********************************************************************
//  File: APIWrapper.cs
//
//  Contains some functions to access the host application API
//  from plugins by events or other excecutable code
//  ***********************************************************************

internal class APIWrapper
{
    /// <summary>
    /// Shared host handle used by every method; while it is still null, any call throws a
    /// NullReferenceException.
    /// </summary>
    public static IPlainEditNet pubPlainEditNet = null;

    /// <summary>
    /// Sent as the first argument of the menu-item command so the host can tell which plugin added
    /// the item; nothing in this class assigns it.
    /// </summary>
    public static string pubUniqueTestID = null;

    public static string GetAppVersion()
    {
        // The host returns an untyped object: a null result passes through the string cast as
        // null, and a result that is not a string makes the cast throw.
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppVersion);
    }

    public static string GetAppPath()
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetAppPath);
    }

    public static string GetUserDataPath()
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetUserDataPath);
    }       

    /// <summary>
    /// Builds the menu item locally and hands it to the host; the caller's code for the item
    /// travels in Tag as a boxed int.
    /// </summary>
    public static bool AddMenuItem(string sText, int iTag, int iParent, Image imgIcon)
    {
        ToolStripMenuItem toolItem = new ToolStripMenuItem();

        toolItem.Text = sText;
        toolItem.Tag = iTag;

        object objParent;

        // A negative parent index means no parent: iParent = -1 sends null, while iParent = 3
        // sends the boxed value 3.
        if (iParent < 0)
        {
            objParent = null;
        }
        else
        {
            objParent = iParent;
        }

        // The host command fixes the argument order as plugin id, parent, item, icon; the bool
        // cast throws if the host returns null or a value that is not a bool.
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.MenuItemAdd, pubUniqueTestID, objParent, toolItem, imgIcon);
    }   

    public static bool AddMenuItem(string sText, int iTag, int iParent)
    {
        // Passes a null icon, so the item is added without an image.
        return (AddMenuItem(sText, iTag, iParent, null));
    }

    public static string GetDocInfoFileName(int iDocIndex)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileName, iDocIndex);
    }

    public static string GetDocInfoFileName()
    {
        // -1 takes the place of a document index, and every parameterless overload below uses the
        // same convention.
        return GetDocInfoFileName(-1);
    }

    public static string GetDocInfoFileTitle(int iDocIndex)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoFileTitle, iDocIndex);
    }

    public static string GetDocInfoFileTitle()
    {
        return (GetDocInfoFileTitle(-1));
    }

    public static bool GetDocInfoIsSaved(int iDocIndex)
    {
        // Unboxing into bool throws if the host returns null, so a missing answer surfaces as an
        // exception rather than as false.
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetDocInfoIsSaved, iDocIndex);

    }

    public static bool GetDocInfoIsSaved()
    {
        return (GetDocInfoIsSaved(-1));
    }

    public static string GetEOLStr(int iDocIndex)
    {
       return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetEOLStr,iDocIndex);
    }

    public static string GetEOLStr()
    {
       return GetEOLStr(-1);
    }

    public static bool AddDoc(string sFileName, string sTitle)
    {
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.AddDoc, sFileName, sTitle);
    }

    public static bool InsertTag(string sStart, string sSelect, string sEnd)
    {
        // Unlike the other text commands, this one always sends -1 as the document index, and no
        // overload lets a caller choose another document.
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.InsertTag, -1, sStart, sSelect, sEnd);
    }

    public static int DocCount()
    {
        // Follows the same unboxing rule as the bool commands: a null result throws instead of
        // reading as zero.
        return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.DocCount);
    }

    public static void SetEditorFocus()
    {
        // The host's return value is discarded.
        pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetEditorFocus);
    }    

    public static string GetText(int iDocIndex)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetText, iDocIndex);
    }

    public static string GetText()
    {
        return (GetText(-1));
    }

    public static bool SetText(int iDocIndex, string sText)
    {
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetText, iDocIndex, sText);
    }

    public static bool SetText(string sText)
    {
        return (SetText(-1, sText));
    }

    public static string GetSelText(int iDocIndex)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelText, iDocIndex);
    }

    public static string GetSelText()
    {
        return (GetSelText(-1));
    }

    public static string GetSelOrAllText(int iDocIndex)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelOrAllText, iDocIndex);
    }

    public static string GetSelOrAllText()
    {
        return (GetSelOrAllText(-1));
    }

    public static bool SetSelOrAllText(int iDocIndex, string sText)
    {
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelOrAllText, iDocIndex, sText);
    }

    public static bool SetSelOrAllText(string sText)
    {
        return (SetSelOrAllText(-1, sText));
    }

    public static int GetSelLength(int iDocIndex)
    {
        return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.GetSelLength, iDocIndex);
    }

    public static int GetSelLength()
    {
        return (GetSelLength(-1));
    }

    public static bool SetSelLength(int iDocIndex, int iPosition)
    {
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelLength, iDocIndex, iPosition);
    }

    public static bool SetSelLength(int iPosition)
    {
        return (SetSelLength(-1, iPosition));
    }

    public static bool SetSelStart(int iDocIndex, int iPosition)
    {
        return (bool)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.SetSelStart, iDocIndex, iPosition);
    }

    public static bool SetSelStart(int iPosition)
    {
        return (SetSelStart(-1, iPosition));
    }

    public static int PosFromLineAndColumn(int iDocIndex, int iLine, int iColumn)
    {
        // Line and column are forwarded unchanged, so whatever base the host counts from applies
        // to both.
        return (int)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.PosFromLineAndColumn, iDocIndex, iLine, iColumn);
    }

    public static int PosFromLineAndColumn(int iLine, int iColumn)
    {
        return (PosFromLineAndColumn(-1, iLine, iColumn));
    }

    public static void ScrollToCaret(int iDocIndex)
    {
        pubPlainEditNet.AppCmd(PluginUtils.AppCmd.ScrollToCaret, iDocIndex);
    }

    public static void ScrollToCaret()
    {
        ScrollToCaret(-1);
    }

    public static string HtmlSpCharEncode(string sText, bool bUseUniCodes)
    {
        return (string)pubPlainEditNet.AppCmd(PluginUtils.AppCmd.HtmlSpCharEncode, sText, bUseUniCodes);
    }

    public static string HtmlSpCharEncode(string sText)
    {
        // Sets the flag to false for callers that pass only the text.
        return HtmlSpCharEncode(sText, false);
    }
}   
