/*
 * Five SimpleCodeWindow subclasses each set up the shared base window for one code table by
 * overriding PostInit. Each constructor passes its arguments to the base constructor, then runs
 * PostInit only when the object is exactly that class. PostInit first runs the base PostInit with
 * three positional arguments, then assigns inherited fields: order names, code type, tip, limits
 * and a case-line symbol. Some variants also configure the item code edit directly, or copy the
 * item edits' size and origin onto the code and description edits.
 */
using System.Runtime.CompilerServices;
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

#pragma warning disable RT108

public class NixieCodeWindow : SimpleCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit([CompilerGenerated] params __Usual[] x)
	{
		// Missing trailing arguments become NIL, so base.PostInit always gets exactly three
		// values; a null array counts as zero arguments.
		int count = x == null ? 0 : x.Length;
		__Usual oWindow = count < 1 ? __Usual._NIL : x[0];
		__Usual iCtlID = count < 2 ? __Usual._NIL : x[1];
		__Usual uExtra = count < 3 ? __Usual._NIL : x[2];
		// The base PostInit runs before the assignments below, so these values are the ones left
		// in place once this method returns.
		base.PostInit(new __Usual[] { oWindow, iCtlID, uExtra });
		cCodOrder = "NixieCode";
		cDesOrder = "NixieDesc";
		cCodeType = "Nixie";
		cCodesTip = "X";
		nCodLimit = 5;
		nDesLimit = 38;
		sCaseLine = SymbolTable._nixie;
		((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;
		((XSingleLineEdit)oDCItemCSLE).Buffer = Space(0u);
		// The code name starts empty; the next four statements give the code and description edits
		// the same width, height and origin as the item code and description edits, reading each
		// property through IVarGet.
		cCodeName = Space(0u);
		((Control)oDCCodeSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Height") });
		((Control)oDCCodeSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "Y") });
		((Control)oDCDescSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Height") });
		((Control)oDCDescSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "Y") });
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public NixieCodeWindow([CompilerGenerated] params __Usual[] x) : base(x)
	{
		// The exact-type check keeps PostInit from running here when a derived class is being
		// built, so that derived class decides when PostInit runs.
		if (GetType() == typeof(NixieCodeWindow)) PostInit(x);
	}
}

public class NoMailCodeWindow : SimpleCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit([CompilerGenerated] params __Usual[] x)
	{
		int count = x == null ? 0 : x.Length;
		__Usual oWindow = count < 1 ? __Usual._NIL : x[0];
		__Usual iCtlID = count < 2 ? __Usual._NIL : x[1];
		__Usual uExtra = count < 3 ? __Usual._NIL : x[2];
		base.PostInit(new __Usual[] { oWindow, iCtlID, uExtra });
		cCodOrder = "NoMailCode";
		cDesOrder = "NoMailDesc";
		cCodeType = "NoMail";
		// NoMail matches Nixie step for step except for its order names, type, tip letter and case
		// symbol.
		cCodesTip = "N";
		nCodLimit = 5;
		nDesLimit = 38;
		sCaseLine = SymbolTable._nomail;
		((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;
		((XSingleLineEdit)oDCItemCSLE).Buffer = Space(0u);
		cCodeName = Space(0u);
		((Control)oDCCodeSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Height") });
		((Control)oDCCodeSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "Y") });
		((Control)oDCDescSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Height") });
		((Control)oDCDescSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "Y") });
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public NoMailCodeWindow([CompilerGenerated] params __Usual[] x) : base(x)
	{
		if (GetType() == typeof(NoMailCodeWindow)) PostInit(x);
	}
}

