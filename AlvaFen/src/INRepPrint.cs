/*
 * Produces the Indiana CFA-4 campaign finance report: a summary cover page, Schedule A receipt
 * pages (A1 to A5), Schedule B expenditure pages and Schedule D debt pages, plus matching CSV
 * upload files when electronic filing is chosen. InitCounters and InitValues must run first; they
 * bind the on-screen total fields, read dates and options from the parent window and zero the
 * totals. PrinterExpose then scans receipts and disbursements to build the summary totals, prints
 * the cover page, counts pages and calls each schedule method in turn. The schedule methods walk
 * the oDclxxx work file and print rows between PageHeader and PageFooter, which share page
 * counters and running totals held in instance fields. They also append CSV rows to files that are
 * created once per run.
 */
#pragma warning disable 1591

#region DEFINES
#pragma warning disable 219,169

#pragma warning disable 626
#endregion

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using XSharp;
using XSharp.Internal;
using static ZipCodes.Functions;
using static VOGUIClasses.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Xs=XSharp;
using System.Collections.Generic;

/// <summary>
/// Adds the Indiana layout on top of StateRepPrint. Each schedule method overwrites the column and
/// line fields before it draws, so PageHeader and PageFooter read whatever the last schedule method
/// set.
/// </summary>
public class INRepPrint : StateRepPrint
{
    /// <summary>
    /// nPage is the page number within the current schedule group and nPages is that group's page
    /// count. PageFooter prints the grand total only when the two are equal.
    /// </summary>
    private int nPage;
    private int nPages;
    /// <summary>
    /// nPageTot is the current page's subtotal and PageHeader resets it. PageFooter adds each
    /// page's subtotal into ntotal across the pages of a schedule group.
    /// </summary>
    private __Float nPageTot;
    private __Float ntotal;

    /// <summary>
    /// Committee identifier loaded by INCoverPage and printed in every schedule header's
    /// file-number box, so the cover page must be drawn before any schedule.
    /// </summary>
    private string cCommID = "";
    /// <summary>
    /// aOutput collects one comma-separated line per finished schedule page. AddOutPut builds the
    /// line piece by piece in cOutLine and EndLine moves it into aOutput.
    /// </summary>
    private __Array aOutput;
    /// <summary>
    /// Copied from the parent window's Electronic flag. When true, the schedule methods also write
    /// CSV rows and PageFooter records a page summary line.
    /// </summary>
    private bool lElectronic;
    private string cOutLine = "";

    /// <summary>
    /// Column positions for the current schedule. An A field is a box edge, a B field is where text
    /// starts inside that box and an R field is a right-aligned amount or date position; INSchedA,
    /// INSchedB and INSchedD each assign their own set.
    /// </summary>
    private int nCol1A;
    private int nCol1B;
    private int nCol2A;
    private int nCol2B;
    private int nCol3A;
    private int nCol3B;
    private int nCol3R;
    private int nCol4A;
    private int nCol4B;
    private int nCol4R;
    private int nCol5A;
    private int nCol5B;
    private int nCol5R;
    private int nCol6A;
    private int nCol6R;
    private int nCol7A;
    /// <summary>
    /// Horizontal rules of the row grid, each a fixed step below nLine0: eight lines apart for
    /// schedule A and six for B and D. nBotLine is the bottom of the totals block.
    /// </summary>
    private int nLine0;
    private int nLine1;
    private int nLine2;
    private int nLine3;
    private int nLine4;
    private int nLine5;
    private int nLine6;
    private int nLine7;
    private int nBotLine;

    /// <summary>
    /// nStartCash is the opening cash read from OnHandSLE. nThreshold is the year-to-date amount
    /// above which a contributor or payee is itemized, read from ThresholdSLE.
    /// </summary>
    private __Float nStartCash;
    private __Float nThreshold;

    /// <summary>
    /// Summary-sheet totals. C fields are receipts (cover items 15a to 16) and E fields are
    /// expenditures and closing cash (items 17a to 18). A Y suffix means year-to-date (Column B)
    /// and no suffix means the reporting period (Column A); Item, Un and Subtot are itemized,
    /// unitemized and their sum.
    /// </summary>
    private __Float nItemC, nUnC, nSubtotC, nTotalC;
    private __Float nItemCY, nUnCY, nSubTotCY, nTotalCY;
    private __Float nItemE, nUnE, nSubtotE, nTotalE;
    private __Float nItemEY, nUnEY, nSubtotEY, nTotalEY;

    /// <summary>
    /// On-screen fixed-text controls that InitCounters binds in the same order as the totals.
    /// PrinterExpose rewrites each Buffer whenever its total changes.
    /// </summary>
    private XFixedText oFxItemC, oFxUnC, oFxSubtotC, oFxTotalC;
    private XFixedText oFxItemCY, oFxUnCY, oFxSubTotCY, oFxTotalCY;
    private XFixedText oFxItemE, oFxUnE, oFxSubtotE, oFxTotalE;
    private XFixedText oFxItemEY, oFxUnEY, oFxSubtotEY, oFxTotalEY;
    private XFixedText oFxDebtsTo, oFxDebtsBy;

    // Windows file pointers
    private IntPtr pHeader, pConts, pExpds, pDebts, pDebtP;
    /// <summary>
    /// Record whether the contribution, expenditure, debt and debt-payment CSV files were created
    /// during this run. Each file is therefore created once with its header row, and PrinterExpose
    /// closes only the files that were opened.
    /// </summary>
    private bool lOpenC, lOpenE, lOpenD, lOpenP;

    /// <summary>
    /// CSV paths under GLOcDCLPPATH, set in InitValues. PrinterExpose erases all six at the start
    /// of an electronic run.
    /// </summary>
    private string cFileH = "", cFileC = "", cFileE = "", cFileD = "", cFileG = "", cFileP = "";

    /// <summary>
    /// Header and row layout positions that PageHeader also uses as loop variables. Because they
    /// are static, every instance shares them.
    /// </summary>
    internal static int BoxTopLine;
    internal static int RowTop;
    internal static __Float InstructionLine;
    internal static int RowIndex;
    internal static __Float TitleLine;
    internal static __Float SubtitleLine;
    internal static __Float ThirdHeaderLine;
    internal static __Float FourthHeaderLine;
    internal static __Array InstructionLines;

    /// <summary>
    /// Forwards the window, job name, output device and report number to StateRepPrint unchanged.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
    public INRepPrint(params __Usual[] args) : base(args)
    {
    }

