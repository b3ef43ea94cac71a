// XMergeComb: the passes over the mail merge work file (GLOoIVLETWRK) after it was generated,
// worked out from its callers (XMergeDiag, MergeNewWindow, MergeDupWindow, MergeEmailDupWin and
// the other MergeUtilWindow windows): remove duplicates (counter set 1), add related persons (2),
// combine households (3), add affiliated persons (4), add family members (5). Each pass shows in
// its counter set the rows in the file, checked, found and remaining.
using XSharp;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class XMergeComb
{
    protected ProgressBar oPrintBar;
    protected bool lFirstGreeting;
    protected uint nAllMembers;
    protected XFixedText[,] aFx = new XFixedText[6, 4];

    /// <summary>(oPrintBar, lFirstGreeting).</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oPrintBar", "lFirstGreeting" })]
    public XMergeComb(params __Usual[] args)
    {
        oPrintBar = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) as ProgressBar : null;
        lFirstGreeting = args != null && args.Length >= 2 && IsLogic(args[1]) && (bool)args[1];
    }

    /// <summary>Combining households: 1 names every member of the household, otherwise the first two.</summary>
    public virtual __Usual AllMembers
    {
        get { return nAllMembers; }
        set { nAllMembers = IsNumeric(value) ? (uint)value : 0; }
    }

    public virtual __Usual FxInFile1 { set { aFx[1, 0] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxInFile2 { set { aFx[2, 0] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxInFile3 { set { aFx[3, 0] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxInFile4 { set { aFx[4, 0] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxInFile5 { set { aFx[5, 0] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxChecked1 { set { aFx[1, 1] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxChecked2 { set { aFx[2, 1] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxChecked3 { set { aFx[3, 1] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxChecked4 { set { aFx[4, 1] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxChecked5 { set { aFx[5, 1] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxFound1 { set { aFx[1, 2] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxFound2 { set { aFx[2, 2] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxFound3 { set { aFx[3, 2] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxFound4 { set { aFx[4, 2] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxFound5 { set { aFx[5, 2] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxRemaining1 { set { aFx[1, 3] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxRemaining2 { set { aFx[2, 3] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxRemaining3 { set { aFx[3, 3] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxRemaining4 { set { aFx[4, 3] = __Usual.ToObject(value) as XFixedText; } }
    public virtual __Usual FxRemaining5 { set { aFx[5, 3] = __Usual.ToObject(value) as XFixedText; } }

    private void ShowCounts(int nSet, uint nInFile, uint nChecked, uint nFound, uint nRemaining)
    {
        uint[] aVal = { nInFile, nChecked, nFound, nRemaining };
        for (int i = 0; i < 4; i++)
        {
            if (aFx[nSet, i] != null)
            {
                aFx[nSet, i].Buffer = LTrim(Str2((__Float)aVal[i], 7));
            }
        }
        if (oPrintBar != null && nChecked > 0)
        {
            oPrintBar.Position = nChecked;
        }
    }

    private static string WrkText(string cField)
    {
        return (int)GLOoIVLETWRK.FieldPos(cField) != 0 ? RTrim(AsString(GLOoIVLETWRK.FIELDGET(cField))) : "";
    }

    /// <summary>The rows of the work file not deleted, in file order.</summary>
    private static uint[] LiveRecords()
    {
        System.Collections.Generic.List<uint> aRec = new System.Collections.Generic.List<uint>();
        uint nRec;
        for (nRec = 1; nRec <= (uint)GLOoIVLETWRK.LastRec; nRec++)
        {
            GLOoIVLETWRK.GoTo(nRec);
            if (!(bool)GLOoIVLETWRK.Deleted)
            {
                aRec.Add(nRec);
            }
        }
        return aRec.ToArray();
    }

    /// <summary>The file numbers of the rows aRec.</summary>
    private static System.Collections.Generic.HashSet<string> FileNumbers(uint[] aRec)
    {
        System.Collections.Generic.HashSet<string> aIn = new System.Collections.Generic.HashSet<string>();
        foreach (uint nRec in aRec)
        {
            GLOoIVLETWRK.GoTo(nRec);
            aIn.Add(AllTrim(WrkText("FILENUM")));
        }
        return aIn;
    }

    /// <summary>Deletes the later rows whose key (cKeyOf of the row; blank keys never match) was met before.</summary>
    private void RemoveByKey(int nSet, System.Func<string> cKeyOf)
    {
        System.Collections.Generic.HashSet<string> aSeen = new System.Collections.Generic.HashSet<string>();
        uint[] aRec = LiveRecords();
        uint nChecked = 0, nFound = 0;
        foreach (uint nRec in aRec)
        {
            GLOoIVLETWRK.GoTo(nRec);
            string cKey = cKeyOf();
            nChecked++;
            if (!Empty(cKey) && !aSeen.Add(cKey))
            {
                GLOoIVLETWRK.Delete();
                nFound++;
            }
            ShowCounts(nSet, (uint)aRec.Length, nChecked, nFound, (uint)aRec.Length - nFound);
        }
        GLOoIVLETWRK.Commit();
    }

    /// <summary>Removes the rows that repeat a contact and address already in the file (file number, position and address).</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveDups(params __Usual[] args)
    {
        RemoveByKey(1, () => WrkText("FILENUM") + "|" + WrkText("POS") + "|" + Upper(WrkText("ADDRESS1") + WrkText("ZIP")));
        return __Usual._NIL;
    }

    /// <summary>Removes the rows whose e-mail address is already in the file.</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveEmailDups(params __Usual[] args)
    {
        RemoveByKey(1, () => Upper(AllTrim(WrkText("EMAIL1"))));
        return __Usual._NIL;
    }

    /// <summary>
    /// Adds for each row of key cRowKey the contacts of the link table on the other side of the
    /// link (LINK1 order: the first number is the row's; LINK2: the second), as master rows,
    /// when they are not in the file yet.
    /// </summary>
    private void AddLinked(int nSet, string cRowKey, string cOrder)
    {
        XUseFile oLink = new XUseFile("LINK", "LINK", true, false, 7);
        XMergeFileRec oMerge;
        uint[] aRec = LiveRecords();
        System.Collections.Generic.HashSet<string> aIn = FileNumbers(aRec);
        uint nChecked = 0, nFound = 0;
        __Usual nFile;
        __Usual nOther;
        string cField = cOrder == "LINK1" ? "LANO1" : "LANO2";
        string cOtherField = cOrder == "LINK1" ? "LANO2" : "LANO1";

        if (!(bool)oLink.Used || GLOoIVMASTER == null)
        {
            return;
        }
        oMerge = new XMergeFileRec("1", GLOoIVLETWRK, "MASTER", GLOoIVMASTER, GLOoIVMASTR2, GLOoIVMASSUP);
        oMerge.FirstGreeting = lFirstGreeting;
        oLink.SetOrder(cOrder);
        foreach (uint nRec in aRec)
        {
            GLOoIVLETWRK.GoTo(nRec);
            nChecked++;
            if (WrkText("KEY") == cRowKey)
            {
                nFile = Val(WrkText("FILENUM"));
                if ((bool)oLink.Seek(nFile, false, false))
                {
                    while (!(bool)oLink.EoF && __Usual.__InexactEquals(oLink.FIELDGET(cField), nFile))
                    {
                        nOther = oLink.FIELDGET(cOtherField);
                        if (aIn.Add(AllTrim(Str2((__Float)nOther, 7))) && (bool)GLOoIVMASTER.Seek(nOther, false, false))
                        {
                            oMerge.InitValues(__Usual._NIL, "M", XOldKey((string)GLOoIVMASTER.FIELDGET("FKEY")), nOther);
                            oMerge.MakeNewRec();
                            nFound++;
                        }
                        oLink.Skip(1);
                    }
                }
            }
            ShowCounts(nSet, (uint)aRec.Length, nChecked, nFound, (uint)aRec.Length + nFound);
        }
        oLink.Close();
        GLOoIVLETWRK.Commit();
    }

    /// <summary>Adds the persons linked to each PAC/company row.</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual AddRelated(params __Usual[] args)
    {
        AddLinked(2, "P", "LINK1");
        return __Usual._NIL;
    }

    /// <summary>Adds the organisations each individual row is affiliated with.</summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual AddAffil(params __Usual[] args)
    {
        AddLinked(4, "I", "LINK2");
        return __Usual._NIL;
    }

    /// <summary>
    /// Adds the members of each individual's household (same street, zip and last name in the
    /// master file, STREET order) that are not in the file yet.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual AddFamily(params __Usual[] args)
    {
        XMergeFileRec oMerge;
        uint[] aRec = LiveRecords();
        System.Collections.Generic.HashSet<string> aIn = FileNumbers(aRec);
        uint nChecked = 0, nFound = 0;
        string cStreet, cZip, cLast, cFileNo;

        if (GLOoIVMASTER == null)
        {
            return __Usual._NIL;
        }
        oMerge = new XMergeFileRec("1", GLOoIVLETWRK, "MASTER", GLOoIVMASTER, GLOoIVMASTR2, GLOoIVMASSUP);
        oMerge.FirstGreeting = lFirstGreeting;
        foreach (uint nRec in aRec)
        {
            GLOoIVLETWRK.GoTo(nRec);
            nChecked++;
            GLOoIVMASTER.SetOrder("FILE");
            if (WrkText("KEY") == "I" && (bool)GLOoIVMASTER.Seek(Val(WrkText("FILENUM")), false, false))
            {
                cStreet = StreetKey();
                cZip = SubStr3(AsString(GLOoIVMASTER.FIELDGET("FZIP")), 1, 5);
                cLast = Upper(RTrim(AsString(GLOoIVMASTER.FIELDGET("FLAST"))));
                GLOoIVMASTER.SetOrder("STREET");
                if (!Empty(cStreet) && (bool)GLOoIVMASTER.Seek(cStreet, false, false))
                {
                    while (!(bool)GLOoIVMASTER.EoF && StreetKey() == cStreet)
                    {
                        cFileNo = AllTrim(Str2((__Float)GLOoIVMASTER.FIELDGET("FANO"), 7));
                        if (!aIn.Contains(cFileNo) && SubStr3(AsString(GLOoIVMASTER.FIELDGET("FZIP")), 1, 5) == cZip &&
                            Upper(RTrim(AsString(GLOoIVMASTER.FIELDGET("FLAST")))) == cLast)
                        {
                            uint nMasRec = (uint)GLOoIVMASTER.RecNo;
                            GLOoIVMASTER.SetOrder("FILE");
                            oMerge.InitValues(__Usual._NIL, "M", "I", Val(cFileNo));
                            oMerge.MakeNewRec();
                            aIn.Add(cFileNo);
                            nFound++;
                            GLOoIVMASTER.SetOrder("STREET");
                            GLOoIVMASTER.GoTo(nMasRec);
                        }
                        GLOoIVMASTER.Skip(1);
                    }
                }
            }
            ShowCounts(5, (uint)aRec.Length, nChecked, nFound, (uint)aRec.Length + nFound);
        }
        GLOoIVMASTER.SetOrder("FILE");
        GLOoIVLETWRK.Commit();
        return __Usual._NIL;
    }

    private static string StreetKey()
    {
        return Upper(AsString(GLOoIVMASTER.FIELDGET("FSTREET")) + AsString(GLOoIVMASTER.FIELDGET("FSTRTYPE")) +
            AsString(GLOoIVMASTER.FIELDGET("FSTRDIR")) + AsString(GLOoIVMASTER.FIELDGET("FSTRPOST")) +
            AsString(GLOoIVMASTER.FIELDGET("FHOUSENUM")) + AsString(GLOoIVMASTER.FIELDGET("FHSUFFIX")) +
            AsString(GLOoIVMASTER.FIELDGET("FAPT")));
    }

    /// <summary>
    /// Combines the individual rows of one household into the first: pass 1 the rows at the same
    /// address with the same last name, pass 2 every row at the same address. The first row's
    /// greeting and envelope name are joined with the others' (" and "), the others deleted.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nPass" })]
    public virtual __Usual CombineEm(params __Usual[] args)
    {
        uint nPass = args != null && args.Length >= 1 && IsNumeric(args[0]) ? (uint)args[0] : 1;
        System.Collections.Generic.Dictionary<string, uint> aFirst = new System.Collections.Generic.Dictionary<string, uint>();
        System.Collections.Generic.Dictionary<string, int> aCount = new System.Collections.Generic.Dictionary<string, int>();
        uint[] aRec = LiveRecords();
        uint nChecked = 0, nFound = 0, nHead;
        string cKey, cGreet, cName;

        foreach (uint nRec in aRec)
        {
            GLOoIVLETWRK.GoTo(nRec);
            nChecked++;
            cKey = Upper(WrkText("ADDRESS1") + "|" + WrkText("ADDRESS2") + "|" + SubStr3(WrkText("ZIP"), 1, 5));
            if (nPass == 1)
            {
                cKey += "|" + Upper(WrkText("LASTNAME"));
            }
            if (WrkText("KEY") == "I" && !Empty(WrkText("ADDRESS1")))
            {
                if (!aFirst.TryGetValue(cKey, out nHead))
                {
                    aFirst[cKey] = nRec;
                    aCount[cKey] = 1;
                }
                else
                {
                    cGreet = WrkText("GREETING");
                    cName = WrkText("ENVNAME");
                    GLOoIVLETWRK.Delete();
                    nFound++;
                    aCount[cKey]++;
                    if (nAllMembers == 1 || aCount[cKey] <= 2)
                    {
                        GLOoIVLETWRK.GoTo(nHead);
                        if (!Empty(cGreet) && (int)GLOoIVLETWRK.FieldPos("GREETING") != 0)
                        {
                            GLOoIVLETWRK.FIELDPUT("GREETING", WrkText("GREETING") + " and " + cGreet);
                        }
                        if (!Empty(cName) && (int)GLOoIVLETWRK.FieldPos("ENVNAME") != 0)
                        {
                            GLOoIVLETWRK.FIELDPUT("ENVNAME", WrkText("ENVNAME") + " and " + cName);
                        }
                    }
                }
            }
            ShowCounts(3, (uint)aRec.Length, nChecked, nFound, (uint)aRec.Length - nFound);
        }
        GLOoIVLETWRK.Commit();
        return __Usual._NIL;
    }
}
