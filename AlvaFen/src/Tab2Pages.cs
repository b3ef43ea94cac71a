#pragma warning disable 1591

using solreTor.bServer;
using System;
using VO;
using XSharp;
using XSharp.Internal;

public partial class Tab2Affil : XTabPage
{
    /// <summary>
    /// Entry control for the file number. PostInit links its DescCtrl to oDCDescSLE, and
    /// LineSECTION1 resets its ClientNo or loads its Buffer from the current row.
    /// </summary>
    protected XOrgSLE oDCAccSLE;
    /// <summary>
    /// Supplies the committee name that PBLineDONE writes into BNAME.
    /// </summary>
    protected XLookupCtrl oDCDescSLE;
    protected XPushButton oCCPBLineDelete;
    /// <summary>
    /// LineSECTION1 sets its caption to Add or Update. EditChange enables it only while oDCAccSLE
    /// holds text.
    /// </summary>
    protected XPushButton oCCPBLINEDONE;
    /// <summary>
    /// Grid over the array server built in BuildGrid. Every line-editing method reads its Server
    /// through late-bound calls.
    /// </summary>
    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
    protected XFixedText oDCNameFx;
    protected FixedText oDCPACFx;
    /// <summary>
    /// Edit mode. 0 appends a row, 1 updates the current row, and 2 keeps Done disabled and makes
    /// PBLineDONE skip its checks and writes. LineSECTION1 sets it and PBLineDONE reads it.
    /// </summary>
    private byte nNewOrEdit;

