/*
 * Calls two Functions routines in a fixed order: pf first, then pg.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
internal static class Module1
{
public static void RunInitProcs()
{
    VOGUIClasses.Functions.pf();
    VOGUIClasses.Functions.pg();
}
}
