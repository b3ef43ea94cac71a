// Constructor of BackupWin: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class BackupWin
{
	/// <summary>
	/// Creates BackupWin's controls at fixed pixel positions, each with a HyperLabel whose symbol
	/// is its own name without the prefix. Labels, text boxes and check boxes form a column at x
	/// 12, stepping down 26 pixels from y 12 to y 428. Push buttons form a column at x 302,
	/// stepping down 32 pixels from y 12 to y 204. __PlainLayout runs once every control exists.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public BackupWin(params __Usual[] args) : base(args)
	{
		oDCFolderFx = new XFixedText10(this, 100, new Point(12, 12), new Dimension(200, 20), "Folder");
		oDCFolderFx.HyperLabel = new HyperLabel(new __Symbol("FolderFx"), "Folder");
		oDCFolderSLE = new XTextSLE(this, 101, new Point(12, 38), new Dimension(260, 22));
		oDCFolderSLE.HyperLabel = new HyperLabel(new __Symbol("FolderSLE"), "Folder");
		oCCPBFolder = new XPushButton10(this, 102, new Point(302, 12), new Dimension(110, 26), "Folder");
		oCCPBFolder.HyperLabel = new HyperLabel(new __Symbol("PBFolder"), "Folder");
		oDCFileName1SLE = new XTextSLE(this, 103, new Point(12, 64), new Dimension(260, 22));
		oDCFileName1SLE.HyperLabel = new HyperLabel(new __Symbol("FileName1SLE"), "File Name1");
		oCCPBSelect1 = new XPushButton10(this, 104, new Point(302, 44), new Dimension(110, 26), "Select1");
		oCCPBSelect1.HyperLabel = new HyperLabel(new __Symbol("PBSelect1"), "Select1");
		oDCFileName2SLE = new XTextSLE(this, 105, new Point(12, 90), new Dimension(260, 22));
		oDCFileName2SLE.HyperLabel = new HyperLabel(new __Symbol("FileName2SLE"), "File Name2");
		// The Sec File and Third File check boxes sit between the second and third file-name boxes
		// in the left column.
		oDCSecFileCBX = new XCheckBox10(this, 106, new Point(12, 116), new Dimension(200, 20), "Sec File");
		oDCSecFileCBX.HyperLabel = new HyperLabel(new __Symbol("SecFileCBX"), "Sec File");
		oCCPBSelect2 = new XPushButton10(this, 107, new Point(302, 76), new Dimension(110, 26), "Select2");
		oCCPBSelect2.HyperLabel = new HyperLabel(new __Symbol("PBSelect2"), "Select2");
		oDCThirdFileCBX = new XCheckBox10(this, 108, new Point(12, 142), new Dimension(200, 20), "Third File");
		oDCThirdFileCBX.HyperLabel = new HyperLabel(new __Symbol("ThirdFileCBX"), "Third File");
		oDCFileName3SLE = new XTextSLE(this, 109, new Point(12, 168), new Dimension(260, 22));
		oDCFileName3SLE.HyperLabel = new HyperLabel(new __Symbol("FileName3SLE"), "File Name3");
		oCCPBSelect3 = new XPushButton10(this, 110, new Point(302, 108), new Dimension(110, 26), "Select3");
		oCCPBSelect3.HyperLabel = new HyperLabel(new __Symbol("PBSelect3"), "Select3");
		oDCUploadCBX = new XCheckBox10(this, 111, new Point(12, 194), new Dimension(200, 20), "Upload");
		oDCUploadCBX.HyperLabel = new HyperLabel(new __Symbol("UploadCBX"), "Upload");
		oDCServerSLE = new XTextSLE(this, 112, new Point(12, 220), new Dimension(260, 22));
		oDCServerSLE.HyperLabel = new HyperLabel(new __Symbol("ServerSLE"), "Server");
		oDCUserSLE = new XTextSLE(this, 113, new Point(12, 246), new Dimension(260, 22));
		oDCUserSLE.HyperLabel = new HyperLabel(new __Symbol("UserSLE"), "User");
		oDCPasswordSLE = new XTextSLE(this, 114, new Point(12, 272), new Dimension(260, 22));
		oDCPasswordSLE.HyperLabel = new HyperLabel(new __Symbol("PasswordSLE"), "Password");
		oCCPBSaveSetup = new XPushButton10(this, 115, new Point(302, 140), new Dimension(110, 26), "Save Setup");
		oCCPBSaveSetup.HyperLabel = new HyperLabel(new __Symbol("PBSaveSetup"), "Save Setup");
		oCCPBStart = new XPushButton(this, 116, new Point(302, 172), new Dimension(110, 26), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButton(this, 117, new Point(302, 204), new Dimension(110, 26), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// The info line is an XHelpText, while the other captions are fixed texts.
		oDCFxInfo = new XHelpText(this, 118, new Point(12, 298), new Dimension(200, 20), "Info");
		oDCFxInfo.HyperLabel = new HyperLabel(new __Symbol("FxInfo"), "Info");
		oDCFileNameFx = new XFixedText10(this, 119, new Point(12, 324), new Dimension(200, 20), "File Name");
		oDCFileNameFx.HyperLabel = new HyperLabel(new __Symbol("FileNameFx"), "File Name");
		// The User, Password and Server labels use XFixedText, while the Folder and File Name
		// labels use XFixedText10.
		oDCUserFx = new XFixedText(this, 120, new Point(12, 350), new Dimension(200, 20), "User");
		oDCUserFx.HyperLabel = new HyperLabel(new __Symbol("UserFx"), "User");
		oDCPasswordFx = new XFixedText(this, 121, new Point(12, 376), new Dimension(200, 20), "Password");
		oDCPasswordFx.HyperLabel = new HyperLabel(new __Symbol("PasswordFx"), "Password");
		oDCServerFx = new XFixedText(this, 122, new Point(12, 402), new Dimension(200, 20), "Server");
		oDCServerFx.HyperLabel = new HyperLabel(new __Symbol("ServerFx"), "Server");
		// The group box is 20 pixels high at y 428 and is the lowest control.
		oDCUploadGB = new XGroupBox(this, 123, new Point(12, 428), new Dimension(260, 20), "Upload");
		oDCUploadGB.HyperLabel = new HyperLabel(new __Symbol("UploadGB"), "Upload");
		// A height of 494 leaves room below the group box, which ends at y 448 (428 + 20).
		Size = new Dimension(440, 494);
		__PlainLayout();
		// The exact-type test keeps PostInit from running here for a derived window, whose own
		// constructor has not finished at this point.
		if (GetType() == typeof(BackupWin)) PostInit(args);
	}
}
