/*
 * Stores settings as text inside nested XML elements, addressed by dotted paths relative to one
 * root element, and loads and saves them through XmlDocument. Reads walk existing elements with
 * GetNodeByPath and fall back to the caller's default when a segment is missing or the text will
 * not convert. Writes go through CreatePath, which finds or appends each element along the path.
 * Both need a root node first, set by LoadFromFile or CreateRootNode; without one they return null
 * or the default. Names are compared ignoring case unless CaseSesitiveTags is set, and booleans
 * are written with configurable true and false strings.
 */
using System;
using System.Collections.Generic;
using System.Xml;


namespace WebTools
{
    /// <summary>
    /// Each instance owns one XmlDocument, and every node it returns belongs to that document.
    /// </summary>
    public class XmlAppSettings
    {
        /// <summary>
        /// Element from which all dotted paths start; null until LoadFromFile succeeds or
        /// CreateRootNode runs, and reset by Clear.
        /// </summary>
        private XmlNode privRootNode;
        /// <summary>
        /// False by default, so names are compared ordinally, ignoring case.
        /// </summary>
        private bool privCaseSensitiveTags;
        /// <summary>
        /// Written by SetValue(bool). GetValueBool accepts the true string besides 1, true, yes and
        /// y, and treats any other text as false.
        /// </summary>
        public string privTrueValue = "1";
        public string privFalseValue = "0";
        private XmlDocument privXML = new XmlDocument();


        /// <summary>
        /// Adds only the XML declaration; CreateRootNode or LoadFromFile must follow before any
        /// value can be read or written.
        /// </summary>
        public XmlAppSettings()
        {
            CreateXmlDeclaration("utf-8");
        }


