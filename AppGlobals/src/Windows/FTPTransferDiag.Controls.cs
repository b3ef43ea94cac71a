// Constructor of FTPTransferDiag: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

namespace ZipCodes
{
public partial class FTPTransferDiag
{
	/// <summary>
	/// Builds the transfer dialog's controls in code: three bold labels, a progress bar, four plain
	/// text fields, and Cancel and Start buttons. Each control is created with this window as
	/// parent, a control ID, a position, a size and a caption. It is then tagged with a HyperLabel
	/// that gives it a symbol name and caption. Window size and layout are set only after every
	/// control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public FTPTransferDiag(params __Usual[] args) : base(args)
	{
		oDCServerFx = new XFixedText10Bold(this, 100, new Point(12, 12), new Dimension(200, 20), "Server");
		oDCServerFx.HyperLabel = new HyperLabel(new __Symbol("ServerFx"), "Server");
		oDCUserIDFx = new XFixedText10Bold(this, 101, new Point(12, 38), new Dimension(200, 20), "User ID");
		oDCUserIDFx.HyperLabel = new HyperLabel(new __Symbol("UserIDFx"), "User ID");
		oDCStatusFx = new XFixedText10Bold(this, 102, new Point(12, 64), new Dimension(200, 20), "Status");
		oDCStatusFx.HyperLabel = new HyperLabel(new __Symbol("StatusFx"), "Status");
		// The bar is 16 high, so the next row starts 22 below it (90 + 16 + 6 = 112) instead of
		// the usual 26.
		oDCFTPBar = new XProgressBar(this, 103, new Point(12, 90), new Dimension(260, 16));
		oDCFTPBar.HyperLabel = new HyperLabel(new __Symbol("FTPBar"), "FTP");
		oDCFxStatus = new XFixedText10(this, 104, new Point(12, 112), new Dimension(200, 20), "Status");
		oDCFxStatus.HyperLabel = new HyperLabel(new __Symbol("FxStatus"), "Status");
		oCCPBCancel = new XPushButtonBold(this, 105, new Point(302, 12), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oDCFxServer = new XFixedText10(this, 106, new Point(12, 138), new Dimension(200, 20), "Server");
		oDCFxServer.HyperLabel = new HyperLabel(new __Symbol("FxServer"), "Server");
		oDCFxProxy = new XFixedText10(this, 107, new Point(12, 164), new Dimension(200, 20), "Proxy");
		oDCFxProxy.HyperLabel = new HyperLabel(new __Symbol("FxProxy"), "Proxy");
		oDCFxUserID = new XFixedText10(this, 108, new Point(12, 190), new Dimension(200, 20), "User ID");
		oDCFxUserID.HyperLabel = new HyperLabel(new __Symbol("FxUserID"), "User ID");
		oCCPBStart = new XPushButtonBold(this, 109, new Point(302, 44), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		// 440 wide covers the buttons' right edge at 302 + 110 = 412, and 256 high covers the
		// lowest text, which ends at 190 + 20 = 210.
		Size = new Dimension(440, 256);
		__PlainLayout();
		// The exact-type test makes a derived class skip PostInit in this constructor.
		if (GetType() == typeof(FTPTransferDiag)) PostInit(args);
	}
}
}
