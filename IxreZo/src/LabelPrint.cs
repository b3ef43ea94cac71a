/*
 * Prints one mailing label per client number found in a scan file, taking names and addresses from
 * the master files. InitValues must run first. It stores the scan server, the file type and the
 * progress controls, picks the field symbols, and reads the master files and the style, format and
 * address choices from the parent window. PrinterExpose then walks the scan file, loads each
 * client number and its two user fields into shared fields, and calls LNamePrint. LNamePrint calls
 * FillFields to set cKey, NameLine and the F_ and T_ values before writing the label lines.
 */
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;
using Rpt = ZipCodes.Functions;

public class LabelPrint : XPrintLabel
{
    /// <summary>
    /// InitValues chooses these field symbols by file type, and PrinterExpose reads the client
    /// number and both user fields from each scan record through them.
    /// </summary>
    private XSharp.__Symbol sAnoField, sUdef1, sUdef5;
    /// <summary>
    /// Static, so every instance shares one row counter. LNamePrint resets it to nTLine at the
    /// start of each label, and each printed line post-increments it.
    /// </summary>
    internal static int rowIndex = 0;
    /// <summary>
    /// Static text for the right-hand cell of the profile line written by LNamePrint.
    /// </summary>
    internal static string cellText = "";
    private string cKey = "";                          // Chkurr() check string
    /// <summary>
    /// PrinterExpose sets this from each scan record before calling LNamePrint, and FillFields
    /// seeks the master files by it.
    /// </summary>
    private uint nClient = 0;                          // Client to print header from (for scope chk)
    /// <summary>
    /// oServer is the scan file that PrinterExpose walks. InitValues takes oMaster and oMastr2 from
    /// the parent window, and oMaster is the server handed to LNamePrint and FillFields.
    /// </summary>
    private XUseFile oServer, oMaster, oMastr2;        // RDD Pointers
    private byte nFormat;                              // N-Style option flag
    private byte nStyle;                               // 1=Business n-style 2=Social n-style
    private string cHomeWork = "";                     // Work or Home n-style flag

    // progress window variables
    private XFixedText oFxProgress;                    // fixed text for printer status
    private XProgressBar oPrintBar;                    // progress bar
    private string cFtype = "";     // SALES (S) or LIBRARY (L) file type
    private string NameLine = "";

    /// <summary>
    /// Primary person fields filled by FillFields, from the master file or, for library files, from
    /// the scan record. LNamePrint prints them for key 2 and for unknown keys.
    /// </summary>
    private string F_LOOKUP = "", F_COMPANY = "", F_PREF = "", F_ADI = "", F_MNAME = "", F_SOY = "", F_SUFF = "",
            F_ADDR1 = "", F_ADDR2 = "", F_CTY = "", F_STATE = "", F_ZIP = "", F_TITLE = "", F_EMPL = "", F_EMPADD = "", F_EMPADD2 = "", F_EMPCTY = "",
            F_EMPST = "", F_EMPZIP = "";
    /// <summary>
    /// Raw user-field values that PrinterExpose copies from the scan record. F_UDEF5 is printed
    /// only when its type is a date.
    /// </summary>
    private XSharp.__Usual F_UDEF1, F_UDEF5;

    /// <summary>
    /// Second person's values, read from oMastr2 on the key 2 path. LNamePrint falls back to them
    /// only when every F_ field it tests is blank.
    /// </summary>
    private string T_PREF = "", T_ADI = "", T_SOY = "", T_TITLE = "", T_ADDR1 = "", T_ADDR2 = "", T_CITY = "", T_STATE = "", T_ZIP = "";

