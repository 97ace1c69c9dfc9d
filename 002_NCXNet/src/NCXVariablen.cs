/// <summary>
/// A table of key texts grouped under the headings JOB, OPTIONS, BAR, BFT, MACRO and WORK, with
/// one-letter codes for work kinds and the CUT and CONTOUR headings. The fields are static but
/// neither const nor readonly, so any code may reassign one and every later reader sees the new
/// text.
/// </summary>
class NCXVariablen {
		
		// Job Namen
	public static string JOB = "JOB";
	/// <summary>
	/// Lower-case text, unlike the other keys in this table.
	/// </summary>
	public static string JOB_INFO = "info";
	public static string JOB_NO = "JNo";
	public static string JOB_IDENTNO = "JIdentNo";
	public static string JOB_MACHINEID = "JMachineId";
	/// <summary>
	/// The key text ends in the digit 0, as BAR_USERSTRING's does.
	/// </summary>
	public static string JOB_USERSTRING = "JUserString0";

	public static string OPTIONS = "OPTIONS";

		// Bar Namen
	public static string BAR = "BAR";
	public static string BAR_IDENTNO = "BIdentNo";
	public static string BAR_DESCRIPTION = "BDescription";
	public static string BAR_SURFACE = "BSurface";
	public static string BAR_COLOR = "BColor";
	public static string BAR_COUNT = "BCount";
	public static string BAR_LENGTH = "BLength";
	public static string BAR_WIDTH = "BWidth";
	public static string BAR_HEIGHT = "BHeight";
	public static string BAR_COLBOX = "BColBox";
	public static string BAR_MAXDISTMID = "BMaxDistMid";
	/// <summary>
	/// The value's spelling differs from the field name; lookups that use this field match this
	/// exact text, so editing it changes which key matches.
	/// </summary>
	public static string BAR_MAXDISTEND = "BMaxDiestEnd";
	public static string BAR_USERSTRING = "BUserString0";
	public static string BAR_FILEDB = "BFileDB";

	public static string BAR_SURFACETEXT1 = "BSurfaceText1";
	public static string BAR_SURFACETEXT2 = "BSurfaceText2";
	public static string BAR_SURFACETEXT3 = "BSurfaceText3";
	public static string BAR_SURFACETEXT4 = "BSurfaceText4";

		// BarFT Namen
	public static string BAR_BFT = "BFT";
	/// <summary>
	/// The BFT keys carry no B or W prefix, so IdentNo here is a different text from BIdentNo.
	/// </summary>
	public static string BAR_BFT_OFFSETX = "OffsetX";
	public static string BAR_BFT_OFFSETY = "OffsetY";
	public static string BAR_BFT_OFFSETZ = "OffsetZ";
	public static string BAR_BFT_OFFSETY2 = "OffsetY2";
	public static string BAR_BFT_LENGTHS = "LengthS";
	public static string BAR_BFT_WIDTHS = "WidthS";
	public static string BAR_BFT_HEIGHTS = "HeightS";
	public static string BAR_BFT_TRANSXS = "TransXS";
	public static string BAR_BFT_TRANSYS = "TransYS";
	public static string BAR_BFT_TRANSZS = "TransZS";
	public static string BAR_BFT_LENGTHM = "LengthM";
	public static string BAR_BFT_WIDTHM = "WidthM";
	public static string BAR_BFT_HEIGHTM = "HeightM";
	public static string BAR_BFT_TRANSXM = "TransXM";
	public static string BAR_BFT_TRANSYM = "TransYM";
	public static string BAR_BFT_TRANSZM = "TransZM";
	public static string BAR_BFT_IDENTNO = "IdentNo";

		// Macro Namen
	public static string MACRO = "MACRO";
	public static string MACRO_IDENT = "WMacroIdent";

		// Work Namen
	public static string WORK = "WORK";
	public static string WORK_PARENT = "WParent";
	/// <summary>
	/// These are whole values with a space in them, separate from the WParent key text itself.
	/// </summary>
	public static string WORK_PARENT_STRUCT0 = "STRUCT 0";
	public static string WORK_PARENT_STRUCT1 = "STRUCT -1";
	public static string WORK_X1 = "WX1";
    public static string WORK_Y1 = "WY1";
	public static string WORK_X2 = "WX2";
    public static string WORK_Y2 = "WY2";
    public static string WORK_XM = "WXM";
    public static string WORK_YM = "WYM";
    public static string WORK_HEIGHT = "WHeight";
	public static string WORK_XMIRROR = "WXMirror";
    public static string WORK_SIDE = "WSide";
	public static string WORK_TYPE = "WType";
    /// <summary>
    /// Nine one-letter codes, each distinct, named after nine of the WorkType.workType members;
    /// MACRO and BUG have no code here. Several letters are not initials (COUNTER_SINK is "B", LINE
    /// is "V"), so take the letter from this table.
    /// </summary>
    public static string TYPE_CIRCLE_POCKET = "C";
    public static string TYPE_DRILL = "D";
    public static string TYPE_LONGHOLE = "L";
    public static string TYPE_RECTANGLE_POCKET = "R";
	public static string TYPE_TAP = "T";
	public static string TYPE_COUNTER_SINK = "B";
    public static string TYPE_SAW_CUT = "S";
    public static string TYPE_LINE = "V";
	public static string TYPE_FREE_MILLING = "M";
	public static string WORK_COMMENT = "WComment";
	public static string WORK_PRIORITY = "WPriority";
    public static string WORK_REFPOINT = "WRefPoint";
    public static string WORK_DEPTH = "WDepth";
	public static string WORK_ANGLE = "WAngle";
    public static string WORK_MILLDIR = "WMillDir";
    public static string WORK_MILLCORR = "WMillCorr";
    public static string WORK_PANGLEX = "WPAngleX";
    public static string WORK_PANGLEZ = "WPAngleZ";
    public static string WORK_PTRANSX = "WPTransX";
    public static string WORK_PTRANSY = "WPTransY";
    public static string WORK_PTRANSZ = "WPTransZ";
    /// <summary>
    /// These two keys end in upper case, INTR and EXTR; keep the exact case when editing.
    /// </summary>
    public static string WORK_DTSECINTR = "WDTSecINTR";
    public static string WORK_DTSECEXTR = "WDTSecEXTR";
    public static string WORK_DTSTEP = "WDTStep";
    public static string WORK_CONTOUR = "WContour";
    public static string WORK_BROACH = "WBroach";
    public static string WORK_ROTATION = "WRotation";
    /// <summary>
    /// The key text ends in "Id", not "ID".
    /// </summary>
    public static string WORK_TOOLID = "WToolId";
    public static string WORK_DRILLCORR = "WDrillCorr";
    public static string WORK_MACHCOND = "WMachCond";
    public static string WORK_NO = "WNo";
    public static string WORK_USERPARAM = "WUserParam";
    public static string WORK_TLENGTHCORR = "WTLengthCorr";
    public static string WORK_CLENGTHCORR = "WCLengthCorr";
    public static string WORK_FEEDRATE = "WFeedrate";
    public static string WORK_CYCLE = "WCycle";
    /// <summary>
    /// Two milling position keys that have no matching field in CWork.
    /// </summary>
    public static string WORK_MILLING_STARTPOS = "WMStartPos";
    public static string WORK_MILLING_POS = "WMPos";
	public static string WORK_PREDRILL = "WPreDrill";
	/// <summary>
	/// Upper-case headings like JOB and BAR, not W-prefixed work keys.
	/// </summary>
	public static string CUT = "CUT";
	public static string CONTOUR = "CONTOUR";
	
}
