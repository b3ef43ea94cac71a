// Stand-in for VOGUIClasses: DataWindow.FieldGet / FieldPut (also spelt FIELDGET / FIELDPUT), as
// AlvaFen's windows call them for their named fields: the value of the control of that name,
// else the field of the attached server (the same lookup as NoIVarGet / NoIVarPut).
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

namespace VO
{
    public partial class DataWindow
    {
        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FieldGet(params __Usual[] args)
        {
            return NoIVarGet(args != null && args.Length >= 1 ? new __Usual[] { AsString(args[0]) } : new __Usual[] { "" });
        }

        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public virtual __Usual FieldPut(params __Usual[] args)
        {
            return NoIVarPut(AsString(args[0]), args.Length >= 2 ? args[1] : __Usual._NIL);
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public virtual __Usual FIELDGET(params __Usual[] args) => FieldGet(args);

        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public virtual __Usual FIELDPUT(params __Usual[] args) => FieldPut(args);
    }
}
