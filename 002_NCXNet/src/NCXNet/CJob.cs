using System;
using System.Collections.Generic;

/**
 * This is a class which stores the data of a job of a bar element in the CNX file-format
 *
 * @version 1.0
 * @since 08.05.2009
 */
namespace NCXNet
{
    /// <summary>
    /// A job holds its bars in insertion order plus ten numeric user variables and a few texts.
    /// </summary>
    class CJob
    {
        private List<NCXNetBar> m_barList;

        /** attributes with standard behavior */
        private double[] var;
        /// <summary>
        /// These strings have no default and stay null until set.
        /// </summary>
        private String userString, identNo, cncdriver, info;
        private int jobNo;
        private bool standardNCX;
  
    		/**
    		 * sets user variables
    		 *
    		 * @param value	user variable
    		 * @param pos	position in array
    		 */ 
    		public void setVar(double value, int pos)
    		{ 
    			// pos must be 0..9 because the array is created with 10 slots; other values throw
    			// IndexOutOfRangeException, and getVar has the same bound.
    			var[pos] = value;
    		}  
    		
    		/**
    		 * returns user variable
    		 *
    		 * @param pos position in array
    		 * @return double	user variable
    		 */
    		public double getVar(int pos) { return var[pos]; }  
    		
    		/**
    		 * sets the user string of the job.
    		 *
    		 * @param userString	user string
    		 */ 
    		public void setUserString(String userString) { this.userString = userString; }  
    		
    		/**
    		 * returns the user string of the job.
    		 *
    		 * @return String	user string
    		 */
    		public String getUserString() { return this.userString; }  
    		
    		/**
    		 * sets the identification number of the job.
    		 *
    		 * @param identNo	identification number of the job
    		 */ 
    		public void setIdentNo(String identNo) { this.identNo = identNo; }  
    
    		/**
    		 * returns the identification number of the job.
    		 *
    		 * @return String	identification number of the job
    		 */
    		public String getIdentNo() { return this.identNo; }  
    
    		/**
    		 * sets the driver for cnc - maschine.
    		 *
    		 * @param cncdriver	driver description for cnc - maschine
    		 */ 
    		public void setCncDriver(String cncdriver) { this.cncdriver = cncdriver; }  
    
    		/**
    		 * returns the cnc driver description.
    		 *
    		 * @return String	cnc driver
    		 */
    		public String getCncdriver() { return this.cncdriver; }  
    
    		/**
    		 * sets the info of the job.
    		 *
    		 * @param info	information of the job
    		 */ 
    		public void setInfo(String info) { this.info = info; }  
    
    		/**
    		 * returns the info of the job.
    		 *
    		 * @return String	info
    		 */
    		public String getInfo() { return this.info; }  
    
    		/**
    		 * sets the job number.
    		 *
    		 * @param jobNo	job number
    		 */ 
    		public void setJobNo(int jobNo) { this.jobNo = jobNo; }  
    
    		/**
    		 * returns the job number
    		 *
    		 * @return int	job number
    		 */
    		public int getJobNo() { return this.jobNo; }  
    
    		/**
    		 * sets the standardNCX flag of the job.
    		 *
    		 * @param value	standardNCX flag
    		 */ 
    		public void setStandardNCX(bool value) { this.standardNCX = value; }  
    
    		/**
    		 * returns the standardNCX flag of the job.
    		 *
    		 * @return bool	standardNCX flag
    		 */
    		public bool getStandardNCX() { return this.standardNCX; }  
    
    	/**
    	 * attention: added bar - elems an reserved - array has to be recalulated
    	 * @param bar
    	 */
    	public void addBar(NCXNetBar bar) {
    
    		// No duplicate or null check is made; the same bar can appear in the list more than
    		// once.
    		m_barList.Add(bar);
    	}
    	
    	/// <summary>
    	/// Returns the live list, so callers can add or remove bars directly without going through
    	/// addBar.
    	/// </summary>
    	public List<NCXNetBar> getBarList() { return m_barList; }

    	public CJob() {
    		this.standardNCX = false;
    		// Ten user variables, all starting at 0.0.
    		this.var = new double[10];
    		this.jobNo = 0;
    		this.m_barList = new List<NCXNetBar>();
    	} 
    		
    }

}
