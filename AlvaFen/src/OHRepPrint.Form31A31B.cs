/*
 * Builds the Form 31A and 31B summaries for the report. Each method walks every record of oDclxxx,
 * copies detail records to an output file through AddOutput, and groups selected categories into
 * an in-memory array keyed by category or by event code, summing their amounts. Event-coded groups
 * take a description and date from GLOoIVCODES0, sought with "C" plus the code. After the walk,
 * each group is appended back to oDclxxx as a summary record, and Form31Prn prints the form; its
 * result decides whether the method returns true or false. Form31A2Type classifies the current
 * oDclxxx record into a two-letter type.
 */
using XSharp;
using XSharp.Internal;

public partial class OHRepPrint : StateRepPrint
{
    /// <summary>
    /// Form 31A pass: groups contribution records, appends one summary record per group to oDclxxx,
    /// then prints through Form31Prn("31A "). Returns false when printing reports failure,
    /// otherwise true; args are not read.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual Form31A(params __Usual[] args)
    {
        string cCat = "", cCode = "", cFdesc = "", cOrder = "";
        __Date dFdate;
        // Each element of aForm31 is a six-item row: category, event code, description, running
        // amount total, code date from GLOoIVCODES0, and the item date of the last record added to
        // the row.
        __Array aForm31;
        uint nElm;
        bool lAppend;

        // The contributions output file is created only once; lOpenC stays true afterwards, so
        // later calls keep writing to the handle held in pConts instead of creating the file
        // again.
        if (!lOpenC)
        {
            pConts = (void*)XSharp.Core.Functions.FCreate(cFileC);
            lOpenC = true;
        }

        // Now Handle Designated Accounts
        cOrder = (string)ZipCodes.Functions.GLOoIVCODES0.OrderInfo(5);
        if (cOrder != "CODE")
        {
            ZipCodes.Functions.GLOoIVCODES0.SetOrder("CODE");
        }

        aForm31 = new __Array();
        // FORM 31A - Designated accounts Analysis
        oDclxxx.GoTop();
        // CREATE ARRAY FOR LISTING
        while (!(bool)oDclxxx.EoF)
        {
            // Runs the GUI application's event processing once for each record while the table is
            // walked.
            VOGUIClasses.Functions.ApplicationExec(1);

            cCat = (string)oDclxxx.FIELDGET(FormSymbols._rptform);
            // Records of category "31E  " are grouped by event code, so two records with event "X"
            // and amounts 100 and 50 end up as one row with a total of 150.
            if (XSharp.RT.Functions.__StringEquals(cCat, "31E  "))
            {
                cCode = (string)oDclxxx.FIELDGET(FormSymbols._event);

                // AScan returns a 1-based position, or 0 when no row matches, which is why rows
                // are indexed with nElm - 1 below. The C# lambda does the matching; the string
                // beside it is only the codeblock's text.
                nElm = XSharp.RT.Functions.AScan(aForm31, new __Usual(new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(x[0], "31E  ") && x[1] == cCode), " {|x| x[1] = \"31E  \"  .AND. x[2] == cCode }")));
                if (nElm > 0)
                {
                    // Adding to an existing row keeps the running sum and overwrites column 5 with
                    // this record's item date, so the row ends up with the date of the last record
                    // read for that code.
                    aForm31[(int)nElm - 1, 3] = aForm31[(int)nElm - 1, 3] + oDclxxx.FIELDGET(FormSymbols._amount);
                    aForm31[(int)nElm - 1, 5] = oDclxxx.FIELDGET(FormSymbols._itemdate);
                }
                else
                {
                    // For a new code, the description and date come from GLOoIVCODES0 keyed by "C"
                    // followed by the event code. When no match is found, the description says so
                    // and the date is an empty date made from a blank string.
                    if ((bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
                    {
                        cFdesc = (string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdesc);
                        dFdate = (__Date)ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdate);
                    }
                    else
                    {
                        if (XSharp.RT.Functions.Empty(cCode))
                        {
                            cFdesc = "(no event code)";
                        }
                        else
                        {
                            cFdesc = cCode + " * Not Found *";
                        }
                        dFdate = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
                    }
                    // Rows follow the order in which each group first appears in oDclxxx, and the
                    // summary records are appended in that same order below.
                    XSharp.RT.Functions.AAdd(aForm31, new __Array(new __Usual[] { cCat, cCode, cFdesc, oDclxxx.FIELDGET(FormSymbols._amount), dFdate, oDclxxx.FIELDGET(FormSymbols._itemdate) }));
                }
            }
            else
            {
                // Instr is true when cCat occurs within this fixed list. These categories are
                // grouped by category alone, with a blank code and description.
                if (XSharp.Core.Functions.Instr(cCat, "31C  31CC 31G  31T  31P  31R  "))
                {
                    nElm = XSharp.RT.Functions.AScan(aForm31, new __Usual(new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(x[0], cCat)), " {|x| x[1] = cCat }")));
                    lAppend = true;
                    // Only the "31C " category is limited to records dated within dDate1..dDate2;
                    // the other listed categories always add to their row.
                    if (XSharp.RT.Functions.__StringEquals(cCat, "31C "))
                    {
                        if ((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate) >= dDate1 && (__Date)oDclxxx.FIELDGET(FormSymbols._itemdate) <= dDate2)
                        {
                            lAppend = true;
                        }
                        else
                        {
                            lAppend = false;
                        }
                    }

                    if (lAppend)
                    {
                        if (nElm > 0)
                        {
                            aForm31[(int)nElm - 1, 3] = aForm31[(int)nElm - 1, 3] + oDclxxx.FIELDGET(FormSymbols._amount);
                        }
                        else
                        {
                            XSharp.RT.Functions.AAdd(aForm31, new __Array(new __Usual[] { cCat, "", "", oDclxxx.FIELDGET(FormSymbols._amount), XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)), oDclxxx.FIELDGET(FormSymbols._itemdate) }));
                        }
                    }

                    // Whether a listed-category record is written to the output depends only on
                    // its type not being "LO". It does not depend on whether the record was added
                    // to a row.
                    if (__Usual.__InexactNotEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
                    {
                        this.AddOutput("C", (__Usual)pConts);
                    }
                }
                else
                {
                    // "31A" and "31A2" records are written to the output without being grouped.
                    if (XSharp.Core.Functions.Instr(cCat, "31A  31A2 "))
                    {
                        this.AddOutput("C", (__Usual)pConts);
                    }
                }
            }
            oDclxxx.Skip(1);
        }

        // Second pass: rows are appended to oDclxxx only after the walk ends, so the new summary
        // records are not themselves grouped in this call.
        uint nRecN = 1;
        while (nRecN <= XSharp.RT.Functions.ALen(aForm31))
        {
            oDclxxx.NoLockAppend();

            // The row's category picks the name and report form. The 31C group becomes a "31A2"
            // record; 31CC and every other group become "31A" records, named from the category,
            // e.g. "Contributions from Form 31E  ".
            if (__Usual.__InexactEquals(aForm31[(int)nRecN - 1, 0], "31C "))
            {
                oDclxxx.FIELDPUT(FormSymbols._name, "Loans Received from Form 31C");
                oDclxxx.FIELDPUT(FormSymbols._rptform, "31A2");
            }
            else
            {
                if (__Usual.__InexactEquals(aForm31[(int)nRecN - 1, 0], "31CC"))
                {
                    oDclxxx.FIELDPUT(FormSymbols._name, "Restricted Fund Deposits from Form 31CC");
                    oDclxxx.FIELDPUT(FormSymbols._rptform, "31A");
                }
                else
                {
                    oDclxxx.FIELDPUT(FormSymbols._name, (__Usual)"Contributions from Form " + aForm31[(int)nRecN - 1, 0]);
                    oDclxxx.FIELDPUT(FormSymbols._rptform, "31A");
                }
            }

            oDclxxx.FIELDPUT(FormSymbols._event, aForm31[(int)nRecN - 1, 1]);
            oDclxxx.FIELDPUT(FormSymbols._employer, aForm31[(int)nRecN - 1, 2]);
            oDclxxx.FIELDPUT(FormSymbols._amount, aForm31[(int)nRecN - 1, 3]);
            // The item date is the code's date when it lies within dDate1..dDate2; otherwise it is
            // the last item date recorded for the group.
            if ((__Date)aForm31[(int)nRecN - 1, 4] >= dDate1 && (__Date)aForm31[(int)nRecN - 1, 4] <= dDate2)
            {
                oDclxxx.FIELDPUT(FormSymbols._itemdate, aForm31[(int)nRecN - 1, 4]);
            }
            else
            {
                oDclxxx.FIELDPUT(FormSymbols._itemdate, aForm31[(int)nRecN - 1, 5]);
            }

            nRecN++;
        }

        // Printing happens only after every summary record exists. On failure the method returns
        // false before the saved order is restored.
        if (!(bool)this.Form31Prn("31A "))
        {
            return false;
        }

        // Restores the saved order, except when that order was "FILE".
        if (cOrder != "FILE")
        {
            ZipCodes.Functions.GLOoIVCODES0.SetOrder(cOrder);
        }

        return true;
    }

    /// <summary>
    /// Classifies the current oDclxxx record: "LN" for type "LO", "RE" for reimbursements or
    /// refunds, "IN" for interest, otherwise an empty string. The checks run in that order, so a
    /// purpose of "Interest refund" yields "RE".
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Form31A2Type(params __Usual[] args)
    {
        string cLO = "";

        if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
        {
            cLO = "LN";
        }
        else
        {
            // Upper makes the purpose match case-insensitive, and Instr tests whether "REIMBURS"
            // or "REFUND" appears inside it, so "Reimbursement" counts. An item code of "REIM"
            // matches on its own.
            if ((__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._itemcode), "REIM") ||
                 XSharp.Core.Functions.Instr("REIMBURS", XSharp.Core.Functions.Upper((string)oDclxxx.FIELDGET(FormSymbols._purpose)))) ||
                 XSharp.Core.Functions.Instr("REFUND", XSharp.Core.Functions.Upper((string)oDclxxx.FIELDGET(FormSymbols._purpose))))
            {
                cLO = "RE";
            }
            else
            {
                if (__Usual.__InexactEquals(oDclxxx.FIELDGET(FormSymbols._itemcode), "INT") ||
                    XSharp.Core.Functions.Instr("INTEREST", XSharp.Core.Functions.Upper((string)oDclxxx.FIELDGET(FormSymbols._purpose))))
                {
                    cLO = "IN";
                }
                else
                {
                    // Space(0) gives an empty string.
                    cLO = XSharp.Core.Functions.Space(0);
                }
            }
        }

        return cLO;
    }

    /// <summary>
    /// Form 31B pass: follows the same two-step pattern as Form31A for disbursements, writing to
    /// the expenses file and printing through Form31Prn("31B  "). It does not set or restore the
    /// order of GLOoIVCODES0, so its Seek runs under whatever order is current.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual Form31B(params __Usual[] args)
    {
        string cCat = "", cCode = "", cFdesc = "";
        __Date dFdate;
        __Array aForm31;
        uint nElm;
        bool lAppend;

        // The expenses output file is created once; lOpenE then stays true and pExpds keeps the
        // handle.
        if (!lOpenE)
        {
            pExpds = (void*)XSharp.Core.Functions.FCreate(cFileE);
            lOpenE = true;
        }

        aForm31 = new __Array();

        // FORM 31B - Disbursements and Expenses
        oDclxxx.GoTop();
        // CREATE ARRAY FOR LISTING
        while (!(bool)oDclxxx.EoF)
        {
            VOGUIClasses.Functions.ApplicationExec(1);

            cCat = (string)oDclxxx.FIELDGET(FormSymbols._rptform);
            // "31F  " records are grouped by event code with the same row layout. An unknown code,
            // including an empty one, gets the description "* Not Found *".
            if (XSharp.RT.Functions.__StringEquals(cCat, "31F  "))
            {
                cCode = (string)oDclxxx.FIELDGET(FormSymbols._event);

                nElm = XSharp.RT.Functions.AScan(aForm31, new __Usual(new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(x[0], "31F  ") && x[1] == cCode), " {|x| x[1] = \"31F  \"  .AND. x[2] == cCode }")));
                if (nElm > 0)
                {
                    aForm31[(int)nElm - 1, 3] = aForm31[(int)nElm - 1, 3] + oDclxxx.FIELDGET(FormSymbols._amount);
                    aForm31[(int)nElm - 1, 5] = oDclxxx.FIELDGET(FormSymbols._itemdate);
                }
                else
                {
                    if ((bool)ZipCodes.Functions.GLOoIVCODES0.Seek("C" + cCode, false, false))
                    {
                        cFdesc = (string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdesc);
                        dFdate = (__Date)ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FormSymbols._fdate);
                    }
                    else
                    {
                        cFdesc = "* Not Found *";
                        dFdate = XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10));
                    }
                    XSharp.RT.Functions.AAdd(aForm31, new __Array(new __Usual[] { cCat, cCode, cFdesc, oDclxxx.FIELDGET(FormSymbols._amount), dFdate, oDclxxx.FIELDGET(FormSymbols._itemdate) }));
                }
            }
            else
            {
                // These categories are grouped by category alone; only "31K " is limited to the
                // dDate1..dDate2 period.
                if (XSharp.Core.Functions.Instr(cCat, "31K  31M  31U  31I  "))
                {
                    nElm = XSharp.RT.Functions.AScan(aForm31, new __Usual(new CodeBlock(new ValueConverter<__Usual, __Usual>(x => __Usual.__InexactEquals(x[0], cCat)), " {|x| x[1] = cCat  }")));
                    lAppend = true;
                    if (XSharp.RT.Functions.__StringEquals(cCat, "31K "))
                    {
                        if ((__Date)oDclxxx.FIELDGET(FormSymbols._itemdate) >= dDate1 && (__Date)oDclxxx.FIELDGET(FormSymbols._itemdate) <= dDate2)
                        {
                            lAppend = true;
                        }
                        else
                        {
                            lAppend = false;
                        }
                    }

                    if (lAppend)
                    {
                        if (nElm > 0)
                        {
                            aForm31[(int)nElm - 1, 3] = aForm31[(int)nElm - 1, 3] + oDclxxx.FIELDGET(FormSymbols._amount);
                        }
                        else
                        {
                            XSharp.RT.Functions.AAdd(aForm31, new __Array(new __Usual[] { cCat, "", "", oDclxxx.FIELDGET(FormSymbols._amount), XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10)), oDclxxx.FIELDGET(FormSymbols._itemdate) }));
                        }

                        // Here a listed-category record is written to the output only when it was
                        // added to its row and its type is not "LO".
                        if (__Usual.__InexactNotEquals(oDclxxx.FIELDGET(FormSymbols._type), "LO"))
                        {
                            this.AddOutput("E", (__Usual)pExpds);
                        }
                    }
                }
                else
                {
                    // "31B  " records go straight to the expenses output without being grouped.
                    if (XSharp.RT.Functions.__StringEquals(cCat, "31B  "))
                    {
                        this.AddOutput("E", (__Usual)pExpds);
                    }
                }
            }
            oDclxxx.Skip(1);
        }

        uint nRecN = 1;
        while (nRecN <= XSharp.RT.Functions.ALen(aForm31))
        {
            oDclxxx.NoLockAppend();

            // Every summary row is written with report form "31B". The code goes into the item
            // code field rather than the event field.
            oDclxxx.FIELDPUT(FormSymbols._rptform, "31B");

            // The name reads "Loans Made from Form " for the 31K group and "Disbursements from
            // Form " for any other group, followed by the category.
            oDclxxx.FIELDPUT(FormSymbols._name, (__Usual)((!__Usual.__InexactEquals(aForm31[(int)nRecN - 1, 0], "31K") ? "Disbursements" : "Loans Made") + " from Form ") + aForm31[(int)nRecN - 1, 0]);

            oDclxxx.FIELDPUT(FormSymbols._itemcode, aForm31[(int)nRecN - 1, 1]);
            oDclxxx.FIELDPUT(FormSymbols._employer, aForm31[(int)nRecN - 1, 2]);
            oDclxxx.FIELDPUT(FormSymbols._amount, aForm31[(int)nRecN - 1, 3]);
            // The date is chosen as in Form31A: the code's date if it falls within the period,
            // otherwise the group's last item date.
            if ((__Date)aForm31[(int)nRecN - 1, 4] >= dDate1 && (__Date)aForm31[(int)nRecN - 1, 4] <= dDate2)
            {
                oDclxxx.FIELDPUT(FormSymbols._itemdate, aForm31[(int)nRecN - 1, 4]);
            }
            else
            {
                oDclxxx.FIELDPUT(FormSymbols._itemdate, aForm31[(int)nRecN - 1, 5]);
            }

            nRecN++;
        }

        // Returns false when printing fails, otherwise true.
        if (!(bool)this.Form31Prn("31B  "))
        {
            return false;
        }

        return true;
    }
}
