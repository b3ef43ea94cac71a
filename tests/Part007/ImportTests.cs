// Part 007: the imports and exports run by their Start buttons in the program started on a new
// data folder, each on a small file in the layout its importer reads, asserting on the records
// and files that result; and the import history that Rewind Import takes an import back by.
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using static Tests.Part007.InProgram;
using Zip = ZipCodes.Functions;

namespace Tests.Part007
{
    public class ImportTests
    {
        /// <summary>
        /// One header row and two people. AddSmith's record comes before them in the assertions.
        /// </summary>
        private const string Users = "FIRST NAME,LAST NAME,ADDRESS,CITY,STATE,ZIP\r\nAlice,Walker,7 Pine Rd,Dayton,OH,45402\r\nBob,Brown,9 Birch Ln,Akron,OH,44301\r\n";

        /// <summary>User Import: the first Start shows the file for its columns to be matched, the second imports it by them.</summary>
        private static void ImportUsers(MainShellWindow oShell)
        {
            var oWin = new MergeFrom(oShell) { Tip = "U" };
            oWin.Show();
            // Write puts the CSV in place and returns its path, which is placed in the file name
            // box before Start.
            Set(oWin, "oDCFileNameSLE", "Buffer", Write("USERS.CSV", Users));
            oWin.PBStart();
            oWin.PBStart();
        }

