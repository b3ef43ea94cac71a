/*
 * Adjusts the main menu once it has been built. PostInit removes or relabels items according to
 * global settings: the operator name, the terminal-server flag, the user-defined code table, the
 * location options and a system settings field. It then calls RemoveReportAccess, which strips a
 * fixed set of report, mail merge, accounting, export and tool items when XReportAccess() returns
 * false. Last, AddToolBar attaches a toolbar whose buttons fire the same menu ids as the items.
 * All three methods ignore their arguments and return NIL.
 */
using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;
using static SELVEVIK.Exe.Functions;
public partial class MainShellMenu : Menu
{
    /// <summary>
    /// Builds a new ToolBar on each call and assigns it to this.ToolBar at the end, replacing any
    /// earlier one. The set of buttons is fixed, and nothing here checks which menu items PostInit
    /// or RemoveReportAccess removed. PostInit calls it as its last step.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual AddToolBar(params __Usual[] args)
    {
        // Create toolbar
        ToolBar oToolBar = new ToolBar();
        oToolBar.ButtonStyle = 1;
        // Bands are switched on before the sub-toolbar band is added, since every button below is
        // appended to a band rather than to the bar itself.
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
        // Both image lists are registered on the same band before any button is appended, so each
        // image number used in AppendSubItem resolves in both lists.
        oToolBar.SetImageList(new TBColor(), WindowSymbols._hotimagelist, WindowSymbols._tbgray);
        // Each button pairs an image number with a menu item id, and its tooltip must use that
        // same pair.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_HELP, IDM_MainShellMenu_Help_Manual_ID);
        oToolBar.AddTipText(IDTB_HELP, IDM_MainShellMenu_Help_Manual_ID, "Help");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_MAIN, IDM_MainShellMenu_Data_File_Maintenance_All_Records_ID);
        oToolBar.AddTipText(IDTB_MAIN, IDM_MainShellMenu_Data_File_Maintenance_All_Records_ID, "Master File");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_INDIV, IDM_MainShellMenu_Data_File_Maintenance_Individuals_ID);
        oToolBar.AddTipText(IDTB_INDIV, IDM_MainShellMenu_Data_File_Maintenance_Individuals_ID, "Individuals");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_PAC, IDM_MainShellMenu_Data_File_Maintenance_Organizations_ID);
        oToolBar.AddTipText(IDTB_PAC, IDM_MainShellMenu_Data_File_Maintenance_Organizations_ID, "Organizations");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_VEN, IDM_MainShellMenu_Data_File_Maintenance_Vendors_ID);
        oToolBar.AddTipText(IDTB_VEN, IDM_MainShellMenu_Data_File_Maintenance_Vendors_ID, "Vendors");
        // An image number of 0 with no item id adds a separator.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        // The separator just above splits the bar into groups: Help and the four file-maintenance
        // screens, then search and mail merge, then print setup, then exit.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_SEARCH, IDM_MainShellMenu_Reports_File_Search_ID);
        oToolBar.AddTipText(IDTB_SEARCH, IDM_MainShellMenu_Reports_File_Search_ID, "File Search");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_MAIL, IDM_MainShellMenu_Mail_Merge_Create_New_Merge_File_ID);
        oToolBar.AddTipText(IDTB_MAIL, IDM_MainShellMenu_Mail_Merge_Create_New_Merge_File_ID, "Mail Merge");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        // The Print Setup button reuses the IDTB_PREVIEW image.
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_PREVIEW, IDM_MainShellMenu_File_Printer_Setup_ID);
        oToolBar.AddTipText(IDTB_PREVIEW, IDM_MainShellMenu_File_Printer_Setup_ID, "Print Setup");
        oToolBar.AppendSubItem(WindowSymbols._tbgray, 0);
        oToolBar.AppendSubItem(WindowSymbols._tbgray, IDTB_EXIT, IDM_MainShellMenu_File_Exit_ID);
        oToolBar.AddTipText(IDTB_EXIT, IDM_MainShellMenu_File_Exit_ID, "Exit");
        // The toolbar is handed to the menu only after every button and tooltip is in place.
        this.ToolBar = oToolBar;
        return __Usual._NIL;
    }

    /// <summary>
    /// Runs after the menu is constructed and trims it for the current configuration. The order
    /// matters: each group of deletions or relabels depends on globals set before this runs, and
    /// the report-access pass and the toolbar come last.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PostInit(params __Usual[] args)
    {
        // Any operator other than DEV.ADMIN loses these three items. Browse Master File is also
        // deleted again in RemoveReportAccess, so even DEV.ADMIN loses it when report access is
        // denied.
        if (GLOcOPERATOR != "DEV.ADMIN")
        {
            this.DeleteItem(IDM_MainShellMenu_Import_Import_from_FEC_File_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Browse_Master_File_ID);
            this.DeleteItem(IDM_MainShellMenu_Import_Transfers_Export_to_SQL_ID);
        }
        // Under terminal-server use, Web Browser is hidden for every operator, whatever their report
        // access.
        if (GLOlTERMSERV)
        {
            this.DeleteItem(IDM_MainShellMenu_Tools_Web_Browser_ID);
        }
        // Each user-defined code row holds its name in column 0 and its flags in column 1; a " N"
        // anywhere in the flags hides that code's menu item.
        if (Instr((string)(GLOaPUDEF[0, 1]), " N"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_1_ID);
        }
        else
        {
            // The item is relabelled as the trimmed code name plus " Codes", so a name "Region   "
            // shows as "Region Codes".
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_1_ID, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[0, 0])) + " Codes"));
        }
        // The remaining four blocks repeat the first block's pattern, pairing rows 1 to 4 of
        // GLOaPUDEF with user-defined items 2 to 5. The table is read at rows 0 through 4, so it
        // needs at least that many rows with two columns each.
        if (Instr((string)(GLOaPUDEF[1, 1]), " N"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_2_ID);
        }
        else
        {
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_2_ID, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[1, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[2, 1]), " N"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_3_ID);
        }
        else
        {
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_3_ID, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[2, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[3, 1]), " N"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_4_ID);
        }
        else
        {
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_4_ID, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[3, 0])) + " Codes"));
        }
        if (Instr((string)(GLOaPUDEF[4, 1]), " N"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_5_ID);
        }
        else
        {
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_5_ID, new HyperLabel(WindowSymbols._data_file_maintenance_support_codes_userdefined_1, RTrim((string)(GLOaPUDEF[4, 0])) + " Codes"));
        }
        // Both the code-list item and the "Receipts by" report take the configured location label;
        // nothing is relabelled when the label is exactly "Location".
        if (GLOcLOCLABEL != "Location")
        {
            // The label is used as stored, with no trimming, unlike the user-defined code names.
            // For a label "Precinct", the items read "Precinct Codes" and "Receipts by Precinct".
            this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Location_Codes_ID, new HyperLabel(WindowSymbols._loadlocationcodes, GLOcLOCLABEL + " Codes"));
            this.RegisterItem(IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID, new HyperLabel(WindowSymbols._reports_special_reports_receipts_by_location, "Receipts by " + GLOcLOCLABEL));
        }
        // Location items are removed when locations are off, so the index branch below must only
        // relabel Locations when locations are on.
        if (!GLOlLOCATION)
        {
            // These deletions run after the relabelling above, so with locations off the new
            // "Receipts by" label is discarded along with its item.
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID);
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Locations_ID);
        }
        // With location indexing set to "Y", the plain code list Location Codes is dropped and
        // Locations stays, labelled in the plural (for example "Branch" becomes "Branchs"), since
        // only "s" is appended.
        if (__StringEquals(GLOcLOCIDXYN, "Y"))
        {
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Location_Codes_ID);
            // With the default label, the Locations item keeps its existing caption.
            if (GLOcLOCLABEL != "Location")
            {
                this.RegisterItem(IDM_MainShellMenu_Data_File_Maintenance_Locations_ID, new HyperLabel(WindowSymbols._loadlocationcodes, GLOcLOCLABEL + "s"));
            }
        }
        else if (GLOlLOCATION)
        {
            // With locations on, the two branches together leave exactly one location list:
            // Locations when indexing is "Y", Location Codes otherwise. With locations off,
            // Locations is already gone, and Location Codes survives unless indexing is "Y".
            this.DeleteItem(IDM_MainShellMenu_Data_File_Maintenance_Locations_ID);
        }
        // Characters 21 to 60 of the _fpreclnt field decide whether Absentees stays; if that span
        // is blank the item is removed.
        if (Empty(SubStr3((string)(GLOoIVSETSYS.FIELDGET(WindowSymbols._fpreclnt)), 21, 40)))
        {
            // Absentees is deleted when the 40-character span read from the _fpreclnt field is
            // empty or all blanks.
            this.DeleteItem(IDM_MainShellMenu_Reports_Absentees_ID);
        }
        // Report access runs after the location logic, so it can drop Receipts by Location even
        // where it was relabelled above.
        RemoveReportAccess();
        // Toolbar
        AddToolBar();
        // The return value carries no status. Success or failure of the deletions is not reported
        // back to the caller.
        return __Usual._NIL;
    }

    /// <summary>
    /// When XReportAccess() is true, nothing changes. When it is false, a fixed list of items is
    /// deleted across the Reports, Mail Merge, Accounting, Import transfers and Tools menus. Some
    /// of these ids may already have been deleted by PostInit, such as Web Browser, Browse Master
    /// File and Receipts by Location, so DeleteItem can be called twice for the same id.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveReportAccess(params __Usual[] args)
    {
        if (!XReportAccess())
        {
            // File Search is removed from the menu here, but AddToolBar, which runs afterwards,
            // still adds a button for its id.
            this.DeleteItem(IDM_MainShellMenu_Reports_File_Search_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Contributions_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Contacts_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Elections_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Groups_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_List_Entries_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Polling_Questions_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Precincts_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_Worker_Entries_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Counts_SuperVoters_ID);
            // Every federal disclosure form, the FEC validation, print and upload programs, and
            // the state disclosure item are all removed together.
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_3___Receipts_and_Disbursements_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_1__Statement_of_Organization_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_1M__Multicandidate_Status_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_2__Statement_of_Candidacy_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_6__48Hour_Report_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_99__Miscellaneous_Text_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Validate_FEC_Validation_Program_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Validate_Displayf2Print_Validator_Messages_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_FEC_Print_Program_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_FEC_Upload_Program_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Disclosure_Reports_State_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Contribution_Summary_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Contribution_Levels_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Donor_Levels_by_Year_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Year_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Formc2__Schedulec2_Line_Number_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Joint_Federal__Reconciliation_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_MaxOut_Report_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_OverLimit_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Missing_Occupations_and_Employers_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Specific_Occupations_and_Employers_ID);
            this.DeleteItem(IDM_MainShellMenu_Reports_Special_Reports_Bad_Occupations_and_Employers_ID);
            // Create New Merge File is not in this list, so that item and its toolbar button
            // remain for operators without report access.
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Sort_and_Convert_Format__ID);
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Browse_and_Edit_ID);
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Email_to_Merge_File_ID);
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Labels_ID);
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Letters_to_Merge_File_ID);
            this.DeleteItem(IDM_MainShellMenu_Mail_Merge_Walk_Lists_ID);
            // Accounting keeps whatever items are not listed here; only check printing and these
            // four reports are removed.
            this.DeleteItem(IDM_MainShellMenu_Accounting_Print_Checks_ID);
            this.DeleteItem(IDM_MainShellMenu_Accounting_Reports_Daily_Cash_Report_ID);
            this.DeleteItem(IDM_MainShellMenu_Accounting_Reports_Budget_Report_ID);
            this.DeleteItem(IDM_MainShellMenu_Accounting_Reports_Snapshot_ID);
            this.DeleteItem(IDM_MainShellMenu_Accounting_Reports_Transaction_Report_ID);
            // Export to SQL is absent here because PostInit already handles it by operator name.
            this.DeleteItem(IDM_MainShellMenu_Import_Transfers_Export_to_Remote_ID);
            this.DeleteItem(IDM_MainShellMenu_Import_Transfers_Export_to_CSV_File_ID);
            this.DeleteItem(IDM_MainShellMenu_Import_Transfers_Export_to_SalesForce_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Utilities_FTP_Transfer_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Duplicate_Processing_Print_Potential_Duplicates_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Duplicate_Processing_Print_Email_Duplicates_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Backup_Filpac_System_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Backup_Copy_Files_ID);
            // Windows Explorer and Web Browser are removed together here. Web Browser may already
            // have been removed by PostInit under terminal-server use.
            this.DeleteItem(IDM_MainShellMenu_Tools_Windows_Explorer_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Web_Browser_ID);
            this.DeleteItem(IDM_MainShellMenu_Tools_Browse_Master_File_ID);
        }
        // NIL is returned whether or not anything was deleted.
        return __Usual._NIL;
    }
}
