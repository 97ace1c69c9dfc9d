/*
 * Adds a transparency value, serialized as the Transparency element, to Setting.
 */
using System.Xml.Serialization;
using System.Xml;

public class OpenGLSetting : Setting
{
    [XmlElement("Transparency")]
    public double m_transparency;
}
