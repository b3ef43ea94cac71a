/*
 * Maps report numbers to titles, builds log text for a client key, and exports merge-file
 * addresses to CSV. XGetReportName is a pure lookup through a chain of integer comparisons.
 * XLogDetail seeks a 7-digit client number plus a suffix in a log file. It returns either a short
 * summary built from a "CANDINFO:" record or all of that key's log lines joined together. XMapfile
 * walks the merge source in its first order and writes one CSV row per run of records with the
 * same file number. For inputs other than "Z" and "M" it fills the address through XCAddr and the
 * shared C_ fields. Afterwards it restores the source's order and can open the CSV through the
 * shell.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    public static partial class Functions
    {
        /// <summary>
        /// Return Report Name for a Report Number
        /// </summary>
        public static string XGetReportName(int nParRepNo)
        {
            // The result starts empty, and no branch below matches a number outside 111 to 188, so
            // callers get "" for unknown report numbers rather than an exception.
            string lv_cReport;
            lv_cReport = "";
            // Each number from 111 to 188 is tested in turn, and at most one branch assigns a
            // title. New reports need their own else-if, because no table backs this lookup.
            if (nParRepNo == 111)
            {
                lv_cReport = "End-of-Day Services Report";
            }
            else if (nParRepNo == 112)
            {
                lv_cReport = "Payment Distribution Report for Doctors";
            }
            else if (nParRepNo == 113)
            {
                lv_cReport = "Accounts Receivable by Doctors Report";
            }
            else if (nParRepNo == 114)
            {
                lv_cReport = "Accounts Receivable Report";
            }
            else if (nParRepNo == 115)
            {
                lv_cReport = "List of Clients with Credit Balances";
            }
            else if (nParRepNo == 116)
            {
                lv_cReport = "End-of-Day Transactions Report";
            }
            else if (nParRepNo == 117)
            {
                lv_cReport = "Management Control Report";
            }
            else if (nParRepNo == 118)
            {
                lv_cReport = "Past Due Accounts";
            }
            else if (nParRepNo == 119)
            {
                lv_cReport = "Tax Report";
            }
            else if (nParRepNo == 120)
            {
                lv_cReport = "Services-Payments Comparison for Doctors";
            }
            else if (nParRepNo == 121)
            {
                lv_cReport = "Transaction Analysis Report";
            }
            else if (nParRepNo == 122)
            {
                lv_cReport = "Transaction Totals Report";
            }
            else if (nParRepNo == 123)
            {
                lv_cReport = "Inactive Patients Report";
            }
            else if (nParRepNo == 124)
            {
                lv_cReport = "Patients - with No Activity Since";
            }
            else if (nParRepNo == 125)
            {
                lv_cReport = "Tag ID List";
            }
            else if (nParRepNo == 126)
            {
                lv_cReport = "Vaccinations List";
            }
            else if (nParRepNo == 127)
            {
                lv_cReport = "Rabies Vaccination List";
            }
            else if (nParRepNo == 128)
            {
                lv_cReport = "Client Referral Report";
            }
            else if (nParRepNo == 129)
            {
                lv_cReport = "Clienrt Revenue Report";
            }
            else if (nParRepNo == 130)
            {
                lv_cReport = "Client Visits Report";
            }
            else if (nParRepNo == 131)
            {
                lv_cReport = "Client and Patient Statistics";
            }
            else if (nParRepNo == 132)
            {
                lv_cReport = "Departmental Productivity Report";
            }
            else if (nParRepNo == 133)
            {
                lv_cReport = "Doctor's Productivity Analysis Report";
            }
            else if (nParRepNo == 134)
            {
                lv_cReport = "Monthly Productivity Comparison for Last 3 Years";
            }
            else if (nParRepNo == 135)
            {
                lv_cReport = "Monthly Productivity [Species Selective]";
            }
            else if (nParRepNo == 136)
            {
                lv_cReport = "Referring Doctors Report";
            }
            else if (nParRepNo == 137)
            {
                lv_cReport = "Zip Code Analysis Report";
            }
            else if (nParRepNo == 138)
            {
                lv_cReport = "Deletions List";
            }
            else if (nParRepNo == 139)
            {
                lv_cReport = "Controlled Items Report";
            }
            else if (nParRepNo == 140)
            {
                lv_cReport = "Inventory Re-order Report";
            }
            else if (nParRepNo == 141)
            {
                lv_cReport = "Year-to-Date Inventory Detailed Report";
            }
            else if (nParRepNo == 142)
            {
                lv_cReport = "Year-to-Date Inventory Totals Report";
            }
            else if (nParRepNo == 143)
            {
                lv_cReport = "Diagnosis Codes";
            }
            else if (nParRepNo == 144)
            {
                lv_cReport = "Inventory Codes";
            }
            else if (nParRepNo == 145)
            {
                lv_cReport = "Procedure Codes";
            }
            else if (nParRepNo == 146)
            {
                lv_cReport = "Group Codes";
            }
            else if (nParRepNo == 147)
            {
                // Numbers 166 to 171 share the "Recall Search .. " prefix and differ only in the
                // suffix.
                lv_cReport = "Referring Clinic Codes";
            }
            else if (nParRepNo == 148)
            {
                lv_cReport = "Invoice Messages";
            }
            else if (nParRepNo == 149)
            {
                lv_cReport = "Doctor Codes";
            }
            else if (nParRepNo == 150)
            {
                lv_cReport = "Client Account Management History Print";
            }
            else if (nParRepNo == 151)
            {
                lv_cReport = "Referring Doctor Codes";
            }
            else if (nParRepNo == 152)
            {
                lv_cReport = "Vendor Codes";
            }
            else if (nParRepNo == 153)
            {
                lv_cReport = "Stable Codes";
            }
            else if (nParRepNo == 154)
            {
                lv_cReport = "Breed Codes";
            }
            else if (nParRepNo == 155)
            {
                lv_cReport = "Color Codes";
            }
            else if (nParRepNo == 156)
            {
                lv_cReport = "Card Payment Codes";
            }
            else if (nParRepNo == 157)
            {
                lv_cReport = "Classification Codes";
            }
            else if (nParRepNo == 158)
            {
                lv_cReport = "Department Codes";
            }
            else if (nParRepNo == 159)
            {
                lv_cReport = "Referral Codes";
            }
            else if (nParRepNo == 160)
            {
                lv_cReport = "Search Codes";
            }
            else if (nParRepNo == 161)
            {
                lv_cReport = "Species Codes";
            }
            else if (nParRepNo == 162)
            {
                lv_cReport = "Log Template Codes";
            }
            else if (nParRepNo == 163)
            {
                lv_cReport = "Patient Forms Codes";
            }
            else if (nParRepNo == 164)
            {
                lv_cReport = "Reason Codes";
            }
            else if (nParRepNo == 165)
            {
                lv_cReport = "Doctor's Productivity Report";
            }
            else if (nParRepNo == 166)
            {
                lv_cReport = "Recall Search .. Due";
            }
            else if (nParRepNo == 167)
            {
                lv_cReport = "Recall Search .. Neg";
            }
            else if (nParRepNo == 168)
            {
                lv_cReport = "Recall Search .. Cal";
            }
            else if (nParRepNo == 169)
            {
                lv_cReport = "Recall Search .. Gen";
            }
            else if (nParRepNo == 170)
            {
                lv_cReport = "Recall Search .. NewClnt";
            }
            else if (nParRepNo == 171)
            {
                lv_cReport = "Recall Search .. RefClnt";
            }
            else if (nParRepNo == 172)
            {
                lv_cReport = "Clients with Missing Data";
            }
            else if (nParRepNo == 173)
            {
                lv_cReport = "Patients with Missing Data";
            }
            else if (nParRepNo == 174)
            {
                lv_cReport = "Code Deletions Check List";
            }
            else if (nParRepNo == 175)
            {
                lv_cReport = "Data File Fix Report";
            }
            else if (nParRepNo == 176)
            {
                lv_cReport = "Routing Sheet";
            }
            else if (nParRepNo == 177)
            {
                lv_cReport = "Referring Clinics Report";
            }
            else if (nParRepNo == 178)
            {
                lv_cReport = "Appointment Calendar";
            }
            else if (nParRepNo == 179)
            {
                lv_cReport = "Financial Inquiry";
            }
            else if (nParRepNo == 180)
            {
                lv_cReport = "Open Purchase Order Report";
            }
            else if (nParRepNo == 181)
            {
                lv_cReport = "Clients - With No Activity Since";
            }
            else if (nParRepNo == 182)
            {
                lv_cReport = "Departmental Fee Exception Report";
            }
            else if (nParRepNo == 183)
            {
                lv_cReport = "Doctor's Fee Exception Report";
            }
            else if (nParRepNo == 184)
            {
                lv_cReport = "Belonging Codes";
            }
            else if (nParRepNo == 185)
            {
                lv_cReport = "Exercise Instruction Codes";
            }
            else if (nParRepNo == 186)
            {
                lv_cReport = "Feeding Instruction Codes";
            }
            else if (nParRepNo == 187)
            {
                lv_cReport = "Medication Instruction Codes";
            }
            else if (nParRepNo == 188)
            {
                lv_cReport = "Open Invoice Report";
            }
            // Returns the single matched title, or "" when none of the 78 numbers matched.
            return lv_cReport;
        }

        /// <summary>
        /// Build Combined Log String for a Control Master
        /// </summary>
        public static string XLogDetail(uint nClient, string cPlg, XUseFile oServer)
        {
            // The result stays empty when the seek fails, so an unknown client and key give ""
            // rather than an error.
            string lv_cLogInfo;
            __Array lv_aCandInfo;
            lv_cLogInfo = Space(0);
            // The seek key is the client number right-justified to 7 characters followed by cPlg.
            // For example, client 42 gives five spaces, then "42", then cPlg. The seek uses
            // oServer's current order, so that order must index this same concatenation. A soft
            // seek is not requested, so a near match does not count as found.
            if ((bool)oServer.Seek(Str2((__Float)nClient, 7) + cPlg, false, false))
            {
                // The inexact comparison against "CANDINFO:" checks how the first matching
                // record's log text begins. When it matches, only that one record is used and the
                // line-joining loop is skipped.
                if (__Usual.__InexactEquals(oServer.FIELDGET(FieldNames._f17log), "CANDINFO:"))
                {
                    // SubStr3 takes a start position and a length, so this passes 55 characters of
                    // the log field, starting at position 18, to XCandInfoArr.
                    lv_aCandInfo = XCandInfoArr(SubStr3((string)oServer.FIELDGET(FieldNames._f17log), 18, (18 + 37)));
                    // Builds "CANDINFO: " followed by element 7 of the parsed array and then, in
                    // parentheses, elements 1 and 3 separated by a space.
                    lv_cLogInfo = "CANDINFO: " + AsString(lv_aCandInfo[7]) + " (" + AsString(lv_aCandInfo[1]) + " " + AsString(lv_aCandInfo[3]) + ")";
                }
                else
                {
                    // The loop starts on the record the seek found and appends every following
                    // record whose key is the same 7-digit client number plus cPlg. It stops at
                    // the first different key or at end of file. Afterwards the record pointer of
                    // oServer is left past the run, not restored.
                    while (__Usual.__InexactEquals(Str2((__Float)oServer.FIELDGET(FieldNames._f17ano), 7) + (string)oServer.FIELDGET(FieldNames._f17plg), Str2((__Float)nClient, 7) + cPlg) && !(bool)oServer.EoF)
                    {
                        // Each log line is trimmed on both sides before it is appended, and
                        // nothing is inserted between lines, so the parts run together.
                        lv_cLogInfo += AllTrim((string)oServer.FIELDGET(FieldNames._f17log));
                        oServer.Skip(1);
                    }
                }
            }
            return lv_cLogInfo;
        }

        /// <summary>
        /// Map Client Info fom Selected Datafile
        /// </summary>
        /// <param name="cInput">Z - From Zip File 1</param>
        /// <param name="oMerge">Merge Source File XUseFile Object</param>
        /// <param name="cFileName">Merge File Path and Name</param>
        /// <param name="cHomeWork">Address Filter [Home / Work]</param>
        /// <param name="lPrompt">Prompt for Edit</param>
        public static unsafe void XMapfile(string cInput, XUseFile oMerge, string cFileName, string cHomeWork, bool lPrompt, XProgressBar oPrintBar)
        {
            IntPtr hFileChan;
            uint nRecTotal;
            XUseFile oClofm;
            bool lvl_Zip;
            string lv_cTemp;
            string lv_cMergeData;
            string lv_cResult;
            string lv_cTitle;
            string lv_cFullName;
            string lv_cAddress;
            string lv_cAddress1;
            string lv_cAddress2;
            string lv_cCity;
            string lv_cZip;
            __Symbol lv_nFileNum;
            string lv_cClofOrd;
            lv_cFullName = Space(0);
            lv_cAddress = Space(0);
            lv_cTitle = Space(0);
            lv_cAddress1 = Space(0);
            lv_cAddress2 = Space(0);
            lv_cCity = Space(0);
            lv_cZip = Space(0);
            lv_cResult = "";
            // MASTER is opened locally and set to its "FILE" order. The seeks on Val of the file
            // number further down depend on that order, and every exit path below closes this
            // file.
            oClofm = new XUseFile("MASTER", "MASTER", true, false, 7);
            oClofm.SetOrder("FILE");
            // "Z" and "M" inputs read the file number from _filenum. Any other input reads it from
            // _sano and later takes its address from MASTER.
            lvl_Zip = __StringEquals(cInput, "Z");
            if (lvl_Zip)
            {
                lv_nFileNum = FieldNames._filenum;
            }
            else if (__StringEquals(cInput, "M"))
            {
                lv_nFileNum = FieldNames._filenum;
            }
            else
            {
                lv_nFileNum = FieldNames._sano;
            }
            // With no target name, the output path defaults to the merge file's own full path with
            // a .csv extension.
            if (Empty(cFileName))
            {
                // With no target name, the CSV goes next to the merge file under the same name.
                // For example, a merge file ending in .dbf becomes the same path ending in .csv.
                cFileName = System.IO.Path.ChangeExtension((string)IVarGet(__Usual.ToObject(oMerge.FileSpec), "FullPath"), ".csv");
            }
            lv_cResult = Space(0);
            nRecTotal = 0;
            oPrintBar.UnitSize = 1;
            // The progress range covers every record in the merge file, because the inner loop
            // below advances the bar once per record consumed, not once per row written.
            oPrintBar.Range32 = new VO.Range(1, oMerge.RecCount);
            oPrintBar.Position = 1;
            oPrintBar.Show();
            // The merge file's current order name is saved first, so it can be put back on both
            // the failure path and the normal path. Order 1 must keep records with the same file
            // number next to each other for the run-skipping below.
            lv_cClofOrd = (string)oMerge.OrderInfo(DBOI_NAME);
            oMerge.SetOrder(1);
            oMerge.GoTop();
            hFileChan = FCreate(cFileName);
            // If the CSV cannot be created, the order is restored and MASTER is closed before
            // returning. No prompt is shown and no file is written in that case.
            if (hFileChan == F_ERROR)
            {
                oMerge.SetOrder(lv_cClofOrd);
                oMerge.GoTop();
                oClofm.Close();
                return;
            }
            // The header's column names do not match the variable names that fill them. The name
            // goes under TITLE and "File #..." under ADDITIONAL INFO. The variable lv_cAddress1
            // carries the second address line, lv_cAddress2 the city, and lv_cCity the state.
            lv_cTemp = "TITLE,ADDITIONAL INFO,ADDRESS1,ADDRESS2,CITY,STATE,ZIP" + CRLF;
            FWrite(hFileChan, lv_cTemp);
            while (!(bool)oMerge.EoF)
            {
                // All seven columns are cleared at the start of each row, so a row whose MASTER
                // lookup fails is written with empty address columns, not the previous row's
                // values.
                lv_cZip = (lv_cCity = (lv_cAddress2 = (lv_cAddress1 = (lv_cAddress = (lv_cTitle = (lv_cFullName = Space(0)))))));
                // For "Z" and "M" the key field is used as stored. Other inputs format the numeric
                // key to 7 characters, so "File #" is followed by a right-justified number such as
                // "     42".
                lv_cTemp = (!Instr(cInput, "ZM") ? Str2((__Float)oMerge.FIELDGET(lv_nFileNum), 7) : (string)oMerge.FIELDGET(lv_nFileNum));
                lv_cTitle = "File #" + lv_cTemp;
                if (__StringEquals(cInput, "Z"))
                {
                    lv_cFullName = CommaStr(CommaStr((string)oMerge.FIELDGET(FieldNames._envname)));
                    lv_cAddress = CommaStr((string)oMerge.FIELDGET(FieldNames._address1));
                    lv_cAddress1 = CommaStr((string)oMerge.FIELDGET(FieldNames._address2));
                    lv_cAddress2 = CommaStr((string)oMerge.FIELDGET(FieldNames._city));
                    lv_cCity = CommaStr((string)oMerge.FIELDGET(FieldNames._state));
                    lv_cZip = CommaStr((string)oMerge.FIELDGET(FieldNames._zip));
                }
                else if (__StringEquals(cInput, "M"))
                {
                    lv_cFullName = CommaStr((string)oMerge.FIELDGET(FieldNames._envname));
                    lv_cAddress = CommaStr((string)oMerge.FIELDGET(FieldNames._address1));
                    lv_cAddress1 = CommaStr((string)oMerge.FIELDGET(FieldNames._address2));
                    lv_cAddress2 = CommaStr((string)oMerge.FIELDGET(FieldNames._city));
                    lv_cCity = CommaStr((string)oMerge.FIELDGET(FieldNames._state));
                    lv_cZip = CommaStr((string)oMerge.FIELDGET(FieldNames._zip));
                }
                else
                {
                    // This branch serves any input other than "Z" or "M". The name comes from the
                    // merge file itself, while the address comes from MASTER.
                    lv_cFullName = CommaStr((string)oMerge.FIELDGET(FieldNames._sname));
                    // The shared C_ fields are cleared before each lookup because XCAddr hands its
                    // address back through them. They must be read right after XCAddr runs and
                    // before the next record's lookup.
                    C_ZIP = (C_STATE = (C_CITY = (C_ADDR2 = (C_ADDR1 = Space(0)))));
                    // The 7-character key text is turned back into a number with Val to seek in
                    // MASTER's "FILE" order.
                    bool lv_lFound = (bool)oClofm.Seek(Val(lv_cTemp), false, false);
                    if (lv_lFound)
                    {
                        // cHomeWork is passed through to XCAddr to decide which address it puts
                        // into the C_ fields.
                        XCAddr(oClofm, cHomeWork);
                        lv_cAddress = CommaStr(Functions.C_ADDR1);
                        lv_cAddress1 = CommaStr(Functions.C_ADDR2);
                        lv_cAddress2 = CommaStr(Functions.C_CITY);
                        lv_cCity = CommaStr(Functions.C_STATE);
                        lv_cZip = CommaStr(Functions.C_ZIP);
                    }
                }
                // Each value went through CommaStr before being joined with plain commas, so the
                // row keeps the header's seven columns.
                lv_cMergeData = lv_cFullName + "," + lv_cTitle + "," + lv_cAddress + "," + lv_cAddress1 + "," + lv_cAddress2 + "," + lv_cCity + "," + lv_cZip;
                FWrite(hFileChan, lv_cMergeData + CRLF);
                // Consumes every following record that has the same file number, so only the first
                // record of a run produces a row. The current record matches its own key, so it is
                // counted too. For example, three consecutive records for file 42 give one CSV
                // row, add 3 to nRecTotal and advance the bar 3 steps. Numeric keys are compared
                // with Val of the formatted text, and "Z" and "M" keys are compared as strings.
                while (__Usual.__InexactEquals(oMerge.FIELDGET(lv_nFileNum), (!Instr(cInput, "ZM") ? Val(lv_cTemp) : (__Usual)lv_cTemp)) && !(bool)oMerge.EoF)
                {
                    nRecTotal++;
                    oMerge.Skip(1);
                    oPrintBar.Advance(1);
                }
            }
            // The CSV is closed before the prompt, so the shell can open a complete file. The
            // merge file's saved order is then restored and MASTER is closed.
            FClose(hFileChan);
            oMerge.SetOrder(lv_cClofOrd);
            oMerge.GoTop();
            oClofm.Close();
            // The count in the message is the number of source records consumed, which can be
            // larger than the number of CSV rows written.
            lv_cResult = "Merge file " + cFileName + " has been created.  It contains " + LTrim(Str2((__Float)nRecTotal, 6)) + " records.  Would you like to open it? ";
            if (lPrompt && !Empty(lv_cResult))
            {
                if (YesNoBox(lv_cResult, "Open Excel File"))
                {
                    // ShellExecute needs an unmanaged ANSI copy of the path. The finally block
                    // frees that buffer even if the call throws. The show command value 1 asks the
                    // shell to open the window normally.
                    IntPtr lv_pFileName = Marshal.StringToHGlobalAnsi(cFileName);
                    try
                    {
                        VOWin32APILibrary.Functions.ShellExecute(null, CommandNames.OpenAlias, new __Psz(lv_pFileName), default(__Psz), default(__Psz), 1);
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(lv_pFileName);
                    }
                }
            }
        }
    }
}
