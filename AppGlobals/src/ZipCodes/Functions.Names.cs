using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

namespace ZipCodes
{
    // Contacts, addresses, keys, states, offices and the code tables.
    public static partial class Functions
    {
        private static __Usual XFld(object oServer, string cField)
        {
            return Send(XUnwrap(oServer), "FIELDGET", cField);
        }

        private static string XFldText(object oServer, string cField)
        {
            return RTrim(AsString(XFld(oServer, cField)));
        }

        /// <summary>
        /// True for a person: key 1 (individual) or 5 (employee); false for key 2 (PAC/company)
        /// or 4 (vendor); other keys count as a person when the record has a first or last name.
        /// </summary>
        public static bool IsIndividual(object oServer)
        {
            string cKey = AllTrim(XFldText(oServer, "FKEY"));
            if (cKey == "1" || cKey == "5")
            {
                return true;
            }
            if (cKey == "2" || cKey == "4")
            {
                return false;
            }
            return !Empty(XFldText(oServer, "FFIRST") + XFldText(oServer, "FLAST"));
        }

        /// <summary>
        /// Who is the contact of a PAC/company record: "C" when the master record itself holds a
        /// contact name, "T" when the treasurer record in MASTR2 is to be used.
        /// </summary>
        public static string TreasCont(object oMaster, object oMastr2)
        {
            __Usual nFile;
            if (!Empty(XFldText(oMaster, "FFIRST") + XFldText(oMaster, "FLAST")))
            {
                return "C";
            }
            nFile = XFld(oMaster, "FANO");
            if (oMastr2 != null && (bool)Send(XUnwrap(oMastr2), "Seek", nFile, false, false) &&
                !Empty(XFldText(oMastr2, "FFIRST") + XFldText(oMastr2, "FLAST")))
            {
                return "T";
            }
            return "C";
        }

        /// <summary>
        /// Fills C_TITLE, C_COMPANY, C_EMPL, C_ADDR1 to C_ZIP, C_POS and C_HWM from a master
        /// record. cHomeWork "H" takes the home address of the record, "W" the work address held
        /// in the MASTR2 record of the same file number (the home address when it has none);
        /// blank follows the record's own mailing choice (FAHW).
        /// </summary>
        public static void XCAddr(object oMaster, string cHomeWork)
        {
            string cWhich = Upper(AllTrim(cHomeWork ?? ""));
            bool lWork = false;
            if (Empty(cWhich))
            {
                cWhich = Upper(AllTrim(XFldText(oMaster, "FAHW")));
            }
            C_TITLE = XFldText(oMaster, "FTITLE");
            C_COMPANY = XFldText(oMaster, "FCOMPANY");
            C_EMPL = C_COMPANY;
            if (cWhich == "W" && GLOoIVMASTR2 != null && (bool)GLOoIVMASTR2.Used &&
                (bool)GLOoIVMASTR2.Seek(XFld(oMaster, "FANO"), false, false) &&
                !Empty(XFldText(GLOoIVMASTR2, "FADDR1") + XFldText(GLOoIVMASTR2, "FCITY") + XFldText(GLOoIVMASTR2, "FZIP")))
            {
                lWork = true;
                C_ADDR1 = XFldText(GLOoIVMASTR2, "FADDR1");
                C_ADDR2 = XFldText(GLOoIVMASTR2, "FADDR2");
                C_CITY = XFldText(GLOoIVMASTR2, "FCITY");
                C_STATE = XFldText(GLOoIVMASTR2, "FSTATE");
                C_ZIP = XFldText(GLOoIVMASTR2, "FZIP");
            }
            else
            {
                C_ADDR1 = XFldText(oMaster, "FADDR1");
                C_ADDR2 = XFldText(oMaster, "FADDR2");
                C_CITY = XFldText(oMaster, "FCITY");
                C_STATE = XFldText(oMaster, "FSTATE");
                C_ZIP = XFldText(oMaster, "FZIP");
            }
            C_POS = lWork ? "2" : "1";
            C_HWM = lWork ? "W" : (cWhich == "W" ? "H" : PadR(cWhich, 1));
        }

        /// <summary>Fills the C_ address globals with the work (employer) address of a master record.</summary>
        public static void XEmplAddress(object oMaster)
        {
            XCAddr(oMaster, "W");
        }

