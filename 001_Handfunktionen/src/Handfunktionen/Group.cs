/*
 * XML node for a named group of codes with an optional Hide flag. Groups are equal when their
 * names match, and Handfunktion.addGroup relies on this to reject duplicates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Handfunktionen
{
	public class Group
	{
		public Group(string groupName)
		{
			this.m_codeList = new List<Code>();
			this.m_name = groupName;
		}

		public Group()
		{
			this.m_codeList = new List<Code>();
		}

		public bool Equals(Group group)
		{
			return group != null && this.m_name.Equals(group.m_name);
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as Group);
		}

		public bool isHidden()
		{
			// Same rule as Code.isHidden: only the case-matching text True counts as hidden.
			return this.m_strHide != null && this.m_strHide.CompareTo("True") == 0;
		}

		[XmlAttribute("Hide")]
		public string m_strHide;

		[XmlAttribute("Name")]
		public string m_name;

		/// <summary>
		/// Each code is written as a repeated Code element directly under the group.
		/// </summary>
		[XmlElement("Code")]
		public List<Code> m_codeList;
	}
}
