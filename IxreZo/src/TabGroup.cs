// TabGroup: the group-code tab of FileSearch (declared nowhere in the part; worked out from its
// callers). FileSearch calls XValidFields, SaveParams and FillParams with the saved-report server,
// whose FGROUP1 to FGROUP4 fields hold this tab's "#DESC:values" string in 240-character parts
// (as SaveSearch writes them).
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class TabGroup : XSearchTab
{
	protected XTextSLE oDCGroup1SLE;
	protected XTextSLE oDCGroup2SLE;
	protected XTextSLE oDCGroup3SLE;
	protected XTextSLE oDCGroup4SLE;
	protected XCheckBox oDCSkip1CBX;
	protected XCheckBox oDCSkip2CBX;
	protected XCheckBox oDCSkip3CBX;
	protected XCheckBox oDCSkip4CBX;

	private __Array Codes() => new __Array(new __Usual[] { oDCGroup1SLE.CurrentText, oDCGroup2SLE.CurrentText, oDCGroup3SLE.CurrentText, oDCGroup4SLE.CurrentText });

	/// <summary>Marks the group file as searched (sGroup) when any group code is entered.</summary>
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] x)
	{
		if (ZipCodes.Functions.ACount(Codes()) > 0)
			IVarPut(oParentWD, "sGroup", 1);
		return true;
	}

	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual SaveParams(params __Usual[] x)
	{
		string cSearchStr = Space(0);
		__Usual[] aArgs = new __Usual[] { "CODE", Codes(), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		aArgs = new __Usual[] { "CODS", new __Array(new __Usual[] { oDCSkip1CBX.Checked, oDCSkip2CBX.Checked, oDCSkip3CBX.Checked, oDCSkip4CBX.Checked }), ((__Usual)(cSearchStr)) };
		SaveVars(aArgs);
		cSearchStr = (string)aArgs[2];
		return cSearchStr;
	}

	[ClipperCallingConvention(new string[] { "oRptKsh" })]
	public virtual __Usual FillParams(params __Usual[] x)
	{
		object oServer = x != null && x.Length >= 1 ? __Usual.ToObject(x[0]) : null;
		if (oServer == null)
			return __Usual._NIL;
		VO.DataServer oRpt = (VO.DataServer)oServer;
		__Array aArr = (__Array)XSearchLn2Arr(RTrim(AsString(oRpt.FIELDGET(new __Symbol("FGROUP1"))) + AsString(oRpt.FIELDGET(new __Symbol("FGROUP2")))
			+ AsString(oRpt.FIELDGET(new __Symbol("FGROUP3"))) + AsString(oRpt.FIELDGET(new __Symbol("FGROUP4")))));
		for (int i = 1; i <= (int)ALen(aArr); i++)
		{
			string fld = SubStr3((string)aArr[i - 1], 2, 4);
			__Array aTmp = ZipCodes.Functions.XComma2Array(RTrim(SubStr2((string)aArr[i - 1], 7)), false, 0u);
			if (fld == "CODE")
			{
				oDCGroup1SLE.Buffer = aTmp[0]; oDCGroup2SLE.Buffer = aTmp[1]; oDCGroup3SLE.Buffer = aTmp[2]; oDCGroup4SLE.Buffer = aTmp[3];
			}
			else if (fld == "CODS")
			{
				oDCSkip1CBX.Checked = aTmp[0] == "Y"; oDCSkip2CBX.Checked = aTmp[1] == "Y"; oDCSkip3CBX.Checked = aTmp[2] == "Y"; oDCSkip4CBX.Checked = aTmp[3] == "Y";
			}
		}
		return __Usual._NIL;
	}
}
