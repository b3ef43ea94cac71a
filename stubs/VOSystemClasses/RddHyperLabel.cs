// Stand-in for VOSystemClasses: HyperLabel, the name, caption, description and help context that
// data servers, fields and windows carry.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public class HyperLabel
    {
        protected __Symbol symName;
        protected string cCaption, cDescription, cHelpContext;

        /// <summary>HyperLabel(symName, cCaption, cDescription, cHelpContext); the name may be a symbol or a string.</summary>
        [ClipperCallingConvention(new string[] { "uName", "cCaption", "cDescription", "cHelpContext" })]
        public HyperLabel(params __Usual[] args)
        {
            __Usual uName = args.Length > 0 ? args[0] : __Usual._NIL;
            symName = uName.IsNil ? new __Symbol("") : new __Symbol(AsString(uName).Trim());
            cCaption = args.Length > 1 && !args[1].IsNil ? AsString(args[1]) : AsString(uName);
            cDescription = args.Length > 2 && !args[2].IsNil ? AsString(args[2]) : "";
            cHelpContext = args.Length > 3 && !args[3].IsNil ? AsString(args[3]) : "";
        }

        public virtual __Usual Name => (string)symName;
        public virtual __Usual NameSym => symName;
        public virtual __Usual Caption { get { return cCaption; } set { cCaption = AsString(value); } }
        public virtual __Usual Description { get { return cDescription; } set { cDescription = AsString(value); } }
        public virtual __Usual HelpContext { get { return cHelpContext; } set { cHelpContext = AsString(value); } }

        public static implicit operator __Usual(HyperLabel h) => __Usual.FromObject(h);

        public override string ToString() => cCaption;
    }
}
