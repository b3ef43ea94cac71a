// XOutputFile: the state of a merge work file writer that XMergeFileRec fills, worked out from
// XMergeFileRec and its callers (MergeNewWindow, FileSearch, ClientAccountMain, CamLinkWindow,
// ExpTrnWindow): the work file, the master files the rows are read from, the merge fields of the
// work file (rows of XMergeFields plus a value column) and the options of the run.
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class XOutputFile
{
    /// <summary>
    /// The merge fields of the work file: one row per XMergeFields row whose name is a field of
    /// the work file (0 selected, 1 position, 2 name, 3 size, 4 kind, 5 sub-index, 6 master field,
    /// 7 help), with column 8 holding the value of the row being built. The electronic selector
    /// rows (votes, poll) come last, after nLen1 rows; one more row past nLength takes the writes
    /// of fields the work file lacks.
    /// </summary>
    protected __Array aMergeFields;
    protected uint nLength;
    protected uint nLen1;

    protected XUseFile oMaster;
    protected XUseFile oMastr2;
    protected XUseFile oMasSup;
    protected XUseFile oXopnKsh;
    protected XFixedText oFxInfo;
    protected string cAlias = "";
    protected byte nStyle;
    protected __Array aCounty;

    // The record being written: set by InitValues.
    protected string cType = "";
    protected string cKey = "";
    protected uint nClient;
    protected string cCode = "";
    protected string cDesc = "";
    protected string cDate = "";
    protected __Float nAmount;
    protected uint nRecord;

    // The fields of the activity file that the code columns are read from.
    protected __Symbol sCode;
    protected __Symbol sDate;
    protected __Symbol sAmt;

    // Options of the run.
    protected string cHomeWork = "";
    protected bool lAddSpouse;
    protected bool lFirstGreeting;
    protected bool lEmpIncl;
    protected bool lBothPAddr;
    protected bool lAllEmail;
    protected bool lFaxList;
    protected bool lComments;
    protected bool lDoTreas;
    protected bool lElectToAdd;
    protected bool lCodeFields;

    /// <summary>
    /// (cStyle, oWorkFile, cAlias, oMaster, oMastr2, oMasSup, oFxInfo): cStyle is the name style
    /// of the envelope name (XMakeName); cAlias names the activity file the code columns come
    /// from: "SEA" the search file, "XOPN" an open-item file, "MASTER" none.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cStyle", "oWorkFile", "cAlias", "oMaster", "oMastr2", "oMasSup", "oFxInfo" })]
    public XOutputFile(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        nStyle = (byte)(nArgs >= 1 && IsString(args[0]) ? Val((string)args[0]) : 0);
        cAlias = nArgs >= 3 && IsString(args[2]) ? Upper(AllTrim((string)args[2])) : "";
        oMaster = nArgs >= 4 ? __Usual.ToObject(args[3]) as XUseFile : null;
        oMastr2 = nArgs >= 5 ? __Usual.ToObject(args[4]) as XUseFile : null;
        oMasSup = nArgs >= 6 ? __Usual.ToObject(args[5]) as XUseFile : null;
        oFxInfo = nArgs >= 7 ? __Usual.ToObject(args[6]) as XFixedText : null;
        aCounty = CountyArr(GLOcBRNSTATE);

        if (cAlias == "SEA")
        {
            sCode = FieldNames._scode;
            sDate = new __Symbol("SDATE");
            sAmt = new __Symbol("SAMT");
        }
        else
        {
            sCode = FieldNames._ocode;
            sDate = FieldNames._odate;
            sAmt = FieldNames.OrderAmount;
        }
        nAmount = 0;
    }

    /// <summary>Takes the merge fields of oWorkFile (see aMergeFields).</summary>
    protected void LoadMergeFields(DataServer oWorkFile)
    {
        __Array aAll = XMergeFields();
        __Array aElect = new __Array();
        __Array aRow;
        uint n;

        aMergeFields = new __Array();
        for (n = 1; n <= ALen(aAll); n++)
        {
            aRow = AClone((__Array)aAll[(int)n - 1]);
            if (oWorkFile == null || (int)oWorkFile.FieldPos(aRow[2]) == 0)
            {
                continue;
            }
            AAdd(aRow, Space(0));
            if (__Usual.__InexactEquals(aRow[6], FieldNames._fvotes) || __Usual.__InexactEquals(aRow[6], FieldNames._fpoll))
            {
                AAdd(aElect, aRow);
            }
            else
            {
                AAdd(aMergeFields, aRow);
            }
        }
        nLen1 = ALen(aMergeFields);
        for (n = 1; n <= ALen(aElect); n++)
        {
            AAdd(aMergeFields, aElect[(int)n - 1]);
        }
        nLength = ALen(aMergeFields);
        lElectToAdd = nLength > nLen1;
        AAdd(aMergeFields, new __Array(new __Usual[] { false, 0, "", 0, 0, 0, 0, "", Space(0) }));
    }

    /// <summary>The 1-based row of the merge field cName, 0 when the work file lacks it.</summary>
    protected uint MergeFieldPos(string cName)
    {
        uint n;
        for (n = 1; n <= nLength; n++)
        {
            if ((string)aMergeFields[(int)n - 1, 2] == cName)
            {
                return n;
            }
        }
        return 0;
    }

    public virtual __Usual AddSpouse
    {
        get { return lAddSpouse; }
        set { lAddSpouse = (bool)value; }
    }

    public virtual __Usual FirstGreeting
    {
        get { return lFirstGreeting; }
        set { lFirstGreeting = (bool)value; }
    }

    public virtual __Usual EmpIncl
    {
        get { return lEmpIncl; }
        set { lEmpIncl = (bool)value; }
    }

    /// <summary>A PAC/company contact also gets a row with the address of its second person.</summary>
    public virtual __Usual BothPAddr
    {
        get { return lBothPAddr; }
        set { lBothPAddr = (bool)value; }
    }

    public virtual __Usual AllEmail
    {
        get { return lAllEmail; }
        set { lAllEmail = (bool)value; }
    }

    /// <summary>The address choice of the run: "H" home, "W" work, "B" both (blank: the record's own).</summary>
    public virtual __Usual HomeWork
    {
        get { return cHomeWork; }
        set { cHomeWork = IsString(value) ? (string)value : AsString(value); }
    }

    public virtual __Usual XopnKsh
    {
        get { return new __Usual((object)oXopnKsh); }
        set { oXopnKsh = __Usual.ToObject(value) as XUseFile; }
    }

    /// <summary>
    /// Writes the merge rows of the contact set by InitValues: the first pass, and for a
    /// PAC/company with BothPAddr or AllEmail the second pass with its second person.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cAbbr", "cAbbr2" })]
    public virtual __Usual MakeNewRec(params __Usual[] args)
    {
        __Usual cAbbr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cAbbr2 = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
        __Usual nRet = MakeNewRec2(cAbbr, cAbbr2, 1);
        if ((lBothPAddr || lAllEmail) && cKey == "P")
        {
            MakeNewRec2(cAbbr, cAbbr2, 2);
        }
        return nRet;
    }

    /// <summary>
    /// Fills the seven values by reference from the contact: phone 1 to 3, cell, fax and e-mail
    /// from the master record, the additional e-mail from its MASTR2 record. True when the
    /// contact has a fax number (a fax list skips the others).
    /// </summary>
    protected __Usual AlphaPhone(__Usual[] aPhones)
    {
        aPhones[0] = RTrim(AsString(oMaster.FIELDGET("FT1")));
        aPhones[1] = RTrim(AsString(oMaster.FIELDGET("FT2")));
        aPhones[2] = RTrim(AsString(oMaster.FIELDGET("FT3")));
        aPhones[3] = RTrim(AsString(oMaster.FIELDGET("FCELL")));
        aPhones[4] = RTrim(AsString(oMaster.FIELDGET("FFAX")));
        aPhones[5] = RTrim(AsString(oMaster.FIELDGET("FEMAIL")));
        aPhones[6] = Space(0);
        if (oMastr2 != null && __Usual.__InexactEquals(oMastr2.FIELDGET("FANO"), nClient) && !(bool)oMastr2.EoF)
        {
            aPhones[6] = RTrim(AsString(oMastr2.FIELDGET("FEMAIL")));
        }
        return !Empty(aPhones[4]);
    }

    /// <summary>The code columns of a master row (type "M"): the entry date of the record.</summary>
    protected void AlphaDate()
    {
        cCode = Space(10);
        cDesc = Space(0);
        cDate = DToC((__Date)oMaster.FIELDGET("FEDATE"));
        nAmount = 0;
    }
}
