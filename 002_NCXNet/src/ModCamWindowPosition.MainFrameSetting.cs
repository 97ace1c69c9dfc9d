/// <summary>
/// Main window resolutions. Both constructors create the actual and old resolution, so
/// setActualResolution can be called on a new or a loaded setting.
/// </summary>
public partial class MainFrameSetting
{
	public MainFrameSetting(string ID) : base(ID)
	{
		m_actualRes = new WindowResolution();
		m_oldRes = new WindowResolution();
	}

	/// <summary>
	/// Required by XmlSerializer.
	/// </summary>
	public MainFrameSetting()
	{
		m_actualRes = new WindowResolution();
		m_oldRes = new WindowResolution();
	}
}
