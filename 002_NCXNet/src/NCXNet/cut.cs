using System;

namespace NCXNet
{
    /**
     * This is a class which stores the data of a cut element in the CNX file-format.
     *
     * @version 2.0
     * @since 14.01.2011
     */
    class Cut : NCXNet.BarElement
    {
        /// <summary>
        /// Length has no default in init, so it stays 0.0 until setLength is called.
        /// </summary>
        private double m_nLength;
        /// <summary>
        /// Rotation values are plain integers; no range is checked here, so any int from the file
        /// is stored.
        /// </summary>
        private int m_nRotation;
        /// <summary>
        /// The four cut angles default to 90 in init, meaning a cut with none of them set reads as
        /// a square cut at both ends.
        /// </summary>
        private double m_nAngleLH;
        private double m_nAngleRH;
        private double m_nAngleLV;
        private double m_nAngleRV;
        private int m_nSawRotation;
        private bool m_bFindOrigin;
        /// <summary>
        /// Fixed array of 10 slots created in init; positions outside 0..9 throw
        /// IndexOutOfRangeException in the user parameter accessors.
        /// </summary>
        private double[] m_arrUserParam;
        private int m_nColTemplate;
        private int m_nStation;
        private double m_nOffsetX;
        private double m_nOffsetY;
        private double m_nOffsetZ;
        private int m_nMeasurePos;
        private double m_nCutStart;
        /// <summary>
        /// The piece number is kept twice, as int and as string, and the two are never
        /// synchronised; each setPartNo overload writes only its own field.
        /// </summary>
        private int m_nPartNo;
        private String m_strPartNo;
        /// <summary>
        /// Defaults to 1 in init, so an element read without a count is treated as a single piece.
        /// </summary>
        private int m_nCount;
        /// <summary>
        /// Defaults to -1 in init, which marks a frame number that was never set.
        /// </summary>
        private int m_nNo;
        private String m_strUserString;
        /// <summary>
        /// The string fields have no default in init and stay null until set, unlike the
        /// empty-string defaults in NCXNetBar and CSupport.
        /// </summary>
        private String m_strComNo;
        private String m_strDescription;
        private String m_strTemplate;
        /// <summary>
        /// Clocking defaults to 0 in init; the matching tool string has no default and stays null.
        /// </summary>
        private int m_nClocking;
        private string m_strClockTool;
        /// <summary>
        /// Defaults to false in init.
        /// </summary>
        private bool m_bGenCuts;
        /// <summary>
        /// Defaults to -1 in init, so a negative value means it was never set.
        /// </summary>
        private double m_nGenExtr;
        private string m_strBinNo;
        private string m_strUserIdent;

        #region set/get-methods
       
        /// <summary>
        /// Stores the value as given; -1 is the default from init, so a caller that needs "unset"
        /// must not pass -1 as a real value.
        /// </summary>
        public void setGenExtr(double depth)        { this.m_nGenExtr = depth; }
        public double getGenExtr() { return this.m_nGenExtr; }
       

        /**
         * activates sawing of extra frames
         *
         * @param activate
         */
        public void setGenCuts(bool activate) { this.m_bGenCuts = activate; }
        /**
         * Get flag genCuts. It tells, if the circumscribing frame elements must be automatically generated.
         *
         * @return bool
         */
        public bool getGenCuts() { return this.m_bGenCuts; }

        /**
         * set clocking tool
         *
         * @param text	tool text
         */
        public void setClockTool(String text) { this.m_strClockTool = text; }

        /**
         * get clocking tool
         *
         * @return string
         */
        public String getClockTool() { return this.m_strClockTool; }


        /**
         * set clocking
         *
         * @param clocking	
         */
        public void setClocking(int clocking) { this.m_nClocking = clocking; }

        /**
         * get clocking
         *
         * @return int	
         */
        public int getClocking() { return this.m_nClocking; }

        /**
         * set template
         *
         * @param text	template text
         */
        public void setTemplate(String text) { this.m_strTemplate = text; }

        /**
         * get template
         *
         * @return string	template text
         */
        public String getTemplate() { return this.m_strTemplate; }

        /**
         * set description
         *
         * @param text	description text
         */
        public void setDescription(String text) { this.m_strDescription = text; }

        /**
         * get description
         *
         * @return string	description text
         */
        public string getDescription() { return this.m_strDescription; }

        /**
         * sets the assembly designation (it is not this one and not butt stroke)
         *
         * @param text	assembly designation number
         */
        public void setComNo(String text) { this.m_strComNo = text; }

