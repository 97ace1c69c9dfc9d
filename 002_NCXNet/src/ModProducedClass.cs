/*
 * Keeps a record of produced bars and profiles in an XML file. CProduced_Data holds two lists of
 * CProduced_Entry, one for bars and one for profiles, and a profile entry can list the bars cut
 * for it as CProduced_Bar_Entry items. Each Insert method in CProduced loads the whole file with
 * Load and falls back to empty data when that yields null. It then changes one entry in memory and
 * writes the file back with Store when something changed. The count attributes are copied from the
 * list sizes before the stores that change those lists.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

/// <summary>
/// One bar cut within a profile entry; m_Jobname is an XML attribute, while the other fields are
/// child elements.
/// </summary>
public class CProduced_Bar_Entry : System.IDisposable
{
    [System.Xml.Serialization.XmlAttribute("Job")]
    public string m_Jobname;
    [System.Xml.Serialization.XmlElement("ElementName")]
    public string m_ElementName;
    [System.Xml.Serialization.XmlElement("ElementCount")]
    public long m_nElementCount;
    [System.Xml.Serialization.XmlElement("UID")]
    public string m_strUID;
    [System.Xml.Serialization.XmlElement("Article")]
    public string m_strArtikelnummer;
    [System.Xml.Serialization.XmlElement("Position")]
    public string m_strPosition;
    [System.Xml.Serialization.XmlElement("Status")]
    public long m_nStatus;


    /// <summary>
    /// The three constructors pass empty strings for each text field they do not take, so no string
    /// field starts null.
    /// </summary>
    public CProduced_Bar_Entry(string ElementName, int nElementCount, string jobName)
    {
        string strHelp = "";
        init(ElementName, nElementCount, jobName, strHelp, strHelp, strHelp);
    }

    public CProduced_Bar_Entry(string ElementName, int nElementCount)
    {
        string strHelp = "";
        init(ElementName, nElementCount, strHelp, strHelp, strHelp, strHelp);
    }

    public CProduced_Bar_Entry()
    {
        string strHelp = "";
        init(strHelp, 0, strHelp, strHelp, strHelp, strHelp);
    }

    /// <summary>
    /// Assigns every field and resets m_nStatus to 0, so calling it on a used entry also clears its
    /// status.
    /// </summary>
    public void init(string ElementName, int nElementCount, string jobName, string article, string position, string uid)
    {
        m_ElementName = ElementName;
        m_nElementCount = nElementCount;
        m_strArtikelnummer = article;
        m_strUID = uid;
        m_strPosition = position;
        m_Jobname = jobName;
        m_nStatus = 0;
    }

    #region IDisposable Members

    /// <summary>
    /// Dispose(bool) is empty, so Dispose only suppresses finalization and nothing is released; the
    /// other classes here follow the same pattern.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}

public partial class CProduced_Entry : System.IDisposable
{
    /// <summary>
    /// All fields are XML attributes. The Insert methods tell an open profile from an ended one by
    /// whether the start and end time strings are empty.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("Job")]
    public string m_Jobname;
    [System.Xml.Serialization.XmlAttribute("Laenge")]
    public string m_Profillaenge;
    [System.Xml.Serialization.XmlAttribute("ArtikelNr")]
    public string m_Artikel;
    [System.Xml.Serialization.XmlAttribute("Objekt")]
    public string m_ObjektName;
    [System.Xml.Serialization.XmlAttribute("Color")]
    public string m_strColor;
    [System.Xml.Serialization.XmlAttribute("BG_Count")]
    public int m_bgCount;
    [System.Xml.Serialization.XmlAttribute("TimeOfStartSignal")]
    public string m_TimeOfStartSignal;
    [System.Xml.Serialization.XmlAttribute("TimeOfEndSignal")]
    public string m_TimeOfEndSignal;
    [System.Xml.Serialization.XmlAttribute("ElementName")]
    public string m_ElementName;
    [System.Xml.Serialization.XmlAttribute("ElementCount")]
    public long m_nElementCount;
    [System.Xml.Serialization.XmlAttribute("ManualReadyMessage")]
    public bool m_bManReadyMessage;
    [System.Xml.Serialization.XmlAttribute("ShiftCut")]
    public bool m_bShiftCut;
    [System.Xml.Serialization.XmlAttribute("Status")]
    public int m_nStatus;

    /// <summary>
    /// With no XmlArray attribute, the wrapping element takes the field name m_ProducedBarList, so
    /// renaming the field changes the file format.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("ProducedBar")]
    public List<CProduced_Bar_Entry> m_ProducedBarList;


    /// <summary>
    /// Leaves color and the start and end times empty; the second constructor also leaves the job
    /// name empty.
    /// </summary>
    public CProduced_Entry(string ElementName, string ArtikelNr, string objektName, string profilLaenge, int bgCount, int nElementCount, string jobName, bool bManReadyMessage, bool bShiftCut)
    {
        string strHelp = "";
        init(ElementName, ArtikelNr, objektName, profilLaenge, bgCount, nElementCount, jobName, strHelp, strHelp, strHelp, bManReadyMessage, bShiftCut);
    }

    public CProduced_Entry(string ElementName, string ArtikelNr, string objektName, string profilLaenge, int bgCount, int nElementCount, bool bManReadyMessage, bool bShiftCut)
    {
        string strHelp = "";
        init(ElementName, ArtikelNr, objektName, profilLaenge, bgCount, nElementCount, strHelp, strHelp, strHelp, strHelp, bManReadyMessage, bShiftCut);
    }

    public CProduced_Entry()
    {
        string strHelp = "";
        init(strHelp, strHelp, strHelp, strHelp, 0, 0, strHelp, strHelp, strHelp, strHelp, false, false);
    }

    /// <summary>
    /// Replaces m_ProducedBarList with a new empty list on every call, so running init again on an
    /// existing entry drops its bars.
    /// </summary>
    public void init(string ElementName, string ArtikelNr, string objektName, string profilLaenge, int bgCount, int nElementCount, string jobName, string timeOfStartSignal, string timeOfEndSignal, string color, bool bManReadyMessage, bool bShiftCut)
    {
        m_Artikel = ArtikelNr;
        m_ProducedBarList = new System.Collections.Generic.List<CProduced_Bar_Entry>();
        m_ElementName = ElementName;
        m_nElementCount = nElementCount;
        m_Jobname = jobName;
        m_TimeOfStartSignal = timeOfStartSignal;
        m_TimeOfEndSignal = timeOfEndSignal;
        m_bgCount = bgCount;
        m_bManReadyMessage = bManReadyMessage;
        m_strColor = color;
        m_bShiftCut = bShiftCut;
        m_nStatus = 0;
        m_ObjektName = objektName;
        m_Profillaenge = profilLaenge;
    }

    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}


/// <summary>
/// Root of the XML file. Both lists hold CProduced_Entry; in the file they differ only by the item
/// element name, ProducedBar or ProducedProfile, and by the wrapper named after each field.
/// </summary>
public class CProduced_Data : System.IDisposable
{
    [System.Xml.Serialization.XmlArrayItem("ProducedBar")]
    public List<CProduced_Entry> m_ProducedBarList;
    [System.Xml.Serialization.XmlArrayItem("ProducedProfile")]
    public List<CProduced_Entry> m_ProducedProfileList;

    /// <summary>
    /// Stored values, not computed ones; they match the list sizes only where CProduced copies them
    /// before storing.
    /// </summary>
    [System.Xml.Serialization.XmlAttribute("ProducedProfile_Count")]
    public long m_nProducedProfile_Count;
    [System.Xml.Serialization.XmlAttribute("ProducedBar_Count")]
    public long m_nProducedBar_Count;

    /// <summary>
    /// Starts with two empty lists and zero counts; this is the data the Insert methods use when
    /// Load returns null.
    /// </summary>
    public CProduced_Data()
    {
        m_ProducedBarList = new List<CProduced_Entry>();
        m_ProducedProfileList = new List<CProduced_Entry>();
        m_nProducedBar_Count = 0;
        m_nProducedProfile_Count = 0;
    }


    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}


public partial class CProduced : System.IDisposable
{
    public CProduced()
    {

    }
    /// <summary>
    /// Records one start or stop event for a bar, and nType 1 means start in every branch. A
    /// non-empty stabName lists the bar under the last profile entry. Without one, the old format
    /// updates a matching bar entry, and the new format appends or ends entries in
    /// m_ProducedBarList.
    /// </summary>
    public void InsertBarEntry(string ElementName, string profillaenge, string ArtikelNr, int nElementCount, string filename,
                                                  int nType, string jobName, string stabName, string objektName, string color, bool newFormat, bool bManReadyMessage, bool bShiftCut, int bgCount)
    {

        // When Load returns null the work starts from empty data, so the first stored event writes
        // a file holding only this event.
        CProduced_Data Produced_Data = Load(filename);
        if (Produced_Data == null)
        {
            Produced_Data = new CProduced_Data();
        }
        // Old format: the entry is looked up by element name and element count, compared
        // case-sensitively. The first event for a pair only creates the entry, with no time.
        // Times, job, object, article, length and color are set only when the entry already
        // exists. Example: two events with the same name and count create the entry, then stamp a
        // time on the second.
        if (!newFormat && stabName.Length == 0)
        {
            CProduced_Entry bareintrag = null;
            foreach (CProduced_Entry barEntryCont in Produced_Data.m_ProducedBarList)
            {
                if (barEntryCont.m_ElementName == ElementName && barEntryCont.m_nElementCount == nElementCount)
                {
                    bareintrag = barEntryCont;
                    break;
                }
            }
            if (bareintrag == null)
            {
                // This constructor leaves job name and color empty; they are filled on a later
                // event for the same pair.
                bareintrag = new CProduced_Entry(ElementName, ArtikelNr, objektName, profillaenge, bgCount, nElementCount, bManReadyMessage, bShiftCut);
                Produced_Data.m_ProducedBarList.Add(bareintrag);
            }
            else
            {
                // Any nType other than 1 is treated as an end.
                if (nType == 1)
                {
                    bareintrag.SetStartTime();
                }
                else
                {
                    bareintrag.SetEndTime();
                }
                bareintrag.m_Jobname = jobName;
                bareintrag.m_ObjektName = objektName;
                bareintrag.m_Artikel = ArtikelNr;
                bareintrag.m_Profillaenge = profillaenge;
                bareintrag.m_strColor = color;
            }
            // The count attribute is refreshed from the list size in both the new and the found
            // case before storing.
            Produced_Data.m_nProducedBar_Count = Produced_Data.m_ProducedBarList.Count;
            Store(Produced_Data, filename);
        }
        else if (stabName.Length > 0)
        {
            // Profile mode: only the last profile entry is checked, and only when its name equals
            // stabName ignoring case. If the list is empty or the last profile has another name,
            // nothing is added or stored.
            if (Produced_Data.m_ProducedProfileList.Count > 0)
            {
                CProduced_Entry producedProfileEntry = Produced_Data.m_ProducedProfileList[Produced_Data.m_ProducedProfileList.Count - 1];
                if ((string.Compare((producedProfileEntry.m_ElementName.ToLower()), (stabName.ToLower())) == 0))
                {
                    if (producedProfileEntry.m_ProducedBarList.Count > 0)
                    {
                        // A bar already listed under this profile, matched case-sensitively by
                        // name, ends the call without storing the file.
                        int index = 0;
                        if ((index < producedProfileEntry.m_ProducedBarList.Count))
                        {
                            do
                            {
                                if ((string.Compare(ElementName, producedProfileEntry.m_ProducedBarList[index].m_ElementName) == 0))
                                {
                                    return;
                                }
                                index += 1;
                            } while (index < producedProfileEntry.m_ProducedBarList.Count);
                        }
                    }
                    // A bar not listed yet is added to the profile and stored.
                    CProduced_Bar_Entry newBarElementEntry = new CProduced_Bar_Entry();
                    newBarElementEntry.m_ElementName = ElementName;
                    producedProfileEntry.m_ProducedBarList.Add(newBarElementEntry);
                    Store(Produced_Data, filename);
                }
            }
        }
        else
        {
            // New format: a stop with a non-empty list takes the last bar entry in the list as the
            // one to end.
            CProduced_Entry producedBarEntry = null;
            if (Produced_Data.m_ProducedBarList.Count > 0 && nType == 2) //stopp
            {
                producedBarEntry = Produced_Data.m_ProducedBarList[Produced_Data.m_ProducedBarList.Count - 1];
                if (string.Compare(producedBarEntry.m_ElementName.ToLower(), ElementName.ToLower()) == 0
                  && string.Compare(producedBarEntry.m_Artikel.ToLower(), ArtikelNr.ToLower()) == 0
                  && string.Compare(producedBarEntry.m_ObjektName.ToLower(), objektName.ToLower()) == 0)
                {
                }
            }
            else if (nType == 1) //Start
            {
                // A start always appends a fresh entry with its start time and status 1, stores
                // and returns, so the end code below runs only for other nType values.
                producedBarEntry = new CProduced_Entry(ElementName, ArtikelNr, objektName, profillaenge, bgCount, nElementCount, jobName, bManReadyMessage, bShiftCut);
                producedBarEntry.SetStartTime();
                producedBarEntry.m_nStatus = 1; //Produktion gestartet
                Produced_Data.m_ProducedBarList.Add(producedBarEntry);
                Produced_Data.m_nProducedBar_Count = Produced_Data.m_ProducedBarList.Count;
                Store(Produced_Data, filename);
                return;
            }
            // If there is no bar to end, a new entry is created and added to the list, so the stop
            // is kept as an ended record.
            if (producedBarEntry == null)
            {
                producedBarEntry = new CProduced_Entry(ElementName, ArtikelNr, objektName, profillaenge, bgCount, nElementCount, jobName, bManReadyMessage, bShiftCut);
                Produced_Data.m_ProducedBarList.Add(producedBarEntry);
            }
            // Reached for a stop, and also for an nType other than 1 and 2; that case gets a new
            // entry, because the last entry is taken only for 2. Either way the entry gets its end
            // time and status 2.
            producedBarEntry.SetEndTime();
            producedBarEntry.m_nStatus = 2; //Produktion beendet
            Produced_Data.m_nProducedBar_Count = Produced_Data.m_ProducedBarList.Count;
            Store(Produced_Data, filename);
        }
    }

    /// <summary>
    /// Records a start or an end for a profile. An open entry has a start time set and an empty end
    /// time, and it is matched by element name, element count and job name. With add false, the
    /// first open match is reused or a new entry is appended. With add true, every open match is
    /// removed and a new entry is appended. nType 1 stamps the start time, any other value the end
    /// time.
    /// </summary>
    public void InsertProfileEntry(bool add, string ElementName, string profilLaenge, string ArtikelNr, int nElementCount, string filename,
                                                   int nAnzahlBgs, int nType, string jobName, string artikelNummer, string position, string objektName, string uid, List<CProduced_Bar_Entry> barList, bool bManReadyMessage)
    {


        CProduced_Entry ProducedBar = null;
        CProduced_Data Produced_Data = Load(filename);
        if (Produced_Data == null)
        {
            Produced_Data = new CProduced_Data();
        }
        if (!add)
        {
            // foreach stops at the first open match, so later open entries with the same key are
            // left untouched.
            foreach (CProduced_Entry ProfileEntryCont in Produced_Data.m_ProducedProfileList)
            {
                if (ProfileEntryCont.m_ElementName.CompareTo(ElementName) == 0 && ProfileEntryCont.m_nElementCount == nElementCount && ProfileEntryCont.m_Jobname.CompareTo(jobName) == 0
                                                                                         && ProfileEntryCont.m_TimeOfStartSignal.Length > 0 && ProfileEntryCont.m_TimeOfEndSignal.Length == 0)
                {
                    ProducedBar = ProfileEntryCont;
                    break;
                }
            }
            if (ProducedBar == null)
            {
                // Built without the job name; it is set further down on every path.
                ProducedBar = new CProduced_Entry(ElementName, ArtikelNr, objektName, profilLaenge, nAnzahlBgs, nElementCount, bManReadyMessage, false);
                Produced_Data.m_ProducedProfileList.Add(ProducedBar);
            }
        }
        else
        {
            // After a removal the index is stepped back, so the element that moved into this slot
            // is checked too. Example: with [A, A, B] and both A open, A is removed at 0, slot 0
            // is checked again and the second A is removed, then B at 0 is kept.
            int index = 0;
            if ((index < Produced_Data.m_ProducedProfileList.Count))
            {
                do
                {
                    CProduced_Entry profileEntryDeleted = Produced_Data.m_ProducedProfileList[index];
                    if (profileEntryDeleted.m_ElementName.CompareTo(ElementName) == 0 && profileEntryDeleted.m_nElementCount == nElementCount && profileEntryDeleted.m_Jobname.CompareTo(jobName) == 0
                           && profileEntryDeleted.m_TimeOfStartSignal.Length > 0 && profileEntryDeleted.m_TimeOfEndSignal.Length == 0)
                    {
                        Produced_Data.m_ProducedProfileList.Remove(profileEntryDeleted);
                        index -= 1;
                    }
                    index += 1;
                } while (index < Produced_Data.m_ProducedProfileList.Count);
            }

            ProducedBar = new CProduced_Entry(ElementName, ArtikelNr, objektName, profilLaenge, nAnzahlBgs, nElementCount, bManReadyMessage, false);
            Produced_Data.m_ProducedProfileList.Add(ProducedBar);
        }
        if (nType == 1) //Start
        {
            ProducedBar.SetStartTime();
        }
        else
        {
            ProducedBar.SetEndTime();
        }

        if (barList != null)
        {
            if (ProducedBar.m_ProducedBarList.Count == 0)
            {
                // The caller's list object is taken over as is, so the caller and the entry share
                // one list afterwards.
                ProducedBar.m_ProducedBarList = barList;
            }
            else
            {
                List<string> sameKerfList = new System.Collections.Generic.List<string>();
                foreach (CProduced_Bar_Entry ProducedBarCont in ProducedBar.m_ProducedBarList)
                {

                    foreach (CProduced_Bar_Entry kerfBarElement in barList)
                    {

                        if (ProducedBarCont.m_ElementName == kerfBarElement.m_ElementName)
                        {
                            // Removing inside the inner loop is allowed only because the break
                            // follows at once. Duplicates are removed from the caller's list, so
                            // only its new bars are merged into the profile.
                            barList.Remove(kerfBarElement);
                            break;
                        }
                    }
                }
                // Only the bars left in barList after the duplicate check are appended, in the
                // caller's order.
                ProducedBar.m_ProducedBarList.AddRange(barList);
            }

        }
        // Job and object name are refreshed on every call, including for a reused entry.
        ProducedBar.m_Jobname = jobName;
        ProducedBar.m_ObjektName = objektName;
        Produced_Data.m_nProducedProfile_Count = Produced_Data.m_ProducedProfileList.Count;
        Store(Produced_Data, filename);
    }


    /// <summary>
    /// Overwrites the file with the data serialized beforehand, so a serialization error leaves the
    /// file as it was; any I/O or serialization error is passed on to the caller after closing the
    /// stream.
    /// </summary>
    public void Store(CProduced_Data Produced_Data, string filename)
    {
        // Only CProduced_Data is given to the serializer, so the lists must hold exactly the
        // declared entry types to be written.
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CProduced_Data));
        // Open the File 
        FileStream fs = null;
        try
        {
            // Serialize Object
            MemoryStream data = new MemoryStream();
            serializer.Serialize(data, Produced_Data);
            // FileMode.Create truncates an existing file or creates a new one; WriteTo then copies
            // the whole buffer in one call.
            fs = new FileStream(filename, FileMode.Create);
            data.WriteTo(fs);
            // Close the File 
            fs.Close();
        }
        catch (System.IO.IOException exc)
        {
            // Both handlers close the stream and rethrow with throw, which keeps the original
            // stack trace.
            if (fs != null)
                fs.Close();
            throw;
        }
        catch (Exception exc)
        {
            if (fs != null)
                fs.Close();
            throw;
        }
    }


    #region IDisposable Members

    protected virtual void Dispose(bool disposing)
    {
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
