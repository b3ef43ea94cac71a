/*
 * Finds e-mail addresses shared by more than one record across two master tables and prints them
 * as a grouped report. PrinterExpose copies file number and e-mail from oMaster into a temporary
 * DUPS table and appends the same fields from oMastr2. FillDupFile then splits semicolon-joined
 * addresses into separate rows, and ClearDupFile indexes by upper-cased e-mail and packs away
 * every address that occurs only once. The surviving rows are walked in e-mail order, and each
 * file number is sought in oMaster to print the name, address and update date. InitValues must run
 * first, since it supplies both tables and the on-screen text and progress controls that every
 * step writes to.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class DupEmailPrint : XPrintBase
{
	/// <summary>
	/// Set only by InitValues; the other methods write their progress and status through these
	/// controls.
	/// </summary>
	private XProgressBar oPrintBar;
	private XFixedText oFxHelp;
	private XUseFile oMaster;
	private XUseFile oMastr2;
	private XFixedText oFxChecked;
	private XFixedText oFxDups;

	/// <summary>
	/// Cached field-name symbols for the FIELDGET and FIELDPUT calls on the DUPS table and on
	/// oMaster.
	/// </summary>
	private static readonly __Symbol symFano = new __Symbol("FANO");
	private static readonly __Symbol symFemail = new __Symbol("FEMAIL");
	private static readonly __Symbol symFrecpt = new __Symbol("FRECPT");
	private static readonly __Symbol symFkey = new __Symbol("FKEY");
	private static readonly __Symbol symFpref = new __Symbol("FPREF");
	private static readonly __Symbol symFfirst = new __Symbol("FFIRST");
	private static readonly __Symbol symFmiddle = new __Symbol("FMIDDLE");
	private static readonly __Symbol symFlast = new __Symbol("FLAST");
	private static readonly __Symbol symFsuff = new __Symbol("FSUFF");
	private static readonly __Symbol symFlookup = new __Symbol("FLOOKUP");
	private static readonly __Symbol symFssn = new __Symbol("FSSN");
	private static readonly __Symbol symFaddr1 = new __Symbol("FADDR1");
	private static readonly __Symbol symFcity = new __Symbol("FCITY");
	private static readonly __Symbol symFzip = new __Symbol("FZIP");
	private static readonly __Symbol symFupdate = new __Symbol("FUPDATE");

	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public DupEmailPrint(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Returns NIL when args is null or has no element at index, so a missing Clipper-style
	/// argument reads as NIL instead of throwing.
	/// </summary>
	private static __Usual GetArg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// Keeps only duplicated addresses. The table passed in is closed here and reopened as a new
	/// XUseFile, which is returned, so callers must use the return value.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oDups" })]
	public virtual __Usual ClearDupFile(params __Usual[] args)
	{
		__Usual oDups = GetArg(args, 0);
		uint i = 0;
		uint iFirst;
		uint iDups;
		uint iChecked;
		string cTemp;
		string cUp;
		XOrderSpec oOrder;
		string xEMail;

		oFxHelp.Buffer = "Checking for Dups";
		// Deleted rows must stay visible during the walk, because DeleteAll below marks every row
		// and the loop then recalls only the duplicates.
		SetDeleted(false);
		// Upper-casing the path lets StrTran find ".DBF" whatever case the file name had; the
		// index file gets the same name with a .CDX extension.
		cTemp = Upper((string)IVarGet(__Usual.ToObject(IVarGet(__Usual.ToObject(oDups), "FileSpec")), "FullPath"));
		cUp = StrTran(cTemp, ".DBF", ".CDX");

		// The key expression and the matching codeblock both upper-case FEMAIL, so addresses that
		// differ only in case sort together.
		oOrder = new XOrderSpec("EMAIL", cUp, "UPPER(FEMAIL)", new __Usual(new UpperEmailBlock()));
		oOrder.FileDesc = cUp;
		oOrder.OrderDesc = "EMAIL";
		Send(oDups, "OrderListAdd", new __Usual(oOrder));

		IVarPut(__Usual.ToObject(oDups), "IndexWindow", new __Usual(new IndexFileWindow()));
		Send(oDups, "CreateOrder");
		Send(oDups, "Close");

		// Reopens the table from its path together with the new CDX; this object replaces oDups
		// for the rest of the method.
		oDups = new __Usual(new XUseFile(cTemp, cUp, false, false, 7));

		Send(oDups, "SetOrder", "EMAIL");
		// Marking every row deleted first means that any row not recalled below is removed by
		// Pack.
		Send(oDups, "DeleteAll");
		Send(oDups, "GoTop");

		// iFirst and xEMail hold the first record and key of the current run of equal addresses.
		iFirst = (uint)IVarGet(__Usual.ToObject(oDups), "Recno");
		xEMail = Upper((string)Send(oDups, "FIELDGET", symFemail));
		Send(oDups, "Skip", 1);
		oPrintBar.InitShow(IVarGet(__Usual.ToObject(oDups), "RECCOUNT"));
		iDups = 0;
		iChecked = 0;
		while (!(bool)IVarGet(__Usual.ToObject(oDups), "EoF"))
		{
			// Example with sorted addresses A, A, B in records 1–3: the loop starts with iFirst=1
			// and xEMail=A while positioned on record 2, which matches. The inner loop recalls
			// record 2 (i=2, iDups=1) and stops at record 3. GoTo 1 then recalls the run's first
			// record (iDups=2), GoTo 2 follows, and the Skip below lands on record 3, where the
			// else branch starts a new run with B. Pack later drops record 3.
			if (__Usual.__InexactEquals(Upper((string)Send(oDups, "FIELDGET", symFemail)), xEMail))
			{
				// __InexactEquals is the runtime's non-exact = comparison, not C# string equality;
				// this loop recalls each further row of the run and counts it.
				while (__Usual.__InexactEquals(Upper((string)Send(oDups, "FIELDGET", symFemail)), xEMail) && !(bool)IVarGet(__Usual.ToObject(oDups), "EoF"))
				{
					Send(oDups, "recall");
					i = (uint)IVarGet(__Usual.ToObject(oDups), "Recno");
					oFxDups.Buffer = Str2(++iDups, 7);
					((ProgressBar)oPrintBar).Advance(1);
					Send(oDups, "Skip", 1);
				}
				// Returns to recall the run's first record, which was passed over before the match
				// was seen, then goes to the run's last record so the outer Skip moves past the
				// run.
				Send(oDups, "GoTo", iFirst);
				oFxDups.Buffer = Str2(++iDups, 7);
				Send(oDups, "recall");
				Send(oDups, "GoTo", i);
			}
			else
			{
				iFirst = (uint)IVarGet(__Usual.ToObject(oDups), "Recno");
				xEMail = Upper((string)Send(oDups, "FIELDGET", symFemail));
			}
			((ProgressBar)oPrintBar).Advance(1);
			// iChecked counts outer iterations, so a whole run of duplicates counts once.
			oFxChecked.Buffer = Str2(++iChecked, 7);
			Send(oDups, "Skip", 1);
		}
		// Pack removes every row that is still deleted, that is, every address that appeared once;
		// SetDeleted(true) then hides deleted rows again.
		Send(oDups, "Pack");
		SetDeleted(true);
		return oDups;
	}

	/// <summary>
	/// Splits addresses joined by ';'. The part before the first ';' stays in the record, and the
	/// trimmed remainder goes into a new appended record with the same FANO. A leading ';' is
	/// simply stripped. Only records up to the starting Reccount are visited, so appended rows are
	/// not split again.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oDups" })]
	public virtual __Usual FillDupFile(params __Usual[] args)
	{
		__Usual oDups = GetArg(args, 0);
		uint i;
		string cTemp = "";
		uint iLast;
		uint nRecCount;
		uint y;

		oFxHelp.Buffer = "Appending from Secondary";
		Send(oDups, "GoTop");
		nRecCount = (uint)IVarGet(__Usual.ToObject(oDups), "Reccount");
		oPrintBar.InitShow(nRecCount);
		while (IVarGet(__Usual.ToObject(oDups), "Recno") <= nRecCount && !(bool)IVarGet(__Usual.ToObject(oDups), "EoF"))
		{
			// For "a@x;b@y", y=4: the record keeps "a@x" and a new row gets "b@y".
			y = At(";", (string)Send(oDups, "FIELDGET", symFemail));
			if (y == 1)
			{
				cTemp = Space(0);
				Send(oDups, "FIELDPUT", symFemail, SubStr2((string)Send(oDups, "FIELDGET", symFemail), 2));
			}
			else if (y != 0)
			{
				cTemp = AllTrim(SubStr2((string)Send(oDups, "FIELDGET", symFemail), y + 1));
				Send(oDups, "FIELDPUT", symFemail, SubStr3((string)Send(oDups, "FIELDGET", symFemail), 1, y - 1));
				// Saves the position so the loop can resume from this record after the append has
				// moved to the new row.
				i = (uint)IVarGet(__Usual.ToObject(oDups), "Recno");
				iLast = (uint)Send(oDups, "FIELDGET", symFano);
				Send(oDups, "NoLockAppend");
				Send(oDups, "FIELDPUT", symFano, iLast);
				Send(oDups, "FIELDPUT", symFemail, cTemp);
				Send(oDups, "GoTo", i);
			}
			((ProgressBar)oPrintBar).Advance(1);
			Send(oDups, "Skip", 1);
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Must be called before PrinterExpose, FillDupFile or ClearDupFile, which use these fields
	/// directly.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oMaster", "oMastr2", "oFxChecked", "oFxDups", "oFxHelp", "oPrintBar" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		this.oMaster = (XUseFile)__Usual.ToObject(GetArg(args, 0));
		this.oMastr2 = (XUseFile)__Usual.ToObject(GetArg(args, 1));
		this.oFxChecked = (XFixedText)__Usual.ToObject(GetArg(args, 2));
		this.oFxDups = (XFixedText)__Usual.ToObject(GetArg(args, 3));
		this.oFxHelp = (XFixedText)__Usual.ToObject(GetArg(args, 4));
		this.oPrintBar = (XProgressBar)__Usual.ToObject(GetArg(args, 5));
		return __Usual._NIL;
	}

	/// <summary>
	/// Prints the base header, a legend line and the column titles, followed by a rule.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PageHeader(params __Usual[] args)
	{
		base.PageHeader();
		FcSay(nLineNo, nBegCol, "* = Donor", __Usual._NIL, 1, false, false, 32);
		FcSay(nLineNo, nEndCol, "Last", __Usual._NIL, 2, true, false, 32);
		AddLine(1);
		FcSay(nLineNo, nBegCol, "File #", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 13, "Prefix", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 25, "First, Middle", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 42, "Last Name", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 55, "Voter ID", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 67, "Address", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 93, "City", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 109, "Zip", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, 120, "Email", __Usual._NIL, 1, true, false, 32);
		FcSay(nLineNo, nEndCol, "Update", __Usual._NIL, 2, true, false, 32);
		AddLine(1);
		Midline(1);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		uint i;
		__Array aFile;
		string xEMail = "";
		XUseFile oDups;
		string cDupFile = "";

		// Only the file number and e-mail are copied; the rest of each row is looked up again in
		// oMaster while printing.
		aFile = new __Array(new __Usual[] { symFano, symFemail });
		cTitle = "Email Duplicates in System";
		oFxHelp.Buffer = "Copying Emails from Master File";
		// Both masters feed one temporary table, with the same filter skipping empty e-mails and
		// deleted rows.
		cDupFile = ZipCodes.Functions.GLOcTEMPPATH + "DUPS.DBF";
		((DbServer)oMaster).CopyDB(cDupFile, aFile, "(!EMPTY(FEMAIL)) .AND. !DELETED()");

		oFxHelp.Buffer = "Opening Duplicate File";
		oDups = new XUseFile(cDupFile, __Usual._NIL, false, false);

		oFxHelp.Buffer = "Appending from Secondary";
		((DbServer)oDups).AppendDB(new __Usual(oMastr2), aFile, "(!EMPTY(FEMAIL)) .AND. !DELETED()");

		// Order matters here: splitting must happen before indexing, and ClearDupFile closes the
		// table it receives, so its return value replaces oDups.
		this.FillDupFile(new __Usual(oDups));
		oDups = (XUseFile)__Usual.ToObject(this.ClearDupFile(new __Usual(oDups)));
		oFxHelp.Buffer = "Running Report";
		((DataServer)oDups).GoTop();
		((DbServer)oMaster).SetOrder("FILE");
		this.ReCalc(168);
		this.PageHeader();
		while (!(bool)((DataServer)oDups).EoF)
		{
			DoEvents();
			// The abort flag is checked only between e-mail groups, so a group that has started
			// printing is finished first.
			if (lAbortPrint)
			{
				break;
			}
			xEMail = Upper((string)((DataServer)oDups).FIELDGET(symFemail));
			// Each pass prints one row of the current address group; exact equality of the
			// upper-cased values defines the group.
			while (xEMail == Upper((string)((DataServer)oDups).FIELDGET(symFemail)) && !(bool)((DataServer)oDups).EoF)
			{
				// Starts a new page when fewer than four lines remain.
				if (nLineNo > this.nMaxLin - 4)
				{
					this.PageHeader();
				}

				i = (uint)((DataServer)oDups).FIELDGET(symFano);
				((DataServer)oMaster).Seek(i, false, false);

				// An FRECPT value above zero marks the row with the "*" from the header legend.
				if (((DataServer)oMaster).FIELDGET(symFrecpt) > 0)
				{
					FcSay(nLineNo, 4, "*", __Usual._NIL, 1, false, false, 32);
				}

				FnSay(nLineNo, 11, ((DataServer)oMaster).FIELDGET(symFano), __Usual._NIL, 2, false, false, 32);
				// Which name columns print depends on the Instr test of FKEY against "15";
				// otherwise FLOOKUP alone fills the name area.
				if (Instr((string)((DataServer)oMaster).FIELDGET(symFkey), "15"))
				{
					FcSay(nLineNo, 13, ((DataServer)oMaster).FIELDGET(symFpref), __Usual._NIL, 1, false, false, 32);
					FcSay(nLineNo, 25, PadR(Trim((string)((DataServer)oMaster).FIELDGET(symFfirst)) + Space(1) + ((DataServer)oMaster).FIELDGET(symFmiddle), 15, " "), __Usual._NIL, 1, false, false, 32);
					FcSay(nLineNo, 42, Trim((string)((DataServer)oMaster).FIELDGET(symFlast)) + " " + ((DataServer)oMaster).FIELDGET(symFsuff), __Usual._NIL, 1, false, false, 32);
				}
				else
				{
					FcSay(nLineNo, 25, ((DataServer)oMaster).FIELDGET(symFlookup), __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, 55, ((DataServer)oMaster).FIELDGET(symFssn), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 67, SubStr3((string)((DataServer)oMaster).FIELDGET(symFaddr1), 1, 25), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, 93, SubStr3((string)((DataServer)oMaster).FIELDGET(symFcity), 1, 15), __Usual._NIL, 1, false, false, 32);

				FcSay(nLineNo, 108, ((DataServer)oMaster).FIELDGET(symFzip), __Usual._NIL, 1, false, false, 32);
				// Prints the group's upper-cased key in lower case, not the row's own spelling.
				FcSay(nLineNo, 120, Lower(xEMail), __Usual._NIL, 1, false, false, 32);

				FcSay(nLineNo, nEndCol, DToC((__Date)((DataServer)oMaster).FIELDGET(symFupdate)), __Usual._NIL, 2, false, false, 32);
				AddLine(1);
				((DataServer)oDups).Skip(1);
			}
			// A half-line rule separates groups when room remains and more rows follow.
			if (nLineNo < this.nMaxLin - 4 && !(bool)((DataServer)oDups).EoF)
			{
				Midline(0.5);
			}
		}
		// An interrupted report gets a marker line, placed on a fresh page if fewer than two lines
		// remain.
		if (lAbortPrint)
		{
			AddLine(2);
			if (nLineNo > this.nMaxLin - 2)
			{
				this.PageHeader();
			}
			FcSay(nLineNo, 64, "** INTERRUPTED ** ", __Usual._NIL, 3, true, false, 34);
		}
		((DataServer)oDups).Close();
		this.PageFooter("End of Report");
		oFxHelp.Buffer = "FINISHED.";
		// Returns the base class's lSomethingPrinted flag.
		return lSomethingPrinted;
	}

	/// <summary>
	/// Codeblock form of the EMAIL index key, evaluated on the current record; ToString gives its
	/// source text.
	/// </summary>
	private sealed class UpperEmailBlock : Codeblock
	{
		public UpperEmailBlock() : base(0)
		{
		}

		public override __Usual Eval(params __Usual[] args)
		{
			return Upper((string)__FieldGet("FEMAIL"));
		}

		public override string ToString()
		{
			return "{ || Upper(_FIELD->FEMAIL) }";
		}
	}
}
