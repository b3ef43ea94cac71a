// Part 007: the Tools run by their Start buttons in the program started on a new data folder with
// a few records with codes, the questions answered as a user goes on; asserting on the records
// and files that result.
using System.IO;
using System.Linq;
using XSharp;
using Xunit;
using static Tests.Part007.InProgram;
using Zip = ZipCodes.Functions;
using Local = XSharp.Internal.PathMap;

namespace Tests.Part007
{
    /// <summary>
    /// Tests here run inside InProgram.Run, which starts the program on a new data folder and
    /// answers its questions as a user going on would. Most tests seed records with Add or
    /// DataFolder.AddMaster, create and show a tool window, fill its controls through Set, call its
    /// Start method, then read fields back with Values. Where the window is modal, the second
    /// lambda gets it while Show is still in progress. Asserts placed after Show in the first
    /// lambda therefore see what that lambda's Start did.
    /// </summary>
    public class ToolTests
    {
        /// <summary>List entries: 1 and 3 on VOL (1 twice), 2 on YARD.</summary>
        private static void AddListEntries()
        {
            // VOL is defined in COM under type G, the type later handed to the windows. The GOPN
            // rows give VOL three entries (record 1 twice, record 3) and YARD one (record 2).
            Add("COM", "FTYPE", "G", "FCODE", "VOL", "FDESC", "Volunteers");
            Add("GOPN", "OANO", 1, "OCODE", "VOL", "ODATE", new __Date(2024, 3, 1));
            Add("GOPN", "OANO", 3, "OCODE", "VOL", "ODATE", new __Date(2024, 3, 2));
            // A second VOL entry for record 1 at a later date; this is the duplicate the
            // remove-duplicates test expects to lose.
            Add("GOPN", "OANO", 1, "OCODE", "VOL", "ODATE", new __Date(2024, 5, 1));
            Add("GOPN", "OANO", 2, "OCODE", "YARD", "ODATE", new __Date(2024, 3, 3));
        }

        [Fact]
        public void ChangeCodesRenamesTheCodeOnEveryEntryThatHasIt()
        {
            InProgram.Run(oShell =>
            {
                AddListEntries();
                var oWin = new CodeChangeWindow(oShell);
                oWin.Show();
                // Both change handlers are given "G", the FTYPE under which VOL was added to COM.
                oWin.EditChange2("G");
                oWin.EditChange3("G");
                Set(oWin, "oDCFromCodeSLE", "CurrentText", "VOL");
                Set(oWin, "oDCToCodeSLE", "CurrentText", "VLT");
                oWin.PBStart();
                // Values reads GOPN from GoTop, so the order is the order of adding: the three VOL
                // entries become VLT and the YARD entry is left alone.
                Assert.Equal(new[] { "VLT", "VLT", "VLT", "YARD" }, Values("GOPN", "OCODE"));
            });
        }

        [Fact]
        public void ChangeCodesAfterReceiptWasChosenFirstRenamesTheListCode()
        {
            InProgram.Run(oShell =>
            {
                AddListEntries();
                var oWin = new CodeChangeWindow(oShell);
                oWin.Show();
                // "C" is chosen and then replaced by "G", and EditChange3 is not called here. The
                // same three entries must still be renamed.
                oWin.EditChange2("C");
                oWin.EditChange2("G");
                Set(oWin, "oDCFromCodeSLE", "CurrentText", "VOL");
                Set(oWin, "oDCToCodeSLE", "CurrentText", "VLT");
                oWin.PBStart();
                Assert.Equal(new[] { "VLT", "VLT", "VLT", "YARD" }, Values("GOPN", "OCODE"));
            });
        }

        [Fact]
        public void RemoveDuplicateCodesLeavesEachRecordOneEntryOfTheCode()
        {
            InProgram.Run(oShell =>
            {
                AddListEntries();
                var oWin = new DupCodeWindow(oShell);
                oWin.Show();
                oWin.EditChange2("G");
                // This window takes the code through Buffer, while CodeChangeWindow's fields were
                // set through CurrentText.
                Set(oWin, "oDCCodeSLE", "Buffer", "VOL");
                oWin.PBStart();
                // Sorted because which of record 1's two VOL entries survives changes the read
                // order. Deleting the first gives 3, 1, 2 and deleting the later gives 1, 3, 2;
                // Values skips deleted rows.
                Assert.Equal(new[] { "1", "2", "3" }, Values("GOPN", "OANO").OrderBy(c => c));
            });
        }

