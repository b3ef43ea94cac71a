/*
 * Moves the record pointer of an in-memory table held in arrays. In natural order (iOrderNo 0) the
 * pointer is a record number from 1 to iLastRec. With an active order it works on a row of
 * auOrder: column 7 holds key entries of record number and key value, column 5 the current key
 * position and column 6 the key count. GoTop and GoBottom land on the first or last entry, or seek
 * the bound values in columns 9 and 10, then call __Skip when the landed record is a hidden
 * deleted one or fails the filter. __Seek scans keys in order under those bounds, and GoTo and
 * Seek turn the resulting record back into a key position through OrderKeyNoToRecord; past-the-end
 * is record iLastRec + 1 with AtEof set.
 */
using VO;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace solreTor.bServer
{
    // it actually does work, it emulates a DataServer in memory
    public partial class bArrayServer : DataServer
    {
        /// <summary>
        /// Positions on the last visible record and always returns true, even when the table or
        /// order is empty.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __GoBottom(params __Usual[] o)
        {
            if (iOrderNo == 0)
            {
                // With iLastRec 0 the pointer is parked on record 1 with both flags set, whereas
                // the ordered branch uses iLastRec + 1 for an empty order.
                iRecNo = iLastRec;
                if (iLastRec == 0)
                {
                    AtBof = true;
                    AtEof = true;
                    iRecNo = 1;
                }
                else
                {
                    AtBof = false;
                    AtEof = false;
                    // Record n is alDeleted[n - 1]. A deleted record hidden by IsDeletedInScope,
                    // or one the filter rejects, is left by skipping backwards so __Skip finds the
                    // nearest acceptable record before it.
                    if (!(bool)IsDeletedInScope() && (bool)alDeleted[iRecNo - 1])
                    {
                        __Skip(-1);
                    }
                    else if (!Empty(uFilter))
                    {
                        // Relations are updated with the synchronize symbol before the filter
                        // block runs; the block receives this server plus the five stored filter
                        // arguments.
                        __UpdateRelations(SymbolTable._synchronize);
                        if (!(bool)XSharp.RT.Functions.Eval(uFilter, new __Usual((object)this), auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4]))
                        {
                            __Skip(-1);
                        }
                    }
                }
            }
            else
            {
                // An order with no keys has nothing to land on: key position 1, record iLastRec +
                // 1, both flags set.
                if (__Usual.__InexactEquals(auOrder[(int)iOrderNo - 1, 6], 0))
                {
                    auOrder[(int)iOrderNo - 1, 5] = 1;
                    iRecNo = iLastRec + 1;
                    AtBof = true;
                    AtEof = true;
                }
                else if (__Usual.__InexactNotEquals(auOrder[(int)iOrderNo - 1, 10], __Usual._NIL))
                {
                    // The column 10 value, which __Seek uses as its upper bound, is sought with
                    // soft seek and lLast both true, so the scan keeps going past the first match.
                    __Seek(auOrder[(int)iOrderNo - 1, 10], true, true);
                }
                else
                {
                    // Otherwise the position becomes the key count and the record comes from that
                    // last entry; with 4 keys, entry index 3 of column 7 supplies the record
                    // number.
                    auOrder[(int)iOrderNo - 1, 5] = auOrder[(int)iOrderNo - 1, 6];
                    iRecNo = (int)auOrder[new int[] { (int)iOrderNo - 1, 7, (int)auOrder[(int)iOrderNo - 1, 6] - 1, 0 }];
                    AtBof = false;
                    AtEof = false;
                    if (!(bool)IsDeletedInScope() && (bool)alDeleted[iRecNo - 1])
                    {
                        __Skip(-1);
                    }
                    else if (!Empty(uFilter))
                    {
                        __UpdateRelations(SymbolTable._synchronize);
                        if (!(bool)XSharp.RT.Functions.Eval(uFilter, new __Usual((object)this), auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4]))
                        {
                            __Skip(-1);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the requested number lies within 1..iLastRec; the pointer moves
        /// even when it does not, and no deleted or filter check is made.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iRecNo" })]
        public virtual __Usual __GoTo(params __Usual[] o)
        {
            int nArgs = o != null ? o.Length : 0;
            __Usual or_Rec = nArgs >= 1 ? o[0] : __Usual._NIL;

            AtBof = false;
            AtEof = false;

            bool state = false;
            if (iOrderNo == 0)
            {
                iRecNo = (int)or_Rec;
                // With iLastRec 10, GoTo(0) gives record 1 with AtBof and GoTo(15) gives record 11
                // with AtEof, both returning false. With iLastRec 0 every value ends on record 1
                // with AtEof, plus AtBof when it is below 1.
                if (iRecNo < 1)
                {
                    iRecNo = 1;
                    AtBof = true;
                }
                if (iRecNo > iLastRec)
                {
                    iRecNo = iLastRec + 1;
                    AtEof = true;
                }
                if (or_Rec >= (__Usual)1 && or_Rec <= (__Usual)iLastRec)
                {
                    state = true;
                }
            }
            else
            {
                // In an order the argument goes through OrderKeyNoToRecord; a result above zero is
                // the key position whose entry supplies the record, while zero leaves the pointer
                // one past the last key at EOF.
                auOrder[(int)iOrderNo - 1, 5] = OrderKeyNoToRecord((__Usual)iOrderNo, or_Rec);
                if (auOrder[(int)iOrderNo - 1, 5] > (__Usual)0)
                {
                    iRecNo = (int)auOrder[new int[] { (int)iOrderNo - 1, 7, (int)auOrder[(int)iOrderNo - 1, 5] - 1, 0 }];
                    state = true;
                }
                else
                {
                    auOrder[(int)iOrderNo - 1, 5] = auOrder[(int)iOrderNo - 1, 6] + (__Usual)1;
                    iRecNo = iLastRec + 1;
                    AtEof = true;
                }
            }
            return state;
        }

        /// <summary>
        /// Mirror of __GoBottom: lands on record 1 or the first key and steps forward with
        /// __Skip(1) past a hidden deleted or filtered record; always returns true.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __GoTop(params __Usual[] o)
        {
            if (iOrderNo == 0)
            {
                iRecNo = 1;
                if (iLastRec == 0)
                {
                    AtBof = true;
                    AtEof = true;
                }
                else
                {
                    AtBof = false;
                    AtEof = false;
                    if (!(bool)IsDeletedInScope() && (bool)alDeleted[iRecNo - 1])
                    {
                        __Skip(1);
                    }
                    else if (!Empty(uFilter))
                    {
                        __UpdateRelations(SymbolTable._synchronize);
                        if (!(bool)XSharp.RT.Functions.Eval(uFilter, new __Usual((object)this), auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4]))
                        {
                            __Skip(1);
                        }
                    }
                }
            }
            else
            {
                if (__Usual.__InexactEquals(auOrder[(int)iOrderNo - 1, 6], 0))
                {
                    auOrder[(int)iOrderNo - 1, 5] = 1;
                    iRecNo = iLastRec + 1;
                    AtBof = true;
                    AtEof = true;
                }
                else if (__Usual.__InexactNotEquals(auOrder[(int)iOrderNo - 1, 9], __Usual._NIL))
                {
                    // The column 9 value, which __Seek uses as its lower bound, is sought with
                    // soft seek on and lLast left to default to false.
                    __Seek(auOrder[(int)iOrderNo - 1, 9], true);
                }
                else
                {
                    auOrder[(int)iOrderNo - 1, 5] = 1;
                    iRecNo = (int)auOrder[new int[] { (int)iOrderNo - 1, 7, 0, 0 }];
                    AtBof = false;
                    AtEof = false;
                    if (!(bool)IsDeletedInScope() && (bool)alDeleted[iRecNo - 1])
                    {
                        __Skip(1);
                    }
                    else if (!Empty(uFilter))
                    {
                        __UpdateRelations(SymbolTable._synchronize);
                        if (!(bool)XSharp.RT.Functions.Eval(uFilter, new __Usual((object)this), auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4]))
                        {
                            __Skip(1);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the server is not at EOF after __Eval has run the search.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })]
        public virtual __Usual __Locate(params __Usual[] o)
        {
            int nArgs = o != null ? o.Length : 0;
            __Usual uForBlock = nArgs >= 1 ? o[0] : __Usual._NIL;
            __Usual uWhileBlock = nArgs >= 2 ? o[1] : __Usual._NIL;
            __Usual or_Scope = nArgs >= 3 ? o[2] : __Usual._NIL;

            bool lOk = false;
            __Usual uFor, uWhile;
            uint ui = 0;
            bool lScope = false;

            if (IsNil(uForBlock))
            {
                // A missing condition becomes a block that always yields true.
                uFor = new __Usual((object)new CodeBlock2(new Producer<__Usual>(() => true), " {|| True}"));
            }
            else if (IsString(uForBlock))
            {
                // A string condition is compiled into a block taking the server, so expression
                // text X becomes {|Server|X} and may refer to Server.
                uFor = Evaluate((string)((__Usual)"{|Server|" + uForBlock + (__Usual)"}"));
            }
            else
            {
                uFor = uForBlock;
            }

            if (IsNil(uWhileBlock))
            {
                uWhile = new __Usual((object)new CodeBlock2(new Producer<__Usual>(() => true), " {|| True}"));
            }
            else
            {
                // Supplying a while condition turns on lScope, which makes the search start at the
                // next record instead of the current one.
                lScope = true;
                if (IsString(uWhileBlock))
                {
                    uWhile = Evaluate((string)((__Usual)"{|Server|" + uWhileBlock + (__Usual)"}"));
                }
                else
                {
                    uWhile = uWhileBlock;
                }
            }

            if (!IsNil(or_Scope))
            {
                // A numeric scope is passed to __Eval as the count ui; any other non-NIL scope is
                // read as a logical and replaces the lScope value set from the while condition.
                if (IsNumeric(or_Scope))
                {
                    ui = (uint)or_Scope;
                }
                else
                {
                    lScope = (bool)or_Scope;
                }
            }

            if (lScope)
            {
                // Scoped searches begin one record on, so the current record is not tested again.
                __Skip(1);
            }

            // The action block only returns true; the for and while blocks, count and scope flag
            // decide where __Eval leaves the pointer.
            __Eval(new __Usual((object)new CodeBlock2(new Producer<__Usual>(() => true), "{|| True}")), uFor, uWhile, ui, lScope, true, false);
            if (!(bool)EoF)
            {
                lOk = true;
            }
            return lOk;
        }

        /// <summary>
        /// Does nothing beyond returning the server itself.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __NotifyBufferFlush(params __Usual[] o)
        {
            return new __Usual((object)this);
        }

        [ClipperCallingConvention(new string[] { "uValue", "lSoftSeek", "lLast" })]
        public virtual __Usual __Seek(params __Usual[] o)
        {
            bool lSoftSeek = false;
            int nArgs = o != null ? o.Length : 0;
            __Usual uSeekValue = nArgs >= 1 ? o[0] : __Usual._NIL;
            __Usual uSoft = nArgs >= 2 ? o[1] : __Usual._NIL;
            __Usual uLast = nArgs >= 3 ? o[2] : __Usual._NIL;

            bool lFound;
            __Usual uValue, uOrderValue, uNextValue;
            bool lIsDeleted, lAscending;
            int nKey, nKeyCount;
            int nLastRec;
            try
            {
                // Natural order has no keys to search, so the seek fails at once; the finally
                // block still runs.
                if (iOrderNo == 0)
                {
                    return false;
                }

                if (IsNil(uSoft))
                {
                    // A NIL soft-seek flag takes the global SetSoftSeek setting and a NIL lLast
                    // becomes false.
                    uSoft = XSharp.Core.Functions.SetSoftSeek();
                }
                if (IsNil(uLast))
                {
                    uLast = false;
                }
                AtBof = false;
                AtEof = false;
                // lIsDeleted is true when deleted records count as visible; column 4 gives the
                // sort direction, columns 9 and 10 the lower and upper bounds, column 6 the key
                // count.
                lIsDeleted = (bool)IsDeletedInScope();
                lAscending = (bool)auOrder[(int)iOrderNo - 1, 4];
                uNextValue = auOrder[(int)iOrderNo - 1, 9];
                uOrderValue = auOrder[(int)iOrderNo - 1, 10];
                lFound = false;
                // nLastRec starts one past the last record and later holds the record of the
                // previously visited key, which is where lLast seeks return to when a later key
                // ends the scan.
                nLastRec = iLastRec + 1;
                nKeyCount = (int)auOrder[(int)iOrderNo - 1, 6];
                for (nKey = 1; nKey <= nKeyCount; nKey++)
                {
                    // iRecNo follows each key's record during the scan, so a break leaves the
                    // pointer on the key that stopped it unless a branch overrides it.
                    iRecNo = (int)auOrder[new int[] { (int)iOrderNo - 1, 7, nKey - 1, 0 }];
                    if (!(bool)alDeleted[iRecNo - 1] || lIsDeleted)
                    {
                        uValue = auOrder[new int[] { (int)iOrderNo - 1, 7, nKey - 1, 1 }];
                        // Below the lower bound the local lSoftSeek is cleared; here it acts as an
                        // inside-bounds flag, and only keys inside the bounds are compared with
                        // the sought value.
                        if (__Usual.__InexactNotEquals(uNextValue, __Usual._NIL) ? uNextValue > uValue : false)
                        {
                            lSoftSeek = false;
                        }
                        else
                        {
                            // A key past the upper bound stops the scan: after a match with lLast
                            // it returns to the previous record; without soft seek, or before any
                            // key fell inside the bounds, it goes to EOF; otherwise it stays on
                            // this key.
                            if (__Usual.__InexactNotEquals(uOrderValue, __Usual._NIL) ? uValue > uOrderValue : false)
                            {
                                if ((bool)uLast && lFound)
                                {
                                    iRecNo = nLastRec;
                                }
                                else if (!(bool)uSoft || !lSoftSeek)
                                {
                                    iRecNo = iLastRec + 1;
                                }
                                break;
                            }
                            lSoftSeek = true;
                        }
                        if (lSoftSeek)
                        {
                            if (!Empty(uFilter))
                            {
                                __UpdateRelations(SymbolTable._synchronize);
                            }
                            if (!Empty(uFilter)
                                ? (bool)XSharp.RT.Functions.Eval(uFilter, new __Usual((object)this), auFilterArg[0], auFilterArg[1], auFilterArg[2], auFilterArg[3], auFilterArg[4])
                                : true)
                            {
                                // Equality uses the inexact comparison. A match ends the scan
                                // unless lLast is set, and even then it stops on the final key so
                                // the loop does not run out and hit the EOF branch after it.
                                if (__Usual.__InexactEquals(uValue, uSeekValue))
                                {
                                    lFound = true;
                                    if (!(bool)uLast || nKey == nKeyCount)
                                    {
                                        break;
                                    }
                                }
                                else if (!lAscending ? uValue > uSeekValue : false)
                                {
                                    if ((bool)uLast && lFound)
                                    {
                                        iRecNo = nLastRec;
                                    }
                                    else if (!(bool)uSoft)
                                    {
                                        iRecNo = iLastRec + 1;
                                    }
                                    break;
                                }
                                else if (lAscending ? uValue < uSeekValue : false)
                                {
                                    if ((bool)uLast && lFound)
                                    {
                                        iRecNo = nLastRec;
                                    }
                                    else if (!(bool)uSoft)
                                    {
                                        iRecNo = iLastRec + 1;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // Runs for hidden deleted keys too, so nLastRec names the record of the key
                    // just visited.
                    nLastRec = iRecNo;
                }
                // Only a loop that ends without a break leaves nKey above nKeyCount, and that case
                // ends at EOF.
                if (nKey > nKeyCount)
                {
                    iRecNo = iLastRec + 1;
                }
                // The key position is recomputed from the final record; zero means no key entry
                // matched, so the position becomes key count + 1 and EOF is set.
                auOrder[(int)iOrderNo - 1, 5] = OrderKeyNoToRecord((__Usual)iOrderNo, (__Usual)iRecNo);
                if (__Usual.__InexactEquals(auOrder[(int)iOrderNo - 1, 5], 0))
                {
                    auOrder[(int)iOrderNo - 1, 5] = auOrder[(int)iOrderNo - 1, 6] + (__Usual)1;
                    iRecNo = iLastRec + 1;
                    AtEof = true;
                }
                return lFound;
            }
            finally
            {
                // The resolved flags are copied only into the slots the caller supplied, so the
                // argument array afterwards shows the soft-seek and lLast values actually used.
                if (nArgs >= 2)
                {
                    o[1] = uSoft;
                    if (nArgs >= 3)
                    {
                        o[2] = uLast;
                    }
                }
            }
        }
    }
}
