/*
 * Edits a copy of a contribution's memo lines in a grid and returns them to the parent window on
 * save. InitValues copies the passed line array, sums its amounts into nTotal and builds the grid
 * over an array server. LineSECTION1 then either blanks the entry fields for a new line or loads
 * the current grid row. PBLineDone writes the fields back into that row, and SaveEdits checks the
 * total against nParAmt before it packs, commits and hands the data to the parent through
 * UpdateMemo. nNewOrEdit, nTotal, lChange and cLogCount are shared by these steps.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bServer;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

/// <summary>
/// The memo lines of a contribution (EditCont: the "M " memos that are not in-kind): each line is
/// a contributor, a date, an amount and a comment, kept in the "C" grid layout of EditMemo. The
/// lines go back to the parent window through UpdateMemo when saved, as in EMemoEditWin; the
/// total may not pass the contribution's amount (EditMemo:XValidLine).
/// </summary>
public partial class CMemoEditWin : EditMemo
{
    protected XHelpText oDCFxHelp;
    protected XClientNameSLE oDCClientSLE;
    protected XDateSLE oDCDateSLE;
    protected XNumberSLE oDCAmountSLE;
    protected XTextSLE oDCCommentSLE;
    protected XFixedText oDCFxGrid;
    protected XFixedText oDCTotalFx;
    protected XFixedText oDCFxTotal;
    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
    protected XPushButton oCCPBLineDone;
    protected XPushButton oCCPBLineDelete;
    protected XPushButton oCCPBLineClear;
    protected XPushButton oCCPBLineLog;
    protected XPushButtonBold oCCPBSave;
    protected XPushButtonBold oCCPBClose;

    /// <summary>
    /// A null or too-short argument array yields NIL rather than an index error, so callers may
    /// pass fewer arguments than the calling convention lists.
    /// </summary>
    private static __Usual GetArg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /// <summary>Arguments: tip, client, type, date, amount, log history file and the line array.</summary>
    [ClipperCallingConvention(new string[] { "cTip", "cClient", "cType", "dDate", "nAmount", "oLogHis", "aLines" })]
    public override __Usual InitValues(params __Usual[] args)
    {
        cTip = (string)GetArg(args, 0);
        cClient = (string)GetArg(args, 1);
        cParType = (string)GetArg(args, 2);
        dParDate = (__Date)GetArg(args, 3);
        nParAmt = (__Float)GetArg(args, 4);
        oLogHis = (XUseFile)__Usual.ToObject(GetArg(args, 5));
        aLogNew = (__Array)IVarGet(oParentWD, "LogNew");
        aLogDel = (__Array)IVarGet(oParentWD, "LogDel");
        lExpense = false;
        GLOdENTRYDATE = dParDate;

        // The grid works on an AClone copy, so the caller's array is left as it was until
        // SaveEdits sends the lines back.
        aDataArray = AClone((__Array)GetArg(args, 6));
        aStructure = new __Array();
        nTotal = 0;
        // Column 5 of a line (0-based) is its amount.
        for (uint nCnt = 1; nCnt <= ALen(aDataArray); nCnt++)
        {
            // For example, lines with amounts 25.00 and 10.50 give nTotal 35.50, which is shown as
            // "35.50" after LTrim removes NtoC's padding to width 10.
            nTotal = (__Float)((__Usual)nTotal + aDataArray[(int)nCnt - 1, 5]);
        }
        oDCFxTotal.Buffer = LTrim(NtoC(nTotal, 10, 2));
        BuildGrid();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        // aStructure must be filled with the "C" layout before the array server is built on it.
        InitStruct("C");
        bArrayServer oServer = new bArrayServer(aStructure, aDataArray);
        bool lRef = XInitBrowser(oDCbGridBrowser, oServer, "STANDARD", 12, false);
        // These columns are only hidden from view: the server still holds the fields, and
        // FillFromGrid reads bano and bplg from them.
        oDCbGridBrowser.RemoveColumn(SymbolTable._bano, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcode, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bdesc, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcat, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._btype, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._brec, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bchange, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bcr, false);
        oDCbGridBrowser.RemoveColumn(SymbolTable._bplg, false);
        XMaxFitLen(oDCbGridBrowser, "BCLIENT/BDATE/BAMT/BCOMMNT");
        return lRef;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BlankAll(params __Usual[] args)
    {
        oDCClientSLE.ClientNo = 0;
        // A new line's date starts as the contribution's date, not as an empty date.
        oDCDateSLE.Buffer = dParDate;
        oDCAmountSLE.Buffer = 0;
        oDCCommentSLE.Buffer = Space(0);
        cLogCount = Space(8);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillFromGrid(params __Usual[] args)
    {
        oDCClientSLE.ClientNo = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bano);
        oDCDateSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bdate);
        oDCAmountSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bamt);
        oDCCommentSLE.Buffer = Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bcommnt);
        // Keeping bplg here lets PBLineDone write it back unchanged when an existing line is
        // updated.
        cLogCount = (string)Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bplg);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        LineSECTION1(1);
        return __Usual._NIL;
    }

    /// <summary>Line type 0 starts a new line; any other value edits the grid's current line.</summary>
    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(params __Usual[] args)
    {
        __Usual nLineType = GetArg(args, 0);
        nNewOrEdit = (byte)nLineType;
        // An empty grid forces Add mode, so a double-click or an edit request on an empty grid
        // still starts a new line.
        if (__Usual.__InexactEquals(nLineType, 0) || __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
        {
            nNewOrEdit = 0;
            oCCPBLineDone.Caption = "Add";
            BlankAll();
        }
        else
        {
            oCCPBLineDone.Caption = "Update";
            FillFromGrid();
        }
        // nRAmount holds the amount the fields started with, before the user types anything.
        nRAmount = (__Float)oDCAmountSLE.Buffer;
        oDCClientSLE.SetFocus();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "lSaving" })]
    public virtual __Usual PBLineDone(params __Usual[] args)
    {
        __Usual lSaving = GetArg(args, 0);
        Default(ref lSaving, false);
        PostAmount(new __Usual(oDCAmountSLE), new __Usual(oDCFxTotal));
        // A line that fails XValidLine is not written at all, and the false result also stops
        // SaveEdits.
        if (!(bool)XValidLine())
        {
            return false;
        }
        // Only a new line appends a record; in Update mode the FieldPuts below overwrite the
        // current grid row.
        if (nNewOrEdit == 0)
        {
            Send(oDCbGridBrowser.Server, "Append");
        }
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bano, oDCClientSLE.ClientNo);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bclient, oDCClientSLE.TextValue);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bdate, oDCDateSLE.Buffer);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bamt, oDCAmountSLE.Buffer);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bcommnt, oDCCommentSLE.Buffer);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bplg, cLogCount);
        Send(oDCbGridBrowser.Server, "FieldPut", SymbolTable._bchange, 1);
        lChange = true;
        // When called from SaveEdits, the fields are not reset, because the window is about to
        // close.
        if (!(bool)lSaving)
        {
            LineSECTION1(0);
        }
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineDelete(params __Usual[] args)
    {
        // Deleting a line needs the password check for level 14, as in the other memo windows.
        if (!XPassWord(this, 14) || __Usual.__InexactEquals(IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
        {
            return __Usual._NIL;
        }
        // The amount is subtracted before Delete, while the row is still current. Unlike
        // InitValues, the label here is not left-trimmed.
        nTotal -= (__Float)Send(oDCbGridBrowser.Server, "FieldGet", SymbolTable._bamt);
        oDCFxTotal.Buffer = NtoC(nTotal, 10, 2);
        oDCbGridBrowser.Delete();
        lChange = true;
        LineSECTION1(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineClear(params __Usual[] args)
    {
        LineSECTION1(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        oDCAmountSLE.Picture = "9999999.99";
        oDCClientSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCDateSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCAmountSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCCommentSLE.ParentFx = new __Usual(oDCFxHelp);
        oDCClientSLE.ParentMs = "Enter the contributor's name.  Hit <F3> to SEARCH.";
        oDCDateSLE.ParentMs = "Enter the DATE of the contribution.";
        oDCAmountSLE.ParentMs = "Enter the contribution AMOUNT.";
        oDCCommentSLE.ParentMs = "Enter a comment or explanation for this item.";
        return __Usual._NIL;
    }

    /// <summary>Stores a line still in the fields, then hands the lines back to the parent window.</summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        // A pending line is stored only when the client field has text. If storing it fails, the
        // save stops and the window stays open.
        if (!Empty(oDCClientSLE.CurrentText) && !(bool)PBLineDone(true))
        {
            return __Usual._NIL;
        }
        // Both sides are fixed to 2 decimals before comparing. For example, with nParAmt 50.00,
        // lines totalling 60.00 show the message and nothing is saved, while lines totalling
        // exactly 50.00 pass.
        if (XFixFloat(nTotal, 2) > XFixFloat(nParAmt, 2))
        {
            MsgBox("You cannot enter more than $" + LTrim(Str3(nParAmt, 10, 2)) + " in total items.", "Unbalanced Entry");
            return __Usual._NIL;
        }
        // Pack and Commit run before Data is read, so the array given to UpdateMemo reflects
        // deleted and edited lines.
        Send(oDCbGridBrowser.Server, "Pack");
        Send(oDCbGridBrowser.Server, "Commit");
        Send(new __Usual(oParentWD), "UpdateMemo", IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "Data"), cTip);
        // The parent is refreshed only when a line was added, updated or deleted in this window.
        if (lChange)
        {
            Send(new __Usual(oParentWD), "ReNewWindow");
        }
        CloseWindow();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        return OpenFiles();
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPostShow(params __Usual[] args)
    {
        // Once the window is shown, the entry fields always start ready for a new line.
        LineSECTION1(0);
        return true;
    }
}
