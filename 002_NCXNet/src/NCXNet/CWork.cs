/*
 * Stores the settings of one work item on a bar as plain fields behind get/set pairs. Both
 * constructors run init, which sets defaults and creates the points, arrays and depth list; the
 * point setters then change those objects in place. Several values keep both a number and the text
 * it came from, and only some string setters parse that text. A few setters check their range and
 * report a reject by returning false.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace NCXNet {
	
	public class CWork : BarElement {
		
		/// <summary>
		/// Any enum value; nothing here ties it to a particular enum type.
		/// </summary>
		private Enum m_type;
		
		/// <summary>
		/// Stays 0, outside the 1..7 that setSide accepts, until setSide succeeds.
		/// </summary>
		private int m_nSide;
		private int m_nPriority;
		
		private DPoint m_point1;
		private DPoint m_point2;
		private DPoint m_pointM;
		/// <summary>
		/// Eight slots from init; getArrParam hands out this array itself, and no setter here fills
		/// it.
		/// </summary>
		private double[] m_arrParam;
		
		private double m_nHeight;
		/// <summary>
		/// Source text of m_nHeight; the double overload of setHeight does not touch it, so number
		/// and text can disagree, and likewise for depth and angle.
		/// </summary>
		private string m_strHeight;
		
		private double m_nDepth;
		private string m_strDepth;
		
		private double m_nAngle;
		private string m_strAngle;
		
		private int m_nMillDir;
		/// <summary>
		/// Set together with m_nMillDir only when setMillDir accepts the value; a rejected value
		/// resets m_nMillDir to 0 but leaves this as it was.
		/// </summary>
		private int m_eMillDir;
		private int m_nMillCorr;
		
		private double m_nPAngleX;
		private string m_strPAngleX;
		private double m_nPAngleZ;
		private string m_strPAngleZ;
		
		private double m_nPTransX;
		private string m_strPTransX;
		private double m_nPTransY;
		private string m_strPTransY;
		private double m_nPTransZ;
		private string m_strPTransZ;
		
		private int m_nDTSecIntr;
		private int m_nDTSecExtr;
		private double m_nDTStep;
		/// <summary>
		/// Created by init; getDepthList returns this live list, so changes made by callers land
		/// here.
		/// </summary>
		private List<DepthEntry> m_depthList;
		
		private int m_nContour;
		private int m_nBroach;
		private int m_nRotation;
		
		private string m_strToolID;
		private int m_nDrillCorr;
		/// <summary>
		/// 24 slots from init, index 0..23; setClampXPos and getClampXPos throw
		/// IndexOutOfRangeException outside that range.
		/// </summary>
		private double[] m_arrClampXPos;
		private string m_strMachCond;
		private int m_nNo;
		
		/// <summary>
		/// 10 slots from init, index 0..9, with the same indexing rule as the clamp positions.
		/// </summary>
		private double[] m_arrUserParam;
		
		private double m_nTLengthCorr;
		private double m_nCLengthCorr;
		
		private double m_nFeedrate;
		private int m_nCycle;
		
		private string m_strComment;
		private string m_strPreComment;
		private string m_strPostComment;
		private string m_strParent;
		
		private int m_nRefPoint;
		private int m_nPreDrill;

		/// <summary>
		/// Accepts 1..7; any other value keeps the previous side and returns false.
		/// </summary>
		public bool setSide(int side) {
			if (side<1 || side>7) return false;
			
			m_nSide = side;
			return true;
		}
		public int getSide() {
			return m_nSide;
		}
		
		public void setParent(string parent) {
			m_strParent = parent;
		}
		public string getParent() {
			return m_strParent;
		}
		
		public void setPriority(int prio) {
			m_nPriority = prio;
		}
		public int getPriority() {
			return m_nPriority;
		}
		
		/// <summary>
		/// Changes the DPoint created by init in place, so a DPoint got earlier from getPoint1
		/// shows the new values; the same holds for point 2 and point M.
		/// </summary>
		public void setPoint1(double x, double y) {
			
			this.m_point1.setX(x);
			this.m_point1.setY(y);
		}
		public DPoint getPoint1() {
			return m_point1;
		}
		
		public void setPoint2(double x, double y) {
		
			this.m_point2.setX(x);
			this.m_point2.setY(y);
		}
		public DPoint getPoint2() {
			return m_point2;
		}
		
		public void setPointM(double x, double y) {
		
			this.m_pointM.setX(x);
			this.m_pointM.setY(y);
		}
		public DPoint getPointM() {
			return m_pointM;
		}
		
		public double[] getArrParam() {
			return m_arrParam;
		}
		
		/// <summary>
		/// The text is read with '.' as the decimal point, as the job file writes it. A string that
		/// cannot be parsed sets the number to 0 but keeps the raw text.
		/// </summary>
		public void setHeight(string height) {
			double.TryParse(height, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_nHeight);
			this.m_strHeight = height;
		}
		/// <summary>
		/// Sets only the number; getHeightAsString keeps the text from the last string call.
		/// </summary>
		public void setHeight(double height) {
			this.m_nHeight = height;
		}
		public double getHeight() {
			return m_nHeight;
		}
		public string getHeightAsString() {
			return m_strHeight;
		}
		
		/// <summary>
		/// Parses like setHeight(string), with '.' as decimal point and ',' allowed as group
		/// separator, e.g. "1,250.5" gives 1250.5; unreadable text gives 0.
		/// </summary>
		public void setDepth(string depth) {
			double.TryParse(depth, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_nDepth);
			this.m_strDepth = depth;
		}
		public void setDepth(double depth) {
			this.m_nDepth = depth;
		}
		public double getDepth() {
			return m_nDepth;
		}
		public string getDepthAsString() {
			return m_strDepth;
		}

		public void setAngle(string angle) {
			double.TryParse(angle, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_nAngle);
			this.m_strAngle = angle;
		}
		public void setAngle(double angle) {
			this.m_nAngle = angle;
		}
		public double getAngle() {
			return m_nAngle;
		}

		public string getAngleAsString() {
			return m_strAngle;
		}
		
		/// <summary>
		/// Only 1 and -1 are accepted; anything else, e.g. 2, stores 0 in m_nMillDir and returns
		/// false.
		/// </summary>
		public bool setMillDir(int millDir) {
		 	if (millDir != 1 && millDir != -1) {
				this.m_nMillDir = 0;
				return false;
			}
			
			this.m_nMillDir = millDir;
			this.m_eMillDir = millDir;
			
			return true;
		}
		public int getMillDir() {
			return m_nMillDir;
		}
		
		/// <summary>
		/// Only 0 and 1 are stored as given; any other value stores -1 and returns false.
		/// </summary>
		public bool setMillCorr(int millCorr) {
			if (millCorr>=0 && millCorr<=1) {
				m_nMillCorr = millCorr;
				return true;
			} else {
				m_nMillCorr = -1;
				return false;
			}
		}
		public int getMillCorr() {
			return m_nMillCorr;
		}
		
		/// <summary>
		/// Unlike setHeight(string), stores only the text, so getPAngleX keeps its previous number;
		/// the string setters of PAngleZ, PTransX and PTransY work the same way.
		/// </summary>
		public void setPAngleX(string value) {
			this.m_strPAngleX = value;
		}
		public void setPAngleX(double value) {
			this.m_nPAngleX = value;
		}
		public double getPAngleX() {
			return m_nPAngleX;
		}
		public string getPAngleXAsString() {
			return m_strPAngleX;
		}
		
		public void setPAngleZ(string value) {
			this.m_strPAngleZ = value;
		}
		public void setPAngleZ(double value) {
			this.m_nPAngleZ = value;
		}
		public double getPAngleZ() {
			return m_nPAngleZ;
		}
		public string getPAngleZAsString() {
			return m_strPAngleZ;
		}

		public void setPTransX(string value) {
			this.m_strPTransX = value;
		}
		public void setPTransX(double value) {
			this.m_nPTransX = value;
		}
		public double getPTransX() {
			return m_nPTransX;
		}
		public string getPTransXAsString () {
			return m_strPTransX;
		}
		
		public void setPTransY(string value) {
			this.m_strPTransY = value;
		}
		public void setPTransY(double value) {
			this.m_nPTransY = value;
		}
		public double getPTransY() {
			return m_nPTransY;
		}
		public string getPTransYAsString() {
			return m_strPTransY;
		}		
		
		/// <summary>
		/// Unlike the string setters of PAngleX, PAngleZ, PTransX and PTransY, this one also parses
		/// the text into the number, by the rules of setHeight(string).
		/// </summary>
		public void setPTransZ(string value) {
			double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_nPTransZ);
			this.m_strPTransZ = value;
		}
		public void setPTransZ(double value) {
			this.m_nPTransZ = value;
		}
		public double getPTransZ() {
			return m_nPTransZ;
		}
		public string getPTransZAsString() {
			return m_strPTransZ;
		}
		
		public void setDTSecIntr(int value) {
			this.m_nDTSecIntr = value;
		}
		public int getDTSecIntr() {
			return m_nDTSecIntr;
		}

		public void setDTSecExtr(int value) {
			this.m_nDTSecExtr = value;
		}
		public int getDTSecExtr() {
			return m_nDTSecExtr;
		}
		
		public void setDTStep(double value) {
			this.m_nDTStep = value;
		}
		public double getDTStep() {
			return m_nDTStep;
		}
		
		/// <summary>
		/// Appends without checks, so duplicates and call order are kept.
		/// </summary>
		public void addDepthEntry(DepthEntry entry) {
			m_depthList.Add(entry);
		}
		public List<DepthEntry> getDepthList() {
			return m_depthList;
		}
		
		public void setContour(int activate) {
			this.m_nContour = activate;
		}
		public int getContour() {
			return m_nContour;
		}
		
		public void setBroach(int activate) {
			this.m_nBroach = activate;
		}
		public int getBroach() {
			return m_nBroach;
		}
		
		public void setRotation(int rotation) {
			this.m_nRotation = rotation;
		}
		public int getRotation() {
			return m_nRotation;
		}
		
		public void setToolID(string toolID) {
			this.m_strToolID = toolID;
		}
		public string getToolID() {
			return m_strToolID;
		}
		
		public void setDrillCorr(int drillCorr) {
			this.m_nDrillCorr = drillCorr;
		}
		public int getDrillCorr() {
			return m_nDrillCorr;
		}
		
		public void setClampXPos(double value, int pos) {
			m_arrClampXPos[pos] = value;
		}
		public double getClampXPos(int pos) {
			return this.m_arrClampXPos[pos];
		}
		public double[] getClampArr() {
			return m_arrClampXPos;
		}
		
		public void setMachineCond(string machineCond) {
			this.m_strMachCond = machineCond;
		}
		public string getMachineCond() {
			return m_strMachCond;
		}
		public void setNo(int no) {
			this.m_nNo = no;
		}
		public int getNo() {
			return m_nNo;
		}
		
		public void setUserParam(double value, int pos) {
			m_arrUserParam[pos] = value;
		}
		public double getUserParam(int pos) {
			return m_arrUserParam[pos];
		}
		public double[] getUserParamArr() {
			return m_arrUserParam;
		}

		public void setToolLengthCorr(double value) {
			this.m_nTLengthCorr = value;
		}
		public double getToolLengthCorr() {
			return m_nTLengthCorr;
		}
		
		public void setCLengthCorr(double value) {
			this.m_nCLengthCorr = value;
		}
		public double getCLengthCorr() {
			return m_nCLengthCorr;
		}
		
		public void setFeedrate(double feedrate) {
		 	this.m_nFeedrate = feedrate;
		}
		public double getFeedrate() {
			return m_nFeedrate;
		}
		
		public void setCycle(int cycle) {
			this.m_nCycle = cycle;
		}
		public int getCycle() {
			return m_nCycle;
		}
		
		public void setComment(string comment) {
			this.m_strComment = comment;
		}
		public string getComment() {
			return m_strComment;
		}
		
		public void setPreComment(string preComment) {
			this.m_strPreComment = preComment;
		}
		public string getPreComment() {
			return m_strPreComment;
		}
		
		public void setPostComment(string postComment) {
			this.m_strPostComment = postComment;
		}
		public string getPostComment() {
			return m_strPostComment;
		}
		
		public void setWorkType(Enum wtype) {
			this.m_type = wtype;
		}
		public System.Enum getWorkType() {
			return m_type;
		}

		public void setRefPoint(int point) {
			m_nRefPoint = point;
		}
		public int getRefPoint() {
			return m_nRefPoint;
		}

		public void setPreDrill(int preDrill) {
			m_nPreDrill = preDrill;
		}
		public int getPreDrill() {
			return m_nPreDrill;
		}
		
		public CWork() {
		
			init();
		}
		
		public CWork(Enum wtype) {
			
			this.m_type = wtype;
			init();
		}
	
		/// <summary>
		/// Public and callable again: it replaces the points, arrays and depth list with new
		/// objects, so references taken before no longer follow this CWork, and it resets only the
		/// fields it names, while side, type, texts, angles, cycle and the rest keep their values.
		/// </summary>
		public void init() {
			
			// -2 is the priority until setPriority is called.
			m_nPriority = -2;
			
			m_point1 = new DPoint(0.0, 0.0);
			m_point2 = new DPoint(0.0, 0.0);
			m_pointM = new DPoint(0.0, 0.0);
			m_arrParam = new double[8];
			
			// m_eMillDir is not set here, so it stays 0 until setMillDir accepts a value.
			m_nMillDir = 1;
			m_nMillCorr = 0;
			
			m_nDTSecIntr = 1;
			m_nDTSecExtr = 1;
			m_nDTStep = 0.0;
			m_depthList = new List<DepthEntry>(); 

			m_nContour = 0;
			m_nBroach = 0;
			m_nRotation = 0;
			
			m_nDrillCorr = 0;
			
			m_arrClampXPos = new double[24];
			
			m_arrUserParam = new double[10];
			
			m_nTLengthCorr = 0.0;
			m_nCLengthCorr = 0.0;
			
			m_nFeedrate = 0.0;
			
			m_nPreDrill = 0;
		}
		
		/// <summary>
		/// Reads '.' as decimal and ',' as group separator and rounds to three places, e.g.
		/// "1,234.56789" gives 1234.568; unlike the string setters it throws FormatException on
		/// text it cannot read.
		/// </summary>
		public double valueAsDouble(string value) {
			System.Globalization.NumberFormatInfo numFormat = new System.Globalization.NumberFormatInfo();
            numFormat.NumberDecimalSeparator = ".";
            numFormat.NumberGroupSeparator = ",";
			return Math.Round(Convert.ToDouble(value, numFormat), 3);
		}
		
		/// <summary>
		/// Parses with the current thread culture, not the fixed rules of the string setters, so
		/// the same text can give different numbers under other locales; unreadable text returns 0.
		/// </summary>
		public double evalValue(string value) {
		
			double val;
			double.TryParse(value, out val);
			return val;
		}
	
	
	}
}
