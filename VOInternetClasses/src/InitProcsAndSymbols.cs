/*
 * Provides a startup routine that runs two init procedures in a fixed sequence, and a set of
 * shared symbol constants built from uppercase name strings.
 */
using XSharp;
using VOInternetClasses;
#pragma warning disable 108
internal static class Module
{
    public static void RunInitProcs()
    {
        Functions.InitProc1();
        Functions.InitProc2();
    }
}
/// <summary>
/// Each symbol is created once, when the class is first initialized, and is then reused by every
/// reader of these fields.
/// </summary>
internal static class InternetSymbols
{
    internal static readonly XSharp.__Symbol @_cstorage = new XSharp.__Symbol(@"CSTORAGE");
    internal static readonly XSharp.__Symbol @_window = new XSharp.__Symbol(@"WINDOW");
    internal static readonly XSharp.__Symbol @_handle = new XSharp.__Symbol(@"HANDLE");
    internal static readonly XSharp.__Symbol @_notify = new XSharp.__Symbol(@"NOTIFY");
    internal static readonly XSharp.__Symbol @_cnews = new XSharp.__Symbol(@"CNEWS");
    internal static readonly XSharp.__Symbol @_cemail = new XSharp.__Symbol(@"CEMAIL");
    internal static readonly XSharp.__Symbol @_internetstatus = new XSharp.__Symbol(@"INTERNETSTATUS");
}