        /// <summary>
        /// Fills the 12 entries of a report block for a file number: 1 name, 2 company (or the
        /// title of a person), 3 and 4 address lines, 5 blank, 6 city, 7 state, 8 zip, 9 e-mail,
        /// 10 to 12 the three phones. lWork takes the work address of a person.
        /// </summary>
        public static void XFillAddr(__Array aAddr, uint nClient, object oFile, bool lWork)
        {
            XUseFile oMaster = XUnwrap(oFile) as XUseFile;
            __Array aFirst = new __Array(new __Usual[] { "", "", "", "", "", "" });
            __Array aFill;
            bool lPerson;
            if (!(bool)oMaster.Seek(nClient, false, false))
            {
                return;
            }
            XMakeAddr(oMaster, nClient, aFirst);
            lPerson = IsIndividual(oMaster);
            XCAddr(oMaster, lWork ? "W" : " ");
            if (!lPerson)
            {
                C_ADDR1 = (string)aFirst[1];
                C_ADDR2 = (string)aFirst[2];
                C_CITY = (string)aFirst[3];
                C_STATE = (string)aFirst[4];
                C_ZIP = (string)aFirst[5];
            }
            aFill = new __Array(new __Usual[] {
                RTrim((string)aFirst[0]), lPerson ? C_TITLE : XFldText(oMaster, "FCOMPANY"),
                C_ADDR1, C_ADDR2, "", C_CITY, C_STATE, C_ZIP, XFldText(oMaster, "FEMAIL"),
                XFixPhone(XFldText(oMaster, "FT1")), XFixPhone(XFldText(oMaster, "FT2")), XFixPhone(XFldText(oMaster, "FT3")) });
            for (int i = 1; i <= 12 && i <= (int)ALen(aAddr); i++)
            {
                aAddr[i - 1] = aFill[i - 1];
            }
        }

        /// <summary>The merge key of a file key: 1 and 5 give "I", 2 gives "P", 4 gives "M", others "I".</summary>
        public static string XOldKey(string cKey)
        {
            cKey = AllTrim(cKey ?? "");
            if (cKey.Length > 0 && Instr(cKey, "15"))
            {
                return "I";
            }
            if (cKey == "2")
            {
                return "P";
            }
            if (cKey == "4")
            {
                return "M";
            }
            return "I";
        }

        /// <summary>
        /// The list of male first names the greeting and gender guesses use, as XGirlNames does
        /// for female names: upper-case names between blanks.
        /// </summary>
        public static string XBoyNames()
        {
            return " AARON ADAM ALAN ALBERT ALEX ALEXANDER ALFRED ALLEN ANDREW ANTHONY ARTHUR BARRY BEN BENJAMIN BERNARD BILL BILLY BOB BOBBY BRADLEY BRANDON BRIAN BRUCE BRYAN CARL CARLOS CHARLES CHARLIE CHRIS CHRISTOPHER CLARENCE CRAIG DALE DAN DANIEL DANNY DAVE DAVID DENNIS DEREK DON DONALD DOUG DOUGLAS DUANE DWIGHT EARL EDDIE EDGAR EDWARD ELMER ERIC ERNEST EUGENE FRANCIS FRANK FRED FREDERICK GARY GENE GEORGE GERALD GLENN GORDON GREG GREGORY HAROLD HARRY HENRY HERBERT HOWARD JACK JACOB JAMES JASON JEFF JEFFREY JEREMY JEROME JERRY JIM JIMMY JOE JOEL JOHN JOHNNY JON JONATHAN JOSE JOSEPH JOSHUA JUAN JUSTIN KEITH KEN KENNETH KEVIN KYLE LARRY LAWRENCE LEE LEO LEON LEONARD LEROY LLOYD LOUIS LUKE MARK MARTIN MATT MATTHEW MAURICE MELVIN MICHAEL MIKE NATHAN NEIL NICHOLAS NORMAN PATRICK PAUL PETER PHILIP PHILLIP RALPH RANDALL RANDY RAY RAYMOND RICHARD RICK RICKY ROBERT ROGER RON RONALD ROY RUSSELL RYAN SAM SAMUEL SCOTT SEAN STANLEY STEPHEN STEVE STEVEN TED TERRY THEODORE THOMAS TIM TIMOTHY TODD TOM TONY TRAVIS TROY VICTOR VINCENT WALTER WARREN WAYNE WILLIAM WILLIE ZACHARY ";
        }

