/*
 * Root of the XML tree of groups, codes and buttons, read from and written to a file with
 * XmlSerializer. Load returns the deserialized tree, or null on any failure. Save writes a fixed
 * sample tree and reports errors through errorOutput in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Handfunktionen
{
	public class Handfunktion
	{
		public Handfunktion()
		{
			this.m_groupList = new List<Group>();
		}

		/// <summary>
		/// Rejects a group whose name already exists and returns false; the list keeps insertion
		/// order.
		/// </summary>
		public bool addGroup(Group group)
		{
			if (this.m_groupList.Contains(group))
			{
				return false;
			}
			this.m_groupList.Add(group);
			return true;
		}

		public static Handfunktion Load(string filename)
		{
			StreamReader streamReader = null;
			Handfunktion result = null;
			try
			{
				// The true argument lets the reader detect the encoding from a byte order mark.
				streamReader = new StreamReader(filename, true);
				if (streamReader != null)
				{
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(Handfunktion));
					result = (xmlSerializer.Deserialize(streamReader) as Handfunktion);
				}
				else
				{
					result = null;
				}
			}
			catch (FileNotFoundException)
			{
				result = null;
			}
			catch (Exception)
			{
				result = null;
			}
			finally
			{
				if (streamReader != null)
				{
					streamReader.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Writes no existing instance. It builds a one-group sample (group Test, code 1, button A)
		/// and writes that.
		/// </summary>
		public static bool Save(string filename)
		{
			FileStream fileStream = null;
			Handfunktion handfunktion = new Handfunktion();
			Group group = new Group("Test");
			Button button = new Button("A", "Hallo");
			Code code = new Code(1);
			code.addButton(button);
			group.m_codeList.Add(code);
			handfunktion.addGroup(group);
			bool result = true;
			try
			{
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(Handfunktion));
				// FileMode.Create overwrites an existing file or creates a new one.
				fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
				xmlSerializer.Serialize(fileStream, handfunktion);
			}
			catch (Exception ex)
			{
				result = false;
				Handfunktion.errorOutput(ex);
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Shows the full exception text, including the stack trace, in a modal message box.
		/// </summary>
		public static void errorOutput(Exception e)
		{
			string text = e.ToString();
			if (e.InnerException != null)
			{
				e.InnerException.ToString();
			}
			MessageBox.Show(text);
		}

		[XmlElement("Group")]
		public List<Group> m_groupList;
	}
}
