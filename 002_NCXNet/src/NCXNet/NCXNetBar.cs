using System;
using System.Collections.Generic;

/**
 * This is a class which stores the data of a bar element in the CNX file-format
 * or stores the data of a bar element in the NCXNet file-format
 *
 * @version 1.0
 * @since 08.05.2009
 */
namespace NCXNet
{
        /// <summary>
        /// Holds one bar: its size, texts, up to eight supports, collision boxes and an ordered
        /// list of machining elements. cutCount is derived from the elements added through
        /// addBarElem and removed through removeBarElem.
        /// </summary>
        public class NCXNetBar
        {
        
                /** attributes with standard behavior */
        	private double height, width, length, maxDistMid, maxDistEnd;
        	private int count, no;
        	private String userString, description, identNo, surface, color, fileDB;
        	private String surfaceText1, surfaceText2, surfaceText3, surfaceText4;
            
        	/// <summary>
        	/// Counts only Cut elements added through addBarElem and not removed through
        	/// removeBarElem.
        	/// </summary>
        	private int cutCount = 0;

            /// <summary>
            /// Collision boxes are only ever appended; nothing here removes or reorders them.
            /// </summary>
            private List<CColBox> colBoxList;

            /// <summary>
            /// Fixed size of 8 slots, created lazily: a slot stays null until getSupportEntry is
            /// called for it.
            /// </summary>
            private CSupport[] supportArr;

            private List<BarElement> m_elementList;

            /// <summary>
            /// Returns the cut counter kept by addBarElem and removeBarElem, not a count taken from
            /// the element list.
            /// </summary>
            public int getSegmentCount()
            {
                return cutCount;
            }

        /**
         * returns the range of the colission in x,y pane. the boxes are defined as project
         * silhouette.
         * @return CColBox[]	boxes for cruise space
         */
        public List<CColBox> getColBoxList() { return this.colBoxList; }
        	/**
             * get the elem list of the NCXNet.
             * @return	List<BarElement>	list of all elements of this bar
             */
            public List<BarElement> getElementList()
            {
                // Returns the live list; elements added directly to it bypass addBarElem and are
                // not counted in getSegmentCount.
                return m_elementList;
            }
        	
        	/**
        	     * set the height of the barto default value is 0.0
        	     * @param height double height of bar
        	     */
        		public void setHeight(double height) 
    			{ this.height = height; }  
    			
    			/**
    		     * returns the height of the bar.
    		     *
    		     * @return double	height of bar
    		     */
    			public double getHeight() { return this.height; }  
    	
    			/**
    			 * sets the width of the bar
    			 *
    			 * @param width	width of bar to set
    			 */ 
    			public void setWidth(double width) { this.width = width; }  
    	
    			/**
    		     * returns the width of the bar.
    		     *
    		     * @return double	width of bar
    		     */
    			public double getWidth() { return this.width; }  
    	
    			/**
    			 * sets the length of the bar
    			 *
    			 * @param length	length of the bar to set
    			 */ 
    			public void setLength(double length) { this.length = length; }  
    	
    			/**
    		     * returns the length of the bar.
    		     *
    		     * @return double	length of bar
    		     */
    			public double getLength() { return this.length; }  
    	
    			/**
    			 * sets the maximal distance between supports in mid area of the bar. this info was measured with rubber tape during import from the raw format.
    			 *
    			 * @param maxDistMid	maximum distance between supports
    			 */ 
    			public void setMaxDistMid(double maxDistMid) { this.maxDistMid = maxDistMid; }  
    	
    			/**
    		     * returns the maximum distance between supports.
    		     *
    		     * @return double	maximum distance between supports
    		     */
    			public double getMaxDistMid() { return this.maxDistMid; }  
    	
    			/**
    			 * sets the maximal distance between support and bar start/end. this info was measured with rubber tape during import from the raw format.
    			 *
    			 * @param maxDistEnd	maximum distance between support and bar start/end
    			 */ 
    			public void setMaxDistEnd(double maxDistEnd) { this.maxDistEnd = maxDistEnd; }  
    	
