/*
 * A password dialog that counts OK presses, has CheckPassWord set a result code in nRetCode, and
 * acts on that code. Code 1 closes the dialog. Code 0 shows a retry message for the first two
 * failures and closes with a denial on the third. Cancel sets code 2 and closes. PostInit resets
 * the attempt counter, and RetCode and PassNum expose the byte fields as usuals.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;

#pragma warning disable 1591

namespace ZipCodes
{
	public partial class PassWordWindow : XSDialogWindow
	{

		protected XTextSLE PasswordEntry;

		protected XPushButton OkButton;

		protected XPushButton oCCPBCANCEL;

		protected XHelpText oDCFxInfo;

		/// <summary>
		/// Return code: PBOK treats 0 as a rejected password and 1 as accepted, and PBCANCEL sets
		/// 2.
		/// </summary>
		protected byte nRetCode = 0;			
		protected byte nPassNum = 0;
		/// <summary>
		/// Counts OK presses since PostInit.
		/// </summary>
		protected byte nTimeOut	= 0;
	
		public virtual __Usual PassNum 
		{ 
			get{ return nPassNum;}
			// The setter casts the usual to byte, so the stored value must fit a byte.
			set{ nPassNum = (byte)value;}
		}
		
		public virtual __Usual RetCode		
		{
			get{return nRetCode;}
			set{nRetCode = (byte)value;}
		}
	
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual CheckPassWord(params __Usual[] args)
	{
		nRetCode = 1;
		return XSharp.Core.Functions.Space(1);
	}

        [ClipperCallingConvention(new string[] { "nParAct" })]
        public virtual __Usual EnableDisableControls(params __Usual[] args)  // screenDisable (0) / screenEnable (1) flag
        {
            __Usual nParAct = ((args == null || args.Length < 1 ? __Usual._NIL : args[0]));
            // A value of 0 disables the three controls, and any other value enables them.
            if (nParAct == 0)
            {
                PasswordEntry.Disable();
                OkButton.Disable();
                oCCPBCANCEL.Disable();
            }
            else
            {
                PasswordEntry.Enable();
                OkButton.Enable();
                oCCPBCANCEL.Enable();
            }
            return __Usual._NIL;
        }

		[ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBCANCEL(params __Usual[] args)	
		{	
			nRetCode = 2;
			CloseWindow();
			return __Usual._NIL;
		}

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual PBOK(params __Usual[] args)
        {

            // The counter goes up before the check, so failed presses 1 and 2 allow a retry and
            // the third failed press denies access.
            nTimeOut++;
            CheckPassWord();

            if (nRetCode == 1)
            {
                CloseWindow();
                return __Usual._NIL;
            }

            if (nRetCode == 0)
            {

                if (nTimeOut < 3)
                {

                    Functions.ShortBeep();
                    // The controls stay disabled through the two-second message, so no press lands
                    // while it is shown.
                    EnableDisableControls(0);
                    oDCFxInfo.Buffer = "Incorrect Password .. Try Again";
                    Functions.XDelayBySeconds(2);
                    oDCFxInfo.Buffer = XSharp.Core.Functions.Space(0);
                    PasswordEntry.Buffer = XSharp.Core.Functions.Space(0);
                    EnableDisableControls(1);
                    PasswordEntry.SetFocus();
                }
                else
                {

                    Functions.ShortBeep();
                    EnableDisableControls(0);
                    oDCFxInfo.Buffer = "Access Denied";
                    Functions.XDelayBySeconds(2);
                    CloseWindow();
                    return __Usual._NIL;
                }

            }

            // Any other code falls through here and leaves the dialog open.
            return __Usual._NIL;
        }

		[ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
		public override __Usual PostInit(params __Usual[] args)
		{ 
			// Each showing starts the attempt count from zero.
			nTimeOut	= 0;
			PasswordEntry.SetFocus();
			return __Usual._NIL;
		}
	}	
}
