/*
 * Picks the colors of a browser cell from an ordered list of conditions. Each bColorCondition
 * holds a condition, an optional server object and up to six colors. The condition is a codeblock,
 * a string compiled into one, or a symbol naming a server method. bColorConditionList.GetColorSpec
 * starts from the caller's foreground and background, asks each condition in list order to Eval
 * the cell's column, row and record number, and applies the colors of the first one that returns a
 * non-empty value. A runtime error during evaluation ends the search quietly instead of
 * propagating.
 */
using System;

namespace solreTor.bBrowser
{
    using XSharp;
    using XSharp.Internal;
    using VO;
    using RT = XSharp.RT.Functions;

    /// <summary>
    /// The three color pairs cover normal cells, selected cells and selected cells in an inactive
    /// view; a null field tells GetColorSpec not to override that slot.
    /// </summary>
    public class bColorCondition
    {
        protected __Usual uCondition;
        protected object oServer;
        protected Color oForeground;
        protected Brush oBackground;
        protected Color oInactiveSelectedForeground;
        protected Brush oInactiveSelectedBackground;
        protected Color oSelectedForeground;
        protected Brush oSelectedBackground;

        public virtual Brush Background
        {
            get
            {
                return oBackground;
            }
            set
            {
                oBackground = value;
            }
        }

        public virtual Color Foreground
        {
            get
            {
                return oForeground;
            }
            set
            {
                oForeground = value;
            }
        }

        public virtual Brush InactiveSelectedBackground
        {
            get
            {
                return oInactiveSelectedBackground;
            }
            set
            {
                oInactiveSelectedBackground = value;
            }
        }

        public virtual Color InactiveSelectedForeground
        {
            get
            {
                return oInactiveSelectedForeground;
            }
            set
            {
                oInactiveSelectedForeground = value;
            }
        }

        public virtual Brush SelectedBackground
        {
            get
            {
                return oSelectedBackground;
            }
            set
            {
                oSelectedBackground = value;
            }
        }

        public virtual Color SelectedForeground
        {
            get
            {
                return oSelectedForeground;
            }
            set
            {
                oSelectedForeground = value;
            }
        }

        /// <summary>
        /// Only the condition, server, foreground and background can be given here, so the selected
        /// and inactive-selected colors stay null until set through their properties. An argument
        /// that is not an object leaves its field null.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uCondition", "oServer", "oForeground", "oBackground" })]
        public bColorCondition(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual uCondition = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual oForeground = nArgs >= 3 ? args[2] : __Usual._NIL;
            __Usual oBackground = nArgs >= 4 ? args[3] : __Usual._NIL;

            if (RT.IsString(uCondition))
            {
                // A string becomes the body of a codeblock, so "Column == 2" is compiled once into
                // {|Server, Column, Row, RecNo| Column == 2} rather than on every Eval.
                this.uCondition = RT.Evaluate("{|Server, Column, Row, RecNo| " + (string)uCondition + "}");
            }
            else
            {
                this.uCondition = uCondition;
            }
            if (RT.IsObject(oServer))
            {
                this.oServer = __Usual.ToObject(oServer);
            }
            if (RT.IsObject(oForeground))
            {
                this.oForeground = (Color)__Usual.ToObject(oForeground);
            }
            if (RT.IsObject(oBackground))
            {
                this.oBackground = (Brush)__Usual.ToObject(oBackground);
            }
        }

        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual Eval(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual iColumn = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual uRowNo = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual uRecNo = nArgs >= 3 ? args[2] : __Usual._NIL;
            __Usual uValue;

            // A symbol is sent as a message only when the server has a method of that name.
            // Anything else is run through RT.Eval with the server first, matching the parameter
            // order of compiled string conditions.
            if (RT.IsSymbol(uCondition) && RT.IsMethodUsual(new __Usual(oServer), (string)uCondition))
            {
                uValue = RT.Send(new __Usual(oServer), uCondition, iColumn, uRowNo, uRecNo);
            }
            else
            {
                uValue = RT.Eval(uCondition, new __Usual(oServer), iColumn, uRowNo, uRecNo);
            }
            return uValue;
        }
    }

