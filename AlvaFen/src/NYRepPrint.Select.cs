/*
 * Takes one record from oServer, decides whether it counts, and if so adds its amount to the
 * report totals. It then either merges the record into a summary row in aUnitemize or itemizes it.
 * Fields are read by name through FIELDGET. The choice between the two paths uses the day count
 * that XDCAggr returns against dCycle1.
 */
using XSharp;
using XSharp.Internal;
using XSharp.RT;
using System.Runtime.CompilerServices;
public partial class NYRepPrint : StateRepPrint
{

#region Constructors & Destructors
#endregion

#region Fields
#endregion

#region Properties
#endregion

#region Methods

[ClipperCallingConvention(new string[] { "cLoop", "oServer" })]
public virtual __Usual NYSelect(params __Usual[] args)
{
// Missing arguments become NIL under the Clipper calling convention.
int argCount = args == null ? 0 : args.Length;
__Usual cLoop = (argCount < 1 ? __Usual._NIL : args[0]);
__Usual oServer = (argCount < 2 ? __Usual._NIL : args[1]);

string cSchedule = "";
var lUseIt = true;
// A record from a branch other than GLOnBRANCHNO is skipped entirely.
if (__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._fbranch), (__Usual)ZipCodes.Functions.GLOnBRANCHNO))
{
lUseIt = false;
}
else
{
// An empty _occi skips the record, unless cLoop is "C" and _otype is "IK".
if (XSharp.RT.Functions.Empty(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._occi)) && (!__Usual.__InexactEquals(cLoop, "C") || !__Usual.__InexactEquals(XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._otype), "IK")))
{
lUseIt = false;
}
}

if (lUseIt)
{
var nAmt = (__Float)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._oamt);
cSchedule = XSharp.Core.Functions.RTrim((string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._ocat));
SchTotals(cSchedule, nAmt);
// "C" counts as a receipt; any other cLoop, including NIL, counts as a disbursement.
if (__Usual.__InexactEquals(cLoop, "C"))
{
nRcptTotal = nRcptTotal + nAmt;
}
else
{
nDisbTotal = nDisbTotal + nAmt;
}
var nDays = ZipCodes.Functions.XDCAggr(dCycle1, (__Date)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._odate), "", "P", (XUseFile)__Usual.ToObject(oServer));
// Schedule "A" under 99.01 days, or "F" under 50 days, is summarised rather than itemized; for
// example, an "F" entry 30 days from dCycle1 takes this branch.
if ((XSharp.RT.Functions.__StringEquals(cSchedule, "A") && nDays < (__Float)99.01) || (XSharp.RT.Functions.__StringEquals(cSchedule, "F") && nDays < (__Float)50))
{
var nPos = XSharp.RT.Functions.AScan(aUnitemize, new __Usual((object)new CodeBlock(new ValueConverter<__Usual, __Usual>(x1 => ((__Array)x1)[0] == (__Usual)cSchedule), " { |x| x[1] == cSchedule }")));
var lWasThere = nPos != 0;
// If no row matches the schedule, the amount stays in the totals but is neither summarised nor
// itemized.
if (lWasThere)
{
aUnitemize[(int)nPos - 1, 1] = (__Usual)((__Float)aUnitemize[(int)nPos - 1, 1] + nAmt);
// Keeps the latest date seen for the row.
if (XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._odate) > aUnitemize[(int)nPos - 1, 2])
{
aUnitemize[(int)nPos - 1, 2] = XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", FormSymbols._odate);
}

}

}
else
{
Itemize(cLoop, oServer, nDays);
PageCounter(cSchedule);
}

}

return __Usual._NIL;
}

#endregion

}
