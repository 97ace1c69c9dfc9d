/*
 * Holds one produced bar record as public fields that XmlSerializer writes as a "Job" attribute
 * plus child elements; all three constructors go through init, which fills any unspecified text
 * with empty strings.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

public class CProduced_Bar_Entry : IDisposable
{
	[XmlAttribute("Job")]
	public string m_Jobname;

	[XmlElement("ElementName")]
	public string m_ElementName;

	[XmlElement("ElementCount")]
	public long m_nElementCount;

	[XmlElement("UID")]
	public string m_strUID;

	[XmlElement("Article")]
	public string m_strArtikelnummer;

	[XmlElement("Position")]
	public string m_strPosition;

	[XmlElement("Status")]
	public long m_nStatus;

	/// <summary>
	/// Overwrites every field, so calling it again on an existing entry also resets m_nStatus to 0;
	/// the int count widens to the long field.
	/// </summary>
	public void init(string ElementName, int nElementCount, string jobName, string article, string position, string uid)
	{
		m_ElementName = ElementName;
		m_nElementCount = nElementCount;
		m_strArtikelnummer = article;
		m_strUID = uid;
		m_strPosition = position;
		m_Jobname = jobName;
		m_nStatus = 0L;
	}

	/// <summary>
	/// XmlSerializer needs this public parameterless constructor to create entries before filling
	/// their fields.
	/// </summary>
	public CProduced_Bar_Entry()
	{
		string text = "";
		init(text, 0, text, text, text, text);
	}

	public CProduced_Bar_Entry(string ElementName, int nElementCount)
	{
		string text = "";
		init(ElementName, nElementCount, text, text, text, text);
	}

	public CProduced_Bar_Entry(string ElementName, int nElementCount, string jobName)
	{
		string text = "";
		init(ElementName, nElementCount, jobName, text, text, text);
	}

	/// <summary>
	/// Releases nothing here; derived classes may override it.
	/// </summary>
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
