using XSharp;

public partial class ContLocWin : XDataWindow
{

#region Controls

		protected XDateSLE oDCDate1SLE;
		protected XDateSLE oDCDate2SLE;
		protected VO.GroupBox oDCRptDateGB;
		protected XCheckBox oDCAllCmteCBX;
		protected VO.CheckBox oDCDetailCBX;
		protected VO.CheckBox oDCSummaryCBX;
		protected XCheckBox oDCYearTotalCBX;
		protected XCheckBox oDCGoalsCBX;
		protected XLocationSLE oDCLocationSLE;
		protected XDescControl oDCLocationDSLE;
		protected VO.FixedText oDCLocationFx;
		protected XPushButton oCCPBReceipts;
		protected VO.CheckBox oDCExcelCBX;
		protected XTextSLE oDCFileNameSLE;
		protected VO.PushButton oCCPBSelect;
		protected XPushButton oCCPBDisplay;
		protected XPushButton oCCPBCancelAbort;
		protected XFixedText oDCToFx;
		protected XFixedText oDCFxHelp;
		protected XProgressBar oDCPrintBar;
		protected XFixedText oDCFxRecords;
		protected XFixedText oDCRecordsFx;
		protected XFixedText oDCFxTotal;
		protected XFixedText oDCTotalFx;
		protected XFixedText oDCFxReceipts;
		protected XFixedText oDCFxSum;
		protected XFixedText oDCFxLastYr;
		protected XFixedText oDCFxLast;
		protected XFixedText oDCLastYrFx;
		protected XFixedText oDCLastFx;
		protected XFixedText oDCSumFx;
		protected XFixedText oDCReceiptsFx;

#endregion
}
