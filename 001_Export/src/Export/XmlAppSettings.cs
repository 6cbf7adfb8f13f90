/*
 * Keeps application settings in an in-memory XML document under one root element, addressed by
 * dot-separated paths such as "Export.Html.Font". Reads walk the path with GetNodeByPath and
 * return the caller's default when a node is missing or its text won't convert. Writes go through
 * CreatePath, which creates any missing elements, then store the value as InnerText. Name matching
 * in every lookup follows the CaseSesitiveTags flag and ignores case by default. A root must
 * exist, either loaded from a file or made by CreateRootNode; without one, reads return defaults
 * and writes return false.
 */
using System;
using System.Collections.Generic;

namespace Export
{
    public class XmlAppSettings
    {
		private System.Xml.XmlNode privRootNode;
		/// <summary>
		/// Written for true by SetValue(bool). On reading, "1", "true", "yes", "y" or this value
		/// (all compared lowercase) mean true, and anything else means false; after
		/// SetTrueFalseValues("on","off"), "On" reads true.
		/// </summary>
		public string privTrueValue = "1";
		public string privFalseValue = "0";
        private System.Xml.XmlDocument privXML = new System.Xml.XmlDocument();
		private bool privCaseSensitiveTags = false;

		// constructors
        public XmlAppSettings()
        {
            // Only the declaration is created here, not a root, so no value can be stored until
            // CreateRootNode is called.
            CreateXmlDeclaration("utf-8");
        }

		public XmlAppSettings(string sFileName)
		{
			// If the file is missing or unreadable, the instance falls back to an empty document
			// with a "gAppSettings" root, so reads give defaults and writes still work.
			if (!LoadFromFile(sFileName))
			{
				try
				{
					CreateXmlDeclaration("utf-8");
					CreateRootNode("gAppSettings");
				}
				catch { }
			}
		}

		// file functions
		public bool LoadFromFile(string sFileName)
        {
            try
            {
				// A null resolver keeps Load from fetching external resources, such as a DTD the
				// file refers to.
				privXML.XmlResolver = null;
				privXML.Load(sFileName);
				// The first child is taken as the root unless it has no children, as with an XML
				// declaration; then its next sibling is used. For "<?xml
				// ...?><gAppSettings>…</gAppSettings>" the root becomes gAppSettings.
				privRootNode = privXML.FirstChild;
				if(!privRootNode.HasChildNodes)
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
				// Any save error is swallowed; false is the only signal to the caller.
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
				System.Xml.XmlDeclaration dec;
				// If the document already has a declaration, appending another throws, and the
				// empty catch ignores it.
				dec = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
				privXML.AppendChild(dec);
			}
			catch { }
		}

		public void CreateRootNode(string sRootNodeName)
		{
			System.Xml.XmlElement Root;
			Root = privXML.CreateElement(sRootNodeName);
			// This throws if the document already has a root element; only the file constructor
			// wraps the call in a try.
			privRootNode = privXML.AppendChild(Root);
		}

		public void Clear()
		{
			// Also removes the declaration, and forgets the root, so CreateRootNode must run again
			// before values can be written.
			privXML.RemoveAll();
			privRootNode = null;
		}