        [Fact]
        public void ChangeMasterFileTypeGivesTheRecordTheTypeChosen()
        {
            InProgram.Run(oShell =>
            {
                // Record 4 gets "2" where AddSmith passes "1", empty first and last names, and a
                // company with a matching lookup.
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 4, "2", "", "", "FCOMPANY", "Acme Inc", "FLOOKUP", "Acme Inc");
                var oWin = new KeyChangeWindow(oShell);
                oWin.Show();
                Set(oWin, "oDCAccSLE", "Buffer", 4);
                // The key type is chosen by list position rather than by text.
                Set(oWin, "oDCKeyTypeSLE", "ArrayIdx", 4);
                oWin.PBStart();
                Assert.Equal(new[] { "4" }, Values("MASTER", "FKEY"));
                // FLOOKUP is asserted unchanged, so the change of key leaves the lookup built from
                // the company alone.
                Assert.Equal(new[] { "Acme Inc" }, Values("MASTER", "FLOOKUP"));
            });
        }

        [Fact]
        public void ElectionPeriodFixPutsThePeriodOnTheEntriesOfTheDates()
        {
            InProgram.Run(oShell =>
            {
                // G2024 is the period of type P that the dialog writes onto entries.
                Add("CPG", "FTYPE", "P", "FCODE", "G2024", "FDESC", "General 2024");
                // Two entries for record 1 a year apart. With the range 01/01/2024 to 12/31/2024,
                // only the 2024 one falls inside.
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "ODATE", new __Date(2024, 4, 1));
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "ODATE", new __Date(2023, 4, 1));
                new ElectPeriodFixWin(oShell).Show();
            }, oDialog =>
            {
                Set(oDialog, "ElectionPeriodEdit", "TextValue", "G2024");
                Set(oDialog, "oDCDate1SLE", "TextValue", "01/01/2024");
                Set(oDialog, "oDCDate2SLE", "TextValue", "12/31/2024");
                Set(oDialog, "BlankCheckBox", "Checked", true);
                ((ElectPeriodFixWin)oDialog).PBStart();
                // Asserted inside the dialog callback, right after PBStart. The 2023 entry keeps
                // an empty OPGYR.
                Assert.Equal(new[] { "G2024", "" }, Values("ROPN", "OPGYR"));
            });
        }

        [Fact]
        public void FieldReplacementReplacesTheCityOfEveryRecordThatHasIt()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                // A second record in another city, which must not be touched.
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 2, "1", "Mary", "Jones", "FCITY", "Columbus");
                new FieldReplWindow(oShell).Show();
                // Reached only after the dialog callback's PBStart has run. Springfield becomes
                // Springfield Twp while Columbus stays.
                Assert.Equal(new[] { "Springfield Twp", "Columbus" }, Values("MASTER", "FCITY"));
            }, oDialog =>
            {
                Set(oDialog, "oDCCityCBX", "Checked", true);
                Set(oDialog, "oDCCity1SLE", "TextValue", "Springfield");
                Set(oDialog, "oDCCity2SLE", "TextValue", "Springfield Twp");
                ((FieldReplWindow)oDialog).PBStart();
            });
        }

        /// <summary>John Smith twice at his address, the second with a list entry; Mary Jones.</summary>
        private static void AddDuplicates()
        {
            // The two Smith records differ only in "St" against "Street"; Mary Jones is the
            // non-duplicate.
            AddSmith();
            Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 2, "1", "John", "Smith", "FADDR1", "12 Oak Street", "FCITY", "Springfield", "FSTATE", "OH", "FZIP", "43215");
            Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 3, "1", "Mary", "Jones", "FADDR1", "5 Elm Ave", "FCITY", "Columbus", "FSTATE", "OH", "FZIP", "43210");
            // The YARD entry is on record 2, so merging shows up when it moves to record 1.
            Add("GOPN", "OANO", 2, "OCODE", "YARD", "ODATE", new __Date(2024, 3, 3));
        }

        [Fact]
        public void AutoRemoveDuplicatesCombinesTheTwoRecordsOfOnePerson()
        {
            InProgram.Run(oShell =>
            {
                AddDuplicates();
                var oWin = new AutoScrubWin(oShell);
                oWin.Show();
                oWin.PBStart();
                // Record 2 is removed and records 1 and 3 remain.
                Assert.Equal(new[] { "1", "3" }, Values("MASTER", "FANO"));
                // The entry that belonged to record 2 now carries record 1's number.
                Assert.Equal(new[] { "1" }, Values("GOPN", "OANO"));
            });
        }

        [Fact]
        public void CombineIndividualsCombinesARecordWithTheDuplicateItFinds()
        {
            InProgram.Run(oShell =>
            {
                AddDuplicates();
                // Key is set before Show, at construction.
                var oWin = new CombineClients(oShell) { Key = "1" };
                oWin.Show();
                Set(oWin, "oDCAcc1SLE", "Buffer", 1);
                oWin.Load1(0);   // as leaving the number field does: the duplicate is found
                oWin.PBStart();
                Assert.Equal(new[] { "1", "3" }, Values("MASTER", "FANO"));
                Assert.Equal(new[] { "1" }, Values("GOPN", "OANO"));
            });
        }

        [Fact]
        public void PrintPotentialDuplicatesListsThePersonTwice()
        {
            InProgram.Run(oShell =>
            {
                AddDuplicates();
                var oWin = new DupCheckWindow(oShell);
                oWin.Show();
                oWin.PBDisplay();
                // Single requires exactly one report file in the temp folder; zero or several
                // fails the test.
                string cReport = File.ReadAllText(Directory.GetFiles(Local.ToLocal(Zip.GLOcTEMPPATH), "*.PTF").Single());
                // The trailing space keeps this from matching inside "12 Oak Street", of which "12
                // Oak St" is a prefix.
                Assert.Contains("12 Oak St ", cReport);
                Assert.Contains("12 Oak Street", cReport);
                // Mary Jones has no duplicate, so she must not appear.
                Assert.DoesNotContain("Jones", cReport);
            });
        }

        [Fact]
        public void BackupPacksTheDataFilesIntoTheBackupFile()
        {
            // Assigned in the dialog callback and read after Run has returned, so the archive is
            // opened once the program has finished with it.
            string cZip = null;
            InProgram.Run(oShell =>
            {
                AddSmith();
                // ".KSH" is the extension expected on the data file entries inside the archive.
                new BackupWin(oShell, ".KSH").Show();
            }, oDialog =>
            {
                // Given without extension; the archive is then looked for as TODAY.ZIP.
                Set(oDialog, "oDCFileName1SLE", "Buffer", Zip.GLOcTRANPATH + "TODAY");
                ((BackupWin)oDialog).PBStart();
                cZip = Local.ToLocal(Zip.GLOcTRANPATH + "TODAY.ZIP");
            });
            using (var oZip = System.IO.Compression.ZipFile.OpenRead(cZip))
            {
                // Length above zero means the master table was stored with content, not only
                // named.
                Assert.Contains(oZip.Entries, e => e.Name == "MASTER.KSH" && e.Length > 0);
            }
        }

        [Fact]
        public void FtpTransferSendsTheFilesOfTheLocalFolderToTheServer()
        {
            // The folder is named after the server typed at the FTP server control, and the upload
            // is expected to land there.
            string cServer = Path.Combine(Path.GetTempPath(), "ftp", "p007-server");
            Directory.CreateDirectory(cServer);
            InProgram.Run(oShell =>
            {
                // Write places the file in the data folder, which the local box is filled from
                // below.
                Write("SENDME.CSV", "A,B\r\n");
                new FTPWindow(oShell).Show();
            }, oDialog =>
            {
                var oWin = (FTPWindow)oDialog;
                Set(oWin, "oDCFTPServer", "TextValue", "p007-server");
                Set(oWin, "oDCFTPUser", "TextValue", "user");
                Set(oWin, "oDCFTPPassword", "TextValue", "secret");
                Set(oWin, "oDCExtensionSLE", "Buffer", "CSV");
                // The local list is filled from the data folder before connecting, with CSV as the
                // extension filter.
                oWin.XFillLocalBox(Zip.GLOcDATAPATH);
                oWin.PBConnect();
                // Sending comes after PBConnect.
                oWin.FtpPutAllFiles();
            });
            // Checked after Run; the server folder is then removed so the next run starts empty.
            Assert.True(File.Exists(Path.Combine(cServer, "SENDME.CSV")));
            Directory.Delete(cServer, true);
        }
        [Fact]
        public void StandardizeAddressesShortensTheStreetWords()
        {
            InProgram.Run(oShell =>
            {
                // Only "Street" is expected to change; "Apt 4" stays as typed.
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 1, "1", "John", "Smith", "FADDR1", "12 Oak Street Apt 4");
                new StandardizeWin(oShell).Show();
                Assert.Equal(new[] { "12 Oak St Apt 4" }, Values("MASTER", "FADDR1"));
            }, oDialog => ((StandardizeWin)oDialog).PBStart());
        }

        [Fact]
        public void StandardizeAddressesSpellsOutACityWordAfterAnotherWord()
        {
            InProgram.Run(oShell =>
            {
                // "Mt." follows "Lake", and the test expects it spelled out as "Mount".
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 1, "1", "John", "Smith", "FCITY", "Lake Mt. Pleasant");
                new StandardizeWin(oShell).Show();
                Assert.Equal(new[] { "Lake Mount Pleasant" }, Values("MASTER", "FCITY"));
            }, oDialog => ((StandardizeWin)oDialog).PBStart());
        }

        [Fact]
        public void DataFileReorganizationBuildsTheIndexFilesAgain()
        {
            string cIndex = null;
            InProgram.Run(oShell =>
            {
                AddSmith();
                cIndex = Path.Combine(Local.ToLocal(Zip.GLOcDATAPATH), "MASTER.CDX");
                // The index is deleted first, so finding it afterwards shows that the
                // reorganization built it.
                File.Delete(cIndex);
                new DataFileReorWindow(oShell).Show();
            }, oDialog => ((DataFileReorWindow)oDialog).PBStart());
            Assert.True(File.Exists(cIndex));
        }
        [Fact]
        public void CorrectCategoriesByAggregateGivesEachEntryTheCategoryOfTheTotal()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                // The two 2024 entries for record 1 total 150 + 100 = 250. That passes the 200 set
                // at From1SLE, though each alone is below it.
                Add("CPG", "FTYPE", "C", "FCODE", "11AI", "FDESC", "Itemized individual");
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "ODATE", new __Date(2024, 4, 1), "OAMT", 150, "OCCI", "C");
                Add("ROPN", "OANO", 1, "OCODE", "DIN", "ODATE", new __Date(2024, 5, 1), "OAMT", 100, "OCCI", "C");
                var oWin = new DefaultCatWindow(oShell);
                oWin.Show();
                Set(oWin, "oDCFlagCBX", "Checked", false);
                // "A" picks calculation by aggregate, so both entries are expected to get 11AI
                // from the total.
                Set(oWin, "oDCCalculationRBG", "Value", "A");
                Set(oWin, "oDCDate1SLE", "Buffer", new __Date(2024, 1, 1));
                Set(oWin, "oDCDate2SLE", "Buffer", new __Date(2024, 12, 31));
                Set(oWin, "oDCCat1SLE", "Buffer", "11AI");
                Set(oWin, "oDCFrom1SLE", "Buffer", 200);
                oWin.PBStart();
                Assert.Equal(new[] { "11AI", "11AI" }, Values("ROPN", "OCAT"));
            });
        }

        [Fact]
        public void AreaCodeChangeWhoseFilesCannotOpenChangesNothingAndReopensTheGlobalFiles()
        {
            // the five files it changes are none of this program's tables, so the first fails to open
            InProgram.Run(oShell =>
            {
                new AreaCodeChange(oShell).Show();
                // After the failed open, the global master table is expected to be in use again.
                Assert.True((bool)Zip.GLOoIVMASTER.Used);
            }, oDialog =>
            {
                // A row must be in the list before PBStart has anything to change.
                Set(oDialog, "oDCOldCodeSLE", "Buffer", "614");
                Set(oDialog, "oDCNewCodeSLE", "Buffer", "380");
                Set(oDialog, "oDCPrefixSLE", "Buffer", "555");
                ((AreaCodeChange)oDialog).PbAddToList();
                ((AreaCodeChange)oDialog).PBStart();
            });
        }

        /// <summary>Adds a row to the area code list of the window: old code, new code, prefix.</summary>
        private static void AddAreaCode(object oDialog, string cOld, string cNew, string cPrefix)
        {
            // The three fields are filled first; PbAddToList then turns them into one row.
            Set(oDialog, "oDCOldCodeSLE", "Buffer", cOld);
            Set(oDialog, "oDCNewCodeSLE", "Buffer", cNew);
            Set(oDialog, "oDCPrefixSLE", "Buffer", cPrefix);
            ((AreaCodeChange)oDialog).PbAddToList();
        }

        /// <summary>The server of the window's area code list.</summary>
        private static object AreaCodeList(object oDialog)
            => __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oDialog, "oDCbGridBrowse")), "Server"));

        /// <summary>The rows of the area code list: old, new and prefix joined.</summary>
        private static string[] AreaCodes(object oDialog)
        {
            // The grid's Server is reached late-bound, through IVarGet and Send, since it is only
            // held as object.
            object oServer = AreaCodeList(oDialog);
            var aRows = new System.Collections.Generic.List<string>();
            for (XSharp.RT.Functions.Send(oServer, "GoTop"); !(bool)XSharp.RT.Functions.IVarGet(oServer, "EoF"); XSharp.RT.Functions.Send(oServer, "Skip", 1))
            {
                // Each row becomes its three fields trimmed and joined by spaces, for example "614
                // 380 555".
                aRows.Add(string.Join(" ", new[] { "B_OLDAREA", "B_NEWAREA", "B_PREFIX" }.Select(c => ((string)XSharp.RT.Functions.Send(oServer, "FIELDGET", c)).Trim())));
            }
            return aRows.ToArray();
        }

        [Fact]
        public void AreaCodeChangeRowEditedAfterADoubleClickIsTheRowChanged()
        {
            InProgram.Run(oShell => new AreaCodeChange(oShell).Show(), oDialog =>
            {
                // Two rows that differ only in prefix, 555 and 556.
                AddAreaCode(oDialog, "614", "380", "555");
                AddAreaCode(oDialog, "614", "380", "556");
                XSharp.RT.Functions.Send(AreaCodeList(oDialog), "GoTo", 1);   // the first row chosen
                ((AreaCodeChange)oDialog).CellDoubleClick();
                AddAreaCode(oDialog, "614", "380", "557");
                // The add with 557 replaced row 1 rather than appending, so two rows remain and
                // the second is untouched.
                Assert.Equal(new[] { "614 380 557", "614 380 556" }, AreaCodes(oDialog));
            });
        }

        [Fact]
        public void AreaCodeChangeRowEditedForItsNewCodeOnlyTakesTheNewCode()
        {
            InProgram.Run(oShell => new AreaCodeChange(oShell).Show(), oDialog =>
            {
                AddAreaCode(oDialog, "614", "380", "555");
                ((AreaCodeChange)oDialog).CellDoubleClick();
                AddAreaCode(oDialog, "614", "381", "555");
                // Only the new code changed and the prefix stayed 555, yet one row remains with
                // 381.
                Assert.Equal(new[] { "614 381 555" }, AreaCodes(oDialog));
            });
        }

        [Fact]
        public void MarkAbsenteeVotersMarksTheVotersWhoseBallotCameBack()
        {
            InProgram.Run(oShell =>
            {
                AddSmith();
                Tests.Part004.DataFolder.AddMaster(Zip.GLOoIVMASTER, 2, "1", "Mary", "Jones");
                // the list codes of Setup, Program, Political: request, mailing, return, early vote
                Zip.GLOoIVSETSYS.FIELDPUT("FPRECLNT", new string(' ', 20) + "ABS_REQ   ABS_MAILEDABS_RETURNEARLY_VOTR");
                // Dated ten days ago, inside the span set below of thirty days back to today.
                Add("GOPN", "OANO", 1, "OCODE", "ABS_RETURN", "ODATE", XSharp.RT.Functions.Today() - 10);
                Add("COM", "FTYPE", "G", "FCODE", "ABS_RETURN", "FDESC", "Ballot returned");
                var oWin = new AbsEarlyWindow(oShell);
                oWin.Show();
                Set(oWin, "oDCReturnDate1SLE", "Buffer", XSharp.RT.Functions.Today() - 30);
                Set(oWin, "oDCReturnDate2SLE", "Buffer", XSharp.RT.Functions.Today());
                oWin.PBStart();
                // Record 1, with the returned ballot entry, is marked "A"; Mary Jones stays blank.
                Assert.Equal(new[] { "A", "" }, Values("MASTER", "FVOTES"));
            });
        }
    }
}
