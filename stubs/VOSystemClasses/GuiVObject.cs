// Stand-in for VOSystemClasses: VObject, the base of the VO classes that the program derives its
// own plain objects from (named without a namespace by its callers).
using XSharp;

public class VObject
{
    public static implicit operator __Usual(VObject o) => new __Usual((object)o);
}
