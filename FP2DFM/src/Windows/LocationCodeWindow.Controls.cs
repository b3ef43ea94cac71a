// Constructor of LocationCodeWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class LocationCodeWindow
{
	/// <summary>
	/// Creates forty-two controls, numbered 100 to 141 in creation order, across three columns. At
	/// x 12 are the edit boxes, the Excel check box, the file name box, bold and plain labels and a
	/// progress bar. At x 302 are the sum, receipts, year and goal labels, and at x 602 are eight
	/// buttons. Many labels come in Fx-first and Fx-last pairs with the same starting text, such as
	/// oDCFxLastYr and oDCLastYrFx, each with its own field and ID. Each control gets a HyperLabel
	/// named after its field less the oDC or oCC prefix, and the caption, the plain layout and
	/// PostInit follow once all exist.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public LocationCodeWindow(params __Usual[] args) : base(args)
	{
		// oDCCodeSLE is created between oDCItemCSLE and oDCItemDSLE, so it takes ID 101 and sits
		// at y 40, above the item description box.
		oDCItemCSLE = new XLocationSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCCodeSLE = new XTextSLE(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCCodeSLE.HyperLabel = new HyperLabel(new __Symbol("CodeSLE"), "Code");
		oDCItemDSLE = new XDescControl(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCDescSLE = new XTextSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		// The address, city, state, zip and phone rows continue the 28-pixel step: 124, 152, 180,
		// 208, 236 and 264.
		oDCAddress1SLE = new XTextSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCAddress1SLE.HyperLabel = new HyperLabel(new __Symbol("Address1SLE"), "Address 1");
		oDCAddress2SLE = new XTextSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCAddress2SLE.HyperLabel = new HyperLabel(new __Symbol("Address2SLE"), "Address 2");
		oDCCitySLE = new XTextSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCCitySLE.HyperLabel = new HyperLabel(new __Symbol("CitySLE"), "City");
		// State, zip and phone use their own edit classes (XStateSLE, XZipcodeSLE, XPhoneSLE)
		// rather than XTextSLE.
		oDCStateSLE = new XStateSLE(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCStateSLE.HyperLabel = new HyperLabel(new __Symbol("StateSLE"), "State");
		oDCZipSLE = new XZipcodeSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCZipSLE.HyperLabel = new HyperLabel(new __Symbol("ZipSLE"), "Zip");
		oDCPhoneSLE = new XPhoneSLE(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCPhoneSLE.HyperLabel = new HyperLabel(new __Symbol("PhoneSLE"), "Phone");
		// The check box is 20 high, so the file name row after it sits at 318 (292 + 26).
		oDCExcelCBX = new XCheckBox10(this, 110, new Point(12, 292), new Dimension(200, 20), "Excel");
		oDCExcelCBX.HyperLabel = new HyperLabel(new __Symbol("ExcelCBX"), "Excel");
		oDCFileNameSLE = new XTextSLE(this, 111, new Point(12, 318), new Dimension(200, 22));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// The bold labels here are XFixedText10Bold, and they step 26 from 346.
		oDCCodeFx = new XFixedText10Bold(this, 112, new Point(12, 346), new Dimension(200, 20), "Code");
		oDCCodeFx.HyperLabel = new HyperLabel(new __Symbol("CodeFx"), "Code");
		oDCDescFx = new XFixedText10Bold(this, 113, new Point(12, 372), new Dimension(200, 20), "Desc");
		oDCDescFx.HyperLabel = new HyperLabel(new __Symbol("DescFx"), "Desc");
		oDCFxHelp = new XHelpText(this, 114, new Point(12, 398), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The 16-high bar at 424 ends at 440, so the next label sits at 446.
		oDCPrintBar = new XProgressBar(this, 115, new Point(12, 424), new Dimension(240, 16));
		oDCPrintBar.HyperLabel = new HyperLabel(new __Symbol("PrintBar"), "Print Bar");
		oDCPhoneFx = new XFixedText10Bold(this, 116, new Point(12, 446), new Dimension(200, 20), "Phone");
		oDCPhoneFx.HyperLabel = new HyperLabel(new __Symbol("PhoneFx"), "Phone");
		// oDCFxLastYr and oDCLastYrFx both start with the text "Last Yr" yet are separate controls
		// with IDs 117 and 118. The Last, Sum and Receipts pairs follow the same pattern.
		oDCFxLastYr = new XFixedText10(this, 117, new Point(12, 472), new Dimension(200, 20), "Last Yr");
		oDCFxLastYr.HyperLabel = new HyperLabel(new __Symbol("FxLastYr"), "Last Yr");
		oDCLastYrFx = new XFixedText10(this, 118, new Point(12, 498), new Dimension(200, 20), "Last Yr");
		oDCLastYrFx.HyperLabel = new HyperLabel(new __Symbol("LastYrFx"), "Last Yr");
		oDCFxLast = new XFixedText10(this, 119, new Point(12, 524), new Dimension(200, 20), "Last");
		oDCFxLast.HyperLabel = new HyperLabel(new __Symbol("FxLast"), "Last");
		oDCLastFx = new XFixedText10(this, 120, new Point(12, 550), new Dimension(200, 20), "Last");
		oDCLastFx.HyperLabel = new HyperLabel(new __Symbol("LastFx"), "Last");
		// The left column stops at 550 with oDCLastFx. The next label starts a second column at x
		// 302, y 12, which steps 26 down to 324.
		oDCFxSum = new XFixedText10(this, 121, new Point(302, 12), new Dimension(200, 20), "Sum");
		oDCFxSum.HyperLabel = new HyperLabel(new __Symbol("FxSum"), "Sum");
		oDCSumFx = new XFixedText10(this, 122, new Point(302, 38), new Dimension(200, 20), "Sum");
		oDCSumFx.HyperLabel = new HyperLabel(new __Symbol("SumFx"), "Sum");
		oDCFxReceipts = new XFixedText10(this, 123, new Point(302, 64), new Dimension(200, 20), "Receipts");
		oDCFxReceipts.HyperLabel = new HyperLabel(new __Symbol("FxReceipts"), "Receipts");
		oDCReceiptsFx = new XFixedText10(this, 124, new Point(302, 90), new Dimension(200, 20), "Receipts");
		oDCReceiptsFx.HyperLabel = new HyperLabel(new __Symbol("ReceiptsFx"), "Receipts");
		oDCFxYear1 = new XFixedText10(this, 125, new Point(302, 116), new Dimension(200, 20), "Year 1");
		oDCFxYear1.HyperLabel = new HyperLabel(new __Symbol("FxYear1"), "Year 1");
		// The goal labels and Year1Fx to Year3Fx use XFixedText, while the Fx-first year and sum
		// labels use XFixedText10.
		oDCFxYr1Goal = new XFixedText(this, 126, new Point(302, 142), new Dimension(200, 20), "Yr 1 Goal");
		oDCFxYr1Goal.HyperLabel = new HyperLabel(new __Symbol("FxYr1Goal"), "Yr 1 Goal");
		oDCFxYear2 = new XFixedText10(this, 127, new Point(302, 168), new Dimension(200, 20), "Year 2");
		oDCFxYear2.HyperLabel = new HyperLabel(new __Symbol("FxYear2"), "Year 2");
		oDCFxYr2Goal = new XFixedText(this, 128, new Point(302, 194), new Dimension(200, 20), "Yr 2 Goal");
		oDCFxYr2Goal.HyperLabel = new HyperLabel(new __Symbol("FxYr2Goal"), "Yr 2 Goal");
		oDCFxYear3 = new XFixedText10(this, 129, new Point(302, 220), new Dimension(200, 20), "Year 3");
		oDCFxYear3.HyperLabel = new HyperLabel(new __Symbol("FxYear3"), "Year 3");
		oDCFxYr3Goal = new XFixedText(this, 130, new Point(302, 246), new Dimension(200, 20), "Yr 3 Goal");
		oDCFxYr3Goal.HyperLabel = new HyperLabel(new __Symbol("FxYr3Goal"), "Yr 3 Goal");
		oDCYear1Fx = new XFixedText(this, 131, new Point(302, 272), new Dimension(200, 20), "Year 1");
		oDCYear1Fx.HyperLabel = new HyperLabel(new __Symbol("Year1Fx"), "Year 1");
		oDCYear2Fx = new XFixedText(this, 132, new Point(302, 298), new Dimension(200, 20), "Year 2");
		oDCYear2Fx.HyperLabel = new HyperLabel(new __Symbol("Year2Fx"), "Year 2");
		oDCYear3Fx = new XFixedText(this, 133, new Point(302, 324), new Dimension(200, 20), "Year 3");
		oDCYear3Fx.HyperLabel = new HyperLabel(new __Symbol("Year3Fx"), "Year 3");
		// Buttons run down x 602 in steps of 32, from 12 to 236, with IDs 134 to 141.
		oCCPBReceipts = new XPushButton(this, 134, new Point(602, 12), new Dimension(110, 26), "Receipts");
		oCCPBReceipts.HyperLabel = new HyperLabel(new __Symbol("PBReceipts"), "Receipts");
		oCCPBSelect = new XPushButton(this, 135, new Point(602, 44), new Dimension(110, 26), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oCCPBDisplay = new XPushButton(this, 136, new Point(602, 76), new Dimension(110, 26), "Display");
		oCCPBDisplay.HyperLabel = new HyperLabel(new __Symbol("PBDisplay"), "Display");
		oCCPBEdit = new XPushButton(this, 137, new Point(602, 108), new Dimension(110, 26), "Edit");
		oCCPBEdit.HyperLabel = new HyperLabel(new __Symbol("PBEdit"), "Edit");
		oCCPBSaveNew = new XPushButton(this, 138, new Point(602, 140), new Dimension(110, 26), "Save New");
		oCCPBSaveNew.HyperLabel = new HyperLabel(new __Symbol("PBSaveNew"), "Save New");
		oCCPBDelete = new XPushButton(this, 139, new Point(602, 172), new Dimension(110, 26), "Delete");
		oCCPBDelete.HyperLabel = new HyperLabel(new __Symbol("PBDelete"), "Delete");
		oCCPBCancelAbort = new XPushButton(this, 140, new Point(602, 204), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		// Goals is the only button built as XPushButton10.
		oCCPBGoals = new XPushButton10(this, 141, new Point(602, 236), new Dimension(110, 26), "Goals");
		oCCPBGoals.HyperLabel = new HyperLabel(new __Symbol("PBGoals"), "Goals");
		Caption = "Location Code Window";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(LocationCodeWindow))
		{
			// PostInit gets the same argument array that the base constructor received.
			PostInit(args);
		}
	}
}
