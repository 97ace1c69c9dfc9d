/*
 * Loads an NCX file into a CJob through NCXParser. The constructor only stores the file name,
 * readNCXConverter or readCamProxNCX performs the read, and getJob returns the result. Read
 * failures are kept as a message for getError and getErrorState instead of being thrown to the
 * caller. BarData and ManagedVector only carry values, and NCXMethods holds nothing.
 */
using System;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using NCXNet;
using System.Windows;

class BarData
{
    public int m_nQuota;
    public int m_nReached;
    public UInt32 m_nCount;
    public NCXNetBar bar;
    public int m_typeMachine;
    public string barPfad;
    public int cutCounter;
    public string jobID;
    public int m_nNCXFormat;
}

class ManagedVector
{
    public double x, y, z;
    public ManagedVector(double x, double y, double z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    /// <summary>
    /// Leaves x, y and z at 0.
    /// </summary>
    public ManagedVector()
    {
    }
}


#region XmlCreatorHs100

class NCXMethods
{
    public NCXMethods()
    {
    }
}

class NCX2CamXml : IDisposable
{
    #region variables

    String m_fileName;
    String m_cadXtractPath;
    private CJob job;
    private int bgsIndex;

    private string m_strError;
    private Boolean m_bError;
    private Boolean m_bErrorOccured;

    private String m_strProtocollPath;

    private static Semaphore _pool;
    private static Semaphore _poolProfilDaten;

    private bool m_bStandardNCX;

    #endregion variables

    #region constructor-destructor

    public String getProtocollPath()
    {
        return m_strProtocollPath;
    }

    /// <summary>
    /// Stores the path only; nothing is read until readNCXConverter or readCamProxNCX is called, so
    /// getJob returns null before that.
    /// </summary>
    public NCX2CamXml(string fileName)
    {
        this.m_fileName = fileName;
        this.bgsIndex = 0;
        this.m_bError = false;
        this.m_bStandardNCX = false;
    }

    static NCX2CamXml()
    {
       
    }

    #endregion constructor-destructor

    #region private functions
    /// <summary>
    /// Maps each of the six NCX sides to the TORREDEX side of the same name; any other value falls
    /// back to SIDE_UPPER rather than failing.
    /// </summary>
    private static TORREDEXSIDES ncx2torredexSide(NCXNet.NCXSIDES side)
    {
        switch (side)
        {
            case NCXSIDES.UPPER:
                return TORREDEXSIDES.SIDE_UPPER;
            case NCXSIDES.FRONT:
                return TORREDEXSIDES.SIDE_FRONT;
            case NCXSIDES.RIGHT:
                return TORREDEXSIDES.SIDE_RIGHT;
            case NCXSIDES.REAR:
                return TORREDEXSIDES.SIDE_REAR;
            case NCXSIDES.LEFT:
                return TORREDEXSIDES.SIDE_LEFT;
            case NCXSIDES.UNDER:
                return TORREDEXSIDES.SIDE_UNDER;
        }
        return TORREDEXSIDES.SIDE_UPPER;
    }

    /// <summary>
    /// FRONT, REAR and UPPER give 0, LEFT gives 2, RIGHT and UNDER give 3; a value outside these
    /// six sides gives -1, which marks an unmatched side.
    /// </summary>
    private static int getTorredexRefPointByNCXSide(NCXSIDES side)
    {
        if (side == NCXSIDES.FRONT)
        {
            return 0;
        }
        if (side == NCXSIDES.RIGHT)
        {
            return 3;
        }
        if (side == NCXSIDES.REAR)
        {
            return 0;
        }
        if (side == NCXSIDES.LEFT)
        {
            return 2;
        }
        if (side == NCXSIDES.UPPER)
        {
            return 0;
        }
        if (side == NCXSIDES.UNDER)
        {
            return 3;
        }
        return -1;
    }

    /// <summary>
    /// Rejects a work only when its exact runtime type is CirclePocket and its depth equals -1;
    /// because the type test is an exact comparison, a subclass of CirclePocket is accepted
    /// whatever its depth.
    /// </summary>
    private static bool validWork(CWork work)
    {

        if (work.GetType() == typeof(CirclePocket) && work.getDepth() ==  -1)
        {
            return false;
        }
        return true;
    }
    #endregion private functions

    #region handle xml files
    private void gxf()
    {

    }

    public string getError()
    {
        return m_strError;
    }

    /// <summary>
    /// Looks only at the stored message: true when it is non-null and non-empty, whatever m_bError
    /// holds. The message is only ever assigned error text, so an error from an earlier read keeps
    /// this true after a later successful read.
    /// </summary>
    public Boolean getErrorState()
    {
        if (m_strError != null && m_strError.Length > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public CJob getJob()
    {
        return job;
    }

    /// <summary>
    /// Reads the file named in the constructor into the job; a failure is kept for getError
    /// instead of being thrown; after an exception the job stays null.
    /// </summary>
    public void readNCXConverter()
    {
        NCXParser parser = new NCXParser();
        parser.setStandardNCX(m_bStandardNCX);
        try
        {
            // A false result still lets the parsed job be taken below, so getJob can return a
            // partly read job alongside an error message.
            if (!parser.readFile(m_fileName))
            {
                m_strError = m_fileName + ": a section could not be read";
            }
            job = parser.getJob();
        }
        catch (Exception e)
        {
            // The job field is not touched on this path, so it keeps its previous value, which is
            // null on a first read.
            m_strError = m_fileName + ": " + e.Message;
        }
    }

    /// <summary>
    /// Reads the file as standard NCX.
    /// </summary>
    public void readCamProxNCX()
    {
        // The flag is not reset afterwards, so it also applies to any later readNCXConverter call
        // on this object.
        m_bStandardNCX = true;
        readNCXConverter();
    }

    public void setCadXtractPath(string path)
    {
        m_cadXtractPath = path;
    }
    #endregion handle xml files

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        // Dispose(bool) is empty, so this only suppresses finalization.
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}

#endregion XmlCreatorHs100
