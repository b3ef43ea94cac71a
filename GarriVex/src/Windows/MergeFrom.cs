// The constructor that builds the window's controls, which the class lacked: each control field
// the class declares, with its id from the window's control ids where they exist, in a plain
// layout (fields top to bottom in columns, push buttons on the right), named after the field.
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeFrom
{
	/// <summary>
	/// Only the first and third argument slots are read, and a null or short array leaves each of
	/// them as NIL.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public MergeFrom(params __Usual[] args) : base(args)
	{
		__Usual oWindow = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual iCtlID = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;

		// Buttons share x=1410, the tab control's right edge, 10 + 1390, plus 10. They are created
		// among the fields but keep their own 30-pixel step: 10, 40, 70 and 100, then Start at 130
		// and Cancel at 160.
		oCCPBInfo = new XPushButton10(this, 100, new Point(1410, 10), new Dimension(110, 24), "Info");
		oCCPBInfo.HyperLabel = new HyperLabel(new __Symbol("PBInfo"), "Info");
		// Ids count up from 100 in creation order, and buttons and fields share one sequence, so a
		// button created between two fields takes the id between theirs.
		oDCFECTypeCMB = new XComboBox(this, 101, new Point(10, 10), new Dimension(250, 20));
		oDCFECTypeCMB.HyperLabel = new HyperLabel(new __Symbol("FECTypeCMB"), "FEC Type");
		// FillFecTypes runs here, during construction, before the controls created after this line
		// exist and before PostInit. Anything it reads must already be set by the base
		// constructor.
		oDCFECTypeCMB.FillUsing(FillFecTypes());
		oDCFECTypeFx = new XFixedText10(this, 102, new Point(10, 34), new Dimension(250, 20), "FEC Type:");
		oCCPBSelect = new XPushButton10(this, 103, new Point(1410, 40), new Dimension(110, 24), "Select");
		oCCPBSelect.HyperLabel = new HyperLabel(new __Symbol("PBSelect"), "Select");
		oDCFileNameSLE = new XTextSLE(this, 104, new Point(10, 58), new Dimension(250, 20));
		oDCFileNameSLE.HyperLabel = new HyperLabel(new __Symbol("FileNameSLE"), "File Name");
		oDCImportNameFx = new XFixedText(this, 105, new Point(10, 82), new Dimension(250, 20), "Import Name:");
		oCCPBFileCheck = new XPushButton(this, 106, new Point(1410, 70), new Dimension(110, 24), "File Check");
		oCCPBFileCheck.HyperLabel = new HyperLabel(new __Symbol("PBFileCheck"), "File Check");
		oDCFolderCBX = new XCheckBox10(this, 107, new Point(10, 106), new Dimension(250, 20), "Folder");
		oDCFolderCBX.HyperLabel = new HyperLabel(new __Symbol("FolderCBX"), "Folder");
		oCCPBFolder = new XPushButton10(this, 108, new Point(1410, 100), new Dimension(110, 24), "Folder");
		oCCPBFolder.HyperLabel = new HyperLabel(new __Symbol("PBFolder"), "Folder");
		oDCF3HCBX = new XCheckBox10(this, 109, new Point(10, 130), new Dimension(250, 20), "F3 H");
		oDCF3HCBX.HyperLabel = new HyperLabel(new __Symbol("F3HCBX"), "F3 H");
		// Each code box uses its own specialised type, and each is followed on the next row by a
		// description box of the shared XDescControl type.
		oDCGlobalTypeSLE = new XArraySLE(this, 110, new Point(10, 154), new Dimension(250, 20));
		oDCGlobalTypeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalTypeSLE"), "Global Type");
		oDCGlobalCodeSLE = new XCodesSLE(this, 111, new Point(10, 178), new Dimension(250, 20));
		oDCGlobalCodeSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalCodeSLE"), "Global Code");
		oDCGlobalDSLE = new XDescControl(this, 112, new Point(10, 202), new Dimension(250, 20));
		oDCGlobalDSLE.HyperLabel = new HyperLabel(new __Symbol("GlobalDSLE"), "Global");
		// GlobalGroup is stored in a field without the oDC prefix, yet it is placed by the same
		// rules and takes one 20-pixel row like any other field.
		GlobalGroup = new XGroupBox(this, 113, new Point(10, 226), new Dimension(250, 20), "Global Group");
		oDCContCodeSLE = new XDonorSLE(this, 114, new Point(10, 250), new Dimension(250, 20));
		oDCContCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ContCodeSLE"), "Cont Code");
		oDCContDSLE = new XDescControl(this, 115, new Point(10, 274), new Dimension(250, 20));
		oDCContDSLE.HyperLabel = new HyperLabel(new __Symbol("ContDSLE"), "Cont");
		oDCDisbCodeSLE = new XExpenseSLE(this, 116, new Point(10, 298), new Dimension(250, 20));
		oDCDisbCodeSLE.HyperLabel = new HyperLabel(new __Symbol("DisbCodeSLE"), "Disb Code");
		oDCDisbDSLE = new XDescControl(this, 117, new Point(10, 322), new Dimension(250, 20));
		oDCDisbDSLE.HyperLabel = new HyperLabel(new __Symbol("DisbDSLE"), "Disb");
		oDCListCodeSLE = new XListSLE(this, 118, new Point(10, 346), new Dimension(250, 20));
		oDCListCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ListCodeSLE"), "List Code");
		oDCListDSLE = new XDescControl(this, 119, new Point(10, 370), new Dimension(250, 20));
		oDCListDSLE.HyperLabel = new HyperLabel(new __Symbol("ListDSLE"), "List");
		oDCVotrCodeSLE = new XContactSLE(this, 120, new Point(10, 394), new Dimension(250, 20));
		oDCVotrCodeSLE.HyperLabel = new HyperLabel(new __Symbol("VotrCodeSLE"), "Votr Code");
		oDCVotrDSLE = new XDescControl(this, 121, new Point(10, 418), new Dimension(250, 20));
		oDCVotrDSLE.HyperLabel = new HyperLabel(new __Symbol("VotrDSLE"), "Votr");
		oDCWorkCodeSLE = new XWorkerSLE(this, 122, new Point(10, 442), new Dimension(250, 20));
		oDCWorkCodeSLE.HyperLabel = new HyperLabel(new __Symbol("WorkCodeSLE"), "Work Code");
		oDCWorkDSLE = new XDescControl(this, 123, new Point(10, 466), new Dimension(250, 20));
		oDCWorkDSLE.HyperLabel = new HyperLabel(new __Symbol("WorkDSLE"), "Work");
		// The x=10 column ends at y=466 after 20 rows, so the next control starts a new column at
		// 10 + 250 + 20 = 280, back at y=10.
		oDCDefaultCodeGB = new XGroupBox(this, 124, new Point(280, 10), new Dimension(250, 20), "Default Code");
		oDCNixieCodeSLE = new XNixieSLE(this, 125, new Point(280, 34), new Dimension(250, 20));
		oDCNixieCodeSLE.HyperLabel = new HyperLabel(new __Symbol("NixieCodeSLE"), "Nixie Code");
		oDCNixieDSLE = new XDescControl(this, 126, new Point(280, 58), new Dimension(250, 20));
		oDCNixieDSLE.HyperLabel = new HyperLabel(new __Symbol("NixieDSLE"), "Nixie");
		oDCLocCodeSLE = new XLocationSLE(this, 127, new Point(280, 82), new Dimension(250, 20));
		oDCLocCodeSLE.HyperLabel = new HyperLabel(new __Symbol("LocCodeSLE"), "Loc Code");
		oDCLocDSLE = new XDescControl(this, 128, new Point(280, 106), new Dimension(250, 20));
		oDCLocDSLE.HyperLabel = new HyperLabel(new __Symbol("LocDSLE"), "Loc");
		oDCAllCodesGB = new XGroupBox(this, 129, new Point(280, 130), new Dimension(250, 20), "All Codes");
		oCCPBStart = new XPushButtonBold(this, 130, new Point(1410, 130), new Dimension(110, 24), "Start");
		oCCPBStart.HyperLabel = new HyperLabel(new __Symbol("PBStart"), "Start");
		oCCPBCancel = new XPushButtonBold(this, 131, new Point(1410, 160), new Dimension(110, 24), "Cancel");
		oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Cancel");
		// HelpText, like GlobalGroup, is a field without the oDC prefix; here its type is
		// XHelpText.
		HelpText = new XHelpText(this, 132, new Point(280, 154), new Dimension(250, 20), "");
		oDCPrintBar = new XProgressBar(this, 133, new Point(280, 178), new Dimension(250, 20));
		oDCInFileFx = new XFixedText(this, 134, new Point(280, 202), new Dimension(250, 20), "In File:");
		oDCFxInFile = new XFixedText(this, 135, new Point(280, 226), new Dimension(250, 20), "");
		oDCProcessedFx = new XFixedText(this, 136, new Point(280, 250), new Dimension(250, 20), "Processed:");
		oDCFxProcessed = new XFixedText(this, 137, new Point(280, 274), new Dimension(250, 20), "");
		oDCAddedFx = new XFixedText(this, 138, new Point(280, 298), new Dimension(250, 20), "Added:");
		oDCFxAdded = new XFixedText(this, 139, new Point(280, 322), new Dimension(250, 20), "");
		oDCUpdatedFx = new XFixedText(this, 140, new Point(280, 346), new Dimension(250, 20), "Updated:");
		oDCFxUpdated = new XFixedText(this, 141, new Point(280, 370), new Dimension(250, 20), "");
		// The Receipts to Location labels all use the XFixedText10 type, and they carry no
		// HyperLabel.
		oDCReceiptsFx = new XFixedText10(this, 142, new Point(280, 394), new Dimension(250, 20), "Receipts:");
		oDCDisbursementsFx = new XFixedText10(this, 143, new Point(280, 418), new Dimension(250, 20), "Disbursements:");
		oDCListFx = new XFixedText10(this, 144, new Point(280, 442), new Dimension(250, 20), "List:");
		oDCContactFx = new XFixedText10(this, 145, new Point(280, 466), new Dimension(250, 20), "Contact:");
		// The second column fills up at y=466, so a third column opens at x=550 and starts again
		// at y=10.
		oDCWorkerFx = new XFixedText10(this, 146, new Point(550, 10), new Dimension(250, 20), "Worker:");
		oDCNixieFx = new XFixedText10(this, 147, new Point(550, 34), new Dimension(250, 20), "Nixie:");
		oDCLocationFx = new XFixedText10(this, 148, new Point(550, 58), new Dimension(250, 20), "Location:");
		// The tab control sits below all three columns, at y=496, which is the column bottom, 466
		// + 20, plus 10. Its width of 1390 reaches x=1400, just left of the buttons.
		oDCTabControl1 = new VO.TabControl(this, 149, new Point(10, 496), new Dimension(1390, 528));
		// Controls created after the tab control still go into the third column, at rows 82, 106
		// and 130, continuing from Location at 58.
		oDCFxCurrent = new XFixedText10(this, 150, new Point(550, 82), new Dimension(250, 20), "");
		oDCFxSkipped = new XFixedText(this, 151, new Point(550, 106), new Dimension(250, 20), "");
		oDCSkippedFx = new XFixedText(this, 152, new Point(550, 130), new Dimension(250, 20), "Skipped:");
		// Each tab page is built with this window as owner, plus NIL and 0, and then appended
		// under a symbol and a caption. The tabs follow the order of the AppendTab calls: Params,
		// Earmark, Expense, Struct.
		oTPTABPARAMS = new TabParams(this, __Usual._NIL, 0);
		// The page passed in is the one built on the line above, so each oTP field refers to the
		// same object the tab control was given.
		oDCTabControl1.AppendTab(new __Symbol("TABPARAMS"), "Tab Params", oTPTABPARAMS, 0);
		oTPTABEARMARK = new TabEarmark(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABEARMARK"), "Tab Earmark", oTPTABEARMARK, 0);
		oTPTABEXPENSE = new TabExpense(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABEXPENSE"), "Tab Expense", oTPTABEXPENSE, 0);
		oTPTABSTRUCT = new TabStruct(this, __Usual._NIL, 0);
		oDCTabControl1.AppendTab(new __Symbol("TABSTRUCT"), "Tab Struct", oTPTABSTRUCT, 0);
		Caption = "Merge From";
		// Width 1540 is the button edge, 1410 + 110, plus 20; height 1074 is the tab bottom, 496 +
		// 528 = 1024, plus 50.
		Size = new Dimension(1540, 1074);
		__PlainLayout();
		// PostInit runs last, once the tabs and the size are set, and gets the owner, the control
		// id and two NILs.
		PostInit(oWindow, iCtlID, __Usual._NIL, __Usual._NIL);
	}
}
