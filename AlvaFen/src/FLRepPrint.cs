/*
 * Builds a fixed-width electronic filing file and a matching printed report for report state FL
 * from receipt and disbursement tables. PrinterExpose drives the run: RptSearch walks both tables
 * between dDate1 and dDate2 and calls FLItemize for each qualifying row, which classifies the
 * payee, adds to running totals and per-form counters, and appends one or two rows to oDclxxx.
 * RptPrn then writes the H header record and the summary page, RptPrn2 prints each form section
 * (1C, 2E, 3D) and calls Output2File for one 245-character detail line per row, and a closing S
 * record carries the totals. InitFiles and InitValues must run first, because every later step
 * reads the tables and settings they store.
 */
using System;
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using Rt = XSharp.RT.Functions;

public class FLRepPrint : StateRepPrint
{
    /// <summary>
    /// Set by InitValues from boolean arguments through XLtoC. RptPrn shows "Yes" only when the
    /// value matches "Y", and writes all three flags, in this order, into the H record.
    /// </summary>
    private string cAmendment = "";
    private string cSpecial = "";
    private string cIndependent = "";
    private string cKey = "";
    private string cClient = "";
    /// <summary>
    /// Transfer totals are set only by InitValues, which zeroes them, and by the demo branch of
    /// RptPrn; they feed the Transfers summary line and the S record.
    /// </summary>
    private __Float nTransTotal;
    /// <summary>
    /// Sum and count of 3D rows, including the extra 3D rows FLItemize adds for supplement records
    /// flagged N or F.
    /// </summary>
    private __Float nOtherTotal;
    /// <summary>
    /// Row counts for forms 1C and 2E, printed on the summary page and written to the S record.
    /// </summary>
    private ushort nContRecs;
    private ushort nDisbRecs;
    private ushort nTransRecs;
    private ushort nOtherRecs;
    /// <summary>
    /// Running event numbers, one per form, incremented before use so the first event of each form
    /// is 000001. InitValues resets them. nDTransID is shared by plain 3D rows and by the extra 3D
    /// rows, so both draw from one sequence.
    /// </summary>
    private ushort nCTransID;
    private ushort nETransID;
    private ushort nDTransID;
    private ushort nFTransID;

    /// <summary>
    /// Static, so all instances share them. Output2File overwrites LineBuffer, DateText and
    /// FormCode for every row, and SayContType and SayExpType leave their last result here.
    /// </summary>
    internal static string LineBuffer = "";
    internal static string DateText = "";
    internal static string FormCode = "";
    internal static string ContTypeText = "";
    internal static string ExpTypeText = "";

    public FLRepPrint(params __Usual[] args) : base(args)
    {
    }

    /// <summary>
    /// Returns NIL when the array is null or too short, so callers may leave off trailing
    /// arguments. For example FLItemize("C", oRopnKsh) has two arguments, so position 2 comes back
    /// NIL.
    /// </summary>
    private static __Usual ArgAt(__Usual[] args, int nPos)
    {
        return args != null && args.Length > nPos ? args[nPos] : __Usual._NIL;
    }

    /// <summary>
    /// Uses the runtime's inexact equality, the same test as its = operator, so string matches
    /// follow that rule rather than the exact comparison of C# ==.
    /// </summary>
    private static bool Matches(__Usual uValue, __Usual uWith)
    {
        return __Usual.__InexactEquals(uValue, uWith);
    }

