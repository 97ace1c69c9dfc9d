/// <summary>
/// Only holds the nested workType enum, whose eleven members number 0 (DRILL) to 10 (BUG).
/// </summary>
public class WorkType
{
	public WorkType()
	{
	}
	
	public enum workType {
	
		DRILL,
		CIRCLE_POCKET,
		LONGHOLE,
		RECTANGLE_POCKET,
		LINE,
		TAP,
		FREE_MILLING,
		SAW_CUT,
		COUNTER_SINK,
		MACRO,
		BUG
		
	}
}
