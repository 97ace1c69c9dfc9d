/*
 * Holds per-shape default parameters for basic machining elements and moves them between these
 * objects and a native element structure through unsafe pointers. Each shape class extends
 * NewBasicElementCommonDefaultValues, takes its starting numbers from its constructor and is
 * written as XML attributes. SetData copies the element's current values into the defaults,
 * calling the base first, and GetData pushes the stored defaults back onto the element in the same
 * order. NewBasicElementDefaultValues owns one instance per shape and routes both directions by
 * the element's m_nPluginType, so a single serialized object carries the defaults for every listed
 * shape.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using ModulePlugIn;

/// <summary>
/// Slot defaults are 10 long, 5 wide and 5 deep. When a file omits one of these attributes,
/// XmlSerializer leaves the constructor value in place, so these numbers are also the fallback for
/// such files.
/// </summary>
public class NewBasicElementSlotDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dLength")]
    public double dLength;
    [XmlAttribute("dWidth")]
    public double dWidth;

    public NewBasicElementSlotDefaultValues()
    {
        this.dDepth = 5;
        this.dLength = 10;
        this.dWidth = 5;
    }

    /// <summary>
    /// Direction is element to defaults: the base copies the common values, then the three slot
    /// getters overwrite this object's fields. The caller must pass a valid element pointer, since
    /// it is dereferenced directly.
    /// </summary>
    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.dDepth = rElement->getSlotDepth();
        this.dLength = rElement->getSlotLength();
        this.dWidth = rElement->getSlotWidth();
    }

    /// <summary>
    /// Reverse of SetData: the base writes the common values onto the element first, then the slot
    /// setters apply this object's three numbers.
    /// </summary>
    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setSlotDepth(dDepth);
        rElement->setSlotLength(dLength);
        rElement->setSlotWidth(dWidth);
    }
}
/// <summary>
/// Arc slot defaults describe a slot 5 wide and 5 deep on radius 20, with dStartangle 0 and
/// dEditingangle 90.
/// </summary>
public class NewBasicElementArcSlotDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dWidth")]
    public double dWidth;
    [XmlAttribute("dRadius")]
    public double dRadius;
    [XmlAttribute("dStartangle")]
    public double dStartangle;
    [XmlAttribute("dEditingangle")]
    public double dEditingangle;

    public NewBasicElementArcSlotDefaultValues()
    {
        this.dDepth = 5;
        this.dWidth = 5;
        this.dRadius = 20;
        this.dStartangle = 0;
        this.dEditingangle = 90;
    }

    /// <summary>
    /// Radius and both angles use the element's getRadius, getStartangle and getEditingangle, while
    /// depth and width come from the arc-slot-specific accessors.
    /// </summary>
    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.dDepth = rElement->getArcSlotDepth();
        this.dWidth = rElement->getArcSlotWidth();
        this.dRadius = rElement->getRadius();
        this.dStartangle = rElement->getStartangle();
        this.dEditingangle = rElement->getEditingangle();
    }

    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setArcSlotDepth(dDepth);
        rElement->setArcSlotWidth(dWidth);
        rElement->setRadius(dRadius);
        rElement->setStartangle(dStartangle);
        rElement->setEditingangle(dEditingangle);
    }
}

/// <summary>
/// Rectangle defaults are 20 long, 15 wide and 5 deep, with dEdgeradius 5.
/// </summary>
public class NewBasicElementRectangleDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dLength")]
    public double dLength;
    [XmlAttribute("dWidth")]
    public double dWidth;
    [XmlAttribute("dEdgeradius")]
    public double dEdgeradius;

    public NewBasicElementRectangleDefaultValues()
    {
        this.dDepth = 5;
        this.dLength = 20;
        this.dWidth = 15;
        this.dEdgeradius = 5;
    }

    /* Rectangle nimmt nochmal die Werte der Vaterklasse entgegen*/

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);

        this.dDepth = rElement->getRectangleDepth();
        this.dLength = rElement->getRectangleLength();
        this.dWidth = rElement->getRectangleWidth();
        this.dEdgeradius = rElement->getEdgeradius();
    }

    /// <summary>
    /// Common values are written first through the base, then the four rectangle setters apply
    /// length, width, depth and edge radius.
    /// </summary>
    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setRectangleDepth(dDepth);
        rElement->setRectangleLength(dLength);
        rElement->setRectangleWidth(dWidth);
        rElement->setEdgeradius(dEdgeradius);
    }
}
/// <summary>
/// Keyhole defaults are diameter 19, length 20, width 12 and depth 5, each round-tripped through
/// keyhole-specific accessors.
/// </summary>
public class NewBasicElementKeyholeDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dDiameter")]
    public double dDiameter;
    [XmlAttribute("dLength")]
    public double dLength;
    [XmlAttribute("dWidth")]
    public double dWidth;

    public NewBasicElementKeyholeDefaultValues()
    {
        this.dDepth = 5;
        this.dDiameter = 19;
        this.dLength = 20;
        this.dWidth = 12;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.dDepth = rElement->getKeyholeDepth();
        this.dDiameter = rElement->getKeyholeDiameter();
        this.dLength = rElement->getKeyholeLength();
        this.dWidth = rElement->getKeyholeWidth();
    }

    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setKeyholeDepth(dDepth);
        rElement->setKeyholeDiameter(dDiameter);
        rElement->setKeyholeLength(dLength);
        rElement->setKeyholeWidth(dWidth);
    }
}
/// <summary>
/// Taped hole defaults hold only a depth and a diameter, both 5.
/// </summary>
public class NewBasicElementTapedHoleDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dDiameter")]
    public double dDiameter;

    public NewBasicElementTapedHoleDefaultValues()
    {
        this.dDepth = 5;
        this.dDiameter = 5;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.dDepth = rElement->getTapedHoleDepth();
        this.dDiameter = rElement->getTapedHoleDiameter();
    }

    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setTapedHoleDepth(dDepth);
        rElement->setTapedHoleDiameter(dDiameter);
    }
}
/// <summary>
/// Line defaults store a second point and the cut's depth and width; out of the box that point is
/// (50, 0, 0), depth 5 and width 6.
/// </summary>
public class NewBasicElementLineDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("dX2_Position")]
    public double dX2_Position;
    [XmlAttribute("dY2_Position")]
    public double dY2_Position;
    [XmlAttribute("dZ2_Position")]
    public double dZ2_Position;
    [XmlAttribute("dDepth")]
    public double dDepth;
    [XmlAttribute("dWidth")]
    public double dWidth;

    public NewBasicElementLineDefaultValues()
    {
        this.dX2_Position = 50;
        this.dY2_Position = 0;
        this.dZ2_Position = 0;
        this.dDepth = 5;
        this.dWidth = 6;
    }

    /// <summary>
    /// After the base values, reads the second point's three coordinates and the line's depth and
    /// width from the element.
    /// </summary>
    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.dX2_Position = rElement->getX2_Position();
        this.dY2_Position = rElement->getY2_Position();
        this.dZ2_Position = rElement->getZ2_Position();
        this.dDepth = rElement->getLineDepth();
        this.dWidth = rElement->getLineWidth();
    }

    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setX2_Position(dX2_Position);
        rElement->setY2_Position(dY2_Position);
        rElement->setZ2_Position(dZ2_Position);
        rElement->setLineDepth(dDepth);
        rElement->setLineWidth(dWidth);
    }
}
/// <summary>
/// Simple cut defaults are nCuttingDirection 0, length 15 and depth 15. The direction is an int
/// passed through unchanged both ways, with no range check here.
/// </summary>
public class NewBasicElementSimpleCutDefaultValues : NewBasicElementCommonDefaultValues
{
    [XmlAttribute("nCuttingDirection")]
    public int nCuttingDirection;
    [XmlAttribute("dLength")]
    public double dLength;
    [XmlAttribute("dDepth")]
    public double dDepth;