		// private Node functions
		private System.Xml.XmlNode CreateChildNodeByName(System.Xml.XmlNode Node, string sNodeName)
		{
			int i;
			System.Xml.XmlElement Child;

			if (Node == null)
				return null;

			if (string.IsNullOrEmpty(sNodeName))
				return null;

			// Get-or-create: the first child with a matching name is returned, so duplicate names
			// resolve to the first. A new element is appended only when none matches.
			if (Node.HasChildNodes)
			{
				for (i = 0; i < Node.ChildNodes.Count; i++)
				{
					if (privCaseSensitiveTags ? Node.ChildNodes[i].Name == sNodeName
						: Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
						return Node.ChildNodes[i];
				}
			}

			Child = privXML.CreateElement(sNodeName);
			return Node.AppendChild(Child);
		}

		// Create Path
		public System.Xml.XmlNode CreatePath(string sPath)
		{
			string[] sNames;
			System.Xml.XmlNode sParentNode = privRootNode,sNewNode = null;
			int i;

			if (privRootNode == null)
				return null;

			if (sPath.Trim() == "")
				return null;

			// "A.B.C" finds or creates A under the root, B under A and C under B. An empty
			// segment, as in "A..B", makes CreateChildNodeByName return null, so the call returns
			// null even though A may already have been created.
			sNames = sPath.Split('.');

			for (i = 0; i < sNames.Length; i++)
			{
				sNewNode = CreateChildNodeByName(sParentNode, sNames[i]);

				if (sNewNode == null)
					return null;

				sParentNode = sNewNode;
			}
			return sNewNode;
		}

		// public to find and get Nodes
		public System.Xml.XmlNode GetChildNodeByName(System.Xml.XmlNode Node, string sNodeName)
		{
			int i;

			if (Node == null)
				return null;

			if (!Node.HasChildNodes)
				return null;

			for (i = 0; i < Node.ChildNodes.Count; i++)
			{
				if (privCaseSensitiveTags)
				{
					if (Node.ChildNodes[i].Name == sNodeName)
						return Node.ChildNodes[i];
				}
				else
				{
					// The comparison uses Name, which includes any namespace prefix.
					if (Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
						return Node.ChildNodes[i];
				}
			}
			return null;
		}

		public System.Xml.XmlNode GetRootNode()
		{
			return privRootNode;
		}

		public string GetAttribValueByName(System.Xml.XmlNode Node, string sAttribName)
		{
			int i;

			if (Node == null)
			{
				return null;
			}

			if (Node.Attributes.Count < 1)
			{
				return null;
			}

			// The first attribute whose name matches wins.
			for (i = 0; i < Node.Attributes.Count; i++)
			{
				if (privCaseSensitiveTags)
				{
					if (Node.Attributes[i].Name == sAttribName)
					{
						return Node.Attributes[i].Value;
					}
				}
				else
				{
					if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
					{
						return Node.Attributes[i].Value;
					}
				}
			}
			return null;
		}

		public string GetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, string sDefaultValue)
		{
			string sret = GetAttribValueByName(Node, sAttribName);
			if (sret == null)
				return sDefaultValue;
			else
				return sret;
		}


		public System.Xml.XmlNode GetNodeByPath(string sPath)
		{
			string[] sNames;
			System.Xml.XmlNode sParentNode = privRootNode, sNode = null;
			int i;

			if (privRootNode == null)
				return null;

			if (sPath.Trim() == "")
				return null;

			// Same walk as CreatePath but nothing is created; the first missing segment ends it
			// with null, which the GetValue methods treat as "use the default".
			sNames = sPath.Split('.');

			for (i = 0; i < sNames.Length; i++)
			{
				sNode = GetChildNodeByName(sParentNode, sNames[i]);

				if (sNode == null)
					return null;

				sParentNode = sNode;
			}
			return sNode;
		}

		public bool RenameNode(System.Xml.XmlNode node, string sNewName)
		{
			System.Xml.XmlNode tmp;

			if (node == null)
				return false;

			if (node.ParentNode == null)
				return false;

			// A sibling that already has the new name blocks the rename, so the
			// CreateChildNodeByName call below always appends a fresh element.
			if (GetChildNodeByName(node.ParentNode, sNewName) != null)
				return false;

			tmp = CreateChildNodeByName(node.ParentNode, sNewName);

			if (tmp == null)
				return false;

			// InnerXml carries over children and text only: attributes of the old node are lost,
			// and the renamed node moves to the end of its parent's children.
			tmp.InnerXml = node.InnerXml;

			node.ParentNode.RemoveChild(node);

			return true;
		}

		//----------------------
		public string GetValueString(string sPath, string sDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);

			if (sChild != null)
			{
				// InnerText joins the text of all descendants, not only direct text.
				return sChild.InnerText;
			}
			else
			{
				return sDefaultValue;
			}
		}

		public string GetValueString(string sPath)
		{
			return GetValueString(sPath,null);
		}