public class OccupationCodeWindow : SimpleCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit([CompilerGenerated] params __Usual[] x)
	{
		int count = x == null ? 0 : x.Length;
		__Usual oWindow = count < 1 ? __Usual._NIL : x[0];
		__Usual iCtlID = count < 2 ? __Usual._NIL : x[1];
		__Usual uExtra = count < 3 ? __Usual._NIL : x[2];
		base.PostInit(new __Usual[] { oWindow, iCtlID, uExtra });

		// Unlike Nixie and NoMail, this variant sets the caption and the XDCodeSLE lookup settings
		// on the item code edit itself, and leaves nCodLimit and the edit geometry unchanged.
		this.Caption = "OCCUPATION Code Setup";

		((XDCodeSLE)oDCItemCSLE).DesLimit = 38;
		((XDCodeSLE)oDCItemCSLE).CodOrder = "OccuCode";
		((XDCodeSLE)oDCItemCSLE).CodField = SymbolTable._fcode;
		((XDCodeSLE)oDCItemCSLE).DesOrder = "OccuDesc";
		((XDCodeSLE)oDCItemCSLE).DesField = SymbolTable._fdesc;
		((ZipCodes.XCodeBASE)oDCItemCSLE).CtrlName = "OCCU";
		((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;
		((XSingleLineEdit)oDCItemCSLE).Buffer = Space(0u);
		cCodeName = Space(0u);
		cCodOrder = "OccuCode";
		cDesOrder = "OccuDesc";
		cCodeType = "Occupation";
		cCodesTip = "O";
		// Kept equal to the DesLimit of 38 given to the item code edit above; change both
		// together.
		nDesLimit = 38;
		sCaseLine = SymbolTable._occupation;
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public OccupationCodeWindow([CompilerGenerated] params __Usual[] x) : base(x)
	{
		if (GetType() == typeof(OccupationCodeWindow)) PostInit(x);
	}
}

public class UserCodeCodeWindow : SimpleCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit([CompilerGenerated] params __Usual[] x)
	{
		int count = x == null ? 0 : x.Length;
		__Usual oWindow = count < 1 ? __Usual._NIL : x[0];
		__Usual iCtlID = count < 2 ? __Usual._NIL : x[1];
		__Usual uExtra = count < 3 ? __Usual._NIL : x[2];
		base.PostInit(new __Usual[] { oWindow, iCtlID, uExtra });
		// uExtra picks the entry: Str2 with length 1 turns 3 into "3", giving orders "UDEF3CODE"
		// and "UDEF3DESC", control name "USER3" and symbol USER3.
		cCodesTip = Str2((__Float)uExtra, 1u);

		// The caption reads the first column of row uExtra - 1 in GLOaPUDEF with trailing spaces
		// trimmed, so uExtra is 1-based: a value of 1 reads row 0. It must be numeric and within
		// the table's rows.
		this.Caption = RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)uExtra - 1, 0]) + " Code Setup";

		((XDCodeSLE)oDCItemCSLE).DesLimit = 60;
		((XDCodeSLE)oDCItemCSLE).CodOrder = "UDEF" + cCodesTip + "CODE";
		((XDCodeSLE)oDCItemCSLE).CodField = SymbolTable._fcode;
		((XDCodeSLE)oDCItemCSLE).DesOrder = "UDEF" + cCodesTip + "DESC";
		((XDCodeSLE)oDCItemCSLE).DesField = SymbolTable._fdesc;
		((ZipCodes.XCodeBASE)oDCItemCSLE).CtrlName = "USER" + cCodesTip;
		((XDCodeSLE)oDCItemCSLE).DescControl = oDCItemDSLE;
		((XSingleLineEdit)oDCItemCSLE).Buffer = Space(0u);
		cCodeName = Space(0u);
		cCodOrder = "UDEF" + cCodesTip + "CODE";
		cDesOrder = "UDEF" + cCodesTip + "DESC";
		// The code type repeats the same table lookup as the caption, without the " Code Setup"
		// suffix.
		cCodeType = RTrim((string)ZipCodes.Functions.GLOaPUDEF[(int)uExtra - 1, 0]);
		// Matches the DesLimit of 60 given to the item code edit; change both together.
		nDesLimit = 60;
		// The case symbol is built at run time from the tip, unlike the fixed SymbolTable symbols
		// the other variants use.
		sCaseLine = String2Symbol("USER" + cCodesTip);
		((Control)oDCCodeSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Size), "Height") });
		((Control)oDCCodeSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemCSLE).Origin), "Y") });
		((Control)oDCDescSLE).Size = new Dimension(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Width"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Size), "Height") });
		((Control)oDCDescSLE).Origin = new Point(new __Usual[] { IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "X"), IVarGet(__Usual.ToObject(((Control)oDCItemDSLE).Origin), "Y") });
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public UserCodeCodeWindow([CompilerGenerated] params __Usual[] x) : base(x)
	{
		if (GetType() == typeof(UserCodeCodeWindow)) PostInit(x);
	}
}

public class WorkerCodeWindow : SimpleCodeWindow
{
	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public override __Usual PostInit([CompilerGenerated] params __Usual[] x)
	{
		int count = x == null ? 0 : x.Length;
		__Usual oWindow = count < 1 ? __Usual._NIL : x[0];
		__Usual iCtlID = count < 2 ? __Usual._NIL : x[1];
		__Usual uExtra = count < 3 ? __Usual._NIL : x[2];
		base.PostInit(new __Usual[] { oWindow, iCtlID, uExtra });
		// Worker only sets fields, including cCtrlName; it touches no control, leaves nCodLimit
		// unchanged and copies no edit geometry.
		cCodOrder = "WorkCode";
		cDesOrder = "WorkDesc";
		cCodeType = "Worker";
		cCodesTip = "W";
		nDesLimit = 60;
		sCaseLine = SymbolTable._worker;
		cCtrlName = "WORK";
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
	public WorkerCodeWindow([CompilerGenerated] params __Usual[] x) : base(x)
	{
		if (GetType() == typeof(WorkerCodeWindow)) PostInit(x);
	}
}
