/*
 * Provides two tab pages that hold numeric entry fields and the text fields showing totals derived
 * from them. When an edit field on FECTab4 loses focus, ReCalc reads the entry buffers, adds them
 * into nine private float totals in a fixed order, and writes each total, formatted, into a
 * fixed-text control. The Tot properties then return the totals from the most recent
 * recalculation, and the SLE properties wrap the entry controls as usuals for late-bound callers.
 * FECTab5 only connects its multiline edit to the parent window's FxHelp object once
 * initialisation has finished.
 */
using System;
using XSharp;
using XSharp.Internal;
using XSharp.RT;

public partial class FECTab4 : XTabPage
{
	/// <summary>
	/// Numeric entry controls. Their Buffer values are the operands of the recalculation; each one
	/// is cast to XSingleLineEdit before its Buffer is read.
	/// </summary>
	protected XNumberSLE oDCLine11aSLE;
	protected XNumberSLE oDCLine11aiSLE;
	protected XNumberSLE oDCLine11bSLE;
	protected XNumberSLE oDCLine11cSLE;
	protected XNumberSLE oDCLine11dSLE;
	protected XNumberSLE oDCLine12SLE;
	protected XNumberSLE oDCLine13aSLE;
	protected XNumberSLE oDCLine13bSLE;
	protected XNumberSLE oDCLine14SLE;
	protected XNumberSLE oDCLine15SLE;
	protected XNumberSLE oDCLine9SLE;
	protected XNumberSLE oDCLine10SLE;
	protected XNumberSLE oDCLine17SLE;
	protected XNumberSLE oDCLine18SLE;
	protected XNumberSLE oDCLine19aSLE;
	protected XNumberSLE oDCLine19bSLE;
	protected XNumberSLE oDCLine20aSLE;
	protected XNumberSLE oDCLine20bSLE;
	protected XNumberSLE oDCLine20cSLE;
	protected XNumberSLE oDCLine21SLE;
	protected XNumberSLE oDCLine23SLE;
	protected XFixedTextBold oDCTitleFx;
	protected XFixedText10 oDCCommitteeFx;
	protected XFixedText10 oDCLine11aFx;
	protected XFixedText10 oDCLine11aiFx;
	protected XFixedText10 oDCLine11bFx;
	protected XFixedText10 oDCLine11cFx;
	protected XFixedText10 oDCLine11dFx;
	protected XFixedText10 oDCLine11eFx;
	protected XFixedText10 oDCLine12Fx;
	protected XFixedText10 oDCLine13aFx;
	protected XFixedText10 oDCLine13bFx;
	protected XFixedText10 oDCLine13cFx;
	protected XFixedText10 oDCLine14Fx;
	protected XFixedText10 oDCLine15Fx;
	protected XFixedText10 oDCLine16Fx;
	protected XFixedText10 oDCLine17Fx;
	protected XFixedText10 oDCLine18Fx;
	protected XFixedText10 oDCLine19aFx;
	protected XFixedText10 oDCLine19bFx;
	protected XFixedText10 oDCLine19cFx;
	protected XFixedText10 oDCLine20aFx;
	protected XFixedText10 oDCLine20bFx;
	protected XFixedText10 oDCLine20cFx;
	protected XFixedText10 oDCLine20dFx;
	protected XFixedText10 oDCLine21Fx;
	protected XFixedText10 oDCLine22Fx;
	protected XFixedText10 oDCLine23Fx;
	protected XFixedText10 oDCLine27Fx;
	protected XFixedText10 oDCLine9Fx;
	protected XFixedText10 oDCLine10Fx;
	protected XFixedText10 oDCLine6cFx;
	protected XFixedText10 oDCLine7cFx;
	/// <summary>
	/// Display controls that only the recalculation methods write to. Each shows one cached total
	/// as a 12-character string with 2 decimals.
	/// </summary>
	protected XFixedText oDCFxLine11e;
	protected XFixedText oDCFxLine13c;
	protected XFixedText oDCFxLine16;
	protected XFixedText oDCFxLine19c;
	protected XFixedText oDCFxLine20d;
	protected XFixedText oDCFxLine22;
	protected XFixedText oDCFxLine27;
	protected XFixedText oDCFxLine6c;
	protected XFixedText oDCFxLine7c;
	protected XPushButton oCCPBRecalc;
	/// <summary>
	/// Totals cached by the last ReCalc or PBRecalc call. The Tot properties read them without
	/// recalculating, so they can lag behind edits made since that call.
	/// </summary>
	private __Float n11e;
	private __Float n13c;
	private __Float n16;
	private __Float n19c;
	private __Float n20d;
	private __Float n22;
	private __Float n27;
	private __Float n6c;
	private __Float n7c;