    /// <summary>
    /// Turns one receipt or disbursement row into report rows. Arguments are the loop code ("C" for
    /// receipts, "D" for disbursements), the data server positioned on the row, and an optional
    /// back-reference string. It fills payee name, address and category, picks the form and form
    /// code, adds the amount to the matching total, numbers the event, and appends the row to
    /// oDclxxx.
    /// </summary>
    public virtual __Usual FLItemize(params __Usual[] args)
    {
        __Usual cLoop = ArgAt(args, 0);
        __Usual oXopn = ArgAt(args, 1);
        __Usual cBackTrans = ArgAt(args, 2);
        // A missing back-reference becomes an empty string, so the trans field concatenation works
        // and the Empty test near the end can decide whether an extra 3D row is added.
        Rt.Default(ref cBackTrans, Core.Space(0));

        DataServer oSource = (DataServer)__Usual.ToObject(oXopn);
        // The payee file number; it is the seek key for oMaster, oMastr2 and oMasSup, and is
        // stored as 7-character text in the filenum field.
        uint nFile = (uint)oSource.FIELDGET(FormSymbols._oano);
        // The key letter chooses the branch below: I, P or M. Any other value leaves name,
        // category and occupation blank.
        string cMaster = ZipCodes.Functions.XGetOldKey(nFile, oMaster);
        string cCategory = Core.Space(0);
        string cRegNum = Core.Space(0);
        string cName = Core.Space(0);
        string cOccu = Core.Space(0);
        // Defaults to 24 spaces so that character 24 reads as a space when oMasSup has no row for
        // this file. A character 24 of N or F turns the category to C and triggers the extra 3D
        // row.
        string cUtil = Core.Space(24);
        string cMemoX = Core.Space(0);
        string cMemoText = Core.Space(0);
        string cDesc = "";
        // The shared address globals are reset for every row so that a payee not found, or a
        // branch that fills only some parts, does not carry over the previous payee's values.
        // Whatever is in them after the branches below is written to the row.
        ZipCodes.Functions.C_EMPL = Core.Space(34);
        ZipCodes.Functions.C_ADDR1 = Core.Space(34);
        ZipCodes.Functions.C_ADDR2 = Core.Space(34);
        ZipCodes.Functions.C_CITY = Core.Space(20);
        ZipCodes.Functions.C_STATE = Core.Space(2);
        ZipCodes.Functions.C_ZIP = Core.Space(10);

        if ((bool)oMasSup.Seek(nFile, false, false))
        {
            cUtil = (string)oMasSup.FIELDGET(FormSymbols._fcandinfo);
        }

        if (Matches(cMaster, "I"))
        {
            cCategory = "I";
            if (!(bool)oMaster.Seek(nFile, false, false))
            {
                // For key "I" and file 123, Str2 gives "    123", LTrim gives "123", and the name
                // becomes "I-123Not Found".
                cName = cMaster + "-" + Core.LTrim(Rt.Str2(nFile, 7)) + "Not Found";
            }
            else
            {
                // nStyle is set to 4 by InitValues.
                cName = ZipCodes.Functions.XMakeName((string)oMaster.FIELDGET(FormSymbols._fpref), (string)oMaster.FIELDGET(FormSymbols._ffirst), (string)oMaster.FIELDGET(FormSymbols._fmiddle), (string)oMaster.FIELDGET(FormSymbols._flast), (string)oMaster.FIELDGET(FormSymbols._fsuff), 0, nStyle);
            }
            cDesc = Core.SubStr3(cUtil, 24, 1);
            if (Matches(cDesc, "N") || Matches(cDesc, "F"))
            {
                cCategory = "C";
            }
            ZipCodes.Functions.XCAddr(oMaster, "H");

            cOccu = (string)oMaster.FIELDGET(FormSymbols._foccu);
        }
        else if (Matches(cMaster, "P"))
        {
            if (!(bool)oMaster.Seek(nFile, false, false))
            {
                cName = cMaster + "-" + Core.LTrim(Rt.Str2(nFile, 7)) + "Not Found";
            }
            else
            {
                cName = (string)oMaster.FIELDGET(FormSymbols._fcompany);

                // Instr("TREAS", title) is true when the uppercased title contains TREAS. The
                // oMastr2 address is used only when that row is found, the title matches, and at
                // least one address part is non-blank; otherwise the oMaster address is used.
                if ((bool)oMastr2.Seek(nFile, false, false) &&
                    Core.Instr("TREAS", Core.Upper((string)oMastr2.FIELDGET(FormSymbols._ftitle))) &&
                    !Rt.Empty(oMastr2.FIELDGET(FormSymbols._faddr1) + oMastr2.FIELDGET(FormSymbols._faddr2) + oMastr2.FIELDGET(FormSymbols._fcity) + oMastr2.FIELDGET(FormSymbols._fstate) + oMastr2.FIELDGET(FormSymbols._fzip)))
                {
                    ZipCodes.Functions.C_ADDR1 = (string)oMastr2.FIELDGET(FormSymbols._faddr1);
                    ZipCodes.Functions.C_ADDR2 = (string)oMastr2.FIELDGET(FormSymbols._faddr2);
                    ZipCodes.Functions.C_CITY = (string)oMastr2.FIELDGET(FormSymbols._fcity);
                    ZipCodes.Functions.C_STATE = (string)oMastr2.FIELDGET(FormSymbols._fstate);
                    ZipCodes.Functions.C_ZIP = (string)oMastr2.FIELDGET(FormSymbols._fzip);
                }
                else
                {
                    ZipCodes.Functions.C_ADDR1 = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                    ZipCodes.Functions.C_ADDR2 = (string)oMaster.FIELDGET(FormSymbols._faddr2);
                    ZipCodes.Functions.C_CITY = (string)oMaster.FIELDGET(FormSymbols._fcity);
                    ZipCodes.Functions.C_STATE = (string)oMaster.FIELDGET(FormSymbols._fstate);
                    ZipCodes.Functions.C_ZIP = (string)oMaster.FIELDGET(FormSymbols._fzip);
                }
            }

            cRegNum = ZipCodes.Functions.XGetStateID(oMaster);

            cDesc = (string)oMaster.FIELDGET(FormSymbols._ftype);

            // The first matching test wins, and the non-blank identifier test sits in the first
            // one. So type "O" with blank identifier info gives P, but type "O" with a non-blank
            // first 11 characters gives C.
            if (Matches(cDesc, "N") || Matches(cDesc, "F") || Matches(cDesc, "M") || Matches(cDesc, "P") || Matches(cDesc, "K") || Matches(cDesc, "U") || Matches(cDesc, "B") || Matches(cDesc, "Z") ||
                !Rt.Empty(Core.SubStr3((string)oMaster.FIELDGET(FormSymbols._fidinfo), 1, 11)))
            {
                cCategory = "C";
            }
            else if (Matches(cDesc, "O") || Matches(cDesc, "Y") || Matches(cDesc, "S") || Matches(cDesc, "G"))
            {
                cCategory = "P";
            }
            else if (Matches(cDesc, "I"))
            {
                cCategory = "I";
            }
            else if (Matches(cDesc, "L") || Matches(cDesc, "C") || Matches(cDesc, "W"))
            {
                cCategory = "B";
            }
            else
            {
                cCategory = "O";
            }

            // Type L always gets occupation "Partnership"; other types read it again from oMaster,
            // and it stays blank when the seek fails.
            if (Matches(cDesc, "L"))
            {
                cOccu = "Partnership";
            }
            else if ((bool)oMaster.Seek(nFile, false, false))
            {
                cOccu = (string)oMaster.FIELDGET(FormSymbols._foccu);
            }
        }
        else if (Matches(cMaster, "M"))
        {
            cCategory = "B";
            if (!(bool)oMaster.Seek(nFile, false, false))
            {
                cName = cMaster + "-" + Core.LTrim(Rt.Str2(nFile, 7)) + "Not Found";
            }
            else
            {
                cDesc = Core.SubStr3(cUtil, 24, 1);
                if (Matches(cDesc, "N") || Matches(cDesc, "F"))
                {
                    cCategory = "C";
                }
                cName = (string)oMaster.FIELDGET(FormSymbols._fcompany);
                ZipCodes.Functions.C_ADDR1 = (string)oMaster.FIELDGET(FormSymbols._faddr1);
                ZipCodes.Functions.C_CITY = (string)oMaster.FIELDGET(FormSymbols._fcity);
                ZipCodes.Functions.C_STATE = (string)oMaster.FIELDGET(FormSymbols._fstate);
                ZipCodes.Functions.C_ZIP = (string)oMaster.FIELDGET(FormSymbols._fzip);
            }
            cOccu = "Vendor";
        }
        // Dashes are removed from the ZIP for every branch, so "32301-1234" becomes "323011234".
        ZipCodes.Functions.C_ZIP = (string)ZipCodes.Functions.XStrTran(ZipCodes.Functions.C_ZIP, "-", Core.Space(0));

        string cType = (string)oSource.FIELDGET(FormSymbols._otype);
        __Date dFormDate = (__Date)oSource.FIELDGET(FormSymbols._odate);
        string cElection = (string)oSource.FIELDGET(FormSymbols._opgyr);
        string cItemCode = (string)oSource.FIELDGET(FormSymbols._ocode);

        __Float nAmount = (__Float)oSource.FIELDGET(FormSymbols._oamt);

        uint nRecord = (uint)oSource.RecNo;
        // Transaction number zero-padded to 7, so 4521 becomes "0004521". Output2File relies on
        // this fixed width when it reads the back-reference that follows.
        string cTrans = Rt.PadL(Core.LTrim(Rt.Str2((__Float)oSource.FIELDGET(FormSymbols._otrans), 7)), 7, "0");

        string cPurpose = "";
        // Disbursements always take the description; receipts take it only when the occi code is
        // contained in "+-". A non-empty comment then replaces it unless the occi code is
        // contained in "VW".
        if (Matches(cLoop, "D") || Core.Instr((string)oSource.FIELDGET(FormSymbols._occi), "+-"))
        {
            cPurpose = (string)oSource.FIELDGET(FormSymbols._odesc);
        }

        if (!Rt.Empty(oSource.FIELDGET(FormSymbols._ocommnt)))
        {
            if (!Core.Instr((string)oSource.FIELDGET(FormSymbols._occi), "VW"))
            {
                cPurpose = (string)oSource.FIELDGET(FormSymbols._ocommnt);
            }
        }

        string cForm;
        // Receipts always go to form 1C. Disbursements go to 2E, or to 3D when the type matches "M
        // ", which also sets the memo text and the X mark.
        if (Matches(cLoop, "D"))
        {
            cForm = "2E";
            if (Matches(cType, "M "))
            {
                cMemoText = "(SEE ITEMIZATION BELOW)";
            }
            if (Matches(oSource.FIELDGET(FormSymbols._otype), "M "))
            {
                cMemoX = "X";
            }
            if (Matches(cType, "M "))
            {
                cForm = "3D";
            }
        }
        else
        {
            cForm = "1C";
        }

        string cFormCode = "";
        string cEvent = "";
        // For 1C the form code follows the type (loan, refund, in-kind), then cash when occi
        // matches "$", else check. Loans and in-kind amounts get their own totals; everything else
        // goes to nRcptTotal.
        if (Matches(cForm, "1C"))
        {
            if (Matches(cType, "LO"))
            {
                cFormCode = "LOA";
            }
            else if (Matches(cType, "RF"))
            {
                cFormCode = "REF";
            }
            else if (Matches(cType, "IK"))
            {
                cFormCode = "INK";
            }
            else if (Matches(oSource.FIELDGET(FormSymbols._occi), "$"))
            {
                cFormCode = "CAS";
            }
            else
            {
                cFormCode = "CHE";
            }

            if (Matches(cType, "LO"))
            {
                nLoansTo += nAmount;
            }
            else if (Matches(cType, "IK"))
            {
                nInkTotal += nAmount;
            }
            else
            {
                nRcptTotal += nAmount;
            }

            nContRecs++;
            nCTransID++;
            // Event text is the counter padded to 6 with zeros, so counter 12 gives "000012".
            cEvent = Rt.PadL(Core.LTrim(Rt.Str2(nCTransID, 6)), 6, "0");
        }
        else if (Matches(cForm, "2E"))
        {
            // The tests run in order, so a purpose of "Refund of petty cash" gives PCS, not REF,
            // because the petty cash test comes first. Instr looks for the phrase inside the
            // uppercased purpose.
            if (Matches(cType, "CP"))
            {
                cFormCode = "CCP";
            }
            else if (Core.Instr("PETTY CASH", Core.Upper(cPurpose)))
            {
                cFormCode = "PCS";
            }
            else if (Core.Instr("REFUND", Core.Upper(cPurpose)))
            {
                cFormCode = "REF";
            }
            else if (Matches(cType, "TO"))
            {
                cFormCode = "TOA";
            }
            else if (!Rt.Empty(oSource.FIELDGET(FormSymbols._occi)))
            {
                cFormCode = "MON";
            }
            else
            {
                cFormCode = Core.Space(0);
            }

            // Every 2E amount goes to nDisbTotal whatever code was chosen, including an empty
            // code.
            nDisbTotal += nAmount;
            nDisbRecs++;
            nETransID++;
            cEvent = Rt.PadL(Core.LTrim(Rt.Str2(nETransID, 6)), 6, "0");
        }
        else if (Matches(cForm, "3D"))
        {
            // Memo disbursements on form 3D count toward the other-distributions totals, not
            // toward nDisbTotal.
            nOtherTotal += nAmount;
            nOtherRecs++;

            nDTransID++;
            cEvent = Rt.PadL(Core.LTrim(Rt.Str2(nDTransID, 6)), 6, "0");
        }
        else if (Matches(cForm, "4F"))
        {
            nFTransID++;
            cEvent = Rt.PadL(Core.LTrim(Rt.Str2(nFTransID, 6)), 6, "0");
        }

        if (Rt.Empty(ZipCodes.Functions.C_ADDR1) && !Rt.Empty(ZipCodes.Functions.C_ADDR2))
        {
            ZipCodes.Functions.C_ADDR1 = ZipCodes.Functions.C_ADDR2;
            ZipCodes.Functions.C_ADDR2 = Core.Space(0);
        }

        // Appends a new row and fills it field by field. rptform holds the form that RptPrn2 seeks
        // on, util holds the loop code, and record holds the source record number.
        oDclxxx.NoLockAppend();
        oDclxxx.FIELDPUT(FormSymbols._key, cMaster);
        oDclxxx.FIELDPUT(FormSymbols._filenum, Rt.Str2(nFile, 7));
        oDclxxx.FIELDPUT(FormSymbols._regnum, cRegNum);
        oDclxxx.FIELDPUT(FormSymbols._name, cName);
        oDclxxx.FIELDPUT(FormSymbols._address1, ZipCodes.Functions.C_ADDR1);
        oDclxxx.FIELDPUT(FormSymbols._address2, ZipCodes.Functions.C_ADDR2);
        oDclxxx.FIELDPUT(FormSymbols._city, ZipCodes.Functions.C_CITY);
        oDclxxx.FIELDPUT(FormSymbols._state, ZipCodes.Functions.C_STATE);
        oDclxxx.FIELDPUT(FormSymbols._zip, ZipCodes.Functions.C_ZIP);
        oDclxxx.FIELDPUT(FormSymbols._occupation, cOccu);
        oDclxxx.FIELDPUT(FormSymbols._employer, ZipCodes.Functions.C_EMPL);
        oDclxxx.FIELDPUT(FormSymbols._type, cType);
        oDclxxx.FIELDPUT(FormSymbols._form, cFormCode);
        oDclxxx.FIELDPUT(FormSymbols._itemdate, dFormDate);
        oDclxxx.FIELDPUT(FormSymbols._amount, nAmount);
        oDclxxx.FIELDPUT(FormSymbols._event, cEvent);
        oDclxxx.FIELDPUT(FormSymbols._util, cLoop);
        oDclxxx.FIELDPUT(FormSymbols._rptform, cForm);
        oDclxxx.FIELDPUT(FormSymbols._election, cElection);
        oDclxxx.FIELDPUT(FormSymbols._itemcode, cItemCode);
        oDclxxx.FIELDPUT(FormSymbols._purpose, cPurpose);
        oDclxxx.FIELDPUT(FormSymbols._category, cCategory);
        oDclxxx.FIELDPUT(FormSymbols._record, nRecord);
        // The trans field is the 7-character transaction number followed by any back-reference.
        // Output2File reads characters 8 to 20 of it for 3D lines.
        oDclxxx.FIELDPUT(FormSymbols._trans, (__Usual)cTrans + cBackTrans);
        oDclxxx.FIELDPUT(FormSymbols._memox, cMemoX);
        oDclxxx.FIELDPUT(FormSymbols._memotext, cMemoText);
        if (!Rt.Empty(cUtil))
        {
            // Only a row that was not itself given a back-reference gets an extra row, so children
            // itemized from RptSearch with a reference never add a second one.
            if ((Matches(Core.SubStr3(cUtil, 24, 1), "N") || Matches(Core.SubStr3(cUtil, 24, 1), "F")) && Rt.Empty(cBackTrans))
            {
                // Built from the first row's event before cEvent is replaced. With report type
                // "G2" and event "000004" it is the 4-digit year of dDate2, then "G2 ", then
                // "000004", 13 characters in all.
                cBackTrans = Rt.Str2(Rt.Year(dDate2), 4) + Rt.PadR(cRptType, 3, " ") + cEvent;
                nDTransID++;
                cEvent = Rt.PadL(Core.LTrim(Rt.Str2(nDTransID, 6)), 6, "0");

                oDclxxx.NoLockAppend();
                oDclxxx.FIELDPUT(FormSymbols._key, cMaster);
                oDclxxx.FIELDPUT(FormSymbols._filenum, Rt.Str2(nFile, 7));
                oDclxxx.FIELDPUT(FormSymbols._regnum, cRegNum);
                oDclxxx.FIELDPUT(FormSymbols._name, cName);
                oDclxxx.FIELDPUT(FormSymbols._address1, ZipCodes.Functions.C_ADDR1);
                oDclxxx.FIELDPUT(FormSymbols._address2, ZipCodes.Functions.C_ADDR2);
                oDclxxx.FIELDPUT(FormSymbols._city, ZipCodes.Functions.C_CITY);
                oDclxxx.FIELDPUT(FormSymbols._state, ZipCodes.Functions.C_STATE);
                oDclxxx.FIELDPUT(FormSymbols._zip, ZipCodes.Functions.C_ZIP);
                oDclxxx.FIELDPUT(FormSymbols._occupation, cOccu);
                oDclxxx.FIELDPUT(FormSymbols._employer, ZipCodes.Functions.C_EMPL);
                oDclxxx.FIELDPUT(FormSymbols._type, cType);
                oDclxxx.FIELDPUT(FormSymbols._form, cFormCode);
                oDclxxx.FIELDPUT(FormSymbols._itemdate, dFormDate);
                oDclxxx.FIELDPUT(FormSymbols._amount, nAmount);
                oDclxxx.FIELDPUT(FormSymbols._event, cEvent);
                oDclxxx.FIELDPUT(FormSymbols._util, cLoop);
                // The extra row is forced to form 3D with a new nDTransID event, but keeps the
                // first row's form code, amount and other details.
                oDclxxx.FIELDPUT(FormSymbols._rptform, "3D");
                oDclxxx.FIELDPUT(FormSymbols._election, cElection);
                oDclxxx.FIELDPUT(FormSymbols._itemcode, cItemCode);
                oDclxxx.FIELDPUT(FormSymbols._purpose, cPurpose);
                oDclxxx.FIELDPUT(FormSymbols._category, cCategory);
                oDclxxx.FIELDPUT(FormSymbols._record, nRecord);
                oDclxxx.FIELDPUT(FormSymbols._trans, (__Usual)cTrans + cBackTrans);
                oDclxxx.FIELDPUT(FormSymbols._memox, cMemoX);
                oDclxxx.FIELDPUT(FormSymbols._memotext, cMemoText);
                // The amount is counted again in the other-distributions totals, on top of the
                // total the first row already added to.
                nOtherTotal += nAmount;
                nOtherRecs++;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Stores the eight tables by position: master, second master, master supplement, output rows,
    /// receipts, disbursements, log history, and one more table. Callers must pass them in exactly
    /// this order.
    /// </summary>
    public virtual __Usual InitFiles(params __Usual[] args)
    {
        oMaster = (XUseFile)__Usual.ToObject(ArgAt(args, 0));
        oMastr2 = (XUseFile)__Usual.ToObject(ArgAt(args, 1));
        oMasSup = (XUseFile)__Usual.ToObject(ArgAt(args, 2));
        oDclxxx = (XUseFile)__Usual.ToObject(ArgAt(args, 3));
        oRopnKsh = (XUseFile)__Usual.ToObject(ArgAt(args, 4));
        oEopnKsh = (XUseFile)__Usual.ToObject(ArgAt(args, 5));
        oLogHis = (XUseFile)__Usual.ToObject(ArgAt(args, 6));
        oCpgKsh = (XUseFile)__Usual.ToObject(ArgAt(args, 7));
        return __Usual._NIL;
    }

    /// <summary>
    /// Takes nine positional arguments: start and end dates, three boolean flags, report type,
    /// output file name, progress bar and help text. It also resets every total and counter, so a
    /// second run starts at zero and restarts events at 000001.
    /// </summary>
    public override __Usual InitValues(params __Usual[] args)
    {
        dDate1 = (__Date)ArgAt(args, 0);
        dDate2 = (__Date)ArgAt(args, 1);
        cAmendment = ZipCodes.Functions.XLtoC((bool)ArgAt(args, 2));
        cSpecial = ZipCodes.Functions.XLtoC((bool)ArgAt(args, 3));
        cIndependent = ZipCodes.Functions.XLtoC((bool)ArgAt(args, 4));
        cRptType = (string)ArgAt(args, 5);
        cFilename = (string)ArgAt(args, 6);
        oPrintBar = (XProgressBar)__Usual.ToObject(ArgAt(args, 7));
        oFxHelp = (XFixedText)__Usual.ToObject(ArgAt(args, 8));

        // nStyle is the name style passed to XMakeName in FLItemize.
        nStyle = 4;
        cRptState = "FL";

        nRcptTotal = 0;
        nLoansTo = 0;
        nInkTotal = 0;
        nDisbTotal = 0;
        nTransTotal = 0;
        nOtherTotal = 0;
        nContRecs = 0;
        nDisbRecs = 0;
        nTransRecs = 0;
        nOtherRecs = 0;
        nCTransID = 0;
        nETransID = 0;
        nDTransID = 0;
        nFTransID = 0;
        return __Usual._NIL;
    }

    /// <summary>
    /// Formats the current oDclxxx row into one detail line of the file. It must be called while
    /// that row is current, before the caller skips on.
    /// </summary>
    public virtual unsafe __Usual Output2File(params __Usual[] args)
    {
        FormCode = Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._rptform), 1, 2);
        // The line starts with the second character of the form, so "1C" gives "C", followed by
        // the 6-character event.
        LineBuffer = Core.SubStr3(FormCode, 2, 1) + Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._event), 1, 6);
        // Takes characters 1-2, 4-5 and 7-10 of the DToC text, so a date shown as AB/CD/EFGH
        // becomes ABCDEFGH. This works only when the date format places its parts at those
        // positions.
        DateText = Rt.DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate));
        LineBuffer = LineBuffer + Core.SubStr3(DateText, 1, 2)
            + Core.SubStr3(DateText, 4, 2)
            + Core.SubStr3(DateText, 7, 4);
        // The name field is 70 characters either way: other categories pad the stored name, while
        // individuals rebuild it from oMaster as last 30 + suffix 10 + first 20 + middle 10. Val
        // turns the stored 7-character file number back into the seek key.
        if (!Matches(oDclxxx.FIELDGET(FormSymbols._category), "I"))
        {
            LineBuffer = LineBuffer + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._name), 70, " ");
        }
        else
        {
            oMaster.Seek(Rt.Val((string)oDclxxx.FIELDGET(FormSymbols._filenum)), false, false);
            LineBuffer = LineBuffer + Rt.PadR(oMaster.FIELDGET(FormSymbols._flast), 30, " ")
                + Rt.PadR(oMaster.FIELDGET(FormSymbols._fsuff), 10, " ")
                + Rt.PadR(oMaster.FIELDGET(FormSymbols._ffirst), 20, " ")
                + Rt.PadR(oMaster.FIELDGET(FormSymbols._fmiddle), 10, " ");
        }
        // Address lines take 30 characters each and the city 30. The state is written as stored,
        // and the ZIP without dashes, padded to 9.
        LineBuffer = LineBuffer + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._address1), 30, " ")
            + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._address2), 30, " ");

        LineBuffer = LineBuffer + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._city), 30, " ");

        LineBuffer = LineBuffer + (string)oDclxxx.FIELDGET(FormSymbols._state)
            + Rt.PadR(Rt.StrTran(oDclxxx.FIELDGET(FormSymbols._zip), "-"), 9, " ");
        if (Matches(FormCode, "1C"))
        {
            LineBuffer = LineBuffer + Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._category), 1, 1);
            // Occupation is written only for amounts over 100; otherwise the 20 columns are blank.
            LineBuffer = LineBuffer + (oDclxxx.FIELDGET(FormSymbols._amount) > 100 ? Rt.PadR(oDclxxx.FIELDGET(FormSymbols._occupation), 20, " ") : Core.Space(20));

            LineBuffer = LineBuffer + Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._form), 1, 3);
            LineBuffer = LineBuffer + (Matches(oDclxxx.FIELDGET(FormSymbols._type), "IK") ? Rt.PadR(oDclxxx.FIELDGET(FormSymbols._purpose), 22, " ") : Core.Space(22));

            LineBuffer = LineBuffer + Core.Space(3);
            // Str3 gives "    125.50" for 125.50. Removing the point and trimming leaves "12550",
            // and padding with zeros gives "0000012550": the amount in cents, 10 digits.
            LineBuffer = LineBuffer + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 10, 2), ".")), 10, "0");
        }
        else if (Matches(FormCode, "2E"))
        {
            LineBuffer = LineBuffer + Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._form), 1, 3);
            LineBuffer = LineBuffer + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._purpose), 40, " ");
            LineBuffer = LineBuffer + Core.Space(3);
            LineBuffer = LineBuffer + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 10, 2), ".")), 10, "0");
        }
        else if (Matches(FormCode, "3D"))
        {
            // Characters 8 to 20 of the trans field are the 13-character back-reference that
            // follows the 7-digit transaction number. When there is no reference this piece is
            // shorter, and the final PadR still fills the line.
            LineBuffer = LineBuffer + Core.SubStr3((string)oDclxxx.FIELDGET(FormSymbols._trans), 8, 13);

            LineBuffer = LineBuffer + "N";

            LineBuffer = LineBuffer + Rt.PadR(oDclxxx.FIELDGET(FormSymbols._purpose), 31, " ");
            LineBuffer = LineBuffer + Core.Space(3);
            LineBuffer = LineBuffer + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3((__Float)oDclxxx.FIELDGET(FormSymbols._amount), 10, 2), ".")), 10, "0");
        }

        // Every record is padded to 245 characters, and PadR also cuts a longer one to that width,
        // followed by CR LF.
        Core.FWrite((IntPtr)pHandle, Rt.PadR(LineBuffer, 245, " ") + "\r\n");
        return __Usual._NIL;
    }

    /// <summary>
    /// Starts a page. When a page is already open it first closes it: a box on pages after the
    /// first, a "Continued" footer, then a new page. Page 1 gets the report title; later pages get
    /// the section title for cCat and, except on the summary page, column headings.
    /// </summary>
    public override __Usual PageHeader(params __Usual[] args)
    {
        __Usual cCat = ArgAt(args, 0);
        string cTitle = "";

        if (nPageNo > 0)
        {
            if (nPageNo > 1)
            {
                DrawBox(3, nBegCol - 1, nLineNo, nEndCol, 1);
            }
            PageFooter("Continued");
            NewPage();
        }
        nPageNo++;
        // nPageCnt restarts so the letter labels in RptPrn2 begin at A on each page.
        nPageCnt = 0;
        if (nPageNo == 1)
        {
            FcSay(2, nBegCol, "Florida Treasurers Report", __Usual._NIL, 1, true, false, 3);
            FcSay(2, nEndCol, Core.Upper(Core.RTrim(ZipCodes.Functions.XBranchName())), __Usual._NIL, 2, false, false, 2);
            nLineNo = 3;
            Midline(0.5);
        }
        else
        {
            // 3D and 4F share one title; an unknown category leaves the title empty.
            if (Matches(cCat, "1C"))
            {
                cTitle = "Contributions";
            }
            else if (Matches(cCat, "2E"))
            {
                cTitle = "Expenditures";
            }
            else if (Matches(cCat, "3D"))
            {
                cTitle = "Other Distributions";
            }
            else if (Matches(cCat, "4F"))
            {
                cTitle = "Other Distributions";
            }
            else if (Matches(cCat, "S"))
            {
                cTitle = "Summary Page";
            }
            FcSay(2, nBegCol, cTitle, __Usual._NIL, 1, true, false, 3);
            FcSay(2, nEndCol, ZipCodes.Functions.XBranchName(), __Usual._NIL, 2, false, false, 2);
            nLineNo = 3;
            Midline(0.5);
            // Column headings are skipped on the summary page. Contributions add Empl/Occ and Type
            // columns, and expenditures add Purpose.
            if (!Matches(cCat, "S"))
            {
                FcSay(nLineNo, 9, "Name, Address", __Usual._NIL, 1, true, false, 1);
                if (Matches(cCat, "1C"))
                {
                    FcSay(nLineNo, 45, "Empl/Occ", __Usual._NIL, 1, true, false, 1);
                    FcSay(nLineNo, 60, "Type", __Usual._NIL, 1, true, false, 1);
                }
                else if (Matches(cCat, "2E"))
                {
                    FcSay(nLineNo, 45, "Purpose", __Usual._NIL, 1, true, false, 1);
                }
                FcSay(nLineNo, nRightCol - 15, "Date", __Usual._NIL, 3, true, false, 1);
                FcSay(nLineNo, nRightCol, "Amount", __Usual._NIL, 2, true, false, 1);
                AddLine(1);
                Midline(1);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs a whole report: it sets the columns, builds the oDclxxx rows through RptSearch, then
    /// creates the output file, prints through RptPrn, and closes the file. The returned value is
    /// lSomethingPrinted in both paths.
    /// </summary>
    public override unsafe __Usual PrinterExpose(params __Usual[] args)
    {
        ReCalc(96);

        nLeftCol = nBegCol + 1;
        nRightCol = nEndCol - 1;
        // When RptSearch returns false after an abort, nothing is printed and no output file is
        // created.
        if (!(bool)RptSearch())
        {
            return lSomethingPrinted;
        }
        oMaster.SetOrder("FILE");
        oMastr2.SetOrder("FILE");
        oMasSup.SetOrder("FILE");
        oDclxxx.SetOrder("FORMDATE");
        oDclxxx.GoTop();
        oPrintBar.UnitSize = 1;
        // The progress bar now counts oDclxxx rows, which RptPrn2 advances one at a time.
        oPrintBar.Range32 = new Range(1, oDclxxx.RecCount);
        oPrintBar.Position = 1;
        oPrintBar.Show();
        oFxHelp.Buffer = "Generating Report";
        oRopnKsh.SetOrder("FILE");
        oEopnKsh.SetOrder("FILE");
        oPrintBar.InitShow(oDclxxx.RecCount);

        // The handle lives in a field because RptPrn and Output2File write to it as well. The file
        // must be created before RptPrn runs.
        pHandle = (void*)Core.FCreate(cFilename, 0);

        RptPrn();

        PageFooter("End of Report");

        Core.FClose((IntPtr)pHandle);

        return lSomethingPrinted;
    }

    /// <summary>
    /// Prints the summary page and writes the H record, then prints the three sections, which write
    /// the detail lines, then writes the S record. The order of writes decides the order of records
    /// in the file.
    /// </summary>
    public virtual unsafe __Usual RptPrn(params __Usual[] args)
    {
        string cDate = "";
        string cLine = "";

        // Rows are read in ElleliaOrd01 order, which the section seeks below rely on to find each
        // form's rows together.
        oDclxxx.SetOrder("ElleliaOrd01");

        // With no rows it shows a message and returns false before any header. PrinterExpose still
        // writes its footer and closes the file it created.
        if (Matches(oDclxxx.RecCount, 0))
        {
            ZipCodes.Functions.MsgBox("Nothing Found between " + Rt.DToC(dDate1) + " and " + Rt.DToC(dDate2));
            return false;
        }

        var oBranch = ZipCodes.Functions.GLOoIVBRANCH;

        // The summary page and H record are produced only when no page has been started yet.
        if (nPageNo == 0)
        {
            PageHeader();

            oBranch.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
            FcSay(nLineNo, nLeftCol, "Committee Name:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, oBranch.FIELDGET(FormSymbols._f20brn), __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Committee ID:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, oBranch.FIELDGET(FormSymbols._f20cid), __Usual._NIL, 1, false, false, 2);

            if (ZipCodes.Functions.GLOlCANDIDATE)
            {
                FcSay(nLineNo, 40, "Office Sought:", __Usual._NIL, 1, true, false, 1);
                FcSay(nLineNo, 60, Core.RTrim((string)oBranch.FIELDGET(FormSymbols._fofcdesc)) + " " + Core.RTrim((string)oBranch.FIELDGET(FormSymbols._fjurdesc)) + " " + Core.LTrim((string)oBranch.FIELDGET(FormSymbols._fdistrict)), __Usual._NIL, 1, true, false, 1);
            }
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Address:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, oBranch.FIELDGET(FormSymbols._f20street), __Usual._NIL, 1, false, false, 2);
            AddLine(1);

            FcSay(nLineNo, 20, Core.RTrim((string)oBranch.FIELDGET(FormSymbols._f20city)) + " " + oBranch.FIELDGET(FormSymbols._f20st) + " " + oBranch.FIELDGET(FormSymbols._f20zip), __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Report Type:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, SayRptType(), __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Amendment?", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, Matches(cAmendment, "Y") ? "Yes" : "No", __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Special Election?", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 20, Matches(cSpecial, "Y") ? "Yes" : "No", __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Independent Expenditure Report?", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 35, Matches(cIndependent, "Y") ? "Yes" : "No", __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            FcSay(nLineNo, nLeftCol, "Electronic Filing Version:", __Usual._NIL, 1, true, false, 1);
            FcSay(nLineNo, 35, "VERSION71999", __Usual._NIL, 1, false, false, 2);
            AddLine(2);

            /* Header Info for File */

            cLine = "H" + Rt.PadR(Core.LTrim((string)oBranch.FIELDGET(FormSymbols._f20brn)), 70, " ");
            // The committee ID is trimmed and left-padded with zeros to 5, so "42" becomes
            // "00042".
            cLine = cLine + Rt.PadL(Core.RTrim((string)oBranch.FIELDGET(FormSymbols._f20cid)), 5, "0");
            cLine = cLine + Rt.PadR(Core.RTrim((string)oBranch.FIELDGET(FormSymbols._fofcdesc)) + " " + Core.RTrim((string)oBranch.FIELDGET(FormSymbols._fjurdesc)) + " " + Core.LTrim((string)oBranch.FIELDGET(FormSymbols._fdistrict)), 50, " ");
            // Street takes 30 characters, followed by 30 blanks where a second address line would
            // go.
            cLine = cLine + Rt.PadR(oBranch.FIELDGET(FormSymbols._f20street), 30, " ") + Core.Space(30);
            cLine = cLine + Rt.PadR(oBranch.FIELDGET(FormSymbols._f20city), 30, " ");
            cLine = cLine + (string)oBranch.FIELDGET(FormSymbols._f20st);
            cLine = cLine + Rt.PadR(Rt.StrTran(oBranch.FIELDGET(FormSymbols._f20zip), "-"), 9, " ");

            cLine = cLine + Rt.PadR(cRptType, 3, " ");
            cLine = cLine + cAmendment + cSpecial + cIndependent;
            cLine = cLine + "VERSION1799";

            // Written before any section, so the H record is the first line of the file.
            Core.FWrite((IntPtr)pHandle, Rt.PadR(cLine, 245, " ") + "\r\n");

            /* End Header Info for File */
            AddLine(1);

            FcSay(nLineNo, nLeftCol, "Report Dates: ", __Usual._NIL, 1, true, false, 2);
            FcSay(nLineNo, 25, Rt.DToC(dDate1) + " to " + Rt.DToC(dDate2), __Usual._NIL, 1, false, false, 2);
            AddLine(2);
            FcSay(nLineNo, nLeftCol, "Output File Name: ", __Usual._NIL, 1, true, false, 2);
            FcSay(nLineNo, 25, cFilename, __Usual._NIL, 1, false, false, 2);
            AddLine(3);
            FcSay(nLineNo, nLeftCol, "Contributions", __Usual._NIL, 1, true, false, 2);
            AddLine(2);
            FcSay(nLineNo, 10, "Cash and Checks", __Usual._NIL, 1, false, false, 2);
            // These counts and totals are complete here because RptSearch already ran FLItemize
            // for every row before RptPrn is called.
            FnSay(nLineNo, 45, nContRecs, "9,999", 1, true, false, 2);
            FnSay(nLineNo, 60, nRcptTotal, "9,999,999.99", 2, true, false, 2);

            AddLine(2);

            FcSay(nLineNo, 10, "Loans", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 60, nLoansTo, "9,999,999.99", 2, true, false, 2);
            AddLine(2);

            FcSay(nLineNo, 10, "In-Kind", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 60, nInkTotal, "9,999,999.99", 2, true, false, 2);
            AddLine(3);

            FcSay(nLineNo, nLeftCol, "Expenditures", __Usual._NIL, 1, true, false, 2);
            AddLine(2);

            FcSay(nLineNo, 10, "Monetary Expenditures", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 45, nDisbRecs, "9,999", 1, true, false, 2);
            FnSay(nLineNo, 60, nDisbTotal, "9,999,999.99", 2, true, false, 2);
            AddLine(2);

            // In demo mode the transfer line and the S record show a fixed total of 5000 and one
            // record.
            if (ZipCodes.Functions.GLOlDEMO)
            {
                nTransTotal = 5000;
                nTransRecs = 1;
            }

            FcSay(nLineNo, 10, "Transfers", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 45, nTransRecs, "9,999", 1, true, false, 2);
            FnSay(nLineNo, 60, nTransTotal, "9,999,999.99", 2, true, false, 2);

            AddLine(2);

            FcSay(nLineNo, 10, "Other Distributions", __Usual._NIL, 1, false, false, 2);
            FnSay(nLineNo, 45, nOtherRecs, "9,999", 1, true, false, 2);
            FnSay(nLineNo, 60, nOtherTotal, "9,999,999.99", 2, true, false, 2);
            AddLine(2);
        }

        // Sections are printed, and their detail lines written, in the order 1C, 2E, 3D.
        RptPrn2("1C");
        RptPrn2("2E");
        RptPrn2("3D");

        if (ZipCodes.Functions.GLOlDEMO)
        {
            // DToS gives year, month, day as 8 digits; taking characters 5-8 and then 1-4 reorders
            // them to month, day, year.
            cDate = Rt.DToS(dDate1);
            cLine = "F000001"
                + Core.SubStr3(cDate, 5, 4) + Core.SubStr3(cDate, 1, 4);
            cLine = cLine + Rt.PadR(oBranch.FIELDGET(FormSymbols._f20brn), 70, " ");
            cLine = cLine + Rt.PadR(oBranch.FIELDGET(FormSymbols._f20street), 60, " ");
            cLine = cLine + Rt.PadR(oBranch.FIELDGET(FormSymbols._f20city), 30, " ");
            cLine = cLine + (string)oBranch.FIELDGET(FormSymbols._f20st);
            // The ZIP is split as characters 1-5 and 7-10, skipping the character in position 6.
            cLine = cLine + Core.SubStr3((string)oBranch.FIELDGET(FormSymbols._f20zip), 1, 5) + Core.SubStr3((string)oBranch.FIELDGET(FormSymbols._f20zip), 7, 4);
            cLine = cLine + "FMM   0000500000";

            Core.FWrite((IntPtr)pHandle, Rt.PadR(cLine, 245, " ") + "\r\n");
        }

        cLine = "S";
        // Each amount is written in cents as 10 digits, as in Output2File, and each count is
        // padded to 6 digits, so 37 records give "000037".
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nRcptTotal, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nLoansTo, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nInkTotal, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.Str2(nContRecs, 6)), 6, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nDisbTotal, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nTransTotal, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.Str2(nDisbRecs, 6)), 6, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.Str2(nTransRecs, 6)), 6, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.StrTran(Rt.Str3(nOtherTotal, 10, 2), ".")), 10, "0");
        cLine = cLine + Rt.PadL(Core.LTrim(Rt.Str2(nOtherRecs, 6)), 6, "0");

        // The program label differs in demo mode, and the program version and program date are
        // appended after it.
        cLine = cLine + (!ZipCodes.Functions.GLOlDEMO ? "Tordanix" : "Tordanix Demo");
        cLine = cLine + " Version " + Core.LTrim(ZipCodes.Functions.GLOcVERSION) + ", " + Rt.DToC(ZipCodes.Functions.GLOdPROGDATE);

        Core.FWrite((IntPtr)pHandle, Rt.PadR(cLine, 245, " ") + "\r\n");

        return true;
    }

    /// <summary>
    /// Prints every oDclxxx row of one form under its section header, with a letter label, name,
    /// address lines, type, date and amount, and calls Output2File for each row. It returns 0 when
    /// the form has no rows.
    /// </summary>
    public virtual __Usual RptPrn2(params __Usual[] args)
    {
        __Usual cCat = ArgAt(args, 0);
        string cLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        __Array aLines;
        __Float nTotal = 0;
        int nNext;

        // Seeks on the order set in RptPrn, so the rows of one form are contiguous. Without a
        // match, no section page is started.
        if (!(bool)oDclxxx.Seek(cCat, false, false))
        {
            return 0;
        }

        PageHeader(cCat);

        // Stops at the first row of another form or at end of file.
        while (Matches(oDclxxx.FIELDGET(FormSymbols._rptform), cCat) && !(bool)oDclxxx.EoF)
        {
            cKey = (string)oDclxxx.FIELDGET(FormSymbols._key);
            cClient = (string)oDclxxx.FIELDGET(FormSymbols._filenum);

            // Starts a new page when the next entry, which can take up to four lines, would reach
            // the bottom margin.
            if (nLineNo + 4 > this.nMaxLin - 2)
            {
                PageHeader(cCat);
            }

            if (nPageCnt > 0)
            {
                Midline(1);
            }

            nPageCnt++;

            // Labels run A. to Z. for entries 1 to 26; entry 27 becomes "AA." and entry 28 "AB.".
            if (nPageCnt <= 26)
            {
                BaseCSay(nLineNo, nBegCol + 1, Core.SubStr3(cLetters, (uint)nPageCnt, 1) + ".");
            }
            else
            {
                BaseCSay(nLineNo, nBegCol + 1, "A" + Core.SubStr3(cLetters, (uint)(nPageCnt - 26), 1) + ".");
            }

            // Address lines print below the name from nNext on. After the row, nLineNo jumps to
            // nNext so the next entry starts under the address block.
            nNext = nLineNo + 1;

            FcSay(nLineNo, 9, oDclxxx.FIELDGET(FormSymbols._name), __Usual._NIL, 1, false, false, 2);
            aLines = new __Array();
            if (!Rt.Empty(oDclxxx.FIELDGET(FormSymbols._address1)))
            {
                Rt.AAdd(aLines, Core.RTrim((string)oDclxxx.FIELDGET(FormSymbols._address1)));
            }
            if (!Rt.Empty(oDclxxx.FIELDGET(FormSymbols._address2)))
            {
                Rt.AAdd(aLines, Core.RTrim((string)oDclxxx.FIELDGET(FormSymbols._address2)));
            }
            // City, state and ZIP form one line, added only when any of the three is non-blank.
            if (!Rt.Empty(oDclxxx.FIELDGET(FormSymbols._city) + oDclxxx.FIELDGET(FormSymbols._state) + oDclxxx.FIELDGET(FormSymbols._zip)))
            {
                Rt.AAdd(aLines, Core.RTrim((string)(oDclxxx.FIELDGET(FormSymbols._city) + " " + oDclxxx.FIELDGET(FormSymbols._state) + " " + oDclxxx.FIELDGET(FormSymbols._zip))));
            }
            for (int nIdx = 1; nIdx <= Rt.ALen(aLines); nIdx++)
            {
                FcSay(nNext++, 9, aLines[nIdx - 1], __Usual._NIL, 1, false, false, 2);
            }

            if (Matches(cCat, "1C"))
            {
                FcSay(nLineNo, 60, SayContType(oDclxxx.FIELDGET(FormSymbols._form)), __Usual._NIL, 1, false, false, 1);
            }
            else if (Core.Instr((string)cCat, "2E   3D   "))
            {
                FcSay(nLineNo, 60, SayExpType(oDclxxx.FIELDGET(FormSymbols._form)), __Usual._NIL, 1, false, false, 1);
            }

            FcSay(nLineNo, nRightCol - 12, Rt.DToC((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate)), __Usual._NIL, 2, false, false, 2);
            FnSay(nLineNo, nRightCol, oDclxxx.FIELDGET(FormSymbols._amount), "9,999,999.99", 2, false, false, 2);

            AddLine(1);

            // In-kind rows show their purpose on the second line under the type column.
            if (Matches(oDclxxx.FIELDGET(FormSymbols._form), "INK"))
            {
                FcSay(nLineNo, 60, oDclxxx.FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 1);
            }

            if (Matches(cCat, "1C"))
            {
                FcSay(nLineNo, 45, oDclxxx.FIELDGET(FormSymbols._employer), __Usual._NIL, 1, false, false, 1);
                AddLine(1);
                FcSay(nLineNo, 45, oDclxxx.FIELDGET(FormSymbols._occupation), __Usual._NIL, 1, false, false, 1);
            }
            else if (Core.Instr((string)cCat, "2E   3D   "))
            {
                FcSay(nLineNo, 45, oDclxxx.FIELDGET(FormSymbols._purpose), __Usual._NIL, 1, false, false, 1);
            }
            // Writes the file line while this row is still current; the skip that follows moves to
            // the next row.
            Output2File();
            nLineNo = nNext;
            oDclxxx.Skip(1);
            oPrintBar.Advance(1);
        }
        return nTotal;
    }

    /// <summary>
    /// Fills oDclxxx from the receipts and then the disbursements dated dDate1 to dDate2, for the
    /// current branch only, by calling FLItemize. It returns false as soon as an abort is seen
    /// while UI events are processed, and true when both passes finish.
    /// </summary>
    public virtual __Usual RptSearch(params __Usual[] args)
    {
        bool lInclude;
        uint nBOFkey;
        uint nBackTrans;
        string cBackTrans = "";

        oFxHelp.Buffer = "Checking Receipts";

        oDclxxx.SetOrder("FILE");

        oRopnKsh.SetOrder("DATE");

        // Soft seek to the first entry on or after dDate1, and its key number is kept.
        oRopnKsh.Seek(Rt.DToS(dDate1), true, false);

        nBOFkey = (uint)oRopnKsh.OrderKeyNo();

        // After seeking past dDate2, a position that differs from the start is moved back one to
        // the last entry in range. Starting at key 10 and landing on 25 leaves 24, so the bar
        // range is 1 to 15.
        oRopnKsh.Seek(Rt.DToS(dDate2 + 1), true, false);

        if (!Matches(oRopnKsh.OrderKeyNo(), nBOFkey))
        {
            oRopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;

        oPrintBar.Range32 = new Range(1, oRopnKsh.OrderKeyNo() - nBOFkey + 1);
        oPrintBar.Position = 1;
        oPrintBar.Show();

        oRopnKsh.Seek(Rt.DToS(dDate1), true, false);

        while ((__Date)oRopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oRopnKsh.EoF)
        {
            // Lets the UI process events, so lAbortPrint is checked after every row.
            VOGUIClasses.Functions.ApplicationExec(1);
            if (lAbortPrint)
            {
                return false;
            }
            if (Matches(oRopnKsh.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                // A row is skipped when its type is contained in the listed type string, or when
                // its occi is blank and its type is not IK. All other rows of the branch are
                // itemized.
                lInclude = !(Core.Instr((string)oRopnKsh.FIELDGET(FormSymbols._otype), "MD/OT/  ") ||
                    (Rt.Empty(oRopnKsh.FIELDGET(FormSymbols._occi)) &&
                    !Matches(oRopnKsh.FIELDGET(FormSymbols._otype), "IK")));
                if (lInclude)
                {
                    FLItemize("C", oRopnKsh);
                }
                // The receipt total shown on screen is the one FLItemize keeps (cash and checks).
                oFxReceipts.Buffer = Rt.Str(nRcptTotal, 10, 2);
            }
            oPrintBar.Advance(1);

            oRopnKsh.Skip(1);
        }
        oFxHelp.Buffer = "Checking Disbursements";

        oEopnKsh.SetOrder("DATE");

        oEopnKsh.Seek(Rt.DToS(dDate1), true, false);

        nBOFkey = (uint)oEopnKsh.OrderKeyNo();

        oEopnKsh.Seek(Rt.DToS(dDate2 + 1), true, false);

        if (!Matches(oEopnKsh.OrderKeyNo(), nBOFkey))
        {
            oEopnKsh.Skip(-1);
        }

        oPrintBar.UnitSize = 1;

        oPrintBar.Range32 = new Range(1, oEopnKsh.OrderKeyNo() - nBOFkey + 1);

        oPrintBar.Position = 1;

        oPrintBar.Show();

        oEopnKsh.Seek(Rt.DToS(dDate1), true, false);

        while ((__Date)oEopnKsh.FIELDGET(FormSymbols._odate) <= dDate2 && !(bool)oEopnKsh.EoF)
        {
            VOGUIClasses.Functions.ApplicationExec(1);
            if (lAbortPrint)
            {
                return false;
            }
            if (Matches(oEopnKsh.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
            {
                lInclude = !(Core.Instr((string)oEopnKsh.FIELDGET(FormSymbols._otype), "MD/OT/  ") ||
                    (Rt.Empty(oEopnKsh.FIELDGET(FormSymbols._occi)) &&
                    !Matches(oEopnKsh.FIELDGET(FormSymbols._otype), "IK")));
                if (lInclude)
                {
                    FLItemize("D", oEopnKsh);
                    // The disbursement total shown on screen is the one FLItemize keeps.
                    oFxDisb.Buffer = Rt.Str(nDisbTotal, 10, 2);

                    // A disbursement marked P has child rows with the same transaction number.
                    // Those marked X are itemized too, each carrying a back-reference to this
                    // parent.
                    if (Matches(oEopnKsh.FIELDGET(FormSymbols._ochild), "P"))
                    {
                        uint nBackRec = (uint)oEopnKsh.RecNo;
                        nBackTrans = (uint)oEopnKsh.FIELDGET(FormSymbols._otrans);
                        oEopnKsh.SetOrder("TRANS");
                        // The child key is the 7-character transaction number followed by "X",
                        // looked up in the TRANS order.
                        oEopnKsh.Seek(Rt.Str2(nBackTrans, 7) + "X", false, false);

                        // nETransID was just advanced by the parent's FLItemize call, so the
                        // reference holds the parent's event number. It is built once, so every
                        // child carries the same reference.
                        cBackTrans = Rt.Str2(Rt.Year(dDate2), 4) + Rt.PadR(cRptType, 3, " ")
                            + Rt.PadL(Core.LTrim(Rt.Str2(nETransID, 6)), 6, "0");
                        while (Matches(oEopnKsh.FIELDGET(FormSymbols._otrans), nBackTrans) && !(bool)oEopnKsh.EoF)
                        {
                            if (Matches(oEopnKsh.FIELDGET(FormSymbols._ochild), "X"))
                            {
                                FLItemize("D", oEopnKsh, cBackTrans);
                            }

                            oEopnKsh.Skip(1);
                        }
                        // Restores the date order and the parent record so the outer loop's Skip
                        // continues after the parent.
                        oEopnKsh.SetOrder("DATE");
                        oEopnKsh.GoTo(nBackRec);
                    }
                }
            }
            oPrintBar.Advance(1);
            oEopnKsh.Skip(1);
        }
        return true;
    }

    /// <summary>
    /// Maps a 3-letter contribution form code to its display text; an unknown code gives an empty
    /// string.
    /// </summary>
    public virtual __Usual SayContType(params __Usual[] args)
    {
        __Usual cType = ArgAt(args, 0);

        if (Matches(cType, "CAS"))
        {
            ContTypeText = "Cash";
        }
        else if (Matches(cType, "CHE"))
        {
            ContTypeText = "Check";
        }
        else if (Matches(cType, "DUE"))
        {
            ContTypeText = "Dues";
        }
        else if (Matches(cType, "INK"))
        {
            ContTypeText = "In-kind";
        }
        else if (Matches(cType, "INT"))
        {
            ContTypeText = "Interest";
        }
        else if (Matches(cType, "LOA"))
        {
            ContTypeText = "Loan";
        }
        else if (Matches(cType, "REF"))
        {
            ContTypeText = "Refund";
        }
        else
        {
            ContTypeText = Core.Space(0);
        }
        return ContTypeText;
    }

    /// <summary>
    /// Maps a 3-letter expenditure form code to its display text; an unknown code gives an empty
    /// string.
    /// </summary>
    public virtual __Usual SayExpType(params __Usual[] args)
    {
        __Usual cType = ArgAt(args, 0);

        if (Matches(cType, "MON"))
        {
            ExpTypeText = "Monetary";
        }
        else if (Matches(cType, "CCP"))
        {
            ExpTypeText = "Credit Card Payment";
        }
        else if (Matches(cType, "PCW"))
        {
            ExpTypeText = "Petty cash withdrawn";
        }
        else if (Matches(cType, "PCS"))
        {
            ExpTypeText = "Petty cash spent";
        }
        else if (Matches(cType, "REF"))
        {
            ExpTypeText = "Refund";
        }
        else if (Matches(cType, "TOA"))
        {
            ExpTypeText = "Transfer to office account";
        }
        else if (Matches(cType, "DIS"))
        {
            ExpTypeText = "Disposition of Funds";
        }
        else if (Matches(cType, "ECC"))
        {
            ExpTypeText = "Electioneering communication for a candidate";
        }
        else if (Matches(cType, "ECI"))
        {
            ExpTypeText = "Electioneering communication for an issue";
        }
        else if (Matches(cType, "IEC"))
        {
            ExpTypeText = "Independent expenditure for a candidate";
        }
        else if (Matches(cType, "IEI"))
        {
            ExpTypeText = "Independent expenditure for an issue";
        }
        else
        {
            ExpTypeText = Core.Space(0);
        }
        return ExpTypeText;
    }

    /// <summary>
    /// Maps the report type code set in InitValues to a printable name; an unknown code is returned
    /// unchanged.
    /// </summary>
    public virtual __Usual SayRptType(params __Usual[] args)
    {
        string cText = "";

        if (Matches(cRptType, "Q1"))
        {
            cText = "1st Quarter";
        }
        else if (Matches(cRptType, "Q2"))
        {
            cText = "2nd Quarter";
        }
        else if (Matches(cRptType, "Q3"))
        {
            cText = "3rd Quarter";
        }
        else if (Matches(cRptType, "Q4"))
        {
            cText = "4th Quarter";
        }
        else if (Matches(cRptType, "F1"))
        {
            cText = "1st Primary (1)";
        }
        else if (Matches(cRptType, "F2"))
        {
            cText = "1st Primary (2)";
        }
        else if (Matches(cRptType, "F3"))
        {
            cText = "1st Primary (3)";
        }
        else if (Matches(cRptType, "S2"))
        {
            cText = "2nd Primary (1)";
        }
        else if (Matches(cRptType, "S3"))
        {
            cText = "2nd Primary (2)";
        }
        else if (Matches(cRptType, "G2"))
        {
            cText = "General (1)";
        }
        else if (Matches(cRptType, "G3"))
        {
            cText = "General (2)";
        }
        else
        {
            cText = cRptType;
        }
        return cText;
    }
}
