/*
 * Tests one record from the passed table against every search criterion set on the window's tab
 * pages. Rejects the record with false at the first criterion it fails, and if it passes all of
 * them, either adds it or reports it found. The record's key field picks the address source and
 * the handlers called at the start and end. Some fields are set during the run and read later in
 * the same call, so the order of the steps matters: cKey, then nClient, then the row seeks on
 * oIvMastr2, oIvMasSup and oIvWopnKsh that use nClient.
 */
using System;
using XSharp;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class FileSearch : XDataWindow {

/// <summary>
/// Returns false as soon as any active filter rejects the record; otherwise returns the result of
/// the final CheckForD, CheckemOut and LookForX chain. When lAddrec is true a passing record is
/// passed to AddTem, and when it is false to one of the found handlers. Each filter is only applied
/// when its list, range or edit buffer is non-empty, so an empty criterion never rejects anything.
/// </summary>
public virtual __Usual SearchLM(bool lAddrec, XUseFile oIvServer) { 
	string cString;
	string cFind;
	string cState;
	string cZip;
	bool lFound;
	bool lOkay;
	bool lOk;
	bool lPureR;
	bool lPureD;
	string cAddr;
	uint nX;
	uint nEnd;
	string cTemp;
	byte nFlag;
	// Lets pending window messages be processed before the record is tested.
	DoEvents();
	lOkay = true;
	// cKey is kept on the instance because the end of the method branches on it again to pick the
	// found handler. Instr(cKey, "15") is true when cKey is contained in "15", for example "1" or
	// "5".
	this.cKey = oIvServer.FIELDGET(FormFieldSymbols._fkey);
	if (Instr(this.cKey, "15")) {
		this.ICheck(1);
	}
	else {
		if (__StringEquals(this.cKey, "2")) {
			this.PCheck(1);
		}
		else {
			this.MCheck(1);
		}
	}
	// BranchQual is only consulted on the first search pass, where nSearches is 1.
	if (this.nSearches ==  1 && ! this.BranchQual(oIvServer)) {
		return false;
	}
	// nClient is the key used for every later Seek on the side tables.
	this.nClient = oIvServer.FIELDGET(FormFieldSymbols._fano);
	// The update-date and timestamp windows are skipped entirely when cFirst is "M".
	if (this.cFirst !=  "M") {
		if (! Empty(this.aUpdate)) {
			if (((Button) this.oTPTABMAIN1.ActiveCodesCBX).Checked) {
				// Keeps only records whose update value lies inside the inclusive range aUpdate[0]
				// to aUpdate[1].
				if (oIvServer.FIELDGET(FormFieldSymbols._fupdate) < this.aUpdate[0] || oIvServer.FIELDGET(FormFieldSymbols._fupdate) > this.aUpdate[1]) {
					return false;
				}
			}
			if (((Button) this.oTPTABMAIN1.TimeStampCBX).Checked) {
				// Compares the first 8 characters of the timestamp field with DToS of each bound,
				// which gives YYYYMMDD text. Because of that format a plain string comparison
				// orders the dates correctly.
				if (__StringCompare(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fdt), 1, 8), DToS(this.aUpdate[0])) >= 0 && __StringCompare(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fdt), 1, 8), DToS(this.aUpdate[1])) <= 0) {
				}
				else {
					return false;
				}
			}
		}
	}
	// The company name comes from oIvMaster, not from oIvServer. A record whose company is blank
	// is rejected, because nFlag stays 0.
	if (this.nEmplen !=  0) {
		nFlag = 0;
		cTemp = Upper(AllTrim(this.oIvMaster.FIELDGET(FormFieldSymbols._fcompany)));
		if (! Empty(cTemp)) {
			nEnd = 1;
			while (nEnd <= this.nEmplen) {
				// A match means an employer entry occurs inside the uppercased company name. For
				// example, the entry "ACME" matches the company "ACME TOOLS INC".
				if (Instr(this.aEmployer[(int) nEnd - 1], cTemp)) {
					nFlag = 1;
					break;
				}
				nEnd++;
			}
		}
		if (nFlag ==  0) {
			return false;
		}
	}
	if (! Empty(this.aCity)) {
		if (Instr(this.cKey, "15")) {
			// For keys "1" and "5" the city is read from C_CITY after XCAddr has run with the
			// address choice from AddressCMB.
			XCAddr(oIvServer, ((ComboBox) this.oTPTABSEARCH.AddressCMB).Value);
			cString = Upper(AllTrim(C_CITY));
		}
		else {
			if (__StringEquals(this.cKey, "2")) {
				// cFind joins all the address fields of the record so that one Empty test can tell
				// whether the record carries any address at all.
				cFind = oIvServer.FIELDGET(FormFieldSymbols._faddr1) + oIvServer.FIELDGET(FormFieldSymbols._faddr2) + oIvServer.FIELDGET(FormFieldSymbols._fcity) + oIvServer.FIELDGET(FormFieldSymbols._fstate) + oIvServer.FIELDGET(FormFieldSymbols._fzip);
				if (! Empty(cFind)) {
					// This reads the record's own city from oIvServer.
					cString = AllTrim(Upper(oIvServer.FIELDGET(FormFieldSymbols._fcity)));
				}
				else {
					// If the record has no address, the city falls back to the oIvMastr2 row for
					// the same client. An empty string is used when there is no such row.
					if (this.oIvMastr2.Seek(new __Usual[] {this.nClient, false, false})) {
						cString = AllTrim(Upper(oIvMastr2.FIELDGET(FormFieldSymbols._fcity)));
					}
					else {
						cString = Space(0);
					}
				}
			}
			else {
				cString = Upper(AllTrim(oIvServer.FIELDGET(FormFieldSymbols._fcity)));
			}
		}
		// In exclude mode a blank city passes. In include mode a blank city is rejected.
		if (((Button) this.oTPTABMAIN1.CityExcludeCBX).Checked ==  true) {
			if (AScan(this.aCity, cString) > 0 && ! Empty(cString)) {
				return false;
			}
		}
		else {
			if (Empty(cString) || AScan(this.aCity, cString) ==  0) {
				return false;
			}
		}
	}
	if (! Empty(this.aState)) {
		if (Instr(this.cKey, "15")) {
			XCAddr(oIvServer, ((ComboBox) this.oTPTABSEARCH.AddressCMB).Value);
			// The state from C_STATE is used as is, without the trimming and uppercasing that are
			// applied to the city.
			cState = C_STATE;
		}
		else {
			if (__StringEquals(this.cKey, "2")) {
				cState = oIvServer.FIELDGET(FormFieldSymbols._fstate);
				cFind = oIvServer.FIELDGET(FormFieldSymbols._faddr1) + oIvServer.FIELDGET(FormFieldSymbols._faddr2) + oIvServer.FIELDGET(FormFieldSymbols._fcity) + oIvServer.FIELDGET(FormFieldSymbols._fstate) + oIvServer.FIELDGET(FormFieldSymbols._fzip);
				if (Empty(cFind)) {
					// The state from oIvMastr2 replaces the record's own state only when the
					// record has no address and the master row has a non-empty state.
					if (this.oIvMastr2.Seek(new __Usual[] {this.nClient, false, false}) && ! Empty(this.oIvMastr2.FIELDGET(FormFieldSymbols._fstate))) {
						cState = oIvMastr2.FIELDGET(FormFieldSymbols._fstate);
					}
				}
			}
			else {
				cState = oIvServer.FIELDGET(FormFieldSymbols._fstate);
			}
		}
		if (((Button) this.oTPTABMAIN1.StateExcludeCBX).Checked ==  true) {
			if (AScan(this.aState, cState) > 0 && ! Empty(cState)) {
				return false;
			}
			else {
				// In exclude mode the entry "XX" in aState also rejects any state that differs
				// from cPState.
				if (AScan(this.aState, "XX") > 0 && cState != this.cPState) {
					return false;
				}
			}
		}
		else {
			if (Empty(cState) || AScan(this.aState, cState) ==  0) {
				return false;
			}
			else {
				if (AScan(this.aState, "XX") > 0 && __StringEquals(cState, this.cPState) && AScan(this.aState, cState) ==  0) {
					return false;
				}
			}
		}
	}
	if (! Empty(this.aStreet)) {
		if (Instr(this.cKey, "15")) {
			XCAddr(oIvServer, ((ComboBox) this.oTPTABSEARCH.AddressCMB).Value);
			cAddr = RTrim(Upper(C_ADDR1 + " " + C_ADDR2));
		}
		else {
			if (__StringEquals(this.cKey, "2")) {
				// For key "2" the street text joins the record's address with the oIvMastr2
				// address when that row exists. A street entry can therefore match either one.
				cAddr = RTrim(Upper(oIvServer.FIELDGET(FormFieldSymbols._faddr1) + " " + oIvServer.FIELDGET(FormFieldSymbols._faddr2)));
				if (this.oIvMastr2.Seek(new __Usual[] {this.nClient, false, false})) {
					cAddr = cAddr + " " + RTrim(Upper(this.oIvMastr2.FIELDGET(FormFieldSymbols._faddr1) + " " + this.oIvMastr2.FIELDGET(FormFieldSymbols._faddr2)));
				}
			}
			else {
				cAddr = RTrim(Upper(oIvServer.FIELDGET(FormFieldSymbols._faddr1) + " " + oIvServer.FIELDGET(FormFieldSymbols._faddr2)));
			}
		}
		nX = ALen(this.aStreet);
		if (((Button) this.oTPTABMAIN2.StreetExcludeCBX).Checked ==  true) {
			nEnd = 1;
			while (nEnd <= nX) {
				// A street entry matches when it occurs inside the combined uppercased address.
				// For example, "MAIN ST" matches "12 MAIN ST APT 4".
				if (Instr(this.aStreet[(int) nEnd - 1], cAddr)) {
					return false;
				}
				nEnd++;
			}
		}
		else {
			// If an exception is raised while scanning the street list, it is caught here and the
			// record is not rejected by the street filter.
			try {
				lOk = false;
				nEnd = 1;
				while (nEnd <= nX) {
					if (Instr(this.aStreet[(int) nEnd - 1], cAddr)) {
						lOk = true;
						break;
					}
					nEnd++;
				}
				if (! lOk) {
					return false;
				}
			}
			catch (Exception) {
			}
		}
	}
	if (! Empty(this.gZip)) {
		if (Instr(this.cKey, "15")) {
			XCAddr(oIvServer, ((ComboBox) this.oTPTABSEARCH.AddressCMB).Value);
			// The zip is padded or cut to 5 characters so that it compares the same way as the
			// 5-character substrings used for the other keys.
			cZip = PadR(C_ZIP, 5, " ");
		}
		else {
			if (__StringEquals(this.cKey, "2")) {
				cZip = SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fzip), 1, 5);
				cFind = oIvServer.FIELDGET(FormFieldSymbols._faddr1) + oIvServer.FIELDGET(FormFieldSymbols._faddr2) + oIvServer.FIELDGET(FormFieldSymbols._fcity) + oIvServer.FIELDGET(FormFieldSymbols._fstate) + oIvServer.FIELDGET(FormFieldSymbols._fzip);
				if (Empty(cFind)) {
					if (this.oIvMastr2.Seek(new __Usual[] {this.nClient, false, false}) && ! Empty(this.oIvMastr2.FIELDGET(FormFieldSymbols._fzip))) {
						cZip = SubStr3(oIvMastr2.FIELDGET(FormFieldSymbols._fzip), 1, 5);
					}
				}
			}
			else {
				cZip = SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fzip), 1, 5);
			}
		}
		// gZip "E" requires the zip to equal cZip1, either as is or trimmed. An empty cZip1
		// disables the test.
		if (__StringEquals(this.gZip, "E") && cZip != this.cZip1 && cZip != RTrim(this.cZip1) && ! Empty(this.cZip1)) {
			return false;
		}
		// Mode "L" rejects zips that sort above the trimmed cZip1. For example, with cZip1 "19103"
		// the zip "19200" is rejected and "19050" is kept.
		if (__StringEquals(this.gZip, "L")) {
			if (__StringCompare(cZip, RTrim(this.cZip1)) > 0) {
				if (cZip != RTrim(this.cZip1)) {
					return false;
				}
			}
		}
		else {
			// Mode "G" rejects zips that sort below cZip1, unless the zip equals the trimmed
			// cZip1.
			if (__StringEquals(this.gZip, "G")) {
				if (__StringCompare(cZip, this.cZip1) < 0) {
					if (cZip != RTrim(this.cZip1)) {
						return false;
					}
				}
			}
			else {
				if (__StringEquals(this.gZip, "R")) {
					// Mode "R" keeps zips from cZip1 to cZip2. A zip outside that range is kept
					// only if it equals a trimmed bound, or if a bound is empty.
					if (__StringCompare(cZip, this.cZip1) < 0 || __StringCompare(cZip, this.cZip2) > 0) {
						if (cZip != RTrim(this.cZip1) && ! Empty(this.cZip1)) {
							if (cZip != RTrim(this.cZip2) && ! Empty(this.cZip2)) {
								return false;
							}
						}
					}
				}
			}
		}
	}
	// Both the candidate flag and the warning text need the oIvMasSup row for this client. Without
	// that row the record is rejected.
	if (this.lCandidate || ! Empty(((Edit) this.oTPTABMAIN3.OpWarnSLE).CurrentText)) {
		lFound = this.oIvMasSup.Seek(new __Usual[] {this.nClient, false, false});
		if (! lFound) {
			return false;
		}
		if (this.lCandidate && Empty(this.oIvMasSup.FIELDGET(FormFieldSymbols._fcandinfo))) {
			return false;
		}
		if (! Empty(((Edit) this.oTPTABMAIN3.OpWarnSLE).CurrentText)) {
			nX = ALen(this.aWarnings);
			lOk = false;
			nEnd = 1;
			while (nEnd <= nX) {
				// Passes when a warning entry occurs inside the record's trimmed, uppercased
				// warning field.
				if (Instr(this.aWarnings[(int) nEnd - 1], Upper(AllTrim(this.oIvMasSup.FIELDGET(FormFieldSymbols._fopwarn))))) {
					lOk = true;
					break;
				}
				nEnd++;
			}
			if (! lOk) {
				return false;
			}
		}
	}
	// Each of the three SeekExclude checks rejects the record when it returns false. Each one uses
	// its own criteria string and its own table.
	if (! Empty(this.cDonors)) {
		if (! this.SeekExclude(this.cDonors, this.oIvRopnKsh)) {
			return false;
		}
	}
	if (! Empty(this.cContacts)) {
		if (! this.SeekExclude(this.cContacts, this.VoterServer)) {
			return false;
		}
	}
	if (! Empty(this.cLists)) {
		if (! this.SeekExclude(this.cLists, this.DataFile)) {
			return false;
		}
	}
	if (! Empty(this.aClient)) {
		cString = Upper(RTrim(oIvServer.FIELDGET(FormFieldSymbols._flookup)));
		// The lookup field must fall inside the range aClient[0] to aClient[1]. The comparison is
		// case-insensitive because both sides are uppercased.
		if (__StringCompare(cString, Upper(this.aClient[0])) < 0 || __StringCompare(cString, Upper(this.aClient[1])) > 0) {
			return false;
		}
	}
	// The district, party, occupation and mail-flag filters are all skipped when cKey is "4".
	if (this.cKey != "4") {
		if (! Empty(this.aCounty)) {
			// County exclusion is active when either of the two county exclude boxes is checked. A
			// blank county is never excluded, but it always fails include mode.
			if ((((Button) this.oTPTABMAIN2.CntyExcludeCBX).Checked ==  true || ((Button) this.oTPTABMAIN2.CntyGrpExcludeCBX).Checked ==  true) && AScan(this.aCounty, oIvServer.FIELDGET(FormFieldSymbols._fcounty)) > 0 && ! Empty(oIvServer.FIELDGET(FormFieldSymbols._fcounty))) {
				return false;
			}
			if (((Button) this.oTPTABMAIN2.CntyExcludeCBX).Checked ==  false && ((Button) this.oTPTABMAIN2.CntyGrpExcludeCBX).Checked ==  false && (Empty(oIvServer.FIELDGET(FormFieldSymbols._fcounty)) || AScan(this.aCounty, oIvServer.FIELDGET(FormFieldSymbols._fcounty)) ==  0)) {
				return false;
			}
		}
		// The congress, senate and house filters are switched on by text in their edit boxes, not
		// by their lists. With an exclude box unchecked, a district missing from its list rejects
		// the record.
		if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.CongSLE).Buffer)) {
			if (((Button) this.oTPTABMAIN2.CongExcludeCBX).Checked ==  false && AScan(this.aCongress, oIvServer.FIELDGET(FormFieldSymbols._fcong)) ==  0) {
				return false;
			}
			if (((Button) this.oTPTABMAIN2.CongExcludeCBX).Checked ==  true && AScan(this.aCongress, oIvServer.FIELDGET(FormFieldSymbols._fcong)) > 0) {
				return false;
			}
		}
		if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.SenateSLE).Buffer)) {
			if (((Button) this.oTPTABMAIN2.SenateExcludeCBX).Checked ==  false && AScan(this.aSenate, oIvServer.FIELDGET(FormFieldSymbols._fsenate)) ==  0) {
				return false;
			}
			if (((Button) this.oTPTABMAIN2.SenateExcludeCBX).Checked ==  true && AScan(this.aSenate, oIvServer.FIELDGET(FormFieldSymbols._fsenate)) > 0) {
				return false;
			}
		}
		if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.HouseSLE).Buffer)) {
			if (((Button) this.oTPTABMAIN2.HouseExcludeCBX).Checked ==  false && AScan(this.aHouse, oIvServer.FIELDGET(FormFieldSymbols._fhouse)) ==  0) {
				return false;
			}
			if (((Button) this.oTPTABMAIN2.HouseExcludeCBX).Checked ==  true && AScan(this.aHouse, oIvServer.FIELDGET(FormFieldSymbols._fhouse)) > 0) {
				return false;
			}
		}
		if (! Empty(this.aParty)) {
			if (((Button) this.oTPTABMAIN1.PartyExcludeCBX).Checked ==  true && AScan(this.aParty, oIvServer.FIELDGET(FormFieldSymbols._fparty)) > 0 && ! Empty(oIvServer.FIELDGET(FormFieldSymbols._fparty))) {
				return false;
			}
			if (((Button) this.oTPTABMAIN1.PartyExcludeCBX).Checked ==  false && (AScan(this.aParty, oIvServer.FIELDGET(FormFieldSymbols._fparty)) ==  0 || Empty(oIvServer.FIELDGET(FormFieldSymbols._fparty)))) {
				return false;
			}
		}
		// ChkOccStr also runs when the list is empty, as long as lOccMissingCode is set.
		if (this.lOccMissingCode || ! Empty(this.Occupations)) {
			if (! this.ChkOccStr(ALen(this.Occupations))) {
				return false;
			}
		}
		// Instr(cFirst, "MT") is true when cFirst is contained in "MT", so these mail-flag filters
		// are skipped for cFirst values such as "M" or "T".
		if (! Instr(this.cFirst, "MT")) {
			if (! Empty(this.aNoMail)) {
				// Characters 6 to 10 of the options field form the code that is checked against
				// aNoMail. A blank code rejects the record in both include and exclude mode.
				if (Empty(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._foptions), 6, 5))) {
					return false;
				}
				if (((Button) this.oTPTABMAIN3.NMExcludeCBX).Checked ==  true) {
					if (AScan(this.aNoMail, SubStr3(oIvServer.FIELDGET(FormFieldSymbols._foptions), 6, 5)) > 0) {
						return false;
					}
				}
				if (((Button) this.oTPTABMAIN3.NMExcludeCBX).Checked ==  false) {
					if (AScan(this.aNoMail, SubStr3(oIvServer.FIELDGET(FormFieldSymbols._foptions), 6, 5)) ==  0) {
						return false;
					}
				}
			}
			else {
				if (((Button) this.oTPTABMAIN3.NMSelectAllCBX).Checked ==  true) {
					// Without a list, the select-all box requires character 5 of the options field
					// to be "Y" or "X".
					if (! Instr(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._foptions), 5, 1), "YX")) {
						return false;
					}
				}
			}
			if (! Empty(this.aNixie)) {
				// The first 5 characters of the mail field are checked against aNixie. As with the
				// options code, a blank value is always rejected when the list is set.
				if (Empty(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fmail), 1, 5))) {
					return false;
				}
				if (((Button) this.oTPTABMAIN3.NxExcludeCBX).Checked ==  true) {
					if (AScan(this.aNixie, SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fmail), 1, 5)) > 0) {
						return false;
					}
				}
				if (((Button) this.oTPTABMAIN3.NxExcludeCBX).Checked ==  false) {
					if (AScan(this.aNixie, SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fmail), 1, 5)) ==  0) {
						return false;
					}
				}
			}
			else {
				if (((Button) this.oTPTABMAIN3.NxSelectAllCBX).Checked ==  true) {
					if (Empty(SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fmail), 1, 5))) {
						return false;
					}
				}
			}
		}
	}
	if (! Empty(this.aEntryDate)) {
		if (((Button) this.oTPTABMAIN3.EntryDateExclCBX).Checked ==  false) {
			// Both bounds are inclusive. Checking the exclude box turns the same range into a
			// range that is rejected.
			if (oIvServer.FIELDGET(FormFieldSymbols._fedate) < this.aEntryDate[0] || oIvServer.FIELDGET(FormFieldSymbols._fedate) > this.aEntryDate[1]) {
				return false;
			}
		}
		else {
			if (oIvServer.FIELDGET(FormFieldSymbols._fedate) >= this.aEntryDate[0] && oIvServer.FIELDGET(FormFieldSymbols._fedate) <= this.aEntryDate[1]) {
				return false;
			}
		}
	}
	if (! Empty(this.aFileNum)) {
		if (((Button) this.oTPTABMAIN3.FileNumExclCBX).Checked ==  false) {
			if (oIvServer.FIELDGET(FormFieldSymbols._fano) < this.aFileNum[0] || oIvServer.FIELDGET(FormFieldSymbols._fano) > this.aFileNum[1]) {
				return false;
			}
		}
		else {
			if (oIvServer.FIELDGET(FormFieldSymbols._fano) >= this.aFileNum[0] && oIvServer.FIELDGET(FormFieldSymbols._fano) <= this.aFileNum[1]) {
				return false;
			}
		}
	}
	// Everything from here to the registration date applies only to keys "1" and "5". cSSNInclude
	// "Y" demands a non-blank SSN on oIvMaster and "N" demands a blank one.
	if (Instr(this.cKey, "15")) {
		if (((__StringEquals(this.cSSNInclude, "Y") && Empty(this.oIvMaster.FIELDGET(FormFieldSymbols._fssn))) || (__StringEquals(this.cSSNInclude, "N") && ! Empty(this.oIvMaster.FIELDGET(FormFieldSymbols._fssn)))) == true) {
			return false;
		}
		if (! Empty(this.cWorkers)) {
			// The rows are looked up by nClient formatted as a 7-character string. The loop then
			// walks forward while _oano still equals nClient, and stops at the first row that
			// BranchQual accepts.
			if (! this.oIvWopnKsh.Seek(new __Usual[] {Str2((double) this.nClient, 7), false, false})) {
				// With cWorkers "Y" the client needs a row that qualifies. With any other value a
				// client without rows passes, and a client with rows is rejected, because lOk ends
				// up false whether a qualifying row is found or not.
				if (__StringEquals(this.cWorkers, "Y")) {
					return false;
				}
				else {
					lOk = true;
				}
			}
			else {
				lOk = false;
				while (this.oIvWopnKsh.FIELDGET(FormFieldSymbols._oano) ==  ((double) this.nClient) && ! this.oIvWopnKsh.EoF) {
					if (this.BranchQual(oIvWopnKsh)) {
						lOk = ! __StringEquals(this.cWorkers, "N");
						break;
					}
					this.oIvWopnKsh.Skip(1);
				}
				if (! lOk) {
					return false;
				}
			}
		}
		// cLocation must occur inside the primary location joined with the secondary location.
		if (! Empty(this.cLocation) && ! Instr(this.cLocation, oIvServer.FIELDGET(FormFieldSymbols._fploc) + oIvServer.FIELDGET(FormFieldSymbols._fsloc))) {
			return false;
		}
		if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.TractSLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._ftract) !=  ((XSingleLineEdit) this.oTPTABMAIN2.TractSLE).Buffer) {
			return false;
		}
		if (! Empty(this.aBlock) && (AScan(this.aBlock, oIvServer.FIELDGET(FormFieldSymbols._fblock)) ==  0 || Empty(oIvServer.FIELDGET(FormFieldSymbols._fblock)))) {
			return false;
		}
		// When not searching by county, each of the three county, municipality, precinct and ward
		// sets is checked separately. Every filled box must equal its field exactly.
		if (! this.lByCounty) {
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.PctCounty1SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fcounty) !=  ((XSingleLineEdit) this.oTPTABMAIN2.PctCounty1SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.MunTwp1SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fmuntwp) !=  ((XSingleLineEdit) this.oTPTABMAIN2.MunTwp1SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Precinct1SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fpct) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Precinct1SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Ward1SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fward) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Ward1SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.PctCounty2SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fcounty) !=  ((XSingleLineEdit) this.oTPTABMAIN2.PctCounty2SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.MunTwp2SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fmuntwp) !=  ((XSingleLineEdit) this.oTPTABMAIN2.MunTwp2SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Precinct2SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fpct) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Precinct2SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Ward2SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fward) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Ward2SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.PctCounty3SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fcounty) !=  ((XSingleLineEdit) this.oTPTABMAIN2.PctCounty3SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.MunTwp3SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fmuntwp) !=  ((XSingleLineEdit) this.oTPTABMAIN2.MunTwp3SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Precinct3SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fpct) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Precinct3SLE).Buffer) {
				return false;
			}
			if (! Empty(((XSingleLineEdit) this.oTPTABMAIN2.Ward3SLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fward) !=  ((XSingleLineEdit) this.oTPTABMAIN2.Ward3SLE).Buffer) {
				return false;
			}
		}
		else {
			// When searching by county, cLocation must equal the primary location alone.
			if (! Empty(this.cLocation) && this.cLocation !=  oIvServer.FIELDGET(FormFieldSymbols._fploc)) {
				return false;
			}
		}
		if (! Empty(this.DobOperator) && ! this.AgeDOBVar()) {
			return false;
		}
		// Only the first character of the sex box is compared.
		if (! Empty(((XSingleLineEdit) this.oTPTABMAIN1.SexSLE).Buffer) && oIvServer.FIELDGET(FormFieldSymbols._fsex) !=  SubStr3(((XSingleLineEdit) this.oTPTABMAIN1.SexSLE).Buffer, 1, 1)) {
			return false;
		}
		// Each aElect row holds a position in the votes field and a pattern. A blank at that
		// position counts if the pattern has "-", and a mark counts if the pattern contains it or
		// has "+". For example, the rows {3,"RD"} and {5,"-"} tested on "  R  " count 2, and the
		// record needs at least nVMatches counts.
		if (! this.lESearchFilter && ! Empty(this.aElect)) {
			nFlag = 0;
			nX = ALen(this.aElect);
			nEnd = 1;
			while (nEnd <= nX) {
				cString = SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fvotes), ((uint)(this.aElect[(int) nEnd - 1, 0])), 1);
				if (Empty(cString)) {
					if (Instr("-", this.aElect[(int) nEnd - 1, 1])) {
						nFlag = ((byte)(nFlag + 1));
					}
				}
				else {
					if (Instr(cString, this.aElect[(int) nEnd - 1, 1]) || Instr("+", this.aElect[(int) nEnd - 1, 1])) {
						nFlag = ((byte)(nFlag + 1));
					}
				}
				nEnd++;
			}
			if (nFlag < this.nVMatches) {
				return false;
			}
		}
		if (((Button) this.oTPTABMAIN4.PureRCBX).Checked ==  true || ((Button) this.oTPTABMAIN4.PureDCBX).Checked ==  true) {
			lPureR = false;
			lPureD = false;
			// A record is pure R when its votes contain "R" and no "D", and pure D the other way
			// round. A record with both letters or neither is neither.
			if (Instr("R", oIvServer.FIELDGET(FormFieldSymbols._fvotes)) && ! Instr("D", oIvServer.FIELDGET(FormFieldSymbols._fvotes))) {
				lPureR = true;
			}
			else {
				if (Instr("D", oIvServer.FIELDGET(FormFieldSymbols._fvotes)) && ! Instr("R", oIvServer.FIELDGET(FormFieldSymbols._fvotes))) {
					lPureD = true;
				}
			}
			lFound = lPureR || lPureD;
			// If the record is neither, it passes when any pure exclude box is checked and is
			// rejected otherwise. If it is pure, it is rejected when its exclude box is checked or
			// its select box is unchecked. For example, votes "RR" with only PureD checked fail at
			// the PureR select check.
			if (! lFound && (((Button) this.oTPTABMAIN4.PureRExcludeCBX).Checked ==  true 
				|| ((Button) this.oTPTABMAIN4.PureDExcludeCBX).Checked ==  true)) {
				lFound = true;
			}
			else {
				if (lFound) {
					if (lPureR && ((Button) this.oTPTABMAIN4.PureRExcludeCBX).Checked ==  true) {
						lFound = false;
					}
					if (lFound && lPureD && ((Button) this.oTPTABMAIN4.PureDExcludeCBX).Checked ==  true) {
						lFound = false;
					}
					if (lFound && lPureR && ((Button) this.oTPTABMAIN4.PureRCBX).Checked ==  false) {
						lFound = false;
					}
					if (lFound && lPureD && ((Button) this.oTPTABMAIN4.PureDCBX).Checked ==  false) {
						lFound = false;
					}
					if (! lFound) {
						return false;
					}
				}
				else {
					return false;
				}
			}
		}
		// Works the same way as the election match count, but on the poll field, with aPollQ and
		// nPMatches.
		if (! this.lQSearchFilter && ! Empty(this.aPollQ)) {
			nFlag = 0;
			nX = ALen(this.aPollQ);
			nEnd = 1;
			while (nEnd <= nX) {
				cString = SubStr3(oIvServer.FIELDGET(FormFieldSymbols._fpoll), ((uint)(this.aPollQ[(int) nEnd - 1, 0])), 1);
				if (Empty(cString)) {
					if (Instr("-", this.aPollQ[(int) nEnd - 1, 1])) {
						nFlag = ((byte)(nFlag + 1));
					}
				}
				else {
					if (Instr("+", this.aPollQ[(int) nEnd - 1, 1]) || Instr(cString, this.aPollQ[(int) nEnd - 1, 1])) {
						nFlag = ((byte)(nFlag + 1));
					}
				}
				nEnd++;
			}
			if (nFlag < this.nPMatches) {
				return false;
			}
		}
		if (! Empty(this.aRegDate)) {
			if (((Button) this.oTPTABMAIN4.RegDateExclCBX).Checked ==  false) {
				// Uses the same inclusive range as the entry-date filter, with the exclude box
				// reversing it.
				if (oIvServer.FIELDGET(FormFieldSymbols._fregdate) < this.aRegDate[0] || oIvServer.FIELDGET(FormFieldSymbols._fregdate) > this.aRegDate[1]) {
					return false;
				}
			}
			else {
				if (oIvServer.FIELDGET(FormFieldSymbols._fregdate) >= this.aRegDate[0] && oIvServer.FIELDGET(FormFieldSymbols._fregdate) <= this.aRegDate[1]) {
					return false;
				}
			}
		}
	}
	// For cFirst "M" the record must also pass CheckForD and then CheckemOut. The second is only
	// called if the first succeeds.
	if (__StringEquals(this.cFirst, "M")) {
		lOkay = this.CheckForD("M");
		if (lOkay) {
			lOkay = this.CheckemOut();
		}
	}
	if (lOkay) {
		// LookForX is the last gate, and GoAhead runs only after it succeeds.
		lOkay = this.LookForX();
		if (lOkay) {
			this.GoAhead();
		}
	}
	if (lOkay) {
		if (lAddrec) {
			this.AddTem("M", oIvServer);
		}
		else {
			// Picks the found handler by the same key split that picked the check call at the
			// start.
			if (Instr(this.cKey, "15")) {
				this.IFound(1);
			}
			else {
				if (__StringEquals(this.cKey, "2")) {
					this.PFound(1);
				}
				else {
					this.MFound(1);
				}
			}
		}
	}
	// The value is false when a final check failed, and true when the record was added or reported
	// found.
	return lOkay;
}
}
