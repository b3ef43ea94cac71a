#pragma warning disable 1591

namespace ZipCodes
{
	using System;
	using XSharp;
	using XSharp.Internal;
	using VO;
	using Usual = XSharp.__Usual;
	using Symbol = XSharp.__Symbol;
	using RT = XSharp.RT.Functions;
	using Core = XSharp.Core.Functions;

	/// <summary>
	/// The DosPrintWindow class.
	/// </summary>
	public partial class DosPrintWindow : XDataWindow 
	{
		protected XPushButton oCCPBCancelAbort;
		protected XPushButton oCCPBPrint;
		protected XPushButton oCCPBDisplay;
		protected XProgressBar oDCPrintBar;
		protected XHelpText oDCFxHelp;
		protected XTextSLE oDCFileNameSLE;
		protected VO.FixedText oDCPrnFileFx;
		protected XPushButton oCCPBSelect;
		protected string cPath;
		protected string cExtension;
		protected string cPrintTitle;
		[ClipperCallingConvention(new string[] { "nParAct" })]
		virtual public Usual EnableDisableControls(params Usual[] args)
		{
			Usual nParAct = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// EnableDisableControls() Method for Class DosPrintWindow
			if (Usual.__InexactEquals(nParAct, 0))
			{
				((VO.Control)this.oCCPBPrint).Disable();
				((VO.Control)this.oCCPBDisplay).Disable();
			}
			else
			{
				((VO.Control)this.oCCPBPrint).Enable();
				((VO.Control)this.oCCPBDisplay).Enable();
				((VO.Control)this.oDCFileNameSLE).SetFocus();
			}
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		public override Usual PBCancelAbort(params Usual[] args)
		{
			// PBCancelAbort() Method for DosPrintWindow Class
			if (lStartPrn)
			{
				// While printing, Cancel only asks the print window to stop and leaves this window
				// open.
				RT.IVarPut(this.oPrintWindow, "AbortPrint", true);
			}
			else
			{
				this.CloseWindow();
			}
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual PBSelect(params Usual[] args)
		{
			VO.OpenDialog pEChoose;
			// PBSelect() Method for DosPrintWindow Class
			pEChoose = new VO.OpenDialog(this, cPath + "*." + cExtension);
			((VO.StandardFileDialog)pEChoose).Show();
			// The selected file name replaces the field contents even when the dialog is
			// dismissed.
			oDCFileNameSLE.Buffer = ((VO.StandardFileDialog)pEChoose).FileName;
			pEChoose.Destroy();
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
		public override Usual PostInit(params Usual[] args)
		{
			Usual oWindow = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			Usual iCtlID = args != null && args.Length >= 2 ? args[1] : Usual._NIL;
			Usual uExtra = args != null && args.Length >= 3 ? args[2] : Usual._NIL;
			// PostInit() Method for the DosPrintWindow Window Class
			cPath = Functions.GLOcDATAPATH;
			cExtension = "PRN";
			cPrintTitle = "Print Text File";
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		public override Usual PrintDisplay(params Usual[] args)
		{
			string cEText = "";
			uint nP;
			uint nLenFull;
			uint nLine;
			uint nLength;
			// PrintDisplay() Method for DosPrintWindow Window Class
			if (!(bool)XValidFields())
			{
				return false;
			}
			oDCFxHelp.Buffer = "Reading file";
			// MemoRead loads the whole file into one string, so memory use grows with the file
			// size.
			cEText = Core.MemoRead((string)oDCFileNameSLE.Buffer);
			// The line count is taken at a 132-column wrap, the same width used by MemoLine in the
			// loop below.
			nLenFull = RT.MLCount(cEText, 132);
			nLength = 0;
			oDCPrintBar.UnitSize = 1;
			oDCPrintBar.Range32 = new VO.Range(1, (int)nLenFull);
			oDCPrintBar.Position = 1;
			((VO.Control)oDCPrintBar).Show();
			// Finds the widest trimmed line, wrapping at 132 columns with tab width 4, so the
			// print width can be picked. One progress bar step is taken per line, matching the
			// range 1..nLenFull set above.
			for (nLine = 1; nLine <= nLenFull; nLine++)
			{
				nP = Core.SLen(Core.RTrim(RT.MemoLine(cEText, 132, nLine, 4, true)));
				if (nP > nLength)
				{
					nLength = nP;
				}
				oDCPrintBar.Advance(1);
			}
			// Rounds the widest line up to one of three print widths: up to 79 gives 79, 80 to 96
			// gives 96, and anything wider gives 132. For example, a widest line of 85 characters
			// prints at 96.
			if (nLength <= 79)
			{
				nLength = 79;
			}
			else if (nLength <= 96)
			{
				nLength = 96;
			}
			else
			{
				nLength = 132;
			}
			// Guards against starting a second print job while one is running. The file has
			// already been read, so a repeated call only costs the read.
			if (lStartPrn)
			{
				return false;
			}
			// The flag is set before the print window is built, so Cancel during printing sets
			// AbortPrint on the print window instead of closing this window. It is cleared again
			// below on both the valid and the invalid printer branch.
			lStartPrn = true;
			// An argument of 0 disables Print and Display. Any other value enables them and moves
			// focus to the file name field.
			this.EnableDisableControls(0);
			oPrintWindow = new DOSFilePrint(this, cPrintTitle, sOutDevice, nReportNo);
			// Hands over the chosen width, the whole text, this window's progress bar and help
			// text, and the wrapped line count. The print window reports progress through these
			// controls.
			RT.Send(oPrintWindow, "Initvalues", nLength, cEText, oDCPrintBar, oDCFxHelp, nLenFull);
			if ((bool)RT.Send(oPrintWindow, "IsValid"))
			{
				RT.Send(oPrintWindow, "StartPrinting", true);
				RT.Send(oPrintWindow, "Destroy");
			}
			else
			{
				Functions.XNotValidPrinterObject((string)this.Caption);
			}
			lStartPrn = false;
			this.EnableDisableControls(1);
			return true;
		}
		[ClipperCallingConvention(new string[] { })]
		override public Usual XPreShow(params Usual[] args)
		{
			// PreShow() method for the DosPrintWindow class
			oDCFileNameSLE.ParentFx = oDCFxHelp;
			oDCFileNameSLE.ParentMs = "Choose the *." + cExtension + " file to display.  Use the Up/Down arrow keys to select, leave blank or enter the name and folder.";
			// Pre-fills the field with a file matching the folder and extension set in PostInit.
			// PostInit must therefore run before this.
			oDCFileNameSLE.Buffer = Functions.XGetMostRecent(cPath + "*." + cExtension);
			((VO.Control)oDCFileNameSLE).SetFocus();
			return (Usual) true;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual XValidFields(params Usual[] args)
		{
			if (RT.Empty(oDCFileNameSLE.Buffer))
			{
				Functions.MsgBox("You must enter a file name.", "Blank File Name");
				return false;
			}
			if (!Core.File((string)oDCFileNameSLE.Buffer))
			{
				Functions.MsgBox(Core.Trim((string)oDCFileNameSLE.Buffer) + " does not exist.  Please try again.", "Invalid File Name");
				return false;
			}
			return (Usual) true;
		}
	}
	/// <summary>
	/// The FecMsgDisplay class.
	/// </summary>
	public class FecMsgDisplay : DosPrintWindow 
	{
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
		public override Usual PostInit(params Usual[] args)
		{
			Usual oWindow = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			Usual iCtlID = args != null && args.Length >= 2 ? args[1] : Usual._NIL;
			Usual uExtra = args != null && args.Length >= 3 ? args[2] : Usual._NIL;
			// PostInit() Method for the Window Class
			cPath = Functions.GLOlTERMSERV ? Functions.GLOcFECPPATH + "FECHECK6\\" : Functions.GLOcDCLPPATH;
			cExtension = "MSG";
			this.Caption = "Print/Display FEC Validator Messages.";
			cPrintTitle = "FEC Validator Print";
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
		public FecMsgDisplay(params Usual[] args) : base(args)
		{
			if (GetType() == typeof(FecMsgDisplay)) PostInit(args);
		}
	}
	/// <summary>
	/// The FileStructWin class.
	/// </summary>
	public partial class FileStructWin : XDialogWindow 
	{
		protected XFixedText oDCFxMsg2;
		protected XFixedText oDCFxMsg3;
		protected XProgressBar oDCIndexBar;
		protected XFixedText oDCFxRecords;
		protected XFixedText oDCRecordsFx;
		protected XFixedText oDCFxLabel2;
		protected XFixedText oDCFxProcessed;
		protected XFixedText oDCProcessedFx;
		virtual public Usual FxProcessed
		{
			get
			{
				// ACCESS for the FxProcessed property on the FileStructWin Window Class
				return oDCFxProcessed;
			}
		}

		virtual public Usual FxRecords
		{
			get
			{
				// ACCESS for the FxRecords property on the FileStructWin Window Class
				return oDCFxRecords;
			}
		}

		virtual public Usual IndexBar
		{
			get
			{
				// ACCESS for the IndexBar property on the FileStructWin Window Class
				return oDCIndexBar;
			}
		}

		[ClipperCallingConvention(new string[] { "n" })]
		virtual public Usual Advance(params Usual[] args)
		{
			Usual n = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// Advance() Method for the FileStructWin Window Class
			return oDCIndexBar.Advance(n);
		}
		[ClipperCallingConvention(new string[] { "nParAct", "cMessage" })]
		virtual public Usual DisplayMessage(params Usual[] args)
		{
			Usual nParAct = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			Usual cMessage = args != null && args.Length >= 2 ? args[1] : Usual._NIL;
			// DislayMessage(1,cMessage)    => Used for Display FecPrint Message
			// DisplayMessage(2,cMessage)   => Used for Display FecPrint Label
			if (Usual.__InexactEquals(nParAct, 1))
			{
				oDCFxMsg2.Buffer = cMessage;
			}
			else if (Usual.__InexactEquals(nParAct, 2))
			{
				oDCFxMsg3.Buffer = cMessage;
			}
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		public override Usual Show(params Usual[] args)
		{
			oDCIndexBar.UnitSize = 1;
			oDCIndexBar.Position = 1;
			base.Show();
			this.SetFocus();
			((VO.Control)oDCIndexBar).Enable();
			((VO.Control)oDCFxMsg2).Show();
			((VO.Control)oDCFxMsg3).Show();
			return Usual._NIL;
		}
	}
	/// <summary>
	/// The XCodeBASE class.
	/// </summary>
	public class XCodeBASE : XSingleLineEdit 
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
		public XCodeBASE(params XSharp.__Usual[] args) : base(args) { }

		private const int WM_KEYDOWN = 256;
		private const int WM_LBUTTONDBLCLK = 515;
		private const int VK_F3 = 114;
		private const int VK_RETURN = 13;
		protected object oListGrid;
		protected uint nRecordNo;
		protected object oPControl;
		protected int nCtrlTurn;
		protected XUseFile oCtrlFile;
		protected string cCdxOrder;
		protected string cOrgOrder;
		protected uint nOrgRecno;
		protected Symbol sDatField;
		protected bool lStatusBr;
		protected bool lEditable;
		protected bool lF3Scroll;
		protected bool lGridShow;
		protected string cRetOrder;
		protected Symbol sRetField;
		protected string cCtrlName;
		protected string cCtrlDesc;
		protected uint nClientNo;
		protected string cAccnoOrd;
		protected string cLookupOrd;
		protected string cLNameOrd;
		protected string cFNameOrd;
		protected Symbol sAccnoFld;
		protected Symbol sLookupFld;
		protected Symbol sLNameFld;
		protected Symbol sFNameFld;
		protected Symbol sWNameFld;
		protected XFixedText oFxTest;
		virtual public Usual CdxOrder
		{
			get
			{
				// ACCESS for the CdxOrder property on the XCodeBASE Class
				return cCdxOrder;
			}
			set
			{
				// ASSIGN for the CdxOrder property on the XCodeBASE Class
				cCdxOrder = (string)value;
			}
		}

		virtual public Usual ClientNo
		{
			get
			{
				// ACCESS for the ClientNo property on the XCodeBASE Class
				return nClientNo;
			}
			set
			{
				// ASSIGN for the ClientNo property on the XCodeBASE Class
				nClientNo = (uint)value;
			}
		}

		virtual public Usual CtrlDesc
		{
			get
			{
				// ACCESS for the CtrlDesc property on the XCodeBASE Class
				return cCtrlDesc;
			}
			set
			{
				// ASSIGN for the CtrlDesc property on the XCodeBASE Class
				cCtrlDesc = (string)value;
			}
		}

		virtual public Usual CtrlFile
		{
			get
			{
				// ACCESS for the CtrlFile property on the XCodeBASE Class
				return oCtrlFile;
			}
			set
			{
				// ASSIGN for the CtrlFile property on the XCodeBASE Class
				oCtrlFile = (XUseFile)Usual.ToObject(value);
			}
		}

		virtual public Usual CtrlName
		{
			get
			{
				// ACCESS for the CtrlName property on the XCodeBASE Class
				return cCtrlName;
			}
			set
			{
				// ASSIGN for the CtrlName property on the XCodeBASE Class
				cCtrlName = (string)value;
			}
		}

		virtual public Usual CtrlTurn
		{
			get
			{
				// ACCESS for the CtrlTurn property on the XCodeBASE Class
				return nCtrlTurn;
			}
			set
			{
				// ASSIGN for the CtrlTurn property on the XCodeBASE Class
				nCtrlTurn = (int)value;
			}
		}

		virtual public Usual DatField
		{
			set
			{
				// ASSIGN for the DatField property on the XCodeBASE Class
				sDatField = (Symbol)value;
			}
		}

		virtual public Usual Editable
		{
			get
			{
				// ACCESS for the Editable property on the XCodeBASE Class
				return lEditable;
			}
			set
			{
				// ASSIGN for the Editable property on the XCodeBASE Class
				lEditable = (bool)value;
			}
		}

		virtual public Usual F3Scroll
		{
			get
			{
				// ACCESS for the F3Scroll property on the XCodeBASE Class
				return lF3Scroll;
			}
			set
			{
				// ASSIGN for the F3Scroll property on the XCodeBASE Class
				lF3Scroll = (bool)value;
			}
		}

		virtual public Usual FieldLen
		{
			set
			{
				// ASSIGN for the FieldLen property on the XCodeBASE Class
				((VO.Edit)this).TextLimit = value;
			}
		}

		virtual public Usual FxTest
		{
			set
			{
				// ASSIGN for the FxTest property on the XCodeBASE Class
				oFxTest = (XFixedText)Usual.ToObject(value);
			}
		}

		virtual public Usual GridShow
		{
			get
			{
				// ACCESS for the GridShow property on the XCodeBASE Class
				return lGridShow;
			}
			set
			{
				// ASSIGN for the GridShow property on the XCodeBASE Class
				lGridShow = (bool)value;
			}
		}

		virtual public Usual IvServer
		{
			set
			{
				// ASSIGN for the IvServer property on the XCodeBASE Class
				oCtrlFile = (XUseFile)Usual.ToObject(value);
			}
		}

		virtual public Usual ListGrid
		{
			get
			{
				// ACCESS for the ListGrid property on the XCodeBASE Class
				return new __Usual(oListGrid);
			}
			set
			{
				// ASSIGN for the ListGrid property on the XCodeBASE Class
				oListGrid = Usual.ToObject(value);
			}
		}

		virtual public Usual PControl
		{
			get
			{
				// ACCESS for the PControl property on the XCodeBASE Class
				return new __Usual(oPControl);
			}
			set
			{
				// ASSIGN for the PControl property on the XCodeBASE Class
				oPControl = Usual.ToObject(value);
			}
		}

		virtual public Usual RecordNo
		{
			get
			{
				// ACCESS for the RecordNo property on the XCodeBASE Class
				return nRecordNo;
			}
			set
			{
				// ASSIGN for the RecordNo property on the XCodeBASE Class
				nRecordNo = (uint)value;
			}
		}

		virtual public Usual RetField
		{
			set
			{
				// ASSIGN for the RetField property on the XCodeBASE Class
				sRetField = (Symbol)value;
			}
		}

		virtual public Usual RetOrder
		{
			set
			{
				// ASSIGN for the RetOrder property on the XCodeBASE Class
				cRetOrder = (string)value;
			}
		}

		virtual public Usual StatusBr
		{
			set
			{
				// ASSIGN for the StatusBr property on the XCodeBASE Class
				lStatusBr = (bool)value;
			}
		}

		[ClipperCallingConvention(new string[] { })]
		virtual public Usual CallGridMe(params Usual[] args)
		{
			// CallGrid() Method for XCodeBASE Class
			return Usual._NIL;

		}
		[ClipperCallingConvention(new string[] { "oEvent" })]
		public override Usual Dispatch(params Usual[] args)
		{
			Usual oEvent = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// Dispatch() Method for the XCodeBASE Class
			if (RT.IVarGet(Usual.ToObject(oEvent), "Message") == WM_KEYDOWN && (Usual.__InexactEquals(RT.IVarGet(Usual.ToObject(oEvent), "wParam"), VK_F3) || Usual.__InexactEquals(RT.IVarGet(Usual.ToObject(oEvent), "wParam"), VK_RETURN)))
			{
				lF3Scroll = false;
				this.CallGridMe();
				return 1;
			}
			else if (RT.IVarGet(Usual.ToObject(oEvent), "Message") == WM_LBUTTONDBLCLK)
			{
				lF3Scroll = false;
				this.CallGridMe();
				return 1;
			}

			return base.Dispatch(oEvent);
		}
		[ClipperCallingConvention(new string[] { "nCurPos" })]
		virtual public Usual DoDelete(params Usual[] args)
		{
			Usual nCurPos = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			uint nStart;
			uint nFinish;
			// DoDelete() Method for the XCodeBASE Class
			nStart = (uint)(RT.IVarGet(Usual.ToObject(((VO.Edit)this).Selection), "Start") + 1);
			nFinish = (uint)(RT.IVarGet(Usual.ToObject(((VO.Edit)this).Selection), "Finish") + 1);
			if (nStart == 0 && nFinish == 0)
			{
				// With no selection, one character is deleted at the caret. Position 0 drops the
				// first character. Position n keeps the first n characters and resumes at n+2, so
				// character n+1 is removed.
				if (Usual.__InexactEquals(nCurPos, 0))
				{
					this.TextValue = Core.SubStr2((string)this.TextValue, 2);
				}
				else
				{
					this.TextValue = Core.SubStr3((string)this.TextValue, 1, (uint)nCurPos) + Core.SubStr2((string)this.TextValue, (uint)(nCurPos + 2));
				}
			}
			else
			{
				// With a selection, the text from nStart through nFinish is removed. If the
				// selection reaches the end of the text, only the part before nStart is kept.
				if (nFinish < Core.SLen((string)this.TextValue))
				{
					if (nStart == 1)
					{
						this.TextValue = Core.SubStr2((string)this.TextValue, nFinish + 1);
					}
					else
					{
						this.TextValue = Core.SubStr3((string)this.TextValue, 1, nStart - 1) + Core.SubStr2((string)this.TextValue, nFinish + 1);
					}
				}
				else
				{
					if (nStart == 1)
					{
						this.TextValue = Core.Space(0);
					}
					else
					{
						this.TextValue = Core.SubStr3((string)this.TextValue, 1, nStart - 1);
					}
				}
			}
			// The parent is asked to refresh the other controls before the caret is collapsed back
			// to the start of the deleted range.
			this.SYNCHRONIZE();
			((VO.Edit)this).Selection = new VO.Selection(nStart, nStart);
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual GotoEof(params Usual[] args)
		{
			((VO.DataServer)oCtrlFile).GoBottom();
			((VO.DataServer)oCtrlFile).Skip(1);
			nRecordNo = 0;
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "nParAct" })]
		virtual public Usual StatBar(params Usual[] args)
		{
			Usual nParAct = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// STATBAR Method for the XCodeBASE Class
			// Stat Bar Disabled
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual SYNCHRONIZE(params Usual[] args)
		{
			// SYNCHRONIZE Method for the XCodeBASE Class
			RT.Send(oPControl, "RefreshControls", nCtrlTurn);
			return Usual._NIL;
		}
	}
	/// <summary>
	/// The XF3ArrayServer class.
	/// </summary>
	public class XF3ArrayServer : XBaseClass 
	{
		protected XSharp.__Array aTheArray;
		protected uint nCurElement;
		protected uint nTotElement;
		protected bool lEofFlag;
		protected bool lBofFlag;
		virtual public Usual BOF
		{
			get
			{
				// Access for the BOF property on the XF3ArrayServer Class
				return lBofFlag;
			}
		}


		virtual public Usual EOF
		{
			get
			{
				// ACCESS for the EOF property on the XF3ArrayServer Class
				return lEofFlag;
			}
		}

		virtual public Usual RECNO
		{
			get
			{
				// ACCESS for the RECNO property on the XF3ArrayServer Class
				return nCurElement;
			}
		}

		[ClipperCallingConvention(new string[] { })]
		public override Usual Destroy(params Usual[] args)
		{
			// Destroy() Method for XF3ArrayServer Class
			if (!RT.InCollect())
			{
				RT.UnRegisterAxit(this);
			}
			base.Destroy();
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "sField" })]
		virtual public Usual FIELDGET(params Usual[] args)
		{
			Usual sField = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// FIELDGET() Method for XF3ArrayServer Class
			return aTheArray[(int)nCurElement - 1];
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual GoBottom(params Usual[] args)
		{
			lEofFlag = false;
			lBofFlag = false;
			nCurElement = nTotElement;
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "nParRecno" })]
		virtual public Usual GoTo(params Usual[] args)
		{
			Usual nParRecno = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// GoTo() Method for XF3ArrayServer Class
			if (nParRecno >= 1 && nParRecno <= nTotElement)
			{
				nCurElement = (uint)nParRecno;
				lEofFlag = false;
				lBofFlag = false;
			}
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual GoTop(params Usual[] args)
		{
			lEofFlag = false;
			lBofFlag = false;
			nCurElement = 1;
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "cParOrder" })]
		virtual public Usual OrderKeyCount(params Usual[] args)
		{
			Usual cParOrder = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// OrderKeyCount() Method for XF3ArrayServer Class
			return nTotElement;
		}
		[ClipperCallingConvention(new string[] { "nParKeyNum" })]
		virtual public Usual OrderKeyGoto(params Usual[] args)
		{
			Usual nParKeyNum = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// OrderKeyGoto() Method for XF3ArrayServer Class
			if (nParKeyNum >= 1 && nParKeyNum <= nTotElement)
			{
				nCurElement = (uint)nParKeyNum;
				lEofFlag = false;
				lBofFlag = false;
			}
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { })]
		virtual public Usual OrderKeyNo(params Usual[] args)
		{
			// OrderKeyNo() Method for XF3ArrayServer Class
			return nCurElement;
		}
		[ClipperCallingConvention(new string[] { "nScope", "uKey" })]
		virtual public Usual OrderScope(params Usual[] args)
		{
			Usual nScope = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			Usual uKey = args != null && args.Length >= 2 ? args[1] : Usual._NIL;
			// OrderScope() Method for XF3ArrayServer Class
			// Not yet implemented
			return Usual._NIL;
		}
		[ClipperCallingConvention(new string[] { "nParCount" })]
		virtual public Usual Skip(params Usual[] args)
		{
			Usual nParCount = args != null && args.Length >= 1 ? args[0] : Usual._NIL;
			// Skip() Method for the XF3ArrayServer Class
			nCurElement = (uint)((Usual)nCurElement + nParCount);
			if (nCurElement == 0)
			{
				nCurElement = 1;
				lBofFlag = true;
			}
			else
			{
				lBofFlag = false;
			}
			if (nCurElement == nTotElement + 1)
			{
				lEofFlag = true;
			}
			else
			{
				lEofFlag = false;
			}
			return Usual._NIL;
		}
	}
}
#pragma warning restore 1591
