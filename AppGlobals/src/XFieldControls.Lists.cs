// The list fields of the program that the windows of AppGlobals, FP2DFM, IxreZo, AlvaFen, GarriVex
// and SELVEVIK declare and no file held, worked
// out from their callers: each is an XArraySLE whose TheArray holds the entries shown (a blank
// entry first, as the program's own lists have it) and whose RefArray holds one row per entry,
// { code, text, … }, in the same order, so that RefArray[ArrayIdx] is the row of the entry shown.
// Buffer is the text shown, Value the code of that entry. The texts come from the program's
// XSay… helpers where it has them.
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>List field whose RefArray rows are { code, text, … }: Value is the code of the entry shown.</summary>
public class XRefListSLE : XArraySLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XRefListSLE(params __Usual[] args) : base(args) { }

    /// <summary>Sets the rows and, from their texts, the entries (TheArray) shown.</summary>
    protected void SetRows(params string[] aPairs)
    {
        __Array aRows = new __Array(new __Usual[0]);
        for (int i = 0; i + 1 < aPairs.Length; i += 2)
        {
            aRows.Add(new __Array(new __Usual[] { aPairs[i], aPairs[i + 1] }));
        }
        RefArray = aRows;
    }

    /// <summary>Sets the entries as texts only: each row is { text, text }.</summary>
    protected void SetEntries(params string[] aTexts)
    {
        __Array aRows = new __Array(new __Usual[0]);
        foreach (string c in aTexts)
        {
            aRows.Add(new __Array(new __Usual[] { c, c }));
        }
        RefArray = aRows;
    }

    /// <summary>The rows; TheArray becomes their texts (the second column).</summary>
    public override __Usual RefArray
    {
        get { return base.RefArray; }
        set
        {
            base.RefArray = value;
            __Array aNames = new __Array(new __Usual[0]);
            for (int i = 1; i <= (int)RT.ALen(aRefArray); i++)
            {
                __Usual uRow = aRefArray[i - 1];
                aNames.Add(RT.IsArray(uRow) && (int)RT.ALen((__Array)uRow) >= 2 ? ((__Array)uRow)[1] : uRow);
            }
            TheArray = aNames;
        }
    }

    /// <summary>The row number (1-based) whose column nCol (1 the code, 2 the text) is cValue (lExact false: begins with it, as VO's =); 0 none.</summary>
    protected int FindRow(string cValue, int nCol, bool lExact = true)
    {
        string cFind = Core.Upper(Core.AllTrim(cValue ?? ""));
        for (int i = 1; i <= (int)RT.ALen(aRefArray); i++)
        {
            __Usual uRow = aRefArray[i - 1];
            if (RT.IsArray(uRow) && (int)RT.ALen((__Array)uRow) >= nCol)
            {
                __Usual uCell = ((__Array)uRow)[nCol - 1];
                string cCell = Core.Upper(Core.AllTrim((string)RT.AsString(uCell)));
                if (lExact ? cCell == cFind : cCell.StartsWith(cFind))
                {
                    return i;
                }
            }
        }
        return 0;
    }

    /// <summary>The text shown; a code assigned shows the text of its entry.</summary>
    public override __Usual Buffer
    {
        get { return base.Buffer; }
        set
        {
            if (RT.IsString(value) && !RT.Empty(value) && FindRow((string)value, 2) == 0)
            {
                int nRow = FindRow((string)value, 1);
                if (nRow > 0)
                {
                    ArrayIdx = nRow;
                    return;
                }
            }
            base.Buffer = value;
        }
    }

    /// <summary>The code of the entry shown (the text itself when it is none of the entries).</summary>
    public override __Usual Value
    {
        get
        {
            int n = (int)ArrayIdx;
            if (n > 0 && n <= (int)RT.ALen(aRefArray) && RT.IsArray(aRefArray[n - 1]))
            {
                return ((__Array)aRefArray[n - 1])[0];
            }
            return Core.AllTrim((string)this.TextValue);
        }
        set
        {
            int nRow = FindRow(RT.IsNil(value) ? "" : (string)RT.AsString(value), 1);
            if (nRow > 0)
            {
                ArrayIdx = nRow;
            }
            else
            {
                this.TextValue = RT.IsNil(value) ? "" : Core.AllTrim((string)RT.AsString(value));
            }
        }
    }

    /// <summary>Shows the entry whose column nCol (1 the code) begins with uValue (VO's =: "Visa" for "V"); none found leaves the field blank.</summary>
    [ClipperCallingConvention(new string[] { "uValue", "nCol" })]
    public virtual __Usual Ref2Buffer(params __Usual[] args)
    {
        string cValue = args != null && args.Length >= 1 && !RT.IsNil(args[0]) ? (string)RT.AsString(args[0]) : "";
        int nCol = args != null && args.Length >= 2 && RT.IsNumeric(args[1]) ? (int)args[1] : 1;
        int nRow = RT.Empty(cValue) ? 0 : FindRow(cValue, nCol, false);
        ArrayIdx = nRow;
        return nRow > 0;
    }
}

