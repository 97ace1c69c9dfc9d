using System;
/**
 * This is a class which stores the data of a support in the CNX file-format.
 *
 * @version 1.0
 * @since 08.05.2009
 */
namespace NCXNet
{
    /// <summary>
    /// Plain value holder with no validation: every setter stores its argument unchanged, so
    /// negative sizes or offsets are kept as given. The S and M groups hold the same six values
    /// (length, width, height and x/y/z translation) for two sides of the support.
    /// </summary>
    public class CSupport
    {
		/** attributes with standard behavior */ 
		private double offsetX,offsetY,offsetZ,offsetY2;
		/// <summary>
		/// The S and M fields are independent; nothing keeps them consistent with each other or
		/// with the offsets, so a reader must not assume the M side is larger or placed relative to
		/// the S side.
		/// </summary>
		private double lengthS, widthS, heightS, transXS, transYS, transZS, lengthM, widthM, heightM, transXM, transYM, transZM;
		/// <summary>
		/// Starts as an empty string rather than null, so callers can compare or print it before
		/// any value is read in; setIdentNo can still store null.
		/// </summary>
		private String identNo;
		
		/**
		     * initialize with default values
		     */
		    public CSupport()
		    {
		        // All geometry starts at zero, so a support that was never filled in reads as a
		        // zero-sized box at the bar origin rather than failing.
		        this.offsetX = 0.00;
		        this.offsetY = 0.00;
		        this.offsetZ = 0.00;
		        this.offsetY2 = 0.00;
		        this.lengthS = 0.00;
		        this.widthS = 0.00;
		        this.heightS = 0.00;
		        this.transXS = 0.00;
		        this.transYS = 0.00;
		        this.transZS = 0.00;
		        this.lengthM = 0.00;
		        this.widthM = 0.00;
		        this.heightM = 0.00;
		        this.transXM = 0.00;
		        this.transYM = 0.00;
		        this.transZM = 0.00;
		        // Keep this initialised: NCXNetBar hands out fresh supports on first access, and
		        // callers may read the ident before setting it.
		        this.identNo = "";
		    }
        /**
        * set the offset of the supports start point in the in x-direction
        *
        * @param offsetX	double offset in x
        */ 
        public void setOffsetX(double offsetX)
        { 
        	// The second y offset is stored apart from this one and is not derived from it; both
        	// must be set by whoever reads the file.
        	this.offsetX = offsetX; 
        }  

        /**
        * get the offset of the supports start point in the in x-direction
        *
        * @return double	offset in x
        */ 
        public double getOffsetX() 
        { 
	        // Returns 0.0 if never set, which cannot be told apart from a real zero offset.
	        return this.offsetX;
        }  

        /**
        * set the offset of the supports start point in the in y-direction
        *
        * @param offsetY	double offset in y
        */ 
        public void setOffsetY(double offsetY) { this.offsetY = offsetY; }  

        /**
        * get the offset of the supports start point in the in y-direction
        *
        * @return double	offset in y
        */ 
        public double getOffsetY() { return this.offsetY; }  

        /**
        * set the offset of the supports start point in the in z-direction
        *
        * @param offsetZ	double offset in z
        */ 
        public void setOffsetZ(double offsetZ) { this.offsetZ = offsetZ; }  

        /**
        * get the offset of the supports start point in the in z-direction
        *
        * @return double	offset in z
        */ 
        public double getOffsetZ() { return this.offsetZ; }  

        /**
        * set the offset of the supports second point start point in the in y-direction
        *
        * @param offsetY2	double offset in y
        */ 
        public void setOffsetY2(double offsetY2) { this.offsetY2 = offsetY2; }  

        /**
        * get the offset of the supports second start point in the in y-direction
        *
        * @return double	offset in y
        */ 
        public double getOffsetY2() { return this.offsetY2; }  


        /**
        * set the support length in lengthwise direction of the small side at row
        *
        * @param lengthS	double length of the small side is to set
        */ 
        public void setLengthS(double lengthS) { this.lengthS = lengthS; }  

        /**
        * get the support length in lengthwise direction of the small side at row
        *
        * @return double	length of the small side must get
        */ 
        public double getLengthS() { return this.lengthS; }  

