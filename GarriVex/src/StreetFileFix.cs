// StreetFileFix: declared nowhere; the menu opens it for two repairs of the data files, told
// apart by Tip: #STREET (Utilities, street file: the data of the old street file STREET.KSH moved
// into the master file and the file removed, XRemoveStreetFile) and #PRECINCT (rebuild of the
// precincts: each precinct gets the name of its county, XPrecinctFix). Written from its callers
// (LoadStreetFileFix, LoadPrecinctRebuild) and the maintenance windows beside it
// (AccCheckWindow): the global files are closed for the run and opened again after it.
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Helpers = ZipCodes.Functions;
using FileStructWin = ZipCodes.FileStructWin;

public class StreetFileFix : XDialogWindow
{
	protected XPushButton oCCPBStart;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText HelpText;
	private __Symbol sTip = new __Symbol("STREET");

	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public StreetFileFix(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

		HelpText = new XFixedText(this, 100, new Point(10, 10), new Dimension(300, 80), "");
		oCCPBStart = new XPushButton(this, 101, new Point(330, 10), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancelAbort = new XPushButton(this, 102, new Point(330, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel");
		Caption = "Street File";
		Size = new Dimension(460, 140);
		PostInit(oWindow, __Usual._NIL);
	}

	/// <summary>The repair to run: #STREET or #PRECINCT.</summary>
	public virtual __Usual Tip
	{
		get => sTip;
		set => sTip = IsSymbol(value) ? (__Symbol)value : new __Symbol(AsString(value));
	}

	private bool IsPrecinct => sTip == new __Symbol("PRECINCT");

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] args)
	{
		if (IsPrecinct)
		{
			Caption = "Rebuild Precincts";
			HelpText.Buffer = "Each precinct gets the name of its county again.  All other users must be out of the program.";
		}
		else
		{
			Caption = "Street File";
			HelpText.Buffer = "The street file data (house numbers, streets, apartments) is moved into the master file and the old street file is removed.  All other users must be out of the program.";
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBStart(params __Usual[] args)
	{
		bool lDone;
		FileStructWin oStruWin;

		oCCPBStart.Disable();
		if (!Helpers.XCloseTheGlobals(true, 1))
		{
			CloseWindow();
			return __Usual._NIL;
		}
		lStartSea = true;
		HelpText.Buffer = IsPrecinct ? "Rebuilding precincts" : "Moving the street file";
		if (IsPrecinct)
		{
			lDone = Helpers.XPrecinctFix();
		}
		else
		{
			oStruWin = new FileStructWin();
			oStruWin.Show();
			lDone = Helpers.XRemoveStreetFile(oStruWin);
			oStruWin.CloseWindow();
		}
		HelpText.Buffer = "Opening Globals";
		Helpers.XOpenTheGlobals(1);
		lStartSea = false;
		HelpText.Buffer = lDone ? "... FINISHED ..." : "The files could not be changed.";
		oCCPBCancelAbort.Caption = "CLOSE";
		return lDone;
	}
}