/// <summary>Comparison of a selection: Greater than, Less than, Equal to, Range (XSayGLER); Value the letter.</summary>
public class XGLERSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLERSLE(params __Usual[] args) : base(args)
    {
        SetRows("", "",
            "G", ZipCodes.Functions.XSayGLER("G"),
            "L", ZipCodes.Functions.XSayGLER("L"),
            "E", ZipCodes.Functions.XSayGLER("E"),
            "R", ZipCodes.Functions.XSayGLER("R"));
    }
}

/// <summary>Month as three letters (Jan … Dec); ArrayIdx - 1 is the month number.</summary>
public class XMonthAbbrvSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMonthAbbrvSLE(params __Usual[] args) : base(args)
    {
        string[] aPairs = new string[26];
        aPairs[0] = "";
        aPairs[1] = "";
        for (int i = 1; i <= 12; i++)
        {
            string cNum = i.ToString("00");
            aPairs[i * 2] = cNum;
            aPairs[i * 2 + 1] = ZipCodes.Functions.XNum2Month(cNum, true);
        }
        SetRows(aPairs);
    }
}

/// <summary>Home, Work or Mail address (XSayHomeWork); Value the letter H, W or M.</summary>
public class XHomeWorkMSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XHomeWorkMSLE(params __Usual[] args) : base(args)
    {
        SetRows("", "",
            "H", ZipCodes.Functions.XSayHomeWork("H"),
            "W", ZipCodes.Functions.XSayHomeWork("W"),
            "M", ZipCodes.Functions.XSayHomeWork("M"));
    }
}

/// <summary>Social media type (XSaySocial); Value the letter.</summary>
public class XSocialTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSocialTypeSLE(params __Usual[] args) : base(args)
    {
        string[] aCodes = { "F", "I", "L", "S", "T", "W", "X", "Y" };
        string[] aPairs = new string[2 + aCodes.Length * 2];
        aPairs[0] = "";
        aPairs[1] = "";
        for (int i = 0; i < aCodes.Length; i++)
        {
            aPairs[2 + i * 2] = aCodes[i];
            aPairs[3 + i * 2] = ZipCodes.Functions.XSaySocial(aCodes[i]);
        }
        SetRows(aPairs);
    }
}

/// <summary>How money came or went: Check, Cash, Wire, Credit, Debit, Charge, Online, PayPal, EFT/ACH; Value the code (C, $, W …).</summary>
public class XCCISLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCCISLE(params __Usual[] args) : base(args)
    {
        // The same rows as TabParams gives its field.
        SetRows(" ", " ", "C", "Check", "$", "Cash", "W", "Wire", "+", "Credit", "-", "Debit",
            "V", "Charge", "O", "Online", "P", "PayPal", "E", "EFT/ACH");
    }

    /// <summary>The text shown; the grid's text, cut to its six characters ("EFT/AC"), shows the entry it begins (VO's =).</summary>
    public override __Usual Buffer
    {
        get { return base.Buffer; }
        set
        {
            int nRow = RT.IsString(value) && !RT.Empty(value) && FindRow((string)value, 1) == 0 ? FindRow((string)value, 2, false) : 0;
            if (nRow > 0)
            {
                ArrayIdx = nRow;
                return;
            }
            base.Buffer = value;
        }
    }
}