    /// <summary>
    /// Appends one trimmed value and a comma to cOutLine. Called with no argument, it appends only
    /// a comma and so leaves an empty field; every line therefore ends with a trailing comma.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cString" })]
    public virtual __Usual AddOutPut(params __Usual[] args)
    {
        __Usual x = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        Default(ref x, "");
        cOutLine += AllTrim((string)x) + ",";

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CheckClass(params __Usual[] args)
    {
        string cRet = "NONE";

        if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "I"))
        {
            cRet = "INDV";
        }
        else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "P"))
        {
            uint iFileNum = (uint)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));
            if ((bool)oMaster.Seek(iFileNum, false, false))
            {
                // Instr tests whether the ftype value occurs inside the literal. Any one of U, P,
                // R, M or K therefore counts as PAC, and C or W counts as CORP.
                if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "UPRMK"))
                {
                    cRet = "PAC";
                }
                else if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "CW"))
                {
                    cRet = "CORP";
                }
                else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "T"))
                {
                    cRet = "LAB";
                }
            }
        }

        return cRet;
    }

    /// <summary>
    /// Moves the finished cOutLine into aOutput and starts an empty line. Call it after the last
    /// AddOutPut of a record.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual EndLine(params __Usual[] args)
    {
        AAdd(aOutput, cOutLine);
        cOutLine = Space(0);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints the summary sheet from the totals that PrinterExpose has already accumulated. It must
    /// run after those scans and before any schedule, because it loads cCommID for PageHeader. It
    /// returns false.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual INCoverPage(params __Usual[] args)
    {
        // The cover is page 1. PageHeader increments nPageNo from here for each schedule page.
        nPageNo = 1;
        FcSay(2, 10, "REPORT OF RECEIPTS AND EXPENDITURES", __Usual._NIL, 1, true, false, 2);
        FcSay(3, 10, "OF A POLICAL COMMITTEE", __Usual._NIL, 1, true, false, 2);
        FcSay(2, 66, "(CFA-4)", __Usual._NIL, 3, true, false, 3);
        FcSay(4, 66, "Summary Sheet", __Usual._NIL, 3, true, false, 3);

        // Positions the branch table on the saved record so the committee fields read below belong
        // to the active branch.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);

        cCommID = Upper(AllTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
        FcSay(11, 72, cCommID, __Usual._NIL, 3, true, false, 2);

        nLineNo = 16;
        FcSay(nLineNo, 2, "1. Full Name of Committee", __Usual._NIL, 1, false, false, 1);
        FcSay(nLineNo, 30, GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 2, "2. Acronym or Abbreviated Name", __Usual._NIL, 1, false, false, 1);
        AddLine(2);
        FcSay(nLineNo, 2, "4. Mailing Address", __Usual._NIL, 1, false, false, 1);
        FcSay(nLineNo, 30, GLOoIVBRANCH.FIELDGET(FormSymbols._f20street), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 2, "5. City, State, ZIP Code", __Usual._NIL, 1, false, false, 1);
        FcSay(nLineNo, 30, (RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + " ") + GLOoIVBRANCH.FIELDGET(FormSymbols._f20state) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        nLineNo = 32;
        FcSay(nLineNo, 2, "11. Type of Report", __Usual._NIL, 1, false, false, 1);
        FcSay(nLineNo, 30, "", __Usual._NIL, 1, false, false, 2);

        nLineNo = 36;
        FcSay(nLineNo, 2, "12. Reporting Period", __Usual._NIL, 1, false, false, 1);
        FcSay(nLineNo, 20, "From: " + XDateSpell(dDate1, false, false) + "   Through: " + XDateSpell(dDate2, false, false), __Usual._NIL, 1, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 2, "13. Cash on hand and investments at the beginning of this reporting period", __Usual._NIL, 1, false, false, 1);
        // The opening balances for items 13 and 14 are read directly from the parent window's edit
        // controls, not from instance fields.
        FnSay(nLineNo, 60, IVarGet(__Usual.ToObject(IVarGet(oParentWD, "OnHandSLE")), "Buffer"), "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "14. Cash on hand and investments January 1, current year", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 75, IVarGet(__Usual.ToObject(IVarGet(oParentWD, "YearSLE")), "Buffer"), "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        // The label shows the threshold; for example, a threshold of 100 yields 'greater than $100
        // year-to-date'.
        FcSay(nLineNo, 2, "15a. Itemized (use Schedule A), greater than $" + LTrim(Str2(nThreshold, 7)) + " year-to-date", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nItemC, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nItemCY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "15b. Unitemized", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nUnC, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nUnCY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "15c. Add lines 15a and 15b in both columns", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nSubtotC, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nSubTotCY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "16. Add lines 13 and 15c in Column A and line 14 and 15c in Column B", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nTotalC, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nTotalCY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "17a. Itemized (use Schedule B), greater than $" + LTrim(Str2(nThreshold, 7)) + " year-to-date", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nItemE, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nItemEY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "17b. Unitemized", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nUnE, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nUnEY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "17c. Add lines 17a and 17b in both columns", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nSubtotE, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nSubtotEY, "9,999,999.99", 2, false, false, 2);
        AddLine(2);
        FcSay(nLineNo, 2, "18. Cash on hand and investments at the close of this reporting period", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nTotalE, "9,999,999.99", 2, false, false, 2);
        FnSay(nLineNo, 75, nTotalEY, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "    (subtract 17c from 16 in both columns)", __Usual._NIL, 1, false, false, 1);
        AddLine(2);
        FcSay(nLineNo, 2, "19. Debts OWED BY the committee (use Schedule D)", __Usual._NIL, 1, false, false, 1);
        // Item 19 adds the debts owed by the committee to the loan total. PrinterExpose fills both
        // after LoanCheck.
        FnSay(nLineNo, 60, nDebtsBy + nLoansTo, "9,999,999.99", 2, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 2, "20. Debts OWED TO the committee (use Schedule E)", __Usual._NIL, 1, false, false, 1);
        FnSay(nLineNo, 60, nDebtsTo, "9,999,999.99", 2, false, false, 2);

        AddLine(3);
        FcSay(nLineNo, 2, "NOTE:", __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 8, "This cover page has not been approved for use by the Indiana Election Commission", __Usual._NIL, 1, false, false, 2);
        AddLine(1);
        FcSay(nLineNo, 8, "Please use the information displayed on this page to fill out the actual form.", __Usual._NIL, 1, false, false, 2);
        // Electronic runs add a note naming cFilename, the file to submit with the paper report.
        if (lElectronic)
        {
            AddLine(3);
            FcSay(nLineNo, 2, "ELECTRONIC FILING: The file that accompanies this form is  " + RTrim(cFilename) + ".", __Usual._NIL, 1, false, false, 2);
            AddLine(1);
            FcSay(nLineNo, 8, "Submit this file along with your paper report.", __Usual._NIL, 1, false, false, 2);
        }

        return false;
    }

    /// <summary>
    /// Assigns a Schedule B element code of C, F, A or O. A program code found in oComKsh under 'E'
    /// plus the first argument takes precedence, and only when none exists is the description
    /// searched for keywords. INSchedB calls it with a record's name and purpose.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cCode", "cDesc" })]
    public virtual __Usual INDisbCat(params __Usual[] args)
    {
        __Usual cCode = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cDesc = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        string cRet = "", cProg = "";

        cRet = cProg = Space(0);
        cDesc = Upper(AllTrim((string)cDesc));

        // PrinterExpose opens oComKsh in CODE order before any schedule calls this lookup.
        if ((bool)oComKsh.Seek("E" + cCode, false, false))
        {
            cProg = RTrim((string)oComKsh.FIELDGET(FormSymbols._fprog));
        }

        if (Empty(cProg))
        {
            // The keyword groups are tested in order and the first match wins. 'FUNDRAISING
            // CONTRIBUTION' gives C, and 'DIRECT MAIL PIECES' gives F before the plain 'MAIL' test
            // that would give A. The 'TV ' test needs the trailing space.
            if (Instr("CONTRIBUTION", (string)cDesc) || Instr("DONATION", (string)cDesc))
            {
                cRet = "C";
            }
            else if (Instr("DIRECT MAIL", (string)cDesc) || Instr("EVENT", (string)cDesc) || Instr("CATERING", (string)cDesc) || Instr("FUNDRAIS", (string)cDesc) || Instr("FUND-RAIS", (string)cDesc))
            {
                cRet = "F";
            }
            else if (Instr("RADIO", (string)cDesc) || Instr("TV ", (string)cDesc) || Instr("ADVERTIS", (string)cDesc))
            {
                cRet = "A";
            }
            else if (Instr("BUTTONS", (string)cDesc) || Instr("BROCHURES", (string)cDesc) || Instr("PRINTING", (string)cDesc) || Instr("MAIL", (string)cDesc))
            {
                cRet = "A";
            }
            else
            {
                cRet = "O";
            }
        }
        else
        {
            // Program codes 011 and 012 map to C, 003 maps to F, 004 and 006 map to A, and every
            // other non-empty code maps to O.
            if (__StringEquals(cProg, "011") || __StringEquals(cProg, "012"))
            {
                cRet = "C";
            }
            else if (__StringEquals(cProg, "003"))
            {
                cRet = "F";
            }
            else if (__StringEquals(cProg, "004") || __StringEquals(cProg, "006"))
            {
                cRet = "A";
            }
            else
            {
                cRet = "O";
            }
        }

        return cRet;
    }

    /// <summary>
    /// Binds eighteen on-screen total fields by position. The order is receipts for the period,
    /// receipts for the year, expenditures for the period and expenditures for the year, each as
    /// item, unitemized, subtotal and total, then debts-to and debts-by. PrinterExpose writes to
    /// every one of them.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oFxItemC", "oFxUnC", "oFxSubtotC", "oFxTotalC", "oFxItemCY", "oFxUnCY", "oFxSubTotCY", "oFxTotalCY", "oFxItemE", "oFxUnE", "oFxSubtotE", "oFxTotalE", "oFxItemEY", "oFxUnEY", "oFxSubtotEY", "oFxTotalEY", "oFxDebtsTo", "oFxDebtsBy" })]
    public override __Usual InitCounters(params __Usual[] args)
    {
        // Reads argument i, treating a null or short argument list as NIL before the cast to a
        // fixed-text control.
        Func<int, XFixedText> param = i => (XFixedText)__Usual.ToObject(args != null && args.Length > i ? args[i] : __Usual._NIL);

        oFxItemC = param(0);
        oFxUnC = param(1);
        oFxSubtotC = param(2);
        oFxTotalC = param(3);
        oFxItemCY = param(4);
        oFxUnCY = param(5);
        oFxSubTotCY = param(6);
        oFxTotalCY = param(7);
        oFxItemE = param(8);
        oFxUnE = param(9);
        oFxSubtotE = param(10);
        oFxTotalE = param(11);
        oFxItemEY = param(12);
        oFxUnEY = param(13);
        oFxSubtotEY = param(14);
        oFxTotalEY = param(15);
        oFxDebtsTo = param(16);
        oFxDebtsBy = param(17);

        return __Usual._NIL;
    }

    /// <summary>
    /// Prepares a run. It passes the first ten arguments to the base class, reads dates, cash,
    /// threshold and flags from the parent window, sets the Indiana defaults, zeroes every total
    /// and builds the CSV paths. It must precede PrinterExpose.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
    public override __Usual InitValues(params __Usual[] args)
    {
        // Copies exactly ten arguments and pads absent ones with NIL, so the base class always
        // receives a full list.
        __Usual[] aParams = new __Usual[10];
        for (int i = 0; i < 10; i++)
        {
            aParams[i] = args != null && args.Length > i ? args[i] : __Usual._NIL;
        }
        string cTemp = "";

        base.InitValues(aParams);

        dDate1 = (__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer");
        dDate2 = (__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer");
        nStartCash = (__Float)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "OnHandSLE")), "Buffer");
        lElectronic = (bool)IVarGet(oParentWD, "Electronic");
        lAmendment = (bool)IVarGet(oParentWD, "Amendment");

        // The dates are read again after ReCalc(80), so the values used below are the ones the
        // window holds after that call.
        ReCalc(80);

        dDate1 = (__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date1SLE")), "Buffer");
        dDate2 = (__Date)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "Date2SLE")), "Buffer");

        // dCycle1 becomes January 1 of the starting date's year. The DToC text from position 7
        // onward is taken as the year, which holds for a month/day/four-digit-year format.
        // PrinterExpose uses dCycle1 as the start of the year-to-date scan.
        cTemp = DToC(dDate1);
        dCycle1 = CToD("01/01/" + SubStr2(cTemp, 7));

        nThreshold = (__Float)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "ThresholdSLE")), "Buffer");

        // Relabels the itemized rows on screen; for example, a threshold of 250 shows 'Itemized
        // >250 ytd'.
        IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ItemCFx")), "Buffer", "Itemized >" + LTrim(Str2(nThreshold, 6)) + " ytd");
        IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ItemEFx")), "Buffer", "Itemized >" + LTrim(Str2(nThreshold, 6)) + " ytd");

        // cLoanCat becomes 'E' padded with spaces to five characters.
        cRptState = "IN";
        cLoanCat = PadR("E", 5, " ");
        // Default column grid. Each schedule method replaces these values before it draws.
        nCol1A = nBegCol;
        nCol1B = nBegCol + 1;
        nCol2A = 35;
        nCol2B = 49;
        nCol3A = 51;
        nCol3B = 70;
        nCol4A = 72;
        nCol4B = 84;
        nCol5A = 86;
        nCol5B = 98;
        nCol6A = 100;
        nCol7A = 114;

        // Every summary total starts at zero. The scans in PrinterExpose only add to these totals,
        // so repeating a scan without running InitValues again would count twice.
        nItemC = 0;
        nUnC = 0;
        nSubtotC = 0;
        nTotalC = 0;
        nItemCY = 0;
        nUnCY = 0;
        nSubTotCY = 0;
        nTotalCY = 0;

        nItemE = 0;
        nUnE = 0;
        nSubtotE = 0;
        nTotalE = 0;
        nItemEY = 0;
        nUnEY = 0;
        nSubtotEY = 0;
        nTotalEY = 0;

        nDebtsTo = 0;
        nDebtsBy = 0;
        nLoansTo = 0;
        // aDebtArray is emptied here. INSchedD prints whatever rows it and aLoanArray hold by the
        // time it runs.
        aDebtArray = new __Array();

        // No CSV file is open at the start. Each schedule creates its own file on first use.
        lOpenC = lOpenE = lOpenD = lOpenP = false;

        // The six upload files sit in GLOcDCLPPATH under fixed names.
        cFileH = GLOcDCLPPATH + "control.csv";
        cFileC = GLOcDCLPPATH + "contribution.csv";
        cFileE = GLOcDCLPPATH + "expenditure.csv";
        cFileD = GLOcDCLPPATH + "debt.csv";
        cFileG = GLOcDCLPPATH + "debtGuarantor.csv";
        cFileP = GLOcDCLPPATH + "debtPayment.csv";

        return __Usual._NIL;
    }

    /// <summary>
    /// Prints one Schedule A subtype (A1 to A5) from the oDclxxx records whose util is C and whose
    /// rptform matches, five contributors per page. Records at or below the threshold are not
    /// printed but still go to the contributions CSV as type 06. An abort returns early without a
    /// page footer.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public virtual __Usual INSchedA(params __Usual[] args)
    {
        __Usual cSchedule = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cZip = "";
        int iLine = 0, nRowCnt;
        __Float dba;
        string cName = "";
        uint iFileNum;
        bool lFirst;
        string cType = "";
        string cTemp = "";

        // Set column positions for schedules A
        lFirst = false;
        nRowCnt = 0;
        // Schedule A column grid. nCol3R, nCol4R and nCol5R are the right edges for the period
        // amount, the year-to-date amount and the date.
        nCol1A = 6;
        nCol1B = 9;
        nCol2A = 42;
        nCol2B = 44;
        nCol3A = 60;
        nCol3B = 62;
        nCol3R = 70;
        nCol4A = 72;
        nCol4B = 74;
        nCol4R = 82;
        nCol5A = 84;
        nCol5B = 86;
        nCol5R = 94;
        nCol6A = 96;

        // nLine0 sits one line above PageHeader's first row for the subtype: 17 for A1, 16 for A2
        // and 18 for A3 to A5.
        if (__Usual.__InexactEquals(cSchedule, "A1"))
        {
            nLine0 = 17;
        }
        else if (__Usual.__InexactEquals(cSchedule, "A2"))
        {
            nLine0 = 16;
        }
        else
        {
            nLine0 = 18;
        }
        // Rows are eight lines apart. For A1 the rules fall at 25, 33, 41, 49 and 57, and the
        // bottom is at 62.
        nLine1 = nLine0 + 8;
        nLine2 = nLine1 + 8;
        nLine3 = nLine2 + 8;
        nLine4 = nLine3 + 8;
        nLine5 = nLine4 + 8;
        nBotLine = nLine5 + 5;

        // The contributions CSV is created once for all five subtypes; lOpenC stops later calls
        // from creating it again.
        if (lElectronic && !lOpenC)
        {
            lOpenC = true;
            pConts = FCreate(cFileC, 0);
            FWrite(pConts, "contributionId,cbContributionType,cbAmount,cbCycleAmount,cbDate,cbContributorId,cbContributorType,cbOrgId,cbOrgName,cbFirstName,cbMiddleName,cbLastName,cbNameSuffix,cbAddress1,cbAddress2,cbCity,cbState,cbZip,cbOccupation,cbOccupationComments,cbExplanation,cbReceivedBy" + "\r\n");
        }

        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            // Lets pending window events run between records so that lAbortPrint can change.
            ApplicationExec(1);
            if (lAbortPrint)
            {
                // On abort, the message is printed at the last row top used and the method returns
                // without a footer.
                FcSay(iLine, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 22);
                return lSomethingPrinted;
            }

            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "C") && __Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), cSchedule))
            {
                // Positions oMaster on the contributor's file so the name parts and ftype read
                // below refer to that contributor.
                iFileNum = (uint)Val((string)oDclxxx.FIELDGET(FormSymbols._filenum));
                oMaster.Seek(iFileNum, false, false);

                // Sets cTemp, the CSV contributor type. Key 1 gives 01. Otherwise oMaster's ftype
                // decides: C gives 02, T gives 03 and one of P, F, U, M or G gives 04. Any other
                // ftype takes the digit of an A1 to A5 form, or 05.
                if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._key), "1"))
                {
                    cTemp = "01";
                }
                else
                {
                    if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "C"))
                    {
                        cTemp = "02";
                    }
                    else if (__Usual.__InexactEquals(oMaster.FIELDGET(FormSymbols._ftype), "T"))
                    {
                        cTemp = "03";
                    }
                    else if (Instr((string)oMaster.FIELDGET(FormSymbols._ftype), "PFUMG"))
                    {
                        cTemp = "04";
                    }
                    else
                    {
                        if (__StringEquals(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._rptform), 1, 1), "A") && Instr(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._rptform), 2, 1), "12345"))
                        {
                            cTemp = "0" + SubStr3((string)oDclxxx.FIELDGET(FormSymbols._rptform), 2, 1);
                        }
                        else
                        {
                            cTemp = "05";
                        }
                    }
                }

                // Only cumulative amounts above the threshold are printed. With a threshold of
                // 100, a year-to-date amount of exactly 100.00 is written to the CSV as type 06
                // but not printed.
                if ((__Float)oDclxxx.FIELDGET(FormSymbols._amount2) > nThreshold)
                {
                    // A new page starts before the first printed row and after every fifth row.
                    // lFirst tells PageHeader to print the previous page's footer only once a page
                    // already exists.
                    if (!lFirst || nRowCnt == 5)
                    {
                        PageHeader(cSchedule, lFirst);
                        nRowCnt = 0;
                        lFirst = true;
                    }

                    // The row top comes from the row index. With A1 (nLine0 of 17) the rows land
                    // on 18, 26, 34, 42 and 50, matching PageHeader's numbered rows.
                    iLine = nLine0 + 1 + 8 * nRowCnt;
                    nRowCnt++;

                    nPageCnt++;
                    // The page subtotal sums the period amount (Column A), not the year-to-date
                    // amount.
                    nPageTot = (__Float)((__Usual)nPageTot + oDclxxx.FIELDGET(FormSymbols._amount));

                    // Address Block
                    dba = 0;
                    // Names over 33 characters split at the last space within the first 33. For a
                    // 40-character name whose last such space is at position 28, line one gets
                    // characters 1 to 28 and line two gets the trimmed rest. dba counts the lines
                    // used so the address follows below.
                    if (SLen(RTrim((string)oDclxxx.FIELDGET(FormSymbols._name))) > 33)
                    {
                        cName = RTrim((string)oDclxxx.FIELDGET(FormSymbols._name));
                        FcSay(iLine, nCol1B, SubStr3(cName, 1, RAt(Space(1), SubStr3(cName, 1, 33))), __Usual._NIL, 1, false, false, 22);
                        FcSay(iLine + 1, nCol1B, LTrim(SubStr2(cName, RAt(Space(1), SubStr3(cName, 1, 33)))), __Usual._NIL, 1, false, false, 22);
                        dba++;
                    }
                    else
                    {
                        FcSay(iLine, nCol1B, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 22);
                    }
                    dba++;
                    FcSay((__Float)iLine + dba, nCol1B, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 22);
                    dba++;
                    if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                    {
                        FcSay((__Float)iLine + dba, nCol1B, oDclxxx.FIELDGET(FormSymbols._address2), __Usual._NIL, 1, false, false, 22);
                        dba++;
                    }
                    // Nine-character ZIP codes print in ZIP+4 form, so 123456789 becomes
                    // 12345-6789. Other lengths print as stored.
                    cZip = RTrim((string)oDclxxx.FIELDGET(FormSymbols._zip));
                    if (SLen(cZip) == 9)
                    {
                        cZip = SubStr3(cZip, 1, 5) + "-" + SubStr2(cZip, 6);
                    }
                    FcSay((__Float)iLine + dba, nCol1B, (RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  ") + oDclxxx.FIELDGET(FormSymbols._state) + "  " + cZip, __Usual._NIL, 1, false, false, 22);

                    // Only A1 prints an occupation, six lines below the row top.
                    if (__Usual.__InexactEquals(cSchedule, "A1"))
                    {
                        FcSay(iLine + 6, 20, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, 22);
                    }

                    // Details Data
                    FnSay(iLine + 1, nCol3R, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 22);
                    // Both amounts and the date go on the line below the row top; Column B shows
                    // the cumulative year-to-date amount.
                    FnSay(iLine + 1, nCol4R, oDclxxx.FIELDGET(FormSymbols._amount2), "9,999,999.99", 2, false, false, 22);
                    FcSay(iLine + 1, nCol5R, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 2, false, false, 22);

                    // The contribution type ticks the matching checkbox that PageHeader drew: PC
                    // is Direct, IK is In-Kind with its purpose, IN is Interest, LO is Loan (eight
                    // columns right) and anything else is Misc with its purpose. cType 01 to 05
                    // records the choice for the CSV.
                    if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "PC"))
                    {
                        FcSay(iLine, nCol2B, "X", __Usual._NIL, 1, false, false, 22);
                        cType = "01";
                    }
                    else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
                    {
                        FcSay(iLine + 1, nCol2B, "X", __Usual._NIL, 1, false, false, 22);
                        FcSay(iLine + 3, nCol2B, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._purpose)), __Usual._NIL, 1, false, false, 21);
                        cType = "02";
                    }
                    else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IN"))
                    {
                        FcSay(iLine + 4, nCol2B, "X", __Usual._NIL, 1, false, false, 22);
                        cType = "03";
                    }
                    else if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
                    {
                        FcSay(iLine + 4, nCol2B + 8, "X", __Usual._NIL, 1, false, false, 22);
                        cType = "04";
                    }
                    else
                    {
                        FcSay(iLine + 5, nCol2B, "X", __Usual._NIL, 1, false, false, 22);
                        FcSay(iLine + 6, nCol2B, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._purpose)), __Usual._NIL, 1, false, false, 21);
                        cType = "05";
                    }
                }
                else
                {
                    // Under-threshold contributions are not printed, but they are typed 06 so the
                    // CSV still carries them.
                    cType = "06";
                }

                // Each CSV row fills the 22 columns of the header written when the file was
                // created. Values that are absent stay as empty fields between commas.
                if (lElectronic)
                {
                    FWrite(pConts, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._trans)) + "," + cType + ",");
                    FWrite(pConts, LTrim(NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
                    FWrite(pConts, LTrim(NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount2), 12, 2)) + ",");
                    FWrite(pConts, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                    FWrite(pConts, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._filenum)) + ",");
                    FWrite(pConts, cTemp + ",");
                    FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._regnum)) + ",");
                    // Non-individuals put the name in cbOrgName and leave the four name-part
                    // fields empty. Individuals (type 01) leave the organization name empty and
                    // take first, middle, last and suffix from oMaster.
                    if (cTemp != "01")
                    {
                        FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",,,,,");
                    }
                    else
                    {
                        FWrite(pConts, "," + NoCommaStr((string)oMaster.FIELDGET(FormSymbols._ffirst)) + ",");
                        FWrite(pConts, NoCommaStr((string)oMaster.FIELDGET(FormSymbols._fmiddle)) + ",");
                        FWrite(pConts, NoCommaStr((string)oMaster.FIELDGET(FormSymbols._flast)) + ",");
                        FWrite(pConts, NoCommaStr((string)oMaster.FIELDGET(FormSymbols._fsuff)) + ",");
                    }
                    // Type 06 rows leave address, city, state, ZIP and occupation empty. Other
                    // rows cut the ZIP to five characters and pass the occupation through XSayCode
                    // with oComKsh.
                    if (cType != "06")
                    {
                        FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                        FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
                        FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                        FWrite(pConts, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                        FWrite(pConts, AllTrim(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5)) + ",");
                        FWrite(pConts, (string)(XSayCode("O", AllTrim((string)oDclxxx.FIELDGET(FormSymbols._occupation)), oComKsh) + ","));
                    }
                    else
                    {
                        FWrite(pConts, ",,,,,,");
                    }
                    // The two empty fields are occupation comments and explanation; cTreasurer
                    // fills cbReceivedBy.
                    FWrite(pConts, ",," + NoCommaStr(cTreasurer) + "\r\n");
                }
            }

            // Every record advances the cursor and the progress bar, whether it was printed or
            // not.
            oDclxxx.Skip(1);

            oPrintBar.Advance(1);
        }

        // A final partial page still needs its footer. When nothing was printed, no page was
        // started and no footer is written.
        if (nRowCnt > 0)
        {
            PageFooter(cSchedule);
        }

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints Schedule B itemized expenditures from the oDclxxx records whose util is D, seven per
    /// page, and writes every such record to the expenditures CSV. A first pass counts pages so the
    /// headers can show page x of y; a second pass prints.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual INSchedB(params __Usual[] args)
    {
        string cZip = "";
        __Float nCount;
        int iRecord;
        string cTemp = "";
        string cType = "";
        string cElementCode = "";

        // Schedule B numbers its pages from one and keeps its own grand total.
        nPage = 0;
        ntotal = 0;

        // Set column positions for schedules B
        nCol1A = 3;
        // Schedule B and D column grid. Amounts right-align at nCol4R and nCol5R, and the date
        // right-aligns at nCol6R.
        nCol1B = 5;
        nCol2A = 31;
        nCol2B = 33;
        nCol3A = 50;
        nCol3B = 52;
        nCol3R = 64;
        nCol4A = 66;
        nCol4B = 68;
        nCol4R = 74;
        nCol5A = 76;
        nCol5B = 78;
        nCol5R = 84;
        nCol6A = 86;
        nCol6R = 94;
        nCol7A = 96;

        // Seven rows six lines apart. The rules fall at 16, 22, 28 and so on up to 58, and the
        // bottom is at 63.
        nLine0 = 16;
        nLine1 = nLine0 + 6;
        nLine2 = nLine1 + 6;
        nLine3 = nLine2 + 6;
        nLine4 = nLine3 + 6;
        nLine5 = nLine4 + 6;
        nLine6 = nLine5 + 6;
        nLine7 = nLine6 + 6;
        nBotLine = nLine7 + 5;

        // The first pass counts every util D record to size the page count.
        oDclxxx.GoTop();
        nCount = 0;
        while (!(bool)oDclxxx.EoF)
        {
            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "D"))
            {
                nCount++;
            }
            oDclxxx.Skip(1);
        }

        // The page count is the ceiling of the count over seven, so 15 records give 3 pages. The
        // comparison with the four-decimal quotient adds a page only if that rounded value still
        // exceeds the ceiling.
        nPages = (int)Ceil((__Usual)(nCount / 7));
        cTemp = Str3(nCount / 7, 10, 4);
        if ((__Usual)nPages < Val(cTemp))
        {
            nPages++;
        }
        // With no util D records the method returns before it creates the CSV or draws any page.
        if (nPages == 0) { return __Usual._NIL; }

        if (lElectronic && !lOpenE)
        {
            lOpenE = true;
            pExpds = FCreate(cFileE, 0);
            FWrite(pExpds, "expenditureId,exDisbursementType,exDisbursementDescOther,exExpenditureType,exAmount,exCycleAmount,exDate,exPayeeId,exOrgName,exAddress1,exAddress2,exCity,exState,exZip,exOccupation,exOccupationComments,exOfficeSought,exPurpose,exQuestionText,exQuestionType,exQuestionPosition" + "\r\n");
        }

        // The first page has no page before it, so the footer flag is left off.
        PageHeader("B");

        oDclxxx.GoTop();
        while (!(bool)oDclxxx.EoF)
        {
            // Lets window events run so the abort flag can change between records.
            DoEvents();
            if (lAbortPrint)
            {
                FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 21);
                return lSomethingPrinted;
            }

            if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._util), "D"))
            {
                // The element code is computed for every util D record, because the CSV uses it
                // even when the row is not printed.
                cElementCode = (string)INDisbCat(oDclxxx.FIELDGET(FormSymbols._name), oDclxxx.FIELDGET(FormSymbols._purpose));
                if ((__Float)oDclxxx.FIELDGET(FormSymbols._amount2) > nThreshold)
                {
                    // After seven rows, a new page starts and the previous page's footer is
                    // printed first.
                    if (nPageCnt == 7) { PageHeader("B", true); }

                    // The row top comes from the row count: 17, 23 and so on up to 53, matching
                    // PageHeader's element-code boxes.
                    iRecord = 17 + 6 * nPageCnt;
                    nPageCnt++;

                    FcSay(iRecord, 8, cElementCode, __Usual._NIL, 1, false, false, 21);
                    nLineNo = iRecord;
                    AddLine(2);

                    // XReduce fits the name to (31 - 5) * 1.33 = 34.58 characters, truncated to
                    // 34.
                    FcSay(nLineNo, nCol1B, XReduce((string)oDclxxx.FIELDGET(FormSymbols._name), (uint)((nCol2A - nCol1B) * 1.33), true, false), __Usual._NIL, 1, false, false, 21);
                    FcSay(nLineNo, nCol2B, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, 21);
                    AddLine(1);
                    FcSay(nLineNo, nCol1B, oDclxxx.FIELDGET(FormSymbols._address1), __Usual._NIL, 1, false, false, 21);
                    AddLine(1);

                    if (!Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
                    {
                        FcSay(nLineNo, nCol1B, oDclxxx.FIELDGET(FormSymbols._address2), __Usual._NIL, 1, false, false, 21);
                        AddLine(1);
                    }

                    cZip = RTrim((string)oDclxxx.FIELDGET(FormSymbols._zip));
                    if (SLen(cZip) == 9)
                    {
                        cZip = SubStr3(cZip, 1, 5) + "-" + SubStr2(cZip, 6);
                    }
                    FcSay(nLineNo, nCol1B, (RTrim((string)oDclxxx.FIELDGET(FormSymbols._city)) + "  ") + oDclxxx.FIELDGET(FormSymbols._state) + "  " + cZip, __Usual._NIL, 1, false, false, 21);
                    AddLine(1);

                    nPageTot = (__Float)((__Usual)nPageTot + oDclxxx.FIELDGET(FormSymbols._amount));
                    FnSay(iRecord + 1, nCol4R, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 21);
                    FnSay(iRecord + 1, nCol5R, oDclxxx.FIELDGET(FormSymbols._amount2), "9,999,999.99", 2, false, false, 21);
                    FcSay(iRecord + 1, nCol6R, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 2, false, false, 21);
                    // The purpose goes four lines below the row top, fitted to (66 - 52) * 1.33
                    // characters, truncated to 18.
                    FcSay(iRecord + 4, nCol3B, XReduce((string)oDclxxx.FIELDGET(FormSymbols._purpose), (uint)((nCol4A - nCol3B) * 1.33), false, false), __Usual._NIL, 1, false, false, 21);

                    // IK ticks In-Kind (type 02), a positive backref ticks Payment of Debt (type
                    // 03), and anything else ticks Direct (type 01).
                    if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "IK"))
                    {
                        FcSay(iRecord, nCol3B + 6, "X", __Usual._NIL, 2, false, false, 22);
                        cType = "02";
                    }
                    else if (oDclxxx.FIELDGET(FormSymbols._backref) > 0)
                    {
                        FcSay(iRecord + 1, nCol3B, "X", __Usual._NIL, 2, false, false, 22);
                        cType = "03";
                    }
                    else
                    {
                        FcSay(iRecord, nCol3B, "X", __Usual._NIL, 2, false, false, 22);
                        cType = "01";
                    }
                }
                else
                {
                    cType = "06";
                }

                // CSV rows follow the 21-column expenditures header written when the file was
                // created.
                if (lElectronic)
                {
                    FWrite(pExpds, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._trans)) + "," + cType + ",");
                    // exDisbursementDescOther takes the purpose only for type 05; every other type
                    // leaves it empty.
                    if (__StringEquals(cType, "05"))
                    {
                        FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + ",");
                    }
                    else
                    {
                        FWrite(pExpds, ",");
                    }
                    // The element code maps to exExpenditureType: A gives 01, C gives 04, F gives
                    // 03, and O or anything else gives 02.
                    if (__StringEquals(cElementCode, "A"))
                    {
                        FWrite(pExpds, "01" + ",");
                    }
                    else if (__StringEquals(cElementCode, "C"))
                    {
                        FWrite(pExpds, "04" + ",");
                    }
                    else if (__StringEquals(cElementCode, "F"))
                    {
                        FWrite(pExpds, "03" + ",");
                    }
                    else
                    {
                        FWrite(pExpds, "02" + ",");
                    }
                    FWrite(pExpds, LTrim(NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 12, 2)) + ",");
                    FWrite(pExpds, LTrim(NtoC((__Float)oDclxxx.FIELDGET(FormSymbols._amount2), 12, 2)) + ",");
                    FWrite(pExpds, DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)) + ",");
                    FWrite(pExpds, AllTrim((string)oDclxxx.FIELDGET(FormSymbols._filenum)) + ",");
                    FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._name)) + ",");
                    // Type 06 leaves eight fields empty, from the first address field through
                    // office sought. Otherwise the trailing commas after the occupation leave
                    // occupation comments and office sought empty.
                    if (cType != "06")
                    {
                        FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address1)) + ",");
                        FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._address2)) + ",");
                        FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._city)) + ",");
                        FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._state)) + ",");
                        FWrite(pExpds, AllTrim(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._zip), 1, 5)) + ",");
                        FWrite(pExpds, (string)(XSayCode("O", AllTrim((string)oDclxxx.FIELDGET(FormSymbols._occupation)), oComKsh) + ",,,"));
                    }
                    else
                    {
                        FWrite(pExpds, ",,,,,,,,");
                    }
                    // The purpose fills exPurpose, and the three question fields stay empty.
                    FWrite(pExpds, NoCommaStr((string)oDclxxx.FIELDGET(FormSymbols._purpose)) + ",,," + "\r\n");
                }
            }

            oDclxxx.Skip(1);

            oPrintBar.Advance(1);
        }

        // Closes the last page; PageHeader had already opened one before the loop.
        PageFooter("B");

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints Schedule D from aDebtArray and then aLoanArray, seven rows per page, for the rows
    /// tagged DEBTS BY or LOANS TO. Each printed row also goes to the debts CSV, and its in-period
    /// payments go to the debt-payments CSV. Nothing happens when both arrays are empty.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual INSchedD(params __Usual[] args)
    {
        uint nRec = 0;
        int iRecord;
        string cTemp = "";
        uint nFileNum;
        string cNature = "";
        __Float cXFerAmt, cPBal, cYBal;
        __Date dFirst;
        int cRef;
        string cFirst = "", cMiddle = "", cLast = "", cSuffix = "", oComp = "";
        string cEmpl = "";
        string cKey = "";
        __Array aRow;
        uint nLines;
        string cDebtType = "";

        // Set column positions for schedules D/LO
        nPage = 0;
        ntotal = 0;

        nCol1A = 3;
        nCol1B = 5;
        nCol2A = 31;
        nCol2B = 33;
        nCol3A = 50;
        nCol3B = 52;
        nCol3R = 64;
        nCol4A = 66;
        nCol4B = 68;
        nCol4R = 74;
        nCol5A = 76;
        nCol5B = 78;
        nCol5R = 84;
        nCol6A = 86;
        nCol6R = 94;
        nCol7A = 96;

        nLine0 = 16;
        nLine1 = nLine0 + 6;
        nLine2 = nLine1 + 6;
        nLine3 = nLine2 + 6;
        nLine4 = nLine3 + 6;
        nLine5 = nLine4 + 6;
        nLine6 = nLine5 + 6;
        nLine7 = nLine6 + 6;
        nBotLine = nLine7 + 5;

        // Both debt CSV files are created together on the first call that has any debt or loan
        // row.
        if (ALen(aDebtArray) > 0 || ALen(aLoanArray) != 0)
        {
            if (lElectronic)
            {
                if (!lOpenD)
                {
                    lOpenD = true;
                    pDebts = FCreate(cFileD, 0);
                    FWrite(pDebts, "debtId,debtType,debtSourceReferenceId,debtSourceName,debtAddress1,debtAddress2 " +
                                   ",debtCity,debtState,debtZip,debtOccupation,debtAmount,debtDate,debtNature,debtGrnName" +
                                   ",debtGrnAddress1,debtGrnAddress2,debtGrnCity,debtGrnState,debtGrnZip,debtGrnAmount" + "\r\n");
                }
                if (!lOpenP)
                {
                    lOpenP = true;
                    pDebtP = FCreate(cFileP, 0);
                    FWrite(pDebtP, "debtPaymentId,debtId,debtPaymentDate,debtPaymentAmountPrincipal,debtFinalPayment" + "\r\n");
                }
            }

            // The page count is the ceiling of all debt and loan rows over seven, so 8 rows give 2
            // pages.
            nPages = (int)Ceil((__Usual)((__Float)(ALen(aDebtArray) + ALen(aLoanArray)) / 7));
            cTemp = Str3((__Float)(nRec / 7), 10, 4);
            if ((__Usual)nPages < Val(cTemp))
            {
                nPages++;
            }
            if (nPages == 0) { return __Usual._NIL; }

            // Switches oMaster to FILE order so the file-number seeks below can match.
            oMaster.SetOrder("FILE");
            PageHeader("D");

            // byRef 1 walks aDebtArray and byRef 2 walks aLoanArray. When the debt array is empty,
            // the loop starts at 2.
            for (int byRef = ALen(aDebtArray) > 0 ? 1 : 2; byRef <= 2; byRef++)
            {
                for (nRec = 1; nRec <= ALen(byRef == 1 ? aDebtArray : aLoanArray); nRec++)
                {
                    DoEvents();
                    if (lAbortPrint)
                    {
                        FcSay(nLineNo, nBegCol, "** Interrupted **", __Usual._NIL, 1, true, false, 21);
                        return lSomethingPrinted;
                    }

                    // After seven rows, a new page starts with the old page's footer first.
                    if (nPageCnt == 7) { PageHeader("D", true); }

                    iRecord = 17 + 6 * nPageCnt;
                    nPageCnt++;

                    // The two arrays hold the same values at different zero-based positions. Debts
                    // keep nature at [4], amount at [5], paid at [8], balance at [9], date at [11]
                    // and reference at [10]. Loans use the fixed nature 'Loan' and positions [4],
                    // [6], [7], [5] and [13]. cRef is the numeric value of the reference's first
                    // seven characters.
                    if (byRef == 1)
                    {
                        aRow = (__Array)aDebtArray[(int)nRec - 1];
                        cNature = AllTrim((string)aRow[4]);
                        cXFerAmt = (__Float)aRow[5];
                        cPBal = (__Float)aRow[8];
                        cYBal = (__Float)aRow[9];
                        dFirst = (__Date)aRow[11];
                        cRef = (int)Val(SubStr3((string)aRow[10], 1, 7));
                    }
                    else
                    {
                        aRow = (__Array)aLoanArray[(int)nRec - 1];
                        cNature = "Loan";
                        cXFerAmt = (__Float)aRow[4];
                        cPBal = (__Float)aRow[6];
                        cYBal = (__Float)aRow[7];
                        dFirst = (__Date)aRow[5];
                        cRef = (int)Val(SubStr3((string)aRow[13], 1, 7));
                    }
                    // Only rows whose first element matches DEBTS BY or LOANS TO are printed and
                    // exported.
                    if (__Usual.__InexactEquals(aRow[0], "DEBTS BY") || __Usual.__InexactEquals(aRow[0], "LOANS TO"))
                    {
                        cDebtType = "01";
                        cFirst = Space(0);
                        cMiddle = Space(0);
                        cLast = Space(0);
                        cSuffix = Space(0);
                        oComp = Space(0);
                        cEmpl = Space(0);
                        // The creditor's identity and address are rebuilt for each row. Blanking
                        // the C_ variables keeps a previous row's address from carrying over.
                        nFileNum = (uint)aRow[2];
                        C_EMPL = Space(0);

                        C_ADDR1 = Space(0);
                        C_ADDR2 = Space(0);
                        C_CITY = Space(0);
                        C_STATE = Space(0);
                        C_ZIP = Space(0);

                        // A missing master record yields a placeholder name such as '42Not Found'
                        // and a blank address.
                        if (!(bool)oMaster.Seek(nFileNum, false, false))
                        {
                            oComp = LTrim(Str2((__Float)nFileNum, 7)) + "Not Found";
                        }
                        else
                        {
                            cKey = (string)oMaster.FIELDGET(FormSymbols._fkey);
                            // Key 1 builds a person's name from its parts with XMakeName and takes
                            // the occupation as the second-column text. Keys 2 and 4 use the
                            // company name. Only key 4 sets the C_ address fields here; for keys 1
                            // and 2 they keep the blanks above unless XCAddr or TreasAddr changes
                            // them.
                            if (__StringEquals(cKey, "1"))
                            {
                                cFirst = AllTrim((string)oMaster.FIELDGET(FormSymbols._ffirst));
                                cMiddle = AllTrim((string)oMaster.FIELDGET(FormSymbols._fmiddle));
                                cLast = AllTrim((string)oMaster.FIELDGET(FormSymbols._flast));
                                cSuffix = (string)oMaster.FIELDGET(FormSymbols._fsuff);
                                oComp = XMakeName("", cFirst, cMiddle, cLast, cSuffix, 0, nStyle);
                                XCAddr(oMaster, "H");
                                cEmpl = AllTrim((string)oMaster.FIELDGET(FormSymbols._foccu));
                            }
                            else if (__StringEquals(cKey, "2"))
                            {
                                oComp = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
                                TreasAddr(false);
                            }
                            else if (__StringEquals(cKey, "4"))
                            {
                                oComp = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcompany));
                                C_ADDR1 = AllTrim((string)oMaster.FIELDGET(FormSymbols._faddr1));
                                C_CITY = AllTrim((string)oMaster.FIELDGET(FormSymbols._fcity));
                                C_STATE = AllTrim((string)oMaster.FIELDGET(FormSymbols._fstate));
                                C_ZIP = AllTrim((string)oMaster.FIELDGET(FormSymbols._fzip));
                            }
                        }

                        // The name block starts after advancing nLineNo from the row top.
                        nLineNo = iRecord;
                        AddLine(1);
                        FcSay(nLineNo,
                              nCol1B,
                              XReduce(oComp, (uint)((nCol2A - nCol1B) * 1.33), true, false), __Usual._NIL, 1, false, false, 21);
                        FcSay(nLineNo,
                              nCol2B,
                              cEmpl, __Usual._NIL, 1, false, false, 21);
                        AddLine(1);
                        FcSay(nLineNo, nCol1B, C_ADDR1, __Usual._NIL, 1, false, false, 21);
                        AddLine(1);
                        if (!Empty(C_ADDR2))
                        {
                            FcSay(nLineNo, nCol1B, C_ADDR2, __Usual._NIL, 1, false, false, 21);
                            AddLine(1);
                        }
                        FcSay(nLineNo, nCol1B, RTrim(C_CITY) + "  " + C_STATE + "  " + C_ZIP, __Usual._NIL, 1, false, false, 21);
                        AddLine(1);

                        // The page subtotal adds the outstanding balance, which PageFooter prints
                        // under the last column.
                        nPageTot += cYBal;
                        FnSay(iRecord + 1, nCol3R, cXFerAmt, "9,999,999.99", 2, false, false, 21);
                        FcSay(iRecord + 1, nCol4R, DToC(dFirst), __Usual._NIL, 2, false, false, 21);
                        FnSay(iRecord + 1, nCol5R, cPBal, "9,999,999.99", 2, false, false, 21);
                        FnSay(iRecord + 1, nCol6R, cYBal, "9,999,999.99", 2, false, false, 21);
                        // The nature text wraps at (66 - 52) * 1.5 = 21 characters. A single line
                        // goes four lines below the row top; longer text shows its first two
                        // lines, and anything after them is not printed.
                        nLines = MLCount(cNature, (nCol4A - nCol3B) * 1.5);
                        if (nLines == 1)
                        {
                            FcSay(iRecord + 4, nCol3B, cNature, __Usual._NIL, 1, false, false, 21);
                        }
                        else
                        {
                            FcSay(iRecord + 3, nCol3B, MemoLine(cNature, (uint)((nCol4A - nCol3B) * 1.5), 1, 4, true), __Usual._NIL, 1, false, false, 21);
                            FcSay(iRecord + 4, nCol3B, MemoLine(cNature, (uint)((nCol4A - nCol3B) * 1.5), 2, 4, true), __Usual._NIL, 1, false, false, 21);
                        }

                        if (lElectronic)
                        {
                            // The debt CSV row holds the reference id, type 01, file number, name,
                            // address, an empty occupation, amount, date and nature, then seven
                            // empty guarantor fields.
                            FWrite(pDebts, AllTrim(Str2((__Float)cRef, 7)) + "," + cDebtType + ",");
                            FWrite(pDebts, LTrim(Str2((__Float)nFileNum, 7)) + ",");
                            FWrite(pDebts, NoCommaStr(oComp) + ",");
                            FWrite(pDebts, NoCommaStr(C_ADDR1) + ",");
                            FWrite(pDebts, NoCommaStr(C_ADDR2) + ",");
                            FWrite(pDebts, NoCommaStr(C_CITY) + ",");
                            FWrite(pDebts, NoCommaStr(C_STATE) + ",");
                            FWrite(pDebts, AllTrim(SubStr3(C_ZIP, 1, 5)) + ",");
                            FWrite(pDebts, ",");
                            FWrite(pDebts, LTrim(NtoC(cXFerAmt, 12, 2)) + ",");
                            FWrite(pDebts, DToC(dFirst) + ",");
                            FWrite(pDebts, NoCommaStr(cNature) + ",");
                            FWrite(pDebts, ",,,,,," + "\r\n");
                            // Payments are found through oEopnKsh's BACKREF order by the debt
                            // reference. The loop stops at the first record with another backref
                            // or at end of file.
                            oEopnKsh.SetOrder("BACKREF");
                            oEopnKsh.Seek(cRef, false, false);
                            __Float cXAmt;
                            // lin tracks the unpaid remainder. A 500 debt with payments of 200 and
                            // 300 leaves 300 and then 0, so the second payment is marked final
                            // (Y). Payments outside the period still reduce lin but are not
                            // written.
                            __Float lin = cXFerAmt;
                            while (__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._obackref), cRef) && !(bool)oEopnKsh.EoF)
                            {
                                cXAmt = (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
                                lin -= cXAmt;
                                if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) >= dDate1 && (__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2)
                                {
                                    FWrite(pDebtP, AllTrim(Str2((__Float)oEopnKsh.FIELDGET(FormSymbols._otrans), 7)) + ",");
                                    FWrite(pDebtP, AllTrim(Str2((__Float)cRef, 7)) + ",");
                                    FWrite(pDebtP, DToC((__Date)oEopnKsh.FIELDGET(FormSymbols._odate)) + ",");
                                    FWrite(pDebtP, LTrim(NtoC(cXAmt, 12, 2)) + ",");
                                    FWrite(pDebtP, (lin > 0 ? "N" : "Y") + "\r\n");
                                }
                                oEopnKsh.Skip(1);
                            }
                        }
                    }
                }
            }
            // Footer for the last Schedule D page.
            PageFooter("D");
        }

        return lSomethingPrinted;
    }

    /// <summary>
    /// Returns the instruction lines that PageHeader prints on non-display output for A1 to A5 and
    /// B. Any other code, including D, gets an empty array.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public virtual __Usual InstructArr(params __Usual[] args)
    {
        __Usual cSchedule = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Array aText = new __Array();

        if (__Usual.__InexactEquals(cSchedule, "A1"))
        {
            AAdd(aText, "INSTRUCTIONS: LIST ONLY CONTRIBUTIONS BY INDIVIDUALS on this schedule. Please type or print legibly in");
            AAdd(aText, "BLACK INK all information on this schedule. For assistance in completing this schedule, see instructions on the reverse");
            AAdd(aText, "side. This schedule is used to document contributions and receipts totaled on ITEM 15a of the Summary Sheet. All");
            AAdd(aText, "cumulative contributions from individuals OVER $100 per contributor, within a calendar Year MUST be itemized on this");
            AAdd(aText, "schedule (over $200, if regular party committee).  All cumulative receipts, (such as loan proceeds and repayments, refunds,");
            AAdd(aText, "rebates, returns of deposit, proceeds from sales, interest or other income) OVER $100 per contributor, within a calendar");
            AAdd(aText, "year, MUST be itemized on this schedule (over $200 if regular party committee). A contributor’s occupation is required if an");
            AAdd(aText, "individual makes at least $1,000 in contributions during the calendar Year. Otherwise, this is optional.");
        }
        else if (__Usual.__InexactEquals(cSchedule, "A2"))
        {
            AAdd(aText, "INSTRUCTIONS: LIST ONLY CONTRIBUTIONS BY CORPORATIONS on this schedule. Please type or print legibly IN");
            AAdd(aText, "BLACK INK all information on this schedule. For assistance in completing this schedule, see instructions on the back. This");
            AAdd(aText, "schedule is used to document contributions and receipts totaled on ITEM 15a of the Summary. All cumulative contributions");
            AAdd(aText, "from corporations OVER $100 per contributor, within a  year MUST be itemized on this schedule (over $200, if regular");
            AAdd(aText, "party committee). All cumulative receipts, (such as loan proceeds and repayments, refunds, returns of deposit, proceeds");
            AAdd(aText, "from sales, interest or other income) OVER $100 per contributor, within a year, MUST be itemized on this schedule (over");
            AAdd(aText, "$200 if regular party committee).");
        }
        else if (__Usual.__InexactEquals(cSchedule, "A3"))
        {
            AAdd(aText, "INSTRUCTIONS: LIST ONLY CONTRIBUTIONS BY LABOR ORGANIZATIONS ON THIS SCHEDULE. Please type or print");
            AAdd(aText, "legibly IN BLACK INK all information on this schedule. For assistance in completing this schedule, see instructions on the");
            AAdd(aText, "reverse side. This schedule is used to document contributions and receipts totaled on ITEM 15a of the Summary Sheet. All");
            AAdd(aText, "cumulative contributions from labor organizations OVER $100 per contributor, within a calendar year MUST be itemized on this");
            AAdd(aText, "schedule (over $200, if regular party committee). All cumulative receipts, (such as loan proceeds and repayments, refunds,");
            AAdd(aText, "rebates, returns of deposit, proceeds from sales, interest or other income) OVER $100 per contributor, within a calendar year,");
            AAdd(aText, "MUST be itemized on this schedule (over $200 if regular party committee).");
        }
        else if (__Usual.__InexactEquals(cSchedule, "A4"))
        {
            AAdd(aText, "INSTRUCTIONS: LIST ONLY CONTRIBUTIONS BY POLITICAL ACTION COMMITTEES on this schedule. Please type or");
            AAdd(aText, "print legibly IN BLACK INK all information on this schedule. For assistance in completing this schedule, see instructions on the");
            AAdd(aText, "reverse side. This schedule is used to document contributions and receipts totaled on ITEM 15a of the Summary Sheet. All");
            AAdd(aText, "cumulative contributions from political action committees over $100 per contributor, within a calendar year MUST be itemized on");
            AAdd(aText, "this schedule (over $200, if regular party committee). All transfers-in and in-kind contributions regardless of amount from political");
            AAdd(aText, "action committees must be itemized on this schedule. All cumulative receipts, (such as loan proceeds and repayments, refunds,");
            AAdd(aText, "rebates, returns of deposit, proceeds from sales, interest or other income) OVER $100 per contributor, within a calendar year,");
            AAdd(aText, "MUST be itemized on this schedule (over $200 if regular party committee).");
        }
        else if (__Usual.__InexactEquals(cSchedule, "A5"))
        {
            AAdd(aText, "INSTRUCTIONS: List only contributions by ORGANIZATIONS OTHER THAN CORPORATIONS, LABOR ORGANIZATIONS,");
            AAdd(aText, "POLITICAL ACTION COMMITTEES AND INDIVIDUALS ON THIS SCHEDULE. Please type or print legibly IN BLACK INK all");
            AAdd(aText, "information on this schedule. For assistance in completing this schedule, see instructions on the back. This schedule is used to");
            AAdd(aText, "document contributions and receipts totaled on ITEM 15a of the Summary. All cumulative contributions from other entities over");
            AAdd(aText, "$100 per contributor, within a year MUST be itemized on this schedule (over $200, if regular party committee). All transfers-in");
            AAdd(aText, "and in-kind contributions regardless of amount from candidates, caucuses, and regular party committees MUST be itemized on");
            AAdd(aText, "this schedule. All cumulative receipts, (such as loan proceeds and repayments, refunds, returns of deposit, sales proceeds,");
            AAdd(aText, "interest or other income) OVER $100 per contributor, within a year, MUST be itemized on this schedule (over $200 if regular");
            AAdd(aText, "party committee).");
        }
        else if (__Usual.__InexactEquals(cSchedule, "B"))
        {
            AAdd(aText, "INSTRUCTIONS: Please type or print legibly IN BLACK INK all information on this schedule. For assistance in completing this");
            AAdd(aText, "schedule, see instructions on the reverse side. This schedule is used to document expenditures totaled on ITEM 17a of the");
            AAdd(aText, "Summary Sheet. All cumulative expenses paid to individuals, businesses, labor organizations and other entities OVER $100 per");
            AAdd(aText, "recipient, within a calendar year MUST be itemized on this schedule (over $200, if regular party committee). All cumulative");
            AAdd(aText, "expenses, including in-kind, regardless of amount paid to political committees, (such as transfers-out from candidate, legislative");
            AAdd(aText, "caucus, political action, or regular party committees) MUST be itemized on this schedule.");
        }

        return aText;
    }

    /// <summary>
    /// Prints the current page's subtotal and adds it to ntotal. On the last page of the group,
    /// where nPage equals nPages, it also prints the grand total. Electronic runs add a page
    /// summary line to aOutput.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule" })]
    public override __Usual PageFooter(params __Usual[] args)
    {
        __Usual cSchedule = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        int iLine = 0;
        int nCol = 0;

        // Inexact comparison with exact mode off matches A1 to A5 against "A", so every schedule A
        // subtype uses the same subtotal position.
        if (__Usual.__InexactEquals(cSchedule, "A"))
        {
            iLine = nLine5 + 1;
            nCol = nCol4A - 1;
        }
        else if (__Usual.__InexactEquals(cSchedule, "B"))
        {
            iLine = nLine7 + 1;
            nCol = nCol5A - 1;
        }
        else if (__Usual.__InexactEquals(cSchedule, "D"))
        {
            iLine = nLine7 + 1;
            nCol = nCol7A - 1;
        }

        // Instr selects 21 as the last argument for B and D and 22 for the schedule A subtypes.
        FnSay(iLine, nCol, nPageTot, "$9,999,999.99", 2, true, false, Instr((string)cSchedule, "BD") ? 21 : 22);

        ntotal += nPageTot;

        if (nPage == nPages)
        {
            FnSay(nBotLine - 1, nCol, ntotal, "$9,999,999.99", 2, true, false, Instr((string)cSchedule, "BD") ? 21 : 22);
        }

        if (lElectronic)
        {
            // The summary line holds CFA4-PAGE, the schedule, the page number, the page total, the
            // grand total (empty except on the last page) and the page count. An example is
            // CFA4-PAGE,A1,3,120.00,860.00,3, with a trailing comma.
            AddOutPut("CFA4-PAGE");
            AddOutPut(cSchedule);
            AddOutPut(LTrim(Str2((__Float)nPage, 4)));
            AddOutPut(LTrim(Str3(nPageTot, 10, 2)));
            if (nPage == nPages)
            {
                AddOutPut(LTrim(Str3(ntotal, 10, 2)));
            }
            else
            {
                AddOutPut();
            }
            AddOutPut(LTrim(Str2((__Float)nPages, 4)));
            EndLine();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Starts a new page. It can first close the previous page with PageFooter, then advances the
    /// page counters and resets the page subtotal and row count. It then draws the titles, the
    /// file-number box, the draft stamp or the instructions, and the schedule's grid. Callers pass
    /// lfooter true for every page after the first.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cSchedule", "lfooter" })]
    public override __Usual PageHeader(params __Usual[] args)
    {
        __Usual cSchedule = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual lFooter = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        // When lfooter is omitted it means false, so no footer is printed.
        Default(ref lFooter, false);

        if (__Usual.__InexactEquals(lFooter, true))
        {
            PageFooter(cSchedule);
        }

        // Generate Page Header
        NewPage();
        // nPage counts within the schedule group for page x of y, while nPageNo continues the
        // report-wide numbering from the cover page.
        nPage++;
        nPageNo++;
        nPageTot = 0;
        nPageCnt = 0;

        // Place Headers on every schedule(!)
        if (sOutDevice == FormSymbols._print)
        {
            // Printer output uses fractional line positions for the title block; screen output
            // uses whole lines.
            TitleLine = 1.5;
            SubtitleLine = 2.75;
            ThirdHeaderLine = 4;
            FourthHeaderLine = 5.25;
        }
        else
        {
            TitleLine = 2;
            SubtitleLine = 3;
            ThirdHeaderLine = 4;
            FourthHeaderLine = 5;
        }
        // On the printer these four lines use their own rows (1.5, 2.5, 3.25 and 4), not the
        // stored positions. Later headers, such as the schedule subtitle, still use the stored
        // positions.
        FcSayPix(sOutDevice == FormSymbols._print ? (__Usual)1.5 : (__Usual)TitleLine, 15, "REPORT OF RECEIPTS AND EXPENDITURES", __Usual._NIL, 1, true, false, 34);
        FcSayPix(sOutDevice == FormSymbols._print ? (__Usual)2.5 : (__Usual)SubtitleLine, 15, "OF A POLITICAL COMMITTEE", __Usual._NIL, 1, true, false, 34);
        FcSayPix(sOutDevice == FormSymbols._print ? (__Usual)3.25 : (__Usual)ThirdHeaderLine, 15, "State Form 4606 (R13/11-05)", __Usual._NIL, 1, false, false, 42);
        FcSayPix(sOutDevice == FormSymbols._print ? (__Float)4 : FourthHeaderLine, 15, "Indiana Election Commission (IC 3-9-5-14)", __Usual._NIL, 1, false, false, 42);
        // The schedule label sits at nCol4B when the code compares equal to A, which by inexact
        // comparison includes A1 to A5, and at nCol5B otherwise.
        FcSayPix(TitleLine, __Usual.__InexactEquals(cSchedule, "A") ? nCol4B : nCol5B, "(CFA-4 SCHEDULE " + cSchedule + ")", __Usual._NIL, 3, true, false, 36);

        // Instr checks whether the schedule code occurs in 'B/D/A4/A5'. B, D, A4 and A5 get this
        // box layout, and A1 to A3 get the narrower one below.
        if (Instr((string)cSchedule, "B/D/A4/A5"))
        {
            // The left box's third argument is 12 for B and D and 13 for A4 and A5.
            DrawBox(6, nCol1A, Instr((string)cSchedule, "BD") ? 12 : 13, 69, 1);
            DrawBox(6, 71, 12, 96, 1);
            DrawBox(8, 71, 10, 96, 1);
            FcSay(7, 83, "FILE NUMBER", __Usual._NIL, 3, true, false, 32);
            FcSay(11, 73, "Page", __Usual._NIL, 1, false, false, 32);
            DrawLineUnder(11, 77, 11, 83, 1);
            FcSay(11, 85, "of", __Usual._NIL, 1, false, false, 32);
            DrawLineUnder(11, 87, 11, 94, 1);
            FcSay(9, 84, cCommID, __Usual._NIL, 3, false, false, 22);
            FnSay(11, 79, nPage, "9999", 1, false, false, 22);
            FnSay(11, 88, nPages, "9999", 1, false, false, 22);
        }
        else
        {
            DrawBox(6, nCol1A, 12, 67, 1);
            DrawBox(6, 69, 12, 96, 1);
            DrawBox(8, 69, 10, 96, 1);
            FcSay(7, 82, "FILE NUMBER", __Usual._NIL, 3, true, false, 32);
            FcSay(11, 71, "Page", __Usual._NIL, 1, false, false, 32);
            DrawLineUnder(11, 74, 11, 82, 1);
            FcSay(11, 83, "of", __Usual._NIL, 1, false, false, 32);
            DrawLineUnder(11, 85, 11, 94, 1);
            FcSay(9, 82, cCommID, __Usual._NIL, 3, false, false, 22);
            FnSay(11, 77, nPage, "9999", 1, false, false, 22);
            FnSay(11, 87, nPages, "9999", 1, false, false, 22);
        }
        // Screen output shows a DRAFT stamp with today's date and cStartTime in place of the
        // instructions.
        if (sOutDevice == FormSymbols._display)
        {
            FcSay(8, 36, "* DRAFT *", __Usual._NIL, 3, false, false, 38);
            FcSay(9, 36, XDateSpell(XDateToday(), false, false), __Usual._NIL, 3, false, false, 34);
            FcSay(10, 36, cStartTime, __Usual._NIL, 3, false, false, 34);
        }
        else
        {
            // Other output prints InstructArr's lines from row 6.4, 0.75 apart, so eight lines end
            // at 11.65.
            InstructionLines = (__Array)InstructArr(cSchedule);
            InstructionLine = 6.4;
            for (RowIndex = 1; RowIndex <= (int)ALen(InstructionLines); RowIndex++)
            {
                FcSayPix(InstructionLine, nCol1A + 1, InstructionLines[RowIndex - 1], __Usual._NIL, 1, false, false, 42);
                InstructionLine += 0.75;
            }
        }
        // Headers Schedule A
        if (__Usual.__InexactEquals(cSchedule, "A"))
        {
            // A2 starts its grid at 17, A3 to A5 at 19 and A1 at 18, each equal to that subtype's
            // nLine0 + 1 in INSchedA.
            if (__Usual.__InexactEquals(cSchedule, "A2"))
            {
                nLineNo = 17;
                FcSayPix(SubtitleLine, nCol4B, "CONTRIBUTIONS BY CORPORATIONS", __Usual._NIL, 3, true, false, 36);
            }
            else if (__Usual.__InexactEquals(cSchedule, "A4") || __Usual.__InexactEquals(cSchedule, "A5"))
            {
                nLineNo = 19;
                FcSayPix(SubtitleLine, nCol4B, "CONTRIBUTIONS BY", __Usual._NIL, 3, true, false, 36);
                FcSayPix(4, nCol4B, __Usual.__InexactEquals(cSchedule, "A4") ? "POLITICAL ACTION COMMITTEES" : "OTHER ORGANIZATIONS", __Usual._NIL, 3, true, false, 36);
            }
            else
            {
                nLineNo = 18;
                if (__Usual.__InexactEquals(cSchedule, "A1"))
                {
                    FcSayPix(SubtitleLine, nCol4B, "CONTRIBUTIONS BY INDIVIDUALS", __Usual._NIL, 3, true, false, 36);
                }
                else if (__Usual.__InexactEquals(cSchedule, "A3"))
                {
                    nLineNo = 19;
                    FcSayPix(SubtitleLine, nCol4B, "CONTRIBUTIONS BY", __Usual._NIL, 3, true, false, 36);
                    FcSayPix(ThirdHeaderLine, nCol4B, "LABOR ORGANIZATIONS", __Usual._NIL, 3, true, false, 36);
                }
            }
            // The column-header box starts four lines above the first row on the printer and five
            // on screen, so for A1 it starts at 14 or 13.
            BoxTopLine = nLineNo - (sOutDevice == FormSymbols._print ? 4 : 5);
            // A1 and A2 put this line at the third header row. The others use the fourth, because
            // their subtitle takes two rows.
            FcSayPix(Instr((string)cSchedule, "A1/A2") ? ThirdHeaderLine : FourthHeaderLine, nCol4B, "Itemized Contributions and Other Receipts", __Usual._NIL, 3, true, false, 35);

            // Base Box
            DrawBox(BoxTopLine, nCol1A, nBotLine, nCol6A, 1);

            // Column Headers
            DrawBox(BoxTopLine, nCol2A, nLine5, nCol4A, 1);
            DrawBox(BoxTopLine, nCol3A, nLine5, nCol5A, 1);
            // The nested boxes from nLine0 to nLine5, nLine1 to nLine4 and nLine2 to nLine3 draw
            // the five row bands.
            DrawBox(nLine0, nCol1A, nLine5, nCol6A, 1);
            DrawBox(nLine1, nCol1A, nLine4, nCol6A, 1);
            DrawBox(nLine2, nCol1A, nLine3, nCol6A, 1);
            FcSayPix(nLineNo - 3.25, 24, "CONTRIBUTOR'S FULL NAME AND OCCUPATION", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 3.25, 51, "TYPE OF CONTRIBUTION", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 3.25, 66, "COLUMN A", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 3.25, 78, "COLUMN B", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 3.25, 90, "DATE", __Usual._NIL, 3, true, false, 32);

            // Address Block
            FcSayPix(nLineNo - 2.5, 24, "FULL MAILING ADDRESS", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 2.5, 51, "OR OTHER RECEIPT", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 2.5, 66, "AMOUNT THIS", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 2.5, 78, "CUMULATIVE", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 2.5, 90, "RECEIVED", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 1.75, 25, "(street, number, city, state, ZIP code)", __Usual._NIL, 3, true, true, 32);
            FcSayPix(nLineNo - 1.75, 66, "PERIOD", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 1.75, 78, "YEAR-TO-DATE", __Usual._NIL, 3, true, false, 32);
            FcSayPix(nLineNo - 1.75, 90, "RECEIVED BY", __Usual._NIL, 3, true, false, 32);

            // Contribution Details
            for (RowIndex = 0; RowIndex <= 4; RowIndex++)
            {
                // Each of the five rows gets a number, a date box and the type checkboxes that
                // INSchedA ticks. RowTop uses the same eight-line step as INSchedA's rows.
                RowTop = nLineNo + RowIndex * 8;

                FcSayPix(sOutDevice == FormSymbols._print ? RowTop - 0.5 : RowTop, nCol1A + 1, Str2((__Float)(RowIndex + 1), 1) + ".", __Usual._NIL, 1, false, false, 42);
                DrawBox(RowTop - 1, nCol5A, RowTop + 3, nCol6A, 1);
                DrawCheckBox(RowTop, nCol2B, 1, false);
                DrawCheckBox(RowTop + 1, nCol2B, 1, false);
                DrawCheckBox(RowTop + 4, nCol2B, 1, false);
                DrawCheckBox(RowTop + 4, nCol2B + 8, 1, false);
                DrawCheckBox(RowTop + 5, nCol2B, 1, false);
                FcSay(RowTop, nCol2B + 2, "Direct", __Usual._NIL, 1, false, false, 32);
                FcSay(RowTop + 1, nCol2B + 2, "In-Kind (describe)", __Usual._NIL, 1, false, false, 32);
                FcSay(RowTop + 4, nCol2B + 2, "Interest", __Usual._NIL, 1, false, false, 32);
                FcSay(RowTop + 4, nCol2B + 10, "Loan", __Usual._NIL, 1, false, false, 32);
                FcSay(RowTop + 5, nCol2B + 2, "Misc. (specify)", __Usual._NIL, 1, false, false, 32);
                if (__Usual.__InexactEquals(cSchedule, "A1"))
                {
                    FcSay(RowTop + 6, nCol1A + 1, "Contributor's Occupation:", __Usual._NIL, 1, false, false, 42);
                }
            }

            // The subtotal and total blocks go under the grid, and PageFooter fills them later.
            DrawBox(nLine5, nCol1A, nLine5 + 2, nCol4A, 1);
            DrawBox(nLine5, nCol3A, nLine5 + 5, nCol4A, 1);
            FcSay(nLine5 + 1, nCol3A - 1, "SUBTOTAL THIS PAGE OF SCHEDULE A", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 2, nCol3A - 1, "TOTAL OF ALL PAGES OF SCHEDULE A ON THE LAST PAGE ONLY", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 1, nCol3A - 1, "(Enter total on ITEM 15a of the Summary Sheet)", __Usual._NIL, 2, true, true, 32);
        }
        else if (__Usual.__InexactEquals(cSchedule, "B"))
        {
            // Schedule B rows start at 17, matching INSchedB's row tops of 17 plus 6 per row.
            nLineNo = 17;
            BoxTopLine = nLineNo - (sOutDevice == FormSymbols._print ? 4 : 5);

            FcSayPix(SubtitleLine, nCol5B, "ITEMIZED EXPENDITURES", __Usual._NIL, 3, true, false, 36);

            // Base Box
            DrawBox(BoxTopLine, nCol1A, nBotLine, nCol7A, 1);
            DrawBox(BoxTopLine, nCol2A, nLine7, nCol6A, 1);
            DrawBox(BoxTopLine, nCol4A, nLine7, nCol5A, 1);
            DrawBox(BoxTopLine, nCol3A, nLine7, nCol5A, 1);
            DrawBox(nLine0, nCol1A, nLine7, nCol7A, 1);
            DrawBox(nLine1, nCol1A, nLine6, nCol7A, 1);
            DrawBox(nLine2, nCol1A, nLine5, nCol7A, 1);
            DrawBox(nLine3, nCol1A, nLine4, nCol7A, 1);

            // Column Headers
            FcSayPix(nLineNo - 3.25, 17, "RECIPIENT'S FULL NAME AND MAILING ADDRESS", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 40, "RECIPIENT'S OCCUPATION", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 58, "TYPE OF EXPENDITURE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 71, "COLUMN A", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 81, "COLUMN B", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 91, "DATE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 2.5, 17, "(street, number, city, state, ZIP code)", __Usual._NIL, 3, true, true, 42);
            // On the printer, a box is drawn around the occupation column header.
            if (sOutDevice == FormSymbols._print) { DrawBox(nLineNo - 2.5, nCol2A, nLine0, nCol3A, 1); }
            FcSayPix(nLineNo - 2.5, 58, "and", __Usual._NIL, 3, true, false, 42);

            FcSayPix(nLineNo - 2.5, 71, "AMOUNT THIS", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 2.5, 81, "CUMULATIVE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 2.5, 91, "OF EXPENDITURE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 40, "OFFICE SOUGHT (if applicable)", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 58, "PURPOSE (be specific)", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 71, "PERIOD", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 81, "YEAR-TO-DATE", __Usual._NIL, 3, true, false, 42);

            // Element Code Section
            for (RowIndex = 0; RowIndex <= 6; RowIndex++)
            {
                // Seven rows six lines apart, at the same tops that INSchedB uses for its rows.
                RowTop = nLineNo + RowIndex * 6;
                DrawBox(RowTop - 1, nCol1A, RowTop + 1, nCol1A + 9, 1);         // ELEMENT CODE BOX
                FcSay(RowTop, nCol1A + 1, "Code", __Usual._NIL, 1, false, false, 32);
                DrawBox(RowTop - 1, nCol2A, RowTop + 2, nCol3A, 1);
                DrawCheckBox(RowTop, nCol3B, 1, false);                         // COL DIRECT CHECK BOX [ ]
                DrawCheckBox(RowTop, nCol3B + 6, 1, false);                     // COL IN-KIND CHECK BOX
                DrawCheckBox(RowTop + 1, nCol3B, 1, false);                     // COL PAYMENT DEBT
                DrawCheckBox(RowTop + 2, nCol3B, 1, false);                     // COL RETURNED CONTRIBUTION
                DrawCheckBox(RowTop + 3, nCol3B, 1, false);                     // COL OTHER
                // DIRECT, IN-KIND, PAYMENT OF DEBT, RETURNED CONTRIBUTION, OTHER
                FcSay(RowTop, nCol3B + 2, "Direct", __Usual._NIL, 1, false, false, 41);
                FcSay(RowTop, nCol3B + 8, "In-Kind", __Usual._NIL, 1, false, false, 41);
                FcSay(RowTop + 1, nCol3B + 2, "Payment of Debt", __Usual._NIL, 1, false, false, 41);
                FcSay(RowTop + 2, nCol3B + 2, "Returned Contribution", __Usual._NIL, 1, false, false, 41);
                FcSay(RowTop + 3, nCol3B + 2, "Other", __Usual._NIL, 1, false, false, 41);
            }

            // Schedule B's subtotal block runs to nCol5A, and PageFooter right-aligns the amount
            // at nCol5A - 1.
            DrawBox(nLine7, nCol1A, nLine7 + 2, nCol5A, 1);
            DrawBox(nLine7, nCol4A, nLine7 + 5, nCol5A, 1);
            FcSay(nLine7 + 1, nCol3A - 1, "SUBTOTAL THIS PAGE OF SCHEDULE B", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 2, nCol3A - 1, "TOTAL OF ALL PAGES OF SCHEDULE B ON THE LAST PAGE ONLY", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 1, nCol3A - 1, "(Enter total on ITEM 17a of the Summary Sheet)", __Usual._NIL, 2, true, true, 32);
        }
        else if (__Usual.__InexactEquals(cSchedule, "D"))
        {
            // Schedule D reuses the B grid but draws no per-row boxes or checkboxes.
            nLineNo = 17;
            BoxTopLine = nLineNo - (sOutDevice == FormSymbols._print ? 4 : 5);

            FcSayPix(SubtitleLine, nCol5B, "DEBTS OWED BY THIS COMMITTEE", __Usual._NIL, 3, true, false, 36);

            // Base Box
            DrawBox(BoxTopLine, nCol1A, nBotLine, nCol7A, 1);
            DrawBox(BoxTopLine, nCol2A, nLine7, nCol6A, 1);
            DrawBox(BoxTopLine, nCol4A, nLine7, nCol5A, 1);
            DrawBox(BoxTopLine, nCol3A, nLine7, nCol5A, 1);
            DrawBox(nLine0, nCol1A, nLine7, nCol7A, 1);
            DrawBox(nLine1, nCol1A, nLine6, nCol7A, 1);
            DrawBox(nLine2, nCol1A, nLine5, nCol7A, 1);
            DrawBox(nLine3, nCol1A, nLine4, nCol7A, 1);

            // Column Headers
            FcSayPix(nLineNo - 3.25, 17, "CREDITOR'S OR LENTER'S NAME", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 40, "ENDORSER'S OR VENDOR'S", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 58, "AMOUNT", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 71, "DATE DEBT", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 81, "CUMULATIVE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 3.25, 91, "OUTSTANDING", __Usual._NIL, 3, true, false, 42);

            FcSayPix(nLineNo - 2.5, 17, "& MAILING ADDRESS", __Usual._NIL, 3, true, true, 42);
            if (sOutDevice == FormSymbols._print) { DrawBox(nLineNo - 2.5, nCol2A, nLine0, nCol3A, 1); }
            FcSayPix(nLineNo - 2.5, 71, "INCURRED", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 2.5, 81, "PAID", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 2.5, 91, "BALANCE THIS", __Usual._NIL, 3, true, false, 42);

            FcSayPix(nLineNo - 1.75, 17, "(street, number, city, state, ZIP code)", __Usual._NIL, 3, false, false, 42);
            FcSayPix(nLineNo - 1.75, 40, "(street, number, city, state, ZIP code)", __Usual._NIL, 3, false, false, 42);
            FcSayPix(nLineNo - 1.75, 58, "NATURE OF DEBT", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 81, "YEAR-TO-DATE", __Usual._NIL, 3, true, false, 42);
            FcSayPix(nLineNo - 1.75, 91, "PERIOD", __Usual._NIL, 3, true, false, 42);

            // The totals block sits under the last column, where PageFooter prints at nCol7A - 1.
            DrawBox(nLine7, nCol1A, nLine7 + 2, nCol7A, 1);
            DrawBox(nLine7, nCol6A, nLine7 + 5, nCol7A, 1);
            FcSay(nLine7 + 1, nCol6A - 1, "SUBTOTAL THIS PAGE OF SCHEDULE D", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 2, nCol6A - 1, "TOTAL OF ALL PAGES OF SCHEDULE D ON THE LAST PAGE ONLY", __Usual._NIL, 2, true, false, 32);
            FcSay(nBotLine - 1, nCol6A - 1, "(Enter total on ITEM 17a of the Summary Sheet)", __Usual._NIL, 2, true, true, 32);
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Runs the whole report. It scans receipts and then disbursements in date order up to dDate2,
    /// sorting each into period and year-to-date, itemized and unitemized totals and calling
    /// Itemize for in-period records, then runs LoanCheck. It then prints the cover page, counts
    /// Schedule A pages, writes the control CSV for electronic filing, runs the schedules and
    /// closes the files. An abort during the scans returns at once.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrinterExpose(params __Usual[] args)
    {
        __Float iDtb, iDta;
        bool lRet;
        __Float iYTD;
        string cTemp = "";
        __Float iX;

        // oComKsh is opened here in CODE order for the INDisbCat and XSayCode lookups, and closed
        // at the end of the method.
        oComKsh = new XUseFile("COM", "COM", true, false, 7);
        oComKsh.SetOrder("CODE");

        oRopnKsh.SetOrder("DATE");
        ReCalc(96);

        XSetPrintBar(dCycle1, dDate2, oRopnKsh, "DATE", oPrintBar);
        // The total fields start from the opening balances on the window, so cover-page item 16
        // becomes opening cash plus receipts.
        nTotalC = (__Float)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "OnHandSLE")), "Buffer");
        nTotalCY = (__Float)IVarGet(__Usual.ToObject(IVarGet(oParentWD, "YearSLE")), "Buffer");
        oFxHelp.CurrentText = "Searching Receipts File.";
        // Receipts are read in DATE order until a record dated after dDate2 or end of file.
        while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            lRet = true;
            // The scan skips records from another branch, and records with an empty occi field
            // unless their type is IK.
            if (__Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO) || (Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactNotEquals(oRopnKsh.FIELDGET(FormSymbols._otype), "IK")))
            {
                lRet = false;
            }
            if (lRet)
            {
                iDtb = (__Float)oRopnKsh.FIELDGET(FormSymbols._oamt);
                cTemp = (string)oRopnKsh.FIELDGET(FormSymbols._otype);
                // StateYTD gives the contributor's year-to-date amount. At or below nThreshold the
                // receipt counts as unitemized, and above it as itemized. Year columns take every
                // kept record; period columns take only records dated on or after dDate1.
                iYTD = (__Float)StateYTD(new __Usual(oRopnKsh));
                if (iYTD <= nThreshold)
                {
                    nUnCY += iDtb;
                    oFxUnCY.Buffer = Str3(nUnCY, 10, 2);
                    // IK receipts are also added to the matching expenditure totals.
                    if (__StringEquals(cTemp, "IK"))
                    {
                        nUnEY += iDtb;
                        oFxUnEY.Buffer = Str3(nUnEY, 10, 2);
                    }
                    if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        nUnC += iDtb;
                        oFxUnC.Buffer = Str3(nUnC, 10, 2);
                        if (__StringEquals(cTemp, "IK"))
                        {
                            nUnE += iDtb;
                            oFxUnE.Buffer = Str3(nUnE, 10, 2);
                        }
                        // Itemize is called only for in-period receipts, with the year-to-date
                        // amount, in both the itemized and the unitemized branch.
                        Itemize("C", new __Usual(oRopnKsh), Space(0), iYTD);
                    }
                }
                else
                {
                    nItemCY += iDtb;
                    oFxItemCY.Buffer = Str3(nItemCY, 10, 2);
                    if (__StringEquals(cTemp, "IK"))
                    {
                        nItemEY += iDtb;
                        oFxItemEY.Buffer = Str3(nItemEY, 10, 2);
                    }
                    if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        nItemC += iDtb;
                        oFxItemC.Buffer = Str3(nItemC, 10, 2);
                        if (__StringEquals(cTemp, "IK"))
                        {
                            nItemE += iDtb;
                            oFxItemE.Buffer = Str3(nItemE, 10, 2);
                        }
                        Itemize("C", new __Usual(oRopnKsh), Space(0), iYTD);
                    }
                }

                if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                {
                    nSubtotC += iDtb;
                    oFxSubtotC.Buffer = Str3(nSubtotC, 10, 2);
                    nTotalC += iDtb;
                    oFxTotalC.Buffer = Str3(nTotalC, 10, 2);
                }
                nSubTotCY += iDtb;
                oFxSubTotCY.Buffer = Str3(nSubTotCY, 10, 2);
                nTotalCY += iDtb;
                oFxTotalCY.Buffer = Str3(nTotalCY, 10, 2);

                if (__StringEquals(cTemp, "IK"))
                {
                    if ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        nSubtotE += iDtb;
                        oFxSubtotE.Buffer = Str3(nSubtotE, 10, 2);
                    }
                    nSubtotEY += iDtb;
                    oFxSubtotEY.Buffer = Str3(nSubtotEY, 10, 2);
                }
            }
            oPrintBar.Advance(1);
            oRopnKsh.Skip(1);
        }

        // Closing cash starts as total receipts less in-kind expenditures, and the disbursement
        // loop subtracts the rest. For example, opening cash of 1000 and receipts of 500 including
        // 100 IK give 1500 - 100 = 1400, and 300 of cash disbursements then leave 1100.
        nTotalE = nTotalC - nSubtotE;
        nTotalEY = nTotalCY - nSubtotEY;
        oFxTotalE.Buffer = Str3(nTotalE, 10, 2);
        oFxTotalEY.Buffer = Str3(nTotalEY, 10, 2);

        oEopnKsh.SetOrder("DATE");
        XSetPrintBar(dCycle1, dDate2, oEopnKsh, "DATE", oPrintBar);
        oFxHelp.CurrentText = "Searching Disbursements File.";
        while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
        {
            if (__Usual.__InexactEquals(PrintAbortCheck(), true))
            {
                return lSomethingPrinted;
            }
            lRet = true;
            if (__Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._fbranch), GLOnBRANCHNO) || (Empty(oEopnKsh.FIELDGET(FormSymbols._occi)) && __Usual.__InexactNotEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK")))
            {
                lRet = false;
            }
            if (lRet)
            {
                iDtb = (__Float)oEopnKsh.FIELDGET(FormSymbols._oamt);
                // IK disbursements count as zero here, because the receipt loop already added them
                // to the expenditure totals; Itemize still receives them.
                iDta = !__Usual.__InexactEquals(oEopnKsh.FIELDGET(FormSymbols._otype), "IK") ? iDtb : (__Float)0;

                iYTD = (__Float)StateYTD(new __Usual(oEopnKsh));
                if (iYTD <= nThreshold)
                {
                    nUnEY += iDta;
                    oFxUnEY.Buffer = Str3(nUnEY, 10, 2);
                    if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        nUnE += iDta;
                        oFxUnE.Buffer = Str3(nUnE, 10, 2);
                        Itemize("D", new __Usual(oEopnKsh), Space(0), iYTD);
                    }
                }
                else
                {
                    nItemEY += iDta;
                    oFxItemEY.Buffer = Str3(nItemEY, 10, 2);
                    if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                    {
                        nItemE += iDta;
                        oFxItemE.Buffer = Str3(nItemE, 10, 2);
                        Itemize("D", new __Usual(oEopnKsh), Space(0), iYTD);
                    }
                }

                if ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) >= dDate1)
                {
                    nSubtotE += iDta;
                    oFxSubtotE.Buffer = Str3(nSubtotE, 10, 2);
                    nTotalE -= iDta;
                    oFxTotalE.Buffer = Str3(nTotalE, 10, 2);
                }
                nSubtotEY += iDta;
                oFxSubtotEY.Buffer = Str3(nSubtotEY, 10, 2);
                nTotalEY -= iDta;
                oFxTotalEY.Buffer = Str3(nTotalEY, 10, 2);
            }
            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }
        oFxHelp.CurrentText = "Checking Loans.";
        // LoanCheck runs after both scans. Its nLoansTo and nDebtsBy feed the debts-by field and
        // cover-page item 19.
        LoanCheck();

        oFxDebtsBy.Buffer = Str3(nLoansTo + nDebtsBy, 10, 2);

        // Generate report

        oFxHelp.CurrentText = "Generating Report.";

        oPrintBar.UnitSize = 1;
        // Resets the progress bar to count oDclxxx records for the printing phase.
        oPrintBar.Range32 = new __Usual(new VO.Range(1, oDclxxx.RecCount));
        oPrintBar.Position = 1;
        oPrintBar.Show();

        // FORMNAME order groups records by rptform; the page count and Seek("A") below depend on
        // that grouping.
        oDclxxx.SetOrder("FORMNAME");

        aOutput = new __Array();
        cOutLine = Space(0);
        // The cover page comes first. It uses the totals above and loads cCommID for the schedule
        // headers.
        INCoverPage();

        oDclxxx.Seek("A", false, false);
        nPages = 0;
        // Schedule A pages are counted per rptform. Each run of equal rptform values adds the
        // ceiling of its size over five, so 12 A1 records and 3 A2 records give 3 + 1 = 4 pages.
        // nPages covers all A subtypes, so only the last A page gets the grand total.
        while (__StringEquals(SubStr3((string)oDclxxx.FIELDGET(FormSymbols._rptform), 1, 1), "A") && !(bool)oDclxxx.EoF)
        {
            iX = 0;
            cTemp = (string)oDclxxx.FIELDGET(FormSymbols._rptform);
            while (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), cTemp) && !(bool)oDclxxx.EoF)
            {
                iX++;
                oDclxxx.Skip(1);
            }
            nPages = (int)((__Usual)nPages + Ceil((__Usual)(iX / 5)));
        }

        if (lElectronic)
        {
            // All six files are erased first. The control file is then written and closed, and the
            // other files are created by the schedules that need them.
            FErase(cFileH);
            FErase(cFileC);
            FErase(cFileE);
            FErase(cFileD);
            FErase(cFileG);
            FErase(cFileP);
            pHeader = FCreate(cFileH, 0);
            FWrite(pHeader, "committeeId,committeeName,fileCreateDateTime,description" + "\r\n");
            FWrite(pHeader, cCmteID + ",");
            FWrite(pHeader, XBranchName() + ",");
            // The creation time is today's date plus the first five characters of the 24-hour
            // time, which are hours and minutes.
            FWrite(pHeader, DToC(XDateToday()) + " " + SubStr3(Time24(), 1, 5) + ",");
            FWrite(pHeader, (string)("CFA-4 upload for " + Send(new __Usual(oParentWD), "RptName") + "\r\n"));
            FClose(pHeader);
        }

        // The Schedule A page and total counters are reset once for all five subtypes, which share
        // page numbering. When there are no A records, none of the subtype calls is made.
        if (nPages > 0)
        {
            ntotal = 0;
            nPage = 0;
            INSchedA("A1");
            INSchedA("A2");
            INSchedA("A3");
            INSchedA("A4");
            INSchedA("A5");
        }
        // B and D are always called, and each resets its own counters.
        INSchedB();
        INSchedD();

        if (lElectronic)
        {
            // Only the files created during this run are closed.
            if (lOpenC) { FClose(pConts); }
            if (lOpenE) { FClose(pExpds); }
            if (lOpenD) { FClose(pDebts); }
            if (lOpenP) { FClose(pDebtP); }
        }

        oComKsh.Close();

        return lSomethingPrinted;
    }
}
