/*
 * Holds progress data for a reading process: a timeout, a progress flag, and the current record
 * position and count. Transform substitutes the position and count into message text.
 */
using System;
using XSharp;
using VO;
using XSharp.RDD;

namespace solreTor.bBrowser
{
	public class bInfoInReadProcess  
	{
		protected UInt32 iTimeoutInfoShow;
		protected Boolean lProgressEnabled;
		/// <summary>
		/// Kept as USUAL values and trimmed into text by Transform.
		/// </summary>
		protected __Usual uRecPos;
		protected __Usual uRecCount;

		public virtual bool ProgressEnabled
		{
			get
			{
                return this.lProgressEnabled ; 
			}
			set
			{
                bool vv = value;
                this.lProgressEnabled = vv;
			}
		}

		public virtual XSharp.__Usual RecCount
		{
			get
			{
                return this.uRecCount ; 
			}
			set
			{
                __Usual vv = value;
                this.uRecCount = vv;
			}
		}

		public virtual XSharp.__Usual RecPos
		{
			get
			{
                return this.uRecPos ; 
			}
			set
			{
                __Usual vv = value;
                this.uRecPos = vv;
			}
		}

		public virtual uint TimeoutInfoShow
		{
			get
			{
                return this.iTimeoutInfoShow ;
			}
			set
			{
                uint vv = value;
                this.iTimeoutInfoShow = vv;
			}
		}

		/// <summary>
		/// A non-numeric timeout gives 0, and a non-logical progress flag gives true.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"iTimeoutInfoShow","lProgressEnabled"})]
        public bInfoInReadProcess([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual iTimeoutInfoShow = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;
            __Usual lProgressEnabled = nArgCount >= 2 ? args[1] : XSharp.__Usual._NIL;

            if (XSharp.RT.Functions.IsNumeric(iTimeoutInfoShow))
            {
                this.TimeoutInfoShow = (uint) iTimeoutInfoShow;
            }
            else
            {
                this.TimeoutInfoShow = 0;
            }
            
            
            if (XSharp.RT.Functions.IsLogic(lProgressEnabled))
            {
                this.ProgressEnabled = (bool) lProgressEnabled;
            }
            else
            {
                this.ProgressEnabled = true;
            }

         }

		/// <summary>
		/// Replaces %RecPos% and %RecCount% in a string; with RecPos 5 and RecCount 120, "Record
		/// %RecPos% of %RecCount%" becomes "Record 5 of 120". Values that are not strings are
		/// returned unchanged.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"uValue"})]
public virtual XSharp.__Usual Transform([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual uValue = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;

			try
			{
				if ( XSharp.RT.Functions.IsString( uValue) )
				{
					uValue = welveDor.Functions.bStrTran( (string) uValue, "%RecPos%", XSharp.RT.Functions.NTrim( this.RecPos), false);
					uValue = welveDor.Functions.bStrTran( (string) uValue, "%RecCount%", XSharp.RT.Functions.NTrim( this.RecCount), false);
				}
				
				return uValue;
             }
           finally
           {
               // Writes the transformed value back into the caller's argument slot.
               if (nArgCount >= 1)
               {
                   args[0] = uValue;
               }

           }
         }
	}
}
