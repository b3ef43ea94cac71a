// Part 004: the master file as a user keeps it from the main menu (Data File Maintenance), on a new
// data folder and in the started program: the main-file window's buttons (Client New, Edit, ...)
// open their editors, what is typed into them is saved, and it is there after a new start.
using System;
using System.Linq;
using XSharp;
using Xunit;
using Tests.Part008;
using static XSharp.RT.Functions;
using WF = System.Windows.Forms;
using Zip = ZipCodes.Functions;

namespace Tests.Part004
{
    [Collection("work areas")]
    public class MasterFileTests
    {
        // SELVEVIK.Exe.Functions.IDM_MainShellMenu_Data_File_Maintenance_..._ID
        internal const int Individuals = 13419, Organizations = 13421, Vendors = 13423;
        internal const int LocationCodes = 13438, ContributionCodes = 13426, ExpenditureCodes = 13427, ContactCodes = 13431, ItemCodes = 13432, ListCodes = 13434, WorkerCodes = 13435;

        /// <summary>
        /// A new data folder, the program started on it once for each job (run in its main window);
        /// dialogs are answered by Answer.
        /// </summary>
        internal static void InProgram(params Action<XShellWindow>[] aJobs)
        {
            string cData = StartTests.NewDataFolder();
            StartTests.NewDatabase(cData);
            foreach (var fJob in aJobs)
            {
                bool lRan = false;
                StartTests.RunStart(cData, Answer, () => { fJob(Zip.GLOoSHELLWIN); lRan = true; });
                Assert.True(lRan);
            }
        }

        /// <summary>The state dialog as a user answers it, a code's deletion confirmed (Start), other dialogs and messages Cancel.</summary>
        private static __Usual Answer(object oRequest)
        {
            if (oRequest is CodeDeleteWindow oDelete)
            {
                Click(oDelete, "PBStart");
                return 1;
            }
            return oRequest is StateChangeDiag ? StartTests.ChooseState(oRequest) : 2;
        }

        /// <summary>The window the main menu's command opens.</summary>
        internal static T Command<T>(XShellWindow oShell, int nID) where T : class
        {
            oShell.MenuCommand(new VO.MenuCommandEvent(oShell, __Usual.ToObject(oShell.Menu) as VO.Menu, nID));
            return Opened<T>();
        }

        /// <summary>The window of class T opened last.</summary>
        internal static T Opened<T>() where T : class
        {
            return WF.Application.OpenForms.Cast<WF.Form>().Select(f => f.Tag).OfType<T>().Last();
        }

