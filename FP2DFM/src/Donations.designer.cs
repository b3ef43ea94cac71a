using global::System;
using global::XSharp;
using global::VO;
using global::ZipCodes;
using RT = global::XSharp.RT.Functions;
using Core = global::XSharp.Core.Functions;
using App = global::ZipCodes.Functions;

public partial class ReattribDiag : XDialogWindow
{

	protected XClientNameSLE oDCClientSLE; 

	protected XDateSLE oDCDateSLE; 

	protected XNumberSLE oDCAmountSLE; 

	protected XPushButtonBold oCCPBCancel; 

	protected XFixedText oDCFxHelp; 

	protected XPushButtonBold oCCPBSave;

	private uint nClientNo;

	private __Date dParDate;

	private __Float nParAmt;

	private __Array aGridArr;

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "cType" })]
	public virtual __Usual NewElement(params __Usual[] args ) 
	{
		int mxParameterCount = args != null ? args.Length : 0;
        __Usual cType = mxParameterCount < 1 ? __Usual._NIL : args[0];
    		
    		__Array aNewRow = new __Array(new __Usual[0]);
    
    		if (__Usual.__InexactEquals(cType, "RA"))
    		{
    			RT.AAdd(aNewRow, 0);							//	Number
    			RT.AAdd(aNewRow, Core.Space(0u));				//	No Import yet
    			RT.AAdd(aNewRow, Core.Space(10u));				//	Number+computersalt	
    			RT.AAdd(aNewRow, Core.Space(60u));				//	Client	
    			RT.AAdd(aNewRow, RT.CToD(Core.Space(10u)));	//	Date
    			RT.AAdd(aNewRow, 0);							//	Amount
    			RT.AAdd(aNewRow, cType);						//	Transaction Type - Reattribution
    			RT.AAdd(aNewRow, 0);							//	Number
    			RT.AAdd(aNewRow, 0);							//	Number
    			RT.AAdd(aNewRow, Core.Space(10u));				//	Client Number+computersalt
    			RT.AAdd(aNewRow, Core.Space(60u));				//	Client Name
    			RT.AAdd(aNewRow, Core.Space(10u));				//	Issuer Key number + computersalt	
    			RT.AAdd(aNewRow, Core.Space(6u));				//	Receipt Number
    			RT.AAdd(aNewRow, Core.Space(1u));				//	Receipt Type (N/S/O)
    		}
    
    		return aNewRow;
	}

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public override __Usual PostInit(params __Usual[] argv ) 
	{
		oDCClientSLE.HintText = "1";
		oDCClientSLE.CdxOrder = "INDNAME";
		oDCAmountSLE.Picture = "9999999.99";
		
		oDCClientSLE.ParentFx = new __Usual((object)oDCFxHelp);
		oDCDateSLE.ParentFx = new __Usual((object)oDCFxHelp);
		oDCAmountSLE.ParentFx = new __Usual((object)oDCFxHelp);
	
		oDCClientSLE.ParentMs = "Enter the name of the person to whom the donation is reattributed.";
		oDCDateSLE.ParentMs = "Enter the reattribution date.";
		oDCAmountSLE.ParentMs = "Enter the reattribution amount.";

		return __Usual._NIL;
	}

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public virtual __Usual XValidFields(params __Usual[] args ) 
	{
		if (RT.Empty(oDCClientSLE.Buffer))
		{
			App.MsgBox(new __Usual[] { "Enter the person to whom this donation is to be reattributed.", "Try again" });
			oDCClientSLE.SetFocus();
			return false;
		}
		else if (RT.Empty(oDCDateSLE.Buffer))
		{
			App.MsgBox(new __Usual[] { "Please enter a Date", "Try Again" });
			oDCDateSLE.SetFocus();
			return false;
		}
		else if (oDCAmountSLE.Buffer <= 0)
		{
			App.MsgBox(new __Usual[] { "Please enter a proper Amount.", "Try Again" });
			oDCAmountSLE.SetFocus();
			return false;
		}
		else if (__Usual.__InexactEquals(oDCClientSLE.ClientNo, (__Usual)nClientNo))
		{
			App.MsgBox(new __Usual[] { "The reattribution must be to a DIFFERENT person.", "Try again" });
			oDCClientSLE.SetFocus();
		  	return false;
		}
		else if ((__Date)oDCDateSLE.Buffer < dParDate)
		{
		   	App.MsgBox(new __Usual[] { "The date cannot be earlier than the original reattribution date, which is " + App.XDateSpell(dParDate, false, false), "Try again" });
			oDCDateSLE.SetFocus();
			return false;
		}
		else if (App.XFixFloat((__Float)oDCAmountSLE.Buffer, (byte)2) > App.XFixFloat(nParAmt, (byte)2))
		{
		  	App.MsgBox(new __Usual[] { "The reattribution amount can be no more than $" + RT.Str3(nParAmt, 12u, 2u), "Try again" });
			oDCAmountSLE.SetFocus();
			return false;
		}
		else
		{
			return true;
		}
	}

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "nClientNo", "nRelated", "dPardate", "nParAmt", "aTemArr" })]
	public virtual __Usual InitValues(params __Usual[] args ) 
	{
		int mxParameterCount = args != null ? args.Length : 0;
        __Usual nClientNo = mxParameterCount < 1 ? __Usual._NIL : args[0];
        __Usual bMyPayrollDed = mxParameterCount < 2 ? __Usual._NIL : args[1];
        __Usual dParDate = mxParameterCount < 3 ? __Usual._NIL : args[2];
        __Usual nParAmt = mxParameterCount < 4 ? __Usual._NIL : args[3];
		__Usual aTemArr = mxParameterCount < 5 ? __Usual._NIL : args[4];

		try
		{
			this.nClientNo = (uint)nClientNo;
			
			this.dParDate = (__Date)dParDate;
			
			this.nParAmt = (__Float)nParAmt;
			
			aGridArr = RT.AClone((__Array)aTemArr);
		
	        if (!RT.Empty(aGridArr))
	        {
				bMyPayrollDed = aGridArr[0, 0];
				oDCDateSLE.Buffer = aGridArr[0, 4];
				oDCAmountSLE.Buffer = aGridArr[0, 5];
			}
			else
			{
				oDCDateSLE.Buffer = dParDate;
				oDCAmountSLE.Buffer = 0;
			}
			
			if (bMyPayrollDed > 0)
			{
				oDCClientSLE.ClientNo = bMyPayrollDed;
			}
     
 			return __Usual._NIL;
		}
		finally
		{
		    if (mxParameterCount > 1)
		    {
				args[1] = bMyPayrollDed;
		    }
		}
	}

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public override __Usual SaveEdits(params __Usual[] argv ) 
	{
		if (!XValidFields())
		{
			return false;
		}
		oCCPBSave.Disable();
		oCCPBCancel.Disable();
		oDCClientSLE.Disable();
		oDCDateSLE.Disable();
		oDCAmountSLE.Disable();
		
		oDCFxHelp.Buffer = "One moment ... Saving";
				
		if (RT.Empty(aGridArr))
		{
			RT.AAdd(aGridArr, NewElement("RA"));
		}
		
		aGridArr[0, 9] = !__Usual.__InexactEquals(aGridArr[0, 0], oDCClientSLE.ClientNo) ? (byte)1 : (byte)0;
		
		// New or Changed Reattribution from Donation
		aGridArr[0, 0] = oDCClientSLE.ClientNo;
		aGridArr[0, 4] = oDCDateSLE.Buffer;
		aGridArr[0, 5] = oDCAmountSLE.Buffer;
		aGridArr[0, 7] = "RA";
					
		RT.Send(new __Usual((object)oParentWD), "UpdateMemo", aGridArr, "RA");
	
		CloseWindow();
	
		return true;
	}

}
public partial class WireInfoDiag : XDialogWindow
{

	protected XHelpText oDCFxHelp; 

	protected XTextSLE oDCWireInfoSLE;

    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { })]
	public override __Usual PostInit(params __Usual[] argv ) 
	{
		oDCWireInfoSLE.ParentFx = new __Usual((object)oDCFxHelp);

		return __Usual._NIL;
	}
	
	public virtual __Usual WireInfoSLE
	{
		get { return new __Usual((object)oDCWireInfoSLE); }
	}

}
