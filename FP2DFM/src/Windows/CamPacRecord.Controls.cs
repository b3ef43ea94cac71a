// Constructor of CamPacRecord: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class CamPacRecord
{
	/// <summary>
	/// The attribute lists the Clipper-style parameter names behind args, which reaches both the
	/// base constructor and PostInit unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public CamPacRecord(params __Usual[] args) : base(args)
	{
		// IDs come from named constants on Startup.PacControlIds instead of literals. Their values
		// are set there and must stay distinct for this window.
		oDCTABCONTROL = new XTabControl(this, Startup.PacControlIds.CAMPACRECORD_TABCONTROL, new Point(12, 12), new Dimension(620, 420));
		oDCTABCONTROL.HyperLabel = new HyperLabel(new __Symbol("TABCONTROL"), "Tabcontrol");
		// The help control is kept in the oDCFxHelp field, not assigned to HelpText as in the Mas
		// and Link windows.
		oDCFxHelp = new XHelpText(this, Startup.PacControlIds.CAMPACRECORD_FXHELP, new Point(12, 440), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// Eight buttons run down x 650 in steps of 32. Save is the seventh, at 12 + 6 × 32 = 204,
		// and Cancel is last at 236.
		oCCPBDonor = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBDONOR, new Point(650, 12), new Dimension(110, 26), "Donor");
		oCCPBDonor.HyperLabel = new HyperLabel(new __Symbol("PBDonor"), "Donor");
		oCCPBContact = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBCONTACT, new Point(650, 44), new Dimension(110, 26), "Contact");
		oCCPBContact.HyperLabel = new HyperLabel(new __Symbol("PBContact"), "Contact");
		oCCPBList = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBLIST, new Point(650, 76), new Dimension(110, 26), "List");
		oCCPBList.HyperLabel = new HyperLabel(new __Symbol("PBList"), "List");
		oCCPBExpense = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBEXPENSE, new Point(650, 108), new Dimension(110, 26), "Expense");
		oCCPBExpense.HyperLabel = new HyperLabel(new __Symbol("PBExpense"), "Expense");
		oCCPBItem = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBITEM, new Point(650, 140), new Dimension(110, 26), "Item");
		oCCPBItem.HyperLabel = new HyperLabel(new __Symbol("PBItem"), "Item");
		oCCPBLink = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBLINK, new Point(650, 172), new Dimension(110, 26), "Link");
		oCCPBLink.HyperLabel = new HyperLabel(new __Symbol("PBLink"), "Link");
		oCCPBSAVE = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBSAVE, new Point(650, 204), new Dimension(110, 26), "Save");
		oCCPBSAVE.HyperLabel = new HyperLabel(new __Symbol("PBSAVE"), "Save");
		oCCPBCancel = new XPushButton(this, Startup.PacControlIds.CAMPACRECORD_PBCANCEL, new Point(650, 236), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// Three pages are made before they are appended. TABPAC1 and TABPAC2 are upper-case class
		// names while the note page is TabPacNote, and the AppendTab symbols copy each spelling.
		oTPTABPAC1 = new TABPAC1(this, 0);
		oTPTABPAC2 = new TABPAC2(this, 0);
		oTPTABPACNOTE = new TabPacNote(this, 0);
		// Tab order follows these calls: Pac 1, Pac 2, then Pac Note.
		oDCTABCONTROL.AppendTab(new __Symbol("TABPAC1"), "Pac 1", oTPTABPAC1, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TABPAC2"), "Pac 2", oTPTABPAC2, 0);
		oDCTABCONTROL.AppendTab(new __Symbol("TabPacNote"), "Pac Note", oTPTABPACNOTE, 0);
		// Caption is set once all controls and tabs are in place, before the layout call.
		Caption = "Cam Pac Record";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(CamPacRecord))
		{
			PostInit(args);
		}
	}
}
