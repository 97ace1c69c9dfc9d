/*
 * Root of the ToolStock XML document. It holds tool limits and a list of ToolData entries, which
 * are written as items inside a ToolData array element, and XmlSerializer fills its public fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Toollist storage
/// </summary>
[System.Xml.Serialization.XmlRootAttribute("ToolStock")]
public class CToolStockXml
{
    /// <summary>
    /// XmlSerializer needs this parameterless constructor when reading the document back.
    /// </summary>
    public CToolStockXml()
    {
    }

	public int Version = 1; // Version of xml documentation

    public double MaxToolSpeed;
    public double MinTapSpeedForAlu;
    public double MinTapSpeedForSteel;
    public double MaxToolLength;
    public double MaxToolCutLength;
    public double MaxToolDiameter;
    public double MaxBladeDiameter;
    public double MaxTapHolderDiameter;
    public double MaxToolBacklash;

    // Values are stored in list
    [System.Xml.Serialization.XmlArrayAttribute("ToolData")]
    public List<ToolData> aToolDataList = new List<ToolData>();
}
