/*
 * Opens a DBFCDX table as a data server, creates a known work table whose file is missing, and
 * stamps records with identifiers, a time stamp and the operator. OpenArgs runs inside the base
 * constructor call, so any table creation happens before the base server opens a file. The
 * constructor body then works out the file name and abbreviation again, opens the named index if
 * its file exists, and empties the table when asked. XReplQ, XOldReplQ and XFormerReplQ each build
 * an identifier in cUnique and write it with the branch number. XReplDT writes the stamp kept in
 * cUpdate, and XDelete calls it inside a record lock.
 */
using System;
using XSharp;
using XSharp.RDD;
using System.Runtime.InteropServices;

/// <summary>
/// A DBServer subclass whose constructor takes Clipper-style arguments. It keeps the resolved file
/// names, the abbreviation and the last identifier and time stamp it wrote.
/// </summary>
public class XUseFile : XDBServer
{
    /// <summary>
    /// cParDbf names the table: a bare name is a .KSH file in the data folder (XGetDatFileName), a
    /// name with an extension is taken as it is. A missing work table that CreateFile knows is made
    /// first; any other missing table is not opened (Used is false). cParCdx names the index opened
    /// with it (blank or NIL: none; an index file not yet built is left out). lZap empties the
    /// table; a work table (one CreateFile knows) opens empty unless lZap is false, as the callers
    /// that keep one (the search file, the merge file) say. A window may come first, before the names.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cParDbf", "cParCdx", "lShareMode", "lReadMode", "nWait", "lZap" })]
    public XUseFile(params XSharp.__Usual[] args) : base(OpenArgs(args))
    {
        // The base server was built from these same arguments, so a[0] here is the table name that
        // OpenArgs resolved.
        XSharp.__Usual[] a = UseArgs(args);
        XSharp.__Usual cParDbf = a[0];
        XSharp.__Usual cParCdx = a[1];
        // These names are set even when the open failed, so FileNameAbbrv still gives a value when
        // Used is false.
        this.cDatFileName = XUseFileName((string)cParDbf);
        this.cFileNameAbbrv = (string)this.XFileNameAbbrv(cParDbf);
        this.cCdxFileName = "";
        // OpenArgs hands the base an empty argument list when the file is missing or could not be
        // created, so nothing is open and the index and zap steps must be skipped.
        if (!(bool)this.Used)
        {
            return;
        }
        // The index file is only attached if it exists, so an index that has not been built yet is
        // left out without an error.
        if (XSharp.RT.Functions.IsString(cParCdx) && !XSharp.RT.Functions.Empty(cParCdx))
        {
            string cCdx = ZipCodes.Functions.XGetCdxFileName((string)cParCdx);
            if (XSharp.Core.Functions.File(cCdx))
            {
                this.cCdxFileName = cCdx;
                base.SetIndex(cCdx);
            }
        }
        // If lZap is NIL, the table is emptied only when its uppercased name is found as a
        // substring of WorkTables. If lZap is given, it decides on its own. For example,
        // "ivsea000" with no lZap is emptied, and "IVSEA000" with lZap false is kept.
        if (a[5].IsNil ? XSharp.Core.Functions.Instr(XSharp.Core.Functions.Upper((string)cParDbf), WorkTables) : XSharp.__Usual.__InexactEquals(a[5], true))
        {
            base.Zap();
        }
    }

    /// <summary>The work tables of CreateFile.</summary>
    private const string WorkTables = "IVTEM000 IVMEM000 IVLET000 IVSEA000 IVDCL000 IVNOF000 IVPAR000 IVPSF000";

    /// <summary>The arguments without a leading window, padded to six.</summary>
    private static XSharp.__Usual[] UseArgs(XSharp.__Usual[] args)
    {
        // A leading argument that is neither NIL nor a string counts as the owner window and is
        // skipped. For example, (oWin, "CUST", "CUST") becomes ["CUST", "CUST", NIL, NIL, NIL,
        // NIL]. Arguments past the sixth after that are dropped.
        int nFirst = args != null && args.Length >= 1 && !args[0].IsNil && !XSharp.RT.Functions.IsString(args[0]) ? 1 : 0;
        XSharp.__Usual[] a = new XSharp.__Usual[6];
        for (int i = 0; i < 6; i++)
        {
            a[i] = args != null && nFirst + i < args.Length ? args[nFirst + i] : XSharp.__Usual._NIL;
        }
        return a;
    }