    /// <summary>
    /// Arguments go straight to XPrintLabel and no fields are set here, so InitValues must be
    /// called before printing.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "nLabelForm" })]
    public LabelPrint(params XSharp.__Usual[] args) : base(args)
    {
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMainServer" })]
    public virtual XSharp.__Usual FillFields(params XSharp.__Usual[] args)
    {
        XSharp.__Usual oMainServer = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;

        // Clears the derived values so nothing from the previous client carries into this label.
        // The branch that runs below overwrites most F_ name and address fields.
        F_COMPANY = CoreFn.Space(0);
        NameLine = CoreFn.Space(0);
        F_TITLE = CoreFn.Space(0);
        F_EMPL = CoreFn.Space(0);
        F_EMPADD = CoreFn.Space(0);
        F_EMPADD2 = CoreFn.Space(0);
        F_EMPCTY = CoreFn.Space(0);
        F_EMPST = CoreFn.Space(0);
        F_EMPZIP = CoreFn.Space(0);
        T_PREF = CoreFn.Space(0);
        T_ADI = CoreFn.Space(0);
        T_SOY = CoreFn.Space(0);
        T_TITLE = CoreFn.Space(0);
        T_ADDR1 = CoreFn.Space(0);
        T_ADDR2 = CoreFn.Space(0);
        T_CITY = CoreFn.Space(0);
        T_STATE = CoreFn.Space(0);
        T_ZIP = CoreFn.Space(0);

        // Common fields
        if (cFtype != "L")
        {
            // Seeks only when the current master record's client number differs from nClient. A
            // failed seek falls back to seeking client 0.
            if (XSharp.__Usual.__InexactNotEquals(RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fano), nClient))
            {
                if (!(bool)RtFn.Send(oMainServer, "Seek", nClient, false, false))
                {
                    RtFn.Send(oMainServer, "Seek", 0, false, false);
                }
            }
            // The key picks the layout. Key 1 prints the client's own block, key 2 the spouse
            // block, and any other key the plain name, first address line and city line.
            cKey      = Rpt.XGetKey(nClient, (XUseFile)XSharp.__Usual.ToObject(oMainServer));
            F_PREF   = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fpref);
            F_ADI    = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._ffirst);
            F_MNAME  = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fmiddle);
            F_SOY    = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._flast);
            F_ADDR1  = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._faddr1);
            F_ADDR2  = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._faddr2);
            F_CTY    = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fcity);
            F_STATE  = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fstate);
            F_ZIP    = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fzip);
            // nFormat comes from the PFormCMB value read in InitValues. The employer fields are
            // filled only when the key is 1 and Rpt.GLOoIVMASTR2 has a record for nClient.
            if (nFormat > 4)    // Business format include Employee info
            {
                F_TITLE = CoreFn.Space(0);
                F_EMPL = CoreFn.Space(0);
                F_EMPADD = CoreFn.Space(0);
                F_EMPADD2 = CoreFn.Space(0);
                F_EMPCTY = CoreFn.Space(0);
                F_EMPST = CoreFn.Space(0);
                F_EMPZIP = CoreFn.Space(0);
                if (RtFn.__StringEquals(cKey, "1"))  // EMPLOYEE NAME
                {
                    // Title and company come from the main server. The address parts come from the
                    // Rpt.GLOoIVMASTR2 record found by the seek, each right-trimmed.
                    if ((bool)Rpt.GLOoIVMASTR2.Seek(nClient, false, false))
                    {
                        F_TITLE = CoreFn.RTrim((string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._ftitle));
                        F_EMPL  = CoreFn.RTrim((string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fcompany));
                        F_EMPADD = CoreFn.RTrim((string)Rpt.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr1));
                        F_EMPADD2 = CoreFn.RTrim((string)Rpt.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._faddr2));
                        F_EMPCTY = CoreFn.RTrim((string)Rpt.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fcity));
                        F_EMPST = CoreFn.RTrim((string)Rpt.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fstate));
                        F_EMPZIP = CoreFn.RTrim((string)Rpt.GLOoIVMASTR2.FIELDGET(FormFieldSymbols._fzip));
                    }
                }
            }
            // end business format
        }
        else  // Library Files
        {
            // Library files carry the key and every name and address part on the scan record
            // itself, so no seek is made here.
            cKey      = (string)oServer.FIELDGET(FormFieldSymbols._key);
            F_PREF   = (string)oServer.FIELDGET(FormFieldSymbols._prefix);
            F_SOY    = (string)oServer.FIELDGET(FormFieldSymbols._lastname);
            F_ADI    = (string)oServer.FIELDGET(FormFieldSymbols._firstname);
            F_MNAME  = (string)oServer.FIELDGET(FormFieldSymbols._mname);
            F_SUFF   = (string)oServer.FIELDGET(FormFieldSymbols._suffix);
            F_TITLE  = (string)oServer.FIELDGET(FormFieldSymbols._title);
            F_ADDR1  = (string)oServer.FIELDGET(FormFieldSymbols._address1);
            F_ADDR2  = (string)oServer.FIELDGET(FormFieldSymbols._address2);
            F_CTY    = (string)oServer.FIELDGET(FormFieldSymbols._city);
            F_STATE  = (string)oServer.FIELDGET(FormFieldSymbols._state);
            F_ZIP    = (string)oServer.FIELDGET(FormFieldSymbols._zip);
        }
        // end all common fields

        // create fields
        if (RtFn.__StringEquals(cKey, "1"))
        {
            // Key 1 path. LNamePrint prints Rpt.C_COMPANY, C_ADDR1 and C_ADDR2, then a line of
            // C_CITY, C_STATE and C_ZIP. The library branch fills these from the scan record and
            // leaves company empty. Other file types pass the master server and the home/work
            // choice to Rpt.XCAddr.
            if (cFtype != "L")  // get client n-style
            {
                Rpt.XCAddr((XUseFile)XSharp.__Usual.ToObject(oMainServer), cHomeWork);
            }
            else     // Library file option
            {
                Rpt.C_COMPANY = CoreFn.Space(0);
                Rpt.C_TITLE = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._title));
                Rpt.C_ADDR1 = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._address1));
                Rpt.C_ADDR2 = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._address2));
                Rpt.C_CITY = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._city));
                Rpt.C_STATE = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._state));
                Rpt.C_ZIP = CoreFn.AllTrim((string)oServer.FIELDGET(FormFieldSymbols._zip));
            }
            if (cFtype == "L")    // Library file
            {
                // Library files use the _envname field as the name line.
                NameLine = CoreFn.RTrim((string)oServer.FIELDGET(FormFieldSymbols._envname));
            }
            else
            {
                // The suffix is read here because the common block does not read it for
                // non-library files. XMakeName builds the line in the nStyle read by InitValues.
                F_SUFF = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fsuff);
                F_MNAME  = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fmiddle);
                NameLine = Rpt.XMakeName(F_PREF, F_ADI, F_MNAME, F_SOY, F_SUFF, 0, nStyle);
            }
        }
        else if (cKey == "2")      //   Spouse check mark = 2 in the KEY field
        {
            if (cFtype == "L")    // Library file
            {
                F_COMPANY = (string)oServer.FIELDGET(FormFieldSymbols._company);
                NameLine = CoreFn.RTrim((string)oServer.FIELDGET(FormFieldSymbols._envname));
            }
            else
            {
                F_COMPANY = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._fcompany);

                // When oMastr2 has nClient, the client's title and the second person's name and
                // address are loaded; otherwise the T_ values are cleared. F_TITLE stays empty
                // when the seek fails, because it was cleared at the top of the method.
                if ((bool)oMastr2.Seek(nClient, false, false))
                {
                    F_TITLE = (string)RtFn.Send(oMainServer, "FIELDGET", FormFieldSymbols._ftitle);
                    T_PREF  = (string)oMastr2.FIELDGET(FormFieldSymbols._fpref);
                    T_ADI   = (string)oMastr2.FIELDGET(FormFieldSymbols._ffirst);
                    T_SOY   = (string)oMastr2.FIELDGET(FormFieldSymbols._flast);
                    T_TITLE = (string)oMastr2.FIELDGET(FormFieldSymbols._ftitle);
                    T_ADDR1 = (string)oMastr2.FIELDGET(FormFieldSymbols._faddr1);
                    T_ADDR2 = (string)oMastr2.FIELDGET(FormFieldSymbols._faddr2);
                    T_CITY  = (string)oMastr2.FIELDGET(FormFieldSymbols._fcity);
                    T_STATE = (string)oMastr2.FIELDGET(FormFieldSymbols._fstate);
                    T_ZIP   = (string)oMastr2.FIELDGET(FormFieldSymbols._fzip);
                }
                else
                {
                    T_PREF  =
                    T_ADI   =
                    T_SOY   =
                    T_TITLE =
                    T_ADDR1 =
                    T_ADDR2 =
                    T_CITY  =
                    T_STATE =
                    T_ZIP   = CoreFn.Space(0);
                }
                // The name is built with no middle name, and F_TITLE sits where the key 1 call
                // passes the suffix.
                NameLine = Rpt.XMakeName(F_PREF, F_ADI, "", F_SOY, F_TITLE, 0, nStyle);
            }
        }

        return XSharp.__Usual._NIL;
    }
    // end FillFields **************************************************************

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oServer", "cFType", "oFxProgress", "oPrintBar" })]
    public virtual XSharp.__Usual InitValues(params XSharp.__Usual[] args)
    {
        // Missing trailing arguments become NIL.
        int count = args != null ? args.Length : 0;
        XSharp.__Usual oServer = count >= 1 ? args[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cFType = count >= 2 ? args[1] : XSharp.__Usual._NIL;
        XSharp.__Usual oFxProgress = count >= 3 ? args[2] : XSharp.__Usual._NIL;
        XSharp.__Usual oPrintBar = count >= 4 ? args[3] : XSharp.__Usual._NIL;

        this.oServer = (XUseFile)XSharp.__Usual.ToObject(oServer);
        this.cFtype = (string)cFType;
        this.oFxProgress = (XFixedText)XSharp.__Usual.ToObject(oFxProgress);
        this.oPrintBar = (XProgressBar)XSharp.__Usual.ToObject(oPrintBar);
        // Sales files ("S") use the _sano and _sudef symbols. Library and every other type use
        // _filenum and _udef.
        if (RtFn.__StringEquals(cFtype, "S"))
        {
            sAnoField = FormFieldSymbols._sano;
            sUdef1 = FormFieldSymbols._sudef1;
            sUdef5 = FormFieldSymbols._sudef5;
        }
        else
        {
            sAnoField = FormFieldSymbols._filenum;
            sUdef1 = FormFieldSymbols._udef1;
            sUdef5 = FormFieldSymbols._udef5;
        }
        // oParentWD must expose IvMaster, IvMastr2 and a TabSearch object holding NStyleCMB,
        // PFormCMB and AddressCMB, all read late-bound through IVarGet.
        oMaster  = (XUseFile)XSharp.__Usual.ToObject(RtFn.IVarGet(oParentWD, "IvMaster"));
        oMastr2  = (XUseFile)XSharp.__Usual.ToObject(RtFn.IVarGet(oParentWD, "IvMastr2"));
        // Seek uses the active order, so the client-number seeks that FillFields makes on oMaster
        // run on the FILE order.
        oMaster.SetOrder("FILE");
        object oParent = XSharp.__Usual.ToObject(RtFn.IVarGet(oParentWD, "TabSearch"));
        object oStyleCMB = XSharp.__Usual.ToObject(RtFn.IVarGet(oParent, "NStyleCMB"));
        // Combo values are strings that Val turns into numbers, narrowed to a byte. For example, a
        // format value of "5" gives nFormat 5, which turns on the employer block in FillFields.
        nStyle   = (byte)RtFn.Val((string)RtFn.IVarGet(oStyleCMB, "VALUE"));   // Get client n-style for current user
        object oFormat = XSharp.__Usual.ToObject(RtFn.IVarGet(oParent, "PFormCMB"));
        nFormat = (byte)RtFn.Val((string)RtFn.IVarGet(oFormat, "VALUE"));
        cHomeWork = (string)RtFn.IVarGet(XSharp.__Usual.ToObject(RtFn.IVarGet(oParent, "AddressCMB")), "VALUE"); // get address for n-style
        return XSharp.__Usual._NIL;
    }
    // end initalization method *****************************************************

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oMainServer" })]
    public virtual XSharp.__Usual LNamePrint(params XSharp.__Usual[] args)
    {
        XSharp.__Usual oMainServer = args != null && args.Length >= 1 ? args[0] : XSharp.__Usual._NIL;

        // Each label starts at top line nTLine. Lines are written only for non-empty fields (the
        // city line always), so blank fields take no row.
        rowIndex = nTLine;
        FillFields(oMainServer);    // gets everything needed

        // 1=no chk 2=no chk alt 3=chk at end alt 4=chk at end
        if ((Rpt.GLOnPROFILE == 1 || Rpt.GLOnPROFILE == 2) && RtFn.__StringEquals(cKey, "1"))
        {
            // PrinterExpose set F_UDEF1 and F_UDEF5 from the scan record. Under inexact
            // comparison, any value beginning with "L " matches.
            if (XSharp.__Usual.__InexactEquals(F_UDEF1, "L "))
            {
                cellText = "Life Member";
            }
            else if (RtFn.UsualType(F_UDEF5) == (uint)XSharp.__UsualType.Date)
            {
                if (!RtFn.Empty(F_UDEF5))
                {
                    // The cell is the first two characters of the DToC text, a slash, and the
                    // four-digit year from Str2. An empty date leaves the cell empty.
                    cellText = CoreFn.SubStr3(RtFn.DToC((XSharp.__Date)F_UDEF5), 1, 2) + "/" + RtFn.Str2((XSharp.__Float)RtFn.Year((XSharp.__Date)F_UDEF5), 4);
                }
                else
                {
                    cellText = CoreFn.Space(0);
                }
            }
            // Writes the client number with a seven-digit picture at the left column, and the cell
            // text one column before nRCol on the same row. Only the second call advances
            // rowIndex.
            this.FnSay(rowIndex, nLCol, nClient, "9999999", 1, false, false, 32);
            this.FcSay(rowIndex++, nRCol - 1, cellText, XSharp.__Usual._NIL, 2, false, false, 32);
        }

        // FillFields sets F_COMPANY only on the key 2 path and clears it otherwise, so this line
        // appears only on spouse labels.
        if (!RtFn.Empty(F_COMPANY))
        {
            this.FcSay(rowIndex++, nLCol, F_COMPANY, nLWidth, 1, false, false, 34);
        }
        if (RtFn.__StringEquals(cKey, "1"))   //  Client
        {
            if (!RtFn.Empty(NameLine))
            {
                this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(NameLine), nLWidth, 1, false, false, 34);
            }
            if (!RtFn.Empty(Rpt.C_COMPANY))
            {
                this.FcSay(rowIndex++, nLCol, Rpt.C_COMPANY, nLWidth, 1, false, false, 34);
            }
            if (!RtFn.Empty(Rpt.C_ADDR1))
            {
                this.FcSay(rowIndex++, nLCol, Rpt.C_ADDR1, nLWidth, 1, false, false, 34);
            }
            if (!RtFn.Empty(Rpt.C_ADDR2))
            {
                this.FcSay(rowIndex++, nLCol, Rpt.C_ADDR2, nLWidth, 1, false, false, 34);
            }
            // The city line is printed even when blank. It is the right-trimmed city, two spaces,
            // the state, two spaces and the zip, so "CITY", "ST" and "ZIP" give "CITY  ST  ZIP".
            this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(Rpt.C_CITY) + CoreFn.Space(2) + Rpt.C_STATE + CoreFn.Space(2) + Rpt.C_ZIP, nLWidth, 1, false, false, 34);
        }
        else if (RtFn.__StringEquals(cKey, "2"))     // SPOUSE NAME
        {
            // The F_ fields are tested as one string. Empty is true for an all-blank string, so
            // the T_ values are used only when every one of these fields is blank.
            if (!RtFn.Empty(F_PREF + F_ADI + F_SOY + F_TITLE + F_ADDR1 + F_ADDR2 + F_CTY + F_STATE + F_ZIP))     // something to label
            {
                if (!RtFn.Empty(NameLine))
                {
                    this.FcSay(rowIndex++, nLCol, NameLine, nLWidth, 1, false, false, 34);
                }
                if (!RtFn.Empty(F_ADDR1))
                {
                    this.FcSay(rowIndex++, nLCol, F_ADDR1, nLWidth, 1, false, false, 34);
                }
                if (!RtFn.Empty(F_ADDR2))
                {
                    this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(F_ADDR2), nLWidth, 1, false, false, 34);
                }
                this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(F_CTY) + CoreFn.Space(2) + F_STATE + CoreFn.Space(2) + F_ZIP, nLWidth, 1, false, false, 34);
            }
            else
            {
                if (!RtFn.Empty(T_PREF + T_ADI + T_SOY + T_TITLE + T_ADDR1 + T_ADDR2 + T_CITY + T_STATE + T_ZIP))
                {
                    if (!RtFn.Empty(T_PREF + T_ADI + T_SOY + T_TITLE))
                    {
                        // The T_ name is built here with no middle name and T_TITLE in the suffix
                        // position, and it is passed no width.
                        this.FcSay(rowIndex++, nLCol, Rpt.XMakeName(T_PREF, T_ADI, "", T_SOY, T_TITLE, 0, nStyle), XSharp.__Usual._NIL, 1, false, false, 34);
                    }
                    if (!RtFn.Empty(T_ADDR1))
                    {
                        this.FcSay(rowIndex++, nLCol, T_ADDR1, nLWidth, 1, false, false, 34);
                    }
                    if (!RtFn.Empty(T_ADDR2))
                    {
                        this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(T_ADDR2), nLWidth, 1, false, false, 34);
                    }
                    this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(T_CITY) + CoreFn.Space(2) + T_STATE + CoreFn.Space(2) + T_ZIP, nLWidth, 1, false, false, 34);
                }
            }
        }
        else
        {
            // Any other key gets only the name line, the first address line and the city line.
            if (!RtFn.Empty(NameLine))
            {
                this.FcSay(rowIndex++, nLCol, NameLine, nLWidth, 1, false, false, 34);
            }
            if (!RtFn.Empty(F_ADDR1))
            {
                this.FcSay(rowIndex++, nLCol, F_ADDR1, nLWidth, 1, false, false, 34);
            }
            this.FcSay(rowIndex++, nLCol, CoreFn.RTrim(F_CTY) + CoreFn.Space(2) + F_STATE + CoreFn.Space(2) + F_ZIP, nLWidth, 1, false, false, 34);
        }

        return XSharp.__Usual._NIL;
    }
    // end LNamePrint ***************************************************************

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override XSharp.__Usual PrinterExpose(params XSharp.__Usual[] args)
    {
        string result;

        // Prints the header and sets the progress text before the scan of oServer starts from its
        // top.
        this.PageHeader();
        result = "End of Report";
        oFxProgress.Buffer = "Generating Report";
        this.ReCalc(96);   // fill bottom label

        oServer.GoTop();     // start new report goto top

        oPrintBar.UnitSize = 1;
        // The bar spans 1 to the record count and advances once per record skipped, so it tracks
        // records rather than labels.
        oPrintBar.Range32 = new XSharp.__Usual((object)new VO.Range(1, oServer.RecCount));

        oPrintBar.Position = 1;         // reset bar
        oPrintBar.Show();

        while (!(bool)oServer.EoF)    // while Not end of main file
        {
            // Gives the application a pass at pending work before lAbortPrint is checked, so an
            // abort takes effect between labels and the status becomes "Interrupted".
            VOGUIClasses.Functions.ApplicationExec(1);
            if (lAbortPrint)
            {
                result = "Interrupted";
                break;
            }

            // For sales files the field value is cast straight to uint. Other types hold text
            // converted with Val, so "0001234" gives 1234.
            nClient   = (uint)(!RtFn.__StringEquals(cFtype, "S") ? RtFn.Val((string)oServer.FIELDGET(sAnoField)) : oServer.FIELDGET(sAnoField));
            F_UDEF1   = oServer.FIELDGET(sUdef1);
            F_UDEF5   = oServer.FIELDGET(sUdef5);

            // Labels are printed from oMaster, which FillFields positions on nClient.
            this.LNamePrint(new XSharp.__Usual((object)oMaster));   // start printing
            // Skips each following record with the same client number, so a run of adjacent
            // records for one client gives one label. The same number appearing again after
            // another client prints again.
            while (XSharp.__Usual.__InexactEquals(nClient, !RtFn.__StringEquals(cFtype, "S") ? RtFn.Val((string)oServer.FIELDGET(sAnoField)) : oServer.FIELDGET(sAnoField))
                   && !(bool)oServer.EoF)   // for loop for same client number
            {
                oServer.Skip(1);
                oPrintBar.Advance(1);      // advance the bar 1 unit
            }

            this.LIncrement();
        }
        // The status shows "End of Report" or "Interrupted", but the method returns
        // lSomethingPrinted, not this text.
        oFxProgress.Buffer = result;
        return lSomethingPrinted;  // way to tell caller if something was printed
    }
}