        /**
         * returns the assembly designation (it is not this one and not butt stroke)
         *
         * @return string	assembly designation number
         */
        public String getComNo() { return this.m_strComNo; }

        /**
         * sets the user-specified identification (aka usercode)
         * @param	text	text
         */
        public void setUserString(String text) { this.m_strUserString = text; }

        /**
         * returns user-specified identification (aka usercode)
         *
         * @return String	text
         */
        public String getUserString() { return this.m_strUserString; }

        /**
         * set frame number
         *
         * @param no	frame number number
         */
        public void setNo(int no)
        {
            this.m_nNo = no;
        }

        /**
         * get number of frame
         *
         * @return int	frame number number
         */
        public int getNo() { return this.m_nNo; }

        /**
         * set repetition count
         *
         * @param	count	count number
         */
        public void setCount(int count) { this.m_nCount = count; }

        /**
         * get repetition count
         *
         * @return int	count number
         */
        public int getCount() { return this.m_nCount; }


        /**
         * set piece number as string
         *
         * @param text	piece number
         */
        public void setPartNo(String text) { this.m_strPartNo = text; }

        /**
         * set piece number as int
         *
         * @param no	piece number
         */
        public void setPartNo(int no) { this.m_nPartNo = no; }

        /**
         * get piece number as int
         *
         * @return int	piece number
         */
        public int getPartNo() {return this.m_nPartNo; }

        /**
         * get piece number as string
         *
         * @return string	piece number
         */
        public String getPartNoString() { return this.m_strPartNo; }

        /**
         * set offset of support begin
         *
         * @param offset	offset number
         */
        public void setCutStart(double offset) { this.m_nCutStart = offset; }

        /**
         * get offset of support begin
         *
         * @return double	offset number
         */
        public double getCutStart() { return this.m_nCutStart; }

        /**
         * set measure position
         *
         * @param pos	measurement position
         */
        public void setMeasurePos(int pos) { this.m_nMeasurePos = pos; }

        /**
         * get measure position
         *
         * @return int	measurement position
         */
        public int getMeasurePos() { return this.m_nMeasurePos; }

        /**
         * set offset in z-direction
         *
         * @param offset	z direction of offset
         */
        public void setOffsetZ(double offset) { this.m_nOffsetZ = offset; }

        /**
         * get offset in z-direction
         *
         * @return double	z direction of offset
         */
        public double getOffsetZ() { return this.m_nOffsetZ; }

        /**
         * set offset in y-direction
         *
         * @param offset	y - direction of offset
         */
        public void setOffsetY(double offset) { this.m_nOffsetY = offset; }

        /**
         * get offset in y-direction
         *
         * @return double	y - direction of offset
         */
        public double getOffsetY() { return this.m_nOffsetY; }

        /**
         * set offset in x-direction
         *
         * @param offset	x - direction of offset
         */
        public void setOffsetX(double offset) { this.m_nOffsetX = offset; }

        /**
         * get offset in x-direction
         *
         * @return double	x - direction of offset
         */
        public double getOffsetX() { return this.m_nOffsetX; }

        /**
         * set station
         *
         * @param station	station
         */
        public void setStation(int station) { this.m_nStation = station; }

        /**
         * get station
         *
         * @return int	station
         */
        public int getStation() { return this.m_nStation; }

        /**
         * set number of column template
         *
         * @param colTemplate	number of column template
         */
        public void setColTemplate(int colTemplate) { this.m_nColTemplate = colTemplate; }

        /**
         * get number of column template
         *
         * @return int	number of column template
         */
        public int getColTemplate() { return this.m_nColTemplate; }

        /**
         * set user-specific parameter
         *
         * @param value	value for user-specific param
         * @param pos	position in parameter-array for user-specific params
         */
        public void setUserParam(double value, int pos)
        {
            // pos must be within 0..9 because the array is created with 10 slots; a value outside
            // that range throws instead of growing the array.
            m_arrUserParam[pos] = value;
        }

        /**
         * get user-specific parameter
         *
         * @param pos	position in parameter-array for user-specific params
         * @return double
         */
        public double getUserParam(int pos)
        {
            // Same bound as setUserParam: 0..9, otherwise IndexOutOfRangeException.
            return this.m_arrUserParam[pos];
        }

        /**
         * get user-specific parameter array
         *
         * @return double[]	user-specification parameter array
         */
        public double[] getUserParamArr()
        {
            // Returns the live array, not a copy, so writes through the result change this cut's
            // parameters.
            return this.m_arrUserParam;
        }
        /**
         * set find origin activation
         *
         * @param activate	find origin activation
         */
        public void setFindOrigin(bool activate) { this.m_bFindOrigin = activate; }

