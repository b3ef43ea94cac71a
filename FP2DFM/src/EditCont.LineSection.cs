/*
 * Prepares the line-entry area of the edit window, either to add a new line or to edit the grid's
 * current record, and then sets the memo button's state. LineSECTION1 reads the grid server's
 * record number and record count and picks the add or update path from nLineType. It then stores
 * the loaded field buffers in the cR*, nR* and last* fields, finds the matching PGYR entry, and
 * moves focus. MemButtonEnableDisable receives the same record number, refreshes the memo caption,
 * and enables or disables oCCPBMemo from committee type, cKey, state and category.
 */
using System;
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using XSharp.VO;
using XSharp.Core;
using XSharp.RT;
using solreTor.bBrowser;
using ZipCodes;
using VO;

public partial class EditCont : EditHistory
{
    [ClipperCallingConvention(new[] { "nLineType" })]
    public override __Usual LineSECTION1([CompilerGenerated] params __Usual[] x)
    {
        // With the Clipper calling convention, arguments arrive as an array, so a missing
        // nLineType becomes NIL.
        var y = (x == null) ? 0 : x.Length;
        var nLineType = (y >= 1) ? x[0] : __Usual._NIL;

        var cTemPGYR = "";
        // The current row's record number is later passed to FillFromGrid, ShowReattrib and
        // MemButtonEnableDisable.
        var nLine = (uint)XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecNo");

        this.nNewOrEdit = nLineType;
        this.aMemoArr = new __Array();

        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount") >= 0)
        {
            this.oCCPBLineDELETE.Enable();
        }
        else
        {
            this.oCCPBLineDELETE.Disable();
        }

        this.nNewOrEdit = nLineType;
        // Add mode applies when nLineType is zero or negative, or when the grid has no records.
        // Otherwise the selected row is loaded for update.
        if (nLineType <= 0 || XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGrid.Server), "RecCount") == 0)
        {
            this.oDCFxInfo.Hide();
            this.oCCPBLINEDONE.Disable();
            this.oCCPBLineLOG.Disable();
            this.oCCPBLINEDONE.Caption = "Add";
            BlankAll();
            // Only nLineType -1, with cTip equal to the global entry type, prefills code,
            // description, date and batch from the global entry values.
            if (nLineType == -1 && XSharp.RT.Functions.__StringEquals(ZipCodes.Functions.GLOcENTRYTYPE, this.cTip))
            {
                this.oDCItemCSLE.Buffer = ZipCodes.Functions.GLOcENTRYCODE;
                this.oDCDescSLE.Buffer = ZipCodes.Functions.GLOcENTRYDESC;
                this.oDCDateSLE.Buffer = ZipCodes.Functions.GLOdENTRYDATE;
                this.oDCBatchSLE.Buffer = ZipCodes.Functions.GLOnBATCHNO;
            }
            else
            {
                this.oDCDescSLE.Hide();
            }
            // Add mode always leaves nNewOrEdit at 0, so the check for 2 below can only disable
            // the Done button on the update path.
            this.nNewOrEdit = 0;
        }
        else
        {
            this.oCCPBLineCLEAR.Enable();
            this.oCCPBLineLOG.Enable();
            this.oCCPBLINEDONE.Caption = "Update";
            this.FillFromGrid(nLine);
            this.ShowReattrib(nLine);
        }
        this.MemButtonEnableDisable(nLine);
        this.oCCPBSAVE.Enable();
        this.oDCItemCSLE.Show();
        this.oDCItemCSLE.Enable();
        this.EnableSave();
        this.oDCDescSLE.Hide();
        if (this.nNewOrEdit == 2)
        {
            this.oCCPBLINEDONE.Disable();
        }
        this.oCCPBLineCLEAR.Enable();
        this.ShowHideCardCheck();
        // These values are stored only after either path has filled the fields, so they hold what
        // the line shows when it opens.
        this.cRCode = (string)this.oDCItemCSLE.Buffer;
        this.dRDate = (__Date)this.oDCDateSLE.Buffer;
        this.nRBatch = (int)this.oDCBatchSLE.Buffer;
        this.cRCCI = (string)this.oDCCCISLE.Buffer;
        this.cRType = (string)this.oDCTypeSLE.Buffer;
        this.lastPgyr = (string)this.PgyrEdit.Buffer;
        this.lastCategory = (string)this.CategoryEdit.Buffer;
        this.nRAmount = (__Float)this.oDCAmountSLE.Buffer;
        this.PostType();
        this.oDCBatchSLE.ToolTipText = XSharp.Core.Functions.RTrim((string)this.oDCBatchDSLE.TextValue);
        if (this.lMembers)
        {
            this.lIsMbrCode = (__Usual)(bool)this.IsMbrCode(this.oDCItemCSLE.CurrentText);
        }
        this.nRBackRef = (uint)this.oDCBackRefSLE.BackRefTrans;
        // The last PGYR value is padded to width 5 before comparing, for example "A1" becomes "A1
        // ". AScan returns the position of the first PgyrArray entry whose first element equals
        // it, or 0 if none matches.
        cTemPGYR = XSharp.RT.Functions.PadR(lastPgyr, 5, " ");

        this.pgyrElement = XSharp.RT.Functions.AScan(
            PgyrArray,
            new __Usual((object)
            new CodeBlock(
                new ConvertValue<__Usual, __Usual>(item => item[0] == cTemPGYR)
                , " {|x| x[1] == cTemPGYR }")));

        // PBDesc runs only when an item code is present and the description buffer differs from
        // the item's description display. Otherwise focus goes to the item code and the help text
        // shows its ParentMs.
        if (!XSharp.RT.Functions.Empty(this.oDCItemCSLE.Buffer) && __Usual.__InexactNotEquals(this.oDCDescSLE.Buffer, this.oDCItemDSLE.Buffer))
        {
            this.PBDesc();
        }
        else
        {
            this.oDCItemCSLE.SetFocus();
            this.FxHelpText.Buffer = this.oDCItemCSLE.ParentMs;
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new[] { "nTemEle" })]
    public virtual __Usual MemButtonEnableDisable([CompilerGenerated] params __Usual[] x)
    {
        var y = (x == null) ? 0 : x.Length;
        var nTemEle = (y >= 1) ? x[0] : __Usual._NIL;

        // The caption is refreshed before the enable or disable decision below.
        this.MemoCaption();
        // This branch applies when the global committee type string occurs within "FUMG".
        if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG"))
        {
            if (XSharp.RT.Functions.__StringEquals(cKey, "1"))
            {
                // For cKey "1", the button is enabled with caption "Memos" when the client number
                // equals nCandAno and the type is IK. It is disabled for a positive record whose
                // grid row has child flag X and child type EA. Otherwise it is enabled only for
                // category 17A, or 11A when GLOlPRESCAND is false.
                if (nClientNo == nCandAno && __Usual.__InexactEquals(this.oDCTypeSLE.Buffer, "IK"))
                {
                    this.oCCPBMemo.Caption = "Memos";
                    this.oCCPBMemo.Enable();
                }
                else if ((__Usual)nTemEle > 0 && __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oDCbGrid.Server, "FIELDGET", (__Usual)SymbolTable._bchild), "X") && __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oDCbGrid.Server, "FIELDGET", (__Usual)SymbolTable._bchtype), "EA"))
                {
                    this.oCCPBMemo.Disable();
                }
                else if (__Usual.__InexactEquals(this.CategoryEdit.Buffer, ZipCodes.Functions.GLOlPRESCAND ? "17A" : "11A"))
                {
                    this.oCCPBMemo.Enable();
                }
                else
                {
                    this.oCCPBMemo.Disable();
                }
            }
            else if (XSharp.RT.Functions.__StringEquals(cKey, "2") && XSharp.RT.Functions.__StringEquals(cCmteType, "L"))
            {
                // For cKey "2" with committee type L, only the itemized categories 17AI or 11AI
                // enable the button.
                if (__Usual.__InexactEquals(this.CategoryEdit.Buffer, ZipCodes.Functions.GLOlPRESCAND ? "17AI" : "11AI"))
                {
                    this.oCCPBMemo.Enable();
                }
                else
                {
                    this.oCCPBMemo.Disable();
                }
            }
        }
        else if (XSharp.RT.Functions.__StringEquals(cKey, "2") && XSharp.RT.Functions.__StringEquals(cCmteType, "L"))
        {
            this.oCCPBMemo.Enable();
        }
        else if (XSharp.RT.Functions.__StringEquals(cState, "ID") && __Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oDCbGrid.Server, "FIELDGET", (__Usual)SymbolTable._btype), "IK"))
        {
            this.oCCPBMemo.Enable();
        }
        return __Usual._NIL;
    }
}
