/*
 * Presents imported rows in a browser control alongside a help text, a check box and a cancel
 * button. The window keeps its own copies of the import structure and import data, assigned
 * through the ImportStru and ImportData properties. After initialization, PostInit sizes the
 * browser with its owner, binds the '.' key to a record-delete action handled by this window, and
 * enables the maximize and minimize boxes.
 */
#pragma warning disable 1591

using XSharp;
using solreTor.bBrowser;

public partial class MergeBrowseWindow : XDataWindow
{
    protected bBrowser oDCbImportBrowser;

    protected XHelpText oDCFxHelp;

    protected VO.CheckBox oDCFieldNamesCBX;

    protected VO.PushButton oCCPBCancel;

    /// <summary>
    /// Set only through ImportStru, which stores a clone rather than the caller's array.
    /// </summary>
    private __Array aImportStru;

    private __Array aImportData;

    // Methods

    private __Usual GetImportBrowser()
    {
        return new __Usual((object)oDCbImportBrowser);
    }

    private __Usual GetFieldNamesCBX()
    {
        return new __Usual((object)oDCFieldNamesCBX);
    }

    private __Usual GetFxHelp()
    {
        return new __Usual((object)oDCFxHelp);
    }

    public virtual __Usual ImportData
    {
        get { return aImportData; }
        // AClone copies the array, so later edits by the caller leave this window's data
        // unchanged.
        set { aImportData = XSharp.RT.Functions.AClone((__Array)value); }
    }

    public virtual __Usual ImportStru
    {
        get { return aImportStru; }
        set { aImportStru = XSharp.RT.Functions.AClone((__Array)value); }
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        ((VO.Control)oDCbImportBrowser).OwnerAlignment = 52608;

        // The key command pairs the '.' key with this window as the target of the _recorddelete
        // symbol.
        bKeyCommand deleteCommand = new bKeyCommand(new __Usual[]
        {
            (int)'.',
            __Usual._NIL,
            true,
            __Usual._NIL,
            __Usual._NIL,
            new __Usual((object)this),
            FieldSymbols._recorddelete
        });
        ((bItemList)oDCbImportBrowser.KeyCommand).Add(new __Usual((object)deleteCommand));
        ((VO.AppWindow)this).EnableMaxBox(true);
        ((VO.AppWindow)this).EnableMinBox(true);
        return __Usual._NIL;
    }

    // Properties

    public virtual __Usual bImportBrowser
    {
        // Returns the control wrapped in a __Usual so callers can reach it late-bound.
        get { return GetImportBrowser(); }
    }

    public virtual __Usual FieldNamesCBX
    {
        get { return GetFieldNamesCBX(); }
    }

    public virtual __Usual FxHelp
    {
        get { return GetFxHelp(); }
    }
}
