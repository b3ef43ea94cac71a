/*
 * Edits a list of earmark lines (account number, client name, amount, date) shown in a grid over
 * an in-memory array, and hands the edited array back to the parent window. InitValues clones the
 * caller's array, opens the MASTER and COM files, fills in names and the running total, and builds
 * the grid. LineSECTION1 switches the entry fields between adding a new line and editing the
 * grid's current row. PBLineDONE validates the fields and writes them into the row, and
 * PBLineDelete removes a row and subtracts its amount. SaveEdits reconciles the total with the
 * parent's amount, packs and commits the array, and sends its data to the parent's UpdateMemo.
 */
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

#pragma warning disable CS0219
#pragma warning disable CS0414

public partial class EarmarkWindow : EditMemo
{

    /// <summary>
    /// Account number entry; XPreShow sets oDCLookupSLE as its DescCtrl and routes its help message
    /// to oDCFxHelp.
    /// </summary>
    protected XMainSLE oDCAccSLE;
    /// <summary>
    /// Name lookup; EditChange reads the address, county and user fields of its CtrlFile to build
    /// the verify text.
    /// </summary>
    protected XLookupCtrl oDCLookupSLE;
    protected XNumberSLE oDCAmountSLE;
    protected XDateSLE oDCDateSLE;
    protected XPushButton oCCPBLINEDONE;
    protected XPushButtonBold oCCPBClose;
    protected XPushButton oCCPBLineDELETE;
    protected XPushButton oCCPBLineCLEAR;
    protected XPushButtonBold oCCPBSAVE;
    /// <summary>
    /// Running total, written with NtoC at width 10 and 2 decimals.
    /// </summary>
    protected XFixedText oDCFxTotal;
    /// <summary>
    /// Verify text: the address block built in EditChange, or the account tip and number from
    /// FillFromGrid.
    /// </summary>
    protected XHelpText oDCfxverify;
    /// <summary>
    /// Shared help line for all four entry controls; SaveEdits also shows its "Saving" message
    /// here.
    /// </summary>
    protected XHelpText oDCFxHelp;
    /// <summary>
    /// Grid over the array server that BuildGrid creates from aStructure and aDataArray.
    /// </summary>
    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;

    /// <summary>
    /// Current text of the parent's ItemCSLE control, read in XPreShow and compared with "DUES" in
    /// EditChange.
    /// </summary>
    private string cParentCode;

    /// <summary>
    /// Resets the entry fields for a new line; cLogCount is set to eight blanks, which Empty treats
    /// as empty, so PBLineDelete then asks no question about a log.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BlankAll(params __Usual[] x)
    {
        oDCAccSLE.Tip = Core.Space(0);
        oDCAccSLE.ClientNo = 0;
        oDCDateSLE.Buffer = RT.CToD(Core.Space(10));
        oDCAmountSLE.Buffer = 0;
        cLogCount = Core.Space(8);
        return __Usual._NIL;
    }

    /// <summary>
    /// Binds aStructure and aDataArray to the grid through a new array server, and returns the
    /// success flag from XInitBrowser; InitStruct("C") runs first because the server is built from
    /// aStructure.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] x)
    {
        solreTor.bServer.bArrayServer oServer;
        bool lOk;
        InitStruct("C");
        oServer = new solreTor.bServer.bArrayServer(aStructure, aDataArray);
        lOk = ZipCodes.Functions.XInitBrowser(oDCbGridBrowser, oServer, "STANDARD", 12, false);

        // Nine columns are hidden by symbol; XMaxFitLen is then given the four names BANO,
        // BCLIENT, BDATE and BAMT.
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcode, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bdesc, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcat, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._btype, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._brec, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bchange, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcr, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcommnt, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bplg, false);

        ZipCodes.Functions.XMaxFitLen(oDCbGridBrowser, "BANO/BCLIENT/BDATE/BAMT");

