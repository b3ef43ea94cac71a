/*
 * EditMemo is a data window for entering memo lines against a parent amount. The column layout
 * depends on the type argument and on cTip, and the MASTER file is opened by key "FILE". As each
 * line's amount is edited, a running total is kept and shown in a total field. Before a line is
 * accepted, that total is checked against nParAmt, and MASTER is closed when the window exits.
 */
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;


public class EditMemo : XDataWindow
{
	protected __Array aLogNew;
	protected __Array aLogDel;

	protected bool lChange;
	protected bool lExpense;

	protected XUseFile oMaster;
	protected XUseFile oLogHis;
	protected XUseFile oComKsh;

	protected string cLogCount = "";
	protected string cRCode = "";
	protected string cRComment = "";
	protected uint nRClient;
	protected __Float nRAmount;
	protected byte nNewOrEdit;

	protected string cParType = "";
	protected __Date dParDate;
	protected __Float nParAmt;

	protected __Float nTotal;
	protected string cTip = "";

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EditMemo(params __Usual[] args) : base(args)
	{
		// PostInit runs here only when the object is exactly an EditMemo. For a subclass, this
		// constructor does not run it.
		if (GetType() == typeof(EditMemo)) PostInit(args);
	}

	public virtual __Usual LogDel { get { return aLogDel; } }
	public virtual __Usual LogNew { get { return aLogNew; } }

	/// <summary>
	/// Builds one five-element column descriptor: field name, type, width, decimals and caption.
	/// </summary>
	private static __Usual Field(string name, string type, int length, int decimals, __Usual caption)
	{
		return new __Array(new __Usual[] { name, type, length, decimals, caption });
	}

