/*
 * Holds the program's startup routine, the numeric command IDs for the main shell menu and the
 * toolbars, and thin wrappers over two native calls: one looks up an IP address and one fetches a
 * Windows special folder path. Start runs the module's init procedures, builds and starts the XAPP
 * application object, and shows an error dialog if that throws. Whether or not anything fails,
 * Start then runs the exit procedures and forces a garbage collection, with finalizers, before it
 * returns. GetShellFolder pins a byte buffer, lets SHGetSpecialFolderPath fill it, and turns the
 * result into a managed string, or an empty string when the shell call fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using XSharp;

/// <summary>
/// Holds a fixed "Open" text already in the null-terminated pointer form (__Psz) that X# code
/// passes to native calls. The field is static readonly, so that form is built once when the class
/// is first touched and the same instance is shared by every reader.
/// </summary>
internal static class StringConstants
{
    /// <summary>
    /// The __Psz is made from a string literal in the static initializer, so any use of OpenText
    /// gets this one object rather than a new conversion.
    /// </summary>
    internal static readonly __Psz OpenText = new __Psz("Open");
}

namespace SELVEVIK.Exe
{
    public static partial class Functions
    {
        /// <summary>
        /// Command IDs for the basic toolbar menu, in the range 6416 to 6427, with 6416 as the
        /// toolbar entry itself. These are const, so each referencing site has the number copied in
        /// at compile time, and changing a value means rebuilding the code that uses it.
        /// </summary>
        public const int IDM_BasicMenu_Toolbar_Calculator_ID = 6419;
        public const int IDM_BasicMenu_Toolbar_Exit_ID = 6427;
        public const int IDM_BasicMenu_Toolbar_ID = 6416;
        public const int IDM_BasicMenu_Toolbar_Info_ID = 6420;
        public const int IDM_BasicMenu_Toolbar_Mail_ID = 6421;
        public const int IDM_BasicMenu_Toolbar_New_ID = 6417;
        public const int IDM_BasicMenu_Toolbar_Open_ID = 6418;
        public const int IDM_BasicMenu_Toolbar_Preview_ID = 6425;
        public const int IDM_BasicMenu_Toolbar_Print_ID = 6424;
        public const int IDM_BasicMenu_Toolbar_Protect_ID = 6422;
        public const int IDM_BasicMenu_Toolbar_Tools_ID = 6423;
        /// <summary>
        /// Main shell menu IDs, whose names spell the menu path segment by segment and end in _ID,
        /// with each submenu having its own _ID entry. The list is sorted by name, not by value, so
        /// Accounting spans 13542 to 13557 out of order. For example, the Maintenance parent is
        /// 13551, its children run 13552 to 13557, and Print_Checks (13543) comes after them in the
        /// listing.
        /// </summary>
        public const int IDM_MainShellMenu_Accounting_ID = 13542;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Account_Codes_ID = 13552;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Apply_Default_Accounts_ID = 13553;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Batches_ID = 13554;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Check_Accounting_Files_ID = 13555;
        public const int IDM_MainShellMenu_Accounting_Maintenance_ID = 13551;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Rebuild_Check_Register_ID = 13556;
        public const int IDM_MainShellMenu_Accounting_Maintenance_Recalculate_Account_Balances_ID = 13557;
        public const int IDM_MainShellMenu_Accounting_Print_Checks_ID = 13543;
        public const int IDM_MainShellMenu_Accounting_Reports_Budget_Report_ID = 13547;
        public const int IDM_MainShellMenu_Accounting_Reports_Daily_Cash_Report_ID = 13546;
        public const int IDM_MainShellMenu_Accounting_Reports_ID = 13545;
        public const int IDM_MainShellMenu_Accounting_Reports_Snapshot_ID = 13548;
        public const int IDM_MainShellMenu_Accounting_Reports_Transaction_Report_ID = 13549;
        /// <summary>
        /// Data file maintenance uses 13416 as its parent and mostly 13417 to 13450 for its items.
        /// Support_Codes (13425) has children from 13426 to 13448, plus two outliers: County_Codes
        /// at 21987 and Account_Codes at 28004. All_Main_Files (26629) and PACs_and_Companies
        /// (26625) also sit outside the main range.
        /// </summary>
        public const int IDM_MainShellMenu_Data_File_Maintenance_All_Main_Files_ID = 26629;
        public const int IDM_MainShellMenu_Data_File_Maintenance_All_Records_ID = 13417;
        public const int IDM_MainShellMenu_Data_File_Maintenance_ID = 13416;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Individuals_ID = 13419;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Locations_ID = 13450;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Organizations_ID = 13421;
        public const int IDM_MainShellMenu_Data_File_Maintenance_PACs_and_Companies_ID = 26625;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Account_Codes_ID = 28004;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Contact_Codes_ID = 13431;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Contributionf2Receipt_Codes_ID = 13426;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_County_Codes_ID = 21987;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Election_Period_Codes_ID = 13429;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Expenditure_Codes_ID = 13427;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Formc2_Schedule_or_Line_Number_Codes_ID = 13428;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Group_Codes_ID = 13437;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_ID = 13425;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Item_Codes_ID = 13432;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Letter_Codes_ID = 13433;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_List_Codes_ID = 13434;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Location_Codes_ID = 13438;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Nixie_Codes_ID = 13439;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_No_Mail_Codes_ID = 13440;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Occupation_Codes_ID = 13441;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Precinct_Codes_ID = 13442;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_1_ID = 13444;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_2_ID = 13445;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_3_ID = 13446;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_4_ID = 13447;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_UserDefined_5_ID = 13448;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Support_Codes_Worker_Codes_ID = 13435;
        public const int IDM_MainShellMenu_Data_File_Maintenance_Vendors_ID = 13423;
        /// <summary>
        /// The File menu is 13408, with its items at 13409, 13411, 13413 and 13415.
        /// </summary>
        public const int IDM_MainShellMenu_File_Exit_ID = 13415;
        public const int IDM_MainShellMenu_File_ID = 13408;
        public const int IDM_MainShellMenu_File_Printer_Setup_ID = 13409;
        public const int IDM_MainShellMenu_File_Switch_Committees_ID = 13411;
        public const int IDM_MainShellMenu_File_Update_Filpac_Program_ID = 13413;
        /// <summary>
        /// The Help menu is 13644, with items from 13645 to 13654. LogMeIn_Support is the one item
        /// outside that range, at 16331.
        /// </summary>
        public const int IDM_MainShellMenu_Help_About_ID = 13650;
        public const int IDM_MainShellMenu_Help_Database_Statistics_ID = 13651;
        public const int IDM_MainShellMenu_Help_Filpac_Website_ID = 13648;
        public const int IDM_MainShellMenu_Help_ID = 13644;
        public const int IDM_MainShellMenu_Help_LogMeIn_Support_ID = 16331;
        public const int IDM_MainShellMenu_Help_Manual_ID = 13645;
        public const int IDM_MainShellMenu_Help_Report_Error_Messages_ID = 13654;
        public const int IDM_MainShellMenu_Help_System_Information_ID = 13652;
        public const int IDM_MainShellMenu_Help_What72s_New_ID = 13646;
        /// <summary>
        /// The Import menu is 13558, with items up to 13579. Its Transfers submenu is 13572, with
        /// children 13573 to 13577.
        /// </summary>
        public const int IDM_MainShellMenu_Import_Absentee_and_Early_Voters_ID = 13563;
        public const int IDM_MainShellMenu_Import_ID = 13558;
        public const int IDM_MainShellMenu_Import_Import_from_FEC_File_ID = 13566;
        public const int IDM_MainShellMenu_Import_Import_from_Filpac_Merge_File_ID = 13565;
        public const int IDM_MainShellMenu_Import_Import_from_Postal_File_ID = 13567;
        public const int IDM_MainShellMenu_Import_Import_Website_Donations_ID = 13570;
        public const int IDM_MainShellMenu_Import_Rewind_Import_ID = 13579;
        public const int IDM_MainShellMenu_Import_Special_Import_ID = 13569;
        public const int IDM_MainShellMenu_Import_Transfers_Export_to_CSV_File_ID = 13575;
        public const int IDM_MainShellMenu_Import_Transfers_Export_to_Remote_ID = 13574;
        public const int IDM_MainShellMenu_Import_Transfers_Export_to_SalesForce_ID = 13576;
        public const int IDM_MainShellMenu_Import_Transfers_Export_to_SQL_ID = 13577;
        public const int IDM_MainShellMenu_Import_Transfers_ID = 13572;
        public const int IDM_MainShellMenu_Import_Transfers_Import_from_Remote_ID = 13573;
        public const int IDM_MainShellMenu_Import_User_Import_ID = 13559;
        public const int IDM_MainShellMenu_Import_Voter_File_Import_ID = 13561;
        /// <summary>
        /// The Mail merge menu is 13514, with items from 13515 to 13541. Its Utilities submenu is
        /// 13527, with children 13528 to 13531.
        /// </summary>
        public const int IDM_MainShellMenu_Mail_Merge_Add_Affilliates_ID = 13518;
        public const int IDM_MainShellMenu_Mail_Merge_Add_Family_Members_ID = 13520;
        public const int IDM_MainShellMenu_Mail_Merge_Add_Related_Person_ID = 13519;
        public const int IDM_MainShellMenu_Mail_Merge_Browse_and_Edit_ID = 13533;
        public const int IDM_MainShellMenu_Mail_Merge_Combine_Households_ID = 13522;
        public const int IDM_MainShellMenu_Mail_Merge_Create_New_Merge_File_ID = 13515;
        public const int IDM_MainShellMenu_Mail_Merge_Delete_Merge_File_ID = 13539;
        public const int IDM_MainShellMenu_Mail_Merge_Dragf2Drop_Merge_Fields_ID = 13526;
        public const int IDM_MainShellMenu_Mail_Merge_Eliminate_Duplicates_ID = 13517;
        public const int IDM_MainShellMenu_Mail_Merge_Eliminate_Email_Dups_ID = 13523;
        public const int IDM_MainShellMenu_Mail_Merge_Email_to_Merge_File_ID = 13534;
        public const int IDM_MainShellMenu_Mail_Merge_ID = 13514;
        public const int IDM_MainShellMenu_Mail_Merge_Labels_ID = 13535;
        public const int IDM_MainShellMenu_Mail_Merge_Letters_to_Merge_File_ID = 13536;
        public const int IDM_MainShellMenu_Mail_Merge_Setup_Fields_ID = 13540;
        public const int IDM_MainShellMenu_Mail_Merge_Sort_and_Convert_Format__ID = 13525;
        public const int IDM_MainShellMenu_Mail_Merge_Utilities_Aggregate_Contribution_ID = 13528;
        public const int IDM_MainShellMenu_Mail_Merge_Utilities_Highest_Contribution_ID = 13529;
        public const int IDM_MainShellMenu_Mail_Merge_Utilities_ID = 13527;
        public const int IDM_MainShellMenu_Mail_Merge_Utilities_Last_Contribution_ID = 13530;
        public const int IDM_MainShellMenu_Mail_Merge_Utilities_Mark_Mail_Merge_Records_ID = 13531;
        public const int IDM_MainShellMenu_Mail_Merge_View_StatusWindow_ID = 13541;
        public const int IDM_MainShellMenu_Mail_Merge_Walk_Lists_ID = 13537;
        /// <summary>
        /// Reports is 13451. Counts is 13454, with items 13455 to 13473, and its Summaries_by_Date
        /// submenu is 13462, with children 13463 to 13468.
        /// </summary>
        public const int IDM_MainShellMenu_Reports_Absentees_ID = 13512;
        public const int IDM_MainShellMenu_Reports_Counts_Contacts_ID = 13456;
        public const int IDM_MainShellMenu_Reports_Counts_Contributions_ID = 13455;
        public const int IDM_MainShellMenu_Reports_Counts_Elections_ID = 13457;
        public const int IDM_MainShellMenu_Reports_Counts_Groups_ID = 13458;
        public const int IDM_MainShellMenu_Reports_Counts_ID = 13454;
        public const int IDM_MainShellMenu_Reports_Counts_Items_ID = 13459;
        public const int IDM_MainShellMenu_Reports_Counts_List_Entries_ID = 13460;
        public const int IDM_MainShellMenu_Reports_Counts_Polling_Questions_ID = 13470;
        public const int IDM_MainShellMenu_Reports_Counts_Precincts_ID = 13471;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Contacts_ID = 13467;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Disbursements_ID = 13464;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_ID = 13462;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Items_ID = 13465;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Lists_ID = 13466;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Receipts_ID = 13463;
        public const int IDM_MainShellMenu_Reports_Counts_Summaries_by_Date_Workers_ID = 13468;
        public const int IDM_MainShellMenu_Reports_Counts_SuperVoters_ID = 13473;
        public const int IDM_MainShellMenu_Reports_Counts_Worker_Entries_ID = 13472;
        /// <summary>
        /// Disclosure reports is 13475 and Federal is 13476, with items 13477 to 13489. The
        /// Validate submenu is 13484, with children 13485 and 13486.
        /// </summary>
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Check_FEC_Line_Numbers_ID = 13489;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_FEC_Print_Program_ID = 13487;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_FEC_Upload_Program_ID = 13488;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_1__Statement_of_Organization_ID = 13478;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_1M__Multicandidate_Status_ID = 13479;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_2__Statement_of_Candidacy_ID = 13480;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_24___24f248_Ind_Expenditure_Notice_ID = 13481;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_3___Receipts_and_Disbursements_ID = 13477;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_6__48Hour_Report_ID = 13482;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Form_99__Miscellaneous_Text_ID = 13483;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_ID = 13476;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Validate_Displayf2Print_Validator_Messages_ID = 13486;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Validate_FEC_Validation_Program_ID = 13485;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_Federal_Validate_ID = 13484;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_ID = 13475;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_State_ID = 13491;
        public const int IDM_MainShellMenu_Reports_Disclosure_Reports_View_Upload_File_ID = 13493;
        public const int IDM_MainShellMenu_Reports_File_Search_ID = 13452;
        public const int IDM_MainShellMenu_Reports_ID = 13451;
        public const int IDM_MainShellMenu_Reports_Membership_ID = 13513;
        /// <summary>
        /// Special reports is 13495, with items mostly from 13496 to 13510. Receipts_by_Year
        /// (19596) and Donation_Levels (26681) use later numbers, and Receipts_by_Year must not be
        /// confused with Receipts_by_Year_or_Cycle (13499).
        /// </summary>
        public const int IDM_MainShellMenu_Reports_Special_Reports_Bad_Occupations_and_Employers_ID = 13510;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Contribution_Levels_ID = 13497;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Contribution_Summary_ID = 13496;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Disbursements_by_Office_ID = 13501;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Donation_Levels_ID = 26681;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Donor_Levels_by_Year_ID = 13498;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Formc2__Schedulec2_Line_Number_ID = 13503;
        public const int IDM_MainShellMenu_Reports_Special_Reports_ID = 13495;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Joint_Federal__Reconciliation_ID = 13504;
        public const int IDM_MainShellMenu_Reports_Special_Reports_MaxOut_Report_ID = 13505;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Missing_Occupations_and_Employers_ID = 13508;
        public const int IDM_MainShellMenu_Reports_Special_Reports_OverLimit_ID = 13506;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Location_ID = 13500;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Year_ID = 19596;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Receipts_by_Year_or_Cycle_ID = 13499;
        public const int IDM_MainShellMenu_Reports_Special_Reports_Specific_Occupations_and_Employers_ID = 13509;
        /// <summary>
        /// Setup is 13622. Names that differ only by a doubled underscore are separate entries with
        /// different values: for example, Setup_Program_ID is 13623, while Setup_Program__ID is
        /// 26765, with children 26766 to 26771. Setup_Utilities__ID is 13633, with children 13634
        /// to 13639 plus 28156 and 28157. System_Path (13494) is numbered next to the Reports range
        /// even though its name places it under Setup.
        /// </summary>
        public const int IDM_MainShellMenu_Setup_Committee_ID = 13625;
        public const int IDM_MainShellMenu_Setup_ID = 13622;
        public const int IDM_MainShellMenu_Setup_Permissions_Default_Permissions_ID = 13630;
        public const int IDM_MainShellMenu_Setup_Permissions_ID = 13629;
        public const int IDM_MainShellMenu_Setup_Permissions_User_Permissions_ID = 13631;
        public const int IDM_MainShellMenu_Setup_Permissions_User_Permissoins_ID = 13368;
        public const int IDM_MainShellMenu_Setup_Program__Committee_ID = 26767;
        public const int IDM_MainShellMenu_Setup_Program__Debit_and_Credit_Transaction_Types_ID = 26768;
        public const int IDM_MainShellMenu_Setup_Program__General_ID = 26766;
        public const int IDM_MainShellMenu_Setup_Program__ID = 26765;
        public const int IDM_MainShellMenu_Setup_Program__Import_from_Filpac_Dataset_ID = 26771;
        public const int IDM_MainShellMenu_Setup_Program__Import_from_Outside_Database_ID = 26770;
        public const int IDM_MainShellMenu_Setup_Program__Preset_Master_File_Entry_Variables_ID = 26769;
        public const int IDM_MainShellMenu_Setup_Program_ID = 13623;
        public const int IDM_MainShellMenu_Setup_System_Path_ID = 13494;
        public const int IDM_MainShellMenu_Setup_User_ID = 13627;
        public const int IDM_MainShellMenu_Setup_Utilities__Connect_Related_Persons_ID = 13636;
        public const int IDM_MainShellMenu_Setup_Utilities__Debit_and_Credit_Transaction_Types_ID = 13634;
        public const int IDM_MainShellMenu_Setup_Utilities__Demo_Data_ID = 13638;
        public const int IDM_MainShellMenu_Setup_Utilities__ID = 13633;
        public const int IDM_MainShellMenu_Setup_Utilities__Import_from_Filpac_Dataset_ID = 28156;
        public const int IDM_MainShellMenu_Setup_Utilities__Import_from_Outside_Database_ID = 13637;
        public const int IDM_MainShellMenu_Setup_Utilities__Preset_Master_File_Entry_Variables_ID = 13635;
        public const int IDM_MainShellMenu_Setup_Utilities__Remove_New_Version_ID = 28157;
        public const int IDM_MainShellMenu_Setup_Utilities__Remove_Old_Version_ID = 13639;
        /// <summary>
        /// Tools is 13580, with submenus for Utilities (13581), Duplicate_Processing (13592),
        /// Backup (13600), File_Maintenance (13604) and Windows_Explorer (13613). Each submenu's
        /// children follow its parent number, for example 13605 to 13612 under File_Maintenance.
        /// File_Browser is the exception, at 17503.
        /// </summary>
        public const int IDM_MainShellMenu_Tools_Backup_Copy_Files_ID = 13602;
        public const int IDM_MainShellMenu_Tools_Backup_Filpac_System_ID = 13601;
        public const int IDM_MainShellMenu_Tools_Backup_ID = 13600;
        public const int IDM_MainShellMenu_Tools_Browse_Master_File_ID = 13620;
        public const int IDM_MainShellMenu_Tools_Command_Prompt_ID = 13621;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_AutoRemove_Duplicates_ID = 13594;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_Combine_Individuals_ID = 13597;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_Combine_Organizations_ID = 13598;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_ID = 13592;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_Print_Email_Duplicates_ID = 13596;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_Print_Potential_Duplicates_ID = 13595;
        public const int IDM_MainShellMenu_Tools_Duplicate_Processing_Standardize_Addresses_ID = 13593;
        public const int IDM_MainShellMenu_Tools_File_Browser_ID = 17503;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Data_File_Fix_ID = 13607;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Data_File_Reorganization__ID = 13605;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_ID = 13604;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Rebuild_Precinct_File_ID = 13612;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Remove_Temporary_Files_ID = 13608;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Remove_Uncoded_Records_ID = 13609;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Street_File_Fix_ID = 13610;
        public const int IDM_MainShellMenu_Tools_File_Maintenance_Unique_ID_Check_ID = 13611;
        public const int IDM_MainShellMenu_Tools_ID = 13580;
        /// <summary>
        /// The Tools Import_f2_Export submenu (26736) and Transfers submenu (26750) repeat items
        /// found under the Import menu, but with their own values. For example, Voter_File_Import
        /// is 13561 under Import and 26739 under Tools, so a handler for one does not match the
        /// other.
        /// </summary>
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Absentee_and_Early_Voters_ID = 26741;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_ID = 26736;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Import_from_FEC_File_ID = 26743;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Import_from_Filpac_Merge_File_ID = 26737;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Import_from_Postal_File_ID = 26744;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Import_Website_Donations_ID = 26748;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Special_Import_ID = 26746;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_User_Import_ID = 26747;
        public const int IDM_MainShellMenu_Tools_Import_f2_Export_Voter_File_Import_ID = 26739;
        public const int IDM_MainShellMenu_Tools_Transfers_Export_to_CSV_File_ID = 26753;
        public const int IDM_MainShellMenu_Tools_Transfers_Export_to_Remote_ID = 26752;
        public const int IDM_MainShellMenu_Tools_Transfers_ID = 26750;
        public const int IDM_MainShellMenu_Tools_Transfers_Import_from_Remote_ID = 26751;
        public const int IDM_MainShellMenu_Tools_Utilities_Change_Codes_and_Descriptions_ID = 13582;
        public const int IDM_MainShellMenu_Tools_Utilities_Change_Master_File_Type_ID = 13584;
        public const int IDM_MainShellMenu_Tools_Utilities_Election_Period_Fix_ID = 13585;
        public const int IDM_MainShellMenu_Tools_Utilities_Field_Replacement_ID = 13586;
        public const int IDM_MainShellMenu_Tools_Utilities_FTP_Transfer_ID = 13587;
        public const int IDM_MainShellMenu_Tools_Utilities_ID = 13581;
        public const int IDM_MainShellMenu_Tools_Utilities_Mark_Absentee_and_Early_Voters_ID = 13588;
        public const int IDM_MainShellMenu_Tools_Utilities_Print_Text_File_ID = 13589;
        public const int IDM_MainShellMenu_Tools_Utilities_Reassign_Formc2_Schedule_or_FEC_Line_ID = 13590;
        public const int IDM_MainShellMenu_Tools_Utilities_Remove_Duplicate_Codes_ID = 13583;
        public const int IDM_MainShellMenu_Tools_Web_Browser_ID = 13619;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_Disclosure_Uploads_ID = 13616;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_Documents_ID = 13617;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_Download_Folder_ID = 13618;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_ID = 13613;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_Temp_Folder_ID = 13614;
        public const int IDM_MainShellMenu_Tools_Windows_Explorer_Transfer_Folder_ID = 13615;
        /// <summary>
        /// The Window menu is 13640, with Cascade, Tile and Toolbar at 13641 to 13643.
        /// </summary>
        public const int IDM_MainShellMenu_Window_Cascade_ID = 13641;
        public const int IDM_MainShellMenu_Window_ID = 13640;
        public const int IDM_MainShellMenu_Window_Tile_ID = 13642;
        public const int IDM_MainShellMenu_Window_Toolbar_ID = 13643;
        /// <summary>
        /// Toolbar IDs live in a small range of their own, from 1 to 39, listed by name rather than
        /// value. For example, IDTB_MAIN is 1 and IDTB_PREVIEW is 39.
        /// </summary>
        public const int IDTB_CALC = 13;
        public const int IDTB_EXIT = 32;
        public const int IDTB_HELP = 17;
        public const int IDTB_INDIV = 30;
        public const int IDTB_MAIL = 16;
        public const int IDTB_MAIN = 1;
        public const int IDTB_PAC = 10;
        public const int IDTB_PREVIEW = 39;
        public const int IDTB_PRINT = 31;
        public const int IDTB_PROTECT = 18;
        public const int IDTB_SEARCH = 35;
        public const int IDTB_TOOLS = 21;
        public const int IDTB_VEN = 21;

        /// <summary>
        /// Marks the method to run in a single-threaded COM apartment, the threading model that
        /// Windows UI and shell objects expect. It returns 0 after a normal run and also after an
        /// error that the inner catch has shown.
        /// </summary>
        [STAThread]
        public static int Start()
        {
            try
            {
                // Init runs inside the outer try, so if it throws, the finally still runs the exit
                // procedures. The exception itself is not caught here and leaves Start.
                Module1.RunInitProcedures();
                // The inner try covers only the application object, so failures while building or
                // running the shell are reported in a dialog, while init failures propagate.
                try
                {
                    XAPP oXAppShell = new XAPP();
                    // Control stays inside the application object's Start until it returns or
                    // throws. Only then does Start move on to return and clean up.
                    oXAppShell.Start();
                }
                catch (Exception e)
                {
                    // The X# VO runtime error dialog shows the exception to the user. Execution
                    // then falls through to the return below instead of rethrowing.
                    XSharp.VO.Functions.ErrorDialog(e);
                }
                // The finally block runs after this value is computed and before it reaches the
                // caller.
                return 0;
            }
            finally
            {
                // Exit procedures run before the forced collection, so any objects they let go of
                // are already unreachable when the collector runs.
                Module1.RunExitProcedures();
                // The collection queues finalizers for unreachable objects, and waiting then
                // blocks until they have run. This gives finalizers a chance to release native
                // resources before Start returns. Waiting without collecting first would only
                // cover finalizers that were already queued.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Binds to the GetIPAddress export of the native VO28INET library, passing the host name
        /// as a string and marshalling the returned text back to a managed string. SetLastError
        /// lets Marshal.GetLastWin32Error read the native error code right after the call.
        /// SuppressUnmanagedCodeSecurity skips the per-call permission stack walk where code access
        /// security is enforced.
        /// </summary>
        [DllImport("VO28INET",
            EntryPoint = "GetIPAddress",
            ExactSpelling = true,
            CharSet = CharSet.Auto,
            SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern string GetIPAddress(string cHost);

        /// <summary>
        /// nFolder is passed straight to the shell as the special folder number, and fCreate asks
        /// the shell to create that folder if it is missing. The method is unsafe because it takes
        /// a raw pointer into a pinned managed array. It returns the path, or an empty string when
        /// the shell call reports failure.
        /// </summary>
        public static unsafe string GetShellFolder(int nFolder, bool fCreate)
        {
            // A byte array is used because the ANSI export writes one byte per character. 264
            // bytes covers the 260-character MAX_PATH limit, including the terminating zero.
            byte[] path = new byte[264];
            // This stays the result when the shell call returns false, so callers get an empty
            // string rather than null.
            string cPath = "";

            // Pinning stops the garbage collector from moving the array while native code writes
            // through the pointer. The pointer is valid only inside this block, which is why the
            // string conversion happens here as well.
            fixed (byte* pcPath = &path[0])
            {
                // IntPtr.Zero is passed as the owner window, so no parent window is given for any
                // UI the shell might show.
                if (SHGetSpecialFolderPath(IntPtr.Zero, (IntPtr)pcPath, nFolder, fCreate))
                {
                    // Psz2String reads bytes from the pinned buffer up to the first zero. For
                    // example, if the shell writes a 12-character path and a zero, the result has
                    // those 12 characters, and the remaining bytes of the 264 are ignored.
                    cPath = XSharp.RT.Functions.Psz2String(new __Psz((IntPtr)pcPath));
                }
            }
            return cPath;
        }

        /// <summary>
        /// Bound to the ANSI export SHGetSpecialFolderPathA of SHELL32, with ExactSpelling so the
        /// runtime looks up that exact name and no suffixed variant. lpszPath is a raw pointer, so
        /// the caller must supply a writable buffer of at least MAX_PATH bytes. The call returns
        /// true when the path was written.
        /// </summary>
        [DllImport("SHELL32",
            EntryPoint = "SHGetSpecialFolderPathA",
            ExactSpelling = true,
            CharSet = CharSet.Auto,
            SetLastError = true), SuppressUnmanagedCodeSecurity]
        public static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, IntPtr lpszPath, int nFolder, bool fCreate);
    }
}
