/*
 * Imports a mailing list from a CSV file or a DBF table, splits each full name and address into
 * parts, and adds or updates entries through ZipCodes.Functions.ChangeAdd. MergeImport2 reads the
 * file name from the dialog, loads small CSVs into memory, and routes large CSVs or non-CSV names
 * through a table opened as oIMPORT. The record loop polls lAbortPrint, which PBCancel sets while
 * lStartPrn is true. PBFileCheck previews a chosen file, and PBFolder sets lFolders before calling
 * PBStart.
 */
using System;
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static WindowCommands.Functions;

public partial class MergeFrom : MergeImport
{
	/// <summary>
	/// Returns false if the file could not be opened, a CSV row has fewer than 15 columns, or the
	/// user cancels; otherwise true.
	/// </summary>
	public virtual unsafe __Usual MergeImport2(params __Usual[] args)
	{
		__Array aRec = null;
		uint y;
		string cBuf = "";
		bool lImportIndicator;
		string cBuffer = "";
		__Array aTemp;

		//addresses
		A_FULLNAME = 1;
		A_ADDRESS1 = 2;
		A_ADDRESS2 = 3;
		A_ADDRESS3 = 4;
		A_RCITY = 5;
		A_RSTATE = 6;
		A_ZIP5 = 7;
		A_ZIP4 = 8;
		A_COUNTRY = 10;
		A_FOREIGN = 11;
		A_DISTUSCONG = 12;
		A_DISTHOUSE = 13;
		A_DISTSENATE = 14;
		A_FIPS = 15;
		//main procedure starts here
		lImportIndicator = false;
		lMultiple = (bool)IVarGet(__Usual.ToObject(oTPTABPARAMS.MultipleCBX), "Checked");
		FileName = AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
		// A name is treated as CSV when ".CSV" appears anywhere in it after upper-casing; any
		// other name is opened directly as a table.
		if (Instr(".CSV", Upper(FileName)))
		{
			lIsCSV = true;
			aRec = new __Array(new __Usual[0]);
			pIMPORT = (void*)FOpen2(FileName, FO_READ);
			nRecords = 0u;
			if ((IntPtr)pIMPORT != F_ERROR)
			{
				lImportIndicator = true;
				((XFixedText)HelpText).Buffer = "Counting Records";
				((VO.Control)oDCInFileFx).Show();
				((VO.Control)oDCFxInFile).Show();
				while (!FEof((IntPtr)pIMPORT))
				{
					LineBuffer = FReadLine((IntPtr)pIMPORT, 2048u);
					oDCFxInFile.Buffer = Str2((__Float)(++nRecords), 7u);
				}
				// A CSV of more than 10000 lines is converted to a DBF named after it, with spaces
				// turned into underscores, so "my list.csv" becomes "MY_LIST.DBF". Clearing lIsCSV
				// sends it down the table path below.
				if (nRecords > 10000u)
				{
					FClose((IntPtr)pIMPORT);
					DbfName = StrTran(Upper(FileName), ".CSV", ".DBF");
					DbfName = StrTran(Upper(AllTrim(DbfName)), Space(1u), "_");
					MakeImportDBF(FileName, DbfName, Merge2Struct(), new __Usual((object)HelpText));
					lIsCSV = false;
				}
				else
				{
					// The counting pass left the file at its end, so it is rewound before the
					// lines are parsed into aRec.
					FSeek((IntPtr)pIMPORT, 0);
					nRecords = 0u;
					while (!FEof((IntPtr)pIMPORT))
					{
						LineBuffer = FReadLine((IntPtr)pIMPORT, 2048u);
						ImportRecord = ZipCodes.Functions.XComma2Array(LineBuffer, false, 0u);
						AAdd(aRec, ImportRecord);
						oDCFxInFile.Buffer = Str2((__Float)(++nRecords), 7u);
					}
				}
				FClose((IntPtr)pIMPORT);
			}
			else
			{
				ZipCodes.Functions.MsgBox("Couldn't open " + FileName, "File Open Error");
			}
		}
		else
		{
			lIsCSV = false;
			DbfName = FileName;
		}
		if (!lIsCSV)
		{
			oIMPORT = new XUseFile(DbfName, __Usual._NIL, true, false, 7);
			lImportIndicator = true;
			((VO.DataServer)oIMPORT).Skip(1);
			nRecords = (uint)((VO.DataServer)oIMPORT).RecCount;
			ImportRecord = new __Array(new __Usual[0]);
			// Fifteen blank slots are created so the A_ positions assigned below, up to A_FIPS,
			// fall inside the array.
			RecordIndex2 = 1u;
			while (RecordIndex2 <= 15u)
			{
				AAdd(ImportRecord, Space(0u));
				RecordIndex2++;
			}
		}
		if (!lImportIndicator)
		{
			((VO.Control)oDCFileNameSLE).SetFocus();
			return false;
		}
		y = 0u;
		nAdded = 0u;
		nChanged = 0u;
		oDCPrintBar.InitShow(nRecords);
		EnableDisableControls(0);
		oDCFxInFile.Buffer = Str2((__Float)nRecords, 7u);
		cBuffer = "Processing " + LTrim(Str2((__Float)nRecords, 7u)) + " records in " + RTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer);
		((XFixedText)HelpText).Buffer = cBuffer;
		lStartPrn = true;
		lAbortPrint = false;
		((VO.DbServer)oIvGopnKsh).SetOrder("FILE");
		// Starting at 2 skips the first row; for a CSV, aRec[y - 1] is line y.
		y = 2u;
		while (y <= nRecords)
		{
			// DoEvents lets a Cancel click run PBCancel, which sets lAbortPrint, checked on the
			// next line.
			DoEvents();
			if (lAbortPrint)
			{
				break;
			}
			if (lIsCSV)
			{
				ImportRecord = (__Array)aRec[(int)y - 1];
				// One short row stops the whole import and makes the method return false.
				if (ALen(ImportRecord) < 15u)		//must all be there
				{
					lAbortPrint = true;
					break;
				}
			}
			else
			{
				if ((bool)((VO.DataServer)oIMPORT).EoF)
				{
					break;
				}
				ImportRecord[A_FULLNAME - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._name));
				ImportRecord[A_ADDRESS1 - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._address1));
				ImportRecord[A_ADDRESS2 - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._address2));
				ImportRecord[A_ADDRESS3 - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._address3));
				ImportRecord[A_RCITY - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._city));
				ImportRecord[A_RSTATE - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._state));
				ImportRecord[A_ZIP5 - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._zip));
				ImportRecord[A_ZIP4 - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._zip4));
				ImportRecord[A_COUNTRY - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._country));
				ImportRecord[A_FOREIGN - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._foreign_po));
				// District numbers are numeric fields, so they are turned into fixed-width strings
				// of 2, 3 and 2 characters.
				ImportRecord[A_DISTUSCONG - 1] = Str2((__Float)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._congress), 2u);
				ImportRecord[A_DISTHOUSE - 1] = Str2((__Float)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._house), 3u);
				ImportRecord[A_DISTSENATE - 1] = Str2((__Float)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._senate), 2u);
				ImportRecord[A_FIPS - 1] = RTrim((string)((VO.DataServer)oIMPORT).FIELDGET(FieldSymbols._fips));
			}
			FullName = AllTrim((string)ImportRecord[A_FULLNAME - 1]);
			aTemp = ZipCodes.Functions.SepName((string)ImportRecord[A_FULLNAME - 1]);
			LastName = (string)aTemp[0];
			FirstName = (string)aTemp[1];
			MiddleName = (string)aTemp[2];
			NameExtra = (string)aTemp[3];
			NameSuffix = (string)aTemp[4];
			Address1 = AllTrim((string)ImportRecord[A_ADDRESS1 - 1]);
			Address2 = AllTrim((string)ImportRecord[A_ADDRESS2 - 1]);
			City = AllTrim((string)ImportRecord[A_RCITY - 1]);
			StateCode = AllTrim((string)ImportRecord[A_RSTATE - 1]);
			PostalCode = AllTrim((string)ImportRecord[A_ZIP5 - 1]);
			// A four-digit ZIP whose state code appears in the list gets its leading zero back, so
			// "2134" with "MA" becomes "02134"; the array is updated too, so AddChange2 gets the
			// corrected value.
			if (SLen(PostalCode) == 4u && Instr(StateCode, "ME/VT/NH/MA/RI/CT/NJ"))
			{
				PostalCode = "0" + PostalCode;
				ImportRecord[A_ZIP5 - 1] = PostalCode;
			}
			// A non-empty country is appended to the city, so "Paris" with "France" becomes "Paris
			// France".
			if (!Empty(ImportRecord[A_COUNTRY - 1]))
			{
				City = City + Space(1u) + AllTrim((string)ImportRecord[A_COUNTRY - 1]);
			}
			if (!Empty(ImportRecord[A_FOREIGN - 1]))
			{
				PostalCode = (string)ImportRecord[A_FOREIGN - 1];
			}

			AddedCount = ZipCodes.Functions.ChangeAdd(oIvMaster, "1", FirstName, MiddleName, NameExtra, NameSuffix, Address1, City, StateCode, PostalCode, Space(0u), Space(0u), false, "NAME");
			// A negative result neither adds nor changes anything; zero counts as added, and a
			// positive value counts as updated.
			if (AddedCount >= 0)
			{
				AddChange2(AddedCount, ImportRecord, aTemp);
				if (AddedCount == 0)
				{
					oDCFxAdded.Buffer = Str2((__Float)(++nAdded), 7u);
				}
				else if (AddedCount > 0)
				{
					oDCFxUpdated.Buffer = Str2((__Float)(++nChanged), 7u);
				}
			}
			cBuf = Str2((__Float)y, 7u);
			oDCFxProcessed.Buffer = cBuf;
			// Str2 pads y to 7 characters, so characters 5 to 7 are its last three digits; y =
			// 3000 gives "   3000" and a commit of all four servers every 1000 rows.
			if (SubStr(cBuf, 5, 3) == "000")
			{
				((VO.DataServer)oIvMaster).Commit();
				((VO.DataServer)oIvMastr2).Commit();
				((VO.DataServer)oIvMasSup).Commit();
				((VO.DataServer)oIvGopnKsh).Commit();
			}
			((VO.ProgressBar)oDCPrintBar).Advance(1);
			if (!lIsCSV)
			{
				((VO.DataServer)oIMPORT).Skip(1);
				if ((bool)((VO.DataServer)oIMPORT).EoF)
				{
					break;
				}
			}
			y++;
		}
		return (lAbortPrint ? false : true);
	}

	public override __Usual PBCancel(params __Usual[] args)
	{
		// Before processing has started, Cancel closes the window; once it has, Cancel only sets
		// the flag that the import loop polls.
		if (!lStartPrn)
		{
			CloseWindow();
		}
		else
		{
			lAbortPrint = true;
		}

		return __Usual._NIL;
	}

	public virtual unsafe __Usual PBFileCheck(params __Usual[] args)
	{
		pIMPORT = (void*)FOpen(AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer));
		// The preview and field-structure controls are shown only when CheckUserCSV, called with
		// the help text and processed counter, returns true.
		if ((bool)CheckUserCSV(new __Usual((object)HelpText), new __Usual((object)oDCFxProcessed), "U"))
		{
			((VO.Control)oCCPBFileCheck).Hide();
			((VO.Window)oMergeBrowseWin).Caption =
				"Import File: " + Lower(AllTrim((string)((XSingleLineEdit)oDCFileNameSLE).Buffer));
			Send(oMergeBrowseWin.bImportBrowser, "Show");
			// The help text shows the record count taken from the browser's server, for example
			// "250 records in file."
			IVarPut(__Usual.ToObject(oMergeBrowseWin.FxHelp), "Buffer", LTrim(Str2((__Float)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oMergeBrowseWin.bImportBrowser), "Server")), "Reccount"), 7u)) + " records in file.");
			Send(oTPTABSTRUCT.bFilpac, "Show");
			IVarPut(__Usual.ToObject(oTPTABSTRUCT.bImportFields), "OwnerAlignment", 12672);
			Send(oTPTABSTRUCT.bImportFields, "Show");
		}
		return __Usual._NIL;
	}

	public virtual __Usual PBFolder(params __Usual[] args)
	{
		// lFolders is set before PBStart runs, so PBStart sees the flag.
		lFolders = true;
		PBStart();
		return __Usual._NIL;
	}
}
