/*
 * Keeps an ordered list of name/value pairs, where each entry is a two-element array {symbol,
 * value} held in auItem and iItemCount mirrors its length. Entries are reached either by 1-based
 * position or by symbol; symbol lookups go through GetPos, a linear scan that returns 0 when the
 * name is absent. Add and Insert refuse a name that already exists, Put overwrites or appends, and
 * Delete and Clear shrink the list, so names stay unique while every change goes through these
 * methods.
 */
using XSharp;
using static XSharp.RT.Functions;

namespace solreTor.bBrowser
{
    public class bNameArray
    {
        /// <summary>
        /// Compared against the result of UsualType in Delete to pick position-based or name-based
        /// removal.
        /// </summary>
        private const uint UsualTypeLong = 1u;
        private const uint UsualTypeSymbol = 10u;

        /// <summary>
        /// Each element is a {symbol, value} pair; the code relies on its length always equalling
        /// iItemCount.
        /// </summary>
        protected __Array auItem;
        protected uint iItemCount;

        public virtual uint Count
        {
            get
            {
                return iItemCount;
            }
        }

        public virtual __Usual NameList
        {
            get
            {
                __Array aNames;
                uint i;

                // Builds a fresh array of the names in stored order, so callers get the symbols
                // without the values.
                aNames = ArrayCreate(iItemCount);
                i = 1;

                while (i <= iItemCount)
                {
                    aNames[(int)i - 1] = auItem[(int)i - 1, 0];
                    i++;
                }

                return (__Usual)aNames;
            }
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "uValue" })]
        public bNameArray(params __Usual[] uNames)
        {
            uint iNames;
            __Array uNames1;
            __Usual uFirst = (uNames != null && uNames.Length >= 1) ? uNames[0] : __Usual._NIL;

            auItem = new __Array(new __Usual[0]);
            iItemCount = 0;

            // Accepts either one flat pair, such as {#A, 1}, which adds one entry, or an array of
            // pairs, such as {{#A, 1}, {#B, 2}}, which adds two entries in order; any non-array
            // argument leaves the list empty.
            if (IsArray(uFirst))
            {
                uNames1 = (__Array)uFirst;
                iNames = ALen(uNames1);

                if (iNames > 0)
                {
                    if (!IsArray(uNames1[0]))
                    {
                        // A flat pair is detected by its first element not being an array.
                        Add((__Symbol)uNames1[0], uNames1[1]);
                    }
                    else
                    {
                        uint i;

                        i = 1;

                        while (i <= iNames)
                        {
                            Add((__Symbol)uNames1[(int)i - 1, 0], uNames1[(int)i - 1, 1]);
                            i++;
                        }
                    }
                }
            }
        }

        public virtual bool Add(__Symbol symName, __Usual uValue)
        {
            bool lSuccess;

            lSuccess = false;

            // Duplicate names are rejected and return false, leaving the existing value untouched.
            if (!Exist((__Usual)symName))
            {
                iItemCount++;
                AAdd(auItem, (__Usual)new __Array(new __Usual[] { (__Usual)symName, uValue }));
                lSuccess = true;
            }

            return lSuccess;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual bool Clear(params __Usual[] uSkip)
        {
            auItem = new __Array(new __Usual[0]);
            iItemCount = 0;

            return true;
        }

        public virtual bool Delete(__Usual uName)
        {
            bool lSuccess;
            uint uPos;
            uint uType;

            lSuccess = false;

            uType = UsualType(uName);

            // A long argument is taken as a 1-based position; ADel shifts later entries down and
            // ASize then drops the emptied last slot.
            if (uType == UsualTypeLong)
            {
                iItemCount--;
                ADel(auItem, (uint)uName);
                ASize(auItem, iItemCount);
                lSuccess = true;
            }
            else if (uType == UsualTypeSymbol)
            {
                // A symbol is resolved to its position first; an unknown name returns false and
                // changes nothing.
                uPos = GetPos((__Symbol)uName);

                if (uPos != 0)
                {
                    iItemCount--;
                    ADel(auItem, uPos);
                    ASize(auItem, iItemCount);

                    lSuccess = true;
                }
            }

            return lSuccess;
        }

        public virtual bool Exist(__Usual uName)
        {
            bool lSuccess;

            lSuccess = false;

            // For a number, existence means lying within 1..Count; anything else is looked up as a
            // symbol.
            if (IsLong(uName))
            {
                lSuccess = Between(uName, (__Usual)1, (__Usual)iItemCount);
            }
            else if (GetPos((__Symbol)uName) != 0)
            {
                lSuccess = true;
            }

            return lSuccess;
        }

        public virtual __Usual Get(__Usual uName)
        {
            __Usual uValue = default;
            uint uPos = 0;

            if (IsNumeric(uName))
            {
                // A number outside 1..Count, like an unknown name, leaves uPos at 0, so NIL is
                // returned.
                if (uName > (__Usual)0 && uName <= (__Usual)iItemCount)
                {
                    uPos = (uint)uName;
                }
            }
            else
            {
                uPos = GetPos((__Symbol)uName);
            }

            if (uPos != 0)
            {
                uValue = auItem[(int)uPos - 1, 1];
            }

            return uValue;
        }

        public virtual __Symbol GetName(uint iItem)
        {
            __Symbol symName = default;

            // An out-of-range index yields the default symbol instead of failing.
            if ((iItem > 0) && (iItem <= iItemCount))
            {
                symName = (__Symbol)auItem[(int)iItem - 1, 0];
            }

            return symName;
        }

        public virtual uint GetPos(__Symbol symName)
        {
            uint uPos = 0;

            uint n;

            n = 1;

            while (n <= iItemCount)
            {
                // Uses inexact equality and stops at the first match, returning its 1-based index.
                if (__Usual.__InexactEquals(auItem[(int)n - 1, 0], (__Usual)symName))
                {
                    uPos = n;
                    break;
                }
                n++;
            }

            return uPos;
        }

        public virtual bool Insert(__Symbol symName, __Usual uValue, uint iPos)
        {
            bool lSuccess;

            lSuccess = false;

            if (!Exist((__Usual)symName))
            {
                iItemCount++;
                // Grows by one empty slot, then AIns shifts entries from iPos onward right into
                // it, freeing iPos for the new pair.
                ASize(auItem, iItemCount);
                AIns(auItem, iPos);
                auItem[(int)iPos - 1] = (__Usual)new __Array(new __Usual[] { (__Usual)symName, uValue });

                lSuccess = true;
            }

            return lSuccess;
        }

        public virtual bool Put(__Symbol symName, __Usual uValue)
        {
            bool lSuccess;
            uint uPos;

            // An existing name has its value replaced in place, keeping its position; a new name
            // is appended via Add.
            if ((uPos = GetPos(symName)) == 0)
            {
                lSuccess = Add(symName, uValue);
            }
            else
            {
                auItem[(int)uPos - 1, 1] = uValue;

                lSuccess = true;
            }

            return lSuccess;
        }
    }
}
