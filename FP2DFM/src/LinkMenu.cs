using XSharp;
using XSharp.Internal;

/// <summary>
/// The context menu of the link grid in CamLinkWindow: an Options popup whose two items add the
/// chosen link as the first or second contact. Their names are the ones CamLinkWindow:MenuCommand
/// answers (SaveContact1, SaveContact2); the ids are the IDM_LinkMenu_… constants.
/// </summary>
public class LinkMenu : VO.Menu
{
    [ClipperCallingConvention(new string[] { "oOwner" })]
    public LinkMenu(params __Usual[] args) : base(args)
    {
        VO.Menu oOptions = new VO.Menu();
        AppendItem(Startup.Functions.IDM_LinkMenu_Options_ID, oOptions, "Options");
        oOptions.AppendItem(Startup.Functions.IDM_LinkMenu_Options_Add_as_first_contact_ID, new VO.HyperLabel(SymbolTable._savecontact1, "Add as first contact"));
        oOptions.AppendItem(Startup.Functions.IDM_LinkMenu_Options_Add_as_second_contact_ID, new VO.HyperLabel(SymbolTable._savecontact2, "Add as second contact"));
    }
}
