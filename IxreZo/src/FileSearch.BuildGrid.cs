/*
 * Fills the search grid's two arrays. It takes a column layout from
 * ZipCodes.Functions.XBrowseFields and copies the first five attributes of each column into
 * aStructure. It also records the 1-based position of every column name it recognizes. It then
 * walks oIvSeaxxx from top to end and builds one FilterList row per record, starting from the
 * record's own fields or typed blanks. It seeks oIvMaster, and where needed oIvMastr2 and
 * oIvMasSup, by the id in the row's second slot and overwrites the recognized columns with master
 * data. Each finished row is appended to aDataArray while oDCPrintBar advances once per record.
 */
using System;
using XSharp;
using XSharp.Internal;
using Rt = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class FileSearch : XDataWindow
{
	/// <summary>
	/// The result is left in the instance arrays aStructure and aDataArray, and the method itself
	/// returns NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGrid(params __Usual[] args)
	{
		// Reads a field from the given server and right-trims it, so the field is expected to hold
		// a string.
		string Trimmed(XUseFile server, __Symbol field) => Core.RTrim((string)server.FIELDGET(field));

		uint nI;
		__Array aGridFields;
		uint nideptid;
		uint nVal;
		__Symbol voteField;

		// Each position is the 1-based column number of that name in the layout, and 0 means the
		// column is absent. Later blocks test only the leading member of a group (for example
		// nBPREF, nBPHONE1, nBADDR1, nBMUNTWP, nBHOUSENUM) and then write the whole group. The
		// layout must therefore hold every column of a group whenever it holds the leading one.
		uint nBKEY = 0;
		uint nBPREF = 0;
		uint nBFIRST = 0;
		uint nBMIDDLE = 0;
		uint nBLAST = 0;
		uint nBSUFF = 0;
		uint nBTITLE = 0;
		uint nBGREETING = 0;
		uint nBADDR1 = 0;
		uint nBADDR2 = 0;
		uint nBEMPL = 0;
		uint nBOCCU = 0;
		uint nBPHONE1 = 0;
		uint nBPHONE2 = 0;
		uint nBPHONE3 = 0;
		uint nBCELL = 0;
		uint nBFAX = 0;
		uint nBEMAIL1 = 0;
		uint nBMUNTWP = 0;
		uint nBWARD = 0;
		uint nBPCT = 0;
		uint nBCODE = 0;
		uint nBDESC = 0;
		uint nBTYPE = 0;
		uint nBRECORD = 0;
		uint nBPOS = 0;
		uint nBHWM = 0;
		uint nBEMAIL2 = 0;
		uint nBWEBSITE = 0;
		uint nBGENDER = 0;
		uint nBDOB = 0;
		uint nBYEAR = 0;
		uint nBMONTH = 0;
		uint nBDAY = 0;
		uint nBSPOUSE = 0;
		uint nBPARTY = 0;
		uint nBVOTES = 0;
		uint nBPOLL = 0;
		uint nBEVENODD = 0;
		uint nBHOUSENUM = 0;
		uint nBHSUFFIX = 0;
		uint nBSTRDIR = 0;
		uint nBSTREET = 0;
		uint nBSTRTYPE = 0;
		uint nBSTRPOST = 0;
		uint nBAPT = 0;

		// lAm is true when either nSExp or nSDonor is positive. It is passed to XBrowseFields with
		// lRepWrk, lAdd and lRepMin.
		bool lAm = nSExp + nSDonor > 0;
		bool lRepMin = false;
		bool lRepWrk = nSExp + nSDonor + nSWorker + nSContact + nSList > 0;       // At least one record is needed to get File #s

		bool lAdd;
		// With no election or poll selections, lAdd depends on the three county entry buffers
		// joined together. For example, if all three are blank the joined text is empty and lAdd
		// is false, but one filled buffer makes it true.
		if (Rt.Empty(aElect) && Rt.Empty(aPollQ))
		{
			lAdd = !Rt.Empty(Rt.IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty1SLE), "Buffer")
				+ Rt.IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty2SLE), "Buffer")
				+ Rt.IVarGet(__Usual.ToObject(oTPTABMAIN2.PctCounty3SLE), "Buffer"));
		}
		else
		{
			lAdd = true;
		}

		// The layout is cloned before use. Each layout row holds at least six elements: name,
		// type, three further attributes, and a source field symbol at the sixth slot.
		aGridFields = Rt.AClone(ZipCodes.Functions.XBrowseFields(cKeyStr, lRepWrk, lAm, lAdd, lRepMin));
		nI = Rt.ALen(aGridFields);

		// Both arrays are recreated on each call, so a rebuild replaces earlier rows instead of
		// appending to them.
		aDataArray = new __Array(new __Usual[0]);
		aStructure = new __Array(new __Usual[0]);

		for (uint ii = 1; ii <= nI; ii++)
		{
			// Only the first five layout elements go into aStructure. The sixth, the source field,
			// is used only while filling rows.
			Rt.AAdd(aStructure, new __Array(new __Usual[] {
				aGridFields[(int)ii - 1, 0],
				aGridFields[(int)ii - 1, 1],
				aGridFields[(int)ii - 1, 2],
				aGridFields[(int)ii - 1, 3],
				aGridFields[(int)ii - 1, 4] }));

			__Usual fieldName = aGridFields[(int)ii - 1, 0];

			// If a name occurs twice in the layout, the later position overwrites the earlier one.
			if (__Usual.__InexactEquals(fieldName, "BKEY"))
				nBKEY = ii;
			else if (__Usual.__InexactEquals(fieldName, "BADDR1"))
				nBADDR1 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BADDR2"))
				nBADDR2 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BCODE"))
				nBCODE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BDESC"))
				nBDESC = ii;
			else if (__Usual.__InexactEquals(fieldName, "BDOB"))
				nBDOB = ii;
			else if (__Usual.__InexactEquals(fieldName, "BYEAR"))
				nBYEAR = ii;
			else if (__Usual.__InexactEquals(fieldName, "BMONTH"))
				nBMONTH = ii;
			else if (__Usual.__InexactEquals(fieldName, "BDAY"))
				nBDAY = ii;
			else if (__Usual.__InexactEquals(fieldName, "BEMAIL1"))
				nBEMAIL1 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BEMAIL2"))
				nBEMAIL2 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BWEBSITE"))
				nBWEBSITE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BEMPL"))
				nBEMPL = ii;
			else if (__Usual.__InexactEquals(fieldName, "BFIRST"))
				nBFIRST = ii;
			else if (__Usual.__InexactEquals(fieldName, "BGENDER"))
				nBGENDER = ii;
			else if (__Usual.__InexactEquals(fieldName, "BGREETING"))
				nBGREETING = ii;
			else if (__Usual.__InexactEquals(fieldName, "BHWM"))
				nBHWM = ii;
			else if (__Usual.__InexactEquals(fieldName, "BLAST"))
				nBLAST = ii;
			else if (__Usual.__InexactEquals(fieldName, "BMIDDLE"))
				nBMIDDLE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BMUNTWP"))
				nBMUNTWP = ii;
			else if (__Usual.__InexactEquals(fieldName, "BOCCU"))
				nBOCCU = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPARTY"))
				nBPARTY = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPCT"))
				nBPCT = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPOS"))
				nBPOS = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPHONE1"))
				nBPHONE1 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPHONE2"))
				nBPHONE2 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPHONE3"))
				nBPHONE3 = ii;
			else if (__Usual.__InexactEquals(fieldName, "BCELL"))
				nBCELL = ii;
			else if (__Usual.__InexactEquals(fieldName, "BFAX"))
				nBFAX = ii;
			else if (__Usual.__InexactEquals(fieldName, "BPREF"))
				nBPREF = ii;
			else if (__Usual.__InexactEquals(fieldName, "BRECORD"))
				nBRECORD = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSPOUSE"))
				nBSPOUSE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSUFF"))
				nBSUFF = ii;
			else if (__Usual.__InexactEquals(fieldName, "BTITLE"))
				nBTITLE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BTYPE"))
				nBTYPE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BWARD"))
				nBWARD = ii;
			else if (__Usual.__InexactEquals(fieldName, "BEVENODD"))
				nBEVENODD = ii;
			else if (__Usual.__InexactEquals(fieldName, "BHOUSENUM"))
				nBHOUSENUM = ii;
			else if (__Usual.__InexactEquals(fieldName, "BHSUFFIX "))
				nBHSUFFIX = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSTRDIR  "))
				nBSTRDIR = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSTREET  "))
				nBSTREET = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSTRTYPE "))
				nBSTRTYPE = ii;
			else if (__Usual.__InexactEquals(fieldName, "BSTRPOST "))
				nBSTRPOST = ii;
			else if (__Usual.__InexactEquals(fieldName, "BAPT     "))
				nBAPT = ii;
		}

		// AScan gives the 1-based position of the first column whose name matches "BFE", or 0 if
		// there is none. The vote and poll columns carry a number after their three-letter prefix,
		// and the loop further down reads it.
		nBVOTES = Rt.AScan(aGridFields, new __Usual((object)new CodeBlock(
			new Projector<__Usual, __Usual>(x => __Usual.__InexactEquals(((__Array)x)[0], "BFE")),
			" { |x| x[1] = \"BFE\" }")));
		nBPOLL = Rt.AScan(aGridFields, new __Usual((object)new CodeBlock(
			new Projector<__Usual, __Usual>(x => __Usual.__InexactEquals(((__Array)x)[0], "BPQ")),
			" { |x| x[1] = \"BPQ\" }")));

		// The bar is sized to the record count of oIvSeaxxx and moves one step per record at the
		// end of the loop.
		oDCPrintBar.InitShow(oIvSeaxxx.RecCount);

		oIvSeaxxx.GoTop();

		while (!(bool)oIvSeaxxx.EoF)
		{
			// A fresh array is needed for every record because the row itself is appended to
			// aDataArray. Reusing one array would make every stored row the same object.
			FilterList = new __Array(new __Usual[0]);

			for (uint ii = 1; ii <= nI; ii++)
			{
				// A column with a source symbol takes that field from the current oIvSeaxxx
				// record. Otherwise it gets an empty string, zero, or a blank date by its type. A
				// column of any other type adds no element.
				if (__Usual.__InexactNotEquals(aGridFields[(int)ii - 1, 5], (__Usual)default(__Symbol)))
					Rt.AAdd(FilterList, oIvSeaxxx.FIELDGET(aGridFields[(int)ii - 1, 5]));
				else if (__Usual.__InexactEquals(aGridFields[(int)ii - 1, 1], "C"))
					Rt.AAdd(FilterList, Core.Space(0));
				else if (__Usual.__InexactEquals(aGridFields[(int)ii - 1, 1], "N"))
					Rt.AAdd(FilterList, 0);
				else if (__Usual.__InexactEquals(aGridFields[(int)ii - 1, 1], "D"))
					Rt.AAdd(FilterList, Rt.CToD(Core.Space(10)));
			}

			// The second column of every row is taken as the id that positions the master tables.
			nideptid = (uint)FilterList[1];

			// Every later read from oIvMaster in this iteration comes from the record this seek
			// leaves current.
			oIvMaster.Seek(nideptid, false, false);

			if (nBKEY != 0)
			{
				FilterList[(int)nBKEY - 1] = Trimmed(oIvMaster, FormFieldSymbols._fkey);
			}

			if (nBPREF != 0)
			{
				FilterList[(int)nBPREF - 1] = Trimmed(oIvMaster, FormFieldSymbols._fpref);
				FilterList[(int)nBFIRST - 1] = Trimmed(oIvMaster, FormFieldSymbols._ffirst);
				FilterList[(int)nBMIDDLE - 1] = Trimmed(oIvMaster, FormFieldSymbols._fmiddle);
				FilterList[(int)nBLAST - 1] = Trimmed(oIvMaster, FormFieldSymbols._flast);
				FilterList[(int)nBSUFF - 1] = Trimmed(oIvMaster, FormFieldSymbols._fsuff);
				FilterList[(int)nBSPOUSE - 1] = Trimmed(oIvMaster, FormFieldSymbols._fspouse);
				FilterList[(int)nBGREETING - 1] = Trimmed(oIvMaster, FormFieldSymbols._fgreeting);
			}

			if (nBPHONE1 != 0)
			{
				FilterList[(int)nBPHONE1 - 1] = Trimmed(oIvMaster, FormFieldSymbols._ft1);
				FilterList[(int)nBPHONE2 - 1] = Trimmed(oIvMaster, FormFieldSymbols._ft2);
			}

			if (nBEMPL != 0)
			{
				FilterList[(int)nBEMPL - 1] = Trimmed(oIvMaster, FormFieldSymbols._fcompany);
			}

			if (nBTITLE != 0)
			{
				FilterList[(int)nBTITLE - 1] = Trimmed(oIvMaster, FormFieldSymbols._ftitle);
			}

			if (nBADDR1 != 0)
			{
				// A BPOS value of "2" takes the hwm value from _fehw. In that case the address is
				// filled from oIvMastr2 in the next block. Any other value takes _fahw and the
				// address from oIvMaster.
				if (__Usual.__InexactEquals(FilterList[(int)nBPOS - 1], "2"))
				{
					FilterList[(int)nBHWM - 1] = oIvMaster.FIELDGET(FormFieldSymbols._fehw);
				}
				else
				{
					FilterList[(int)nBHWM - 1] = oIvMaster.FIELDGET(FormFieldSymbols._fahw);
					FilterList[(int)nBADDR1 - 1] = Trimmed(oIvMaster, FormFieldSymbols._faddr1);
					FilterList[(int)nBADDR2 - 1] = Trimmed(oIvMaster, FormFieldSymbols._faddr2);
				}
			}

			// Because && binds tighter than ||, oIvMastr2 is sought when a second email column
			// exists or when the row is a BPOS "2" address row. Its fields are copied only if the
			// seek finds the id.
			if ((nBEMAIL2 > 0 || nBADDR1 > 0 && __Usual.__InexactEquals(FilterList[(int)nBPOS - 1], "2"))
				&& (bool)oIvMastr2.Seek(nideptid, false, false))
			{
				if (nBEMAIL2 != 0)
				{
					FilterList[(int)nBEMAIL2 - 1] = Trimmed(oIvMastr2, FormFieldSymbols._femail);
				}

				if (nBADDR1 > 0 && __Usual.__InexactEquals(FilterList[(int)nBPOS - 1], "2"))
				{
					FilterList[(int)nBADDR1 - 1] = Trimmed(oIvMastr2, FormFieldSymbols._faddr1);
					FilterList[(int)nBADDR2 - 1] = Trimmed(oIvMastr2, FormFieldSymbols._faddr2);
				}
			}

			if (nBPHONE1 + nBEMAIL1 != 0)
			{
				if (nBPHONE1 != 0)
				{
					FilterList[(int)nBPHONE3 - 1] = Trimmed(oIvMaster, FormFieldSymbols._ft3);
					FilterList[(int)nBCELL - 1] = Trimmed(oIvMaster, FormFieldSymbols._fcell);
					FilterList[(int)nBFAX - 1] = Trimmed(oIvMaster, FormFieldSymbols._ffax);
				}

				if (nBEMAIL1 != 0)
				{
					FilterList[(int)nBEMAIL1 - 1] = Trimmed(oIvMaster, FormFieldSymbols._femail);
				}
			}

			// The second email is taken from oIvMastr2 whenever that table holds the id, whatever
			// the BPOS value.
			if (nBEMAIL2 > 0 && (bool)oIvMastr2.Seek(nideptid, false, false))
			{
				FilterList[(int)nBEMAIL2 - 1] = Trimmed(oIvMastr2, FormFieldSymbols._femail);
			}

			// The website comes from oIvMasSup only when the id is found. Otherwise the column
			// keeps what the first pass put there.
			if (nBWEBSITE != 0)
			{
				if ((bool)oIvMasSup.Seek(nideptid, false, false))
				{
					FilterList[(int)nBWEBSITE - 1] = Trimmed(oIvMasSup, FormFieldSymbols._fwebsite);
				}
			}

			if (nBMUNTWP != 0)
			{
				FilterList[(int)nBPARTY - 1] = Trimmed(oIvMaster, FormFieldSymbols._fparty);
				FilterList[(int)nBMUNTWP - 1] = Trimmed(oIvMaster, FormFieldSymbols._fmuntwp);
				FilterList[(int)nBWARD - 1] = Trimmed(oIvMaster, FormFieldSymbols._fward);
				FilterList[(int)nBPCT - 1] = Trimmed(oIvMaster, FormFieldSymbols._fpct);
				FilterList[(int)nBGENDER - 1] = Trimmed(oIvMaster, FormFieldSymbols._fsex);

				// The birth date is read as a YYYYMMDD string. For example, "19650314" gives year
				// "1965" and month XNum2Month("03"). The day is Val("14") = 14, passed to NtoC
				// with width 2 and no decimals and then left-trimmed.
				if (!Rt.Empty(oIvMaster.FIELDGET(FormFieldSymbols._fdob)))
				{
					FilterList[(int)nBDOB - 1] = Trimmed(oIvMaster, FormFieldSymbols._fdob);
					FilterList[(int)nBYEAR - 1] = Core.RTrim(Core.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 1, 4));
					FilterList[(int)nBMONTH - 1] = Core.RTrim(ZipCodes.Functions.XNum2Month(Core.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 5, 2), false));
					FilterList[(int)nBDAY - 1] = Core.LTrim(ZipCodes.Functions.NtoC((__Float)Rt.Val(Core.SubStr3((string)oIvMaster.FIELDGET(FormFieldSymbols._fdob), 7, 2)), 2, 0));
				}
			}

			if (nBVOTES + nBPOLL != 0)
			{
				// The scan starts at the first BFE column, or at the first BPQ column when there
				// is no BFE column. It runs over consecutive BFE or BPQ columns and stops at the
				// first column that is neither.
				for (uint ii = nBVOTES > 0 ? nBVOTES : nBPOLL; ii <= nI; ii++)
				{
					if (__Usual.__InexactEquals(aGridFields[(int)ii - 1, 0], "BFE"))
						voteField = FormFieldSymbols._fvotes;
					else if (__Usual.__InexactEquals(aGridFields[(int)ii - 1, 0], "BPQ"))
						voteField = FormFieldSymbols._fpoll;
					else
						break;

					// The number after the three-letter prefix picks one character of the master's
					// votes or poll string. For example, column "BFE3" gives Val("3") = 3 and
					// copies the third character of _fvotes.
					nVal = (uint)Rt.Val(Core.SubStr2((string)aGridFields[(int)ii - 1, 0], 4));
					FilterList[(int)ii - 1] = Core.SubStr3((string)oIvMaster.FIELDGET(voteField), nVal, 1);
				}
			}

			if (nBHOUSENUM != 0)
			{
				string evenOdd;
				if (!Rt.Empty(oIvMaster.FIELDGET(FormFieldSymbols._fhousenum)))
				{
					string houseNum = Trimmed(oIvMaster, FormFieldSymbols._fhousenum);
					// The last character of the trimmed house number is looked up in "02468". For
					// example, "123" ends in "3" and gives "O", and "48" gives "E". A blank house
					// number takes the else branch and is marked "E".
					evenOdd = Core.Instr(Core.SubStr3(houseNum, Core.SLen(houseNum), 1), "02468") ? "E" : "O";
				}
				else
				{
					evenOdd = "E";
				}

				FilterList[(int)nBEVENODD - 1] = evenOdd;
				FilterList[(int)nBHOUSENUM - 1] = Trimmed(oIvMaster, FormFieldSymbols._fhousenum);
				FilterList[(int)nBHSUFFIX - 1] = Trimmed(oIvMaster, FormFieldSymbols._fhsuffix);
				FilterList[(int)nBSTRDIR - 1] = Trimmed(oIvMaster, FormFieldSymbols._fstrdir);
				FilterList[(int)nBSTREET - 1] = Trimmed(oIvMaster, FormFieldSymbols._fstreet);
				FilterList[(int)nBSTRTYPE - 1] = Trimmed(oIvMaster, FormFieldSymbols._fstrtype);
				FilterList[(int)nBSTRPOST - 1] = Trimmed(oIvMaster, FormFieldSymbols._fstrpost);
				FilterList[(int)nBAPT - 1] = Trimmed(oIvMaster, FormFieldSymbols._fapt);
			}

			if (nBOCCU != 0)
			{
				FilterList[(int)nBOCCU - 1] = oIvMaster.FIELDGET(FormFieldSymbols._foccu);
			}

			// With worker or contact columns present, BTYPE chooses the source of the description.
			// For C, E, V and W, the server is moved to the record number held in BRECORD and its
			// _odesc field is copied. For G, the description is looked up by BCODE through
			// XSayDesc. Any other type leaves the description column as it was.
			if (lRepWrk)
			{
				if (__Usual.__InexactEquals(FilterList[(int)nBTYPE - 1], "C"))
				{
					oIvRopnKsh.GoTo(FilterList[(int)nBRECORD - 1]);
					FilterList[(int)nBDESC - 1] = Trimmed(oIvRopnKsh, FormFieldSymbols._odesc);
				}
				else if (__Usual.__InexactEquals(FilterList[(int)nBTYPE - 1], "E"))
				{
					ExpenseServer.GoTo(FilterList[(int)nBRECORD - 1]);
					FilterList[(int)nBDESC - 1] = Trimmed(ExpenseServer, FormFieldSymbols._odesc);
				}
				else if (__Usual.__InexactEquals(FilterList[(int)nBTYPE - 1], "G"))
				{
					FilterList[(int)nBDESC - 1] = ZipCodes.Functions.XSayDesc("G", (string)FilterList[(int)nBCODE - 1], oIvComKsh);
				}
				else if (__Usual.__InexactEquals(FilterList[(int)nBTYPE - 1], "V"))
				{
					VoterServer.GoTo(FilterList[(int)nBRECORD - 1]);
					FilterList[(int)nBDESC - 1] = Trimmed(VoterServer, FormFieldSymbols._odesc);
				}
				else if (__Usual.__InexactEquals(FilterList[(int)nBTYPE - 1], "W"))
				{
					oIvWopnKsh.GoTo(FilterList[(int)nBRECORD - 1]);
					FilterList[(int)nBDESC - 1] = Trimmed(oIvWopnKsh, FormFieldSymbols._odesc);
				}
			}

			Rt.AAdd(aDataArray, FilterList);

			// Skipping before advancing the bar keeps the bar's count equal to the number of rows
			// appended.
			oIvSeaxxx.Skip(1);

			oDCPrintBar.Advance(1);
		}

		// After this loop FilterList refers to the last stored row. If no rows were built, it
		// keeps its previous value.
		for (uint ii = 1; ii <= Rt.ALen(aDataArray); ii++)
		{
			FilterList = (__Array)aDataArray[(int)ii - 1];
		}

		// Callers get NIL and read the results from aStructure and aDataArray.
		return __Usual._NIL;
	}
}
