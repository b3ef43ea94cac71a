/*
 * Declares a data window with a date, AffilName and AffilID fields and labels, and exposes the
 * three entry fields as __Usual properties.
 */
using XSharp;
using VO;

public partial class TabAffil : DataWindow
{
	protected XDateSLE oDCDateSLE;
	protected XTextSLE oDCAffilNameSLE;
	protected XTextSLE oDCAffilIDSLE;
	protected XFixedText oDCAffilFx;
	protected XFixedText oDCFixedText1;
	protected XFixedText oDCFixedText2;
	protected XFixedText oDCFECIDFx;

	public virtual __Usual AffilIDSLE => oDCAffilIDSLE;

	public virtual __Usual AffilNameSLE => oDCAffilNameSLE;

	public virtual __Usual DateSLE => oDCDateSLE;
}
