// Stand-in for the program's native new basic element (the element being edited), as the element
// defaults (DefaultValuesXML.cs, ModEngineBasicElements.cs) use it: the plug-in type, the circle and
// countersink data sets, and get/set pairs that store what is set.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Sequential layout places the fields in memory in the order they are declared: m_nPluginType
/// first, then the two data sets, then the private fields. Inserting or reordering a field moves
/// every field after it. Each get/set pair reads or writes one private field and does nothing else,
/// with no range check, no rounding and no update of other fields. A field that was never set reads
/// back as 0, 0.0 or false. Because this is a value type, a setter called on a copy leaves the
/// original unchanged.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential)]
public struct CNewBasicElement
{
	/// <summary>
	/// The plug-in type has no accessor pair, so callers read and write this public field directly,
	/// and any int is accepted.
	/// </summary>
	public int m_nPluginType;
	/// <summary>
	/// Both data sets are held by value rather than referenced, so their sizes add to this struct
	/// and their contents travel with every copy of it.
	/// </summary>
	internal CBasicElementCircleDataSet m_pCircle;
	internal CBasicElementCountersinkDataSet m_pCountersink;

	/// <summary>
	/// cuttingDirection is declared here with the other ints although its accessors come near the
	/// end; the field order, not the accessor order, sets the layout.
	/// </summary>
	private int feedDirection, spiralOperation, preDrillOperation, cuttingDirection;
	private double feedRateFactor;
	private bool wallDetection;
	/// <summary>
	/// The nine doubles run X, Y, Z for position, then direction, then reference, and each has its
	/// own get/set pair below.
	/// </summary>
	private double xPosition, yPosition, zPosition, xDirection, yDirection, zDirection, xReference, yReference, zReference;
	private double slotDepth, slotLength, slotWidth, arcSlotDepth, arcSlotWidth, radius, startangle, editingangle;
	private double rectangleDepth, rectangleLength, rectangleWidth, edgeradius;
	private double keyholeDepth, keyholeDiameter, keyholeLength, keyholeWidth, tapedHoleDepth, tapedHoleDiameter;
	private double x2Position, y2Position, z2Position, lineDepth, lineWidth, simpleCutLength, simpleCutDepth;

	/// <summary>
	/// Every pair below follows one pattern: the setter stores the argument exactly as given, so
	/// negative, zero or NaN values are kept, and the getter returns the last stored value.
	/// </summary>
	public int getFeedDirection() => feedDirection;
	public void setFeedDirection(int value) => feedDirection = value;
	public int getSpiralOperation() => spiralOperation;
	public void setSpiralOperation(int value) => spiralOperation = value;
	public int getPreDrillOperation() => preDrillOperation;
	public void setPreDrillOperation(int value) => preDrillOperation = value;
	public double getFeedRateFactor() => feedRateFactor;
	public void setFeedRateFactor(double value) => feedRateFactor = value;
	/// <summary>
	/// Wall detection is the only bool in the struct; the direction and operation settings are
	/// ints.
	/// </summary>
	public bool getWallDetection() => wallDetection;
	public void setWallDetection(bool value) => wallDetection = value;
	public double getX_Position() => xPosition;
	public void setX_Position(double value) => xPosition = value;
	public double getY_Position() => yPosition;
	public void setY_Position(double value) => yPosition = value;
	public double getZ_Position() => zPosition;
	public void setZ_Position(double value) => zPosition = value;
	public double getX_Direction() => xDirection;
	public void setX_Direction(double value) => xDirection = value;
	public double getY_Direction() => yDirection;
	public void setY_Direction(double value) => yDirection = value;
	public double getZ_Direction() => zDirection;
	public void setZ_Direction(double value) => zDirection = value;
	public double getX_Reference() => xReference;
	public void setX_Reference(double value) => xReference = value;
	public double getY_Reference() => yReference;
	public void setY_Reference(double value) => yReference = value;
	public double getZ_Reference() => zReference;
	public void setZ_Reference(double value) => zReference = value;

	/// <summary>
	/// The shape groups (slot, arc slot, rectangle, keyhole, TapedHole, line, simple cut) share no
	/// field, so setting one shape's depth leaves every other depth as it was.
	/// </summary>
	public double getSlotDepth() => slotDepth;
	public void setSlotDepth(double value) => slotDepth = value;
	public double getSlotLength() => slotLength;
	public void setSlotLength(double value) => slotLength = value;
	public double getSlotWidth() => slotWidth;
	public void setSlotWidth(double value) => slotWidth = value;
	public double getArcSlotDepth() => arcSlotDepth;
	public void setArcSlotDepth(double value) => arcSlotDepth = value;
	public double getArcSlotWidth() => arcSlotWidth;
	public void setArcSlotWidth(double value) => arcSlotWidth = value;
	public double getRadius() => radius;
	public void setRadius(double value) => radius = value;
	public double getStartangle() => startangle;
	public void setStartangle(double value) => startangle = value;
	public double getEditingangle() => editingangle;
	public void setEditingangle(double value) => editingangle = value;
	public double getRectangleDepth() => rectangleDepth;
	public void setRectangleDepth(double value) => rectangleDepth = value;
	public double getRectangleLength() => rectangleLength;
	public void setRectangleLength(double value) => rectangleLength = value;
	public double getRectangleWidth() => rectangleWidth;
	public void setRectangleWidth(double value) => rectangleWidth = value;
	public double getEdgeradius() => edgeradius;
	public void setEdgeradius(double value) => edgeradius = value;
	public double getKeyholeDepth() => keyholeDepth;
	public void setKeyholeDepth(double value) => keyholeDepth = value;
	public double getKeyholeDiameter() => keyholeDiameter;
	public void setKeyholeDiameter(double value) => keyholeDiameter = value;
	public double getKeyholeLength() => keyholeLength;
	public void setKeyholeLength(double value) => keyholeLength = value;
	public double getKeyholeWidth() => keyholeWidth;
	public void setKeyholeWidth(double value) => keyholeWidth = value;
	public double getTapedHoleDepth() => tapedHoleDepth;
	public void setTapedHoleDepth(double value) => tapedHoleDepth = value;
	public double getTapedHoleDiameter() => tapedHoleDiameter;
	public void setTapedHoleDiameter(double value) => tapedHoleDiameter = value;
	/// <summary>
	/// The second point X2, Y2, Z2 is stored apart from the first position, so setting one never
	/// changes the other.
	/// </summary>
	public double getX2_Position() => x2Position;
	public void setX2_Position(double value) => x2Position = value;
	public double getY2_Position() => y2Position;
	public void setY2_Position(double value) => y2Position = value;
	public double getZ2_Position() => z2Position;
	public void setZ2_Position(double value) => z2Position = value;
	public double getLineDepth() => lineDepth;
	public void setLineDepth(double value) => lineDepth = value;
	public double getLineWidth() => lineWidth;
	public void setLineWidth(double value) => lineWidth = value;
	/// <summary>
	/// Like the other direction and operation values, the cutting direction is an int stored as
	/// given, with no check against a set of allowed values.
	/// </summary>
	public int getCuttingDirection() => cuttingDirection;
	public void setCuttingDirection(int value) => cuttingDirection = value;
	public double getSimpleCutLength() => simpleCutLength;
	public void setSimpleCutLength(double value) => simpleCutLength = value;
	public double getSimpleCutDepth() => simpleCutDepth;
	public void setSimpleCutDepth(double value) => simpleCutDepth = value;
}
