// The GarriVex assembly's slots in the program's init and exit procedure lists, called by
// SELVEVIK's Module1: this assembly has nothing to run at start or at exit.
namespace GarriVex
{
    public static class Functions
    {
        public static void __n9f7b49565799606c48825301() { }
        public static void __n8d3551ed425ab232d0c4330b() { }
    }
}
