// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class ExpTrnWindow
{
	/// <summary>
	/// Positional arguments oWindow, oResourceID and iCtlID arrive as one __Usual array, which the
	/// base constructor also receives unchanged.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public ExpTrnWindow(params __Usual[] args) : base(args)
	{
		// A null or short array yields NIL for whichever of owner and control id is absent.
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Field controls go top to bottom from y 10 in 24-pixel steps and wrap after 20 rows to a
		// new column 270 pixels to the right. Ids count up from 100 in creation order, buttons
		// included.
		oDCExportCBX = new VO.CheckBox(this, 100, new Point(10, 10), new Dimension(250, 20), "Export");
		oDCExportCBX.HyperLabel = new HyperLabel(new __Symbol("ExportCBX"), "Export");
		oDCDateSLE = new XDateSLE(this, 101, new Point(10, 34), new Dimension(250, 20));
		oDCDateSLE.HyperLabel = new HyperLabel(new __Symbol("DateSLE"), "Date");
		// The time field is a date-time picker, placed in the same 250 by 20 box as the text
		// fields.
		oDCTimeSLE = new XDateTimePicker(this, 102, new Point(10, 58), new Dimension(250, 20));
		oDCTimeSLE.HyperLabel = new HyperLabel(new __Symbol("TimeSLE"), "Time");
		oDCFixedText2 = new VO.FixedText(this, 103, new Point(10, 82), new Dimension(250, 20), "Fixed2");
		oDCFileNameSLE = new XTextSLE(this, 104, new Point(10, 106), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		// Buttons sit past the three field columns at x 830 (550 + 250 + 30) and step 30 pixels
		// down in creation order: Select at 10, Cancel at 40, Start at 70.
		oCCPBSelect = new XPushButton(this, 105, new Point(830, 10), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oDCFileNameFx = new VO.FixedText(this, 106, new Point(10, 130), new Dimension(250, 20), "File Name:");
		oDCAllDataCBX = new VO.CheckBox(this, 107, new Point(10, 154), new Dimension(250, 20), "All Data");
		oDCAllDataCBX.HyperLabel = new HyperLabel(new __Symbol("AllDataCBX"), "All Data");
		oDCMainCBX = new VO.CheckBox(this, 108, new Point(10, 178), new Dimension(250, 20), "Main");
		oDCMainCBX.HyperLabel = new HyperLabel(new __Symbol("MainCBX"), "Main");
		oDCNotepadCBX = new VO.CheckBox(this, 109, new Point(10, 202), new Dimension(250, 20), "Notepad");
		oDCNotepadCBX.HyperLabel = new HyperLabel(new __Symbol("NotepadCBX"), "Notepad");
		oDCReceiptsCBX = new VO.CheckBox(this, 110, new Point(10, 226), new Dimension(250, 20), "Receipts");
		oDCReceiptsCBX.HyperLabel = new HyperLabel(new __Symbol("ReceiptsCBX"), "Receipts");
		oDCDisbCBX = new VO.CheckBox(this, 111, new Point(10, 250), new Dimension(250, 20), "Disb");
		oDCDisbCBX.HyperLabel = new HyperLabel(new __Symbol("DisbCBX"), "Disb");
		oDCWorkerCBX = new VO.CheckBox(this, 112, new Point(10, 274), new Dimension(250, 20), "Worker");
		oDCWorkerCBX.HyperLabel = new HyperLabel(new __Symbol("WorkerCBX"), "Worker");
		oDCContactCBX = new VO.CheckBox(this, 113, new Point(10, 298), new Dimension(250, 20), "Contact");
		oDCContactCBX.HyperLabel = new HyperLabel(new __Symbol("ContactCBX"), "Contact");
		oDCListCBX = new VO.CheckBox(this, 114, new Point(10, 322), new Dimension(250, 20), "List");
		oDCListCBX.HyperLabel = new HyperLabel(new __Symbol("ListCBX"), "List");
		// Server, user and password use the plain single-line edit class, each with a HyperLabel
		// named after its field.
		oDCFTPServer = new XSingleLineEdit(this, 115, new Point(10, 346), new Dimension(250, 20));
		oDCFTPServer.HyperLabel = new HyperLabel(new __Symbol("FTPServer"), "FTP Server");
		oDCFTPUser = new XSingleLineEdit(this, 116, new Point(10, 370), new Dimension(250, 20));
		oDCFTPUser.HyperLabel = new HyperLabel(new __Symbol("FTPUser"), "FTP User");
		oDCFTPPassword = new XSingleLineEdit(this, 117, new Point(10, 394), new Dimension(250, 20));
		oDCFTPPassword.HyperLabel = new HyperLabel(new __Symbol("FTPPassword"), "FTP Password");
		oCCPBCancel = new VO.PushButton(this, 118, new Point(830, 40), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		oCCPBStart = new XPushButton(this, 119, new Point(830, 70), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oDCPrintBar = new XProgressBar(this, 120, new Point(10, 418), new Dimension(250, 20));
		oDCFxHelp = new XFixedText(this, 121, new Point(10, 442), new Dimension(250, 20), "");
		oDCCheckedFx = new XFixedText(this, 122, new Point(10, 466), new Dimension(250, 20), "Checked:");
		// The 21st field-column control, id 123, begins the second column at x 280, back at y 10,
		// because CheckedFx filled the first column's last row at y 466.
		oDCExportedFx = new XFixedText(this, 123, new Point(280, 10), new Dimension(250, 20), "Exported:");
		oDCFxChecked = new XFixedText(this, 124, new Point(280, 34), new Dimension(250, 20), "");
		oDCFxExported = new XFixedText(this, 125, new Point(280, 58), new Dimension(250, 20), "");
		oDCFxCheckedR = new XFixedText(this, 126, new Point(280, 82), new Dimension(250, 20), "");
		oDCFxExportedR = new XFixedText(this, 127, new Point(280, 106), new Dimension(250, 20), "");
		oDCFxCheckedD = new XFixedText(this, 128, new Point(280, 130), new Dimension(250, 20), "");
		oDCFxExportedD = new XFixedText(this, 129, new Point(280, 154), new Dimension(250, 20), "");
		oDCFxCheckedW = new XFixedText(this, 130, new Point(280, 178), new Dimension(250, 20), "");
		oDCFxExportedW = new XFixedText(this, 131, new Point(280, 202), new Dimension(250, 20), "");
		oDCFxCheckedV = new XFixedText(this, 132, new Point(280, 226), new Dimension(250, 20), "");
		oDCFxExportedV = new XFixedText(this, 133, new Point(280, 250), new Dimension(250, 20), "");
		oDCFxCheckedG = new XFixedText(this, 134, new Point(280, 274), new Dimension(250, 20), "");
		oDCFxExportedG = new XFixedText(this, 135, new Point(280, 298), new Dimension(250, 20), "");
		// Controls created with text such as Checked1 show it at once; those created with empty
		// text start blank.
		oDCCheckedFx1 = new XFixedText(this, 136, new Point(280, 322), new Dimension(250, 20), "Checked1");
		oDCExportedFx1 = new XFixedText(this, 137, new Point(280, 346), new Dimension(250, 20), "Exported1");
		oDCFxCheckedI = new XFixedText(this, 138, new Point(280, 370), new Dimension(250, 20), "");
		oDCFxExportedI = new XFixedText(this, 139, new Point(280, 394), new Dimension(250, 20), "");
		oDCFxCheckedN = new XFixedText(this, 140, new Point(280, 418), new Dimension(250, 20), "");
		oDCFxExportedN = new XFixedText(this, 141, new Point(280, 442), new Dimension(250, 20), "");
		// The group box holds only a caption and so gets no HyperLabel.
		oDCUploadGB = new VO.GroupBox(this, 142, new Point(280, 466), new Dimension(250, 20), "Upload");
		// Id 143 opens the third column at x 550 (280 + 270), since UploadGB took the second
		// column's last row at y 466.
		oDCPasswordFx = new VO.FixedText(this, 143, new Point(550, 10), new Dimension(250, 20), "Password:");
		oDCUserFx = new VO.FixedText(this, 144, new Point(550, 34), new Dimension(250, 20), "User:");
		oDCServerFx = new VO.FixedText(this, 145, new Point(550, 58), new Dimension(250, 20), "Server:");
		// The last control, id 146, lands in the third column at y 82.
		oDCAllCmteCBX = new VO.CheckBox(this, 146, new Point(550, 82), new Dimension(250, 20), "All Cmte");
		oDCAllCmteCBX.HyperLabel = new HyperLabel(new __Symbol("AllCmteCBX"), "All Cmte");
		Caption = "Exp Trn Window";
		// Width 960 = 830 + 110 + 20; height 536 = 466 + 20 + 50, since both of the first two
		// columns reach y 466.
		Size = new Dimension(960, 536);
		__PlainLayout();
		// Layout and PostInit come only after all 47 controls exist. PostInit gets the owner, the
		// control id and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
