// Stand-in for VORDDClasses: FieldSpec (a field's type, length, decimals, picture and range) and
// DataField (a field's name with its FieldSpec), as the program's data servers use them.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public class FieldSpec
    {
        protected HyperLabel oHyperLabel;
        protected string cType;
        protected int nLength, nDecimals;
        protected __Usual uPicture, uMinimum, uMaximum, oHLStatus;

        /// <summary>FieldSpec(uName, cType, nLength, nDecimals); the name is a HyperLabel, a symbol or a string.</summary>
        [ClipperCallingConvention(new string[] { "oHLName", "uType", "uLength", "uDecimals" })]
        public FieldSpec(params __Usual[] args)
        {
            __Usual uName = args.Length > 0 ? args[0] : __Usual._NIL;
            oHyperLabel = __Usual.ToObject(uName) as HyperLabel ?? new HyperLabel(uName);
            cType = args.Length > 1 && !args[1].IsNil ? AsString(args[1]).Trim().ToUpperInvariant() : "C";
            if (cType.Length > 1) cType = cType.Substring(0, 1);
            nLength = args.Length > 2 && !args[2].IsNil ? (int)args[2] : 10;
            nDecimals = args.Length > 3 && !args[3].IsNil ? (int)args[3] : 0;
            if (cType == "D") nLength = 8;
            else if (cType == "L") nLength = 1;
        }

        public virtual __Usual HyperLabel { get { return oHyperLabel; } set { oHyperLabel = __Usual.ToObject(value) as HyperLabel; } }
        public virtual __Usual Name => oHyperLabel?.Name ?? "";
        public virtual __Usual NameSym => oHyperLabel?.NameSym ?? new __Symbol("");
        public virtual __Usual ValType => cType;
        public virtual __Usual UsualType => cType == "N" ? 3u : cType == "D" ? 2u : cType == "L" ? 8u : 7u;
        public virtual __Usual Length => nLength;
        public virtual __Usual Decimals { get => nDecimals; set => nDecimals = (int)value; }
        public virtual __Usual Picture { get { return uPicture; } set { uPicture = value; } }
        public virtual __Usual Minimum { get { return uMinimum; } set { uMinimum = value; } }
        public virtual __Usual Maximum { get { return uMaximum; } set { uMaximum = value; } }
        public virtual __Usual Status => oHLStatus;

        [ClipperCallingConvention(new string[] { "cType" })]
        public virtual __Usual SetType(params __Usual[] args)
        {
            if (args.Length > 0 && IsString(args[0])) cType = ((string)args[0]).Trim().ToUpperInvariant().Substring(0, 1);
            return cType;
        }

        [ClipperCallingConvention(new string[] { "nLength", "nDecimals" })]
        public virtual __Usual SetLength(params __Usual[] args)
        {
            if (args.Length > 0 && !args[0].IsNil) nLength = (int)args[0];
            if (args.Length > 1 && !args[1].IsNil) nDecimals = (int)args[1];
            return nLength;
        }

        /// <summary>The value as text: through the picture when there is one, else by the field's type (a value of another type as it is).</summary>
        [ClipperCallingConvention(new string[] { "uValue" })]
        public virtual __Usual Transform(params __Usual[] args)
        {
            __Usual uValue = args.Length > 0 ? args[0] : __Usual._NIL;
            if (IsString(uPicture) && ((string)uPicture).Length > 0) return XSharp.RT.Functions.Transform(uValue, (string)uPicture);
            switch (cType)
            {
                case "N": return IsNumeric(uValue) ? Str(uValue, nLength, nDecimals) : AsString(uValue);
                case "D": return IsDate(uValue) ? DToC((__Date)uValue) : AsString(uValue);
                case "L": return IsLogic(uValue) ? ((bool)uValue ? "T" : "F") : AsString(uValue);
                default: return AsString(uValue);
            }
        }

        /// <summary>Checks a value against the range; true when it fits.</summary>
        [ClipperCallingConvention(new string[] { "uValue" })]
        public virtual __Usual PerformValidations(params __Usual[] args)
        {
            __Usual uValue = args.Length > 0 ? args[0] : __Usual._NIL;
            oHLStatus = __Usual._NIL;
            // This stub checks only Minimum and Maximum, and only a value out of that range sets
            // Status. VO's FieldSpec also checks whether a required value is given, and the
            // value's type, length and validation block.
            if ((!uMinimum.IsNil && uValue < uMinimum) || (!uMaximum.IsNil && uValue > uMaximum))
            {
                oHLStatus = new HyperLabel(new __Symbol("RANGE"), "Value out of range");
                return false;
            }
            return true;
        }

        public static implicit operator __Usual(FieldSpec f) => __Usual.FromObject(f);
    }

    public class DataField
    {
        protected HyperLabel oHyperLabel;
        protected FieldSpec oFieldSpec;

        /// <summary>DataField(uName, oFieldSpec); the name is a HyperLabel, a symbol or a string.</summary>
        public DataField(__Usual uName, __Usual oFieldSpec)
        {
            oHyperLabel = __Usual.ToObject(uName) as HyperLabel ?? new HyperLabel(uName);
            this.oFieldSpec = __Usual.ToObject(oFieldSpec) as FieldSpec;
        }

        public virtual __Usual HyperLabel => oHyperLabel;
        public virtual __Usual FieldSpec => oFieldSpec;
        public virtual __Usual Name => oHyperLabel.Name;
        public virtual __Usual NameSym => oHyperLabel.NameSym;

        public static implicit operator __Usual(DataField d) => __Usual.FromObject(d);
    }
}