        /// <summary>The states as { abbreviation, upper-case name } pairs, from XStateArray.</summary>
        public static __Array StateArr()
        {
            __Array aFrom = XStateArray();
            __Array aStates = new __Array();
            for (int i = 1; i <= (int)ALen(aFrom); i++)
            {
                AAdd(aStates, new __Array(new __Usual[] { aFrom[i - 1, 1], Upper((string)aFrom[i - 1, 2]) }));
            }
            return aStates;
        }

        /// <summary>The description of an election (primary/general year) code, from PgyrText.</summary>
        public static string XSayPGYR(string cPGYR)
        {
            string cText;
            if (PgyrList == null)
            {
                return AllTrim(cPGYR);
            }
            cText = PgyrText(cPGYR);
            return Empty(cText) ? AllTrim(cPGYR) : cText;
        }

        /// <summary>
        /// The offices candidates run for, as { code, description } pairs with three-character
        /// codes: "FED" gives the federal offices, a state code the state and local offices.
        /// </summary>
        public static __Array XOfficeArray(string cState)
        {
            __Array aOffice = new __Array();
            cState = Upper(AllTrim(cState ?? ""));
            if (cState == "FED" || cState == "F")
            {
                AAdd(aOffice, new __Array(new __Usual[] { "H  ", "House" }));
                AAdd(aOffice, new __Array(new __Usual[] { "S  ", "Senate" }));
                AAdd(aOffice, new __Array(new __Usual[] { "P  ", "President" }));
                return aOffice;
            }
            AAdd(aOffice, new __Array(new __Usual[] { "GOV", "Governor" }));
            AAdd(aOffice, new __Array(new __Usual[] { "LTG", "Lieutenant Governor" }));
            AAdd(aOffice, new __Array(new __Usual[] { "ATG", "Attorney General" }));
            AAdd(aOffice, new __Array(new __Usual[] { "SOS", "Secretary of State" }));
            AAdd(aOffice, new __Array(new __Usual[] { "TRS", "Treasurer" }));
            AAdd(aOffice, new __Array(new __Usual[] { "CTL", "Controller" }));
            AAdd(aOffice, new __Array(new __Usual[] { "SEN", "State Senate" }));
            AAdd(aOffice, new __Array(new __Usual[] { cState == "CA" ? "ASM" : "REP", cState == "CA" ? "State Assembly" : "State Representative" }));
            if (cState == "CA")
            {
                AAdd(aOffice, new __Array(new __Usual[] { "BOE", "Board of Equalization" }));
                AAdd(aOffice, new __Array(new __Usual[] { "INS", "Insurance Commissioner" }));
                AAdd(aOffice, new __Array(new __Usual[] { "SPI", "Superintendent of Public Instruction" }));
            }
            if (cState == "TX")
            {
                AAdd(aOffice, new __Array(new __Usual[] { "RRC", "Railroad Commissioner" }));
                AAdd(aOffice, new __Array(new __Usual[] { "SBE", "State Board of Education" }));
            }
            AAdd(aOffice, new __Array(new __Usual[] { "JUD", "Judge" }));
            AAdd(aOffice, new __Array(new __Usual[] { "CTY", "County Office" }));
            AAdd(aOffice, new __Array(new __Usual[] { "CIT", "City Office" }));
            AAdd(aOffice, new __Array(new __Usual[] { "OTH", "Other" }));
            return aOffice;
        }

        /// <summary>The description of an office code for a state (see XOfficeArray); the code itself when unknown.</summary>
        public static string XSayOffice(string cOffice, string cState)
        {
            __Array aOffice = XOfficeArray(cState);
            string cCode = AllTrim(cOffice ?? "");
            if (cCode.Length == 0)
            {
                return "";
            }
            for (int i = 1; i <= (int)ALen(aOffice); i++)
            {
                if (AllTrim((string)aOffice[i - 1, 0]) == cCode)
                {
                    return (string)aOffice[i - 1, 1];
                }
            }
            return cCode;
        }

        /// <summary>Loads the jurisdictions of the state and committee type into the list field.</summary>
        public static void XSetJuris(string cState, string cType, XArraySLE oSLE)
        {
            oSLE.RefArray = XJurisArray(cState, cType);
        }

        /// <summary>Loads the offices of the state (federal ones for type "F") into the list field.</summary>
        public static void XSetOffice(string cState, string cType, XArraySLE oSLE)
        {
            oSLE.RefArray = XOfficeArray(__StringEquals(cType, "F") ? "FED" : cState);
        }

