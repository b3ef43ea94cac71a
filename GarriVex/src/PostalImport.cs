/*
 * Imports a user-chosen postal update table into the client tables. For each input record it can
 * fill or replace an e-mail address, rewrite address and routing fields, set a mail-status code,
 * add a phone number and append a dated note. PBSelect fills the file-name box. PBStart opens the
 * master, secondary, open-item, note and change-log tables plus the input file, calls PSFImport,
 * then closes them all and reopens the global tables. PSFImport reads the input once and picks one
 * of three branches per record from the cKey value, calling OldAddress, SaveNixie and SavePhone on
 * the current records; the counter labels shown by EnableDisableControls report its progress.
 */
#pragma warning disable 1591
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static WindowCommands.Functions;


public partial class PostalImport : MergeImport
{
    /// <summary>
    /// Holds the path of the input table. PBSelect fills it, and PBStart opens whatever text it
    /// contains.
    /// </summary>
    protected XTextSLE oDCFileNameSLE;
    protected XPushButton oCCPBSelect;
    protected XPushButton oCCPBInfo;
    protected XPushButton oCCPBStart;
    protected VO.PushButton oCCPBCancel;
    protected XFixedText HelpText;
    /// <summary>
    /// PSFImport ranges this bar over the input record count and advances it once per record.
    /// </summary>
    protected XProgressBar oDCPrintBar;
    protected XFixedText oDCSkippedFx;
    /// <summary>
    /// In these counter labels, fields without a digit suffix show totals over all records.
    /// Suffixes 1, 2 and 3 show counts for the move branch, the address branch and the third branch
    /// of PSFImport.
    /// </summary>
    protected XFixedText oDCFxSkipped;
    protected XFixedText oDCFxSkipped1;
    protected XFixedText oDCFxSkipped2;
    protected XFixedText oDCFxSkipped3;
    protected XFixedText oDCProcessedFx;
    protected XFixedText oDCFxProcessed;
    protected XFixedText oDCFxProcessed1;
    protected XFixedText oDCFxProcessed2;
    protected XFixedText oDCFxProcessed3;
    protected XFixedText oDCChangedFx;
    protected XFixedText oDCFxChanged;
    protected XFixedText oDCFxChanged1;
    protected XFixedText oDCFxChanged2;
    protected XFixedText oDCFxChanged3;
    protected XFixedText oDCTotalFx;
    protected XFixedText oDCFileFx;
    protected XFixedText oDCMasterFx;
    protected XFixedText PacLabel;
    protected XFixedText oDCVendorFx;
    /// <summary>
    /// Input table opened from the file-name box in PBStart. PSFImport reads it sequentially and
    /// PBStart closes it afterwards.
    /// </summary>
    private XUseFile oIvPostal;

    /// <summary>
    /// Change-log table. ChangeRecord receives the file number, a tag for what changed, and the old
    /// values, which are read before any overwrite.
    /// </summary>
    private XIvChange oIvChange;

