/*
 * Holds the settings of one tool as public fields, so XmlSerializer can write it into the ToolData
 * list of CToolStockXml. The pointer constructor copies each field from a native tool record by
 * fixed byte offset. Ints take 4 bytes, doubles 8 and flags one byte each, and the four text
 * fields come through CStringT_GetString.
 */
using System;

public class ToolData
{
    /// <summary>
    /// XmlSerializer needs this constructor when it rebuilds the tool list, and every field stays
    /// at its default.
    /// </summary>
    public ToolData()
    {
    }

    /// <summary>
    /// Expects a valid, non-null pointer to at least 601 bytes, because the last read is the byte
    /// at offset 600. Nothing is checked, and a shifted native layout silently gives wrong values.
    /// </summary>
    public unsafe ToolData(CToolData* tsm)
    {
        // The byte pointer makes every offset below a plain byte count, so data + 40 addresses
        // bytes 40 to 47 for a double.
        byte* data = (byte*)tsm;
        ToolPlaceNr = *(int*)(data + 8);
        IndexWorkUnit = *(int*)(data + 12);
        MachineTyp = *(int*)(data + 16);
        // Offsets 20 to 27 between MachineTyp and Type are skipped, as are offsets 0 to 7 at the
        // start.
        Type = *(int*)(data + 28);
        // Offsets 32 to 35 hold four one-byte flags. Any nonzero byte becomes true, so 1 and 255
        // both read as true.
        Empty = *(data + 32) != 0;
        Disabled = *(data + 33) != 0;
        Lock = *(data + 34) != 0;
        AssignManual = *(data + 35) != 0;
        // Bytes 36 to 39 are not read, and the doubles resume at 40, a multiple of eight.
        MaxWzlaenge = *(double*)(data + 40);
        MaxWzRadius = *(double*)(data + 48);
        LinkePlatzNr = *(int*)(data + 56);
        RechtePlatzNr = *(int*)(data + 60);
        Platzkegel = *(int*)(data + 64);
        Platzstatus = *(int*)(data + 68);
        WzLaenge1 = *(double*)(data + 72);
        WzLaenge2 = *(double*)(data + 80);
        WzRadius1 = *(double*)(data + 88);
        WzRadius2 = *(double*)(data + 96);
        Schneidenlaenge = *(double*)(data + 104);
        VorschubBohren = *(double*)(data + 112);
        VorschubFraesen = *(double*)(data + 120);
        Drehzahl = *(double*)(data + 128);
        LaengeAufnahme = *(double*)(data + 136);
        RadiusAufnahme = *(double*)(data + 144);
        WzKlasse = *(int*)(data + 152);
        // The first of four text fields. Each is copied into a managed string, so ToolData keeps
        // no reference to native memory.
        Aufnahme = new string(Module1.CStringT_GetString((ATL.CStringT*)(data + 156)));
        Eindatum = *(int*)(data + 160);
        GewindeArt = *(int*)(data + 164);
        GewindeGroesse = *(double*)(data + 168);
        Material = *(int*)(data + 176);
        Spruehintervall = *(int*)(data + 180);
        Spruehduese_1_aktiv = *(int*)(data + 184);
        Spruehduese_2_aktiv = *(int*)(data + 188);
        WinkelkopfVorhanden = *(int*)(data + 192);
        ZulaessigeSeiten = *(int*)(data + 196);
        OffsetLinksWinkelkopf = *(double*)(data + 200);
        OffsetRechtsWinkelkopf = *(double*)(data + 208);
        OffsetUntenWinkelkopf = *(double*)(data + 216);
        LaengeWinkelkopf = *(double*)(data + 224);
        BreiteWinkelkopf = *(double*)(data + 232);
        TiefeWinkelkopf = *(double*)(data + 240);
        // The text field at 156 is followed by an int at 160, but this one at 248 is followed by a
        // double at 256. The gaps after text fields therefore differ and must be checked one by
        // one.
        NameWinkelkopf = new string(Module1.CStringT_GetString((ATL.CStringT*)(data + 248)));
        Kernbohrung = *(double*)(data + 256);
        Steigung = *(double*)(data + 264);
        Korrekturfaktor = *(double*)(data + 272);
        WzDrehrichtung = *(int*)(data + 280);
        WzSchaftRadius = *(double*)(data + 288);
        WzLaenge3 = *(double*)(data + 296);
        WzRadius3 = *(double*)(data + 304);
        WzName = new string(Module1.CStringT_GetString((ATL.CStringT*)(data + 312)));
        AufnahmeLaenge2 = *(double*)(data + 320);
        AufnahmeRadius2 = *(double*)(data + 328);
        Winkel = *(double*)(data + 336);
        Nachlauf = *(double*)(data + 344);
        Schneidenlaenge2 = *(double*)(data + 352);
        VorschubFraesen2 = *(double*)(data + 360);
        Nachlauf2 = *(double*)(data + 368);
        Spruehintervall_Gabelduese = *(int*)(data + 376);
        Gabelduese_aktiv = *(int*)(data + 380);
        Drehzahl_Spruehvorgang = *(int*)(data + 384);
        Zeitdauer_Spruehvorgang = *(double*)(data + 392);
        WzEinsatzIntervall_Spruehvorgang = *(int*)(data + 400);
        // This flag comes from the single byte at 404, and the next read begins at 408.
        Gleichlauf = *(data + 404) != 0;
        ArtikelNr = new string(Module1.CStringT_GetString((ATL.CStringT*)(data + 408)));
        StammblattStaerke = *(double*)(data + 416);
        Mittenversatz = *(double*)(data + 424);
        WzID = *(int*)(data + 432);
        WzIDRechts = *(int*)(data + 436);
        XOffsetRechts = *(double*)(data + 440);
        YOffsetRechts = *(double*)(data + 448);
        ZOffsetRechts = *(double*)(data + 456);
        WzIDLinks = *(int*)(data + 464);
        XOffsetLinks = *(double*)(data + 472);
        YOffsetLinks = *(double*)(data + 480);
        ZOffsetLinks = *(double*)(data + 488);
        Drehzahl2 = *(double*)(data + 496);
        VorschubBohren2 = *(double*)(data + 504);
        // VorschubBohren2 ends at byte 512, so offsets 512 to 547 are not read before PreDrillMode
        // at 548.
        PreDrillMode = *(int*)(data + 548);
        PreDrillDiameter = *(double*)(data + 552);
        PreDrillDepthOffset = *(double*)(data + 560);
        UebersetzungDrehzahl = *(double*)(data + 568);
        // WZBruchkontrolle at 576 and ToolBreakageCheck at 588 are separate bytes and are read
        // independently.
        WZBruchkontrolle = *(data + 576) != 0;
        Spruehduese_3_aktiv = *(int*)(data + 580);
        Spruehduese_4_aktiv = *(int*)(data + 584);
        ToolBreakageCheck = *(data + 588) != 0;
        DeepWorksStep = *(double*)(data + 592);
        // SpecialTool, one byte at offset 600, is the last value read.
        SpecialTool = *(data + 600) != 0;
    }

