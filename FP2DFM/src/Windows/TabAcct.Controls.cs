// Constructor of TabAcct: builds the controls its code uses (no resource file here), in a plain layout.
using XSharp;
using XSharp.Internal;
using VO;

public partial class TabAcct
{
	/// <summary>
	/// The attribute names the three positional arguments. The untyped args array reaches the base
	/// constructor before any field here is assigned.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
	public TabAcct(params __Usual[] args) : base(args)
	{
		// Five account rows each pair a code box with an XDescControl directly below it. Checking
		// uses XGLCheckSLE, and Revenue, Expense, Loans and Interest use XGLAcctSLE. IDs run from
		// 100 to 109, and rows step 28 from 12 to 264.
		oDCCheckingSLE = new XGLCheckSLE(this, 100, new Point(12, 12), new Dimension(200, 22));
		oDCCheckingSLE.HyperLabel = new HyperLabel(new __Symbol("CheckingSLE"), "Checking");
		oDCCheckingDSLE = new XDescControl(this, 101, new Point(12, 40), new Dimension(200, 22));
		oDCCheckingDSLE.HyperLabel = new HyperLabel(new __Symbol("CheckingDSLE"), "Checking D");
		// The four XGLAcctSLE rows repeat one pattern, an account box at an even ID with its
		// description at the next odd ID.
		oDCRevenueSLE = new XGLAcctSLE(this, 102, new Point(12, 68), new Dimension(200, 22));
		oDCRevenueSLE.HyperLabel = new HyperLabel(new __Symbol("RevenueSLE"), "Revenue");
		oDCRevenueDSLE = new XDescControl(this, 103, new Point(12, 96), new Dimension(200, 22));
		oDCRevenueDSLE.HyperLabel = new HyperLabel(new __Symbol("RevenueDSLE"), "Revenue D");
		oDCExpenseSLE = new XGLAcctSLE(this, 104, new Point(12, 124), new Dimension(200, 22));
		oDCExpenseSLE.HyperLabel = new HyperLabel(new __Symbol("ExpenseSLE"), "Expense");
		oDCExpenseDSLE = new XDescControl(this, 105, new Point(12, 152), new Dimension(200, 22));
		oDCExpenseDSLE.HyperLabel = new HyperLabel(new __Symbol("ExpenseDSLE"), "Expense D");
		oDCLoansSLE = new XGLAcctSLE(this, 106, new Point(12, 180), new Dimension(200, 22));
		oDCLoansSLE.HyperLabel = new HyperLabel(new __Symbol("LoansSLE"), "Loans");
		oDCLoansDSLE = new XDescControl(this, 107, new Point(12, 208), new Dimension(200, 22));
		oDCLoansDSLE.HyperLabel = new HyperLabel(new __Symbol("LoansDSLE"), "Loans D");
		oDCInterestSLE = new XGLAcctSLE(this, 108, new Point(12, 236), new Dimension(200, 22));
		oDCInterestSLE.HyperLabel = new HyperLabel(new __Symbol("InterestSLE"), "Interest");
		oDCInterestDSLE = new XDescControl(this, 109, new Point(12, 264), new Dimension(200, 22));
		oDCInterestDSLE.HyperLabel = new HyperLabel(new __Symbol("InterestDSLE"), "Interest D");
		// Group boxes are 240 by 20 and sit in the row flow like other controls, so the next row
		// is at 318 (292 plus 20 plus 6). Most here are XGroupBox, but Closing and Sales Tax use
		// plain GroupBox.
		oDCGroupBox1 = new XGroupBox(this, 110, new Point(12, 292), new Dimension(240, 20), "Group Box 1");
		oDCGroupBox1.HyperLabel = new HyperLabel(new __Symbol("GroupBox1"), "Group Box 1");
		// The two category groups use the same three controls in order, an XCategorySLE, its
		// XDescControl, then an XNumberSLE. The first group takes IDs 111 to 113 and the second
		// takes IDs 114 to 116.
		oDCCatCSLE = new XCategorySLE(this, 111, new Point(12, 318), new Dimension(200, 22));
		oDCCatCSLE.HyperLabel = new HyperLabel(new __Symbol("CatCSLE"), "Cat C");
		oDCCatCDSLE = new XDescControl(this, 112, new Point(12, 346), new Dimension(200, 22));
		oDCCatCDSLE.HyperLabel = new HyperLabel(new __Symbol("CatCDSLE"), "Cat CD");
		oDCContItemizeSLE = new XNumberSLE(this, 113, new Point(12, 374), new Dimension(200, 22));
		oDCContItemizeSLE.HyperLabel = new HyperLabel(new __Symbol("ContItemizeSLE"), "Cont Itemize");
		oDCCatESLE = new XCategorySLE(this, 114, new Point(12, 402), new Dimension(200, 22));
		oDCCatESLE.HyperLabel = new HyperLabel(new __Symbol("CatESLE"), "Cat E");
		oDCCatEDSLE = new XDescControl(this, 115, new Point(12, 430), new Dimension(200, 22));
		oDCCatEDSLE.HyperLabel = new HyperLabel(new __Symbol("CatEDSLE"), "Cat ED");
		oDCExpItemizeSLE = new XNumberSLE(this, 116, new Point(12, 458), new Dimension(200, 22));
		oDCExpItemizeSLE.HyperLabel = new HyperLabel(new __Symbol("ExpItemizeSLE"), "Exp Itemize");
		oDCPGYRCatGB = new XGroupBox(this, 117, new Point(12, 486), new Dimension(240, 20), "Pgyr Cat");
		oDCPGYRCatGB.HyperLabel = new HyperLabel(new __Symbol("PGYRCatGB"), "Pgyr Cat");
		// The PGYR code box and its description end the left column, at 512 and 540.
		oDCPGYRSLE = new XPGYRSLE(this, 118, new Point(12, 512), new Dimension(200, 22));
		oDCPGYRSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRSLE"), "Pgyr");
		oDCPGYRDSLE = new XDescControl(this, 119, new Point(12, 540), new Dimension(200, 22));
		oDCPGYRDSLE.HyperLabel = new HyperLabel(new __Symbol("PGYRDSLE"), "Pgyrd");
		// The second column at x=302 opens with the Period Default group box, ID 120.
		oDCPeriodDefaultGB = new XGroupBox(this, 120, new Point(302, 12), new Dimension(240, 20), "Period Default");
		oDCPeriodDefaultGB.HyperLabel = new HyperLabel(new __Symbol("PeriodDefaultGB"), "Period Default");
		// Both CCI boxes, IDs 121 and 122, use the XCCISLE class.
		oDCContCCISLE = new XCCISLE(this, 121, new Point(302, 38), new Dimension(200, 22));
		oDCContCCISLE.HyperLabel = new HyperLabel(new __Symbol("ContCCISLE"), "Cont Cci");
		oDCDisbCCISLE = new XCCISLE(this, 122, new Point(302, 66), new Dimension(200, 22));
		oDCDisbCCISLE.HyperLabel = new HyperLabel(new __Symbol("DisbCCISLE"), "Disb Cci");
		oDCCCIGB = new XGroupBox(this, 123, new Point(302, 94), new Dimension(240, 20), "Cci");
		oDCCCIGB.HyperLabel = new HyperLabel(new __Symbol("CCIGB"), "Cci");
		// The budget list is a plain ComboBox, not an X-prefixed class.
		oDCBudgetCMB = new ComboBox(this, 124, new Point(302, 120), new Dimension(200, 22));
		oDCBudgetCMB.HyperLabel = new HyperLabel(new __Symbol("BudgetCMB"), "Budget Cmb");
		// FillBudgetPeriods is called here, during construction. This is before controls 125 to
		// 147 are assigned by this constructor, and before __PlainLayout and PostInit. So anything
		// it reads from those later fields has not yet been set up here, and moving this call
		// changes what it can see.
		oDCBudgetCMB.FillUsing(FillBudgetPeriods());
		oDCPGYR1SLE = new XTextSLE(this, 125, new Point(302, 148), new Dimension(200, 22));
		oDCPGYR1SLE.HyperLabel = new HyperLabel(new __Symbol("PGYR1SLE"), "Pgyr 1");
		oDCPGYR2SLE = new XTextSLE(this, 126, new Point(302, 176), new Dimension(200, 22));
		oDCPGYR2SLE.HyperLabel = new HyperLabel(new __Symbol("PGYR2SLE"), "Pgyr 2");
		// The bBrowser grid, at 460 by 220, is the largest control in the window. The next row is
		// pushed to 430, which is 204 plus 220 plus 6.
		oDCbReimbExp = new solreTor.bBrowser.bBrowser(this, 127, new Point(302, 204), new Dimension(460, 220));
		oDCbReimbExp.HyperLabel = new HyperLabel(new __Symbol("bReimbExp"), "b Reimb Exp");
		// The expense code box is followed by its XDescControl at 458, which keeps the
		// code-then-description pairing.
		oDCExpCodeSLE = new XExpenseSLE(this, 128, new Point(302, 430), new Dimension(200, 22));
		oDCExpCodeSLE.HyperLabel = new HyperLabel(new __Symbol("ExpCodeSLE"), "Exp Code");
		oDCExpDescSLE = new XDescControl(this, 129, new Point(302, 458), new Dimension(200, 22));
		oDCExpDescSLE.HyperLabel = new HyperLabel(new __Symbol("ExpDescSLE"), "Exp Desc");
		oDCReimbursementGB = new XGroupBox(this, 130, new Point(302, 486), new Dimension(240, 20), "Reimbursement");
		oDCReimbursementGB.HyperLabel = new HyperLabel(new __Symbol("ReimbursementGB"), "Reimbursement");
		// The closing date is an XDateSLE at 512. The Closing group box below it at 540 ends the
		// second column.
		oDCClosingDateSLE = new XDateSLE(this, 131, new Point(302, 512), new Dimension(200, 22));
		oDCClosingDateSLE.HyperLabel = new HyperLabel(new __Symbol("ClosingDateSLE"), "Closing Date");
		oDCClosingGB = new GroupBox(this, 132, new Point(302, 540), new Dimension(240, 20), "Closing");
		oDCClosingGB.HyperLabel = new HyperLabel(new __Symbol("ClosingGB"), "Closing");
		// A third column at x=592 opens with the Tax 1 number box, with the Sales Tax group box
		// below it at 40.
		oDCTax1SLE = new XNumberSLE(this, 133, new Point(592, 12), new Dimension(200, 22));
		oDCTax1SLE.HyperLabel = new HyperLabel(new __Symbol("Tax1SLE"), "Tax 1");
		oDCSalesTaxGB = new GroupBox(this, 134, new Point(592, 40), new Dimension(240, 20), "Sales Tax");
		oDCSalesTaxGB.HyperLabel = new HyperLabel(new __Symbol("SalesTaxGB"), "Sales Tax");
		// From y=66 the labels step 26 down to 352. Most are XFixedText10, but the S Tax Pct and
		// Budget labels use plain FixedText.
		oDCFixedText2 = new XFixedText10(this, 135, new Point(592, 66), new Dimension(200, 20), "Fixed Text 2");
		oDCFixedText2.HyperLabel = new HyperLabel(new __Symbol("FixedText2"), "Fixed Text 2");
		oDCFixedText3 = new XFixedText10(this, 136, new Point(592, 92), new Dimension(200, 20), "Fixed Text 3");
		oDCFixedText3.HyperLabel = new HyperLabel(new __Symbol("FixedText3"), "Fixed Text 3");
		oDCFixedText4 = new XFixedText10(this, 137, new Point(592, 118), new Dimension(200, 20), "Fixed Text 4");
		oDCFixedText4.HyperLabel = new HyperLabel(new __Symbol("FixedText4"), "Fixed Text 4");
		oDCFixedText5 = new XFixedText10(this, 138, new Point(592, 144), new Dimension(200, 20), "Fixed Text 5");
		oDCFixedText5.HyperLabel = new HyperLabel(new __Symbol("FixedText5"), "Fixed Text 5");
		oDCFixedText6 = new XFixedText10(this, 139, new Point(592, 170), new Dimension(200, 20), "Fixed Text 6");
		oDCFixedText6.HyperLabel = new HyperLabel(new __Symbol("FixedText6"), "Fixed Text 6");
		oDCCatDFx = new XFixedText10(this, 140, new Point(592, 196), new Dimension(200, 20), "Cat D");
		oDCCatDFx.HyperLabel = new HyperLabel(new __Symbol("CatDFx"), "Cat D");
		oDCCatRFx = new XFixedText10(this, 141, new Point(592, 222), new Dimension(200, 20), "Cat R");
		oDCCatRFx.HyperLabel = new HyperLabel(new __Symbol("CatRFx"), "Cat R");
		oDCSTaxPctFx = new FixedText(this, 142, new Point(592, 248), new Dimension(200, 20), "S Tax Pct");
		oDCSTaxPctFx.HyperLabel = new HyperLabel(new __Symbol("STaxPctFx"), "S Tax Pct");
		oDCItemizeFx = new XFixedText10(this, 143, new Point(592, 274), new Dimension(200, 20), "Itemize");
		oDCItemizeFx.HyperLabel = new HyperLabel(new __Symbol("ItemizeFx"), "Itemize");
		oDCContCCIFx = new XFixedText10(this, 144, new Point(592, 300), new Dimension(200, 20), "Cont Cci");
		oDCContCCIFx.HyperLabel = new HyperLabel(new __Symbol("ContCCIFx"), "Cont Cci");
		oDCDisbCCIFx = new XFixedText10(this, 145, new Point(592, 326), new Dimension(200, 20), "Disb Cci");
		oDCDisbCCIFx.HyperLabel = new HyperLabel(new __Symbol("DisbCCIFx"), "Disb Cci");
		oDCBudgetFx = new FixedText(this, 146, new Point(592, 352), new Dimension(200, 20), "Budget");
		oDCBudgetFx.HyperLabel = new HyperLabel(new __Symbol("BudgetFx"), "Budget");
		// The only button stands alone at x=892 and takes the last ID, 147.
		oCCPBLINEDONE = new XPushButton(this, 147, new Point(892, 12), new Dimension(110, 26), "Linedone");
		oCCPBLINEDONE.HyperLabel = new HyperLabel(new __Symbol("PBLINEDONE"), "Linedone");
		// No Caption is set. Layout runs after every control, including the filled combo box,
		// exists.
		__PlainLayout();
		// PostInit runs once, from the constructor of the class being made, after all its controls exist.
		if (GetType() == typeof(TabAcct))
		{
			PostInit(args);
		}
	}
}
