/*
 * Brings the data and program folders up to date at startup when the build number or version
 * stored in the system record is older than the running program's. It opens the system record
 * through XIvSystem and reads the stored build (n) and version string (cFirst). A chain of
 * independent steps, each gated by "n below some threshold", then erases index and data files,
 * creates missing tables from XFileStructureArray layouts, and rewrites fixed-position fields in
 * existing records. Only the first group of steps also needs the stored build to differ from
 * GLOnBUILDNUM; the later group is gated by n alone. After the steps, the current build is stored.
 * When the stored version is lower, the system file structure, other file structures and
 * post-fixes are then brought up to date, and the new version is stored. Shared state is the GLO*
 * path strings and file objects, plus ptrArray, which holds native strings that are freed in the
 * finally block.
 */
using System;
using System.Collections.Generic;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Returns false if the system file cannot be opened, the committee file cannot be opened,
        /// or XFixFileStructures or XPostFix fails. Otherwise it returns true after every
        /// applicable step has run.
        /// </summary>
        public static bool XUpdateIvSystem()
        {
            // String2Psz adds each native buffer it creates for DirRemove to this list. The
            // finally block releases them all, whichever return path is taken.
            List<IntPtr> ptrArray = new List<IntPtr>();
            uint n;
            string cFirst;
            string cSystemFile;
            __Array aFile;
            __Array aStruct;
            uint nField;
            uint nFieldCount;
            uint ioWork;
            XUseFile cx;
            XUseFile cy;
            XUseFile cz;
            string cCheck;
            string cWork;
            string cSupp;
            string cTrans;
            string cChunk;
            uint nOffset;
            uint nLength;
            uint nChunk;
            int nCheck;
            bool lReturn;

            try
            {
                cFirst = "";
                cSystemFile = "";
                cCheck = "";
                cSupp = "";
                cTrans = "";
                cWork = "";
                cChunk = "";

                // Full path that CreateIvSystemFile uses only when the system file's structure no
                // longer matches its layout.
                cSystemFile = GLOcDATAPATH + "IVSYSTEM.KSH";

                GLOoIVSYSTEM = new XIvSystem(GLOcDATAPATH, true);

                // Returns before any step runs, so nothing on disk has changed when this fails.
                if (!(bool)GLOoIVSYSTEM.Used)
                {
                    lReturn = false;
                    return lReturn;
                }

                // n is the build the data was last upgraded to. cFirst is the stored version
                // string, which is later compared numerically with Val, so "5.1" and "5.10" count
                // as equal.
                n = (uint)GLOoIVSYSTEM.FIELDGET(FieldNames._fbuildnum);
                cFirst = (string)GLOoIVSYSTEM.FIELDGET(FieldNames._fversion);

                // The build number is written after the build-gated steps have run. If a step
                // stops part way through, the next start still sees the old build and runs them
                // again.
                if (GLOnBUILDNUM != n)
                {
                    // The thresholds are separate ifs, not else-ifs, so old data runs every later
                    // step in order. For example, n = 500 skips the 427 step but runs the 502,
                    // 503, 528 and later steps.
                    if (n < 427)
                    {
                        FErase(GLOcDATAPATH + "PCT.CDX");
                    }
                    if (n < 502)
                    {
                        FErase(GLOcDATAPATH + "GLA.CDX");
                    }
                    if (n < 503)
                    {
                        FErase(GLOcDATAPATH + "CREG.CDX");
                    }
                    if (n < 528)
                    {
                        FErase(GLOcDATAPATH + "COM.CDX");
                        XAddNixies();
                    }
                    // PCT.CDX is erased again at this higher threshold. Data at builds 427 to 547
                    // missed the first erase but still gets this one.
                    if (n < 548)
                    {
                        FErase(GLOcDATAPATH + "PCT.CDX");
                    }
                    if (n < 590)
                    {
                        // Unlike the other tables, this one names the DBFCDX driver explicitly.
                        // The new file is then passed straight to XFixFileStructures together with
                        // the stored version.
                        DbCreate(GLOcDATAPATH + "IVNUMBER.XYZ", XFileStructureArray("IVNUMBER.KSH"), "DBFCDX");
                        XFixFileStructures(new __Array(new __Usual[] { "IVNUMBER.XYZ" }), cFirst);
                        FErase(GLOcDATAPATH + "COM.CDX");
                        XAddMergeForms();
                    }
                    if (n < 678)
                    {
                        XFixCandInfoLog();
                    }
                    if (n < 680)
                    {
                        FErase(GLOcDATAPATH + "TEL.CDX");
                    }
                    if (n < 687)
                    {
                        FErase(GLOcDATAPATH + "IVLIMIT1.KSH");
                        FErase(GLOcDATAPATH + "IVLIMIT1.CDX");
                    }
                    if (n < 689)
                    {
                        // Works on the user's profile folder from the USERPROFILE environment
                        // variable, not the data path. The INI file is therefore renamed per
                        // Windows user, not per data set.
                        FRename(GetEnv("USERPROFILE") + "\\VOFTP.INI",
                            GetEnv("USERPROFILE") + "\\FPUSER.INI");
                    }
                    // Shares the 680 threshold with the TEL.CDX step, so both erases happen for
                    // the same builds.
                    if (n < 680)
                    {
                        FErase(GLOcDATAPATH + "LOGHIS.CDX");
                    }
                    if (n < 759)
                    {
                        // The global operator-id file object is closed first so that its files are
                        // not held open when they are erased.
                        if (GLOoIVOPERID != null)
                        {
                            GLOoIVOPERID.Close();
                        }
                        FErase(GLOcDATAPATH + "IVOPERID.CDX");
                        FErase(GLOcDATAPATH + "IVOPERID.KSH");
                    }
                    if (n < 796)
                    {
                        FErase(GLOcDATAPATH + "MAS.CDX");
                    }
                    if (n < 797)
                    {
                        XFixGLABrn();
                    }
                    if (n < 857)
                    {
                        FErase(GLOcDATAPATH + "MAS.CDX");
                    }
                    // This step and the five table checks after it have no threshold. They run on
                    // every build change: APCH files are removed whenever present, and each listed
                    // table is created only when it is missing.
                    if (File(GLOcDATAPATH + "APCH.KSH"))
                    {
                        FErase(GLOcDATAPATH + "APCH.KSH");
                        FErase(GLOcDATAPATH + "APCH.CDX");
                    }
                    if (!File(GLOcDATAPATH + "LINK.KSH"))
                    {
                        // No driver argument is given, unlike the IVNUMBER.XYZ creation above.
                        DbCreate(GLOcDATAPATH + "LINK.KSH", XFileStructureArray("LINK.KSH"));
                    }
                    if (!File(GLOcDATAPATH + "RPT.KSH"))
                    {
                        DbCreate(GLOcDATAPATH + "RPT.KSH", XFileStructureArray("RPT.KSH"));
                    }
                    if (!File(GLOcDATAPATH + "DOC.KSH"))
                    {
                        DbCreate(GLOcDATAPATH + "DOC.KSH", XFileStructureArray("DOC.KSH"));
                    }
                    if (!File(GLOcDATAPATH + "IMPORT.KSH"))
                    {
                        DbCreate(GLOcDATAPATH + "IMPORT.KSH", XFileStructureArray("IMPORT.KSH"));
                    }
                    if (!File(GLOcDATAPATH + "IMPHIS.KSH"))
                    {
                        DbCreate(GLOcDATAPATH + "IMPHIS.KSH", XFileStructureArray("IMPHIS.KSH"));
                    }
                    if (n < 915)
                    {
                        if (File(GLOcDATAPATH + "VA.KSH"))
                        {
                            FErase(GLOcDATAPATH + "VA.KSH");
                        }
                        if (File(GLOcDATAPATH + "RPV.KSH"))
                        {
                            FErase(GLOcDATAPATH + "RPV.KSH");
                        }
                        // These checks look in the program folder (GLOcPROGPATH), not the data
                        // folder.
                        if (File(GLOcPROGPATH + "SPELLMAESTRO.DLL"))
                        {
                            FErase(GLOcPROGPATH + "SPELLMAESTRO.DLL");
                        }
                        if (File(GLOcPROGPATH + "AMERICAN.ADM"))
                        {
                            FErase(GLOcPROGPATH + "AMERICAN.ADM");
                        }
                        if (File(GLOcPROGPATH + "FECHECK6.DLL"))
                        {
                            FErase(GLOcPROGPATH + "FECHECK6.DLL");
                        }
                        if (File(GLOcPROGPATH + "FECNAME6.DTA"))
                        {
                            FErase(GLOcPROGPATH + "FECNAME6.DTA");
                        }
                        if (File(GLOcPROGPATH + "FECNAME6.IDX"))
                        {
                            FErase(GLOcPROGPATH + "FECNAME6.IDX");
                        }
                    }
                    if (n < 982)
                    {
                        // The FEC folders are emptied only when their program file is present.
                        // Order matters: the MD5 subfolder is emptied before DirRemove is called
                        // on it, and FECLOAD itself, including FECLOAD.EXE, is emptied last.
                        if (File(GLOcFECPPATH + "FECLOAD\\FECLOAD.EXE"))
                        {
                            cWork = GLOcFECPPATH + "FECCHECK\\";
                            // Each Directory entry's first element is the file name, joined to
                            // cWork to build the full path. The lambda captures the variable cWork
                            // itself, but AEval runs it at once, before cWork is reassigned. The
                            // string passed to CodeBlock is only the block's source text.
                            AEval(Directory(cWork + "*.*", __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)cWork + ((IIndexer)aEntry)[0]))), "    {|aFile|  FErase(cString + aFile[F_NAME])}"));
                            cWork = GLOcFECPPATH + "FECLOAD\\MD5\\";
                            AEval(Directory(cWork + "*.*", __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)cWork + ((IIndexer)aEntry)[0]))), "    {|aFile|  FErase(cString + aFile[F_NAME])}"));
                            // The native string made here stays in ptrArray until the finally
                            // block releases it.
                            DirRemove(new __Psz(XSharp.Internal.CompilerServices.String2Psz(GLOcFECPPATH + "FECLOAD\\MD5", ptrArray)));
                            cWork = GLOcFECPPATH + "FECLOAD\\";
                            AEval(Directory(cWork + "*.*", __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)cWork + ((IIndexer)aEntry)[0]))), "    {|aFile|  FErase(cString + aFile[F_NAME])}"));
                        }
                        if (File(GLOcFECPPATH + "FECPRINT\\FECPRN.EXE"))
                        {
                            cWork = GLOcFECPPATH + "FECPRINT\\XYP\\";
                            AEval(Directory(cWork + "*.*", __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)cWork + ((IIndexer)aEntry)[0]))), "    {|aFile|  FErase(cString + aFile[F_NAME])}"));
                            DirRemove(new __Psz(XSharp.Internal.CompilerServices.String2Psz(GLOcFECPPATH + "FECPRINT\\XYP", ptrArray)));
                            cWork = GLOcFECPPATH + "FECPRINT\\";
                            AEval(Directory(cWork + "*.*", __Usual._NIL), new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)cWork + ((IIndexer)aEntry)[0]))), "    {|aFile|  FErase(cString + aFile[F_NAME])}"));
                        }
                    }
                    if (n < 988)
                    {
                        // If the committee file fails to open, the upgrade stops here. The build
                        // number is not stored yet, so a later start runs the steps again.
                        GLOoIVBRANCH = new XUseFile("IVBRANCH", "", false, false, 7);
                        if (!(bool)GLOoIVBRANCH.Used)
                        {
                            MsgBox("Can't open the Committee file", "File Open Error");
                            lReturn = false;
                            return lReturn;
                        }
                        GLOoIVBRANCH.GoTop();
                        while (!(bool)GLOoIVBRANCH.EoF)
                        {
                            // Ten characters at positions 32–41 of f20setup are saved in cSupp,
                            // and those positions are blanked while the rest of the field stays in
                            // place.
                            cSupp = SubStr3((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20setup), 32, 10);
                            cWork = SubStr3((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20setup), 1, 31) + Space(10) + SubStr2((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20setup), 42);
                            GLOoIVBRANCH.FIELDPUT(FieldNames._f20setup, cWork);
                            cWork = SubStr3((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20mscdef), 1, 43);
                            // cSupp grows to 30 characters by adding positions 5–24 of f20mscdef.
                            // These are blanked, and cSupp is appended after position 43. The new
                            // field is chars 1–4, 20 spaces, chars 25–43 (19 chars), then the 30
                            // moved characters. Anything past position 43 of the old value is
                            // dropped.
                            cSupp = cSupp + SubStr3((string)GLOoIVBRANCH.FIELDGET(FieldNames._f20mscdef), 5, 20);
                            GLOoIVBRANCH.FIELDPUT(FieldNames._f20mscdef, SubStr3(cWork, 1, 4) + Space(20) + SubStr2(cWork, 25) + cSupp);
                            GLOoIVBRANCH.Skip(1);
                        }
                        GLOoIVBRANCH.Close();
                    }
                    if (n < 1000)
                    {
                        FErase(GLOcDATAPATH + "INV.KSH");
                        FErase(GLOcDATAPATH + "INV.CDX");
                    }
                    if (n < 1055)
                    {
                        FErase(GLOcDATAPATH + "FPHELP.*");
                    }
                    if (n < 1074)
                    {
                        XCreateFECEO();
                    }
                    if (n < 1101)
                    {
                        // IVSETSYS is not looped over, so only the record it opens on is changed.
                        // Position 23 of fudfclnt becomes "Y" and every other character stays
                        // where it was.
                        cx = new XUseFile("IVSETSYS", " ", false, false, 7);
                        cWork = (string)cx.FIELDGET(FieldNames._fudfclnt);
                        cx.FIELDPUT(FieldNames._fudfclnt, SubStr3(cWork, 1, 22) + "Y" + SubStr2(cWork, 24));
                        cx.Close();
                    }
                    if (n < 1102)
                    {
                        FErase(GLOcPROGPATH + "BBRW20.DLL");
                        FErase(GLOcPROGPATH + "BSERV20.DLL");
                    }
                    if (n < 1109)
                    {
                        FErase(GLOcDATAPATH + "COM.CDX");
                        if (!File(GLOcDATAPATH + "GROUPS.KSH"))
                        {
                            DbCreate(GLOcDATAPATH + "GROUPS.KSH", XFileStructureArray("GROUPS.KSH"));
                        }
                    }
                    if (n < 1149)
                    {
                        FErase(GLOcDATAPATH + "MASTER.CDX");
                    }
                    if (n < 1165)
                    {
                        // Removes leftover BRW* table and index files from the temp folder.
                        AEval(Directory(GLOcTEMPPATH + "BRW*.KSH", __Usual._NIL),
                            new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)GLOcTEMPPATH + ((IIndexer)aEntry)[0]))), " {|aFile|  FErase(GLOcTEMPPATH + aFile[F_NAME])}"));
                        AEval(Directory(GLOcTEMPPATH + "BRW*.CDX", __Usual._NIL),
                            new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)GLOcTEMPPATH + ((IIndexer)aEntry)[0]))), " {|aFile|  FErase(GLOcTEMPPATH + aFile[F_NAME])}"));
                    }
                    if (n < 1221)
                    {
                        // Each file is renamed only when it exists, so data that already uses the
                        // new name is left alone.
                        if (File(GLOcDATAPATH + "GROUP.KSH"))
                        {
                            FRename(GLOcDATAPATH + "\\GROUP.KSH", GLOcDATAPATH + "\\GROUPS.KSH");
                        }
                        if (File(GLOcDATAPATH + "GROUP.CDX"))
                        {
                            FRename(GLOcDATAPATH + "\\GROUP.CDX", GLOcDATAPATH + "\\GROUPS.CDX");
                        }
                    }
                    if (n < 1222)
                    {
                        if (File(GLOcDATAPATH + "CHANGE.KSH"))
                        {
                            FRename(GLOcDATAPATH + "\\CHANGE.KSH", GLOcDATAPATH + "\\CHNG.KSH");
                        }
                        if (File(GLOcDATAPATH + "CHANGE.CDX"))
                        {
                            FRename(GLOcDATAPATH + "\\CHANGE.CDX", GLOcDATAPATH + "\\CHNG.CDX");
                        }
                    }
                    // This step also needs a stored version above 5.08. It sets positions 113–116
                    // of the single IVSETSYS fpaccess value to "YYYY" and position 29 of f43pas to
                    // "Y" in every operator record.
                    if (Val(cFirst) > 5.08 && n < 1244)
                    {
                        GLOoIVSETSYS = new XUseFile("IVSETSYS", __Usual._NIL, false, false, 7);
                        cWork = SubStr3((string)GLOoIVSETSYS.FIELDGET(FieldNames._fpaccess), 1, 112) + "YYYY" + SubStr2((string)GLOoIVSETSYS.FIELDGET(FieldNames._fpaccess), 117);
                        GLOoIVSETSYS.FIELDPUT(FieldNames._fpaccess, cWork);
                        GLOoIVSETSYS.Close();
                        GLOoIVOPERID = new XUseFile("IVOPERID", __Usual._NIL, false, false, 7);
                        GLOoIVOPERID.GoTop();
                        while (!(bool)GLOoIVOPERID.EoF)
                        {
                            cWork = SubStr3((string)GLOoIVOPERID.FIELDGET(FieldNames._f43pas), 1, 28) + "Y" + SubStr2((string)GLOoIVOPERID.FIELDGET(FieldNames._f43pas), 30);
                            GLOoIVOPERID.FIELDPUT(FieldNames._f43pas, cWork);
                            GLOoIVOPERID.Skip(1);
                        }
                        GLOoIVOPERID.Close();
                    }
                    if (n < 1256)
                    {
                        FErase(GLOcPROGPATH + "7ZA.EXE");
                    }
                    if (n < 1269)
                    {
                        // The filter limits the loop to records with a non-blank fcandinfo. A
                        // space is inserted after position 24, which moves every later character
                        // one place right.
                        GLOoIVMASSUP = new XUseFile("MASSUP", __Usual._NIL, false, false, 7);
                        GLOoIVMASSUP.SetFilter(__Usual._NIL, "!EMPTY(FCANDINFO)");
                        GLOoIVMASSUP.GoTop();
                        while (!(bool)GLOoIVMASSUP.EoF)
                        {
                            cWork = SubStr3((string)GLOoIVMASSUP.FIELDGET(FieldNames._fcandinfo), 1, 24) + " " + SubStr2((string)GLOoIVMASSUP.FIELDGET(FieldNames._fcandinfo), 25);
                            GLOoIVMASSUP.FIELDPUT(FieldNames._fcandinfo, cWork);
                            GLOoIVMASSUP.Skip(1);
                        }
                        GLOoIVMASSUP.Close();
                    }
                    if (n < 1272)
                    {
                        GLOoIVBRANCH = new XUseFile("IVBRANCH", __Usual._NIL, false, false, 7);
                        GLOoIVBRANCH.GoTop();
                        while (!(bool)GLOoIVBRANCH.EoF)
                        {
                            // A leading space shifts the whole f20setup value one place right in
                            // every committee record.
                            cWork = (string)((__Usual)Space(1) + GLOoIVBRANCH.FIELDGET(FieldNames._f20setup));
                            GLOoIVBRANCH.FIELDPUT(FieldNames._f20setup, cWork);
                            GLOoIVBRANCH.Skip(1);
                        }
                        GLOoIVBRANCH.Close();
                    }
                    if (n < 1273)
                    {
                        FErase(GLOcDATAPATH + "DSP.KSH");
                    }
                }

                // From here on, steps sit outside the build-change check and depend only on n.
                // They run whenever the stored build is below the threshold, even if it already
                // equals GLOnBUILDNUM.
                if (n < 1289 && !File(GLOcDATAPATH + "BATCH.KSH"))
                {
                    DbCreate(GLOcDATAPATH + "BATCH.KSH", XFileStructureArray("BATCH.KSH"));
                }
                if (n < 1296)
                {
                    FErase(GLOcDATAPATH + "FECEO.CDX");
                }
                if (n < 1325)
                {
                    // Removes leftover TEM* table and index files from the temp folder.
                    AEval(Directory(GLOcTEMPPATH + "TEM*.KSH", __Usual._NIL),
                        new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)GLOcTEMPPATH + ((IIndexer)aEntry)[0]))), " {|aFile|  FErase(GLOcTEMPPATH + aFile[F_NAME])}"));
                    AEval(Directory(GLOcTEMPPATH + "TEM*.CDX", __Usual._NIL),
                        new CodeBlock(new OneArgDelegate<__Usual, __Usual>(aEntry => FErase((string)((__Usual)GLOcTEMPPATH + ((IIndexer)aEntry)[0]))), " {|aFile|  FErase(GLOcTEMPPATH + aFile[F_NAME])}"));
                }
                if (n < 1407 && !File(GLOcDATAPATH + "SOC.KSH"))
                {
                    DbCreate(GLOcDATAPATH + "SOC.KSH", XFileStructureArray("SOC.KSH"));
                }
                // The F/F1 note is stored as consecutive NOTE records whose npad pieces join into
                // one long string. The fast path seeks "FF1 " in the FILE order, joins the pieces,
                // inserts 3 spaces after position 11 and saves the result with XSaveNote.
                if (n < 1429)
                {
                    cx = new XUseFile("NOTE", "NOTE", true, false, 7);
                    cx.SetOrder("FILE");
                    if ((bool)cx.Seek("FF1 ", false, false))
                    {
                        cWork = (string)cx.FIELDGET(FieldNames._npad);
                        cx.Skip(1);
                        // The join stops at the first record whose key or ano no longer matches,
                        // or at end of file.
                        while (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey), "F") && __Usual.__InexactEquals(cx.FIELDGET(FieldNames._nano), "F1 ") && !(bool)cx.EoF)
                        {
                            cWork = (string)((__Usual)cWork + cx.FIELDGET(FieldNames._npad));
                            cx.Skip(1);
                        }
                        // RTrim drops the trailing padding of the last npad piece, so the
                        // rewritten note does not grow by blank chunks.
                        cWork = RTrim(SubStr3(cWork, 1, 11) + Space(3) + SubStr2(cWork, 12));
                        XSaveNote("F", "F1", cWork, cx);
                    }
                    else
                    {
                        // When the seek fails, the matching records are found with a filter, and
                        // the same shift is written back by hand in 240-character chunks.
                        cx.SetFilter(__Usual._NIL, "NKEY=\"F\" .AND. NANO=\"F1 \"");
                        if (cx.Count() > 0)
                        {
                            cx.GoTop();
                            cWork = (string)cx.FIELDGET(FieldNames._npad);
                            cx.Skip(1);
                            while (!(bool)cx.EoF)
                            {
                                cWork = (string)((__Usual)cWork + cx.FIELDGET(FieldNames._npad));
                                cx.Skip(1);
                            }
                            cWork = RTrim(SubStr3(cWork, 1, 11) + Space(3) + SubStr2(cWork, 12));
                            // The records under the filter are reused in order. A new record is
                            // appended whenever they run out, and each chunk is numbered in ncnt
                            // as a 3-wide string.
                            nLength = SLen(cWork);
                            nOffset = 1;
                            nCheck = 1;
                            cx.GoTop();
                            while (nOffset <= nLength)
                            {
                                if ((bool)cx.EoF)
                                {
                                    cx.LockAppend();
                                    cx.XReplQ();
                                }
                                else
                                {
                                    cx.RecLock();
                                }
                                // For a 500-character note, the chunks are 240, 240 and 20
                                // characters, with ncnt "  1", "  2" and "  3", and nOffset then
                                // reaches 501. For an empty note, nothing is written.
                                nChunk = (uint)Min(240, nLength + 1 - nOffset);
                                cChunk = SubStr3(cWork, nOffset, nChunk);
                                cx.FIELDPUT(FieldNames._ncnt, Str2((__Float)nCheck, 3));
                                cx.FIELDPUT(FieldNames._npad, cChunk);
                                cx.XReplDT();
                                cx.RecUnLockCommit();
                                nCheck = nCheck + 1;
                                nOffset = nOffset + nChunk;
                                cx.Skip(1);
                            }
                            // Deletes matching records left over after the new chunks. If the note
                            // is empty, the cursor is still at the top, so every matching record
                            // is deleted.
                            while (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey) + cx.FIELDGET(FieldNames._nano), "FF1 ") && !(bool)cx.EoF)
                            {
                                cx.XDelete();
                                cx.Skip(1);
                            }
                        }
                    }
                    cx.Close();
                }
                // Scans every NOTE record in natural order and renames the ano of "F" notes. For
                // example, "OHIO..." becomes "OHIO_..." because "OHIO" is in the list, and
                // "STATE1" becomes "STAT_1".
                if (n < 1453)
                {
                    cx = new XUseFile("NOTE", __Usual._NIL, true, false, 7);
                    while (!(bool)cx.EoF)
                    {
                        if (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey), "F"))
                        {
                            cWork = (string)cx.FIELDGET(FieldNames._nano);
                            if (Instr(SubStr3(cWork, 1, 4), "F460/OHIO/FLOR/INDI/NEBR/TEX_/VA__/NY__OR__PA__OK__TN__"))
                            {
                                cx.FIELDPUT(FieldNames._nano, SubStr3(cWork, 1, 4) + "_" + SubStr2(cWork, 5));
                            }
                            else if (SubStr3(cWork, 1, 5) == "STATE")
                            {
                                cx.FIELDPUT(FieldNames._nano, "STAT_" + SubStr2(cWork, 6));
                            }
                        }
                        cx.Skip(1);
                    }
                    cx.Close();
                }
                // Unlike the other thresholds, this one uses <=. IMPHIS is erased and recreated
                // empty for every build up to and including 1483, so its rows are not kept.
                if (n <= 1483)
                {
                    if (File(GLOcDATAPATH + "IMPHIS.KSH"))
                    {
                        FErase(GLOcDATAPATH + "IMPHIS.KSH");
                    }
                    DbCreate(GLOcDATAPATH + "IMPHIS.KSH", XFileStructureArray("IMPHIS.KSH"));
                }
                if (n < 1497 && !File(GLOcDATAPATH + "IOPN.KSH"))
                {
                    DbCreate(GLOcDATAPATH + "IOPN.KSH", XFileStructureArray("IOPN.KSH"));
                }
                if (n < 1507)
                {
                    // Builds the NOTE index first so that the FILE order and the seek below can be
                    // used.
                    if (!File(GLOcDATAPATH + "NOTE.CDX"))
                    {
                        XCdxfile("NOTE", 1);
                    }
                    cx = new XUseFile("NOTE", "NOTE", true, false, 7);
                    cx.SetOrder("FILE");
                    if ((bool)cx.Seek("FF1 ", false, false))
                    {
                        cWork = (string)cx.FIELDGET(FieldNames._npad);
                        cx.Skip(1);
                        while (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey), "F") && __Usual.__InexactEquals(cx.FIELDGET(FieldNames._nano), "F1 ") && !(bool)cx.EoF)
                        {
                            cWork = (string)((__Usual)cWork + cx.FIELDGET(FieldNames._npad));
                            cx.Skip(1);
                        }
                        // Inserts 135 spaces after position 284 of the joined F/F1 note. This step
                        // has no filter fallback, so nothing happens when the seek fails.
                        cWork = SubStr3(cWork, 1, 284) + Space(135) + SubStr2(cWork, 285);
                        XSaveNote("F", "F1", cWork, cx);
                    }
                    cx.Close();
                }
                if (n < 1509)
                {
                    FErase(GLOcDATAPATH + "MASTER.CDX");
                    cy = new XUseFile("MASTER", __Usual._NIL, false, false, 7);
                    // Each code fills a 5-character slot. Instr checks whether the first five
                    // characters of fmail occur in this list.
                    cCheck = "NO   NOI  NOV  NOO  NOD  NOS  NXD  NXT  ";
                    cy.SetFilter(__Usual._NIL, "!EMPTY(FMAIL)");
                    cy.GoTop();
                    while (!(bool)cy.EoF)
                    {
                        cSupp = SubStr3((string)cy.FIELDGET(FieldNames._fmail), 1, 5);
                        if (Instr(cSupp, cCheck))
                        {
                            // A matching code moves from fmail into foptions: foptions becomes its
                            // first 4 characters, "X", then the 5-character code. Anything past
                            // position 10 of the old foptions is dropped, and the code's place in
                            // fmail is blanked.
                            cTrans = SubStr3((string)cy.FIELDGET(FieldNames._foptions), 1, 4) + "X" + cSupp;
                            cWork = Space(5) + SubStr2((string)cy.FIELDGET(FieldNames._fmail), 6);
                            cy.FIELDPUT(FieldNames._foptions, cTrans);
                            cy.FIELDPUT(FieldNames._fmail, cWork);
                        }
                        cy.Skip(1);
                    }
                    cy.Close();
                    FErase(GLOcDATAPATH + "COM.CDX");
                    cx = new XUseFile("COM", __Usual._NIL, false, false, 7);
                    cx.GoTop();
                    while (!(bool)cx.EoF)
                    {
                        // Code records of type "X" whose code is in the same list become type "N".
                        // Their description loses a leading "NO MAIL:" in any case, so "No Mail:
                        // Do not mail" becomes "Do not mail".
                        if (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._ftype), "X") && Instr(SubStr3((string)cx.FIELDGET(FieldNames._fcode), 1, 5), cCheck))
                        {
                            cx.FIELDPUT(FieldNames._ftype, "N");
                            if (Upper(SubStr3((string)cx.FIELDGET(FieldNames._fdesc), 1, 8)) == "NO MAIL:")
                            {
                                cx.FIELDPUT(FieldNames._fdesc, LTrim(SubStr2((string)cx.FIELDGET(FieldNames._fdesc), 9)));
                            }
                        }
                        cx.Skip(1);
                    }
                    cx.Close();
                }
                if (n < 1512)
                {
                    cx = new XUseFile("IVBRANCH", "", true, false, 7);
                    cx.GoTop();
                    while (!(bool)cx.EoF)
                    {
                        // Every committee record keeps only its first 58 setup characters,
                        // followed by "CC" at positions 59–60. Anything after that is replaced.
                        cWork = SubStr3((string)cx.FIELDGET(FieldNames._f20setup), 1, 58);
                        cx.RecLock();
                        cx.FIELDPUT(FieldNames._f20setup, cWork + "CC");
                        cx.RecUnLock();
                        cx.Skip(1);
                    }
                    cx.Close();
                }
                if (n < 1528)
                {
                    // Same join-and-rewrite as the 1429 step, including the filter fallback with
                    // 240-character chunks and the removal of leftover records. Here 15 spaces are
                    // inserted after position 10.
                    cx = new XUseFile("NOTE", "NOTE", true, false, 7);
                    cx.SetOrder("FILE");
                    if ((bool)cx.Seek("FF1 ", false, false))
                    {
                        cWork = (string)cx.FIELDGET(FieldNames._npad);
                        cx.Skip(1);
                        while (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey), "F") && __Usual.__InexactEquals(cx.FIELDGET(FieldNames._nano), "F1 ") && !(bool)cx.EoF)
                        {
                            cWork = (string)((__Usual)cWork + cx.FIELDGET(FieldNames._npad));
                            cx.Skip(1);
                        }
                        cWork = RTrim(SubStr3(cWork, 1, 10) + Space(15) + SubStr2(cWork, 11));
                        XSaveNote("F", "F1", cWork, cx);
                    }
                    else
                    {
                        cx.SetFilter(__Usual._NIL, "NKEY=\"F\" .AND. NANO=\"F1 \"");
                        if (cx.Count() > 0)
                        {
                            cx.GoTop();
                            cWork = (string)cx.FIELDGET(FieldNames._npad);
                            cx.Skip(1);
                            while (!(bool)cx.EoF)
                            {
                                cWork = (string)((__Usual)cWork + cx.FIELDGET(FieldNames._npad));
                                cx.Skip(1);
                            }
                            cWork = RTrim(SubStr3(cWork, 1, 10) + Space(15) + SubStr2(cWork, 11));
                            nLength = SLen(cWork);
                            nOffset = 1;
                            nCheck = 1;
                            cx.GoTop();
                            while (nOffset <= nLength)
                            {
                                if ((bool)cx.EoF)
                                {
                                    cx.LockAppend();
                                    cx.XReplQ();
                                }
                                else
                                {
                                    cx.RecLock();
                                }
                                nChunk = (uint)Min(240, nLength + 1 - nOffset);
                                cChunk = SubStr3(cWork, nOffset, nChunk);
                                cx.FIELDPUT(FieldNames._ncnt, Str2((__Float)nCheck, 3));
                                cx.FIELDPUT(FieldNames._npad, cChunk);
                                cx.XReplDT();
                                cx.RecUnLockCommit();
                                nCheck = nCheck + 1;
                                nOffset = nOffset + nChunk;
                                cx.Skip(1);
                            }
                            while (__Usual.__InexactEquals(cx.FIELDGET(FieldNames._nkey) + cx.FIELDGET(FieldNames._nano), "FF1 ") && !(bool)cx.EoF)
                            {
                                cx.XDelete();
                                cx.Skip(1);
                            }
                        }
                    }
                    cx.Close();
                }
                if (n < 1547)
                {
                    // The SOC index is erased before the table is opened, and every ftip of "T" is
                    // changed to "X".
                    FErase(GLOcDATAPATH + "SOC.CDX");
                    cz = new XUseFile("SOC", __Usual._NIL, false, false, 7);
                    cz.GoTop();
                    while (!(bool)cz.EoF)
                    {
                        if (__Usual.__InexactEquals(cz.FIELDGET(FieldNames._ftip), "T"))
                        {
                            cz.FIELDPUT(FieldNames._ftip, "X");
                        }
                        cz.Skip(1);
                    }
                    cz.Close();
                }
                // The build is stored only after all build-gated steps have finished. If the
                // version steps below fail, only they run again on the next start; the build steps
                // do not.
                if (GLOnBUILDNUM != n)
                {
                    GLOoIVSYSTEM.RecLock();
                    GLOoIVSYSTEM.FIELDPUT(FieldNames._fbuildnum, GLOnBUILDNUM);
                    GLOoIVSYSTEM.RecUnLock();
                }
                // Val compares the versions as numbers, so stored "5.08" is lower than "5.10".
                if (Val(cFirst) < Val(GLOcVERSION))
                {
                    aStruct = XFileStructureArray("IVSYSTEM.KSH");
                    // When the system record no longer matches its layout, every field name and
                    // value is saved in aFile. The file is then recreated and given one appended
                    // record, and each value is written back only where that field name still
                    // exists. Removed fields are dropped and new fields start blank. The saved
                    // record already carries the new build stored above.
                    if (!XStructureCompare(GLOoIVSYSTEM, aStruct))
                    {
                        nFieldCount = (uint)GLOoIVSYSTEM.FCount;
                        aFile = new __Array(new __Usual[0]);
                        nField = 1;
                        while (nField <= nFieldCount)
                        {
                            AAdd(aFile, (__Usual)new __Array(new __Usual[] { RTrim((string)GLOoIVSYSTEM.FieldName(nField)), GLOoIVSYSTEM.FIELDGET(nField) }));
                            nField = nField + 1;
                        }
                        GLOoIVSYSTEM.Close();
                        CreateIvSystemFile(cSystemFile);
                        GLOoIVSYSTEM = new XIvSystem(" ", true);
                        GLOoIVSYSTEM.LockAppend();
                        nField = 1;
                        while (nField <= nFieldCount)
                        {
                            // aFile is indexed from 0 while nField counts from 1, hence the -1.
                            ioWork = (uint)GLOoIVSYSTEM.FieldPos(aFile[(int)nField - 1, 0]);
                            if (ioWork != 0)
                            {
                                GLOoIVSYSTEM.FIELDPUT(String2Symbol((string)aFile[(int)nField - 1, 0]), aFile[(int)nField - 1, 1]);
                            }
                            nField = nField + 1;
                        }
                        GLOoIVSYSTEM.RecUnLock();
                    }
                    if (Val(cFirst) < 4)
                    {
                        FErase(GLOcPROGPATH + "CAIN4SHL.DLL");
                    }
                    // Version 4.1 has its own erase list, which repeats the CAIN4SHL.DLL erase
                    // from the version 4 step.
                    if (Val(cFirst) < 4.1)
                    {
                        FErase(GLOcPROGPATH + "CAIN4SHL.DLL");
                        FErase(GLOcPROGPATH + "CAVO2GUI.DLL");
                        FErase(GLOcPROGPATH + "CAVO2OLE.DLL");
                        FErase(GLOcPROGPATH + "CAVO2RDD.DLL");
                        FErase(GLOcPROGPATH + "CAVO2SYS.DLL");
                        FErase(GLOcPROGPATH + "CAVOOLE.DLL");
                        FErase(GLOcPROGPATH + "CAVORT20.DLL");
                    }
                    cx = new XUseFile("IVSETSYS", " ", true, false, 7);
                    XFillPudef(cx);
                    cx.Close();
                    // If either call fails, the new version is not stored, so these version steps
                    // are retried on the next start.
                    aFile = XCheckFileStructures(true);
                    if (!XFixFileStructures(aFile, cFirst))
                    {
                        lReturn = false;
                        return lReturn;
                    }
                    if (!XPostFix(cFirst))
                    {
                        lReturn = false;
                        return lReturn;
                    }
                    if (GLOoIVSYSTEM != null)
                    {
                        GLOoIVSYSTEM.Close();
                    }
                    // The system file is reopened from the data path before the new version is
                    // written into its record.
                    GLOoIVSYSTEM = new XIvSystem(GLOcDATAPATH, true);
                    GLOoIVSYSTEM.RecLock();
                    GLOoIVSYSTEM.FIELDPUT(FieldNames._fversion, GLOcVERSION);
                    GLOoIVSYSTEM.RecUnLock();
                }
                if (GLOnBUILDNUM != n)
                {
                    // Runs after the version steps, and only on a build change.
                    XRemoveOldFiles(false);
                }
                lReturn = true;
            }
            finally
            {
                // Frees every native string that String2Psz created, whether the method returns
                // early or runs to the end.
                XSharp.Internal.CompilerServices.String2PszRelease(ptrArray);
            }
            return lReturn;
        }
    }
}
