/*
 * Maps keystrokes to commands on an owner object. A bKeyCommand is a HotKey that carries an owner,
 * a command symbol and an argument array, and evaluating it runs that command on the owner.
 * bKeyCommandList finds the first entry that matches a key and its Alt, Shift and Ctrl state, then
 * evaluates that entry. The list also lets entries be deleted or looked up by command symbol.
 */
namespace solreTor.bBrowser
{
    using XSharp;
    using XSharp.Internal;
    using VO;
    using RT = XSharp.RT.Functions;

    public partial class bKeyCommand : HotKey
    {
        protected object oOwner;
        protected __Symbol symCommand;
        protected __Array auArgument;

        public virtual __Usual ArgumentList
        {
            get
            {
                return auArgument;
            }
        }

        public virtual __Symbol Command
        {
            get
            {
                return symCommand;
            }
        }

        public virtual object Owner
        {
            get
            {
                return oOwner;
            }
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Eval(params __Usual[] args)
        {
            __Usual uRetVal = __Usual._NIL;
            // When the owner has no method named by the command, nothing is sent and NIL is
            // returned.
            if (RT.IsMethod(oOwner, (string)symCommand))
            {
                if (RT.Empty(auArgument))
                {
                    uRetVal = RT.Send(new __Usual(oOwner), symCommand);
                }
                else
                {
                    // A non-empty argument array is spread into the call's parameters; an empty
                    // one means the method is called with no arguments.
                    uRetVal = RT._SendClassParams(oOwner, (string)symCommand, auArgument);
                }
            }
            return uRetVal;
        }
    }

    public class bKeyCommandList : bItemList
    {
        /// <summary>
        /// A symbol removes the first entry whose command equals it, passing that entry's 1-based
        /// position to the base Delete; any other value is handled by the base class. Returns false
        /// when no entry has that command.
        /// </summary>
        public override bool Delete(__Usual uItem)
        {
            bool lRetVal = false;
            bKeyCommand oItem;

            if (!RT.IsSymbol(uItem))
            {
                lRetVal = base.Delete(uItem);
            }
            else
            {
                for (int dwC = 1; dwC <= iItemCount; dwC++)
                {
                    oItem = (bKeyCommand)__Usual.ToObject(aoItem[dwC - 1]);
                    if (__Usual.__InexactEquals(oItem.Command, uItem))
                    {
                        lRetVal = base.Delete(dwC);
                        break;
                    }
                }
            }
            return lRetVal;
        }

        /// <summary>
        /// lExt is accepted but not compared, so only the key and the Alt, Shift and Ctrl flags
        /// decide a match. The first matching entry is evaluated and its result returned, or NIL
        /// when no entry matches.
        /// </summary>
        public virtual __Usual Eval(byte iKey, bool lAlt = false, bool lShift = false, bool lCtrl = false, bool lExt = false)
        {
            bKeyCommand oItem;
            int dwAt = 0;
            __Usual uRetVal = __Usual._NIL;

            for (int dwC = 1; dwC <= iItemCount; dwC++)
            {
                oItem = (bKeyCommand)__Usual.ToObject(aoItem[dwC - 1]);
                if (__Usual.__InexactEquals(oItem.Key, iKey) && __Usual.__InexactEquals(oItem.AltKey, lAlt) &&
                    __Usual.__InexactEquals(oItem.ShiftKey, lShift) && __Usual.__InexactEquals(oItem.CtrlKey, lCtrl))
                {
                    dwAt = dwC;
                    break;
                }
            }
            if (dwAt > 0)
            {
                uRetVal = RT.__InternalSend(aoItem[dwAt - 1], "Eval", new __Usual[0]);
            }
            return uRetVal;
        }

        /// <summary>
        /// As in Delete, a symbol is looked up by command and any other value goes to the base
        /// Exist.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uItem" })]
        public override __Usual Exist(params __Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            __Usual uItem = nArgs >= 1 ? args[0] : __Usual._NIL;
            bKeyCommand oItem;
            bool lRetVal = false;

            if (!RT.IsSymbol(uItem))
            {
                lRetVal = (bool)base.Exist(uItem);
            }
            else
            {
                for (int dwC = 1; dwC <= iItemCount; dwC++)
                {
                    oItem = (bKeyCommand)__Usual.ToObject(aoItem[dwC - 1]);
                    if (__Usual.__InexactEquals(oItem.Command, uItem))
                    {
                        lRetVal = true;
                        break;
                    }
                }
            }
            return lRetVal;
        }
    }
}
