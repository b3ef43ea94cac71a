// MergeImport: the base of the import windows (MergeFrom, AbsenteeImport, PostalImport,
// SpecialImport, WebImport), declared nowhere in the program; worked out from what those windows
// use of it and do not declare themselves: the data servers of the import, the defaults and
// counters of a run, and the shared steps (OpenFiles, XWindowAxit, LowCaseFields, MergeImport07).
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class MergeImport : XDataWindow
{
	// The data servers an import reads and writes; OpenFiles opens them, XWindowAxit closes them.
	protected XUseFile oIvMaster;
	protected XUseFile oIvMastr2;
	protected XUseFile oIvMasSup;
	protected XUseFile oIvNotePad;
	protected XUseFile oIvCounty;
	protected XUseFile oIvComKsh;
	protected XUseFile oIvGopnKsh;
	protected XUseFile oIvVopnKsh;
	protected XUseFile oIvWopnKsh;
	protected XUseFile oIvRopnKsh;
	protected XUseFile oIvEopnKsh;
	protected XUseFile oIvIopnKsh;
	protected XUseFile oIvPctKsh;
	protected XUseFile oIvFMastr2;
	protected XUseFile oIvFopn;
	protected XUseFile oIvFNote;

	// The run: the import tip, the operator, today's date, the line terminator of the file and
	// whether it is comma separated, the options and the counters shown in the window.
	protected string cTip = "";
	/// <summary>The import tip the menu command sets before the window is shown.</summary>
	public virtual __Usual Tip { get { return cTip; } set { cTip = (string)value; } }
	protected string cOperator = "";
	protected __Date dToday;
	protected string cLineTerm = "";
	protected bool lIsCSV;
	protected bool lCllC;
	protected bool lMultiple;
	protected bool lUpdateOnly;
	protected bool lWorkAddr;
	protected bool lSaveFileNum;
	protected bool lAbortPrint;
	protected uint nRecords;
	protected uint nAdded;
	protected uint nChanged;
	protected uint nSkipped;
	protected int nCntyLen;
	protected __Array aPGYR;
	// The import history of a run (IMPHIS, which Rewind Import lists): its start stamp and the
	// first master number it could add.
	protected string cHisStart = "";
	protected uint nHisFirst;

	// The default codes a record gets when the file carries none: contribution, expense,
	// group, voter, worker (code, description, type, category), the check, revenue and program
	// year, and the global codes set on the window.
	protected string cDefCCode = "";
	protected string cDefCDesc = "";
	protected string cDefCType = "";
	protected string cDefCat = "";
	protected string cDefChk = "";
	protected string cDefECat = "";
	protected string cDefECode = "";
	protected string cDefEDesc = "";
	protected string cDefEType = "";
	protected string cDefExp = "";
	protected string cDefGCode = "";
	protected string cDefGDesc = "";
	protected string cDefPGYR = "";
	protected string cDefRev = "";
	protected string cDefVCode = "";
	protected string cDefVDesc = "";
	protected string cDefWCode = "";
	protected string cDefWDesc = "";
	protected string cGlobalType = "";
	protected string cGlobalCode = "";
	protected string cGlobalDesc = "";
	protected string cGlobalType2 = "";
	protected string cGlobalCode2 = "";
	protected string cGlobalDesc2 = "";

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeImport(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Opens the tables an import of SpecialImport or WebImport works on (AbsenteeImport opens its
	/// own): the master file and its second part, the code tables and the precincts.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual OpenFiles(params __Usual[] args)
	{
		oIvMaster = new XUseFile("MASTER", "MASTER", false, false, 7);
		oIvMaster.SetOrder("FILE");
		oIvMastr2 = new XUseFile("MASTR2", "MASTR2", false, false, 7);
		oIvComKsh = new XUseFile("COM", "COM", false, false, 7);
		oIvComKsh.SetOrder("CODE");
		oIvGopnKsh = new XUseFile("GOPN", "GOPN", false, false, 7);
		oIvGopnKsh.SetOrder("CODE");
		oIvVopnKsh = new XUseFile("VOPN", "VOPN", false, false, 7);
		oIvVopnKsh.SetOrder("CODE");
		oIvWopnKsh = new XUseFile("WOPN", "WOPN", false, false, 7);
		oIvWopnKsh.SetOrder("CODE");
		oIvRopnKsh = new XUseFile("ROPN", "ROPN", false, false, 7);
		oIvEopnKsh = new XUseFile("EOPN", "EOPN", false, false, 7);
		oIvPctKsh = new XUseFile("PCT", "PCT", false, false, 7);
		return __Usual._NIL;
	}

	/// <summary>Closes every table of the import that is open and gives the operator back; called after a run and again when the window closes.</summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] args)
	{
		XUseFile[] aServers = { oIvMaster, oIvMastr2, oIvMasSup, oIvNotePad, oIvCounty, oIvComKsh, oIvGopnKsh, oIvVopnKsh,
			oIvWopnKsh, oIvRopnKsh, oIvEopnKsh, oIvIopnKsh, oIvPctKsh, oIvFMastr2, oIvFopn, oIvFNote };
		foreach (XUseFile oServer in aServers)
		{
			if (oServer != null)
			{
				oServer.Close();
			}
		}
		oIvMaster = oIvMastr2 = oIvMasSup = oIvNotePad = oIvCounty = oIvComKsh = oIvGopnKsh = oIvVopnKsh = null;
		oIvWopnKsh = oIvRopnKsh = oIvEopnKsh = oIvIopnKsh = oIvPctKsh = oIvFMastr2 = oIvFopn = oIvFNote = null;
		// The operator XPreShow kept (AbsenteeImport and SpecialImport log the import under their tag) is given back.
		if (cOperator != "") ZipCodes.Functions.GLOcOPERATOR = cOperator;
		return base.XWindowAxit(args);
	}

	/// <summary>
	/// Under the "lower case" option (lCllC) the names, addresses and the like of a record are
	/// turned from capitals into mixed case: each text argument is replaced in the array.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual LowCaseFields(params __Usual[] args)
	{
		for (int i = 0; args != null && i < args.Length; i++)
		{
			if (IsString(args[i]))
			{
				args[i] = ZipCodes.Functions.LowFld((string)args[i]);
			}
		}
		return __Usual._NIL;
	}

	/// <summary>Tip 07 (FLAB, early voting) has no import routine: nothing is imported.</summary>
	[ClipperCallingConvention(new string[] { "cType" })]
	public virtual __Usual MergeImport07(params __Usual[] args)
	{
		ZipCodes.Functions.MsgBox("Nothing to do!", "Import " + cTip);
		return false;
	}

	/// <summary>The start of a run, for its import history: the stamp (as XReplDT stamps the records) and the next master number.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual HistoryStart(params __Usual[] args)
	{
		cHisStart = DToS(Today()) + Time24();
		nHisFirst = LastFileNo() + 1;
		return __Usual._NIL;
	}

	/// <summary>
	/// The end of a run: its entry in the import history (IMPHIS), which Rewind Import lists and
	/// takes back: the tip and global code, the file, the start and finish stamps, the lines read,
	/// the records added (the master numbers after nHisFirst) and updated, and the log the added
	/// records were stamped with (the operator when none was added).
	/// </summary>
	[ClipperCallingConvention(new string[] { "cFile" })]
	public virtual __Usual HistoryFinish(params __Usual[] args)
	{
		string cFile = AsString(args[0]);
		uint nLast = LastFileNo();
		// LastFileNo leaves the master on its highest number
		string cLog = nLast >= nHisFirst ? RTrim(AsString(oIvMaster.FIELDGET(FieldSymbols.Flog))) : ZipCodes.Functions.GLOcOPERATOR;
		XUseFile oImpHis = new XUseFile("IMPHIS", "IMPHIS", true, false, 7);
		oImpHis.Append();
		oImpHis.FIELDPUT(FieldSymbols.Ftip, cTip);
		oImpHis.FIELDPUT(FieldSymbols.Fcode, cGlobalCode);
		oImpHis.FIELDPUT(FieldSymbols.Ffile, cFile);
		oImpHis.FIELDPUT(FieldSymbols.Fstart, cHisStart);
		oImpHis.FIELDPUT(FieldSymbols.Ffinish, DToS(Today()) + Time24());
		oImpHis.FIELDPUT(FieldSymbols.Fchecked, nRecords);
		oImpHis.FIELDPUT(FieldSymbols.Fadded, nLast >= nHisFirst ? nLast - nHisFirst + 1 : 0);
		oImpHis.FIELDPUT(FieldSymbols.Fupdated, nChanged);
		oImpHis.FIELDPUT(FieldSymbols.Flog, cLog);
		oImpHis.FIELDPUT(FieldSymbols.Fmas1, nHisFirst);
		oImpHis.FIELDPUT(FieldSymbols.Fmas2, nLast);
		oImpHis.XReplQ();
		oImpHis.Close();
		return __Usual._NIL;
	}

	/// <summary>The highest file number of the master file the run has open.</summary>
	private uint LastFileNo()
	{
		string cOrder = AsString(oIvMaster.OrderInfo(5));
		oIvMaster.SetOrder("FILE");
		oIvMaster.GoBottom();
		uint nLast = (bool)oIvMaster.EoF ? 0u : (uint)oIvMaster.FIELDGET(FieldSymbols._fano);
		oIvMaster.SetOrder(cOrder);
		return nLast;
	}
}
