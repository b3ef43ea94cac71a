/*
 * Splits one free-form address line into street address, city, state and ZIP code, using a ZIP
 * table (sought by code, or by state plus city) and a table of states. SeparateAll is the entry
 * point: it normalizes the text, tries to match the trailing words against the ZIP table, then
 * hands what remains to SepZip, SepState and SepCity in that order, and each of these cuts its
 * part off the end of the text and hands the shorter text back through its argument array. The
 * four result fields are instance state that all these methods read and fill, and each Sep method
 * returns early once its field is set. The constructor opens the table and Destroy closes it.
 */
using System.Linq;

#pragma warning disable 162


public class XSepCity
{
    // Fields
    protected XSharp.__Array aStates;
    protected string cAddress;
    protected string cCity;
    protected string cState;
    protected string cZip;
    /// <summary>
    /// Opened by the constructor and switched between the CODE and STATE orders. SepCity restores
    /// CODE before returning, so later seeks by ZIP still work.
    /// </summary>
    protected XUseFile ZipFile;
    /// <summary>
    /// Static scratch values written by SepState and SepZip. Because they are static, every
    /// instance shares them.
    /// </summary>
    internal static uint LastSpacePos;
    internal static uint StateMatchIndex;
    internal static uint ZipSpacePos;
    internal static uint ZipLength;
    internal static string ZipCandidate = "";

    // Properties
    public virtual XSharp.__Usual Address
    {
        // Empty strings until SeparateAll has run, and each call of SeparateAll clears them first.
        get
        {
            return (XSharp.__Usual)this.cAddress;
        }
    }

    public virtual XSharp.__Usual City
    {
        get
        {
            return (XSharp.__Usual)this.cCity;
        }
    }

    public virtual XSharp.__Usual State
    {
        get
        {
            return (XSharp.__Usual)this.cState;
        }
    }

    public virtual XSharp.__Usual Zip
    {
        get
        {
            return (XSharp.__Usual)this.cZip;
        }
    }

