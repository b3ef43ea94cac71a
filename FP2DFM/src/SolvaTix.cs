/*
 * Lets a user keep a list of code and description pairs that belongs to a parent window, and sets
 * up three dialogs that adapt a shared simple code editor for item, letter and list codes. In the
 * group dialog, XPreShow opens the COM table and calls BuildGrid. BuildGrid loads the parent's
 * "Groups" array into an array-backed grid and fills blank descriptions from that table.
 * LineSECTION1 switches the two edit boxes between adding a new row and editing the selected one.
 * PBLineDONE and PBLineDELETE change grid rows and flag them with "X" in a hidden column.
 * SaveEdits walks every row, deleted ones included, writes the result back to the parent's
 * "Groups" and closes the window.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using ZipCodes;

public partial class CodeGroupWindow : XDialogWindow
{

	protected XPushButtonBold oCCPBCancel;
	protected solreTor.bBrowser.bBrowser oDCbCodeGrid;
	protected XGroupSLE oDCCodeSLE;
	protected XDescControl oDCDescSLE;
	protected XPushButton10 oCCPBLineDelete;
	protected XPushButton10 oCCPBLINEDONE;
	protected XPushButtonBold oCCPBSave;
	protected XHelpText oDCFxHelp;

	protected GroupBox oDCGroupGB;

    /// <summary>
    /// The COM table opened in XPreShow; BuildGrid uses it for description lookups and XWindowAxit
    /// closes it.
    /// </summary>
    private XUseFile oComKsh;
    private string cGlobalType;
    /// <summary>
    /// Line mode set by LineSECTION1: 0 makes the next PBLineDONE append a row, and 1 makes it
    /// update the current row.
    /// </summary>
    private byte nNewOrEdit;

    /// <summary>
    /// AClone duplicates the incoming array together with its nested rows, so later edits to
    /// aDataArray do not touch the caller's array.
    /// </summary>
    public virtual __Usual DataArray
    {
        set
        {
            var val = value;
            aDataArray = AClone((__Array)val);
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] x)
    {
        {
            // Field layout for the array server, with each entry giving name, type, length,
            // decimals and column heading; BCODE holds 10 characters and BDESC holds 60.
            aStructure = new __Array(new __Usual[] { });
            oDCbCodeGrid.OwnerAlignment = 3456;

            AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
            AAdd(aStructure, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
            // BCHANGED and BREC stay in the data but are removed from view below; BCHANGED
            // receives "X" when a row is added, rewritten or deleted.
            AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "X" }));
            AAdd(aStructure, new __Array(new __Usual[] { "BREC", "N", 7, 0, "Recno" }));

            // Rows come from the parent window's "Groups" property; SaveEdits later writes a
            // rebuilt array back to that same property.
            aDataArray = (__Array)IVarGet(oParentWD, "Groups");
            // 0 = code
            // 1 = description

            oComKsh.SetOrder("CODE");

            // ALen counts from 1 while the indexer counts from 0, hence i - 1; column 0 is the
            // code and column 1 the description.
            for (var i = 1; (i <= ALen(aDataArray)); i += 1)
            {
                // Only blank descriptions are looked up, so a row that has its own text keeps it;
                // for code "A1" with an empty description, XSayDesc("T", "A1", oComKsh) supplies
                // the text.
                if (Empty(aDataArray[i - 1,1]))
                {
                    aDataArray[i - 1,1] = ZipCodes.Functions.XSayDesc("T", (string)aDataArray[i - 1,0], oComKsh);
                }
            }
            solreTor.bServer.bArrayServer dbf = new solreTor.bServer.bArrayServer(new __Usual[] {aStructure, aDataArray});
            ZipCodes.Functions.XInitBrowser(oDCbCodeGrid, dbf, "MENU", 10, false);
            // Removed columns stay in the server, so FIELDGET and FIELDPUT on BCHANGED and BREC
            // still work after this.
            oDCbCodeGrid.RemoveColumn("BCHANGED", false);
            oDCbCodeGrid.RemoveColumn("BREC", false);
            ZipCodes.Functions.XMaxFitLen(oDCbCodeGrid, "BCODE/BDESC");

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] x)
    {
        {
            // A double click puts the current row into edit mode (line type 1) and loads its code
            // and description into the boxes.
            LineSECTION1(1);

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] x)
    {
        {
            // The event argument is optional; without it wc is NIL and control becomes null.
            var wc = x == null || x.Length <= 0 ? __Usual._NIL : x[0];

            object control = __Usual.ToObject(wc) != null ? __Usual.ToObject(IVarGet(__Usual.ToObject(wc), "Control")) : null;
            base.EditChange(wc);

            // While lSkipEdit is set, the button states are left as they are.
            if (!(lSkipEdit))
            {
                // The Add/Update button follows whether the code box has text, checked after edits
                // in the code box or the global description box.
                if ((__Symbol)IVarGet(control, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(control, "NameSym") == SymbolTable._globaldescsle)
                {
                    if (Empty(oDCCodeSLE.CurrentText))
                    {
                        oCCPBLINEDONE.Disable();
                    }
                    else
                    {
                        oCCPBLINEDONE.Enable();
                    }
                }
                else if ((__Symbol)IVarGet(control, "NameSym") == SymbolTable._codesle || (__Symbol)IVarGet(control, "NameSym") == SymbolTable._descsle)
                {
                    if (!Empty(oDCCodeSLE.Buffer) && !Empty(oDCDescSLE.Buffer))
                    {
                        oCCPBSave.Enable();
                    }
                }
            }

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;
                var nParAct = y >= 1 ? x[0] : __Usual._NIL;

                // Zero disables every editing control and Save. Any other value enables them all,
                // including Add/Update whatever the boxes hold.
                if (nParAct == 0)
                {
                    oDCbCodeGrid.Disable();
                    oDCCodeSLE.Disable();
                    oDCDescSLE.Disable();
                    oCCPBLineDelete.Disable();
                    oCCPBLINEDONE.Disable();
                    oCCPBSave.Disable();
                    oDCGroupGB.Disable();
                }
                else
                {
                    oDCbCodeGrid.Enable();
                    oDCCodeSLE.Enable();
                    oDCDescSLE.Enable();
                    oCCPBLineDelete.Enable();
                    oCCPBLINEDONE.Enable();
                    oCCPBSave.Enable();
                    oDCGroupGB.Enable();
                }


                return __Usual._NIL;
            }
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GridShow(params __Usual[] x)
    {
        {
            // Save is not among the controls shown here.
            oDCGroupGB.Show();
            oDCbCodeGrid.Show();
            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            oCCPBLineDelete.Show();
            oCCPBLINEDONE.Show();

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;
                var nLineType = y >= 1 ? x[0] : __Usual._NIL;

                if (IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount") >= 0)
                {
                    oCCPBLineDelete.Enable();
                }
                else
                {
                    oCCPBLineDelete.Disable();
                }

                nNewOrEdit = (byte)nLineType;

                // An empty grid forces add mode even when edit was requested, because there is no
                // current row to load.
                if (nLineType == 0 || IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount") == 0)
                {
                    nNewOrEdit = 0;
                    oCCPBLINEDONE.Disable();
                    oCCPBLINEDONE.Caption = "Add";

                    // Add mode clears the code box and leaves Add disabled until EditChange sees
                    // code text; the description box keeps its previous text.
                    oDCCodeSLE.Buffer = 0;
                }
                else
                {
                    // Edit mode copies the current row's BCODE and BDESC into the boxes;
                    // PBLineDONE later compares the code box with BCODE to decide whether to
                    // rewrite the row.
                    oCCPBLINEDONE.Caption = "Update";

                    oDCCodeSLE.Buffer = Send(oDCbCodeGrid.Server, "FIELDGET",
                    SymbolTable._bcode);

                    oDCDescSLE.Buffer = Send(oDCbCodeGrid.Server, "FIELDGET",
                    SymbolTable._bdesc);
                }

                if (nLineType == 0)
                {
                    oCCPBLINEDONE.Disable();
                }

                oDCCodeSLE.SetFocus();

            }
        }

        return __Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBCancel(params __Usual[] x)
    {
        {
            // With an empty code box Cancel closes the window; otherwise it clears both boxes and
            // returns focus to the code box, discarding the line being typed.
            if (Empty(oDCCodeSLE.Buffer))
            {
                CloseWindow();
            }

            oDCCodeSLE.Buffer = Space(0);
            oDCDescSLE.Buffer = Space(0);

            oDCCodeSLE.Show();
            oDCDescSLE.Show();
            oDCCodeSLE.SetFocus();

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineDELETE(params __Usual[] x)
    {
        {
            // There is nothing to delete in an empty grid.
            if (IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "RecCount") == 0)
            {
                return __Usual._NIL;
            }

            // The grid is disabled around Delete, and the row is then flagged in BCHANGED.
            // SaveEdits includes deleted rows and marks them "*", so a deletion reaches the parent
            // instead of the row vanishing.
            oDCbCodeGrid.Disable();
            oDCbCodeGrid.Delete();
            Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
            oDCbCodeGrid.Enable();

            // Returns the boxes to add mode after the delete.
            LineSECTION1(0);

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { "lSaving" })]
    public virtual __Usual PBLineDONE(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;
                var lSaving = y >= 1 ? x[0] : __Usual._NIL;
                try
                {
                    // lSaving defaults to false; a caller that passes true leaves the boxes as
                    // they are after the write.
                    Default(ref lSaving, false);

                    if (nNewOrEdit == 1 || nNewOrEdit == 0)
                    {
                        // An empty code stops with a message and returns false without touching
                        // the grid.
                        if (Empty(oDCCodeSLE.Buffer))
                        {
                            ZipCodes.Functions.MsgBox("Enter a Code", "No Code, Cannot Save");

                            return false;
                        }
                        // Add mode appends a blank row first, which makes it the current row for
                        // the FIELDPUT calls below.
                        if (nNewOrEdit == 0)
                        {
                            Send(oDCbCodeGrid.Server, "Append");
                        }
                        // In edit mode the row is rewritten only when the typed code, padded with
                        // spaces to the 10-character field width, differs from the stored BCODE.
                        // For example, "AB" becomes "AB" followed by eight spaces before the
                        // comparison, so a change to the description alone is not written.
                        if ((nNewOrEdit == 0) || (PadR(oDCCodeSLE.CurrentText, 10, " ")) != (Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bcode)))
                        {
                            Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bcode, oDCCodeSLE.Buffer);
                            Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bdesc, oDCDescSLE.Buffer);
                            Send(oDCbCodeGrid.Server, "FIELDPUT", SymbolTable._bchanged, "X");
                        }
                        oDCbCodeGrid.Refresh(true);
                    }

                    // Without lSaving, the boxes go back to add mode, ready for the next line.
                    if (!(bool)lSaving)
                    {
                        LineSECTION1(0);
                    }

                    return true;
                }
                finally
                {
                    // Writes lSaving back into the argument array, so a caller that passed it by
                    // reference sees the defaulted value.
                    if (y >= 1)
                    {
                        x[0] = lSaving;
                    }
                }
            }
        }
    }
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;

                var oWindow = y >= 1 ? x[0] : __Usual._NIL;
                var iCtlID = y >= 2 ? x[1] : __Usual._NIL;
                var uExtra = y >= 3 ? x[2] : __Usual._NIL;

                // Links the code box to the description box, and both boxes to the help text
                // control.
                oDCCodeSLE.DescControl = oDCDescSLE;
                oDCCodeSLE.ParentFx = oDCFxHelp;
                oDCDescSLE.ParentFx = oDCFxHelp;

                return __Usual._NIL;
            }
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        {
            __Array aSave = new __Array(new __Usual[] { });

            // Turns off hiding of deleted rows, so the walk below visits them too.
            oDCbCodeGrid.SetDeleted(false);
            oDCbCodeGrid.GoTop();

            while (!(bool)IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "Eof"))
            {
                // Each saved row holds code, description, change flag, record number, and then "*"
                // for a deleted row or a single space otherwise.
                AAdd(aSave, new __Array(new __Usual[] { Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bcode), Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bdesc), Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._bchanged), Send(oDCbCodeGrid.Server, "FIELDGET", SymbolTable._brec), ((bool)IVarGet(__Usual.ToObject(oDCbCodeGrid.Server), "DELETED") ? "*" : Space(1)) }));

                Send(oDCbCodeGrid.Server, "Skip", 1);
            }

            // The parent receives a clone of the rebuilt array, which replaces the array BuildGrid
            // read.
            IVarPut(oParentWD, "Groups", AClone(aSave));


            CloseWindow();

            return __Usual._NIL;
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        {
            oComKsh = new XUseFile("COM", "COM", true, false, 7);
            // BuildGrid replaces this order with "CODE" before it does its lookups.
            oComKsh.SetOrder("GroupCode");

            // The grid has to exist before LineSECTION1 reads the server's record count and
            // fields.
            BuildGrid();

            LineSECTION1(0);

            return true;
        }
    }
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        {
            __Usual result = __Usual._NIL;

            // oComKsh is still null if XPreShow never ran.
            if (this.oComKsh != null)
            {
                this.oComKsh.Close();
            }

            return result;
        }
    }

}

/// <summary>
/// Adapts the shared simple code window for item codes. After the base PostInit it sets the
/// caption, points the code box's lookups at the ItemCode and ItemDesc orders and the FCODE and
/// FDESC fields, links the description box, and fills the window's code settings.
/// </summary>
public class ItemCodeWindow : SimpleCodeWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;

                var oWindow = y >= 1 ? x[0] : __Usual._NIL;
                var iCtlID = y >= 2 ? x[1] : __Usual._NIL;
                var uExtra = y >= 3 ? x[2] : __Usual._NIL;

                base.PostInit(oWindow, iCtlID, uExtra);

                this.Caption = "ITEM Code Setup";

                ((XDCodeSLE)oDCItemCSLE).CodOrder = ("ItemCode");
                ((XDCodeSLE)oDCItemCSLE).CodField = (SymbolTable._fcode);
                ((XDCodeSLE)oDCItemCSLE).DesOrder = ("ItemDesc");
                ((XDCodeSLE)oDCItemCSLE).DesField = (SymbolTable._fdesc);
                ((XDCodeSLE)oDCItemCSLE).CtrlName = ("Item");

                ((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;

                // Each of these windows opens with an empty code box and an empty cCodeName.
                oDCItemCSLE.Buffer = (Space(0));

                cCodeName = Space(0);
                cCodOrder = "ItemCode";
                cDesOrder = "ItemDesc";
                cCodeType = "Item";
                cCodesTip = "F";
                nDesLimit = 60;
                sCaseLine = SymbolTable._item;

                return __Usual._NIL;
            }
        }
    }
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public ItemCodeWindow(params __Usual[] x) : base(x)
    {
        // Runs PostInit here only when ItemCodeWindow is the actual type, after base(x) has
        // finished. A derived class can then call it from its own constructor once its own setup
        // is done.
        if (GetType() == typeof(ItemCodeWindow)) PostInit(x);
    }
}

/// <summary>
/// Same setup as ItemCodeWindow, but with the LetrCode and LetrDesc orders, control name "LETR",
/// code type "Letter" and cCodesTip "L".
/// </summary>
public class LetterCodeWindow : SimpleCodeWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;

                var oWindow = y >= 1 ? x[0] : __Usual._NIL;
                var iCtlID = y >= 2 ? x[1] : __Usual._NIL;
                var uExtra = y >= 3 ? x[2] : __Usual._NIL;

                base.PostInit(oWindow, iCtlID, uExtra);

                this.Caption = "LETTER Code Setup";

                ((XDCodeSLE)oDCItemCSLE).CodOrder = ("LetrCode");
                ((XDCodeSLE)oDCItemCSLE).CodField = (SymbolTable._fcode);
                ((XDCodeSLE)oDCItemCSLE).DesOrder = ("LetrDesc");
                ((XDCodeSLE)oDCItemCSLE).DesField = (SymbolTable._fdesc);
                ((XDCodeSLE)oDCItemCSLE).CtrlName = ("LETR");

                ((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;

                oDCItemCSLE.Buffer = (Space(0));

                cCodeName = Space(0);
                cCodOrder = "LetrCode";
                cDesOrder = "LetrDesc";
                cCodeType = "Letter";
                cCodesTip = "L";
                nDesLimit = 60;
                sCaseLine = SymbolTable._letter;

                return __Usual._NIL;
            }
        }
    }
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public LetterCodeWindow(params __Usual[] x) : base(x)
    {
        // The same guard as in ItemCodeWindow, so PostInit runs once and only when
        // LetterCodeWindow is the actual type.
        if (GetType() == typeof(LetterCodeWindow)) PostInit(x);
    }
}


/// <summary>
/// Same setup as ItemCodeWindow, but with the ListCode and ListDesc orders, control name "List",
/// code type "List" and cCodesTip "G".
/// </summary>
public class ListCodeWindow : SimpleCodeWindow
{
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        {
            {
                var y = x != null ? x.Length : 0;

                var oWindow = y >= 1 ? x[0] : __Usual._NIL;
                var iCtlID = y >= 2 ? x[1] : __Usual._NIL;
                var uExtra = y >= 3 ? x[2] : __Usual._NIL;

                base.PostInit(oWindow, iCtlID, uExtra);

                this.Caption = "LIST Code Setup";

                ((XDCodeSLE)oDCItemCSLE).CodOrder = ("ListCode");
                ((XDCodeSLE)oDCItemCSLE).CodField = (SymbolTable._fcode);
                ((XDCodeSLE)oDCItemCSLE).DesOrder = ("ListDesc");
                ((XDCodeSLE)oDCItemCSLE).DesField = (SymbolTable._fdesc);
                ((XDCodeSLE)oDCItemCSLE).CtrlName = ("List");

                ((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;

                oDCItemCSLE.Buffer = (Space(0));

                cCodeName = Space(0);
                cCodOrder = "ListCode";
                cDesOrder = "ListDesc";
                cCodeType = "List";
                cCodesTip = "G";
                nDesLimit = 60;
                sCaseLine = SymbolTable._list;

                return __Usual._NIL;
            }
        }
    }
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public ListCodeWindow(params __Usual[] x) : base(x)
    {
        // The same guard as in ItemCodeWindow, so PostInit runs once and only when ListCodeWindow
        // is the actual type.
        if (GetType() == typeof(ListCodeWindow)) PostInit(x);
    }
}
