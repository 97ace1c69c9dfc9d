/*
 * XML root named ToolStock that holds a list of ToolData entries and machine-wide tool limits.
 * XmlSerializer writes and reads each public field under its own field name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[XmlRoot("ToolStock")]
public class CToolStockXml
{
	public CToolStockXml()
	{
		this.aToolDataList = new List<ToolData>();
	}

	/// <summary>
	/// Written as a wrapper element named ToolData, with one child element per entry in the list.
	/// </summary>
	[XmlArray("ToolData")]
	public List<ToolData> aToolDataList;

	public int Version = 1;

	public double MaxToolSpeed;

	public double MinTapSpeedForAlu;

	public double MinTapSpeedForSteel;

	public double MaxToolLength;

	public double MaxToolCutLength;

	public double MaxToolDiameter;

	public double MaxBladeDiameter;

	public double MaxTapHolderDiameter;

	public double MaxToolBacklash;
}
