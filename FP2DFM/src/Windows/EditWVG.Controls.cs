// Constructor of EditWVG: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class EditWVG
{
	/// <summary>
	/// The attribute names oWindow, oResourceID and iCtlID as the positions in args. The array is
	/// forwarded to the base constructor unread.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public EditWVG(params __Usual[] args) : base(args)
	{
		// Ids run from 100 to 118 in creation order. The 22-high edits step 28 from y=12 down the
		// x=12 column.
		oDCItemCSLE = new XListSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCItemCSLE.HyperLabel = new HyperLabel(new __Symbol("ItemCSLE"), "Item C");
		oDCItemDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCItemDSLE.HyperLabel = new HyperLabel(new __Symbol("ItemDSLE"), "Item D");
		oDCDescSLE = new XTextSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCDescSLE.HyperLabel = new HyperLabel(new __Symbol("DescSLE"), "Desc");
		oDCQuantitySLE = new XNumberSLE(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCQuantitySLE.HyperLabel = new HyperLabel(new __Symbol("QuantitySLE"), "Quantity");
		oDCDateSLE = new XDateSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// Date and Reminder are both XDateSLE edits. The Reminder label is created much later, as
		// id 111, and ends up below the grid rather than next to its edit.
		oDCReminderSLE = new XDateSLE(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCReminderSLE.HyperLabel = new HyperLabel(new __Symbol("ReminderSLE"), "Reminder");
		// The 20-high check boxes and labels step 26 from y=180.
		oDCClearCBX = new XCheckBox(this, 106, new Point(12, 180), new Dimension(200, 20), "Clear");
		oDCClearCBX.HyperLabel = new HyperLabel(new __Symbol("ClearCBX"), "Clear");
		oDCAllCmteCBX = new XCheckBox(this, 107, new Point(12, 206), new Dimension(200, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		oDCFxHelp = new XHelpText(this, 108, new Point(12, 232), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		oDCFxInfo = new XFixedText(this, 109, new Point(12, 258), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		// The grid at (12, 284) ends at y=504 and x=472. So the reminder label follows at y=510,
		// and the buttons at x=482.
		oDCbGrid = new solreTor.bBrowser.bBrowser(this, 110, new Point(12, 284), new Dimension(460, 220));
		oDCbGrid.HyperLabel = new HyperLabel(new __Symbol("bGrid"), "b Grid");
		oDCReminderFx = new XFixedText(this, 111, new Point(12, 510), new Dimension(200, 20), "Reminder");
		oDCReminderFx.HyperLabel = new HyperLabel(new __Symbol("ReminderFx"), "Reminder");
		oCCPBLINEDONE = new XPushButton(this, 112, new Point(482, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		oCCPBDesc = new XPushButton(this, 113, new Point(482, 44), new Dimension(110, 26), "Desc");
		oCCPBDesc.HyperLabel = new HyperLabel(new __Symbol("PBDesc"), "Desc");
		oCCPBLineDELETE = new XPushButton(this, 114, new Point(482, 76), new Dimension(110, 26), "Line Delete");
		oCCPBLineDELETE.HyperLabel = new HyperLabel(new __Symbol("PBLineDELETE"), "Line Delete");
		oCCPBLineCLEAR = new XPushButton(this, 115, new Point(482, 108), new Dimension(110, 26), "Line Clear");
		oCCPBLineCLEAR.HyperLabel = new HyperLabel(new __Symbol("PBLineCLEAR"), "Line Clear");
		oCCPBLineLOG = new XPushButton(this, 116, new Point(482, 140), new Dimension(110, 26), "Line Log");
		oCCPBLineLOG.HyperLabel = new HyperLabel(new __Symbol("PBLineLOG"), "Line Log");
		// Save and Abandon, the last two buttons, use the bold class. The five above them are
		// plain, all spaced 32 apart.
		oCCPBSAVE = new XPushButtonBold(this, 117, new Point(482, 172), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBAbandon = new XPushButtonBold(this, 118, new Point(482, 204), new Dimension(110, 26), "Abandon");
		oCCPBAbandon.HyperLabel = new HyperLabel(new __Symbol("PBAbandon"), "Abandon");
		Caption = "Edit Wvg";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(EditWVG))
		{
			// PostInit gets the same args array that the base constructor received.
			PostInit(args);
		}
	}
}