    /// <summary>
    /// Turns a table argument into a full file path. NIL becomes an empty name before it is
    /// trimmed.
    /// </summary>
    private static string XUseFileName(string cParDbf)
    {
        string cFile = XSharp.Core.Functions.AllTrim(cParDbf ?? "");
        // The merge work file is the user's LETn.WRK in the temp folder, the file the merge
        // windows name and pick (MergeNewWindow, MergeMarkWindow).
        if (XSharp.Core.Functions.Upper(cFile) == "IVLET000")
        {
            return ZipCodes.Functions.GLOcTEMPPATH + "LET" + XSharp.Core.Functions.AllTrim(ZipCodes.Functions.GLOcUSERNO) + ".WRK";
        }
        // An extension counts only if the last dot comes after the last backslash. A name with an
        // extension and no folder or drive is put in the data folder, so "CUST.DBF" becomes
        // GLOcDATAPATH + "CUST.DBF". A bare name goes through XGetDatFileName.
        if (XSharp.Core.Functions.RAt(".", cFile) > XSharp.Core.Functions.RAt("\\", cFile))
        {
            return XSharp.Core.Functions.Instr("\\", cFile) || XSharp.Core.Functions.Instr(":", cFile) ? cFile : ZipCodes.Functions.GLOcDATAPATH + cFile;
        }
        return ZipCodes.Functions.XGetDatFileName(cFile);
    }

    /// <summary>The DbServer arguments: the file (NIL when it is missing), shared, read-only, DBFCDX.</summary>
    private static XSharp.__Usual[] OpenArgs(XSharp.__Usual[] args)
    {
        // Builds the argument list for the base constructor, so it cannot use instance state. It
        // gets the same padded arguments the constructor body gets later.
        XSharp.__Usual[] a = UseArgs(args);
        if (!XSharp.RT.Functions.IsString(a[0]))
        {
            return new XSharp.__Usual[0];
        }
        string cFile = XUseFileName((string)a[0]);
        if (!XSharp.Core.Functions.File(cFile))
        {
            // Only a bare name, with no folder and no extension, is offered to CreateFile.
            // CreateFile returns true without making anything for names it does not know, so the
            // second File check below is what decides.
            string cName = XSharp.Core.Functions.Upper(XSharp.Core.Functions.AllTrim((string)a[0]));
            if (XSharp.Core.Functions.RAt("\\", cName) == 0 && XSharp.Core.Functions.RAt(".", cName) == 0)
            {
                // A throwaway instance, built with no table, is the only way to reach the instance
                // method CreateFile before this object's base constructor has run.
                new XUseFile().CreateFile(cName, cFile);
            }
        }
        if (!XSharp.Core.Functions.File(cFile))
        {
            return new XSharp.__Usual[0];
        }
        // Sharing defaults to true and read-only to false when those arguments are NIL.
        bool lShare = a[2].IsNil || (bool)a[2];
        bool lRead = !a[3].IsNil && (bool)a[3];
        return new XSharp.__Usual[] { cFile, lShare, lRead, "DBFCDX" };
    }

    /// <summary>
    /// Opens no table. OpenArgs uses it only to call CreateFile.
    /// </summary>
    private XUseFile() : base() { }

    /// <summary>
    /// These three values are passed to base.OrderInfo by DeleteOpenIndexFile and XOrderNo.
    /// </summary>
    private const int OrderInfoName = 5;
    private const int OrderInfoNumber = 6;
    private const int OrderInfoCount = 44;

    /// <summary>
    /// Holds the last value given to BranchOnly. The setter writes it, and nothing here reads it
    /// back.
    /// </summary>
    protected bool lBranchOnly;