        /**
        * set the support width in lengthwise direction of the small side at row
        *
        * @param widthS	double width of small side is to set
        */ 
        public void setWidthS(double widthS) { this.widthS = widthS; }  

        /**
        * get the support width in lengthwise direction of the small side at row
        *
        * @return double	width of small side must get
        */ 
        public double getWidthS() { return this.widthS; }  

        /**
        * set the support height in lengthwise direction of the small side at row
        *
        * @param heightS	double height of small side is to set
        */ 
        public void setHeightS(double heightS) { this.heightS = heightS; }  

        /**
        * get the support height in lengthwise direction of the small side at row
        *
        * @return double	height of small side must get
        */ 
        public double getHeightS() { return this.heightS; }  

        /**
        * set the support translation in x direction of the small side at row
        *
        * @param transXS	double translation in x direction of small side is to set
        */ 
        public void setTransXS(double transXS) { this.transXS = transXS; }  

        /**
        * get the support translation in x direction of the small side at row
        *
        * @return double	translation in x direction of small side must get
        */ 
        public double getTransXS() { return this.transXS; }  

        /**
        * set the support translation in y direction of the small side at row
        *
        * @param transYS	double translation in y direction of small side is to set
        */ 
        public void setTransYS(double transYS) { this.transYS = transYS; }  

        /**
        * get the support translation in y direction of the small side at row
        *
        * @return double	translation in y direction of small side must get
        */ 
        public double getTransYS() { return this.transYS; }  

        /**
        * set the support translation in z direction of the small side at row
        *
        * @param transZS	double translation in z direction of small side is to set
        */ 
        public void setTransZS(double transZS) { this.transZS = transZS; }  

        /**
        * get the support translation in z direction of the small side at row
        *
        * @return double	translation in z direction of small side must get
        */ 
        public double getTransZS() { return this.transZS; }  


        /**
        * set the support length in lengthwise direction of the big side at row
        *
        * @param lengthM	double length of the big side is to set
        */ 
        public void setLengthM(double lengthM) { this.lengthM = lengthM; }  

        /**
        * get the support length in lengthwise direction of the big side at row
        *
        * @return double	length of the big side must get
        */ 
        public double getLengthM() { return this.lengthM; }  

        /**
        * set the support width in lengthwise direction of the big side at row
        *
        * @param widthM	double width of big side is to set
        */ 
        public void setWidthM(double widthM) { this.widthM = widthM; }  

        /**
        * get the support width in lengthwise direction of the big side at row
        *
        * @return double	width of big side must get
        */ 
        public double getWidthM() { return this.widthM; }  

        /**
        * set the support height in lengthwise direction of the big side at row
        *
        * @param heightM	double height of big side is to set
        */ 
        public void setHeightM(double heightM) { this.heightM = heightM; }  

        /**
        * get the support height in lengthwise direction of the big side at row
        *
        * @return double	height of big side must get
        */ 
        public double getHeightM() { return this.heightM; }  

        /**
        * set the support translation in x direction of the big side at row
        *
        * @param transXM	double translation in x direction of small side is to set
        */ 
        public void setTransXM(double transXM) { this.transXM = transXM; }  

        /**
        * get the support translation in x direction of the big side at row
        *
        * @return double	translation in x direction of small side must get
        */ 
        public double getTransXM() { return this.transXM; }  

        /**
        * set the support translation in y direction of the big side at row
        *
        * @param transYM	double translation in y direction of small side is to set
        */ 
        public void setTransYM(double transYM) { this.transYM = transYM; }  

        /**
        * get the support translation in y direction of the big side at row
        *
        * @return double	translation in y direction of small side must get
        */ 
        public double getTransYM() { return this.transYM; }  

        /**
        * set the support translation in z direction of the big side at row
        *
        * @param transZM	double translation in z direction of small side is to set
        */ 
        public void setTransZM(double transZM) { this.transZM = transZM; }  

        /**
        * get the support translation in z direction of the big side at row
        *
        * @return double	translation in z direction of small side must get
        */ 
        public double getTransZM() { return this.transZM; }  
        
      /**
        * set the support identification number
        *
        * @param identNo	set the support identification number
        */ 
        public void setIdentNo(String identNo) { this.identNo = identNo; }  

        /**
        * get the support identification number
        *
        * @return String	support identification number must get
        */ 
        public String getIdentNo() { return this.identNo; }  
    }
}
