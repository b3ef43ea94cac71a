/*
 * Lets the user pick a date from a calendar control. PostInit puts the date passed as its second
 * argument into the calendar and gives the calendar focus. PBAPPLY copies the chosen date into the
 * public RetDate and closes the dialog, while PBCLOSE closes it without touching RetDate.
 */
using XSharp;
using XSharp.Internal;
using VO;

using global::System.Reflection;


public partial class TakvimDiag : XSDialogWindow
{
protected TakvimControl oDCCalendar;
protected XPushButton oCCPBAPPLY;
protected XPushButton oCCPBCLOSE;
public __Date RetDate;

#region Methods
	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBAPPLY(
	params __Usual[] uArgList)
{
	RetDate = (__Date)oDCCalendar.CurrentDate;
	this.CloseWindow();
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { })]
public virtual __Usual PBCLOSE(
	params __Usual[] uArgList)
{
	this.CloseWindow();
	return __Usual._NIL;
}


	[ClipperCallingConvention(new string[] { "oParent", "dDate" })]
		public override __Usual PostInit(params __Usual[] uArgList)
{
	__Usual oParent = __Usual._NIL;
	__Usual dDate = __Usual._NIL;
	if (uArgList != null && uArgList.Length >= 1)
		oParent = uArgList[0];
	if (uArgList != null && uArgList.Length >= 2)
		dDate = uArgList[1];

	// With fewer than two arguments, dDate stays NIL and is still assigned to the calendar.
	oDCCalendar.CurrentDate = dDate;
	((VO.Control)oDCCalendar).SetFocus();
	return __Usual._NIL;
}
#endregion

}