        internal static VO.Control Ctl(object oWin, string cName)
        {
            return ((VO.Window)oWin).Controls.First(c => string.Equals((string)c.Name, cName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Sets a control's text as typing it does (cPath "Tab.Control" for a tab page's control).</summary>
        internal static void Type(object oWin, string cPath, string cText)
        {
            string[] a = cPath.Split('.');
            IVarPut(Ctl(a.Length == 1 ? oWin : __Usual.ToObject(IVarGet(oWin, a[0])), a[a.Length - 1]), "CurrentText", cText);
        }

        /// <summary>Types the keys into the control (its WM_CHAR messages), as the keyboard does.</summary>
        internal static void Keys(VO.Control oCtl, string cKeys)
        {
            foreach (char c in cKeys)
            {
                oCtl.Dispatch(new __Usual(VO.GuiDispatch.MakeEvent(oCtl, 0x0102, c, 0)));
            }
        }

        /// <summary>Clicks the window's button as the user does.</summary>
        internal static void Click(object oWin, string cButton)
        {
            ((VO.PushButton)Ctl(oWin, cButton)).Click();
        }

        internal static string Text(object oWin, string cName)
        {
            return Ctl(oWin, cName).TextValue.Trim();
        }

        /// <summary>A new record entered in the main-file window of command nID (Client New, Save); the window is given back.</summary>
        internal static ClientAccountMain NewRecord(XShellWindow oShell, int nID, params string[] aTyped)
        {
            var oMain = Command<ClientAccountMain>(oShell, nID);
            Click(oMain, "PBClientNew");
            var oRec = Opened<CamRecordMain>();
            for (int i = 0; i + 1 < aTyped.Length; i += 2)
            {
                Type(oRec, aTyped[i], aTyped[i + 1]);
            }
            Click(oRec, "PBSAVE");
            return oMain;
        }

        /// <summary>A code added in the code table window of command nID (New, code and description typed, Save: cNew and cSave the buttons).</summary>
        internal static void AddCode(XShellWindow oShell, int nID, string cCode, string cDesc, string cNew = "PBSaveNew", string cSave = "PBSaveNew")
        {
            var oWin = Command<XDataWindow>(oShell, nID);
            Click(oWin, cNew);
            Type(oWin, "CodeSLE", cCode);
            Type(oWin, "DescSLE", cDesc);
            Click(oWin, cSave);
            Click(oWin, "PBCancelAbort");
        }

        /// <summary>
        /// A line entered in the editor that button cButton of the main-file window opens: the
        /// code typed (its description, shown, is given back), then the other fields (pairs of
        /// control and text), Done and Save.
        /// </summary>
        internal static string EnterLine(ClientAccountMain oMain, string cButton, string cCode, params string[] aTyped)
        {
            Click(oMain, cButton);
            var oEdit = Opened<XDataWindow>();
            Keys(Ctl(oEdit, "ItemCSLE"), cCode);
            string cDesc = Text(oEdit, "ItemDSLE");
            for (int i = 0; i + 1 < aTyped.Length; i += 2)
            {
                Type(oEdit, aTyped[i], aTyped[i + 1]);
            }
            Click(oEdit, "PBLINEDONE");
            Click(oEdit, "PBSAVE");
            return cDesc;
        }

        /// <summary>File number, code and amount of the current line of a receipt or payment table.</summary>
        private static string Line(XUseFile oOpn)
        {
            return (int)oOpn.FIELDGET("OANO") + " " + ((string)oOpn.FIELDGET("OCODE")).Trim() + " " + (double)oOpn.FIELDGET("OAMT");
        }

        internal static XUseFile Table(string cTable)
        {
            var o = new XUseFile(cTable, cTable, true, true, 7);
            o.SetOrder("FILE");
            return o;
        }

        /// <summary>
        /// Individuals, Client New: what is typed into the new record's window is saved under the
        /// first file number and shown in the main-file window; after the program is started again
        /// the record is found by its number and by its name, its panel in place of the list.
        /// </summary>
        [Fact]
        public void AnIndividualEnteredIsFoundAgainByNumberAndByName()
        {
            InProgram(oShell =>
            {
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith", "TabMas1.CitySLE", "Columbus");
                Assert.Equal("Individuals: Smith, Ann", ((string)oMain.Caption).Trim());
                Assert.Equal("1", Text(oMain, "AccSLE"));
            }, oShell =>
            {
                var oMain = Command<ClientAccountMain>(oShell, Individuals);
                Keys(Ctl(oMain, "AccSLE"), "1");
                Assert.Equal("Smith, Ann", Text(oMain, "LookupSLE"));
                Assert.Contains("Columbus", Text(oMain, "InfoRTF"));
                // the record's panel takes the place of the list of the last records
                Assert.Equal(Ctl(oMain, "bLast10").WinFormsControl.Bounds, Ctl(oMain, "InfoRTF").WinFormsControl.Bounds);
                Type(oMain, "AccSLE", "");
                Keys(Ctl(oMain, "LookupSLE"), "SMI");
                Assert.Equal("1", Text(oMain, "AccSLE"));
            });
        }

        /// <summary>Organizations and Vendors, Client New: each record is saved as its kind under the next file number.</summary>
        [Fact]
        public void AnOrganizationAndAVendorAreSavedAsTheirKinds()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                var oMain = NewRecord(oShell, Vendors, "TabVendor1.DescSLE", "Print Shop Inc");
                Assert.Equal("Vendors: Print Shop Inc", ((string)oMain.Caption).Trim());
                XUseFile oMaster = Table("MASTER");
                Assert.True((bool)oMaster.Seek(1, false, false));
                Assert.Equal("2Acme Widgets PAC", (string)oMaster.FIELDGET("FKEY") + ((string)oMaster.FIELDGET("FLOOKUP")).Trim());
                Assert.True((bool)oMaster.Seek(2, false, false));
                Assert.Equal("4Print Shop Inc", (string)oMaster.FIELDGET("FKEY") + ((string)oMaster.FIELDGET("FLOOKUP")).Trim());
                oMaster.Close();
            });
        }