        /**
         * get find origin activation
         *
         * @return bool	find origin activation
         */
        public bool getFindOrigin() { return this.m_bFindOrigin; }

        /**
         * set rotation of saw
         *
         * @param rotation	rotation of saw
         */
        public void setSawRotation(int rotation)
        {
            this.m_nSawRotation = rotation;
        }

        /**
         * get rotation of saw
         *
         * @return int	rotation of saw
         */
        public int getSawRotation() { return this.m_nSawRotation; }

        /**
         * set angle of right vertical cutting
         *
         * @param angle	angle of right vertical cutting
         */
        public void setAngleRV(double angle) { this.m_nAngleRV = angle; }

        /**
         * get angle of right vertical cutting
         *
         * @return double	angle of right vertical cutting
         */
        public double getAngleRV() { return this.m_nAngleRV; }

        /**
         * set angle of left vertical cutting
         *
         * @param angle	angle of left vertical cutting
         */
        public void setAngleLV(double angle) { this.m_nAngleLV = angle; }

        /**
         * get angle of left vertical cutting
         *
         * @return double	angle of left vertical cutting
         */
        public double getAngleLV() { return this.m_nAngleLV; }

        /**
         * set angle of right horizontal cutting
         *
         * @param angle	angle of right horizontal cutting
         */
        public void setAngleRH(double angle) { this.m_nAngleRH = angle; }

        /**
         * get angle of right horizontal cutting
         *
         * @return double	angle of right horizontal cutting
         */
        public double getAngleRH() { return this.m_nAngleRH; }

        /**
         * set angle of left horizontal cutting
         *
         * @param angle	angle of left horizontal cutting
         */
        public void setAngleLH(double angle) { this.m_nAngleLH = angle; }

        /**
         * get angle of left horizontal cutting
         *
         * @return double	angle of left horizontal cutting
         */
        public double getAngleLH() { return this.m_nAngleLH; }

        /**
         * set rotation of cut element
         *
         * @param rotation	rotation of cut element
         */
        public void setRotation(int rotation)
        {
            this.m_nRotation = rotation;
        }

        /**
         * get rotation of cut element
         *
         * @return int	rotation of cut element
         */
        public int getRotation() { return this.m_nRotation; }

        /**
         * set length
         *
         * @param length	length of cut element
         */
        public void setLength(double length) { this.m_nLength = length; }

        /**
         * get length
         *
         * @return double	Length of cut element
         */
        public double getLength() { return this.m_nLength; }

        /**
         * <text> = usercode
         * @param text the text to set
         */
        public void setUserIdent(string text)
        {
            this.m_strUserIdent = text;
        }

        /**
         * get usercode
         * @return the userIdentString
         */
        public string getUserIdent()
        {
            return this.m_strUserIdent;
        }
        /**
         * @param text the number to set
         */
        public void setBinNo(string text)
        {
            this.m_strBinNo = text;
        }

        /**
         * @return String
         */
        public string getBinNo()
        {
            return this.m_strBinNo;
        }
        #endregion

        /**
         * constructor
         *
         * Create new Cut Element.
         */
        public Cut()
        {
            // All defaults live in init so they can be restored without a new object.
            init();
        }

        /**
         * init all members with default values.
         */
        public void init()
        {

            // init resets only the fields listed here; length, the strings, the template, column
            // template and clock tool keep their current values when it is called again.
            this.m_nRotation = 0;
            this.m_nAngleLH = 90;
            this.m_nAngleRH = 90;
            this.m_nAngleLV = 90;
            this.m_nAngleRV = 90;
            this.m_nSawRotation = 0;
            this.m_bFindOrigin = false;
            // A new array is allocated on every call, so any array reference obtained earlier from
            // getUserParamArr no longer belongs to this cut afterwards.
            this.m_arrUserParam = new double[10];
            this.m_nStation = 0;
            this.m_nOffsetX = 0;
            this.m_nOffsetY = 0;
            this.m_nOffsetZ = 0;
            this.m_nMeasurePos = 0;
            this.m_nCutStart = 0;
            // -1 marks a piece number that was never set; only the int form is reset, while the
            // string form keeps its value.
            this.m_nPartNo = -1;
            this.m_nCount = 1;
            this.m_nNo = -1;
            this.m_nClocking = 0;
            this.m_bGenCuts = false;
            // -1 marks a value that was never set.
            this.m_nGenExtr = -1;
                
        }
    }
}
