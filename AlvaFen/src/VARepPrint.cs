/*
 * Prints the VA state schedule headers for itemized receipts and disbursements reports, built on
 * the shared StateRepPrint base. InitValues pads its arguments for the base setup, then sets the
 * landscape style, the state code and the version. PageHeader picks a schedule title, hands it to
 * the base header, and then writes the column labels or committee details for that schedule.
 * DeadLineDateStr maps the report code typed on the parent window to a fixed eight-digit deadline
 * string and falls back to today's date.
 */
using XSharp;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

/// <summary>
/// The VARepPrint Class prints Virginia state fields for itemized receipts and disbursements reports.
/// </summary>
public partial class VARepPrint : StateRepPrint
{
	/// <summary>
	/// Holds whatever DateCode was last given; DateCode is write-only, so this field is the only
	/// place the value is kept.
	/// </summary>
	private string cDateCode;
	/// <summary>
	/// File name shown on the cover page header as the file the report contents were saved to.
	/// </summary>
	private string cOutFile;
	/// <summary>
	/// Set to "1" by InitValues.
	/// </summary>
	private string cVersion;
	private __Float nSumInkI;
	private __Float nSumInkU;
	private __Float nSumContI;
	private __Float nSumContU;
	private __Float nSumDisb;
	private __Float nInterest;
	private uint nTotContI;
	private uint nTotContU;
	private uint totalInkIndividual;
	private uint inKindUnitemizedCount;
	private __Float nLoansBeg;
	private __Float nLoansPaid;
	private __Float nSurplus;
	/// <summary>
	/// Column offsets passed as the column argument to FcSay in PageHeader; each schedule places
	/// its header labels at these positions.
	/// </summary>
	private int nAddrCol;	// Address
	private int nEmplCol;	// Place of Business
	private int nDescCol;	// Description
	private int nDateCol;	// Dt rec'd
	private int nAmtCol;	// Amt rec'd
	/// <summary>
	/// Column used for the "Aggregate" label on schedules A and B.
	/// </summary>
	private int nAggrCol;

	/// <summary>
	/// Write-only property; the untyped value is cast to string and stored in cDateCode.
	/// </summary>
	public virtual __Usual DateCode
	{
		set
		{
			cDateCode = (string)value;
		}
	}

