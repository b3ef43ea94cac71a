/*
 * Maps a padded category code to a two-letter schedule code and adds amounts into running category
 * totals on this print class. SelectSched picks its code tables from global state: a field of
 * GLOoIVBRANCH, the GLOlPRESCAND flag and GLOcCMTETYPE. SplitVars works only from its arguments
 * and the passed record object, and it changes the Total fields. The two methods share no state,
 * so they can be called in either order.
 */
using XSharp;
using XSharp.Internal;
using VO;
using static XSharp.Core.Functions;

public partial class FECPrintBase : XPrintBase
{
	internal static string ScratchTy = "";
	internal static string ScratchTz = "";
	internal static string DescriptionBuffer = "";
	internal static string ResultBuffer = "";
	internal static string ElectionCodeBuffer = "";

	// Methods
	[ClipperCallingConvention(new string[] { "cCat" })]
	public virtual __Usual SelectSched(params __Usual[] args)
	{
		// Missing arguments become NIL, so a call with no arguments still runs; the Instr tests
		// below then cast NIL to string.
		__Usual cCat = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		string cSched = "";
		// Two spaces is the result whenever no table or single code below matches.
		cSched = Space(2);
		// The inexact comparison against "F" chooses the first pair of tables; any other field
		// value falls through to the second set of rules.
		if (__Usual.__InexactEquals(((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FormSymbols._f20fed), "F"))
		{
			if (!ZipCodes.Functions.GLOlPRESCAND)
			{
				// Instr is a substring test over five-character slots, so the code must be padded
				// to match a whole slot, e.g. "13A  " is found in this list and yields "SA".
				if (Instr((string)cCat, "11AI 11B  11C  11D  12   13   13A  13B  14   15   "))
				{
					cSched = "SA";
				}
				else if (Instr((string)cCat, "17   18   19A  19B  20A  20B  20C  21   "))
				{
					cSched = "SB";
				}
			}
			else
			{
				// With GLOlPRESCAND set, a different pair of tables applies; for example "18   "
				// gives "SA" here but "SB" when the flag is clear.
				if (Instr((string)cCat, "16   17AI 17A  17B  17C  17D  18   20A  20B  20C  21   "))
				{
					cSched = "SA";
				}
				else if (Instr((string)cCat, "23   24   25   26   27A  27B  28A  28B  28C  29   "))
				{
					cSched = "SB";
				}
			}
		}
		else
		{
			if (Instr((string)cCat, "11AI 11B  11C  12   13   14   15   16   17   "))
			{
				cSched = "SA";
			}
			else if (Instr((string)cCat, "21B  22   23   26   27   28A  28B  28C  29   30B  "))
			{
				cSched = "SB";
			}
			else if (__Usual.__InexactEquals(cCat, "X18  "))
			{
				cSched = "H3";
			}
			else if (__Usual.__InexactEquals(cCat, "21A  "))
			{
				cSched = "H4";
			}
			else if (__Usual.__InexactEquals(cCat, "30A"))
			{
				// "30A" is compared without padding, so under inexact comparison any code that
				// begins with "30A" reaches this branch.
				cSched = "H6";
			}
			else if (__Usual.__InexactEquals(cCat, "24   "))
			{
				cSched = "SE";
			}
			else if (__Usual.__InexactEquals(cCat, "25   "))
			{
				// "25   " yields "SF" only when GLOcCMTETYPE occurs inside "OYSG", e.g. "Y";
				// otherwise the result stays two spaces.
				if (Instr(ZipCodes.Functions.GLOcCMTETYPE, "OYSG"))
				{
					cSched = "SF";
				}
			}
		}
		return cSched;
	}

	[ClipperCallingConvention(new string[] { "cLoop", "cCat", "nTemAmt", "oXopn" })]
	public virtual __Usual SplitVars(params __Usual[] args)
	{
		__Usual cLoop = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
		__Usual cCat = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
		__Usual nTemAmt = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
		__Usual oXopn = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
		// At most one category total gets nTemAmt, and a code that is not listed leaves all of
		// them unchanged.
		if (__Usual.__InexactEquals(cCat, "11A  "))
		{
			Total11A = (__Float)((__Usual)Total11A + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "11AI "))
		{
			Total11AI = (__Float)((__Usual)Total11AI + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "11B  "))
		{
			Total11B = (__Float)((__Usual)Total11B + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "11C  "))
		{
			Total11C = (__Float)((__Usual)Total11C + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "11D  "))
		{
			Total11D = (__Float)((__Usual)Total11D + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "12   "))
		{
			Total12 = (__Float)((__Usual)Total12 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "13   "))
		{
			Total13 = (__Float)((__Usual)Total13 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "13A  "))
		{
			Total13A = (__Float)((__Usual)Total13A + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "13B  "))
		{
			Total13B = (__Float)((__Usual)Total13B + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "14   "))
		{
			Total14 = (__Float)((__Usual)Total14 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "15   "))
		{
			Total15 = (__Float)((__Usual)Total15 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "16   "))
		{
			Total16 = (__Float)((__Usual)Total16 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "17   "))
		{
			Total17 = (__Float)((__Usual)Total17 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "18   "))
		{
			Total18 = (__Float)((__Usual)Total18 + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "19A  "))
		{
			Total19A = (__Float)((__Usual)Total19A + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "19B  "))
		{
			Total19B = (__Float)((__Usual)Total19B + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "20A  "))
		{
			Total20A = (__Float)((__Usual)Total20A + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "20B  "))
		{
			Total20B = (__Float)((__Usual)Total20B + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "20C  "))
		{
			Total20C = (__Float)((__Usual)Total20C + nTemAmt);
		}
		else if (__Usual.__InexactEquals(cCat, "21   "))
		{
			Total21 = (__Float)((__Usual)Total21 + nTemAmt);
		}
		// This check runs separately from the chain above, so in the "C" loop a record with type
		// "IK" and category "11" also adds the amount to Total17.
		if (__Usual.__InexactEquals(cLoop, "C")
			&& __Usual.__InexactEquals(XSharp.RT.Functions.Send(oXopn, "FIELDGET", FormSymbols._otype), "IK")
			&& __Usual.__InexactEquals(XSharp.RT.Functions.Send(oXopn, "FIELDGET", FormSymbols._ocat), "11"))
		{
			Total17 = (__Float)((__Usual)Total17 + nTemAmt);
		}
		// Returns NIL; callers use this method only for its effect on the totals.
		return __Usual._NIL;
	}
}