/// <summary>Office sought (RefArray from XSetOffice / XOfficeArray); Value the office code.</summary>
public class XOfficeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOfficeSLE(params __Usual[] args) : base(args)
    {
        RefArray = ZipCodes.Functions.XOfficeArray(ZipCodes.Functions.GLOcBRNSTATE);
    }
}

/// <summary>Name prefix (Mr., Mrs., Dr. …): any text may be typed, the list offers the usual ones.</summary>
public class XPrefixSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPrefixSLE(params __Usual[] args) : base(args)
    {
        SetEntries("", "Mr.", "Mrs.", "Ms.", "Miss", "Dr.", "Rev.", "Hon.", "Mr. & Mrs.");
        lOverWrite = true;
    }
}

/// <summary>Time zone of the bank: RefArray[n][1] the hours to add for Greenwich time.</summary>
public class XTimeZoneSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XTimeZoneSLE(params __Usual[] args) : base(args)
    {
        __Array aRows = new __Array(new __Usual[0]);
        aRows.Add(new __Array(new __Usual[] { 4, "Atlantic" }));
        aRows.Add(new __Array(new __Usual[] { 5, "Eastern" }));
        aRows.Add(new __Array(new __Usual[] { 6, "Central" }));
        aRows.Add(new __Array(new __Usual[] { 7, "Mountain" }));
        aRows.Add(new __Array(new __Usual[] { 8, "Pacific" }));
        aRows.Add(new __Array(new __Usual[] { 9, "Alaska" }));
        aRows.Add(new __Array(new __Usual[] { 10, "Hawaii" }));
        RefArray = aRows;
    }
}

/// <summary>
/// Label form: RefArray rows { type, name, height, width, spaces, lines, across, left offset, top
/// offset, rows } (TabOutput reads columns 1 and 3-10), with the AVERY_… numbers as types.
/// </summary>
public class XLabelFormSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XLabelFormSLE(params __Usual[] args) : base(args)
    {
        __Array aRows = new __Array(new __Usual[0]);
        aRows.Add(Form(ZipCodes.Functions.AVERY_5160, "Avery 5160 (1\" x 2 5/8\", 3 across)", 6, 35, 2, 5, 3, 0, 3, 10));
        aRows.Add(Form(ZipCodes.Functions.AVERY_5161, "Avery 5161 (1\" x 4\", 2 across)", 6, 50, 2, 5, 2, 0, 3, 10));
        aRows.Add(Form(ZipCodes.Functions.AVERY_5162, "Avery 5162 (1 1/3\" x 4\", 2 across)", 8, 50, 2, 6, 2, 0, 5, 7));
        aRows.Add(Form(ZipCodes.Functions.AVERY_5163, "Avery 5163 (2\" x 4\", 2 across)", 12, 50, 2, 8, 2, 0, 3, 5));
        aRows.Add(Form(ZipCodes.Functions.AVERY_5164, "Avery 5164 (3 1/3\" x 4\", 2 across)", 20, 50, 2, 10, 2, 0, 3, 3));
        aRows.Add(Form(ZipCodes.Functions.AVERY_5662, "Avery 5662 (1 1/3\" x 4 1/4\", 2 across)", 8, 52, 1, 6, 2, 0, 5, 7));
        RefArray = aRows;
    }

    private static __Array Form(int nType, string cName, int nHeight, int nWidth, int nSpaces, int nLines, int nAcross, int nLeft, int nTop, int nRows)
    {
        return new __Array(new __Usual[] { nType, cName, nHeight, nWidth, nSpaces, nLines, nAcross, nLeft, nTop, nRows });
    }
}

/// <summary>Record type of a master file record (XSayKey): RefArray[n][1] the key 1-6.</summary>
public class XKeyTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XKeyTypeSLE(params __Usual[] args) : base(args)
    {
        SetRows("1", ZipCodes.Functions.XSayKey("1"),
            "2", ZipCodes.Functions.XSayKey("2"),
            "3", ZipCodes.Functions.XSayKey("3"),
            "4", ZipCodes.Functions.XSayKey("4"),
            "5", ZipCodes.Functions.XSayKey("5"),
            "6", ZipCodes.Functions.XSayKey("6"));
    }
}

