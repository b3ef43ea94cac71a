public partial class TabCont2 : XSearchTab {
	/// <summary>
	/// Each XGLERSLE is grouped with two XNumberSLE bounds, named 1 and 2, or A and B for the
	/// amounts. EditFocusChange zeroes, shows or hides the second bound according to the GLER
	/// field's text.
	/// </summary>
	protected XGLERSLE oDCLastGLER;
	protected XNumberSLE oDCLast1SLE;
	protected XNumberSLE oDCLast2SLE;
	protected XGLERSLE oDCHighGLER;
	protected XNumberSLE oDCHigh1SLE;
	protected XNumberSLE oDCHigh2SLE;
	/// <summary>
	/// List selector filled in PostInit. Its text drives EditChange, which enables or disables the
	/// AvgMN bounds, GLER field and label and sets the bounds' Picture.
	/// </summary>
	protected XArraySLE oDCAvgMNSLE;
	protected XGLERSLE oDCAvgMNGLER;
	protected XNumberSLE oDCAvgMN1SLE;
	protected XNumberSLE oDCAvgMN2SLE;
	protected XGroupBox oDCHighGB;
	protected XGLERSLE oDCPeriodGLER;
	protected XNumberSLE oDCPeriod1SLE;
	protected XNumberSLE oDCPeriod2SLE;
	protected XGLERSLE oDCSearchGLER;
	protected XNumberSLE oDCSearch1SLE;
	protected XNumberSLE oDCSearch2SLE;
	protected XGLERSLE oDCSystemGLER;
	protected XNumberSLE oDCSystem1SLE;
	protected XNumberSLE oDCSystem2SLE;
	protected XGLERSLE oDCYearGLER;
	protected XNumberSLE oDCYear1SLE;
	protected XNumberSLE oDCYear2SLE;
	protected XGLERSLE oDCElectionGLER;
	protected XNumberSLE oDCElection1SLE;
	protected XNumberSLE oDCElection2SLE;
	protected XGroupBox oDCTotalsGB;
	protected XDateSLE oDCFDateAfterSLE;
	protected XDateSLE oDCFDateBeforeSLE;
	/// <summary>
	/// Code entry field tied to oDCFirstCode1DSLE through DescControl in PostInit. The other three
	/// code fields are paired with their description controls the same way.
	/// </summary>
	protected XDonorSLE oDCFirstCode1SLE;
	protected XDescControl oDCFirstCode1DSLE;
	protected XDonorSLE oDCFirstCode2SLE;
	protected XDescControl oDCFirstCode2DSLE;
	protected XDateSLE oDCLDateAfterSLE;
	protected XDateSLE oDCLDateBeforeSLE;
	protected XDonorSLE oDCLastCode1SLE;
	protected XDescControl oDCLastCode1DSLE;
	protected XDonorSLE oDCLastCode2SLE;
	protected XDescControl oDCLastCode2DSLE;
	protected XGroupBox oDCTypeGB;
	protected XGroupBox oDCFormGB;
	protected XGroupBox oDCFirstGB;
	protected XGroupBox oDCLastGB;
	protected XDateSLE oDCDate1ASLE;
	protected XDateSLE oDCDate1BSLE;
	protected XGLERSLE oDCAmt1GLER;
	protected XNumberSLE oDCAmt1ASLE;
	protected XNumberSLE oDCAmt1BSLE;
	protected XDateSLE oDCDate2ASLE;
	protected XDateSLE oDCDate2BSLE;
	protected XGLERSLE oDCAmt2GLER;
	protected XNumberSLE oDCAmt2ASLE;
	protected XNumberSLE oDCAmt2BSLE;
	/// <summary>
	/// Enabled only while at least one of the Period, Search, System, Year, Election, Amt1 or Amt2
	/// GLER fields has text. Otherwise EditFocusChange unchecks and disables it. PostInit sets it
	/// unchecked at the start.
	/// </summary>
	protected XCheckBox10 oDCRelatedCBX;
	protected XGroupBox oDCPeriodAggrGB;
	/// <summary>
	/// To labels that EditFocusChange shows and hides together with the second bound of the
	/// matching range. oDCAvgMNToFx is instead enabled and disabled by EditChange.
	/// </summary>
	protected XFixedText10 oDCPeriodToFx;
	protected XFixedText10 oDCSearchToFx;
	protected XFixedText10 oDCSystemToFx;
	protected XFixedText10 oDCLastToFx;
	protected XFixedText10 oDCHighToFx;
	protected XFixedText10 oDCAvgMNToFx;
	protected XCheckBox10Bold oDCPoliticalCBX;
	protected XCheckBox10 oDCPCCBX;
	protected XCheckBox10 oDCTICBX;
	protected XCheckBox10 oDCMRCBX;
	protected XCheckBox10 oDCRACBX;
	protected XCheckBox10 oDCRDCBX;
	protected XCheckBox10 oDCEACBX;
	protected XCheckBox10 oDCPLCBX;
	protected XCheckBox10 oDCLOCBX;
	protected XCheckBox10 oDCFLCBX;
	protected XCheckBox10 oDCIKCBX;
	protected XCheckBox10 oDCX3CBX;
	protected XCheckBox10 oDCTKCBX;
	protected XCheckBox10 oDCDBCBX;
	protected XCheckBox10 oDCRFCBX;
	protected XCheckBox10 oDCINCBX;
	protected XCheckBox10 oDCPSCBX;
	protected XCheckBox10 oDCOTCBX;
	protected XCheckBox10Bold oDCTypeSkipCBX;
	protected XCheckBox10 oDCCashCBX;
	protected XCheckBox10 oDCCheckCBX;
	protected XCheckBox10 oDCCCardCBX;
	protected XCheckBox10 oDCWireCBX;
	protected XCheckBox10 oDCDebitCBX;
	protected XCheckBox10 oDCCreditCBX;
	protected XCheckBox10 oDCWebCBX;
	protected XCheckBox10 oDCPayPalCBX;
	protected XCheckBox10Bold oDCFormSkipCBX;
	protected XFixedText10 oDCHighestFx;
	protected XFixedText10 oDCLastFx;
	protected XFixedText10 oDCSystemFx;
	protected XFixedText10 oDCSearchFx;
	protected XFixedText10 oDCPeriodFx;
	protected XFixedText10 oDCTo2AFx;
	protected XFixedText10 oDCTo1AFx;
	/// <summary>
	/// These two labels are plain VO.FixedText. They are still shown and hidden with oDCAmt2BSLE
	/// and oDCAmt1BSLE, in the same way as the XFixedText10 To labels.
	/// </summary>
	protected VO.FixedText oDCTo2BFx;
	protected VO.FixedText oDCTo1BFx;
	protected XFixedText10 oDCYearToFx;
	protected XFixedText10 oDCYearFx;
	protected XFixedText10 oDCElectionToFx;
	protected XFixedText10 oDCElectionFx;
	protected XFixedText10 oDCLastBeforeFx;
	protected XFixedText10 oDCLastAfterFx;
	protected XFixedText10 oDCFirstAfterFx;
	protected XFixedText10 oDCFirstBeforeFx;
	protected VO.FixedText oDCFirstCodeFx;
	protected VO.FixedText oDCFirstDescFx;
	protected VO.FixedText oDCLastDescFx;
	protected VO.FixedText oDCLastCodeFx;
}
