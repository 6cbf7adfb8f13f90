/*
 * Keeps application settings in an XmlDocument as a tree under one root element, addressed by
 * dot-separated paths such as "Editor.TabSize". Reads go through GetNodeByPath, which only looks
 * nodes up, and fall back to a caller default when a node is missing or its text will not parse.
 * Writes go through CreatePath, which finds or appends each segment in turn. Scalars are stored as
 * element text, and lists as "Item" children, with CFilter and CApplication fields held as
 * attributes. Tag and attribute names match case-insensitively unless CaseSesitiveTags is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using static PlainEditNET.Settings;

namespace PlainEditNET
{
	public class XmlAppSettings
	{
		/// <summary>
		/// Every path resolves from privRootNode, so while it is null each lookup and write returns
		/// null or the default.
		/// </summary>
		private XmlDocument privXML = new System.Xml.XmlDocument();
		private System.Xml.XmlNode privRootNode;
		private bool privCaseSensitiveTags = false;
        /// <summary>
        /// Written for true and false booleans. On read, privTrueValue is accepted alongside the
        /// built-in true words.
        /// </summary>
        public string privTrueValue = "1";
        public string privFalseValue = "0";

		/// <summary>
		/// Creates only a declaration and no root, so paths fail until CreateRootNode or
		/// LoadFromFile sets one.
		/// </summary>
		public XmlAppSettings()
		{
			CreateXmlDeclaration("utf-8");
		}
		public XmlAppSettings(string sFileName)
		{
			// If the load fails, a declaration may already be present from LoadFromFile.
			// XmlDocument refuses a second one and CreateXmlDeclaration swallows that error, so
			// the "gAppSettings" root is still created.
			if(!LoadFromFile(sFileName))
			{
				try
				{
					CreateXmlDeclaration("utf-8");
					CreateRootNode("gAppSettings");
				}
				catch{}
			}
		}
		public bool LoadFromFile(string sFileName)
		{
			try
			{
				// A null resolver stops the load from fetching external DTDs or entities.
				privXML.XmlResolver = null;
				privXML.Load(sFileName);
				// The first child is usually the XML declaration, which has no children, so one
				// step to its sibling reaches the settings element. For "<?xml
				// ...?><gAppSettings>…", privRootNode becomes gAppSettings.
				privRootNode = privXML.FirstChild;
				if (!privRootNode.HasChildNodes)
				{
					privRootNode = privRootNode.NextSibling;
				}
				return true;
			}
			catch
			{
				// The load error is swallowed; callers only see false.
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
		/// <summary>
		/// Affects GetChildNodeByName, GetAttribValueByName and the creation of paths.
		/// </summary>
		public bool CaseSesitiveTags
		{
			get { return privCaseSensitiveTags; }
			set { privCaseSensitiveTags = value; }
		}
        public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
        {
            privTrueValue = sTrueValue;
            privFalseValue = sFalseValue;
        }
		public void CreateXmlDeclaration(string sEncoding)
		{
			try
			{
				System.Xml.XmlDeclaration xDeclaration = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
				privXML.AppendChild(xDeclaration);
			}
			catch{}
		}
		/// <summary>
		/// Appends an element at document level and makes it the root for later paths.
		/// </summary>
		public void CreateRootNode(string sRootNodeName)
		{
			System.Xml.XmlElement xAppNode = privXML.CreateElement(sRootNodeName);
			privRootNode = privXML.AppendChild(xAppNode);
		}
		/// <summary>
		/// Removes the declaration as well, so a fresh document needs CreateXmlDeclaration and
		/// CreateRootNode again.
		/// </summary>
		public void Clear()
		{
			privXML.RemoveAll();
			privRootNode = null;
		}
		/// <summary>
		/// Matches an existing child under the CaseSesitiveTags rule; otherwise
		/// appends a new element. A null node or empty name gives null.
		/// </summary>
		private System.Xml.XmlNode CreateChildNodeByName(System.Xml.XmlNode Node, string sNodeName)
		{
			if (Node == null) { return null; }
			if (String.IsNullOrEmpty(sNodeName)) { return null; }
			// The first match wins. When matching is case-insensitive, "window" finds an existing
			// "Window" and keeps that spelling.
			if (Node.HasChildNodes)
			{
				for(int iNodeCounter = 0; iNodeCounter < Node.ChildNodes.Count; iNodeCounter++)
				{
					if(privCaseSensitiveTags ? Node.ChildNodes[iNodeCounter].Name == sNodeName
						: Node.ChildNodes[iNodeCounter].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase)) { return Node.ChildNodes[iNodeCounter]; }
				}
			}
			System.Xml.XmlElement xTmpNode = privXML.CreateElement(sNodeName);
			return Node.AppendChild(xTmpNode);
		}
		/// <summary>
		/// Walks or builds each dot-separated segment below the root. "Editor.Font" yields
		/// root/Editor/Font, appending whichever parts are absent. An empty segment, as in "a..b",
		/// returns null after "a" may already have been appended. A null path throws at Trim.
		/// </summary>
		public System.Xml.XmlNode CreatePath(string sPath)
		{
			System.Xml.XmlNode xCurrNode = privRootNode;
			System.Xml.XmlNode xTmpNode = null;
			if (privRootNode == null) { return null;}
			if(sPath.Trim() == "") {return null;}
			string[] arrNodes = sPath.Split('.');
			for(int iCounter = 0; iCounter < arrNodes.Length; iCounter++)
			{
				xTmpNode = CreateChildNodeByName(xCurrNode, arrNodes[iCounter]);
				if(xTmpNode == null) { return null;}
				xCurrNode = xTmpNode;
			}
			return xTmpNode;
		}
		/// <summary>
		/// Returns the first child whose Name matches under the case rule. A null node, a node
		/// without children or no match gives null.
		/// </summary>
		public System.Xml.XmlNode GetChildNodeByName(System.Xml.XmlNode Node, string sNodeName)
		{
			if (Node == null) { return null; }
			if (!Node.HasChildNodes) { return null; }
			for(int iNodeCounter = 0; iNodeCounter < Node.ChildNodes.Count; iNodeCounter++)
			{
				if (privCaseSensitiveTags)
				{
					if (Node.ChildNodes[iNodeCounter].Name == sNodeName) return Node.ChildNodes[iNodeCounter];
				}
				else
				{
					if (Node.ChildNodes[iNodeCounter].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase)) return Node.ChildNodes[iNodeCounter];
				}
			}
			return null;
		}
		public System.Xml.XmlNode GetRootNode()
		{
			return privRootNode;
		}
		/// <summary>
		/// Returns the first attribute whose name matches under the case rule. A node whose
		/// Attributes is null, such as a text node, gives null.
		/// </summary>
		public string GetAttribValueByName(System.Xml.XmlNode Node, string sAttribName)
		{
			if (Node == null) { return null; }
			if (Node.Attributes == null) { return null; }
			if (Node.Attributes.Count < 1) { return null; }
			for (int iAttribCounter = 0; iAttribCounter < Node.Attributes.Count; iAttribCounter++)
			{
				if (privCaseSensitiveTags)
				{
					if (Node.Attributes[iAttribCounter].Name == sAttribName) { return Node.Attributes[iAttribCounter].Value; }
				}
				else
				{
					if (Node.Attributes[iAttribCounter].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase)) { return Node.Attributes[iAttribCounter].Value; }
				}
			}
			return null;
		}
		public string GetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, string sDefaultValue)
		{
			string sAttrib = GetAttribValueByName(Node, sAttribName);
			// Only a missing attribute uses the default; an empty value comes back as "".
			if (sAttrib == null) { return sDefaultValue; }
			return sAttrib;
		}
		/// <summary>
		/// Read-only counterpart of CreatePath: nothing is added, and the first missing segment
		/// makes the result null.
		/// </summary>
		public System.Xml.XmlNode GetNodeByPath(string sPath)
		{
			System.Xml.XmlNode xCurrNode = privRootNode;
			System.Xml.XmlNode xTmpNode = null;
			if (privRootNode == null) { return null; }
			if (sPath.Trim() == "") { return null; }
			string[] arrNodes = sPath.Split('.');
			for(int iCounter = 0; iCounter < arrNodes.Length; iCounter++)
			{
				xTmpNode = GetChildNodeByName(xCurrNode, arrNodes[iCounter]);
				if(xTmpNode == null) { return null; }
				xCurrNode = xTmpNode;
			}
			return xTmpNode;
		}
		/// <summary>
		/// Builds the renamed copy as a new last child of the parent, copies InnerXml (the children
		/// and text, not the old node's attributes), then removes the original. Returns false if
		/// there is no parent, if a sibling already has the new name, or if the name is empty.
		/// </summary>
		public bool RenameNode(System.Xml.XmlNode node, string sNewName)
        {
			if(node == null) { return false; }
			if(node.ParentNode == null) { return false;}
			if(GetChildNodeByName(node.ParentNode, sNewName) != null) {return false;}
			System.Xml.XmlNode xTageNode = CreateChildNodeByName(node.ParentNode, sNewName);
			if (xTageNode == null) {return false;}
			xTageNode.InnerXml = node.InnerXml;
			node.ParentNode.RemoveChild(node);
			return true;
		}
		public string GetValueString(string sPath, string sDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			// InnerText concatenates the text of every descendant, so a list node returns all its
			// items run together.
			if (xTmpNode != null) { return xTmpNode.InnerText;}
			return sDefaultValue;
		}
		public string GetValueString(string sPath) { return GetValueString(sPath, null);}
		public int GetValueInt(string sPath, int iDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			if (xTmpNode != null) 
			{
                int iTmp;
                try
                {
                    // Empty, non-numeric or out-of-range text throws and is replaced by the
                    // default. For example, "3000000000" exceeds int and gives iDefaultValue, but
                    // GetValueLong reads it.
                    iTmp = Convert.ToInt32(xTmpNode.InnerText);
                }
                catch
                {
                    iTmp = iDefaultValue;
                }
                return iTmp;
            }
			return iDefaultValue;
		}
		public long GetValueLong(string sPath, long iDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			if (xTmpNode != null) 
			{
                long iTmp;
                try
                {
                    iTmp = Convert.ToInt64(xTmpNode.InnerText);
                }
                catch
                {
                    iTmp = iDefaultValue;
                }
                return iTmp;
            }
			return iDefaultValue;
		}
		public uint GetValueUInt(string sPath, uint iDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			if (xTmpNode != null) 
			{
                uint iTmp;
                try
                {
                    iTmp = Convert.ToUInt32(xTmpNode.InnerText);
                }
                catch
                {
                    iTmp = iDefaultValue;
                }
                return iTmp;
            }
			return iDefaultValue;
		}
		public ulong GetValueULong(string sPath, ulong iDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			if (xTmpNode != null) 
			{
                ulong iTmp;
                try
                {
                    iTmp = Convert.ToUInt64(xTmpNode.InnerText);
                }
                catch
                {
                    iTmp = iDefaultValue;
                }
                return iTmp;
            }
			return iDefaultValue;
		}
		public bool GetValueBool(string sPath, bool bDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);
			if (xTmpNode != null) 
			{
                bool bTmp;
                try
                {
                    // Any text that is not one of the true words yields false, not the default.
                    // With the values "on"/"off", "On" reads true, while "off", "" and "maybe" all
                    // read false.
                    string sTmp = xTmpNode.InnerText.Trim().ToLowerInvariant();
                    bTmp = (sTmp == "1" || sTmp == "true" || sTmp == "yes" || sTmp == "y" || sTmp == privTrueValue.ToLowerInvariant());
                }
                catch
                {
                    bTmp = bDefaultValue;
                }
                return bTmp;
            }
			return bDefaultValue;
		}
		public Color GetValueColor(string sPath, Color clDefaultValue)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);		
			if (xTmpNode != null) 
			{
                Color cTmp;
                try
                {
                    // The text is the signed ARGB integer written by SetValue(Color). Opaque red
                    // is stored as -65536. The result carries no known-color name.
                    cTmp = Color.FromArgb(Convert.ToInt32(xTmpNode.InnerText));
                }
                catch
                {
                    cTmp = clDefaultValue;
                }
                return cTmp;
            }
			return clDefaultValue;
		}
		public System.Drawing.Font GetValueFont(string sPath, System.Drawing.Font fontDefaultFont)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);		
			if (xTmpNode != null) 
			{
				// Parses the text form produced by the same Font converter in SetValue(Font); text
				// it cannot parse gives the default font.
				System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
                System.Drawing.Font fTmp;
                try
                {
				    fTmp = (Font)converter.ConvertFromString(xTmpNode.InnerText);
                }
                catch
                {
                    fTmp = fontDefaultFont;
                }
                return fTmp;
            }
			return fontDefaultFont;
		}
		/// <summary>
		/// Collects each child's InnerText whatever its element name. A missing node gives an empty
		/// list, never null.
		/// </summary>
		public List<string> GetValueListOfStrings(string sPath)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);		
			List<string> tmpList = new List<string>();
			if (xTmpNode != null) 
			{
				for(int i = 0; i < xTmpNode.ChildNodes.Count; i++)
				{
					tmpList.Add(xTmpNode.ChildNodes[i].InnerText);
				}
				return tmpList;
			}
			return tmpList;
		}
		/// <summary>
		/// Every child must carry Name, Filter, DefExt and Syntax attributes. A missing one makes
		/// GetNamedItem return null, and the exception from .Value leaves this method.
		/// </summary>
		public List<CFilter> GetValueListOfCFilter(string sPath)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);		
			List<CFilter> tmpList = new List<CFilter>();
			if (xTmpNode != null) 
			{
				CFilter tmpFilter;
				for(int i = 0; i < xTmpNode.ChildNodes.Count; i++)
				{
					tmpFilter = new CFilter();
					tmpFilter.Name = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("Name").Value;
					tmpFilter.Filter = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("Filter").Value;
					tmpFilter.DefExt = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("DefExt").Value;
                    tmpFilter.LexerName = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("Syntax").Value;
					tmpList.Add(tmpFilter);
				}
				return tmpList;
			}
			return tmpList;
		}
		/// <summary>
		/// Name, FileName and Params are required as with filters. ShowCmd outside 0–2 and
		/// ShortCutNumber outside 0–20, or text that is not a number, become 0. For example,
		/// ShortCutNumber "25" is stored as 0.
		/// </summary>
		public List<CApplication> GetValueListOfCApplication(string sPath)
		{
			System.Xml.XmlNode xTmpNode = GetNodeByPath(sPath);		
			List<CApplication> tmpList = new List<CApplication>();
			if (xTmpNode != null) 
			{
				CApplication tmpApp;
				for(int i = 0; i < xTmpNode.ChildNodes.Count; i++)
				{
					tmpApp = new CApplication();
					tmpApp.Name = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("Name").Value;
					tmpApp.FileName = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("FileName").Value;
                    tmpApp.Params = xTmpNode.ChildNodes[i].Attributes.GetNamedItem("Params").Value;
                    try
                    {
                        tmpApp.ShowCmd = Convert.ToInt32(xTmpNode.ChildNodes[i].Attributes.GetNamedItem("ShowCmd").Value);
                        if ((tmpApp.ShowCmd < 0) || (tmpApp.ShowCmd > 2)) { tmpApp.ShowCmd = 0; }
                    }
                    catch { tmpApp.ShowCmd = 0; }
                    try
                    {
                        tmpApp.ShortCutNumber = Convert.ToInt32(xTmpNode.ChildNodes[i].Attributes.GetNamedItem("ShortCutNumber").Value);
                        if ((tmpApp.ShortCutNumber < 0) || (tmpApp.ShortCutNumber > 20)) { tmpApp.ShortCutNumber = 0; }
                    }
                    catch { tmpApp.ShortCutNumber = 0; }
                    tmpList.Add(tmpApp);
				}
				return tmpList;
			}
			return tmpList;
		}
		/// <summary>
		/// Each SetValue overload returns false only when CreatePath gives null: no root, a blank
		/// path or an empty segment.
		/// </summary>
		public bool SetValue(string sPath, string sValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				xTmpNode.InnerText = sValue;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, int iValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				xTmpNode.InnerText = iValue.ToString();;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, long iValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				xTmpNode.InnerText = iValue.ToString();;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, uint iValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				xTmpNode.InnerText = iValue.ToString();;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, ulong iValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				xTmpNode.InnerText = iValue.ToString();;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, Color clValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				// ToArgb keeps the alpha channel, so GetValueColor restores transparency as well.
				xTmpNode.InnerText = clValue.ToArgb().ToString();;
				return true;
			}
			return false;
		}
		public bool SetValue(string sPath, System.Drawing.Font fontValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Font));
				xTmpNode.InnerText = converter.ConvertToString(fontValue);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Writes privTrueValue or privFalseValue, so a reader with other values set may not read
		/// the text back as true.
		/// </summary>
		public bool SetValue(string sPath, bool bValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
                if (bValue)
                {
                    xTmpNode.InnerText = privTrueValue;
                }
                else
                {
                    xTmpNode.InnerText = privFalseValue;
                }
                return true;
			}
			return false;
		}
		/// <summary>
		/// Items replace whatever the node already holds.
		/// </summary>
		public bool SetValue(string sPath, List<string> lsValue)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				System.Xml.XmlNode xTmpNode2;
				// Existing children go first so that the node ends up holding exactly the list.
				while (xTmpNode.HasChildNodes) { xTmpNode.RemoveChild(xTmpNode.FirstChild); }
				foreach(string tmpStr in lsValue)
				{
					System.Xml.XmlElement xApp = privXML.CreateElement("Item");
					xTmpNode2 = xTmpNode.AppendChild(xApp);
					xTmpNode2.InnerText = tmpStr;
					// The node is already the last child, so appending it again leaves the order
					// matching the list.
					xTmpNode.AppendChild(xTmpNode2);
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Unlike the string overload, existing children are kept and the new Items go after them.
		/// </summary>
		public bool SetValue(string sPath, List<CFilter> fFilterList)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				System.Xml.XmlNode xTmpNode2;
				System.Xml.XmlAttribute xAttr;
				foreach(CFilter tmpItem in fFilterList)
				{
					System.Xml.XmlElement xApp = privXML.CreateElement("Item");
					xTmpNode2 = xTmpNode.AppendChild(xApp);
					xAttr = privXML.CreateAttribute("Name"); xAttr.Value = tmpItem.Name;
					xTmpNode2.Attributes.Append(xAttr);
					xAttr = privXML.CreateAttribute("Filter"); xAttr.Value = tmpItem.Filter;
					xTmpNode2.Attributes.Append(xAttr);
					xAttr = privXML.CreateAttribute("DefExt"); xAttr.Value = tmpItem.DefExt;
					xTmpNode2.Attributes.Append(xAttr);
                    xAttr = privXML.CreateAttribute("Syntax"); xAttr.Value = tmpItem.LexerName;
                    xTmpNode2.Attributes.Append(xAttr);
					xTmpNode.AppendChild(xTmpNode2);
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Existing children are kept, and ShowCmd and ShortCutNumber are written as decimal text
		/// for GetValueListOfCApplication to parse back.
		/// </summary>
		public bool SetValue(string sPath, List<CApplication> fAppList)
		{
			System.Xml.XmlNode xTmpNode = CreatePath(sPath);
			if (xTmpNode != null) 
			{
				System.Xml.XmlNode xTmpNode2;
				System.Xml.XmlAttribute xAttr;
				foreach(CApplication tmpItem in fAppList)
				{
					System.Xml.XmlElement xApp = privXML.CreateElement("Item");
					xTmpNode2 = xTmpNode.AppendChild(xApp);
					xAttr = privXML.CreateAttribute("Name"); xAttr.Value = tmpItem.Name;
					xTmpNode2.Attributes.Append(xAttr);
					xAttr = privXML.CreateAttribute("FileName"); xAttr.Value = tmpItem.FileName;
					xTmpNode2.Attributes.Append(xAttr);
					xAttr = privXML.CreateAttribute("Params"); xAttr.Value = tmpItem.Params;
					xTmpNode2.Attributes.Append(xAttr);
                    xAttr = privXML.CreateAttribute("ShowCmd"); xAttr.Value = tmpItem.ShowCmd.ToString();
                    xTmpNode2.Attributes.Append(xAttr);
                    xAttr = privXML.CreateAttribute("ShortCutNumber"); xAttr.Value = tmpItem.ShortCutNumber.ToString();
                    xTmpNode2.Attributes.Append(xAttr);
                    xTmpNode.AppendChild(xTmpNode2);
				}
				return true;
			}
			return false;
		}
		#region Static
		/// <summary>
		/// Static form of GetAttribValueByName for nodes outside this instance, with the case rule
		/// passed in.
		/// </summary>
		public static string XmlGetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, bool bCaseSensitiveTags)
		{
			if (Node == null) { return null; }
			if (Node.Attributes == null) { return null; }
			if (Node.Attributes.Count < 1) { return null; }
			for (int iAttribCounter = 0; iAttribCounter < Node.Attributes.Count; iAttribCounter++)
			{
				if (bCaseSensitiveTags)
				{
					if (Node.Attributes[iAttribCounter].Name == sAttribName) { return Node.Attributes[iAttribCounter].Value; }
				}
				else
				{
					if (Node.Attributes[iAttribCounter].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase)) { return Node.Attributes[iAttribCounter].Value; }
				}
			}
			return null;
		}
		/// <summary>
		/// Matches names case-insensitively. A string third argument selects this overload, and a
		/// bool one selects the three-argument lookup above.
		/// </summary>
		public static string XmlGetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, string sDefaultValue)
		{
			return XmlGetAttribValueByName(Node, sAttribName, sDefaultValue, false);
		}
		public static string XmlGetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, string sDefaultValue, bool bCaseSensitiveTags)
		{
			string sAttrib = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
			if (sAttrib == null) { return sDefaultValue; }
			return sAttrib;
		}
		#endregion
	}
}
