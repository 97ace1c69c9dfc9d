/*
 * Holds table column widths, each written as TableColumnWidthItem inside TableColumnWidthList.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

public class WindowTableSetting : Setting
{
    [XmlArray("TableColumnWidthList")]
    [XmlArrayItem("TableColumnWidthItem")]
    public List<int> m_columnWidthList;
}
