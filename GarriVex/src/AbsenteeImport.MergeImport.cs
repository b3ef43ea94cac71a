/*
 * Imports absentee-ballot records from a delimited text file or a table into the voter master
 * data, one record at a time, according to the import type in cImportType. A delimited file is
 * first read whole into aFileGrid, one parsed array per line. A table is read record by record,
 * and its fields are copied into the same aRec array. Each import-type branch maps aRec into name,
 * address, county code and date values. ChangeAdd then finds or adds a matching master record, and
 * AddChange12 writes the details for it. The method returns 0 when validation or file opening
 * fails, -1 when a delimited file was too large and was converted to a DBF, and 1 otherwise.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static WindowCommands.Functions;

public partial class AbsenteeImport : MergeImport
{
	/// <summary>
	/// Uses the import-type constants such as A_LASTNAME as 1-based column positions in aRec, so
	/// every read subtracts one. The counters nLast and nCount count added and updated master
	/// records, and the fixed-text controls show those totals as they change.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual unsafe __Usual MergeImport12(params __Usual[] aParms)
	{
		// Number of fields in the TempStru structure, which drives the field-by-field copy from a
		// table. It stays 0 on the delimited path unless the file is too large.
		uint n = 0;
		__Array aRec = null;
		__Date dMailDate = default(__Date), dRetDate = default(__Date), dReqDate = default(__Date), dEarlyDate = default(__Date);
		uint i;
		string cTemp = "";
		bool lIsOk;
		string cRecord = "";
		int k;
		uint j, nLast, nCount;
		__Array aFileGrid;
		string cFileName = "";
		string pLineText = "";
		string cCounty = "";
		uint nKilled;
		__Array aDate;
		string cElecIDNum = "";
		string cLastName = "";
		string cFirstName = "";
		string cMName = "";
		string cPrefix = "";
		string cSuffix = "";
		string cAddr1 = "";
		string cAddr2 = "";
		string cCity = "";
		string cState = "";
		string cZip = "";
		string cCountyCode = "";
		string cDatex = "";
		string cMailZip = "";
		string cAddr2Type = "";
		byte nDelim;
		string cBakFile = "";
		string cTempName = "";
		VoterParse oVoterParse;
		bool lCheckElecID;
		string cIndName = "";

		// Nothing has been opened yet, so an early return here leaves no files to close.
		if (!(bool)XValidFields())
		{
			return 0;
		}
		// By default, matching runs against the SSN order with election-ID checking on. INAB and
		// NDAB switch this to the INDNAME order with no election-ID check.
		lCheckElecID = true;
		cIndName = "SSN";
		oVoterParse = new VoterParse();
		if (Instr(cImportType, "INAB/NDAB"))
		{
			lCheckElecID = false;
			cIndName = "INDNAME";
			// NDAB clears the early-vote controls, so the early-date check below stays false and
			// dEarlyDate keeps its blank default.
			if (__StringEquals(cImportType, "NDAB"))
			{
				((VO.CheckBox)oDCEarlyCBX).Checked = false;
				((XSingleLineEdit)oDCEarlySLE).Buffer = Space(0);
				((XSingleLineEdit)oDCEarlyDateSLE).Buffer = CToD(Space(10));
			}
		}

		((VO.DbServer)oIvGopnKsh).SetOrder("FILE");
		lIsOk = false;
		cFileName = AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
		// Instr(a, b) tests whether a occurs in b, so the extension may appear anywhere in the
		// upper-cased name. FLEV also treats any name containing TXT as delimited.
		lIsCSV = Instr(".CSV", Upper(cFileName)) || Instr(".TSV", Upper(cFileName)) || (__StringEquals(cImportType, "FLEV") && Instr("TXT", Upper(cFileName)));
		// Two-digit years now resolve into the 100 years starting at 1920, so a year of 45 becomes
		// 1945 and a year of 12 becomes 2012.
		SetEpoch(1920);
		aFileGrid = new __Array();
		// The dialog dates are read once, before the loop, as defaults. A type branch that does
		// not assign a given date leaves the dialog value for every record. For example, LUAB
		// keeps the dialog mail date.
		if (__Usual.__InexactEquals(((VO.CheckBox)oDCRequestCBX).Checked, true))
		{
			dReqDate = (__Date)((XSingleLineEdit)oDCRequestDateSLE).Buffer;
		}
		if (__Usual.__InexactEquals(((VO.CheckBox)oDCMailCBX).Checked, true))
		{
			dMailDate = (__Date)((XSingleLineEdit)oDCMailDateSLE).Buffer;
		}
		if (__Usual.__InexactEquals(((VO.CheckBox)oDCReturnCBX).Checked, true))
		{
			dRetDate = (__Date)((XSingleLineEdit)oDCReturnDateSLE).Buffer;
		}
		if (__Usual.__InexactEquals(((VO.CheckBox)oDCEarlyCBX).Checked, true))
		{
			dEarlyDate = (__Date)((XSingleLineEdit)oDCEarlyDateSLE).Buffer;
		}
		// lMarkVote is only ever set true here, when the first five characters of the _dfe1
		// setting equal the election code and today is not past the election date.
		if (!Empty(SubStr3((string)((VO.DataServer)GLOoIVSETSYS).FIELDGET(FieldSymbols._dfe1), 1, 5)) && __StringEquals(SubStr3((string)((VO.DataServer)GLOoIVSETSYS).FIELDGET(FieldSymbols._dfe1), 1, 5), GLOcELECTCODE) && XDateToday() <= GLOdELECTDATE)
		{
			lMarkVote = true;
		}

		if (lIsCSV)
		{
			// A value of 9 selects tab splitting through XDelim2Array and the tab delimiter for
			// AppendDelimited. A value of 0 selects comma parsing through XComma2Array.
			if ((__StringEquals(cImportType, "OCAB") && Instr(".TXT", Upper(cFileName))) || (__StringEquals(cImportType, "NDAB") && Instr(".TSV", Upper(cFileName))))
			{
				nDelim = 9;
			}
			else
			{
				nDelim = 0;
			}
			// On failure, lIsOk stays false, so after the message the method returns 0 with focus
			// on the file name.
			pIMPORT = (void*)FOpen2(cFileName, FO_READ);
			if ((IntPtr)pIMPORT != F_ERROR)
			{
				lIsOk = true;
				((VO.Control)oDCInFileFx).Show();
				((VO.Control)oDCFxInFile).Show();
				oDCFxHelp.Buffer = "Checking File " + Str2((__Float)nDelim, 2);
				nRecords = 0;
				// The whole file, header line included, is loaded into memory. nRecords therefore
				// counts every line, and the processing loop below skips the header.
				while (!FEof((IntPtr)pIMPORT))
				{
					DoEvents();
					// Reads one line, taking at most 1024 bytes of it.
					pLineText = FReadLine2((IntPtr)pIMPORT, 1024);
					if (nDelim > 0)
					{
						aRec = XDelim2Array(pLineText, nDelim);
					}
					else
					{
						aRec = XComma2Array(pLineText, false, 0);
					}
					AAdd(aFileGrid, aRec);		// load up the array
					nRecords++;
					((XFixedText)oDCFxInFile).Buffer = Str2((__Float)nRecords, 7);
					// Delimited files longer than 10050 lines of the listed import types, the ones
					// with a staging structure in TempStru, are not processed in memory; the file
					// is converted to a dated DBF beside the source and the user must restart with
					// that file.
					if (nRecords > 10050 && Instr(cImportType, "CUAB/CUAR/INAB/NDAB/FLEV"))              // too big
					{
						oDCFxHelp.Buffer = "Closing Import File";
						FClose((IntPtr)pIMPORT);
						// Keeps the folder part of the source path, including its trailing
						// backslash. If there is no backslash, RAt returns 0 and the new name has
						// no folder.
						cBakFile = SubStr3(cFileName, 1, RAt("\\", cFileName));
						// The name is the import type, then the month and day digits of today's
						// DToS value (positions 5 onward), then .DBF.
						cTempName = cBakFile + cImportType + SubStr2(DToS(XDateToday()), 5) + ".DBF";
						oDCFxHelp.Buffer = "Creating " + cTempName;
						aStructure = (__Array)TempStru();
						n = ALen(aStructure);
						DbCreate(cTempName, aStructure);
						oIMPORT = new XUseFile(cTempName, __Usual._NIL, false, false, 7);
						oDCFxHelp.Buffer = "Appending From " + cFileName;
						((VO.DbServer)oIMPORT).AppendDelimited(cFileName, nDelim != 9 ? "\"" : "\t");
						((VO.DataServer)oIMPORT).Commit();
						((VO.DataServer)oIMPORT).Close();
						oDCFxHelp.Buffer = "Exiting Loop";
						lIsCSV = false;
						MsgBox("Please re-enter the program and select the following substitute file: " + cTempName, "File too large");
						// Returns -1 so the caller can tell this outcome apart from a failure (0)
						// and from a completed import (1).
						return -1;
					}
				}
			}
			else
			{
				MsgBox("Couldn't open " + cFileName, "File Open Error");
			}
		}
		else
		{
			// A table is read directly, and its record count becomes the loop limit.
			oIMPORT = new XUseFile(cFileName, __Usual._NIL, false, false, 7);
			nRecords = (uint)((VO.DataServer)oIMPORT).RecCount;
			aStructure = (__Array)TempStru();
			n = ALen(aStructure);
			// The array is pre-filled with n empty strings so that the CUAB and CUAR branches can
			// assign columns by position in table mode.
			aRec = new __Array();
			for (j = 1; j <= n; j++)
			{
				AAdd(aRec, Space(0));
			}
			lIsOk = true;
		}
		if (!lIsOk)
		{
			((VO.Control)oDCFileNameSLE).SetFocus();
			return 0;
		}

		nCount = 0;
		nLast = 0;
		((VO.DataServer)oIvMaster).GoBottom();
		// The next number is one more than the _fano value of the bottom record, in whichever
		// order is active before SetOrder("SSN") runs.
		nNextAno = (int)(((VO.DataServer)oIvMaster).FIELDGET(FieldSymbols._fano) + 1);
		// If the SSN order is missing, the master file is closed, its index is rebuilt with
		// XCdxfile, and the file is reopened so that SetOrder("SSN") can succeed.
		if (__Usual.__InexactEquals(oIvMaster.XOrderNo("SSN"), 0))
		{
			((VO.DataServer)oIvMaster).Close();
			XCdxfile("MASTER", 7);
			oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
		}
		((VO.DbServer)oIvMaster).SetOrder("SSN");
		((VO.ProgressBar)oDCPrintBar).UnitSize = 1;
		oDCPrintBar.Range32 = new __Usual(new VO.Range(1, nRecords));
		((VO.ProgressBar)oDCPrintBar).Position = 1;
		((VO.Control)oDCPrintBar).Show();
		this.EnableDisableControls(0);
		((XFixedText)oDCFxInFile).Buffer = Str2((__Float)nRecords, 7);
		cRecord = "Processing " + LTrim(Str2((__Float)nRecords, 7)) + " records in " + RTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
		oDCFxHelp.Buffer = cRecord;
		lStartPrn = true;
		lAbortPrint = false;
		oSepCity = new XSepCity(false);
		// Starting at 2 skips the header row of a delimited file; a table has no header row, so
		// its loop starts at 1 on the record the table opened on.
		i = lIsCSV ? 2u : 1u;
		while (i <= nRecords)
		{
			// Lets window events run, so the window can set lAbortWindow and stop the loop on the
			// next pass.
			DoEvents();
			if (lAbortWindow)
			{
				break;
			}
			// Resets the text fields for each record so that values cannot carry over from the
			// previous record. The dates are not reset, because each branch assigns its own.
			cZip = cState = cCity = cAddr2 = cAddr1 = cSuffix = cPrefix = cMName = cFirstName = cLastName = cElecIDNum = Space(0);
			cMailZip = Space(0);
			cAddr2Type = "H";
			if (lIsCSV)
			{
				// aFileGrid is 0-based, so i = 2 selects the second line, which is the first data
				// line after the header.
				aRec = (__Array)aFileGrid[(int)i - 1];
			}
			if (__StringEquals(cImportType, "NDAB"))
			{
				if (!lIsCSV)
				{
					// In table mode, every field is copied in structure order and trimmed, so the
					// A_ positions match the delimited layout.
					aRec = new __Array();
					for (j = 1; j <= n; j++)
					{
						AAdd(aRec, AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(j)));
					}
				}
				cLastName = (string)aRec[A_LASTNAME - 1];
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];
				cPrefix = (string)aRec[A_PREFIX - 1];
				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				// The corrected ZIP is written back into aRec so that AddChange12 receives the
				// same value as ChangeAdd.
				aRec[A_ZIP5 - 1] = XFixZip((string)aRec[A_ZIP5 - 1], cState);
				cZip = (string)aRec[A_ZIP5 - 1];
				if (!Empty(aRec[A_MAILZIP - 1]))
				{
					aRec[A_MAILZIP - 1] = XFixZip((string)aRec[A_MAILZIP - 1], cState);
					cMailZip = (string)aRec[A_MAILZIP - 1];
					// The column right after A_MAILZIP holds the ZIP+4 part. For example, 12345
					// with 67 becomes 12345-0067.
					if (!Empty(aRec[A_MAILZIP]))
					{
						cMailZip = PadR(cMailZip, 5, " ") + "-" + PadL(AllTrim((string)aRec[A_MAILZIP]), 4, "0");
					}
				}
				// The NDAB return and mail dates go through XDateTimetoDate, while the request
				// date uses plain CToD.
				dRetDate = XDateTimetoDate((string)aRec[A_RETURNDATE - 1]);
				dMailDate = XDateTimetoDate((string)aRec[A_MAILDATE - 1]);
				dReqDate = CToD((string)aRec[A_REQDATE - 1]);

				// Column 18 holds the county name. It is looked up upper-cased, and if it is not
				// found the county code is left empty.
				cCounty = Upper((string)aRec[17]);
				if ((bool)((VO.DataServer)oIvCounty).Seek(cCounty, false, false))
				{
					cCountyCode = (string)((VO.DataServer)oIvCounty).FIELDGET(FieldSymbols._fcode);
				}
				else
				{
					cCountyCode = Space(0);
				}
			}
			else if (__StringEquals(cImportType, "INAB"))
			{
				if (!lIsCSV)
				{
					aRec = new __Array();
					for (j = 1; j <= n; j++)
					{
						AAdd(aRec, AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(j)));
					}
				}
				cLastName = (string)aRec[A_LASTNAME - 1];
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];
				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				cAddr2 = (string)aRec[A_ADDRESS2 - 1];
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				aRec[A_ZIP5 - 1] = XFixZip((string)aRec[A_ZIP5 - 1], cState);
				cZip = (string)aRec[A_ZIP5 - 1];
				dRetDate = CToD((string)aRec[A_RETURNDATE - 1]);
				dReqDate = CToD((string)aRec[A_REQDATE - 1]);
				// Column 14 marks in-person voting. For EPOLLBOOK or WALK-IN, the return date
				// doubles as the early-vote date, and otherwise the early date is blank.
				if (__StringEquals(Upper((string)aRec[13]), "EPOLLBOOK") || __StringEquals(Upper((string)aRec[13]), "WALK-IN"))
				{
					dEarlyDate = dRetDate;
				}
				else
				{
					dEarlyDate = CToD(Space(10));
				}

				cCounty = Upper((string)aRec[A_CNTYNAME - 1]);
				if ((bool)((VO.DataServer)oIvCounty).Seek(cCounty, false, false))
				{
					cCountyCode = (string)((VO.DataServer)oIvCounty).FIELDGET(FieldSymbols._fcode);
				}
				else
				{
					cCountyCode = Space(0);
				}
			}
			else if (__StringEquals(cImportType, "OCAB"))
			{
				// OCAB reads only aRec and never copies fields from a table. Its county code is
				// fixed at 30, and it has no election ID.
				cCountyCode = "30";
				cElecIDNum = Space(0);
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cLastName = (string)aRec[A_LASTNAME - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];
				cPrefix = (string)aRec[A_PREFIX - 1];
				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				// When both the second address line and the country are empty, the city column
				// holds a combined city, state and ZIP line, which XSepCity splits.
				if (Empty(aRec[A_ADDRESS2 - 1] + aRec[A_COUNTRY - 1]))
				{
					oSepCity.SeparateAll(aRec[A_RCITY - 1]);
					cAddr2 = Space(0);
					cCity = (string)oSepCity.City;
					cState = (string)oSepCity.State;
					cZip = (string)oSepCity.Zip;
				}
				else
				{
					// With no country, the second address line is tried as the city line. If a
					// state is found, the city column becomes a second street line and the type
					// becomes M.
					if (Empty(aRec[A_COUNTRY - 1]))
					{
						oSepCity.SeparateAll(aRec[A_ADDRESS2 - 1]);
						if (!Empty(oSepCity.State))
						{
							cAddr2 = (string)aRec[A_RCITY - 1];
							cCity = (string)oSepCity.City;
							cState = (string)oSepCity.State;
							cZip = (string)oSepCity.Zip;
							cAddr2Type = "M";
						}
					}
					// When no state was found, or a country is present, the address is treated as
					// foreign (type F). State and ZIP are cleared, and the city field carries the
					// country, or else the second address line.
					if (cAddr2Type != "M")
					{
						cZip = cState = Space(0);
						cAddr2Type = "F";
						cAddr2 = AllTrim((string)aRec[A_RCITY - 1]);
						if (!Empty(aRec[A_COUNTRY - 1]))
						{
							cAddr2 = (string)(cAddr2 + Space(1) + aRec[A_ADDRESS2 - 1]);
							cCity = (string)aRec[A_COUNTRY - 1];
						}
						else
						{
							cCity = (string)aRec[A_ADDRESS2 - 1];
						}
					}
				}
				dMailDate = CToD((string)aRec[A_MAILDATE - 1]);
				dRetDate = CToD((string)aRec[A_RETURNDATE - 1]);
				dReqDate = CToD((string)aRec[A_REQDATE - 1]);
			}
			else if (Instr(cImportType, "CUAB/CUAR"))
			{
				cCountyCode = "18";
				// In table mode, the named fields are placed into the pre-filled aRec so that the
				// code below reads the same positions on both paths.
				if (!lIsCSV)
				{
					aRec[A_REGNUM - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._voterid));
					aRec[A_FIRSTNAME - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._firstname));
					aRec[A_MNAME - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._mname));
					aRec[A_LASTNAME - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._lastname));
					aRec[A_SUFFIX - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._suffix));
					aRec[A_PRECINCT - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._precinct));
					aRec[A_PARTY - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._party));
					aRec[A_HOUSENUMBER - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._housenum));
					aRec[A_ST_PREDIR - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._predir));
					aRec[A_ST_NAME - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._street));
					aRec[A_ST_TYPE - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._type));
					aRec[A_APARTMENT - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._apt));
					aRec[A_RCITY - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._city));
					aRec[A_RSTATE - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._state));
					aRec[A_ZIP5 - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._zip));
					aRec[A_MAILADDR1 - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._mailstreet));
					aRec[A_MAILCITY - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._mailcity));
					aRec[A_MAILSTATE - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._mailstate));
					aRec[A_MAILZIP - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._mailzip));
					aRec[A_COUNTRY - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._country));
				}
				cElecIDNum = (string)aRec[A_REGNUM - 1];
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cLastName = (string)aRec[A_LASTNAME - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];
				// Builds the street line from the house number, the pre-direction, the street
				// name, the street type and the apartment, leaving two of the parts empty.
				cAddr1 = XSep2Addr((string)aRec[A_HOUSENUMBER - 1], Space(0), (string)aRec[A_ST_PREDIR - 1], (string)aRec[A_ST_NAME - 1], (string)aRec[A_ST_TYPE - 1], Space(0), (string)aRec[A_APARTMENT - 1]);
				cAddr2 = Space(0);
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				cZip = (string)aRec[A_ZIP5 - 1];
				cMailZip = (string)aRec[A_MAILZIP - 1];
				if (__StringEquals(cImportType, "CUAR"))
				{
					if (!lIsCSV)
					{
						aRec[A_RETURNDATE - 1] = AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._datereturn));
					}
					// The return date is read only when aRec has more columns than the return-date
					// position. Text after the first space, such as a time, is dropped before
					// conversion.
					if (ALen(aRec) > A_RETURNDATE)
					{
						cDatex = AllTrim((string)aRec[A_RETURNDATE - 1]);
						nKilled = At(Space(1), cDatex);
						if (nKilled != 0)
						{
							cDatex = SubStr3(cDatex, 1, nKilled - 1);
						}
						dRetDate = CToD(cDatex);
					}
				}
			}
			else if (__StringEquals(cImportType, "ERAB"))
			{
				// ERAB uses a fixed county code of 22 and takes its dates straight from the row.
				cCountyCode = "22";
				cLastName = (string)aRec[A_LASTNAME - 1];
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cPrefix = (string)aRec[A_PREFIX - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];
				cElecIDNum = (string)aRec[A_REGNUM - 1];
				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				cAddr2 = (string)aRec[A_ADDRESS2 - 1];
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				cZip = (string)aRec[A_ZIP5 - 1];
				dMailDate = CToD((string)aRec[A_MAILDATE - 1]);
				dRetDate = CToD((string)aRec[A_RETURNDATE - 1]);
				dReqDate = CToD((string)aRec[A_REQDATE - 1]);
			}
			else if (__StringEquals(cImportType, "LUAB"))
			{
				cCountyCode = "48";
				// SepName returns the prefix, first, middle, last and suffix names, in that order.
				// LUAB uses a fixed county code of 48.
				aDate = SepName((string)aRec[A_FULLNAME - 1]);
				cPrefix = (string)aDate[0];
				cFirstName = (string)aDate[1];
				cMName = (string)aDate[2];
				cLastName = (string)aDate[3];
				cSuffix = (string)aDate[4];
				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				cAddr2 = Space(0);
				dReqDate = CToD((string)aRec[A_REQDATE - 1]);
				dRetDate = CToD((string)aRec[A_RETURNDATE - 1]);
				cElecIDNum = (string)aRec[A_REGNUM - 1];
				cCity = (string)aRec[A_RCITY - 1];
				cState = (string)aRec[A_RSTATE - 1];
				cZip = (string)aRec[A_ZIP5 - 1];
			}
			else if (__StringEquals(cImportType, "FLEV"))
			{
				if (!lIsCSV)
				{
					aRec = new __Array();
					for (j = 1; j <= n; j++)
					{
						AAdd(aRec, AllTrim((string)((VO.DataServer)oIMPORT).FIELDGET(j)));
					}
				}
				cElecIDNum = (string)aRec[A_REGNUM - 1];
				cLastName = (string)aRec[A_LASTNAME - 1];
				cFirstName = (string)aRec[A_FIRSTNAME - 1];
				cMName = (string)aRec[A_MNAME - 1];
				cSuffix = (string)aRec[A_SUFFIX - 1];

				cAddr1 = (string)aRec[A_ADDRESS1 - 1];
				cAddr2 = Space(0);
				cCity = (string)aRec[A_RCITY - 1];
				// FLEV sets the state to FL without reading it from the row, and XFixZip uses that
				// state to correct the ZIP.
				cState = "FL";
				aRec[A_ZIP5 - 1] = XFixZip((string)aRec[A_ZIP5 - 1], cState);
				cZip = (string)aRec[A_ZIP5 - 1];
				cMailZip = (string)aRec[A_MAILZIP - 1];
			}
			else
			{
				// A position of zero or less means the layout has no such column, so the value is
				// left empty or the date blank.
				cElecIDNum = A_REGNUM <= 0 ? Space(0) : (string)aRec[A_REGNUM - 1];
				cLastName = A_LASTNAME <= 0 ? Space(0) : (string)aRec[A_LASTNAME - 1];
				cFirstName = A_FIRSTNAME <= 0 ? Space(0) : (string)aRec[A_FIRSTNAME - 1];
				cMName = A_MNAME <= 0 ? Space(0) : (string)aRec[A_MNAME - 1];
				cPrefix = A_PREFIX <= 0 ? Space(0) : (string)aRec[A_PREFIX - 1];
				cSuffix = A_SUFFIX <= 0 ? Space(0) : (string)aRec[A_SUFFIX - 1];
				cAddr1 = A_ADDRESS1 <= 0 ? Space(0) : (string)aRec[A_ADDRESS1 - 1];
				cAddr2 = A_ADDRESS2 <= 0 ? Space(0) : (string)aRec[A_ADDRESS2 - 1];
				cCity = A_RCITY <= 0 ? Space(0) : (string)aRec[A_RCITY - 1];
				cState = A_RSTATE <= 0 ? Space(0) : (string)aRec[A_RSTATE - 1];
				cZip = A_ZIP5 <= 0 ? Space(0) : (string)aRec[A_ZIP5 - 1];
				cMailZip = A_MAILZIP <= 0 ? Space(0) : (string)aRec[A_MAILZIP - 1];
				dMailDate = A_MAILDATE <= 0 ? CToD(Space(10)) : CToD((string)aRec[A_MAILDATE - 1]);
				dRetDate = A_RETURNDATE <= 0 ? CToD(Space(10)) : CToD((string)aRec[A_RETURNDATE - 1]);
				dReqDate = A_REQDATE <= 0 ? CToD(Space(10)) : CToD((string)aRec[A_REQDATE - 1]);
				dEarlyDate = A_EARLYDATE <= 0 ? CToD(Space(10)) : CToD((string)aRec[A_EARLYDATE - 1]);
			}
			// When there is no suffix column and the last name contains a space, XSepSuff receives
			// the three names in an array and may move parts of the last name into the prefix or
			// suffix. The results are read back from the same array.
			if (A_SUFFIX == 0 && Instr(Space(1), cLastName))
			{
				__Usual[] aSuff = new __Usual[3];
				aSuff[0] = (__Usual)cPrefix;
				aSuff[1] = (__Usual)cLastName;
				aSuff[2] = (__Usual)cSuffix;
				XSepSuff(aSuff);
				cPrefix = (string)aSuff[0];
				cLastName = (string)aSuff[1];
				cSuffix = (string)aSuff[2];
			}
			// When there is no middle name, a first name with a space is split at the first space.
			// For example, MARY ANN becomes MARY with middle name ANN.
			if (Instr(Space(1), cFirstName) && Empty(cMName))
			{
				nKilled = At(Space(1), cFirstName);
				cMName = LTrim(SubStr2(cFirstName, nKilled));
				cFirstName = SubStr3(cFirstName, 1, nKilled - 1);
			}
			// A negative result skips the record. A result of 0 counts as an added record, and a
			// positive result counts as an updated one.
			k = ChangeAdd(oIvMaster, "1", cFirstName, cMName, cLastName, cSuffix, cAddr1, cCity, cState, cZip, cElecIDNum, cLocCode, lCheckElecID, cIndName);
			if (k >= 0)
			{
				this.AddChange12(k, aRec, new __Usual(oVoterParse), cAddr2Type, cPrefix, cFirstName, cMName, cLastName, cSuffix, cElecIDNum, cCountyCode, dReqDate, dMailDate, dRetDate, dEarlyDate);
				if (k == 0)
				{
					((XFixedText)oDCFxAdded).Buffer = Str2((__Float)(++nLast), 7);
				}
				else if (k > 0)
				{
					((XFixedText)oDCFxUpdated).Buffer = Str2((__Float)(++nCount), 7);
				}
			}
			// Str2 right-aligns i in 7 characters, so positions 5 to 7 read 000 exactly at
			// multiples of 1000. For example, 3000 gives "   3000", and all three tables are then
			// committed.
			cTemp = Str2((__Float)i, 7);
			((XFixedText)oDCFxProcessed).Buffer = cTemp;
			if (__StringEquals(SubStr(cTemp, 5, 3), "000")) // flush time!
			{
				((VO.DataServer)oIvMaster).Commit();
				((VO.DataServer)oIvMastr2).Commit();
				((VO.DataServer)oIvGopnKsh).Commit();
			}
			((VO.ProgressBar)oDCPrintBar).Advance(1);
			// In table mode, the loop ends at end of file rather than at nRecords, so it follows
			// the table's own record movement.
			if (!lIsCSV)
			{
				((VO.DataServer)oIMPORT).Skip(1);
				if ((bool)((VO.DataServer)oIMPORT).EoF)
				{
					break;
				}
			}
			i++;
		}
		// Returns 1 after an abort as well as after a full run.
		return 1;
	}
}