	[ClipperCallingConvention(new string[] { "cType" })]
	public virtual __Usual InitStruct(params __Usual[] args)
	{
		__Usual cType = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		// aStructure is reset on every call, so when no branch matches, the window gets an empty
		// structure.
		aStructure = new __Array(new __Usual[0]);

		// With cTip "M ", type "E" adds 14 columns ending in BPROG "Event". Type "C" gives the
		// same columns without BPROG.
		if (__Usual.__InexactEquals(cType, "E") && __StringEquals(cTip, "M "))
		{
			AAdd(aStructure, Field("BANO",    "N", 07, 0, "File"));
			AAdd(aStructure, Field("BCLIENT", "C", 40, 0, "Name"));
			AAdd(aStructure, Field("BCODE",   "C", 10, 0, "Code"));
			AAdd(aStructure, Field("BDESC",   "C", 60, 0, "Description"));
			AAdd(aStructure, Field("BDATE",   "D", 10, 0, "Date"));
			AAdd(aStructure, Field("BAMT",    "N", 10, 2, "Amount"));
			AAdd(aStructure, Field("BCAT",    "C", 05, 0, GLOcSCHFORM));
			AAdd(aStructure, Field("BTYPE",   "C", 02, 0, "Type"));
			AAdd(aStructure, Field("BREC",    "N", 07, 0, "Record"));
			AAdd(aStructure, Field("BCHANGE", "N", 01, 0, "Change"));
			AAdd(aStructure, Field("BCR",     "C", 10, 0, "Exp Acct"));
			AAdd(aStructure, Field("BCOMMNT", "C", 60, 0, "Comment"));
			AAdd(aStructure, Field("BPROG",   "C", 10, 0, "Event"));
			AAdd(aStructure, Field("BPLG",    "C", 08, 0, "Log"));
		}
		else if (__Usual.__InexactEquals(cType, "C") && __StringEquals(cTip, "M "))
		{
			AAdd(aStructure, Field("BANO",    "N", 07, 0, "File"));
			AAdd(aStructure, Field("BCLIENT", "C", 40, 0, "Name"));
			AAdd(aStructure, Field("BCODE",   "C", 10, 0, "Code"));
			AAdd(aStructure, Field("BDESC",   "C", 60, 0, "Description"));
			AAdd(aStructure, Field("BDATE",   "D", 10, 0, "Date"));
			AAdd(aStructure, Field("BAMT",    "N", 10, 2, "Amount"));
			AAdd(aStructure, Field("BCAT",    "C", 05, 0, GLOcSCHFORM));
			AAdd(aStructure, Field("BTYPE",   "C", 02, 0, "Type"));
			AAdd(aStructure, Field("BREC",    "N", 07, 0, "Record"));
			AAdd(aStructure, Field("BCHANGE", "N", 01, 0, "Change"));
			AAdd(aStructure, Field("BCR",     "C", 10, 0, "Exp Acct"));
			AAdd(aStructure, Field("BCOMMNT", "C", 60, 0, "Comment"));
			AAdd(aStructure, Field("BPLG",    "C", 08, 0, "Log"));
		}
		else if (Instr(cTip, "PS/EA"))
		{
			// Instr is true when cTip occurs inside "PS/EA", such as "PS" or "EA". This branch
			// ignores cType.
			AAdd(aStructure, Field("BANO",    "N", 07, 0, "File"));
			// Only the exact value "EA" gets the "Contributor" caption; any other match gets
			// "Partner".
			AAdd(aStructure, Field("BCLIENT", "C", 40, 0, __StringEquals(cTip, "EA") ? "Contributor" : "Partner"));
			AAdd(aStructure, Field("BCODE",   "C", 10, 0, "Code"));
			AAdd(aStructure, Field("BDESC",   "C", 60, 0, "Description"));
			AAdd(aStructure, Field("BDATE",   "D", 10, 0, "Date"));
			AAdd(aStructure, Field("BAMT",    "N", 10, 2, "Amount"));
			AAdd(aStructure, Field("BCAT",    "C", 05, 0, GLOcSCHFORM));
			AAdd(aStructure, Field("BTYPE",   "C", 02, 0, "Type"));
			AAdd(aStructure, Field("BREC",    "N", 07, 0, "Record"));
			AAdd(aStructure, Field("BCHANGE", "N", 01, 0, "Change"));
			// Here BCR is captioned "Rev Acct" instead of "Exp Acct".
			AAdd(aStructure, Field("BCR",     "C", 10, 0, "Rev Acct"));
			AAdd(aStructure, Field("BCOMMNT", "C", 60, 0, "Comment"));
			AAdd(aStructure, Field("BPLG",    "C", 08, 0, "Log"));
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OpenFiles(params __Usual[] args)
	{
		oMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		// When MASTER is not open, the method returns false and the order is not set.
		if (!(bool)oMaster.Used)
		{
			return false;
		}
		oMaster.SetOrder("FILE");
		return true;
	}

	[ClipperCallingConvention(new string[] { "oAmountSLE", "oFxTotal" })]
	public virtual __Usual PostAmount(params __Usual[] args)
	{
		__Usual oAmountSLE = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual oFxTotal = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Float dAmt;

		dAmt = (__Float)IVarGet(__Usual.ToObject(oAmountSLE), "Buffer");
		// The previous amount of the edited line is swapped for the new one. For example, nTotal
		// 100, nRAmount 30 and a new entry of 45 give 115.
		nTotal = XFixFloat(nTotal - nRAmount + dAmt, 2);
		IVarPut(__Usual.ToObject(oFxTotal), "Buffer", NtoC(nTotal, 10, 2));
		// The new amount is stored as the line's previous amount, so a second edit does not count
		// the first value again.
		nRAmount = dAmt;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidLine(params __Usual[] args)
	{
		if (__StringEquals(cTip, "M ") && lExpense)
		{
			// This check applies only when cTip is "M " and lExpense is set. Both sides are
			// rounded to two decimals, so with nParAmt 200.00, a total of 200.01 is rejected.
			if (XFixFloat(nTotal, 2) > XFixFloat(nParAmt, 2))
			{
				MsgBox("You cannot enter more than $" + LTrim(NtoC(nParAmt, 10, 2)) + " in disbursements in this screen.  The current total is $" + LTrim(Str3(nTotal, 10, 2)), "Too many disbursements");
				return false;
			}
		}
		else if (Instr(cTip, "PS/EA"))
		{
			// For "PS"/"EA" types the same cap applies regardless of lExpense.
			if (XFixFloat(nTotal, 2) > XFixFloat(nParAmt, 2))
			{
				MsgBox("You cannot enter more than $" + LTrim(NtoC(nParAmt, 10, 2)) + ".", "Unbalanced entries");
				return false;
			}
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		// oMaster stays null until OpenFiles has run, so the check keeps Close from running on a
		// null file.
		if (oMaster != null)
		{
			oMaster.Close();
		}
		return __Usual._NIL;
	}
}
