/*
 * Adds one integer, serialized as the XML element Value, to Setting.
 */
using System.Xml.Serialization;

public class ValueSetting : Setting
{
    [XmlElement("Value")]
    public int m_value;

}