    public NewBasicElementSimpleCutDefaultValues()
    {
        this.nCuttingDirection = 0;
        this.dLength = 15;
        this.dDepth = 15;
    }

    public unsafe void SetData(CNewBasicElement* rElement)
    {
        base.SetData(rElement);
        this.nCuttingDirection = rElement->getCuttingDirection();
        this.dLength = rElement->getSimpleCutLength();
        this.dDepth = rElement->getSimpleCutDepth();
    }

    public unsafe void GetData(CNewBasicElement* rElement)
    {
        base.GetData(rElement);
        rElement->setCuttingDirection(nCuttingDirection);
        rElement->setSimpleCutLength(dLength);
        rElement->setSimpleCutDepth(dDepth);
    }
}
/// <summary>
/// Aggregates one defaults object per shape. Each is an XML child element whose tag is the string
/// in its XmlElement attribute, so those strings, EementTapedHoleDefaultValues included, must stay
/// as they are for existing files to fill the right field.
/// </summary>
public class NewBasicElementDefaultValues
{
    [XmlElement("ElementCircleDefaultValues", typeof(NewBasicElementCircleDefaultValues))]
    public NewBasicElementCircleDefaultValues ElementCircleDefaultValues;
    [XmlElement("ElementCountersinkDefaultValues", typeof(NewBasicElementCountersinkDefaultValues))]
    public NewBasicElementCountersinkDefaultValues ElementCountersinkDefaultValues;
    [XmlElement("ElementSlotDefaultValues", typeof(NewBasicElementSlotDefaultValues))]
    public NewBasicElementSlotDefaultValues ElementSlotDefaultValues;
    [XmlElement("ElementArcSlotDefaultValues", typeof(NewBasicElementArcSlotDefaultValues))]
    public NewBasicElementArcSlotDefaultValues ElementArcSlotDefaultValues;
    [XmlElement("ElementRectangleDefaultValues", typeof(NewBasicElementRectangleDefaultValues))]
    public NewBasicElementRectangleDefaultValues ElementRectangleDefaultValues;
    [XmlElement("ElementKeyholeDefaultValues", typeof(NewBasicElementKeyholeDefaultValues))]
    public NewBasicElementKeyholeDefaultValues ElementKeyholeDefaultValues;
    [XmlElement("EementTapedHoleDefaultValues", typeof(NewBasicElementTapedHoleDefaultValues))]
    public NewBasicElementTapedHoleDefaultValues EementTapedHoleDefaultValues;
    [XmlElement("ElementLineDefaultValues", typeof(NewBasicElementLineDefaultValues))]
    public NewBasicElementLineDefaultValues ElementLineDefaultValues;
    [XmlElement("ElementSimpleCutDefaultValues", typeof(NewBasicElementSimpleCutDefaultValues))]
    public NewBasicElementSimpleCutDefaultValues ElementSimpleCutDefaultValues;