        [Fact]
        public void UserImportAddsTheRowsOfACsvByTheColumnsMatchedToTheMasterFields()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                ImportUsers(oShell);
                // Values lists records in record order: AddSmith's Smith first, then the rows in
                // file order.
                Assert.Equal(new[] { "Smith", "Walker", "Brown" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "Springfield", "Dayton", "Akron" }, Values("MASTER", "FCITY"));
                // the header row is no person; the run is in the import history
                Assert.Equal(new[] { "U" }, Values("IMPHIS", "FTIP"));
                // Of Users' three lines only the two data rows count as added.
                Assert.Equal(new[] { "2" }, Values("IMPHIS", "FADDED"));
            });
        }

        [Fact]
        public void RewindImportRemovesTheRecordsAnImportAddedAndKeepsTheOthers()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                ImportUsers(oShell);
                var oWin = new ImportRewindWin(oShell);
                oWin.Show();
                oWin.LineSECTION1();   // the newest import, first in the list, chosen
                oWin.PBStart();
                // Walker and Brown, added by the chosen import, are gone. Smith, added outside any
                // import, stays.
                Assert.Equal(new[] { "Smith" }, Values("MASTER", "FLAST"));
            });
        }

        [Fact]
        public void RewindImportOffersNoStartBeforeAnImportIsChosen()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                ImportUsers(oShell);
                var oWin = new ImportRewindWin(oShell);
                oWin.Show();
                // Unlike the rewind test, no LineSECTION1 call comes before the check.
                Assert.False((bool)Tests.Part004.MasterFileTests.Ctl(oWin, "PBStart").IsEnabled());
            });
        }

        [Fact]
        public void VoterFileImportStartImportsTheFileAndRecordsItsLogInTheHistory()
        {
            InProgram.Run(oShell =>
            {
                // Entries left unset are null, and string.Join writes null as empty text. Each
                // line therefore keeps all 126 columns, that is 125 commas, with values only at
                // the positions set here.
                string[] aHead = new string[126], aRow = new string[126];
                aHead[1] = "COUNTY"; aHead[2] = "SOS_VOTERID"; aHead[3] = "LAST_NAME";
                // The positions match the Ohio layout read by OHSS: 1 county, 2 voter id, 3 last
                // name, 4 first name, 11 address, 13 city, 14 state, 15 ZIP.
                aRow[1] = "25"; aRow[2] = "OH0012345678"; aRow[3] = "GREEN"; aRow[4] = "CAROL"; aRow[11] = "4 ELM ST"; aRow[13] = "COLUMBUS"; aRow[14] = "OH"; aRow[15] = "43215";
                var oWin = new VoterFileImport(oShell);
                oWin.Show();
                Set(oWin, "oDCImportTypeCMB", "Value", "OHSS");
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("OHSOS.CSV", string.Join(",", aHead) + "\r\n" + string.Join(",", aRow) + "\r\n"));
                oWin.PBStart();
                Assert.Equal(new[] { "Green" }, Values("MASTER", "FLAST"));
                // The history row is logged under "OHSoS" for the OHSS type chosen above.
                Assert.Equal(new[] { "OHSoS" }, Values("IMPHIS", "FLOG"));
                Assert.Equal(new[] { "1" }, Values("IMPHIS", "FMAS2"));
            });
        }

        [Fact]
        public void GeorgiaVoterImportGivesANewVoterTheNextFileNumberAfterThoseOnFile()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                var oWin = new VoterFileImport(oShell);
                oWin.Show();
                string cHist = Zip.GLOcDATAPATH + "vhist.dbf";
                // The history table is created with the window's own GAStruct("VHIST") layout, and
                // its path is given to the import at oDCVHistFileNameSLE.
                XSharp.RT.Functions.DbCreate(cHist, oWin.GAStruct("VHIST"), "DBFCDX");
                string[] aRow = new string[63];
                // The row has 63 columns and no header line. The house number and street are split
                // across positions 8 and 9.
                aRow[0] = "1"; aRow[1] = "12345678"; aRow[2] = "A"; aRow[3] = "GREEN"; aRow[4] = "CAROL"; aRow[8] = "4"; aRow[9] = "ELM"; aRow[12] = "ATLANTA"; aRow[13] = "30301"; aRow[62] = "USA";
                Set(oWin, "oDCImportTypeCMB", "Value", "GASS");
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("GAVOTERS.CSV", string.Join(",", aRow) + "\r\n"));
                Set(oWin, "oDCVHistFileNameSLE", "Buffer", cHist);
                oWin.PBStart();
                Assert.Equal(new[] { "Smith", "Green" }, Values("MASTER", "FLAST"));
                // Smith holds file number 1, so the new voter gets 2.
                Assert.Equal(new[] { "1", "2" }, Values("MASTER", "FANO"));
            });
        }

        [Fact]
        public void MergeFileImportPutsTheEntriesOfEachRowOnItsNewFileNumber()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                var oWin = new MergeFrom(oShell) { Tip = "M" };
                oWin.Show();
                // FILENUM is empty, so Eve Stone is added as a new person. Her row's amount, type
                // and item code become a receipt.
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("MERGE.CSV", "FILENUM,KEY,FIRSTNAME,LASTNAME,CITY,AMOUNT,TYPE,ITEMCODE,ITEMDATE\r\n,1,Eve,Stone,Toledo,20.00,C,DIN,06/01/2024\r\n"));
                oWin.PBStart();
                Assert.Equal(new[] { "Smith", "Stone" }, Values("MASTER", "FLAST"));
                // The receipt carries Stone's new file number, 2, not the 1 in the KEY column.
                Assert.Equal(new[] { "2" }, Values("ROPN", "OANO"));
                Assert.Equal(new[] { "20.00" }, Values("ROPN", "OAMT"));
            });
        }

        [Fact]
        public void FecCommitteeImportKeepsTheContactReachedByItsSecondPhone()
        {
            InProgram.Run(oShell =>
            {
                // The committee master's FIDINFO matches the id in the first column of the CMTE
                // line, which links the row to this record.
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 1, "2", "", "", "FCOMPANY", "Friends Of Ohio", "FIDINFO", "C00000001");
                // The contact is attached to FANO 1 and has a second phone, FT2.
                Add("MASTR2", "FANO", 1, "FFIRST", "Bob", "FLAST", "Brown", "FT2", "(614)555-1234");
                var oWin = new MergeFrom(oShell) { Tip = "E" };
                oWin.Show();
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + "feccand.dbf", oWin.FECStruct("CAND"), "DBFCDX");
                // demcmte gets a single nine-character CMTEID column, the length of "C00000001".
                XSharp.RT.Functions.DbCreate(Zip.GLOcDATAPATH + "demcmte.dbf", new __Array(new __Usual[] { new __Array(new __Usual[] { "CMTEID", "C", 9, 0 }) }), "DBFCDX");
                Set(oWin, "oDCFECTypeCMB", "Value", "CMTE");
                // a committee without candidate: its treasurer goes on the master, the contact loses name and address
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("CMTE.TXT", "C00000001|FRIENDS OF OHIO|DOE, JANE|1 MAIN ST||COLUMBUS|OH|43215|U|Q|REP|Q|||\r\n"));
                oWin.PBStart();
                Assert.Equal(new[] { "(614)555-1234" }, Values("MASTR2", "FT2"));
                Assert.Equal(new[] { "" }, Values("MASTR2", "FLAST"));
            });
        }

        [Fact]
        public void MailingListImportKeepsTheStateAndDistrictsOfEachRow()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new MergeFrom(oShell) { Tip = "2" };
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("LIST.CSV", "NAME,ADDRESS1,ADDRESS2,ADDRESS3,CITY,STATE,ZIP,ZIP4,DELIVERY_P,COUNTRY,FOREIGN_PO,CONGRESS,HOUSE,SENATE,FIPS\r\n"
                    + "Eve Stone,9 Lake Dr,,,Toledo,OH,43604,,,,,9,45,11,095\r\n"));
                oWin.PBStart();
                // The state and the HOUSE and SENATE columns (45 and 11) are kept from the row;
                // CONGRESS is not asserted.
                Assert.Equal(new[] { "OH" }, Values("MASTER", "FSTATE"));
                Assert.Equal(new[] { "45" }, Values("MASTER", "FHOUSE"));
                Assert.Equal(new[] { "11" }, Values("MASTER", "FSENATE"));
            });
        }

        [Fact]
        public void ImportFromRemoteAddsTheRecordsOfATransferFileFieldByField()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                // The header line lists every field of the MASTER.KSH structure in its order, so
                // each value below lines up with its field.
                var aNames = ((__Array)Zip.XFileStructureArray("MASTER.KSH")).Select(u => (string)((__Array)u)[0]).ToList();
                var aValues = aNames.Select(n => n == "FANO" ? "7" : n == "FKEY" ? "1" : n == "FFIRST" ? "Eve" : n == "FLAST" ? "Stone" : n == "FCITY" ? "Toledo"
                    : n == "FQ" ? "MASX1234567" : n == "FDT" ? "2024060112:00:00" : "");
                // The line marked H names the fields, and the unmarked line carries the values.
                string cFile = Write("REMOTE.TRN", "MASTER,H," + string.Join(",", aNames) + "\r\nMASTER,," + string.Join(",", aValues) + "\r\n");
                var oWin = new ImpTrnWindow(oShell);
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "Buffer", cFile);
                oWin.PBStart();
                Assert.Equal(new[] { "Smith", "Stone" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "Springfield", "Toledo" }, Values("MASTER", "FCITY"));
                // a new record gets the next file number here
                Assert.Equal(new[] { "1", "2" }, Values("MASTER", "FANO"));
            });
        }

        /// <summary>Runs an export of the mode (TRN, CSV, SUPER) of every table and gives the file written.</summary>
        private static string Export(MainShellWindow oShell, string cTip)
        {
            var oWin = new ExpTrnWindow(oShell) { Tip = cTip };
            oWin.Show();
            // All four table boxes are checked and oDCExportCBX is cleared before Start.
            foreach (string cBox in new[] { "oDCAllDataCBX", "oDCMainCBX", "oDCReceiptsCBX", "oDCListCBX" })
            {
                Set(oWin, cBox, "Checked", true);
            }
            Set(oWin, "oDCExportCBX", "Checked", false);
            oWin.PBStart();
            // The file name is read back from the window after the run, and ToLocal maps the
            // program path to a local one for reading.
            return File.ReadAllText(XSharp.Internal.PathMap.ToLocal((string)XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(oWin, "oDCFileNameSLE"), "Buffer")));
        }

        [Fact]
        public void ExportsWriteTheirFilesFromTheRecords()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "OAMT", 50.0);
                // In CSV every value is quoted, and the name appears as "Smith, John".
                Assert.Contains("\"1\",\"I\",\"Smith, John\"", Export(oShell, "CSV"));
                // In TRN only values that need quotes are quoted; the table name and empty fields
                // stand bare.
                Assert.Contains("MASTER,,1,1,,\"Smith, John\"", Export(oShell, "TRN"));
                Assert.Contains("\"Smith\"", Export(oShell, "SUPER"));
            }, cNo: "open it");
        }
        /// <summary>An export whose Cancel is pressed after its first table.</summary>
        private sealed class CancelledExport : ExpTrnWindow
        {
            public CancelledExport(MainShellWindow oShell) : base(oShell) { }
            public override __Usual Ksh2Csv(params __Usual[] args)
            {
                // The base export writes its first table before PBCancel runs, so the cancel lands
                // in the middle of the run. The override returns PBCancel's result.
                base.Ksh2Csv(args);
                return PBCancel();
            }
        }

        [Fact]
        public void SuperExportCancelledMidRunOffersNoFileToOpen()
        {
            var aAsked = new System.Collections.Generic.List<string>();
            InProgram.Run(oShell =>
            {
                AddSmith();
                var fAnswer = VO.GuiTestHooks.AutoAnswer;
                // Each message box text is recorded, and the answer is still given by the handler
                // that was in place, which is put back at 784.
                VO.GuiTestHooks.AutoAnswer = oRequest =>
                {
                    if (oRequest is VO.GuiTestHooks.MessageBoxRequest m) aAsked.Add(m.Text);
                    return fAnswer(oRequest);
                };
                var oWin = new CancelledExport(oShell) { Tip = "SUPER" };
                oWin.Show();
                Set(oWin, "oDCMainCBX", "Checked", true);
                Set(oWin, "oDCExportCBX", "Checked", false);
                oWin.PBStart();
                VO.GuiTestHooks.AutoAnswer = fAnswer;
            }, cNo: "open it");
            Assert.Contains("Interrupted.", aAsked);
            // After the interruption no message says the file was created.
            Assert.DoesNotContain(aAsked, c => c.Contains("has been created"));
        }

        [Fact]
        public void TrnExportWithoutMainAfterOneWithItWritesTheHeaderOfTheMasters()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "OAMT", 50.0);
                var oWin = new ExpTrnWindow(oShell) { Tip = "TRN" };
                oWin.Show();
                Set(oWin, "oDCExportCBX", "Checked", false);
                Set(oWin, "oDCReceiptsCBX", "Checked", true);
                Set(oWin, "oDCMainCBX", "Checked", true);
                // The first run exports the masters and the receipts together.
                oWin.PBStart();
                // the same window again, the receipts only: their master goes out after them
                Set(oWin, "oDCMainCBX", "Checked", false);
                oWin.PBStart();
                string cFile = File.ReadAllText(XSharp.Internal.PathMap.ToLocal((string)XSharp.RT.Functions.IVarGet(XSharp.RT.Functions.IVarGet(oWin, "oDCFileNameSLE"), "Buffer")));
                // The masters' header must follow a line break, which means it comes after the
                // receipts rather than at the start of the file.
                Assert.Contains("\r\nMASTER,H,", cFile);
            });
        }

        [Fact]
        public void PostalImportPutsTheNewAddressOnTheRecordOfTheFileNumber()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                var aStruct = new __Array();
                foreach (string cField in new[] { "FILENUM", "KEY", "POS", "EMAIL", "PHONE", "ADDRESS1", "ADDRESS2", "CITY", "STATE", "ZIP", "ZIP4", "RETURN_CD", "MOVETYPE", "MOVEDATE", "MAILSCORE", "ADDERR", "CRRT", "DPBC", "DECEASED" })
                {
                    // All columns are character fields: ADDRESS1 and ADDRESS2 are 40 wide, the
                    // rest 10.
                    aStruct.Add(new __Array(new __Usual[] { cField, "C", cField.StartsWith("ADDRESS") ? 40 : 10, 0 }));
                }
                string cFile = Zip.GLOcDATAPATH + "POSTAL.DBF";
                XSharp.RT.Functions.DbCreate(cFile, aStruct, "DBFCDX");
                var oPostal = new XUseFile(cFile, "", false, false, 7);
                oPostal.Append();
                foreach (var (cField, cValue) in new[] { ("FILENUM", "1"), ("KEY", "1"), ("POS", "1"), ("ADDRESS1", "77 NEW RD"), ("CITY", "COLUMBUS"), ("STATE", "OH"), ("ZIP", "43214"), ("ZIP4", "1234"), ("MOVETYPE", "I"), ("MOVEDATE", "202405") })
                {
                    oPostal.FIELDPUT(cField, cValue);
                }
                oPostal.Close();
                var oWin = new PostalImport(oShell);
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "TextValue", cFile);
                oWin.PBStart();
                // "77 NEW RD" is stored as "77 New RD": "NEW" is recased while "RD" is not.
                Assert.Equal(new[] { "77 New RD" }, Values("MASTER", "FADDR1"));
                // ZIP and ZIP4 are joined with a hyphen: 43214 and 1234 become 43214-1234.
                Assert.Equal(new[] { "43214-1234" }, Values("MASTER", "FZIP"));
            });
        }

        [Fact]
        public void PostalImportPutsTheEMailOnTheVoterOfTheFileNumber()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 2, "1", "Mary", "Jones", "FADDR1", "5 Elm St", "FCITY", "Dayton", "FSTATE", "OH", "FZIP", "45402");
                var aStruct = new __Array();
                foreach (string cField in new[] { "FILENUM", "KEY", "POS", "EMAIL", "PHONE", "ADDRESS1", "ADDRESS2", "CITY", "STATE", "ZIP", "ZIP4", "RETURN_CD", "MOVETYPE", "MOVEDATE", "MAILSCORE", "ADDERR", "CRRT", "DPBC", "DECEASED" })
                {
                    aStruct.Add(new __Array(new __Usual[] { cField, "C", cField.StartsWith("ADDRESS") || cField == "EMAIL" ? 40 : 10, 0 }));
                }
                string cFile = Zip.GLOcDATAPATH + "POSTAL.DBF";
                XSharp.RT.Functions.DbCreate(cFile, aStruct, "DBFCDX");
                var oPostal = new XUseFile(cFile, "", false, false, 7);
                oPostal.Append();
                foreach (var (cField, cValue) in new[] { ("FILENUM", "2"), ("KEY", "3"), ("POS", "1"), ("EMAIL", "mary@example.com") })
                {
                    oPostal.FIELDPUT(cField, cValue);
                }
                oPostal.Close();
                var oWin = new PostalImport(oShell);
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "TextValue", cFile);
                oWin.PBStart();
                // Only file number 2 gets the e-mail, and Smith's stays empty.
                Assert.Equal(new[] { "", "mary@example.com" }, Values("MASTER", "FEMAIL"));
            });
        }

        [Fact]
        public void WebImportAddsTheDonorAndTheDonationOfEachRow()
        {
            InProgram.Run(oShell =>
            {
                Add("COM", "FTYPE", "C", "FCODE", "DIN", "FDESC", "Dinner");
                // Twenty-two values, one per header column. AMOUNT is 35.00, and the code box
                // below supplies the receipt's OCODE.
                string cRow = "1001,Ms.,Gina,,Lopez,,8 River Rd,,Cleveland,OH,44101,Acme,Engineer,06/15/2024 10:00:00,35.00,A1,gl@example.com,,216,5551234,US,0";
                var oWin = new WebImport(oShell);
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("WEB.CSV", "TNUM,PREFIX,FIRST,MIDDLE,LAST,SUFFIX,ADDRESS1,ADDRESS2,CITY,STATE,ZIP,EMPLOYER,OCCUPATION,DATETIME,AMOUNT,AUTH,EMAIL,UDEF1,AREA,PHONE,COUNTRY,ABROAD\r\n" + cRow + "\r\n"));
                Set(oWin, "oDCContCodeSLE", "Buffer", "DIN");
                oWin.PBStart();
                Assert.Equal(new[] { "Lopez" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "35.00" }, Values("ROPN", "OAMT"));
                Assert.Equal(new[] { "DIN" }, Values("ROPN", "OCODE"));
            });
        }

        [Fact]
        public void SpecialImportGivesTheVotersOfTheFileTheGlobalCode()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                Add("COM", "FTYPE", "G", "FCODE", "YARD", "FDESC", "Yard sign");
                var oWin = new SpecialImport(oShell) { Tip = "11" };   // a committee of no name the menu knows
                oWin.Show();
                // Of the two voter ids, only 1 belongs to a master (AddSmith's Smith), while 99
                // matches no one.
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("VOTERS.CSV", "LAST,FIRST,VOTERID\r\nSmith,John,1\r\nNobody,No,99\r\n"));
                Set(oWin, "oDCGlobalTypeSLE", "Buffer", "List");
                oWin.EditChange2("G", 1);
                Set(oWin, "oDCGlobalCodeSLE", "Buffer", "YARD");
                oWin.PBStart();
                // A single GOPN row results, on file number 1: Nobody with id 99 gets no code.
                Assert.Equal(new[] { "YARD" }, Values("GOPN", "OCODE"));
                Assert.Equal(new[] { "1" }, Values("GOPN", "OANO"));
            });
        }

        /// <summary>A row of the Franklin County file (Special Import 10): 33 tab-separated columns, a voter of precinct 25123, "COLUMBUS 3-B".</summary>
        private static string FranklinRow(string cRegNum, string cFirst, string cLast)
        {
            // Columns not set stay empty strings, so each row always has 33 fields, joined by
            // tabs.
            string[] aRow = Enumerable.Repeat("", 33).ToArray();
            aRow[0] = "COLUMBUS 3-B"; aRow[1] = "123"; aRow[3] = "COLUMBUS"; aRow[19] = cRegNum; aRow[21] = cFirst; aRow[23] = cLast;
            aRow[25] = "4 Elm St"; aRow[29] = "Columbus"; aRow[30] = "OH"; aRow[31] = "43215";
            // Rows end in CRLF like the header line the test puts before them.
            return string.Join("\t", aRow) + "\r\n";
        }

        [Fact]
        public void SpecialImportOfFranklinCountyGivesEachVoterOfANewPrecinctItsWardAndPrecinct()
        {
            InProgram.Run(oShell =>
            {
                Add("COM", "FTYPE", "G", "FCODE", "ABS", "FDESC", "Absentee");
                var oWin = new SpecialImport(oShell) { Tip = "10" };
                oWin.Show();
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("FRANKLIN.TXT", "HEADER\r\n" + FranklinRow("1", "Carol", "Green") + FranklinRow("2", "Dan", "White")));
                oWin.PBStart();
                // From "COLUMBUS 3-B", the ward comes out as 03 (3 padded to two digits) and the
                // precinct as 3-B.
                Assert.Equal(new[] { "03", "03" }, Values("MASTER", "FWARD"));
                Assert.Equal(new[] { "3-B", "3-B" }, Values("MASTER", "FPCT"));
            });
        }

        [Fact]
        public void SpecialImportOfFranklinCountyWithAReceiptTypeAddsTheNewVotersWithTheirNames()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new SpecialImport(oShell) { Tip = "10" };
                oWin.Show();
                oWin.EditChange2("C", 1);   // the global type Receipt, which the import puts on no one
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("FRANKLIN.TXT", "HEADER\r\n" + FranklinRow("1", "Carol", "Green")));
                oWin.PBStart();
                Assert.Equal(new[] { "Green" }, Values("MASTER", "FLAST"));
                Assert.Equal(new[] { "4 Elm St" }, Values("MASTER", "FADDR1"));
            });
        }

        [Fact]
        public void SpecialImportOfDonorsTakesTheSuffixOffTheLastName()
        {
            InProgram.Run(oShell =>
            {
                var oWin = new SpecialImport(oShell) { Tip = "00" };
                oWin.Show();
                // The name is quoted so its comma stays inside one field.
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("DONORS.CSV", "SSN,NAME,DATE,A,B,AMOUNT\r\n123456789,\"SMITH JR, JOHN\",06/01/2024,,,50\r\n"));
                oWin.PBStart();
                Assert.Equal(new[] { "Smith" }, Values("MASTER", "FLAST"));
                // In "SMITH JR, JOHN", JR goes to the suffix and the last name becomes Smith.
                Assert.Equal(new[] { "JR" }, Values("MASTER", "FSUFF"));
            });
        }

        [Fact]
        public void AbsenteeImportEntersTheRequestAndMailingOfTheVoter()
        {
            InProgram.Run(oShell =>
            {
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 3, "1", "Mary", "Jones", "FADDR1", "5 Elm Ave", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43210");
                string[] aRow = new string[27];
                // The row has 27 columns. Name, address and the two dates (24 and 25) are set; the
                // rest stay empty in the joined line.
                aRow[0] = "18"; aRow[1] = "FRANKLIN"; aRow[4] = "Jones"; aRow[5] = "Mary"; aRow[9] = "5 Elm Ave"; aRow[10] = "Columbus"; aRow[11] = "OH"; aRow[12] = "43210";
                aRow[24] = "10/01/2024"; aRow[25] = "10/05/2024";
                var oWin = new AbsenteeImport(oShell) { Tip = "12" };
                oWin.Show();   // the default list codes loaded
                Set(oWin, "oDCImportTypeCMB", "Value", "NDAB");
                Set(oWin, "oDCFileNameSLE", "Buffer", Write("ABS.CSV", "HOUSE,COUNTY\r\n" + string.Join(",", aRow) + "\r\n"));
                oWin.PBStart();
                // The two dates give two list codes, ABS_REQ and ABS_MAILED, both on the voter
                // with file number 3.
                Assert.Equal(new[] { "ABS_REQ", "ABS_MAILED" }, Values("GOPN", "OCODE"));
                Assert.Equal(new[] { "3", "3" }, Values("GOPN", "OANO"));
            });
        }

        [Fact]
        public void AbsenteeImportOfATableEntersItsLastVoter()
        {
            InProgram.Run(oShell =>
            {
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 3, "1", "Mary", "Jones", "FADDR1", "5 Elm Ave", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43210");
                var oWin = new AbsenteeImport(oShell) { Tip = "12" };
                oWin.Show();   // the default list codes loaded
                Set(oWin, "oDCImportTypeCMB", "Value", "NDAB");
                // a table of the layout the import stages a long NDAB file in, its one record a voter
                XSharp.RT.Functions.IVarPut(oWin, "cImportType", "NDAB");
                string cFile = Zip.GLOcDATAPATH + "ABS.DBF";
                XSharp.RT.Functions.DbCreate(cFile, oWin.TempStru());
                var oTable = new XUseFile(cFile, __Usual._NIL, false, false, 7);
                oTable.Append();
                // FIELDPUT here is by 1-based position, so position n holds what the CSV test puts
                // at index n − 1. For example, field 1 holds "18" (aRow[0]) and field 26 holds
                // "10/05/2024" (aRow[25]).
                foreach (object[] f in new[] { new object[] { 1, "18" }, new object[] { 2, "FRANKLIN" }, new object[] { 5, "Jones" }, new object[] { 6, "Mary" }, new object[] { 10, "5 Elm Ave" },
                    new object[] { 11, "Columbus" }, new object[] { 12, "OH" }, new object[] { 13, "43210" }, new object[] { 25, "10/01/2024" }, new object[] { 26, "10/05/2024" } })
                {
                    oTable.FIELDPUT((int)f[0], (string)f[1]);
                }
                oTable.Close();
                // The file name box names the table itself rather than a CSV.
                Set(oWin, "oDCFileNameSLE", "Buffer", cFile);
                oWin.PBStart();
                Assert.Equal(new[] { "ABS_REQ", "ABS_MAILED" }, Values("GOPN", "OCODE"));
                Assert.Equal(new[] { "3", "3" }, Values("GOPN", "OANO"));
            });
        }
    }
}
