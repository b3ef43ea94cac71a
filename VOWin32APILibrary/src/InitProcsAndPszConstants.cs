/*
 * Exposes a startup hook that calls Functions.ks, and fills two text constants in a static
 * constructor.
 */
using XSharp;

static class Module
{
    [System.Diagnostics.DebuggerStepThrough]
    public static void RunInitProcs()
    {
        VOWin32APILibrary.Functions.ks();
        return;
    }
}
static partial class PszConstants
{
    /// <summary>
    /// Runs once, before PszConstants is first used, so both fields are set before anything reads
    /// them.
    /// </summary>
    static PszConstants()
    {
        FramesTimeFormat = new XSharp.__Psz("frames");
        MillisecondsTimeFormat = new XSharp.__Psz("ms");
        return;
    }
}
