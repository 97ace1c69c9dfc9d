/*
 * Serializable button entry with an ID attribute and a description element. Equality compares the
 * IDs alone.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Handfunktionen
{
	public class Button
	{
		public Button(string ID, string description)
		{
			this.m_strID = ID;
			this.m_strDescription = description;
		}

		/// <summary>
		/// XmlSerializer needs this parameterless constructor to create instances; both fields stay
		/// null until they are set.
		/// </summary>
		public Button()
		{
		}

		/// <summary>
		/// Compares IDs by ordinal string equality, so two buttons with the same ID but different
		/// descriptions count as equal. This instance's ID must not be null.
		/// </summary>
		public bool Equals(Button button)
		{
			return button != null && this.m_strID.Equals(button.m_strID);
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as Button);
		}

		[XmlAttribute("ID")]
		public string m_strID;

		[XmlElement("Description")]
		public string m_strDescription;
	}
}
