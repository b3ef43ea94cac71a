/*
 * Shows swatches of the Windows system colors and lets the user choose one background color that
 * is stored in a user record. PostInit moves the GLOoIVOPERID data server to record GLOnUSERRECN,
 * reads the stored color into the three nColor_ components, and paints each swatch label with its
 * system color through ControlBrush. PBBackground opens a palette dialog seeded with those
 * components and repaints the preview label. Checking the default checkbox resets the components
 * to the button-face color and disables the pick button. SaveEdits writes the components back to
 * the same record as comma-separated text.
 */
using XSharp;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
using static VOWin32APILibrary.Functions;
using static ZipCodes.Functions;

public partial class ColorSetupWin : XDataWindow
{
	/// <summary>
	/// Preview label for the chosen background; ButtonClick and PBBackground repaint it whenever
	/// the components change.
	/// </summary>
	protected FixedText oDCBackgroundFx;
	protected PushButton oCCPBBackground;
	protected FixedText oDC_3DDKSHADOW_FX;
	protected FixedText oDCFx3DDKSHADOW;
	protected FixedText oDC_3DFACE_FX;
	protected FixedText oDCFx3DFACE;
	protected FixedText oDCBTNFACE_FX;
	protected FixedText oDCBTNHIGHLIGHT_FX;
	protected FixedText oDC_3DHILIGHT_FX;
	protected FixedText oDC_3DHIGHLIGHT_FX;
	protected FixedText oDCBTNHILIGHT_FX;
	protected FixedText oDCFx3DHILIGHT;
	protected FixedText oDC_3DLIGHT_FX;
	protected FixedText oDCFx3DLIGHT;
	protected FixedText oDC_3DSHADOW_FX;
	protected FixedText oDCBTNSHADOW_FX;
	protected FixedText oDCFx3DSHADOW;
	protected FixedText oDCACTIVEBORDER_FX;
	protected FixedText oDCFxACTIVEBORDER;
	protected FixedText oDCACTIVECAPTION_FX;
	protected FixedText oDCFxACTIVECAPTION;
	protected FixedText oDCAPPWORKSPACE_FX;
	protected FixedText oDCFxAPPWORKSPACE;
	protected FixedText oDCBACKGROUND_FX;
	protected FixedText oDCDESKTOP_FX;
	protected FixedText oDCFxBACKGROUND;
	protected FixedText oDCBTNTEXT_FX;
	protected FixedText oDCFxBTNTEXT;
	protected FixedText oDCCAPTIONTEXT_FX;
	protected FixedText oDCFxCAPTIONTEXT;
	protected FixedText oDCGRAYTEXT_FX;
	protected FixedText oDCFxGRAYTEXT;
	protected FixedText oDCHIGHLIGHT_FX;
	protected FixedText oDCFxHIGHLIGHT;
	protected FixedText oDCHIGHLIGHTTEXT_FX;
	protected FixedText oDCFxHIGHLIGHTTEXT;
	protected FixedText oDCINACTIVEBORDER_FX;
	protected FixedText oDCFxINACTIVEBORDER;
	protected FixedText oDCINACTIVECAPTION_FX;
	protected FixedText oDCFxINACTIVECAPTION;
	protected FixedText oDCINACTIVECAPTIONTEXT_FX;
	protected FixedText oDCFxINACTIVECAPTIONTEXT;
	protected FixedText oDCINFOBK_FX;
	protected FixedText oDCFxINFOBK;
	protected FixedText oDCINFOTEXT_FX;
	protected FixedText oDCFxINFOTEXT;
	protected FixedText oDCMENU_FX;
	protected FixedText oDCFxMENU;
	protected FixedText oDCMENUTEXT_FX;
	protected FixedText oDCFxMENUTEXT;
	protected FixedText oDCSCROLLBAR_FX;
	protected FixedText oDCFxSCROLLBAR;
	protected FixedText oDCWINDOW_FX;
	protected FixedText oDCFxWINDOW;
	protected FixedText oDCWINDOWFRAME_FX;
	protected FixedText oDCFxWINDOWFRAME;
	protected FixedText oDCWINDOWTEXT_FX;
	protected FixedText oDCFxWINDOWTEXT;
	protected XCheckBox oDCDefWClrCBX;
	protected PushButton oCCPBSave;
	protected PushButton oCCPBCancelAbort;
	/// <summary>
	/// Red, green and blue of the chosen background, shared by the handlers; SaveEdits writes them
	/// in three-character fields, so each must fit three digits.
	/// </summary>
	private uint nColor_Red;
	private uint nColor_Green;
	private uint nColor_Blue;
	/// <summary>
	/// Static scratch values that every ControlBrush call overwrites, on any instance; afterwards
	/// they hold the last system color read.
	/// </summary>
	internal static uint ControlColor;
	internal static uint ControlRed;
	internal static uint ControlGreen;
	internal static uint ControlBlue;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
	public override __Usual ButtonClick(params __Usual[] args)
	{
		__Usual oControlEvent = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		// The clicked control comes from the event's Control property, and its NameSym selects the
		// branch below.
		Control oControl = (Control)__Usual.ToObject(oControlEvent == __Usual._NIL ? default(__Usual) : IVarGet(__Usual.ToObject(oControlEvent), "Control"));
		base.ButtonClick(oControlEvent);
		if ((__Symbol)oControl.NameSym == SymbolTable._defwclrcbx)
		{
			// Checked means use the default: the button-face color is split into components, e.g.
			// a COLORREF of 0x00F0F0F0 (laid out 0x00BBGGRR) gives red, green and blue of 240.
			if (oDCDefWClrCBX.Checked == true)
			{
				oCCPBBackground.Disable();
				uint dwPalRGB;
				dwPalRGB = GetSysColor(COLOR_BTNFACE);
				nColor_Red = GetRValue(dwPalRGB);
				nColor_Green = GetGValue(dwPalRGB);
				nColor_Blue = GetBValue(dwPalRGB);
				oDCBackgroundFx.Background = new Brush(new Color(nColor_Red, nColor_Green, nColor_Blue));
			}
			else
			{
				// Unchecking only re-enables picking; the components keep the button-face values
				// until a new color is chosen.
				oCCPBBackground.Enable();
			}
		}
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oControl", "kColor" })]
	public virtual __Usual ControlBrush(params __Usual[] args)
	{
		__Usual oControl = args != null && args.Length > 0 ? args[0] : __Usual._NIL;
		__Usual kColor = args != null && args.Length > 1 ? args[1] : __Usual._NIL;
		// kColor is passed straight to GetSysColor, so it must be one of the COLOR_ system color
		// indexes.
		ControlColor = GetSysColor((int)kColor);
		ControlRed = GetRValue(ControlColor);
		ControlGreen = GetGValue(ControlColor);
		ControlBlue = GetBValue(ControlColor);
		// The brush is set through IVarPut on the Background property, so any control with that
		// property can be painted.
		IVarPut(__Usual.ToObject(oControl), "Background", new Brush(new Color(ControlRed, ControlGreen, ControlBlue)));
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual PBBackground(params __Usual[] args)
	{
		PaletteDialog oPalette;
		// The dialog starts on the current components, and the chosen color is read back once Show
		// returns.
		oPalette = new PaletteDialog(this, new Color(nColor_Red, nColor_Green, nColor_Blue));
		oPalette.Show();
		Color oColor = (Color)__Usual.ToObject(oPalette.Color());
		oDCBackgroundFx.Background = new Brush(oColor);
		// Storing the components here is what lets SaveEdits persist the pick.
		nColor_Red = (uint)oColor.Red;
		nColor_Green = (uint)oColor.Green;
		nColor_Blue = (uint)oColor.Blue;
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] args)
	{
		// The record must be positioned before FIELDGET, or the color would come from whatever
		// record is current.
		GLOoIVOPERID.GoTo(GLOnUSERRECN);
		// The field holds three-character numbers at positions 1, 5 and 9, matching what SaveEdits
		// writes; e.g. " 12, 34,255" gives 12, 34 and 255, and Val skips the leading blanks.
		nColor_Red = (uint)Val(SubStr3((string)GLOoIVOPERID.FIELDGET(SymbolTable._f43colors), 1, 3));
		nColor_Green = (uint)Val(SubStr3((string)GLOoIVOPERID.FIELDGET(SymbolTable._f43colors), 5, 3));
		nColor_Blue = (uint)Val(SubStr3((string)GLOoIVOPERID.FIELDGET(SymbolTable._f43colors), 9, 3));
		// Every swatch shows the live system color; several labels share one index, e.g.
		// 3DHILIGHT, 3DSHADOW and BACKGROUND each paint two labels.
		this.ControlBrush(oDC_3DDKSHADOW_FX, COLOR_3DDKSHADOW);
		this.ControlBrush(oDC_3DFACE_FX, COLOR_3DFACE);
		this.ControlBrush(oDCBTNFACE_FX, COLOR_BTNFACE);
		this.ControlBrush(oDCBTNHIGHLIGHT_FX, COLOR_BTNHILIGHT);
		this.ControlBrush(oDC_3DHILIGHT_FX, COLOR_3DHILIGHT);
		this.ControlBrush(oDC_3DHIGHLIGHT_FX, COLOR_3DHILIGHT);
		this.ControlBrush(oDCBTNHILIGHT_FX, COLOR_BTNHILIGHT);
		this.ControlBrush(oDC_3DLIGHT_FX, COLOR_3DLIGHT);
		this.ControlBrush(oDC_3DSHADOW_FX, COLOR_3DSHADOW);
		this.ControlBrush(oDCBTNSHADOW_FX, COLOR_3DSHADOW);
		this.ControlBrush(oDCACTIVEBORDER_FX, COLOR_ACTIVEBORDER);
		this.ControlBrush(oDCACTIVECAPTION_FX, COLOR_ACTIVECAPTION);
		this.ControlBrush(oDCAPPWORKSPACE_FX, COLOR_APPWORKSPACE);
		this.ControlBrush(oDCBACKGROUND_FX, COLOR_BACKGROUND);
		this.ControlBrush(oDCDESKTOP_FX, COLOR_BACKGROUND);
		this.ControlBrush(oDCBTNTEXT_FX, COLOR_BTNTEXT);
		this.ControlBrush(oDCCAPTIONTEXT_FX, COLOR_CAPTIONTEXT);
		this.ControlBrush(oDCGRAYTEXT_FX, COLOR_GRAYTEXT);
		this.ControlBrush(oDCHIGHLIGHT_FX, COLOR_HIGHLIGHT);
		this.ControlBrush(oDCHIGHLIGHTTEXT_FX, COLOR_HIGHLIGHTTEXT);
		this.ControlBrush(oDCINACTIVEBORDER_FX, COLOR_INACTIVEBORDER);
		this.ControlBrush(oDCINACTIVECAPTION_FX, COLOR_INACTIVECAPTION);
		this.ControlBrush(oDCINACTIVECAPTIONTEXT_FX, COLOR_INACTIVECAPTIONTEXT);
		this.ControlBrush(oDCINFOBK_FX, COLOR_INFOBK);
		this.ControlBrush(oDCINFOTEXT_FX, COLOR_INFOTEXT);
		this.ControlBrush(oDCMENU_FX, COLOR_MENU);
		this.ControlBrush(oDCMENUTEXT_FX, COLOR_MENUTEXT);
		this.ControlBrush(oDCSCROLLBAR_FX, COLOR_SCROLLBAR);
		this.ControlBrush(oDCWINDOW_FX, COLOR_WINDOW);
		this.ControlBrush(oDCWINDOWFRAME_FX, COLOR_WINDOWFRAME);
		this.ControlBrush(oDCWINDOWTEXT_FX, COLOR_WINDOWTEXT);
		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] args)
	{
		// Same record as PostInit; the lock is held only for the single field write.
		GLOoIVOPERID.GoTo(GLOnUSERRECN);
		GLOoIVOPERID.RecLock();
		// Each component is padded to width 3 and joined with commas, e.g. 240, 15, 0 become "240,
		// 15,  0", the layout PostInit parses back.
		GLOoIVOPERID.FIELDPUT(SymbolTable._f43colors, Str2((__Float)nColor_Red, 3) + "," + Str2((__Float)nColor_Green, 3) + "," + Str2((__Float)nColor_Blue, 3));
		GLOoIVOPERID.RecUnLock();
		return true;
	}
}
