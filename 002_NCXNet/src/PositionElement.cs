using System.Xml.Serialization;
using System.Runtime.InteropServices;

// Usually used with a list
public class PositionElement
{
    /// <summary>
    /// Written as an attribute, so each entry is an empty element that holds only the position.
    /// </summary>
    [System.Xml.Serialization.XmlAttributeAttribute("Position")]
    public double Position;//In mm, Standard value 0.0 
}
