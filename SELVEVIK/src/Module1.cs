/// <summary>
/// Runs start-up and shutdown hooks for the executable and its libraries. RunInitProcedures first
/// sets shared X# runtime state: the application module, compiler-option flags and the VO dialect.
/// It does this before any library hook runs, so each hook sees these settings. It then calls every
/// library's init entry point in a fixed order, followed by the executable's own hook and a second
/// GUI-library entry. Any exception is wrapped with a fixed message and kept as the inner
/// exception. RunExitProcedures calls the matching exit entry points in the same library order with
/// no try/catch, so a failure there propagates unwrapped and skips the remaining calls.
/// </summary>
static class Module1
{
    static internal void RunInitProcedures()
    {
        try {
            XSharp.RuntimeState.AppModule = typeof(SELVEVIK.Exe.Functions).Module;
            XSharp.RuntimeState.CompilerOptionOVF = true;
            XSharp.RuntimeState.CompilerOptionVO11 = false;
            XSharp.RuntimeState.CompilerOptionVO13 = true;
            XSharp.RuntimeState.CompilerOptionFox2 = false;
            XSharp.RuntimeState.Dialect = XSharp.XSharpDialect.VO;
            ZipCodes.Functions.__n9f7b49565799606c48825301();
            FP2DFM.Functions.__n9f7b49565799606c48825301();
            IxreZo.Functions.__n9f7b49565799606c48825301();
            AlvaFen.Functions.__n9f7b49565799606c48825301();
            GarriVex.Functions.__n9f7b49565799606c48825301();
            VOGUIClasses.Functions.__n9f7b49565799606c48825301();
            VORDDClasses.Functions.__n9f7b49565799606c48825301();
            VOSystemClasses.Functions.__n9f7b49565799606c48825301();
            VOWin32APILibrary.Functions.__n9f7b49565799606c48825301();
            XSharp.RT.Functions.__n9f7b49565799606c48825301();
            XSharp.VO.Functions.__n9f7b49565799606c48825301();
            // The executable's own init hook runs after all library hooks, so it can rely on them.
            SELVEVIK.Exe.Functions.ReservedSlotOne();
            VOGUIClasses.Functions.__nb48c829099b42095ad405f29();
        }
        catch (System.Exception e) {
            throw new System.Exception("Error when executing code in INIT procedure(s)", e);
        }
    }
    static internal void RunExitProcedures()
    {
        ZipCodes.Functions.__n8d3551ed425ab232d0c4330b();
        FP2DFM.Functions.__n8d3551ed425ab232d0c4330b();
        IxreZo.Functions.__n8d3551ed425ab232d0c4330b();
        AlvaFen.Functions.__n8d3551ed425ab232d0c4330b();
        GarriVex.Functions.__n8d3551ed425ab232d0c4330b();
        VOGUIClasses.Functions.__n8d3551ed425ab232d0c4330b();
        VORDDClasses.Functions.__n8d3551ed425ab232d0c4330b();
        VOSystemClasses.Functions.__n8d3551ed425ab232d0c4330b();
        VOWin32APILibrary.Functions.__n8d3551ed425ab232d0c4330b();
        XSharp.RT.Functions.__n8d3551ed425ab232d0c4330b();
        XSharp.VO.Functions.__n8d3551ed425ab232d0c4330b();
        // The executable's exit hook likewise comes last, after every library has shut down.
        SELVEVIK.Exe.Functions.ReservedSlotTwo();
    }
}