    // Methods
    [ClipperCallingConvention(new string[] { "aDataArray" })]
    public virtual __Usual BuildGrid(/*PARAMETERS*/params __Usual[] x)
    {
        __Array aDataArray;
        int dwLenx;
        // The Clipper-style argument array may be null or shorter than the parameter list. Any
        // position that is missing gives its parameter NIL.
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuDataArray;
        uuDataArray = (sw1 >= 1)? x[ 0]: __Usual._NIL;aDataArray = (__Array)uuDataArray;
        __Array aStructure;
        // Column rows follow the name, type, length, decimals layout with a header text as the
        // fifth element. The array server receives them together with the data.
        aStructure = new __Array(new __Usual[] {});	// Being Structure Declaration
        oDCbGridBrowser.OwnerAlignment = 3456;
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] {"BANO","N",7,0,"File"} ));
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] {"BNAME","C",70,0,"Committee"} ));
        // PBLineDONE sets this one-character flag to X on each row it writes.
        XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[] {"BCHANGED","C",1,0,"Changed"} ));
        bArrayServer bGridServer;
        // A new server is created over the passed array on each call. Later appends, writes and
        // deletes go through this server.
        bGridServer = new bArrayServer(new __Usual[] {aStructure, aDataArray} );
        ZipCodes.Functions.XInitBrowser(oDCbGridBrowser, bGridServer, "MENU", 10, false);
        // The flag column stays in the server's structure but is taken off the visible grid.
        oDCbGridBrowser.RemoveColumn("BCHANGED", false);
        // Width fitting is asked only for the two visible columns, given as a slash-separated
        // list.
        ZipCodes.Functions.XMaxFitLen(oDCbGridBrowser, "BANO/BNAME");
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(/*PARAMETERS*/params __Usual[] x)
    {
        // A double-click requests update mode (type 1). On an empty grid, LineSECTION1 falls back
        // to add mode.
        LineSECTION1(1);
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(/*PARAMETERS*/params __Usual[] x)
    {
        __Usual oControlEvent;
        int dwLenx;
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuControlEvent;
        uuControlEvent = (sw1 >= 1)? x[ 0]: __Usual._NIL;oControlEvent= uuControlEvent;
        // The base handler runs first, even when lSkipEdit then stops the button update.
        base.EditChange(new __Usual[] {oControlEvent});
        if (lSkipEdit)
        {
            return __Usual._NIL;
        }
        // The Done button follows the entry text: empty text disables it and any text enables it.
        if (XSharp.RT.Functions.Empty(oDCAccSLE.CurrentText))
        {
            oCCPBLINEDONE.Disable();
        }
        else
        {
            oCCPBLINEDONE.Enable();
        }
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual GridRowChanged(/*PARAMETERS*/params __Usual[] x)
    {
        // Returns NIL without acting, so moving the grid cursor leaves the entry control as it was
        // until a double-click.
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { "nLineType" })]
    public virtual __Usual LineSECTION1(/*PARAMETERS*/params __Usual[] x)
    {
        int nLineType;
        int dwLenx;
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuLineType;
        uuLineType = (sw1 >= 1)? x[ 0]: __Usual._NIL;nLineType= uuLineType;
        // The requested type becomes the mode first. The branch below can force it back to 0.
        nNewOrEdit = (byte) nLineType;
        // RecCount is read through the late-bound server. The delete button is enabled when the
        // count is zero or more, and PBLineDELETE returns early on an empty grid.
        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") >= 0)
        {
            oCCPBLineDelete.Enable();
        }
        else
        {
            oCCPBLineDelete.Disable();
        }
        nNewOrEdit = (byte) nLineType;
        // Add mode is chosen for type 0 or an empty grid. Example: type 1 with 3 rows gives
        // caption Update, mode 1 and the entry filled from the current BANO. Type 1 with 0 rows
        // gives caption Add and mode 0.
        if (((nLineType == 0) || (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") == 0)))
        {
            // In add mode Done starts disabled until EditChange sees text, and the entry's
            // ClientNo is cleared.
            oCCPBLINEDONE.Disable();
            oCCPBLINEDONE.Caption = "Add";
            nNewOrEdit = 0;
            oDCAccSLE.ClientNo = 0;
        }
        else
        {
            oCCPBLINEDONE.Caption = "Update";
            // Loads the current row's file number, which PBLineDONE later compares against the
            // entry.
            oDCAccSLE.Buffer = XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", FormSymbols._bano);
        }
        // With rows present, mode 2 shows the Update caption but leaves Done disabled.
        if ((nNewOrEdit == 2))
        {
            oCCPBLINEDONE.Disable();
        }
        // Focus returns to the entry control at the end of every call.
        oDCAccSLE.SetFocus();
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBLineDELETE(/*PARAMETERS*/params __Usual[] x)
    {
        // An empty grid returns at once, leaving the mode and buttons unchanged.
        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCbGridBrowser.Server), "RecCount") == 0)
        {
            return __Usual._NIL;
        }
        // The DELETE message to the browser is bracketed by Disable and Enable. All three are
        // late-bound sends through the bGridBrowser property.
        XSharp.RT.Functions.Send(bGridBrowser, "Disable");
        XSharp.RT.Functions.Send(bGridBrowser, "DELETE");
        XSharp.RT.Functions.Send(bGridBrowser, "Enable");
        // After a delete the page goes back to add mode.
        LineSECTION1(0);
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { "lSaving" })]
    public virtual __Usual PBLineDONE(/*PARAMETERS*/params __Usual[] x)
    {
        __Usual lSaving;
        int dwLenx;
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuSaving;
        uuSaving = (sw1 >= 1)? x[ 0]: __Usual._NIL;lSaving= uuSaving;
        try 
        {
            // lSaving becomes false when it is omitted or NIL. When it is true, the page is not
            // reset to add mode after writing.
            XSharp.RT.Functions.Default(ref lSaving, false);
            // Modes 0 and 1 need a file number. An empty entry shows a message and returns false
            // before the grid is touched.
            if (((nNewOrEdit == 1) || (nNewOrEdit == 0)))
            {
                if (XSharp.RT.Functions.Empty(oDCAccSLE.Buffer))
                {
                    ZipCodes.Functions.MsgBox("Enter a PAC File number", "No File, Cannot Save");
                    return (__Usual) false;
                }
            }
            if ((nNewOrEdit == 0))
            {
                // Add mode appends a row first, so the FIELDPUT calls below target the appended
                // row.
                XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "Append");
            }
            __Usual sw2 = nNewOrEdit;
            if (sw2 == (__Usual)0 || sw2 == (__Usual)1)
            {
                // Fields are written only when the entry differs from the current row's BANO. An
                // update that keeps the same number writes nothing, BNAME included. Each write
                // also sets BCHANGED to X.
                if (oDCAccSLE.Buffer != XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDGET", FormSymbols._bano))
                {
                    XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", FormSymbols._bano, oDCAccSLE.Buffer);
                    XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", FormSymbols._bname, oDCDescSLE.Buffer);
                    XSharp.RT.Functions.Send(oDCbGridBrowser.Server, "FIELDPUT", FormSymbols._bchanged, "X");
                }
            }
            // Unless lSaving is true, the page resets to add mode after a successful pass.
            if (!lSaving)
            {
                LineSECTION1(0);
            }
            // True is returned for every mode that passes validation, including mode 2, which
            // writes nothing.
            return (__Usual) true;
        }
        finally
        {
            // Copies the defaulted lSaving back into the caller's argument array when an argument
            // was passed, as a by-reference parameter would. With no arguments nothing is copied.
            int sw3 = dwLenx;
            if ((sw3 >= 1))
            {
                x[ 0] = lSaving; 
            }
        }
    }

    // Methods
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(/*PARAMETERS*/params __Usual[] x)
    {
        __Usual oWindow;
        __Usual iCtlID;
        __Usual oServer;
        __Usual uExtra;
        int dwLenx;
        // The four init arguments are unpacked the same way as elsewhere, and each missing one
        // becomes NIL.
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuWindow;
        uuWindow = (sw1 >= 1)? x[ 0]: __Usual._NIL;oWindow= uuWindow;
        __Usual uuCtlID;
        uuCtlID = (sw1 >= 2)? x[ 1]: __Usual._NIL;iCtlID= uuCtlID;
        __Usual uuServer;
        uuServer = (sw1 >= 3)? x[ 2]: __Usual._NIL;oServer= uuServer;
        __Usual uuExtra;
        uuExtra = (sw1 >= 4)? x[ 3]: __Usual._NIL;uExtra= uuExtra;
        // Links the description control to the entry control, then clears ClientNo. LineSECTION1
        // clears it again each time add mode is entered.
        oDCAccSLE.DescCtrl = oDCDescSLE;
        oDCAccSLE.ClientNo = 0;
        return __Usual._NIL;
    }

    // Methods
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual XPostShow(/*PARAMETERS*/params __Usual[] x)
    {
        // Each time the page is shown it starts in add mode with Done disabled.
        LineSECTION1(0);
        return __Usual._NIL;
    }

    // Methods
    private __Usual GetAccSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCAccSLE;
        return SELF2;
    }

    // Methods
    private __Usual GetGridBrowser()
    {
        __Usual SELF2;
        SELF2 = this.oDCbGridBrowser;
        return SELF2;
    }

    /// <summary>
    /// Reads and writes the aDataArray field. The setter casts the incoming value to __Array before
    /// storing it. BuildGrid takes its array as an argument rather than through this property.
    /// </summary>
    public virtual __Usual DataArray
    { // PROPERTY ACCESS ASSIGN - AccessAssign DataArray
        
        get
        {
            __Usual SELF2;
            SELF2 = this.aDataArray;
            return SELF2;
        }
        set
        {
            __Array uDataArray;
            uDataArray = (__Array)value;this.aDataArray = uDataArray;
        }
    } // PROPERTY ACCESS ASSIGN - AccessAssign DataArray	



    // Methods
    private __Usual GetDescSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCDescSLE;
        return SELF2;
    }

    /// <summary>
    /// Read-only. Returns the entry control as __Usual through the private getter, so callers can't
    /// replace the control.
    /// </summary>
    public virtual __Usual AccSLE
    { // PROPERTY ACCESS ASSIGN - Access AccSLE
        
        get
        {
            return GetAccSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access AccSLE	

    /// <summary>
    /// PBLineDELETE sends its browser messages through this property rather than the field. Both
    /// lead to the same oDCbGridBrowser.
    /// </summary>
    public virtual __Usual bGridBrowser
    { // PROPERTY ACCESS ASSIGN - Access bGridBrowser
        
        get
        {
            return GetGridBrowser();
        }
    } // PROPERTY ACCESS ASSIGN - Access bGridBrowser	

    /// <summary>
    /// Read-only access to the description control that PostInit attaches to the entry control.
    /// </summary>
    public virtual __Usual DescSLE
    { // PROPERTY ACCESS ASSIGN - Access DescSLE
        
        get
        {
            return GetDescSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access DescSLE	

}

public partial class Tab2Comm : XTabPage
{

    protected XTextSLE oDCYearSLE;
    protected XTextSLE oDCIDSLE;
    protected XTextSLE oDCCmteSLE;
    protected XTextSLE oDCStreetSLE;
    protected XTextSLE oDCCitySLE;
    protected XStateSLE oDCStateSLE;
    protected XZipcodeSLE oDCZipSLE;
    /// <summary>
    /// Second set of ID, committee and address controls, parallel to the first. PostInit pairs each
    /// set's zip control with its own state control.
    /// </summary>
    protected XTextSLE oDCID2SLE;
    protected XTextSLE oDCCmte2SLE;
    protected XTextSLE oDCStreet2SLE;
    protected XTextSLE oDCCity2SLE;
    protected XStateSLE oDCState2SLE;
    protected XZipcodeSLE oDCZip2SLE;
    protected FixedText oDCYearFx;
    protected FixedText oDCID1Fx;
    protected FixedText oDCID2Fx;

    // Methods
    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public override __Usual PostInit(/*PARAMETERS*/params __Usual[] x)
    {
        __Usual oWindow;
        __Usual iCtlID;
        __Usual oServer;
        __Usual uExtra;
        int dwLenx;
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuWindow;
        uuWindow = (sw1 >= 1)? x[ 0]: __Usual._NIL;oWindow= uuWindow;
        __Usual uuCtlID;
        uuCtlID = (sw1 >= 2)? x[ 1]: __Usual._NIL;iCtlID= uuCtlID;
        __Usual uuServer;
        uuServer = (sw1 >= 3)? x[ 2]: __Usual._NIL;oServer= uuServer;
        __Usual uuExtra;
        uuExtra = (sw1 >= 4)? x[ 3]: __Usual._NIL;uExtra= uuExtra;
        // Each zip control gets the state control of its own set, so the two addresses never share
        // a state field.
        oDCZipSLE.StateSLE = oDCStateSLE;
        oDCZip2SLE.StateSLE = oDCState2SLE;
        return __Usual._NIL;
    }


    // Methods
    private __Usual GetCity2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCity2SLE;
        return SELF2;
    }

    /// <summary>
    /// Each control on this page is exposed through a private getter and a read-only property that
    /// returns it as __Usual. No property here can replace a control.
    /// </summary>
    public virtual __Usual City2SLE
    { // PROPERTY ACCESS ASSIGN - Access City2SLE
        
        get
        {
            return GetCity2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access City2SLE	



    // Methods
    private __Usual GetCitySLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCitySLE;
        return SELF2;
    }

    public virtual __Usual CitySLE
    { // PROPERTY ACCESS ASSIGN - Access CitySLE
        
        get
        {
            return GetCitySLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CitySLE	



    // Methods
    private __Usual GetCmte2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCmte2SLE;
        return SELF2;
    }

    public virtual __Usual Cmte2SLE
    { // PROPERTY ACCESS ASSIGN - Access Cmte2SLE
        
        get
        {
            return GetCmte2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access Cmte2SLE	



    // Methods
    private __Usual GetCmteSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCmteSLE;
        return SELF2;
    }

    public virtual __Usual CmteSLE
    { // PROPERTY ACCESS ASSIGN - Access CmteSLE
        
        get
        {
            return GetCmteSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CmteSLE	



    // Methods
    private __Usual GetID2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCID2SLE;
        return SELF2;
    }

    public virtual __Usual ID2SLE
    { // PROPERTY ACCESS ASSIGN - Access ID2SLE
        
        get
        {
            return GetID2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access ID2SLE	



    // Methods
    private __Usual GetIDSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCIDSLE;
        return SELF2;
    }

    public virtual __Usual IDSLE
    { // PROPERTY ACCESS ASSIGN - Access IDSLE
        
        get
        {
            return GetIDSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access IDSLE	



    // Methods
    private __Usual GetState2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCState2SLE;
        return SELF2;
    }

    /// <summary>
    /// Returns the second set's state control, the one PostInit gave to oDCZip2SLE.
    /// </summary>
    public virtual __Usual State2SLE
    { // PROPERTY ACCESS ASSIGN - Access State2SLE
        
        get
        {
            return GetState2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access State2SLE	



    // Methods
    private __Usual GetStateSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCStateSLE;
        return SELF2;
    }

    /// <summary>
    /// Returns the first set's state control, the one PostInit gave to oDCZipSLE.
    /// </summary>
    public virtual __Usual StateSLE
    { // PROPERTY ACCESS ASSIGN - Access StateSLE
        
        get
        {
            return GetStateSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access StateSLE	



    // Methods
    private __Usual GetStreet2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCStreet2SLE;
        return SELF2;
    }

    public virtual __Usual Street2SLE
    { // PROPERTY ACCESS ASSIGN - Access Street2SLE
        
        get
        {
            return GetStreet2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access Street2SLE	



    // Methods
    private __Usual GetStreetSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCStreetSLE;
        return SELF2;
    }

    public virtual __Usual StreetSLE
    { // PROPERTY ACCESS ASSIGN - Access StreetSLE
        
        get
        {
            return GetStreetSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access StreetSLE	



    // Methods
    private __Usual GetYearSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCYearSLE;
        return SELF2;
    }

    public virtual __Usual YearSLE
    { // PROPERTY ACCESS ASSIGN - Access YearSLE
        
        get
        {
            return GetYearSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access YearSLE	



    // Methods
    private __Usual GetZip2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCZip2SLE;
        return SELF2;
    }

    public virtual __Usual Zip2SLE
    { // PROPERTY ACCESS ASSIGN - Access Zip2SLE
        
        get
        {
            return GetZip2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access Zip2SLE	



    // Methods
    private __Usual GetZipSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCZipSLE;
        return SELF2;
    }

    /// <summary>
    /// Read-only. This zip control already holds its state control from PostInit.
    /// </summary>
    public virtual __Usual ZipSLE
    { // PROPERTY ACCESS ASSIGN - Access ZipSLE
        
        get
        {
            return GetZipSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access ZipSLE	

}

public partial class Tab2Name : XTabPage
{

    protected XTextSLE oDCCandPrefixSLE;
    protected XTextSLE oDCCandFNameSLE;
    protected XTextSLE oDCCandMNameSLE;
    protected XTextSLE oDCCandLNameSLE;
    protected XTextSLE oDCCandSuffixSLE;
    protected XTextSLE oDCCandAddr1SLE;
    protected XTextSLE oDCCandAddr2SLE;
    protected XTextSLE oDCCandCitySLE;
    protected XStateSLE oDCCandStateSLE;
    protected XTextSLE oDCCandZipSLE;
    protected XCheckBox oDCAddrChangeCBX;
    protected XTextSLE oDCCandIDSLE;
    protected XFedPartySLE oDCPartySLE;
    protected XArraySLE oDCOfficeSLE;
    protected XStateSLE oDCStateSLE;
    protected XTextSLE oDCDistrictSLE;
    /// <summary>
    /// The only control ButtonClick reacts to. Its state decides whether oDCOriginalSLE and
    /// oDCAmendSeqSLE are enabled.
    /// </summary>
    protected CheckBox oDCAmendedCBX;
    protected XTextSLE oDCOriginalSLE;
    protected XNumberSLE oDCAmendSeqSLE;
    protected GroupBox oDCAmendedGB;
    protected XNumberSLE oDCPrimarySLE;
    protected XNumberSLE oDCGeneralSLE;
    protected GroupBox oDCExpendGB;
    protected FixedText oDCPrefixFx;
    protected FixedText oDCFirstNameFx;
    protected FixedText oDCMNameFx;
    protected FixedText oDCLastNameFx;
    protected FixedText oDCSuffixFx;
    protected FixedText oDCAddrFx;
    protected FixedText oDCCityFx;
    protected FixedText oDCCandIDFx;
    protected FixedText oDCPartyFx;
    protected FixedText oDCOfficeFx;
    protected FixedText oDCStateFx;
    protected FixedText oDCDistrictFx;
    protected FixedText oDCExpendFx;
    protected FixedText oDCPrimaryFx;
    protected FixedText oDCGeneralFx;
    protected XFixedText oDCSequenceFx;
    protected XFixedText oDCOriginalFx;

    // Methods
    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(/*PARAMETERS*/params __Usual[] x)
    {
        __Usual oControlEvent;
        Control oControl;
        int dwLenx;
        if (x == null) { dwLenx = 0;} else { dwLenx = ((__Usual[])x).Length;	} int sw1 = dwLenx;
        __Usual uuControlEvent;
        uuControlEvent = (sw1 >= 1)? x[ 0]: __Usual._NIL;oControlEvent= uuControlEvent;
        // The clicked control is read from the event's Control property, and it is null when no
        // event was passed.
        oControl = (Control)(!XSharp.RT.Functions.IsNil(oControlEvent)? __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")): null);
        // The base handler runs before SkipEdit is checked, so SkipEdit only stops the amendment
        // logic below.
        base.ButtonClick(new __Usual[] {oControlEvent});
        if (SkipEdit)
        {
            return __Usual._NIL;
        }
        // Buttons are told apart by their name symbol. A click on any other button returns without
        // changes.
        if (oControl.NameSym == FormSymbols._amendedcbx)
        {
            // When the box is checked, the original and sequence fields are enabled for entry.
            if (oDCAmendedCBX.Checked == (__Usual)true)
            {
                oDCOriginalSLE.Enable();
                oDCAmendSeqSLE.Enable();
            }
            else
            {
                // Unchecking clears both fields before disabling them, so no earlier values
                // remain. The text field gets the empty result of Space(0) and the number field
                // gets 0.
                oDCOriginalSLE.Buffer = XSharp.Core.Functions.Space(0);
                oDCAmendSeqSLE.Buffer = 0;
                oDCOriginalSLE.Disable();
                oDCAmendSeqSLE.Disable();
            }
        }
        return __Usual._NIL;
    }


    // Methods
    private __Usual GetAddrChangeCBX()
    {
        __Usual SELF2;
        SELF2 = this.oDCAddrChangeCBX;
        return SELF2;
    }

    /// <summary>
    /// Each control on this page is exposed through a private getter and a read-only property that
    /// returns it as __Usual.
    /// </summary>
    public virtual __Usual AddrChangeCBX
    { // PROPERTY ACCESS ASSIGN - Access AddrChangeCBX
        
        get
        {
            return GetAddrChangeCBX();
        }
    } // PROPERTY ACCESS ASSIGN - Access AddrChangeCBX	



    // Methods
    private __Usual GetAmendedCBX()
    {
        __Usual SELF2;
        SELF2 = this.oDCAmendedCBX;
        return SELF2;
    }

    /// <summary>
    /// Read-only access to the checkbox whose clicks ButtonClick handles.
    /// </summary>
    public virtual __Usual AmendedCBX
    { // PROPERTY ACCESS ASSIGN - Access AmendedCBX
        
        get
        {
            return GetAmendedCBX();
        }
    } // PROPERTY ACCESS ASSIGN - Access AmendedCBX	



    // Methods
    private __Usual GetAmendSeqSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCAmendSeqSLE;
        return SELF2;
    }

    /// <summary>
    /// Holds 0 after the amended box has been unchecked through ButtonClick.
    /// </summary>
    public virtual __Usual AmendSeqSLE
    { // PROPERTY ACCESS ASSIGN - Access AmendSeqSLE
        
        get
        {
            return GetAmendSeqSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access AmendSeqSLE	



    // Methods
    private __Usual GetCandAddr1SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandAddr1SLE;
        return SELF2;
    }

    public virtual __Usual CandAddr1SLE
    { // PROPERTY ACCESS ASSIGN - Access CandAddr1SLE
        
        get
        {
            return GetCandAddr1SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandAddr1SLE	



    // Methods
    private __Usual GetCandAddr2SLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandAddr2SLE;
        return SELF2;
    }

    public virtual __Usual CandAddr2SLE
    { // PROPERTY ACCESS ASSIGN - Access CandAddr2SLE
        
        get
        {
            return GetCandAddr2SLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandAddr2SLE	



    // Methods
    private __Usual GetCandCitySLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandCitySLE;
        return SELF2;
    }

    public virtual __Usual CandCitySLE
    { // PROPERTY ACCESS ASSIGN - Access CandCitySLE
        
        get
        {
            return GetCandCitySLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandCitySLE	



    // Methods
    private __Usual GetCandFNameSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandFNameSLE;
        return SELF2;
    }

    public virtual __Usual CandFNameSLE
    { // PROPERTY ACCESS ASSIGN - Access CandFNameSLE
        
        get
        {
            return GetCandFNameSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandFNameSLE	



    // Methods
    private __Usual GetCandIDSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandIDSLE;
        return SELF2;
    }

    public virtual __Usual CandIDSLE
    { // PROPERTY ACCESS ASSIGN - Access CandIDSLE
        
        get
        {
            return GetCandIDSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandIDSLE	



    // Methods
    private __Usual GetCandLNameSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandLNameSLE;
        return SELF2;
    }

    public virtual __Usual CandLNameSLE
    { // PROPERTY ACCESS ASSIGN - Access CandLNameSLE
        
        get
        {
            return GetCandLNameSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandLNameSLE	



    // Methods
    private __Usual GetCandMNameSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandMNameSLE;
        return SELF2;
    }

    public virtual __Usual CandMNameSLE
    { // PROPERTY ACCESS ASSIGN - Access CandMNameSLE
        
        get
        {
            return GetCandMNameSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandMNameSLE	



    // Methods
    private __Usual GetCandPrefixSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandPrefixSLE;
        return SELF2;
    }

    public virtual __Usual CandPrefixSLE
    { // PROPERTY ACCESS ASSIGN - Access CandPrefixSLE
        
        get
        {
            return GetCandPrefixSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandPrefixSLE	



    // Methods
    private __Usual GetCandStateSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandStateSLE;
        return SELF2;
    }

    public virtual __Usual CandStateSLE
    { // PROPERTY ACCESS ASSIGN - Access CandStateSLE
        
        get
        {
            return GetCandStateSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandStateSLE	



    // Methods
    private __Usual GetCandSuffixSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandSuffixSLE;
        return SELF2;
    }

    public virtual __Usual CandSuffixSLE
    { // PROPERTY ACCESS ASSIGN - Access CandSuffixSLE
        
        get
        {
            return GetCandSuffixSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandSuffixSLE	



    // Methods
    private __Usual GetCandZipSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCCandZipSLE;
        return SELF2;
    }

    public virtual __Usual CandZipSLE
    { // PROPERTY ACCESS ASSIGN - Access CandZipSLE
        
        get
        {
            return GetCandZipSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access CandZipSLE	



    // Methods
    private __Usual GetDistrictSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCDistrictSLE;
        return SELF2;
    }

    public virtual __Usual DistrictSLE
    { // PROPERTY ACCESS ASSIGN - Access DistrictSLE
        
        get
        {
            return GetDistrictSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access DistrictSLE	



    // Methods
    private __Usual GetGeneralSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCGeneralSLE;
        return SELF2;
    }

    public virtual __Usual GeneralSLE
    { // PROPERTY ACCESS ASSIGN - Access GeneralSLE
        
        get
        {
            return GetGeneralSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access GeneralSLE	



    // Methods
    private __Usual GetOfficeSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCOfficeSLE;
        return SELF2;
    }

    public virtual __Usual OfficeSLE
    { // PROPERTY ACCESS ASSIGN - Access OfficeSLE
        
        get
        {
            return GetOfficeSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access OfficeSLE	



    // Methods
    private __Usual GetOriginalSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCOriginalSLE;
        return SELF2;
    }

    /// <summary>
    /// Enabled, or cleared and disabled, by ButtonClick according to the amended checkbox.
    /// </summary>
    public virtual __Usual OriginalSLE
    { // PROPERTY ACCESS ASSIGN - Access OriginalSLE
        
        get
        {
            return GetOriginalSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access OriginalSLE	



    // Methods
    private __Usual GetPartySLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCPartySLE;
        return SELF2;
    }

    public virtual __Usual PartySLE
    { // PROPERTY ACCESS ASSIGN - Access PartySLE
        
        get
        {
            return GetPartySLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access PartySLE	



    // Methods
    private __Usual GetPrimarySLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCPrimarySLE;
        return SELF2;
    }

    public virtual __Usual PrimarySLE
    { // PROPERTY ACCESS ASSIGN - Access PrimarySLE
        
        get
        {
            return GetPrimarySLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access PrimarySLE	



    // Methods
    private __Usual GetStateSLE()
    {
        __Usual SELF2;
        SELF2 = this.oDCStateSLE;
        return SELF2;
    }

    /// <summary>
    /// Returns oDCStateSLE, a separate field from oDCCandStateSLE, which CandStateSLE returns.
    /// </summary>
    public virtual __Usual StateSLE
    { // PROPERTY ACCESS ASSIGN - Access StateSLE
        
        get
        {
            return GetStateSLE();
        }
    } // PROPERTY ACCESS ASSIGN - Access StateSLE	

}