    protected bool lManagerOnly;
    /// <summary>
    /// The last identifier built by XReplQ, XOldReplQ or XFormerReplQ, as written to the _fq field.
    /// </summary>
    protected string cUnique;
    /// <summary>
    /// The last stamp written by XReplDT, returned by TimeStamp.
    /// </summary>
    protected string cUpdate;
    protected string cFileNameAbbrv;
    protected int nRand;
    protected uint nSeconds;

    // Static fields
    internal static int SequenceCounter;

    public virtual XSharp.__Usual BranchOnly {
        set {
            // True filters the table to the current branch. For example, branch 7 gives Str2 "
            // 7", then LTrim gives "FBRANCH=7". Any other value clears the filter.
            if (XSharp.__Usual.__InexactEquals(value, true))
            {
                this.SetFilter(XSharp.__Usual._NIL, "FBRANCH="+XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2(ZipCodes.Functions.GLOnBRANCHNO,3)   ));
                // Going to the bottom and then the top after the filter is set leaves the server
                // on the first record that passes the new filter.
                base.GoBottom();
                base.GoTop();
            }
            else
            {
                this.ClearFilter();
            }
            this.lBranchOnly = (bool)value;
        }
    }

    public virtual XSharp.__Usual FileNameAbbrv {
        get {
            return this.cFileNameAbbrv;
        }
    }

    public virtual XSharp.__Usual TimeStamp {
        get {
            return this.cUpdate;
        }
    }

    /// <summary>
    /// The first argument picks a structure definition for one of the work tables, and the second
    /// is the file to create with DBFCDX. IVTEM000 and IVMEM000 share one structure. For any name
    /// not listed, nothing is created and true is returned.
    /// </summary>
    public virtual XSharp.__Usual CreateFile(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual xParCDbf = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        XSharp.__Usual xDataFile = nArgs >= 2 ? uaargs[1] : XSharp.__Usual._NIL;
        bool lRet = true;
        XSharp.__Array aFieldDef;
        if ((xParCDbf == "IVTEM000" || xParCDbf == "IVMEM000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("TEM.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVLET000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("USER.MERGE");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVSEA000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("SEA.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVDCL000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("ELLELIA.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVNOF000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("NOF.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVPAR000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("NOTE.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        else if ((xParCDbf == "IVPSF000"))
        {
            aFieldDef = ZipCodes.Functions.XFileStructureArray("PSF.KSH");
            lRet = XSharp.RT.Functions.DbCreate(xDataFile, aFieldDef, "DBFCDX");
        }
        return lRet;
    }

    public virtual XSharp.__Usual DeleteOpenIndexFile(params XSharp.__Usual[] uaargs)
    {
        // The count is read once before the loop. Order 1 is deleted on every pass, so the loop
        // runs once for each order that was open at the start.
        int nCount = (int)base.OrderInfo(OrderInfoCount);
        for (int i = 1; i <= nCount; i += 1)
        {
            base.DeleteOrder(1, "");
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual GetAsString(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual sField = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cType = nArgs >= 2 ? uaargs[1] : XSharp.__Usual._NIL;
        XSharp.__Usual nLength = nArgs >= 3 ? uaargs[2] : XSharp.__Usual._NIL;
        XSharp.__Usual nDecimal = nArgs >= 4 ? uaargs[3] : XSharp.__Usual._NIL;
        System.String cRet = "";
        // The type letter decides the format. The length and decimals are used only for dates and
        // numbers, and an unknown type gives an empty string.
        if (XSharp.__Usual.__InexactEquals(cType, "C"))
        {
            // a field the settings call text but the table holds otherwise (a new data folder's
            // date FUDEF5) gives its text
            cRet = XSharp.RT.Functions.AsString(base.FIELDGET(sField));
        }
        else if (XSharp.__Usual.__InexactEquals(cType, "L"))
        {
            cRet = XSharp.Core.Functions.LTOC((bool)base.FIELDGET(sField));
        }
        else if (XSharp.__Usual.__InexactEquals(cType, "D"))
        {
            // A length under 10 gives the 8-character DToS form, so a length of 8 uses DToS. A
            // length of 10 or more uses DToC in the current date format.
            cRet = (nLength < 10) ? XSharp.RT.Functions.DToS((XSharp.__Date)base.FIELDGET(sField)) : XSharp.RT.Functions.DToC((XSharp.__Date)base.FIELDGET(sField));
        }
        else if (XSharp.__Usual.__InexactEquals(cType, "N"))
        {
            // For example, a value of 3.5 with length 8 and decimals 2 gives "    3.50".
            cRet = XSharp.RT.Functions.Str3((XSharp.__Float)base.FIELDGET(sField), (uint)nLength, (uint)nDecimal);
        }
        else
        {
            cRet = XSharp.Core.Functions.Space(0);
        }
        return cRet;
    }

    public virtual XSharp.__Usual OpenIndexFile(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual xParCDx = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        System.String cFile = "";
        // Unlike the constructor, this does not check that the file exists. The result is whatever
        // SetIndex returns.
        cFile = ZipCodes.Functions.XGetCdxFileName((string)xParCDx);
        return (bool)base.SetIndex(cFile);
    }

    public virtual XSharp.__Usual XDelete(params XSharp.__Usual[] uaargs)
    {
        // The stamp from XReplDT is written while the lock taken here is still held. The lock is
        // released only after both writes.
        base.RecLock();
        base.Delete();
        this.XReplDT();
        base.RecUnLock();
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual XFileNameAbbrv(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual xParCDbf = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        // The name passed in is changed in place: ".KSH" is removed and any folder is cut off. The
        // finally block writes that shortened name back into the caller's array.
        try {
            System.String cRetVal = "";
            if ((XSharp.Core.Functions.Instr(".KSH", (string)xParCDbf)))
            {
                xParCDbf = XSharp.RT.Functions.StrTran(xParCDbf, ".KSH");
            }
            // For example, "C:\DATA\NOTE.KSH" becomes "NOTE" and then maps to "NOT".
            UInt32 nPos = XSharp.Core.Functions.RAt("\\", (string)xParCDbf);
            if ((nPos != 0))
            {
                xParCDbf = XSharp.Core.Functions.SubStr2((string)xParCDbf, nPos + 1);
            }
            if (XSharp.__Usual.__InexactEquals(xParCDbf, "CHNG"))
            {
                cRetVal = "CHG";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "MASSUP"))
            {
                cRetVal = "MSP";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "COM"))
            {
                cRetVal = "COM";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "COUNTY"))
            {
                cRetVal = "CNT";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "CPG"))
            {
                cRetVal = "CPG";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "CREG"))
            {
                cRetVal = "CRG";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "ELLELIA"))
            {
                // ELLELIA is the only mapping whose code is longer than three characters.
                cRetVal = "ELLELIA";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "EOPN"))
            {
                cRetVal = "EPN";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "GLA"))
            {
                cRetVal = "GLA";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "GOPN"))
            {
                cRetVal = "GPN";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "IVBRANCH"))
            {
                cRetVal = "IVB";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "LINK"))
            {
                cRetVal = "LNK";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "LOC"))
            {
                cRetVal = "LOC";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "LOGHIS"))
            {
                cRetVal = "LOG";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "MASTER"))
            {
                cRetVal = "MAS";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "MLT"))
            {
                cRetVal = "MLT";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "NOF"))
            {
                cRetVal = "NOF";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "NOTE"))
            {
                cRetVal = "NOT";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "PCT"))
            {
                cRetVal = "PCT";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "ROPN"))
            {
                cRetVal = "RPN";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "VOPN"))
            {
                cRetVal = "VPN";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "MASTR2"))
            {
                cRetVal = "MS2";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "WOPN"))
            {
                cRetVal = "WPN";
            }
            else if (XSharp.__Usual.__InexactEquals(xParCDbf, "ZIP"))
            {
                cRetVal = "ZIP";
            }
            else
            {
                // Any other name is padded or cut to three characters with "_". For example, "AB"
                // gives "AB_" and "CUSTOMER" gives "CUS".
                cRetVal = XSharp.RT.Functions.PadR(xParCDbf, 3, "_");
            }
            return cRetVal;
        }
        finally {
            if (nArgs >= 1)
            {
                uaargs[0] = xParCDbf;
            }
        }
    }

    public virtual XSharp.__Usual XFormerReplQ(params XSharp.__Usual[] uaargs)
    {
        System.String cRandomStr = "";
        System.String cUnique = "";
        // Rand is seeded from the seconds count plus the record number. Str3 with width 14 and 12
        // decimals prints the fraction as "0." and 12 digits, and SubStr2 from position 3 keeps
        // just the digits.
        XSharp.__Float nRand = XSharp.RT.Functions.Rand((int)((XSharp.__Usual)XSharp.Core.Functions.Seconds() + ((VO.DataServer)this).RecNo));
        cRandomStr = XSharp.Core.Functions.SubStr2(XSharp.RT.Functions.Str3(nRand, 14, 12), 3);
        UInt32 uLen = XSharp.Core.Functions.SLen(cRandomStr);
        int nNum = (int)uLen;
        // The start position is a random index from 1 to the digit count. It is never below 1.
        int i = (int)XSharp.RT.Functions.Max(1, ZipCodes.Functions.XRandom(1, nNum));
        UInt32 uStart = ((UInt32)(i));
        cUnique = XSharp.Core.Functions.Space(0);
        byte ii = 0;
        while ((ii < 11))
        {
            XSharp.__Usual nChar;
            // At the last position, the pair is formed from the last digit and the first digit.
            // Everywhere else, two adjacent digits are read.
            if ((i == nNum))
            {
                nChar = XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3(cRandomStr, uLen, 1) + XSharp.Core.Functions.SubStr3(cRandomStr, 1, 1));
            }
            else
            {
                nChar = XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3(cRandomStr, (UInt32)i, 2));
            }
            // The index steps backwards and wraps from 1 to the string length, and each read
            // outside the wrap case starts at the current index.
            i -= 1;
            if ((i == 0))
            {
                i = nNum;
            }
            // Only pairs from 1 to 94 are kept, as Chr(32+n), which gives characters 33 through
            // 126. For example, with digits "123456789012" and a start of 3, the reads are "34"
            // giving "B", "23" giving "7", "12" giving ",", then the wrap "21" giving "5".
            if ((nChar > 0) && (nChar <= 94))
            {
                cUnique += XSharp.Core.Functions.Chr((uint)(32 + nChar));
                ii += 1;
            }
        }
        // Eleven characters are built this way before the identifier is stored and written to the
        // record.
        this.cUnique = cUnique;
        ((VO.DataServer)this).FIELDPUT(FieldNames._fq, this.cUnique);
        // The branch number is written only to tables that have an FBRANCH field.
        if ((base.FieldPos("FBRANCH")) > 0)
        {
            ((VO.DataServer)this).FIELDPUT(FieldNames._fbranch, ZipCodes.Functions.GLOnBRANCHNO);
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual XOldReplQ(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual cDesc = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        XSharp.__Usual cFirst = nArgs >= 2 ? uaargs[1] : XSharp.__Usual._NIL;
        XSharp.__Usual cMiddle = nArgs >= 3 ? uaargs[2] : XSharp.__Usual._NIL;
        try {
            // NIL arguments become empty strings, except the middle one, which becomes one blank.
            // Since a blank counts as Empty, the day-of-week branch below is used when no middle
            // value is given.
            XSharp.RT.Functions.Default(ref cDesc, XSharp.Core.Functions.Space(0));
            XSharp.RT.Functions.Default(ref cFirst, XSharp.Core.Functions.Space(0));
            XSharp.RT.Functions.Default(ref cMiddle, XSharp.Core.Functions.Space(1));
            // For example, 100 seconds and record 5 give 100*105 = 10500. Str3 gives "10500.0000",
            // LTrim and dot removal give "105000000", and PadL to 11 gives "00105000000".
            XSharp.__Float nResult = (XSharp.__Float)((XSharp.__Usual)XSharp.Core.Functions.Seconds() * ((XSharp.__Usual)XSharp.Core.Functions.Seconds() + ((VO.DataServer)this).RecNo));
            System.String cMagicNumber = XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(nResult, 15, 4));
            cMagicNumber = XSharp.RT.Functions.StrTran(cMagicNumber, ".");
            cMagicNumber = XSharp.RT.Functions.PadL(cMagicNumber, 11, "0");
            // With a first value, the identifier is two characters of the description plus two of
            // the first value, each padded with "_", then the number. For example, "SMITH" and
            // "J." give "SMJ_00105000000".
            if ((!XSharp.RT.Functions.Empty(cFirst)))
            {
                UInt32 nAscSum;
                if ((!XSharp.RT.Functions.Empty(cMiddle)))
                {
                    nAscSum = XSharp.Core.Functions.Asc(XSharp.Core.Functions.SubStr3((string)cMiddle, 1, 1));
                }
                else
                {
                    nAscSum = XSharp.Core.Functions.Asc(XSharp.Core.Functions.SubStr3(XSharp.RT.Functions.CDoW(XSharp.RT.Functions.Today()), 3, 1));
                }
                nResult += (nAscSum + XSharp.Core.Functions.Asc(XSharp.Core.Functions.SubStr3((string)cFirst, 4, 1))) + XSharp.Core.Functions.Asc(XSharp.Core.Functions.SubStr3((string)cDesc, 4, 1));
                cFirst = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.StrTran(cFirst, "."));
                cDesc = XSharp.Core.Functions.AllTrim((string)cDesc);
                this.cUnique = XSharp.RT.Functions.PadR(XSharp.Core.Functions.Trim((string)cDesc), 2, "_") + XSharp.RT.Functions.PadR(XSharp.Core.Functions.Trim((string)cFirst), 2, "_") + cMagicNumber;
            }
            else if ((!XSharp.RT.Functions.Empty(cDesc)))
            {
                cDesc = XSharp.RT.Functions.StrTran(cDesc, XSharp.Core.Functions.Space(0));
                nResult += (XSharp.Core.Functions.Asc(XSharp.RT.Functions.SubStr(cDesc, 4, 1)) + XSharp.Core.Functions.Asc(XSharp.RT.Functions.SubStr(cDesc, 8, 1)));
                UInt32 uLen = XSharp.Core.Functions.SLen(XSharp.Core.Functions.Trim((string)cDesc));
                // A description of four characters or fewer is padded to four with "_". A longer
                // one keeps its first two and last two characters, so "SMITH" gives "SMTH".
                if ((uLen <= 4))
                {
                    this.cUnique = XSharp.RT.Functions.PadR(XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr3((string)cDesc, 1, 4)), 4, "_") + cMagicNumber;
                }
                else
                {
                    this.cUnique = XSharp.Core.Functions.SubStr3((string)cDesc, 1, 2) + XSharp.Core.Functions.SubStr3((string)cDesc, uLen - 1, 2) + cMagicNumber;
                }
            }
            else
            {
                // With neither value given, the identifier is just the 11-digit number.
                this.cUnique = cMagicNumber;
            }
            if (XSharp.RT.Functions.__StringEquals(this.cUnique, "*******"))
            {
                ZipCodes.Functions.MsgBox("The system had trouble saving a unique identifier.  Please inform tech support.", "ERROR: Unique ID");
            }
            ((VO.DataServer)this).FIELDPUT(FieldNames._fq, this.cUnique);
            if ((base.FieldPos("FBRANCH")) > 0)
            {
                ((VO.DataServer)this).FIELDPUT(FieldNames._fbranch, ZipCodes.Functions.GLOnBRANCHNO);
            }
            return XSharp.__Usual._NIL;
        }
        finally {
            // The defaulted and trimmed values are copied back into the caller's array, only as
            // far as the caller passed arguments.
            if (nArgs >= 1)
            {
                uaargs[0] = cDesc;
                if (nArgs >= 2)
                {
                    uaargs[1] = cFirst;
                    if (nArgs >= 3)
                    {
                        uaargs[2] = cMiddle;
                    }
                }
            }
        }
    }

    public virtual XSharp.__Usual XOrderNo(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual cOrder = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        int nOldOrder;
        int nCount;
        int i;
        int nRet;
        // The current order is saved so that the search, which switches through every order to
        // read its name, does not change the active order.
        nOldOrder = (int)base.OrderInfo(OrderInfoNumber);
        nCount = (int)base.OrderInfo(OrderInfoCount);
        nRet = 0;
        for (i = 1; i <= nCount; i += 1)
        {
            base.SetOrder(i);
            // The comparison uses the usual == operator. The first match wins, and 0 is returned
            // when no order has that name.
            if ((base.OrderInfo(OrderInfoName) == cOrder))
            {
                nRet = i;
                break;
            }
        }
        // The order is restored on both paths, whether a match was found or not.
        base.SetOrder(nOldOrder);
        return nRet;
    }

    public virtual XSharp.__Usual XReplDT(params XSharp.__Usual[] uaargs)
    {
        // The stamp is DToS of today, an 8-digit date, followed by Time24, "hh:mm:ss", so it is 16
        // characters in all.
        this.cUpdate = XSharp.RT.Functions.DToS(XSharp.RT.Functions.Today()) + XSharp.Core.Functions.Time24();
        ((VO.DataServer)this).FIELDPUT(FieldNames._fdt, this.cUpdate);
        // The operator goes into FLOG if the table has it, otherwise into OLOG. A table with
        // neither field gets only the stamp.
        if ((base.FieldPos("FLOG")) > 0)
        {
            ((VO.DataServer)this).FIELDPUT(FieldNames._flog, ZipCodes.Functions.GLOcOPERATOR);
        }
        else if ((base.FieldPos("OLOG")) > 0)
        {
            ((VO.DataServer)this).FIELDPUT(FieldNames._olog, ZipCodes.Functions.GLOcOPERATOR);
        }
        return XSharp.__Usual._NIL;
    }

    public virtual XSharp.__Usual XReplQ(params XSharp.__Usual[] uaargs)
    {
        int nArgs = uaargs != null ? uaargs.Length : 0;
        XSharp.__Usual lExclusive = nArgs >= 1 ? uaargs[0] : XSharp.__Usual._NIL;
        XSharp.__Usual lBranch = nArgs >= 2 ? uaargs[1] : XSharp.__Usual._NIL;
        try {
            UInt32 nAsc;
            System.String cRight = "";
            System.String cSecTemp = "";
            ref Int32 rCounter = ref SequenceCounter;
            // lBranch defaults to true, so the branch number is written unless the caller passes
            // false.
            XSharp.RT.Functions.Default(ref lBranch, true);
            XSharp.RT.Functions.Default(ref lExclusive, false);
            // The shared counter makes each call across all instances give Rand a new seed. Only
            // the last seven characters of the 9-decimal Str3 result are kept.
            rCounter += 1;
            cSecTemp = XSharp.RT.Functions.Str3(XSharp.RT.Functions.Rand(rCounter), 12, 9);
            cRight = XSharp.Core.Functions.Right(cSecTemp, 7);
            // Characters 7 and 8 of Time24 are the seconds, from 0 to 59, so the added character
            // runs from "?" to "z". For example, 56 seconds gives 119, which is "w".
            nAsc = (uint)(XSharp.RT.Functions.Val(XSharp.RT.Functions.SubStr(XSharp.Core.Functions.Time24(), 7, 2)) + 63);
            // The identifier is the abbreviation padded to three characters, one time character
            // and seven digits, 11 in all. The assignment goes to the cUnique field, which is then
            // written to _fq.
            cUnique = XSharp.RT.Functions.PadR(this.FileNameAbbrv, 3, "_") + XSharp.Core.Functions.Chr(nAsc) + cRight;
            ((VO.DataServer)this).FIELDPUT(FieldNames._fq, this.cUnique);
            ((VO.DataServer)this).FIELDPUT(FieldNames._fdt, XSharp.RT.Functions.DToS(XSharp.RT.Functions.Today()) + XSharp.Core.Functions.Time24());
            if (((bool)lBranch && (base.FieldPos("FBRANCH")) > 0))
            {
                ((VO.DataServer)this).FIELDPUT(FieldNames._fbranch, ZipCodes.Functions.GLOnBRANCHNO);
            }
            return XSharp.__Usual._NIL;
        }
        finally {
            if (nArgs >= 1)
            {
                uaargs[0] = lExclusive;
                if (nArgs >= 2)
                {
                    uaargs[1] = lBranch;
                }
            }
        }
    }
}
