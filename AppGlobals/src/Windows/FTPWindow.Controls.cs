// Constructor of FTPWindow: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class FTPWindow
{
	/// <summary>
	/// Builds the FTP window's controls in code: labels, edit fields for server, user, password,
	/// proxy, directories and extension, a progress bar, two list views, a check box, a group box,
	/// help text and a column of command buttons. Every control gets this window as parent, a
	/// control ID counting up from 100, a position, a size and a caption or none. It then gets a
	/// HyperLabel with its symbol name and caption. Left-column rows step down 26 pixels, and the
	/// buttons at x 302 step down 32 pixels. Size and layout are applied once the last control
	/// exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public FTPWindow(params __Usual[] args) : base(args)
	{
		oCCPBClose = new XPushButton10(this, 100, new Point(302, 12), new Dimension(110, 26), "Close");
		oCCPBClose.HyperLabel = new HyperLabel(new __Symbol("PBClose"), "Close");
		oDCFixedText4 = new XFixedText10(this, 101, new Point(12, 12), new Dimension(200, 20), "Fixed Text4");
		oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text4");
		oDCFixedText5 = new XFixedText10(this, 102, new Point(12, 38), new Dimension(200, 20), "Fixed Text5");
		oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text5");
		oDCFixedText6 = new XFixedText(this, 103, new Point(12, 64), new Dimension(200, 20), "Fixed Text6");
		oDCFixedText6.HyperLabel = new HyperLabel(new __Symbol("FixedText6"), "Fixed Text6");
		// Server, user and password are plain XSingleLineEdit fields, and nothing here masks what
		// is typed into the password field.
		oDCFTPServer = new XSingleLineEdit(this, 104, new Point(12, 90), new Dimension(260, 22));
		oDCFTPServer.HyperLabel = new HyperLabel(new __Symbol("FTPServer"), "FTP Server");
		oDCFTPUser = new XSingleLineEdit(this, 105, new Point(12, 116), new Dimension(260, 22));
		oDCFTPUser.HyperLabel = new HyperLabel(new __Symbol("FTPUser"), "FTP User");
		oDCFTPPassword = new XSingleLineEdit(this, 106, new Point(12, 142), new Dimension(260, 22));
		oDCFTPPassword.HyperLabel = new HyperLabel(new __Symbol("FTPPassword"), "FTP Password");
		// CurDir and LocalDir are VO.SingleLineEdit, named with its namespace, while ExtensionSLE
		// below is an XTextSLE.
		oDCCurDir = new VO.SingleLineEdit(this, 107, new Point(12, 168), new Dimension(260, 22));
		oDCCurDir.HyperLabel = new HyperLabel(new __Symbol("CurDir"), "Cur Dir");
		oCCPBConnect = new XPushButton10(this, 108, new Point(302, 44), new Dimension(110, 26), "Connect");
		oCCPBConnect.HyperLabel = new HyperLabel(new __Symbol("PBConnect"), "Connect");
		oCCPBDisconnect = new XPushButton10(this, 109, new Point(302, 76), new Dimension(110, 26), "Disconnect");
		oCCPBDisconnect.HyperLabel = new HyperLabel(new __Symbol("PBDisconnect"), "Disconnect");
		oCCPBSaveSetup = new XPushButton10(this, 110, new Point(302, 108), new Dimension(110, 26), "Save Setup");
		oCCPBSaveSetup.HyperLabel = new HyperLabel(new __Symbol("PBSaveSetup"), "Save Setup");
		oDCExtensionSLE = new XTextSLE(this, 111, new Point(12, 194), new Dimension(260, 22));
		oDCExtensionSLE.HyperLabel = new HyperLabel(new __Symbol("ExtensionSLE"), "Extension");
		oDCLocalDir = new VO.SingleLineEdit(this, 112, new Point(12, 220), new Dimension(260, 22));
		oDCLocalDir.HyperLabel = new HyperLabel(new __Symbol("LocalDir"), "Local Dir");
		oDCFixedText8 = new XFixedTextBold(this, 113, new Point(12, 246), new Dimension(200, 20), "Fixed Text8");
		oDCFixedText8.HyperLabel = new HyperLabel(new __Symbol("FixedText8"), "Fixed Text8");
		oDCFixedText9 = new XFixedTextBold(this, 114, new Point(12, 272), new Dimension(200, 20), "Fixed Text9");
		oDCFixedText9.HyperLabel = new HyperLabel(new __Symbol("FixedText9"), "Fixed Text9");
		oDCFixedText10 = new XFixedText10(this, 115, new Point(12, 298), new Dimension(200, 20), "Fixed Text10");
		oDCFixedText10.HyperLabel = new HyperLabel(new __Symbol("FixedText10"), "Fixed Text10");
		// This window's bar is a VO.ProgressBar, where the other dialogs use XProgressBar.
		oDCFTPBar = new VO.ProgressBar(this, 116, new Point(12, 324), new Dimension(260, 16));
		oDCFTPBar.HyperLabel = new HyperLabel(new __Symbol("FTPBar"), "FTP");
		oDCFTPStatus = new XFixedText10(this, 117, new Point(12, 346), new Dimension(200, 20), "FTP Status");
		oDCFTPStatus.HyperLabel = new HyperLabel(new __Symbol("FTPStatus"), "FTP Status");
		// Each list view is 220 high, so the second starts at 372 + 220 + 6 = 598 and the proxy
		// field after it at 598 + 220 + 6 = 824.
		oDCLocalBox = new MyListView(this, 118, new Point(12, 372), new Dimension(460, 220));
		oDCLocalBox.HyperLabel = new HyperLabel(new __Symbol("LocalBox"), "Local Box");
		oDCFileBox = new MyListView(this, 119, new Point(12, 598), new Dimension(460, 220));
		oDCFileBox.HyperLabel = new HyperLabel(new __Symbol("FileBox"), "File Box");
		// Both list views get the same six columns in this order, each 10 wide, with the column
		// name as both its symbol and its caption.
		foreach (string cColumn in new[] { "Name", "Ext", "Size", "Date", "Time", "Attr" })
		{
			// A fresh ListViewColumn and HyperLabel are built for each view, so the two list views
			// share no column object.
			oDCLocalBox.AddColumn(new ListViewColumn(10, new HyperLabel(new __Symbol(cColumn), cColumn)));
			oDCFileBox.AddColumn(new ListViewColumn(10, new HyperLabel(new __Symbol(cColumn), cColumn)));
		}
		oDCFTPProxy = new XSingleLineEdit(this, 120, new Point(12, 824), new Dimension(260, 22));
		oDCFTPProxy.HyperLabel = new HyperLabel(new __Symbol("FTPProxy"), "FTP Proxy");
		oDCFixedText7 = new XFixedText10(this, 121, new Point(12, 850), new Dimension(200, 20), "Fixed Text7");
		oDCFixedText7.HyperLabel = new HyperLabel(new __Symbol("FixedText7"), "Fixed Text7");
		oDCUseHttp = new XCheckBox10(this, 122, new Point(12, 876), new Dimension(200, 20), "Use Http");
		oDCUseHttp.HyperLabel = new HyperLabel(new __Symbol("UseHttp"), "Use Http");
		oCCPBRefresh = new VO.PushButton(this, 123, new Point(302, 140), new Dimension(110, 26), "Refresh");
		oCCPBRefresh.HyperLabel = new HyperLabel(new __Symbol("PBRefresh"), "Refresh");
		oDCExtensionGB = new XGroupBox(this, 124, new Point(12, 902), new Dimension(260, 20), "Extension");
		oDCExtensionGB.HyperLabel = new HyperLabel(new __Symbol("ExtensionGB"), "Extension");
		oDCWildcardFx = new VO.FixedText(this, 125, new Point(12, 928), new Dimension(200, 20), "Wildcard");
		oDCWildcardFx.HyperLabel = new HyperLabel(new __Symbol("WildcardFx"), "Wildcard");
		// HelpText starts with an empty caption and is 400 wide, twice the width of the other text
		// rows.
		HelpText = new XHelpText(this, 126, new Point(12, 954), new Dimension(400, 20), "");
		HelpText.HyperLabel = new HyperLabel(new __Symbol("HelpText"), "Help");
		// The six command buttons with IDs 127 to 132 are kept in no field, and each carries only
		// its HyperLabel name such as FtpGetFile. At 130 wide they end at 302 + 130 = 432, inside
		// the 440-wide window.
		new XPushButton10(this, 127, new Point(302, 172), new Dimension(130, 26), "FTP Get File").HyperLabel = new HyperLabel(new __Symbol("FtpGetFile"), "FTP Get File");
		new XPushButton10(this, 128, new Point(302, 204), new Dimension(130, 26), "FTP Put File").HyperLabel = new HyperLabel(new __Symbol("FtpPutFile"), "FTP Put File");
		new XPushButton10(this, 129, new Point(302, 236), new Dimension(130, 26), "FTP Put All Files").HyperLabel = new HyperLabel(new __Symbol("FtpPutAllFiles"), "FTP Put All Files");
		new XPushButton10(this, 130, new Point(302, 268), new Dimension(130, 26), "FTP Delete File").HyperLabel = new HyperLabel(new __Symbol("FtpDeleteFile"), "FTP Delete File");
		new XPushButton10(this, 131, new Point(302, 300), new Dimension(130, 26), "FTP Create Dir").HyperLabel = new HyperLabel(new __Symbol("FtpCreateDir"), "FTP Create Dir");
		new XPushButton10(this, 132, new Point(302, 332), new Dimension(130, 26), "FTP Remove Dir").HyperLabel = new HyperLabel(new __Symbol("FtpRemoveDir"), "FTP Remove Dir");
		// 994 high reaches below the help text, which ends at 954 + 20 = 974.
		Size = new Dimension(440, 994);
		__PlainLayout();
		// PostInit runs here only for an object whose type is exactly FTPWindow.
		if (GetType() == typeof(FTPWindow)) PostInit(args);
	}
}
