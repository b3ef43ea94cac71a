#pragma warning disable 1591
using System;
using XSharp;
using XCore = XSharp.Core.Functions;
using XRT = XSharp.RT.Functions;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// Imports a quote-delimited voter file into a fresh GAVOTER table, indexes the voter-history
    /// table by state ID, then walks each imported row to add or update the name master, the
    /// precinct table and the mailing-address table. It returns false if the delimited append fails
    /// and true once every row has been walked; the arguments passed in are never read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual GAImport(params __Usual[] args)
    {
        // Starts at 0, so when the master is empty the first appended voter gets client number 1.
        uint curCLIENTNO = 0;
        string cSSN = "";
        string cPartyCode = "";
        string cFSEVotes = "";
        string cAge = "";
        string cAdd = "";
        string cAddress2 = "";
        string cSex = "";
        string sDOB = "";
        string cAddress = "";
        string cMHouseNum = "";
        string cMStrType = "";
        string cMStreet = "";
        string cMStrDir = "";
        string cMStrPost = "";
        string cMApt = "";
        string cMAdd = "";
        string cMAddress2 = "";
        string cMCity = "";
        string cMState = "";
        string cMZip = "";
        string cFirst = "";
        string cMiddle = "";
        string cLast = "";
        string cTwp = "";
        string cTwpx = "";
        string cWard = "";
        string cPct = "";
        string cSysTime = "";
        string cCVHistFile = "";
        string cCDone = "";
        // Refreshes the global state table from StateArr() at the start of each import.
        ZipCodes.Functions.GLOaSTATES = ZipCodes.Functions.StateArr();
        __Date dRegDate, dUpdDate, dDate;
        int curSERIALNO, nCong, nSen, nHouse, curCLIENTNOAdded, curCLIENTNOChanged;
        // Read once, so the fast or full choice stays fixed for the whole run even if the checkbox
        // changes meanwhile.
        bool lFastImport = (bool)oDCFastCBX.Checked;
        dDate = ZipCodes.Functions.XDateToday();
        // The stamp is the date digits followed by 24-hour time, computed once, so every master
        // and mailing record touched in one run carries the same Fdt value.
        cSysTime = XRT.DToS(ZipCodes.Functions.XDateToday()) + XCore.Time24();

        // Running totals of appended and updated voters, shown live in the two counters on the
        // window.
        curCLIENTNOChanged = 0;
        curCLIENTNOAdded = 0;

        // The precinct Seek inside the loop runs against this order, with a key of 3-digit county,
        // 20-wide township, 2-wide ward and 15-wide precinct joined in that order.
        PctFile.SetOrder("COUNTY");

        // Builds the GAVOTER table in the transfer folder from the GAStruct("VOTER") layout, opens
        // it and publishes it through the shared oIMPORT slot used just below.
        XRT.DbCreate(ZipCodes.Functions.GLOcTRANPATH + "GAVOTER", GAStruct("VOTER"));
        WindowCommands.Functions.oIMPORT = new XUseFile(ZipCodes.Functions.GLOcTRANPATH + "GAVOTER.DBF",
            __Usual._NIL, false, false, 5, true);
        // * First- Append from delimited.                               *

        XCore.FClose((IntPtr)WindowCommands.Functions.pIMPORT);

        XUseFile IMPORT = WindowCommands.Functions.oIMPORT;

        // Rows are read with double quote as the field delimiter; on failure the user is told and
        // the method returns before the history file is opened.
        if (!(bool)IMPORT.AppendDelimited(XCore.AllTrim((string)oDCFileNameSLE.Buffer), "\""))
        {
            ZipCodes.Functions.MsgBox("Couldn't append from " +
                XCore.AllTrim((string)oDCFileNameSLE.Buffer),
                "AppendDelimited() failed");
            return false;
        }

        //====================================================
        // Voter History
        cCVHistFile = XCore.Lower(XCore.AllTrim((string)oDCVHistFileNameSLE.Buffer));
        // The history path is lowered first because StrTran matches case exactly; for example
        // "C:\Data\Hist.DBF" becomes "c:\data\hist.dbf" and its index file "c:\data\hist.csv".
        cCDone = XRT.StrTran(cCVHistFile, ".dbf", ".csv");
        // This first open (mode 5) exists only to build the ID order on FSTATEID into the derived
        // index file; the table is closed right after.
        WindowCommands.Functions.oVOTES = new XUseFile(cCVHistFile, __Usual._NIL, false, false, 5);
        XOrderSpec oIdx = new XOrderSpec("ID", cCDone, "FSTATEID",
            new __Usual((object)new CodeBlock3(
                new ResultFactory<__Usual>(blockArgs => XRT.__FieldGet("FSTATEID")),
                " { || _FIELD->FSTATEID }")));
        oIdx.FileDesc = "Voter History";
        oIdx.OrderDesc = "VOTER ID";
        WindowCommands.Functions.oVOTES.OrderListAdd(oIdx);
        WindowCommands.Functions.oVOTES.IndexWindow = new IndexFileWindow();
        WindowCommands.Functions.oVOTES.CreateOrder();
        WindowCommands.Functions.oVOTES.Close();

        // Reopened with the freshly built index file attached (mode 7), and ID is made the
        // controlling order.
        WindowCommands.Functions.oVOTES = new XUseFile(cCVHistFile, cCDone, false, false, 7);
        WindowCommands.Functions.oVOTES.SetOrder("ID");
        // =====================================
        // The master is on the FILE order (OpenVoterFiles), so its last record holds the highest number.
        if (oIvMaster.RecCount > 0)
        {
            // The value read here becomes the base that new client numbers count up from.
            oIvMaster.GoBottom();
            curCLIENTNO = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
        }
        IMPORT.GoTop();
        // Inexact comparison matches any value that begins with "REGIS" or "FSSN", which marks the
        // first row as a column header row, so it is skipped.
        if (__Usual.__InexactEquals(IMPORT.FIELDGET(FieldSymbols._fssn), "REGIS")
            || __Usual.__InexactEquals(IMPORT.FIELDGET(FieldSymbols._fssn), "FSSN"))
        {
            IMPORT.Skip(1);
        }

        while (!(bool)IMPORT.EoF)
        {
            // Rows whose STATUS reads INACTIVE in any case are ignored entirely apart from the
            // skip and the progress step at the end of the loop.
            if (XCore.Upper((string)IMPORT.FIELDGET(FieldSymbols._status)) != "INACTIVE")
            {
                // Name parts go through LowFld after trimming; prefix and suffix live in shared
                // globals because later helpers take them by ref.
                WindowCommands.Functions.cPrefix = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fpref)));
                cFirst = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._ffirst)));
                cMiddle = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fmiddle)));
                cLast = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._flast)));
                WindowCommands.Functions.cSuffix = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fsuff)));
                cAddress = ZipCodes.Functions.XMakeName(WindowCommands.Functions.cPrefix, cFirst, cMiddle,
                    cLast, WindowCommands.Functions.cSuffix, 40, 5);
                cSSN = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fssn));
                // Votes are preset to 17 spaces and party to one space so GAElects fills them by
                // ref; if it leaves the party blank, the first letter of the file's own party
                // column is used.
                cFSEVotes = XCore.Space(17);
                cPartyCode = XCore.Space(1);
                GAElects(cSSN, ref cPartyCode, ref cFSEVotes);

                if (XRT.Empty(cPartyCode) && !XRT.Empty(IMPORT.FIELDGET(FieldSymbols._fparty)))
                {
                    cPartyCode = XCore.SubStr3((string)IMPORT.FIELDGET(FieldSymbols._fparty), 1, 1);
                }

                // When LASTVOTE matches this literal, only the first position of the vote string
                // is overwritten, e.g. " ABC" becomes "XABC".
                if (__Usual.__InexactEquals(IMPORT.FIELDGET(FieldSymbols._lastvote), "20210105"))
                {
                    cFSEVotes = "X" + XCore.SubStr2(cFSEVotes, 2);
                }

                WindowCommands.Functions.cHouseNum = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fhousenum));
                WindowCommands.Functions.cApt = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fapt)));

                WindowCommands.Functions.cStreet = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fstreet));
                WindowCommands.Functions.cStrType = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fstrtype));
                // XSepStreet splits direction, type and post-direction out of the street text in
                // place before the address line is assembled from the parts.
                ZipCodes.Functions.XSepStreet(ref WindowCommands.Functions.cStreet, ref WindowCommands.Functions.cStrDir,
                    ref WindowCommands.Functions.cStrType, ref WindowCommands.Functions.cStrPost);
                // LTrim drops the leading blank when house number and direction are both empty,
                // e.g. house "" and direction "" give " " then "".
                cAdd = XCore.LTrim(XCore.AllTrim(WindowCommands.Functions.cHouseNum) +
                    " " + XCore.RTrim(WindowCommands.Functions.cStrDir));
                cAdd = cAdd + " " + ZipCodes.Functions.LowFld(XCore.RTrim(WindowCommands.Functions.cStreet));
                if (!XRT.Empty(WindowCommands.Functions.cStrType))
                {
                    // Longer street types keep their first letter and lower the rest, e.g. "AVE"
                    // becomes "Ave"; a one-letter type is left as is.
                    if (XCore.SLen(WindowCommands.Functions.cStrType) > 1)
                    {
                        WindowCommands.Functions.cStrType = XCore.SubStr3(WindowCommands.Functions.cStrType, 1, 1) +
                            XCore.Lower(XCore.SubStr2(WindowCommands.Functions.cStrType, 2));
                    }
                    cAdd = cAdd + " " + XCore.RTrim(WindowCommands.Functions.cStrType);
                }
                if (!XRT.Empty(WindowCommands.Functions.cStrPost))
                {
                    cAdd = cAdd + " " + XCore.RTrim(WindowCommands.Functions.cStrPost);
                }
                cAddress2 = XCore.Space(0);
                if (!XRT.Empty(WindowCommands.Functions.cApt))
                {
                    // The apartment joins line one after ", " only if the result fits in 34
                    // characters, e.g. a 28-character line plus "Apt 4" gives 35 and moves the
                    // apartment to line two.
                    if (XCore.SLen(cAdd + XCore.RTrim(WindowCommands.Functions.cApt)) + 2 <= 34)
                    {
                        cAdd = cAdd + ", " + WindowCommands.Functions.cApt;
                    }
                    else
                    {
                        cAddress2 = WindowCommands.Functions.cApt;
                    }
                }
                WindowCommands.Functions.cCity = (string)IMPORT.FIELDGET(FieldSymbols._fcity);
                // The residence state is always GA; the mailing state below comes from the file.
                WindowCommands.Functions.cState = "GA";
                WindowCommands.Functions.cZip = (string)IMPORT.FIELDGET(FieldSymbols._fzip);

                // Mail Address
                cMHouseNum = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._mhousenum));
                cMApt = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._mapt)));

                cMStreet = XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._mstreet));
                ZipCodes.Functions.XSepStreet(ref cMStreet, ref cMStrDir, ref cMStrType, ref cMStrPost);
                cMAdd = XCore.LTrim(XCore.AllTrim(cMHouseNum) +
                    " " + XCore.RTrim(cMStrDir));
                cMAdd = cMAdd + " " + ZipCodes.Functions.LowFld(XCore.RTrim(cMStreet));
                if (!XRT.Empty(cMStrType))
                {
                    if (XCore.SLen(cMStrType) > 1)
                    {
                        cMStrType = XCore.SubStr3(cMStrType, 1, 1) +
                            XCore.Lower(XCore.SubStr2(cMStrType, 2));
                    }
                    cMAdd = cMAdd + " " + XCore.RTrim(cMStrType);
                }
                if (!XRT.Empty(cMStrPost))
                {
                    cMAdd = cMAdd + " " + XCore.RTrim(cMStrPost);
                }

                cMAddress2 = ZipCodes.Functions.LowFld(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._maddr2)));
                cMCity = (string)IMPORT.FIELDGET(FieldSymbols._mcity);
                cMState = (string)IMPORT.FIELDGET(FieldSymbols._mstate);
                cMZip = (string)IMPORT.FIELDGET(FieldSymbols._mzip);

                cSex = XCore.Upper(XCore.SubStr3((string)IMPORT.FIELDGET(FieldSymbols._fsex), 1, 1));
                cAge = XCore.Upper((string)IMPORT.FIELDGET(FieldSymbols._fudef1));
                // The codes table is searched for "1" followed by the upper-cased value; a hit
                // stores its code in cUdef1, a miss leaves cUdef1 empty.
                if ((bool)ZipCodes.Functions.GLOoIVCODES0.Seek("1" + cAge, false, false))
                {
                    WindowCommands.Functions.cUdef1 = (string)ZipCodes.Functions.GLOoIVCODES0.FIELDGET(FieldSymbols._fcode);
                }
                else
                {
                    WindowCommands.Functions.cUdef1 = XCore.Space(0);
                }
                cSex = XCore.SubStr3((string)IMPORT.FIELDGET(FieldSymbols._fsex), 1, 1);
                sDOB = (string)IMPORT.FIELDGET(FieldSymbols._fdob);
                dRegDate = XRT.SToD((string)IMPORT.FIELDGET(FieldSymbols._fregdate));
                dUpdDate = XRT.SToD((string)IMPORT.FIELDGET(FieldSymbols._fupdate));
                nCong = (int)IMPORT.FIELDGET(FieldSymbols._fcong);
                nSen = (int)IMPORT.FIELDGET(FieldSymbols._fsenate);
                nHouse = (int)IMPORT.FIELDGET(FieldSymbols._fhouse);
                // County is zero-padded to three digits, e.g. "5" becomes "005".
                WindowCommands.Functions.cCounty = XRT.PadL(XCore.AllTrim((string)IMPORT.FIELDGET(FieldSymbols._fcounty)), 3, "0");
                // Township is padded to 10 for the new precinct's code and to 20 for the precinct
                // key and the master record.
                cTwp = XRT.PadR(IMPORT.FIELDGET(FieldSymbols._fmuntwp), 10, " ");
                cTwpx = XRT.PadR(IMPORT.FIELDGET(FieldSymbols._fmuntwp), 20, " ");
                // Ward goes through Val and Str of width 2, then zero-pads: "3" gives " 3", "3",
                // "03"; a blank or zero ward ends as "00" and is stored as two spaces.
                cWard = XRT.PadL(XCore.AllTrim(XRT.Str2((__Float)XRT.Val((string)IMPORT.FIELDGET(FieldSymbols._fward)), 2)), 2, "0");
                if (cWard == "00")
                {
                    cWard = XCore.Space(2);
                }
                cPct = XRT.PadR(IMPORT.FIELDGET(FieldSymbols._fpct), 15, " ");
                // A county, township, ward and precinct combination not yet on file is appended,
                // with the county name taken from the county table.
                if (!(bool)PctFile.Seek(WindowCommands.Functions.cCounty + cTwpx + cWard + cPct))
                {
                    PctFile.NoLockAppend();
                    PctFile.FIELDPUT(FieldSymbols._prec_code, cTwp);
                    PctFile.FIELDPUT(FieldSymbols._fcounty, WindowCommands.Functions.cCounty);
                    oIvCounty.Seek(WindowCommands.Functions.cCounty, false, false);
                    PctFile.FIELDPUT(FieldSymbols._fcntyname,
                        oIvCounty.FIELDGET(FieldSymbols._fdesc));
                    PctFile.FIELDPUT(FieldSymbols._fmuntwp, cTwpx);
                    PctFile.FIELDPUT(FieldSymbols._fward, cWard);
                    PctFile.FIELDPUT(FieldSymbols._fpct, cPct);
                    PctFile.XReplQ();
                }
                if (lFastImport)
                {
                    // Fast mode skips the SSN lookup, so every active row is appended as a new
                    // master record.
                    curSERIALNO = 0;
                }
                else
                {
                    if ((bool)oIvMaster.Seek(cSSN, false, false))
                    {
                        // A found SSN makes the serial the master record number, so the row
                        // updates that record.
                        curSERIALNO = (int)oIvMaster.RecNo;
                    }
                    else
                    {
                        // ChangeAdd's return value decides the branch below: zero appends a new
                        // master, anything else updates the record the master is positioned on.
                        curSERIALNO =
                            ZipCodes.Functions.ChangeAdd(oIvMaster, "1", cFirst,
                            cMiddle, cLast, WindowCommands.Functions.cSuffix,
                            cAdd, WindowCommands.Functions.cCity, WindowCommands.Functions.cState, WindowCommands.Functions.cZip,
                            cSSN, WindowCommands.Functions.cLocCode, false, "NAME");
                        // Restores the SSN order that the Seek on cSSN above relies on for the
                        // next row.
                        oIvMaster.SetOrder("SSN");
                    }
                }
                if (lCllC)
                {
                    // Lowers name and address parts in place before they are written, both
                    // residence and mailing.
                    LowCaseFields(ref WindowCommands.Functions.cPrefix, ref cFirst, ref cMiddle, ref cLast,
                        ref WindowCommands.Functions.cSuffix, ref cAdd, ref cAddress2, ref WindowCommands.Functions.cCity,
                        ref cMAdd, ref cMAddress2, ref cMCity);
                }
                // New records get a client number counted on from the highest already on file, so
                // numbering continues across imports.
                if (curSERIALNO == 0)
                {
                    // Append and increment go together: with 1500 as the highest number on file,
                    // the next two new voters get 1501 and 1502.
                    oIvMaster.NoLockAppend();
                    curCLIENTNO = curCLIENTNO + 1;
                    oIvMaster.FIELDPUT(FieldSymbols._fano, curCLIENTNO);
                    oIvMaster.FIELDPUT(FieldSymbols._fedate, dDate);
                    nClientNo = curCLIENTNO;
                    curCLIENTNOAdded = curCLIENTNOAdded + 1;
                    // The count is shown with thousands separators, e.g. 12345 as "12,345".
                    oDCFxAdded.Buffer = XRT.Transform((__Float)curCLIENTNOAdded, "9,999,999");
                }
                else
                {
                    // For an existing voter the client number is read from the master's current
                    // record and is used to find its mailing record.
                    nClientNo = (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
                    curCLIENTNOChanged = curCLIENTNOChanged + 1;
                    oDCFxUpdate.Buffer = XRT.Transform((__Float)curCLIENTNOChanged, "9,999,999");
                }
                if (curSERIALNO == 0)
                {
                    // Name and residence address are written only for new records; existing
                    // records keep theirs, while the voter fields below are overwritten for both.
                    oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
                    // The lookup name is built at width 50, wider than the 40 used for cAddress
                    // above.
                    oIvMaster.FIELDPUT(FieldSymbols._flookup,
                        ZipCodes.Functions.XMakeName(WindowCommands.Functions.cPrefix, cFirst, cMiddle,
                        cLast, WindowCommands.Functions.cSuffix, 50, 5));
                    oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
                    oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
                    oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
                    oIvMaster.FIELDPUT(FieldSymbols._fsuff, WindowCommands.Functions.cSuffix);
                    oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAdd);
                    oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAddress2);
                    oIvMaster.FIELDPUT(FieldSymbols._fcity, WindowCommands.Functions.cCity);
                    oIvMaster.FIELDPUT(FieldSymbols._fstate, WindowCommands.Functions.cState);
                    oIvMaster.FIELDPUT(FieldSymbols._fzip, WindowCommands.Functions.cZip);
                    oIvMaster.FIELDPUT(FieldSymbols._fahw, "H");
                    oIvMaster.XReplQ();      /* Name Master */
                }
                oIvMaster.FIELDPUT(FieldSymbols._fssn, cSSN);
                oIvMaster.FIELDPUT(FieldSymbols._fsex, cSex);
                oIvMaster.FIELDPUT(FieldSymbols._fdob, sDOB);
                oIvMaster.FIELDPUT(FieldSymbols._fregdate, dRegDate);
                oIvMaster.FIELDPUT(FieldSymbols._fupdate, dUpdDate);
                oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
                oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSen);
                oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
                oIvMaster.FIELDPUT(FieldSymbols._fcounty, WindowCommands.Functions.cCounty);
                oIvMaster.FIELDPUT(FieldSymbols._fmuntwp, cTwpx);
                oIvMaster.FIELDPUT(FieldSymbols._fward, cWard);
                oIvMaster.FIELDPUT(FieldSymbols._fpct, cPct);
                oIvMaster.FIELDPUT(FieldSymbols._fparty, cPartyCode);
                oIvMaster.FIELDPUT(FieldSymbols._fvotes, cFSEVotes);

                // Stamps the record with this run's shared date and time.
                oIvMaster.FIELDPUT(FieldSymbols.Fdt, cSysTime);

                // A mailing record is kept only when the mailing line or city is non-blank and the
                // mailing line differs from the residence line ignoring case; the master is then
                // flagged "M".
                if (!XRT.Empty(cMAdd + cMCity) && XCore.Upper(cMAdd) != XCore.Upper(cAdd))
                {
                    oIvMaster.FIELDPUT(FieldSymbols._fehw, "M");
                    if (!(bool)oIvMastr2.Seek(nClientNo, false, false))
                    {
                        // A voter with no mailing record gets one keyed by client number, with FQ
                        // copied from the master; the address fields are then overwritten either
                        // way.
                        oIvMastr2.NoLockAppend();
                        oIvMastr2.FIELDPUT(FieldSymbols._fano, nClientNo);
                        oIvMastr2.FIELDPUT(FieldSymbols._fq, oIvMaster.FIELDGET(FieldSymbols._fq));
                    }
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr1, cMAdd);
                    oIvMastr2.FIELDPUT(FieldSymbols._faddr2, cMAddress2);
                    oIvMastr2.FIELDPUT(FieldSymbols._fcity, cMCity);
                    oIvMastr2.FIELDPUT(FieldSymbols._fstate, cMState);
                    oIvMastr2.FIELDPUT(FieldSymbols._fzip, cMZip);
                    oIvMastr2.FIELDPUT(FieldSymbols.Fdt, cSysTime);
                }
            }

            // Every row, active or not, moves the import forward one record and steps the progress
            // bar once.
            IMPORT.Skip(1);
            oDCPrintBar.Advance(1);
        }
        return true;
    }
}
#pragma warning restore 1591
