/*
 * Holds default values for new basic machining elements, serialized as XML attributes, and copies
 * them to and from a native CNewBasicElement through pointers. The common class holds feed,
 * operation, position, direction and reference defaults. The circle and countersink classes add
 * their own measures and wrap the base SetData and GetData calls with them.
 */
using System.Xml.Serialization;

public partial class NewBasicElementCommonDefaultValues
{
	[System.Xml.Serialization.XmlAttribute("eFeedDirection")]
	public long eFeedDirection;
	/// <summary>
	/// Stored under the attribute name eCounterSink, so that name, not the field name, is what the
	/// XML contains.
	/// </summary>
	[System.Xml.Serialization.XmlAttribute("eCounterSink")]
	public long eSpiralOperation;
	[System.Xml.Serialization.XmlAttribute("ePreDrillOperation")]
	public long ePreDrillOperation;
	[System.Xml.Serialization.XmlAttribute("dFeedRateFactor")]
	public double dFeedRateFactor;
	[System.Xml.Serialization.XmlAttribute("bWallDetection")]
	public bool bWallDetection;
	[System.Xml.Serialization.XmlAttribute("dX_Position")]
	public double dX_Position;
	[System.Xml.Serialization.XmlAttribute("dY_Position")]
	public double dY_Position;
	[System.Xml.Serialization.XmlAttribute("dZ_Position")]
	public double dZ_Position;
	[System.Xml.Serialization.XmlAttribute("dX_Direction")]
	public double dX_Direction;
	[System.Xml.Serialization.XmlAttribute("dY_Direction")]
	public double dY_Direction;
	[System.Xml.Serialization.XmlAttribute("dZ_Direction")]
	public double dZ_Direction;
	[System.Xml.Serialization.XmlAttribute("dX_Reference")]
	public double dX_Reference;
	[System.Xml.Serialization.XmlAttribute("dY_Reference")]
	public double dY_Reference;
	[System.Xml.Serialization.XmlAttribute("dZ_Reference")]
	public double dZ_Reference;
	/// <summary>
	/// The defaults give a direction of (0, 0, -1) and a reference vector of (1, 0, 0), with wall
	/// detection on and the position at the origin.
	/// </summary>
	public NewBasicElementCommonDefaultValues()
	{
		eFeedDirection = 0;
		eSpiralOperation = 0;
		ePreDrillOperation = 1;
		dFeedRateFactor = 100;
		bWallDetection = true;
		dX_Position = 0.0;
		dY_Position = 0.0;
		dZ_Position = 0.0;
		dX_Direction = 0.0;
		dY_Direction = 0.0;
		dZ_Direction = -1;
		dX_Reference = 1.0;
		dY_Reference = 0.0;
		dZ_Reference = 0.0;
	}
}
public class NewBasicElementCircleDefaultValues : NewBasicElementCommonDefaultValues
{
	[System.Xml.Serialization.XmlAttribute("dDepth")]
	public double dDepth;
	[System.Xml.Serialization.XmlAttribute("dDiameter")]
	public double dDiameter;

	public NewBasicElementCircleDefaultValues() :base()
	{
		dDepth = 5.0;
		dDiameter = 5.0;
	}

    /// <summary>
    /// Reads from the native element into these fields: base.SetData runs first, then m_dN03_Tiefe
    /// and m_dN04_Durchmesser are taken from m_pCircle. The caller needs an unsafe context and a
    /// valid pointer.
    /// </summary>
    unsafe public void SetData(CNewBasicElement* rElement)
	{
		base.SetData(rElement);
		dDepth = rElement->m_pCircle.m_dN03_Tiefe;
		dDiameter = rElement->m_pCircle.m_dN04_Durchmesser;
	}

	/// <summary>
	/// Runs the opposite way from SetData: after base.GetData, dDepth and dDiameter are written
	/// into the element's m_pCircle.
	/// </summary>
	unsafe public void GetData(CNewBasicElement* rElement)
	{
		base.GetData(rElement);
		rElement->m_pCircle.m_dN03_Tiefe = dDepth;
		rElement->m_pCircle.m_dN04_Durchmesser = dDiameter;
	}

}
public class NewBasicElementCountersinkDefaultValues : NewBasicElementCommonDefaultValues
{
	[System.Xml.Serialization.XmlAttribute("dDepth")]
	public double dDepth;
	[System.Xml.Serialization.XmlAttribute("dDiameter")]
	public double dDiameter;
	[System.Xml.Serialization.XmlAttribute("dAngle")]
	public double dAngle;

	/// <summary>
	/// Sets depth and diameter to 5.0 and the angle to 90.0, on top of the common defaults set by
	/// base().
	/// </summary>
	public NewBasicElementCountersinkDefaultValues() :base()
	{
		dDepth = 5.0;
		dDiameter = 5.0;
		dAngle = 90.0;
	}

	/// <summary>
	/// Same pattern as the circle class, with dAngle copied from m_dN05_Winkel of m_pCountersink as
	/// a third value.
	/// </summary>
	unsafe public void SetData(CNewBasicElement* rElement)
	{
		base.SetData(rElement);
		dDepth = rElement->m_pCountersink.m_dN03_Tiefe;
		dDiameter = rElement->m_pCountersink.m_dN04_Durchmesser;
		dAngle = rElement->m_pCountersink.m_dN05_Winkel;
	}

	unsafe public void GetData(CNewBasicElement* rElement)
	{
		base.GetData(rElement);
		rElement->m_pCountersink.m_dN03_Tiefe = dDepth;
		rElement->m_pCountersink.m_dN04_Durchmesser = dDiameter;
		rElement->m_pCountersink.m_dN05_Winkel = dAngle;
	}

}
