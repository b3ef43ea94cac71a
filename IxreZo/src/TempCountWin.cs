using System;
using XSharp;
using VO;

using XSharp.Internal;

#pragma warning disable 1591
#pragma warning disable 0219
#pragma warning disable 0169
#pragma warning disable 0162
#pragma warning disable 0414
#pragma warning disable 9009 // xs-ctor in structures
#pragma warning disable 0108 // new MEMBER hides inherited member; missing new keyword


/// <summary>
/// The TempCountWin party of the IXREZO application.
/// </summary>
public partial class TempCountWin : XDataWindow
{
	protected XTextSLE oDCFileNameSLE;
	protected XPushButton oCCPBSelect;
	protected VO.CheckBox oDCExcelCBX;
	protected XTextSLE oDCExcelSLE;
	protected VO.PushButton oCCPBSelectCSV;
	protected XPushButton oCCPBDisplay;
	protected XPushButton oCCPBCancelAbort;
	protected XFixedText oDCFxHelp;
	protected XProgressBar oDCPrintBar;
	protected VO.FixedText oDCFileNameFx;

	/// <summary>
	/// The 'PBCSVSelect' method of the parent window calls this method
	/// </summary>
	public virtual __Usual PBCSVSelect(params __Usual[] x)
	{
		string cExtensions = "CSV";
		// With an empty box the dialog opens on the temp path filtered to CSV files; otherwise it
		// starts from the current name.
		VO.SaveAsDialog oSaveAs = new VO.SaveAsDialog(this, XSharp.RT.Functions.Empty(oDCExcelSLE.Buffer) ? ZipCodes.Functions.GLOcTEMPPATH + "*." + cExtensions : XSharp.Core.Functions.Trim((string)oDCExcelSLE.Buffer));
		oSaveAs.Caption = "Output File Name";
		oSaveAs.Show();

		// A cancelled dialog leaves an empty FileName, so the previous entry is kept.
		if (!XSharp.RT.Functions.Empty(oSaveAs.FileName))
		{
			oDCExcelSLE.Buffer = oSaveAs.FileName;
		}

		oSaveAs.Destroy();

		return __Usual._NIL;
	}

	/// <summary>
	/// The 'PBSelect' method of the parent window calls this method
	/// </summary>
	public virtual __Usual PBSelect(params __Usual[] x)
	{
		VO.SaveAsDialog oSaveAs;
		// With an empty box the dialog offers DBF, KSH and WRK patterns in the temp path;
		// otherwise it starts from the current name.
		oSaveAs = new VO.SaveAsDialog(this, XSharp.RT.Functions.Empty(oDCFileNameSLE.Buffer)
			? (__Usual)new __Array(new __Usual[] { ZipCodes.Functions.GLOcTEMPPATH + "*.DBF", ZipCodes.Functions.GLOcTEMPPATH + "*.KSH", ZipCodes.Functions.GLOcTEMPPATH + "*.WRK" })
			: (__Usual)XSharp.Core.Functions.Trim((string)oDCFileNameSLE.Buffer));

		oSaveAs.Show();

		// A cancelled dialog leaves the existing file name untouched.
		if (!XSharp.RT.Functions.Empty(oSaveAs.FileName))
		{
			oDCFileNameSLE.Buffer = oSaveAs.FileName;
		}

		oSaveAs.Destroy();

		return __Usual._NIL;
	}

	/// <summary>
	///  The WindowInit method of the parent window calls this method 
	/// PreInit	 
	/// </summary>
	public override __Usual XPreShow(params __Usual[] x)
	{
		// Both boxes start filled, so the select dialogs open on these names rather than on the
		// temp-path patterns.
		oDCFileNameSLE.Buffer = "c:\\client\\lattaofc\\l_final.csv";
		oDCExcelSLE.Buffer = "c:\\client\\lattaofc\\l_stats.csv";

		return true;
	}
}