    			/**
    		     * returns the maximum distance between support and bar start/end. this info was measured with rubber tape during import from the raw format.
    		     *
    		     * @return double	maximum distance between support and bar start/end
    		     */
    			public double getMaxDistEnd() { return this.maxDistEnd; }  
    	
    			/**
    			 * sets the repeat count of the bar
    			 *
    			 * @param count	repeat count of the bar
    			 */ 
    			public void setCount(int count) { this.count = count; }  
    	
    			/**
    		     * returns the repeat count.
    		     *
    		     * @return int	repeat count of bar
    		     */
    			public int getCount() { return this.count; }  
    			
    			/**
    			 * sets the number of the bar (raw value)
    			 *
    			 * @param no	number of bar
    			 */ 
    			public void setNo(int no) { this.no = no; }  
    	
    			/**
    		     * returns the number of the bar. 
    		     *
    		     * @return int	number of bar
    		     */
    			public int getNo() { return this.no; }
    			
    		        /**
    		         * set the user string of a bar.
    		         * @param userString
    		         */
    	    		    public void setUserString(String userString) 
    				{ 
    				    	this.userString = userString;
    				}  
    				
    				    /**
    				     * returns the user string of a bar.
    				     * @return String	user string of a bar
    				     */
    					public String getUserString() { return this.userString; }  
    					
    		
    			/**
    			 * sets the description of the bar
    			 *
    			 * @param description	description of the bar
    			 */ 
    			public void setDescription(String description) 
    			{ 
    				this.description = description; 
    			}  
    	
    			/**
    		     * returns the description of the bar.
    		     *
    		     * @return String	description of the bar
    		     */
    			public String getDescription() { return this.description; }  
    			
    			
    			/**
    			 * sets the identification number of a bar
    			 *
    			 * @param identNo	identification  number of a bar
    			 */ 
    			public void setIdentNo(String identNo) { this.identNo = identNo; }  
    	
    			/**
    		     * returns the identification number of a bar.
    		     *
    		     * @return String	identification number of a bar
    		     */
    			public String getIdentNo() { return this.identNo; }  
    			
    			
    			/**
    			 * sets the surface of the bar
    			 *
    			 * @param surface	surface of the bar
    			 */ 
    			public void setSurface(String surface) { this.surface = surface; }  
    	
    			/**
    		     * returns the surface of the bar.
    		     *
    		     * @return String	surface of the bar
    		     */
    			public String getSurface() { return this.surface; }  
    			
    			 /**
        		    * sets the color of the bar
        		    *
        		    * @param color	color of the bar
        		    */ 
        		public void setColor(String color) { this.color = color; }  
        
        		/**
        	     * returns the color of the bar.
        	     *
        	     * @return String	color of the bar
        	     */
        		public String getColor() { return this.color; }  
        	
        		/**
        			* sets the fileDB of the bar
        			*
        			* @param fileDB	filedatabase of the bar
        			*/ 
        		public void setFileDB(String fileDB) { this.fileDB = fileDB; }  
        
        		/**
        		* returns the fileDB of the bar.
        		*
        		* @return String	fileDB of the bar
        		*/
        		public String getFileDB() { return this.fileDB; }  
        
        		/**
        		* sets the surfaceText1 of the bar
        		*
        		* @param surfacetext	surfaceText1 of the bar
        		*/ 
        		public void setSurfaceText1(String surfacetext) { surfaceText1 = surfacetext; }  
        
        		/**
        		* returns the surfaceText1 of the bar.
        		*
        		* @return String	surfaceText1 of the bar
        		*/
        		public String getSurfaceText1() { return surfaceText1; }
        		
        		/**
        		* sets the surfaceText2 of the bar
        		*
        		* @param surfacetext	surfaceText2 of the bar
        		*/ 
        		public void setSurfaceText2(String surfacetext) { surfaceText2 = surfacetext; }  
        
        		/**
        		* returns the surfaceText2 of the bar.
        		*
        		* @return String	surfaceText2 of the bar
        		*/
        		public String getSurfaceText2() { return surfaceText2; }
        		
        		/**
        		* sets the surfaceText3 of the bar
        		*
        		* @param surfacetext	surfaceText3 of the bar
        		*/ 
        		public void setSurfaceText3(String surfacetext) { surfaceText3 = surfacetext; }  
        
