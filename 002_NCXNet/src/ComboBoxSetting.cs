/*
 * Adds an integer, serialized as the XML element Index, to Setting.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

public class ComboBoxSetting : Setting
{
    [XmlElement("Index")]
    public int m_index;
}
