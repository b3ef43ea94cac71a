/*
 * Builds the New York export file from the transaction table and also drives the printed report.
 * NYOutput reads the transaction records from first to last in the order it sets. For each record
 * it seeks the matching master entry by file number and writes one line of quoted, comma-separated
 * fields. It then copies the finished CSV to the name that must be submitted and shows that name
 * in the parent window. NYPmtType turns a one-character payment code into a three-letter type,
 * checking the current transaction record first. NYPrn prints the cover, the schedules and the
 * summary, in that order.
 */
using System;
using XSharp;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class NYRepPrint : StateRepPrint
{
	public virtual unsafe __Usual NYOutput(params __Usual[] args)
	{
		string cForm = "";
		int nFileNum;
		string cSep = "\",\"";
		string cElection = "";
		string cEntityType = "";

		// DToS gives YYYYMMDD, so SubStr3 from position 3 takes the two-digit year. For example,
		// dDate2 of 15 July 2023 with report type J gives "<cmte>.23J", which becomes
		// "<cmte>.23J.A" for an amendment.
		cFilename = GLOcDCLPPATH + AllTrim(cCmteID) + ".CSV";
		cSubmit = GLOcDCLPPATH + AllTrim(cCmteID) + "." + SubStr3(DToS(dDate2), 3, 2) + cRptType;
		if (lAmendment)
		{
			cSubmit += ".A";
		}

		cElection = Space(0);
		// Instr(needle, haystack) tests whether cRptType is contained in "ABC", so report types A,
		// B and C all count as primary.
		if (Instr(cRptType, "ABC"))
		{
			cElection = DToC(dElectDate) + "|Primary";
		}
		else if (Instr(cRptType, "DEF"))
		{
			cElection = DToC(dElectDate) + "|General";
		}
		else if (Instr(cRptType, "GHI"))
		{
			cElection = DToC(dElectDate) + "|Special";
		}
		else if (cRptType == "J")
		{
			// A January report names the 15 January of its own year; any other month names the
			// next one. For example, dDate2 in December 2023 gives "01/15/2024|JAN".
			if (Month(dDate2) == 1)
			{
				cElection = "01/15/" + Str2((__Float)Year(dDate2), 4) + "|JAN";
			}
			else
			{
				cElection = "01/15/" + Str2((__Float)(Year(dDate2) + 1), 4) + "|JAN";
			}
		}
		else if (cRptType == "K")
		{
			cElection = "07/15/" + Str2((__Float)Year(dDate2), 4) + "|JULY";
		}
		else if (cRptType == "L")
		{
			cElection = cElectYear + "|Off-Year";
		}

		// The election block is the last field on every line, so the trailing quote closes it. For
		// example, type K in 2023 gives [07/15/2023|JULY|K]".
		cElection = "[" + cElection + "|" + cRptType + "]\"";

		oFxHelp.Buffer = "Generating " + cFilename;
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "PBOutPut")), "Caption", cFilename);
		Send(IVarGet(oParentWD, "PBOutPut"), "Show");
		Send(IVarGet(oParentWD, "OutputFx"), "Show");

		IntPtr hFile = FCreate(cFilename);
		pHandle = (void*)hFile;

		DbServer oMst = (DbServer)oMaster;
		DbServer oEllelia = (DbServer)oDclxxx;

		oMst.SetOrder("FILE");
		oEllelia.SetOrder("ElleliaOrd01");
		oEllelia.GoTop();
		// Each pass writes one line and ends with Skip(1), so every record in the current order is
		// exported once.
		while (!(bool)oEllelia.EoF)
		{
			cForm = AllTrim((string)oEllelia.FIELDGET(FormSymbols._rptform));
			nFileNum = (int)Val((string)oEllelia.FIELDGET(FormSymbols._filenum));
			oMst.Seek(nFileNum, false, false);

			cEntityType = Space(0);
			// An entity type is worked out only for forms C and D; every other form leaves it
			// empty.
			if (cForm == "C")
			{
				if (Instr("LLC", Upper((string)oMst.FIELDGET(FormSymbols._fcompany))))
				{
					cEntityType = "LLC";
				}
				else if (Instr((string)oMst.FIELDGET(FormSymbols._ftype), "UPMK"))
				{
					cEntityType = "PAC";
				}
				else if (Instr((string)oMst.FIELDGET(FormSymbols._ftype), "OYSG"))
				{
					cEntityType = "PLC";
				}
				else
				{
					cEntityType = "OTH";
				}
			}
			else if (cForm == "D")
			{
				if (__Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._category), "UNI"))
				{
					cEntityType = "UNIT";
				}
				else if (Instr((string)oMst.FIELDGET(FormSymbols._ftype), "NF"))
				{
					cEntityType = "CAN";
				}
				else if (__Usual.__InexactEquals(oMst.FIELDGET(FormSymbols._ftype), "D"))
				{
					cEntityType = "FAM";
				}
				else if (Instr((string)oMst.FIELDGET(FormSymbols._fkey), "15") || __Usual.__InexactEquals(oMst.FIELDGET(FormSymbols._ftype), "I"))
				{
					cEntityType = "IND";
				}
				else if (__Usual.__InexactEquals(oMst.FIELDGET(FormSymbols._ftype), "L") || Instr("LLP", Upper((string)oMst.FIELDGET(FormSymbols._fcompany))))
				{
					cEntityType = "PART";
				}
				else if (Instr((string)oMst.FIELDGET(FormSymbols._ftype), "CW"))
				{
					cEntityType = "CORP";
				}
				else
				{
					cEntityType = "COMM";
				}
			}

			// The line opens with a quote, and cSep closes one field and opens the next. A bare
			// FWrite of cSep therefore writes an empty field, which keeps the column positions
			// fixed whatever the form.
			FWrite(hFile, "\"" + NoCommaStr(cCmteID) + cSep);
			FWrite(hFile, LTrim(cRptType) + cSep);
			FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._rptform)) + cSep);
			FWrite(hFile, cElectYear + cSep);
			FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._trans)) + cSep);
			FWrite(hFile, DToC((__Date)oEllelia.FIELDGET(FormSymbols._itemdate)) + cSep);
			FWrite(hFile, cSep);
			if (cForm == "A")
			{
				if (__Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._category), "UNI"))
				{
					FWrite(hFile, "UNIT");
				}
				else
				{
					FWrite(hFile, "A");
				}
			}
			else if (cForm == "C")
			{
				FWrite(hFile, cEntityType);
			}
			else if (cForm == "D")
			{
				FWrite(hFile, cEntityType);
			}

			FWrite(hFile, cSep);
			if (cForm == "D")
			{
				if (__Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._category), "UNI"))
				{
					FWrite(hFile, "UNIT");
				}
				else
				{
					FWrite(hFile, RTrim((string)oEllelia.FIELDGET(FormSymbols._category)));
				}
			}

			FWrite(hFile, cSep);
			// Names are written for forms B through Q and for form A records whose category is
			// UNI; other form A lines leave the field blank.
			if (Instr(cForm, "BCDEFGHIJKLMNOPQ") || cForm == "A" && __Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._category), "UNI"))
			{
				FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._name)) + cSep);
			}
			else
			{
				FWrite(hFile, cSep);
			}
			if (cForm == "A")
			{
				FWrite(hFile, XReduce(NoCommaStr((string)oMst.FIELDGET(FormSymbols._ffirst)), 10, true, false) + cSep);
				FWrite(hFile, NoCommaStr(SubStr3((string)oMst.FIELDGET(FormSymbols._fmiddle), 1, 1)) + cSep);
				FWrite(hFile, XReduce(NoCommaStr((string)oMst.FIELDGET(FormSymbols._flast)), 15, true, false) + cSep);
			}
			else
			{
				// Non-A forms fill the first-name, middle-initial and last-name columns with three
				// empty fields.
				FWrite(hFile, "\",\"\",\"\",\"");
			}

			FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._address1)) + cSep);
			FWrite(hFile, XReduce(NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._city)), 15, true, false) + cSep);
			FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._state)) + cSep);
			FWrite(hFile, SubStr3((string)oEllelia.FIELDGET(FormSymbols._zip), 1, 5) + cSep);
			if (Instr(cForm, "ABCFGHJMPQ"))
			{
				FWrite(hFile, (string)oEllelia.FIELDGET(FormSymbols._form) + cSep);
			}
			else
			{
				FWrite(hFile, cSep);
			}
			FWrite(hFile, cSep);
			// An R-DET item on form F reports an amount of 0.0, and its memo text goes into the
			// purpose column further down.
			if (cForm == "F" && __Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._itemcode), "R-DET"))
			{
				FWrite(hFile, "0.0" + cSep);
			}
			else
			{
				FWrite(hFile, LTrim(Str3((__Float)oEllelia.FIELDGET(FormSymbols._amount), 12, 2)) + cSep);
			}
			FWrite(hFile, cSep);
			if (cForm == "D")
			{
				FWrite(hFile, XReduce(NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._purpose)), 36, true, false) + cSep);
			}
			else
			{
				FWrite(hFile, cSep);
			}
			FWrite(hFile, cSep);
			if (Instr(cForm, "F,N,O"))
			{
				FWrite(hFile, RTrim((string)oEllelia.FIELDGET(FormSymbols._itemcode)) + cSep);
			}
			else
			{
				FWrite(hFile, cSep);
			}
			FWrite(hFile, cSep);
			if (Instr(cForm, "FNO") && __Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._itemcode), "OTHER"))
			{
				FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._purpose)));
			}

			if (cForm == "F" && __Usual.__InexactEquals(oEllelia.FIELDGET(FormSymbols._itemcode), "R-DET"))
			{
				FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._memotext)));
			}
			FWrite(hFile, cSep);
			if (Instr(cForm, "GH"))
			{
				FWrite(hFile, NoCommaStr((string)oEllelia.FIELDGET(FormSymbols._form)) + cSep);
			}
			else
			{
				FWrite(hFile, cSep);
			}
			FWrite(hFile, cSep);
			// After the per-form fields come fixed trailer fields: the program tag, the creation
			// date and time, the PIN, the format version and the election block.
			FWrite(hFile, "FilpacNY\",\"");
			FWrite(hFile, DToC(Today()) + Space(1) + Time24() + cSep);
			FWrite(hFile, cSep);
			FWrite(hFile, NoCommaStr(cPIN) + cSep);
			FWrite(hFile, cSep);
			FWrite(hFile, "v5.1\",\"");
			FWrite(hFile, cElection + "\r\n");
			oEllelia.Skip(1);
		}

		FClose(hFile);
		// The copy is made after FClose so that the submitted file holds the complete output.
		FCopy(cFilename, cSubmit);

		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "FxInfo")), "CurrentText", "The file that must be submitted is " + cSubmit + ", which is merely a copy of the output file below.");
		Send(IVarGet(oParentWD, "FxInfo"), "Show");

		// StrTran with no replacement removes the data path, so the message shows only the bare
		// file name.
		oFxHelp.Buffer = "Finished with output.  Make sure that the file submitted is named " + StrTran(cSubmit, GLOcDCLPPATH);
		return true;
	}

	public virtual __Usual NYPmtType(params __Usual[] args)
	{
		int nArgs = args != null ? args.Length : 0;
		__Usual cCCI = nArgs >= 1 ? args[0] : __Usual._NIL;
		string cPmtType = "";

		// This reads the current record of the transaction server, so the caller must have
		// positioned it already. A UNI category overrides whatever payment code is passed.
		if (__Usual.__InexactEquals(((DataServer)oDclxxx).FIELDGET(FormSymbols._category), "UNI"))
		{
			return "UNIT";
		}
		else
		{
			// Known codes map to C→CHK, $→CSH, V→CCD, P→PPL and W→WXF; any other code, including
			// NIL when no argument is given, becomes OTH.
			if (__Usual.__InexactEquals(cCCI, "C"))
			{
				cPmtType = "CHK";
			}
			else if (__Usual.__InexactEquals(cCCI, "$"))
			{
				cPmtType = "CSH";
			}
			else if (__Usual.__InexactEquals(cCCI, "V"))
			{
				cPmtType = "CCD";
			}
			else if (__Usual.__InexactEquals(cCCI, "P"))
			{
				cPmtType = "PPL";
			}
			else if (__Usual.__InexactEquals(cCCI, "W"))
			{
				cPmtType = "WXF";
			}
			else
			{
				cPmtType = "OTH";
			}
			return cPmtType;
		}
	}

	public virtual __Usual NYPrn(params __Usual[] args)
	{
		NYCover();
		((DbServer)oDclxxx).SetOrder("ELLELIAOrd01");
		NYSchedules();
		NYSummary();
		return true;
	}
}