    /// <summary>
    /// Fields without XML attributes serialize as child elements named after the field.
    /// </summary>
    public int ToolPlaceNr;
    public int IndexWorkUnit;
    public int MachineTyp;
    public int Type;
    public bool Empty;
    public bool Disabled;
    public bool Lock;
    public bool AssignManual;
    public double MaxWzlaenge;
    public double MaxWzRadius;
    public int LinkePlatzNr;
    public int RechtePlatzNr;
    public int Platzkegel;
    public int Platzstatus;
    public double WzLaenge1;
    public double WzLaenge2;
    public double WzRadius1;
    public double WzRadius2;
    public double Schneidenlaenge;
    public double VorschubBohren;
    public double VorschubFraesen;
    public double Drehzahl;
    public double LaengeAufnahme;
    public double RadiusAufnahme;
    public int WzKlasse;
    public string Aufnahme;
    public int Eindatum;
    public int GewindeArt;
    public double GewindeGroesse;
    public int Material;
    public int Spruehintervall;
    public int Spruehduese_1_aktiv;
    public int Spruehduese_2_aktiv;
    public int WinkelkopfVorhanden;
    public int ZulaessigeSeiten;
    public double OffsetLinksWinkelkopf;
    public double OffsetRechtsWinkelkopf;
    public double OffsetUntenWinkelkopf;
    public double LaengeWinkelkopf;
    public double BreiteWinkelkopf;
    public double TiefeWinkelkopf;
    public string NameWinkelkopf;
    public double Kernbohrung;
    public double Steigung;
    public double Korrekturfaktor;
    public int WzDrehrichtung;
    public double WzSchaftRadius;
    public double WzLaenge3;
    public double WzRadius3;
    public string WzName;
    public double AufnahmeLaenge2;
    public double AufnahmeRadius2;
    public double Winkel;
    public double Nachlauf;
    public double Schneidenlaenge2;
    public double VorschubFraesen2;
    public double Nachlauf2;
    public int Spruehintervall_Gabelduese;
    public int Gabelduese_aktiv;
    public int Drehzahl_Spruehvorgang;
    public double Zeitdauer_Spruehvorgang;
    public int WzEinsatzIntervall_Spruehvorgang;
    public bool Gleichlauf;
    public string ArtikelNr;
    public double StammblattStaerke;
    public double Mittenversatz;
    public int WzID;
    public int WzIDRechts;
    public double XOffsetRechts;
    public double YOffsetRechts;
    public double ZOffsetRechts;
    public int WzIDLinks;
    public double XOffsetLinks;
    public double YOffsetLinks;
    public double ZOffsetLinks;
    public double Drehzahl2;
    public double VorschubBohren2;
    public int PreDrillMode;
    public double PreDrillDiameter;
    public double PreDrillDepthOffset;
    public double UebersetzungDrehzahl;
    public bool WZBruchkontrolle;
    public int Spruehduese_3_aktiv;
    public int Spruehduese_4_aktiv;
    public bool ToolBreakageCheck;
    public double DeepWorksStep;
	public bool SpecialTool;
}
