// Constructor of CamMasRecord: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CamMasRecord
{
	/// <summary>
	/// The attribute names the Clipper-style parameters that args carries. The array is passed
	/// whole to the base constructor and again to PostInit.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CamMasRecord(params __Usual[] args) : base(args)
	{
		// The tab control gets ID 101 and the help text gets 100, so IDs do not follow creation
		// order. Each ID still differs from every other one in this window.
		oDCTABCONTROL = new XTabControl(this, 101, new Point(12, 12), new Dimension(620, 420));
		oDCTABCONTROL.HyperLabel = new HyperLabel(new __Symbol("TABCONTROL"), "Tabcontrol");
		// The help text sits under the tab area: 12 + 420 + 8 gives y 440.
		HelpText = new XHelpText(this, 100, new Point(12, 440), new Dimension(200, 20), "Help Text");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help Text");
		// Nine buttons stack at x 650, 18 pixels right of the tab control's right edge (12 + 620).
		// Each is 32 below the last, from Save at 12 to Cancel at 268 (12 + 8 × 32).
		oCCPBSAVE = new XPushButton(this, 102, new Point(650, 12), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBDonor = new XPushButton(this, 103, new Point(650, 44), new Dimension(110, 26), "Donor");
		oCCPBDonor.HyperLabel = new HyperLabel(new __Symbol("PBDonor"), "Donor");
		oCCPBContact = new XPushButton(this, 104, new Point(650, 76), new Dimension(110, 26), "Contact");
		oCCPBContact.HyperLabel = new HyperLabel(new __Symbol("PBContact"), "Contact");
		oCCPBList = new XPushButton(this, 105, new Point(650, 108), new Dimension(110, 26), "List");
		oCCPBList.HyperLabel = new HyperLabel(new __Symbol("PBList"), "List");
		oCCPBWorker = new XPushButton(this, 106, new Point(650, 140), new Dimension(110, 26), "Worker");
		oCCPBWorker.HyperLabel = new HyperLabel(new __Symbol("PBWorker"), "Worker");
		oCCPBExpense = new XPushButton(this, 107, new Point(650, 172), new Dimension(110, 26), "Expense");
		oCCPBExpense.HyperLabel = new HyperLabel(new __Symbol("PBExpense"), "Expense");
		oCCPBItem = new XPushButton(this, 108, new Point(650, 204), new Dimension(110, 26), "Item");
		oCCPBItem.HyperLabel = new HyperLabel(new __Symbol("PBItem"), "Item");
		oCCPBLink = new XPushButton(this, 109, new Point(650, 236), new Dimension(110, 26), "Link");
		oCCPBLink.HyperLabel = new HyperLabel(new __Symbol("PBLink"), "Link");
		oCCPBCancel = new XPushButton(this, 110, new Point(650, 268), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Each page is built with this window as owner and 0 before any AppendTab call, because
		// AppendTab takes the page object itself.
		oTPTABMAS1 = new TabMas1(this, 0);
		oTPTABMAS2 = new TabMas2(this, 0);
		oTPTABMAS3 = new TabMas3(this, 0);
		oTPTABMASNOTE = new TabMasNote(this, 0);
		oTPTABMASDOCS = new TabMasDocs(this, 0);
		// Tabs appear in the order of these calls. The symbol given to each matches its page class
		// name, and the string is the tab's caption.
		oDCTABCONTROL.AppendTab(new __Symbol("TabMas1"), "Mas 1", oTPTABMAS1, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TabMas2"), "Mas 2", oTPTABMAS2, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TabMas3"), "Mas 3", oTPTABMAS3, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TabMasNote"), "Mas Note", oTPTABMASNOTE, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TabMasDocs"), "Mas Docs", oTPTABMASDOCS, 0);
		// Caption is set after every control and tab exists and before the layout call.
		Caption = "Cam Mas Record";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CamMasRecord))
		{
			PostInit(args);
		}
	}
}
