/*
 * Builds an FEC Form 1M export file and a printed layout from values held in controls on tab pages
 * of the parent window. PrinterExpose picks the file name, recreates the file and writes a header
 * record. It then calls FECF1M, which writes one separator-delimited data record, and FECTitle,
 * which lays the form out with FcSay and AddLine calls. Every write goes through WriteOutput to
 * the shared pHandle, so FECF1M must run after FCreate and before FClose in PrinterExpose. Control
 * values are read late-bound along the chain window, tab, control, property.
 */
using System;
using XSharp;
using XSharp.Internal;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;
using StringUtilities = AlvaFen.Functions;

public class FECForm1MPrint : FECPrintBase
{
	/// <summary>
	/// Written after each field. The last field of the FECF1M record has none and is followed by
	/// LineEnd instead.
	/// </summary>
	private const string FieldSeparator = "\u001C";
	private const string LineEnd = "\r\n";

	/// <summary>
	/// Assigned from arguments 0 and 1 of Initvalues.
	/// </summary>
	protected XUseFile oBranch;
	protected XUseFile oNotePad;

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo" })]
	public FECForm1MPrint(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { "cFECFileName" })]
	public virtual __Usual FECF1M(params __Usual[] args)
	{
		// The record type code depends on the Amended checkbox: F1MA when it is checked, F1MN
		// otherwise.
		if (IsAmended())
		{
			WriteOutput("F1MA" + FieldSeparator);
		}
		else
		{
			WriteOutput("F1MN" + FieldSeparator);
		}

		WriteFecField("Tab1M", "FECIDSLE");
		WriteFecField("Tab1M", "NameFx");
		WriteFecField("Tab1M", "StreetSLE");
		// Writes an empty field between street and city, so the fields after it keep their
		// positions.
		WriteOutput(FieldSeparator);
		WriteFecField("Tab1M", "CitySLE");

		WriteFecField("Tab1M", "StateSLE");
		// Keeps characters 1-5 and 7-10 and drops the sixth, so a buffer of "12345-6789" is
		// written as "123456789".
		WriteOutput(CoreFunctions.SubStr3(BufferText("Tab1M", "ZipSLE"), 1, 5) + CoreFunctions.SubStr3(BufferText("Tab1M", "ZipSLE"), 7, 4) + FieldSeparator);
		// The radio group value is written unchanged. FECTitle reads the same value and treats "X"
		// as State Party.
		WriteOutput((string)(ControlValue("Tab1M", "CmteTypeRBG", "Value") + (__Usual)FieldSeparator));

		WriteDateField("TabAffil", "DateSLE");
		WriteFecField("TabAffil", "AffilIDSLE");
		WriteFecField("TabAffil", "AffilNameSLE");

		// Five candidate blocks in fixed order, each ten fields long, from controls Tab "TabQual"
		// suffixed 1 to 5.
		WriteCandidateRecord(1);
		WriteCandidateRecord(2);
		WriteCandidateRecord(3);
		WriteCandidateRecord(4);
		WriteCandidateRecord(5);

		WriteDateField("TabQual", "ContribDateSLE");
		WriteDateField("TabQual", "RegisDateSLE");
		WriteDateField("TabQual", "QualDateSLE");

		WriteFecField("Tab1M", "LastSLE");
		WriteFecField("Tab1M", "FirstSLE");
		WriteFecField("Tab1M", "MiddleSLE");
		WriteFecField("Tab1M", "PrefixSLE");
		WriteFecField("Tab1M", "SuffixSLE");
		// The final field has no trailing separator; LineEnd closes the record.
		WriteOutput(RuntimeFunctions.DToS(BufferDate("Tab1M", "DateSLE")));

		WriteOutput(LineEnd);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cFECFileName" })]
	public virtual __Usual FECTitle(params __Usual[] args)
	{
		string cString;

		// Resets the layout counters before drawing. Each AddLine call then advances nLineNo.
		nLineNo = 2;
		nPageNo = 1;

		FcSay(nLineNo, 48, "NOTIFICATION OF MULTICANDIDATE STATUS", __Usual._NIL, 3, true, false, 3);
		AddLine(1);
		FcSay(nLineNo, 48, "(FEC FORM 1M)", __Usual._NIL, 3, true, false, 2);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "Date Submitted: ", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 24, Helpers.XDateSpell(BufferDate("Tab1M", "DateSLE"), false, true), __Usual._NIL, 1, false, false, 2);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "1. Commitee: ", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 14, Buffer("Tab1M", "NameFx"), __Usual._NIL, 1, false, false, 2);
		// The label is placed two units left of the checkbox mark that follows it at nMaxUnt.
		FcSay(nLineNo, nMaxUnt - 2, "Amended:", __Usual._NIL, 2, true, false, 2);
		FcSay(nLineNo, nMaxUnt, IsAmended() ? "X" : CoreFunctions.Space(1), __Usual._NIL, 1, false, false, 2);
		AddLine(1);
		BaseCSay(nLineNo, 14, Buffer("Tab1M", "StreetSLE"));
		AddLine(1);
		BaseCSay(nLineNo, 14, (__Usual)(CoreFunctions.RTrim(BufferText("Tab1M", "CitySLE")) + "  ") + Buffer("Tab1M", "StateSLE") + (__Usual)"  " + Buffer("Tab1M", "ZipSLE"));
		AddLine(2);

		FcSay(nLineNo, nBegCol, "2. FEC Identification Number:", __Usual._NIL, 1, true, false);
		FcSay(nLineNo, 30, Buffer("Tab1M", "FECIDSLE"), __Usual._NIL, 1, false, false);
		AddLine(2);

		FcSay(nLineNo, nBegCol, "3. Type of Committee:", __Usual._NIL, 1, true, false);
		FcSay(nLineNo, 24, __Usual.__InexactEquals(ControlValue("Tab1M", "CmteTypeRBG", "Value"), "X") ? "X  State Party     __ Other" : "__ State Party     X Other", __Usual._NIL, 1, false, false);
		AddLine(1);

		Midline(1);
		AddLine(1);

		FcSay(nLineNo, nBegCol, "4. Status by Affiliation:", __Usual._NIL, 1, true, false, 2);
		AddLine(2);

		cString = "The committee submitted its Statement of Organization (FEC Form 1) on ";
		cString += CoreFunctions.Upper(Helpers.XDateSpell(BufferDate("TabAffil", "DateSLE"), false, true));
		cString += " and simultaniously qualfied as a multicandidate commitee through its affiliation with:";
		// FMleSay wraps the text across lines and returns a line number, which becomes the new
		// nLineNo so the next item follows the wrapped text.
		nLineNo = (int)FMleSay(nLineNo, 10, cString, __Usual._NIL, 1, false, false, 2);
		AddLine(1);

		FcSay(nLineNo, 10, Buffer("TabAffil", "AffilNameSLE"), __Usual._NIL, 1, false, false, 2);
		AddLine(2);
		FcSay(nLineNo, 10, "FEC Identification Number:", __Usual._NIL, 1, true, false);
		FcSay(nLineNo, 36, Buffer("TabAffil", "AffilIDSLE"), __Usual._NIL, 1, false, false);
		AddLine(1);

		Midline(1);
		AddLine(1);

		FcSay(nLineNo, nBegCol, "5. Status by Qualification:", __Usual._NIL, 1, true, false, 2);
		AddLine(2);

		cString = "(a) CANDIDATES: The committee has made contributions to the five (5) federal candidates listed below.";
		cString += "  (ONLY State party committees may leave this blank.):";

		nLineNo = (int)FMleSay(nLineNo, 10, cString, __Usual._NIL, 1, false, false, 2);
		AddLine(1);

		FcSay(nLineNo, 11, "Candidate", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 45, "Office", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 60, "State/District", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, 79, "Date", __Usual._NIL, 1, true, false, 2);
		AddLine(2);

		// Each candidate row ends with AddLine(2), so the five rows are spaced two lines apart.
		SayCandidate("(i)", 1);
		SayCandidate("(ii)", 2);
		SayCandidate("(iii)", 3);
		SayCandidate("(iv)", 4);
		SayCandidate("(v)", 5);

		cString = "(b) CONTRIBUTORS: The committee received a contribution from its 51st contributor on:";
		// The return value is discarded here, so nLineNo is unchanged and the date is drawn on the
		// line where this text starts.
		FMleSay(nLineNo, 10, cString, 72, 1, false, false, 2);
		FcSay(nLineNo, 92, Helpers.XDtoC(BufferDate("TabQual", "ContribDateSLE")), __Usual._NIL, 2, true, false, 2);
		AddLine(2);

		cString = "(c) REGISTRATION: The committee has been registered for at least 6 months.  FEC Form 1 was submitted on:";
		// Subtracting one places the date on the line before the one FMleSay returns, rather than
		// after the wrapped text.
		nLineNo = (int)FMleSay(nLineNo, 10, cString, 72, 1, false, false, 2) - 1;
		FcSay(nLineNo, 92, Helpers.XDtoC(BufferDate("TabQual", "RegisDateSLE")), __Usual._NIL, 2, true, false, 2);
		AddLine(2);

		cString = "(d) QUALIFICATION: The committee met the above requirements on:";
		FMleSay(nLineNo, 10, cString, ColToPix(72), 1, false, false, 2);
		FcSay(nLineNo, 92, Helpers.XDtoC(BufferDate("TabQual", "QualDateSLE")), __Usual._NIL, 2, true, false, 2);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oBranch", "oNotePad", "oFxHelp", "oPrintBar" })]
	public virtual __Usual Initvalues(params __Usual[] args)
	{
		// Argument yields NIL for positions beyond the passed arguments.
		this.oBranch = (XUseFile)__Usual.ToObject(Argument(args, 0));
		this.oNotePad = (XUseFile)__Usual.ToObject(Argument(args, 1));
		this.oFxHelp = (XFixedText)__Usual.ToObject(Argument(args, 2));
		this.oPrintBar = (XProgressBar)__Usual.ToObject(Argument(args, 3));
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] args)
	{
		string cStr;

		if (IsAmended())
		{
			// DToS gives YYYYMMDD, so characters 5-8 are MMDD. The name becomes path + "F1MA" +
			// MMDD + ".FEC", and an unchecked form uses "F1MN" instead.
			cStr = Helpers.GLOcDCLPPATH + "F1MA" + CoreFunctions.LTrim(CoreFunctions.SubStr3(RuntimeFunctions.DToS(BufferDate("Tab1M", "DateSLE")), 5, 4)) + ".FEC";
		}
		else
		{
			cStr = Helpers.GLOcDCLPPATH + "F1MN" + CoreFunctions.LTrim(CoreFunctions.SubStr3(RuntimeFunctions.DToS(BufferDate("Tab1M", "DateSLE")), 5, 4)) + ".FEC";
		}

		// Removes any earlier file of the same name so that FCreate starts from an empty file.
		CoreFunctions.FErase(cStr);

		// The handle is kept in pHandle because WriteOutput reads it from there.
		pHandle = (void*)CoreFunctions.FCreate(cStr, 0);
		// Header record: program name, version with " R" and the build number, the original field,
		// and the amendment sequence formatted to three digits and left-trimmed. It ends with
		// LineEnd.
		WriteOutput(Helpers.GLOcPROGNAME + FieldSeparator + Helpers.GLOcVERSION + " R" + CoreFunctions.LTrim(RuntimeFunctions.Str2((__Float)Helpers.GLOnBUILDNUM, 4)) + FieldSeparator);
		WriteOutput(CoreFunctions.Trim(BufferText("Tab1M", "OriginalSLE")) + FieldSeparator);
		WriteOutput(CoreFunctions.LTrim(Helpers.NtoC((__Float)Buffer("Tab1M", "AmendSeqSLE"), 3, 0)) + FieldSeparator + LineEnd);

		// Publishes the file name on the parent window's FECFileName property.
		RuntimeFunctions.IVarPut(oParentWD, "FECFileName", cStr);
		ReCalc(96);

		oFxHelp.CurrentText = "GENERATING OUTPUT FILE " + cStr;
		// The data record is written before the layout calls, and the file is closed only after
		// all three calls return.
		FECF1M(cStr);
		FECTitle(cStr);
		FECTitleBot(cStr);
		CoreFunctions.FClose((IntPtr)pHandle);
		oFxHelp.CurrentText = "The contents of this report have been exported to " + cStr + ".  This is the file that is printed, validated and uploaded to the FEC.";

		return lSomethingPrinted;
	}

	/// <summary>
	/// Writes one candidate's ten fields. Only the first character of the office text is written.
	/// </summary>
	private void WriteCandidateRecord(int number)
	{
		WriteFecField("TabQual", "FEC" + number + "SLE");
		WriteFecField("TabQual", "Last" + number + "SLE");
		WriteFecField("TabQual", "First" + number + "SLE");
		WriteFecField("TabQual", "Middle" + number + "SLE");
		WriteFecField("TabQual", "Prefix" + number + "SLE");
		WriteFecField("TabQual", "Suffix" + number + "SLE");
		WriteOutput(CoreFunctions.SubStr3(BufferText("TabQual", "Office" + number + "SLE"), 1, 1) + FieldSeparator);
		WriteFecField("TabQual", "State" + number + "SLE");
		WriteFecField("TabQual", "District" + number + "SLE");
		WriteDateField("TabQual", "Date" + number + "SLE");
	}

	private void SayCandidate(string label, int number)
	{
		// Label at column 9, then name, office, state, district and date at fixed columns on the
		// same line.
		FcSay(nLineNo, 9, label, __Usual._NIL, 2, true, false, 2);
		FcSay(nLineNo, 11, Helpers.XMakeName(BufferText("TabQual", "Prefix" + number + "SLE"),
			BufferText("TabQual", "First" + number + "SLE"), BufferText("TabQual", "Middle" + number + "SLE"),
			BufferText("TabQual", "Last" + number + "SLE"), BufferText("TabQual", "Suffix" + number + "SLE"), 0, 1), __Usual._NIL, 1, false, false, 2);
		FcSay(nLineNo, 45, Buffer("TabQual", "Office" + number + "SLE"), __Usual._NIL, 1, false, false, 2);
		FcSay(nLineNo, 60, Buffer("TabQual", "State" + number + "SLE"), __Usual._NIL, 1, false, false, 2);
		FcSay(nLineNo, 66, Buffer("TabQual", "District" + number + "SLE"), __Usual._NIL, 1, false, false, 2);
		FcSay(nLineNo, 76, Helpers.XDtoC(BufferDate("TabQual", "Date" + number + "SLE")), __Usual._NIL, 1, false, false, 2);
		AddLine(2);
	}

	/// <summary>
	/// InexactEquals against true means only a Checked value equal to true counts as amended.
	/// </summary>
	private bool IsAmended()
	{
		return __Usual.__InexactEquals(ControlValue("Tab1M", "AmendedCBX", "Checked"), true);
	}

	/// <summary>
	/// Each tab and control is looked up by name on its parent, so a renamed control breaks these
	/// lookups when they run.
	/// </summary>
	private __Usual ControlValue(string tab, string control, string property)
	{
		object tabObject = __Usual.ToObject(RuntimeFunctions.IVarGet(oParentWD, tab));
		object controlObject = __Usual.ToObject(RuntimeFunctions.IVarGet(tabObject, control));
		return RuntimeFunctions.IVarGet(controlObject, property);
	}

	/// <summary>
	/// Reads a control's Buffer property. BufferText and BufferDate cast that same value to a
	/// string or a date.
	/// </summary>
	private __Usual Buffer(string tab, string control)
	{
		return ControlValue(tab, control, "Buffer");
	}

	private string BufferText(string tab, string control)
	{
		return (string)Buffer(tab, control);
	}

	private __Date BufferDate(string tab, string control)
	{
		return (__Date)Buffer(tab, control);
	}

	private void WriteFecField(string tab, string control)
	{
		// The text passes through FECStr before the separator is appended.
		WriteOutput(StringUtilities.FECStr(BufferText(tab, control)) + FieldSeparator);
	}

	private void WriteDateField(string tab, string control)
	{
		// The date is written in DToS form, YYYYMMDD.
		WriteOutput(RuntimeFunctions.DToS(BufferDate(tab, control)) + FieldSeparator);
	}

	private unsafe void WriteOutput(string text)
	{
		CoreFunctions.FWrite((IntPtr)pHandle, text);
	}

	private static __Usual Argument(__Usual[] args, int index)
	{
		// Returns NIL when args is null or too short, so callers may pass fewer arguments than
		// declared.
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}
}
