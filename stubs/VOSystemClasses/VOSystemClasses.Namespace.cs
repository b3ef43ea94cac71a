// Stand-in for VOSystemClasses: its functions class, so that the namespace the program's files
// import (using VOSystemClasses;) exists.
namespace VOSystemClasses
{
    public static partial class Functions
    {
    }
}