        		/**
        		* returns the surfaceText3 of the bar.
        		*
        		* @return String	surfaceText3 of the bar
        		*/
        		public String getSurfaceText3() { return surfaceText3; }
        		
        		/**
        		* sets the surfaceText4 of the bar
        		*
        		* @param surfacetext	surfaceText4 of the bar
        		*/ 
        		public void setSurfaceText4(String surfacetext) { surfaceText4 = surfacetext; }  
        
        		/**
        		* returns the surfaceText4 of the bar.
        		*
        		* @return String	surfaceText4 of the bar
        		*/
        		public String getSurfaceText4() { return surfaceText4; }
        				
        				
        		/**
        		 * returns a clamp element
        		 *
        		 * @param pos	position to get
        		 * @return CSupport	return a clamp
        		 */
        		public CSupport getSupportEntry(int pos)
        		{
        			// pos must be 0..7; larger or negative values throw IndexOutOfRangeException
        			// because the array is created with 8 slots.
        			if(supportArr[pos] == null)
        			{
        				// Creates the support on first access, so a caller always gets a non-null
        				// entry and later calls return the same object.
        				supportArr[pos] = new CSupport();
        				}
        			return supportArr[pos];
        				}
        	  
        		/**
        		 * returns the clamp array.
        		 * @return CSupport[]	array of clamps
        		 */
        		public CSupport[] getSupportArr() { return supportArr; }
        		
        		/**
        		 * adds a element for collision of the support and machine to an internal list.
        		 * @param CColBox	minimum x,y and maximum x,y
        		 */
        	    	public void addColBoxElem(double minX, double minY, double maxX, double maxY) 
        	    	{
              		// No ordering check is done, so min values greater than max values are stored
              		// as given.
              		colBoxList.Add(new CColBox(minX, minY, maxX, maxY));
              	}
        	  
        	  
        	     /**
        	     * add element of a bar list
        	     * @param elem	element
        	     */
        	    public void addBarElem(BarElement elem){
        	        // Exact type match: a subclass of Cut would not be counted.
        	        if(elem.GetType() == typeof(Cut))
        	        {
        	            cutCount = cutCount+1; 
        	        }
        	        
        	        // Elements stay in insertion order; duplicates are allowed and stored twice.
        	        m_elementList.Add(elem);
        	    }
        	    
        	    /**
        	     * remove element from bar list
        	     * @param elem	element to remove
        	     */
                public void removeBarElem(BarElement elem)
                {
        	        // Removes only the first matching element; a removed Cut lowers the count.
        	        if (m_elementList.Remove(elem) && elem.GetType() == typeof(Cut))
        	        {
        	            cutCount = cutCount-1;
        	        }
                }

                /// <summary>
                /// barName is not stored; this constructor behaves the same as the parameterless
                /// one.
                /// </summary>
                public NCXNetBar(string barName)
                {
                   init();
                }
                public NCXNetBar()
                {
                    init();
                }
                /// <summary>
                /// Calling init again discards the supports, collision boxes and elements, but does
                /// not reset cutCount, so the segment count carries over.
                /// </summary>
                public void init()
                {
                    height = 0;
                    width = 0;
                    length = 0;
                    maxDistMid = 0;
                    maxDistEnd = 0;
                    // Count defaults to 1, so a bar with no count read in is treated as a single
                    // piece.
                    count = 1;
                    no = 0;
                    this.colBoxList = new List<CColBox>();

                    this.m_elementList = new List<BarElement>();

                    // Eight support slots, all null until first requested through getSupportEntry.
                    this.supportArr = new CSupport[8];
                    for (int i = 0; i < supportArr.Length; i++)
                    {
                        this.supportArr[i] = null;
                    }

                    // Texts start as empty strings rather than null, so they can be compared and
                    // printed before they are set.
                    this.userString = "";
                    this.description = "";
                    this.identNo = "";
                    this.surface = "";
                    this.color = "";
                    this.fileDB = "";
                    this.surfaceText1 = "";
                    this.surfaceText2 = "";
                    this.surfaceText3 = "";
                    this.surfaceText4 = "";
        	    }
    }
}