        /// <summary>
        /// The text of a receipt's or expense's payment method (OCCI: C Check, $ Cash, W, +, -, V,
        /// O, P, E): SayPaymentMethod's, lShort its short form, nLen when not 0 the width it fits;
        /// W is "Wire" and E "EFT/ACH" as the payment method list (XCCISLE) calls them, Wire the
        /// text the receipt window opens its wire dialog on (SayPaymentMethod calls W EFT/ACH).
        /// </summary>
        public static string XSayCCI(string cCCI, bool lShort, int nLen = 0)
        {
            return cCCI == "W" ? "Wire" : SayPaymentMethod(cCCI == "E" ? "W" : cCCI, lShort, (byte)nLen);
        }

        /// <summary>The payment code back from its text (XSayCCI): "Cash" gives "$".</summary>
        public static string XDesc2CCI(string cDesc)
        {
            string cText = AllTrim(cDesc ?? "");
            foreach (string cCode in new[] { "C", "$", "V", "+", "-", "P", "O", "W", "E" })
            {
                if (cText.Length > 0 && XSayCCI(cCode, false, 0).StartsWith(cText, StringComparison.OrdinalIgnoreCase))
                {
                    return cCode;
                }
            }
            return Upper(cText);
        }

        #region Zip code tables

        /// <summary>The state of a zip code by its first three digits, or all five where a territory shares them (Zip2State).</summary>
        public static string SCF2STATE(string cZipCode)
        {
            return Zip2State(cZipCode);
        }

        /// <summary>
        /// The sectional center table SCFFind searches: "|ppp~ST~" for every three-digit prefix
        /// that belongs to a state.
        /// </summary>
        public static string SCFZIPS()
        {
            var sb = new System.Text.StringBuilder();
            string cState;
            for (int n = 0; n <= 999; n++)
            {
                string cPrefix = n.ToString("000");
                cState = AllTrim(Zip2State(cPrefix + "00"));
                if (cState.Length > 0)
                {
                    sb.Append("|" + cPrefix + "~" + cState + "~");
                }
            }
            sb.Append("|");
            return sb.ToString();
        }

        /// <summary>
        /// The "~" record of a zip code missing from the zip file: its entry in the table of its
        /// state (AZipFind3), else the sectional center entry, or at least the state followed by
        /// the empty fields.
        /// </summary>
        public static string AZIPTABLE(string cState, string cZipCode)
        {
            string cRet = (string)AZipFind3(cState, cZipCode, StateZipTable(cState));
            if (Empty(cRet))
            {
                cRet = SCFFind(cZipCode);
            }
            if (Empty(cRet) && !Empty(cState))
            {
                cRet = AllTrim(cState) + "~~~~~~~~";
            }
            return cRet;
        }

        /// <summary>The ZipCodeTable table of the state's zip codes, empty for a state without one.</summary>
        private static string StateZipTable(string cState)
        {
            switch (AllTrim(cState))
            {
                case "AA": return ZipCodeTable.GetArmedForcesAmericasZips();
                case "AE": return ZipCodeTable.GetArmedForcesEuropeZips();
                case "AK": return ZipCodeTable.GetAlaskaZips();
                case "AL": return ZipCodeTable.ALZIPS();
                case "AP": return ZipCodeTable.GetMilitaryZips();
                case "AR": return ZipCodeTable.ARZIPS();
                case "AS": return ZipCodeTable.ASZIPS();
                case "AZ": return ZipCodeTable.AZZIPS();
                case "CO": return ZipCodeTable.COZIPS();
                case "CT": return ZipCodeTable.CTZIPS();
                case "DC": return ZipCodeTable.DistrictOfColumbiaZipCodes();
                case "DE": return ZipCodeTable.DEZIPS();
                case "FL": return ZipCodeTable.FLZIPS();
                case "HI": return ZipCodeTable.HIZIPS();
                case "IA": return ZipCodeTable.IAZIPS();
                case "ID": return ZipCodeTable.IDZIPS();
                case "IL": return ZipCodeTable.ILZIPS();
                case "IN": return ZipCodeTable.INZIPS();
                case "KS": return ZipCodeTable.GetKansasZipCodes();
                case "LA": return ZipCodeTable.LAZIPS();
                case "MA": return ZipCodeTable.MAZIPS();
                case "MD": return ZipCodeTable.GetZipCodeRecords();
                case "ME": return ZipCodeTable.MEZIPS();
                case "MH": return ZipCodeTable.GetMarshallIslandsZipRecords();
                case "MI": return ZipCodeTable.MIZIPS();
                case "MN": return ZipCodeTable.GetZipCodes();
                case "ND": return ZipCodeTable.NDZIPS();
                case "NE": return ZipCodeTable.NEZIPS();
                case "NH": return ZipCodeTable.GetNewHampshireZipCodes();
                case "NJ": return ZipCodeTable.GetZipCodeTable();
                case "NM": return ZipCodeTable.NewMexicoZipCodes();
                case "NV": return ZipCodeTable.NevadaZipCodes();
                case "NY": return ZipCodeTable.LoadNewYorkZipCodes();
                case "OK": return ZipCodeTable.BuildZipCodeList();
                case "OR": return ZipCodeTable.ORZIPS();
                case "PA": return ZipCodeTable.PAZIPS();
                case "PR": return ZipCodeTable.PRZIPS();
                case "PW": return ZipCodeTable.GetPalauZips();
                case "RI": return ZipCodeTable.RIZIPS();
                case "SC": return ZipCodeTable.SCZIPS();
                case "SD": return ZipCodeTable.GetSouthDakotaZipCodes();
                case "TN": return ZipCodeTable.GetTennesseeZipCodes();
                case "UT": return ZipCodeTable.UTZIPS();
                case "VI": return ZipCodeTable.VIZIPS();
                case "VT": return ZipCodeTable.VermontZipCodes();
                case "WA": return ZipCodeTable.WAZIPS();
                case "WV": return ZipCodeTable.GetWestVirginiaZipCodes();
                case "WY": return ZipCodeTable.GetWyomingZipCodes();
            }
            return "";
        }

