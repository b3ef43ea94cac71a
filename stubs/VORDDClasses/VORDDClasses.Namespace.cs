// Stand-in for VORDDClasses: its functions class, so that the namespace the program's files import
// (using VORDDClasses;) exists.
namespace VORDDClasses
{
    public static partial class Functions
    {
    }
}
