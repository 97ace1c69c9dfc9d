/*
 * Checks NewBasicElementDefaultValues in both directions: GetDefaultValues writes the stored
 * defaults onto a CNewBasicElement according to its plugin type, and SetDefaultValues copies an
 * element's values back into the record for that type. The elements are raw NativeHeap records
 * whose only set field before either call is m_nPluginType. The second test also sends the
 * defaults through XmlSerializer, so the XML names and the values kept for omitted input are fixed
 * by these assertions.
 */
using System.IO;
using System.Xml.Serialization;
using ModulePlugIn;
using Xunit;

public class DefaultValuesTests
{
	/// <summary>
	/// Only the plugin type is set; the assertions on untouched elements expect every other field
	/// to read as zero, so anything nonzero must come from GetDefaultValues.
	/// </summary>
	private static unsafe CNewBasicElement* NewElement(EVericutElementPluginType type)
	{
		CNewBasicElement* element = (CNewBasicElement*)NativeHeap.Alloc((uint)sizeof(CNewBasicElement));
		element->m_nPluginType = (int)type;
		return element;
	}

	[Fact]
	public unsafe void StoredDefaultsAreWrittenOntoEachElementType()
	{
		NewBasicElementDefaultValues defaults = new NewBasicElementDefaultValues();
		// Eleven slots so that an element's index equals its type number, 1 to 10; slot 0 stays
		// unused.
		CNewBasicElement*[] e = new CNewBasicElement*[11];
		for (int type = 1; type <= 10; type++)
		{
			e[type] = NewElement((EVericutElementPluginType)type);
			defaults.GetDefaultValues(e[type]);
		}
		Assert.Equal(5.0, e[1]->m_pCircle.m_dN04_Durchmesser);
		Assert.Equal(90.0, e[2]->m_pCountersink.m_dN05_Winkel);
		// A countersink (type 2) gets its angle of 90 but no circle diameter, so each type fills
		// only its own part of the record.
		Assert.Equal(0.0, e[2]->m_pCircle.m_dN04_Durchmesser);
		Assert.Equal(new[] { 5.0, 20, 0, 90 }, new[] { e[3]->getArcSlotWidth(), e[3]->getRadius(), e[3]->getStartangle(), e[3]->getEditingangle() });
		Assert.Equal(10.0, e[4]->getSlotLength());
		Assert.Equal(new[] { 20.0, 15, 5 }, new[] { e[5]->getRectangleLength(), e[5]->getRectangleWidth(), e[5]->getEdgeradius() });
		Assert.Equal(19.0, e[6]->getKeyholeDiameter());
		Assert.Equal(5.0, e[7]->getTapedHoleDiameter());
		Assert.Equal(new[] { 50.0, 5, 6 }, new[] { e[8]->getX2_Position(), e[8]->getLineDepth(), e[8]->getLineWidth() });
		Assert.Equal(15.0, e[10]->getSimpleCutLength());
		// Type 9 is left out; every other type shares feed rate factor 100, Z direction -1, X
		// reference 1, pre-drill operation 1 and wall detection on.
		foreach (int type in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 10 })
		{
			Assert.Equal(new[] { 100.0, -1, 1 }, new[] { e[type]->getFeedRateFactor(), e[type]->getZ_Direction(), e[type]->getX_Reference() });
			Assert.Equal(1, e[type]->getPreDrillOperation());
			Assert.True(e[type]->getWallDetection());
		}
		// A position, and a type without a case, are left as they were.
		CNewBasicElement* unknown = NewElement(0);
		defaults.GetDefaultValues(unknown);
		// Both still read zero where every other type gets a default, e.g. feed rate factor 0
		// instead of 100.
		foreach (CNewBasicElement* untouched in new[] { e[9], unknown })
		{
			Assert.Equal(0.0, untouched->getFeedRateFactor());
			Assert.Equal(0.0, untouched->getZ_Direction());
			Assert.False(untouched->getWallDetection());
		}
	}

	[Fact]
	public unsafe void ElementValuesBecomeDefaultsAndSurviveTheFile()
	{
		NewBasicElementDefaultValues defaults = new NewBasicElementDefaultValues();
		CNewBasicElement* line = NewElement(EVericutElementPluginType.VC_LINE);
		line->setX2_Position(120);
		line->setY2_Position(-4);
		line->setLineDepth(3);
		line->setLineWidth(8);
		line->setSpiralOperation(2);
		line->setFeedRateFactor(80);
		line->setX_Position(12.5);
		line->setY_Reference(1);
		// Every line field is copied, not only the ones set here: the unset Z2 and pre-drill
		// operation are stored as 0, and X reference becomes 0 in place of its default 1.
		defaults.SetDefaultValues(line);
		CNewBasicElement* sink = NewElement(EVericutElementPluginType.VC_CIRCULAR_COUNTERSINK);
		sink->m_pCountersink.m_dN03_Tiefe = 2;
		sink->m_pCountersink.m_dN05_Winkel = 60;
		sink->setWallDetection(true);
		defaults.SetDefaultValues(sink);
		CNewBasicElement* position = NewElement(EVericutElementPluginType.VC_POSITION);
		position->setSlotLength(99);
		// A position element changes no record: slot length stays 10 despite the 99, and circle
		// depth keeps its 5 because only the line and countersink records were written.
		defaults.SetDefaultValues(position);

		NewBasicElementLineDefaultValues l = defaults.ElementLineDefaultValues;
		Assert.Equal(new[] { 120.0, -4, 0, 3, 8, 80, 12.5, 0, 1 }, new[] { l.dX2_Position, l.dY2_Position, l.dZ2_Position, l.dDepth, l.dWidth, l.dFeedRateFactor, l.dX_Position, l.dX_Reference, l.dY_Reference });
		Assert.Equal(2, l.eSpiralOperation);
		Assert.Equal(0, l.ePreDrillOperation);
		Assert.Equal(new[] { 2.0, 0, 60 }, new[] { defaults.ElementCountersinkDefaultValues.dDepth, defaults.ElementCountersinkDefaultValues.dDiameter, defaults.ElementCountersinkDefaultValues.dAngle });
		Assert.Equal(10.0, defaults.ElementSlotDefaultValues.dLength);
		Assert.Equal(5.0, defaults.ElementCircleDefaultValues.dDepth);

		// Element and attribute names are asserted literally, EementTapedHoleDefaultValues as
		// written and eFeedDirection before eCounterSink, so renaming a property or reordering
		// fields changes the saved XML and fails this test.
		XmlSerializer serializer = new XmlSerializer(typeof(NewBasicElementDefaultValues));
		StringWriter writer = new StringWriter();
		serializer.Serialize(writer, defaults);
		string xml = writer.ToString();
		Assert.Contains("<EementTapedHoleDefaultValues ", xml);
		Assert.Contains("<ElementLineDefaultValues eFeedDirection=\"0\" eCounterSink=\"2\" ", xml);
		NewBasicElementDefaultValues loaded = (NewBasicElementDefaultValues)serializer.Deserialize(new StringReader(xml));
		CNewBasicElement* again = NewElement(EVericutElementPluginType.VC_LINE);
		// Applying the reloaded defaults to a new line element gives back all eight values and
		// spiral operation 2, so the round trip keeps everything the line record holds.
		loaded.GetDefaultValues(again);
		Assert.Equal(new[] { 120.0, -4, 3, 8, 80, 12.5, 0, 1 }, new[] { again->getX2_Position(), again->getY2_Position(), again->getLineDepth(), again->getLineWidth(), again->getFeedRateFactor(), again->getX_Position(), again->getX_Reference(), again->getY_Reference() });
		Assert.Equal(2, again->getSpiralOperation());
		Assert.Equal(60.0, loaded.ElementCountersinkDefaultValues.dAngle);

		// Elements and attributes a file leaves out keep the starting values.
		loaded = (NewBasicElementDefaultValues)serializer.Deserialize(new StringReader(
			"<NewBasicElementDefaultValues><ElementSlotDefaultValues dDepth=\"7\" /></NewBasicElementDefaultValues>"));
		// Traced: dDepth 7 comes from the attribute, while dLength 10, dFeedRateFactor 100 and
		// dZ_Direction -1 are the values the first test sees handed out, and the absent line
		// record keeps its X2 of 50.
		Assert.Equal(new[] { 7.0, 10, 100, -1 }, new[] { loaded.ElementSlotDefaultValues.dDepth, loaded.ElementSlotDefaultValues.dLength, loaded.ElementSlotDefaultValues.dFeedRateFactor, loaded.ElementSlotDefaultValues.dZ_Direction });
		Assert.Equal(50.0, loaded.ElementLineDefaultValues.dX2_Position);
	}
}
