/*
 * Writes one comma-separated record per call to an already open file, taking the fields from the
 * current record of oDclxxx and, for individual entries, the matching oMaster record. The cLoop
 * argument picks the layout: "C" adds a registration number, a one-digit code, date, amount and
 * form-dependent columns; "E" adds date, amount, purpose, a second date and a code column for form
 * 31M; "C" and "L" both add an employer/occupation field. Every record ends with an empty field,
 * the trimmed form code and CRLF. CloseHandles closes the handles in pConts, pExpds and pLoans
 * whose matching open flag is set.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;
using HelperFn = ZipCodes.Functions;

/// <exclude />
public partial class OHRepPrint : StateRepPrint
{
    private __Float nTotCont;
    private __Float nTotOther;
    private __Float nTotExpd;
    private __Float totalInKindReceived;
    private __Float totalInKindMade;
    private __Float nIndExpd;
    private __Float nNewLoans;
    private bool lPACNameEmpl;
    /// <summary>
    /// Raw file handles that CloseHandles closes only when lOpenC, lOpenE or lOpenL is set.
    /// </summary>
    private unsafe void* pConts;
    private unsafe void* pExpds;
    private unsafe void* pLoans;
    private bool lOpenC;
    private bool lOpenE;
    private bool lOpenL;
    private string cFileH;
    private string cFileC;
    private string cFileE;
    private string cFileL;
    private __Date dEDate1;
    private __Date dEDate2;

    [ClipperCallingConvention(new string[] { "cLoop", "pHandle" })]
    public virtual __Usual AddOutput(params __Usual[] args)
    {
        // Clipper calling convention: missing arguments become NIL, so both parameters are
        // optional to the caller.
        int count = args != null ? args.Length : 0;
        __Usual cLoop = count >= 1 ? args[0] : __Usual._NIL;
        __Usual pHandle = count >= 2 ? args[1] : __Usual._NIL;
        // The handle must already be open for writing, since every field goes straight to FWrite
        // with no buffering.
        IntPtr hFile = (IntPtr)pHandle;
        DataServer oEllelia = (DataServer)oDclxxx;
        string cType = "";
        string uSelect = "";
        string cTemp = "";
        string cForm = "";
        string cState = "";

        // A key of "I" marks an individual, whose name columns come from the master record instead
        // of the name field.
        cType = (string)oEllelia.FIELDGET(FormSymbols._key);
        cForm = (string)oEllelia.FIELDGET(FormSymbols._rptform);

        if (RtFn.__StringEquals(cType, "I"))
        {
            DataServer oMst = (DataServer)oMaster;
            uSelect = (string)oEllelia.FIELDGET(FormSymbols._filenum);
            // The master is found by the numeric value of the filenum string.
            if ((bool)oMst.Seek(RtFn.Val(uSelect), false, false))
            {
                // Commas are removed from each name part so they cannot split the quoted field.
                CoreFn.FWrite(hFile, "\"" + RtFn.StrTran(CoreFn.AllTrim(CoreFn.Upper((string)oMst.FIELDGET(FormSymbols._ffirst))), ",") + "\",");
                CoreFn.FWrite(hFile, "\"" + RtFn.StrTran(CoreFn.AllTrim(CoreFn.Upper(HelperFn.XReduce((string)oMst.FIELDGET(FormSymbols._fmiddle), 10u, true, false))), ",") + "\",");
                CoreFn.FWrite(hFile, "\"" + RtFn.StrTran(CoreFn.AllTrim(CoreFn.Upper((string)oMst.FIELDGET(FormSymbols._flast))), ",") + "\",");
                // The suffix is followed by an extra empty field, so this branch and both others
                // each write five leading name columns.
                CoreFn.FWrite(hFile, "\"" + RtFn.StrTran(CoreFn.AllTrim(CoreFn.Upper(HelperFn.XReduce((string)oMst.FIELDGET(FormSymbols._fsuff), 5u, true, false))), ",") + "\",\"\",");
            }
            else
            {
                // With no master match, five empty fields keep the later columns aligned.
                CoreFn.FWrite(hFile, "\"\",\"\",\"\",\"\",\"\",");
            }
        }
        else
        {
            // Non-individuals fill only the fifth column with the name, commas removed and
            // uppercased.
            CoreFn.FWrite(hFile, "\"\",\"\",\"\",\"\",\"" + CoreFn.AllTrim(CoreFn.Upper(RtFn.StrTran(oEllelia.FIELDGET(FormSymbols._name), ","))) + "\",");
        }

        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            CoreFn.FWrite(hFile, "\"" + CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._regnum)) + "\",");
        }

        // Address2 is appended only when non-empty; e.g. "12 MAIN ST" and "SUITE 4" give "12 MAIN
        // ST, SUITE 4", and only a combined value longer than 48 characters goes through XReduce.
        cTemp = CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._address1));
        if (!RtFn.Empty(oEllelia.FIELDGET(FormSymbols._address2)))
        {
            cTemp += ", " + CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._address2));
            if (CoreFn.SLen(cTemp) > 48u)
            {
                cTemp = HelperFn.XReduce(cTemp, 48u, true, false);
            }
        }
        CoreFn.FWrite(hFile, "\"" + CoreFn.Upper(CoreFn.AllTrim(cTemp)) + "\",");

        // The city is cut to its first 20 characters before trimming.
        CoreFn.FWrite(hFile, "\"" + CoreFn.AllTrim(CoreFn.Upper(CoreFn.SubStr3((string)oEllelia.FIELDGET(FormSymbols._city), 1u, 20u))) + "\",");
        CoreFn.FWrite(hFile, "\"" + CoreFn.AllTrim(CoreFn.Upper((string)oEllelia.FIELDGET(FormSymbols._state))) + "\",");
        CoreFn.FWrite(hFile, "\"" + CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._zip)) + "\",");

        // Instr tests whether cLoop occurs in "CL", so both the "C" and "L" layouts get this
        // column.
        if (CoreFn.Instr((string)cLoop, "CL"))
        {
            cTemp = CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._employer));
            // Occupation is added only for amounts of 100 or more; employer "ABC" with occupation
            // "CLERK" gives "ABC / CLERK" at 150 but just "ABC" at 99.
            if (oEllelia.FIELDGET(FormSymbols._amount) >= (__Usual)100 && !RtFn.Empty(oEllelia.FIELDGET(FormSymbols._occupation)))
            {
                if (!RtFn.Empty(cTemp))
                {
                    cTemp += " / ";
                }
                cTemp += CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._occupation));
            }
            if (CoreFn.SLen(cTemp) > 50u)
            {
                cTemp = HelperFn.XReduce(cTemp, 50u, true, false);
            }

            // This field is written as entered, not uppercased like the others.
            CoreFn.FWrite(hFile, "\"" + cTemp + "\",");
        }

        if (__Usual.__InexactEquals(cLoop, "C"))
        {
            // Only the first character of the form field selects the numeric code below.
            cState = CoreFn.SubStr3((string)oEllelia.FIELDGET(FormSymbols._form), 1u, 1u);
            // cForm is untrimmed here, so it must match one of the space-padded codes in the list.
            if (CoreFn.Instr(cForm, "31A  31A2 31E  31R  "))
            {
                if (RtFn.__StringEquals(cState, "$"))
                {
                    CoreFn.FWrite(hFile, "1,");
                }
                else if (RtFn.__StringEquals(cState, "C"))
                {
                    CoreFn.FWrite(hFile, "2,");
                }
                else if (RtFn.__StringEquals(cState, "V"))
                {
                    CoreFn.FWrite(hFile, "3,");
                }
                else if (CoreFn.Instr(cState, "W+-"))
                {
                    CoreFn.FWrite(hFile, "4,");
                }
                else if (RtFn.__StringEquals(cState, "Y"))
                {
                    CoreFn.FWrite(hFile, "5,");
                }
                else
                {
                    CoreFn.FWrite(hFile, ",");
                }
            }
            else
            {
                CoreFn.FWrite(hFile, ",");
            }

            CoreFn.FWrite(hFile, (string)(OHDateFormat(oEllelia.FIELDGET(FormSymbols._itemdate)) + (__Usual)","));
            // Str3 with width 10 and two decimals, then LTrim, turns 25.5 into "25.50".
            CoreFn.FWrite(hFile, CoreFn.LTrim(RtFn.Str3((__Float)oEllelia.FIELDGET(FormSymbols._amount), 10u, 2u)) + ",");

            // The comparison includes the trailing space, so cForm must be exactly "31A2 ".
            if (RtFn.__StringEquals(cForm, "31A2 "))
            {
                CoreFn.FWrite(hFile, (string)((__Usual)"\"" + Form31A2Type() + (__Usual)"\","));
            }
            else
            {
                CoreFn.FWrite(hFile, "\"\",");
            }

            // A second date is written only for form "31E " and only when one is present;
            // otherwise an empty quoted field holds the column.
            if (RtFn.__StringEquals(cForm, "31E ") && !RtFn.Empty(oEllelia.FIELDGET(FormSymbols._itemdate2)))
            {
                CoreFn.FWrite(hFile, (string)(OHDateFormat(oEllelia.FIELDGET(FormSymbols._itemdate2)) + (__Usual)","));
            }
            else
            {
                CoreFn.FWrite(hFile, "\"\",");
            }

            // Form "31J1 " fills two columns, purpose and a Y/N flag set by whether an event is
            // recorded; others leave both empty.
            if (RtFn.__StringEquals(cForm, "31J1 "))
            {
                CoreFn.FWrite(hFile, "\"" + CoreFn.Upper(CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._purpose))) + "\",");
                if (!RtFn.Empty(oEllelia.FIELDGET(FormSymbols._event)))
                {
                    CoreFn.FWrite(hFile, "\"Y\",");
                }
                else
                {
                    CoreFn.FWrite(hFile, "\"N\",");
                }
            }
            else
            {
                CoreFn.FWrite(hFile, "\"\",\"\",");
            }

            // Always an empty column in the "C" layout.
            CoreFn.FWrite(hFile, "\"\",");

            if (RtFn.__StringEquals(cForm, "31P "))
            {
                // Only form "31P " supplies the second amount; the unquoted empty field keeps the
                // column count.
                CoreFn.FWrite(hFile, CoreFn.LTrim(RtFn.Str3((__Float)oEllelia.FIELDGET(FormSymbols._amount2), 10u, 2u)) + ",");
            }
            else
            {
                CoreFn.FWrite(hFile, ",");
            }
        }
        else if (__Usual.__InexactEquals(cLoop, "E"))
        {
            CoreFn.FWrite(hFile, (string)(OHDateFormat(oEllelia.FIELDGET(FormSymbols._itemdate)) + (__Usual)","));
            CoreFn.FWrite(hFile, CoreFn.LTrim(RtFn.Str3((__Float)oEllelia.FIELDGET(FormSymbols._amount), 10u, 2u)) + ",");
            CoreFn.FWrite(hFile, "\"" + CoreFn.Upper(CoreFn.AllTrim((string)oEllelia.FIELDGET(FormSymbols._purpose))) + "\",");
            if (!RtFn.Empty(oEllelia.FIELDGET(FormSymbols._itemdate2)))
            {
                CoreFn.FWrite(hFile, (string)(OHDateFormat(oEllelia.FIELDGET(FormSymbols._itemdate2)) + (__Usual)","));
            }
            else
            {
                CoreFn.FWrite(hFile, "\"\",");
            }
            // Three empty placeholder columns in the "E" layout.
            CoreFn.FWrite(hFile, "\"\",");
            CoreFn.FWrite(hFile, "\"\",");
            CoreFn.FWrite(hFile, "\"\",");
            // The first two characters of drcode must be one of "1 " through "7 "; e.g. "3 "
            // passes, and the code is then written unquoted and right-trimmed.
            if (RtFn.__StringEquals(cForm, "31M ") && CoreFn.Instr(CoreFn.SubStr3((string)oEllelia.FIELDGET(FormSymbols._drcode), 1u, 2u), "1 2 3 4 5 6 7 "))
            {
                CoreFn.FWrite(hFile, CoreFn.RTrim((string)oEllelia.FIELDGET(FormSymbols._drcode)) + ",");
            }
            else
            {
                CoreFn.FWrite(hFile, "\"\",");
            }
        }

        // Shared tail for every layout: an empty field, then the trimmed form code closes the
        // record with CRLF.
        CoreFn.FWrite(hFile, "\"\",");
        CoreFn.FWrite(hFile, "\"" + CoreFn.AllTrim(cForm) + "\"\r\n");

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual CloseHandles(params __Usual[] args)
    {
        // Each handle is closed only if its flag says it was opened, so unopened handles are never
        // passed to FClose.
        if (lOpenC)
        {
            CoreFn.FClose((IntPtr)pConts);
        }
        if (lOpenE)
        {
            CoreFn.FClose((IntPtr)pExpds);
        }
        if (lOpenL)
        {
            CoreFn.FClose((IntPtr)pLoans);
        }
        return __Usual._NIL;
    }
}