		public int GetValueInt(string sPath, int iDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					// Non-numeric text or a value outside the Int32 range, such as "3000000000",
					// throws inside Convert, and the default is returned.
					return Convert.ToInt32(sChild.InnerText);
				}
				catch
				{
					return iDefaultValue;
				}
			}
			else
			{
				return iDefaultValue;
			}
		}

		public long GetValueLong(string sPath, long iDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					return Convert.ToInt64(sChild.InnerText);
				}
				catch
				{
					return iDefaultValue;
				}
			}
			else
			{
				return iDefaultValue;
			}
		}

		public uint GetValueUInt(string sPath, uint iDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					// A negative value such as "-1" overflows UInt32 and yields the default.
					return Convert.ToUInt32(sChild.InnerText);
				}
				catch
				{
					return iDefaultValue;
				}
			}
			else
			{
				return iDefaultValue;
			}
		}

		public ulong GetValueULong(string sPath, ulong iDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					return Convert.ToUInt64(sChild.InnerText);
				}
				catch
				{
					return iDefaultValue;
				}
			}
			else
			{
				return iDefaultValue;
			}
		}

		public bool GetValueBool(string sPath, bool bDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					// Surrounding whitespace and letter case are ignored, so " YES " reads true.
					string sText = sChild.InnerText.Trim().ToLower();
					return (sText == "1" || sText == "true" || sText == "yes" || sText == "y" || sText == privTrueValue.ToLower());
				}
				catch
				{
					return bDefaultValue;
				}
			}
			else
			{
				return bDefaultValue;
			}
		}

		public System.Drawing.Color GetValueColor(string sPath, System.Drawing.Color clDefaultValue)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			if (sChild != null)
			{
				try
				{
					// Colors are stored as their signed ARGB integer; opaque white is stored as
					// -1.
					return System.Drawing.Color.FromArgb(Convert.ToInt32(sChild.InnerText));
				}
				catch
				{
					return clDefaultValue;
				}
			}
			else
			{
				return clDefaultValue;
			}
		}

		public List<string> GetValueListOfStrings(string sPath)
		{
			System.Xml.XmlNode sChild = GetNodeByPath(sPath);
			List<string> sRet = new List<string>();
			if (sChild != null)
			{
				// Every child's text is returned, whatever the element is named. A missing path
				// gives an empty list, never null.
				for(int i =0;i<sChild.ChildNodes.Count;i++)
				{
					sRet.Add(sChild.ChildNodes[i].InnerText);
				}

				return sRet;
			}
			else
			{
				return sRet;
			}
		}

		//----------------------
		public bool SetValue(string sPath, string sValue)
		{
			// False is returned only when CreatePath fails: no root, a blank path, or an empty
			// segment.
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				sNode.InnerText = sValue;
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, int iValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				sNode.InnerText = iValue.ToString();
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, long iValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				sNode.InnerText = iValue.ToString();
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, uint iValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				sNode.InnerText = iValue.ToString();
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, ulong iValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				sNode.InnerText = iValue.ToString();
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, System.Drawing.Color clValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				// ToArgb is the inverse of the Color.FromArgb call in GetValueColor, so a color
				// written here reads back unchanged.
				sNode.InnerText = clValue.ToArgb().ToString();
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool SetValue(string sPath, bool bValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			if (sNode != null)
			{
				if (bValue)
					sNode.InnerText = privTrueValue;
				else
					sNode.InnerText = privFalseValue;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Replaces the node's old children with one Item child per string.
		/// </summary>
		public bool SetValue(string sPath, List<string> lsValue)
		{
			System.Xml.XmlNode sNode = CreatePath(sPath);
			System.Xml.XmlNode sChild;
			System.Xml.XmlElement Child;
			if (sNode != null)
			{
				// Existing children, including plain text, are removed first, so the list fully
				// replaces the old content.
				while (sNode.HasChildNodes)
					sNode.RemoveChild(sNode.FirstChild);
				foreach (string sValue in lsValue)
				{
					Child = privXML.CreateElement("Item");
					sChild = sNode.AppendChild(Child);
					sChild.InnerText = sValue;
					// Child is already appended above; appending it again moves it to the same
					// last place, so there is still one Item per string.
					sNode.AppendChild(sChild);
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Static counterpart of GetAttribValueByName that takes the case rule as an argument
		/// instead of reading an instance flag.
		/// </summary>
		public static string XmlGetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, bool bCaseSensitiveTags)
		{
			int i;

			if (Node == null)
			{
				return null;
			}

			if (Node.Attributes.Count < 1)
			{
				return null;
			}

			for (i = 0; i < Node.Attributes.Count; i++)
			{
				if (bCaseSensitiveTags)
				{
					if (Node.Attributes[i].Name == sAttribName)
					{
						return Node.Attributes[i].Value;
					}
				}
				else
				{
					if (Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
					{
						return Node.Attributes[i].Value;
					}
				}
			}
			return null;
		}

		public static string XmlGetAttribValueByName(System.Xml.XmlNode Node, string sAttribName, string sDefaultValue, bool bCaseSensitiveTags)
		{
			string sret = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
			if (sret == null)
				return sDefaultValue;
			else
				return sret;
		}


    }
}
