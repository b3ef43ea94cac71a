// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ElectPeriodFixWin
{
	/// <summary>
	/// The attribute maps args slot 0 to the owner, slot 1 to the resource id and slot 2 to the
	/// control id.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ElectPeriodFixWin(params __Usual[] args) : base(args)
	{
		// Missing or null arguments become NIL through the length checks rather than causing an
		// index exception.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Ids come from WindowCommands.ElectPeriodFixWindowIds, and some constant names differ
		// from their fields: ElectionPeriodEdit takes ELECTPERIODFIXWIN_PGYRSLE, and its
		// description control takes PGYRDSLE. In this constructor each HyperLabel symbol is the
		// field name without any oDC or oCC prefix, not the constant name.
		ElectionPeriodEdit = new XPGYRSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PGYRSLE, new Point(10, 10), new Dimension(250, 20));
		ElectionPeriodEdit.HyperLabel = new HyperLabel(new __Symbol("ElectionPeriodEdit"), "Election Period");
		ElectionPeriodDescEdit = new XDescControl(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PGYRDSLE, new Point(10, 34), new Dimension(250, 20));
		ElectionPeriodDescEdit.HyperLabel = new HyperLabel(new __Symbol("ElectionPeriodDescEdit"), "Election Period Desc");
		// ElectionGB occupies its own 20-high row at y 58, below the two controls it captions, and
		// it has no HyperLabel.
		oDCElectionGB = new XGroupBox(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_ELECTIONGB, new Point(10, 58), new Dimension(250, 20), "Election");
		oDCDate1SLE = new XDateSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_DATE1SLE, new Point(10, 82), new Dimension(250, 20));
		oDCDate1SLE.HyperLabel = new HyperLabel(new __Symbol("Date1SLE"), "Date1");
		oDCDate2SLE = new XDateSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_DATE2SLE, new Point(10, 106), new Dimension(250, 20));
		oDCDate2SLE.HyperLabel = new HyperLabel(new __Symbol("Date2SLE"), "Date2");
		oDCPeriodGB = new XGroupBox(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PERIODGB, new Point(10, 130), new Dimension(250, 20), "Period");
		// PBInfo is an XPushButton10, while Start and Cancel are XPushButton. All three share the
		// button column at x 560, which is 30 past the second column's right edge of 280 + 250 =
		// 530. Their creation order places Info at y 10, Start at y 40 and Cancel at y 70.
		oCCPBInfo = new XPushButton10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PBINFO, new Point(560, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		// BlankCheckBox takes row y 154 right after PeriodGB, because PBInfo, created in between,
		// uses no field row.
		BlankCheckBox = new XCheckBox10Bold(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_BLANKCBX, new Point(10, 154), new Dimension(250, 20), "Blank");
		BlankCheckBox.HyperLabel = new HyperLabel(new __Symbol("BlankCheckBox"), "Blank");
		// The four Incl pairs alternate: each XPGYRSLE is followed by its XDescControl. Incl n's
		// code field sits at y 178 + 48 × (n − 1) and its description 24 lower, so Incl4SLE is at
		// 322 and Incl4DSLE at 346.
		oDCIncl1SLE = new XPGYRSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL1SLE, new Point(10, 178), new Dimension(250, 20));
		oDCIncl1SLE.HyperLabel = new HyperLabel(new __Symbol("Incl1SLE"), "Incl1");
		oDCIncl1DSLE = new XDescControl(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL1DSLE, new Point(10, 202), new Dimension(250, 20));
		oDCIncl1DSLE.HyperLabel = new HyperLabel(new __Symbol("Incl1DSLE"), "Incl1");
		oDCIncl2SLE = new XPGYRSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL2SLE, new Point(10, 226), new Dimension(250, 20));
		oDCIncl2SLE.HyperLabel = new HyperLabel(new __Symbol("Incl2SLE"), "Incl2");
		oDCIncl2DSLE = new XDescControl(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL2DSLE, new Point(10, 250), new Dimension(250, 20));
		oDCIncl2DSLE.HyperLabel = new HyperLabel(new __Symbol("Incl2DSLE"), "Incl2");
		oDCIncl3SLE = new XPGYRSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL3SLE, new Point(10, 274), new Dimension(250, 20));
		oDCIncl3SLE.HyperLabel = new HyperLabel(new __Symbol("Incl3SLE"), "Incl3");
		oDCIncl3DSLE = new XDescControl(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL3DSLE, new Point(10, 298), new Dimension(250, 20));
		oDCIncl3DSLE.HyperLabel = new HyperLabel(new __Symbol("Incl3DSLE"), "Incl3");
		oDCIncl4SLE = new XPGYRSLE(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL4SLE, new Point(10, 322), new Dimension(250, 20));
		oDCIncl4SLE.HyperLabel = new HyperLabel(new __Symbol("Incl4SLE"), "Incl4");
		oDCIncl4DSLE = new XDescControl(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCL4DSLE, new Point(10, 346), new Dimension(250, 20));
		oDCIncl4DSLE.HyperLabel = new HyperLabel(new __Symbol("Incl4DSLE"), "Incl4");
		oDCIncludeGB = new XGroupBox(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_INCLUDEGB, new Point(10, 370), new Dimension(250, 20), "Include");
		oCCPBStart = new XPushButton(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PBSTART, new Point(560, 40), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PBCANCEL, new Point(560, 70), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Position follows creation order, not the digit in the name: FixedText5 is made first and
		// gets y 394, then FixedText4 gets y 418.
		oDCFixedText5 = new XFixedText10Bold(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FIXEDTEXT5, new Point(10, 394), new Dimension(250, 20), "Fixed5");
		oDCFixedText4 = new XFixedText10Bold(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FIXEDTEXT4, new Point(10, 418), new Dimension(250, 20), "Fixed4");
		// HelpTextControl receives the ELECTPERIODFIXWIN_FXHELP id and starts empty. The progress
		// bar after it, at y 466, is the first column's twentieth and last row.
		HelpTextControl = new XHelpText(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXHELP, new Point(10, 442), new Dimension(250, 20), "");
		oDCProgressBar = new XProgressBar(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_PROGRESSBAR, new Point(10, 466), new Dimension(250, 20));
		// The second column starts at x 280 from y 10. Its ten fixed texts end with DisbLabelText
		// at y 226, so it stays shorter than the first column.
		oDCFxInclude = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXINCLUDE, new Point(280, 10), new Dimension(250, 20), "");
		oDCFxDates = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXDATES, new Point(280, 34), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_CHECKEDFX, new Point(280, 58), new Dimension(250, 20), "Checked:");
		oDCFxRChecked = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXRCHECKED, new Point(280, 82), new Dimension(250, 20), "");
		oDCFixedFx = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FIXEDFX, new Point(280, 106), new Dimension(250, 20), "Fixed:");
		oDCFxRFixed = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXRFIXED, new Point(280, 130), new Dimension(250, 20), "");
		oDCFxEFixed = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXEFIXED, new Point(280, 154), new Dimension(250, 20), "");
		oDCFxEChecked = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXECHECKED, new Point(280, 178), new Dimension(250, 20), "");
		oDCFxReceipts = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXRECEIPTS, new Point(280, 202), new Dimension(250, 20), "");
		// DisbLabelText receives the FXDISB id and the caption "Disb Label:". It gets no
		// HyperLabel, like the other fixed texts.
		DisbLabelText = new XFixedText10(this, WindowCommands.ElectPeriodFixWindowIds.ELECTPERIODFIXWIN_FXDISB, new Point(280, 226), new Dimension(250, 20), "Disb Label:");
		Caption = "Elect Period Fix Win";
		// Width 690 is the button column's right edge, 560 + 110 = 670, plus 20. Height 536 is the
		// first column's bottom, 466 + 20 = 486, plus 50.
		Size = new Dimension(690, 536);
		__PlainLayout();
		// PostInit runs last, after layout, and receives the owner window and one NIL.
		PostInit(oWindow, __Usual._NIL);
	}
}
