/// <summary>
/// Managed copy of one native tool record, built by reading the 608-byte CToolData at fixed byte
/// offsets into public fields. CToolStockXml serializes these same fields for each entry in its
/// tool list, so XmlSerializer uses the parameterless constructor on load. Integers take four
/// bytes, doubles eight and flags one byte each. Text fields are copied into new managed strings,
/// so after construction the object keeps no reference into native memory.
/// </summary>
public class ToolData {
    /// <summary>
    /// tsm must point to a complete CToolData record, because every read is an unchecked pointer
    /// dereference. Reading starts at offset 8, so the first eight bytes are not used.
    /// </summary>
    public unsafe ToolData(CToolData* tsm) {
        // Viewing the record as bytes lets each read add a plain byte offset, e.g. raw + 40 is
        // byte 40 of this record, not the fortieth record.
        byte* raw = (byte*)tsm;
        this.ToolPlaceNr = *(int*)(raw + 8);
        this.IndexWorkUnit = *(int*)(raw + 12);
        this.MachineTyp = *(int*)(raw + 16);
        this.Type = *(int*)(raw + 28);
        // Offsets 32 to 35 hold four one-byte flags. Any nonzero byte counts as true, e.g. 1 or
        // 255, and only zero is false.
        this.Empty = (*(raw + 32) != 0);
        this.Disabled = (*(raw + 33) != 0);
        this.Lock = (*(raw + 34) != 0);
        this.AssignManual = (*(raw + 35) != 0);
        // Doubles start at 40 and sit on 8-byte boundaries. These two occupy bytes 40–47 and
        // 48–55, and the ints resume at 56.
        this.MaxWzlaenge = *(double*)(raw + 40);
        this.MaxWzRadius = *(double*)(raw + 48);
        this.LinkePlatzNr = *(int*)(raw + 56);
        this.RechtePlatzNr = *(int*)(raw + 60);
        this.Platzkegel = *(int*)(raw + 64);
        this.Platzstatus = *(int*)(raw + 68);
        this.WzLaenge1 = *(double*)(raw + 72);
        this.WzLaenge2 = *(double*)(raw + 80);
        this.WzRadius1 = *(double*)(raw + 88);
        this.WzRadius2 = *(double*)(raw + 96);
        this.Schneidenlaenge = *(double*)(raw + 104);
        this.VorschubBohren = *(double*)(raw + 112);
        this.VorschubFraesen = *(double*)(raw + 120);
        this.Drehzahl = *(double*)(raw + 128);
        this.LaengeAufnahme = *(double*)(raw + 136);
        this.RadiusAufnahme = *(double*)(raw + 144);
        this.WzKlasse = *(int*)(raw + 152);
        // Text fields are 4-byte slots at the record, turned into managed strings through
        // Module1.CStringT_GetString; each call builds a new string.
        this.Aufnahme = new string(Module1.CStringT_GetString((ATL.CStringT*)(raw + 156)));
        // This int at 160 follows directly after the text slot at 156.
        this.Eindatum = *(int*)(raw + 160);
        this.GewindeArt = *(int*)(raw + 164);
        this.GewindeGroesse = *(double*)(raw + 168);
        this.Material = *(int*)(raw + 176);
        this.Spruehintervall = *(int*)(raw + 180);
        this.Spruehduese_1_aktiv = *(int*)(raw + 184);
        this.Spruehduese_2_aktiv = *(int*)(raw + 188);
        this.WinkelkopfVorhanden = *(int*)(raw + 192);
        this.ZulaessigeSeiten = *(int*)(raw + 196);
        this.OffsetLinksWinkelkopf = *(double*)(raw + 200);
        this.OffsetRechtsWinkelkopf = *(double*)(raw + 208);
        this.OffsetUntenWinkelkopf = *(double*)(raw + 216);
        this.LaengeWinkelkopf = *(double*)(raw + 224);
        this.BreiteWinkelkopf = *(double*)(raw + 232);
        this.TiefeWinkelkopf = *(double*)(raw + 240);
        // This text slot and the later ones at 312 and 408 are each followed by the next value
        // eight bytes on.
        this.NameWinkelkopf = new string(Module1.CStringT_GetString((ATL.CStringT*)(raw + 248)));
        this.Kernbohrung = *(double*)(raw + 256);
        this.Steigung = *(double*)(raw + 264);
        this.Korrekturfaktor = *(double*)(raw + 272);
        this.WzDrehrichtung = *(int*)(raw + 280);
        this.WzSchaftRadius = *(double*)(raw + 288);
        this.WzLaenge3 = *(double*)(raw + 296);
        this.WzRadius3 = *(double*)(raw + 304);
        this.WzName = new string(Module1.CStringT_GetString((ATL.CStringT*)(raw + 312)));
        this.AufnahmeLaenge2 = *(double*)(raw + 320);
        this.AufnahmeRadius2 = *(double*)(raw + 328);
        this.Winkel = *(double*)(raw + 336);
        this.Nachlauf = *(double*)(raw + 344);
        this.Schneidenlaenge2 = *(double*)(raw + 352);
        this.VorschubFraesen2 = *(double*)(raw + 360);
        this.Nachlauf2 = *(double*)(raw + 368);
        this.Spruehintervall_Gabelduese = *(int*)(raw + 376);
        this.Gabelduese_aktiv = *(int*)(raw + 380);
        this.Drehzahl_Spruehvorgang = *(int*)(raw + 384);
        this.Zeitdauer_Spruehvorgang = *(double*)(raw + 392);
        this.WzEinsatzIntervall_Spruehvorgang = *(int*)(raw + 400);
        // Single flag byte at 404; bytes 405 to 407 are skipped, and the next text slot starts at
        // 408.
        this.Gleichlauf = (*(raw + 404) != 0);
        this.ArtikelNr = new string(Module1.CStringT_GetString((ATL.CStringT*)(raw + 408)));
        this.StammblattStaerke = *(double*)(raw + 416);
        this.Mittenversatz = *(double*)(raw + 424);
        this.WzID = *(int*)(raw + 432);
        this.WzIDRechts = *(int*)(raw + 436);
        this.XOffsetRechts = *(double*)(raw + 440);
        this.YOffsetRechts = *(double*)(raw + 448);
        this.ZOffsetRechts = *(double*)(raw + 456);
        this.WzIDLinks = *(int*)(raw + 464);
        this.XOffsetLinks = *(double*)(raw + 472);
        this.YOffsetLinks = *(double*)(raw + 480);
        this.ZOffsetLinks = *(double*)(raw + 488);
        this.Drehzahl2 = *(double*)(raw + 496);
        this.VorschubBohren2 = *(double*)(raw + 504);
        // VorschubBohren2 ends at byte 511, and bytes 512 to 547 are not read, so the pre-drill
        // values start at 548.
        this.PreDrillMode = *(int*)(raw + 548);
        this.PreDrillDiameter = *(double*)(raw + 552);
        this.PreDrillDepthOffset = *(double*)(raw + 560);
        this.UebersetzungDrehzahl = *(double*)(raw + 568);
        // Bytes 576 and 588 are single-byte flags between int fields, read the same way as the
        // flags at 32 to 35.
        this.WZBruchkontrolle = (*(raw + 576) != 0);
        this.Spruehduese_3_aktiv = *(int*)(raw + 580);
        this.Spruehduese_4_aktiv = *(int*)(raw + 584);
        this.ToolBreakageCheck = (*(raw + 588) != 0);
        this.DeepWorksStep = *(double*)(raw + 592);
        // The last byte read is 600. The record is 608 bytes, so bytes 601 to 607 are not read.
        this.SpecialTool = (*(raw + 600) != 0);
    }

    /// <summary>
    /// Leaves every field at its default (0, false or null); XmlSerializer needs this constructor
    /// to create entries from XML.
    /// </summary>
    public ToolData() {
    }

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
