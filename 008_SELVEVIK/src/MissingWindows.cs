// Two windows the main menu opens that no file of the program declares: StreetFileFix (Tools > File
// Maintenance > Street File Fix and Rebuild Precinct File, told which by Tip: #STREET or #PRECINCT)
// and BalRecalcWindow (Accounting > Maintenance > Recalculate Account Balances). Their callers only
// build, show and find them again; no code says what work they do, so each is the plainest window
// those calls need: its title and a Close button.
using XSharp;
using XSharp.Internal;
using VO;

public class StreetFileFix : XDataWindow
{
    protected XPushButton oCCPBCancel;
    protected __Usual uTip = __Usual._NIL;

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public StreetFileFix(params __Usual[] args) : base(args)
    {
        Caption = "Street File Fix";
        oCCPBCancel = new XPushButton(this, 100, new Point(12, 12), new Dimension(110, 26), "Close");
        oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Close");
        Size = new Dimension(360, 120);
    }

    /// <summary>#STREET (street file fix) or #PRECINCT (rebuild of the precinct file).</summary>
    public virtual __Usual Tip
    {
        get { return uTip; }
        set
        {
            uTip = value;
            Caption = value == WindowSymbols._precinct ? "Rebuild Precinct File" : "Street File Fix";
        }
    }
}

public class BalRecalcWindow : XDataWindow
{
    protected XPushButton oCCPBCancel;

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
    public BalRecalcWindow(params __Usual[] args) : base(args)
    {
        Caption = "Recalculate Account Balances";
        oCCPBCancel = new XPushButton(this, 100, new Point(12, 12), new Dimension(110, 26), "Close");
        oCCPBCancel.HyperLabel = new HyperLabel(new __Symbol("PBCancel"), "Close");
        Size = new Dimension(360, 120);
    }
}
