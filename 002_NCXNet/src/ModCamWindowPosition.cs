/*
 * Persists window layout and UI settings as XML. CWindowPositioning holds one CamWindowPosition,
 * whose SettingList keeps Setting objects keyed by m_strId next to a separate MainFrameSetting.
 * addSetting replaces an entry with the same ID or appends a new one. Store and Load run
 * XmlSerializer over the whole CamWindowPosition, passing the Setting subclasses in m_typeList so
 * derived entries in the list can be written and read back. A successful Load replaces the held
 * CamWindowPosition, and isPresetValid tells whether the last Load succeeded; it is false before
 * any Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

/// <summary>
/// Holds the four edges of a rectangle, not a width and height; the parameterless constructor gives
/// all zeros and is what XmlSerializer uses to create instances.
/// </summary>
public class Rect
{		
	public int Left; //!< convenience member Left
	public int Top; //!< convenience member Top
	public int Right; //!< convenience member Right
	public int Bottom; //!< convenience member Bottom
	public Rect(int left, int top, int right, int bottom)
	{
		Left = left;
		Top = top;
		Right = right;
		Bottom = bottom;
	}

	public Rect()
	{
		Left = 0;
		Top = 0;
		Right = 0;
		Bottom = 0;
	}
}


/// <summary>
/// Serializable placement of a window: flags and show command, minimized and maximized positions
/// and the normal rectangle, each written under the element name given in its attribute.
/// </summary>
public class WindowPlacement
{
	[System.Xml.Serialization.XmlElement("Flags")]
	public uint m_flags;
	[System.Xml.Serialization.XmlElement("ShowCommand")]
	public uint m_showCmd;
	[System.Xml.Serialization.XmlElement("MinimizedPosition")] 
	public Point m_ptMinPosition;
	[System.Xml.Serialization.XmlElement("MaximizedPosition")]
	public Point m_ptMaxPosition;
	[System.Xml.Serialization.XmlElement("Coordinates")]
	public Rect m_rcNormalPosition;
    public WindowPlacement(uint flags, uint showCmd, Point ptMinPosition, Point ptMaxPosition, Rect rcNormalPosition)
    {
        m_ptMinPosition = new Point();
        m_ptMaxPosition = new Point();
        m_rcNormalPosition = new Rect();
        m_flags = flags;
        m_showCmd = showCmd;
        m_ptMinPosition = ptMinPosition;
        m_ptMaxPosition = ptMaxPosition;
        m_rcNormalPosition = rcNormalPosition;

    }

	/// <summary>
	/// Creates the nested objects so a default instance, including one made by XmlSerializer before
	/// it reads elements, starts with non-null positions and rectangle.
	/// </summary>
	public WindowPlacement()
	{
		m_ptMinPosition = new Point();
		m_ptMaxPosition = new Point();
		m_rcNormalPosition = new Rect();

		m_flags = 0;
		m_showCmd = 0;
	}
}

/// <summary>
/// Base of every stored setting; m_strId is the key SettingList uses to find and replace entries,
/// and those compares are case-sensitive.
/// </summary>
public class Setting
{
	[System.Xml.Serialization.XmlElement("ID")]
	public string m_strId;

	public Setting(string ID)
	{
		m_strId = ID;
	}

	public Setting()
	{
		m_strId = "";
	}
}
public class TableColumnWidthList
{
    [System.Xml.Serialization.XmlArray("TableColumnWidthList")]
    [System.Xml.Serialization.XmlArrayItem("TableColumnWidthItem")]
    public List<int> m_columnWidthList;

    /// <summary>
    /// Keeps the caller's list object itself, so later changes to that list show up in this object.
    /// </summary>
    public TableColumnWidthList(List<int> columnWidthList)
    {
        #region constructor
        m_columnWidthList = columnWidthList;
        #endregion
    }

    public TableColumnWidthList()
    {
        m_columnWidthList = new List<int>();
    }

    public int getColumnCount()
    {
        return m_columnWidthList.Count;
    }
}

/// <summary>
/// Adds visibility flags for the OpenGL view to the inherited settings; the flags start false, and
/// the constructor fills only the inherited transparency and ID.
/// </summary>
public class GLWorkingSetting : OpenGLSetting
{
	[System.Xml.Serialization.XmlElement("ShowSpindle")]
	public bool m_bShowSpindle;
	[System.Xml.Serialization.XmlElement("ShowSpindleAndMachine")]
	public bool m_bShowSpindleAndMachine;
	[System.Xml.Serialization.XmlElement("ShowTool")]
	public bool m_bShowTool;
	[System.Xml.Serialization.XmlElement("ShowMachine")]
	public bool m_bShowMachine;
	[System.Xml.Serialization.XmlElement("ShowCollObserve")]
	public bool m_bShowCollObserve;
	[System.Xml.Serialization.XmlElement("ShowWorkingPlane")]
	public bool m_bShowWorkingPlane;
	[System.Xml.Serialization.XmlElement("ShowRemovedArea")]
	public bool m_bShowRemovedArea;
    [System.Xml.Serialization.XmlElement("ShowIntersection")]
    public bool m_bShowIntersection;

    public GLWorkingSetting(double transparency, string ID)
    {
        m_transparency = transparency;
        m_strId = ID;
    }

	public GLWorkingSetting()
	{
	}
}
public class RowInfo
{
    [System.Xml.Serialization.XmlElement("RowNumber")]
    public int m_row;
    [System.Xml.Serialization.XmlElement("RowHeight")]
    public double m_rowHeight;
    [System.Xml.Serialization.XmlElement("RowMinHeight")]
    public int m_rowMinHeight;
    public RowInfo(int row, double rowHeight, int rowMinHeight)
    {
        #region constructor
        m_row = row;
        m_rowHeight = rowHeight;
        m_rowMinHeight = rowMinHeight;
        #endregion
    }

    /// <summary>
    /// Default instances have row -1 and zero sizes until XmlSerializer fills in the elements;
    /// ColumnInfo below follows the same pattern.
    /// </summary>
    public RowInfo()
    {
        m_row = -1;
        m_rowHeight = 0;
        m_rowMinHeight = 0;
    }
}
public class ColumnInfo
{
    [System.Xml.Serialization.XmlElement("ColumnNumber")]
    public int m_column;
    [System.Xml.Serialization.XmlElement("ColumnWidth")]
    public double m_columnWidth;
    [System.Xml.Serialization.XmlElement("ColumnMinWidth")]
    public int m_columnMinWidth;
    public ColumnInfo(int column, double columnWidth, int columnMinWidth)
    {
        #region constructor
        m_column = column;
        m_columnWidth = columnWidth;
        m_columnMinWidth = columnMinWidth;
        #endregion
    }

    public ColumnInfo()
    {
        m_column = -1;
        m_columnWidth = 0;
        m_columnMinWidth = 0;
    }
}

public class WindowResolution
{
	[System.Xml.Serialization.XmlElement("X")]
	public double m_nX;
	[System.Xml.Serialization.XmlElement("Y")]
	public double m_nY;
	public WindowResolution(WindowResolution wndRes)
	{
		m_nX = wndRes.m_nX;
		m_nY = wndRes.m_nY;
	}
	public WindowResolution(double x, double y)
	{
		m_nX = x;
		m_nY = y;
	}
	public WindowResolution()
	{
		m_nX = -1;
		m_nY= -1;
	}

	/// <summary>
	/// Exact comparison of both doubles; the argument's fields are read directly, so it must not be
	/// null.
	/// </summary>
	public bool equals(WindowResolution wndRes)
	{
		if (wndRes.m_nX == m_nX && wndRes.m_nY == m_nY)
			return true;
		else
			return false;
	}
}

public partial class MainFrameSetting : Setting
{
	/// <summary>
	/// Private, so XmlSerializer neither writes nor restores it; after a Load it is false again and
	/// the next setActualResolution call starts over.
	/// </summary>
	bool init;
	[System.Xml.Serialization.XmlElement("MainFrameActual")]
	public WindowResolution m_actualRes;
	[System.Xml.Serialization.XmlElement("MainFrameOld")]
	public WindowResolution m_oldRes;

	/// <summary>
	/// Keeps the previous and the current main frame size. The first call sets both to (x, y); each
	/// later call moves the current value into m_oldRes before storing the new one. Example: (1920,
	/// 1080) then (1280, 1024) leaves old at (1920, 1080) and actual at (1280, 1024).
	/// </summary>
	public void setActualResolution(int x, int y)
	{
		if (!init)
		{
			init = true;
			m_oldRes.m_nX = x;
			m_oldRes.m_nY = y;
		}
		else
		{
			m_oldRes.m_nX = m_actualRes.m_nX;
			m_oldRes.m_nY = m_actualRes.m_nY;
		}
		m_actualRes.m_nX = x;
		m_actualRes.m_nY = y;

	}
}

public class SettingList
{
	[System.Xml.Serialization.XmlArray("Liste")]
	[System.Xml.Serialization.XmlArrayItem("Item")] 
	public List<Setting> m_list;
	[System.Xml.Serialization.XmlElement("MainFrame")]
	public MainFrameSetting m_mainFrameSetting;

	public SettingList()
	{
		m_list = new List<Setting>();
		m_mainFrameSetting = new MainFrameSetting("MainFrame");
	}

	/// <summary>
	/// Linear search by ID only; true when any listed setting has the same m_strId as the argument,
	/// whatever its type.
	/// </summary>
	public bool contains(Setting setting)
	{
		foreach (Setting settingCont in m_list)
		{
			if(String.Compare(settingCont.m_strId, setting.m_strId) == 0)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the index of the first setting with this ID, or -1 when none matches; the guard
	/// before the do-while keeps an empty list from being indexed.
	/// </summary>
	public int getIndex(string ID)
	{
		int i = 0;
		if((i < m_list.Count))
		{
			do 
			{
				if(String.Compare(m_list[i].m_strId, ID) == 0)
				{
					return i;
				}
				i += 1;
			} while (i < m_list.Count);
		}
		return -1;
	}

	/// <summary>
	/// Same search keyed by the setting's ID, with the same compare as contains, so addSetting gets
	/// a valid index whenever contains returned true.
	/// </summary>
	public int getIndex(Setting setting)
	{
		int i = 0;
		if((i < m_list.Count))
		{
			do
			{
				if(String.Compare(m_list[i].m_strId, setting.m_strId) == 0)
				{
					return i;
				}
				i += 1;
			} while (i < m_list.Count);
		}
		return -1;
	}

	/// <summary>
	/// No range check: an index outside 0..Count-1 throws ArgumentOutOfRangeException from the
	/// list.
	/// </summary>
	public Setting getAtIndex(int index)
	{
		return m_list[index];
	}
}

[System.Xml.Serialization.XmlRoot("CamWindowPosition")]
public class CamWindowPosition
{
	[System.Xml.Serialization.XmlElement("SettingListe")] 
	public SettingList m_settingList;

	public CamWindowPosition()
	{
        m_settingList = new SettingList();
	}

	/// <summary>
	/// Keeps IDs unique in the list: a setting whose ID is already present replaces that entry at
	/// the same position, otherwise it is appended. Example: adding two settings with ID A leaves
	/// one entry, the second object.
	/// </summary>
	public void addSetting(Setting setting)
	{
		if (m_settingList.contains(setting))
		{
			int index = m_settingList.getIndex(setting);
			m_settingList.m_list[index] = setting;
		}
		else
		{
			m_settingList.m_list.Add(setting);
		}
		
	}


}

public class CWindowPositioning
{
    /// <summary>
    /// Set by the constructor itself, so the first getInstance call creates the object and later
    /// calls return that same object.
    /// </summary>
    private static CWindowPositioning m_singleton = null;
    private bool presetValid;
    /// <summary>
    /// Extra types handed to XmlSerializer; a Setting subclass that is not listed here cannot be
    /// serialized as an item of the list.
    /// </summary>
    private List<Type> m_typeList;
    private CamWindowPosition m_WP;

    private CWindowPositioning()
    {
        m_singleton = this;
        m_WP = new CamWindowPosition();
        m_typeList = new List<Type>();
        m_typeList.Add(typeof(SplitterSetting));
        m_typeList.Add(typeof(WindowTableSetting));
        m_typeList.Add(typeof(ComboBoxSetting));
        m_typeList.Add(typeof(ValueSetting));
        m_typeList.Add(typeof(OpenGLSetting));
        m_typeList.Add(typeof(MainFrameSetting));
		m_typeList.Add(typeof(GLWorkingSetting));
        presetValid = false;
    }

    /// <summary>
    /// Writes the current CamWindowPosition to filename, replacing an existing file. Any failure,
    /// including building the serializer, is shown in a message box and gives false; the stream is
    /// closed in every case.
    /// </summary>
    public bool Store(string filename)
    {
        FileStream fs = null;
        bool bRes = true;
        try
        {
            XmlSerializer oXmlSerializer = new XmlSerializer(typeof(CamWindowPosition), m_typeList.ToArray());
            fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
            // Serialize Object
            oXmlSerializer.Serialize(fs, m_WP);
        }
        catch (Exception e)
        {
			bRes = false;
			this.errorOutput(e);
        }
		finally
		{
			if (fs != null)
			{
				fs.Close();
				fs = null;
			}
		}
		return bRes;
    }

    /// <summary>
    /// presetValid is set to true up front and cleared in either catch, so the result is true only
    /// when the file was opened and fully deserialized. A missing file returns false silently,
    /// while other errors are also shown by errorOutput. On failure m_WP keeps its previous
    /// content, because it is assigned only after Deserialize returns.
    /// </summary>
    public bool Load(string filename)
    {
        FileStream fs = null;
        presetValid = true;
        try
        {
            fs = new FileStream(filename, FileMode.Open);
			if(fs == null)
				return false;
			XmlSerializer oXmlSerializer = new XmlSerializer(typeof(CamWindowPosition), m_typeList.ToArray());
			m_WP = (CamWindowPosition)oXmlSerializer.Deserialize(fs);
        }
		catch (FileNotFoundException)
		{ 
			presetValid = false;
		}
        catch (Exception e)
        {
            presetValid = false;
            this.errorOutput(e);
        }
		finally
		{
			if (fs != null)
				fs.Close();
		}
        return presetValid;
    }

    /// <summary>
    /// Forwards to the held CamWindowPosition, so the setting is written on the next Store.
    /// </summary>
    public void addSetting(Setting setting)
    {
        m_WP.addSetting(setting);
    }

    public static CWindowPositioning getInstance()
    {
        if (m_singleton == null)
        {
            return new CWindowPositioning();
        }
        else
            return m_singleton;
    }
    /// <summary>
    /// Returns the live object, not a copy; changes made through it are what Store writes.
    /// </summary>
    public CamWindowPosition getWP()
    {
        return m_WP;
    }

    public bool isPresetValid()
    {
        return presetValid;
    }

	/// <summary>
	/// Shows the exception text in a message box; Exception.ToString already includes the stack
	/// trace and any inner exceptions.
	/// </summary>
	public void errorOutput(Exception e)
	{
		String text = e.ToString();
		if (e.InnerException != null)
		{
			String inner = e.InnerException.ToString();
		}
		MessageBox.Show(text);
	}
}
