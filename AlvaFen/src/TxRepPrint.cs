/*
 * Builds a Texas candidate/officeholder campaign finance report in two forms: an XML upload file
 * and a printed cover page followed by schedule A (contributions) and schedule F (expenditures)
 * listings. PrinterExpose drives the run: it walks receipts and then disbursements dated dDate1
 * through dDate2 and passes each record to TXSelect. TXSelect adds every qualifying amount to
 * nRcptTotal or nDisbTotal, adds small amounts to the unitemized totals, and hands larger ones to
 * Itemize, which calls the base class and then rewrites ITEMCODE on the current oDclxxx record.
 * TxOutput then writes the XML from those oDclxxx rows through CoverXML, ContXML and ExpdXML, and
 * TXPrn prints the report. InitVars must run before PrinterExpose, because the cover XML and the
 * printed cover read the fields it sets. The XML writers share pHandle, which holds an open file
 * only between FCreate and FClose in TxOutput.
 */
using System;
using XSharp;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

/// <summary>
/// The TxRepPrint class.
/// </summary>
public unsafe class TxRepPrint : StateRepPrint
{
    private __Float nUnitemCont;
    private __Float nUnitemDisb;
    /// <summary>
    /// Report number set by InitVars; CoverXML writes it as corrNum and, when it is above 1, writes
    /// nRptNum - 1 as prevRepno.
    /// </summary>
    private int nRptNum;
    /// <summary>
    /// When true, CoverXML writes "X" into filerCOA_cb; when false it writes an empty element.
    /// </summary>
    private bool lCOA;
    /// <summary>
    /// Filer type written trimmed into the cover's filerType element.
    /// </summary>
    private string cFilingGroup;
    /// <summary>
    /// Form type written trimmed into the cover's formType element.
    /// </summary>
    private string cFormType;
    /// <summary>
    /// Month name used only when cRptType is "MON": CoverXML writes its first three letters
    /// upper-cased ("March" becomes "MAR"), and TXPrn prints it whole.
    /// </summary>
    private string cMonth;
    /// <summary>
    /// Election type code; CoverXML writes it as it is, and TXPrn turns P, R, G and S into words.
    /// </summary>
    private string cElectType;
    /// <summary>
    /// Free-text election description, written into electDesc and printed beside the election date.
    /// </summary>
    private string cElectDesc;
    /// <summary>
    /// Office sought code; CoverXML writes it and also looks it up in the TX office array to fill
    /// the office description.
    /// </summary>
    private string cOffice;
    /// <summary>
    /// District number of the office sought, formatted by Str2 with width 3 and then left-trimmed,
    /// so 7 is written as "7".
    /// </summary>
    private int nDistrict;

    /// <summary>
    /// Runs the base constructor with the caller's window, job name, output device and report
    /// number, then gives the string fields a value.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public TxRepPrint(params __Usual[] args) : base(args)
    {
        // String fields start as null, so each one is set to an empty string here and AllTrim and
        // concatenation in CoverXML have a string to work with.
        cFilingGroup = cFilingGroup ?? "";
        cFormType = cFormType ?? "";
        cMonth = cMonth ?? "";
        cElectType = cElectType ?? "";
        cElectDesc = cElectDesc ?? "";
        cOffice = cOffice ?? "";
    }

