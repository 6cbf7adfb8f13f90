/*
 * Keeps application settings in an XmlDocument and addresses values by dot-separated paths below a
 * root node, such as "Colors.Saved". Readers walk the path with GetNodeByPath and return the
 * caller's default when a node is missing or its text fails to convert. Writers use CreatePath,
 * which reuses matching elements and appends missing ones. Tag and attribute names match
 * case-insensitively unless CaseSesitiveTags is set. The file constructor either loads a document
 * or builds a declaration plus a "gAppSettings" root. The default constructor only adds a
 * declaration, so CreateRootNode must be called before any path method returns a node.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace ColorSidebar
{
  public class XmlAppSettings
  {
    /// <summary>
    /// This is the single document that owns every node this class creates or looks up.
    /// </summary>
    private XmlDocument privXML = new XmlDocument();
    /// <summary>
    /// Stays null until a load succeeds or CreateRootNode runs; every path lookup and every write
    /// returns null or false while it is null.
    /// </summary>
    private XmlNode privRootNode;
    /// <summary>
    /// Defaults to false, which makes name matching ignore case.
    /// </summary>
    private bool privCaseSensitiveTags;
    /// <summary>
    /// SetValue(bool) writes these strings, and GetValueBool accepts the true string alongside its
    /// fixed spellings.
    /// </summary>
    public string privTrueValue = "1";
    public string privFalseValue = "0";

    public XmlAppSettings()
    {
      CreateXmlDeclaration("utf-8");
    }

    /// <summary>
    /// If loading fails, the store falls back to an empty document with a "gAppSettings" root.
    /// Callers therefore get defaults on reads, and writes build a fresh tree.
    /// </summary>
    public XmlAppSettings(string sFileName)
    {
      if (!LoadFromFile(sFileName))
      {
        try
        {
          CreateXmlDeclaration("utf-8");
          CreateRootNode("gAppSettings");
        }
        catch
        {
        }
      }
    }

    public bool LoadFromFile(string sFileName)
    {
      try
      {
        // With the resolver cleared, loading does not fetch external resources such as DTDs
        // referenced by the file.
        privXML.XmlResolver = null;
        privXML.Load(sFileName);
        // The first child is normally the XML declaration, which has no children, so the root
        // moves to its sibling. For example, "<?xml ...?><gAppSettings>…" yields gAppSettings. If
        // a file has no declaration and an empty root element, the root ends up null.
        privRootNode = privXML.FirstChild;
        if (!privRootNode.HasChildNodes)
          privRootNode = privRootNode.NextSibling;
        return true;
      }
      catch
      {
        CreateXmlDeclaration("utf-8");
        return false;
      }
    }

    public bool SaveToFile(string sFileName)
    {
      try
      {
        privXML.Save(sFileName);
        return true;
      }
      catch
      {
        return false;
      }
    }

    public bool CaseSesitiveTags
    {
      get
      {
        return privCaseSensitiveTags;
      }
      set
      {
        privCaseSensitiveTags = value;
      }
    }
    /// <summary>
    /// Only affects later writes and comparisons; values already in the document keep their old
    /// text.
    /// </summary>
    public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
    {
      privTrueValue = sTrueValue;
      privFalseValue = sFalseValue;
    }

    /// <summary>
    /// The declaration uses version "1.0", and passing null omits the standalone attribute. Errors
    /// from creating or appending the declaration are swallowed.
    /// </summary>
    public void CreateXmlDeclaration(string sEncoding)
    {
      try
      {
        XmlDeclaration xmldecl;
        xmldecl = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
        privXML.AppendChild(xmldecl);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Call this only when the document has no element yet, since XmlDocument accepts a single
    /// document element and throws on a second one.
    /// </summary>
    public void CreateRootNode(string sRootNodeName)
    {
      XmlElement rootElement = privXML.CreateElement(sRootNodeName);
      privRootNode = privXML.AppendChild(rootElement);
    }

    public void Clear()
    {
      // This also removes the declaration, so a new root has to be created before paths work
      // again.
      privXML.RemoveAll();
      privRootNode = null;
    }

    /// <summary>
    /// Returns an existing child whose name matches under the CaseSesitiveTags rule, and appends a
    /// new element only when none matches. Repeated writes to one path therefore reuse a single
    /// node.
    /// </summary>
    private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName)
    {
      if (Node == null) return null;
      if (string.IsNullOrEmpty(sNodeName)) return null;

      if (Node.HasChildNodes)
      {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
        {
          if (privCaseSensitiveTags ? Node.ChildNodes[i].Name == sNodeName
              : Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
            return Node.ChildNodes[i];
        }
      }
      XmlElement sNode = privXML.CreateElement(sNodeName);
      return Node.AppendChild(sNode);
    }

    /// <summary>
    /// Walks the path and creates each missing segment; for example, "Colors.Saved" ensures
    /// root/Colors/Saved exists. Segments are not trimmed. An empty segment, as in "a..b", returns
    /// null after the earlier segments have already been created.
    /// </summary>
    public XmlNode CreatePath(string sPath)
    {
      XmlNode CurrentNode = privRootNode;
      XmlNode ChildNode = null;

      if (privRootNode == null) return null;
      if (sPath.Trim() == "") return null;
      string[] sNodeArray = sPath.Split('.');

      for (int i = 0; i < sNodeArray.Length; i++)
      {
        ChildNode = CreateChildNodeByName(CurrentNode, sNodeArray[i]);
        if (ChildNode == null) return null;
        CurrentNode = ChildNode;
      }
      return ChildNode;
    }

    public XmlNode GetChildNodeByName(XmlNode Node, string sNodeName)
    {
      if (Node == null) return null;
      if (!Node.HasChildNodes) return null;
      for (int i = 0; i < Node.ChildNodes.Count; i++)
      {
        if (privCaseSensitiveTags)
        {
          if (Node.ChildNodes[i].Name == sNodeName)
            return Node.ChildNodes[i];
        }
        else //cale nezalezi na velkosti pismen.
        {
          if (Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
            return Node.ChildNodes[i];
        }
      }
      return null;
    }

    public XmlNode GetRootNode()
    {
      return privRootNode;
    }

    public string GetAttribValueByName(XmlNode Node, string sAttribName)
    {
      if (Node == null) return null;
      if (Node.Attributes.Count < 1) return null;
      for (int i = 0; i < Node.Attributes.Count; i++)
      {
        if (privCaseSensitiveTags)
        {
          if (Node.Attributes[i].Name == sAttribName)
            return Node.Attributes[i].Value;
        }
        else //cale nezalezi na velkosti pismen.
        {
          if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
            return Node.Attributes[i].Value;
        }
      }
      return null;
    }

    public string GetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue)
    {
      string s = GetAttribValueByName(Node, sAttribName);
      if (s == null) return sDefaultValue;
      return s;
    }

    /// <summary>
    /// This is the read-only counterpart of CreatePath: it never adds nodes, and it returns null as
    /// soon as any segment is missing.
    /// </summary>
    public XmlNode GetNodeByPath(string sPath)
    {
      XmlNode CurrentNode = privRootNode;
      XmlNode ChildNode = null;
      if (privRootNode == null) return null;
      if (sPath.Trim() == "") return null;
      string[] sNodeArray = sPath.Split('.');

      for (int i = 0; i < sNodeArray.Length; i++)
      {
        ChildNode = GetChildNodeByName(CurrentNode, sNodeArray[i]);
        if (ChildNode == null) return null;
        CurrentNode = ChildNode;
      }
      return ChildNode;
    }

    /// <summary>
    /// Fails when a sibling with the new name already exists under the current case rule. The new
    /// node is appended as the parent's last child and receives only the inner XML, so the children
    /// and text move but the old node's attributes do not.
    /// </summary>
    public bool RenameNode(XmlNode node, string sNewName)
    {
      if (node == null) return false;
      if (node.ParentNode == null) return false;
      if (GetChildNodeByName(node.ParentNode, sNewName) != null) return false;
      XmlNode newNode = CreateChildNodeByName(node.ParentNode, sNewName);
      if (newNode == null) return false;
      newNode.InnerXml = node.InnerXml;
      node.ParentNode.RemoveChild(node);
      return true;
    }
    /// <summary>
    /// InnerText joins the text of all descendants, so a node that holds child elements returns
    /// their combined text.
    /// </summary>
    public string GetValueString(string sPath, string sDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      if (sNode != null)
        return sNode.InnerText;
      else
        return sDefaultValue;
    }
    public string GetValueString(string sPath)
    {
      return GetValueString(sPath, null);
    }

    /// <summary>
    /// Empty text, non-numeric text and values out of range all return the default; for example,
    /// "42" gives 42, while "3000000000" overflows and gives iDefaultValue.
    /// </summary>
    public int GetValueInt(string sPath, int iDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      int ret;
      if (sNode != null)
      {
        try
        {
          ret = Convert.ToInt32(sNode.InnerText);
        }
        catch
        {
          ret = iDefaultValue;
        }
      }
      else
      {
        return iDefaultValue;
      }
      return ret;
    }

    public long GetValueLong(string sPath, long iDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      long ret;
      if (sNode != null)
      {
        try
        {
          ret = Convert.ToInt64(sNode.InnerText);
        }
        catch
        {
          ret = iDefaultValue;
        }
      }
      else
      {
        return iDefaultValue;
      }
      return ret;
    }

    /// <summary>
    /// A negative string such as "-1" overflows the unsigned conversion and returns the default.
    /// </summary>
    public uint GetValueUInt(string sPath, uint iDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      uint ret;
      if (sNode != null)
      {
        try
        {
          ret = Convert.ToUInt32(sNode.InnerText);
        }
        catch
        {
          ret = iDefaultValue;
        }
      }
      else
      {
        return iDefaultValue;
      }
      return ret;
    }

    public ulong GetValueULong(string sPath, ulong iDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      ulong ret;
      if (sNode != null)
      {
        try
        {
          ret = Convert.ToUInt64(sNode.InnerText);
        }
        catch
        {
          ret = iDefaultValue;
        }
      }
      else
      {
        return iDefaultValue;
      }
      return ret;
    }

    /// <summary>
    /// The text is trimmed and lower-cased, then compared with "1", "true", "yes", "y" and the
    /// configured true string. Any other text, such as "maybe", gives false rather than the
    /// default; the default is returned only when the node is missing.
    /// </summary>
    public bool GetValueBool(string sPath, bool bDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      string s;
      bool ret;
      if (sNode != null)
      {
        try
        {
          s = sNode.InnerText.Trim().ToLower();
          ret = (s == "1" || s == "true" ||
            s == "yes" || s == "y" || s == privTrueValue.ToLower());
        }
        catch
        {
          ret = bDefaultValue;
        }
      }
      else
      {
        return bDefaultValue;
      }
      return ret;
    }

    /// <summary>
    /// The text is read as a signed ARGB integer, so alpha is restored as well; for example, -65536
    /// gives opaque red.
    /// </summary>
    public Color GetValueColor(string sPath, Color clDefaultValue)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      Color ret;
      if (sNode != null)
      {
        try
        {
          ret = Color.FromArgb(Convert.ToInt32(sNode.InnerText));
        }
        catch
        {
          ret = clDefaultValue;
        }
      }
      else
      {
        return clDefaultValue;
      }
      return ret;
    }

    /// <summary>
    /// Collects the text of every child, whatever the child is named. A missing path gives an empty
    /// list rather than null.
    /// </summary>
    public List<string> GetValueListOfStrings(string sPath)
    {
      XmlNode sNode = GetNodeByPath(sPath);
      List<string> ret = new List<string>();
      if (sNode != null)
      {
        for (int i = 0; i < sNode.ChildNodes.Count; i++)
        {
          ret.Add(sNode.ChildNodes[i].InnerText);
        }
        return ret;
      }
      return ret;
    }
    /// <summary>
    /// Returns false when the root is missing, the path is blank, or a segment is empty.
    /// </summary>
    public bool SetValue(string sPath, string sValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = sValue;
        return true;
      }
      return false;
    }

    public bool SetValue(string sPath, int iValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = iValue.ToString();
        return true;
      }
      return false;
    }

    public bool SetValue(string sPath, long iValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = iValue.ToString();
        return true;
      }
      return false;
    }

    public bool SetValue(string sPath, uint iValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = iValue.ToString();
        return true;
      }
      return false;
    }

    public bool SetValue(string sPath, ulong iValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = iValue.ToString();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Writes ToArgb as a decimal number, for example opaque red as "-65536", which GetValueColor
    /// parses back.
    /// </summary>
    public bool SetValue(string sPath, Color clValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        sNode.InnerText = clValue.ToArgb().ToString();
        return true;
      }
      return false;
    }

    /// <summary>
    /// The stored text is privTrueValue or privFalseValue, which are "1" and "0" unless
    /// SetTrueFalseValues changed them.
    /// </summary>
    public bool SetValue(string sPath, bool bValue)
    {
      XmlNode sNode = CreatePath(sPath);
      if (sNode != null)
      {
        if (bValue)
          sNode.InnerText = privTrueValue;
        else
          sNode.InnerText = privFalseValue;
        return true;
      }
      return false;
    }

    public bool SetValue(string sPath, List<string> lsValue)
    {
      XmlNode XmlNodeTag;
      XmlNode sNode;
      sNode = CreatePath(sPath);
      if (sNode != null)
      {
        // Existing children are removed first, so saving a list twice to one path replaces it.
        // Appending the same node again only leaves it as the last child.
        while (sNode.HasChildNodes)
          sNode.RemoveChild(sNode.FirstChild);
        foreach (string sItem in lsValue)
        {
          // Each list entry is stored as its own "Item" element, kept in the list's order.
          XmlElement XmlElemTag = privXML.CreateElement("Item");
          XmlNodeTag = sNode.AppendChild(XmlElemTag);
          XmlNodeTag.InnerText = sItem;
          sNode.AppendChild(XmlNodeTag);
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// helper funkcia
    /// </summary>
    public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, bool bCaseSensitiveTags)
    {
      // Uses the same matching as the instance GetAttribValueByName, but takes the case rule as a
      // parameter, so it needs no XmlAppSettings instance.
      if (Node == null) return null;
      if (Node.Attributes.Count < 1) return null;
      for (int i = 0; i < Node.Attributes.Count; i++)
      {
        if (bCaseSensitiveTags)
        {
          if (Node.Attributes[i].Name == sAttribName)
            return Node.Attributes[i].Value;
        }
        else //cale nezalezi na velkosti pismen.
        {
          if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
            return Node.Attributes[i].Value;
        }
      }
      return null;
    }

    public static string XmlGetAttribValueByName(XmlNode Node,
          string sAttribName, string sDefaultValue, bool bCaseSensitiveTags)
    {
      string s = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
      if (s == null) return sDefaultValue;
      return s;
    }


  }
}
