/*
 * Prints an activity log for a data file fix, one row per entry of a message array, while a
 * progress bar tracks the rows printed. InitValues must run first: it stores the array, the info
 * object and the bar, sets the column bounds and sets the bar's range to the array length.
 * PrinterExpose then prints the header, writes each entry's name and three counts on its own ruled
 * line, prints the header again whenever the line number reaches the last line, and ends with a
 * footer.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class DataFileFixPrintBase : XPrintBase
{
	/// <summary>
	/// Each element is read as a row of at least four columns: a name string at index 0, then three
	/// numbers that PrinterExpose formats as counts.
	/// </summary>
	private __Array aMessage;
	private object oFxInfo;
	private object oPrintBar;

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public DataFileFixPrintBase(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual DataFixHeader(params __Usual[] args)
	{
		PageHeader("Data File Fix: Activity Log");
		FcSay(nLineNo, nBegCol, "File Name", __Usual._NIL, 1, true, false, 2);
		FcSay(nLineNo, nBegCol + 32, "Deletions", __Usual._NIL, 2, true, false, 2);
		FcSay(nLineNo, nBegCol + 56, "Duplicates", __Usual._NIL, 2, true, false, 2);
		FcSay(nLineNo, nEndCol, "Other fixes", __Usual._NIL, 2, true, false, 2);
		DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.2);
		AddLine(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "aMessage", "oFxInfo", "oPrintBar" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		int nArgs = args == null ? 0 : args.Length;
		__Usual aMessage = nArgs >= 1 ? args[0] : __Usual._NIL;
		__Usual oFxInfo = nArgs >= 2 ? args[1] : __Usual._NIL;
		__Usual oPrintBar = nArgs >= 3 ? args[2] : __Usual._NIL;

		this.aMessage = (__Array)aMessage;
		this.oFxInfo = __Usual.ToObject(oFxInfo);
		this.oPrintBar = __Usual.ToObject(oPrintBar);
		// The column bounds are set after ReCalc, running from column 3 to nMaxUnt.
		this.ReCalc(80);
		nBegCol = 3;
		nEndCol = this.nMaxUnt;
		IVarPut(this.oPrintBar, "UnitSize", 1);
		// The range runs from 1 to the array length, and PrinterExpose advances the bar by one per
		// row, so the bar reaches its end after the last entry.
		IVarPut(this.oPrintBar, "Range32", new __Usual((object)new Range(1, ALen(this.aMessage))));
		IVarPut(this.oPrintBar, "Position", 1);
		Send(new __Usual(this.oPrintBar), "Show");
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		uint i, iCount;
		this.DataFixHeader();
		iCount = ALen(aMessage);
		for (i = 1; i <= iCount; i++)
		{
			// When the current line reaches nLastLine, the header is printed again before the next
			// row is written.
			if (nLineNo >= this.nLastLine)
			{
				this.DataFixHeader();
			}
			// The array is indexed from zero, but i counts from 1, so each access uses i - 1.
			this.FcSay(nLineNo, nBegCol, AllTrim((string)aMessage[(int)i - 1, 0]), 12, 1, false, false, 2);
			this.FnSay(nLineNo, nBegCol + 32, aMessage[(int)i - 1, 1], "999999", 2, false, false, 2);
			this.FnSay(nLineNo, nBegCol + 56, aMessage[(int)i - 1, 2], "999999", 2, false, false, 2);
			this.FnSay(nLineNo, nEndCol, aMessage[(int)i - 1, 3], "999999", 2, false, false, 2);
			this.DrawLineUnder(nLineNo, nBegCol, nLineNo, nEndCol, 0.2);
			this.AddLine(1);
			Send(new __Usual(oPrintBar), "Advance", 1);
		}
		this.PageFooter("End of List");
		// The return value reports whether anything was printed.
		return (__Usual)this.lSomethingPrinted;
	}
}