/// <summary>Disbursement category of the committee (XDisbCatArray): RefArray[n][1] the three-digit code.</summary>
public class XDisbCatSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDisbCatSLE(params __Usual[] args) : base(args)
    {
        RefArray = ZipCodes.Functions.XDisbCatArray(true);
    }
}

/// <summary>Account type of a chart of accounts record (XSayAccType): RefArray[n][1] the letter A, E, R, Q or L.</summary>
public class XAccTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XAccTypeSLE(params __Usual[] args) : base(args)
    {
        SetRows("", "",
            "A", ZipCodes.Functions.XSayAccType("A"),
            "E", ZipCodes.Functions.XSayAccType("E"),
            "R", ZipCodes.Functions.XSayAccType("R"),
            "Q", ZipCodes.Functions.XSayAccType("Q"),
            "L", ZipCodes.Functions.XSayAccType("L"));
    }
}

/// <summary>Credit card type of a charge.</summary>
public class XCardTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCardTypeSLE(params __Usual[] args) : base(args)
    {
        SetEntries("", "Visa", "MasterCard", "American Express", "Discover");
    }
}

/// <summary>Committee type as its text (XSayCommType; XGetCommType gives the letter back).</summary>
public class XCommTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCommTypeSLE(params __Usual[] args) : base(args)
    {
        string[] aCodes = { "N", "F", "O", "Y", "S", "U", "C", "I", "P", "R", "M", "L", "K", "A", "T", "G", "B", "Z" };
        string[] aPairs = new string[2 + aCodes.Length * 2];
        aPairs[0] = "";
        aPairs[1] = "";
        for (int i = 0; i < aCodes.Length; i++)
        {
            aPairs[2 + i * 2] = aCodes[i];
            aPairs[3 + i * 2] = ZipCodes.Functions.XSayCommType(aCodes[i]);
        }
        SetRows(aPairs);
    }
}

/// <summary>Election of the settings (XElectionArray: { code, name } of DFE1-DFE24); Value the five-letter code.</summary>
public class XElectionSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XElectionSLE(params __Usual[] args) : base(args)
    {
        if (ZipCodes.Functions.GLOoIVSETSYS != null)
        {
            __Array aElections = ZipCodes.Functions.XElectionArray();
            __Array aRows = new __Array(new __Usual[] { new __Array(new __Usual[] { "", "" }) });
            for (int i = 1; i <= (int)RT.ALen(aElections); i++)
            {
                aRows.Add(aElections[i - 1]);
            }
            RefArray = aRows;
        }
    }
}

/// <summary>Sex of a contact.</summary>
public class XSexSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSexSLE(params __Usual[] args) : base(args)
    {
        SetRows("", "", "M", "Male", "F", "Female");
    }
}

/// <summary>Wireless carrier of a cell phone, as the names XCarrierDomain knows.</summary>
public class XWirelessSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XWirelessSLE(params __Usual[] args) : base(args)
    {
        SetEntries("", "ALLTEL", "AT&T", "CINGULAR", "METRO PCS", "NEXTEL", "POWERTEL", "QWEST", "SPRINT",
            "SUNCOM", "T-MOBILE", "US CELLULAR", "VERIZON", "VIRGIN MOBILE", "VOICESTREAM");
    }
}

/// <summary>"Any n" of the vote history or poll questions: entry n + 1 is the number n (1-24).</summary>
public class XVPSelectSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XVPSelectSLE(params __Usual[] args) : base(args)
    {
        string[] aTexts = new string[25];
        aTexts[0] = "";
        for (int i = 1; i <= 24; i++)
        {
            aTexts[i] = i.ToString();
        }
        SetEntries(aTexts);
    }
}

/// <summary>Committee (branch) by name (XBranchArray rows { number, name, abbreviation }); Value the branch number.</summary>
public class XBrnSelectSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XBrnSelectSLE(params __Usual[] args) : base(args)
    {
        if (ZipCodes.Functions.GLOoIVBRANCH != null)
        {
            RefArray = ZipCodes.Functions.XBranchArray();
        }
    }
}

