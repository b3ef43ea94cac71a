using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
public partial class MainShellMenu : Menu
{
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual AddToolBar(params __Usual[] args)
    {
        // Create toolbar
        ToolBar oToolBar = new ToolBar();
        oToolBar.ButtonStyle = 1;
        oToolBar.EnableBands(true);
        oToolBar.Flat = true;
        oToolBar.ButtonSize = new Dimension(32, 32);
        // All buttons go into the single band named _tbgray; the number passed here and the
        // imagelists below all refer to that band.
        oToolBar.AddSubToolBarBand(WindowSymbols._tbgray, __Usual._NIL, 385);
        oToolBar.DisableItem(6422);
        // The gray list holds the normal images and the colour list the hot ones, indexed by the
        // same image numbers used in AppendSubItem.
        oToolBar.SetImageList(new TBGray(), WindowSymbols._imagelist, WindowSymbols._tbgray);
        oToolBar.SetImageList(new TBColor(), WindowSymbols._hotimagelist, WindowSymbols._tbgray);
        // Each button pairs an image number with a menu item id, and its tooltip must use that
        // same pair.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 17, 13645);
        oToolBar.AddTipText(17, 13645, "Help");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 1, 13417);
        oToolBar.AddTipText(1, 13417, "Master File");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 30, 13419);
        oToolBar.AddTipText(30, 13419, "Individuals");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 10, 13421);
        oToolBar.AddTipText(10, 13421, "Organizations");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 21, 13423);
        oToolBar.AddTipText(21, 13423, "Vendors");
        // An image number of 0 with no item id adds a separator.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 35, 13452);
        oToolBar.AddTipText(35, 13452, "File Search");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 16, 13515);
        oToolBar.AddTipText(16, 13515, "Mail Merge");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 39, 13409);
        oToolBar.AddTipText(39, 13409, "Print Setup");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 32, 13415);
        oToolBar.AddTipText(32, 13415, "Exit");
        this.ToolBar = oToolBar;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        if (GLOcOPERATOR != "DEV.ADMIN")
        {
            this.DeleteItem(13566);
            this.DeleteItem(13620);
            this.DeleteItem(13577);
        }
        // Under terminal-server use, 13619 is hidden for every operator, whatever their report
        // access.
        if (GLOlTERMSERV)
        {
            this.DeleteItem(13619);
        }
        // Each user-defined code row holds its name in column 0 and its flags in column 1; a " N"
        // anywhere in the flags hides that code's menu item.
        if (Instr((string)(GLOaPUDEF[0, 1]), " N"))
        {
            this.DeleteItem(13444);
        }
        else
        {
            // The item is relabelled as the trimmed code name plus " Codes", so a name "Region   "
            // shows as "Region Codes".
            this.RegisterItem(13444, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[0, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[1, 1]), " N"))
        {
            this.DeleteItem(13445);
        }
        else
        {
            this.RegisterItem(13445, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[1, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[2, 1]), " N"))
        {
            this.DeleteItem(13446);
        }
        else
        {
            this.RegisterItem(13446, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[2, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[3, 1]), " N"))
        {
            this.DeleteItem(13447);
        }
        else
        {
            this.RegisterItem(13447, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[3, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[4, 1]), " N"))
        {
            this.DeleteItem(13448);
        }
        else
        {
            this.RegisterItem(13448, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[4, 0])) + " Codes"));
        }
        // Both the code-list item and the "Receipts by" report take the configured location label;
        // nothing is relabelled when the label is exactly "Location".
        if (GLOcLOCLABEL != "Location")
        {
            this.RegisterItem(13438, new HyperLabel(WindowSymbols._loadlocationcodes, GLOcLOCLABEL + " Codes"));
            this.RegisterItem(13500, new HyperLabel(WindowSymbols._reports_special_reports_receipts_by_location, "Receipts by " + GLOcLOCLABEL));
        }
        // Location items are removed when locations are off, so the index branch below must only
        // relabel 13450 when locations are on.
        if (!GLOlLOCATION)
        {
            this.DeleteItem(13500);
            this.DeleteItem(13450);
        }
        // With location indexing set to "Y", the plain code list 13438 is dropped and 13450 stays,
        // labelled in the plural (for example "Branch" becomes "Branches"? no: "Branchs"), since
        // only "s" is appended.
        if (__StringEquals(GLOcLOCIDXYN, "Y"))
        {
            this.DeleteItem(13438);
            if (GLOcLOCLABEL != "Location")
            {
                this.RegisterItem(13450, new HyperLabel(WindowSymbols._loadlocationcodes, GLOcLOCLABEL + "s"));
            }
        }
        else if (GLOlLOCATION)
        {
            this.DeleteItem(13450);
        }
        // Characters 21 to 40 of the _fpreclnt field decide whether item 13512 stays; if that span
        // is blank the item is removed.
        if (Empty(SubStr3((string)(GLOoIVSETSYS.FIELDGET(WindowSymbols._fpreclnt)), 21, 40)))
        {
            this.DeleteItem(13512);
        }
        // Report access runs after the location logic, so it can drop 13500 or 13452 even where
        // they were relabelled above.
        RemoveReportAccess();
        // Toolbar
        AddToolBar();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveReportAccess(params __Usual[] args)
    {
        if (!XReportAccess())
        {
            this.DeleteItem(13452);
            this.DeleteItem(13455);
            this.DeleteItem(13456);
            this.DeleteItem(13457);
            this.DeleteItem(13458);
            this.DeleteItem(13460);
            this.DeleteItem(13470);
            this.DeleteItem(13471);
            this.DeleteItem(13472);
            this.DeleteItem(13473);
            this.DeleteItem(13477);
            this.DeleteItem(13478);
            this.DeleteItem(13479);
            this.DeleteItem(13480);
            this.DeleteItem(13482);
            this.DeleteItem(13483);
            this.DeleteItem(13485);
            this.DeleteItem(13486);
            this.DeleteItem(13487);
            this.DeleteItem(13488);
            this.DeleteItem(13491);
            this.DeleteItem(13496);
            this.DeleteItem(13497);
            this.DeleteItem(13498);
            this.DeleteItem(19596);
            this.DeleteItem(13500);
            this.DeleteItem(13503);
            this.DeleteItem(13504);
            this.DeleteItem(13505);
            this.DeleteItem(13506);
            this.DeleteItem(13508);
            this.DeleteItem(13509);
            this.DeleteItem(13510);
            this.DeleteItem(13525);
            this.DeleteItem(13533);
            this.DeleteItem(13534);
            this.DeleteItem(13535);
            this.DeleteItem(13536);
            this.DeleteItem(13537);
            this.DeleteItem(13543);
            this.DeleteItem(13546);
            this.DeleteItem(13547);
            this.DeleteItem(13548);
            this.DeleteItem(13549);
            this.DeleteItem(13574);
            this.DeleteItem(13575);
            this.DeleteItem(13576);
            this.DeleteItem(13587);
            this.DeleteItem(13595);
            this.DeleteItem(13596);
            this.DeleteItem(13601);
            this.DeleteItem(13602);
            this.DeleteItem(13613);
            this.DeleteItem(13619);
            this.DeleteItem(13620);
        }
        return __Usual._NIL;
    }
}
