/*
 * Runs a two-page window for adding or editing one vendor record, keyed by the account number in
 * nTemAccNo. It works on a master table (oIvMaster) and a supplementary table (oIvMasSup).
 * XPreShow opens the files and calls FillControls, which blanks or loads every box and builds the
 * five user-defined field slots; it then sets focus and calls ReNewWindow for the caption and
 * button labels. SaveEdits checks the input through XValidFields, the account range and
 * duplicates, then writes the master record under a lock. While that lock is held it calls
 * SaveUdefControl, and after the commit it calls SaveSuppInfo for the candidate and warning data.
 * nEditMode 0 marks a new record and 1 an existing one, and several methods branch on it.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class CamVendorRecord : CamRecordMain
{
    /// <summary>
    /// Tab control holding the two vendor pages; Activate shows its current page, and XValidFields
    /// switches back to the first page when a required first-page box is empty.
    /// </summary>
    protected XTabControl oDCTABCONTROL;
    /// <summary>
    /// First page: account, name parts, address, phone, fax, email, payee, location and warning
    /// boxes, loaded by FillControls and read back by SaveEdits and SaveSuppInfo.
    /// </summary>
    protected TABVENDOR1 oTPTABVENDOR1;
    /// <summary>
    /// Second page: branch, state and federal IDs, the five user-defined slots, and the candidate
    /// block kept in the supplementary table.
    /// </summary>
    protected TABVENDOR2 oTPTABVENDOR2;
    protected XPushButton oCCPBSAVE;
    /// <summary>
    /// The five related-record buttons (receipts, contacts, lists, payments, items) take their
    /// counts from the parent window; a new record has them disabled by ReNewWindow.
    /// </summary>
    protected XPushButton oCCPBDonor;
    protected XPushButton oCCPBContact;
    protected XPushButton oCCPBList;
    protected XPushButton oCCPBExpense;
    protected XPushButton oCCPBItem;
    protected XPushButton oCCPBCANCEL;
    /// <summary>
    /// Help text control shared by all five user-defined slots; FillControls passes it to every
    /// XInitUdef call.
    /// </summary>
    protected XHelpText oDCFxHelp;

    /// <summary>
    /// Reads a property by name through late binding, so the name string is checked only at run
    /// time. The page controls are held as usual values, which is why every box is reached through
    /// this helper and SetIVar.
    /// </summary>
    private static __Usual GetIVar(__Usual oTarget, string cIVar)
    {
        return IVarGet(__Usual.ToObject(oTarget), cIVar);
    }

    /// <summary>
    /// Writes a property by name in the same late-bound way; used for buffers, sizes, origins,
    /// tooltips and checkbox states.
    /// </summary>
    private static void SetIVar(__Usual oTarget, string cIVar, __Usual uValue)
    {
        IVarPut(__Usual.ToObject(oTarget), cIVar, uValue);
    }

    /// <summary>
    /// Shows whichever tab page is currently selected and returns NIL.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual Activate(params __Usual[] x)
    {
        __InternalSend(oDCTABCONTROL.CurrentPage, "Show");
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds the user-defined slot list, then either blanks the boxes for a new record or loads
    /// them from the master record found by account number. For an existing record it also reads
    /// the supplementary row, if one exists, and splits its fixed-width candidate string back into
    /// the candidate boxes. XPreShow calls this before ReNewWindow, which reads the master record
    /// this method seeks.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] x)
    {
        string cCand = "", cState = "", cResp = "", cPhone = "", cFax = "";

        // Button labels are refreshed from the parent's counts first, so they are right in both
        // modes.
        UpdateButtons();
        // aPudef is rebuilt on every call, one entry per slot in order 1 to 5. FillUdefControls
        // and SaveUdefControl read entry n-1 for slot n, so the entries must be added in this
        // order.
        aPudef = new __Array();
        // Each slot passes its label, its text, date, number and code boxes, its description box,
        // the shared help text and the page's UdefRight value. The result is what later methods
        // compare against "C", "D" or "N".
        AAdd(aPudef, XInitUdef(1, (XFixedText)__Usual.ToObject(oTPTABVENDOR2.FxUDef1), (XTextSLE)__Usual.ToObject(oTPTABVENDOR2.UDef1CSLE), (XDateSLE)__Usual.ToObject(oTPTABVENDOR2.UDef1DSLE), (XNumberSLE)__Usual.ToObject(oTPTABVENDOR2.UDef1NSLE), (XListSLE)__Usual.ToObject(oTPTABVENDOR2.Code1SLE), (XDescControl)__Usual.ToObject(oTPTABVENDOR2.Desc1SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABVENDOR2.UdefRight));
        AAdd(aPudef, XInitUdef(2, (XFixedText)__Usual.ToObject(oTPTABVENDOR2.FxUDef2), (XTextSLE)__Usual.ToObject(oTPTABVENDOR2.UDef2CSLE), (XDateSLE)__Usual.ToObject(oTPTABVENDOR2.UDef2DSLE), (XNumberSLE)__Usual.ToObject(oTPTABVENDOR2.UDef2NSLE), (XListSLE)__Usual.ToObject(oTPTABVENDOR2.Code2SLE), (XDescControl)__Usual.ToObject(oTPTABVENDOR2.Desc2SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABVENDOR2.UdefRight));
        AAdd(aPudef, XInitUdef(3, (XFixedText)__Usual.ToObject(oTPTABVENDOR2.FxUDef3), (XTextSLE)__Usual.ToObject(oTPTABVENDOR2.UDef3CSLE), (XDateSLE)__Usual.ToObject(oTPTABVENDOR2.UDef3DSLE), (XNumberSLE)__Usual.ToObject(oTPTABVENDOR2.UDef3NSLE), (XListSLE)__Usual.ToObject(oTPTABVENDOR2.Code3SLE), (XDescControl)__Usual.ToObject(oTPTABVENDOR2.Desc3SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABVENDOR2.UdefRight));
        AAdd(aPudef, XInitUdef(4, (XFixedText)__Usual.ToObject(oTPTABVENDOR2.FxUDef4), (XTextSLE)__Usual.ToObject(oTPTABVENDOR2.UDef4CSLE), (XDateSLE)__Usual.ToObject(oTPTABVENDOR2.UDef4DSLE), (XNumberSLE)__Usual.ToObject(oTPTABVENDOR2.UDef4NSLE), (XListSLE)__Usual.ToObject(oTPTABVENDOR2.Code4SLE), (XDescControl)__Usual.ToObject(oTPTABVENDOR2.Desc4SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABVENDOR2.UdefRight));
        AAdd(aPudef, XInitUdef(5, (XFixedText)__Usual.ToObject(oTPTABVENDOR2.FxUDef5), (XTextSLE)__Usual.ToObject(oTPTABVENDOR2.UDef5CSLE), (XDateSLE)__Usual.ToObject(oTPTABVENDOR2.UDef5DSLE), (XNumberSLE)__Usual.ToObject(oTPTABVENDOR2.UDef5NSLE), (XListSLE)__Usual.ToObject(oTPTABVENDOR2.Code5SLE), (XDescControl)__Usual.ToObject(oTPTABVENDOR2.Desc5SLE), (XFixedText)oDCFxHelp, (ushort)oTPTABVENDOR2.UdefRight));
        // The account box gets nTemAccNo in both modes; for an existing record XPreShow then
        // disables it, so the key cannot be edited.
        SetIVar(oTPTABVENDOR1.AccSLE, "Buffer", nTemAccNo);
        if (nEditMode == 0)
        {
            // Space(0) is an empty string, so every box in this branch starts blank.
            SetIVar(oTPTABVENDOR1.DescSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.PrefixSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.FNameSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.MNameSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.LNameSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.SuffixSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.AccountSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.DescSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.StreetSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.CitySLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.StateSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.ZipSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.PhoneSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.FaxSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.EmailSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR1.PayeeSLE, "Buffer", Space(0));
            // Fill in Supplementary Work Areas
            SetIVar(oTPTABVENDOR1.OpWarnSLE, "Buffer", Space(0));

            SetIVar(oTPTABVENDOR2.StateIDSLE, "Buffer", Space(0));
            SetIVar(oTPTABVENDOR2.FedIDSLE, "Buffer", Space(0));
            // Get user default branch if any
            SetIVar(oTPTABVENDOR2.BranchSLE, "BranchNo", GLOnBRANCHNO);
        }
        else
        {
            // The FILE order is keyed on account number; SaveEdits uses the same order for its
            // duplicate check and its re-seek.
            oIvMaster.SetOrder("FILE");
            oIvMaster.Seek(nTemAccNo, false, false);
            // Phone and fax pass through XFixPhone for display, while SaveEdits stores the box
            // text as it stands.
            cPhone = XFixPhone((string)oIvMaster.FIELDGET(SymbolTable._ft2));
            cFax = XFixPhone((string)oIvMaster.FIELDGET(SymbolTable._ffax));
            SetIVar(oTPTABVENDOR1.DescSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup)));
            SetIVar(oTPTABVENDOR1.PrefixSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fpref)));
            SetIVar(oTPTABVENDOR1.FNameSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._ffirst)));
            SetIVar(oTPTABVENDOR1.MNameSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmiddle)));
            SetIVar(oTPTABVENDOR1.LNameSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast)));
            SetIVar(oTPTABVENDOR1.SuffixSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fsuff)));
            // The idinfo field packs two values. Characters 1 to 11 hold the federal ID and
            // characters from 19 hold the account text, matching the layout SaveEdits writes.
            SetIVar(oTPTABVENDOR1.AccountSLE, "Buffer", RTrim(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fidinfo), 19, 20)));
            SetIVar(oTPTABVENDOR1.StreetSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._faddr1)));
            SetIVar(oTPTABVENDOR1.CitySLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)));
            SetIVar(oTPTABVENDOR1.StateSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstate)));
            SetIVar(oTPTABVENDOR1.ZipSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fzip)));
            SetIVar(oTPTABVENDOR1.PhoneSLE, "Buffer", RTrim(cPhone));
            SetIVar(oTPTABVENDOR1.FaxSLE, "Buffer", RTrim(cFax));
            SetIVar(oTPTABVENDOR1.EmailSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)));
            SetIVar(oTPTABVENDOR1.PayeeSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcompany)));
            SetIVar(oTPTABVENDOR1.LocSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fploc)));
            // Fill in Supplementary Work Areas
            SetIVar(oTPTABVENDOR2.BranchSLE, "BranchNo", oIvMaster.FIELDGET(SymbolTable._fbranch));
            SetIVar(oTPTABVENDOR2.StateIDSLE, "Buffer", RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstid)));
            SetIVar(oTPTABVENDOR2.FedIDSLE, "Buffer", RTrim(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fidinfo), 1, 11)));
            // The details button's tooltip comes from DetailsTip for the loaded record.
            SetIVar(oTPTABVENDOR2.PBDetails, "ToolTipText", DetailsTip());
            // Fill in udefs if any
            FillUdefControls();
            // Candidate data and the warning live only in the supplementary table, keyed by the
            // same account number. With no such row, those boxes are left as they are.
            if ((bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                SetIVar(oTPTABVENDOR1.OpWarnSLE, "Buffer", RTrim((string)oIvMasSup.FIELDGET(SymbolTable._fopwarn)));
                // Layout of candinfo, as SaveSuppInfo writes it: 1-12 candidate ID, 13-14 the
                // value shown in CandStSLE, 15-17 office, 18-20 district, 21-23 jurisdiction, 24 F
                // or N, 25 O or S, and from 26 the packed name.
                cCand = (string)oIvMasSup.FIELDGET(SymbolTable._fcandinfo);
                cState = SubStr3(cCand, 24, 1);
                cResp = SubStr3(cCand, 13, 2);
                // Everything from character 26 on is the name; XFEC2AName splits it into the parts
                // placed in the four candidate name boxes.
                __Array aName = XFEC2AName(SubStr2(cCand, 26));
                SetIVar(oTPTABVENDOR2.CandLNameSLE, "Buffer", aName[3]);
                SetIVar(oTPTABVENDOR2.CandFNameSLE, "Buffer", aName[1]);
                SetIVar(oTPTABVENDOR2.CandMNameSLE, "Buffer", aName[2]);
                SetIVar(oTPTABVENDOR2.CandSuffixSLE, "Buffer", aName[4]);
                // Cand Info
                oTPTABVENDOR2.FedCand = false;
                oTPTABVENDOR2.StateCand = false;
                // F ticks the federal box and N the state box; SaveSuppInfo writes F when the
                // federal box is checked and N for the state box.
                if (cState == "F")
                {
                    SetIVar(oTPTABVENDOR2.FedCBX, "Checked", true);
                    oTPTABVENDOR2.FedCand = true;
                }
                else if (cState == "N")
                {
                    SetIVar(oTPTABVENDOR2.StateCBX, "Checked", true);
                    oTPTABVENDOR2.StateCand = true;
                }
                // The jurisdiction and office lists are loaded from cResp and cState first,
                // because the office value and the jurisdiction description below are looked up in
                // them.
                XSetJuris(cResp, cState, (XArraySLE)__Usual.ToObject(oTPTABVENDOR2.JurisSLE));
                XSetOffice(cResp, cState, (XArraySLE)__Usual.ToObject(oTPTABVENDOR2.OfficeSLE));

                SetIVar(oTPTABVENDOR2.CandIDSLE, "Buffer", RTrim(SubStr3(cCand, 1, 12)));
                // Office is set through Value rather than Buffer, from the three-character code at
                // position 15.
                SetIVar(oTPTABVENDOR2.OfficeSLE, "Value", SubStr3(cCand, 15, 3));
                SetIVar(oTPTABVENDOR2.OpposeCBX, "Checked", SubStr3(cCand, 25, 1) == "O");
                SetIVar(oTPTABVENDOR2.DistrictSLE, "Buffer", RTrim(SubStr3(cCand, 18, 3)));
                // The jurisdiction code at 21-23 is turned into its description through the box's
                // own RefArray, column 2, which XSetJuris must already have filled.
                SetIVar(oTPTABVENDOR2.JurisSLE, "Buffer", RTrim(XSayADesc(SubStr3(cCand, 21, 3), (__Array)GetIVar(oTPTABVENDOR2.JurisSLE, "RefArray"), 2)));
                SetIVar(oTPTABVENDOR2.CandStSLE, "Buffer", RTrim(cResp));
                // RCandSt keeps the state value exactly as loaded, next to the box that shows it.
                oTPTABVENDOR2.RCandSt = cResp;
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Copies the five user-defined master fields into the boxes on the second page, choosing the
    /// box by the slot's type in aPudef: C, D or N. A C slot whose GLOaPUDEF flag is found within
    /// "YX" shows as a code box plus a description box, which are also resized here; other C slots
    /// use the plain text box. Slots matching none of the three letters are not touched. Needs
    /// aPudef from FillControls and the master positioned on the record.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillUdefControls(params __Usual[] x)
    {
        uint nWidth, nX;
        for (byte n = 1; n <= 5; n++)
        {
            // Right edge of the user-defined group box, its width plus its X origin: a box 400
            // wide at X 10 gives 410. The description box is stretched up to this edge.
            nWidth = (uint)(GetIVar(GetIVar(oTPTABVENDOR2.UserDefGB, "Size"), "Width") + GetIVar(GetIVar(oTPTABVENDOR2.UserDefGB, "Origin"), "X"));
            // The slot's type picks which of its boxes receives the field; the field is read from
            // the master record as it currently stands.
            if (__Usual.__InexactEquals(aPudef[n - 1], "C"))
            {
                // The second column of the global slot table chooses between code-box and text-box
                // display. SaveUdefControl makes the same choice, so the two must stay in step.
                if (Instr((string)GLOaPUDEF[n - 1, 1], "YX"))
                {
                    if (n == 1)
                    {
                        // Code box width is column 3 of the slot table times 12 pixels, at height
                        // 20; a value of 4 gives a box 48 wide.
                        SetIVar(oTPTABVENDOR2.Code1SLE, "Size", new Dimension(GLOaPUDEF[0, 3] * 12, 20));
                        SetIVar(oTPTABVENDOR2.Code1SLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef1)));
                        // The description takes the rest of the row. With the edge at 410 and the
                        // code box at X 100 and 48 wide, 410 - (100 + 48 + 4) gives 258.
                        nX = (uint)(nWidth - (GetIVar(GetIVar(oTPTABVENDOR2.Code1SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code1SLE, "Size"), "Width") + 4));
                        SetIVar(oTPTABVENDOR2.Desc1SLE, "Size", new Dimension(nX, 20));
                        // The description sits 4 pixels right of the code box on the same Y, at X
                        // 152 in that example.
                        SetIVar(oTPTABVENDOR2.Desc1SLE, "Origin", new Point(GetIVar(GetIVar(oTPTABVENDOR2.Code1SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code1SLE, "Size"), "Width") + 4, GetIVar(GetIVar(oTPTABVENDOR2.Code1SLE, "Origin"), "Y")));
                    }
                    else if (n == 2)
                    {
                        SetIVar(oTPTABVENDOR2.Code2SLE, "Size", new Dimension(GLOaPUDEF[1, 3] * 12, 20));
                        SetIVar(oTPTABVENDOR2.Code2SLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef2)));
                        nX = (uint)(nWidth - (GetIVar(GetIVar(oTPTABVENDOR2.Code2SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code2SLE, "Size"), "Width") + 4));
                        SetIVar(oTPTABVENDOR2.Desc2SLE, "Size", new Dimension(nX, 20));
                        SetIVar(oTPTABVENDOR2.Desc2SLE, "Origin", new Point(GetIVar(GetIVar(oTPTABVENDOR2.Code2SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code2SLE, "Size"), "Width") + 4, GetIVar(GetIVar(oTPTABVENDOR2.Code2SLE, "Origin"), "Y")));
                    }
                    else if (n == 3)
                    {
                        SetIVar(oTPTABVENDOR2.Code3SLE, "Size", new Dimension(GLOaPUDEF[2, 3] * 12, 20));
                        SetIVar(oTPTABVENDOR2.Code3SLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef3)));
                        nX = (uint)(nWidth - (GetIVar(GetIVar(oTPTABVENDOR2.Code3SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code3SLE, "Size"), "Width") + 4));
                        SetIVar(oTPTABVENDOR2.Desc3SLE, "Size", new Dimension(nX, 20));
                        SetIVar(oTPTABVENDOR2.Desc3SLE, "Origin", new Point(GetIVar(GetIVar(oTPTABVENDOR2.Code3SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code3SLE, "Size"), "Width") + 4, GetIVar(GetIVar(oTPTABVENDOR2.Code3SLE, "Origin"), "Y")));
                    }
                    else if (n == 4)
                    {
                        SetIVar(oTPTABVENDOR2.Code4SLE, "Size", new Dimension(GLOaPUDEF[3, 3] * 12, 20));
                        SetIVar(oTPTABVENDOR2.Code4SLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef4)));
                        nX = (uint)(nWidth - (GetIVar(GetIVar(oTPTABVENDOR2.Code4SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code4SLE, "Size"), "Width") + 4));
                        SetIVar(oTPTABVENDOR2.Desc4SLE, "Size", new Dimension(nX, 20));
                        SetIVar(oTPTABVENDOR2.Desc4SLE, "Origin", new Point(GetIVar(GetIVar(oTPTABVENDOR2.Code4SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code4SLE, "Size"), "Width") + 4, GetIVar(GetIVar(oTPTABVENDOR2.Code4SLE, "Origin"), "Y")));
                    }
                    else if (n == 5)
                    {
                        SetIVar(oTPTABVENDOR2.Code5SLE, "Size", new Dimension(GLOaPUDEF[4, 3] * 12, 20));
                        SetIVar(oTPTABVENDOR2.Code5SLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef5)));
                        nX = (uint)(nWidth - (GetIVar(GetIVar(oTPTABVENDOR2.Code5SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code5SLE, "Size"), "Width") + 4));
                        SetIVar(oTPTABVENDOR2.Desc5SLE, "Size", new Dimension(nX, 20));
                        SetIVar(oTPTABVENDOR2.Desc5SLE, "Origin", new Point(GetIVar(GetIVar(oTPTABVENDOR2.Code5SLE, "Origin"), "X") + GetIVar(GetIVar(oTPTABVENDOR2.Code5SLE, "Size"), "Width") + 4, GetIVar(GetIVar(oTPTABVENDOR2.Code5SLE, "Origin"), "Y")));
                    }
                }
                else
                {
                    // Plain text slots get the field trimmed at both ends.
                    if (n == 1)
                        SetIVar(oTPTABVENDOR2.UDef1CSLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef1)));
                    else if (n == 2)
                        SetIVar(oTPTABVENDOR2.UDef2CSLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef2)));
                    else if (n == 3)
                        SetIVar(oTPTABVENDOR2.UDef3CSLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef3)));
                    else if (n == 4)
                        SetIVar(oTPTABVENDOR2.UDef4CSLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef4)));
                    else if (n == 5)
                        SetIVar(oTPTABVENDOR2.UDef5CSLE, "Buffer", AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fudef5)));
                }
            }
            else if (__Usual.__InexactEquals(aPudef[n - 1], "D"))
            {
                // Date and number slots get the raw field value, without trimming.
                if (n == 1)
                    SetIVar(oTPTABVENDOR2.UDef1DSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef1));
                else if (n == 2)
                    SetIVar(oTPTABVENDOR2.UDef2DSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef2));
                else if (n == 3)
                    SetIVar(oTPTABVENDOR2.UDef3DSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef3));
                else if (n == 4)
                    SetIVar(oTPTABVENDOR2.UDef4DSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef4));
                else if (n == 5)
                    SetIVar(oTPTABVENDOR2.UDef5DSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef5));
            }
            else if (__Usual.__InexactEquals(aPudef[n - 1], "N"))
            {
                if (n == 1)
                    SetIVar(oTPTABVENDOR2.UDef1NSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef1));
                else if (n == 2)
                    SetIVar(oTPTABVENDOR2.UDef2NSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef2));
                else if (n == 3)
                    SetIVar(oTPTABVENDOR2.UDef3NSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef3));
                else if (n == 4)
                    SetIVar(oTPTABVENDOR2.UDef4NSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef4));
                else if (n == 5)
                    SetIVar(oTPTABVENDOR2.UDef5NSLE, "Buffer", oIvMaster.FIELDGET(SymbolTable._fudef5));
            }
        }
        // Returns true once all five slots have been visited.
        return true;
    }

    /// <summary>
    /// Sets per-window values after construction. lCountyWarn comes from character 26 of the setup
    /// field udfclnt and is true when that character is found within "YX". cKey "4" matches the key
    /// SaveEdits writes on new records. lActionCall starts true, which keeps XWindowAxit from
    /// closing the master table and lets SaveEdits ask the parent to refresh after an edit.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        lCountyWarn = Instr(SubStr3((string)GLOoIVSETSYS.FIELDGET(SymbolTable._fudfclnt), 26, 1), "YX");
        lActionCall = true;
        cKey = "4";
        cTip = "A";

        // Keyboard handling follows the global setting.
        ClipperKeys = GLOlCLIPPERKEYS;
        return __Usual._NIL;
    }

    /// <summary>
    /// Sets the caption and button states, but only while the master table exists and is open. A
    /// new record gets "Vendor New ..." with the account number, and all five related-record
    /// buttons are disabled. An existing record gets a caption from the master's lookup field, and
    /// each button label gets a count when the parent reports one.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReNewWindow(params __Usual[] x)
    {
        // The code table is switched to its CODE order before the window refreshes.
        GLOoIVCODES0.SetOrder("CODE");
        if (oIvMaster != null && !(bool)oIvMaster.Closed)
        {
            if (nEditMode == 0)
            {
                cCapFixed = "Vendor New ... ";
                // Str2 formats the account to width 7 and AllTrim drops the padding, so account 42
                // gives "Vendor New ... 42".
                this.Caption = cCapFixed + AllTrim(Str2(nTemAccNo, 7));
                oCCPBDonor.Disable();
                oCCPBContact.Disable();
                oCCPBList.Disable();
                oCCPBExpense.Disable();
                oCCPBItem.Disable();
            }
            else
            {
                // A count is added only when the parent reports more than zero; at zero the label
                // set by UpdateButtons stays. For example, ContCnt 5 gives "Receipts (5)".
                if (IVarGet(oParentWD, "ContCnt") > 0)
                {
                    oCCPBDonor.Caption = "Receipts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ContCnt"), 3)) + ")";
                }
                if (IVarGet(oParentWD, "ListCnt") > 0)
                {
                    oCCPBList.Caption = "Lists (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ListCnt"), 3)) + ")";
                }
                if (IVarGet(oParentWD, "VotrCnt") > 0)
                {
                    oCCPBContact.Caption = "Contacts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "VotrCnt"), 3)) + ")";
                }
                if (IVarGet(oParentWD, "DisbCnt") > 0)
                {
                    oCCPBExpense.Caption = "Disbursements (" + LTrim(Str2((__Float)IVarGet(oParentWD, "DisbCnt"), 3)) + ")";
                }
                if (IVarGet(oParentWD, "ItemCnt") > 0)
                {
                    oCCPBItem.Caption = "Items (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ItemCnt"), 3)) + ")";
                }
                cCapFixed = "Vendor Edit .. ";
                // The caption reads the master's current record, so the master must already sit on
                // this vendor, as FillControls leaves it.
                this.Caption = (__Usual)cCapFixed + oIvMaster.FIELDGET(SymbolTable._flookup);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Validates and writes the vendor, returning true on success and false on any refusal. The
    /// steps run in a fixed order. First come the field checks, the account range, and either
    /// duplicate checks for a new record or a re-seek for an existing one. Then come the candidate
    /// check, the locked master write, the user-defined fields, the commit, the supplementary write
    /// and the parent notification. Closing the window is blocked from just before the write until
    /// after SaveSuppInfo.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] x)
    {
        bool lRet;
        string cNameIs;
        // XValidFields shows its own message and sets focus, so a failure simply returns false
        // here.
        lRet = !(bool)XValidFields();
        if (lRet)
        {
            return false;
        }

        // The account box is read back into nTemAccNo first, because every seek and write below is
        // keyed on it.
        nTemAccNo = (uint)GetIVar(oTPTABVENDOR1.AccSLE, "Buffer");
        // The name is trimmed in the box itself, so the stored lookup value and the name search
        // both use the trimmed text.
        SetIVar(oTPTABVENDOR1.DescSLE, "Buffer", AllTrim((string)GetIVar(oTPTABVENDOR1.DescSLE, "Buffer")));
        cNameIs = (string)GetIVar(oTPTABVENDOR1.DescSLE, "Buffer");
        // Accepted accounts run from 1 to 9999999, the widest value the seven-character Str2
        // formatting in captions and messages can show.
        if (nTemAccNo <= 0 || nTemAccNo > 9999999)
        {
            ZipCodes.Functions.MsgBox("Account number is out of limits ...",
                this.Caption,
                0x10);
            __InternalSend(oTPTABVENDOR1.AccSLE, "SetFocus");
            return false;
        }
        // Only new records get the duplicate checks; an existing record keeps its account, since
        // XPreShow disables that box.
        if (nEditMode == 0)
        {
            // Make sure no duplicate account # exist
            oIvMaster.SetOrder("FILE");
            // A hit on the account in FILE order blocks the save, shows the existing record's
            // details and returns focus to the account box.
            if ((bool)oIvMaster.Seek(nTemAccNo, false, false))
            {
                ZipCodes.Functions.MsgBox("There's already a vendor saved under this number\r\n\r\nAcc No:  " + AllTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fano), 7)) + "\r\n" +
                    "Description:  " + oIvMaster.FIELDGET(SymbolTable._fcompany) + "\r\n" +
                    "Payee:  " + oIvMaster.FIELDGET(SymbolTable._flookup) + "\r\n" +
                    "Phone:  " + oIvMaster.FIELDGET(SymbolTable._ft2) + "\r\n" +
                    "Fax:  " + oIvMaster.FIELDGET(SymbolTable._ffax),
                    Str2(nTemAccNo, 7) + "Already in file");
                __InternalSend(oTPTABVENDOR1.AccSLE, "SetFocus");
                return false;
            }
            // Make sure no duplicate name exist
            oIvMaster.SetOrder("NAME");
            // The name search in NAME order uses the upper-cased name. A hit only warns, and
            // answering yes lets the save go on.
            if ((bool)oIvMaster.Seek(Upper(cNameIs), false, false))
            {
                if (!YesNoBox("A Similar Record Found:\r\n\r\nAcc No:  " + AllTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fano), 7)) + "\r\n" +
                    "Description:  " + oIvMaster.FIELDGET(SymbolTable._fcompany) + "\r\n" +
                    "Payee:  " + oIvMaster.FIELDGET(SymbolTable._flookup) + "\r\n" +
                    "Phone:  " + oIvMaster.FIELDGET(SymbolTable._ft2) + "\r\n" +
                    "Fax:  " + oIvMaster.FIELDGET(SymbolTable._ffax) + "\r\n" + "\r\n" + "Do You Still Wish to Save This Entry?",
                    this.Caption))
                {
                    return false;
                }
            }
        }

        // For an existing record the re-seek puts the master on this account, so the lock and
        // writes land on it. If the row is not found, the save stops with false and no message.
        if (nEditMode == 1)
        {
            oIvMaster.SetOrder("FILE");
            if (!(bool)oIvMaster.Seek(nTemAccNo, false, false))
            {
                return false;
            }
        }

        // Candidate details go through XCheckCandInfo only when the federal box is checked;
        // otherwise lRet is false and the save continues.
        if ((bool)GetIVar(oTPTABVENDOR2.FedCBX, "Checked"))
        {
            lRet = !XCheckCandInfo((string)GetIVar(oTPTABVENDOR2.CandIDSLE, "Buffer"), (string)GetIVar(oTPTABVENDOR2.OfficeSLE, "Value"), !(bool)GetIVar(oTPTABVENDOR2.FedCBX, "Checked") ? "N" : "F");
        }
        else
        {
            lRet = false;
        }

        if (lRet)
        {
            return false;
        }
        // From here until CanCloseWindow the window refuses to close, covering the whole write
        // sequence.
        this.CannotCloseWindow();
        // Save Main DBF
        if (nEditMode == 0)
        {
            // A new row is appended under lock and gets its key fields once: account, key "4" and
            // today's date, then XReplQ. An existing row is locked in place instead.
            oIvMaster.LockAppend();
            oIvMaster.FIELDPUT(SymbolTable._fano, nTemAccNo);
            oIvMaster.FIELDPUT(SymbolTable._fkey, "4");
            oIvMaster.FIELDPUT(SymbolTable._fedate, Today());
            oIvMaster.XReplQ();
        }
        else
        {
            oIvMaster.RecLock(__Usual._NIL, "Vendor Save");
        }
        // Every editable box is copied into the locked record, the same way for new and existing
        // rows.
        oIvMaster.FIELDPUT(SymbolTable._flookup, GetIVar(oTPTABVENDOR1.DescSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fpref, GetIVar(oTPTABVENDOR1.PrefixSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ffirst, GetIVar(oTPTABVENDOR1.FNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fmiddle, GetIVar(oTPTABVENDOR1.MNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._flast, GetIVar(oTPTABVENDOR1.LNameSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fsuff, GetIVar(oTPTABVENDOR1.SuffixSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._faddr1, GetIVar(oTPTABVENDOR1.StreetSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fzip, GetIVar(oTPTABVENDOR1.ZipSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fcity, GetIVar(oTPTABVENDOR1.CitySLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fstate, GetIVar(oTPTABVENDOR1.StateSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ft2, GetIVar(oTPTABVENDOR1.PhoneSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._ffax, GetIVar(oTPTABVENDOR1.FaxSLE, "Buffer"));
        // The email text passes through XFixEmail before it is stored.
        oIvMaster.FIELDPUT(SymbolTable._femail, XFixEmail((string)GetIVar(oTPTABVENDOR1.EmailSLE, "Buffer")));
        // Company falls back to the name when the payee box is empty.
        oIvMaster.FIELDPUT(SymbolTable._fcompany, Empty(GetIVar(oTPTABVENDOR1.PayeeSLE, "Buffer")) ? GetIVar(oTPTABVENDOR1.DescSLE, "Buffer") : GetIVar(oTPTABVENDOR1.PayeeSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fploc, GetIVar(oTPTABVENDOR1.LocSLE, "Buffer"));
        // Fixed layout read back by FillControls. A federal ID "12-3" is padded to 11, seven more
        // spaces follow, and the account text starts at character 19.
        oIvMaster.FIELDPUT(SymbolTable._fidinfo, PadR(GetIVar(oTPTABVENDOR2.FedIDSLE, "Buffer"), 11, " ") + Space(7) + GetIVar(oTPTABVENDOR1.AccountSLE, "Buffer"));
        oIvMaster.FIELDPUT(SymbolTable._fstid, AllTrim((string)GetIVar(oTPTABVENDOR2.StateIDSLE, "Buffer")));

        // The branch number is saved from the branch control even when XPreShow has hidden it for
        // a single-branch setup.
        oIvMaster.FIELDPUT(SymbolTable._fbranch, GetIVar(oTPTABVENDOR2.BranchSLE, "BranchNo"));

        // UDefs in Work File
        this.SaveUdefControl();

        // XReplDT runs after all fields, user-defined ones included, and before the unlock and
        // commit.
        oIvMaster.XReplDT();
        oIvMaster.RecUnLockCommit();
        // SaveSuppInfo reads the master's q field and TimeStamp, so it must run after the master
        // write while the master still sits on this record.
        this.SaveSuppInfo();
        this.CanCloseWindow();
        // A new vendor is reported to the parent with its account number. After an edit the parent
        // is asked to refresh only when lActionCall is set.
        if (nEditMode == 0)
        {
            __InternalSend(oParentWD, "NewClientAdded", nTemAccNo);
        }
        else
        {
            if (lActionCall)
            {
                __InternalSend(oParentWD, "ReNewWindow");
            }
        }
        return true;
    }

    /// <summary>
    /// Keeps the supplementary row for this account in step with the candidate checkboxes and the
    /// warning box. A row is kept or created when either candidate box is checked or the warning is
    /// non-blank; otherwise any existing row is deleted. The candidate string is built in the fixed
    /// layout FillControls reads back.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SaveSuppInfo(params __Usual[] x)
    {
        ushort iI;
        string cOppose = "", cState = "", cName = "", cOffice = "", cJuris = "", cRestStr = "", cDistrict = "";

        bool lAdd = true;
        // The federal box wins when both are checked, because the state box is only looked at when
        // the federal one is not.
        if ((bool)GetIVar(oTPTABVENDOR2.FedCBX, "Checked"))
        {
            cState = "F";
        }
        else if ((bool)GetIVar(oTPTABVENDOR2.StateCBX, "Checked"))
        {
            cState = "N";
        }
        else
        {
            lAdd = false;
        }

        // A row is needed when there is candidate data or a warning to store.
        if (lAdd || !Empty(GetIVar(oTPTABVENDOR1.OpWarnSLE, "Buffer")))
        {
            if (!(bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                // A new row copies the account and the master's q field, and takes the master's
                // TimeStamp into dt.
                oIvMasSup.LockAppend();
                oIvMasSup.FIELDPUT(SymbolTable._fano, nTemAccNo);
                oIvMasSup.FIELDPUT(SymbolTable._fq, oIvMaster.FIELDGET(SymbolTable._fq));
                oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
            }
            else
            {
                oIvMasSup.RecLock();
            }
        }
        else
        {
            // With nothing to store, an existing row is locked, marked deleted and stamped with
            // the master's TimeStamp before commit. With no row, nothing changes.
            if ((bool)oIvMasSup.Seek(nTemAccNo, false, false))
            {
                oIvMasSup.RecLock();
                oIvMasSup.Delete();
                oIvMasSup.FIELDPUT(SymbolTable._fdt, oIvMaster.TimeStamp);
                oIvMasSup.RecUnLockCommit();
            }
            return __Usual._NIL;
        }

        if (!lAdd)
        {
            // A row kept only for the warning stores an empty candidate string.
            cRestStr = Space(0);
        }
        else
        {
            // Worked layout: ID "AB12" padded to 12, CandSt "XY", office "OFC", district "7"
            // padded to "7  ", no jurisdiction chosen giving "OTH", then F and S. That puts F at
            // 24, S at 25 and the name from 26.
            cRestStr = PadR(GetIVar(oTPTABVENDOR2.CandIDSLE, "Buffer"), 12, " ")
                + PadR(GetIVar(oTPTABVENDOR2.CandStSLE, "Buffer"), 2, " ");

            // Name
            cName = XFECName(Space(0),
                (string)GetIVar(oTPTABVENDOR2.CandFNameSLE, "Buffer"),
                (string)GetIVar(oTPTABVENDOR2.CandMNameSLE, "Buffer"),
                (string)GetIVar(oTPTABVENDOR2.CandLNameSLE, "Buffer"),
                (string)GetIVar(oTPTABVENDOR2.CandSuffixSLE, "Buffer"),
                0);

            // ArrayIdx counts from 1, and 0 means nothing is chosen. The chosen row's first column
            // is the stored code, padded to three; no choice stores three spaces.
            iI = (ushort)GetIVar(oTPTABVENDOR2.OfficeSLE, "ArrayIdx");
            if (iI > 0)
                cOffice = PadR(((__Array)GetIVar(oTPTABVENDOR2.OfficeSLE, "RefArray"))[iI - 1, 0], 3, " ");
            else
                cOffice = Space(3);

            // With no jurisdiction chosen, "OTH" is stored rather than blanks.
            iI = (ushort)GetIVar(oTPTABVENDOR2.JurisSLE, "ArrayIdx");
            if (iI > 0)
                cJuris = PadR(((__Array)GetIVar(oTPTABVENDOR2.JurisSLE, "RefArray"))[iI - 1, 0], 3, " ");
            else
                cJuris = "OTH";

            // A checked oppose box gives O, an unchecked one S.
            cOppose = (bool)GetIVar(oTPTABVENDOR2.OpposeCBX, "Checked") ? "O" : "S";

            // The district is padded to three characters to keep every later position fixed.
            cDistrict = PadR(GetIVar(oTPTABVENDOR2.DistrictSLE, "Buffer"), 3, " ");
            cRestStr = cRestStr + cOffice + cDistrict + cJuris + cState + cOppose + cName;
        }

        // Both fields go into the row locked or appended above, which is then unlocked and
        // committed.
        oIvMasSup.FIELDPUT(SymbolTable._fcandinfo, cRestStr);
        oIvMasSup.FIELDPUT(SymbolTable._fopwarn, GetIVar(oTPTABVENDOR1.OpWarnSLE, "Buffer"));
        oIvMasSup.RecUnLockCommit();
        return __Usual._NIL;
    }

    /// <summary>
    /// Writes the five user-defined boxes back into the master record, picking the source box with
    /// the same aPudef type and GLOaPUDEF flag tests FillUdefControls uses to fill them. SaveEdits
    /// calls this while the master record is locked and before XReplDT and the commit. Slots whose
    /// type is none of C, D or N are not written.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SaveUdefControl(params __Usual[] x)
    {
        for (byte n = 1; n <= 5; n++)
        {
            if (__Usual.__InexactEquals(aPudef[n - 1], "C"))
            {
                // Code-box slots store the code from the code box, not the description beside it.
                if (Instr((string)GLOaPUDEF[n - 1, 1], "YX"))
                {
                    if (n == 1)
                        oIvMaster.FIELDPUT(SymbolTable._fudef1, GetIVar(oTPTABVENDOR2.Code1SLE, "Buffer"));
                    else if (n == 2)
                        oIvMaster.FIELDPUT(SymbolTable._fudef2, GetIVar(oTPTABVENDOR2.Code2SLE, "Buffer"));
                    else if (n == 3)
                        oIvMaster.FIELDPUT(SymbolTable._fudef3, GetIVar(oTPTABVENDOR2.Code3SLE, "Buffer"));
                    else if (n == 4)
                        oIvMaster.FIELDPUT(SymbolTable._fudef4, GetIVar(oTPTABVENDOR2.Code4SLE, "Buffer"));
                    else if (n == 5)
                        oIvMaster.FIELDPUT(SymbolTable._fudef5, GetIVar(oTPTABVENDOR2.Code5SLE, "Buffer"));
                }
                else
                {
                    if (n == 1)
                        oIvMaster.FIELDPUT(SymbolTable._fudef1, GetIVar(oTPTABVENDOR2.UDef1CSLE, "Buffer"));
                    else if (n == 2)
                        oIvMaster.FIELDPUT(SymbolTable._fudef2, GetIVar(oTPTABVENDOR2.UDef2CSLE, "Buffer"));
                    else if (n == 3)
                        oIvMaster.FIELDPUT(SymbolTable._fudef3, GetIVar(oTPTABVENDOR2.UDef3CSLE, "Buffer"));
                    else if (n == 4)
                        oIvMaster.FIELDPUT(SymbolTable._fudef4, GetIVar(oTPTABVENDOR2.UDef4CSLE, "Buffer"));
                    else if (n == 5)
                        oIvMaster.FIELDPUT(SymbolTable._fudef5, GetIVar(oTPTABVENDOR2.UDef5CSLE, "Buffer"));
                }
            }
            else if (__Usual.__InexactEquals(aPudef[n - 1], "D"))
            {
                if (n == 1)
                    oIvMaster.FIELDPUT(SymbolTable._fudef1, GetIVar(oTPTABVENDOR2.UDef1DSLE, "Buffer"));
                else if (n == 2)
                    oIvMaster.FIELDPUT(SymbolTable._fudef2, GetIVar(oTPTABVENDOR2.UDef2DSLE, "Buffer"));
                else if (n == 3)
                    oIvMaster.FIELDPUT(SymbolTable._fudef3, GetIVar(oTPTABVENDOR2.UDef3DSLE, "Buffer"));
                else if (n == 4)
                    oIvMaster.FIELDPUT(SymbolTable._fudef4, GetIVar(oTPTABVENDOR2.UDef4DSLE, "Buffer"));
                else if (n == 5)
                    oIvMaster.FIELDPUT(SymbolTable._fudef5, GetIVar(oTPTABVENDOR2.UDef5DSLE, "Buffer"));
            }
            else if (__Usual.__InexactEquals(aPudef[n - 1], "N"))
            {
                if (n == 1)
                    oIvMaster.FIELDPUT(SymbolTable._fudef1, GetIVar(oTPTABVENDOR2.UDef1NSLE, "Buffer"));
                else if (n == 2)
                    oIvMaster.FIELDPUT(SymbolTable._fudef2, GetIVar(oTPTABVENDOR2.UDef2NSLE, "Buffer"));
                else if (n == 3)
                    oIvMaster.FIELDPUT(SymbolTable._fudef3, GetIVar(oTPTABVENDOR2.UDef3NSLE, "Buffer"));
                else if (n == 4)
                    oIvMaster.FIELDPUT(SymbolTable._fudef4, GetIVar(oTPTABVENDOR2.UDef4NSLE, "Buffer"));
                else if (n == 5)
                    oIvMaster.FIELDPUT(SymbolTable._fudef5, GetIVar(oTPTABVENDOR2.UDef5NSLE, "Buffer"));
            }
        }
        return true;
    }

    /// <summary>
    /// Sets the caption and tooltip of each of the five related-record buttons from the parent
    /// window. A count above zero gives the label with the count in brackets and the parent's
    /// tooltip for that kind; zero gives the plain label and a fixed tooltip.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParact" })]
    public virtual __Usual UpdateButtons(params __Usual[] x)
    {
        if (IVarGet(oParentWD, "ContCnt") > 0)
        {
            // Str2 pads the count to width 3 and LTrim removes the padding: 12 becomes " 12", then
            // "12", giving "Receipts (12)".
            oCCPBDonor.Caption = "Receipts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ContCnt"), 3)) + ")";
            oCCPBDonor.ToolTipText = IVarGet(oParentWD, "ContToolTip");
        }
        else
        {
            oCCPBDonor.Caption = "Receipts";
            oCCPBDonor.ToolTipText = "Receipts and political contributions.";
        }
        if (IVarGet(oParentWD, "DisbCnt") > 0)
        {
            oCCPBExpense.Caption = "Payments (" + LTrim(Str2((__Float)IVarGet(oParentWD, "DisbCnt"), 3)) + ")";
            oCCPBExpense.ToolTipText = IVarGet(oParentWD, "DisbToolTip");
        }
        else
        {
            oCCPBExpense.Caption = "Payments";
            oCCPBExpense.ToolTipText = "Monetary and political disbursements made to this person.";
        }
        if (IVarGet(oParentWD, "ListCnt") > 0)
        {
            oCCPBList.Caption = "Lists (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ListCnt"), 3)) + ")";
            oCCPBList.ToolTipText = IVarGet(oParentWD, "ListToolTip");
        }
        else
        {
            oCCPBList.Caption = "Lists";
            oCCPBList.ToolTipText = "List codes and dates.";
        }
        if (IVarGet(oParentWD, "ItemCnt") > 0)
        {
            oCCPBItem.Caption = "Items (" + LTrim(Str2((__Float)IVarGet(oParentWD, "ItemCnt"), 3)) + ")";
            oCCPBItem.ToolTipText = IVarGet(oParentWD, "ItemToolTip");
        }
        else
        {
            oCCPBItem.Caption = "Items";
            oCCPBItem.ToolTipText = "Item codes, quantities and dates.";
        }
        if (IVarGet(oParentWD, "VotrCnt") > 0)
        {
            oCCPBContact.Caption = "Contacts (" + LTrim(Str2((__Float)IVarGet(oParentWD, "VotrCnt"), 3)) + ")";
            oCCPBContact.ToolTipText = IVarGet(oParentWD, "VotrToolTip");
        }
        else
        {
            oCCPBContact.Caption = "Contacts";
            oCCPBContact.ToolTipText = "Contact codes and dates";
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Prepares the window before it is shown and returns false when OpenFiles fails, so nothing is
    /// filled. FillControls must run before the candidate boxes are disabled, because it sets the
    /// checkboxes that test reads. It must also run before ReNewWindow, which reads the master's
    /// current record.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        if (!(bool)OpenFiles())
        {
            return false;
        }
        this.FillControls();
        // When neither candidate checkbox is checked after loading, every candidate box is
        // disabled.
        if (!(bool)GetIVar(oTPTABVENDOR2.FedCBX, "Checked") && !(bool)GetIVar(oTPTABVENDOR2.StateCBX, "Checked"))
        {
            __InternalSend(oTPTABVENDOR2.CandIDSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.CandLNameSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.CandFNameSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.CandMNameSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.CandSuffixSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.OfficeSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.DistrictSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.JurisSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.CandStSLE, "Disable");
            __InternalSend(oTPTABVENDOR2.OpposeCBX, "Disable");
        }
        // A new record starts in the account box. An existing one has its account disabled and
        // starts in the name box.
        if (nEditMode == 0)
        {
            __InternalSend(oTPTABVENDOR1.AccSLE, "SetFocus");
        }
        else
        {
            __InternalSend(oTPTABVENDOR1.AccSLE, "Disable");
            __InternalSend(oTPTABVENDOR1.DescSLE, "SetFocus");
        }

        // With a single branch, the branch selector and its label are hidden.
        if (XBranchSingle())
        {
            __InternalSend(oTPTABVENDOR2.BranchSLE, "Hide");
            __InternalSend(oTPTABVENDOR2.FxBranch, "Hide");
        }
        ReNewWindow();
        IVarPut(oParentWD, "Pointer", new Pointer(6));
        return true;
    }

    /// <summary>
    /// Checks required boxes in order and stops at the first failure with a message and focus on
    /// that box, returning false; true means every check passed. The vendor name and a non-zero
    /// account are required. Candidate last and first names are required only once any of the four
    /// candidate name boxes holds non-blank text.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XValidFields(params __Usual[] x)
    {
        if (Empty(GetIVar(oTPTABVENDOR1.DescSLE, "Buffer")))
        {
            // If another page is showing, the first page is selected so the focused box can be
            // seen.
            if (__Usual.__InexactNotEquals(oDCTABCONTROL.SelectedTab, SymbolTable._tabvendor1))
            {
                oDCTABCONTROL.SelectTab(SymbolTable._tabvendor1);
            }
            ZipCodes.Functions.MsgBox("To save a record, you must at least enter the vendor's name.",
                "Missing Vendor Name");
            __InternalSend(oTPTABVENDOR1.DescSLE, "SetFocus");
            return false;
        }
        if (__Usual.__InexactEquals(GetIVar(oTPTABVENDOR1.AccSLE, "Buffer"), 0))
        {
            if (__Usual.__InexactNotEquals(oDCTABCONTROL.SelectedTab, SymbolTable._tabvendor1))
            {
                oDCTABCONTROL.SelectTab(SymbolTable._tabvendor1);
            }
            ZipCodes.Functions.MsgBox("You cannot save a record without entering a file number.",
                "Missing File Number");
            __InternalSend(oTPTABVENDOR1.AccSLE, "SetFocus");
            return false;
        }
        // The four candidate name boxes are joined and tested for blank, so any one non-blank part
        // triggers the checks; the last name is checked before the first.
        if (!Empty(GetIVar(oTPTABVENDOR2.CandFNameSLE, "Buffer") + GetIVar(oTPTABVENDOR2.CandMNameSLE, "Buffer") + GetIVar(oTPTABVENDOR2.CandLNameSLE, "Buffer") + GetIVar(oTPTABVENDOR2.CandSuffixSLE, "Buffer")))
        {
            if (Empty(GetIVar(oTPTABVENDOR2.CandLNameSLE, "Buffer")))
            {
                ZipCodes.Functions.MsgBox("Enter the candidate's LAST name.",
                    "Missing Candidate's Last Name");
                __InternalSend(oTPTABVENDOR2.CandLNameSLE, "SetFocus");
                return false;
            }
            else if (Empty(GetIVar(oTPTABVENDOR2.CandFNameSLE, "Buffer")))
            {
                ZipCodes.Functions.MsgBox("Enter the candidate's FIRST name.",
                    "Missing Candidate's First Name");
                __InternalSend(oTPTABVENDOR2.CandFNameSLE, "SetFocus");
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Closes each data server the window holds, skipping null ones, and closes the details dialog
    /// if it was created. The master table is closed only when lActionCall is false; PostInit sets
    /// it true, so in that case the master stays open.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        if (!lActionCall && oIvMaster != null)
        {
            oIvMaster.Close();
        }
        if (oIvMastr2 != null)
        {
            oIvMastr2.Close();
        }
        if (oIvMasSup != null)
        {
            oIvMasSup.Close();
        }
        if (oIvZipKsh != null)
        {
            oIvZipKsh.Close();
        }
        if (oIvRopnKsh != null)
        {
            oIvRopnKsh.Close();
        }
        if (oIvEopnKsh != null)
        {
            oIvEopnKsh.Close();
        }
        if (oIvVopnKsh != null)
        {
            oIvVopnKsh.Close();
        }
        if (oIvGopnKsh != null)
        {
            oIvGopnKsh.Close();
        }
        if (oIvIopnKsh != null)
        {
            oIvIopnKsh.Close();
        }
        if (oIvDocKsh != null)
        {
            oIvDocKsh.Close();
        }
        if (oDetailsDiag != null)
        {
            oDetailsDiag.CloseWindow();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Caption prefix that ReNewWindow sets for new and edit mode.
    /// </summary>
    public virtual __Usual CapFixed
    {
        get { return cCapFixed; }
        set { cCapFixed = (string)value; }
    }

    public virtual __Usual FxHelp
    {
        get { return oDCFxHelp; }
    }

    public virtual __Usual TABVENDOR1
    {
        get { return oTPTABVENDOR1; }
        set { oTPTABVENDOR1 = (TABVENDOR1)__Usual.ToObject(value); }
    }

    public virtual __Usual TABVENDOR2
    {
        get { return oTPTABVENDOR2; }
        set { oTPTABVENDOR2 = (TABVENDOR2)__Usual.ToObject(value); }
    }

    /// <summary>
    /// The setter stores the value as uint, the type that SaveEdits range-checks and every seek
    /// uses.
    /// </summary>
    public virtual __Usual TemAccNo
    {
        get { return nTemAccNo; }
        set { nTemAccNo = (uint)value; }
    }
}
