// The wait modes Functions.26 passes as the nWait argument of XUseFile (the decompiler's names):
// both are the 7 the other callers pass.
namespace ZipCodes
{
    internal static class StopError
    {
        /// <summary>Shared open of the settings table.</summary>
        public const int Multi = 7;
        /// <summary>Exclusive open of the settings table.</summary>
        public const int Lock = 7;
    }
}