        /// <summary>
        /// Donor: a contribution code added in its code table is taken by the receipt window; the
        /// receipt is saved under the donor's number with its code and amount, and the donor's
        /// count of receipts is on the master record and on the main-file window's button.
        /// Expense: the same for a payment to a vendor with an expenditure code.
        /// </summary>
        [Fact]
        public void AReceiptAndAPaymentAreSavedWithTheirNewCodes()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContributionCodes, "DON", "Donation");
                AddCode(oShell, ExpenditureCodes, "PRT", "Printing");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Assert.Equal("Donation", EnterLine(oMain, "PBDonor", "DON", "DateSLE", "03/15/2024", "AmountSLE", "100.00", "TypeSLE", "MR"));
                Assert.Equal("Receipts (1)", (string)Ctl(oMain, "PBDonor").Caption);
                oMain = NewRecord(oShell, Vendors, "TabVendor1.DescSLE", "Print Shop Inc");
                Assert.Equal("Printing", EnterLine(oMain, "PBExpense", "PRT", "DateSLE", "03/20/2024", "AmountSLE", "250.00", "TypeSLE", "MD"));
                Assert.Equal("Payments (1)", (string)Ctl(oMain, "PBExpense").Caption);

                XUseFile oRopn = Table("ROPN"), oEopn = Table("EOPN"), oMaster = Table("MASTER");
                Assert.Equal("1 DON 100", Line(oRopn));
                Assert.Equal("2 PRT 250", Line(oEopn));
                Assert.True((bool)oMaster.Seek(1, false, false));
                Assert.Equal(1, (int)oMaster.FIELDGET("FRECPT"));
                oRopn.Close();
                oEopn.Close();
                oMaster.Close();
            });
        }

        /// <summary>
        /// List: a list code added in its code table is offered by the list editor of an
        /// individual; the entry is saved under the record's number and counted on the button.
        /// </summary>
        [Fact]
        public void AListCodeAddedIsGivenToARecord()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ListCodes, "VIP", "Very Important", "PBNew", "PBSave");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Assert.Equal("Very Important", EnterLine(oMain, "PBList", "VIP", "DateSLE", "03/15/2024"));
                Assert.Equal("Lists (1)", (string)Ctl(oMain, "PBList").Caption);
                XUseFile oGopn = Table("GOPN");
                Assert.Equal("1 VIP 0", Line(oGopn));
                Assert.Equal(1, (int)oGopn.RecCount);
                oGopn.Close();
            });
        }

        /// <summary>
        /// List: a second entry added when the editor is opened again; the record's count of
        /// list entries covers both, the one kept as well as the one added.
        /// </summary>
        [Fact]
        public void TheCountOfListEntriesCoversTheEntriesKept()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ListCodes, "VIP", "Very Important", "PBNew", "PBSave");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                EnterLine(oMain, "PBList", "VIP", "DateSLE", "03/15/2024");
                EnterLine(oMain, "PBList", "VIP", "DateSLE", "04/15/2024");
                XUseFile oMaster = Table("MASTER");
                Assert.True((bool)oMaster.Seek(1, false, false));
                Assert.Equal(2, (int)oMaster.FIELDGET("FLIST"));
                oMaster.Close();
            });
        }

        /// <summary>
        /// Contact, Worker, Item and Notepad: each editor of an individual takes a code added in
        /// its table, saves the entry under the record's number and counts it on its button; the
        /// note typed is shown again when the notepad is opened again.
        /// </summary>
        [Fact]
        public void TheEditorsOfARecordSaveWhatIsTyped()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ContactCodes, "CALL", "Phone call");
                AddCode(oShell, WorkerCodes, "DOOR", "Door knocking", "PBNew", "PBSave");
                AddCode(oShell, ItemCodes, "SIGN", "Yard sign", "PBNew", "PBSave");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Assert.Equal("Phone call", EnterLine(oMain, "PBContact", "CALL", "DateSLE", "04/01/2024"));
                Assert.Equal("Door knocking", EnterLine(oMain, "PBWorker", "DOOR", "DateSLE", "04/02/2024"));
                Assert.Equal("Yard sign", EnterLine(oMain, "PBItem", "SIGN", "DateSLE", "04/03/2024", "QuantitySLE", "2"));
                Assert.Equal("Contacts (1) Worker (1) Items (1)", (string)Ctl(oMain, "PBContact").Caption + " " + (string)Ctl(oMain, "PBWorker").Caption + " " + (string)Ctl(oMain, "PBItem").Caption);

                Click(oMain, "PBNotepad");
                Type(Opened<CAMNotepad>(), "NoteMLE", "Likes yard signs");
                Click(Opened<CAMNotepad>(), "PBSave");
                Assert.Equal("Notepad *", (string)Ctl(oMain, "PBNotepad").Caption);
                Click(oMain, "PBNotepad");
                Assert.EndsWith("Likes yard signs", Text(Opened<CAMNotepad>(), "NoteMLE"));

                XUseFile oIopn = Table("IOPN");
                Assert.Equal("1 SIGN 2", (int)oIopn.FIELDGET("OANO") + " " + ((string)oIopn.FIELDGET("OCODE")).Trim() + " " + (double)oIopn.FIELDGET("OQUAN"));
                oIopn.Close();
            });
        }

        /// <summary>
        /// Affiliates: an organization found by its name is linked to an individual; Advanced
        /// search finds the individual by the last name and Select shows it in the main-file window.
        /// </summary>
        [Fact]
        public void ALinkAndTheAdvancedSearchFindTheOtherRecords()
        {
            InProgram(oShell =>
            {
                NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBLink");
                var oLinks = Opened<CamLinkWindow>();
                Keys(Ctl(oLinks, "ClientSLE"), "ACME");
                Click(oLinks, "PBAdd");
                Click(oLinks, "PBSAVE");
                Assert.Equal("Affiliates (1)", (string)Ctl(oMain, "PBLink").Caption);
                XUseFile oLink = Table("LINK");
                oLink.GoTop();
                Assert.Equal("1 2", (int)oLink.FIELDGET("LANO1") + " " + (int)oLink.FIELDGET("LANO2"));
                oLink.Close();

                Type(oMain, "AccSLE", "");
                Click(oMain, "PBAdvanced");
                var oSearch = Opened<AdvCSearchWin>();
                Type(oSearch, "LastNameSLE", "SMITH");
                Click(oSearch, "PBSearchAbort");
                Click(oSearch, "PBSelect");
                Assert.Equal("2", Text(oMain, "AccSLE"));
            });
        }

        /// <summary>
        /// A list code is changed and then deleted in its table while an individual's list entry
        /// uses it: the change is kept, the deleted code is offered no more and the entry shows it
        /// as not found.
        /// </summary>
        [Fact]
        public void ACodeInUseIsChangedAndDeleted()
        {
            InProgram(oShell =>
            {
                AddCode(oShell, ListCodes, "VIP", "Very Important", "PBNew", "PBSave");
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                EnterLine(oMain, "PBList", "VIP", "DateSLE", "03/15/2024");

                var oCodes = Command<SimpleCodeWindow>(oShell, ListCodes);
                Keys(Ctl(oCodes, "ItemCSLE"), "VIP");
                Click(oCodes, "PBEdit");
                Type(oCodes, "DescSLE", "Major donor");
                Click(oCodes, "PBSave");
                Keys(Ctl(oCodes, "ItemCSLE"), "VIP");
                Assert.Equal("Major donor", Text(oCodes, "ItemDSLE"));
                Click(oCodes, "PBDelete");
                Click(oCodes, "PBCancelAbort");

                Click(oMain, "PBList");
                var oEdit = Opened<EditWVG>();
                var oRows = __Usual.ToObject(Ctl(oEdit, "bGrid").Server);
                Send(oRows, "GoTop");
                Assert.Equal("** not found **", ((string)Send(oRows, "FIELDGET", new __Symbol("BDESC"))).Trim());
                Keys(Ctl(oEdit, "ItemCSLE"), "VIP");
                Assert.Equal("", Text(oEdit, "ItemCSLE"));
            });
        }

        /// <summary>Location Codes: a location added with its address, its description changed, then deleted.</summary>
        [Fact]
        public void ALocationCodeIsAddedChangedAndDeleted()
        {
            InProgram(oShell =>
            {
                var oCodes = Command<LocationCodeWindow>(oShell, LocationCodes);
                Click(oCodes, "PBSaveNew");
                Type(oCodes, "CodeSLE", "HQ");
                Type(oCodes, "DescSLE", "Headquarters");
                Type(oCodes, "Address1SLE", "1 Main St");
                Type(oCodes, "CitySLE", "Columbus");
                Type(oCodes, "StateSLE", "OH");
                Type(oCodes, "ZipSLE", "43215");
                Click(oCodes, "PBSaveNew");
                Keys(Ctl(oCodes, "ItemCSLE"), "HQ");
                Click(oCodes, "PBEdit");
                Type(oCodes, "DescSLE", "Main Office");
                Click(oCodes, "PBSaveNew");
                Keys(Ctl(oCodes, "ItemCSLE"), "HQ");
                Assert.Equal("Main Office", Text(oCodes, "ItemDSLE"));
                Click(oCodes, "PBDelete");
                XUseFile oLoc = Table("LOC");
                oLoc.SetOrder("CODE");
                Assert.False((bool)oLoc.Seek("HQ", false, false));
                oLoc.Close();
            });
        }

        /// <summary>
        /// A user-defined field set up as a number of 6 digits: the individual's record opened by
        /// Edit gives its number box 10 pixels a digit, the organization's record 8 pixels a digit.
        /// </summary>
        [Fact]
        public void ANumericUserDefinedFieldHasItsBoxSizedToItsDigits()
        {
            InProgram(oShell =>
            {
                Zip.GLOoIVSETSYS.FIELDPUT("FUDEF1", "Pledge          N060");
                Zip.XFillPudef(Zip.GLOoIVSETSYS);
                var oMain = NewRecord(oShell, Individuals, "TabMas1.FNameSLE", "Ann", "TabMas1.LNameSLE", "Smith");
                Click(oMain, "PBEdit");
                var oRec = Opened<CamMasRecord>();
                Assert.Equal(60, Ctl(__Usual.ToObject(IVarGet(oRec, "TabMas2")), "UDef1NSLE").WinFormsControl.Width);
                var oOrg = NewRecord(oShell, Organizations, "TabPac1.DescSLE", "Acme Widgets PAC");
                Click(oOrg, "PBEdit");
                var oPac = Opened<CamPacRecord>();
                object oTab = typeof(CamPacRecord).GetField("oTPTABPAC2", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(oPac);
                Assert.Equal(48, Ctl(oTab, "UDef1NSLE").WinFormsControl.Width);
            });
        }
    }
}
