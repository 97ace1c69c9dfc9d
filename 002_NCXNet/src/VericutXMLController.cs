/*
 * Stores per-machine settings, namely directories, file paths and tool magazine counts, in an XML
 * file and reads single values back out. VericutXmlController works on whole files: Store loads
 * the file, updates or appends the entry whose Type matches, then rewrites it. Each getter reloads
 * the file and looks the machine up again, so every call reads from disk and sees the last saved
 * state. Overloads without a file name use the name given to the constructor. The last two classes
 * are plain holders that group file and folder values for a zip archive.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using ModulePlugIn;

public class MachineSetting
{
    [XmlElement("Sweep_Directory")]
    public string m_strSweepPath;
    [XmlElement("Tool_File")]
    public string m_strToolPath;
    [XmlElement("Project_File")]
    public string m_strProjektPath;
    [XmlElement("NC_Output")]
    public string m_strNCPath;
    [XmlElement("Preload_magazine_numbers")]
    public int m_nVorladeMagazinPlaetze;
    [XmlElement("Toolplaces_magazin")]
    public int m_nWerkzeugMagazinPlaetze;
    [XmlElement("Tool_magazines")]
    public int m_nWerkzeugMagazine;

    public MachineSetting()
    {
        m_strSweepPath = "";
        m_strToolPath = "";
        m_strProjektPath = "";
        m_strNCPath = "";
        m_nVorladeMagazinPlaetze = 0;
        m_nWerkzeugMagazinPlaetze = 0;
        m_nWerkzeugMagazine = 0;
    }
}

/// <summary>
/// Type and Enabled become XML attributes on the Machine element, while the settings form a child
/// element. m_strMachine is the key that Store and getMachineEntry match on.
/// </summary>
public class MachineEntry
{
    [XmlAttribute("Type")]
    public string m_strMachine;
    [XmlAttribute("Enabled")]
    public bool m_bEnabled;
    [XmlElement("MachineSetting")]
    public MachineSetting m_machineSetting;

    /// <summary>
    /// The settings object is created here because Store reads pEntry.m_machineSetting field by
    /// field, so it must be non-null.
    /// </summary>
    public MachineEntry()
    {
        m_bEnabled = false;
        m_machineSetting = new MachineSetting();
    }
};

[XmlRoot("Vericut")]
public class VericutXmlStructure
{
    /// <summary>
    /// XmlArray with XmlArrayItem nests the list as a Machines element holding one Machine element
    /// per entry.
    /// </summary>
    [XmlArray("Machines"), XmlArrayItem("Machine")]
    public List<MachineEntry> m_list;

    public VericutXmlStructure()
    {
        m_list = new List<MachineEntry>();
    }
}

class VericutXmlController
{
    private string m_strVericutXmlFileName;

    public VericutXmlController(string fileName)
    {
        this.m_strVericutXmlFileName = fileName; // kann sein, dass es NULL ist.
    }

    public VericutXmlController()
    {
    }

    /// <summary>
    /// Works as read, modify, write. If the file is missing or unreadable, Load returns null and a
    /// fresh structure is used, so the rewritten file then holds only pEntry. For a known machine,
    /// every setting is copied onto the stored entry, which keeps its place in the list; a new
    /// machine is appended as the very object the caller passed.
    /// </summary>
    public bool Store(string pFileName, MachineEntry pEntry)
    {
        MachineEntry entry;
        VericutXmlStructure structure;
        FileStream stream = null;
        bool stored = true;
        structure = this.Load(pFileName);
        if (structure == null)
        {
            structure = new VericutXmlStructure();
        }
        entry = this.getMachineEntry(structure, pEntry.m_strMachine);
        if (entry != null)
        {
            entry.m_bEnabled = pEntry.m_bEnabled;
            entry.m_machineSetting.m_strSweepPath = pEntry.m_machineSetting.m_strSweepPath;
            entry.m_machineSetting.m_strToolPath = pEntry.m_machineSetting.m_strToolPath;
            entry.m_machineSetting.m_strProjektPath = pEntry.m_machineSetting.m_strProjektPath;
            entry.m_machineSetting.m_strNCPath = pEntry.m_machineSetting.m_strNCPath;
            entry.m_machineSetting.m_nVorladeMagazinPlaetze = pEntry.m_machineSetting.m_nVorladeMagazinPlaetze;
            entry.m_machineSetting.m_nWerkzeugMagazinPlaetze = pEntry.m_machineSetting.m_nWerkzeugMagazinPlaetze;
            entry.m_machineSetting.m_nWerkzeugMagazine = pEntry.m_machineSetting.m_nWerkzeugMagazine;
        }
        else
        {
            structure.m_list.Add(pEntry);
        }
        try
        {
            XmlSerializer serializer = new XmlSerializer(typeof(VericutXmlStructure));
            // FileMode.Create truncates the file, which is why the full structure and not just
            // pEntry is serialized. A write failure returns false without a message box, unlike
            // load failures.
            stream = new FileStream(pFileName, FileMode.Create, FileAccess.Write);
            serializer.Serialize(stream, structure);
        }
        catch (Exception)
        {
            stored = false;
        }
        finally
        {
            if (stream != null)
            {
                stream.Close();
            }
        }
        return stored;
    }

    public bool Store(MachineEntry pEntry)
    {
        return this.Store(m_strVericutXmlFileName, pEntry);
    }

    public VericutXmlStructure Load(string fileName)
    {
        FileStream stream = null;
        VericutXmlStructure structure = null;
        try
        {
            // A missing file returns null silently. Any other failure, such as malformed XML, is
            // shown via errorOutput and also returns null, so callers get the same result in both
            // cases.
            stream = new FileStream(fileName, FileMode.Open);
            if (stream == null)
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(VericutXmlStructure));
            structure = serializer.Deserialize(stream) as VericutXmlStructure;
        }
        catch (System.IO.FileNotFoundException)
        {
        }
        catch (Exception ex)
        {
            this.errorOutput(ex);
        }
        finally
        {
            if (stream != null)
            {
                stream.Close();
            }
        }
        if (structure != null)
        {
            return structure;
        }
        return null;
    }

    public VericutXmlStructure Load()
    {
        return this.Load(m_strVericutXmlFileName);
    }

    /// <summary>
    /// Linear search that returns the first entry whose type matches under String.CompareTo, a
    /// culture-sensitive comparison. A null structure or an empty list gives null; with entries A,
    /// B and A, a lookup for A returns the first one.
    /// </summary>
    public MachineEntry getMachineEntry(VericutXmlStructure structure, string machineType)
    {
        if (structure == null || structure.m_list.Count == 0)
        {
            return null;
        }
        foreach (MachineEntry entry in structure.m_list)
        {
            if (entry.m_strMachine.CompareTo(machineType) == 0)
            {
                return entry;
            }
        }
        return null;
    }

    public MachineEntry getMachineEntry(string fileName, string machineType)
    {
        VericutXmlStructure structure = this.Load(fileName);
        return this.getMachineEntry(structure, machineType);
    }

    public void errorOutput(Exception e)
    {
        string text = e.ToString();
        if (e.InnerException != null)
        {
            string inner = e.InnerException.ToString();
        }
        MessageBox.Show(text);
    }

    /// <summary>
    /// Each getter reloads the file and reads the found entry's setting directly, so the machine
    /// type must exist in the file.
    /// </summary>
    public string getSweepPath(string machineType)
    {
        return this.getSweepPath(this.m_strVericutXmlFileName, machineType);
    }

    public string getSweepPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_strSweepPath;

    }

    public string getNCPath(string machineType)
    {
        return this.getNCPath(this.m_strVericutXmlFileName, machineType);
    }

    public string getNCPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_strNCPath;
    }


    public string getVCProjektPath(string machineType)
    {
        return this.getVCProjektPath(this.m_strVericutXmlFileName, machineType);
    }

    public string getVCProjektPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_strProjektPath;
    }


    public string getToolPath(string machineType)
    {
        return this.getToolPath(this.m_strVericutXmlFileName, machineType);
    }

    public string getToolPath(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_strToolPath;
    }


    /// <summary>
    /// The count getters return the int setting boxed as System.ValueType, so it must be cast back
    /// to int before use as a number.
    /// </summary>
    public System.ValueType getPreloadMagazinCount(string machineType)
    {
        return this.getPreloadMagazinCount(this.m_strVericutXmlFileName, machineType);
    }

    public System.ValueType getPreloadMagazinCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_nVorladeMagazinPlaetze;
    }


    public ValueType getToolPlaceCount(string machineType)
    {
        return this.getToolPlaceCount(this.m_strVericutXmlFileName, machineType);
    }

    public ValueType getToolPlaceCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_nWerkzeugMagazinPlaetze;
    }


    public ValueType getToolMagazinCount(string machineType)
    {
        return this.getToolMagazinCount(this.m_strVericutXmlFileName, machineType);
    }

    public ValueType getToolMagazinCount(string vericutXmlFilePath, string machineType)
    {
        VericutXmlStructure structure = this.Load(vericutXmlFilePath);
        return this.getMachineEntry(structure, machineType).m_machineSetting.m_nWerkzeugMagazine;
    }
}


/// <summary>
/// Holds one file path with the folder name it gets inside a zip and a folder depth; the getters
/// and setters only read and assign these fields.
/// </summary>
internal class CZipInfo
{
    private String filePath;
    private String folderNameInZip;
    private int folderDepth;

    public CZipInfo(String pFilePath, String pFolderNameInZip, int pFolderDepth)
    {
        this.filePath = pFilePath;
        this.folderNameInZip = pFolderNameInZip;
        this.folderDepth = pFolderDepth;
    }

    public void setFilePath(String name)
    {
        filePath = name;
    }

    public void setFolderNameInZip(String name)
    {
        folderNameInZip = name;
    }

    public void setFolderDepth(int depth)
    {
        folderDepth = depth;
    }

    public String getFilePath()
    {
        return filePath;
    }

    public String getFolderNameInZip()
    {
        return folderNameInZip;
    }

    public int getFolderDepth()
    {
        return folderDepth;
    }
}

/// <summary>
/// Groups the CZipInfo list with the output path, compression value, password and waitForThread
/// flag. The parameterless constructor leaves all of them at their defaults: null, 0 and false.
/// </summary>
internal class ZipStruct
{
    public List<CZipInfo> zipInfoList;
    public String outPathname;
    public Int32 compression;
    public String password;
    public bool waitForThread;

    public ZipStruct(List<CZipInfo> zipInfoList, String outPathname, Int32 compression, String password, bool waitForThread)
    {
        this.zipInfoList = zipInfoList;
        this.outPathname = outPathname;
        this.compression = compression;
        this.password = password;
        this.waitForThread = waitForThread;
    }

    public ZipStruct()
    {
    }
}