        /// <summary>
        /// When the file cannot be loaded, falls back to an empty document with a gAppSettings
        /// root, so the instance can still be written to.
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
                // A null XmlResolver stops Load from resolving external resources such as a
                // referenced DTD.
                privXML.XmlResolver = null;
                privXML.Load(sFileName);
                // The root is the first top-level node unless that node has no children, as with
                // an XML declaration; then its next sibling is taken. So '<?xml
                // ...?><Settings>...' yields Settings. Only these two nodes are considered.
                privRootNode = privXML.FirstChild;
                if (!privRootNode.HasChildNodes)
                {
                    privRootNode = privRootNode.NextSibling;
                }
                return true;
            }
            catch
            {
                // On failure the root is left unchanged and a declaration is appended again;
                // CreateXmlDeclaration swallows any error from that append.
                CreateXmlDeclaration("utf-8");
                return false;
            }
        }


        public bool SaveToFile(string sFileName)
        {
            try
            {
                // Writes the whole document, declaration included, replacing an existing file; any
                // error is turned into false.
                privXML.Save(sFileName);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Affects the Get... lookups and CreatePath alike.
        /// </summary>
        public bool CaseSesitiveTags
        {
            get { return privCaseSensitiveTags; }
            set { privCaseSensitiveTags = value; }
        }


        /// <summary>
        /// The new strings affect later SetValue(bool) calls and the extra true string that
        /// GetValueBool accepts; values already written keep their text.
        /// </summary>
        public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
        {
            privTrueValue = sTrueValue;
            privFalseValue = sFalseValue;
        }


        /// <summary>
        /// Appends after the document's existing children, so it belongs before CreateRootNode;
        /// errors from the append are ignored.
        /// </summary>
        public void CreateXmlDeclaration(string sEncoding)
        {
            try
            {
                XmlDeclaration xmlDeclNode = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
                privXML.AppendChild(xmlDeclNode);
            }
            catch
            {
            }
        }


        /// <summary>
        /// The appended element becomes the node that every path starts from. Unlike
        /// CreateXmlDeclaration, this method does not catch errors.
        /// </summary>
        public void CreateRootNode(string sRootNodeName)
        {
            XmlElement rootNode = privXML.CreateElement(sRootNodeName);
            privRootNode = privXML.AppendChild(rootNode);
        }


        /// <summary>
        /// This removes the root element too, and forgets it, so CreateRootNode must run again.
        /// </summary>
        public void Clear()
        {
            privXML.RemoveAll();
            privRootNode = null;
        }


        /// <summary>
        /// Returns the first existing child whose name matches under the CaseSesitiveTags rule,
        /// otherwise appends a new one. Repeated writes to the same path therefore reuse one element
        /// rather than adding duplicates.
        /// </summary>
        private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName)
        {
            // A null parent or an empty name returns null, which makes CreatePath return null for
            // the whole path.
            if (Node == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(sNodeName))
            {
                return null;
            }

            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (privCaseSensitiveTags ? Node.ChildNodes[i].Name == sNodeName
                        : Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Node.ChildNodes[i];
                    }
                }
            }
            // The new element takes sNodeName exactly as given and is placed after any existing
            // children.
            XmlElement child = privXML.CreateElement(sNodeName);
            return Node.AppendChild(child);
        }


        /// <summary>
        /// Splits on dots and finds or creates one element per segment, so 'A.B.C' yields C inside
        /// B inside A, and repeating the call returns the same C. An empty segment, as in 'A..C',
        /// makes it return null, though elements already created for earlier segments remain.
        /// </summary>
        public XmlNode CreatePath(string sPath)
        {
            XmlNode activeNode = privRootNode;
            XmlNode returnNode = null;

            if (privRootNode == null)
            {
                return null;
            }
            if (sPath.Trim() == "")
            {
                return null;
            }

            string[] aNodeNames = sPath.Split('.');
            for (int i = 0; i < aNodeNames.Length; i++)
            {
                returnNode = CreateChildNodeByName(activeNode, aNodeNames[i]);
                if (returnNode == null)
                {
                    return null;
                }
                activeNode = returnNode;
            }
            return returnNode;
        }


        /// <summary>
        /// Returns the first matching child in document order. Children of every node type are
        /// checked, so text or comment nodes are compared by names such as #text.
        /// </summary>
        public XmlNode GetChildNodeByName(XmlNode Node, string sNodeName)
        {
            if (Node == null)
            {
                return null;
            }
            if (!Node.HasChildNodes)
            {
                return null;
            }

            for (int iIndex = 0; iIndex < Node.ChildNodes.Count; iIndex++)
            {
                if (privCaseSensitiveTags)
                {
                    if (Node.ChildNodes[iIndex].Name == sNodeName)
                    {
                        return Node.ChildNodes[iIndex];
                    }
                }
                else
                {

                    if (Node.ChildNodes[iIndex].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Node.ChildNodes[iIndex];
                    }
                }
            }
            return null;
        }


        public XmlNode GetRootNode()
        {
            return privRootNode;
        }


        /// <summary>
        /// Returns the value of the first attribute whose name matches under the CaseSesitiveTags
        /// rule. Returns null for a null node, a node without attributes, or no match.
        /// </summary>
        public string GetAttribValueByName(XmlNode Node, string sAttribName)
        {
            if (Node == null)
            {
                return null;
            }
            if (Node.Attributes.Count < 1)
            {
                return null;
            }

            for (int iInd = 0; iInd < Node.Attributes.Count; iInd++)
            {
                if (privCaseSensitiveTags)
                {
                    if (Node.Attributes[iInd].Name == sAttribName)
                    {
                        return Node.Attributes[iInd].Value;
                    }
                }
                else
                {
                    if (Node.Attributes[iInd].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Node.Attributes[iInd].Value;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Substitutes sDefaultValue only for a missing attribute; an attribute with an empty value
        /// returns the empty string.
        /// </summary>
        public string GetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue)
        {
            string sRes = GetAttribValueByName(Node, sAttribName);
            if (sRes == null)
            {
                return sDefaultValue;
            }
            return sRes;
        }


        /// <summary>
        /// Read-only counterpart of CreatePath: the first missing segment ends the walk with null,
        /// and nothing is created.
        /// </summary>
        public XmlNode GetNodeByPath(string sPath)
        {
            XmlNode activeNode = privRootNode;
            XmlNode returnNode = null;

            if (privRootNode == null)
            {
                return null;
            }
            if (sPath.Trim() == "")
            {
                return null;
            }

            string[] aNodeNames = sPath.Split('.');
            for (int i = 0; i < aNodeNames.Length; i++)
            {
                returnNode = GetChildNodeByName(activeNode, aNodeNames[i]);
                if (returnNode == null)
                {
                    return null;
                }
                activeNode = returnNode;
            }
            return returnNode;
        }


        /// <summary>
        /// Changes the node name, keeps all child nodes
        /// </summary>
        public bool RenameNode(XmlNode node, string sNewName)
        {
            if (node == null)
            {
                return false;
            }
            if (node.ParentNode == null)
            {
                return false;
            }
            // Refuses when a sibling already has the new name; otherwise CreateChildNodeByName
            // would return that sibling and overwrite its content.
            if (GetChildNodeByName(node.ParentNode, sNewName) != null)
            {
                return false;
            }
            XmlNode newNode = CreateChildNodeByName(node.ParentNode, sNewName);
            if (newNode == null)
            {
                return false;
            }

            // InnerXml copies the node's children and text but not its own attributes. The new
            // element is appended after the parent's other children, so the renamed node can
            // change position.
            newNode.InnerXml = node.InnerXml;
            node.ParentNode.RemoveChild(node);
            return true;
        }


        /// <summary>
        /// InnerText joins the text of all descendants, so an element that exists but is empty
        /// yields an empty string, not the default.
        /// </summary>
        public string GetValueString(string sPath, string sDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                return Node.InnerText;
            }
            return sDefaultValue;
        }


        public string GetValueString(string sPath)
        {
            return GetValueString(sPath, null);
        }


        /// <summary>
        /// The default covers both a missing element and text that Convert.ToInt32 rejects, such as
        /// 'abc', an empty value or a number beyond the int range. The long, uint and ulong
        /// variants below follow the same pattern.
        /// </summary>
        public int GetValueInt(string sPath, int iDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    return Convert.ToInt32(Node.InnerText);
                }
                catch
                {
                    return iDefaultValue;
                }
            }
            return iDefaultValue;
        }


        public long GetValueLong(string sPath, long iDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    return Convert.ToInt64(Node.InnerText);
                }
                catch
                {
                    return iDefaultValue;
                }
            }
            return iDefaultValue;
        }


        public uint GetValueUInt(string sPath, uint iDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    return Convert.ToUInt32(Node.InnerText);
                }
                catch
                {
                    return iDefaultValue;
                }
            }
            return iDefaultValue;
        }


        public ulong GetValueULong(string sPath, ulong iDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    return Convert.ToUInt64(Node.InnerText);
                }
                catch
                {
                    return iDefaultValue;
                }
            }
            return iDefaultValue;
        }


        /// <summary>
        /// Trims and lower-cases the text before comparing, so ' Yes ' reads as true. Any
        /// unrecognised text, including '0' or an empty element, reads as false; the default is
        /// used only when the element is missing.
        /// </summary>
        public bool GetValueBool(string sPath, bool bDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    string sTemp = Node.InnerText.Trim().ToLower();
                    return (sTemp == "1" || sTemp == "true" || sTemp == "yes" || sTemp == "y" || sTemp == privTrueValue.ToLower());
                }
                catch
                {
                    return bDefaultValue;
                }
            }
            return bDefaultValue;
        }


        /// <summary>
        /// Reads the signed ARGB integer that SetValue(Color) writes with ToArgb, such as -16777216
        /// for opaque black.
        /// </summary>
        public System.Drawing.Color GetValueColor(string sPath, System.Drawing.Color clDefaultValue)
        {
            XmlNode Node = GetNodeByPath(sPath);
            if (Node != null)
            {
                try
                {
                    return System.Drawing.Color.FromArgb(Convert.ToInt32(Node.InnerText));
                }
                catch
                {
                    return clDefaultValue;
                }
            }
            return clDefaultValue;
        }


        /// <summary>
        /// Collects the text of each child node in order, as written by the list overload of
        /// SetValue; a missing path gives an empty list, not null.
        /// </summary>
        public List<string> GetValueListOfStrings(string sPath)
        {
            XmlNode Node = GetNodeByPath(sPath);
            List<string> lReturn = new List<string>();
            if (Node != null)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    lReturn.Add(Node.ChildNodes[i].InnerText);
                }
                return lReturn;
            }
            return lReturn;
        }


        /// <summary>
        /// CreatePath makes any missing elements, and setting InnerText replaces whatever the
        /// element held with a single text value.
        /// </summary>
        public bool SetValue(string sPath, string sValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = sValue;
                return true;
            }
            return false;
        }


        public bool SetValue(string sPath, int iValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = iValue.ToString();
                return true;
            }
            return false;
        }


        public bool SetValue(string sPath, long iValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = iValue.ToString();
                return true;
            }
            return false;
        }


        public bool SetValue(string sPath, uint iValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = iValue.ToString();
                return true;
            }
            return false;
        }


        public bool SetValue(string sPath, ulong iValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = iValue.ToString();
                return true;
            }
            return false;
        }



        public bool SetValue(string sPath, System.Drawing.Color clValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                Node.InnerText = clValue.ToArgb().ToString();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Writes privTrueValue or privFalseValue, by default '1' or '0'.
        /// </summary>
        public bool SetValue(string sPath, bool bValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                if (bValue)
                {
                    Node.InnerText = privTrueValue;
                }
                else
                {
                    Node.InnerText = privFalseValue;
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Existing children are removed first, so saving a list again into the same document
        /// replaces it rather than adding to it. The second AppendChild re-appends the same
        /// node and so does not duplicate it.
        /// </summary>
        public bool SetValue(string sPath, List<string> lsValue)
        {
            XmlNode Node = CreatePath(sPath);
            if (Node != null)
            {
                XmlNode newNode;
                XmlElement nodeItem;

                while (Node.HasChildNodes)
                {
                    Node.RemoveChild(Node.FirstChild);
                }

                // Each string becomes the text of its own Item element, appended in list order.
                foreach (string sTemp in lsValue)
                {
                    nodeItem = privXML.CreateElement("Item");
                    newNode = Node.AppendChild(nodeItem);
                    newNode.InnerText = sTemp;

                    Node.AppendChild(newNode);
                }

                return true;
            }
            return false;
        }


        /// <summary>
        /// Static form of GetAttribValueByName for a node from any document, taking the case rule
        /// as a parameter instead of from an instance.
        /// </summary>
        public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, bool bCaseSensitiveTags)
        {
            if (Node == null)
            {
                return null;
            }
            if (Node.Attributes.Count < 1)
            {
                return null;
            }

            for (int iInd = 0; iInd < Node.Attributes.Count; iInd++)
            {
                if (bCaseSensitiveTags)
                {
                    if (Node.Attributes[iInd].Name == sAttribName)
                    {
                        return Node.Attributes[iInd].Value;
                    }
                }
                else
                {
                    if (Node.Attributes[iInd].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
                    {
                        return Node.Attributes[iInd].Value;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Falls back to sDefaultValue only when no matching attribute is found.
        /// </summary>
        public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue, bool bCaseSensitiveTags)
        {
            string sRes = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
            if (sRes == null)
            {
                return sDefaultValue;
            }
            return sRes;
        }


    }
}
