using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;

public partial class CProduced_Entry
{
	/// <summary>
	/// Stamps the start signal with the current local time.
	/// </summary>
	public void SetStartTime()
	{
		m_TimeOfStartSignal = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Stamps the end signal with the current local time.
	/// </summary>
	public void SetEndTime()
	{
		m_TimeOfEndSignal = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
	}
}

public partial class CProduced
{
	/// <summary>
	/// Reads what Store writes. Returns null when the file is missing or cannot be read, so the
	/// callers start a fresh data set.
	/// </summary>
	public CProduced_Data Load(string filename)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(CProduced_Data));
		FileStream fs = null;
		try
		{
			fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			return serializer.Deserialize(fs) as CProduced_Data;
		}
		catch (Exception)
		{
			return null;
		}
		finally
		{
			if (fs != null)
				fs.Close();
		}
	}
}
