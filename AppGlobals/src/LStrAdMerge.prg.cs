/*
 * Shows progress for a merge run: a progress bar and five rows of fixed-text counters (in file,
 * checked, found, remaining). XPreShow builds an XMergeComb from the progress bar and the
 * first-greeting flag, then hands it each of the twenty counter controls so the worker can update
 * the display itself. FirstGreeting must be set before the dialog is shown, because its value is
 * read only when XPreShow constructs the worker. The worker is read back through MergeComb, which
 * has nothing to return until XPreShow has run.
 */
using XSharp;
using VO;

public partial class XMergeDiag : XDialogWindow
{

protected XFixedText oDCFxInFile1;
protected XFixedText oDCFxChecked1;
protected XFixedText oDCFxFound1;
protected XFixedText oDCFoundFx;
protected XFixedText oDCCheckedFx;
protected XFixedText oDCInFileFx;
protected XPushButton oCCPBCancelAbort;
protected XProgressBar oDCPrintBar;
protected XFixedText oDCFxRemaining1;
protected XFixedText oDCRemainingFx;
protected XFixedText oDCFxInFile2;
protected XFixedText oDCFxRemaining2;
protected XFixedText oDCFxFound2;
protected XFixedText oDCFxInFile3;
protected XFixedText oDCFxRemaining3;
protected XFixedText oDCFxFound3;
protected VO.FixedText oDCElimDupsFx;
protected VO.FixedText oDCAddRelatedFx;
protected VO.FixedText oDCCombineFx;
protected XFixedText oDCFxChecked2;
protected XFixedText oDCFxChecked3;
protected XFixedText oDCFxRemaining4;
protected XFixedText oDCFxFound4;
protected XFixedText oDCFxChecked4;
protected XFixedText oDCFxInFile4;
protected VO.FixedText oDCAffilFx;
protected XFixedText oDCFxRemaining5;
protected XFixedText oDCFxFound5;
protected XFixedText oDCFxChecked5;
protected XFixedText oDCFxInFile5;
protected VO.FixedText oDCFamilyFx;

/// <summary>
/// Created in XPreShow; before that, MergeComb wraps an unset field.
/// </summary>
protected XMergeComb oMergeComb;

protected bool lFirstGreeting;
protected bool lComments;

/// <summary>
/// Write-only; the value is cast straight to bool, so it expects a logical value.
/// </summary>
public virtual __Usual Comments
{
	set { lComments = (bool)value; }
}

public virtual __Usual FirstGreeting
{
	set { lFirstGreeting = (bool)value; }
}

public virtual __Usual MergeComb
{
	get { return new __Usual(oMergeComb); }
}

public override __Usual XPreShow(params __Usual[] args)
{
// The flag is passed by value here, so changing FirstGreeting after showing does not reach this
// worker.
oMergeComb = new XMergeComb(
	new __Usual(oDCPrintBar),
	lFirstGreeting
	);

// Row n pairs FxInFilen, FxCheckedn, FxFoundn and FxRemainingn with the same-numbered controls;
// keep the numbers aligned or counts land in the wrong row.
oMergeComb.FxInFile1 = new __Usual(oDCFxInFile1);
oMergeComb.FxInFile2 = new __Usual(oDCFxInFile2);
oMergeComb.FxInFile3 = new __Usual(oDCFxInFile3);
oMergeComb.FxInFile4 = new __Usual(oDCFxInFile4);
oMergeComb.FxInFile5 = new __Usual(oDCFxInFile5);
oMergeComb.FxChecked1 = new __Usual(oDCFxChecked1);
oMergeComb.FxChecked2 = new __Usual(oDCFxChecked2);
oMergeComb.FxChecked3 = new __Usual(oDCFxChecked3);
oMergeComb.FxChecked4 = new __Usual(oDCFxChecked4);
oMergeComb.FxChecked5 = new __Usual(oDCFxChecked5);
oMergeComb.FxFound1 = new __Usual(oDCFxFound1);
oMergeComb.FxFound2 = new __Usual(oDCFxFound2);
oMergeComb.FxFound3 = new __Usual(oDCFxFound3);
oMergeComb.FxFound4 = new __Usual(oDCFxFound4);
oMergeComb.FxFound5 = new __Usual(oDCFxFound5);
oMergeComb.FxRemaining1 = new __Usual(oDCFxRemaining1);
oMergeComb.FxRemaining2 = new __Usual(oDCFxRemaining2);
oMergeComb.FxRemaining3 = new __Usual(oDCFxRemaining3);
oMergeComb.FxRemaining4 = new __Usual(oDCFxRemaining4);
oMergeComb.FxRemaining5 = new __Usual(oDCFxRemaining5);


// Returns true unconditionally once wiring is done.
return true;
}

}
