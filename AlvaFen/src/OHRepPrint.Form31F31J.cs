/*
 * Prints the 31F and 31J report schedules from the oDclxxx table. Each method seeks the first
 * record carrying a form code, then walks forward while that code still matches. Each printed
 * record is also passed to AddOutput, writing to one of two output handles (pExpds, pConts)
 * created on first use. The methods share the instance's line counter nLineNo, page limit nMaxLin,
 * abort flag lAbortPrint and progress bar, so each page break and total depends on where the
 * previous output left nLineNo.
 */
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using Usual = XSharp.__Usual;
using Date = XSharp.__Date;

public partial class OHRepPrint : StateRepPrint 
{
    /// <summary>
    /// Returns false if the user aborts mid-print and true otherwise, including when no 31F record
    /// exists.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe Usual Form31F(params Usual[] x)
    {
 
        string m_cEvent = "";
        string m_cEventDsc = "";


        // lOpenE makes the expense file be created only once per instance, so later calls from
        // this or other forms reuse the same handle.
        if (!lOpenE)
        {
            pExpds = (void*) FCreate(cFileE);
            lOpenE = true;
        }

        // Event descriptions are looked up by "C" plus the event code, which needs the code table
        // ordered by CODE before the seek below.
        ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");

        oDclxxx.SetOrder("Event");

        // The form code is searched padded to four characters; with no matching record nothing is
        // printed and the result is still true.
        if (!oDclxxx.Seek("31F ", false, false))
        {
            return true;
        }

        // Each pass of this outer loop prints one event section, with its own header, page
        // subtotals and event total.
        while (Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), "31F ") && (!oDclxxx.EoF))
        {

            m_cEvent = (string) oDclxxx.FIELDGET(FormSymbols._event);
            Date m_dEventDate;
            // When the event code is missing from the code table, the section header shows a
            // placeholder text and a blank date instead.
            if (ZipCodes.Functions.GLOoIVCODES0.Seek("C" + m_cEvent, false, false))
            {
                m_cEventDsc = RTrim((string) ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdesc));
                m_dEventDate = (Date) ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdate);
            }
            else
            {
                m_cEventDsc = "* Code " + RTrim(m_cEvent) + " not found *";
                m_dEventDate = CToD(Space(10));
            }

            // nSubTotal restarts on every page while nTotal accumulates over the whole event, so
            // the two differ once an event spans pages.
            double nSubTotal;
            double nTotal;
            nSubTotal = 000000000000.00;
            nTotal = 000000000000.00;
            base.PageHeader("Form 31F");
            PostPageHeader("31F ", m_cEventDsc, m_dEventDate);

            // The inner loop relies on each event's records being contiguous in the Event order
            // set above; it stops at the first record with another event.
            while ((oDclxxx.FIELDGET(FormSymbols._event) == m_cEvent) && (!oDclxxx.EoF))
            {

                // Letting pending UI messages run here is what allows an abort request to set
                // lAbortPrint while printing.
                VOGUIClasses.Functions.ApplicationExec(1);
                if (lAbortPrint)
                {

                    return false;

                }

                // Breaks the page five lines before nMaxLin: with nMaxLin 60 the break happens
                // once nLineNo reaches 56. Only the page subtotal is printed and reset; nTotal
                // carries on.
                if (nLineNo > (nMaxLin - 5))
                {

                    Midline(1);
                    FcSay(nLineNo, 55, "Total this Page:", Usual._NIL, 1, true, false, 34);
                    FcSay(nLineNo, nMaxUnt, NtoC(nSubTotal, 10, 2), Usual._NIL, 2, true, false, 34);
                    nSubTotal = 000000000000.00;
                    base.PageHeader("Form 31F");
                    PostPageHeader("31F ", m_cEventDsc, m_dEventDate);


                }

                Midline(1);

                //  Person/Vendor Information
                var _tmp2 = oDclxxx.FIELDGET(FormSymbols._key);
                // Person records with a registration number print it after the name, e.g. "Jane
                // Doe  (12345)"; other records print the name alone.
                if (Usual.__InexactEquals(_tmp2, "P"))
                {

                    if (!Empty(oDclxxx.FIELDGET(FormSymbols._regnum)))
                    {
                        FcSay(nLineNo, nBegCol, Trim((string) oDclxxx.FIELDGET(FormSymbols._name)) + "  ("+ Trim((string) oDclxxx.FIELDGET(FormSymbols._regnum))+ ")" , Usual._NIL,1, false, false, 34);
                    }
                    else
                    {
                        FcSay(nLineNo, nBegCol, oDclxxx.FIELDGET(FormSymbols._name), Usual._NIL,1, false, false, 34);
                    }
                }
                else
                {
                    FcSay(nLineNo, nBegCol, oDclxxx.FIELDGET(FormSymbols._name), Usual._NIL,1, false, false, 34);
                }
                AddLine(1);
                FcSay(nLineNo, nBegCol, oDclxxx.FIELDGET(FormSymbols._address1), Usual._NIL,1, false, false, 34);

                // Purpose
                FcSay(nLineNo, 30, oDclxxx.FIELDGET(FormSymbols._purpose), Usual._NIL,1, false, false, 34);

                AddLine(1);
                FcSay(nLineNo, nBegCol, Trim((string) oDclxxx.FIELDGET(FormSymbols._city))+ Space(2)+ oDclxxx.FIELDGET(FormSymbols._state)+ (Usual)Space(2)+ oDclxxx.FIELDGET(FormSymbols._zip), Usual._NIL,1, false, false, 34);
                FcSay(nLineNo, 55, DToC((Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), Usual._NIL,1, false, false, 34);

                // The _record field holds a record number in oEopnKsh; moving there supplies the
                // check number printed on this line.
                var nRecord = (uint) oDclxxx.FIELDGET(FormSymbols._record);
                oEopnKsh.GoTo(nRecord);
                FnSay(nLineNo, 65, oEopnKsh.FIELDGET(FormSymbols._ocheck), "9999999",1, false, false, 34);
                FcSay(nLineNo, nMaxUnt, NtoC((double) oDclxxx.FIELDGET(FormSymbols._amount), 10, 2), Usual._NIL,2, false, false, 34);

                nSubTotal = (double) (nSubTotal + (Usual) oDclxxx.FIELDGET(FormSymbols._amount));
                nTotal = (double) (nTotal + (Usual) oDclxxx.FIELDGET(FormSymbols._amount));

                // Copies the current record to the expense output opened at the top of this
                // method.
                AddOutput("E", pExpds);

                AddLine(1);
                // Skip must run each pass, or the loop would test the same record forever.
                oDclxxx.Skip(1);
                oPrintBar.Advance(1);

            }  // DO WHILE m_cEvent = oDclxxx->Event

            Midline(1);
            FcSay(nLineNo, 55, "Total this Page:", Usual._NIL, 1, true, false, 34);
            FcSay(nLineNo, nMaxUnt, NtoC(nSubTotal, 10, 2), Usual._NIL, 2, true, false, 34);
            AddLine(1);

            // If the page is nearly full after the subtotal, a new page is started so the event
            // total is not printed below the page limit.
            if (nLineNo > (nMaxLin - 5))
            {
                nSubTotal = 000000000000.00;
                base.PageHeader("Form 31F");
                PostPageHeader("31F ", m_cEventDsc, m_dEventDate);
                Midline(1);
            }

            FcSay(nLineNo, 45,  "Total Disbursements for this Event", Usual._NIL,1, true, false, 34);
            FcSay(nLineNo, nMaxUnt, NtoC(nTotal, 10, 2), Usual._NIL,2, true, false, 34);

        }  // DO WHILE m_cForm = oDclxxx->cRptForm
        return true;
    }
    /// <summary>
    /// cCat selects the schedule: "31J1" writes to the contributions file, any other code to the
    /// expense file.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCat" })]
    public virtual unsafe Usual Form31J(params Usual[] x)
    {
        var cCat = x != null && x.Length >= 1 ? x[0] : Usual._NIL;
        double nSubTotal, nTotal;



        string cPerName = "";


        if (Usual.__InexactEquals(cCat, "31J1"))
        {
            if (!lOpenC)
            {
                pConts = (void*) FCreate(cFileC);
                lOpenC = true;
            }
        }

        else
        {
            if (!lOpenE)
            {
                pExpds = (void*) FCreate(cFileE);
                lOpenE = true;
            }
        }


        if (!oDclxxx.Seek(cCat, false, false))
        {

            return true;

        }

        nSubTotal = 0;
        nTotal = 0;

        // cTitle is read by PageHeader, so it is set first; a code other than 31J1 or 31J2 leaves
        // the previous title in place.
        if (Usual.__InexactEquals(cCat, "31J1"))
        {

            cTitle = "In-Kind Contributions Received";

        }
        else
        {

            if (Usual.__InexactEquals(cCat, "31J2"))
            {

                cTitle = "In-Kind Contributions Made";

            }

        }
        PageHeader(cCat);

        while (Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._rptform), cCat) && (!oDclxxx.EoF))
        {

            VOGUIClasses.Functions.ApplicationExec(1);

            if (lAbortPrint)
            {

                return false;

            }

            // Each entry takes four printed lines, so the break leaves a six-line margin, e.g.
            // nMaxLin 60 breaks once nLineNo reaches 55.
            if (nLineNo > (nMaxLin - 6))
            {

                AddLine(1);
                FcSay(nLineNo, 55, "Total this Page:", Usual._NIL,1, true, false, 34);
                FnSay(nLineNo, nRightCol, nSubTotal, "999,999,999.99",2, true, false, 34);

                nSubTotal = 0;

                PageHeader(cCat);
            }

            // nStart marks the entry's top line, used later as the top of its boxes.
            var nStart = nLineNo;
            AddLine(1);

            //  Person/Vendor Information
            var _tmp1 = oDclxxx.FIELDGET(FormSymbols._key);
            if (Usual.__InexactEquals(_tmp1, "P"))
            {

                if (Usual.__InexactEquals(cCat, "31J1 ") && (!Empty(oDclxxx.FIELDGET(FormSymbols._regnum))))
                {

                    FcSay(nLineNo, nLeftCol, oDclxxx.FIELDGET(FormSymbols._name), Usual._NIL,1, false, false, 34);
                    FcSay(nLineNo, 73, oDclxxx.FIELDGET(FormSymbols._regnum), Usual._NIL,1, false, false, 34);

                }
                else
                {
                    FcSay(nLineNo, nLeftCol, oDclxxx.FIELDGET(FormSymbols._name), Usual._NIL,1, false, false, 34);
                }

            }
            else
            {
                FcSay(nLineNo, nLeftCol, oDclxxx.FIELDGET(FormSymbols._name), Usual._NIL,1, false, false, 34);

                // For non-person records, occupation and employer are joined, e.g. "Teacher /
                // County Schools"; with no employer only the occupation prints.
                if (Usual.__InexactEquals(cCat, "31J1 "))
                {

                    cPerName = AllTrim((string) oDclxxx.FIELDGET(FormSymbols._occupation));
                    if (!Empty(oDclxxx.FIELDGET(FormSymbols._employer)))
                    {
                        cPerName = LTrim((string) ((Usual) (cPerName + " / ") + oDclxxx.FIELDGET(FormSymbols._employer)));
                    }
                    FcSay(nLineNo, 43, cPerName, Usual._NIL,1, false, false, 34);
                }
            }

            AddLine(1);
            BoxMidline(0.5);

            //  Address Information
            FcSay(nLineNo, nLeftCol, SubStr3((string) oDclxxx.FIELDGET(FormSymbols._address1), 1, 34), Usual._NIL,1, false, false, 34);
            FcSay(nLineNo, 43, oDclxxx.FIELDGET(FormSymbols._purpose), Usual._NIL,1, false, false, 34);
            // Prints the date as three two-character parts from the DToC text; for "03/15/2024" it
            // prints "03 15 24".
            FcSay(nLineNo, 73, SubStr3(DToC((Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 1, 2) + Space(1)+ SubStr3(DToC((Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 4, 2)+ Space(1)+ SubStr3(DToC((Date) oDclxxx.FIELDGET(FormSymbols._itemdate)), 9, 2), Usual._NIL,1, false, false, 34);
            FnSay(nLineNo, nRightCol, oDclxxx.FIELDGET(FormSymbols._amount), "999,999,999.99",2, false, false, 34);

            AddLine(1);
            BoxMidline(0.5);

            FcSay(nLineNo, nLeftCol, Trim((string) oDclxxx.FIELDGET(FormSymbols._city)), Usual._NIL,1, false, false, 34);
            FcSay(nLineNo, 43, oDclxxx.FIELDGET(FormSymbols._state), Usual._NIL,1, false, false, 34);
            // A nine-digit zip is split with a hyphen, e.g. "123456789" becomes "12345-6789"; any
            // other length prints as stored.
            if (SLen(Trim((string) oDclxxx.FIELDGET(FormSymbols._zip))) == 9)
            {

                FcSay(nLineNo, 51, SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 1, 5)+ "-"+ SubStr3((string) oDclxxx.FIELDGET(FormSymbols._zip), 6, 4), Usual._NIL,1, false, false, 34);

            }
            else
            {
                FcSay(nLineNo, 51, oDclxxx.FIELDGET(FormSymbols._zip), Usual._NIL,1, false, false, 34);
            }
            if (Usual.__InexactEquals(cCat, "31J1"))
            {
                // YES means the record has an event code, NO that the event field is empty.
                FcSay(nLineNo, 73, "Rec'd at Event: " + (!Empty(oDclxxx.FIELDGET(FormSymbols._event)) ? "YES" : "NO"), Usual._NIL,1, false, false, 32);
            }

            AddLine(1);

            // Create the Box around each account entry
            DrawBox(nStart, nBegCol, nLineNo, nMaxUnt,1);
            DrawBox(nStart, 41, nLineNo, 71,0.5);
            DrawBox((nStart+4), 41, nLineNo, 49,0.5);
            DrawBox(nStart+2, 71, (nStart+4), 83,1);

            // The amount is added to both totals only after the entry is printed, so a page break
            // above never includes the current entry.
            nSubTotal = (double) (nSubTotal + (Usual) oDclxxx.FIELDGET(FormSymbols._amount));
            nTotal = (double) (nTotal + (Usual) oDclxxx.FIELDGET(FormSymbols._amount));

            if (Usual.__InexactEquals(cCat, "31J1"))
            {

                AddOutput("C", pConts);

            }
            else
            {

                AddOutput("E", pExpds);

            }
            oPrintBar.Advance(1);
            // Advancing the record after the progress bar update ends the loop once the form code
            // changes or the file ends.
            oDclxxx.Skip(1);

        }

        AddLine(1);
        // Both branches print the last page subtotal; only the roomier branch moves down a line
        // before the schedule total.
        if (nLineNo > nMaxLin - 6)
        {
            FcSay(nLineNo, 55, "Total this Page:", Usual._NIL,1, true, false, 34);
            FnSay(nLineNo, nRightCol, nSubTotal, "999,999,999.99",2, true, false, 34);
            nSubTotal = 000000000000.00;
        }
        else
        {
            FcSay(nLineNo, 55, "Total this Page:", Usual._NIL,1, true, false, 34);
            FnSay(nLineNo, nRightCol, nSubTotal, "999,999,999.99",2, true, false, 34);
            AddLine(1);
        }
        FcSay(nLineNo, 55, "Total this Schedule:", Usual._NIL,1, true, false, 34);
        FnSay(nLineNo, nRightCol, nTotal, "999,999,999.99",2, true, false, 34);

        return true;
    }
    /// <summary>
    /// Opens the expense output if needed and prints nothing; it returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe Usual Form31J2(params Usual[] x)
    {

        if (!lOpenE)
        {
            pExpds = (void*) FCreate(cFileE);
            lOpenE = true;
        }
        return true;
    }

}
