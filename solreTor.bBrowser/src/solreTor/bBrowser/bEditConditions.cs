/*
 * Decides whether a browser cell may be edited by testing an ordered list of conditions.
 * bEditCondition stores a condition, an optional server and an Editable flag, and its Eval runs
 * the condition for a column, row and record number. bEditConditionList.GetEditSpec returns the
 * Editable flag of the first condition whose result is non-empty.
 */
using System;

namespace solreTor.bBrowser
{
    using XSharp;
    using XSharp.Internal;
    using VO;
    using RT = XSharp.RT.Functions;

    public class bEditCondition
    {
        protected __Usual uCondition;
        protected object oServer;
        protected bool lEditable;

        public virtual bool Editable
        {
            get
            {
                return lEditable;
            }
            set
            {
                lEditable = value;
            }
        }

        /// <summary>
        /// lEditable is set only when a logic value is passed; otherwise it stays false. A string
        /// condition is compiled once into a codeblock with the parameters Server, Column, Row and
        /// RecNo.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uCondition", "oServer", "lEditable" })]
        public bEditCondition(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual uCondition = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual oServer = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual lEditable = nArgs >= 3 ? args[2] : __Usual._NIL;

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
            if (RT.IsLogic(lEditable))
            {
                this.lEditable = (bool)lEditable;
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

            // A symbol is sent to the server only if the server has that method; otherwise the
            // condition is evaluated with the server as its first argument.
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

    public class bEditConditionList : bItemList
    {
        /// <summary>
        /// Returns NIL, not false, when the list is empty, when no condition matches, or when a
        /// runtime error breaks off the search.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetEditSpec(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual iColumn = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual uRowNo = nArgs >= 2 ? args[1] : __Usual._NIL;
            __Usual uRecNo = nArgs >= 3 ? args[2] : __Usual._NIL;

            __Usual oError;
            __Usual uRetVal = __Usual._NIL;

            if (iItemCount > 0)
            {
                // Errors inside conditions become a break that the empty catch absorbs, and the
                // saved error block is restored afterwards.
                oError = RT.ErrorBlock(new BreakBlock());
                try
                {
                    try
                    {
                        CompilerServices.EnterBeginSequence();
                        for (int n = 1; n <= iItemCount; n++)
                        {
                            // Stops at the first item whose Eval is non-empty; its Editable flag
                            // is the answer even if later items would also match.
                            if (!RT.Empty(RT.__InternalSend(aoItem[n - 1], "Eval", new __Usual[] { iColumn, uRowNo, uRecNo })))
                            {
                                uRetVal = RT.IVarGet(__Usual.ToObject(aoItem[n - 1]), "Editable");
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
            return uRetVal;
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
