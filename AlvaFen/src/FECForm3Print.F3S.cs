/*
 * Writes one F3S record as a single text line to the already open file handle pHandle. The record
 * holds a tag, the communication ID, two dates read from the parent window, and then a fixed
 * series of monetary totals. Every field ends with character 28 as a separator except the last,
 * which ends with CR LF. The record is positional, so a reader finds each value only by its place
 * in the line. The Total fields, YECONTS and YEDISB must be filled before the call, because this
 * method only formats and writes them.
 */
#pragma warning disable 1591
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.IO;
using global::System.Text;
using global::XSharp;

unsafe partial class FECForm3Print : FECPrintBase
{
    /// <summary>
    /// Returns NIL, and the body never reads the declared parameter name. Every write goes through
    /// FWrite, and its result is never checked.
    /// </summary>
    [XSharp.Internal.ClipperCallingConventionAttribute(new string[] { "cFECFileName" })]
    public virtual XSharp.__Usual FECF3S(params XSharp.__Usual[] x)
    {
        XSharp.Core.Functions.FWrite(pHandle,"F3S"+XSharp.Core.Functions.Chr(28)); // Kennung für Inhalt
        XSharp.Core.Functions.FWrite(pHandle,cCommID+XSharp.Core.Functions.Chr(28));                      // CommID
        // Reads the date buffer of ElDateSLE on the parent window's FECTab1 late-bound by name,
        // and DToS writes it as an eight-digit year-month-day string. Renaming either control
        // therefore fails only at run time, not at compile time.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.RT.Functions.DToS((XSharp.__Date)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD,"FECTab1")),"ElDateSLE")),"Buffer")) +XSharp.Core.Functions.Chr(28)) ;
        // Writes the same date plus one day, and date arithmetic rolls over month and year ends.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.RT.Functions.DToS((XSharp.__Date)(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD,"FECTab1")),"ElDateSLE")),"Buffer")+1))+XSharp.Core.Functions.Chr(28)) ;
     
        // Str3 formats each amount to width 12 with 2 decimals, and LTrim then drops the leading
        // padding, so 1234.5 is written as 1234.50. This field is the sum of the five 11-series
        // totals.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11AI+Total11A+Total11B+Total11C+Total11D,12,2))+XSharp.Core.Functions.Chr(28));
        // Writes the sum of the three 20-series totals.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total20A+Total20B+Total20C,12,2))+XSharp.Core.Functions.Chr(28));
        // Writes the net of the two sums above, so 11-series totals of 500 and 20-series totals of
        // 120 give 380.00. Both sums are computed again from the totals rather than taken from the
        // strings already written.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11AI+Total11A+Total11B+Total11C+Total11D-(Total20A+Total20B+Total20C),12,2))+XSharp.Core.Functions.Chr(28));
        // Total17, Total14 and their difference follow. Both values appear again further down, and
        // those repeats must stay so that every later position keeps its place.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total17,12,2))+XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total14,12,2))+XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total17-Total14,12,2))+XSharp.Core.Functions.Chr(28));
        // From here each component is written on its own, and each group is followed by its
        // subtotal.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11AI,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11A ,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11A+Total11AI ,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11B ,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11C,12,2))  +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11D ,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total11A+Total11AI+Total11B+Total11C+Total11D,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total12 ,12,2))  +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total13A,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total13B,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total13A+Total13B,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total14,12,2))  +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total15,12,2))  +XSharp.Core.Functions.Chr(28));
        // YECONTS sits between Total15 and Total17, and inserting or moving any field here shifts
        // every field after it.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(YECONTS,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total17,12,2))  +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total18,12,2))  +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total19A,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total19B,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total19A+Total19B,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total20A,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total20B,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total20C,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total20A+Total20B+Total20C,12,2)) +XSharp.Core.Functions.Chr(28));
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(Total21,12,2))  +XSharp.Core.Functions.Chr(28));
        // Last field, which ends with CR LF instead of the separator and so closes the record
        // line.
        XSharp.Core.Functions.FWrite(pHandle,XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str3(YEDISB,12,2)) +XSharp.Core.Functions.Chr(13)+XSharp.Core.Functions.Chr(10) ) ;
        return XSharp.__Usual._NIL;
    }
}