/// <summary>Committee (branch) a record is assigned to (as XBrnSelectSLE); BranchNo its number.</summary>
public class XBrnAssignSLE : XBrnSelectSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XBrnAssignSLE(params __Usual[] args) : base(args) { }

    public virtual __Usual BranchNo
    {
        get { __Usual u = Value; return RT.IsNumeric(u) ? u : RT.Val((string)u); }
        set { Value = value; }
    }
}

/// <summary>Mail merge / output file type: Standard (S), Delimited (C), Foxpro (D), Fixed-length (F); Value the letter.</summary>
public class XMergeTypeSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMergeTypeSLE(params __Usual[] args) : base(args)
    {
        SetRows("S", "Standard", "C", "Delimited (.csv)", "D", "Foxpro (.dbf)", "F", "Fixed-length Text (.txt)");
    }
}

/// <summary>
/// The transaction a receipt or expense refers back to: FillArray lists the contact's open
/// transactions; RefArray rows { transaction number, text }, BackRefTrans the number chosen.
/// </summary>
public class XBackRefSLE : XRefListSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XBackRefSLE(params __Usual[] args) : base(args)
    {
        SetRows();
    }

    /// <summary>The transaction number of the entry shown; 0 none.</summary>
    public virtual __Usual BackRefTrans
    {
        get
        {
            int n = (int)ArrayIdx;
            if (n > 0 && n <= (int)RT.ALen(aRefArray) && RT.IsArray(aRefArray[n - 1]))
            {
                __Usual uTrans = ((__Array)aRefArray[n - 1])[0];
                return RT.IsNumeric(uTrans) ? uTrans : (__Usual)0;
            }
            return 0;
        }
    }

    /// <summary>
    /// Fills the list with the open transactions of client nClientNo that this one may refer back
    /// to: for an expense (cType "E") the receipts of oRopn, for a receipt (cType "C") the expenses
    /// of oEopn, found by the FILE order (Str(OANO, 7) + DToS(ODATE)). The first entry is blank;
    /// oLogHis, the log of the client, is not read here.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cType", "nClientNo", "oLogHis", "oRopn", "oEopn" })]
    public virtual __Usual FillArray(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        string cType = nArgs >= 1 && RT.IsString(args[0]) ? (string)args[0] : "C";
        __Usual nClientNo = nArgs >= 2 && RT.IsNumeric(args[1]) ? args[1] : (__Usual)0;
        int nServer = cType == "E" ? 3 : 4;
        object oServer = nArgs > nServer ? __Usual.ToObject(args[nServer]) : null;
        __Array aRows = new __Array(new __Usual[0]);
        aRows.Add(new __Array(new __Usual[] { 0, " " }));
        if (oServer == null)
        {
            RefArray = aRows;
            return false;
        }
        string cKey = RT.Str2((__Float)nClientNo, 7);
        __Usual uOrder = RT.Send(oServer, "OrderInfo", 5);
        __Usual nRecNo = RT.IVarGet(oServer, "RecNo");
        RT.Send(oServer, "SetOrder", "FILE");
        if ((bool)RT.Send(oServer, "Seek", cKey, true, false))
        {
            while (!(bool)RT.IVarGet(oServer, "EoF") && RT.Send(oServer, "FIELDGET", "OANO") == nClientNo)
            {
                __Usual nTrans = RT.Send(oServer, "FIELDGET", "OTRANS");
                string cText = Core.AllTrim((string)RT.Str(nTrans)) + " " + RT.DToC((__Date)RT.Send(oServer, "FIELDGET", "ODATE")) + " " +
                    Core.AllTrim((string)RT.Send(oServer, "FIELDGET", "OCODE")) + " " + Core.AllTrim((string)RT.Str(RT.Send(oServer, "FIELDGET", "OAMT"), 12, 2));
                aRows.Add(new __Array(new __Usual[] { nTrans, cText }));
                RT.Send(oServer, "Skip", 1);
            }
        }
        RT.Send(oServer, "SetOrder", uOrder);
        RT.Send(oServer, "GoTo", nRecNo);
        RefArray = aRows;
        return true;
    }
}

/// <summary>Name of a saved report or import definition: the text typed or chosen; IvServer is the file of the saved names.</summary>
public class XSavedReportSLE : ZipCodes.XCodeBASE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSavedReportSLE(params __Usual[] args) : base(args) { }
}
