/*
 * A base dialog that adds close control, print and display, save and lifecycle hooks for
 * subclasses. Show can run the XPreShow check once, and it closes the window instead of showing it
 * when that check fails. The close buttons go through CloseWindow to EndDialog, which, like
 * Destroy, sets lSkipEdit and calls XWindowAxit before the base class. QueryClose takes its answer
 * from CheckCanCloseStatus, and that answer depends on lCanClose as set by CanCloseWindow and
 * CannotCloseWindow. PBPrint and PBDisplay set sOutDevice and then call the PrintDisplay hook.
 */
using System.Reflection;
using XSharp;
using XSharp.Internal;
using VO;

using global::System.Reflection;


public partial class XDialogWindow : DialogWindow
{
protected object oParentWD;
protected uint nClientNo;
protected bool lSkipEdit;
protected bool lExecOnce;
protected uint nEditMode;
protected bool lStartSea;
protected bool lStartUtl;
protected bool lStartPrn;
protected object oPrintWindow;
protected object oDisplayReportWindow;
protected int nReportNo;
protected __Symbol sOutDevice;
protected bool lCanClose;
protected bool lCanClosePW;
protected bool lAbortWindow;
protected int nLastPage;
protected __Array aStructure;
protected __Array aDataArray;

#region Properties
/// <summary>
/// Each property wraps a typed field in a __Usual, and each setter casts the incoming value to that
/// field's type.
/// </summary>
public virtual __Usual AbortWindow
{
get {return lAbortWindow;}
set {lAbortWindow = (bool)value;}
}
public virtual __Usual CanClose
	 {
		get { return lCanClose; }
		set { lCanClose = (bool)value; }
	}
public virtual __Usual CanClosePW
{
	get { return lCanClosePW; }
	set { lCanClosePW = (bool)value; }
}
public virtual __Usual ClientNo
{
 get {return nClientNo; }
 set {nClientNo = (uint)value; }
}
public virtual __Usual EditMode
{
	get {return nEditMode; }
	set {nEditMode = (uint)value; }
}
public virtual __Usual ExecOnce
{
	get { return lExecOnce;	}
	set { lExecOnce = (bool)value; }
}
public virtual __Usual LastPage
{
get {return nLastPage; }
set {nLastPage = (int)value; }
}
public virtual __Usual ParentWD
{
	 get {return new __Usual(oParentWD); }
}
public virtual __Usual SkipEdit
	 {
		 get { return lSkipEdit; }
		 set { lSkipEdit = (bool)value; }
	 }
public virtual __Usual StartPrn
	 {
		 get { return lStartPrn; }
		 set { lStartPrn = (bool)value; }
	 }
public virtual __Usual StartSea
	 {
		 get { return lStartSea; }
		 set { lStartSea = (bool)value; }
	 }
public virtual __Usual StartUtl
	 {
		 get { return lStartUtl; }
		 set { lStartUtl = (bool)value; }
	 }
#endregion

#region Methods
	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CanClosethePW(params __Usual[] uArgList)
{
	// Sets the window's mouse pointer and marks the print window as closable; CannotClosePW
	// reverses both.
	this.Pointer = new __Usual(new VO.Pointer(new __Usual[] { (__Usual)6 }));
	lCanClosePW	= true;
return true;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CanCloseWindow(params __Usual[] uArgList)
{
	// Sets the mouse pointer and sets lCanClose, which CheckCanCloseStatus reads;
	// CannotCloseWindow reverses both.
	this.Pointer = new __Usual(new VO.Pointer(new __Usual[] { (__Usual)6 }));
	lCanClose = true;
return true;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CannotClosePW(params __Usual[] uArgList)
{
	lCanClosePW	= false;
this.Pointer		 = new __Usual(new VO.Pointer(new __Usual[] { (__Usual)5 }));
return false;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CannotCloseWindow(params __Usual[] uArgList)
{
	lCanClose = false;
this.Pointer = new __Usual(new VO.Pointer(new __Usual[] { (__Usual)5 }));
return false;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CheckCanCloseStatus(params __Usual[] uArgList)
{
	// A closable window passes straight through. Otherwise the user is warned: YES ends the whole
	// application through _Quit, and NO returns false so the close is refused.
	if (lCanClose)
    return true;

if (ZipCodes.Functions.YesNoBox(new __Usual[] { "This window cannot be closed now. The Window has a work in progress.  If you quit now, you will close all open files and possibly lose data.  Do this as a last resort.  " 		 + "\r\n" + "\r\n" + "Answer YES to quit, NO to resume processing.", "Cannot Close The Window .." }))
    XSharp.Core.Functions._Quit();

return false;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CheckOpenWindows(
	params __Usual[] uArgList)
{

// This is a late-bound call on the owner. If the owner reports child windows, the user is told and
// false is returned so the caller can refuse to open.
if ((bool)XSharp.RT.Functions.Send(this.Owner, "ChildWindowsExistDia"))
{
    ZipCodes.Functions.MsgBox(new __Usual[] { "You Must Close all Open Windows Before Opening This Window ...", "Open Windows Warning", (__Usual)16u });
    return false;
}
return true;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual CloseWindow(params __Usual[] uArgList)
{
	this.EndDialog();
return __Usual._NIL;
}


		[ClipperCallingConvention(new string[] { })]
		public override __Usual Destroy(params __Usual[] uArgList)
{
	// lSkipEdit is set before XWindowAxit so the hook runs with editing marked as skipped.
	// EndDialog does the same, so the hook can run on either path.
	lSkipEdit = true;
	this.XWindowAxit();
	base.Destroy();
return __Usual._NIL;
}


		[ClipperCallingConvention(new string[] { "nResult" })]
		public override __Usual EndDialog(params __Usual[] uArgList)
{
	__Usual nResult = __Usual._NIL;
	// nResult stays NIL when no argument is passed and is forwarded to the base class as NIL.
	if (uArgList != null && uArgList.Length != 0)
		nResult = uArgList[0];

	lSkipEdit = true;
	this.XWindowAxit();
	base.EndDialog(nResult);
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBCancel(params __Usual[] uArgList)
{
	this.CloseWindow();
return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBCancelAbort(params __Usual[] uArgList)
{

	// While lStartPrn is set, Cancel aborts instead of closing. It sets AbortPrint on the print
	// window if one exists; otherwise it sets lAbortWindow, which is exposed through AbortWindow.
	if (lStartPrn)
{
    if (oPrintWindow != null)
        XSharp.RT.Functions.IVarPut(oPrintWindow, "AbortPrint", true);
    else
        lAbortWindow = true;
}
else
    this.CloseWindow();
return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBClose(params __Usual[] uArgList)
{
	this.CloseWindow();
return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBDisplay(params __Usual[] uArgList)
{
	bool lRet;
// The output device is set before PrintDisplay runs. Only a true result opens a
// DisplayReportWindow under this window's owner, gives it the report file for nReportNo and shows
// it; the result is returned either way.
sOutDevice = FieldNames._display;

lRet = (bool)this.PrintDisplay();
if (lRet)
{
    oDisplayReportWindow = new DisplayReportWindow(this.Owner);
    XSharp.RT.Functions.IVarPut(oDisplayReportWindow, "RepFileName", ZipCodes.Functions.XGetReportPtfFile(nReportNo));
    XSharp.RT.Functions.Send(new __Usual(oDisplayReportWindow), "Show");
}
return lRet;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBHelp(params __Usual[] uArgList)
{
	// Shows the shell window's help display at the HelpContext of this window's HyperLabel.
	XSharp.RT.Functions.Send(((VO.Window)ZipCodes.Functions.GLOoSHELLWIN).HelpDisplay, "Show", XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.HyperLabel), "HelpContext"));
return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBPrint(params __Usual[] uArgList)
{
	sOutDevice = FieldNames._print;
return (bool)this.PrintDisplay();
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBSave(params __Usual[] uArgList)
{
	// The window closes only when SaveEdits returns true. The base SaveEdits returns NIL, so
	// without an override the window stays open.
	if (this.SaveEdits() == (__Usual)true)
    this.CloseWindow();
return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PrintDisplay(params __Usual[] uArgList)
{
	// The base hook reports success without printing anything. PBPrint and PBDisplay rely on this
	// result, and a subclass produces the output for the device in sOutDevice.
	RETURN_TRUE:
	return true;
}


	[ClipperCallingConvention(new string[] { "oEvent" })]
public override __Usual QueryClose(params __Usual[] uArgList)
{
	__Usual oEvent = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		oEvent = uArgList[0];

	// The base handler runs first, but the value returned comes only from CheckCanCloseStatus.
	base.QueryClose(oEvent);
	if (this.CheckCanCloseStatus() == (__Usual)true)
		return true;
	return false;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual SaveEdits(
	params __Usual[] uArgList)
{
	return __Usual._NIL;
}



[ClipperCallingConvention(new string[] { "kShowState" })]
		public override __Usual Show(params __Usual[] uArgList)
{
	__Usual kShowState = __Usual._NIL;
	if (uArgList != null && uArgList.Length != 0)
		kShowState = uArgList[0];

	// ExecOnce gates a one-time XPreShow check, and a false result closes the window instead of
	// showing it. Both flags are then cleared, so later Show calls skip the check and editing is
	// no longer skipped.
	if (lExecOnce)
	{
		if (this.XPreShow() == (__Usual)false)
		{
			this.CloseWindow();
			return __Usual._NIL;
		}
	}
	lSkipEdit = false;
	lExecOnce	 = false;
	base.Show(kShowState);
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual XCloseDiags(
	params __Usual[] uArgList)
{

return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual XPreShow(
	params __Usual[] uArgList)
{
	// The default pre-show check always allows the window to show.
	return true;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual XWindowAxit(
	params __Usual[] uArgList)
{
// Empty exit hook called from both EndDialog and Destroy, ready for a subclass to override with
// cleanup.
return __Usual._NIL;
}
#endregion

}
