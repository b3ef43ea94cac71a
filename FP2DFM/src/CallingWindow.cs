/*
 * Acts as a base data window that opens per-client editor windows and keeps counts and tool tip
 * texts for several record categories. ClientEdit, PACEdit and VendorEdit each call
 * EnableDisableControls, then ask FindLevelOneWindows whether an editor with their fixed window ID
 * and the given client is already in LevelOneWindows. A matching editor is restored or focused;
 * otherwise a new one is built, tagged with that ID and client, and shown. InitValues builds the
 * column layout for client links, and LoadLinks fills aLinkData, nLinkCnt and the link tool tip
 * from a link file, so LinkHeader and LinkData only hold data after those calls.
 */
using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;


public class CallingWindow : XDataWindow
{

    /// <summary>
    /// Each count is exposed through the __Usual property of the same name without the n prefix;
    /// LoadLinks also sets nLinkCnt directly.
    /// </summary>
    protected int nContCnt;
    protected int nDisbCnt;
    protected int nVotrCnt;
    protected int nListCnt;
    protected int nWorkCnt;
    protected int nItemCnt;
    protected int nLinkCnt;

    public virtual __Usual ContCnt
    {
        get { return (__Usual)nContCnt; }
        set { nContCnt = value; }
    }

    protected string cContToolTip;

    public virtual __Usual ContToolTip
    {
        get { return (__Usual)cContToolTip; }
        set { cContToolTip = value; }
    }

    public virtual __Usual DisbCnt
    {
        get { return (__Usual)nDisbCnt; }
        set { nDisbCnt = value; }
    }

    protected string cDisbToolTip;

    public virtual __Usual DisbToolTip
    {
        get { return (__Usual)cDisbToolTip; }
        set { cDisbToolTip = value; }
    }

    protected byte nEditOpen;

    /// <summary>
    /// Write-only: there is no getter, so the stored value can only be read through nEditOpen.
    /// </summary>
    public virtual __Usual EditOpen
    {
        set { nEditOpen = value; }
    }

    public virtual __Usual ItemCnt
    {
        get { return (__Usual)nItemCnt; }
        set { nItemCnt = value; }
    }

    protected string cItemToolTip;

    public virtual __Usual ItemToolTip
    {
        get { return (__Usual)cItemToolTip; }
        set { cItemToolTip = value; }
    }

    public virtual __Usual LinkCnt
    {
        get { return (__Usual)nLinkCnt; }
        set { nLinkCnt = value; }
    }

    public virtual __Usual LinkData
    {
        get { return (__Usual)aLinkData; }
    }

    public virtual __Usual LinkHeader
    {
        get { return (__Usual)aLinkHeader; }
    }

    protected string cLinkToolTip;

    public virtual __Usual LinkToolTip
    {
        get { return (__Usual)cLinkToolTip; }
        set { cLinkToolTip = value; }
    }

    public virtual __Usual ListCnt
    {
        get { return (__Usual)nListCnt; }
        set { nListCnt = value; }
    }

    protected string cListToolTip;

    public virtual __Usual ListToolTip
    {
        get { return (__Usual)cListToolTip; }
        set { cListToolTip = value; }
    }

    public virtual __Usual VotrCnt
    {
        get { return (__Usual)nVotrCnt; }
        set { nVotrCnt = value; }
    }

    protected string cVotrToolTip;

    public virtual __Usual VotrToolTip
    {
        get { return (__Usual)cVotrToolTip; }
        set { cVotrToolTip = value; }
    }

    public virtual __Usual WorkCnt
    {
        get { return (__Usual)nWorkCnt; }
        set { nWorkCnt = value; }
    }

    protected string cWorkToolTip;

    public virtual __Usual WorkToolTip
    {
        get { return (__Usual)cWorkToolTip; }
        set { cWorkToolTip = value; }
    }

    //
    protected byte nContOpen;
    protected byte nDisbOpen;
    protected byte nVotrOpen;
    protected byte nListOpen;
    protected byte nItemOpen;
    protected byte nWorkOpen;
    protected byte nInfoOpen;
    protected byte nNoteOpen;
    protected byte nLinkOpen;

    //
    protected CamMasRecord oCamMasRecord;
    protected CamPacRecord oCamPacRecord;
    protected CamVendorRecord oCamVendorRecord;


    /// <summary>
    /// Column specs built by InitValues and link rows built by LoadLinks, exposed read-only through
    /// LinkHeader and LinkData; both stay unset until those methods run.
    /// </summary>
    protected __Array aLinkHeader;
    protected __Array aLinkData;
    protected string cTip;
    protected string cPreCaption;


