/*
 * Collects filter choices for a transaction report and passes them to a TransRepPrint window: a
 * date range, receipts and/or disbursements, codes for account, expense or donor, election,
 * category and location, payment types, two sort keys, an optional beginning balance and an
 * optional CSV file. XPreShow fills in the defaults and PostInit links each code field to its
 * description control. ButtonClick, EditChange and EditFocusChange keep the controls consistent
 * while the user edits. After each change, CheckBalanceBox decides whether a beginning balance and
 * running balance may be used. PrintDisplay validates the form and opens six tables through
 * Openfiles. It then locks the form with EnableDisableControls(0), runs the print window and
 * unlocks the form with EnableDisableControls(1); the tables stay open in fields until the next
 * Openfiles call or XWindowAxit.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.Internal;
using static ZipCodes.Functions;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class TransRepWin : XDataWindow {
	protected XDateSLE oDCDate1SLE;
	protected XDateSLE oDCDate2SLE;
	
	protected VO.GroupBox oDCRptDateGB;
	
	protected XCheckBox oDCReceiptsCBX;
	
	protected XCheckBox oDCDisbCBX;
	
	protected XGLAcctSLE oDCACodeSLE;
	
	protected XDescControl oDCACodeDSLE;
	
	protected VO.GroupBox oDCAccountGB;
	
	protected XExpenseSLE oDCECodeSLE;
	
	protected XDescControl oDCECodeDSLE;
	
	/// <summary>
	/// Donor code field, placed by PostInit at the same spot as the expense code field, so only one
	/// of the two is shown at a time.
	/// </summary>
	protected XDonorSLE oDCCCodeSLE;
	
	protected XDescControl oDCCCodeDSLE;
	
	protected VO.GroupBox oDCItemGB;
	
	protected XPGYRSLE oDCPGYRSLE;
	
	protected XDescControl oDCPGYRDSLE;
	
	protected VO.GroupBox oDCElectionGB;
	
	protected XCategorySLE oDCCatSLE;
	
	protected XDescControl oDCCatDSLE;
	
	protected VO.GroupBox oDCCategoryGB;
	
	protected XLocationSLE oDCLCodeSLE;
	
	protected XDescControl oDCLCodeDSLE;
	
	protected VO.GroupBox oDCLocationGB;
	
	protected XCheckBox oDCBegBalCBX;
	
	protected XNumberSLE oDCBegBalSLE;
	
	protected VO.PushButton oCCPBRecalc;
	
	protected VO.ComboBox oDCSort1CMB;
	
	protected VO.ComboBox oDCSort2CMB;
	
	protected XCheckBox10 oDCSummaryCBX;
	
	protected VO.CheckBox oDCMemoSkipCBX;
	
	protected XCheckBox10 oDCCheckCBX;
	
	protected XCheckBox10 oDCCashCBX;
	
	protected XCheckBox10 oDCCardCBX;
	
	protected XCheckBox10 oDCWireCBX;
	
	protected XCheckBox10 oDCDebitCBX;
	
	protected XCheckBox10 oDCCreditCBX;
	
	protected XCheckBox10 oDCWebCBX;
	
	protected XCheckBox10 oDCPayPalCBX;
	
	protected VO.GroupBox oDCTypeGB;
	
	protected XCheckBox oDCRunBalCBX;
	
	protected XCheckBox oDCOutputCBX;
	
	protected XTextSLE oDCFileNameSLE;
	
	protected VO.PushButton oCCPBSelect;
	
	protected XFixedText oDCToFx;
	
	protected XFixedText10 oDCRecordsFx;
	
	protected XFixedText10 oDCTotalFx;
	
	protected XFixedText10 oDCFxRecords;
	
	protected XFixedText10 oDCFxTotal;
	
	protected XHelpText oDCFxHelp;
	
	protected XProgressBar oDCPrintBar;
	
	protected XPushButton10 oCCPBDisplay;
	
	protected XPushButton10 oCCPBCancelAbort;
	
	protected XFixedText oDCSortFx;
	
	protected XFixedText oDCThenFx;
	
	/// <summary>
	/// Tables that Openfiles opens and hands to the print window through InitFiles; each stays open
	/// until Openfiles reopens it or XWindowAxit closes it.
	/// </summary>
	protected XUseFile oIvMaster;
	
	protected XUseFile oIvComKsh;
	
	protected XUseFile oIvGlaKsh;
	
	protected XUseFile oIvEopnKsh;
	
	protected XUseFile oIvRopnKsh;
	
	protected XUseFile oIvLocKsh;

	/// <summary>
	/// Default account code read from the branch record in XPreShow; CheckRunBal puts it into the
	/// account field when a running balance is turned on.
	/// </summary>
	protected string cDefCheck;

	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] x) {
		// A missing argument becomes NIL, so the event object below is null in that case.
		__Usual oControlEvent = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		VO.Control oControl;
		object oEvent = __Usual.ToObject(oControlEvent);
		oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		base.ButtonClick(oControlEvent);
		// The per-control handling below and the closing CheckBalanceBox call run only when
		// SkipEdit is false.
		if (!(bool)SkipEdit) {
			if (oControl.NameSym == FormFieldSymbols._receiptscbx) {
				// Receipts use the donor field and disbursements use the expense field. When both
				// boxes are checked, the expense field stays visible but is cleared and disabled,
				// so neither code narrows the mixed report.
				if (oDCReceiptsCBX.Checked == true) {
					if (oDCDisbCBX.Checked == true) {
						oDCECodeSLE.Buffer = Core.Space(0);
						oDCECodeSLE.Disable();
					} else {
						oDCECodeSLE.Buffer = Core.Space(0);
						oDCECodeSLE.Hide();
						oDCCCodeSLE.Show();
						oDCCCodeSLE.Enable();
					}
				} else {
					if (oDCDisbCBX.Checked == true) {
						oDCCCodeSLE.Hide();
						oDCECodeSLE.Show();
						oDCECodeSLE.Enable();
					} else {
						// With both boxes unchecked, the field left showing depends on which box
						// was clicked last: the donor field here, the expense field in the
						// matching branch for the disbursements box.
						oDCECodeSLE.Hide();
						oDCCCodeSLE.Show();
						oDCCCodeSLE.Enable();
					}
				}
			} else if (oControl.NameSym == FormFieldSymbols._disbcbx) {
				if (oDCDisbCBX.Checked == true) {
					if (oDCReceiptsCBX.Checked == true) {
						oDCCCodeSLE.Buffer = Core.Space(0);
						oDCCCodeSLE.Disable();
					} else {
						oDCCCodeSLE.Buffer = Core.Space(0);
						oDCCCodeSLE.Hide();
						oDCECodeSLE.Show();
						oDCECodeSLE.Enable();
					}
				} else {
					if (oDCReceiptsCBX.Checked == true) {
						oDCECodeSLE.Hide();
						oDCCCodeSLE.Show();
						oDCCCodeSLE.Enable();
					} else {
						oDCCCodeSLE.Hide();
						oDCECodeSLE.Show();
						oDCECodeSLE.Enable();
					}
				}
			} else if (oControl.NameSym == FormFieldSymbols._outputcbx) {
				if (oDCOutputCBX.Checked == true) {
					// A default name is built only when the field is empty, so a name the user
					// typed before survives toggling the box off and on.
					if (RT.Empty(oDCFileNameSLE.CurrentText)) {
						oDCFileNameSLE.Buffer = GLOcTEMPPATH + "Trans" + GLOcUSERNO + ".CSV";
					}
					oDCFileNameSLE.Enable();
					oCCPBSelect.Enable();
				} else {
					oDCFileNameSLE.Disable();
					oCCPBSelect.Disable();
				}
			} else if (oControl.NameSym == FormFieldSymbols._begbalcbx) {
				if (oDCBegBalCBX.Checked == true) {
					oDCBegBalSLE.Enable();
					oCCPBRecalc.Enable();
					oDCRunBalCBX.Enable();
				} else {
					// A running balance needs a beginning balance, so it is unchecked and locked
					// along with the balance field and its recalc button.
					oDCBegBalSLE.Disable();
					oCCPBRecalc.Disable();
					oDCRunBalCBX.Checked = false;
					oDCRunBalCBX.Disable();
				}
			} else if (oControl.NameSym == FormFieldSymbols._runbalcbx) {
				if (oDCRunBalCBX.Checked == true) {
					// Checking the box passes 1, which forces and locks the filters; unchecking
					// passes 0, which unlocks them.
					this.CheckRunBal(1);
				} else {
					this.CheckRunBal(0);
				}
			}
			// Runs after every button on the form, so a change that breaks the balance rules also
			// clears the balance boxes that depend on it.
			this.CheckBalanceBox();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Allows a beginning balance only when the report covers both receipts and disbursements and
	/// the expense, election and category fields are all blank. All eight payment types must also
	/// be checked. The account field must be blank or hold an account whose cash flag is "Y". The
	/// donor and location fields are not part of this test.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CheckBalanceBox(params __Usual[] x) {
		bool lSubCode = false;

		if (lSkipEdit) {
			return __Usual._NIL;
		}

		// Joining the three texts and testing once for Empty means the test passes only if every
		// one of them is blank or spaces.
		if (oDCReceiptsCBX.Checked == true &&
			oDCDisbCBX.Checked == true &&
			RT.Empty(oDCECodeSLE.CurrentText + oDCPGYRSLE.CurrentText + oDCCatSLE.CurrentText) &&
			oDCCheckCBX.Checked == true && oDCCashCBX.Checked == true && oDCCardCBX.Checked == true &&
			oDCDebitCBX.Checked == true && oDCCreditCBX.Checked == true && oDCWireCBX.Checked == true &&
			oDCWebCBX.Checked == true && oDCPayPalCBX.Checked == true) {
			lSubCode = true;
		}

		// The cash flag is read from the account field's server record, so that record is expected
		// to match the account code currently entered.
		if (lSubCode == true && !RT.Empty(oDCACodeSLE.CurrentText) && __Usual.__InexactNotEquals(RT.Send(oDCACodeSLE.IvServer, "FieldGet", FormFieldSymbols._fcash), "Y")) {
			lSubCode = false;
		}

		// When the test fails, the balance box is unchecked but not disabled, while its dependent
		// controls are unchecked and disabled.
		if (lSubCode == false) {
			oDCBegBalCBX.Checked = false;
			oDCBegBalSLE.Disable();
			oCCPBRecalc.Disable();
			oDCRunBalCBX.Checked = false;
			oDCRunBalCBX.Disable();
		} else {
			oDCBegBalCBX.Enable();
			// The test passed but the box is off, so the dependents stay locked until the user
			// checks it.
			if (oDCBegBalCBX.Checked == false) {
				oDCBegBalSLE.Disable();
				oCCPBRecalc.Disable();
				oDCRunBalCBX.Checked = false;
				oDCRunBalCBX.Disable();
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Any value other than 1, including NIL, takes the unlocking branch.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual CheckRunBal(params __Usual[] x) {
		__Usual nParAct = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		// Puts the form into the only filter set a running balance is printed with: both sides,
		// sorted by date then no second sort, and the default account. The donor, expense and
		// election codes are cleared, and every payment type is checked. The category field is
		// only disabled, not cleared, so CheckBalanceBox may still reject the balance afterwards
		// and uncheck the box.
		if (nParAct == 1) {
			oDCReceiptsCBX.Checked = true;
			oDCDisbCBX.Checked = true;
			oDCSort1CMB.Value = "D";
			oDCSort2CMB.Value = "N";
			oDCACodeSLE.Buffer = cDefCheck;
			oDCCCodeSLE.Buffer = Core.Space(0);
			oDCECodeSLE.Buffer = Core.Space(0);
			oDCPGYRSLE.Buffer = Core.Space(0);
			oDCCatSLE.Disable();
			oDCSummaryCBX.Checked = false;
			oDCMemoSkipCBX.Checked = true;
			oDCCheckCBX.Checked = true;
			oDCCashCBX.Checked = true;
			oDCCardCBX.Checked = true;
			oDCWireCBX.Checked = true;
			oDCDebitCBX.Checked = true;
			oDCCreditCBX.Checked = true;
			oDCWebCBX.Checked = true;
			oDCPayPalCBX.Checked = true;
			oDCReceiptsCBX.Disable();
			oDCDisbCBX.Disable();
			oDCSort1CMB.Disable();
			oDCSort2CMB.Disable();
			oDCCCodeSLE.Disable();
			oDCECodeSLE.Disable();
			oDCPGYRSLE.Disable();
			oDCCatSLE.Disable();
			oDCSummaryCBX.Disable();
			oDCMemoSkipCBX.Disable();
			oDCCheckCBX.Disable();
			oDCCashCBX.Disable();
			oDCCardCBX.Disable();
			oDCWireCBX.Disable();
			oDCDebitCBX.Disable();
			oDCCreditCBX.Disable();
			oDCWebCBX.Disable();
			oDCPayPalCBX.Disable();
		} else {
			oDCReceiptsCBX.Enable();
			oDCDisbCBX.Enable();
			oDCSort1CMB.Enable();
			oDCSort2CMB.Enable();
			oDCCCodeSLE.Enable();
			oDCECodeSLE.Enable();
			oDCPGYRSLE.Enable();
			oDCCatSLE.Enable();
			oDCSummaryCBX.Enable();
			oDCMemoSkipCBX.Enable();
			oDCCheckCBX.Enable();
			oDCCashCBX.Enable();
			oDCCardCBX.Enable();
			oDCWireCBX.Enable();
			oDCDebitCBX.Enable();
			oDCCreditCBX.Enable();
			oDCWebCBX.Enable();
			oDCPayPalCBX.Enable();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Rechecks the balance rules on each edit, so typing into the expense, election, category or
	/// account field can withdraw the beginning balance at once.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual EditChange(params __Usual[] x) {
		__Usual oControlEvent = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		base.EditChange(oControlEvent);
		this.CheckBalanceBox();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] x) {
		__Usual oEditFocusChangeEvent = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		VO.Control oControl;
		bool lGotFocus;
		object oEvent = __Usual.ToObject(oEditFocusChangeEvent);
		oControl = oEvent == null ? null : (VO.Control)__Usual.ToObject(RT.IVarGet(oEvent, "Control"));
		lGotFocus = oEvent == null ? false : (bool)RT.IVarGet(oEvent, "GotFocus");
		base.EditFocusChange(oEditFocusChangeEvent);
		// Only the losing-focus half of the event is handled, so the name is adjusted once the
		// user leaves the field.
		if (!lGotFocus) {
			if (oControl.NameSym == FormFieldSymbols._filenamesle) {
				// A name with no dot gets ".CSV" added after trailing spaces are trimmed, e.g.
				// "report  " becomes "report.CSV". A dot anywhere in the path, even in a folder
				// name, counts as an extension.
				if (!RT.Empty(oDCFileNameSLE.CurrentText) && !Core.Instr(".", (string)oDCFileNameSLE.CurrentText)) {
					oDCFileNameSLE.Buffer = Core.RTrim((string)oDCFileNameSLE.CurrentText) + ".CSV";
				}
			}
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Mode 0 locks the inputs for printing and shows the progress bar and counters. Mode 3 locks
	/// the same inputs without showing progress. Any other value unlocks the form and hides the
	/// progress controls.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual EnableDisableControls(params __Usual[] x) {
		__Usual nParAct = x != null && x.Length > 0 ? x[0] : __Usual._NIL;
		// The location fields and the running balance box are not touched in either locking mode.
		if (nParAct == 0 || nParAct == 3) {
			oDCBegBalSLE.Disable();
			oCCPBRecalc.Disable();
			oDCSort1CMB.Disable();
			oDCSort2CMB.Disable();
			oDCReceiptsCBX.Disable();
			oDCDisbCBX.Disable();
			oDCDate1SLE.Disable();
			oDCDate2SLE.Disable();
			oDCACodeSLE.Disable();
			oDCACodeDSLE.Disable();
			oDCECodeSLE.Disable();
			oDCECodeDSLE.Disable();
			oDCPGYRSLE.Disable();
			oDCPGYRDSLE.Disable();
			oDCCatSLE.Disable();
			oDCCatDSLE.Disable();
			oDCSummaryCBX.Disable();
			oDCMemoSkipCBX.Disable();
			oDCCheckCBX.Disable();
			oDCCashCBX.Disable();
			oDCCardCBX.Disable();
			oDCDebitCBX.Disable();
			oDCCreditCBX.Disable();
			oDCWireCBX.Disable();
			oDCWebCBX.Disable();
			oDCPayPalCBX.Disable();
			oDCOutputCBX.Disable();
			oDCFileNameSLE.Disable();
			oCCPBSelect.Disable();
			oCCPBDisplay.Disable();
			if (nParAct == 0) {
				oDCFxRecords.Show();
				oDCFxTotal.Show();
				oDCTotalFx.Show();
				oDCRecordsFx.Show();
				oDCPrintBar.Show();
			}
		} else {
			oDCBegBalSLE.Enable();
			oCCPBRecalc.Enable();
			oDCSort1CMB.Enable();
			oDCSort2CMB.Enable();
			oDCReceiptsCBX.Enable();
			oDCDisbCBX.Enable();
			oDCDate1SLE.Enable();
			oDCDate2SLE.Enable();
			oDCACodeSLE.Enable();
			oDCACodeDSLE.Enable();
			oDCECodeSLE.Enable();
			oDCECodeDSLE.Enable();
			oDCPGYRSLE.Enable();
			oDCPGYRDSLE.Enable();
			oDCCatSLE.Enable();
			oDCCatDSLE.Enable();
			oDCSummaryCBX.Enable();
			oDCMemoSkipCBX.Enable();
			oDCCheckCBX.Enable();
			oDCCashCBX.Enable();
			oDCCardCBX.Enable();
			oDCDebitCBX.Enable();
			oDCCreditCBX.Enable();
			oDCWireCBX.Enable();
			oDCWebCBX.Enable();
			oDCPayPalCBX.Enable();
			oDCOutputCBX.Enable();
			// The file name and browse button follow the output box, so unlocking does not make a
			// file name editable when no file is wanted.
			if (oDCOutputCBX.Checked == true) {
				oDCFileNameSLE.Enable();
				oCCPBSelect.Enable();
			} else {
				oDCFileNameSLE.Disable();
				oCCPBSelect.Disable();
			}
			// Location fields are re-enabled only when the location global is on, matching
			// XPreShow, which disables them otherwise.
			if (GLOlLOCATION) {
				oDCLCodeSLE.Enable();
				oDCLCodeDSLE.Enable();
				oDCLocationGB.Enable();
			}
			oCCPBDisplay.Enable();
			oDCFxRecords.Hide();
			oDCFxTotal.Hide();
			oDCTotalFx.Hide();
			oDCRecordsFx.Hide();
			oDCPrintBar.Hide();
		}
		return __Usual._NIL;
	}

	/// <summary>
	/// Returns true only when all six tables open. It stops at the first table whose Used is false,
	/// and the tables opened before it stay open in their fields.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Openfiles(params __Usual[] x) {
		// Closing first lets each report run on freshly opened tables when PrintDisplay is called
		// again.
		oIvComKsh?.Close();
		oIvGlaKsh?.Close();
		oIvEopnKsh?.Close();
		oIvRopnKsh?.Close();
		oIvMaster?.Close();
		oIvLocKsh?.Close();
		oIvComKsh = new XUseFile("COM", "COM", true, false, 7);
		if (!(bool)oIvComKsh.Used) {
			return false;
		}
		oIvGlaKsh = new XUseFile("GLA", "GLA", true, false, 7);
		if (!(bool)oIvGlaKsh.Used) {
			return false;
		}
		oIvEopnKsh = new XUseFile("EOPN", "EOPN", true, false, 7);
		if (!(bool)oIvEopnKsh.Used) {
			return false;
		}
		oIvRopnKsh = new XUseFile("ROPN", "ROPN", true, false, 7);
		if (!(bool)oIvRopnKsh.Used) {
			return false;
		}
		oIvMaster = new XUseFile("MASTER", "MASTER", true, false, 7);
		if (!(bool)oIvMaster.Used) {
			return false;
		}
		oIvLocKsh = new XUseFile("LOC", "LOC", true, false, 7);
		if (!(bool)oIvLocKsh.Used) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Fills the beginning balance by scanning the account table for accounts whose cash flag is
	/// "Y" and passing their codes, with the start date, to XBalanceCalc. Mode 3 locks the form
	/// during the scan, and mode 1 unlocks it afterwards.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBRecalc(params __Usual[] x) {
		string cCashCodes = "";
		oDCFxHelp.Buffer = "Checking cash account balances";
		this.EnableDisableControls(3);
		cCashCodes = Core.Space(0);
		GLOoIVGLACCT.GoTop();
		while (!(bool)GLOoIVGLACCT.EoF) {
			if (__Usual.__InexactEquals(GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcash), "Y")) {
				// Each code is followed by "~", so accounts "1000" and "1010" give "1000~1010~";
				// no cash accounts gives an empty string.
				cCashCodes += (string)GLOoIVGLACCT.FIELDGET(FormFieldSymbols._fcode) + "~";
			}
			// The scan leaves the shared account table at end of file.
			GLOoIVGLACCT.Skip(1);
		}
		oDCBegBalSLE.Buffer = XBalanceCalc(cCashCodes, (__Date)oDCDate1SLE.Buffer);
		this.EnableDisableControls(1);
		return __Usual._NIL;
	}

	/// <summary>
	/// Shows a Save As dialog and copies the chosen path into the file name field.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBSelect(params __Usual[] x) {
		VO.SaveAsDialog oSaveAsDialog;
		string cExtension = "CSV";
		// When the current name does not contain "\DATA\" (compared in upper case), the dialog
		// starts at the temp folder with a "*.CSV" filter; otherwise it starts at the current
		// name.
		oSaveAsDialog = new VO.SaveAsDialog(this, !Core.Instr("\\DATA\\", Core.Upper((string)oDCFileNameSLE.Buffer)) ? GLOcTEMPPATH + "*." + cExtension : Core.Trim((string)oDCFileNameSLE.Buffer));
		oSaveAsDialog.Caption = "Output File Name";
		oSaveAsDialog.Show();
		// Cancelling leaves FileName empty, which keeps the previous name.
		if (!RT.Empty(oSaveAsDialog.FileName)) {
			oDCFileNameSLE.Buffer = oSaveAsDialog.FileName;
		}
		oSaveAsDialog.Destroy();
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit(params __Usual[] x) {
		// Both code fields sit at one position, so ButtonClick can swap them with Hide and Show.
		oDCCCodeSLE.Origin = oDCECodeSLE.Origin;
		oDCCCodeDSLE.Origin = oDCECodeDSLE.Origin;
		oDCACodeSLE.DescControl = oDCACodeDSLE;
		oDCECodeSLE.DescControl = oDCECodeDSLE;
		oDCCCodeSLE.DescControl = oDCCCodeDSLE;
		oDCPGYRSLE.DescControl = oDCPGYRDSLE;
		oDCCatSLE.DescControl = oDCCatDSLE;
		oDCLCodeSLE.DescControl = oDCLCodeDSLE;
		// Default sorts are expense or revenue account, then no second sort; both values must
		// exist in the lists from Sort1Arr and Sort2Arr.
		oDCSort1CMB.Value = "E";
		oDCSort2CMB.Value = "N";
		oDCLocationGB.Caption = GLOcLOCLABEL;
		return __Usual._NIL;
	}

	/// <summary>
	/// Returns true once the print window has been created, even if it turns out not to be valid.
	/// Returns false when a print is already running, validation fails or the tables don't open.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrintDisplay(params __Usual[] x) {
		string cItemType = "";
		bool lRetVal = false;
		// lStartPrn blocks a second print from starting while this one is in progress and is reset
		// once the print window is done.
		if (!lStartPrn) {
			if ((bool)XValidFields()) {
				if ((bool)Openfiles()) {
					// Summary prints use orientation 1 and detail prints use orientation 2.
					nPrintOrientation = oDCSummaryCBX.Checked == true ? 1 : 2;
					// One character for each checked payment type, in fixed order; e.g. only check
					// and cash give "C$", and all eight give "C$V-+WOP".
					cItemType = Core.Space(0);
					if (oDCCheckCBX.Checked == true) {
						cItemType += "C";
					}
					if (oDCCashCBX.Checked == true) {
						cItemType += "$";
					}
					if (oDCCardCBX.Checked == true) {
						cItemType += "V";
					}
					if (oDCDebitCBX.Checked == true) {
						cItemType += "-";
					}
					if (oDCCreditCBX.Checked == true) {
						cItemType += "+";
					}
					if (oDCWireCBX.Checked == true) {
						cItemType += "W";
					}
					if (oDCWebCBX.Checked == true) {
						cItemType += "O";
					}
					if (oDCPayPalCBX.Checked == true) {
						cItemType += "P";
					}
					// Both tables are put in date order, so GoTop and GoBottom below reach their
					// earliest and latest records.
					oIvRopnKsh.SetOrder("DATE");
					oIvEopnKsh.SetOrder("DATE");
					// An empty start date becomes the earliest date in the included tables. When
					// both are included, the disbursement date replaces the receipts date only if
					// it is earlier. With both sides unchecked, the date stays empty.
					if (RT.Empty(oDCDate1SLE.Buffer)) {
						if (oDCReceiptsCBX.Checked == true) {
							oIvRopnKsh.GoTop();
							oDCDate1SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						}
						if (oDCDisbCBX.Checked == true) {
							oIvEopnKsh.GoTop();
							if (RT.Empty(oDCDate1SLE.Buffer) || (oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) < oDCDate1SLE.Buffer)) {
								oDCDate1SLE.Buffer = oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
							}
						}
					}
					// An empty end date becomes the latest date in the same way, and the later of
					// the two dates wins.
					if (RT.Empty(oDCDate2SLE.Buffer)) {
						if (oDCReceiptsCBX.Checked == true) {
							oIvRopnKsh.GoBottom();
							oDCDate2SLE.Buffer = oIvRopnKsh.FIELDGET(FormFieldSymbols._odate);
						}
						if (oDCDisbCBX.Checked == true) {
							oIvEopnKsh.GoBottom();
							if (RT.Empty(oDCDate2SLE.Buffer) || (oIvEopnKsh.FIELDGET(FormFieldSymbols._odate) > oDCDate2SLE.Buffer)) {
								oDCDate2SLE.Buffer = oIvEopnKsh.FIELDGET(FormFieldSymbols._odate);
							}
						}
					}
					lStartPrn = true;
					// The form is locked before the print window is created, and the progress
					// controls passed to InitValues are shown for it to update.
					this.EnableDisableControls(0);
					nReportNo = 206;
					oPrintWindow = new TransRepPrint(this, "Transaction Report", sOutDevice, nReportNo, nPrintOrientation);
					if ((bool)RT.Send(oPrintWindow, "IsValid")) {
						// The print window receives the arguments by position, so their order must
						// match what InitValues expects.
						RT.Send(oPrintWindow, "InitValues", oDCDate1SLE.Buffer,
							oDCDate2SLE.Buffer,
							oDCBegBalCBX.Checked,
							oDCBegBalSLE.Buffer,
							oDCACodeSLE.Buffer,
							oDCECodeSLE.Buffer,
							oDCPGYRSLE.Buffer,
							oDCCatSLE.Buffer,
							oDCLCodeSLE.Buffer,
							oDCReceiptsCBX.Checked,
							oDCDisbCBX.Checked,
							oDCSummaryCBX.Checked,
							oDCMemoSkipCBX.Checked,
							oDCSort1CMB.Value,
							oDCSort2CMB.Value,
							cItemType,
							oDCRunBalCBX.Checked,
							oDCOutputCBX.Checked,
							oDCFileNameSLE.Buffer,
							oDCPrintBar,
							oDCFxHelp,
							oDCFxRecords,
							oDCFxTotal);
						RT.Send(oPrintWindow, "InitFiles", oIvGlaKsh,
							oIvComKsh,
							oIvRopnKsh,
							oIvEopnKsh,
							oIvMaster,
							oIvLocKsh);
						// Destroy is sent right after StartPrinting returns, so printing is
						// expected to finish inside that call.
						RT.Send(oPrintWindow, "StartPrinting", true);
						RT.Send(oPrintWindow, "Destroy");
					} else {
						XNotValidPrinterObject((string)this.Caption);
					}
					lStartPrn = false;
					this.EnableDisableControls(1);
					lRetVal = true;
				} else {
					MsgBox("The system could not open the necessary files.  This could be because someone else is in your system and has locked the files for exclusive use.  Please exit the program and close any other copies of the program that might be open.  If this doesn't work and you're on a network, check all workstations and then reboot the server.", "File Problem");
				}
			}
		}
		return lRetVal;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Sort1Arr(params __Usual[] x) {
		return new __Array(new __Usual[] {
			new __Array(new __Usual[] { "No Sort", "N" }),
			new __Array(new __Usual[] { "Expense or Revenue Account", "E" }),
			new __Array(new __Usual[] { "Cash Account", "A" }),
			new __Array(new __Usual[] { "Item", "I" }),
			new __Array(new __Usual[] { "Check Number", "C" }),
			new __Array(new __Usual[] { "Date", "D" }),
			new __Array(new __Usual[] { GLOcLOCLABEL, "H" }) });
	}

	/// <summary>
	/// Same pairs as Sort1Arr; the second sort box uses this list, and CheckRunBal and PostInit set
	/// it to "N".
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual Sort2Arr(params __Usual[] x) {
		return new __Array(new __Usual[] {
			new __Array(new __Usual[] { "No Sort", "N" }),
			new __Array(new __Usual[] { "Expense or Revenue Account", "E" }),
			new __Array(new __Usual[] { "Cash Account", "A" }),
			new __Array(new __Usual[] { "Item", "I" }),
			new __Array(new __Usual[] { "Check Number", "C" }),
			new __Array(new __Usual[] { "Date", "D" }),
			new __Array(new __Usual[] { GLOcLOCLABEL, "H" }) });
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual XPreShow(params __Usual[] x) {
		string cTmpStr = "";
		// Read once when the form is shown; CheckRunBal uses it later.
		cDefCheck = (string)GLOoIVBRANCH.FIELDGET(FormFieldSymbols._f20chk);
		oDCReceiptsCBX.Checked = true;
		oDCDisbCBX.Checked = true;
		// Both sides start checked, so the form opens in the state ButtonClick sets when both are
		// on: the donor field hidden and the expense field disabled.
		oDCCCodeSLE.Hide();
		oDCECodeSLE.Disable();
		oDCFileNameSLE.Disable();
		oCCPBSelect.Disable();
		// The start date defaults to January 1 of the year returned by XDateToday.
		oDCDate1SLE.Buffer = RT.CToD("01/01/" + RT.Str2(RT.Year(XDateToday()), 4));
		// In January the end date is today. Otherwise it is the day before the first of the
		// current month, so a day in May gives the last day of April. The text is built month
		// first for CToD, so the active date format must read month first.
		if (RT.Month(RT.Today()) == 1) {
			oDCDate2SLE.Buffer = RT.Today();
		} else {
			cTmpStr = RT.DToS(RT.Today());
			oDCDate2SLE.Buffer = RT.CToD(Core.SubStr3(cTmpStr, 5, 2) + "/01/" + Core.SubStr3(cTmpStr, 1, 4)) - 1;
		}
		oDCMemoSkipCBX.Checked = true;
		oDCCheckCBX.Checked = true;
		oDCCashCBX.Checked = true;
		oDCCardCBX.Checked = true;
		oDCDebitCBX.Checked = true;
		oDCCreditCBX.Checked = true;
		oDCWireCBX.Checked = true;
		oDCWebCBX.Checked = true;
		oDCPayPalCBX.Checked = true;
		// Help text from each code and date field appears in the shared help control.
		oDCDate1SLE.ParentFx = oDCFxHelp;
		oDCDate2SLE.ParentFx = oDCFxHelp;
		oDCACodeSLE.ParentFx = oDCFxHelp;
		oDCACodeDSLE.ParentFx = oDCFxHelp;
		oDCECodeSLE.ParentFx = oDCFxHelp;
		oDCECodeDSLE.ParentFx = oDCFxHelp;
		oDCCCodeSLE.ParentFx = oDCFxHelp;
		oDCCCodeDSLE.ParentFx = oDCFxHelp;
		oDCPGYRSLE.ParentFx = oDCFxHelp;
		oDCPGYRDSLE.ParentFx = oDCFxHelp;
		oDCCatSLE.ParentFx = oDCFxHelp;
		oDCCatDSLE.ParentFx = oDCFxHelp;
		oDCLCodeSLE.ParentFx = oDCFxHelp;
		oDCLCodeDSLE.ParentFx = oDCFxHelp;
		// Applies the balance rules to the defaults before the form is shown.
		this.CheckBalanceBox();
		if (oDCBegBalCBX.Checked == false) {
			oDCBegBalSLE.Disable();
			oCCPBRecalc.Disable();
			oDCRunBalCBX.Checked = false;
			oDCRunBalCBX.Disable();
		}
		if (!GLOlLOCATION) {
			oDCLCodeSLE.Disable();
			oDCLCodeDSLE.Disable();
			oDCLocationGB.Disable();
		}
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x) {
		// Output to a file needs a name; returning false makes PrintDisplay stop before opening
		// any table.
		if (oDCOutputCBX.Checked == true && RT.Empty(oDCFileNameSLE.Buffer)) {
			MsgBox("You need to enter the output file name.", "Missing File Name");
			return false;
		}
		// A summary needs something to group by. When no first sort is chosen, one is picked from
		// the filled-in filters, in the order item, then account. An election filter, or no
		// filter at all, falls back to item, as there is no election sort.
		if (__Usual.__InexactEquals(oDCSort1CMB.Value, "N") && oDCSummaryCBX.Checked == true) {
			if (!RT.Empty(oDCECodeSLE.CurrentText)) {
				oDCSort1CMB.Value = "I";
			} else if (!RT.Empty(oDCACodeSLE.CurrentText)) {
				oDCSort1CMB.Value = "A";
			} else if (!RT.Empty(oDCPGYRSLE.CurrentText)) {
				oDCSort1CMB.Value = "I";
			} else {
				oDCSort1CMB.Value = "I";
			}
		}
		return true;
	}

	/// <summary>
	/// Closes whichever tables Openfiles opened; a null check guards each one, since Openfiles may
	/// never have run or may have stopped partway.
	/// </summary>
	[ClipperCallingConvention(new string[] { })]
	public override __Usual XWindowAxit(params __Usual[] x) {
		if (oIvEopnKsh != null) {
			oIvEopnKsh.Close();
		}
		if (oIvRopnKsh != null) {
			oIvRopnKsh.Close();
		}
		if (oIvMaster != null) {
			oIvMaster.Close();
		}
		if (oIvGlaKsh != null) {
			oIvGlaKsh.Close();
		}
		if (oIvComKsh != null) {
			oIvComKsh.Close();
		}
		if (oIvLocKsh != null) {
			oIvLocKsh.Close();
		}
		return __Usual._NIL;
	}
}