        // Leaves the grid positioned on the last row.
        oDCbGridBrowser.GoBottom();
        return lOk;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] x)
    {
        FillFromGrid();
        LineSECTION1(1);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] x)
    {
        __Usual oControlEvent = (x == null || x.Length < 1) ? __Usual._NIL : x[0];
        string cLine1 = "";
        string cCountyCode = "";
        string cCounty = "";

        base.EditChange(oControlEvent);

        if (lSkipEdit)
        {
            return __Usual._NIL;
        }

        if (RT.Empty(oDCLookupSLE.TextValue))
        {
            oDCAmountSLE.Buffer = 0;
            oDCfxverify.Buffer = Core.Space(0);
            oCCPBLINEDONE.Disable();
        }
        else
        {
            // Only for the "DUES" code under profile 2, a blank amount is prefilled with 30 and
            // posted to the total at once. cParentCode is taken from the parent window's item
            // control in XPreShow.
            if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0) && RT.__StringEquals(cParentCode, "DUES"))
            {
                if (ZipCodes.Functions.GLOnPROFILE == 2)
                {
                    oDCAmountSLE.Buffer = 30;
                    PostAmount(new __Usual((object)oDCAmountSLE), new __Usual((object)oDCFxTotal));
                }
            }
            // First line is address 1, plus ", " and address 2 when present; the second line is
            // "city state zip".
            cLine1 = Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr1));
            if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2)))
            {
                cLine1 += ", " + Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._faddr2));
            }
            cLine1 += "\r\n"
                + Core.RTrim((string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcity)) + " "
                + (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate) + " "
                + (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fzip);
            // A county is looked up only when the own-county flag is set or the record's state
            // matches the branch state, and the record has a county code; if Seek fails, cCounty
            // stays empty.
            if ((ZipCodes.Functions.GLOlOWNCNTY
                    || __Usual.__InexactEquals(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fstate), ZipCodes.Functions.GLOcBRNSTATE))
                && !RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty)))
            {
                cCountyCode = (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fcounty);
                if ((bool)ZipCodes.Functions.GLOoIVCOUNTY.Seek(cCountyCode, false, false))
                {
                    cCounty = Core.RTrim((string)ZipCodes.Functions.GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc));
                }
            }

            // Profile 2 adds a third line: "<county> County", then either "LIFE MEMBER" when user
            // field 1 is "L", or the description of user field 1 from the COM file and an expiry
            // from user field 5.
            if (ZipCodes.Functions.GLOnPROFILE == 2)
            {
                cLine1 += "\r\n";
                if (!RT.Empty(cCounty))
                {
                    cLine1 += cCounty + " County";
                }
                if (__Usual.__InexactEquals(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), "L"))
                {
                    cLine1 += "  LIFE MEMBER";
                }
                else
                {
                    if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1)))
                    {
                        cLine1 += Core.Space(2) + Core.RTrim(ZipCodes.Functions.XSayDesc("1", (string)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef1), oComKsh));
                    }
                    if (!RT.Empty(RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)))
                    {
                        // The expiry joins characters 1–3 and 7–10 of DToC. For a date string such
                        // as 03/15/2025 this gives "03/" plus "2025", so the line reads "Exp.
                        // 03/2025".
                        cLine1 += " Exp. " + Core.SubStr3(RT.DToC((__Date)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 1, 3)
                            + Core.SubStr3(RT.DToC((__Date)RT.Send(oDCLookupSLE.CtrlFile, "FIELDGET", SymbolTable._fudef5)), 7, 4);
                    }
                }
            }
            oDCfxverify.Buffer = cLine1;
            // The Done button is enabled only when some amount text has been entered.
            if (!RT.Empty(oDCAmountSLE.TextValue))
            {
                oCCPBLINEDONE.Enable();
            }
            else
            {
                oCCPBLINEDONE.Disable();
            }
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillFromGrid(params __Usual[] x)
    {
        oDCAccSLE.ClientNo = RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano);
        oDCAmountSLE.Buffer = RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt);
        oDCDateSLE.Buffer = RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bdate);

        oDCfxverify.TextValue = oDCAccSLE.Tip
            + (__Usual)Core.Space(2) + (__Usual)RT.Str2((__Float)oDCAccSLE.Buffer, 7);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cTip", "cClient", "cParType", "dParDate", "nParAmt", "oLogHis", "aDataArray" })]
    public override __Usual InitValues(params __Usual[] x)
    {
        int nArgs = x != null ? x.Length : 0;
        __Usual xTip = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual xClient = nArgs >= 2 ? x[1] : __Usual._NIL;
        __Usual xParType = nArgs >= 3 ? x[2] : __Usual._NIL;
        __Usual xParDate = nArgs >= 4 ? x[3] : __Usual._NIL;
        __Usual xParAmt = nArgs >= 5 ? x[4] : __Usual._NIL;
        __Usual xLogHis = nArgs >= 6 ? x[5] : __Usual._NIL;
        __Usual xDataArray = nArgs >= 7 ? x[6] : __Usual._NIL;

        cTip = (string)xTip;
        cClient = xClient;
        cParType = (string)xParType;
        dParDate = (__Date)xParDate;
        nParAmt = (__Float)xParAmt;
        oLogHis = (XUseFile)__Usual.ToObject(xLogHis);
        lExpense = false;
        ZipCodes.Functions.GLOdENTRYDATE = (__Date)xParDate;

        aStructure = new __Array(new __Usual[0]);
        aDataArray = RT.AClone((__Array)xDataArray);
        nTotal = 0;
        nRAmount = 0;

        // If either file fails to open, the method returns false before the grid is built.
        oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
        if (!oMaster.Used)
        {
            return false;
        }
        oMaster.SetOrder("FILE");
        oComKsh = new XUseFile("COM", "COM", true, false, 7);
        if (!oComKsh.Used)
        {
            return false;
        }
        oComKsh.SetOrder("CODE");

        // For each row, column 1 is sought in MASTER. When found, column 2 gets the trimmed lookup
        // name and column 6 is added to the total. Rows with amounts 25 and 10 whose second
        // account is not found give a total of 25.
        for (uint i = 1; i <= RT.ALen(aDataArray); i++)
        {
            if ((bool)oMaster.Seek(aDataArray[(int)i - 1, 0], false, false))
            {
                aDataArray[(int)i - 1, 1] = Core.RTrim((string)oMaster.FIELDGET(SymbolTable._flookup));
                nTotal = (__Float)((__Usual)nTotal + aDataArray[(int)i - 1, 5]);
            }
        }

        // The total is left-trimmed for display, unlike the untrimmed NtoC writes in PBLineDelete.
        oDCFxTotal.Buffer = Core.LTrim(ZipCodes.Functions.NtoC(nTotal, 10, 2));
        BuildGrid();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(params __Usual[] x)
    {
        __Usual nLineType = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

        nNewOrEdit = (byte)nLineType;

        if (RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") >= 0)
        {
            oCCPBLineDELETE.Enable();
        }
        else
        {
            oCCPBLineDELETE.Disable();
        }

        if (__Usual.__InexactEquals(nLineType, 0) || __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
        {
            oCCPBLineCLEAR.Disable();
            oCCPBLINEDONE.Disable();
            oCCPBLINEDONE.Caption = "Add";
            nNewOrEdit = 0;
            BlankAll();
        }
        else
        {
            oCCPBLineCLEAR.Enable();
            oCCPBLINEDONE.Caption = "Update";
            FillFromGrid(0);
        }

        oCCPBSAVE.Enable();

        oDCAccSLE.Show();

        oCCPBLineCLEAR.Enable();

        // nRAmount records the amount showing when the line was entered.
        nRAmount = (__Float)oDCAmountSLE.Buffer;

        oDCLookupSLE.SetFocus();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineDelete(params __Usual[] x)
    {
        int nReturn = 0;
        byte nDeleteLog = 0;
        if (!ZipCodes.Functions.XPassWord(this, 14))
        {
            return __Usual._NIL;
        }
        if (__Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
        {
            return __Usual._NIL;
        }
        if (!RT.Empty(cLogCount))
        {
            nReturn = ZipCodes.Functions.MsgBox(
                "A Log is attached to this line .. Do you wish to delete the Log too ?", this.Caption, 35u);
            if (nReturn == 2)
            {
                return __Usual._NIL;
            }
            else if (nReturn == 6)
            {
                nDeleteLog = 1;
            }
        }

        oDCbGridBrowser.Disable();

        if (nDeleteLog == 1)
        {
            CannotCloseWindow();
            CanCloseWindow();
        }

        // The row's BAMT is subtracted, and the result is rounded to 2 decimals, before Delete
        // moves off the row. A total of 55.00 with a 25.00 row becomes 30.00.
        nTotal = ZipCodes.Functions.XFixFloat((__Float)((__Usual)nTotal - RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)), 2);
        oDCFxTotal.Buffer = ZipCodes.Functions.NtoC(nTotal, 10, 2);

        oDCbGridBrowser.Delete();
        oDCbGridBrowser.Enable();

        // After the deletion, the fields return to add mode.
        LineSECTION1(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "lSaving" })]
    public virtual __Usual PBLineDONE(params __Usual[] x)
    {
        __Usual lSaving = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

        bool lChange = false;

        RT.Default(ref lSaving, false);

        // PostAmount runs before the checks, so the total reflects the typed amount even when
        // validation fails.
        PostAmount(new __Usual((object)oDCAmountSLE), new __Usual((object)oDCFxTotal));

        if (!(bool)XValidLine())
        {
            return false;
        }

        if (__Usual.__InexactEquals(oDCAmountSLE.Buffer, 0))
        {
            ZipCodes.Functions.MsgBox("You must enter an amount.", "Missing Amount");
            return false;
        }

        if (RT.Empty(oDCLookupSLE.CurrentText))
        {
            ZipCodes.Functions.MsgBox("You must enter a name.", "Missing Name");
            return false;
        }

        if (RT.Empty(oDCDateSLE.Buffer))
        {
            ZipCodes.Functions.MsgBox("You must enter a DATE.", "Missing Date");
            return false;
        }

        if ((__Date)oDCDateSLE.Buffer > dParDate)
        {
            ZipCodes.Functions.MsgBox("The date cannot be later than " + RT.DToC(dParDate) + ".", "Invalid Date");
            return false;
        }

        // Mode 0 appends a row typed "PS" and mode 1 or 2 edits the current row; with nNewOrEdit
        // above 2 nothing is written.
        if (nNewOrEdit <= 2)
        {
            if (nNewOrEdit == 0)
            {
                RT.Send(oDCbGridBrowser.Server, "Append");
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._btype, "PS");
            }

            // Account and name are written for a new row or when the account differs. Amount and
            // date are written only when they differ, and any write sets BCHANGE to 1.
            if (nNewOrEdit == 0 || __Usual.__InexactNotEquals(oDCAccSLE.Buffer, RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bano)))
            {
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bano, oDCAccSLE.Buffer);
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bclient, oDCLookupSLE.CurrentText);
                lChange = true;
            }

            if (__Usual.__InexactNotEquals(oDCAmountSLE.Buffer, RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bamt)))
            {
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bamt, oDCAmountSLE.Buffer);
                lChange = true;
            }

            if (__Usual.__InexactNotEquals(oDCDateSLE.Buffer, RT.Send(oDCbGridBrowser.Server, "FIELDGET", SymbolTable._bdate)))
            {
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bdate, oDCDateSLE.Buffer);
                lChange = true;
            }

            if (lChange)
            {
                RT.Send(oDCbGridBrowser.Server, "FIELDPUT", SymbolTable._bchange, 1);
            }
        }

        // When called from SaveEdits, the fields are left as they are; otherwise the form returns
        // to add mode.
        if (!(bool)lSaving)
        {
            LineSECTION1(0);
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        if (ZipCodes.Functions.XFixFloat(nTotal, 2) > ZipCodes.Functions.XFixFloat(nParAmt, 2))
        {
            if (!ZipCodes.Functions.YesNoBox(
                    "The total entered thus far is $" + Core.LTrim(ZipCodes.Functions.NtoC(nTotal, 10, 2)) +
                    " and the number entered in the main record is $" + Core.LTrim(ZipCodes.Functions.NtoC(nParAmt, 10, 2)) +
                    ".  Do you wish to update the main record's amount with $" + Core.LTrim(ZipCodes.Functions.NtoC(nTotal, 10, 2)) + "?",
                    "Unbalanced entries"))
            {
                return false;
            }
            else
            {
                RT.IVarPut(oParentWD, "Amount", nTotal);
                nParAmt = nTotal;
            }
        }

        oCCPBSAVE.Disable();
        oCCPBClose.Disable();
        oDCbGridBrowser.Disable();
        oDCFxHelp.Buffer = "One moment ... Saving";

        // A line still typed in the entry fields is posted first, with lSaving true so PBLineDONE
        // does not reset the fields. If that line fails validation the save stops here and Save,
        // Close and the grid are enabled again.
        if (!RT.Empty(oDCLookupSLE.CurrentText) &&
            !(bool)PBLineDONE(true))
        {
            oCCPBSAVE.Enable();
            oCCPBClose.Enable();
            oDCbGridBrowser.Enable();
            oDCFxHelp.Buffer = Core.Space(0);
            return __Usual._NIL;
        }

        // The array is packed and committed before its Data is sent to the parent's UpdateMemo
        // with the tag "EA"; ReNewWindow is then sent when lChange is set.
        RT.Send(oDCbGridBrowser.Server, "Pack");
        RT.Send(oDCbGridBrowser.Server, "Commit");
        RT.Send(new __Usual((object)oParentWD), "UpdateMemo", RT.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "Data"), "EA");

        if (lChange)
        {
            RT.Send(new __Usual((object)oParentWD), "ReNewWindow");
        }
        CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPostShow(params __Usual[] x)
    {
        BuildGrid();
        LineSECTION1(0);

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        oDCAccSLE.Tip = Core.Space(1);
        oDCAccSLE.DescCtrl = new __Usual((object)oDCLookupSLE);
        oDCAccSLE.ClientNo = 0;
        oDCAmountSLE.Picture = "9999999.99";
        cParentCode = (string)RT.IVarGet(__Usual.ToObject(RT.IVarGet(oParentWD, "ItemCSLE")), "CurrentText");
        oDCAccSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCLookupSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCDateSLE.ParentFx = new __Usual((object)oDCFxHelp);
        oDCAmountSLE.ParentFx = new __Usual((object)oDCFxHelp);

        oDCAccSLE.ParentMs = "Enter the file number.  Hit <F3> to SEARCH or <Tab> to search by name.";
        oDCLookupSLE.ParentMs = "Enter the Donor name.  Hit <F3> TO SEARCH.";
        oDCDateSLE.ParentMs = "Enter the DATE.  Must be earlier than " + RT.DToC(dParDate) + ".";
        oDCAmountSLE.ParentMs = "Enter the contribution AMOUNT.";

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (oMaster != null)
        {
            oMaster.Close();
        }
        if (oComKsh != null)
        {
            oComKsh.Close();
        }
        return __Usual._NIL;
    }
}