    /// <summary>
    /// Use this method to enable or diable controls before and after using the object.
    /// It will disable all input fields for the duration of the Move
    /// </summary>
    /// <param name="nParAct">0=Disable input fields 
    ///1=Enable input fields</param>
    /// <returns>Always returns NIL</returns>
    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual EnableDisableControls(params __Usual[] x)
    {
        var nParAct = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        // Only 0 disables the file-name box and the three action buttons and shows the progress
        // bar and counter labels. Any other value reverses both, so the labels stay hidden while
        // the window is idle.
        if (__Usual.__InexactEquals((nParAct),0))
        {
            ((VO.Control)this.oDCFileNameSLE).Disable();
            ((VO.Control)this.oCCPBSelect).Disable();
            ((VO.Control)this.oCCPBInfo).Disable();
            ((VO.Control)this.oCCPBStart).Disable();
            ((VO.Control)this.oDCPrintBar).Show();
            ((VO.Control)this.oDCSkippedFx).Show();
            ((VO.Control)this.oDCFxSkipped).Show();
            ((VO.Control)this.oDCFxSkipped1).Show();
            ((VO.Control)this.oDCFxSkipped2).Show();
            ((VO.Control)this.oDCFxSkipped3).Show();
            ((VO.Control)this.oDCProcessedFx).Show();
            ((VO.Control)this.oDCFxProcessed).Show();
            ((VO.Control)this.oDCFxProcessed1).Show();
            ((VO.Control)this.oDCFxProcessed2).Show();
            ((VO.Control)this.oDCFxProcessed3).Show();
            ((VO.Control)this.oDCChangedFx).Show();
            ((VO.Control)this.oDCFxChanged).Show();
            ((VO.Control)this.oDCFxChanged1).Show();
            ((VO.Control)this.oDCFxChanged2).Show();
            ((VO.Control)this.oDCFxChanged3).Show();
            ((VO.Control)this.oDCTotalFx).Show();
            ((VO.Control)this.oDCFileFx).Show();
            ((VO.Control)this.oDCMasterFx).Show();
            ((VO.Control)this.PacLabel).Show();
            ((VO.Control)this.oDCVendorFx).Show();
        }
        else
        {
            ((VO.Control)this.oDCFileNameSLE).Enable();
            ((VO.Control)this.oCCPBSelect).Enable();
            ((VO.Control)this.oCCPBInfo).Enable();
            ((VO.Control)this.oCCPBStart).Enable();
            ((VO.Control)this.oDCPrintBar).Hide();
            ((VO.Control)this.oDCSkippedFx).Hide();
            ((VO.Control)this.oDCFxSkipped).Hide();
            ((VO.Control)this.oDCFxSkipped1).Hide();
            ((VO.Control)this.oDCFxSkipped2).Hide();
            ((VO.Control)this.oDCFxSkipped3).Hide();
            ((VO.Control)this.oDCProcessedFx).Hide();
            ((VO.Control)this.oDCFxProcessed).Hide();
            ((VO.Control)this.oDCFxProcessed1).Hide();
            ((VO.Control)this.oDCFxProcessed2).Hide();
            ((VO.Control)this.oDCFxProcessed3).Hide();
            ((VO.Control)this.oDCChangedFx).Hide();
            ((VO.Control)this.oDCFxChanged).Hide();
            ((VO.Control)this.oDCFxChanged1).Hide();
            ((VO.Control)this.oDCFxChanged2).Hide();
            ((VO.Control)this.oDCFxChanged3).Hide();
            ((VO.Control)this.oDCTotalFx).Hide();
            ((VO.Control)this.oDCFileFx).Hide();
            ((VO.Control)this.oDCMasterFx).Hide();
            ((VO.Control)this.PacLabel).Hide();
            ((VO.Control)this.oDCVendorFx).Hide();
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds a one-line display form of the current record's address on the given server, such as
    /// "A1, A2, CITY ST ZIP". PSFImport calls it before overwriting fields, so the move note
    /// records the previous address.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oServer" })]
    public virtual __Usual OldAddress(params __Usual[] x)
    {
        var oServer = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        string cOld = "";
        cOld = AllTrim((string)__InternalSend(oServer, "FIELDGET", FieldSymbols._faddr1));
        // The second address part and its leading comma are added only when that field is
        // non-empty.
        if (!Empty(__InternalSend(oServer, "FIELDGET", FieldSymbols._faddr2)))
        {
            cOld = cOld + ", " + AllTrim((string)__InternalSend(oServer, "FIELDGET", FieldSymbols._faddr2));
        }
        // City and zip are trimmed, but the state is inserted as stored, so any padding in it
        // stays before the zip.
        cOld = cOld + ", " + AllTrim((string)__InternalSend(oServer, "FIELDGET", FieldSymbols._fcity)) + " " + (string)__InternalSend(oServer, "FIELDGET", FieldSymbols._fstate) + " " + AllTrim((string)__InternalSend(oServer, "FIELDGET", FieldSymbols._fzip));
        return cOld;
    }

    /// <summary>
    /// Shows a file-open dialog filtered to .DBF files in the global temp path and copies the
    /// chosen name into the name box. The dialog is destroyed only after its file name has been
    /// read.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSelect(params __Usual[] x)
    {
        VO.OpenDialog oOpenD;
        oOpenD = new VO.OpenDialog(this, ZipCodes.Functions.GLOcTEMPPATH+"*.DBF");
        oOpenD.Show();
        ((XSingleLineEdit)this.oDCFileNameSLE).Buffer=oOpenD.FileName;
        oOpenD.Destroy();
        return __Usual._NIL;
    }

    /// <summary>
    /// The method that will actually start the process
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBStart(params __Usual[] x)
    {
        // An empty name box stops here with a message and returns focus to the box, before any
        // table is closed or opened.
        if (Empty(((XSingleLineEdit)this.oDCFileNameSLE).Buffer))
        {
            ZipCodes.Functions.MsgBox("You need to enter a FILE NAME before we can continue.","Earth Calling");
            ((VO.Control)this.oDCFileNameSLE).SetFocus();
            return __Usual._NIL;
        }
        // Input controls are disabled before the run, so the file name and buttons cannot be used
        // while records are processed.
        EnableDisableControls(0);
        // The global tables are closed before this method opens its own copies. XOpenTheGlobals
        // reopens them only after every table opened here has been closed again.
        ZipCodes.Functions.XCloseTheGlobals(false, 1);
        // Each table is opened and set to its FILE order. PSFImport relies on that order for every
        // Seek by file number, and for the note key "M" plus the file number.
        this.oIvMaster = new XUseFile("MASTER", "MASTER", false,false,5);
        ((VO.DbServer)this.oIvMaster).SetOrder("FILE");
        this.oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false,false,5);
        ((VO.DbServer)this.oIvMastr2).SetOrder("FILE");
        this.oIvVopnKsh = new XUseFile("VOPN", "VOPN", false,false,5);
        ((VO.DbServer)this.oIvVopnKsh).SetOrder("FILE");
        this.oIvNotePad = new XUseFile("NOTE", "NOTE", false,false,5);
        ((VO.DbServer)this.oIvNotePad).SetOrder("FILE");
        this.oIvChange = new XIvChange("CHNG", "CHNG", false,false,5);
        ((VO.DbServer)this.oIvChange).SetOrder("FILE");
        // The input file is opened from the box's current text. Its record count sizes the
        // progress bar.
        this.oIvPostal = new XUseFile(((VO.TextControl)this.oDCFileNameSLE).CurrentText, "", false,false,5);
        // All six tables are closed whether the import finished or was interrupted.
        bool lRetVal = (bool)PSFImport();
        ((VO.DataServer)this.oIvMaster).Close();
        ((VO.DataServer)this.oIvMastr2).Close();
        ((VO.DataServer)this.oIvVopnKsh).Close();
        ((VO.DataServer)this.oIvNotePad).Close();
        ((VO.DataServer)this.oIvChange).Close();
        ((VO.DataServer)this.oIvPostal).Close();
        ZipCodes.Functions.XOpenTheGlobals(1);
        // Success closes the window. After an interruption the window stays open and the controls
        // are re-enabled, so the import can be started again.
        if (lRetVal)
        {
            ZipCodes.Functions.MsgBox("FINISHED");
            CloseWindow();
        }
        else
        {
            ZipCodes.Functions.MsgBox("INTERRUPTED");
        }
        EnableDisableControls(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Method to Process the Stub File and update the Master File
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PSFImport(params __Usual[] x)
    {
        // Runs the import from the input's current position to end of file. Returns true when it
        // finishes, or false when lAbortWindow stops it. All counters are local and restart at
        // zero on each call.
        uint nMoveProcessed = 0;
        uint nAddressProcessed = 0;
        uint nUnChangedFound = 0;
        uint nRecordsProcessed = 0;
        uint nMoveUpdates = 0;
        uint nAddressUpdates = 0;
        uint nNameUpdates = 0;
        uint nTotalUpdates = 0;
        uint nMoveSkipped = 0;
        uint nAddressSkipped = 0;
        uint nNameSkipped = 0;
        uint nTotalSkipped = 0;
        // Per-record flag. Any write to e-mail, address, routing or phone sets it to 1, and it
        // decides whether the record counts as changed or skipped.
        byte cDeferred;
        bool lFound;
        bool lRetVal;
        string cAdd1 = "";
        string cAdd2 = "";
        string cChanged = "";
        string cChgOldNew = "";
        string cCity = "";
        string cCRRT = "";
        string cDPBC1 = "";
        string cDPBC2 = "";
        string cEMail = "";
        uint cFileNum;
        string cFirst = "";
        string cMail = "";
        string cMNote = "";
        string cMoveMonth = "";
        string cNixie = "";
        string cOld = "";
        string cOldAdd = "";
        string cOldAddress = "";
        string cOrdNum = "";
        string cPhone = "";
        string cState = "";
        string cZip = "";
        string cZip4 = "";
        string cMoveCD = "";
        string cReturn = "";
        uint nPos;
        __Array AZip;
        __Date dMoveDate;
        cAdd1 = "";
        cAdd2 = "";
        cChanged = "";
        cChgOldNew = "";
        cCity = "";
        cDPBC1 = "";
        cDPBC2 = "";
        cFileNum = 0;
        cFirst = "";
        cMNote = "";
        cNixie = "";
        cOld = "";
        cOldAdd = "";
        cOrdNum = "";
        cReturn = "";
        cState = "";
        cZip = "";
        cZip4 = "";
        nMoveProcessed = 0;
        nAddressProcessed = 0;
        nAddressSkipped = 0;
        nAddressUpdates = 0;
        nTotalUpdates = 0;
        nMoveSkipped = 0;
        nMoveUpdates = 0;
        nNameSkipped = 0;
        nNameUpdates = 0;
        nTotalSkipped = 0;
        nRecordsProcessed = 0;
        nUnChangedFound = 0;
        lRetVal = true;
        A_RCOUNTY = 3;
        this.oDCPrintBar.UnitSize=1;
        // The range runs from 1 to the record count with a unit of 1, so each Advance(1) per
        // record moves the bar one step.
        this.oDCPrintBar.Range32=new VO.Range(1, ((VO.DataServer)this.oIvPostal).RecCount);
        this.oDCPrintBar.Position=1;
        ((VO.Control)this.oDCPrintBar).Show();
        this.HelpText.Buffer = "Processing Records";
        while (!(bool)((VO.DataServer)this.oIvPostal).EoF)
        {
            // Pending window messages, including any that set lAbortWindow, are handled between
            // records so the run can be interrupted.
            DoEvents();
            // Breaking out leaves the input on the unprocessed record and makes the method return
            // false.
            if (lAbortWindow)
            {
                lRetVal = false;
                break;
            }
            // Per-record state is reset here. cOldAddress stays empty unless a branch below reads
            // the old address.
            cDeferred = 0;
            cOldAddress = "";
            // The position field picks the table being updated. In the move and address branches,
            // "1" means the master record and other values the secondary one; a value of "2" also
            // marks the master status in the deceased note step.
            cOldAdd = (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._pos);
            // cKey is replaced on every record and is read again inside SaveNixie, so it must be
            // set before any SaveNixie call for this record.
            cKey = (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._key);
            // The file number is parsed from text. cFirst is its 7-wide right-aligned string form
            // (42 becomes five spaces then "42") and serves as the note key.
            cFileNum = (uint)Val((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._filenum));
            cFirst = Str2(cFileNum ,7);
            cEMail = RTrim((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._email));
            cPhone = ZipCodes.Functions.XFixPhone((string)(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._phone)));
            // E-mail handling needs a non-empty input address and a master record found by file
            // number; a successful seek leaves the master on that record.
            if (!Empty(cEMail) && (bool)this.oIvMaster.Seek(cFileNum, false, false))
            {
                // An empty master e-mail is filled in. A different one is written to the secondary
                // table instead, so the master value is kept. The comparison ignores case, with
                // the input padded to 60 characters.
                if (Empty(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._femail)))
                {
                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._femail, cEMail);
                    cDeferred = 1;
                    this.oIvMaster.XReplDT();
                }
                else if (Upper(PadR(cEMail,60 ," ")) != Upper((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._femail)))
                {
                    // A missing secondary record is appended with only the file number before the
                    // e-mail is stored on it.
                    if (!(bool)this.oIvMastr2.Seek(cFileNum, false, false))
                    {
                        this.oIvMastr2.NoLockAppend();
                        ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fano, cFileNum);
                        this.oIvMastr2.XReplQ();
                    }
                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._femail, cEMail);
                    cDeferred = 1;
                    this.oIvMastr2.XReplDT();
                }
            }
            cOld = (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address1);
            // A field equal to its own upper-case form is treated as all capitals and passed
            // through LowFld. Mixed-case text is used as supplied.
            if (cOld == Upper((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address1)))
            {
                // The parts cross over: cAdd1 starts from the input's second address field and
                // cAdd2 from the first.
                cAdd1 = AllTrim(ZipCodes.Functions.LowFld((string)(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address2))));
                cAdd2 = AllTrim(ZipCodes.Functions.LowFld((string)(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address1))));
            }
            else
            {
                cAdd1 = AllTrim((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address2));
                cAdd2 = AllTrim((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._address1));
            }
            cOld = (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._city);
            if (cOld == Upper((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._city)))
            {
                cCity= PadR(ZipCodes.Functions.LowFld((string)(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._city))),20," ");
            }
            else
            {
                cCity= PadR(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._city),20," ");
            }
            // A city beginning "MC " after the case step becomes "Mc" joined directly to the rest,
            // with the spaces after the prefix removed, and is padded back to 20.
            if (__StringEquals(cCity, "MC "))
            {
                cCity= PadR("Mc"+LTrim(SubStr2(cCity,3)),20," ");
            }
            cState= SubStr3((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._state),1,2);
            cZip=RTrim((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._zip));
            cZip4=RTrim((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._zip4));
            cReturn=(string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._return_cd);
            cMoveCD = (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._movetype);
            // The order string is built from the return code padded to 2, the move type padded to
            // 1, then the move date, mail score and address-error fields as stored. SaveNixie
            // writes it into the status field after a five-character prefix.
            cOrdNum= (string)(PadR(cReturn,2," ")+PadR(cMoveCD,1," ")+((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._movedate)+((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._mailscore)+((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._adderr));
            // The move date is a year-month value, so day 01 is appended for SToD. The same year
            // and month digits build cMoveMonth for the note text.
            dMoveDate = SToD((string)(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._movedate)+"01"));
            cMoveMonth= ZipCodes.Functions.XNum2Month(SubStr3((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._movedate),5,2), true)+" "+SubStr3((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._movedate),1,4);
            // Zip "12345" with zip4 "6789" gives "12345-6789". A 10-character zip4 replaces the
            // zip whole. A 9-character zip4 "123456789" gives "12345-6789". Any other non-empty
            // zip4 leaves the trimmed zip. With no zip4, the zip is padded to 10.
            if (!Empty(cZip4))
            {
                if (SLen(cZip)==5 && SLen(cZip4)==4)
                {
                    cZip=cZip+"-"+cZip4;
                }
                else if (SLen(cZip4)==10)
                {
                    cZip=cZip4;
                }
                else if (SLen(cZip4)==9)
                {
                    cZip=SubStr3(cZip4,1,5)+"-"+SubStr2(cZip4,6);
                }
            }
            else
            {
                cZip=PadR(cZip,10," "); 
            }
            cCRRT= (string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._crrt);
            // The _dpbc field is split: characters 1 and 2 become cDPBC1, later written to _fdp,
            // and character 3 becomes cDPBC2, later written to _fchkdgt.
            cDPBC1 = SubStr3((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._dpbc),1,2);
            cDPBC2 = SubStr3((string)((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._dpbc),3,1);
            // When the input's second address field is present, the parts swap: cAdd2, written to
            // _faddr1, gets that second field, and cAdd1 gets the first. Without it, cAdd2 keeps
            // the first field and cAdd1 stays empty.
            if (!Empty(cAdd1))
            {
                cNixie = cAdd1;
                cAdd1 = cAdd2;
                cAdd2 = cNixie;
            }
            // Text longer than 34 characters goes through XReduce first. If it is still too long,
            // the part after the last comma moves onto the end of cAdd1, joined with ", " when
            // cAdd1 already has text.
            if (SLen(cAdd2)>34)
            {
                cAdd2 = ZipCodes.Functions.XReduce(cAdd2,34,false,false);
                if (SLen(cAdd2)>34)
                {
                    cNixie = Space(0);
                    nPos = RAt(",",cAdd2);
                    if (nPos!=0)
                    {
                        cNixie = LTrim(SubStr2(cAdd2,nPos+1));
                        cAdd1 = (Empty(cAdd1) ? cNixie : RTrim(cAdd1) + ", " + cNixie);
                        cAdd2 = RTrim(SubStr3(cAdd2,1,nPos-1));
                    }
                    else
                    {
                        // Without a comma, the unit markers are tried in this fixed order, and the
                        // first one present wins even if a later marker sits further right. Text
                        // from that marker's leading space onward moves to cAdd1. If no marker is
                        // found, PadR below cuts cAdd2 to 34.
                        nPos = RAt(" # ",Upper(cAdd2));
                        if (nPos==0)
                        {
                            nPos = RAt(" LOT ",Upper(cAdd2));
                        }
                        if (nPos==0)
                        {
                            nPos = RAt(" UNIT ",Upper(cAdd2));
                        }
                        if (nPos==0)
                        {
                            nPos = RAt(" PMB ",Upper(cAdd2));
                        }
                        if (nPos==0)
                        {
                            nPos = RAt(" APT ",Upper(cAdd2));
                        }
                        if (nPos==0)
                        {
                            nPos = RAt(" STE ",Upper(cAdd2));
                        }
                        if (nPos==0)
                        {
                            nPos = RAt(" BLDG ",Upper(cAdd2));
                        }
                        if (nPos!=0)
                        {
                            cNixie = SubStr2(cAdd2,nPos);
                            cAdd1 = (Empty(cAdd1) ? cNixie : RTrim(cAdd1) + ", " + cNixie);
                            cAdd2 = RTrim(SubStr3(cAdd2,1,nPos-1));
                        }
                    }
                }
            }
            // PadR pads or cuts both parts to exactly 34 characters before they are compared with
            // stored values and written.
            cAdd2 = PadR(cAdd2,34," ");
            cAdd1 = PadR(cAdd1,34," ");
            cMail = Space(0);
            // The mail-status code takes the deceased flag first. Otherwise return codes 01, 02
            // and 03 map to "NX ", "NXL" and "NXP", and any other code leaves it empty.
            if (__Usual.__InexactEquals(((VO.DataServer)this.oIvPostal).FIELDGET(FieldSymbols._deceased), "Y"))
            {
                cMail = "NXD";
            }
            else if (__StringEquals(cReturn, "01"))
            {
                cMail = "NX ";
            }
            else if (__StringEquals(cReturn, "02"))
            {
                cMail = "NXL";
            }
            else if (__StringEquals(cReturn, "03"))
            {
                cMail = "NXP";
            }
            // Instr tests whether cKey occurs inside "15", so keys "1", "5" and "15" take the move
            // branch. Exactly "2" takes the address branch, and anything else the third branch.
            if (Instr(cKey,"15"))
            {
                this.oDCFxProcessed1.Buffer = Str2(++nMoveProcessed ,7);
                // Without a zip no table is touched in this branch. Empty also treats a zip made
                // only of spaces as empty.
                if (!Empty(cZip))
                {
                    // The seek leaves the chosen table on the client's record, and all reads and
                    // writes below use that position.
                    if (__StringEquals(cOldAdd, "1"))
                    {
                        lFound = (bool)this.oIvMaster.Seek(cFileNum, false, false);
                    }
                    else
                    {
                        lFound = (bool)this.oIvMastr2.Seek(cFileNum, false, false);
                    }
                    if (lFound)
                    {
                        if (__StringEquals(cOldAdd, "1"))
                        {
                            // The comparison key is the upper-cased address fields, city and state
                            // plus the first five zip characters. The new values are built the
                            // same way, so a difference only in letter case does not count as a
                            // change.
                            cChanged = Upper((string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)))+SubStr3((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip),1,5);
                            cOldAddress = (string)OldAddress(this.oIvMaster);
                            if (Upper(cAdd2+cAdd1+cCity+cState)+SubStr3(cZip,1,5) != cChanged)
                            {
                                // A snapshot of the master's _fcounty, _fcong (width 2), _fsenate
                                // (width 2), _fhouse (width 3), _fmuntwp, _fward and _fpct is
                                // logged with the old address before anything is overwritten.
                                cChgOldNew= (string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcounty)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcong) ,2)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fsenate) ,2)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fhouse) ,3)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fmuntwp)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fward)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fpct));
                                this.oIvChange.ChangeRecord(cFileNum, "FADDR", ((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip)+cChgOldNew);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._faddr1, cAdd2);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._faddr2, cAdd1);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcity, cCity);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fstate, cState);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._flog, "NCOA");
                                // This runs before the zip is written below, so it compares the
                                // old stored zip with the new one. A new five-digit zip looks up
                                // AZipFind, sets _fcounty, _fcong, _fsenate and _fhouse from
                                // elements 2, 4, 5 and 6, and blanks the precinct, township, ward,
                                // tract and block fields.
                                if (SubStr3((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip),1,5)!=SubStr3(cZip,1,5))
                                {
                                    AZip = ZipCodes.Functions.AZipFind(SubStr3(cZip,1,5));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcounty, AZip[2]);
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcong, AZip[4]);
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fsenate, AZip[5]);
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fhouse, AZip[6]);
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fpctcode, Space(0));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fmuntwp, Space(0));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fward, Space(0));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fpct, Space(0));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ftract, Space(0));
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fblock, Space(0));
                                }
                                cDeferred = 1;
                            }
                            // _fzip, _fdp, _fchkdgt and _fcrrt are checked apart from the address
                            // and replaced as a group when any one differs, even if the address
                            // itself matched.
                            if (__Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip), cZip) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fdp), cDPBC1) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fchkdgt), cDPBC2) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcrrt), cCRRT))
                            {
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fzip, cZip);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcrrt, cCRRT);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fdp, cDPBC1);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fchkdgt, cDPBC2);
                                cDeferred = 1;
                            }
                            // The status is saved whenever something changed or there is any
                            // status or order text, so an unchanged address can still receive a
                            // new status code.
                            if (cDeferred==1 || !Empty(cMail+cOrdNum))
                            {
                                SaveNixie(this.oIvMaster, cFileNum, cOldAdd, cMail, cOrdNum);
                                // The last-update date only moves forward; an older move date
                                // leaves it as it is.
                                if (dMoveDate>(__Date)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fupdate))
                                {
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fupdate, dMoveDate);
                                }
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols.Fdt, DToS(Today ())+Time24());
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._flog, "NCOA");
                            }
                        }
                        else
                        {
                            // On the secondary path the comparison uses the secondary record, but
                            // the district snapshot is read from the master after seeking it. The
                            // change is tagged FMASTR2, and no zip lookup or district reset is
                            // done.
                            cChanged = Upper((string)(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fstate)))+SubStr3((string)((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip),1,5);
                            cOldAddress = (string)OldAddress(this.oIvMastr2);
                            if (Upper(cAdd2+cAdd1+cCity+cState)+SubStr3(cZip,1,5) != cChanged)
                            {
                                this.oIvMaster.Seek(cFileNum, false, false);
                                cChgOldNew= (string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcounty)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcong) ,2)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fsenate) ,2)+Str2(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fhouse) ,3)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fmuntwp)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fward)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fpct));
                                this.oIvChange.ChangeRecord(cFileNum, "FMASTR2", ((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fstate)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip)+cChgOldNew);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._faddr1, cAdd2);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._faddr2, cAdd1);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fcity, cCity);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fstate, cState);
                                cDeferred = 1;
                            }
                            if (__Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip), cZip) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fdp), cDPBC1) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fchkdgt), cDPBC2) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcrrt), cCRRT))
                            {
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fzip, cZip);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fcrrt, cCRRT);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fdp, cDPBC1);
                                ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fchkdgt, cDPBC2);
                                cDeferred = 1;
                            }
                            if (cDeferred==1 || !Empty(cMail+cOrdNum))
                            {
                                // The status goes on the secondary record. The master, if found,
                                // still gets the date-time stamp, the log tag and a newer move
                                // date.
                                SaveNixie(this.oIvMastr2, cFileNum, cOldAdd, cMail, cOrdNum);
                                this.oIvMastr2.XReplDT();
                                if ((bool)this.oIvMaster.Seek(cFileNum, false, false))
                                {
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols.Fdt, DToS(Today ())+Time24());
                                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._flog, "NCOA");
                                    if (dMoveDate>(__Date)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fupdate))
                                    {
                                        ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fupdate, dMoveDate);
                                    }
                                }
                            }
                        }
                        // SavePhone writes to whatever master record is current at this point. A
                        // new phone alone marks the record as changed.
                        if ((bool)SavePhone(cPhone))
                        {
                            cDeferred = 1;
                        }
                    }
                }
                // This branch's skipped or changed count follows the flag, which includes e-mail
                // changes made before the branch.
                if (cDeferred==0)
                {
                    this.oDCFxSkipped1.Buffer = Str2(++nMoveSkipped ,7);
                }
                else
                {
                    this.oDCFxChanged1.Buffer = Str2(++nMoveUpdates ,7);
                }
            }
            else if (cKey=="2")
            {
                // In the address branch the master must be found first, even when the secondary
                // record is the one updated. The logged old values end with the master's county.
                this.oDCFxProcessed2.Buffer = Str2(++nAddressProcessed ,7);
                if (!Empty(cZip))
                {
                    if ((bool)this.oIvMaster.Seek(cFileNum, false, false))
                    {
                        if (cOldAdd=="1")
                        {
                            cChanged = Upper((string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)))+SubStr3((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip),1,5);
                            cOldAddress = (string)OldAddress(this.oIvMaster);
                            if (Upper(cAdd2+cAdd1+cCity+cState)+SubStr3(cZip,1,5) != cChanged)
                            {
                                // Unlike the move branch, this path writes no log tag, does no zip
                                // lookup and does not reset district fields.
                                this.oIvChange.ChangeRecord(cFileNum, "FADDR", ((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcounty));
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._faddr1, cAdd2);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._faddr2, cAdd1);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcity, cCity);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fstate, cState);
                                cDeferred = 1;
                            }
                            if (__Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip), cZip) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fdp), cDPBC1) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fchkdgt), cDPBC2) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcrrt), cCRRT))
                            {
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fzip, cZip);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcrrt, cCRRT);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fdp, cDPBC1);
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fchkdgt, cDPBC2);
                                cDeferred = 1;
                            }
                        }
                        else
                        {
                            if ((bool)this.oIvMastr2.Seek(cFileNum, false, false))
                            {
                                cChanged = Upper((string)(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fstate)))+SubStr3((string)((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip),1,5);
                                cOldAddress = (string)OldAddress(this.oIvMastr2);
                                if (Upper(cAdd2+cAdd1+cCity+cState)+SubStr3(cZip,1,5) != cChanged)
                                {
                                    this.oIvChange.ChangeRecord(cFileNum, "FADDR", ((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._faddr2)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fstate)+((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcounty));
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._faddr1, cAdd2);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._faddr2, cAdd1);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fcity, cCity);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fstate, cState);
                                    cDeferred = 1;
                                }
                                if (__Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fzip), cZip) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fdp), cDPBC1) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fchkdgt), cDPBC2) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMastr2).FIELDGET(FieldSymbols._fcrrt), cCRRT))
                                {
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fzip, cZip);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fcrrt, cCRRT);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fdp, cDPBC1);
                                    ((VO.DataServer)this.oIvMastr2).FIELDPUT(FieldSymbols._fchkdgt, cDPBC2);
                                    cDeferred = 1;
                                }
                            }
                        }
                        // Status and the date-time stamp go on the master record in both sub-paths
                        // of this branch.
                        if (cDeferred==1 || !Empty(cMail+cOrdNum))
                        {
                            SaveNixie(this.oIvMaster, cFileNum, cOldAdd, cMail, cOrdNum);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols.Fdt, DToS(Today ())+Time24());
                            if (dMoveDate>(__Date)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fupdate))
                            {
                                ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fupdate, dMoveDate);
                            }
                        }
                        if ((bool)SavePhone(cPhone))
                        {
                            cDeferred = 1;
                        }
                    }
                }
                if (cDeferred==0)
                {
                    this.oDCFxSkipped2.Buffer = Str2(++nAddressSkipped, 7);
                }
                else
                {
                    this.oDCFxChanged2.Buffer = Str2(++nAddressUpdates, 7);
                }
            }
            else
            {
                // The third branch counts in the third column and compares only _faddr1, city,
                // state and zip. The second address field is neither compared nor written.
                this.oDCFxProcessed3.Buffer = Str2(++nUnChangedFound, 7);
                if (!Empty(cZip))
                {
                    if ((bool)this.oIvMaster.Seek(cFileNum, false, false))
                    {
                        cChanged = Upper((string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)))+SubStr3((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip),1,5);
                        cOldAddress = (string)OldAddress(this.oIvMaster);
                        if (Upper(cAdd2+cCity+cState)+SubStr3(cZip,1,5) != cChanged)
                        {
                            // Logged with tag FADDR1, without the district snapshot.
                            this.oIvChange.ChangeRecord(cFileNum, "FADDR1", ((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._faddr1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcity)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fstate)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip));
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._faddr1, cAdd2);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcity, cCity);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fstate, cState);
                            cDeferred = 1;
                        }
                        if (__Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fzip), cZip) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fdp), cDPBC1) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fchkdgt), cDPBC2) || __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fcrrt), cCRRT))
                        {
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fzip, cZip);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fcrrt, cCRRT);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fdp, cDPBC1);
                            ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fchkdgt, cDPBC2);
                            cDeferred = 1;
                        }
                        // The status is saved and the record stamped with XReplDT, but no move
                        // date is applied in this branch.
                        if (cDeferred==1 || !Empty(cMail+cOrdNum))
                        {
                            SaveNixie(this.oIvMaster, cFileNum, cOldAdd, cMail, cOrdNum);
                            this.oIvMaster.XReplDT();
                        }
                        if ((bool)SavePhone(cPhone))
                        {
                            cDeferred = 1;
                        }
                    }
                }
                if (cDeferred==0)
                {
                    this.oDCFxSkipped3.Buffer = Str2(++nNameSkipped, 7);
                }
                else
                {
                    this.oDCFxChanged3.Buffer = Str2(++nNameUpdates, 7);
                }
            }
            // A note is added for deceased records and for any record carrying a move type,
            // whether or not a table was found or changed.
            if (__StringEquals(cMail, "NXD") || !Empty(cMoveCD))
            {
                cMNote = Space(0);
                // Existing note text is gathered from consecutive note records keyed "M" plus the
                // 7-wide file number, until the number changes or the file ends.
                if ((bool)this.oIvNotePad.Seek("M"+cFirst, false, false))
                {
                    while (__Usual.__InexactEquals(((VO.DataServer)this.oIvNotePad).FIELDGET(FieldSymbols._nano), cFirst) && !(bool)((VO.DataServer)this.oIvNotePad).EoF)
                    {
                        cMNote = cMNote + AllTrim((string)((VO.DataServer)this.oIvNotePad).FIELDGET(FieldSymbols._npad));
                        ((VO.DataServer)this.oIvNotePad).Skip(1);
                    }
                }
                // A line break is added only when the existing text does not already end with CR
                // LF, so the new entry starts on its own line.
                if (!Empty(cMNote) && SubStr3(cMNote,SLen(cMNote)-1,2)!="\r\n")
                {
                    cMNote = cMNote+"\r\n";
                }
                cMNote = cMNote + DToC(ZipCodes.Functions.XDateToday()) + " -";
                if (__StringEquals(cMail, "NXD"))
                {
                    // For position "2" the master's status field is also marked: its first five
                    // characters become "NXD" plus two spaces, and everything from character 6 on
                    // is kept.
                    if (__StringEquals(cOldAdd, "2") && (bool)this.oIvMaster.Seek(cFileNum, false, false))
                    {
                        cNixie = "NXD  "+SubStr2((string)((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fmail),6);
                        ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._fmail, cNixie);
                    }
                    cMNote = cMNote + " Deceased suppression";
                }
                if (!Empty(cMoveCD))
                {
                    // cOldAddress comes from whichever branch read the old record. If none did,
                    // the note ends with an empty old address.
                    cMNote = cMNote+" NCOA MOVE "+cMoveMonth+".  Old Address: "+cOldAddress;
                }
                // The old entries plus the new dated line go to XSaveNote together with the note
                // table.
                ZipCodes.Functions.XSaveNote("M", cFirst, cMNote, this.oIvNotePad);
            }
            // Totals use the same flag, so a record counts as changed if any write happened in any
            // step above.
            if (cDeferred==0)
            {
                this.oDCFxSkipped.Buffer = Str2(++nTotalSkipped, 7);
            }
            else
            {
                this.oDCFxChanged.Buffer = Str2(++nTotalUpdates, 7);
            }
            // The processed total, the bar and the input position advance only after all writes
            // for this record.
            this.oDCFxProcessed.Buffer = Str2(++nRecordsProcessed, 7);
            this.oDCPrintBar.Advance(1);
            ((VO.DataServer)this.oIvPostal).Skip(1);
        }
        // The status text tells the user whether the loop ran to end of file or was stopped.
        this.HelpText.Buffer = (!lRetVal ? "Interrupted," : "Finished.");
        return lRetVal;
    }

    [ClipperCallingConvention(new string[] { "oServer", "nClient", "cPosition", "cNixie", "cMail" })]
    public virtual __Usual SaveNixie(params __Usual[] x)
    {
        // PSFImport passes the server, file number, position code, mail-status code and order
        // string in that order. So cNixie receives the status code and cMail the order string.
        int nArgs = x != null ? x.Length : 0;
        var oServer = nArgs >= 1 ? x[0] : __Usual._NIL;
        var nClient = nArgs >= 2 ? x[1] : __Usual._NIL;
        var cPosition = nArgs >= 3 ? x[2] : __Usual._NIL;
        var cNixie = nArgs >= 4 ? x[3] : __Usual._NIL;
        var cMail = nArgs >= 5 ? x[4] : __Usual._NIL;
        try
        {
            string cReturn = "";
            string cNum = "";
            // cNum is characters 3 and 4 of the order string, that is, the move type and the first
            // character of the move date.
            cNum = SubStr3((string)cMail,3,2);
            // cReturn is the first five characters of the stored status field. The new field value
            // is a prefix chosen below followed by the order string.
            cReturn = SubStr3((string)__InternalSend(oServer, "FIELDGET", FieldSymbols._fmail),1,5);
            // An existing NXD status is kept in front of the new order string, so a later import
            // does not replace it.
            if (__StringEquals(cReturn, "NXD"))
            {
                cMail = PadR(cReturn, 5, " ")+cMail;
            }
            else if (__Usual.__InexactEquals(cNixie, "NXD"))
            {
                cMail = PadR(cNixie, 5, " ")+cMail;
                if (__StringEquals(cKey, "1") && ZipCodes.Functions.GLOnPROFILE==2 && __Usual.__InexactNotEquals(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._fudef1), "T "))
                {
                    this.oIvVopnKsh.NoLockAppend();
                    ((VO.DataServer)this.oIvVopnKsh).FIELDPUT(FieldSymbols._oano, nClient);
                    ((VO.DataServer)this.oIvVopnKsh).FIELDPUT(FieldSymbols._odate, ZipCodes.Functions.XDateToday());
                    ((VO.DataServer)this.oIvVopnKsh).FIELDPUT(FieldSymbols._ocode, "T");
                    ((VO.DataServer)this.oIvVopnKsh).FIELDPUT(FieldSymbols._odesc, "Terminated");
                    ((VO.DataServer)this.oIvVopnKsh).FIELDPUT(FieldSymbols._ocounty, __InternalSend(oServer, "FIELDGET", FieldSymbols._fcounty));
                    this.oIvVopnKsh.XReplQ();
                    this.oIvVopnKsh.XReplDT();
                }
            }
            else if (!Empty(cNixie) && cReturn != "NO")
            {
                cMail = PadR(cNixie, 5, " ")+cMail;
            }
            else if (!Empty(cNum) && cReturn != "NO")
            {
                cMail = PadR(cNixie, 5, " ")+cMail;
            }
            else
            {
                // Otherwise the stored prefix is kept as read, in front of the new order string.
                cMail = cReturn+cMail;
            }
            // The write uses a late-bound send, so the same code serves whichever table object is
            // passed in.
            __InternalSend(oServer, "FIELDPUT", FieldSymbols._fmail, cMail);
            return __Usual._NIL;
        }
        finally
        {
            // The finally block copies the rebuilt string back into the fifth argument slot, so a
            // caller holding the argument array sees the updated value.
            if (nArgs >= 5)
                x[4] = cMail;
        }
    }

    /// <summary>
    /// Method to write the first available phone number to the 
    ///Master record
    /// </summary>
    [ClipperCallingConvention(new string[] { "cPhone" })]
    public virtual __Usual SavePhone(params __Usual[] x)
    {
        // Adds a phone number to the first free phone slot of the current master record. Returns
        // true only when something was written.
        var cPhone = x != null && x.Length >= 1 ? x[0] : __Usual._NIL;
        bool lX = false;
        if (!Empty(cPhone))
        {
            // Instr checks whether the number already appears in _ft1 and _ft2 joined together, so
            // a duplicate is not stored again.
            if (!Instr((string)cPhone,(string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft1)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft2))))
            {
                // _ft1 is filled first, then _ft2 with the description "Phone Match".
                if (Empty(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft1)))
                {
                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ft1, cPhone);
                    lX = true;
                    this.oIvMaster.XReplDT();
                }
                else if (Empty(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft2)))
                {
                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ft2, cPhone);
                    lX = true;
                    this.oIvMaster.XReplDT();
                    ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ft2desc, "Phone Match");
                    this.oIvMaster.XReplDT();
                }
                else if (!Instr((string)cPhone,(string)(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft3)+((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ffax))))
                {
                    if (Empty(((VO.DataServer)this.oIvMaster).FIELDGET(FieldSymbols._ft3)))
                    {
                        ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ft3, cPhone);
                        ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ft3desc, "Phone Match");
                    }
                    else
                    {
                        ((VO.DataServer)this.oIvMaster).FIELDPUT(FieldSymbols._ffax, cPhone);
                    }
                    this.oIvMaster.XReplDT();
                    lX = true;
                }
            }
        }
        return lX;
    }
}
#pragma warning restore 1591
