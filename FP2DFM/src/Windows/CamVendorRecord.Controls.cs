// Constructor of CamVendorRecord: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CamVendorRecord
{
	/// <summary>
	/// The attribute gives the Clipper-style names for the values in args, which passes unchanged
	/// to the base constructor and to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CamVendorRecord(params __Usual[] args) : base(args)
	{
		// This uses the same frame as the Mas and Pac windows: a 620 by 420 tab control at (12,12)
		// and help text at y 440.
		oDCTABCONTROL = new XTabControl(this, 101, new Point(12, 12), new Dimension(620, 420));
		oDCTABCONTROL.HyperLabel = new HyperLabel(new __Symbol("TABCONTROL"), "Tabcontrol");
		oDCFxHelp = new XHelpText(this, 100, new Point(12, 440), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Seven buttons at x 650, 32 apart, from Save at 12 to Cancel at 204 (12 + 6 × 32).
		oCCPBSAVE = new XPushButton(this, 102, new Point(650, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBDonor = new XPushButton(this, 103, new Point(650, 44), new Dimension(110, 26), "Donor");
		oCCPBDonor.HyperLabel = new HyperLabel(new __Symbol("PBDonor"), "Donor");
		oCCPBContact = new XPushButton(this, 104, new Point(650, 76), new Dimension(110, 26), "Contact");
		oCCPBContact.HyperLabel = new HyperLabel(new __Symbol("PBContact"), "Contact");
		oCCPBList = new XPushButton(this, 105, new Point(650, 108), new Dimension(110, 26), "List");
		oCCPBList.HyperLabel = new HyperLabel(new __Symbol("PBList"), "List");
		oCCPBExpense = new XPushButton(this, 106, new Point(650, 140), new Dimension(110, 26), "Expense");
		oCCPBExpense.HyperLabel = new HyperLabel(new __Symbol("PBExpense"), "Expense");
		oCCPBItem = new XPushButton(this, 107, new Point(650, 172), new Dimension(110, 26), "Item");
		oCCPBItem.HyperLabel = new HyperLabel(new __Symbol("PBItem"), "Item");
		// The cancel field here is spelled oCCPBCANCEL in capitals, with symbol PBCANCEL. Code
		// that refers to it must use this spelling, not oCCPBCancel.
		oCCPBCANCEL = new XPushButton(this, 108, new Point(650, 204), new Dimension(110, 26), "Cancel");
		oCCPBCANCEL.HyperLabel = new HyperLabel(new __Symbol("PBCANCEL"), "Cancel");
		// Both pages exist before AppendTab receives them; tab order is Vendor 1, then Vendor 2.
		oTPTABVENDOR1 = new TABVENDOR1(this, 0);
		oTPTABVENDOR2 = new TABVENDOR2(this, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TABVENDOR1"), "Vendor 1", oTPTABVENDOR1, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TABVENDOR2"), "Vendor 2", oTPTABVENDOR2, 0);
		Caption = "Cam Vendor Record";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CamVendorRecord))
		{
			PostInit(args);
		}
	}
}