	/// <summary>
	/// The attribute lists "cRptForm" as the parameter name, but the method never reads args; the
	/// report code always comes from the parent window.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "cRptForm" })]
	public virtual __Usual DeadLineDateStr(params __Usual[] args)
	{
		string cRptForm;

		// Stays empty only until one branch below assigns it; every path, including the fallback,
		// sets a value before the return.
		string cReturn = "";
		// Reads the Buffer of the parent window's ReportCodeSLE control, then trims and uppercases
		// it, so a code typed in lowercase or with padding still matches the uppercase keys below.
		cRptForm = CoreFunctions.Upper(CoreFunctions.AllTrim((string)RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "ReportCodeSLE")), "Buffer")));
		if (cRptForm == "JANPJ18_05")
			cReturn = "01182005";
		else if (cRptForm == "APRN15_05")
			cReturn = "04152005";
		else if (cRptForm == "APRP15_05")
			cReturn = "04152005";
		else if (cRptForm == "JUNN06_05")
			cReturn = "06062005";
		else if (cRptForm == "JUL15_05")
			cReturn = "07152005";
		else if (cRptForm == "JULN15_05")
			cReturn = "07152005";
		else if (cRptForm == "JULP15_05")
			cReturn = "07152005";
		else if (cRptForm == "SEPN15_05")
			cReturn = "09152005";
		else if (cRptForm == "OCTN15_05")
			cReturn = "10152005";
		else if (cRptForm == "OCTP17_05")
			cReturn = "10172005";
		else if (cRptForm == "OCTN31_05")
			cReturn = "10312005";
		else if (cRptForm == "DECN08_05")
			cReturn = "12082005";

		else if (cRptForm == "JAN15_06")
			cReturn = "01152006";
		else if (cRptForm == "JANN15_06")
			cReturn = "01152006";
		else if (cRptForm == "JANP17_06")
			cReturn = "01172006";
		else if (cRptForm == "APRN16_07")
			cReturn = "04162007";
		else if (cRptForm == "APRN17_06")
			cReturn = "04172006";
		else if (cRptForm == "APRP17_06")
			cReturn = "04172006";
		else if (cRptForm == "JUNN05_06")
			cReturn = "06052006";
		else if (cRptForm == "JUL17_06")
			cReturn = "07172006";
		else if (cRptForm == "JULN17_06")
			cReturn = "07172006";
		else if (cRptForm == "JULP17_06")
			cReturn = "07172006";
		else if (cRptForm == "SEPN15_06")
			cReturn = "09152006";
		else if (cRptForm == "OCTN17_06")
			cReturn = "10172006";
		else if (cRptForm == "OCTP17_06")
			cReturn = "10172006";
		else if (cRptForm == "OCTN30_06")
			cReturn = "10302006";
		else if (cRptForm == "DECN04_06")
			cReturn = "12042006";

		else if (cRptForm == "JAN16_07")
			cReturn = "01162007";
		else if (cRptForm == "JANN16_07")
			cReturn = "01162007";
		else if (cRptForm == "JANP16_07")
			cReturn = "01162007";
		else if (cRptForm == "APRP16_07")
			cReturn = "04162007";
		else if (cRptForm == "JUL16_07")
			cReturn = "07162007";
		else if (cRptForm == "JULN16_07")
			cReturn = "07162007";
		else if (cRptForm == "JULP16_07")
			cReturn = "07162007";
		else if (cRptForm == "JUNN04_07")
			cReturn = "06042007";

		else if (cRptForm == "SEPN17_07")
			cReturn = "09172007";
		else if (cRptForm == "OCTN16_07")
			cReturn = "10162007";
		else if (cRptForm == "OCTP16_07")
			cReturn = "10162007";
		else if (cRptForm == "OCTN29_07")
			cReturn = "10292007";
		else if (cRptForm == "DECN05_07")
			cReturn = "12052007";

		else if (cRptForm == "JAN15_08")
			cReturn = "01152008";
		else if (cRptForm == "JANN15_08")
			cReturn = "01152008";
		else if (cRptForm == "JANP15_08")
			cReturn = "01152008";

		else // Use today
			cReturn = RtFunctions.StrTran(new __Usual[] { RtFunctions.DToC(ZipCodes.Functions.XDateToday()), "/" });

		// Returns either a fixed eight-character string from the table or today's date with its
		// slashes removed; the fallback's layout follows the current DToC date format setting.
		return cReturn;
	}

	/// <summary>
	/// Set up initial values.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "oMaster", "oMastr2", "oMasSup", "oDclxxx", "oRopnKsh", "oEopnKsh", "oLogHis", "oComKsh", "oPrintBar", "oFxHelp" })]
	public override __Usual InitValues(params __Usual[] args)
	{
		// Copies the caller's arguments into an array of exactly ten slots, so the base receives
		// all ten named parameters. For example, three arguments fill slots 0 to 2, and slots 3 to
		// 9 become NIL; any arguments past the tenth are dropped.
		int count = args != null ? args.Length : 0;
		__Usual[] values = new __Usual[10];
		for (int i = 0; i < values.Length; i++)
			values[i] = i < count ? args[i] : __Usual._NIL;
		// The base setup runs first, so the style, state code and version assigned after it take
		// precedence over anything it sets.
		base.InitValues(values);

		// Landscape
		nStyle = 4;
		// State code used to identify this printer's report as VA.
		cRptState = "VA";
		cVersion = "1";

		return __Usual._NIL;
	}

	/// <summary>
	/// Set up report headers.
	/// </summary>
	[XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "cSchedule" })]
	public override __Usual PageHeader(params __Usual[] args)
	{
		// With no arguments, cSchedule is NIL and matches none of the names below; the title stays
		// empty and only the closing line and rule are printed.
		int count = args != null ? args.Length : 0;
		__Usual cSchedule = count >= 1 ? args[0] : __Usual._NIL;

		// Output schedule title.

		string cTitle = "";
		// Each schedule name is tested with an inexact comparison, and the letter codes carry a
		// trailing space, such as "A ". The first matching branch supplies the title that goes to
		// the base header.
		if (__Usual.__InexactEquals(cSchedule, "Cover Page"))
			cTitle = (string)cSchedule;
		else if (__Usual.__InexactEquals(cSchedule, "A "))
			cTitle = "Schedule A - Contributions over $100";
		else if (__Usual.__InexactEquals(cSchedule, "B "))
			cTitle = "Schedule B - In-kind Contributions over $100 in value";
		else if (__Usual.__InexactEquals(cSchedule, "C "))
			cTitle = "Schedule C - Rebates, Refunds and Interest";
		else if (__Usual.__InexactEquals(cSchedule, "D "))
			cTitle = "Schedule D - Itemization of Expenditures";
		else if (__Usual.__InexactEquals(cSchedule, "E "))
			cTitle = "Schedule E - Loans Received";
		else if (__Usual.__InexactEquals(cSchedule, "F "))
			cTitle = "Schedule F - Debts Remaining Unpaid";
		else if (__Usual.__InexactEquals(cSchedule, "G "))
			cTitle = "Schedule G - Statement of Funds";
		else if (__Usual.__InexactEquals(cSchedule, "H "))
			cTitle = "Schedule H - Summary - Receipts and Disbursements";
		else if (__Usual.__InexactEquals(cSchedule, "I "))
			cTitle = "Schedule I - Other Surplus Funds Paid Out";
		// The base header is written first, so the schedule-specific labels below start on the
		// line it leaves in nLineNo.
		base.PageHeader(new __Usual[] { cTitle });
		// Headers for each form.

		if (__Usual.__InexactEquals(cSchedule, "Cover Page"))
		{
			// The cover page shows the output file path plus a line stating that this file is
			// submitted to the State Board of Elections, instead of column labels.
			FcSay(new __Usual[] { nLineNo, nBegCol, "The contents of this report have been saved to " + cOutFile, __Usual._NIL, 1, true, false, 1 });
			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol, "This is the file that is submitted to the State Board of Elections.", __Usual._NIL, 1, true, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "A "))
		{
			// Schedule A uses a two-row header. "Employer, Occupation" goes above "Place of
			// Business" in the same column, and AddLine moves to the second row.
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Employer, Occupation", __Usual._NIL, 1, true, false, 1 });
			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nAddrCol, "Contributor", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Place of Business", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDateCol, "Date", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAmtCol, "Amount", __Usual._NIL, 2, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAggrCol, "Aggregate", __Usual._NIL, 2, true, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "B "))
		{
			// Schedule B puts two labels on each row of the employer and description columns:
			// employer above place of business, and in-kind service above the valuation basis.
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Employer, Occupation", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDescCol, "In Kind Service", __Usual._NIL, 1, true, false, 1 });
			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nAddrCol, "Contributor", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Place of Business", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDescCol, "Basis Used to Determine Value", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDateCol, "Date", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAmtCol, "Amount", __Usual._NIL, 2, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAggrCol, "Aggregate", __Usual._NIL, 2, true, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "C "))
		{
			// Schedule C needs only one header row, so AddLine is not called before these labels.
			FcSay(new __Usual[] { nLineNo, nAddrCol, "Full Name and Address of Payer", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDescCol, "Reason / Type of Payment", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDateCol, "Date", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAmtCol, "Amount", __Usual._NIL, 2, true, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "D "))
		{
			// The top row holds only "Name of Person" in the employer column; the second row pairs
			// it with "Authorizing Expenditure" in the same column.
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Name of Person", __Usual._NIL, 1, true, false, 1 });
			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol, "Person or Company Paid", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAddrCol, "Mailing Address of Payee", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDescCol, "Item or Service", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Authorizing Expenditure", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDateCol, "Date", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAmtCol, "Amount", __Usual._NIL, 2, true, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "E ") || __Usual.__InexactEquals(cSchedule, "F "))
		{
		}
		else if (CoreFunctions.Instr((string)cSchedule, "G H "))
		{
			// Instr tests whether cSchedule occurs inside "G H ", so "G " and "H " both reach this
			// branch and print the same committee block.
			FcSay(new __Usual[] { nLineNo, nBegCol, "Committee: ", __Usual._NIL, 1, true, false, 1 });
			// The committee name joins the trimmed EntitySLE buffer and the branch field read from
			// the global branch data server, separated by " - ".
			FcSay(new __Usual[] { nLineNo, nBegCol + 13,
				CoreFunctions.RTrim((string)RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "EntitySLE")), "Buffer")) + " - " +
				((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(new __Usual[] { FormSymbols._f20brn }),
				__Usual._NIL, 1, false, false, 1 });

			// The labels and values in this block use fixed columns such as 72, 84, 96, 44 and 64
			// rather than the column fields, so they keep their positions even if those fields
			// change.
			FcSay(new __Usual[] { nLineNo, 72, "Address: ", __Usual._NIL, 1, true, false, 1 });
			// The address joins the branch street, city, state and zip fields, each right-trimmed
			// and separated by single spaces.
			FcSay(new __Usual[] { nLineNo, 84,
				CoreFunctions.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(new __Usual[] { FormSymbols._f20street })) + " " +
				CoreFunctions.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(new __Usual[] { FormSymbols._f20city })) + " " +
				CoreFunctions.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(new __Usual[] { FormSymbols._f20st })) + " " +
				CoreFunctions.RTrim((string)((VO.DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(new __Usual[] { FormSymbols._f20zip })),
				__Usual._NIL, 1, false, false, 1 });

			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol, "Report Year:", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol + 13, RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "RptYearSLE")), "Buffer"), __Usual._NIL, 1, false, false, 1 });

			FcSay(new __Usual[] { nLineNo, 72, "Election Year:", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, 84 + 12, RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "ElectYearSLE")), "Buffer"), __Usual._NIL, 1, false, false, 1 });

			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol, "Report Description:", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol + 13, RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "ReportCodeSLE")), "Buffer"), __Usual._NIL, 1, false, false, 1 });
			FcSay(new __Usual[] { nLineNo, 44, "Amended Number:", __Usual._NIL, 1, true, false, 1 });
			// The amended number is the SequenceSLE buffer cast to a float, formatted three wide
			// by Str2 and left-trimmed. For example, a value of 2 prints as "2", not "  2".
			FcSay(new __Usual[] { nLineNo, 64, CoreFunctions.LTrim(RtFunctions.Str2((__Float)RtFunctions.IVarGet((object)__Usual.ToObject(RtFunctions.IVarGet((object)oParentWD, "SequenceSLE")), "Buffer"), 3u)), __Usual._NIL, 1, false, false, 1 });
			FcSay(new __Usual[] { nLineNo, 72, "Reporting Period:", __Usual._NIL, 1, true, false, 1 });
			// The reporting period is printed as dDate1 - dDate2, each date formatted by DToC.
			FcSay(new __Usual[] { nLineNo, 84 + 12, RtFunctions.DToC(dDate1) + " - " + RtFunctions.DToC(dDate2), __Usual._NIL, 1, false, false, 1 });
		}
		else if (__Usual.__InexactEquals(cSchedule, "I "))
		{
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Name of Person", __Usual._NIL, 1, true, false, 1 });
			AddLine(new __Usual[] { 1 });
			FcSay(new __Usual[] { nLineNo, nBegCol, "Person or Company Paid", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAddrCol, "Mailing Address of Payee", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nEmplCol, "Authorizing Expenditure", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nDateCol, "Date", __Usual._NIL, 1, true, false, 1 });
			FcSay(new __Usual[] { nLineNo, nAmtCol, "Amount", __Usual._NIL, 2, true, false, 1 });
		}

		// Every schedule, including E and F, which print only a title, ends its header by moving
		// down a line and drawing a rule.
		AddLine(new __Usual[] { 1 });
		Midline(new __Usual[] { 1 });

		return __Usual._NIL;
	}
}