    /// <summary>
    /// Every member is created here, so a freshly built object never has a null shape entry. After
    /// deserialization, a child element absent from the file keeps the instance made by this
    /// constructor.
    /// </summary>
    public NewBasicElementDefaultValues()
    {
        ElementCircleDefaultValues      = new NewBasicElementCircleDefaultValues();
        ElementCountersinkDefaultValues = new NewBasicElementCountersinkDefaultValues();
        ElementSlotDefaultValues        = new NewBasicElementSlotDefaultValues();
        ElementArcSlotDefaultValues     = new NewBasicElementArcSlotDefaultValues();
        ElementRectangleDefaultValues   = new NewBasicElementRectangleDefaultValues();
        ElementKeyholeDefaultValues     = new NewBasicElementKeyholeDefaultValues();
        EementTapedHoleDefaultValues    = new NewBasicElementTapedHoleDefaultValues();
        ElementLineDefaultValues        = new NewBasicElementLineDefaultValues();
        ElementSimpleCutDefaultValues   = new NewBasicElementSimpleCutDefaultValues();
    }

    /// <summary>
    /// Applies the stored defaults to the element: the switch picks the shape object by
    /// m_nPluginType and calls its GetData, which writes into the element. For example, a VC_SLOT
    /// element with untouched defaults receives depth 5, length 10 and width 5. VC_POSITION is
    /// listed but does nothing, and any type not listed also leaves the element unchanged.
    /// </summary>
    public unsafe void GetDefaultValues(CNewBasicElement* rElement)
    {
        // m_nPluginType is an int on the native element, so each case casts the enum member to int
        // for the comparison.
        switch (rElement->m_nPluginType)
        {
            case (int)EVericutElementPluginType.VC_CIRCLE:
                {
                    this.ElementCircleDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_CIRCULAR_COUNTERSINK:
                {
                    this.ElementCountersinkDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_ARC_SLOT:
                {
                    this.ElementArcSlotDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_SLOT:
                {
                    this.ElementSlotDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_RECTANGLE:
                {
                    this.ElementRectangleDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_KEYHOLE:
                {
                    this.ElementKeyholeDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_TAPED_HOLE:
                {
                    this.EementTapedHoleDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_LINE:
                {
                    this.ElementLineDefaultValues.GetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_POSITION:
                {
                    break;
                }
            case (int)EVericutElementPluginType.VC_SIMPLE_CUTTING:
                {
                    this.ElementSimpleCutDefaultValues.GetData(rElement);
                    break;
                }
        }
    }

    /// <summary>
    /// Inverse of GetDefaultValues: it captures the element's current values into the matching
    /// shape object via SetData, so a later GetDefaultValues on another element of the same type
    /// reproduces them. VC_POSITION and unlisted types are ignored. The captured values only reach
    /// a file once the caller serializes this object.
    /// </summary>
    public unsafe void SetDefaultValues(CNewBasicElement* rElement)
    {
        switch (rElement->m_nPluginType)
        {
            case (int)EVericutElementPluginType.VC_CIRCLE:
                {
                    this.ElementCircleDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_CIRCULAR_COUNTERSINK:
                {
                    this.ElementCountersinkDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_ARC_SLOT:
                {
                    this.ElementArcSlotDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_SLOT:
                {
                    this.ElementSlotDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_RECTANGLE:
                {
                    this.ElementRectangleDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_KEYHOLE:
                {
                    this.ElementKeyholeDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_TAPED_HOLE:
                {
                    this.EementTapedHoleDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_LINE:
                {
                    this.ElementLineDefaultValues.SetData(rElement);
                    break;
                }
            case (int)EVericutElementPluginType.VC_POSITION:
                {
                    break;
                }
            case (int)EVericutElementPluginType.VC_SIMPLE_CUTTING:
                {
                    this.ElementSimpleCutDefaultValues.SetData(rElement);
                    break;
                }
        }
    }
}
