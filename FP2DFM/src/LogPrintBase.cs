/*
 * Prints one log entry as a report. InitValues stores the client number, edit control, description
 * and date, and sets the print columns to 2–78. PrinterExpose reads those fields, so InitValues
 * runs first. It prints a header, the description and date, a rule, the wrapped edit text line by
 * line, and a footer.
 */
using System;
using XSharp;
using XSharp.Internal;

public class LogPrintBase : XPrintBase
{
	private uint nClientNo;
	private XMultiLineEdit oLogMLE;
	private string cLogDes;
	private __Date dLogTar;

	[ClipperCallingConvention(new string[] { "nClientNo", "oLogMLE", "cLogDes", "dLogTar" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		// Missing trailing arguments become NIL before the casts below.
		int count = args != null ? args.Length : 0;
		__Usual clientNo = count >= 1 ? args[0] : __Usual._NIL;
		__Usual logMLE = count >= 2 ? args[1] : __Usual._NIL;
		__Usual logDes = count >= 3 ? args[2] : __Usual._NIL;
		__Usual logTar = count >= 4 ? args[3] : __Usual._NIL;
		this.nClientNo = (uint)clientNo;
		this.oLogMLE = (XMultiLineEdit)__Usual.ToObject(logMLE);
		this.cLogDes = (string)logDes;
		this.dLogTar = (__Date)logTar;
		this.nBegCol = 2;
		this.nEndCol = 78;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override unsafe __Usual PrinterExpose(params __Usual[] args)
	{
		PageHeader("Log");
		// The description is left out when it compares equal to "CANDINFO:".
		if (XSharp.RT.Functions.__StringEquals(cLogDes, "CANDINFO:"))
		{
		}
		else
		{
			FcSay(nLineNo, nBegCol, cLogDes, 40, 1, true, false, 2);
		}
		FcSay(nLineNo, nEndCol, ZipCodes.Functions.XDtoC(dLogTar), __Usual._NIL, 2, true, false, 2);
		AddLine(1);
		DrawLine(nLineNo, nBegCol, nLineNo, nEndCol, 1);
		AddLine(1);
		// The edit buffer is trimmed, then wrapped at width 480 into an array of lines.
		__Array aMLE = ZipCodes.Functions.XMleWordWrap(XSharp.Core.Functions.AllTrim((string)oLogMLE.Buffer), 480, false, false, null);
		uint nCount = XSharp.RT.Functions.ALen(aMLE);
		for (uint nLoop = 1; nLoop <= nCount; nLoop++)
		{
			// An abort returns early with what has printed so far, and no footer is printed.
			if (PrintAbortCheck() == true)
			{
				return lSomethingPrinted;
			}
			FcSay(nLineNo, nBegCol, aMLE[(int)nLoop - 1], __Usual._NIL, 1, false, false, 2);
			AddLine(1);
		}
		PageFooter("End of Log");
		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public LogPrintBase(params __Usual[] args) : base(args)
	{
		// Runs after the base constructor and turns a null description into an empty string.
		cLogDes = cLogDes ?? "";
	}
}