    /// <summary>
    /// Returns NIL without doing anything here; being virtual, a derived window can override it.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CallBackFromCancel(params __Usual[] x)
    {
        return __Usual._NIL;
    }

    /// <summary>
    /// Opens or raises the client editor with window ID 111 for nClientNo; oParentWd is only passed
    /// to the CamMasRecord constructor.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClientNo", "oParentWd" })]  // 111
    public virtual __Usual ClientEdit(params __Usual[] x)
    {
        int nParLen = x != null ? x.Length : 0;
        __Usual nClientNo = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual oParentWd = nParLen >= 2 ? x[1] : __Usual._NIL;
        int nMyMainMenu = 111;

        // Called with 0 before the lookup; the version in this class does nothing, so any effect
        // comes from an override.
        EnableDisableControls(0);

        // An open editor is reused only when both its window ID and its client number match.
        oCamMasRecord = (CamMasRecord)__Usual.ToObject(FindLevelOneWindows(nMyMainMenu, nClientNo));
        // Null means FindLevelOneWindows returned NIL and a new editor is built below; a minimised
        // editor is shown again, a visible one only gets focus.
        if (oCamMasRecord != null)
        {
            if (oCamMasRecord.IsIconic())
                oCamMasRecord.Show();
            else
                oCamMasRecord.SetFocus();
        }
        else
        {
            Pointer = new VO.Pointer(5);
            oCamMasRecord = new CamMasRecord(oParentWd);
            oCamMasRecord.ParentWd = this;

            // ClientNo and WindowID are the two values FindLevelOneWindows compares, so they must
            // be set for a later call to find and reuse this window instead of opening a second
            // one.
            oCamMasRecord.ClientNo = nClientNo;
            oCamMasRecord.TemAccNo = nClientNo;

            oCamMasRecord.WindowID = nMyMainMenu;
            oCamMasRecord.ActionCall = false;
            oCamMasRecord.EditMode = 1;
            oCamMasRecord.Tip = "B";
            oCamMasRecord.Show();
        }
        return __Usual._NIL;
    }




    /// <summary>
    /// Empty in this class; the three edit methods call it with 0 before looking up or creating
    /// their editor.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] nParAct)
    {
        return __Usual._NIL;
    }



    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableSearch(params __Usual[] nParAct)
    {
        return __Usual._NIL;
    }


    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public CallingWindow(params __Usual[] x) : base(x)
    {
        // preset empty tool tip strings to avoid nil to string conversions
        cContToolTip = cContToolTip ?? "";
        cDisbToolTip = cDisbToolTip ?? "";
        cVotrToolTip = cVotrToolTip ?? "";
        cListToolTip = cListToolTip ?? "";
        cWorkToolTip = cWorkToolTip ?? "";
        cItemToolTip = cItemToolTip ?? "";
        cLinkToolTip = cLinkToolTip ?? "";
        cTip = cTip ?? "";
        cPreCaption = cPreCaption ?? "";
        // PostInit runs here only when the object is exactly a CallingWindow; for a derived type
        // this constructor skips it, so it does not run before the derived constructor's body.
        if (GetType() == typeof(CallingWindow)) PostInit(x);
    }
    

    /// <summary>
    /// Scans LevelOneWindows in order and returns the first entry whose WindowID and ClientNo
    /// instance variables both equal the arguments by inexact comparison, or NIL when none does;
    /// the variables are read late-bound by name through IVarGet.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nWindowID", "nClientNo" })]
    public virtual __Usual FindLevelOneWindows(params __Usual[] x)
    {
        uint i;
        uint nLen;

        int nParLen = x != null ? x.Length : 0;
        __Usual nWindowID = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual nClientNo = nParLen >= 2 ? x[1] : __Usual._NIL;

        nLen = ALen((__Array)LevelOneWindows);

        // The index is 1-based like ALen and each access subtracts 1: with three windows i runs 1
        // to 3 and reads entries 0 to 2, while an empty list skips the loop and returns NIL.
        for (i = 1; i <= nLen; i += 1)
        {
            if ((__Usual.__InexactEquals(IVarGet(__Usual.ToObject(((IIndexer)LevelOneWindows)[(int)i - 1]), "WindowID"), nWindowID) &&
                        __Usual.__InexactEquals(IVarGet(__Usual.ToObject(((IIndexer)LevelOneWindows)[(int)i - 1]), "ClientNo"), nClientNo)))
            {
                return ((IIndexer)LevelOneWindows)[(int)i - 1];
            }
        }
        return __Usual._NIL;
    }


