/*
 * Chooses the font for a browser cell from an ordered list of conditions. bFontCondition pairs a
 * condition and an optional server with a Font, and its Eval runs the condition for a column, row
 * and record number. bFontConditionList.GetFontSpec takes the first condition that returns a
 * non-empty value. It then uses either the font that condition returned or the condition's own
 * Font.
 */
using System;

namespace solreTor.bBrowser
{
    using XSharp;
    using XSharp.Internal;
    using VO;
    using RT = XSharp.RT.Functions;

    public class bFontCondition
    {
        protected __Usual uCondition;
        protected object oServer;
        protected Font oFont;

        public virtual Font Font
        {
            get
            {
                return oFont;
            }
            set
            {
                oFont = value;
            }
        }

        /// <summary>
        /// The server and font are stored only when objects are passed. A string condition is
        /// compiled once into a codeblock with the parameters Server, Column, Row and RecNo.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uCondition", "oServer", "oFont" })]
        public bFontCondition(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual uCondition = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual oFont = nArgs >= 3 ? args[2] : __Usual._NIL;

            if (RT.IsString(uCondition))
            {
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
            if (RT.IsObject(oFont))
            {
                this.oFont = (Font)__Usual.ToObject(oFont);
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

            // A symbol condition is sent to the server as a method call when the server has that
            // method; anything else goes to RT.Eval with the server first.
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

    public class bFontConditionList : bItemList
    {
        /// <summary>
        /// Returns a usual holding the chosen Font. It holds null when the list is empty, no
        /// condition matches, or a runtime error ends the search.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetFontSpec(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual iColumn = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual uRowNo = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual uRecNo = nArgs >= 3 ? args[2] : __Usual._NIL;

            Font oResult = null;
            __Usual oError;
            __Usual uRetVal;

            if (iItemCount > 0)
            {
                // An error during evaluation becomes a break caught below, and the previous error
                // block is put back afterwards.
                oError = RT.ErrorBlock(new BreakBlock());
                try
                {
                    try
                    {
                        CompilerServices.EnterBeginSequence();
                        for (int n = 1; n <= iItemCount; n++)
                        {
                            uRetVal = RT.__InternalSend(aoItem[n - 1], "Eval", new __Usual[] { iColumn, uRowNo, uRecNo });
                            if (!RT.Empty(uRetVal))
                            {
                                // A condition may return a FONT object itself, and that object
                                // takes precedence over the item's Font property.
                                if (RT.IsInstanceOfUsual(uRetVal, "FONT"))
                                {
                                    oResult = (Font)__Usual.ToObject(uRetVal);
                                }
                                else
                                {
                                    // If the item's Font is empty, the result stays null, and the
                                    // break below means later items are not tried.
                                    if (!RT.Empty(RT.IVarGet(__Usual.ToObject(aoItem[n - 1]), "Font")))
                                    {
                                        oResult = (Font)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(aoItem[n - 1]), "Font"));
                                    }
                                }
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
            }
            return new __Usual(oResult);
        }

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
