/*
 * Stores splitter layout as XML: column and row info lists, each entry written as an Item element,
 * plus the main frame size.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;

public class SplitterSetting : Setting
{
    [XmlArray("ColumnInfo")]
    [XmlArrayItem("Item")]
    public List<ColumnInfo> m_columnInfoList;
    [XmlArray("RowInfo")]
    [XmlArrayItem("Item")]
    public List<RowInfo> m_rowInfoList;
    [XmlElement("MainframeSize")]
    public WindowResolution m_wndResolution;
}
