// Stand-in for VORDDClasses: a DataServer stored in a USUAL (the GUI controls' server link is cast
// to USUAL by the program's C#).
using XSharp;

namespace VO
{
    public partial class DataServer
    {
        public static implicit operator __Usual(DataServer o) => new __Usual((object)o);
    }
}