        #endregion

        #region Code table upgrades

        private static readonly string[,] NixieCodes = {
            { "NO", "No Mail" }, { "NOI", "Inactive" }, { "NOV", "Inactive Voter" }, { "NOO", "No Mail: Opponent" },
            { "NOD", "No Mail: Out of Dist." }, { "NOS", "No Mail: Out of State" }, { "NXN", "No Such Number" },
            { "NXF", "Forward Order Expired" }, { "NXU", "Attempted Not Known" }, { "NXL", "Moved, Left No Address" },
            { "NXA", "Not Deliverable" }, { "NXP", "PO Box Closed" }, { "NXI", "Insufficient Address" },
            { "NX", "Other Nixie Code" }, { "NXD", "Deceased" } };

        /// <summary>
        /// Adds the built-in nixie (mail suppression) codes, type "X", to the code file COM when
        /// they are missing, with the descriptions XSayNixie shows.
        /// </summary>
        public static bool XAddNixies()
        {
            return XAddCodes("X", NixieCodes);
        }

        private static readonly string[,] MergeFormCodes = {
            { "C", "Comma Delimited" }, { "CN", "Comma Delimited with Notes" }, { "D", "Tab Delimited" }, { "F", "Fixed Length" } };

        /// <summary>
        /// Adds the merge output formats XMergeOut writes, type "L", to the code file COM when they
        /// are missing.
        /// </summary>
        public static bool XAddMergeForms()
        {
            return XAddCodes("L", MergeFormCodes);
        }

        private static bool XAddCodes(string cType, string[,] aCodes)
        {
            XUseFile oCodes;
            XMakeIndexFiles("COM");
            oCodes = new XUseFile("COM", "COM", false, false, 0);
            if (!(bool)oCodes.Used)
            {
                return false;
            }
            oCodes.SetOrder("CODE");
            for (int i = 0; i < aCodes.GetLength(0); i++)
            {
                if (!(bool)oCodes.Seek(cType + PadR(aCodes[i, 0], 10, " "), false, false))
                {
                    oCodes.Append();
                    oCodes.FIELDPUT("FTYPE", cType);
                    oCodes.FIELDPUT("FCODE", aCodes[i, 0]);
                    oCodes.FIELDPUT("FDESC", aCodes[i, 1]);
                }
            }
            oCodes.Commit();
            oCodes.Close();
            return true;
        }

        /// <summary>
        /// Upgrade step of version 4.29: the general ledger account file gets its index when it
        /// has none, so the checking accounts can be looked up. True when the file is usable.
        /// </summary>
        public static bool XCheckingAcct()
        {
            if (!File(XGetDatFileName("GLA")))
            {
                return true;
            }
            XMakeIndexFiles("GLA");
            return File(XGetCdxFileName("GLA"));
        }

        #endregion
    }
}
