/*
 * Prints a merge structure report. InitValues must run first to store the structure's name and its
 * {ID, description} rows; PrinterExpose then prints one line per row. Each row's description is
 * looked up again in Report.XMergeArray(2) to get its length, decimals and optional notes, and the
 * lengths found are summed into a closing total.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Report = ZipCodes.Functions;

public class MergeStructPrint : XPrintBase
{
	private __Array aMergeFields;
	private string cStructName = "";

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public MergeStructPrint(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { "cCtrlDesc", "cDesc", "aMergeFields" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		__Usual cCtrlDesc = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual cDesc = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual aMergeFields = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		// The control description is used unless it is empty, in which case cDesc is used.
		this.cStructName = (string)(!RT.Empty(cCtrlDesc) ? cCtrlDesc : cDesc);
		this.aMergeFields = (__Array)aMergeFields;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		FieldHolder oField = new FieldHolder();
		__Array aMMArrayField;
		ushort nTotal;
		oField.cField = "";

		aMMArrayField = Report.XMergeArray(2);
		nTotal = 0;
		this.PageHeader("Merge Structure:" + this.cStructName);
		this.FcSay(nLineNo, 5, "ID", __Usual._NIL, 2, true, false, 1);
		this.FcSay(nLineNo, 10, "Field Name", __Usual._NIL, 1, true, false, 1);
		this.FcSay(nLineNo, 45, "Length", __Usual._NIL, 2, true, false, 1);
		this.FcSay(nLineNo, 46, ", Dec.", __Usual._NIL, 1, true, false, 1);
		this.FcSay(nLineNo, 52, "Notes", __Usual._NIL, 1, true, false, 1);
		this.AddLine(1);
		this.Midline(1);
		this.AddLine(2);
		// Column 0 of each row is its ID and column 1 is its description.
		for (uint i = 1; i <= RT.ALen(aMergeFields); i++)
		{
			this.FnSay(nLineNo, 5, aMergeFields[(int)i - 1, 0], "9999", 2, false, false, 2);
			oField.cField = (string)aMergeFields[(int)i - 1, 1];
			this.FcSay(nLineNo, 10, oField.cField, __Usual._NIL, 1, false, false, 2);
			// The code block compares element 4 (the fifth column) of each merge array row with
			// oField.cField, which is set on each pass before the scan; AScan returns the 1-based
			// index of the first match, or 0 if none matches.
			uint nfind = RT.AScan(aMMArrayField, new __Usual((object)new CodeBlock(new Projector<__Usual, __Usual>(oField.MatchesFieldName), " { |x| x[5] = cField }")));
			if (nfind != 0)
			{
				this.FnSay(nLineNo, 45, aMMArrayField[(int)nfind - 1, 2], "9999", 2, false, false, 2);
				this.FnSay(nLineNo, 48, aMMArrayField[(int)nfind - 1, 3], "99", 2, false, false, 2);
				// Notes are printed only for merge rows that have more than five elements.
				if (RT.ALen((__Array)aMMArrayField[(int)nfind - 1]) > 5)
				{
					this.FcSay(nLineNo, 52, aMMArrayField[(int)nfind - 1, 5], __Usual._NIL, 1, false, false, 1);
				}
				// Only matched fields add to the total; unmatched ones print "(not found)" and
				// contribute nothing.
				nTotal = (ushort)(nTotal + aMMArrayField[(int)nfind - 1, 2]);
			}
			else
			{
				this.FcSay(nLineNo, 50, "(not found)", __Usual._NIL, 1, false, false, 1);
			}
			this.AddLine(1);
		}
		this.AddLine(1);
		this.FcSay(nLineNo, 10, "Total", __Usual._NIL, 1, true, false, 2);
		this.FnSay(nLineNo, 45, nTotal, "9999", 2, true, false, 2);
		this.PageFooter("End of Report");
		return lSomethingPrinted;
	}

	/// <summary>
	/// Carries the current field name into the code block, whose delegate is bound to this object's
	/// MatchesFieldName.
	/// </summary>
	private sealed class FieldHolder
	{
		public string cField;

		internal __Usual MatchesFieldName(__Usual x)
		{
			// Uses X# inexact equality rather than an exact string comparison.
			return __Usual.__InexactEquals(((IIndexer)x)[4], cField);
		}
	}
}
