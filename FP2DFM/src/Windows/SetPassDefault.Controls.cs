// Constructor of SetPassDefault: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class SetPassDefault
{
	/// <summary>
	/// The base constructor takes args unchanged under the positional names oWindow, oResourceID
	/// and iCtlID.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public SetPassDefault(params __Usual[] args) : base(args)
	{
		// The three 20-high check boxes use IDs 100 to 102 and sit 26 apart at 12, 38 and 64.
		oDCPs1CBX = new XCheckBox(this, 100, new Point(12, 12), new Dimension(200, 20), "Ps 1");
		oDCPs1CBX.HyperLabel = new HyperLabel(new __Symbol("Ps1CBX"), "Ps 1");
		oDCPs2CBX = new XCheckBox(this, 101, new Point(12, 38), new Dimension(200, 20), "Ps 2");
		oDCPs2CBX.HyperLabel = new HyperLabel(new __Symbol("Ps2CBX"), "Ps 2");
		oDCPs3CBX = new XCheckBox(this, 102, new Point(12, 64), new Dimension(200, 20), "Ps 3");
		oDCPs3CBX.HyperLabel = new HyperLabel(new __Symbol("Ps3CBX"), "Ps 3");
		oDCFxHelp = new XFixedText(this, 103, new Point(12, 90), new Dimension(200, 20), "Help");
		oDCFxHelp.HyperLabel = new HyperLabel(new __Symbol("FxHelp"), "Help");
		// The grid is 460 by 220 at y 116, so its right edge is 472, and the buttons start 10
		// beyond it at x 482.
		oDCbGridBrowser = new solreTor.bBrowser.bBrowser(this, 104, new Point(12, 116), new Dimension(460, 220));
		oDCbGridBrowser.HyperLabel = new HyperLabel(new __Symbol("bGridBrowser"), "b Grid Browser");
		// The three buttons are 32 apart at 12, 44 and 76, with IDs 105 to 107.
		oCCPBUpdate = new XPushButton(this, 105, new Point(482, 12), new Dimension(110, 26), "Update");
		oCCPBUpdate.HyperLabel = new HyperLabel(new __Symbol("PBUpdate"), "Update");
		oCCPBCancelAbort = new XPushButton(this, 106, new Point(482, 44), new Dimension(110, 26), "Cancel Abort");
		oCCPBCancelAbort.HyperLabel = new HyperLabel(new __Symbol("PBCancelAbort"), "Cancel Abort");
		oCCPBSave = new XPushButton(this, 107, new Point(482, 76), new Dimension(110, 26), "Save");
		oCCPBSave.HyperLabel = new HyperLabel(new __Symbol("PBSave"), "Save");
		Caption = "Set Pass Default";
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(SetPassDefault))
		{
			// Only an exact SetPassDefault passes this test and calls PostInit here.
			PostInit(args);
		}
	}
}