    public class bColorConditionList : bItemList
    {
        /// <summary>
        /// Returns six slots in this order: foreground, background, selected foreground, selected
        /// background, inactive-selected foreground, inactive-selected background. Slots 0 and 1
        /// default to the passed colors and slots 2 to 5 to null. Callers get these defaults when
        /// the list is empty, nothing matches or an error occurs.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oForeground", "oBackground", "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetColorSpec(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual oForeground = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual oBackground = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual iColumn = nArgs >= 3 ? args[2] : __Usual._NIL;
            __Usual uRowNo = nArgs >= 4 ? args[3] : __Usual._NIL;
            __Usual uRecNo = nArgs >= 5 ? args[4] : __Usual._NIL;

            int nAt = 0;
            __Array aColors;
            __Usual oError;
            __Usual uRetVal = __Usual._NIL;
            __Usual uNull = new __Usual((object)null);

            aColors = RT.ArrayCreate(6u);
            RT.AFill(aColors, uNull, __Usual._NIL, __Usual._NIL);
            aColors[0] = oForeground;
            aColors[1] = oBackground;
            if (iItemCount > 0)
            {
                // Any runtime error now raises a break, which the empty catch below swallows; the
                // saved error block is put back once the loop has finished or been broken off.
                oError = RT.ErrorBlock(new BreakBlock());
                try
                {
                    try
                    {
                        CompilerServices.EnterBeginSequence();
                        // The first match wins: items are tried from position 1 to iItemCount, and
                        // later conditions are never evaluated for this cell.
                        for (int n = 1; n <= iItemCount; n++)
                        {
                            uRetVal = RT.__InternalSend(aoItem[n - 1], "Eval", new __Usual[] { iColumn, uRowNo, uRecNo });
                            if (!RT.Empty(uRetVal))
                            {
                                nAt = n;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        CompilerServices.ExitBeginSequence();
                    }
                }
                catch (Exception)
                {
                }
                RT.ErrorBlock((Codeblock)oError);
                // nAt is still 0 if an error broke the loop, because it is set only after a
                // non-empty Eval.
                if (nAt > 0)
                {
                    object oItem = __Usual.ToObject(aoItem[nAt - 1]);
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "Foreground"), uNull))
                    {
                        aColors[0] = RT.IVarGet(oItem, "Foreground");
                    }
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "Background"), uNull))
                    {
                        aColors[1] = RT.IVarGet(oItem, "Background");
                    }
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "SelectedForeground"), uNull))
                    {
                        aColors[2] = RT.IVarGet(oItem, "SelectedForeground");
                    }
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "SelectedBackground"), uNull))
                    {
                        aColors[3] = RT.IVarGet(oItem, "SelectedBackground");
                    }
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "InactiveSelectedForeground"), uNull))
                    {
                        aColors[4] = RT.IVarGet(oItem, "InactiveSelectedForeground");
                    }
                    if (__Usual.__InexactNotEquals(RT.IVarGet(oItem, "InactiveSelectedBackground"), uNull))
                    {
                        aColors[5] = RT.IVarGet(oItem, "InactiveSelectedBackground");
                    }
                    // An array returned by the condition has the final say: each of its first six
                    // elements that is non-empty replaces the matching slot. For example, a result
                    // of {NIL, oBrush} replaces only the background and keeps the foreground from
                    // the item or the caller.
                    if (RT.IsArray(uRetVal))
                    {
                        __Array aRetVal = (__Array)uRetVal;
                        uint nLen = RT.ALen(aRetVal);
                        for (int i = 0; i < 6; i++)
                        {
                            if (nLen >= (uint)(i + 1) && !RT.Empty(aRetVal[i]))
                            {
                                aColors[i] = aRetVal[i];
                            }
                        }
                    }
                }
            }
            return aColors;
        }

        /// <summary>
        /// Error block used during evaluation; _Break leaves the BEGIN SEQUENCE section, so the
        /// original error is not reported.
        /// </summary>
        private sealed class BreakBlock : Codeblock
        {
            public BreakBlock() : base(0)
            {
            }

            public override __Usual Eval(params __Usual[] args)
            {
                return RT._Break(__Usual._NIL);
            }
        }
    }
}
