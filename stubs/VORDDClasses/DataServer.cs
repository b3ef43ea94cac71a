// Stand-in for VORDDClasses: DataServer, the base class of the program's data servers. It keeps
// the data fields (DataField/FieldSpec/HyperLabel), the attached clients and their notification:
// Notify(2) asks the clients whether the server may move (any false refuses), the other
// notifications (3 record change, 4 bottom, 5 top, 6 delete, 7 append, 10 file change, -1 field
// change...) are passed on to every client unless SuspendNotification is in force.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class DataServer
    {
        protected __Array aClients = new __Array();
        protected int nClients;
        protected __Array aDataFields = new __Array();
        protected uint wFieldCount;
        protected VO.HyperLabel oHyperLabel;
        protected __Usual oHLStatus;
        protected bool lErrorFlag;
        protected int siSuspendNotification;

        public static implicit operator __Usual(DataServer s) => __Usual.FromObject(s);

        // ---- clients ----
        [ClipperCallingConvention(new string[] { "oClient" })]
        public virtual __Usual RegisterClient(params __Usual[] o)
        {
            __Usual oClient = o.Length > 0 ? o[0] : __Usual._NIL;
            if (IsObject(oClient) && AScanExact(aClients, oClient) == 0)
            {
                aClients.Add(oClient);
                nClients = aClients.Length;
            }
            return true;
        }

        [ClipperCallingConvention(new string[] { "oClient" })]
        public virtual __Usual UnRegisterClient(params __Usual[] o)
        {
            __Usual oClient = o.Length > 0 ? o[0] : __Usual._NIL;
            uint i = AScanExact(aClients, oClient);
            if (i == 0) return false;
            aClients.RemoveAt((int)i - 1);
            nClients = aClients.Length;
            return true;
        }

        public virtual __Usual Clients => aClients;

        [ClipperCallingConvention(new string[] { "kNotification", "uDescription" })]
        public virtual __Usual Notify(params __Usual[] o)
        {
            __Usual kNotification = o.Length > 0 ? o[0] : __Usual._NIL;
            __Usual uDescription = o.Length > 1 ? o[1] : __Usual._NIL;
            if (siSuspendNotification != 0) return true;
            if ((int)kNotification == 2)
            {
                foreach (__Usual oClient in aClients.ToArray())
                {
                    __Usual r = Send(oClient, "Notify", kNotification, uDescription);
                    if (IsLogic(r) && !(bool)r) return false;
                }
                return true;
            }
            foreach (__Usual oClient in aClients.ToArray())
                Send(oClient, "Notify", kNotification, uDescription);
            return true;
        }

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual SuspendNotification(params __Usual[] o) => ++siSuspendNotification;

        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual ResetNotification(params __Usual[] o)
        {
            if (siSuspendNotification > 0) siSuspendNotification--;
            return siSuspendNotification;
        }

        // ---- names and fields ----
        public virtual __Usual HyperLabel { get { return oHyperLabel; } set { oHyperLabel = __Usual.ToObject(value) as VO.HyperLabel; } }
        public virtual __Usual Name => oHyperLabel?.Name ?? "";
        public virtual __Usual NameSym => oHyperLabel?.NameSym ?? new __Symbol("");
        public virtual __Usual Status { get { return oHLStatus; } set { oHLStatus = value; } }
        public virtual __Usual FCount => wFieldCount;

        /// <summary>Field number of a name, symbol or number; 0 when there is none.</summary>
        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldPos(params __Usual[] o)
        {
            __Usual uField = o.Length > 0 ? o[0] : __Usual._NIL;
            if (IsNumeric(uField)) return (int)uField >= 1 && (int)uField <= wFieldCount ? (int)uField : 0;
            if (uField.IsNil) return 0;
            string name = AsString(uField).Trim();
            for (int i = 0; i < aDataFields.Length; i++)
                if (string.Equals((string)((VO.DataField)__Usual.ToObject(aDataFields[i])).Name, name, StringComparison.OrdinalIgnoreCase)) return i + 1;
            return 0;
        }

        private VO.DataField FieldAt(__Usual uField)
        {
            int n = (int)FieldPos(uField);
            return n == 0 ? null : (VO.DataField)__Usual.ToObject(aDataFields[n - 1]);
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual DataField(params __Usual[] o)
        {
            var f = FieldAt(o.Length > 0 ? o[0] : __Usual._NIL);
            return f == null ? __Usual._NIL : (__Usual)f;
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldSym(params __Usual[] o) => FieldAt(o.Length > 0 ? o[0] : __Usual._NIL)?.NameSym ?? new __Symbol("");

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldName(params __Usual[] o) => FieldAt(o.Length > 0 ? o[0] : __Usual._NIL)?.Name ?? "";

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldSpec(params __Usual[] o) => FieldAt(o.Length > 0 ? o[0] : __Usual._NIL)?.FieldSpec ?? __Usual._NIL;

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldHyperLabel(params __Usual[] o) => FieldAt(o.Length > 0 ? o[0] : __Usual._NIL)?.HyperLabel ?? __Usual._NIL;

        /// <summary>Field access by name (late-bound oServer:NAME).</summary>
        [ClipperCallingConvention(new string[] { "symField" })]
        public virtual __Usual NoIVarGet(params __Usual[] o) => FIELDGET(o.Length > 0 ? o[0] : __Usual._NIL);

        [ClipperCallingConvention(new string[] { "symField", "uValue" })]
        public virtual __Usual NoIVarPut(params __Usual[] o) => FIELDPUT(o.Length > 0 ? o[0] : __Usual._NIL, o.Length > 1 ? o[1] : __Usual._NIL);

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldGetFormatted(params __Usual[] o)
        {
            var f = FieldAt(o.Length > 0 ? o[0] : __Usual._NIL);
            __Usual v = FIELDGET(o.Length > 0 ? o[0] : __Usual._NIL);
            return f == null ? AsString(v) : ((VO.FieldSpec)__Usual.ToObject(f.FieldSpec)).Transform(v);
        }

        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public virtual __Usual FieldValidate(params __Usual[] o)
        {
            var f = FieldAt(o.Length > 0 ? o[0] : __Usual._NIL);
            return f == null ? (__Usual)true : ((VO.FieldSpec)__Usual.ToObject(f.FieldSpec)).PerformValidations(o.Length > 1 ? o[1] : __Usual._NIL);
        }

        /// <summary>Puts the data fields built from a structure array {{name, type, len, dec}, ...}.</summary>
        protected void SetFieldsFromStruct(__Array aStruct)
        {
            aDataFields = new __Array();
            foreach (__Usual u in aStruct)
            {
                __Array f = u;
                var oHL = new VO.HyperLabel(new __Symbol(((string)f[0]).Trim()), f.Length > 4 && IsString(f[4]) ? f[4] : (__Usual)((string)f[0]).Trim());
                var oFS = new VO.FieldSpec(oHL, f[1], f.Length > 2 ? f[2] : 10, f.Length > 3 ? f[3] : 0);
                aDataFields.Add(new VO.DataField(oHL, oFS));
            }
            wFieldCount = (uint)aDataFields.Length;
        }

        public virtual __Usual DBStruct
        {
            get
            {
                var a = new __Array();
                foreach (__Usual u in aDataFields)
                {
                    var d = (VO.DataField)__Usual.ToObject(u);
                    var fs = (VO.FieldSpec)__Usual.ToObject(d.FieldSpec);
                    a.Add(new __Array(new __Usual[] { d.Name, fs.ValType, fs.Length, fs.Decimals }));
                }
                return a;
            }
        }

        /// <summary>The same structure, under the name some callers spell it with.</summary>
        public virtual __Usual DbStruct => DBStruct;

        // ---- navigation and data, given by the servers that hold data ----
        public virtual __Usual BoF => true;
        public virtual __Usual EoF => true;
        public virtual __Usual RecNo { get { return 0; } set { GoTo(value); } }
        public virtual __Usual RecCount => 0;
        public virtual __Usual LastRec => 0;
        public virtual __Usual Deleted => false;
        [ClipperCallingConvention(new string[] { })] public virtual __Usual GoTop(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { })] public virtual __Usual GoBottom(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { "nRecordNumber" })] public virtual __Usual GoTo(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { "nRecordCount" })] public virtual __Usual Skip(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { "uField" })] public virtual __Usual FIELDGET(params __Usual[] o) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { "uField", "uValue" })] public virtual __Usual FIELDPUT(params __Usual[] o) => __Usual._NIL;
        [ClipperCallingConvention(new string[] { })] public virtual __Usual FLOCK(params __Usual[] o) => true;
        [ClipperCallingConvention(new string[] { "nRecordNumber" })] public virtual __Usual UnLock(params __Usual[] o) => true;
        [ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })] public virtual __Usual Delete(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { })] public virtual __Usual Commit(params __Usual[] o) => true;
        [ClipperCallingConvention(new string[] { "uSearchExpr", "lSoftSeek", "lLast" })] public virtual __Usual Seek(params __Usual[] o) => false;
        [ClipperCallingConvention(new string[] { })] public virtual __Usual Close(params __Usual[] o) => true;
    }
}
