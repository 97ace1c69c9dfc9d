/*
 * Defines the XML model of a profile. Profile carries numeric and flag attributes, a Surfaces
 * element with Inside and Outside coatings, repeated Segment elements and a Presettings list of
 * Group entries. Each Group holds Bg and Clamp positions, a Bar position and a MachiningList of
 * Machining items, each with a RotateAngle. RotateAngle and Surface can also be filled straight
 * from native objects by fixed byte offsets, while their parameterless constructors serve
 * XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

public class RotateAngle
{
    [System.Xml.Serialization.XmlAttributeAttribute("Angle_A")]
    public double Angle_A;
    [System.Xml.Serialization.XmlAttributeAttribute("Angle_B")]
    public double Angle_B;
    [System.Xml.Serialization.XmlAttributeAttribute("Angle_C")]
    public double Angle_C;

    /// <summary>
    /// Reads three doubles at byte offsets 8, 16 and 24 of the native object. The pointer is not
    /// checked, and these offsets must change whenever that object's layout changes.
    /// </summary>
    public unsafe RotateAngle(CSchwenkwinkel* rAngle)
    {
        Angle_A = *(double*)((byte*)rAngle + 8);
        Angle_B = *(double*)((byte*)rAngle + 16);
        Angle_C = *(double*)((byte*)rAngle + 24);
    }

    /// <summary>
    /// XmlSerializer needs this constructor, and all three angles start at 0.0.
    /// </summary>
    public RotateAngle()
    {
    }
}

public class Machining
{
    [System.Xml.Serialization.XmlAttributeAttribute("ID")]
    public string ID;
    [System.Xml.Serialization.XmlAttributeAttribute("Tool")]
    public Int64 Tool;
    [System.Xml.Serialization.XmlAttributeAttribute("Workunit")]
    public Int64 Workunit;
    [System.Xml.Serialization.XmlAttributeAttribute("Direction")]
    public Int64 Direction;
    [System.Xml.Serialization.XmlAttributeAttribute("EvaluateLevel")]
    public Int64 EvaluateLevel;
    /// <summary>
    /// With no XML attribute, this field is written as a child element named Angle that holds the
    /// three angle attributes.
    /// </summary>
    public RotateAngle Angle;
}

public class MachiningList
{
    /// <summary>
    /// Machining entries appear as repeated Machining elements directly inside MachiningList, with
    /// no extra wrapper element.
    /// </summary>
    [System.Xml.Serialization.XmlElement("Machining", typeof(Machining))]
    public List<Machining> MachiningArray;
}

public class Group
{
    /// <summary>
    /// Bg items repeat directly inside Group, whereas ClampPositionList below gets its own wrapper
    /// element containing Clamp items.
    /// </summary>
    [System.Xml.Serialization.XmlElement("Bg", typeof(PositionElement))]
    public List<PositionElement> BgPositionList;

    [System.Xml.Serialization.XmlArrayItemAttribute("Clamp")]
    public List<PositionElement> ClampPositionList;

    public PositionElement Bar;

    public MachiningList MachiningList;
};

public class SegmentElement
{
    [System.Xml.Serialization.XmlAttributeAttribute("Bar")]
    public string Bar;
}

public class Surface
{
    [System.Xml.Serialization.XmlAttributeAttribute("CoatingID")]
    public string CoatingID;

    [System.Xml.Serialization.XmlAttributeAttribute("Coating")]
    public string Coating;

    [System.Xml.Serialization.XmlAttributeAttribute("ColourID")]
    public string ColourID;

    [System.Xml.Serialization.XmlAttributeAttribute("Colour")]
    public string Colour;

    /// <summary>
    /// Reads four native strings at offsets 4, 8, 12 and 16 and copies each into a new managed
    /// string, so the object does not depend on native memory afterwards.
    /// </summary>
    public unsafe Surface(CCamSurface* rCamSurface)
    {
        CoatingID = new string(Module1.CStringT_GetString((ATL.CStringT*)((byte*)rCamSurface + 4)));
        Coating = new string(Module1.CStringT_GetString((ATL.CStringT*)((byte*)rCamSurface + 8)));
        ColourID = new string(Module1.CStringT_GetString((ATL.CStringT*)((byte*)rCamSurface + 12)));
        Colour = new string(Module1.CStringT_GetString((ATL.CStringT*)((byte*)rCamSurface + 16)));
    }

    /// <summary>
    /// Empty strings rather than null make XmlSerializer write all four attributes, since null
    /// attributes are left out.
    /// </summary>
    public Surface()
    {
        string empty = "";
        this.CoatingID = empty;
        this.Coating = empty;
        ColourID = empty;
        Colour = empty;
    }
}

public class SurfacesData
{
    [System.Xml.Serialization.XmlElement("Inside", typeof(Surface))]
    public Surface Inside;

    [System.Xml.Serialization.XmlElement("Outside", typeof(Surface))]
    public Surface Outside;

    /// <summary>
    /// Creating both surfaces means a new Profile always serializes Inside and Outside elements.
    /// </summary>
    public SurfacesData()
    {
        Inside = new Surface();
        Outside = new Surface();
    }
}

public class Profile
{
    [System.Xml.Serialization.XmlAttributeAttribute("ProfileVersion")]
    public Double ProfileVersion;
    [System.Xml.Serialization.XmlAttributeAttribute("Is_Number")]
    public Int64 Is_Number;
    [System.Xml.Serialization.XmlAttributeAttribute("ReferenceValue")]
    public Int64 ReferenceValue;
    [System.Xml.Serialization.XmlAttributeAttribute("Length")]
    public Double Length;
    [System.Xml.Serialization.XmlAttributeAttribute("OffsetStart")]
    public Double OffsetStart;
    [System.Xml.Serialization.XmlAttributeAttribute("OffsetEnd")]
    public Double OffsetEnd;
    [System.Xml.Serialization.XmlAttributeAttribute("ProfileType")]
    public string ProfileType;
    [System.Xml.Serialization.XmlAttributeAttribute("DxfRotation")]
    public Int64 DxfRotation = -1;
    [System.Xml.Serialization.XmlAttributeAttribute("DxfMirrow")]
    public bool DxfMirrow = false;
    [System.Xml.Serialization.XmlAttributeAttribute("Information")]
    public string Information;
    [System.Xml.Serialization.XmlAttributeAttribute("ClampInEmptySpace")]
    public bool ClampInEmptySpace;

    [System.Xml.Serialization.XmlAttributeAttribute("Use_Presettings")]
    public bool Use_Presettings = false;
    [System.Xml.Serialization.XmlAttributeAttribute("RemainingAtStart")]
    public bool RemainingAtStart;
    [System.Xml.Serialization.XmlAttributeAttribute("BarSequenze_Optimized")]
    public bool BarSequenze_Optimized = false;
    [System.Xml.Serialization.XmlAttributeAttribute("BarSequenze_Optimized_IndexStart")]
    public Int64 BarSequenze_Optimized_IndexStart = -1;
    [System.Xml.Serialization.XmlAttributeAttribute("BarSequenze_Optimized_IndexEnd")]
    public Int64 BarSequenze_Optimized_IndexEnd = -1;

    [System.Xml.Serialization.XmlElement("Surfaces", typeof(SurfacesData))]
    public SurfacesData Surfaces;

    [System.Xml.Serialization.XmlElement("Segment", typeof(SegmentElement))]
    public List<SegmentElement> pSegmentList;

    public List<Group> Presettings;

    /// <summary>
    /// Deserialization starts from these defaults and overwrites only the values present in the
    /// XML. pSegmentList and Presettings stay null unless they are set or read.
    /// </summary>
    public Profile()
    {
        ProfileVersion = 4.0;
        DxfRotation = -1;
        DxfMirrow = false;
        BarSequenze_Optimized = false;
        BarSequenze_Optimized_IndexStart = -1;
        BarSequenze_Optimized_IndexEnd = -1;
        Surfaces = new SurfacesData();
    }
}
