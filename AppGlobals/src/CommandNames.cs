/// <summary>
/// Holds command text values as static read-only wrappers, built once when the class is first
/// initialized and then shared by every caller.
/// </summary>
internal static class CommandNames {
    internal static readonly XSharp.__Psz OpenCommand = new XSharp.__Psz("Open");
    /// <summary>
    /// Each field gets its own wrapper instance, even where its text matches another field's.
    /// </summary>
    internal static readonly XSharp.__Psz OpenAlias = new XSharp.__Psz("Open");
    internal static readonly XSharp.__Psz OpenVerb = new XSharp.__Psz("Open");
    internal static readonly XSharp.__Psz ModalDialogCommand = new XSharp.__Psz("ModalDW");
    internal static readonly XSharp.__Psz OpenTarget = new XSharp.__Psz("Open");
    internal static readonly XSharp.__Psz OpenAction = new XSharp.__Psz("Open");
}