    // Methods
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual Destroy([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        // Closes the table the constructor opened; no other method shown here closes it.
        if (ZipFile != null)
        {
            ((VO.DataServer)ZipFile).Close();
        }
        return XSharp.__Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public XSepCity([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        // The fields are still null when the constructor starts, so these lines make all four
        // results empty strings before any call.
        cAddress = cAddress ?? "";
        cCity = cCity ?? "";
        cState = cState ?? "";
        cZip = cZip ?? "";
        ZipFile = new XUseFile("ZIP", "ZIP", true, false, 7);
        // CODE order is what the ZIP seeks in SeparateAll and SepCity rely on.
        ZipFile.SetOrder("CODE");
        this.aStates = ZipCodes.Functions.StateArr();
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cValue" })]
    public virtual XSharp.__Usual SeparateAll([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        int argslen = a != null ? a.Length : 0;
        XSharp.__Usual cValue = argslen >= 1 ? a[0] : XSharp.__Usual._NIL;
        try
        {
            XSharp.__Array aString;
            uint nCount;
            uint nLen;
            uint nStart;
            uint nStop;
            string cAddress = "";
            string cWhatCity = "";
            string cWhatState = "";

            // Clears earlier results so the early returns in the Sep methods only fire on values
            // found during this call.
            this.cAddress = XSharp.Core.Functions.Space(0u);
            cCity = XSharp.Core.Functions.Space(0u);
            cState = XSharp.Core.Functions.Space(0u);
            cZip = XSharp.Core.Functions.Space(0u);
            // Turns pairs of spaces into one in a single pass and trims both ends, then every
            // period is removed, so "St." and "St" compare alike.
            cValue = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.StrTran(cValue, XSharp.Core.Functions.Space(2u), XSharp.Core.Functions.Space(1u)));
            cValue = XSharp.RT.Functions.StrTran(cValue, ".");
            ZipFile.SetOrder("CODE");
            nLen = XSharp.Core.Functions.SLen((string)cValue);
            aString = new XSharp.__Array(new XSharp.__Usual[0]);
            nStart = 1u;
            nCount = 1u;
            // Splits on single spaces; the final word has no space after it and is added after the
            // loop. Spaces left in a row give empty elements, which the rebuild loop below skips.
            while (!(nCount > nLen))
            {
                if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3((string)cValue, nCount, 1u), XSharp.Core.Functions.Space(1u)))
                {
                    XSharp.RT.Functions.AAdd(aString, XSharp.Core.Functions.SubStr3((string)cValue, nStart, checked(nCount - nStart)));
                    nStart = checked(nCount + 1u);
                }
                nCount = checked(nCount + 1u);
            }
            XSharp.RT.Functions.AAdd(aString, XSharp.Core.Functions.SubStr2((string)cValue, nStart));
            nStop = XSharp.RT.Functions.ALen(aString);
            // Only a numeric last word of up to five characters that exists in the ZIP table
            // counts. It is padded to five characters to match the key, so "123" is sought as "123
            // ".
            if (ZipCodes.Functions.XIsNumber((string)aString[checked((int)nStop) - 1]) && XSharp.Core.Functions.SLen((string)aString[checked((int)nStop) - 1]) <= 5u && (bool)((VO.DataServer)ZipFile).Seek(XSharp.RT.Functions.PadR(aString[checked((int)nStop) - 1], 5, " "), false, false))
            {
                cZip = (string)aString[checked((int)nStop) - 1];
                // The record's city and state are kept as fallbacks in case the Sep methods find
                // none in the text.
                cWhatCity = (string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fdesc);
                cWhatState = (string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fstate);
                aString[checked((int)nStop) - 1] = XSharp.Core.Functions.Space(0u);
                // With fewer than three words there is no room for state and city words, so only
                // the ZIP is taken.
                if (!(nStop < 3u))
                {
                    // For words [..., "Town", "ST", "12345"], "ST" is checked here against the
                    // record's state and "TOWN" below against its city name. A matched word is
                    // blanked so it is not rebuilt into the address.
                    if (XSharp.__Usual.__InexactEquals(XSharp.Core.Functions.Upper((string)aString[(int)checked(nStop - 1u) - 1]), ((VO.DataServer)ZipFile).FIELDGET(FieldNames._fstate)))
                    {
                        cState = cWhatState;
                        aString[(int)checked(nStop - 1u) - 1] = XSharp.Core.Functions.Space(0u);
                    }
                    if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.Upper((string)aString[(int)checked(nStop - 2u) - 1]), XSharp.Core.Functions.Upper((string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fdesc))))
                    {
                        cCity = (string)aString[(int)checked(nStop - 2u) - 1];
                        aString[(int)checked(nStop - 2u) - 1] = XSharp.Core.Functions.Space(0u);
                    }
                }
            }
            else
            {
                cWhatCity = cWhatState = XSharp.Core.Functions.Space(0u);
            }
            // Rebuilds the remaining text from the non-empty words, each followed by one space;
            // the Sep methods trim that trailing space.
            cAddress = XSharp.Core.Functions.Space(0u);
            nCount = 1u;
            while (!(nCount > nStop))
            {
                if (!XSharp.RT.Functions.Empty(aString[checked((int)nCount) - 1]))
                {
                    cAddress = (string)((XSharp.__Usual)cAddress + (aString[checked((int)nCount) - 1] + (XSharp.__Usual)" "));
                }
                nCount = checked(nCount + 1u);
            }
            // Each Sep method writes the shortened text back into element 0 in its finally block,
            // so each call gets a fresh array and the text is read back out of it. Order matters:
            // removing the ZIP first leaves the state as the last word, and removing the state
            // leaves the city last.
            XSharp.__Usual[] refs = new XSharp.__Usual[] { cAddress };
            SepZip(refs);
            cAddress = (string)refs[0];
            refs = new XSharp.__Usual[] { cAddress };
            SepState(refs);
            cAddress = (string)refs[0];
            refs = new XSharp.__Usual[] { cAddress };
            SepCity(refs);
            cAddress = (string)refs[0];
            // The local cAddress hides the field; only here does the remaining text become the
            // Address result.
            this.cAddress = cAddress;
            // Falls back to the values from the ZIP record; both stay empty if no ZIP matched.
            if (XSharp.RT.Functions.Empty(cCity))
            {
                cCity = cWhatCity;
            }
            if (XSharp.RT.Functions.Empty(cState))
            {
                cState = cWhatState;
            }
            return XSharp.__Usual._NIL;
        }
        finally
        {
            // Hands the normalized input back through the argument, the way a by-reference
            // parameter would.
            if (argslen >= 1)
            {
                a[0] = cValue;
            }
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cValue" })]
    public virtual XSharp.__Usual SepCity([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        int argslen = a != null ? a.Length : 0;
        XSharp.__Usual cValue = argslen >= 1 ? a[0] : XSharp.__Usual._NIL;
        try
        {
            // cCity here is a local candidate; the result field is always written as this.cCity.
            string cCity = "";
            string cFinalCity = "";
            string cFirst = "";
            string cWhatCity = "";
            uint nPosit = 0;

            // Returns before the text is trimmed, so the finally block hands the argument back
            // unchanged.
            if (!XSharp.RT.Functions.Empty(this.cCity))
            {
                return (XSharp.__Usual)true;
            }
            cFinalCity = XSharp.Core.Functions.Space(0u);
            cValue = XSharp.Core.Functions.AllTrim((string)cValue);
            // Drops one trailing comma, as in "Town," before a state.
            if (XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3((string)cValue, XSharp.Core.Functions.SLen((string)cValue), 1u), ","))
            {
                cValue = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string)cValue, 1u, checked(XSharp.Core.Functions.SLen((string)cValue) - 1u)));
            }
            if (!XSharp.RT.Functions.Empty(cZip))
            {
                // Only the first five characters are sought, so "12345-6789" finds the record for
                // "12345".
                if ((bool)((VO.DataServer)ZipFile).Seek(XSharp.Core.Functions.SubStr3(cZip, 1u, 5u), false, false))
                {
                    cCity = XSharp.Core.Functions.RTrim((string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fdesc));
                }
                if (!XSharp.RT.Functions.Empty(cCity))
                {
                    // RAt gives where the last occurrence of the city name starts, first as
                    // stored, then upper-cased. With city "Town" in "12 Elm St Town" it gives 11,
                    // and the text is cut to "12 Elm St " below.
                    nPosit = XSharp.Core.Functions.RAt(cCity, (string)cValue);
                    if (nPosit == 0u)
                    {
                        nPosit = XSharp.Core.Functions.RAt(XSharp.Core.Functions.Upper(cCity), (string)cValue);
                    }
                    // If the first record's city is not in the text, every record with the same
                    // ZIP is walked until one city name occurs in the text or the code changes.
                    if (nPosit == 0u)
                    {
                        ((VO.DataServer)ZipFile).Seek(XSharp.Core.Functions.SubStr3(cZip, 1u, 5u), false, false);
                        while (!(bool)((VO.DataServer)ZipFile).EoF && XSharp.__Usual.__InexactEquals(((VO.DataServer)ZipFile).FIELDGET(FieldNames._fcode), XSharp.Core.Functions.SubStr3(cZip, 1u, 5u)))
                        {
                            cCity = XSharp.Core.Functions.RTrim((string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fdesc));
                            nPosit = XSharp.Core.Functions.RAt(cCity, (string)cValue);
                            if (nPosit == 0u)
                            {
                                nPosit = XSharp.Core.Functions.RAt(XSharp.Core.Functions.Upper(cCity), (string)cValue);
                            }
                            if (nPosit != 0u)
                            {
                                break;
                            }
                            ((VO.DataServer)ZipFile).Skip(1);
                        }
                    }
                    if (nPosit != 0u)
                    {
                        this.cCity = cCity;
                        cValue = XSharp.Core.Functions.SubStr3((string)cValue, 1u, checked(nPosit - 1u));
                    }
                }
            }
            // No match by ZIP, so the last word becomes the candidate, or the whole text when
            // there is no space.
            if (XSharp.RT.Functions.Empty(this.cCity))
            {
                nPosit = XSharp.Core.Functions.RAt(" ", (string)cValue);
                if (nPosit != 0u)
                {
                    cCity = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.SubStr2((string)cValue, nPosit));
                }
                else
                {
                    cCity = XSharp.Core.Functions.AllTrim((string)cValue);
                }
                // The lookup by state plus city needs a known state; without one the city stays
                // empty here.
                if (!XSharp.RT.Functions.Empty(cState))
                {
                    // STATE order keys are the state followed by the upper-cased city.
                    ZipFile.SetOrder("STATE");
                    if ((bool)((VO.DataServer)ZipFile).Seek(cState + XSharp.Core.Functions.Upper(cCity), false, false))
                    {
                        this.cCity = cCity;
                        // The record's ZIP code is kept so that an empty cZip can be filled at the
                        // end.
                        cFinalCity = (string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fcode);
                        cValue = XSharp.Core.Functions.SubStr3((string)cValue, 1u, nPosit > 0u ? nPosit - 1u : 0u);
                    }
                    else
                    {
                        // Retries with the previous word in front: for "12 Elm St New Town" it
                        // first tries "TOWN" and then "NEW TOWN". nPosit now points at the space
                        // before "New", and because cFirst is a prefix of the text, that position
                        // is also right in cValue.
                        cFirst = XSharp.Core.Functions.SubStr3((string)cValue, 1u, nPosit > 0u ? nPosit - 1u : 0u);
                        nPosit = XSharp.Core.Functions.RAt(" ", cFirst);
                        cCity = XSharp.Core.Functions.SubStr2(cFirst, checked(nPosit + 1u)) + " " + cCity;
                        if ((bool)((VO.DataServer)ZipFile).Seek(cState + XSharp.Core.Functions.Upper(cCity), false, false))
                        {
                            this.cCity = cCity;
                            cFinalCity = (string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fcode);
                            cValue = XSharp.Core.Functions.SubStr3((string)cValue, 1u, nPosit > 0u ? nPosit - 1u : 0u);
                        }
                        else
                        {
                            // The last try converts the first part of the two-word candidate with
                            // ReverseAbbrv and puts the last word back on. RAt always finds at
                            // least the space inserted above, so the subtraction stays at zero or
                            // above. On a match, this.cCity keeps the words as written, not the
                            // converted form.
                            cWhatCity = ZipCodes.Functions.ReverseAbbrv(XSharp.Core.Functions.SubStr3(cCity, 1u, checked(XSharp.Core.Functions.RAt(" ", cCity) - 1u)));
                            if (!XSharp.RT.Functions.Empty(cWhatCity))
                            {
                                cWhatCity = cWhatCity + " " + XSharp.Core.Functions.SubStr2(cCity, checked(XSharp.Core.Functions.RAt(" ", cCity) + 1u));
                            }
                            if ((bool)((VO.DataServer)ZipFile).Seek(cState + XSharp.Core.Functions.Upper(cWhatCity), false))
                            {
                                this.cCity = cCity;
                                cFinalCity = (string)((VO.DataServer)ZipFile).FIELDGET(FieldNames._fcode);
                                cValue = XSharp.Core.Functions.SubStr3((string)cValue, 1u, nPosit > 0u ? nPosit - 1u : 0u);
                            }
                        }
                    }
                    // Puts the table back in CODE order, which the ZIP seeks in this class expect.
                    ZipFile.SetOrder("CODE");
                }
            }
            // Takes the ZIP from the matched city record only when the text had none.
            if (XSharp.RT.Functions.Empty(cZip) && !XSharp.RT.Functions.Empty(cFinalCity))
            {
                cZip = cFinalCity;
            }
            return XSharp.__Usual._NIL;
        }
        finally
        {
            if (argslen >= 1)
            {
                a[0] = cValue;
            }
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cValue" })]
    public virtual XSharp.__Usual SepState([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        int argslen = a != null ? a.Length : 0;
        XSharp.__Usual cValue = argslen >= 1 ? a[0] : XSharp.__Usual._NIL;
        try
        {
            string cString = "";

            if (!XSharp.RT.Functions.Empty(cState))
            {
                return (XSharp.__Usual)true;
            }
            cValue = XSharp.Core.Functions.AllTrim((string)cValue);
            // Takes the last word, or the whole text when there is no space, because RAt then
            // gives 0 and SubStr2 starts at position 1.
            LastSpacePos = XSharp.Core.Functions.RAt(" ", (string)cValue);
            cString = XSharp.Core.Functions.SubStr2((string)cValue, checked(LastSpacePos + 1u));
            // A two-character word is compared with column one of each state row. AScan returns a
            // 1-based row index, or 0 when nothing matches.
            StateMatchIndex = XSharp.Core.Functions.SLen(cString) != 2u ? 0u : XSharp.RT.Functions.AScan(aStates, XSharp.__Usual.FromObject(new CodeBlock(new OneArgDelegate<XSharp.__Usual, XSharp.__Usual>(x =>
            {
                return (XSharp.__Usual)(((XSharp.IIndexer)x)[0] == (XSharp.__Usual)XSharp.Core.Functions.Upper(cString));
            }), " { |x| x[1] == Upper( cString) }")));
            // If the word is not two characters long or no code matched, it is compared with
            // column two instead.
            if (StateMatchIndex == 0u)
            {
                StateMatchIndex = XSharp.RT.Functions.AScan(aStates, XSharp.__Usual.FromObject(new CodeBlock(new OneArgDelegate<XSharp.__Usual, XSharp.__Usual>(x =>
                {
                    return (XSharp.__Usual)(((XSharp.IIndexer)x)[1] == (XSharp.__Usual)XSharp.Core.Functions.Upper(cString));
                }), " { |x| x[2] == Upper( cString) }")));
            }
            if (StateMatchIndex != 0u)
            {
                // The result is always the column-one value. The matched word's length is cut from
                // the end, so "12 Elm St Town ST" becomes "12 Elm St Town".
                cState = (string)aStates[checked((int)StateMatchIndex) - 1, 0];
                cValue = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string)cValue, 1u, checked(XSharp.Core.Functions.SLen((string)cValue) - XSharp.Core.Functions.SLen(cString))));
            }
            return (XSharp.__Usual)(!XSharp.RT.Functions.Empty(cState));
        }
        finally
        {
            if (argslen >= 1)
            {
                a[0] = cValue;
            }
        }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "cValue" })]
    public virtual XSharp.__Usual SepZip([System.Runtime.CompilerServices.CompilerGenerated] params XSharp.__Usual[] a)
    {
        int argslen = a != null ? a.Length : 0;
        XSharp.__Usual cValue = argslen >= 1 ? a[0] : XSharp.__Usual._NIL;
        try
        {
            if (!XSharp.RT.Functions.Empty(cZip))
            {
                return (XSharp.__Usual)true;
            }
            cValue = XSharp.Core.Functions.RTrim((string)cValue);
            // Without a space nothing is taken, so text that is only a ZIP leaves cZip empty.
            ZipSpacePos = XSharp.Core.Functions.RAt(" ", XSharp.Core.Functions.RTrim((string)cValue));
            if (ZipSpacePos != 0u)
            {
                ZipCandidate = XSharp.Core.Functions.SubStr2((string)cValue, checked(ZipSpacePos + 1u));
                ZipLength = XSharp.Core.Functions.SLen(ZipCandidate);
                // Accepts a numeric last word of 5, 9 or 10 characters, where 10 characters also
                // needs a hyphen at position 6.
                if ((ZipLength == 5u || ZipLength == 10u || ZipLength == 9u) && ZipCodes.Functions.XIsNumber(ZipCandidate))
                {
                    if (ZipLength == 5u)
                    {
                        cZip = ZipCandidate;
                    }
                    else if (ZipLength == 10u && XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3(ZipCandidate, 6u, 1u), "-"))
                    {
                        cZip = ZipCandidate;
                    }
                    else if (ZipLength == 9u)
                    {
                        // Nine digits are split 5 plus 4, so "123456789" becomes "12345-6789".
                        cZip = XSharp.Core.Functions.SubStr3(ZipCandidate, 1u, 5u) + "-" + XSharp.Core.Functions.SubStr2(ZipCandidate, 6u);
                    }
                    // The candidate is cut from the text whenever the length and number test
                    // passed.
                    cValue = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string)cValue, 1u, checked(XSharp.Core.Functions.SLen((string)cValue) - XSharp.Core.Functions.SLen(ZipCandidate))));
                }
            }
            return (XSharp.__Usual)(!XSharp.RT.Functions.Empty(cZip));
        }
        finally
        {
            if (argslen >= 1)
            {
                a[0] = cValue;
            }
        }
    }
}
