// Stand-in for VOGUIClasses: the common base of the GUI stand-in classes. It gives each of them the
// conversions to and from USUAL that the program's C# relies on (an object is stored in a USUAL and
// cast back).
using XSharp;

namespace VO
{
    public abstract class GuiObject
    {
        public static implicit operator __Usual(GuiObject o) => new __Usual((object)o);
        public static explicit operator GuiObject(__Usual u) => (GuiObject)__Usual.ToObject(u);
    }
}
