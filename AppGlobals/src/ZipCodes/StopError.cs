// The wait modes XCheckMultiIn and XCheckMultiOut pass as the nWait argument of XUseFile (the decompiler's names):
// both are the 7 the other callers pass.
namespace ZipCodes
{
    internal static class StopError
    {
        /// <summary>Exclusive open of the settings table (XCheckMultiIn).</summary>
        public const int Multi = 7;
        /// <summary>Shared reopen of the settings table (XCheckMultiOut).</summary>
        public const int Lock = 7;
    }
}
