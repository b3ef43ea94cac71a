/*
 * Lets a user prepare one filing statement per branch across seven tab pages. It loads those tabs
 * from the current branch record and from a saved note, saves them back as one fixed-width string,
 * and writes comma-separated cover records to a file during printing. XPreShow opens the NOTE file
 * into oIvNotpad and then calls FillControls, which positions the shared branch table and fills
 * every tab. FillControls and SaveEdits must agree on the same character offsets, because one
 * reads back what the other writes. PrintDisplay creates the output file, writes its header line
 * and hands the open handle to a print window, while EnableDisableControls locks the inputs for
 * the length of that run.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static ZipCodes.Functions;

public partial class CalF460Win : XDataWindow
{
    protected XTabControl oDCTabControl1;
    /// <summary>
    /// The seven tab pages. Their controls are reached as members, such as oTPTABCAL1.Date1SLE, and
    /// their values through IVarGet and IVarPut with the property names "Buffer", "Value" or
    /// "Checked".
    /// </summary>
    protected TabCal1 oTPTABCAL1;
    protected TabCal2 oTPTABCAL2;
    protected TabCal3 oTPTABCAL3;
    protected TabCal4 oTPTABCAL4;
    protected TabCal5 oTPTABCAL5;
    protected TabCal6 oTPTABCAL6;
    protected TabCal7 oTPTABCAL7;
    protected XPushButton oCCPBCancelAbort;
    protected XPushButton oCCPBPrint;
    protected XPushButton oCCPBDisplay;
    /// <summary>
    /// The progress bar and help text are passed to the print window in PrintDisplay, together with
    /// the four Fx-prefixed totals labels below.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XHelpText oDCFxHelp;
    protected XPushButton oCCPBSave;
    /// <summary>
    /// Four pairs of fixed-text labels for receipts, increase, payments and ending balance.
    /// EnableDisableControls and XPreShow hide or show all eight together. Only oDCFxReceipts,
    /// oDCFxIncrease, oDCFxPayments and oDCFxEndBal are handed to the print window.
    /// </summary>
    protected XFixedText oDCReceiptsFx;
    protected XFixedText oDCFxReceipts;
    protected XFixedText oDCFxIncrease;
    protected XFixedText oDCIncreaseFx;
    protected XFixedText oDCFxPayments;
    protected XFixedText oDCPaymentsFx;
    protected XFixedText oDCFxEndBal;
    protected XFixedText oDCEndBalFx;
    protected XUseFile oIvBranch;
    /// <summary>
    /// XPreShow opens the NOTE file into this field. FillControls seeks the saved record in it by
    /// the branch key, and SaveEdits writes the record back through XSaveNote.
    /// </summary>
    protected XUseFile oIvNotpad;
    /// <summary>
    /// Holds the rows returned by XOfficeArray. FillControls sets it and copies the element at
    /// index 1 of each row into the office pick list.
    /// </summary>
    protected __Array aOfficeJur;

    /// <summary>
    /// Reads a named property late-bound: it unwraps the control from its __Usual and calls the
    /// runtime IVarGet. This lets the methods below reach tab-page controls by string names such as
    /// "Buffer" or "Checked".
    /// </summary>
    private static __Usual IVarGet(__Usual oControl, string cName)
    {
        return XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControl), cName);
    }

    /// <summary>
    /// Write counterpart of IVarGet. The property name must be one the control exposes, and that is
    /// checked only at run time.
    /// </summary>
    private static void IVarPut(__Usual oControl, string cName, __Usual uValue)
    {
        XSharp.RT.Functions.IVarPut(__Usual.ToObject(oControl), cName, uValue);
    }

    /// <summary>
    /// Switches the form between editing and printing. An nParAct equal to 1 enables the entry
    /// controls and hides the eight totals labels. Any other value, including the default 0,
    /// disables those same controls and shows the labels. PrintDisplay calls this with 0 before
    /// printing and with 1 afterwards, so a control added here belongs in both branches. Tab 3 has
    /// no entries here; its fields are only written by FillControls from the branch record.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] args)
    {
        // With no argument, or an empty argument list, nParAct is 0, which selects the disabling
        // branch.
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : (__Usual)0;
        if (__Usual.__InexactEquals(nParAct, 1))
        {
            oDCReceiptsFx.Hide();
            oDCFxReceipts.Hide();
            oDCFxIncrease.Hide();
            oDCIncreaseFx.Hide();
            oDCFxPayments.Hide();
            oDCPaymentsFx.Hide();
            oDCFxEndBal.Hide();
            oDCEndBalFx.Hide();
            // Enable and Disable are sent by name through Send, so a misspelled or renamed control
            // member fails only at run time.
            Send(oTPTABCAL1.Date1SLE, "Enable");
            Send(oTPTABCAL1.Date2SLE, "Enable");
            Send(oTPTABCAL1.ElDateSLE, "Enable");
            Send(oTPTABCAL1.BeginCashSLE, "Enable");
            Send(oTPTABCAL1.CandCBX, "Enable");
            Send(oTPTABCAL1.CandRBG, "Enable");
            Send(oTPTABCAL1.GenRBG, "Enable");
            Send(oTPTABCAL1.PrimCBX, "Enable");
            Send(oTPTABCAL1.BallotRBG, "Enable");
            Send(oTPTABCAL1.BallotCBX, "Enable");
            Send(oTPTABCAL1.GenCBX, "Enable");
            Send(oTPTABCAL2.StmtTypeRBG, "Enable");
            Send(oTPTABCAL2.AmendSeqSLE, "Enable");
            Send(oTPTABCAL2.AmendedCBX, "Enable");
            Send(oTPTABCAL2.AmendmentMLE, "Enable");
            Send(oTPTABCAL4.Date1SLE, "Enable");
            Send(oTPTABCAL4.Signature1SLE, "Enable");
            Send(oTPTABCAL4.Date2SLE, "Enable");
            Send(oTPTABCAL4.Signature2SLE, "Enable");
            Send(oTPTABCAL4.Date3SLE, "Enable");
            Send(oTPTABCAL4.Signature3SLE, "Enable");
            Send(oTPTABCAL4.Date4SLE, "Enable");
            Send(oTPTABCAL4.Signature4SLE, "Enable");
            Send(oTPTABCAL5.CommID1SLE, "Enable");
            Send(oTPTABCAL5.RelName1SLE, "Enable");
            Send(oTPTABCAL5.RelAddr1SLE, "Enable");
            Send(oTPTABCAL5.RelCity1SLE, "Enable");
            Send(oTPTABCAL5.RelState1SLE, "Enable");
            Send(oTPTABCAL5.RelZip1SLE, "Enable");
            Send(oTPTABCAL5.RelArea1SLE, "Enable");
            Send(oTPTABCAL5.RelPhone1SLE, "Enable");
            Send(oTPTABCAL5.RelTreas1SLE, "Enable");
            Send(oTPTABCAL5.Control1CBX, "Enable");
            Send(oTPTABCAL5.CommID2SLE, "Enable");
            Send(oTPTABCAL5.RelName2SLE, "Enable");
            Send(oTPTABCAL5.RelAddr2SLE, "Enable");
            Send(oTPTABCAL5.RelCity2SLE, "Enable");
            Send(oTPTABCAL5.RelState2SLE, "Enable");
            Send(oTPTABCAL5.RelZip2SLE, "Enable");
            Send(oTPTABCAL5.RelArea2SLE, "Enable");
            Send(oTPTABCAL5.RelPhone2SLE, "Enable");
            Send(oTPTABCAL5.RelTreas2SLE, "Enable");
            Send(oTPTABCAL5.Control2CBX, "Enable");
            Send(oTPTABCAL6.NameSLE, "Enable");
            Send(oTPTABCAL6.BallotSLE, "Enable");
            Send(oTPTABCAL6.JurisdictionSLE, "Enable");
            Send(oTPTABCAL6.SupportRBG, "Enable");
            Send(oTPTABCAL6.CandFNameSLE, "Enable");
            Send(oTPTABCAL6.OfficeSLE, "Enable");
            Send(oTPTABCAL6.JurisSLE, "Enable");
            Send(oTPTABCAL6.DistrictSLE, "Enable");
            Send(oTPTABCAL6.CandLNameSLE, "Enable");
            Send(oTPTABCAL6.CandPrefixSLE, "Enable");
            Send(oTPTABCAL6.CandSuffixSLE, "Enable");
            Send(oTPTABCAL7.Name1SLE, "Enable");
            Send(oTPTABCAL7.Office1SLE, "Enable");
            Send(oTPTABCAL7.Support1RBG, "Enable");
            Send(oTPTABCAL7.Name2SLE, "Enable");
            Send(oTPTABCAL7.Office2SLE, "Enable");
            Send(oTPTABCAL7.Support2RBG, "Enable");
            Send(oTPTABCAL7.Name3SLE, "Enable");
            Send(oTPTABCAL7.Office3SLE, "Enable");
            Send(oTPTABCAL7.Support3RBG, "Enable");
            Send(oTPTABCAL7.Name4SLE, "Enable");
            Send(oTPTABCAL7.Office4SLE, "Enable");
            Send(oTPTABCAL7.Support4RBG, "Enable");
        }
        else
        {
            oDCReceiptsFx.Show();
            oDCFxReceipts.Show();
            oDCFxIncrease.Show();
            oDCIncreaseFx.Show();
            oDCFxPayments.Show();
            oDCPaymentsFx.Show();
            oDCFxEndBal.Show();
            oDCEndBalFx.Show();
            // Mirrors the enable list above control by control, so both states cover the same set.
            Send(oTPTABCAL1.Date1SLE, "Disable");
            Send(oTPTABCAL1.Date2SLE, "Disable");
            Send(oTPTABCAL1.ElDateSLE, "Disable");
            Send(oTPTABCAL1.BeginCashSLE, "Disable");
            Send(oTPTABCAL1.CandCBX, "Disable");
            Send(oTPTABCAL1.CandRBG, "Disable");
            Send(oTPTABCAL1.GenRBG, "Disable");
            Send(oTPTABCAL1.PrimCBX, "Disable");
            Send(oTPTABCAL1.BallotRBG, "Disable");
            Send(oTPTABCAL1.BallotCBX, "Disable");
            Send(oTPTABCAL1.GenCBX, "Disable");
            Send(oTPTABCAL2.StmtTypeRBG, "Disable");
            Send(oTPTABCAL2.AmendSeqSLE, "Disable");
            Send(oTPTABCAL2.AmendedCBX, "Disable");
            Send(oTPTABCAL2.AmendmentMLE, "Disable");
            Send(oTPTABCAL4.Date1SLE, "Disable");
            Send(oTPTABCAL4.Signature1SLE, "Disable");
            Send(oTPTABCAL4.Date2SLE, "Disable");
            Send(oTPTABCAL4.Signature2SLE, "Disable");
            Send(oTPTABCAL4.Date3SLE, "Disable");
            Send(oTPTABCAL4.Signature3SLE, "Disable");
            Send(oTPTABCAL4.Date4SLE, "Disable");
            Send(oTPTABCAL4.Signature4SLE, "Disable");
            Send(oTPTABCAL5.CommID1SLE, "Disable");
            Send(oTPTABCAL5.RelName1SLE, "Disable");
            Send(oTPTABCAL5.RelAddr1SLE, "Disable");
            Send(oTPTABCAL5.RelCity1SLE, "Disable");
            Send(oTPTABCAL5.RelState1SLE, "Disable");
            Send(oTPTABCAL5.RelZip1SLE, "Disable");
            Send(oTPTABCAL5.RelArea1SLE, "Disable");
            Send(oTPTABCAL5.RelPhone1SLE, "Disable");
            Send(oTPTABCAL5.RelTreas1SLE, "Disable");
            Send(oTPTABCAL5.Control1CBX, "Disable");
            Send(oTPTABCAL5.CommID2SLE, "Disable");
            Send(oTPTABCAL5.RelName2SLE, "Disable");
            Send(oTPTABCAL5.RelAddr2SLE, "Disable");
            Send(oTPTABCAL5.RelCity2SLE, "Disable");
            Send(oTPTABCAL5.RelState2SLE, "Disable");
            Send(oTPTABCAL5.RelZip2SLE, "Disable");
            Send(oTPTABCAL5.RelArea2SLE, "Disable");
            Send(oTPTABCAL5.RelPhone2SLE, "Disable");
            Send(oTPTABCAL5.RelTreas2SLE, "Disable");
            Send(oTPTABCAL5.Control2CBX, "Disable");
            Send(oTPTABCAL6.NameSLE, "Disable");
            Send(oTPTABCAL6.BallotSLE, "Disable");
            Send(oTPTABCAL6.JurisdictionSLE, "Disable");
            Send(oTPTABCAL6.SupportRBG, "Disable");
            Send(oTPTABCAL6.CandFNameSLE, "Disable");
            Send(oTPTABCAL6.OfficeSLE, "Disable");
            Send(oTPTABCAL6.JurisSLE, "Disable");
            Send(oTPTABCAL6.DistrictSLE, "Disable");
            Send(oTPTABCAL6.CandLNameSLE, "Disable");
            Send(oTPTABCAL6.CandPrefixSLE, "Disable");
            Send(oTPTABCAL6.CandSuffixSLE, "Disable");
            Send(oTPTABCAL7.Name1SLE, "Disable");
            Send(oTPTABCAL7.Office1SLE, "Disable");
            Send(oTPTABCAL7.Support1RBG, "Disable");
            Send(oTPTABCAL7.Name2SLE, "Disable");
            Send(oTPTABCAL7.Office2SLE, "Disable");
            Send(oTPTABCAL7.Support2RBG, "Disable");
            Send(oTPTABCAL7.Name3SLE, "Disable");
            Send(oTPTABCAL7.Office3SLE, "Disable");
            Send(oTPTABCAL7.Support3RBG, "Disable");
            Send(oTPTABCAL7.Name4SLE, "Disable");
            Send(oTPTABCAL7.Office4SLE, "Disable");
            Send(oTPTABCAL7.Support4RBG, "Disable");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Loads every tab for the branch at record GLOnBRNRECNO. It builds the office and jurisdiction
    /// pick lists, sets a default on every entry field, copies read-only branch details onto tabs 3
    /// and 5, and then, if a saved note exists, overwrites the defaults from that note's
    /// fixed-width text. The branch table stays on that record, and GenCover reads it later without
    /// repositioning. The method returns true whether or not a note was found.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] args)
    {
        string cNote = "";
        __Array aTemp;
        __Array aOJ;
        __Array aOff;
        uint nI;
        uint nLen;
        string cFil = "";

        // Every FIELDGET below reads this record, so the GoTo must come first.
        GLOoIVBRANCH.GoTo(GLOnBRNRECNO);
        // The office list takes the element at index 1 of each row and is sorted. If there are no
        // rows, nLen is 0 and the list stays empty.
        aOfficeJur = XOfficeArray("CA");
        aOff = ArrayNew(0);
        nLen = ALen(aOfficeJur);
        // nI counts from 1 like the runtime's array functions, and nI - 1 converts it for the
        // zero-based indexer.
        for (nI = 1; nI <= nLen; nI++)
        {
            AAdd(aOff, aOfficeJur[(int)nI - 1, 1]);
        }
        ASort(aOff, __Usual._NIL, __Usual._NIL, __Usual._NIL);

        aOJ = ArrayNew(0);
        // The jurisdiction list is extracted the same way, from XJurisArray called with "N" as its
        // second argument.
        aTemp = XJurisArray("CA", "N");
        nLen = ALen(aTemp);
        for (nI = 1; nI <= nLen; nI++)
        {
            AAdd(aOJ, aTemp[(int)nI - 1, 1]);
        }
        ASort(aOJ, __Usual._NIL, __Usual._NIL, __Usual._NIL);

        // The same sorted array object goes to the office field on tab 6 and to all four office
        // fields on tab 7.
        IVarPut(oTPTABCAL6.OfficeSLE, "TheArray", aOff);
        IVarPut(oTPTABCAL6.JurisSLE, "TheArray", aOJ);
        IVarPut(oTPTABCAL7.Office1SLE, "TheArray", aOff);
        IVarPut(oTPTABCAL7.Office2SLE, "TheArray", aOff);
        IVarPut(oTPTABCAL7.Office3SLE, "TheArray", aOff);
        IVarPut(oTPTABCAL7.Office4SLE, "TheArray", aOff);

        // Defaults come first: zero cash, empty dates (CToD of blanks gives an empty date), the
        // candidate box checked, the other boxes unchecked and blank radio values. These remain
        // when no saved note is found.
        IVarPut(oTPTABCAL1.BeginCashSLE, "Buffer", 0);
        IVarPut(oTPTABCAL1.Date1SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL1.Date2SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL1.ElDateSLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL1.CandCBX, "Checked", true);
        IVarPut(oTPTABCAL1.CandRBG, "Value", Space(1));
        IVarPut(oTPTABCAL1.GenCBX, "Checked", false);
        IVarPut(oTPTABCAL1.GenRBG, "Value", Space(1));
        IVarPut(oTPTABCAL1.BallotCBX, "Checked", false);
        IVarPut(oTPTABCAL1.BallotRBG, "Value", Space(1));
        IVarPut(oTPTABCAL1.PrimCBX, "Checked", false);
        IVarPut(oTPTABCAL2.AmendmentMLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL2.StmtTypeRBG, "Value", Space(2));
        IVarPut(oTPTABCAL2.AmendedCBX, "Checked", false);
        IVarPut(oTPTABCAL2.AmendSeqSLE, "Buffer", 0);
        // Tab 3 is filled from the branch record only. The city lines join city, state and zip
        // with single spaces, and only the city part is right-trimmed.
        IVarPut(oTPTABCAL3.FxName, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)));
        IVarPut(oTPTABCAL3.FxStreet, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)));
        IVarPut(oTPTABCAL3.FxCity, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._f20st) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip));
        IVarPut(oTPTABCAL3.FxID, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
        IVarPut(oTPTABCAL3.FxPhone1, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel1)));
        IVarPut(oTPTABCAL3.FxPhone2, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel2)));
        IVarPut(oTPTABCAL3.FxFax, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20fax)));
        IVarPut(oTPTABCAL3.FxEMail, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20email)));
        IVarPut(oTPTABCAL3.FxMailAddr, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mail)));
        IVarPut(oTPTABCAL3.FxMailCity, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlcity)) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlst) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlzip));
        // The treasurer block is built in four appends, each reading the buffer back with IVarGet:
        // the formatted name, the address, city/state/zip and the phone, separated by CR LF. The
        // phone line has no trailing line break, so an email, when present, follows it on the same
        // line after two spaces.
        IVarPut(oTPTABCAL3.FxTreas, "Buffer", XFEC2StrName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas), 0, 1) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxTreas, "Buffer", IVarGet(oTPTABCAL3.FxTreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftaddr)) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxTreas, "Buffer", IVarGet(oTPTABCAL3.FxTreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftcity)) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._ftstate) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._ftzip) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxTreas, "Buffer", IVarGet(oTPTABCAL3.FxTreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftphone)));
        if (!Empty(GLOoIVBRANCH.FIELDGET(FormSymbols._ftemail)))
        {
            // LTrim strips only the leading blanks of the whole block, not those of the last line.
            IVarPut(oTPTABCAL3.FxTreas, "Buffer", LTrim((string)(IVarGet(oTPTABCAL3.FxTreas, "Buffer") + "  Email: " + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftemail)))));
        }

        // Builds the same four-part block from the assistant treasurer fields.
        IVarPut(oTPTABCAL3.FxATreas, "Buffer", XFEC2StrName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fatreas), 0, 1) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxATreas, "Buffer", IVarGet(oTPTABCAL3.FxATreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._faaddr)) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxATreas, "Buffer", IVarGet(oTPTABCAL3.FxATreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._facity)) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._fastate) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._fazip) + Chr(13) + Chr(10));
        IVarPut(oTPTABCAL3.FxATreas, "Buffer", IVarGet(oTPTABCAL3.FxATreas, "Buffer") + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._faphone)));
        if (!Empty(GLOoIVBRANCH.FIELDGET(FormSymbols._faemail)))
        {
            IVarPut(oTPTABCAL3.FxATreas, "Buffer", LTrim((string)(IVarGet(oTPTABCAL3.FxATreas, "Buffer") + "  Email: " + RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._faemail)))));
        }
        // The tab 4 signature dates and names are cleared so that the note, if found, is their
        // only source.
        IVarPut(oTPTABCAL4.Date1SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL4.Date2SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL4.Date3SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL4.Date4SLE, "Buffer", CToD(Space(10)));
        IVarPut(oTPTABCAL4.Signature1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL4.Signature2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL4.Signature3SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL4.Signature4SLE, "Buffer", Space(0));

        // Tab 5 shows the candidate's name, address, office and district from the branch record.
        // The related-committee entries below start empty, with the first control box checked and
        // the second unchecked.
        IVarPut(oTPTABCAL5.FxCandName, "Buffer", XFEC2StrName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandname), 0, 1));
        IVarPut(oTPTABCAL5.FxStreet, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandadr1)));
        IVarPut(oTPTABCAL5.FxCity, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandcity)) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._fcandst) + " " + GLOoIVBRANCH.FIELDGET(FormSymbols._fcandzip));
        IVarPut(oTPTABCAL5.FxOffice, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofcdesc)));
        // The jurisdiction text is right-trimmed and the district left-trimmed before the two are
        // joined with one space.
        IVarPut(oTPTABCAL5.FxDistrict, "Buffer", RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fjurdesc)) + " " + LTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fdistrict)));
        IVarPut(oTPTABCAL5.CommID1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelName1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelAddr1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelCity1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelState1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelZip1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelArea1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelPhone1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelTreas1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.Control1CBX, "Checked", true);
        IVarPut(oTPTABCAL5.CommID2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelName2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelAddr2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelCity2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelState2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelZip2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelArea2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelPhone2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.RelTreas2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL5.Control2CBX, "Checked", false);
        // Tab 6 and tab 7 entries are cleared. The tab 7 support groups get one blank, while the
        // tab 6 group gets an empty string.
        IVarPut(oTPTABCAL6.CandPrefixSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandFNameSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandLNameSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandSuffixSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.BallotSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.JurisdictionSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.SupportRBG, "Value", Space(0));
        IVarPut(oTPTABCAL6.CandFNameSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandLNameSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandPrefixSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.CandSuffixSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.OfficeSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.JurisSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL6.DistrictSLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Name1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Office1SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Support1RBG, "Value", Space(1));
        IVarPut(oTPTABCAL7.Name2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Office2SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Support2RBG, "Value", Space(1));
        IVarPut(oTPTABCAL7.Name3SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Office3SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Support3RBG, "Value", Space(1));
        IVarPut(oTPTABCAL7.Name4SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Office4SLE, "Buffer", Space(0));
        IVarPut(oTPTABCAL7.Support4RBG, "Value", Space(1));
        // The note key names this form for this branch. For branch 7, Str2 gives "  7", which is
        // trimmed to "7" and left-padded with underscores to "__7", so cFil is "FF460__7"; branch
        // 123 gives "FF460123". SaveEdits builds the same key.
        oIvNotpad.SetOrder("FILE");
        cFil = "FF460" + PadL(LTrim(Str2((__Float)GLOnBRANCHNO, 3)), 3, "_");

        // Under the "FILE" order the note may span several consecutive NOTE rows. The loop appends
        // them while the key and ano fields together still match cFil under the inexact (=)
        // comparison and the file isn't at its end.
        if ((bool)oIvNotpad.Seek(cFil, false, false))
        {
            cNote = Space(0);
            while (__Usual.__InexactEquals(oIvNotpad.FIELDGET(FormSymbols._nkey) + oIvNotpad.FIELDGET(FormSymbols._nano), cFil) && !(bool)oIvNotpad.EoF)
            {
                // Each row's pad field is appended as stored, trailing blanks included, so the row
                // contents together make up the positions read below.
                cNote = (string)(cNote + oIvNotpad.FIELDGET(FormSymbols._npad));
                oIvNotpad.Skip(1);
            }
            // Padding to 1346 characters keeps every offset below readable even though SaveEdits
            // trimmed trailing blanks. The fixed fields end at position 1046, which leaves 300
            // positions for the amendment text; PadR also cuts longer text to 1346 characters.
            cNote = PadR(cNote, 1346, " ");
            // The offsets mirror SaveEdits. Positions 1-10 hold the beginning cash written by Str3
            // with two decimals, followed by three 8-character DToS dates at 11, 19 and 27.
            IVarPut(oTPTABCAL1.BeginCashSLE, "Buffer", Val(SubStr3(cNote, 1, 10)));
            IVarPut(oTPTABCAL1.Date1SLE, "Buffer", SToD(SubStr3(cNote, 11, 8)));
            IVarPut(oTPTABCAL1.Date2SLE, "Buffer", SToD(SubStr3(cNote, 19, 8)));
            IVarPut(oTPTABCAL1.ElDateSLE, "Buffer", SToD(SubStr3(cNote, 27, 8)));
            // Each single-character flag is "X" when checked and a blank otherwise. Positions
            // 35-41 alternate box and radio value for the candidate, general and ballot groups,
            // and end with the primary box.
            IVarPut(oTPTABCAL1.CandCBX, "Checked", SubStr3(cNote, 35, 1) == "X" ? true : false);
            IVarPut(oTPTABCAL1.CandRBG, "Value", SubStr3(cNote, 36, 1));
            IVarPut(oTPTABCAL1.GenCBX, "Checked", SubStr3(cNote, 37, 1) == "X" ? true : false);
            IVarPut(oTPTABCAL1.GenRBG, "Value", SubStr3(cNote, 38, 1));
            IVarPut(oTPTABCAL1.BallotCBX, "Checked", SubStr3(cNote, 39, 1) == "X" ? true : false);
            IVarPut(oTPTABCAL1.BallotRBG, "Value", SubStr3(cNote, 40, 1));
            IVarPut(oTPTABCAL1.PrimCBX, "Checked", SubStr3(cNote, 41, 1) == "X" ? true : false);
            // The 2-character statement type sits at 42, the amended flag at 44 and the 3-digit
            // amendment sequence at 45-47.
            IVarPut(oTPTABCAL2.StmtTypeRBG, "Value", SubStr3(cNote, 42, 2));
            IVarPut(oTPTABCAL2.AmendedCBX, "Checked", SubStr3(cNote, 44, 1) == "X" ? true : false);
            IVarPut(oTPTABCAL2.AmendSeqSLE, "Buffer", Val(SubStr3(cNote, 45, 3)));
            // There are four signature slots, each an 8-character date followed by a 30-character
            // name, at 48/56, 86/94, 124/132 and 162/170.
            IVarPut(oTPTABCAL4.Date1SLE, "Buffer", SToD(SubStr3(cNote, 48, 8)));
            IVarPut(oTPTABCAL4.Signature1SLE, "Buffer", RTrim(SubStr3(cNote, 56, 30)));
            IVarPut(oTPTABCAL4.Date2SLE, "Buffer", SToD(SubStr3(cNote, 86, 8)));
            IVarPut(oTPTABCAL4.Signature2SLE, "Buffer", RTrim(SubStr3(cNote, 94, 30)));
            IVarPut(oTPTABCAL4.Date3SLE, "Buffer", SToD(SubStr3(cNote, 124, 8)));
            IVarPut(oTPTABCAL4.Signature3SLE, "Buffer", RTrim(SubStr3(cNote, 132, 30)));
            IVarPut(oTPTABCAL4.Date4SLE, "Buffer", SToD(SubStr3(cNote, 162, 8)));
            IVarPut(oTPTABCAL4.Signature4SLE, "Buffer", RTrim(SubStr3(cNote, 170, 30)));
            // The first related committee fills 200-327: ID 10, name 40, address 34, city 20,
            // state 2, zip 10, area 3 and phone 8 characters, then the control flag at 327. The
            // second committee repeats this layout at 328-455.
            IVarPut(oTPTABCAL5.CommID1SLE, "Buffer", RTrim(SubStr3(cNote, 200, 10)));
            IVarPut(oTPTABCAL5.RelName1SLE, "Buffer", RTrim(SubStr3(cNote, 210, 40)));
            IVarPut(oTPTABCAL5.RelAddr1SLE, "Buffer", RTrim(SubStr3(cNote, 250, 34)));
            IVarPut(oTPTABCAL5.RelCity1SLE, "Buffer", RTrim(SubStr3(cNote, 284, 20)));
            IVarPut(oTPTABCAL5.RelState1SLE, "Buffer", RTrim(SubStr3(cNote, 304, 2)));
            IVarPut(oTPTABCAL5.RelZip1SLE, "Buffer", RTrim(SubStr3(cNote, 306, 10)));
            IVarPut(oTPTABCAL5.RelArea1SLE, "Buffer", RTrim(SubStr3(cNote, 316, 3)));
            IVarPut(oTPTABCAL5.RelPhone1SLE, "Buffer", RTrim(SubStr3(cNote, 319, 8)));
            IVarPut(oTPTABCAL5.Control1CBX, "Checked", SubStr3(cNote, 327, 1) == "X" ? true : false);
            IVarPut(oTPTABCAL5.CommID2SLE, "Buffer", RTrim(SubStr3(cNote, 328, 10)));
            IVarPut(oTPTABCAL5.RelName2SLE, "Buffer", RTrim(SubStr3(cNote, 338, 40)));
            IVarPut(oTPTABCAL5.RelAddr2SLE, "Buffer", RTrim(SubStr3(cNote, 378, 34)));
            IVarPut(oTPTABCAL5.RelCity2SLE, "Buffer", RTrim(SubStr3(cNote, 412, 20)));
            IVarPut(oTPTABCAL5.RelState2SLE, "Buffer", RTrim(SubStr3(cNote, 432, 2)));
            IVarPut(oTPTABCAL5.RelZip2SLE, "Buffer", RTrim(SubStr3(cNote, 434, 10)));
            IVarPut(oTPTABCAL5.RelArea2SLE, "Buffer", RTrim(SubStr3(cNote, 444, 3)));
            IVarPut(oTPTABCAL5.RelPhone2SLE, "Buffer", RTrim(SubStr3(cNote, 447, 8)));
            IVarPut(oTPTABCAL5.Control2CBX, "Checked", SubStr3(cNote, 455, 1) == "X" ? true : false);
            // The tab 6 measure name (60 characters), ballot (3) and jurisdiction (40) are
            // followed by the support value at 559.
            IVarPut(oTPTABCAL6.NameSLE, "Buffer", RTrim(SubStr3(cNote, 456, 60)));
            IVarPut(oTPTABCAL6.BallotSLE, "Buffer", RTrim(SubStr3(cNote, 516, 3)));
            IVarPut(oTPTABCAL6.JurisdictionSLE, "Buffer", RTrim(SubStr3(cNote, 519, 40)));
            IVarPut(oTPTABCAL6.SupportRBG, "Value", SubStr3(cNote, 559, 1));
            // The candidate name is stored as one 40-character string and split by XFEC2AName.
            // Elements 0, 1, 3 and 4 go to prefix, first name, last name and suffix; element 2
            // isn't placed on this tab.
            aTemp = XFEC2AName(RTrim(SubStr3(cNote, 560, 40)));
            IVarPut(oTPTABCAL6.CandPrefixSLE, "Buffer", aTemp[0]);
            IVarPut(oTPTABCAL6.CandFNameSLE, "Buffer", aTemp[1]);
            IVarPut(oTPTABCAL6.CandLNameSLE, "Buffer", aTemp[3]);
            IVarPut(oTPTABCAL6.CandSuffixSLE, "Buffer", aTemp[4]);
            IVarPut(oTPTABCAL6.OfficeSLE, "Buffer", RTrim(SubStr3(cNote, 600, 40)));
            IVarPut(oTPTABCAL6.JurisSLE, "Buffer", RTrim(SubStr3(cNote, 640, 40)));
            IVarPut(oTPTABCAL6.DistrictSLE, "Buffer", RTrim(SubStr3(cNote, 680, 3)));
            // Tab 7 holds four name/office/support triples of 40 + 40 + 1 characters, starting at
            // 683, 764, 845 and 926.
            IVarPut(oTPTABCAL7.Name1SLE, "Buffer", RTrim(SubStr3(cNote, 683, 40)));
            IVarPut(oTPTABCAL7.Office1SLE, "Buffer", RTrim(SubStr3(cNote, 723, 40)));
            IVarPut(oTPTABCAL7.Support1RBG, "Value", SubStr3(cNote, 763, 1));
            IVarPut(oTPTABCAL7.Name2SLE, "Buffer", RTrim(SubStr3(cNote, 764, 40)));
            IVarPut(oTPTABCAL7.Office2SLE, "Buffer", RTrim(SubStr3(cNote, 804, 40)));
            IVarPut(oTPTABCAL7.Support2RBG, "Value", SubStr3(cNote, 844, 1));
            IVarPut(oTPTABCAL7.Name3SLE, "Buffer", RTrim(SubStr3(cNote, 845, 40)));
            IVarPut(oTPTABCAL7.Office3SLE, "Buffer", RTrim(SubStr3(cNote, 885, 40)));
            IVarPut(oTPTABCAL7.Support3RBG, "Value", SubStr3(cNote, 925, 1));
            IVarPut(oTPTABCAL7.Name4SLE, "Buffer", RTrim(SubStr3(cNote, 926, 40)));
            IVarPut(oTPTABCAL7.Office4SLE, "Buffer", RTrim(SubStr3(cNote, 966, 40)));
            IVarPut(oTPTABCAL7.Support4RBG, "Value", SubStr3(cNote, 1006, 1));
            // The two 20-character treasurer entries follow the tab 7 block at 1007 and 1027.
            // Everything from 1047 to the end is amendment text, right-trimmed to drop the padding
            // added above.
            IVarPut(oTPTABCAL5.RelTreas1SLE, "Buffer", RTrim(SubStr3(cNote, 1007, 20)));
            IVarPut(oTPTABCAL5.RelTreas2SLE, "Buffer", RTrim(SubStr3(cNote, 1027, 20)));
            IVarPut(oTPTABCAL2.AmendmentMLE, "Buffer", RTrim(SubStr2(cNote, 1047)));
        }

        return true;
    }

    /// <summary>
    /// Writes the statement's cover records to the open file pHandle and returns the 70-element
    /// array used for the first one. That first CVR record is assembled in aLine, then cleaned and
    /// written field by field. The CVR2 and CVR3 records that follow are written directly, and each
    /// one only when its source is present: an assistant treasurer, up to two related committees, a
    /// tab 6 candidate, the first tab 7 name and each dated signature. The method reads the branch
    /// record where FillControls left it.
    /// </summary>
    [ClipperCallingConvention(new string[] { "pHandle" })]
    public virtual __Usual GenCover(params __Usual[] args)
    {
        IntPtr pHandle = (IntPtr)(args != null && args.Length >= 1 ? args[0] : __Usual._NIL);
        __Array aLine = new __Array();
        uint nI = 0;
        string cNote = "";
        string cTemp = "";
        __Array aTemp = new __Array();

        // aLine follows the exact CVR field order. It must end with 70 elements, the count the
        // writing loop expects, and the signature checks later read elements 28 and 48 by
        // position.
        aLine = new __Array(new __Usual[] { "CVR", "F460" });
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)));
        AAdd(aLine, "RCP");
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20brn)));
        AAdd(aLine, "");
        AAdd(aLine, "");
        AAdd(aLine, "");

        // The amendment sequence is written as three zero-padded digits. Sequence 2 gives Str2 "
        // 2", trimmed to "2" and padded to "002". A statement without the amended box gets "000".
        if (__Usual.__InexactEquals(IVarGet(oTPTABCAL2.AmendedCBX, "Checked"), true))
        {
            AAdd(aLine, PadL(LTrim(Str2((__Float)IVarGet(oTPTABCAL2.AmendSeqSLE, "Buffer"), 3)), 3, "0"));
        }
        else
        {
            AAdd(aLine, "000");
        }

        // Today's date comes next, then the statement type and the three tab 1 dates. DToS gives
        // YYYYMMDD, or eight blanks for an empty date.
        AAdd(aLine, DToS(XDateToday()));
        AAdd(aLine, IVarGet(oTPTABCAL2.StmtTypeRBG, "Value"));
        AAdd(aLine, "");
        AAdd(aLine, DToS((__Date)IVarGet(oTPTABCAL1.Date1SLE, "Buffer")));
        AAdd(aLine, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")));
        AAdd(aLine, DToS((__Date)IVarGet(oTPTABCAL1.ElDateSLE, "Buffer")));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20street)));
        AAdd(aLine, "");
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20city)));
        AAdd(aLine, GLOoIVBRANCH.FIELDGET(FormSymbols._f20st));
        AAdd(aLine, GLOoIVBRANCH.FIELDGET(FormSymbols._f20zip));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20tel1)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20fax)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20email)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mail)));
        AAdd(aLine, "");
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlcity)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlst)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20mlzip)));

        // The treasurer name from XFEC2AName is written as elements 3, 1, 0 and 4, the slots
        // FillControls shows as last name, first name, prefix and suffix. Element 3 lands at aLine
        // index 28.
        aTemp = XFEC2AName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftreas));
        AAdd(aLine, aTemp[3]);
        AAdd(aLine, aTemp[1]);
        AAdd(aLine, aTemp[0]);
        AAdd(aLine, aTemp[4]);

        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftaddr)));
        AAdd(aLine, "");
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftcity)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftstate)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._ftzip)));
        AAdd(aLine, GLOoIVBRANCH.FIELDGET(FormSymbols._ftphone));
        AAdd(aLine, "");
        AAdd(aLine, "");

        // This filer-type block adds exactly five entries in every branch, so the positions after
        // it stay fixed. The first checked box wins, in the order candidate, ballot, general; with
        // none checked the type is "P" followed by four blanks. Each branch turns its radio value
        // into Y/N flags: "S" and "R" for candidate, "P", "C" and "S" for ballot, "S", "C" and "P"
        // for general.
        if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandCBX, "Checked"), true))
        {
            AAdd(aLine, "C");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandRBG, "Value"), "S") ? "Y" : "N");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandRBG, "Value"), "R") ? "Y" : "N");
            AAdd(aLine, "");
            AAdd(aLine, "");
        }
        else if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotCBX, "Checked"), true))
        {
            AAdd(aLine, "B");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotRBG, "Value"), "P") ? "Y" : "N");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotRBG, "Value"), "C") ? "Y" : "N");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotRBG, "Value"), "S") ? "Y" : "N");
            AAdd(aLine, "");
        }
        else if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenCBX, "Checked"), true))
        {
            AAdd(aLine, "G");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenRBG, "Value"), "S") ? "Y" : "N");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenRBG, "Value"), "C") ? "Y" : "N");
            AAdd(aLine, __Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenRBG, "Value"), "P") ? "Y" : "N");
            AAdd(aLine, "");
        }
        else
        {
            AAdd(aLine, "P");
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
        }

        // MemoLine wraps the amendment text at 100 characters, with tab width 4 and word wrap on.
        // Only its first three lines are added, and shorter text yields blank lines. The writing
        // loop's AllTrim later removes the padding.
        cTemp = RTrim((string)IVarGet(oTPTABCAL2.AmendmentMLE, "Buffer"));
        AAdd(aLine, MemoLine(cTemp, 100, 1, 4, true));
        AAdd(aLine, MemoLine(cTemp, 100, 2, 4, true));
        AAdd(aLine, MemoLine(cTemp, 100, 3, 4, true));

        // The candidate name is split the same way as the treasurer's. Its element 3 lands at
        // aLine index 48, which the signature checks use to recognize the candidate.
        aTemp = XFEC2AName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandname));
        AAdd(aLine, aTemp[3]);
        AAdd(aLine, aTemp[1]);
        AAdd(aLine, aTemp[0]);
        AAdd(aLine, aTemp[4]);
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandadr1)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandadr2)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandcity)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandst)));
        AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fcandzip)));
        AAdd(aLine, "");
        AAdd(aLine, "");
        AAdd(aLine, "");

        // The ballot measure name, number and jurisdiction are added only when the tab 6 name is
        // filled. Otherwise three blanks hold their places.
        if (!Empty(IVarGet(oTPTABCAL6.NameSLE, "Buffer")))
        {
            AAdd(aLine, RTrim((string)IVarGet(oTPTABCAL6.NameSLE, "Buffer")));
            AAdd(aLine, RTrim((string)IVarGet(oTPTABCAL6.BallotSLE, "Buffer")));
            AAdd(aLine, RTrim((string)IVarGet(oTPTABCAL6.JurisdictionSLE, "Buffer")));
        }
        else
        {
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
        }

        // Office and jurisdiction codes and descriptions come from the branch record, and only for
        // a candidate filer. Otherwise five blanks hold their places.
        if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandCBX, "Checked"), true))
        {
            AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofccode)));
            AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofcdesc)));
            AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fjurcode)));
            AAdd(aLine, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fjurdesc)));
            AAdd(aLine, AllTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fdistrict)));
        }
        else
        {
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
            AAdd(aLine, "");
        }
        AAdd(aLine, "");
        AAdd(aLine, IVarGet(oTPTABCAL6.SupportRBG, "Value"));

        // For each of the 70 fields, double and single quotes are removed and the text is trimmed.
        // A field that still contains a comma is wrapped in double quotes, so A, B is written as
        // "A, B". A comma follows every field except the 70th, and CR LF ends the record.
        for (nI = 1; nI <= 70; nI++)
        {
            cNote = AllTrim(StrTran(aLine[(int)nI - 1], Chr(34), ""));
            cNote = StrTran(cNote, Chr(39), "");
            if (Instr(",", cNote))
            {
                cNote = Chr(34) + cNote + Chr(34);
            }
            if (nI < 70)
            {
                cNote = cNote + ",";
            }
            FWrite(pHandle, cNote);
        }
        FWrite(pHandle, Chr(13) + Chr(10));

        // aTemp now holds the assistant treasurer's split name. It is used both by this record and
        // by the signature checks further down.
        aTemp = XFEC2AName((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fatreas));

        // The assistant treasurer record is written only when that branch field isn't empty. Its
        // values go out as they are, without the quote removal and comma wrapping used for the CVR
        // record.
        if (!Empty(GLOoIVBRANCH.FIELDGET(FormSymbols._fatreas)))
        {
            FWrite(pHandle, "CVR2,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "ATR,");
            FWrite(pHandle, "ATR,");
            FWrite(pHandle, "3,");
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._f20cid)) + ",");
            FWrite(pHandle, (string)(aTemp[3] + ","));
            FWrite(pHandle, (string)(aTemp[1] + ","));
            FWrite(pHandle, (string)(aTemp[0] + ","));
            FWrite(pHandle, (string)(aTemp[4] + ","));
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._faaddr)) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._facity)) + ",");
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fastate)) + ",");
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fazip)) + ",");
            FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._faphone)) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",,,,");
            FWrite(pHandle, ",");
            // The office fields are written only for a candidate filer, the sixth being the tab 6
            // office entry. Otherwise six empty fields keep the positions.
            if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandCBX, "Checked"), true))
            {
                FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofccode)) + ",");
                FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fofcdesc)) + ",");
                FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fjurcode)) + ",");
                FWrite(pHandle, RTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fjurdesc)) + ",");
                FWrite(pHandle, AllTrim((string)GLOoIVBRANCH.FIELDGET(FormSymbols._fdistrict)) + ",");
                FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.OfficeSLE, "Buffer")) + ",");
            }
            else
            {
                FWrite(pHandle, ",,,,,,");
            }
            if (!Empty(IVarGet(oTPTABCAL6.NameSLE, "Buffer")))
            {
                FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.NameSLE, "Buffer")) + ",");
                FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.BallotSLE, "Buffer")) + ",");
                FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.JurisdictionSLE, "Buffer")) + ",");
            }
            else
            {
                FWrite(pHandle, ",,,");
            }
            // The support value ends the record, and CR LF closes it.
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.SupportRBG, "Value")) + Chr(13) + Chr(10));
        }
        // The first related-committee record is written when its name is filled. The control box
        // selects "CTL" when checked and "COM" otherwise, and it also sets the Y/N flag near the
        // end of the record.
        if (!Empty(IVarGet(oTPTABCAL5.RelName1SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR2,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "REL1,");
            FWrite(pHandle, __Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control1CBX, "Checked"), false) ? "COM," : "CTL,");
            FWrite(pHandle, "5b,");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.CommID1SLE, "Buffer")) + ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelName1SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelAddr1SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelCity1SLE, "Buffer")) + ",");
            FWrite(pHandle, (string)(IVarGet(oTPTABCAL5.RelState1SLE, "Buffer") + ","));
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelZip1SLE, "Buffer")) + ",");
            // The phone is the area code and the number joined by a hyphen. When the area code is
            // blank, the field stays empty even if a number was entered.
            cNote = RTrim((string)IVarGet(oTPTABCAL5.RelArea1SLE, "Buffer"));
            if (!Empty(cNote))
            {
                cNote = RTrim((string)(cNote + "-" + IVarGet(oTPTABCAL5.RelPhone1SLE, "Buffer")));
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelTreas1SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, __Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control1CBX, "Checked"), true) ? "Y," : "N,");
            FWrite(pHandle, ",,,,,,,,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // Builds the same record from the second committee's fields and control box.
        if (!Empty(IVarGet(oTPTABCAL5.RelName2SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR2,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "REL2,");
            FWrite(pHandle, __Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control2CBX, "Checked"), false) ? "COM," : "CTL,");
            FWrite(pHandle, "5b,");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.CommID2SLE, "Buffer")) + ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelName2SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelAddr2SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelCity2SLE, "Buffer")) + ",");
            FWrite(pHandle, (string)(IVarGet(oTPTABCAL5.RelState2SLE, "Buffer") + ","));
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelZip2SLE, "Buffer")) + ",");
            cNote = RTrim((string)IVarGet(oTPTABCAL5.RelArea2SLE, "Buffer"));
            if (!Empty(cNote))
            {
                cNote = RTrim((string)(cNote + "-" + IVarGet(oTPTABCAL5.RelPhone2SLE, "Buffer")));
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL5.RelTreas2SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, __Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control2CBX, "Checked"), true) ? "Y," : "N,");
            FWrite(pHandle, ",,,,,,,,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // The candidate record from tab 6 is written when last name and first name together aren't
        // empty. The office, jurisdiction and district entries come after a run of empty fields.
        if (!Empty(IVarGet(oTPTABCAL6.CandLNameSLE, "Buffer") + IVarGet(oTPTABCAL6.CandFNameSLE, "Buffer")))
        {
            FWrite(pHandle, "CVR2,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "6B1,");
            FWrite(pHandle, "CAO,");
            FWrite(pHandle, "6B,");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.CandLNameSLE, "Buffer")) + ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.CandFNameSLE, "Buffer")) + ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.CandPrefixSLE, "Buffer")) + ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.CandSuffixSLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",,,,");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.OfficeSLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL6.JurisSLE, "Buffer")) + ",");
            FWrite(pHandle, AllTrim((string)IVarGet(oTPTABCAL6.DistrictSLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, "," + Chr(13) + Chr(10));
        }
        // This record is written only for the first tab 7 name, when it is filled.
        if (!Empty(IVarGet(oTPTABCAL7.Name1SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR2,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "7A,");
            FWrite(pHandle, "CAO,");
            FWrite(pHandle, "7,");
            FWrite(pHandle, ",");
            // A name with a comma is split at the first one. The text before it, untrimmed, and
            // the trimmed text after it go to two fields, so "ABC, DEF" gives "ABC" and "DEF".
            // Without a comma, the right-trimmed name fills the first field and the second stays
            // empty.
            nI = At(",", (string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer"));
            if (nI != 0)
            {
                FWrite(pHandle, SubStr3((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer"), 1, nI - 1) + ",");
                FWrite(pHandle, AllTrim(SubStr2((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer"), nI + 1)) + ",");
            }
            else
            {
                FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer")) + ",,");
            }
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",,,,");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL7.Office1SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL7.Support1RBG, "Value")) + Chr(13) + Chr(10));
        }
        // One CVR3 record is written for each filled signature date, four times over. The role
        // starts as "OFF", and the first match wins. Each test is case-insensitive and true when
        // the stored name appears inside the signature text: the treasurer (aLine index 28) gives
        // "TRE", the assistant treasurer (aTemp index 3) "ATR", the candidate (aLine index 48)
        // "CAO", and any of the four tab 7 names "PRO".
        if (!Empty(IVarGet(oTPTABCAL4.Date1SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR3,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "Sig1,");
            cNote = "OFF";
            if (Instr(Upper((string)aLine[28]), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))))
            {
                cNote = "TRE";
            }
            else if (Instr(Upper((string)aTemp[3]), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))))
            {
                cNote = "ATR";
            }
            else if (Instr(Upper((string)aLine[48]), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))))
            {
                cNote = "CAO";
            }
            else if (Instr(Upper((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name2SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name3SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name4SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"))))
            {
                cNote = "PRO";
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL4.Date1SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL4.Signature1SLE, "Buffer")) + ",,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // Second signature slot, with the same role tests run against Signature2SLE.
        if (!Empty(IVarGet(oTPTABCAL4.Date2SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR3,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "Sig2,");
            cNote = "OFF";
            if (Instr(Upper((string)aLine[28]), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))))
            {
                cNote = "TRE";
            }
            else if (Instr(Upper((string)aTemp[3]), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))))
            {
                cNote = "ATR";
            }
            else if (Instr(Upper((string)aLine[48]), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))))
            {
                cNote = "CAO";
            }
            else if (Instr(Upper((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name2SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name3SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name4SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"))))
            {
                cNote = "PRO";
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL4.Date2SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL4.Signature2SLE, "Buffer")) + ",,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // Third signature slot, with the same role tests run against Signature3SLE.
        if (!Empty(IVarGet(oTPTABCAL4.Date3SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR3,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "Sig3,");
            cNote = "OFF";
            if (Instr(Upper((string)aLine[28]), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))))
            {
                cNote = "TRE";
            }
            else if (Instr(Upper((string)aTemp[3]), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))))
            {
                cNote = "ATR";
            }
            else if (Instr(Upper((string)aLine[48]), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))))
            {
                cNote = "CAO";
            }
            else if (Instr(Upper((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name2SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name3SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name4SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"))))
            {
                cNote = "PRO";
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL4.Date3SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL4.Signature3SLE, "Buffer")) + ",,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // Fourth signature slot, with the same role tests run against Signature4SLE.
        if (!Empty(IVarGet(oTPTABCAL4.Date4SLE, "Buffer")))
        {
            FWrite(pHandle, "CVR3,F460,");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")) + "Sig4,");
            cNote = "OFF";
            if (Instr(Upper((string)aLine[28]), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))))
            {
                cNote = "TRE";
            }
            else if (Instr(Upper((string)aTemp[3]), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))))
            {
                cNote = "ATR";
            }
            else if (Instr(Upper((string)aLine[48]), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))))
            {
                cNote = "CAO";
            }
            else if (Instr(Upper((string)IVarGet(oTPTABCAL7.Name1SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name2SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name3SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))) ||
                Instr(Upper((string)IVarGet(oTPTABCAL7.Name4SLE, "Buffer")), Upper((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"))))
            {
                cNote = "PRO";
            }
            FWrite(pHandle, cNote + ",");
            FWrite(pHandle, DToS((__Date)IVarGet(oTPTABCAL4.Date4SLE, "Buffer")) + ",");
            FWrite(pHandle, ",");
            FWrite(pHandle, RTrim((string)IVarGet(oTPTABCAL4.Signature4SLE, "Buffer")) + ",,,");
            FWrite(pHandle, Chr(13) + Chr(10));
        }
        // The returned array holds the CVR fields before quote removal, trimming and comma
        // wrapping.
        return aLine;
    }

    /// <summary>
    /// Builds the output file name and, unless printing is already running or xValidFields refuses,
    /// creates the file, writes the header line and runs the print window against it. The name is
    /// "A" or "N" for the amended box, then the trimmed statement type, then the month and day of
    /// the period end date, then ".CAL". DToS gives YYYYMMDD, and SubStr2 from position 5 keeps
    /// MMDD. The method returns true after a run and false when none started.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PrintDisplay(params __Usual[] args)
    {
        IntPtr pHandle = IntPtr.Zero;
        string cFileName = "";
        string cTemp = "";

        if (!__Usual.__InexactEquals(IVarGet(oTPTABCAL2.AmendedCBX, "Checked"), true))
        {
            cTemp = "N";
        }
        else
        {
            cTemp = "A";
        }
        cFileName = cTemp + AllTrim((string)IVarGet(oTPTABCAL2.StmtTypeRBG, "Value")) +
            SubStr2(DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer")), 5) + ".CAL";
        // lStartPrn blocks a second run while one is in progress. It is set before any work starts
        // and cleared only after the file is closed.
        if (!lStartPrn && (bool)xValidFields())
        {
            // A new report number is taken for each run and passed to the print window.
            nReportNo = ReportNo();
            lStartPrn = true;

            // The entry controls are disabled, and the totals labels shown, for the whole run.
            this.EnableDisableControls(0);

            // FCreate opens the file in the GLOcDCLPPATH folder. The same handle is shared with
            // the print window and closed below.
            pHandle = FCreate(GLOcDCLPPATH + cFileName);

            // The header record goes first, before anything the print window writes, and carries
            // GLOcVERSION.
            FWrite(pHandle, "HDR,CAL,CA,2.01,TORDANIX," + GLOcVERSION +
                ",Form 460 Test. Pat Sample 555-010-0100  pat.sample@vendor.example " + "\r\n");

            // The print window receives the period dates, beginning cash, the four totals labels,
            // the file path and open handle, and the help and progress controls. StartPrinting
            // runs, and the window is destroyed before the file is closed.
            oPrintWindow = new CalF460Print(this, "California Form 460", sOutDevice, nReportNo);
            if ((bool)Send(oPrintWindow, "IsValid"))
            {
                Send(oPrintWindow, "InitValues", IVarGet(oTPTABCAL1.Date1SLE, "Buffer"), IVarGet(oTPTABCAL1.Date2SLE, "Buffer"),
                    IVarGet(oTPTABCAL1.BeginCashSLE, "Buffer"), oDCFxReceipts, oDCFxIncrease,
                    oDCFxPayments, oDCFxEndBal, GLOcDCLPPATH + cFileName, pHandle, oDCFxHelp, oDCPrintBar);
                Send(oPrintWindow, "StartPrinting", true);

                Send(oPrintWindow, "Destroy");
            }
            else
            {
                // With an invalid printer object, nothing but the header line is written before
                // the file is closed.
                XNotValidPrinterObject((string)Caption);
            }

            // Close file fur further use
            FClose(pHandle);
            // Reset in both branches so the form always returns to editing after a run.
            lStartPrn = false;
            this.EnableDisableControls(1);

            return true;
        }
        return false;
    }

    /// <summary>
    /// Serializes every entry field into one fixed-width string in the layout FillControls reads,
    /// and stores it as the branch's note under the key built from GLOnBRANCHNO. The window can't
    /// be closed while this runs. PadR pads or cuts each field to its width, so a 45-character
    /// committee name keeps only its first 40 characters. Trailing blanks of the whole string are
    /// trimmed before saving, and FillControls restores them by padding.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        string cLineEdits = "";
        string cFil = "";
        string cTemp = "";

        cFil = "FF460" + PadL(LTrim(Str2((__Float)GLOnBRANCHNO, 3)), 3, "_");
        this.CannotCloseWindow();

        // Str3 with width 10 and two decimals turns 1234.5 into "   1234.50", which FillControls
        // reads back with Val.
        cLineEdits = Str3((__Float)IVarGet(oTPTABCAL1.BeginCashSLE, "Buffer"), 10, 2);
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL1.Date1SLE, "Buffer"));
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL1.Date2SLE, "Buffer"));
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL1.ElDateSLE, "Buffer"));
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.CandCBX, "Checked"), true) ? "X" : Space(1));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL1.CandRBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenCBX, "Checked"), true) ? "X" : Space(1));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL1.GenRBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotCBX, "Checked"), true) ? "X" : Space(1));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL1.BallotRBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.PrimCBX, "Checked"), true) ? "X" : Space(1));

        // When the amended box is unchecked, the sequence and text are cleared on the form as well
        // as in the saved string.
        if (__Usual.__InexactEquals(IVarGet(oTPTABCAL2.AmendedCBX, "Checked"), false))
        {
            IVarPut(oTPTABCAL2.AmendSeqSLE, "Buffer", 0);
            IVarPut(oTPTABCAL2.AmendmentMLE, "Buffer", Space(0));
        }

        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL2.StmtTypeRBG, "Value"), 2, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL2.AmendedCBX, "Checked"), true) ? "X" : Space(1));
        // Str2 with width 3 keeps the sequence right-aligned, for example "  2", at positions
        // 45-47.
        cLineEdits = cLineEdits + Str2((__Float)IVarGet(oTPTABCAL2.AmendSeqSLE, "Buffer"), 3);
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL4.Date1SLE, "Buffer"));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL4.Signature1SLE, "Buffer"), 30, " ");
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL4.Date2SLE, "Buffer"));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL4.Signature2SLE, "Buffer"), 30, " ");
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL4.Date3SLE, "Buffer"));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL4.Signature3SLE, "Buffer"), 30, " ");
        cLineEdits = cLineEdits + DToS((__Date)IVarGet(oTPTABCAL4.Date4SLE, "Buffer"));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL4.Signature4SLE, "Buffer"), 30, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.CommID1SLE, "Buffer"), 10, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelName1SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelAddr1SLE, "Buffer"), 34, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelCity1SLE, "Buffer"), 20, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelState1SLE, "Buffer"), 2, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelZip1SLE, "Buffer"), 10, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelArea1SLE, "Buffer"), 3, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelPhone1SLE, "Buffer"), 8, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control1CBX, "Checked"), true) ? "X" : Space(1));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.CommID2SLE, "Buffer"), 10, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelName2SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelAddr2SLE, "Buffer"), 34, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelCity2SLE, "Buffer"), 20, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelState2SLE, "Buffer"), 2, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelZip2SLE, "Buffer"), 10, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelArea2SLE, "Buffer"), 3, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelPhone2SLE, "Buffer"), 8, " ");
        cLineEdits = cLineEdits + (__Usual.__InexactEquals(IVarGet(oTPTABCAL5.Control2CBX, "Checked"), true) ? "X" : Space(1));
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.NameSLE, "Buffer"), 60, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.BallotSLE, "Buffer"), 3, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.JurisdictionSLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.SupportRBG, "Value"), 1, " ");

        // The four tab 6 name parts are rebuilt into one string, with an empty third part and a
        // width argument of 40. A "^^^" result from XFECName is stored as blanks.
        cTemp = XFECName((string)IVarGet(oTPTABCAL6.CandPrefixSLE, "Buffer"), (string)IVarGet(oTPTABCAL6.CandFNameSLE, "Buffer"), "", (string)IVarGet(oTPTABCAL6.CandLNameSLE, "Buffer"), (string)IVarGet(oTPTABCAL6.CandSuffixSLE, "Buffer"), 40);
        if (__StringEquals(cTemp, "^^^"))
        {
            cTemp = Space(0);
        }
        cLineEdits = cLineEdits + PadR(cTemp, 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.OfficeSLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.JurisSLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL6.DistrictSLE, "Buffer"), 3, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Name1SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Office1SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Support1RBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Name2SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Office2SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Support2RBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Name3SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Office3SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Support3RBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Name4SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Office4SLE, "Buffer"), 40, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL7.Support4RBG, "Value"), 1, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelTreas1SLE, "Buffer"), 20, " ");
        cLineEdits = cLineEdits + PadR(IVarGet(oTPTABCAL5.RelTreas2SLE, "Buffer"), 20, " ");
        // The amendment text is appended last and unpadded, so its length varies. It starts at
        // position 1047, where FillControls reads it from.
        cLineEdits = cLineEdits + Trim((string)IVarGet(oTPTABCAL2.AmendmentMLE, "Buffer"));

        // "F" is passed separately from the rest of cFil; "F" + SubStr2(cFil, 2) equals cFil, the
        // key FillControls seeks.
        XSaveNote("F", SubStr2(cFil, 2), Trim(cLineEdits), oIvNotpad);

        this.CanCloseWindow();

        return true;
    }

    /// <summary>
    /// Runs before the window is shown. It opens the NOTE file, fills all tabs, sets tab 1's box
    /// mode, moves focus and hides the totals labels. It returns false without filling anything
    /// when the NOTE file isn't open after the XUseFile call.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        //--------------------------------------------------
        // Open Database and Indexed Expression for Note File
        //--------------------------------------------------
        oIvNotpad = new XUseFile("NOTE", "NOTE", true, false, 7);
        if (!(bool)oIvNotpad.Used)
        {
            return false;
        }

        //--------------------------------------------
        // Call FillControls to setup read only fields
        //--------------------------------------------
        FillControls();

        // Tab 1's box mode follows the first checked box in the order general (2), ballot (3),
        // primary (4). Otherwise it is mode 1, which includes the candidate default set by
        // FillControls.
        if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.GenCBX, "Checked"), true))
        {
            oTPTABCAL1.EnableDisableBoxes(2);
        }
        else if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.BallotCBX, "Checked"), true))
        {
            oTPTABCAL1.EnableDisableBoxes(3);
        }
        else if (__Usual.__InexactEquals(IVarGet(oTPTABCAL1.PrimCBX, "Checked"), true))
        {
            oTPTABCAL1.EnableDisableBoxes(4);
        }
        else
        {
            oTPTABCAL1.EnableDisableBoxes(1);
        }

        Send(oTPTABCAL1.Date1SLE, "SetFocus");

        // The totals labels start hidden, which matches the editing state EnableDisableControls(1)
        // sets.
        oDCReceiptsFx.Hide();
        oDCFxReceipts.Hide();
        oDCFxIncrease.Hide();
        oDCIncreaseFx.Hide();
        oDCFxPayments.Hide();
        oDCPaymentsFx.Hide();
        oDCFxEndBal.Hide();
        oDCEndBalFx.Hide();

        return true;
    }

    /// <summary>
    /// Validation hook that PrintDisplay checks before printing. As written here, it accepts any
    /// state.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual xValidFields(params __Usual[] args)
    {
        return true;
    }

    /// <summary>
    /// The help text control the tab pages' fields show their messages in (their ParentFx). The
    /// properties below read form fields by name, for callers that use names rather than the typed
    /// members.
    /// </summary>
    public virtual __Usual FxHelp
    {
        get { return oDCFxHelp; }
    }

    public virtual __Usual TabCal1
    {
        get { return this.FieldGet(new __Symbol("TabCal1")); }
    }

    public virtual __Usual TabCal2
    {
        get { return this.FieldGet(new __Symbol("TabCal2")); }
    }

    public virtual __Usual TabCal3
    {
        get { return this.FieldGet(new __Symbol("TabCal3")); }
    }

    public virtual __Usual TabCal4
    {
        get { return this.FieldGet(new __Symbol("TabCal4")); }
    }

    public virtual __Usual TabCal5
    {
        get { return this.FieldGet(new __Symbol("TabCal5")); }
    }

    public virtual __Usual TabCal6
    {
        get { return this.FieldGet(new __Symbol("TabCal6")); }
    }

    public virtual __Usual TabCal7
    {
        get { return this.FieldGet(new __Symbol("TabCal7")); }
    }
}
