using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class TabCal5 : XTabPage
{
	protected XFixedText oDCCandFx;
	protected XFixedText oDCFxCandName;
	protected XFixedText oDCOfficeFx;
	protected XFixedText oDCFxOffice;
	protected VO.FixedText oDCDistrictFx;
	protected XFixedText oDCFxDistrict;
	protected XFixedText oDCStreetFx;
	protected XFixedText oDCFxStreet;
	protected XFixedText oDCFxCity;
	protected VO.GroupBox oDCGroupBox1;
	protected XTextSLE oDCRelName1SLE;
	protected XTextSLE oDCRelAddr1SLE;
	protected XTextSLE oDCRelCity1SLE;
	protected XStateSLE oDCRelState1SLE;
	protected XZipcodeSLE oDCRelZip1SLE;
	protected XTextSLE oDCRelArea1SLE;
	protected XTextSLE oDCRelPhone1SLE;
	protected XTextSLE oDCRelTreas1SLE;
	protected XCheckBox oDCControl1CBX;
	protected XTextSLE oDCCommID1SLE;
	protected XTextSLE oDCRelName2SLE;
	protected XTextSLE oDCRelAddr2SLE;
	protected XTextSLE oDCRelCity2SLE;
	protected XStateSLE oDCRelState2SLE;
	protected XZipcodeSLE oDCRelZip2SLE;
	protected XTextSLE oDCRelArea2SLE;
	protected XTextSLE oDCRelPhone2SLE;
	protected XTextSLE oDCRelTreas2SLE;
	protected XCheckBox oDCControl2CBX;
	protected XFixedText oDCFixedText9;
	protected XTextSLE oDCCommID2SLE;
	protected XFixedText oDCFixedText10;
	protected XFixedText oDCTreas1Fx;
	protected XFixedText oDCTreas2Fx;

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PostInit(params __Usual[] x)
	{
		oDCRelZip1SLE.StateSLE = new __Usual(new __Usual((object)oDCRelState1SLE));
		oDCRelZip2SLE.StateSLE = new __Usual(new __Usual((object)oDCRelState2SLE));
		oDCCommID1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelName1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelAddr1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelCity1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelState1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelZip1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelArea1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelPhone1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelTreas1SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCControl1CBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCommID2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelName2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelAddr2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelCity2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelState2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelZip2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelArea2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelPhone2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCRelTreas2SLE.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCControl2CBX.ParentFx = IVarGet(oParentWD, "FxHelp");
		oDCCommID1SLE.ParentMs = "Enter the State ID of the related committee.";
		oDCRelName1SLE.ParentMs = "Enter the name of the related committee.";
		oDCRelAddr1SLE.ParentMs = "Enter the related committee's address.";
		oDCRelCity1SLE.ParentMs = "Enter the related committee's city.";
		oDCRelState1SLE.ParentMs = "Enter the related committee's state.";
		oDCRelZip1SLE.ParentMs = "Enter the zip code.";
		oDCRelArea1SLE.ParentMs = "Enter the area code.";
		oDCRelPhone1SLE.ParentMs = "Enter the phone number.";
		oDCRelTreas1SLE.ParentMs = "Enter the treasurer's name.";
		oDCControl1CBX.ParentMs = "Check this box if it's a controlled committee.";
		oDCCommID2SLE.ParentMs = "Enter the State ID of the related committee.";
		oDCRelName2SLE.ParentMs = "Enter the name of the related committee.";
		oDCRelAddr2SLE.ParentMs = "Enter the related committee's address.";
		oDCRelCity2SLE.ParentMs = "Enter the city.";
		oDCRelState2SLE.ParentMs = "Enter the state.";
		oDCRelZip2SLE.ParentMs = "Enter the zip code.";
		oDCRelArea2SLE.ParentMs = "Enter the area code.";
		oDCRelPhone2SLE.ParentMs = "Enter the phone number.";
		oDCRelTreas2SLE.ParentMs = "Enter the treasurer's name.";
		oDCControl2CBX.ParentMs = "Check this box if it is a controlled committee.";
		return __Usual._NIL;
	}

	public virtual __Usual CommID1SLE
	{
		get { return new __Usual(new __Usual((object)oDCCommID1SLE)); }
	}

	public virtual __Usual CommID2SLE
	{
		get { return new __Usual(new __Usual((object)oDCCommID2SLE)); }
	}

	public virtual __Usual Control1CBX
	{
		get { return new __Usual(new __Usual((object)oDCControl1CBX)); }
	}

	public virtual __Usual Control2CBX
	{
		get { return new __Usual(new __Usual((object)oDCControl2CBX)); }
	}

	public virtual __Usual FxCandName
	{
		get { return new __Usual(new __Usual((object)oDCFxCandName)); }
	}

	public virtual __Usual FxCity
	{
		get { return new __Usual(new __Usual((object)oDCFxCity)); }
	}

	public virtual __Usual FxDistrict
	{
		get { return new __Usual(new __Usual((object)oDCFxDistrict)); }
	}

	public virtual __Usual FxOffice
	{
		get { return new __Usual(new __Usual((object)oDCFxOffice)); }
	}

	public virtual __Usual FxStreet
	{
		get { return new __Usual(new __Usual((object)oDCFxStreet)); }
	}

	public virtual __Usual RelAddr1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelAddr1SLE)); }
	}

	public virtual __Usual RelAddr2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelAddr2SLE)); }
	}

	public virtual __Usual RelArea1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelArea1SLE)); }
	}

	public virtual __Usual RelArea2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelArea2SLE)); }
	}

	public virtual __Usual RelCity1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelCity1SLE)); }
	}

	public virtual __Usual RelCity2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelCity2SLE)); }
	}

	public virtual __Usual RelName1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelName1SLE)); }
	}

	public virtual __Usual RelName2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelName2SLE)); }
	}

	public virtual __Usual RelPhone1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelPhone1SLE)); }
	}

	public virtual __Usual RelPhone2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelPhone2SLE)); }
	}

	public virtual __Usual RelState1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelState1SLE)); }
	}

	public virtual __Usual RelState2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelState2SLE)); }
	}

	public virtual __Usual RelTreas1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelTreas1SLE)); }
	}

	public virtual __Usual RelTreas2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelTreas2SLE)); }
	}

	public virtual __Usual RelZip1SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelZip1SLE)); }
	}

	public virtual __Usual RelZip2SLE
	{
		get { return new __Usual(new __Usual((object)oDCRelZip2SLE)); }
	}
}
