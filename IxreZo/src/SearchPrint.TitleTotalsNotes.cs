/*
 * Prints parts of a search report. SkipBar moves the data server and the progress bar by the same
 * amount. SetTitle picks cTitle from nFormat, cFirst and cKeyStr. SayTotPrn draws boxed receipt
 * and disbursement totals on the current line. SayNotes joins a client's note records into one
 * wrapped text block. The constructor turns null string fields into empty strings after the base
 * constructor runs.
 */
using XSharp;
using XSharp.Internal;

public partial class SearchPrint : XPrintBase
{
	[ClipperCallingConvention(new string[] { "nSkip" })]
	public virtual __Usual SkipBar(params __Usual[] x)
	{
		// With no arguments, nSkip stays NIL. The same value goes to both Skip and Advance, so the
		// bar moves in step with the record pointer.
		int nArgs = x != null ? x.Length : 0;
		__Usual nSkip = nArgs >= 1 ? x[0] : __Usual._NIL;
		oServer.Skip(nSkip);
		oPrintBar.Advance(nSkip);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SetTitle(params __Usual[] x)
	{
		// The order of checks sets precedence. nFormat 8 wins over any cFirst value, and cKeyStr
		// is looked at only when cFirst matches none of the five letters.
		if (nFormat == 8)
		{
			cTitle = "Phone Sheets";
		}
		else if (XSharp.RT.Functions.__StringEquals(cFirst, "C"))
		{
			cTitle = "Contributor Search";
		}
		else if (XSharp.RT.Functions.__StringEquals(cFirst, "E"))
		{
			cTitle = "Disbursement Search";
		}
		else if (XSharp.RT.Functions.__StringEquals(cFirst, "G"))
		{
			cTitle = "List Search";
		}
		else if (XSharp.RT.Functions.__StringEquals(cFirst, "V"))
		{
			cTitle = "Contact Search";
		}
		else if (XSharp.RT.Functions.__StringEquals(cFirst, "W"))
		{
			cTitle = "Worker Search";
		}
		else
		{
			// cKeyStr is compared with plain C# equality, unlike the runtime string compare used
			// for cFirst. A value other than "1", "2" or "4" leaves cTitle unchanged.
			if (cKeyStr == "1")
			{
				cTitle = "Master File Search";
			}
			else if (cKeyStr == "2")
			{
				cTitle = "PAC/Company Search";
			}
			else if (cKeyStr == "4")
			{
				cTitle = "Vendor Search";
			}
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SayTotPrn(params __Usual[] x)
	{
		// Each box takes three rows, so PageHeader is called first when fewer than three rows
		// remain before nMaxLin.
		if (nLineNo > nMaxLin - 3)
		{
			PageHeader();
		}
		int nAdd;
		// The receipts box sits at the left, from nBegCol-1 to nBegCol+35. With nLineNo 40, it
		// spans rows 40 to 42 and the text goes on row 41.
		if (nCRTot != (__Float)0)
		{
			nAdd = nLineNo;
			DrawBox(nAdd, nBegCol - 1, nAdd + 2, nBegCol + 35, 0.5);
			nAdd++;
			FcSay(nAdd, nBegCol + 1, "Total Receipts: ", __Usual._NIL, 1, false, false, 32);
			FnSay(nAdd, nBegCol + 16, nCRTot, "$99,999,999.99", 2, true, false, 32);
			FcSay(nAdd, nBegCol + 19, "Year-to-Date: ", __Usual._NIL, 1, false, false, 32);
			FnSay(nAdd, nBegCol + 34, nCRYTD, "$99,999,999.99", 2, true, false, 32);
		}
		if (nDRTot != (__Float)0)
		{
			nAdd = nLineNo;
			// The disbursements box uses the same starting row as the receipts box but is anchored
			// to nEndCol. Both boxes therefore share one band of rows.
			DrawBox(nAdd, nEndCol - 41, nAdd + 2, nEndCol, 0.5);
			nAdd++;
			FcSay(nAdd, nEndCol - 39, "Total Disbursements: ", __Usual._NIL, 1, false, false, 32);
			FnSay(nAdd, nEndCol - 20, nDRTot, "$99,999,999.99", 2, true, false, 32);
			FcSay(nAdd, nEndCol - 17, "Year-to-Date:", __Usual._NIL, 1, false, false, 32);
			FnSay(nAdd, nEndCol - 2, nDRYTD, "$99,999,999.99", 2, true, false, 32);
		}
		// The line counter moves down by three only once, and only if at least one box was
		// printed. Two zero totals print nothing.
		if (nCRTot != (__Float)0 || nDRTot != (__Float)0)
		{
			AddLine(3);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SayNotes(params __Usual[] x)
	{
		string cData = "";
		// Note records for a client share the key "M" plus the client number formatted by Str2 to
		// width 7.
		string cKey = "M" + XSharp.RT.Functions.Str2((__Float)nClient, 7u);
		if ((bool)oNoteKsh.Seek(cKey, false, false))
		{
			cData = XSharp.Core.Functions.AllTrim((string)oNoteKsh.FIELDGET(FormFieldSymbols._npad));
			oNoteKsh.Skip(1);
			// The loop reads the following records while their nkey plus nano still matches cKey
			// and the end of file is not reached. Each trimmed npad is added after a single space.
			while (__Usual.__InexactEquals(oNoteKsh.FIELDGET(FormFieldSymbols._nkey) + oNoteKsh.FIELDGET(FormFieldSymbols._nano), cKey) && !(bool)oNoteKsh.EoF)
			{
				cData += XSharp.Core.Functions.Space(1u) + XSharp.Core.Functions.AllTrim((string)oNoteKsh.FIELDGET(FormFieldSymbols._npad));
				oNoteKsh.Skip(1);
			}
			// FMleSay wraps the text from column 9 to a width of nMaxUnt-10 and returns the next
			// free line. If Seek finds nothing, nLineNo is left as it was.
			nLineNo = (int)FMleSay(nLineNo, 9, cData, nMaxUnt - 10, 1, false, false, 32);
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public SearchPrint(params __Usual[] x) : base(x)
	{
		// A value already set is kept; only a null becomes "". This lets later concatenation and
		// comparisons on these fields run without null checks.
		cFType = cFType ?? "";
		cFirst = cFirst ?? "";
		cKeyStr = cKeyStr ?? "";
		cKey = cKey ?? "";
		cClient = cClient ?? "";
		cHomeWork = cHomeWork ?? "";
		cSIndex = cSIndex ?? "";
		cTPhone1 = cTPhone1 ?? "";
		cTPhone2 = cTPhone2 ?? "";
		cTPhone3 = cTPhone3 ?? "";
		cTPhone4 = cTPhone4 ?? "";
		cPPhone1 = cPPhone1 ?? "";
		cPPhone2 = cPPhone2 ?? "";
		cPPhone3 = cPPhone3 ?? "";
		cPPhone4 = cPPhone4 ?? "";
		Nameline = Nameline ?? "";
		F_PREF = F_PREF ?? "";
		F_SOY = F_SOY ?? "";
		F_ADI = F_ADI ?? "";
		F_MNAME = F_MNAME ?? "";
		F_SUFF = F_SUFF ?? "";
		F_ADDR1 = F_ADDR1 ?? "";
		F_ADDR2 = F_ADDR2 ?? "";
		F_CTY = F_CTY ?? "";
		F_STATE = F_STATE ?? "";
		F_ZIP = F_ZIP ?? "";
		phoneValue1 = phoneValue1 ?? "";
		phoneValue2 = phoneValue2 ?? "";
		F_GREETING = F_GREETING ?? "";
		F_LOG = F_LOG ?? "";
		F_SPOUSE = F_SPOUSE ?? "";
		F_MUNTWP = F_MUNTWP ?? "";
		F_WARD = F_WARD ?? "";
		Precinct = Precinct ?? "";
		F_TRACT = F_TRACT ?? "";
		F_BLOCK = F_BLOCK ?? "";
		F_SSN = F_SSN ?? "";
		F_AHW = F_AHW ?? "";
		F_EHW = F_EHW ?? "";
		F_EMPL = F_EMPL ?? "";
		F_EMPADD = F_EMPADD ?? "";
		F_EMPADD2 = F_EMPADD2 ?? "";
		F_EMPCTY = F_EMPCTY ?? "";
		F_EMPST = F_EMPST ?? "";
		F_EMPZIP = F_EMPZIP ?? "";
		F_TITLE = F_TITLE ?? "";
		F_LOOKUP = F_LOOKUP ?? "";
		F_COMPANY = F_COMPANY ?? "";
		F_TEL = F_TEL ?? "";
		F_FAX = F_FAX ?? "";
		F_ACC = F_ACC ?? "";
		F_CONT = F_CONT ?? "";
		F_SPONSOR = F_SPONSOR ?? "";
		F_TYPE = F_TYPE ?? "";
		T_PREF = T_PREF ?? "";
		T_ADI = T_ADI ?? "";
		T_SOY = T_SOY ?? "";
		T_GREETING = T_GREETING ?? "";
		T_TITLE = T_TITLE ?? "";
		T_ADDR1 = T_ADDR1 ?? "";
		T_ADDR2 = T_ADDR2 ?? "";
		T_CITY = T_CITY ?? "";
		T_STATE = T_STATE ?? "";
		T_ZIP = T_ZIP ?? "";
		F_EMAIL = F_EMAIL ?? "";
		F_DOB = F_DOB ?? "";
		F_OPWARN = F_OPWARN ?? "";
		F_MAIL = F_MAIL ?? "";
		F_OPTIONS = F_OPTIONS ?? "";
		cGender = cGender ?? "";
		cRelation = cRelation ?? "";
		cParty = cParty ?? "";
		cPartyDesc = cPartyDesc ?? "";
		cCounty = cCounty ?? "";
		cCountyDesc = cCountyDesc ?? "";
		cOcc = cOcc ?? "";
		cOccu = cOccu ?? "";
	}

	/// <summary>
	/// These are static, so all instances share one copy of each. Each starts as an empty string.
	/// </summary>
	internal static string SpareText1 = "";
	internal static string SpareText2 = "";
	internal static string SpareText3 = "";
	internal static string SpareText4 = "";
	internal static string SpareText5 = "";
	internal static string SpareText6 = "";
	internal static string SpareText7 = "";
	internal static string SpareText8 = "";
}
