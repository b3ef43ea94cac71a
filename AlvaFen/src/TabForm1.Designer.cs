#pragma warning disable 1591

public partial class TabForm1 : XTabPage
{
	protected XCheckBox10 oDCNameChangeCBX;

	protected XTextSLE oDCStreetSLE;

	protected XTextSLE oDCCitySLE;

	protected XStateSLE oDCStateSLE;

	protected XZipcodeSLE oDCZipSLE;

	protected XCheckBox10 oDCAddrChangeCBX;

	protected XTextSLE oDCEMailSLE;

	protected XCheckBox10 oDCEmailChangeCBX;

	protected XCheckBox10 oDCWebChangeCBX;

	protected XTextSLE oDCWebsiteSLE;

	protected XTextSLE oDCFECIDSLE;

	protected XDateSLE oDCDateSLE;

	protected XDateSLE oDCSubDateSLE;

	protected XCheckBox10 oDCAmendedCBX;

	protected XTextSLE oDCOriginalSLE;

	protected XNumberSLE oDCAmendSeqSLE;

	protected XFixedText oDCNameFx;

	protected XFixedText10 oDCFixedText5;

	protected XFixedText10 oDCFixedText4;

	protected XFixedText10 oDCFECIDFx;

	protected XFixedText10 oDCDateFx;

	protected XFixedText10 oDCSubDateFx;

	protected XFixedText10 oDCSequenceFx;

	protected XFixedText10 oDCOriginalFx;

	protected VO.GroupBox oDCAmendedGB;

	public override XSharp.__Usual ButtonClick(params XSharp.__Usual[] x)
	{
		XSharp.__Usual oControlEvent = (x == null || x.Length < 1) ? XSharp.__Usual._NIL : x[0];
		XSharp.__Usual controlValue;
		if (!(oControlEvent == XSharp.__Usual._NIL))
		{
			controlValue = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oControlEvent), "Control");
		}
		else
		{
			controlValue = default(XSharp.__Usual);
		}
		VO.Control oControl = (VO.Control)XSharp.__Usual.ToObject(controlValue);
		base.ButtonClick(new XSharp.__Usual[] { oControlEvent });
		if (!(bool)SkipEdit)
		{
			if ((XSharp.__Symbol)oControl.NameSym == FormSymbols._amendedcbx)
			{
				if (XSharp.__Usual.__InexactEquals(oDCAmendedCBX.Checked, (XSharp.__Usual)true))
				{
					oDCOriginalSLE.Enable();
					oDCAmendSeqSLE.Enable();
				}
				else
				{
					oDCOriginalSLE.Buffer = XSharp.Core.Functions.Space(0);
					oDCAmendSeqSLE.Buffer = 0;
					oDCOriginalSLE.Disable();
					oDCAmendSeqSLE.Disable();
				}
			}
		}
		return XSharp.__Usual._NIL;
	}
	public override XSharp.__Usual PostInit(params XSharp.__Usual[] x)
	{
		oDCZipSLE.StateSLE = oDCStateSLE;
		return XSharp.__Usual._NIL;
	}
	public virtual XSharp.__Usual AddrChangeCBX => oDCAddrChangeCBX;
	public virtual XSharp.__Usual AmendedCBX => oDCAmendedCBX;
	public virtual XSharp.__Usual AmendSeqSLE => oDCAmendSeqSLE;
	public virtual XSharp.__Usual CitySLE => oDCCitySLE;
	public virtual XSharp.__Usual DateSLE => oDCDateSLE;
	public virtual XSharp.__Usual EmailChangeCBX => oDCEmailChangeCBX;
	public virtual XSharp.__Usual EmailSLE => oDCEMailSLE;
	public virtual XSharp.__Usual FECIDSLE => oDCFECIDSLE;
	public virtual XSharp.__Usual NameChangeCBX => oDCNameChangeCBX;
	public virtual XSharp.__Usual NameFx => oDCNameFx;
	public virtual XSharp.__Usual OriginalSLE => oDCOriginalSLE;
	public virtual XSharp.__Usual StateSLE => oDCStateSLE;
	public virtual XSharp.__Usual StreetSLE => oDCStreetSLE;
	public virtual XSharp.__Usual SubDateSLE => oDCSubDateSLE;
	public virtual XSharp.__Usual WebChangeCBX => oDCWebChangeCBX;
	public virtual XSharp.__Usual WebsiteSLE => oDCWebsiteSLE;
	public virtual XSharp.__Usual ZipSLE => oDCZipSLE;
}