    /// <summary>
    /// Builds aLinkHeader as twelve rows, each holding a field name, a type letter, a width, a
    /// decimal count and a column caption.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual InitValues(params __Usual[] x)
    {

        string cLine = "";

        // The three phone captions come from this field, cut into 15-character slices starting at
        // positions 1, 16 and 31, each right-trimmed.
        cLine = (string)((DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(SymbolTable._ftphones);

        aLinkHeader = new __Array(new __Usual[] {
            new __Array(new __Usual[] {  (__Usual)"NAME",	  (__Usual)"C", 35, 0, "Name"}),
            new __Array(new __Usual[] {  (__Usual)"FILE",	  (__Usual)"N",  7, 0, "File\r\nNumber"}),
            new __Array(new __Usual[] {  (__Usual)"GREETING",	  (__Usual)"C", 25, 0, "Greeting"}),
            new __Array(new __Usual[] {  (__Usual)"TITLE",	  (__Usual)"C", 25, 0, "Title"}),
            new __Array(new __Usual[] {  (__Usual)"PHONE1",	  (__Usual)"C", 13, 0, RTrim(SubStr3(cLine, 1, 15)) }),
            new __Array(new __Usual[] {  (__Usual)"PHONE2",	  (__Usual)"C", 13, 0, RTrim(SubStr3(cLine, 16, 15)) }),
            new __Array(new __Usual[] {  (__Usual)"PHONE3",	  (__Usual)"C", 13, 0, RTrim(SubStr3(cLine, 31, 15)) }),
            new __Array(new __Usual[] {  (__Usual)"CELL",	  (__Usual)"C", 13, 0, "Mobile"}),
            new __Array(new __Usual[] {  (__Usual)"FAX",		  (__Usual)"C", 13, 0, "Fax"}),
            new __Array(new __Usual[] {  (__Usual)"EMAIL",	  (__Usual)"C", 40, 0, "Email"}),
            new __Array(new __Usual[] {  (__Usual)"COMPANY",	  (__Usual)"C", 40, 0, "Company"}),
            new __Array(new __Usual[] {  (__Usual)"ADDRESS",	  (__Usual)"C", 50, 0, "Address"})
                });

        return __Usual._NIL;
    }


    /// <summary>
    /// Collects the link records of client nClient into aLinkData, sets nLinkCnt to their number
    /// and LinkToolTip to their first elements joined by CR/LF. oMaster is put in its FILE order
    /// while this runs and returned to its previous order at the end; the order set on oLink is
    /// left in place.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cKey", "nClient", "oMaster", "oLink" })]
    public virtual __Usual LoadLinks(params __Usual[] x)
    {
        int nParLen = x != null ? x.Length : 0;
        __Usual cKey = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual nClient = nParLen >= 2 ? x[1] : __Usual._NIL;
        __Usual oMaster = nParLen >= 3 ? x[2] : __Usual._NIL;
        __Usual oLink = nParLen >= 4 ? x[3] : __Usual._NIL;
        __Array aTmp;
        __Symbol sKey;
        __Symbol sClient;
        string cOldOrder = "";
        string cLine = "";

        // One condition picks sKey, sClient and the link order: when it holds, LINK2 is used,
        // records are matched on _lano2 and _lano1 is collected; otherwise LINK1, matching on
        // _lano1 and collecting _lano2. Its Instr tests against "24" use cKey, plus the master's
        // _fkey field when cKey is empty.
        sKey = (!Instr((string)cKey, "24") && (!Empty(cKey) || !Instr((string)Send(oMaster, "FIELDGET", SymbolTable._fkey), "24"))) ? SymbolTable._lano2 : SymbolTable._lano1;
        sClient = (!Instr((string)cKey, "24") && (!Empty(cKey) || !Instr((string)Send(oMaster, "FIELDGET", SymbolTable._fkey), "24"))) ? SymbolTable._lano1 : SymbolTable._lano2;

        // The saved order name is compared with "FILE" and later handed back to SetOrder, so the
        // master ends in the order it had on entry.
        cOldOrder = (string)Send(oMaster, "OrderInfo", 5);
        if (cOldOrder != "FILE")
            Send(oMaster, "SetOrder", "FILE");

        aTmp = new __Array();

        Send(oLink, "SetOrder", (!Instr((string)cKey, "24") && (!Empty(cKey) || !Instr((string)Send(oMaster, "FIELDGET", SymbolTable._fkey), "24"))) ? "LINK2" : "LINK1");
        // A client number of 0 or less, or a failed seek, leaves aTmp empty, so aLinkData is
        // empty, nLinkCnt is 0 and the tool tip is an empty string.
        if ((nClient > (__Usual)0) && (bool)Send(oLink, "Seek", nClient, false, false))
        {
            // Walks forward while the key field still equals nClient and the file is not at its
            // end; each sClient value becomes one row through XAddLink with the master file.
            while (__Usual.__InexactEquals(Send(oLink, "FIELDGET", sKey), nClient) && !(bool)IVarGet(__Usual.ToObject(oLink), "Eof"))
            {
                AAdd(aTmp, (__Usual)Startup.Functions.XAddLink((uint)Send(oLink, "FIELDGET", sClient), (XUseFile)__Usual.ToObject(oMaster)));
                Send(oLink, "Skip", 1);
            }
        }

        aLinkData = AClone(aTmp);
        nLinkCnt = (int)ALen(aTmp);
        // make tooltip
        LinkToolTip = (__Usual)Space(0);
        cLine = Space(0);
        // Builds from the last row back to the first so rows keep their order: with rows A, B, C,
        // i=3 gives "C", i=2 "B\r\nC", i=1 "A\r\nB\r\nC".
        for (int i = (int)LinkCnt; i >= 1; i -= 1)
        {
            if (i == nLinkCnt)
                cLine = (string)aLinkData[i - 1, 0];
            else
                cLine = (string)(aLinkData[i - 1, 0] + "\r\n" + cLine);
        }
        LinkToolTip = (__Usual)cLine;

        if (cOldOrder != "FILE")
            Send(oMaster, "SetOrder", cOldOrder);

        return __Usual._NIL;
    }


    /// <summary>
    /// Same flow as ClientEdit for CamPacRecord windows with window ID 211, so a client's PAC
    /// editor and client editor are looked up separately.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nClientNo", "oParentWd" })]  // 211
    public virtual __Usual PACEdit(params __Usual[] x)
    {
        int nParLen = x != null ? x.Length : 0;
        __Usual nClientNo = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual oParentWd = nParLen >= 2 ? x[1] : __Usual._NIL;
        int nMyMainMenu = 211;

        EnableDisableControls(0);

        oCamPacRecord = (CamPacRecord)__Usual.ToObject(FindLevelOneWindows(nMyMainMenu, nClientNo));
        if (oCamPacRecord != null)
        {
            if (oCamPacRecord.IsIconic())
                oCamPacRecord.Show();
            else
                oCamPacRecord.SetFocus();
        }
        else
        {
            Pointer = new VO.Pointer(5);
            oCamPacRecord = new CamPacRecord(oParentWd);
            oCamPacRecord.ParentWd = this;
            oCamPacRecord.ClientNo = nClientNo;
            oCamPacRecord.TemAccNo = nClientNo;
            oCamPacRecord.WindowID = nMyMainMenu;
            oCamPacRecord.ActionCall = false;
            oCamPacRecord.EditMode = 1;
            oCamPacRecord.Tip = "B";
            oCamPacRecord.Show();
        }

        return __Usual._NIL;
    }

    /// <summary>
    /// Same flow for CamVendorRecord windows with window ID 212; the client key is passed as given,
    /// and the inexact comparison in FindLevelOneWindows decides whether an open vendor window
    /// matches it.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cClient", "oParentWd" })]  // 212
    public virtual __Usual VendorEdit(params __Usual[] x)
    {
        int nParLen = x != null ? x.Length : 0;
        __Usual cClient = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual oParentWd = nParLen >= 2 ? x[1] : __Usual._NIL;
        int nMyMainMenu = 212;

        EnableDisableControls(0);

        oCamVendorRecord = (CamVendorRecord)__Usual.ToObject(FindLevelOneWindows(nMyMainMenu, cClient));
        if (oCamVendorRecord != null)
        {
            if (oCamVendorRecord.IsIconic())
                oCamVendorRecord.Show();
            else
                oCamVendorRecord.SetFocus();
        }
        else
        {
            Pointer = new VO.Pointer(5);
            oCamVendorRecord = new CamVendorRecord(oParentWd);
            oCamVendorRecord.ParentWd = this;
            oCamVendorRecord.ClientNo = cClient;
            oCamVendorRecord.TemAccNo = cClient;
            oCamVendorRecord.WindowID = nMyMainMenu;
            oCamVendorRecord.ActionCall = false;
            oCamVendorRecord.EditMode = 1;
            oCamVendorRecord.Tip = "B";
            oCamVendorRecord.Show();
        }

        return __Usual._NIL;
    }

}
