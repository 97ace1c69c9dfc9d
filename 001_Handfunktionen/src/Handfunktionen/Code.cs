/*
 * XML node for one code with an ID, a description, an optional Hide flag and a list of buttons.
 * The list is kept unique by button ID, because addButton and setButton find entries through
 * Button.Equals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Handfunktionen
{
	public class Code
	{
		public Code(string code)
		{
			this.m_buttonList = new List<Button>();
			this.m_strID = code;
		}

		/// <summary>
		/// Stores the number as its decimal text, e.g. 1 becomes "1", so it equals a Code built
		/// from that string.
		/// </summary>
		public Code(int code)
		{
			this.m_buttonList = new List<Button>();
			this.m_strID = code.ToString();
		}

		public Code()
		{
			this.m_buttonList = new List<Button>();
		}

		public bool addButton(Button button)
		{
			if (this.m_buttonList.Contains(button))
			{
				return false;
			}
			this.m_buttonList.Add(button);
			return true;
		}

		/// <summary>
		/// Replaces the stored button whose ID matches, at the same index, e.g. to change its
		/// description. If no button has that ID, it adds nothing and returns false.
		/// </summary>
		public bool setButton(Button button)
		{
			if (this.m_buttonList.Contains(button))
			{
				int index = this.m_buttonList.IndexOf(button);
				this.m_buttonList[index] = button;
				return true;
			}
			return false;
		}

		public bool Equals(Code code)
		{
			return code != null && this.m_strID.Equals(code.m_strID);
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as Code);
		}

		public bool isHidden()
		{
			// Only the exact, case-matching text True hides the code; null, empty or true leave it
			// visible.
			return this.m_strHide != null && this.m_strHide.CompareTo("True") == 0;
		}

		[XmlAttribute("Hide")]
		public string m_strHide;

		[XmlElement("ID")]
		public string m_strID;

		[XmlElement("Description")]
		public string m_strDescription;

		/// <summary>
		/// XmlElement on a list writes each button as a repeated Button element directly under
		/// Code, with no wrapper element.
		/// </summary>
		[XmlElement("Button")]
		public List<Button> m_buttonList;
	}
}
