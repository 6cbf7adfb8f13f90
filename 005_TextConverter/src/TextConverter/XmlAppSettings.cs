/*
 * Uses an XmlDocument as a key-value store, where a key is a dotted path such as
 * "LastOptions.Single.Length" naming nested elements under one root node and the value is that
 * element's inner text. Reads walk the path with GetNodeByPath and fall back to a caller default
 * when a step is missing or the text won't convert. Writes go through CreatePath, which finds or
 * appends each element, so writing a key twice overwrites one element. A root node must be set
 * first, by LoadFromFile, CreateRootNode or the file-name constructor; until then lookups return
 * null and SetValue returns false. Names match ignoring case unless CaseSesitiveTags is set.
 */
using System; 
using System.Collections.Generic; 
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace TextConverter {
  public class XmlAppSettings {

    /// <summary>
    /// Start of every path lookup; null until a file is loaded or CreateRootNode runs.
    /// </summary>
    private System.Xml.XmlNode privRootNode;
    private System.Xml.XmlDocument privXML = new System.Xml.XmlDocument();
    private bool privCaseSensitiveTags = false;

    /// <summary>
    /// Text written by SetValue(bool); GetValueBool also accepts privTrueValue as true besides its
    /// fixed words.
    /// </summary>
    public string privTrueValue = "1";
    public string privFalseValue = "0";

    
    #region /******************** XML Constructors and Save&Load ******************************/

    /// <summary>
    /// Adds only the declaration, no root, so CreateRootNode or LoadFromFile must follow before
    /// values can be written.
    /// </summary>
    public XmlAppSettings() {
      CreateXmlDeclaration("utf-8"); 
    }

    public XmlAppSettings(String sFileName) {
      if (!LoadFromFile(sFileName)) {
        try {
          // If LoadFromFile's failure path already added a declaration, this second one fails to
          // append and the error is swallowed, leaving one declaration.
          CreateXmlDeclaration("utf-8");
          CreateRootNode("gAppSettings");
        } catch { }
      }
    }
    //if not found create new empty XML file
    public bool LoadFromFile(String sFileName) {
      try {
        privXML.Load(sFileName);
        // The root is the document's first child, or its next sibling when that child has no
        // children; for "<?xml ...?><Settings>", the declaration is skipped and Settings is the
        // root.
        privRootNode = privXML.FirstChild;
        if (!privRootNode.HasChildNodes) privRootNode = privRootNode.NextSibling;
        return true;
      }  
      catch {
        // On failure the root keeps its earlier value, null for a new instance.
        CreateXmlDeclaration("utf-8");
        return false;
      }
    }

    public bool SaveToFile(String sFileName) {
      try {
        privXML.Save(sFileName);
        return true;
      }
      catch {
        // Any save error is turned into false rather than thrown.
        return false;
      }
    }

    #endregion


    #region /******************** XML Properties ******************************************/
    public bool CaseSesitiveTags {
      get { return privCaseSensitiveTags; } 
      set { privCaseSensitiveTags = value; }
    }

    public void SetTrueFalseValues(string sTrueValue, string sFalseValue) { 
      privTrueValue = sTrueValue;
      privFalseValue = sFalseValue;
    }
    
    #endregion


    #region /******************** XML Methods ******************************************/
    
    /// <summary>
    /// Appends at the end of the document; any error, such as a second declaration, is swallowed.
    /// </summary>
    public void  CreateXmlDeclaration(String sEncoding) {
      try {
        System.Xml.XmlDeclaration XmlDecl = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
        privXML.AppendChild(XmlDecl);
      } catch {  }
    }

    /// <summary>
    /// Appending a second element to a document that already has one throws, and that exception is
    /// not caught here.
    /// </summary>
    public void CreateRootNode(String sRootNodeName) {
      System.Xml.XmlElement ElemRoot = privXML.CreateElement(sRootNodeName);
      privRootNode = privXML.AppendChild(ElemRoot);
    }

    public void Clear() {
      // This removes the declaration and the root from the document and forgets the root, so
      // CreateRootNode must run again before values can be written.
      privXML.RemoveAll();
      privRootNode = null;
    }

    /// <summary>
    /// Returns the first child whose name matches under the CaseSesitiveTags rule, and appends a
    /// new element with that name only when none matches.
    /// </summary>
    private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName) { 
      if (Node == null) return null;
      if (string.IsNullOrEmpty(sNodeName)) return null;

      if (Node.HasChildNodes) {
        for (int i = 0; i < Node.ChildNodes.Count; i++)
          if (privCaseSensitiveTags ? Node.ChildNodes[i].Name == sNodeName
              : Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase)) 
            return Node.ChildNodes[i];
      }

      // Reached only when no child matches; the new element becomes the last child.
      System.Xml.XmlElement elem = privXML.CreateElement(sNodeName);
      return Node.AppendChild(elem);
    }

    /// <summary>
    /// On an empty root, "A.B" appends A then B and returns B; a second call finds and returns the
    /// same B.
    /// </summary>
    public XmlNode CreatePath(String sPath) {
      XmlNode Node = privRootNode;
      XmlNode NewNode = null;

      if (privRootNode == null) return null;
      if (sPath.Trim() == "") return null;
      string[] NodesName = sPath.Split(new char[] { '.' });

      for(int i=0; i<NodesName.Length; i++){
        NewNode = CreateChildNodeByName(Node, NodesName[i]);
        // An empty segment, as in "A..B", ends the walk with null, but elements before it stay
        // appended.
        if (NewNode == null) return null;

        Node = NewNode;
      }
      return NewNode;
    }
    #endregion 

    #region /******************** XML Reading ******************************************/
    
    //if not found return null
    public XmlNode GetChildNodeByName(XmlNode Node, String sNodeName) { 
      if (Node == null) return null;
      if (! Node.HasChildNodes) return null;
  
			for (int i = 0; i < Node.ChildNodes.Count; i++) {
				if (privCaseSensitiveTags) {
					if (Node.ChildNodes[i].Name==sNodeName) return Node.ChildNodes[i];
				}
				else {	
					if (Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase)) 
            return Node.ChildNodes[i];
				}
			}
			return null;
    }
    
    public XmlNode GetRootNode() {
      // Null before any file is loaded or root created.
      return privRootNode;
    } 

    //if not found return null
    public String GetAttribValueByName(XmlNode Node, String sAttribName) {
      if (Node == null) return null;
      if (Node.Attributes.Count < 1) return null;

      for (int i = 0; i < Node.Attributes.Count; i++) {
        if (privCaseSensitiveTags) {
          if (Node.Attributes[i].Name == sAttribName) return Node.Attributes[i].Value; 
        }
        else {
          if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase)) return Node.Attributes[i].Value;
        }
      }
      return null;
    }

    public string GetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue) {
      String S = GetAttribValueByName(Node, sAttribName);
      if (S == null) return sDefaultValue;
      else return S;
    }

    // GetNodeByPath
    public XmlNode GetNodeByPath(String sPath) { 
      // Read-only counterpart of CreatePath: never adds elements and returns null at the first
      // missing segment.
      XmlNode Node = privRootNode;
      XmlNode NewNode = null;

      if (privRootNode == null) return null;
      if (sPath.Trim() == "") return null;
      string[] NodesName = sPath.Split(new char[] { '.' });
      
      for(int i=0; i<NodesName.Length; i++){
        NewNode = GetChildNodeByName(Node, NodesName[i]);
        if (NewNode == null) return null;

        Node = NewNode;
      }
      return NewNode;
    }
    #endregion 


    #region /******************** XML Make methods ******************************************/
    /// <summary>
    /// The copy gets the old node's inner XML but not its attributes, and is appended last under
    /// the parent, so its position among siblings can change; false if a sibling already has the
    /// new name.
    /// </summary>
    public bool RenameNode(XmlNode node, string sNewName) {
      if (node == null) return false;
      if (node.ParentNode == null) return false;

      if (GetChildNodeByName(node.ParentNode, sNewName) != null) return false;

      XmlNode newNode = CreateChildNodeByName(node.ParentNode, sNewName);
      if (newNode == null) return false;
      
      newNode.InnerXml = node.InnerXml;

      node.ParentNode.RemoveChild(node);
      return true;
    }
    #endregion


    #region /******************** XML Read Values from Nodes ******************************/
    public string GetValueString(string sPath, string sDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        // A present but empty element gives "" here, not the default.
        return Node.InnerText;
      } 
      else {  
        return sDefaultValue;
      }
    }

    public string GetValueString(string sPath) {
      return GetValueString(sPath, null);
    }

    /// <summary>
    /// Text that doesn't parse or overflows an int, including "", returns the default; the long and
    /// unsigned readers below work the same way.
    /// </summary>
    public int GetValueInt(string sPath, int iDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          return Convert.ToInt32(Node.InnerText);
        } 
        catch {
          return iDefaultValue;
        }
      }
      else {
        return iDefaultValue;
      }
    }

    public long GetValueLong(string sPath, long iDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          return Convert.ToInt64(Node.InnerText);
        } 
        catch {
          return iDefaultValue;
        }
      }
      else {
        return iDefaultValue;
      }
    }

    public uint GetValueUInt(string sPath, uint iDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          return Convert.ToUInt32(Node.InnerText);
        } 
        catch {
          return iDefaultValue;
        }
      }
      else {
        return iDefaultValue;
      }
    }

    public ulong GetValueULong(string sPath, ulong iDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          return Convert.ToUInt64(Node.InnerText);
        } 
        catch {
          return iDefaultValue;
        }
      }
      else {
        return iDefaultValue;
      }
    }

    public bool GetValueBool(string sPath, bool bDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          string sValue = Node.InnerText.Trim().ToLower();
          // Trimmed and lower-cased first, so " YES " is true; any present text outside this set,
          // such as "no", gives false rather than the default.
          return (sValue == "1" || sValue == "true" || sValue == "yes" ||  sValue == "y" || sValue == privTrueValue.ToLower());
        } 
        catch {
          return bDefaultValue;
        }
      }
      else {
        return bDefaultValue;
      }
    }


    public Color GetValueColor(string sPath, Color clDefaultValue) {
      XmlNode Node = GetNodeByPath(sPath);
      if (Node != null) {
        try {
          // Reads the signed ARGB int that SetValue(Color) writes.
          return Color.FromArgb(Convert.ToInt32(Node.InnerText));
        }
        catch {
          return clDefaultValue;
        }
      }
      else {
        return clDefaultValue;
      }
    }


    /// <summary>
    /// Collects every child's inner text whatever its name; a missing path gives an empty list, not
    /// null.
    /// </summary>
    public List<string> GetValueListOfStrings(String sPath) {
      XmlNode Node = GetNodeByPath(sPath);
      List<string> lsValue = new List<string>();
      if (Node != null) {
        for (int i = 0; i < Node.ChildNodes.Count; i++) {
          lsValue.Add(Node.ChildNodes[i].InnerText);
        }
        return lsValue;
      }
      return lsValue;
    }
    #endregion

    #region /******************** XML write Values to Nodes ******************************/
    
    public bool SetValue(string sPath, string sValue) { 
      // Missing elements along the path are appended; false only when CreatePath yields null.
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = sValue;
        return true;
      }
      else
        return false;
    }

    public bool SetValue(string sPath, int iValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = iValue.ToString();
        return true;
      } 
      else
        return false;
    }

    public bool SetValue(string sPath, long iValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = iValue.ToString();
        return true;
      } 
      else
        return false;
    }

    public bool SetValue(string sPath, uint iValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = iValue.ToString();
        return true;
      } 
      else
        return false;
    }

    public bool SetValue(string sPath, ulong iValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = iValue.ToString();
        return true;
      }
      else
        return false;
    }

    public bool SetValue(string sPath, Color clValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        Node.InnerText = clValue.ToArgb().ToString();
        return true;
      }
      else
        return false;
    }

    public bool SetValue(string sPath, bool bValue) {
      XmlNode Node = CreatePath(sPath);
      if (Node != null) {
        // A value saved as "1" before SetTrueFalseValues changed the markers still reads as true,
        // because GetValueBool always accepts "1".
        if (bValue) Node.InnerText = privTrueValue ; 
        else Node.InnerText = privFalseValue;
        return true;
      } 
      else 
        return false;
    }

    /// <summary>
    /// Replaces whatever the node already holds with one "Item" child per string.
    /// </summary>
    public bool SetValue(string sPath, List<string> lsValue) {
      XmlNode Node = CreatePath(sPath);
      XmlNode subNode;
      if (Node != null) {
        while (Node.HasChildNodes) Node.RemoveChild(Node.FirstChild);
        foreach (string str in lsValue) {
          System.Xml.XmlElement elem = privXML.CreateElement("Item");
          subNode = Node.AppendChild(elem);
          subNode.InnerText = str;
          // Appending a node already last under the same parent leaves it in place, so items keep
          // list order.
          Node.AppendChild(subNode);
        }
        return true;
      }
      else
        return false;
    }
    #endregion

		
    /// <summary>
    /// Static form that takes the case rule as an argument, for use without an instance.
    /// </summary>
    public static String XmlGetAttribValueByName(XmlNode Node, String sAttribName, bool bCaseSensitiveTags) {
      if (Node == null) return null;
      if (Node.Attributes.Count < 1) return null;
			
      for (int i = 0; i < Node.Attributes.Count; i++) {
        if (bCaseSensitiveTags) {
          if (Node.Attributes[i].Name == sAttribName) return Node.Attributes[i].Value; 
        }
        else {
          if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase)) return Node.Attributes[i].Value;
        }
      }
      return null;
    }


    public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue, bool bCaseSensitiveTags) {
      String S = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
      if (S == null) return sDefaultValue;
      else return S;
    }

  }
}