    /// <summary>
    /// Writes one RCPT element for the current oDclxxx row as a schedule A1 item. Contributor names
    /// come from oMaster for individuals and from the row itself for entities. Employer and
    /// occupation are filled only for individuals, and the address, PAC and traveler blocks are
    /// written empty.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ContXML(params __Usual[] args)
    {
        // Numeric master-file key of an individual contributor.
        int ynocont;

        // Every write goes to pHandle, so this method may only be called from TxOutput while the
        // file is open.
        FWrite((IntPtr)pHandle, "<xsd:RCPT>\n");
        // The TRANS field identifies the item within the file.
        FWrite((IntPtr)pHandle, "<xsd:item_id>" + AllTrim((string)oDclxxx.FIELDGET("TRANS")) + "</xsd:item_id>\n");
        FWrite((IntPtr)pHandle, "<xsd:schedType>A1</xsd:schedType>\n");

        // Connection and contributor

        FWrite((IntPtr)pHandle, "<xsd: ctribName>\n");
        // Rows whose KEY matches "1" describe an individual whose name parts are kept in the
        // master file; any other row is written as an entity.
        if (__Usual.__InexactEquals(oDclxxx.FIELDGET("KEY"), "1"))
        {
            // FILENUM is stored as text, so Val turns it into the numeric key that oMaster is then
            // positioned on.
            ynocont = (int)Val((string)oDclxxx.FIELDGET("FILENUM"));
            oMaster.Seek(ynocont, false, false);
            FWrite((IntPtr)pHandle, "<entityCd>IND</entityCd>\n");
            FWrite((IntPtr)pHandle, "<lastName>" + AllTrim((string)oMaster.FIELDGET("FLAST")) + "</lastName>\n");
            // The first name joins the right-trimmed FFIRST, one space and FMIDDLE; the outer
            // AllTrim drops the trailing space when there is no middle name, so "Ann " with an
            // empty middle becomes "Ann".
            FWrite((IntPtr)pHandle, "<firstName>" + AllTrim((string)(RTrim((string)oMaster.FIELDGET("FFIRST")) + " " + oMaster.FIELDGET("FMIDDLE"))) + "</firstName>\n");
            FWrite((IntPtr)pHandle, "<title>" + AllTrim((string)oMaster.FIELDGET("FPREF")) + "</title>\n");
            FWrite((IntPtr)pHandle, "<suffix>" + AllTrim((string)oMaster.FIELDGET("FSUFF")) + "</suffix>\n");
        }
        else
        {
            // An entity keeps its whole NAME in lastName, and the person-only parts are written
            // empty so the element set stays the same as for an individual.
            FWrite((IntPtr)pHandle, "<entityCd>ENT</entityCd>\n");
            FWrite((IntPtr)pHandle, "<lastName>" + AllTrim((string)oDclxxx.FIELDGET("NAME")) + "</lastName>\n");
            FWrite((IntPtr)pHandle, "<firstName></firstName>\n" +
                                    "<title></title>\n" +
                                    "<suffix></suffix>\n");
        }
        FWrite((IntPtr)pHandle, "</xsd:ctribName>\n");

        // The contributor address is always written with empty parts.
        FWrite((IntPtr)pHandle, "<xsd:ctribAddr>\n");
        FWrite((IntPtr)pHandle, "<addr1></addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city></city>\n");
        FWrite((IntPtr)pHandle, "<state></state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode></us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:ctribAddr>\n");
        FWrite((IntPtr)pHandle, "<xsd: osPac_cb></xsd: osPac_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd: osPacFec_id></xsd: osPacFec_id>\n");
        // DToS gives the item date as eight digits, year then month then day.
        FWrite((IntPtr)pHandle, "<xsd: ctribDate>" + DToS((__Date)oDclxxx.FIELDGET("ITEMDATE")) + "</xsd: ctribDate>\n");
        // Str3 with width 12 and 2 decimals pads on the left, and LTrim removes the padding, so an
        // AMOUNT of 1234.5 is written as "1234.50".
        FWrite((IntPtr)pHandle, "<xsd: ctribAmt>" + LTrim(Str3((__Float)oDclxxx.FIELDGET("AMOUNT"), 12, 2)) + "</xsd: ctribAmt>\n");
        FWrite((IntPtr)pHandle, "<xsd: ctribDesc>" + AllTrim((string)oDclxxx.FIELDGET("PURPOSE")) + "</xsd: ctribDesc>\n");

        // The same KEY test as above decides whether employment details apply.
        if (__Usual.__InexactEquals(oDclxxx.FIELDGET("KEY"), "1"))
        {
            // Employer and occupation come from the oDclxxx row, but the job title comes from the
            // oMaster record found in the name block above.
            FWrite((IntPtr)pHandle, "<xsd: ctribEmployer>" + AllTrim((string)oDclxxx.FIELDGET("EMPLOYER")) + "</xsd: ctribEmployer>\n");
            FWrite((IntPtr)pHandle, "<xsd: ctribOccup>" + AllTrim((string)oDclxxx.FIELDGET("OCCUPATION")) + "</xsd: ctribOccup>\n");
            FWrite((IntPtr)pHandle, "<xsd: ctribJobTitle>" + AllTrim((string)oMaster.FIELDGET("FTITLE")) + "</xsd: ctribJobTitle>\n");
        }
        else
        {
            // Entities get the three employment elements empty.
            FWrite((IntPtr)pHandle, "<xsd: ctribEmployer></xsd: ctribEmployer>\n" +
                                    "<xsd: ctribOccup></xsd: ctribOccup>\n" +
                                    "<xsd: ctribJobTitle></xsd: ctribJobTitle>\n");
        }

        // The law-firm elements are always empty.
        FWrite((IntPtr)pHandle, "<xsd: ctribSpouseLawFirm></xsd: ctribSpouseLawFirm>\n");
        FWrite((IntPtr)pHandle, "<xsd: ctribParent1LawFirm></xsd: ctribParent1LawFirm>\n");
        FWrite((IntPtr)pHandle, "<xsd: ctribParent2LawFirm></xsd: ctribParent2LawFirm>\n");

        // Traveler information

        FWrite((IntPtr)pHandle, "<xsd: trvl_cb></xsd: trvl_cb>\n");
        // The traveler block is always written with empty values.
        FWrite((IntPtr)pHandle, "<xsd: trvl_info>\n");
        FWrite((IntPtr)pHandle, "<trvl_id></trvl_id>\n");
        FWrite((IntPtr)pHandle, "<lastName></lastName>\n");
        FWrite((IntPtr)pHandle, "<firstName></firstName>\n");
        FWrite((IntPtr)pHandle, "<title></title>\n");
        FWrite((IntPtr)pHandle, "<suffix></suffix>\n");
        FWrite((IntPtr)pHandle, "<transType></transType>\n");
        FWrite((IntPtr)pHandle, "<departCity></departCity>\n");
        FWrite((IntPtr)pHandle, "<departDt></departDt>\n");
        FWrite((IntPtr)pHandle, "<arrivalCity></arrivalCity>\n");
        FWrite((IntPtr)pHandle, "<arrivalDt></arrivalDt>\n");
        FWrite((IntPtr)pHandle, "</xsd:trvl_info>\n");

        // Closes the RCPT element opened at the start, leaving the file ready for the next row.
        FWrite((IntPtr)pHandle, "</xsd:RCPT>\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the HDR element and then the CVR element. The CVR holds filer identity, report
    /// numbers and period, report-type checkboxes, offices, addresses, treasurer details and
    /// totals. The branch record, the fields set by InitVars and the totals gathered by
    /// PrinterExpose all feed it, so it must run after the selection passes.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual CoverXML(params __Usual[] args)
    {
        // Trimmed office code, used as the key for the office description lookup.
        string cTemStr = "";
        // First the report-type slots, then the office table, then the treasurer name parts.
        __Array y;
        // Loop counter while filling the slots, then the 1-based index of the matching office row,
        // with 0 meaning no match.
        uint z;

        FWrite((IntPtr)pHandle, "<xsd:HDR>\n");
        FWrite((IntPtr)pHandle, "<xsd:dataFormat>XML</xsd:dataFormat>\n");
        FWrite((IntPtr)pHandle, "<xsd:filingAuthority>TX</xsd:filingAuthority>\n");
        FWrite((IntPtr)pHandle, "<xsd:schemaVer>14.1</xsd:schemaVer>\n");
        FWrite((IntPtr)pHandle, "<xsd:softwarePublisher>Tordanix LLC</xsd:softwarePublisher>\n");
        FWrite((IntPtr)pHandle, "<xsd:softwareName>Tordanix</xsd:softwareName>\n");
        // The software version joins GLOcVERSION, " Build " and the build number, formatted with
        // width 4 and left-trimmed.
        FWrite((IntPtr)pHandle, "<xsd:softwareVer>" + GLOcVERSION + " Build " + LTrim(Str2((__Float)GLOnBUILDNUM, 4)) + "</xsd:softwareVer>\n");
        FWrite((IntPtr)pHandle, "<xsd:testNote>Just testing the Texas system</xsd:testNote>\n");
        FWrite((IntPtr)pHandle, "</xsd:HDR>\n");

        // Moves the branch server to the current branch record; every GLOoIVBRANCH field read
        // below depends on this positioning.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);
        FWrite((IntPtr)pHandle, "<xsd:CVR>\n");
        FWrite((IntPtr)pHandle, "<xsd:filerType>" + AllTrim(cFilingGroup) + "</xsd:filerType>\n");
        FWrite((IntPtr)pHandle, "<xsd:formType>" + AllTrim(cFormType) + "</xsd:formType>\n");
        // F20CID supplies the filer id; TXPrn and PageHeader print the same field as the account
        // number.
        FWrite((IntPtr)pHandle, "<xsd:filer_id>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20CID")) + "</xsd:filer_id>\n");
        FWrite((IntPtr)pHandle, "<xsd:filerName>\n");
        FWrite((IntPtr)pHandle, "<entityCd>ENT</entityCd>\n");
        // The filer is written as an entity whose whole name is the branch's F20BRN.
        FWrite((IntPtr)pHandle, "<lastName>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20BRN")) + "</lastName>\n");
        FWrite((IntPtr)pHandle, "<firstName></firstName>\n");
        FWrite((IntPtr)pHandle, "<title></title>\n");
        FWrite((IntPtr)pHandle, "<suffix></suffix>\n");
        FWrite((IntPtr)pHandle, "<nickname></nickname>\n");

        FWrite((IntPtr)pHandle, "</xsd:filerName>\n");

        FWrite((IntPtr)pHandle, "<xsd:signature></xsd:signature>\n");
        // nRptNum is formatted with width 3 and left-trimmed, and the text is written after the
        // space that follows the opening tag.
        FWrite((IntPtr)pHandle, "<xsd:corrNum> " + LTrim(Str2((__Float)nRptNum, 3)) + "</xsd:corrNum>\n");
        // A first report (nRptNum 1) leaves prevRepno empty; report 3 writes "2".
        FWrite((IntPtr)pHandle, "<xsd:prevRepno>" + (nRptNum == 1 ? Space(0) : LTrim(Str2((__Float)(nRptNum - 1), 3))) + "</xsd:prevRepno>\n");
        // The from and thru dates are the same dDate1 and dDate2 that bound the selection passes
        // in PrinterExpose.
        FWrite((IntPtr)pHandle, "<xsd:fromDt>" + DToS(dDate1) + "</xsd:fromDt>\n");
        FWrite((IntPtr)pHandle, "<xsd:thruDt>" + DToS(dDate2) + "</xsd:thruDt>\n");
        // AllTrim keeps the element empty when no election date is set, since DToS of an empty
        // date returns blank text.
        FWrite((IntPtr)pHandle, "<xsd:electDt>" + AllTrim(DToS(dElectDate)) + "</xsd:electDt>\n");
        FWrite((IntPtr)pHandle, "<xsd:electTypCd>" + AllTrim(cElectType) + "</xsd:electTypCd>\n");
        FWrite((IntPtr)pHandle, "<xsd:electDesc>" + AllTrim(cElectDesc) + "</xsd:electDesc>\n");

        // Builds an array of eleven empty strings, one slot per report-type element; the chain
        // below fills at most one slot, and the others stay empty.
        y = new __Array(new __Usual[0]);
        for (z = 1; z <= 11; z++)
        {
            AAdd(y, Space(0));
        }
        // "MON" puts the month abbreviation in slot 0, and each other known code puts "X" in its
        // own slot; an unrecognized code leaves every slot empty.
        if (cRptType == "MON")
            y[0] = Upper(SubStr3(cMonth, 1, 3));
        else if (cRptType == "JAN15")
            y[1] = "X";
        else if (cRptType == "JUL15")
            y[2] = "X";
        else if (cRptType == "E50")
            y[3] = "X";
        else if (cRptType == "E30")
            y[4] = "X";
        else if (cRptType == "E8")
            y[5] = "X";
        else if (cRptType == "A15")
            y[6] = "X";
        else if (cRptType == "A10")
            y[7] = "X";
        else if (cRptType == "500")
            y[8] = "X";
        else if (cRptType == "RUN")
            y[9] = "X";
        else if (cRptType == "FIN")
            y[10] = "X";

        // Slots are written in the element order the output uses, not in index order, so the
        // runoff slot y[9] comes before slots 6, 7 and 8.
        FWrite((IntPtr)pHandle, "<xsd:rptTypMon>" + (string)y[0] + "</xsd:rptTypMon>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTypJan_cb>" + (string)y[1] + "</xsd:rptTypJan_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTypJul_cb>" + (string)y[2] + "</xsd:rptTypJul_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp50B_cb>" + (string)y[3] + "</xsd:rptTyp50B_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp30B_cb>" + (string)y[4] + "</xsd:rptTyp30B_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp8B_cb>" + (string)y[5] + "</xsd:rptTyp8B_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTypRun_cb>" + (string)y[9] + "</xsd:rptTypRun_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp15A_cb>" + (string)y[6] + "</xsd:rptTyp15A_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp10A_cb>" + (string)y[7] + "</xsd:rptTyp10A_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTyp500_cb>" + (string)y[8] + "</xsd:rptTyp500_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:rptTypFin_cb>" + (string)y[10] + "</xsd:rptTypFin_cb>\n");

        // The office currently held comes from the branch record's FOFCCODE, FOFCDESC and
        // FDISTRICT fields.
        FWrite((IntPtr)pHandle, "<xsd:ofcHeld>\n");
        FWrite((IntPtr)pHandle, "<ofcCd>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FOFCCODE")) + "</ofcCd>\n");
        FWrite((IntPtr)pHandle, "<ofcOthDesc>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FOFCDESC")) + "</ofcOthDesc>\n");
        FWrite((IntPtr)pHandle, "<ofcDist>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FDISTRICT")) + "</ofcDist>\n");
        FWrite((IntPtr)pHandle, "</xsd:ofcHeld>\n");
        FWrite((IntPtr)pHandle, "<xsd:ofcSought>\n");
        FWrite((IntPtr)pHandle, "<ofcCd>" + AllTrim(cOffice) + "</ofcCd>\n");
        // XOfficeArray("TX") returns rows whose first column is an office code and whose second is
        // its description; the loop stops at the first row whose code equals the trimmed cOffice.
        y = ZipCodes.Functions.XOfficeArray("TX");
        cTemStr = AllTrim(cOffice);
        z = 0;
        for (uint i = 1; i <= ALen(y); i++)
        {
            if (y[(int)i - 1, 0] == (__Usual)cTemStr)
            {
                z = i;
                break;
            }
        }
        // When z is 0 the description is empty; otherwise the matching row's second column is
        // written.
        FWrite((IntPtr)pHandle, "<ofcOthDesc>" + (z > 0 ? (string)y[(int)z - 1, 1] : Space(0)) + "</ofcOthDesc>\n");
        FWrite((IntPtr)pHandle, "<ofcDist>" + LTrim(Str2((__Float)nDistrict, 3)) + "</ofcDist>\n");
        FWrite((IntPtr)pHandle, "</xsd:ofcSought>\n");

        FWrite((IntPtr)pHandle, "<xsd:filerAddr>\n");
        // The filer address comes from the branch's F20 address fields, with addr2 always empty.
        FWrite((IntPtr)pHandle, "<addr1>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20STREET")) + "</addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20CITY")) + "</city>\n");
        FWrite((IntPtr)pHandle, "<state>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20ST")) + "</state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("F20ZIP")) + "</us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:filerAddr>\n");

        // Only lCOA decides whether the checkbox holds "X".
        FWrite((IntPtr)pHandle, "<xsd:filerCOA_cb>" + (!lCOA ? Space(0) : "X") + "</xsd:filerCOA_cb>\n");

        FWrite((IntPtr)pHandle, "<xsd:tresName>\n");
        FWrite((IntPtr)pHandle, "<entityCd>IND</entityCd>\n");
        // XFEC2AName splits the treasurer's full name into parts; the lines below read index 0 as
        // title, 1 and 2 as first and middle, 3 as last name and 4 as suffix.
        y = ZipCodes.Functions.XFEC2AName(AllTrim((string)GLOoIVBRANCH.FIELDGET("FTREAS")));

        FWrite((IntPtr)pHandle, "<lastName>" + (string)y[3] + "</lastName>\n");
        // The first and middle parts are joined with a space and right-trimmed, so a missing
        // middle name leaves no trailing space.
        FWrite((IntPtr)pHandle, "<firstName>" + RTrim((string)(y[1] + (__Usual)" " + y[2])) + "</firstName>\n");
        FWrite((IntPtr)pHandle, "<title>" + (string)y[0] + "</title>\n");
        FWrite((IntPtr)pHandle, "<suffix>" + (string)y[4] + "</suffix>\n");
        FWrite((IntPtr)pHandle, "<nickname></nickname>\n");
        FWrite((IntPtr)pHandle, "</xsd:tresName>\n");

        FWrite((IntPtr)pHandle, "<xsd:tresAddr>\n");
        FWrite((IntPtr)pHandle, "<addr1>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTADDR")) + "</addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTCITY")) + "</city>\n");
        FWrite((IntPtr)pHandle, "<state>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTSTATE")) + "</state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTZIP")) + "</us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:tresAddr>\n");

        // The treasurer mailing address repeats the FT address fields used for tresAddr.
        FWrite((IntPtr)pHandle, "<xsd:tMailAddr>\n");
        FWrite((IntPtr)pHandle, "<addr1>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTADDR")) + "</addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTCITY")) + "</city>\n");
        FWrite((IntPtr)pHandle, "<state>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTSTATE")) + "</state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTZIP")) + "</us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:tMailAddr>\n");

        FWrite((IntPtr)pHandle, "<xsd:tMailCOA_cb></xsd:tMailCOA_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:tresPhone>\n");
        FWrite((IntPtr)pHandle, "<phone>" + AllTrim((string)GLOoIVBRANCH.FIELDGET("FTPHONE")) + "</phone>\n");
        FWrite((IntPtr)pHandle, "<ph_ext></ph_ext>\n");
        FWrite((IntPtr)pHandle, "</xsd:tresPhone>\n");

        // The chair name, addresses and phone are always written empty.
        FWrite((IntPtr)pHandle, "<xsd:chairName>\n");
        FWrite((IntPtr)pHandle, "<entityCd>IND</entityCd>\n");
        FWrite((IntPtr)pHandle, "<lastName></lastName>\n");
        FWrite((IntPtr)pHandle, "<firstName></firstName>\n");
        FWrite((IntPtr)pHandle, "<title></title>\n");
        FWrite((IntPtr)pHandle, "<suffix></suffix>\n");
        FWrite((IntPtr)pHandle, "<nickname></nickname>\n");
        FWrite((IntPtr)pHandle, "</xsd:chairName>\n");

        FWrite((IntPtr)pHandle, "<xsd:chairAddr>\n");
        FWrite((IntPtr)pHandle, "<addr1></addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city></city>\n");
        FWrite((IntPtr)pHandle, "<state></state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode></us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:chairAddr>\n");

        FWrite((IntPtr)pHandle, "<xsd:cMailAddr>\n");
        FWrite((IntPtr)pHandle, "<addr1></addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2></addr2>\n");
        FWrite((IntPtr)pHandle, "<city></city>\n");
        FWrite((IntPtr)pHandle, "<state></state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode></us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:cMailAddr>\n");

        FWrite((IntPtr)pHandle, "<xsd:cMailCOA_cb></>\n");

        FWrite((IntPtr)pHandle, "<xsd:chairPhone>\n");
        FWrite((IntPtr)pHandle, "<phone></phone>\n");
        FWrite((IntPtr)pHandle, "<ph_ext></ph_ext>\n");
        FWrite((IntPtr)pHandle, "</xsd:chairPhone>\n");

        // noActiv_cb gets "X" only when both grand totals are exactly zero, so it reflects the
        // totals that PrinterExpose built before this call.
        FWrite((IntPtr)pHandle, "<xsd:noActiv_cb>" + (nDisbTotal == 0.00 && nRcptTotal == 0.00 ? "X" : Space(0)) + "</xsd:noActiv_cb>\n");

        FWrite((IntPtr)pHandle, "<xsd:higherThresh_cb></xsd:higherThresh_cb>\n");

        FWrite((IntPtr)pHandle, "<xsd:polParty>\n");
        // The party code and description are fixed values.
        FWrite((IntPtr)pHandle, "<partyCd>R</partyCd>\n");
        FWrite((IntPtr)pHandle, "<partyOthDesc>Republican</partyOthDesc>\n");
        FWrite((IntPtr)pHandle, "</xsd:polParty>\n");
        FWrite((IntPtr)pHandle, "<xsd:stateCountyCd></xsd:stateCountyCd>\n");
        FWrite((IntPtr)pHandle, "<xsd:countyName></xsd:countyName>\n");

        // Each total is formatted with width 12 and 2 decimals and then left-trimmed, so 75
        // becomes "75.00".
        FWrite((IntPtr)pHandle, "<xsd:totUnitemContribs>" + LTrim(Str3(nUnitemCont, 12, 2)) + "</xsd:totUnitemContribs>\n");
        FWrite((IntPtr)pHandle, "<xsd:totUnitemExpns>" + LTrim(Str3(nUnitemDisb, 12, 2)) + "</xsd:totUnitemExpns>\n");
        FWrite((IntPtr)pHandle, "<xsd:totExpns>" + LTrim(Str3(nDisbTotal, 12, 2)) + "</xsd:totExpns>\n");
        FWrite((IntPtr)pHandle, "<xsd:totContribsMaint>" + LTrim(Str3(nRcptTotal, 12, 2)) + "</xsd:totContribsMaint>\n");
        FWrite((IntPtr)pHandle, "<xsd:totLoanBal></xsd:totLoanBal>\n");
        FWrite((IntPtr)pHandle, "<xsd:unitemPldgs></xsd:unitemPldgs>\n");
        FWrite((IntPtr)pHandle, "<xsd:unitemLoans></xsd:unitemLoans>\n");
        FWrite((IntPtr)pHandle, "<xsd:tot_income></xsd:tot_income>\n");
        FWrite((IntPtr)pHandle, "<xsd:cvrMemo></xsd:cvrMemo>\n");

        FWrite((IntPtr)pHandle, "</xsd:CVR>\n");

        return __Usual._NIL;
    }

    /// <summary>
    /// Writes one EXPN element as a schedule F item for the current oDclxxx row. The payee name
    /// follows the same individual/entity rule as ContXML, the payee address comes from the row
    /// itself, and the category code is the ITEMCODE that Itemize set during selection. The
    /// beneficiary and travel blocks are written empty.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ExpdXML(params __Usual[] args)
    {
        // Numeric master-file key of an individual payee.
        int ynocont;

        FWrite((IntPtr)pHandle, "<xsd:EXPN>\n");

        FWrite((IntPtr)pHandle, "<xsd:item_id>" + AllTrim((string)oDclxxx.FIELDGET("TRANS")) + "</xsd:item_id>\n");

        FWrite((IntPtr)pHandle, "<xsd:schedType>F</xsd:schedType>\n");

        FWrite((IntPtr)pHandle, "<xsd: payeeName>\n");
        // KEY matching "1" marks an individual payee whose name parts are read from oMaster after
        // seeking the FILENUM value.
        if (__Usual.__InexactEquals(oDclxxx.FIELDGET("KEY"), "1"))
        {
            FWrite((IntPtr)pHandle, "<entityCd>IND</entityCd>\n");
            ynocont = (int)Val((string)oDclxxx.FIELDGET("FILENUM"));
            oMaster.Seek(ynocont, false, false);
            FWrite((IntPtr)pHandle, "<lastName>" + AllTrim((string)oMaster.FIELDGET("FLAST")) + "</lastName>\n");
            // The same first-plus-middle rule as in ContXML applies: an empty middle name leaves
            // no trailing space after AllTrim.
            FWrite((IntPtr)pHandle, "<firstName>" + AllTrim((string)(RTrim((string)oMaster.FIELDGET("FFIRST")) + " " + oMaster.FIELDGET("FMIDDLE"))) + "</firstName>\n");
            FWrite((IntPtr)pHandle, "<title>" + AllTrim((string)oMaster.FIELDGET("FPREF")) + "</title>\n");
            FWrite((IntPtr)pHandle, "<suffix>" + AllTrim((string)oMaster.FIELDGET("FSUFF")) + "</suffix>\n");
        }
        else
        {
            FWrite((IntPtr)pHandle, "<entityCd>ENT</entityCd>\n");
            FWrite((IntPtr)pHandle, "<lastName>" + AllTrim((string)oDclxxx.FIELDGET("NAME")) + "</lastName>\n");
            FWrite((IntPtr)pHandle, "<firstName></firstName>\n" +
                                    "<title></title>\n" +
                                    "<suffix></suffix>\n");
        }
        FWrite((IntPtr)pHandle, "</xsd:payeeName>\n");

        FWrite((IntPtr)pHandle, "<xsd:payeeAddr>\n");
        // Unlike receipts, expenditures carry the payee's full address from the oDclxxx row.
        FWrite((IntPtr)pHandle, "<addr1>" + AllTrim((string)oDclxxx.FIELDGET("ADDRESS1")) + "</addr1>\n");
        FWrite((IntPtr)pHandle, "<addr2>" + AllTrim((string)oDclxxx.FIELDGET("ADDRESS2")) + "</addr2>\n");
        FWrite((IntPtr)pHandle, "<city>" + AllTrim((string)oDclxxx.FIELDGET("CITY")) + "</city>\n");
        FWrite((IntPtr)pHandle, "<state>" + AllTrim((string)oDclxxx.FIELDGET("STATE")) + "</state>\n");
        FWrite((IntPtr)pHandle, "<us-zipcode>" + AllTrim((string)oDclxxx.FIELDGET("ZIP")) + "</us-zipcode>\n");
        FWrite((IntPtr)pHandle, "</xsd:payeeAddr>\n");
        FWrite((IntPtr)pHandle, "<xsd: expnDate>" + DToS((__Date)oDclxxx.FIELDGET("ITEMDATE")) + "</xsd: expnDate>\n");
        // The amount is formatted with 2 decimals and left-trimmed, so 12.3 is written as "12.30".
        FWrite((IntPtr)pHandle, "<xsd: expnAmt>" + LTrim(Str3((__Float)oDclxxx.FIELDGET("AMOUNT"), 12, 2)) + "</xsd: expnAmt>\n");
        FWrite((IntPtr)pHandle, "<xsd: expnCatg>\n");
        // ITEMCODE here already holds the category that Itemize resolved through oComKsh or
        // TXPurpose.
        FWrite((IntPtr)pHandle, "<catgCd>" + AllTrim((string)oDclxxx.FIELDGET("ITEMCODE")) + "</catgCd>\n");
        // The category's other-description is filled from PURPOSE only when ITEMCODE matches "19
        // "; for every other code it is empty.
        FWrite((IntPtr)pHandle, "<catgOthDesc>" + (__Usual.__InexactEquals(oDclxxx.FIELDGET("ITEMCODE"), "19 ") ? AllTrim((string)oDclxxx.FIELDGET("PURPOSE")) : Space(0)) + "</catgOthDesc>\n");
        FWrite((IntPtr)pHandle, "</xsd:expnCatg>\n");

        FWrite((IntPtr)pHandle, "<xsd: reimb_cb></>\n");
        FWrite((IntPtr)pHandle, "<xsd: expnCntr_yn></>\n");

        // The beneficiary block, including its office elements, is written with empty values.
        FWrite((IntPtr)pHandle, "<xsd: BENEFICIARY>\n");
        FWrite((IntPtr)pHandle, "<xsd: beneficiary_id></xsd: beneficiary_id>\n");
        FWrite((IntPtr)pHandle, "<xsd: cohName>\n");
        FWrite((IntPtr)pHandle, "<entityCd>IND</entityCd>\n");
        FWrite((IntPtr)pHandle, "<lastName></lastName>\n");
        FWrite((IntPtr)pHandle, "<firstName></firstName>\n");
        FWrite((IntPtr)pHandle, "<title></title>\n");
        FWrite((IntPtr)pHandle, "<suffix></suffix>\n");
        FWrite((IntPtr)pHandle, "</xsd:cohName>\n");

        FWrite((IntPtr)pHandle, "<xsd: ofcHeld>\n");
        FWrite((IntPtr)pHandle, "<ofcCd></ofcCd>\n");
        FWrite((IntPtr)pHandle, "<ofcOthDesc></ofcOthDesc>\n");
        FWrite((IntPtr)pHandle, "<ofcDist></ofcDist>\n");
        FWrite((IntPtr)pHandle, "</xsd:ofcHeld>\n");
        FWrite((IntPtr)pHandle, "<xsd:ofcSought>\n");
        FWrite((IntPtr)pHandle, "<ofcCd></ofcCd>\n");
        FWrite((IntPtr)pHandle, "<ofcDist></ofcDist>\n");
        FWrite((IntPtr)pHandle, "<ofcDist></ofcDist>\n");
        FWrite((IntPtr)pHandle, "</xsd:ofcSought>\n");

        FWrite((IntPtr)pHandle, "</xsd:BENEFICIARY>\n");

        // The travel block is always empty.
        FWrite((IntPtr)pHandle, "<xsd:trvl_cb></xsd:trvl_cb>\n");
        FWrite((IntPtr)pHandle, "<xsd:trvl_info>\n");
        FWrite((IntPtr)pHandle, "<trvl_id></trvl_id>\n");
        FWrite((IntPtr)pHandle, "<lastName></lastName>\n");
        FWrite((IntPtr)pHandle, "<firstName></firstName>\n");
        FWrite((IntPtr)pHandle, "<title></title>\n");
        FWrite((IntPtr)pHandle, "<suffix></suffix>\n");
        FWrite((IntPtr)pHandle, "<transType></transType>\n");
        FWrite((IntPtr)pHandle, "<departCity></departCity>\n");
        FWrite((IntPtr)pHandle, "<departDt></departDt>\n");
        FWrite((IntPtr)pHandle, "<arrivalCity></arrivalCity>\n");
        FWrite((IntPtr)pHandle, "<arrivalDt></arrivalDt>\n");
        FWrite((IntPtr)pHandle, "<trvlPurp></trvlPurp>\n");
        FWrite((IntPtr)pHandle, "</xsd:trvl_info>\n");

        FWrite((IntPtr)pHandle, "</xsd:EXPN>\n");

        return __Usual._NIL;
    }

    /// <summary>
    /// Copies up to eleven positional arguments into report fields in the order given by the
    /// attribute's names: report number, change-of-address flag, filer group, form type, report
    /// type, month, election date, election type, election description, office and district. It
    /// must be called before PrinterExpose, because CoverXML and TXPrn read these values.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nRptNum", "lCOA", "cFilingGroup", "cFormType", "cRptType", "CMonth", "dElectDate", "cElectType", "cElectDesc", "cOffice", "nDistrict" })]
    public virtual __Usual InitVars(params __Usual[] args)
    {
        // A null args array counts as zero arguments; any missing trailing argument is read as NIL
        // before its cast.
        int count = args != null ? args.Length : 0;

        this.nRptNum = (int)(count >= 1 ? args[0] : __Usual._NIL);
        this.lCOA = (bool)(count >= 2 ? args[1] : __Usual._NIL);
        this.cFilingGroup = (string)(count >= 3 ? args[2] : __Usual._NIL);
        this.cFormType = (string)(count >= 4 ? args[3] : __Usual._NIL);
        // cRptType and dElectDate are not declared in this class; they are inherited, and CoverXML
        // and TXPrn read them from there.
        this.cRptType = (string)(count >= 5 ? args[4] : __Usual._NIL);
        this.cMonth = (string)(count >= 6 ? args[5] : __Usual._NIL);
        this.dElectDate = (__Date)(count >= 7 ? args[6] : __Usual._NIL);
        this.cElectType = (string)(count >= 8 ? args[7] : __Usual._NIL);
        this.cElectDesc = (string)(count >= 9 ? args[8] : __Usual._NIL);
        this.cOffice = (string)(count >= 10 ? args[9] : __Usual._NIL);
        this.nDistrict = (int)(count >= 11 ? args[10] : __Usual._NIL);

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the base itemizing for a selected record and, for disbursements only, replaces the
    /// current oDclxxx row's ITEMCODE with a category code. The code comes from oComKsh when a
    /// matching record there has a non-empty FPROG, and otherwise from TXPurpose applied to the
    /// row's PURPOSE text.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "oXopn" })]
    public override __Usual Itemize(params __Usual[] args)
    {
        // A null args array counts as zero, and missing arguments default to NIL.
        int count = args != null ? args.Length : 0;
        __Usual cLoop = count >= 1 ? args[0] : __Usual._NIL;
        __Usual oXOpn = count >= 2 ? args[1] : __Usual._NIL;
        string cKey = "";
        string cMemo = "";

        // The base call runs first, so the ITEMCODE and PURPOSE read below are the values the
        // current oDclxxx record holds after it.
        base.Itemize(cLoop, oXOpn);

        // Only the disbursement pass ("D") needs a category; receipts keep the ITEMCODE they
        // already have.
        if (__Usual.__InexactEquals(cLoop, "D"))
        {
            // The lookup key is "E" followed by the row's ITEMCODE, so code "12" is looked up as
            // "E12".
            cKey = (string)((__Usual)"E" + oDclxxx.FIELDGET("ITEMCODE"));

            // A failed seek leaves cMemo empty, which sends control to the purpose-text fallback
            // below.
            if ((bool)oComKsh.Seek(cKey, false, false))
            {
                cMemo = (string)oComKsh.FIELDGET("FPROG");
            }
            // The fallback also runs when the record is found but its FPROG is empty.
            if (Empty(cMemo))
            {
                cMemo = ZipCodes.Functions.TXPurpose((string)oDclxxx.FIELDGET("PURPOSE"));
            }
            // The result overwrites ITEMCODE; ExpdXML writes it as catgCd, and TxScheduleF matches
            // it against XDisbCatArray.
            oDclxxx.FIELDPUT("ITEMCODE", cMemo);
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the page number on line nMaxLin at column 49, formatted with width 4 and
    /// left-trimmed, so page 2 prints "- Page 2 -".
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PageFooter(params __Usual[] args)
    {
        FcSay(nMaxLin, 49, "- Page " + LTrim(Str2((__Float)nPageNo, 4)) + " -", __Usual._NIL, 3, false, false, 34);

        return __Usual._NIL;
    }

    /// <summary>
    /// Starts a schedule page. If a page has already been started, it closes that page with a
    /// footer and begins a new one, then bumps the page counter and prints the schedule title, the
    /// filer name and the account number. Column headings are printed only for schedule A.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cSchedule" })]
    public override __Usual PageHeader(params __Usual[] args)
    {
        // A null args array counts as zero, so cSchedule is NIL and neither title branch prints.
        int count = args != null ? args.Length : 0;
        __Usual cSchedule = count >= 1 ? args[0] : __Usual._NIL;

        // When nPageNo is still 0 no footer is printed, since no numbered page has been started
        // yet.
        if (nPageNo > 0)
        {
            PageFooter();
            NewPage();
        }

        nPageNo = nPageNo + 1;
        // nPageCnt is reset for each new page.
        nPageCnt = 0;

        // Schedule A gets a two-line title; schedule F gets a one-line title.
        if (__Usual.__InexactEquals(cSchedule, "A"))
        {
            FcSay(nLineNo, nBegCol, "POLITICAL CONTRIBUTIONS", __Usual._NIL, 1, true, false, 35);
            FcSay(nLineNo, nEndCol, "Schedule A", __Usual._NIL, 2, true, false, 35);
            AddLine(1);
            FcSay(nLineNo, nBegCol, "other than pledges or loans", __Usual._NIL, 1, true, false, 35);
        }
        else if (__Usual.__InexactEquals(cSchedule, "F"))
        {
            FcSay(nLineNo, nBegCol, "POLITICAL EXPENDTURES", __Usual._NIL, 1, true, false, 35);
            FcSay(nLineNo, nEndCol, "Schedule F", __Usual._NIL, 2, true, false, 35);
        }
        // The filer line starts after the title and its rule.
        AddLine(1);
        Midline(1);

        FcSay(nLineNo, nBegCol, "Filer Name: ", __Usual._NIL, 1, true, false, 32);
        // The candidate name from FCANDNAME is shown through XFEC2StrName, and the account number
        // is the branch's F20CID.
        FcSay(nLineNo, 20, XFEC2StrName(AllTrim((string)GLOoIVBRANCH.FIELDGET("FCANDNAME")), 0, 1), __Usual._NIL, 1, false, false, 34);
        FcSay(nLineNo, 80, "Account: ", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, nEndCol, AllTrim((string)GLOoIVBRANCH.FIELDGET("F20CID")), __Usual._NIL, 2, false, false, 34);
        AddLine(1);
        Midline(0.5);

        // Only schedule A prints column headings here; schedule F rows print their own "Category"
        // and "Description" labels.
        if (__Usual.__InexactEquals(cSchedule, "A"))
        {
            FcSay(nLineNo, nBegCol + 6, "Date", __Usual._NIL, 3, true, false, 32);
            FcSay(nLineNo, 18, "Contributor", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 70, "Amount", __Usual._NIL, 2, true, false, 32);
            FcSay(nLineNo, 84, "In-Kind Description", __Usual._NIL, 3, true, false, 32);
            AddLine(1);
            Midline(1);
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the whole report. It resets the unitemized totals, selects receipts and then
    /// disbursements in the date range with a progress bar for each pass, writes the XML through
    /// TxOutput and prints through TXPrn. It returns lSomethingPrinted, including early when the
    /// user aborts.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        // Ordinal position of the first in-range key, used to size the progress bar.
        uint nStrtPos;
        __Usual nEndPos;

        // Only the two unitemized totals are reset in this method; nRcptTotal and nDisbTotal are
        // added to without being cleared here.
        nUnitemCont = 0.00;
        nUnitemDisb = 0.00;

        ReCalc(96);           // Recalc heigth of the paper

        // Sets the FILEFORM order on oDclxxx, the table the itemizing fills.
        oDclxxx.SetOrder("FILEFORM");
        oRopnKsh.SetOrder("DATE"); // Change index

        // Set the correct seek range
        oRopnKsh.Seek(DToS(dDate1), true, false);
        // The soft seek on dDate1 lands on the first record dated dDate1 or later, and its ordinal
        // position becomes the start of the range.
        nStrtPos = (uint)oRopnKsh.OrderKeyNo();
        // A soft seek on the day after dDate2 lands on the first record past the range; when that
        // position differs from the start, stepping back one puts the cursor on the last in-range
        // record.
        oRopnKsh.Seek(DToS(dDate2 + 1), true, false);
        nEndPos = oRopnKsh.OrderKeyNo();
        if (nEndPos != (__Usual)nStrtPos)
        {
            oRopnKsh.Skip(-1);
        }

        // Set the progress bar based on the current index order.
        oPrintBar.UnitSize = 1;
        // The bar's upper end is last position - start + 1; with a start at key 40 and the cursor
        // stepped back to 54, the range is 1 to 15.
        oPrintBar.Range32 = new __Usual(new VO.Range(1, oRopnKsh.OrderKeyNo() - (__Usual)nStrtPos + 1));
        // The bar restarts at 1 for each pass.
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // Set to top of list
        oRopnKsh.Seek(DToS(dDate1), true, false);

        // Do receipts first so we can filter out unitemized receipts. Must figure Total unitemized
        // receipts and update totals before disbursment section starts.

        oFxHelp.CurrentText = "Searching Receipts File.";

        // The loop stops at the first record dated after dDate2 or at end of file, so the records
        // visited are those from dDate1 through dDate2.
        while ((__Date)oRopnKsh.FIELDGET("ODATE") <= dDate2 && (bool)!oRopnKsh.EoF)
        {
            // An abort returns before TxOutput and TXPrn run, so neither the XML file nor the
            // printed report is produced.
            if (PrintAbortCheck() == (__Usual)true) // Check if user has pressed the ESCAPE-Key
            {
                return lSomethingPrinted;
            }
            // This gets things squared away.
            this.TXSelect("C", new __Usual(oRopnKsh));
            // The bar advances once per record visited, whether or not TXSelect keeps it.
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }

        // The disbursement pass repeats the range and progress-bar setup on oEopnKsh.
        oEopnKsh.SetOrder("DATE");

        // Set the correct seek range
        oEopnKsh.Seek(DToS(dDate1), true, false);
        // Start position of the disbursement range, found the same way as for receipts.
        nStrtPos = (uint)oEopnKsh.OrderKeyNo();
        oEopnKsh.Seek(DToS(dDate2 + 1), true, false);
        nEndPos = oEopnKsh.OrderKeyNo();
        if (nEndPos != (__Usual)nStrtPos)
        {
            oEopnKsh.Skip(-1);
        }

        // Set the progress bar based on the current index order.
        oPrintBar.UnitSize = 1;
        // Range example: start 10, cursor stepped back to 19, giving a range of 1 to 10.
        oPrintBar.Range32 = new __Usual(new VO.Range(1, oEopnKsh.OrderKeyNo() - (__Usual)nStrtPos + 1));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // next search set to top
        oEopnKsh.Seek(DToS(dDate1), true, false);

        oFxHelp.CurrentText = "Searching Disbursements File.";

        // The same date and end-of-file bounds limit the disbursement pass.
        while ((__Date)oEopnKsh.FIELDGET("ODATE") <= dDate2 && (bool)!oEopnKsh.EoF)
        {
            // Aborting here discards the receipt work already done, since output is produced only
            // after both passes.
            if (PrintAbortCheck() == (__Usual)true) // Check if user has pressed the ESCAPE-Key
            {
                return lSomethingPrinted;
            }
            // This gets the Expense portion of the Schedules
            this.TXSelect("D", new __Usual(oEopnKsh));

            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }

        // Both passes are complete here, so the totals and itemized rows are final.
        oFxHelp.CurrentText = "Generating Report";

        // TxOutput runs before TXPrn because it sets cFilename, which the printed cover shows in
        // its upload box.
        TxOutput();

        // Print the Politcal
        TXPrn();

        return lSomethingPrinted;
    }

    /// <summary>
    /// Creates the XML file in GLOcDCLPPATH, shows its name in the parent window, writes the XML
    /// declaration and root element, then the cover, then one element per oDclxxx row, and closes
    /// the file. Returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual TxOutput(params __Usual[] args)
    {
        IntPtr handle;

        // The file name inside the path is fixed, so every run overwrites the same file.
        cFilename = GLOcDCLPPATH + "TexasTest.XML";

        // Shows progress text while the file is written.
        oFxHelp.Buffer = "Generating " + cFilename;

        // The parent window's FxOutput and OutputFx members are reached late-bound by name;
        // FxOutput's Buffer is set to the file path before both are shown.
        IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxOutput")), "Buffer", cFilename);
        Send(IVarGet(oParentWD, "FxOutput"), "Show");
        Send(IVarGet(oParentWD, "OutputFx"), "Show");
        // The handle from FCreate is stored in pHandle, which CoverXML, ContXML and ExpdXML write
        // through.
        handle = FCreate(cFilename);
        pHandle = (void*)handle;

        FWrite((IntPtr)pHandle, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n");
        FWrite((IntPtr)pHandle, "<!--xml file created USING Texas Ethics Commission Software.-->\n");
        // The root element declares the xsi and xsd namespace prefixes that every element below
        // uses.
        FWrite((IntPtr)pHandle, "<xsd:campFin xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.ethics.state.tx.us/schema\" xsi:schemaLocation=\"http://www.ethics.state.tx.us/schema/campFin.xsd\">\n");

        // The cover comes first, so the header and cover elements precede all item elements.
        CoverXML();

        // Rows are written in the ElleliaOrd01 order from the top.
        oDclxxx.SetOrder("ElleliaOrd01");
        oDclxxx.GoTop();
        while ((bool)!oDclxxx.EoF)
        {
            // Rows of the receipts pass (UTIL "C") are written as receipts, the others as
            // expenditure entries.
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET("UTIL"), "C"))
            {
                // Receipt rows become RCPT elements.
                ContXML();
            }
            else
            {
                // Every row whose UTIL does not match "C" is written as an expenditure.
                ExpdXML();
            }
            oDclxxx.Skip(1);
        }

        // The root element is closed before the handle is released.
        FWrite((IntPtr)pHandle, "</xsd:campFin>\n");

        // After this close, pHandle no longer refers to an open file, so the XML writers must not
        // be called again until the next FCreate.
        FClose((IntPtr)pHandle);

        oFxHelp.Buffer = "Finished with output";
        return true;
    }

    /// <summary>
    /// Prints the cover page: account, candidate and treasurer blocks, report type, period,
    /// election, the six summary figures and a box naming the upload file. It then walks oDclxxx
    /// and prints schedule A and F sections, and finishes with a footer. Returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual TXPrn(params __Usual[] args)
    {
        int nPriLine;
        string cMemo = "";
        string cRptForm = "";

        // Recomputes the page height again before printing starts.
        ReCalc(96);

        // The title page header comes from the base class's PageHeader, not from the schedule
        // header override in this class.
        base.PageHeader("Candidate/Officeholder Campaign Finance Report");

        // Do Intro to cover

        FcSay(nLineNo, nBegCol, "Account Number:", __Usual._NIL, 1, true, false, 32);
        FcSay(nLineNo, 20, GLOoIVBRANCH.FIELDGET("F20CID"), __Usual._NIL, 2, false, false, 34);
        AddLine(2);

        // nPriLine anchors two side-by-side blocks: the candidate block starts on it, and the
        // treasurer block starts one line above it.
        nPriLine = nLineNo;

        FcSay(nPriLine, nBegCol, "Candidate/Officeholder", __Usual._NIL, 1, true, false, 32);
        FcSay(nPriLine + 1, nBegCol, "Name and Address:", __Usual._NIL, 1, true, false, 32);
        FcSay(nPriLine, 20, XFEC2StrName(AllTrim((string)GLOoIVBRANCH.FIELDGET("FCANDNAME")), 0, 1), __Usual._NIL, 1, false, false, 34);
        FcSay(nPriLine + 1, 20, GLOoIVBRANCH.FIELDGET("FCANDADR1"), __Usual._NIL, 1, false, false, 34);
        // City, state and ZIP share one line; only the city is right-trimmed before the space.
        FcSay(nPriLine + 2, 20, RTrim((string)GLOoIVBRANCH.FIELDGET("FCANDCITY")) + " " + GLOoIVBRANCH.FIELDGET("FCANDST") + GLOoIVBRANCH.FIELDGET("FCANDZIP"), __Usual._NIL, 1, false, false, 34);

        FcSay(nPriLine - 1, 50, "Treasurer", __Usual._NIL, 1, true, false, 32);
        FcSay(nPriLine, 50, "Name and Address:", __Usual._NIL, 1, true, false, 32);
        FcSay(nPriLine - 1, 67, XFEC2StrName(AllTrim((string)GLOoIVBRANCH.FIELDGET("FTREAS")), 0, 1), __Usual._NIL, 1, false, false, 34);
        FcSay(nPriLine, 67, GLOoIVBRANCH.FIELDGET("FTADDR"), __Usual._NIL, 1, false, false, 34);
        FcSay(nPriLine + 1, 67, RTrim((string)GLOoIVBRANCH.FIELDGET("FTCITY")) + " " + GLOoIVBRANCH.FIELDGET("FTSTATE") + GLOoIVBRANCH.FIELDGET("FTZIP"), __Usual._NIL, 1, false, false, 34);
        FcSay(nPriLine + 2, 67, GLOoIVBRANCH.FIELDGET("FTPHONE"), __Usual._NIL, 1, false, false, 34);

        // The cursor moves past both blocks, which end at nPriLine + 2, leaving one blank line.
        nLineNo = nPriLine + 4;

        Midline(1);

        AddLine(1);
        FcSay(nLineNo, nBegCol, "Report Type:", __Usual._NIL, 1, true, false, 32);
        // Do Report Type
        if (cRptType == "MON")
            cMemo = cMonth;
        else if (cRptType == "JAN15")
            cMemo = "January 15";
        else if (cRptType == "JUL15")
            cMemo = "July 15";
        else if (cRptType == "E50")
            cMemo = "50th day before election";
        else if (cRptType == "E30")
            cMemo = "30th day before election";
        else if (cRptType == "E8")
            cMemo = "8th day before election";
        else if (cRptType == "A15")
            cMemo = "15th day after Treasurer appointment";
        else if (cRptType == "A10")
            cMemo = "10th day after Treasurer appointment";
        else if (cRptType == "500")
            cMemo = "Exceeded $500 limit";
        else if (cRptType == "RUN")
            cMemo = "Runoff";
        else if (cRptType == "FIN")
            cMemo = "Final Report";
        else
            cMemo = "Unknown (" + cRptType + ")";

        // cMemo holds the phrase for the report type; an unrecognized code prints as "Unknown ("
        // plus the code plus ")", for example "Unknown (XYZ)".
        FcSay(nLineNo, 20, cMemo, __Usual._NIL, 1, false, false, 34);

        // Do Period covered
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Period Covered:", __Usual._NIL, 1, true, false, 32);
        // The period is printed as the spelled-out forms of dDate1 and dDate2 joined by " to ".
        FcSay(nLineNo, 20, XDateSpell(dDate1, false, false) + " to " + XDateSpell(dDate2, false, false), __Usual._NIL, 1, false, false, 34);

        // Do Election
        AddLine(2);
        FcSay(nLineNo, nBegCol, "Election:", __Usual._NIL, 1, true, false, 32);
        // The election details are printed only when an election date is set; otherwise only the
        // label appears.
        if (!Empty(dElectDate))
        {
            FcSay(nLineNo, 20, XDateSpell(dElectDate, false, false), __Usual._NIL, 1, false, false, 34);
            // The election type code is turned into a word printed at column 32, with the
            // description at column 42.
            if (cElectType == "P")
                cMemo = "Primary";
            else if (cElectType == "R")
                cMemo = "Runoff";
            else if (cElectType == "G")
                cMemo = "General";
            else if (cElectType == "S")
                cMemo = "Special";
            FcSay(nLineNo, 32, cMemo, __Usual._NIL, 1, false, false, 34);
            FcSay(nLineNo, 42, cElectDesc, __Usual._NIL, 1, false, false, 34);
        }

        // The outstanding loan balance is beginning balance + incurred - payments; 1000 + 500 -
        // 200 gives 1300.
        nLoansTo = nLBegBal + nLIncurred - nLPayments;

        AddLine(2);
        Midline(1);

        AddLine(1);

        FcSay(nLineNo, nBegCol, "1. Total political contributions of $50 or less", __Usual._NIL, 1, true, false, 32);
        // The figures use the mask "999,999,999.99", so 1234.5 prints as 1,234.50.
        FnSay(nLineNo, 72, nUnitemCont, "999,999,999.99", 2, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "    (other than pledges, loans or guarantees of loans), unless itemized", __Usual._NIL, 1, true, false, 32);

        AddLine(2);
        FcSay(nLineNo, nBegCol, "2. TOTAL POLITICAL CONTRIBUTIONS", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 72, nRcptTotal, "999,999,999.99", 2, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "    (other than pledges, loans or guarantees or loans)", __Usual._NIL, 1, true, false, 32);

        AddLine(2);
        FcSay(nLineNo, nBegCol, "3. Total political expenditures of $100 or less, unless itemized.", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 72, nUnitemDisb, "999,999,999.99", 2, false, false, 34);

        AddLine(2);
        FcSay(nLineNo, nBegCol, "4. TOTAL POLITICAL EXPENDTURES", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 72, nDisbTotal, "999,999,999.99", 2, false, false, 34);

        AddLine(2);
        FcSay(nLineNo, nBegCol, "5. Total political contributions maintained", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 72, (nRcptTotal - nDisbTotal), "999,999,999.99", 2, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "    as of the last day of the reporting period.", __Usual._NIL, 1, true, false, 32);

        AddLine(2);
        FcSay(nLineNo, nBegCol, "6. Total principal amount of outstanding loans", __Usual._NIL, 1, true, false, 32);
        FnSay(nLineNo, 72, nLoansTo, "999,999,999.99", 2, false, false, 34);
        AddLine(1);
        FcSay(nLineNo, nBegCol, "    as of the last day of the reporting period.", __Usual._NIL, 1, true, false, 32);

        AddLine(4);

        // The box starts one line above the label and ends two lines below it, so it frames both
        // the label and the file name.
        DrawBox(nLineNo - 1, 24, nLineNo + 2, 72, 1);
        FcSay(nLineNo, 48, "Upload File:", __Usual._NIL, 3, false, false, 22);
        AddLine(1);
        // cFilename is the path that TxOutput set, which is why TxOutput has to run first.
        FcSay(nLineNo, 48, cFilename, __Usual._NIL, 3, true, false, 22);

        oDclxxx.SetOrder("ElleliaOrd01");
        oDclxxx.GoTop();
        // Each schedule method consumes every following row with the same RPTFORM and leaves the
        // cursor after them; rows with any other form are skipped here so the loop still reaches
        // end of file.
        while ((bool)!oDclxxx.EoF)
        {
            cRptForm = (string)oDclxxx.FIELDGET("RPTFORM");
            if (__Usual.__InexactEquals(cRptForm, "A"))
            {
                // schedule A
                this.TxScheduleA();
            }
            else if (__Usual.__InexactEquals(cRptForm, "F"))
            {
                // schedule F
                this.TxScheduleF();
            }
            else
            {
                oDclxxx.Skip(1);
            }
        }
        // The last schedule page is closed here, since PageHeader prints a footer only when it
        // opens a new page.
        PageFooter();                  // Print Footer

        return true;
    }

    /// <summary>
    /// Prints one schedule section for the run of consecutive oDclxxx rows that share the current
    /// row's RPTFORM, starting a new page when space runs out. Each row shows date, amount, an
    /// in-kind description, wrapping name, address and, for individuals, occupation and employer.
    /// It returns with the cursor on the first row of a different form or at end of file.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual TxScheduleA(params __Usual[] args)
    {
        string cSchedule = "";

        cSchedule = (string)oDclxxx.FIELDGET("RPTFORM");
        // The current row's form code picks the header's title and column headings.
        PageHeader(cSchedule);

        while (__Usual.__InexactEquals(oDclxxx.FIELDGET("RPTFORM"), cSchedule) && (bool)!oDclxxx.EoF)
        {
            if (nLineNo > (nMaxLin - 6))
            {
                PageHeader(cSchedule);
            }

            FcSay(nLineNo, nBegCol + 6, DToC((__Date)oDclxxx.FIELDGET("ITEMDATE")), __Usual._NIL, 3, false, false, 22);

            FnSay(nLineNo, 70, oDclxxx.FIELDGET("AMOUNT"), "999,999,999.99", 2, false, false, 22);

            // Only rows whose TYPE matches "IK" get a purpose text, wrapped in a 24-column area
            // under the in-kind heading.
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET("TYPE"), "IK"))
            {
                FMleSay(nLineNo, 72, AllTrim((string)oDclxxx.FIELDGET("PURPOSE")), 24, 1, false, false, 22);
            }

            // FMleSay wraps the name within 44 columns, and its return value becomes nLineNo, so
            // the address starts below the last name line.
            nLineNo = (int)FMleSay(nLineNo, 18, oDclxxx.FIELDGET("NAME"), 44, 1, false, false, 22);

            FcSay(nLineNo, 18, oDclxxx.FIELDGET("ADDRESS1"), __Usual._NIL, 1, false, false, 22);
            AddLine(1);
            // The second address line takes up a line only when it is present.
            if (!Empty(oDclxxx.FIELDGET("ADDRESS2")))
            {
                FcSay(nLineNo, 18, oDclxxx.FIELDGET("ADDRESS2"), __Usual._NIL, 1, false, false, 22);
                AddLine(1);
            }
            // The ZIP is printed through XFixZip together with the row's state.
            FcSay(nLineNo, 18, RTrim((string)oDclxxx.FIELDGET("CITY")) + " " + oDclxxx.FIELDGET("STATE") + " " +
                     XFixZip((string)oDclxxx.FIELDGET("ZIP"), (string)oDclxxx.FIELDGET("STATE")), __Usual._NIL, 1, false, false, 22);

            AddLine(1);
            // Only individuals (KEY matching "1") get the occupation and employer line, after a
            // blank line.
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET("KEY"), "1"))
            {
                AddLine(1);
                FcSay(nLineNo, nBegCol, "Occupation: ", __Usual._NIL, 1, true, false, 42);
                FcSay(nLineNo, 48, "Employer: ", __Usual._NIL, 1, true, false, 42);
                FcSay(nLineNo, 56, oDclxxx.FIELDGET("EMPLOYER"), __Usual._NIL, 1, false, false, 22);
                // With no occupation the cursor simply moves one line; otherwise the wrapped
                // occupation sets nLineNo.
                if (Empty(oDclxxx.FIELDGET("OCCUPATION")))
                {
                    AddLine(1);
                }
                else
                {
                    nLineNo = (int)FMleSay(nLineNo, 12, AllTrim((string)oDclxxx.FIELDGET("OCCUPATION")), 38, 1, false, false, 22);
                }
            }

            // The separator is drawn only while the cursor is still above the bottom line.
            if (nLineNo < nMaxLin)
            {
                Midline(0.5);
            }

            oDclxxx.Skip(1);
        }

        return true;
    }

    /// <summary>
    /// Prints a schedule F section for the run of consecutive rows sharing the current RPTFORM:
    /// date and name, a one-line address, the amount with category and description labels, then the
    /// category name and purpose. The category name comes from XDisbCatArray by matching ITEMCODE.
    /// The cursor is left on the first row of another form or at end of file.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual TxScheduleF(params __Usual[] args)
    {
        string cSchedule = "";
        __Array a;
        string cTemStr = "";
        string cCat;
        uint x;

        cCat = "";
        // The category table is loaded once per section and scanned for every row.
        a = ZipCodes.Functions.XDisbCatArray(false);

        cSchedule = (string)oDclxxx.FIELDGET("RPTFORM");
        PageHeader(cSchedule);

        while (__Usual.__InexactEquals(oDclxxx.FIELDGET("RPTFORM"), cSchedule) && (bool)!oDclxxx.EoF)
        {
            // A schedule F row takes about five lines, so a new page starts once nLineNo passes
            // nMaxLin - 5.
            if (nLineNo > (nMaxLin - 5))
            {
                PageHeader(cSchedule);
            }

            FcSay(nLineNo, 14, DToC((__Date)oDclxxx.FIELDGET("ITEMDATE")), __Usual._NIL, 2, false, false, 22);

            FcSay(nLineNo, 18, oDclxxx.FIELDGET("NAME"), __Usual._NIL, 1, false, false, 22);
            AddLine(1);

            // Address parts are joined into one line: "12 Main St" with a second line "Suite 4"
            // becomes "12 Main St, Suite 4", followed by the city, state and ZIP.
            cTemStr = AllTrim((string)oDclxxx.FIELDGET("ADDRESS1"));
            if (!Empty(oDclxxx.FIELDGET("ADDRESS2")))
            {
                cTemStr = cTemStr + ", " + RTrim((string)oDclxxx.FIELDGET("ADDRESS2"));
            }
            FcSay(nLineNo, 18, cTemStr + ", " + RTrim((string)oDclxxx.FIELDGET("CITY")) + " " + oDclxxx.FIELDGET("STATE") + " " +
                     XFixZip((string)oDclxxx.FIELDGET("ZIP"), (string)oDclxxx.FIELDGET("STATE")), __Usual._NIL, 1, false, false, 22);
            AddLine(1);

            FnSay(nLineNo, 14, oDclxxx.FIELDGET("AMOUNT"), "999,999,999.99", 2, false, false, 22);
            FcSay(nLineNo, 18, "Category", __Usual._NIL, 1, true, false, 32);
            FcSay(nLineNo, 56, "Description", __Usual._NIL, 1, true, false, 32);
            AddLine(1);

            // The trimmed ITEMCODE is matched against the first column of the category table; x
            // keeps the 1-based matching index.
            cCat = AllTrim((string)oDclxxx.FIELDGET("ITEMCODE"));
            x = 0;
            for (uint i = 1; i <= ALen(a); i++)
            {
                if (a[(int)i - 1, 0] == (__Usual)cCat)
                {
                    x = i;
                    break;
                }
            }
            // When no category matches, the category column stays blank and only the purpose is
            // printed.
            if (x != 0)
            {
                FcSay(nLineNo, 18, a[(int)x - 1, 1], __Usual._NIL, 1, false, false, 22);
            }
            FcSay(nLineNo, 56, oDclxxx.FIELDGET("PURPOSE"), __Usual._NIL, 1, false, false, 22);
            AddLine(1);

            // The separator is skipped when the cursor has reached the bottom line.
            if (nLineNo < nMaxLin)
            {
                Midline(1);
            }

            oDclxxx.Skip(1);
        }

        return true;
    }

    // TX matches > 50 and 100 <=
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
    public virtual __Usual TXSelect(params __Usual[] args)
    {
        // A null args array counts as zero arguments, so cLoop and oServer default to NIL.
        int count = args != null ? args.Length : 0;
        __Usual cLoop = count >= 1 ? args[0] : __Usual._NIL;
        __Usual oServer = count >= 2 ? args[1] : __Usual._NIL;
        bool lSkip;
        bool lSkip2;
        // lSkip true means the record counts toward the totals; lSkip2 true means it must also be
        // itemized.
        lSkip = true;
        lSkip2 = true;

        // Records whose FBRANCH differs from the current branch number are left out of every
        // total.
        if (__Usual.__InexactNotEquals(Send(oServer, "FIELDGET", "FBRANCH"), GLOnBRANCHNO))
        {
            lSkip = false;
        }
        else
        {
            // A record with an empty OCCI is left out unless it is an in-kind ("IK") receipt.
            if (Empty(Send(oServer, "FIELDGET", "OCCI")))
            {
                // With an in-kind only Occupation can be missing.
                if (!(__Usual.__InexactEquals(cLoop, "C") && __Usual.__InexactEquals(Send(oServer, "FIELDGET", "OTYPE"), "IK")))
                {
                    lSkip = false;
                }
            }
        }

        if (lSkip)
        {
            __Float nTotalAmount;

            // OAMT is read through a late-bound FIELDGET, since oServer may be either the receipts
            // or the disbursements server.
            nTotalAmount = (__Float)Send(oServer, "FIELDGET", "OAMT");

            if (__Usual.__InexactEquals(cLoop, "C"))
            {
                // Every counted receipt adds to the grand total, itemized or not.
                nRcptTotal = nRcptTotal + nTotalAmount;
                // Receipts of 50.00 or less are only summed: 50.00 goes into nUnitemCont, while
                // 50.01 is passed on to Itemize.
                if (nTotalAmount <= 50.00)
                {
                    lSkip2 = false;
                    nUnitemCont = nUnitemCont + nTotalAmount;  // Find out Unitemized receipts
                }
            }
            else
            {
                // Every record not passed as "C" is counted as a disbursement.
                nDisbTotal = nDisbTotal + nTotalAmount;
                // Disbursements of 100.00 or less are only summed: 100.00 goes into nUnitemDisb,
                // while 100.01 is itemized.
                if (nTotalAmount <= 100.00)
                {
                    lSkip2 = false;
                    nUnitemDisb = nUnitemDisb + nTotalAmount;  // Find out Unitemized disbursements
                }
            }

            if (lSkip2)
            {
                // Only amounts above the thresholds reach Itemize and so appear as rows in oDclxxx
                // for the XML and the schedules.
                this.Itemize(cLoop, oServer);
            }
        }
        return __Usual._NIL;
    }
}
