/*
 * Dialog for entering a from/to date pair. InitValues loads the two edits. PBOK fills in a blank
 * end date and checks the order before it closes the dialog. XWindowAxit writes both buffers back
 * to the parent window by property name.
 */
using System;
using System.Linq;
using XSharp.Internal;
using USUAL = XSharp.__Usual;

/// <summary>
/// The XDateDialogWindow class.
/// </summary>
public partial class XDateDialogWindow : XDialogWindow
{
    protected XDateSLE oDCDate1SLE;
    protected XDateSLE oDCDate2SLE;
    protected XPushButtonBold oCCPBOK;
    protected XFixedText oDCToFx;
    protected XFixedText oDCFromFx;
    [ClipperCallingConvention(new string[] { "dDate1", "dDate2" })]
    public virtual USUAL InitValues(params USUAL[] x)
    {
        // A missing argument becomes NIL, so a call with only one date sets the end edit's buffer
        // to NIL.
        USUAL dDate1 = x == null || x.Length < 1 ? USUAL._NIL : x[0];
        USUAL dDate2 = x == null || x.Length < 2 ? USUAL._NIL : x[1];
        ((XSingleLineEdit)this.oDCDate1SLE).Buffer = dDate1;
        ((XSingleLineEdit)this.oDCDate2SLE).Buffer = dDate2;
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual USUAL PBOK(params USUAL[] x)
    {
        // A blank end date with a set start date becomes the later of the start and today. A start
        // in the past gives today, and a start in the future gives the start itself.
        if ((bool)XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCDate2SLE).Buffer) && !(bool)XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCDate1SLE).Buffer))
        {
            ((XSingleLineEdit)this.oDCDate2SLE).Buffer = XSharp.RT.Functions.Max(((XSingleLineEdit)this.oDCDate1SLE).Buffer, ZipCodes.Functions.XDateToday());
        }
        // An end date before the start stops the dialog from closing, and focus goes to the end
        // edit so it can be corrected.
        if ((bool)(((XSingleLineEdit)this.oDCDate2SLE).Buffer < ((XSingleLineEdit)this.oDCDate1SLE).Buffer))
        {
            ZipCodes.Functions.MsgBox("The ending date is earlier than the beginning date.", "Date Entry Error");
            ((XSingleLineEdit)this.oDCDate2SLE).SetFocus();
        }
        else if ((bool)(((XSingleLineEdit)this.oDCDate1SLE).Buffer > ((XSingleLineEdit)this.oDCDate2SLE).Buffer))
        {
            ZipCodes.Functions.MsgBox("The beginning date is later than the ending date.", "Date Entry Error");
            ((XSingleLineEdit)this.oDCDate1SLE).SetFocus();
        }
        else
        {
            this.EndDialog();
        }
        return USUAL._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public override USUAL XWindowAxit(params USUAL[] x)
    {
        // IVarPut is late-bound, so it works with any parent that has InfoDate1 and InfoDate2
        // properties; AccountMain's setters store these values in dInfoDate1 and dInfoDate2.
        XSharp.RT.Functions.IVarPut((object)this.oParentWD, "InfoDate1", ((XSingleLineEdit)this.oDCDate1SLE).Buffer);
        XSharp.RT.Functions.IVarPut((object)this.oParentWD, "InfoDate2", ((XSingleLineEdit)this.oDCDate2SLE).Buffer);
        return USUAL._NIL;
    }
}