	[ClipperCallingConvention(new string[] { "oEditFocusChangeEvent" })]
	public override __Usual EditFocusChange(params __Usual[] args)
	{
		// A null or empty argument array leaves the event as NIL instead of throwing on index
		// access.
		int count = args != null ? args.Length : 0;
		__Usual oFocusChangeEvent = count >= 1 ? args[0] : __Usual._NIL;
		// The base handler runs first, so its focus handling is done before the totals are
		// refreshed.
		base.EditFocusChange(new __Usual[] { oFocusChangeEvent });
		// GotFocus is read by name at runtime. A recalculation happens only when a field loses
		// focus, which means a value the user has just typed is included once they leave the
		// field.
		if ((bool)!Functions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
		{
			ReCalc();
		}
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBRecalc(params __Usual[] args)
	{
		// Runs the same calculation, in the same order, as ReCalc. A change to either method has
		// to be made in both to keep the displays consistent.
		n11e = (__Float)(((XSingleLineEdit)oDCLine11aSLE).Buffer + ((XSingleLineEdit)oDCLine11bSLE).Buffer + ((XSingleLineEdit)oDCLine11cSLE).Buffer + ((XSingleLineEdit)oDCLine11dSLE).Buffer);
		n13c = (__Float)(((XSingleLineEdit)oDCLine13aSLE).Buffer + ((XSingleLineEdit)oDCLine13bSLE).Buffer);
		n16 = (__Float)((__Usual)n11e + ((XSingleLineEdit)oDCLine12SLE).Buffer + (__Usual)n13c + ((XSingleLineEdit)oDCLine14SLE).Buffer + ((XSingleLineEdit)oDCLine15SLE).Buffer);
		n19c = (__Float)(((XSingleLineEdit)oDCLine19aSLE).Buffer + ((XSingleLineEdit)oDCLine19bSLE).Buffer);
		n20d = (__Float)(((XSingleLineEdit)oDCLine20aSLE).Buffer + ((XSingleLineEdit)oDCLine20bSLE).Buffer + ((XSingleLineEdit)oDCLine20cSLE).Buffer);
		n22 = (__Float)(((XSingleLineEdit)oDCLine17SLE).Buffer + ((XSingleLineEdit)oDCLine18SLE).Buffer + (__Usual)n19c + (__Usual)n20d + ((XSingleLineEdit)oDCLine21SLE).Buffer);
		n27 = (__Float)(((XSingleLineEdit)oDCLine23SLE).Buffer + (__Usual)n16 - (__Usual)n22);
		n6c = n11e - n20d;
		n7c = (__Float)(((XSingleLineEdit)oDCLine17SLE).Buffer - ((XSingleLineEdit)oDCLine14SLE).Buffer);
		oDCFxLine11e.Buffer = Functions.Str3(n11e, 12u, 2u);
		oDCFxLine13c.Buffer = Functions.Str3(n13c, 12u, 2u);
		oDCFxLine16.Buffer = Functions.Str3(n16, 12u, 2u);
		oDCFxLine19c.Buffer = Functions.Str3(n19c, 12u, 2u);
		oDCFxLine20d.Buffer = Functions.Str3(n20d, 12u, 2u);
		oDCFxLine22.Buffer = Functions.Str3(n22, 12u, 2u);
		oDCFxLine27.Buffer = Functions.Str3(n27, 12u, 2u);
		oDCFxLine6c.Buffer = Functions.Str3(n6c, 12u, 2u);
		oDCFxLine7c.Buffer = Functions.Str3(n7c, 12u, 2u);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual ReCalc(params __Usual[] args)
	{
		// The sum of the usual buffers is converted to __Float only once, at the end. For example,
		// 100 + 50 + 25 + 0 gives n11e = 175.
		n11e = (__Float)(((XSingleLineEdit)oDCLine11aSLE).Buffer + ((XSingleLineEdit)oDCLine11bSLE).Buffer + ((XSingleLineEdit)oDCLine11cSLE).Buffer + ((XSingleLineEdit)oDCLine11dSLE).Buffer);
		n13c = (__Float)(((XSingleLineEdit)oDCLine13aSLE).Buffer + ((XSingleLineEdit)oDCLine13bSLE).Buffer);
		n16 = (__Float)((__Usual)n11e + ((XSingleLineEdit)oDCLine12SLE).Buffer + (__Usual)n13c + ((XSingleLineEdit)oDCLine14SLE).Buffer + ((XSingleLineEdit)oDCLine15SLE).Buffer);
		n19c = (__Float)(((XSingleLineEdit)oDCLine19aSLE).Buffer + ((XSingleLineEdit)oDCLine19bSLE).Buffer);
		n20d = (__Float)(((XSingleLineEdit)oDCLine20aSLE).Buffer + ((XSingleLineEdit)oDCLine20bSLE).Buffer + ((XSingleLineEdit)oDCLine20cSLE).Buffer);
		n22 = (__Float)(((XSingleLineEdit)oDCLine17SLE).Buffer + ((XSingleLineEdit)oDCLine18SLE).Buffer + (__Usual)n19c + (__Usual)n20d + ((XSingleLineEdit)oDCLine21SLE).Buffer);
		n27 = (__Float)(((XSingleLineEdit)oDCLine23SLE).Buffer + (__Usual)n16 - (__Usual)n22);
		// Both operands are already __Float, so they are subtracted directly with no usual
		// conversion. With n11e=175 and n20d=40, n6c = 135.
		n6c = n11e - n20d;
		n7c = (__Float)(((XSingleLineEdit)oDCLine17SLE).Buffer - ((XSingleLineEdit)oDCLine14SLE).Buffer);
		// Str3 formats to a width of 12 with 2 decimals, so 175 displays as "      175.00". Values
		// too wide for 12 characters follow Str3's overflow behaviour.
		oDCFxLine11e.Buffer = Functions.Str3(n11e, 12u, 2u);
		oDCFxLine13c.Buffer = Functions.Str3(n13c, 12u, 2u);
		oDCFxLine16.Buffer = Functions.Str3(n16, 12u, 2u);
		oDCFxLine19c.Buffer = Functions.Str3(n19c, 12u, 2u);
		oDCFxLine20d.Buffer = Functions.Str3(n20d, 12u, 2u);
		oDCFxLine22.Buffer = Functions.Str3(n22, 12u, 2u);
		oDCFxLine27.Buffer = Functions.Str3(n27, 12u, 2u);
		oDCFxLine6c.Buffer = Functions.Str3(n6c, 12u, 2u);
		oDCFxLine7c.Buffer = Functions.Str3(n7c, 12u, 2u);
		return __Usual._NIL;
	}

	/// <summary>
	/// Each property returns the control object itself wrapped in a usual, not its value.
	/// </summary>
	public virtual __Usual Line10SLE { get { return new __Usual(oDCLine10SLE); } }
	public virtual __Usual Line11aiSLE { get { return new __Usual(oDCLine11aiSLE); } }
	public virtual __Usual Line11aSLE { get { return new __Usual(oDCLine11aSLE); } }
	public virtual __Usual Line11bSLE { get { return new __Usual(oDCLine11bSLE); } }
	public virtual __Usual Line11cSLE { get { return new __Usual(oDCLine11cSLE); } }
	public virtual __Usual Line11dSLE { get { return new __Usual(oDCLine11dSLE); } }
	public virtual __Usual Line12SLE { get { return new __Usual(oDCLine12SLE); } }
	public virtual __Usual Line13aSLE { get { return new __Usual(oDCLine13aSLE); } }
	public virtual __Usual Line13bSLE { get { return new __Usual(oDCLine13bSLE); } }
	public virtual __Usual Line14SLE { get { return new __Usual(oDCLine14SLE); } }
	public virtual __Usual Line15SLE { get { return new __Usual(oDCLine15SLE); } }
	public virtual __Usual Line17SLE { get { return new __Usual(oDCLine17SLE); } }
	public virtual __Usual Line18SLE { get { return new __Usual(oDCLine18SLE); } }
	public virtual __Usual Line19aSLE { get { return new __Usual(oDCLine19aSLE); } }
	public virtual __Usual Line19bSLE { get { return new __Usual(oDCLine19bSLE); } }
	public virtual __Usual Line20aSLE { get { return new __Usual(oDCLine20aSLE); } }
	public virtual __Usual Line20bSLE { get { return new __Usual(oDCLine20bSLE); } }
	public virtual __Usual Line20cSLE { get { return new __Usual(oDCLine20cSLE); } }
	public virtual __Usual Line21SLE { get { return new __Usual(oDCLine21SLE); } }
	public virtual __Usual Line23SLE { get { return new __Usual(oDCLine23SLE); } }
	public virtual __Usual Line9SLE { get { return new __Usual(oDCLine9SLE); } }
	/// <summary>
	/// Returns the cached total, so a caller needs ReCalc or PBRecalc to have run for the figure to
	/// reflect the current entries.
	/// </summary>
	public virtual __Usual Tot11e { get { return n11e; } }
	public virtual __Usual Tot13c { get { return n13c; } }
	public virtual __Usual Tot16 { get { return n16; } }
	public virtual __Usual Tot19c { get { return n19c; } }
	public virtual __Usual Tot20d { get { return n20d; } }
	public virtual __Usual Tot22 { get { return n22; } }
	public virtual __Usual Tot27 { get { return n27; } }
	public virtual __Usual Tot6c { get { return n6c; } }
	public virtual __Usual Tot7c { get { return n7c; } }
}

public partial class FECTab5 : XTabPage
{
	protected XMultiLineEdit oDCMiscTextMLE;

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// FxHelp is looked up on the parent window by name at runtime. This relies on
		// oDCMiscTextMLE and oParentWD already being assigned by the time PostInit runs.
		oDCMiscTextMLE.ParentFx = Functions.IVarGet(oParentWD, "FxHelp");
		return __Usual._NIL;
	}

	public virtual __Usual MiscTextMLE { get { return new __Usual(oDCMiscTextMLE); } }
}
