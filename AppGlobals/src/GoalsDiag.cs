/*
 * Edits a list of yearly goal amounts in a grid, using a year field, an amount field and
 * Add/Update and Delete buttons. The caller's rows come in through GoalArr, which stores a copy.
 * XPreShow defines a four-column layout, and Buildgrid shows a further copy through an array
 * server, so grid edits stay apart from aGoalArr until SaveEdits rebuilds it from the grid.
 * nNewOrEdit carries the mode that LineSECTION1 sets to PBLineDONE. PBLineDONE then checks the
 * year, refuses duplicates and writes the row with a changed mark.
 */
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class GoalsDiag : XDialogWindow
{
    protected bBrowser oDCbLocationCont;

    protected XPushButtonBold oCCPBCancel;
    protected XHelpText HelpText;
    protected XFixedText oDCFxCaption;
    protected XPushButton oCCPBLINEDONE;
    protected XPushButtonBold oCCPBLineDelete;
    protected XSingleLineEdit oDCYearSLE;
    protected XNumberSLE oDCAmountSLE;
    protected XPushButtonBold oCCPBSave;

    /// <summary>
    /// Goal rows exchanged with the caller through GoalArr; SaveEdits replaces this field with the
    /// rows the grid holds at that time.
    /// </summary>
    private __Array aGoalArr;
    /// <summary>
    /// Line mode set by LineSECTION1 and read by PBLineDONE: 0 appends a row, 1 updates the current
    /// row, and any other value makes PBLineDONE write nothing.
    /// </summary>
    private byte nNewOrEdit;

    public virtual __Usual GoalArr
    {
        get
        {
            return aGoalArr;
        }
        set
        {
            // AClone stores a copy, so later changes to the caller's array do not reach the
            // dialog, while the getter hands back this field itself.
            aGoalArr = AClone((__Array)value);
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Buildgrid(params __Usual[] args)
    {
        bDataColumn oCol;
        bArrayServer oSer;

        // The grid works on its own copy, so deletions and edits leave aGoalArr untouched until
        // SaveEdits. aStructure must already be filled, which XPreShow does before calling this.
        aDataArray = AClone(aGoalArr);
        oSer = new bArrayServer(aStructure, aDataArray);
        if (oSer.Used)
        {
            // Styles are applied and the server is attached only when the array server reports it
            // is in use.
            oDCbLocationCont.Editable = true;
            oDCbLocationCont.CaptionHeight = 18;
            ((bTextStyle)oDCbLocationCont.CaptionView).Alignment = 2;
            ((bTextStyle)oDCbLocationCont.CaptionView).Alignment = 768;
            oDCbLocationCont.Grid = new bGrid(__Usual._NIL, 4);
            oDCbLocationCont.Grid.Foreground = new Color(192, 192, 192);
            oDCbLocationCont.Grid.BackgroundList.Add(new __Usual(new Brush(new __Usual(new Color(240, 240, 240)))));
            oDCbLocationCont.Grid.BackgroundList.Add(new __Usual(new Brush(new __Usual(new Color(240, 240, 240)))));
            oDCbLocationCont.Use(new __Usual(oSer));
        }
        // The column at position 2 is made read-only whether or not the server was attached.
        oCol = (bDataColumn)oDCbLocationCont.GetColumn(2);
        oCol.Editable = false;
        oCol.Alignment = 2;

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        // A double-click puts the current row into edit mode and loads its year and amount into
        // the fields.
        LineSECTION1(1);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;

        base.EditChange(oControlEvent);

        // While lSkipEdit is set, the button check below is skipped.
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // Add/Update is enabled only with a year typed and a non-zero amount; for example, a
        // filled year with amount 0 keeps it disabled.
        if (Empty(((TextControl)oDCYearSLE).CurrentText) || oDCAmountSLE.Buffer == 0)
        {
            oCCPBLINEDONE.Disable();
        }
        else
        {
            oCCPBLINEDONE.Enable();
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(params __Usual[] args)
    {
        __Usual nLineType = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        __Usual server = ((Control)oDCbLocationCont).Server;

        nNewOrEdit = (byte)nLineType;
        if (IVarGet(__Usual.ToObject(server), "RecCount") >= 0)
        {
            oCCPBLineDelete.Enable();
        }
        else
        {
            oCCPBLineDelete.Disable();
        }

        nNewOrEdit = (byte)nLineType;

        // An empty grid forces add mode even when edit was asked for. For example, LineSECTION1(1)
        // with RecCount 0 shows Add, clears both fields and sets nNewOrEdit to 0.
        if (nLineType == 0 || IVarGet(__Usual.ToObject(server), "RecCount") == 0)
        {
            oCCPBLINEDONE.Disable();
            oCCPBLINEDONE.Caption = "Add";
            nNewOrEdit = 0;
            oDCYearSLE.Buffer = Space(0);
            oDCAmountSLE.Buffer = 0;
        }
        else
        {
            oCCPBLINEDONE.Caption = "Update";
            // Edit mode copies the current row into the fields, and PBLineDONE later compares
            // against these values to decide whether to write.
            oDCYearSLE.Buffer = Send(server, "FIELDGET", FieldNames._byear);
            oDCAmountSLE.Buffer = Send(server, "FIELDGET", FieldNames._bamt);
        }

        // Mode 2 loads the row but leaves Add/Update disabled until EditChange enables it.
        if (nNewOrEdit == 2)
        {
            oCCPBLINEDONE.Disable();
        }

        oDCYearSLE.SetFocus();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineDELETE(params __Usual[] args)
    {
        if (IVarGet(__Usual.ToObject(((Control)oDCbLocationCont).Server), "RecCount") == 0)
        {
            return __Usual._NIL;
        }
        else
        {
            // The browser is disabled around the delete. The line area is then reset to add mode
            // so the fields no longer show the deleted row.
            oDCbLocationCont.Disable();
            oDCbLocationCont.Delete();
            oDCbLocationCont.Enable();
            LineSECTION1(0);
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "lSaving" })]
    public virtual __Usual PBLineDONE(params __Usual[] args)
    {
        __Usual lSaving = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
        __Usual server = ((Control)oDCbLocationCont).Server;
        int nOldRecNo;
        string cBudYear;

        // When lSaving is true, the mode and fields are left as they are after writing.
        Default(ref lSaving, false);

        if (nNewOrEdit == 1 || nNewOrEdit == 0)
        {
            cBudYear = (string)oDCYearSLE.Buffer;
            if (Empty(cBudYear))
            {
                MsgBox("Enter a year", "No Year, Cannot Save");
                return false;
            }

            // The trimmed text must be four characters long and lie between ten years before and
            // two years after the current year. With current year Y, Y-10 through Y+2 pass,
            // thirteen years in all.
            if (SLen(AllTrim(cBudYear)) != 4 || Val(cBudYear) < Year(Today()) - 10 || Val(cBudYear) > Year(Today()) + 2)
            {
                MsgBox("Please enter a valid year.", "Invalid Year");
                return false;
            }

            // The current record is remembered because the duplicate scan moves the server; each
            // exit below returns to it.
            nOldRecNo = (int)IVarGet(__Usual.ToObject(server), "Recno");
            Send(server, "GoTop");

            while (!(bool)IVarGet(__Usual.ToObject(server), "Eof"))
            {
                // A matching year counts as a duplicate when adding, or when editing on a
                // different record, so re-saving a row under its own year passes.
                if (Send(server, "FIELDGET", FieldNames._byear) == cBudYear && (nNewOrEdit == 0 || IVarGet(__Usual.ToObject(server), "Recno") != nOldRecNo))
                {
                    MsgBox("Cannot add a duplicate year. Either change the year or call up the year to be edited.", "Invalid entry: Duplicate Year");
                    Send(server, "GoTo", nOldRecNo);
                    return false;
                }
                Send(server, "Skip", 1);
            }

            Send(server, "GoTo", nOldRecNo);

            if (nNewOrEdit == 0)
            {
                Send(server, "Append");
            }

            // A new row is always written, but an edited row only if its year or amount differs
            // from the server. Each write sets the changed field to X.
            if (nNewOrEdit == 0 || Send(server, "FIELDGET", FieldNames._byear) != oDCYearSLE.Buffer || Send(server, "FIELDGET", FieldNames._bamt) != oDCAmountSLE.Buffer)
            {
                Send(server, "FIELDPUT", FieldNames._byear, oDCYearSLE.Buffer);
                Send(server, "FIELDPUT", FieldNames._bamt, oDCAmountSLE.Buffer);
                Send(server, "FIELDPUT", FieldNames._bchanged, "X");
            }
        }
        if (!(bool)lSaving)
        {
            LineSECTION1(0);
        }

        // True is also returned when the mode is neither 0 nor 1, although nothing was written.
        return true;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // The help text states the same range that PBLineDONE enforces, computed from today's
        // year.
        oDCYearSLE.ParentMs = "Enter any year from " + Str2(Year(Today()) - 10, 4) + " to " + Str2(Year(Today()) + 2, 4) + ".";
        oDCYearSLE.ParentFx = new __Usual(HelpText);
        oDCAmountSLE.ParentFx = new __Usual(HelpText);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        __Usual server = ((Control)oDCbLocationCont).Server;

        aGoalArr = new __Array();
        // Moving the browser to the top positions its server, which the loop then reads row by row
        // until EOF.
        oDCbLocationCont.GoTop();
        while (!(bool)IVarGet(__Usual.ToObject(server), "EOF"))
        {
            // Each entry is year, amount, record number, changed flag, the grid's column order
            // and the layout the rows came in with.
            AAdd(aGoalArr, new __Array(new __Usual[] { Send(server, "FIELDGET", FieldNames._byear), Send(server, "FIELDGET", FieldNames._bamt), Send(server, "FIELDGET", FieldNames._brecn), Send(server, "FIELDGET", FieldNames._bchanged) }));
            Send(server, "Skip", 1);
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPostShow(params __Usual[] args)
    {
        // The dialog opens in add mode with empty fields.
        LineSECTION1(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Each column is given as name, type, length, decimals and caption, and Buildgrid builds
        // its array server from these.
        aStructure = new __Array();
        AAdd(aStructure, new __Array(new __Usual[] { "BYEAR", "C", 4, 0, "Year" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BAMT", "N", 12, 2, "Goal" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BRECN", "N", 7, 0, "Record" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));

        Buildgrid();
        return true;
    }
}
