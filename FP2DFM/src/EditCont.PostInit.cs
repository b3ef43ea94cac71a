/*
 * Finishes setting up the receipt entry window once its controls exist. PostInit links each code
 * field to the field that shows its description. It points the edit fields at one shared help-text
 * field and gives each its message-line prompt, then hides or disables controls. It then reads the
 * current branch record into per-window defaults and builds the receipt-type choice list from
 * XBuildTypeArr. Last, it fills aStructure with the grid's column definitions; ReNewWindow only
 * refreshes the caption.
 */
using System;
using XSharp;
using VO;
using static ZipCodes.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class EditCont : EditHistory
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        // A null argument array counts as zero arguments, and each missing parameter becomes NIL
        // rather than causing an index error; none of the three is used below.
        int nARGS = x == null ? 0 : x.Length;
        __Usual oWindow = nARGS < 1 ? __Usual._NIL : x[0];
        __Usual iCtlID = nARGS < 2 ? __Usual._NIL : x[1];
        __Usual uExtra = nARGS < 3 ? __Usual._NIL : x[2];
        __Array aChoices;
        uint nAlen, i;
        // aChoices and cMess are filled together in the receipt-type loop, one entry and one
        // phrase per type row.
        string cMess = "";

        ((XDCodeSLE)oDCItemCSLE).DescControl = new __Usual(oDCItemDSLE);
        ((XDCodeSLE)CategoryEdit).DescControl = new __Usual(oDCCatDSLE);
        ((XDCodeSLE)PgyrEdit).DescControl = new __Usual(ElectionDescriptionField);
        ((XDCodeSLE)oDCDebitSLE).DescControl = new __Usual(oDCDebitDSLE);
        ((XDCodeSLE)oDCCreditSLE).DescControl = new __Usual(oDCCreditDSLE);
        ((XDCodeSLE)oDCLetterSLE).DescControl = new __Usual(oDCLetterDSLE);
        ((XDCodeSLE)oDCBatchSLE).DescControl = new __Usual(oDCBatchDSLE);
        // The batch description field is hidden, yet its code field is still linked to it just
        // above.
        oDCBatchDSLE.Hide();

        // With multiple branches the checkbox takes its state from character 8 of the system
        // user-variables field, checked only when that character is "Y"; otherwise it is forced
        // off.
        if (GLOlMULTIBRN)
        {
            oDCAllCmteCBX.Checked = SubStr3((string)GLOoIVSYSTEM.FIELDGET(SymbolTable._fuservars), 8, 1) == "Y";
            oDCAllCmteCBX.Hide();
        }
        else
        {
            oDCAllCmteCBX.Checked = false;
            oDCAllCmteCBX.Hide();
        }
        // The checkbox is hidden in both branches, so the user cannot change it and lAllCmtes
        // keeps the value set here.
        lAllCmtes = oDCAllCmteCBX.Checked;
        // Instr yields true when the committee type occurs within "FUMG", so a one-letter type
        // such as "F" sets the flag; the same test picks the category caption below.
        lFedCmte = Instr(GLOcCMTETYPE, "FUMG");

        // The clear, save and description buttons start disabled.
        oCCPBLineCLEAR.Disable();
        oCCPBSAVE.Disable();
        oCCPBDesc.Disable();

        // The earmark group is hidden and moved to the system group's origin at 396 by 128, so
        // showing it later places it over that area.
        oDCFxEarmark.Hide();
        oDCFxEarmark.Origin = oDCSystemFx.Origin;
        oDCFxEarmark.Size = new __Usual(new Dimension(396, 128));
        nBranchNo = GLOnBRANCHNO;
        nNewOrEdit = 0;

        cTip = "C";

        // The picture allows seven integer digits and two decimals, so 9999999.99 is the largest
        // amount that can be typed.
        oDCAmountSLE.Picture = "9999999.99";

        if (Instr(GLOcCMTETYPE, "FUMG"))
        {
            oDCFxCat.CurrentText = "FEC Line";
        }
        else
        {
            oDCFxCat.CurrentText = GLOcSCHFORM;
        }

        // The branch table must sit on the current branch record first, because every FIELDGET
        // below reads from whatever record is current.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);
        // The default type is the first two characters of the mscdef field, falling back to "PC"
        // when those are blank.
        cDefType = SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20mscdef), 1, 2);
        if (Empty(cDefType))
        {
            cDefType = "PC";
        }

        cDefDR = (string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20chk);
        cDefCR = (string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20rev);
        cDefLoan = (string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20loan);
        cDefInt = (string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20int);
        // The setup field is sliced by 1-based start and length: category from 8 for 5, election
        // period from 18 for 5, itemize amount from 43 for 8, and a one-character code at 59.
        cDefCat = SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 8, 5);
        cDefPGYR = SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 18, 5);
        // Val parses the eight characters, so "  250.00" in positions 43 to 50 gives nItemize 250;
        // blanks give 0.
        nItemize = (__Float)Val(SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 43, 8));
        cDefCCI = SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20setup), 59, 1);
        if (Empty(cDefCCI))
        {
            // A blank code at position 59 falls back to "C".
            cDefCCI = "C";
        }
        // cRefundExp takes up to 100 characters of mscdef starting at position 44.
        cRefundExp = SubStr3((string)GLOoIVBRANCH.FIELDGET(SymbolTable._f20mscdef), 44, 100);
        nCandAno = (uint)GLOoIVBRANCH.FIELDGET(SymbolTable._fcandano);

        // Only a non-empty default election period pre-fills the current-period field; otherwise
        // it keeps its existing buffer.
        if (!Empty(cDefPGYR))
        {
            oDCCurrentFx.Buffer = cDefPGYR;
        }

        // This build the type array for the RECEIPT TYPE variable
        nCurrEle = 0;
        // Each row of the returned array holds a type code in column 0 and its description in
        // column 1, read below with zero-based indexes.
        aTypeArr = XBuildTypeArr("C");

        nAlen = ALen(aTypeArr);
        cMess = "Your choices are: ";
        // The list starts with a two-space entry, so a blank type sits ahead of every code from
        // aTypeArr.
        aChoices = new __Array(new __Usual[] { Space(2) });
        for (i = 1; i <= nAlen; i++)
        {
            AAdd(aChoices, aTypeArr[(int)i - 1, 0]);
            cMess += RTrim((string)aTypeArr[(int)i - 1, 0]) + " (" + RTrim((string)aTypeArr[(int)i - 1, 1]) + ")";
            // The separator depends on position: with three types the prompt reads "Your choices
            // are: A (x), B (y) and C (z)."; with one type it ends "A (x)." because 1 is neither
            // below nor equal to 0.
            if (i < nAlen - 1)
            {
                cMess += ", ";
            }
            else if (i == nAlen - 1)
            {
                cMess += " and ";
            }
            else
            {
                cMess += ".";
            }
        }
        // The assembled sentence becomes the type field's message-line prompt instead of a fixed
        // text.
        oDCTypeSLE.TheArray = aChoices;
        ((XSingleLineEdit)oDCTypeSLE).ParentMs = cMess;

        // attach the helprtext field to the things that need help
        ((XSingleLineEdit)oDCItemCSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCItemDSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCDescSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCDateSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCAmountSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCCISLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCTypeSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCDebitSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCDebitDSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCreditSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCreditDSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)CategoryEdit).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCatDSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)PgyrEdit).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)ElectionDescriptionField).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCommentSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCMailDateSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCLetterSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCLetterDSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCCheckSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCBatchSLE).ParentFx = new __Usual(FxHelpText);
        ((XSingleLineEdit)oDCBackRefSLE).ParentFx = new __Usual(FxHelpText);

        // attach the message line updates to the data entry controls
        ((XSingleLineEdit)oDCItemCSLE).ParentMs = "Enter the Contribution Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
        ((XSingleLineEdit)oDCItemDSLE).ParentMs = "Enter the Description of the Contribution Code.  Hit <F3> to SEARCH.";
        ((XSingleLineEdit)oDCDateSLE).ParentMs = "Enter the DATE of the receipt.";
        ((XSingleLineEdit)oDCAmountSLE).ParentMs = "Enter the receipt AMOUNT.";
        ((XSingleLineEdit)oDCDebitSLE).ParentMs = "Enter the Cash Account Code.  Hit <F3> to SEARCH.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
        ((XSingleLineEdit)oDCDebitDSLE).ParentMs = "Enter the Description of the Cash Account Code.  Hit <F3> to SEARCH.";
        ((XSingleLineEdit)oDCCreditSLE).ParentMs = "Enter the Revenue Account Code.  Hit <F3> to SEARCH.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
        ((XSingleLineEdit)oDCCreditDSLE).ParentMs = "Enter the Description of the Revenue Account Code.  Hit <F3> to SEARCH.";
        ((XSingleLineEdit)CategoryEdit).ParentMs = "Enter the " + GLOcSCHFORM + " Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.";
        ((XSingleLineEdit)oDCCatDSLE).ParentMs = "Enter the Description of the " + GLOcSCHFORM + " Code.  Hit <F3> to SEARCH.";
        ((XSingleLineEdit)PgyrEdit).ParentMs = "Enter the Election Period Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.  To change the default election period, go to Setup->Committee->Accounting.";
        ((XSingleLineEdit)ElectionDescriptionField).ParentMs = "Enter the Description of the Election Period Code.  Hit <F3> to SEARCH.  To change the default election, go to Setup->Committee->Accounting.";
        ((XSingleLineEdit)oDCCommentSLE).ParentMs = "Enter a comment or explanation for this item.";
        ((XSingleLineEdit)oDCLetterSLE).ParentMs = "Enter the Letter Code.  Hit <F3> to SEARCH or hit the <Tab> key to Search by Description.  NOTE: This code is intended to be used ONLY for thank-you letters for actual contributions.";
        ((XSingleLineEdit)oDCLetterDSLE).ParentMs = "Enter the Description of the Letter Code.  Hit <F3> to SEARCH.  NOTE: This code is intended to be used ONLY for thank-you letters for actual contributions.";
        ((XSingleLineEdit)oDCCheckSLE).ParentMs = "Enter the check number.";

        // Each row is {field name, type, length, decimals, caption}; the BCAT column uses
        // GLOcSCHFORM as its caption, matching the category prompt.
        aStructure = new __Array(new __Usual[0]);
        oDCbGrid.OwnerAlignment = 65408;
        AAdd(aStructure, new __Array(new __Usual[] { "BCODE", "C", 10, 0, "Code" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BDESC", "C", 60, 0, "Description" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BDATE", "D", 10, 0, "Date" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BAMT", "N", 12, 2, "Amount" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCCI", "C", 6, 0, "Form" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCAT", "C", 5, 0, GLOcSCHFORM }));
        AAdd(aStructure, new __Array(new __Usual[] { "BPGYR", "C", 5, 0, "P/G" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BTYPE", "C", 2, 0, "Type" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BLTR", "C", 1, 0, "Mailed" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BMAIL", "D", 10, 0, "Mail Date" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BRECN", "N", 7, 0, "Record" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHANGED", "C", 1, 0, "Changed" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BDR", "C", 10, 0, "Exp Acct" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCR", "C", 10, 0, "Cash Acct" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCOMMNT", "C", 60, 0, "Comment" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCRD", "C", 30, 0, "Card Info" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BLCODE", "C", 10, 0, "Letter" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHECK", "C", 10, 0, "Check" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BBATCH", "N", 6, 0, "Batch" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BTRANS", "N", 7, 0, "Trans ID" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BPLG", "C", 8, 0, "Log" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHILD", "C", 1, 0, "Child" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BCHTYPE", "C", 2, 0, "Ch Type" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BBACKREF", "N", 7, 0, "Back-Ref" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BMEMOS", "C", 1, 0, "Memos" }));
        AAdd(aStructure, new __Array(new __Usual[] { "BBRANCH", "N", 3, 0, "Branch" }));

        // PostInit always returns NIL, so callers receive no status from it.
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReNewWindow(params __Usual[] x)
    {
        // SetCaption is the only work done here, and NIL is returned.
        SetCaption();
        return __Usual._NIL;
    }
}
