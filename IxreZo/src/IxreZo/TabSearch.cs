/*
 * Holds the search-options tab: check boxes and combo boxes for record types, print format, name
 * style, address, and include and skip rules, plus a small panel for saving and loading named
 * searches. PostInit sets defaults and fills the combos. ButtonClick then keeps paired or
 * exclusive boxes consistent and pushes mode changes to the parent's other tabs through late-bound
 * calls on oParentWD. EditChange and the PB handlers switch the saved-search panel between browse
 * mode and save mode; a search's key in the parent's IvRptKsh server is the name upper-cased and
 * padded to 60. SaveParams writes the controls out as four-letter coded lines through SaveParam
 * and SaveVars, and FillParams reads such text back, so the two code lists must stay matched.
 */
using XSharp;

using System;





using System.Windows.Forms;

using System.IO;



namespace IxreZo

{
    using System;




    using System.Runtime.CompilerServices;

    using System.Windows.Forms;



    using ZipCodes;



    using XSharp;




    using Usual = XSharp.__Usual;



    /// <summary>
    /// The search-options tab: record types, print format, name style, address, include and skip
    /// rules, and saved searches. Many handlers also drive controls on the parent's other tabs by
    /// name, so those names must exist on the parent.
    /// </summary>
    public partial class TabSearch : XSearchTab

    { 

        /// <summary>
        /// The oDC and oCC fields are the tab's controls. PostInit, ButtonClick and the save and
        /// load handlers dereference them with no null checks, so each one they use must exist
        /// before those methods run.
        /// </summary>
        protected XCheckBox oDCIndividualCBX;

        protected XCheckBox oDCPACCBX;

        protected XCheckBox oDCCustomerCBX;

        protected XCheckBox oDCVendorCBX;

        protected XCheckBox oDCEmployeeCBX;

        protected XCheckBox oDCProspectCBX;

        protected XGroupBox oDCMainFileGB;

        protected XComboBox oDCPFormCMB;

        protected XComboBox oDCNStyleCMB;

        protected XGroupBox oDCComboGB;

        protected XCheckBoxBold oDCComboCBX;

        protected XCheckBox10 oDCAlreadySeleCBX;

        protected XCheckBox10 oDCDelExcludeCBX;

        protected XCheckBox10 oDCDelSelectedCBX;

        protected XGroupBox oDCAllGB;

        protected XCheckBox oDCAllDonorCBX;

        protected XCheckBox oDCAllContactCBX;

        protected XCheckBox oDCAllWorkerCBX;

        protected XCheckBoxBold oDCAllListCBX;

        protected XGroupBox oDCIncludeGB;

        protected XCheckBox oDCDonorInclCBX;

        protected XCheckBox oDCExpdInclCBX;

        protected XCheckBox oDCContactInclCBX;

        protected XCheckBox oDCWorkerInclCBX;

        protected XCheckBox oDCListInclCBX;

        protected XCheckBox oDCItemInclCBX;

        protected XCheckBox oDCMemoInclCBX;

        protected XCheckBox10 oDCRelatedInclCBX;

        protected XCheckBox oDCAffilInclCBX;

        protected XCheckBox10 oDCFamilyInclCBX;

        protected XCheckBox10 oDCConduitSkipCBX;

        protected XCheckBox10 oDCNixieSkipCBX;

        protected XCheckBoxBold oDCSummaryCBX;

        protected XGroupBox oDCMailFaxGB;

        protected XCheckBox10 oDCEMailIncludeCBX;

        protected XCheckBox10 oDCEmailExcludeCBX;

        protected XCheckBox10 oDCPhoneIncludeCBX;

        protected XCheckBox10 oDCPhoneExcludeCBX;

        protected XCheckBox10 oDCFaxIncludeCBX;

        protected XCheckBox10 oDCFaxExcludeCBX;

        protected XCheckBox10 oDCSSNIncludeCBX;

        protected XCheckBox10 oDCSSNExcludeCBX;

        protected XFixedText10 oDCRecordsFx;

        protected XFixedText10 oDCEmailFx;

        protected XFixedText10 oDCPhoneFx;

        protected XFixedText10 oDCFaxFx;

        protected XFixedText10 oDCSSNFx;

        protected XCheckBoxBold oDCReprintCBX;

        protected XCheckBox10 oDCAbsEarlyCBX;

        /// <summary>
        /// This print-format group box is declared as a VO.GroupBox rather than the XGroupBox type
        /// the other group boxes use.
        /// </summary>
        protected VO.GroupBox oDCPFormatGB;

        protected XGroupBox oDCAddressGB;

        protected XComboBox oDCAddressCMB;

        protected XGroupBox oDCNStyleGB;

        /// <summary>
        /// This box holds the name of the current saved search. PBDelete and PBLoadSearch look up
        /// its text, EditChange gates the Delete and Load buttons on it, and PBOK overwrites it
        /// with the trimmed name it has just saved.
        /// </summary>
        protected XSavedReportSLE oDCSavedReportSLE;

        protected VO.PushButton oCCPBDelete;

        protected XPushButtonBold oCCPBSaveSearch;

        protected XPushButtonBold oCCPBLoadSearch;

        /// <summary>
        /// This name entry is visible only in save mode, between PBSaveSearch and either PBOK or
        /// PBCancelSave. PBOK reads the new search name from it.
        /// </summary>
        protected XTextSLE oDCReportNameSLE;

        protected VO.PushButton oCCPBOK;

        protected VO.PushButton oCCPBCancelSave;

        protected XGroupBox oDCSavedSearchGB;

        protected XGroupBox oDCSkipGB;

        protected XCheckBoxBold oDCAllItemCBX;

        protected XCheckBoxBold oDCSampleCBX;

        /// <summary>
        /// The sample size is stored as the box's text by SaveParams and is read back through Val
        /// by FillParams.
        /// </summary>
        protected XNumberSLE oDCSampleSizeSLE;

        protected XFixedText10 oDCSampleSizeFx;

        /// <summary>
        /// cReportName is the last non-empty saved-search name that EditChange has seen. It is set
        /// only by PostInit and EditChange, and it decides whether the Load button is enabled
        /// again.
        /// </summary>
        private string cReportName;

        #region Properties


        /// <summary>
        /// Each property in this region is read-only and returns its control field as a Usual. This
        /// lets other code reach a control by name through IVarGet, the way this class reaches the
        /// output tab's SampleCBX and PrintDisplayCBX.
        /// </summary>
        public virtual Usual AbsEarlyCBX
        {
            get
            {

                return this.oDCAbsEarlyCBX;

            }

        }

        public virtual Usual AddressCMB
        {
            get
            {

                return this.oDCAddressCMB;

            }

        }

        public virtual Usual AffilInclCBX
        {
            get
            {

                return this.oDCAffilInclCBX;

            }

        }

        public virtual Usual AllContactCBX
        {
            get
            {

                return this.oDCAllContactCBX;

            }

        }

        public virtual Usual AllDonorCBX
        {
            get
            {

                return this.oDCAllDonorCBX;

            }

        }

        public virtual Usual AllItemCBX
        {
            get
            {

                return this.oDCAllItemCBX;

            }

        }

        public virtual Usual AllListCBX
        {
            get
            {

                return this.oDCAllListCBX;

            }

        }

        public virtual Usual AllWorkerCBX
        {
            get
            {

                return this.oDCAllWorkerCBX;

            }

        }

        public virtual Usual AlreadySeleCBX
        {
            get
            {

                return this.oDCAlreadySeleCBX;

            }

        }

        public virtual Usual ComboCBX
        {
            get
            {

                return this.oDCComboCBX;

            }

        }

        public virtual Usual ConduitSkipCBX
        {
            get
            {

                return this.oDCConduitSkipCBX;

            }

        }

        public virtual Usual ContactInclCBX
        {
            get
            {

                return this.oDCContactInclCBX;

            }

        }

        public virtual Usual CustomerCBX
        {
            get
            {

                return this.oDCCustomerCBX;

            }

        }

        public virtual Usual DelExcludeCBX
        {
            get
            {

                return this.oDCDelExcludeCBX;

            }

        }

        public virtual Usual DelSelectedCBX
        {
            get
            {

                return this.oDCDelSelectedCBX;

            }

        }

        public virtual Usual DonorInclCBX
        {
            get
            {

                return this.oDCDonorInclCBX;

            }

        }

        public virtual Usual EmailExcludeCBX
        {
            get
            {

                return this.oDCEmailExcludeCBX;

            }

        }

        /// <summary>
        /// The property is spelled EmailIncludeCBX, but the field it returns is oDCEMailIncludeCBX,
        /// with a capital M.
        /// </summary>
        public virtual Usual EmailIncludeCBX
        {
            get
            {

                return this.oDCEMailIncludeCBX;

            }

        }

        public virtual Usual EmployeeCBX
        {
            get
            {

                return this.oDCEmployeeCBX;

            }

        }

        public virtual Usual ExpdInclCBX
        {
            get
            {

                return this.oDCExpdInclCBX;

            }

        }

        public virtual Usual FamilyInclCBX
        {
            get
            {

                return this.oDCFamilyInclCBX;

            }

        }

        public virtual Usual FaxExcludeCBX
        {
            get
            {

                return this.oDCFaxExcludeCBX;

            }

        }

        public virtual Usual FaxIncludeCBX
        {
            get
            {

                return this.oDCFaxIncludeCBX;

            }

        }

        public virtual Usual IndividualCBX
        {
            get
            {

                return this.oDCIndividualCBX;

            }

        }

        public virtual Usual ItemInclCBX
        {
            get
            {

                return this.oDCItemInclCBX;

            }

        }

        public virtual Usual ListInclCBX
        {
            get
            {

                return this.oDCListInclCBX;

            }

        }

        public virtual Usual MemoInclCBX
        {
            get
            {

                return this.oDCMemoInclCBX;

            }

        }

        public virtual Usual NixieSkipCBX
        {
            get
            {

                return this.oDCNixieSkipCBX;

            }

        }

        public virtual Usual NStyleCMB
        {
            get
            {

                return this.oDCNStyleCMB;

            }

        }

        public virtual Usual PACCBX
        {
            get
            {

                return this.oDCPACCBX;

            }

        }

        public virtual Usual PFormCMB
        {
            get
            {

                return this.oDCPFormCMB;

            }

        }

        public virtual Usual PhoneExcludeCBX
        {
            get
            {

                return this.oDCPhoneExcludeCBX;

            }

        }

        public virtual Usual PhoneIncludeCBX
        {
            get
            {

                return this.oDCPhoneIncludeCBX;

            }

        }

        public virtual Usual ProspectCBX
        {
            get
            {

                return this.oDCProspectCBX;

            }

        }

        public virtual Usual RelatedInclCBX
        {
            get
            {

                return this.oDCRelatedInclCBX;

            }

        }

        public virtual Usual ReprintCBX
        {
            get
            {

                return this.oDCReprintCBX;

            }

        }

        public virtual Usual SampleCBX
        {
            get
            {

                return this.oDCSampleCBX;

            }

        }

        public virtual Usual SampleSizeSLE
        {
            get
            {

                return this.oDCSampleSizeSLE;

            }

        }

        public virtual Usual SavedReportSLE
        {
            get
            {

                return this.oDCSavedReportSLE;

            }

        }

        public virtual Usual SSNExcludeCBX
        {
            get
            {

                return this.oDCSSNExcludeCBX;

            }

        }

        public virtual Usual SSNIncludeCBX
        {
            get
            {

                return this.oDCSSNIncludeCBX;

            }

        }

        public virtual Usual SummaryCBX
        {
            get
            {

                return this.oDCSummaryCBX;

            }

        }

        public virtual Usual VendorCBX
        {
            get
            {

                return this.oDCVendorCBX;

            }

        }

        public virtual Usual WorkerInclCBX
        {
            get
            {

                return this.oDCWorkerInclCBX;

            }

        }

        #endregion

        
        /// <summary>
        /// Control clicks arrive here. The base handler always runs first. After that, a chain of
        /// NameSym comparisons picks a single branch, and clicks on controls not listed fall
        /// through and return NIL.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
        public override Usual ButtonClick( params Usual[] x )
        {
            // Under the Clipper calling convention, arguments arrive in a params array. A call
            // that passes no event leaves oControlEvent as NIL.
            Usual oControlEvent = (x != null && x.Length > 0 ? x[0] : Usual._NIL);

            // The clicked control is read late-bound from the event's Control member. Its NameSym
            // drives every branch below.
            VO.Control oControl = (VO.Control) __Usual.ToObject( oControlEvent != Usual._NIL ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(Usual) );

            // base.ButtonClick runs before the SkipEdit test, so the base class still sees clicks
            // made during a programmatic fill.
            base.ButtonClick(oControlEvent);

            // SkipEdit is on while controls are being filled programmatically. Returning here
            // keeps the cascades below from overwriting the loaded values or the other tabs.
            if ((bool) this.SkipEdit)
            { 

                return Usual._NIL;

            }

            // Individual, PAC and Vendor share one branch, so the at-least-one rule below is
            // checked whichever of the three was clicked.
            if ((__Symbol) oControl.NameSym == FormFieldSymbols._individualcbx || (__Symbol) oControl.NameSym == FormFieldSymbols._paccbx || (__Symbol) oControl.NameSym == FormFieldSymbols._vendorcbx)
            { 

                // At least one of Individual, PAC and Vendor must stay checked. If the click
                // cleared the last one, Individual is re-checked.
                if (__Usual.__InexactEquals(this.oDCIndividualCBX.Checked, (Usual)false) && __Usual.__InexactEquals(this.oDCPACCBX.Checked, (Usual)false) && __Usual.__InexactEquals(this.oDCVendorCBX.Checked, (Usual)false))
                { 

                    this.oDCIndividualCBX.Checked = ((Usual)true);

                }

                // Only PAC and Vendor clicks reach this inner block. Clicking Individual never
                // touches the output tab.
                if ((__Symbol) oControl.NameSym == FormFieldSymbols._paccbx || (__Symbol) oControl.NameSym == FormFieldSymbols._vendorcbx)
                { 

                    // PAC and Vendor records are not combined with the output tab's sample or
                    // walk-list modes. Whichever of those is on is switched off, and the output
                    // falls back to print display.
                    if (__Usual.__InexactEquals(this.oDCPACCBX.Checked, (Usual)true) || __Usual.__InexactEquals(this.oDCVendorCBX.Checked, (Usual)true))
                    { 

                        // The check goes three levels deep through IVarGet: from the parent window
                        // to its output tab, then to that tab's SampleCBX, and then to its Checked
                        // value.
                        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "SampleCBX")), "Checked"), (Usual)true))
                        { 

                            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "SampleCBX")), "Checked", ((Usual)false));

                            // Print display is turned on only when a sample or walk-list mode was
                            // actually switched off. If neither was on, the print display box is
                            // left as it was.
                            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "PrintDisplayCBX")), "Checked", ((Usual)true));

                        }

                        // The walk-list test is separate from the sample test, so if both were on,
                        // both are cleared and print display is set twice.
                        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "WalkListCBX")), "Checked"), (Usual)true))
                        { 

                            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "WalkListCBX")), "Checked", ((Usual)false));

                            XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "PrintDisplayCBX")), "Checked", ((Usual)true));

                        }

                    }

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._summarycbx)
            { 

                // The summary box sends exactly one EnableDisableControls call to the output tab
                // per click. The mode sent depends only on the box's new state.
                if (__Usual.__InexactEquals(this.oDCSummaryCBX.Checked, (Usual)true))
                { 

                    // Summary on and off send different modes to the output tab's
                    // EnableDisableControls. The mode values are defined by that tab.
                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput"), "EnableDisableControls", ((Usual)11));

                }
                else
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput"), "EnableDisableControls", ((Usual)1));

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._combocbx)
            { 


                // Combined mode enables the three combine options, sets the output sort to "N",
                // turns on no-output and disables merge on the output tab. Turning it off clears
                // and disables the three options before re-enabling merge, so no stale choice
                // stays in effect.
                if (__Usual.__InexactEquals(this.oDCComboCBX.Checked, (Usual)true))
                { 

                    // The three combine options can only be used while combined mode is on. They
                    // are enabled here but left unchecked, so the user picks at most one, as the
                    // radio-style branches below enforce.
                    this.oDCAlreadySeleCBX.Enable();

                    this.oDCDelExcludeCBX.Enable();

                    this.oDCDelSelectedCBX.Enable();


                    // The output tab's sort combo is set to the code "N". That tab's own fill
                    // defines what the code selects.
                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "SortCMB")), "Value", ((Usual)"N"));

                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "NoOutputCBX")), "Checked", ((Usual)true));

                    // EnableDisableControls runs after the sort and no-output values are set.
                    // Merge is disabled after that call, so the Merge box ends up disabled
                    // whatever the call does to it.
                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut"), "EnableDisableControls", ((Usual)3));

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "MergeCBX"), "Disable");


                }
                else
                { 


                    // Clearing comes before disabling, so none of the three options stays checked
                    // in a box the user can no longer change.
                    this.oDCAlreadySeleCBX.Checked = ((Usual)false);

                    this.oDCDelExcludeCBX.Checked = ((Usual)false);

                    this.oDCDelSelectedCBX.Checked = ((Usual)false);

                    this.oDCAlreadySeleCBX.Disable();

                    this.oDCDelExcludeCBX.Disable();

                    this.oDCDelSelectedCBX.Disable();

                    // The off branch re-enables Merge only. The "N" sort and the checked no-output
                    // box from the on branch are left as they are.
                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut")), "MergeCBX"), "Enable");


                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._alreadyselecbx)
            { 


                // Already-selected, delete-excluded and delete-selected work like radio buttons:
                // checking one clears the other two. Unchecking one leaves the others as they are.
                if (__Usual.__InexactEquals(this.oDCAlreadySeleCBX.Checked, (Usual)true))
                { 

                    // Checking Already-selected clears both delete options. For example, with
                    // Delete-excluded on, a click on Already-selected leaves Already-selected
                    // alone checked.
                    this.oDCDelExcludeCBX.Checked = ((Usual)false);

                    this.oDCDelSelectedCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._delexcludecbx)
            { 


                // Same rule as Already-selected: a checked Delete-excluded clears its two
                // siblings.
                if (__Usual.__InexactEquals(this.oDCDelExcludeCBX.Checked, (Usual)true))
                { 

                    this.oDCAlreadySeleCBX.Checked = ((Usual)false);

                    this.oDCDelSelectedCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._delselectedcbx)
            { 


                // Same rule again: a checked Delete-selected clears Already-selected and
                // Delete-excluded.
                if (__Usual.__InexactEquals(this.oDCDelSelectedCBX.Checked, (Usual)true))
                { 

                    this.oDCAlreadySeleCBX.Checked = ((Usual)false);

                    this.oDCDelExcludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._alldonorcbx)
            { 


                // Including all donors sends mode 2 to both TabCont1 and TabCont2; clearing it
                // sends mode 1. The same pattern follows for the worker, contact and list tabs.
                if (__Usual.__InexactEquals(this.oDCAllDonorCBX.Checked, (Usual)true))
                { 

                    // Both contact tabs get the same mode, so TabCont1 and TabCont2 always move
                    // together when All-donor changes.
                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabCont1"), "EnableDisableControls", ((Usual)2));

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabCont2"), "EnableDisableControls", ((Usual)2));

                }
                else
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabCont1"), "EnableDisableControls", ((Usual)1));

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabCont2"), "EnableDisableControls", ((Usual)1));

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._allworkercbx)
            { 


                // The worker box drives the parent's TabWork tab alone, with mode 2 when checked
                // and mode 1 when cleared.
                if (__Usual.__InexactEquals(this.oDCAllWorkerCBX.Checked, (Usual)true))
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabWork"), "EnableDisableControls", ((Usual)2));

                }
                else
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabWork"), "EnableDisableControls", ((Usual)1));

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._allcontactcbx)
            { 


                // The contact box drives the parent's tab named TabVoter, not TabCont1 or
                // TabCont2.
                if (__Usual.__InexactEquals(this.oDCAllContactCBX.Checked, (Usual)true))
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabVoter"), "EnableDisableControls", ((Usual)2));

                }
                else
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabVoter"), "EnableDisableControls", ((Usual)1));

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._alllistcbx)
            { 


                // The list box drives the parent's TabList tab with the same 2/1 mode pair.
                if (__Usual.__InexactEquals(this.oDCAllListCBX.Checked, (Usual)true))
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabList"), "EnableDisableControls", ((Usual)2));

                }
                else
                { 

                    XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabList"), "EnableDisableControls", ((Usual)1));

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._emailincludecbx)
            { 


                // Each include/exclude pair for a contact detail is mutually exclusive. Checking
                // one side clears the other, while unchecking leaves both clear.
                if (__Usual.__InexactEquals(this.oDCEMailIncludeCBX.Checked, (Usual)true))
                { 

                    this.oDCEmailExcludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._emailexcludecbx)
            { 


                // This is the mirror of the e-mail include branch: a checked exclude clears
                // include.
                if (__Usual.__InexactEquals(this.oDCEmailExcludeCBX.Checked, (Usual)true))
                { 

                    this.oDCEMailIncludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._faxincludecbx)
            { 


                // Fax include and exclude follow the same exclusive-pair rule as e-mail.
                if (__Usual.__InexactEquals(this.oDCFaxIncludeCBX.Checked, (Usual)true))
                { 

                    this.oDCFaxExcludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._faxexcludecbx)
            { 


                // A checked fax exclude clears fax include. Unchecking it changes nothing else.
                if (__Usual.__InexactEquals(this.oDCFaxExcludeCBX.Checked, (Usual)true))
                { 

                    this.oDCFaxIncludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._ssnincludecbx)
            { 


                // An SSN condition applies only to individuals. Individual is forced on, and PAC
                // and Vendor are cleared and locked until the condition is removed. Removing it
                // re-enables PAC and Vendor but leaves them unchecked.
                if (__Usual.__InexactEquals(this.oDCSSNIncludeCBX.Checked, (Usual)true))
                { 

                    // Checking SSN include clears SSN exclude, so at most one SSN condition is
                    // ever set through clicks.
                    this.oDCSSNExcludeCBX.Checked = ((Usual)false);

                    // Enable is called before Checked, so Individual ends up both enabled and
                    // checked whatever state it was in before.
                    this.oDCIndividualCBX.Enable();

                    this.oDCIndividualCBX.Checked = ((Usual)true);

                    this.oDCPACCBX.Checked = ((Usual)false);

                    this.oDCVendorCBX.Checked = ((Usual)false);

                    this.oDCPACCBX.Disable();

                    this.oDCVendorCBX.Disable();


                }
                else
                { 

                    // Because checking either SSN box clears the other, unchecking one leaves no
                    // SSN condition. That makes re-enabling PAC and Vendor consistent. Individual
                    // stays checked.
                    this.oDCPACCBX.Enable();

                    this.oDCVendorCBX.Enable();


                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._ssnexcludecbx)
            { 


                // SSN exclude applies the same lock as SSN include: Individual forced on, and PAC
                // and Vendor cleared and disabled.
                if (__Usual.__InexactEquals(this.oDCSSNExcludeCBX.Checked, (Usual)true))
                { 

                    this.oDCSSNIncludeCBX.Checked = ((Usual)false);

                    this.oDCIndividualCBX.Enable();

                    this.oDCIndividualCBX.Checked = ((Usual)true);

                    this.oDCPACCBX.Checked = ((Usual)false);

                    this.oDCVendorCBX.Checked = ((Usual)false);

                    this.oDCPACCBX.Disable();

                    this.oDCVendorCBX.Disable();


                }
                else
                { 

                    // Clearing SSN exclude unlocks PAC and Vendor but does not re-check them.
                    this.oDCPACCBX.Enable();

                    this.oDCVendorCBX.Enable();


                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._phoneincludecbx)
            { 


                // Phone include and exclude form another exclusive pair. A checked include clears
                // exclude.
                if (__Usual.__InexactEquals(this.oDCPhoneIncludeCBX.Checked, (Usual)true))
                { 

                    this.oDCPhoneExcludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._phoneexcludecbx)
            { 


                // A checked phone exclude clears phone include.
                if (__Usual.__InexactEquals(this.oDCPhoneExcludeCBX.Checked, (Usual)true))
                { 

                    this.oDCPhoneIncludeCBX.Checked = ((Usual)false);

                }

            }
            else if ((__Symbol) oControl.NameSym == FormFieldSymbols._pform1rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform2rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform3rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform4rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform5rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform6rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform7rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform8rb)
            { 

                // Any of the eight print-form buttons turns on the output tab's print display and
                // detail boxes and sends mode 1 to its EnableDisableControls.
                XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "PrintDisplayCBX")), "Checked", ((Usual)true));

                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutPut"), "EnableDisableControls", ((Usual)1));

                XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "DetailCBX")), "Checked", ((Usual)true));

                // Forms 6 and 8 also turn on the output tab's GreetingCBX and OccuCBX. Form 8
                // additionally turns on NotepadCBX. These boxes are only ever set to true here, so
                // picking another form afterwards does not clear them.
                if ((__Symbol) oControl.NameSym == FormFieldSymbols._pform6rb || (__Symbol) oControl.NameSym == FormFieldSymbols._pform8rb)
                { 

                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "GreetingCBX")), "Checked", ((Usual)true));

                    XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "OccuCBX")), "Checked", ((Usual)true));

                    if ((__Symbol) oControl.NameSym == FormFieldSymbols._pform8rb)
                    { 

                        XSharp.RT.Functions.IVarPut(__Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(XSharp.RT.Functions.IVarGet(oParentWD, "TabOutput")), "NotepadCBX")), "Checked", ((Usual)true));

                    }

                }

            }

            // Every path through ButtonClick returns NIL. No caller can tell from the result which
            // branch ran.
            return XSharp.__Usual._NIL;
        }

        /// <summary>
        /// Text edits are routed here. Only the saved-search name box is acted on, and only while
        /// lSkipEdit is off.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oControlEvent" })]
        public override Usual EditChange( params Usual[] x )
        {
            Usual oControlEvent = (x != null && x.Length > 0 ? x[0] : Usual._NIL);

            // The control is kept as a plain object, and NameSym is read from it late-bound rather
            // than through a typed cast.
            object oC = __Usual.ToObject( oControlEvent != Usual._NIL ? XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(Usual) );

            // As in ButtonClick, the base handler runs before the skip test.
            base.EditChange(oControlEvent);

            if (this.lSkipEdit)
            { 

                return Usual._NIL;

            }

            // Only the saved-search name box gets a response. Edits to every other control fall
            // through to NIL.
            if ((__Symbol) XSharp.RT.Functions.IVarGet(oC, "NameSym") == FormFieldSymbols._savedreportsle)
            { 

                // With no name entered, nothing can be deleted or loaded.
                if (XSharp.RT.Functions.Empty(this.oDCSavedReportSLE.CurrentText))
                { 

                    // Delete and Load are disabled together when the box is empty. When it is not
                    // empty, Delete is re-enabled on every edit, while Load is re-enabled only
                    // when the text differs from cReportName.
                    this.oCCPBDelete.Disable();

                    this.oCCPBLoadSearch.Disable();


                }
                else
                { 

                    this.oCCPBDelete.Enable();

                    // cReportName remembers the last name seen, so Load is enabled only when the
                    // text actually changes. PostInit starts it as 60 spaces, so the first
                    // non-empty entry always counts as a change.
                    if (__Usual.__InexactNotEquals(this.oDCSavedReportSLE.CurrentText, this.cReportName))
                    { 

                        // Recording the new text here means further edits that leave the same
                        // text, or repeat events with no change, do not re-enable Load.
                        this.cReportName = (string) this.oDCSavedReportSLE.CurrentText;

                        this.oCCPBLoadSearch.Enable();


                    }

                }

            }

            return Usual._NIL;
        }

        [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
        public virtual Usual EnableDisableSort( params Usual[] x )
        {
            return Usual._NIL;
        }

        /// <summary>
        /// This restores browse mode: the name entry, OK and Cancel are hidden, and the saved-name
        /// box and buttons are shown again, Delete included.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual PBCancelSave( params Usual[] x )
        {
            // The Show and Hide calls here mirror PBSaveSearch control by control, so the two
            // methods have to change together.
            this.oCCPBSaveSearch.Show();

            this.oCCPBLoadSearch.Show();

            this.oDCSavedReportSLE.Show();

            this.oCCPBDelete.Show();

            this.oDCReportNameSLE.Hide();

            this.oCCPBOK.Hide();

            this.oCCPBCancelSave.Hide();

            // Focus goes back to the saved-name box, ready for another load or delete.
            this.oDCSavedReportSLE.SetFocus();

            return Usual._NIL;
        }

        /// <summary>
        /// Deletes the saved search named in the saved-name box. It asks for no confirmation and
        /// shows no message when the name is not found.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual PBDelete( params Usual[] x )
        {
            // cKey starts empty and is replaced at once by the padded, upper-cased name.
            string cKey = "";

            // The search key must be built exactly as PBOK builds it (upper case, padded to 60),
            // or the Seek will not find the saved search.
            cKey = XSharp.RT.Functions.PadR(XSharp.Core.Functions.Upper((string) this.oDCSavedReportSLE.CurrentText), 60, " ");

            // The Seek result is cast straight to bool. Only a true result leads to the delete and
            // the clearing of the box.
            if (((bool) XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "Seek", cKey, (Usual)false, (Usual)false)))
            { 

                // LockDelete is sent right after a successful Seek, with nothing in between that
                // could move the server off the found record.
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "LockDelete");

                // The box is cleared only when a record was found and deleted. An unknown name
                // leaves the text in place.
                this.oDCSavedReportSLE.Buffer = XSharp.Core.Functions.Space(0);

            }

            return Usual._NIL;
        }

        /// <summary>
        /// Loads a saved search by name. The actual filling of controls across tabs is done by the
        /// parent's FillControls, which receives the padded name.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual PBLoadSearch( params Usual[] x )
        {
            if (XSharp.RT.Functions.Empty(this.oDCSavedReportSLE.CurrentText))
            { 

                // An empty name stops the load with a message, and focus returns to the name box
                // so the user can type one.
                ZipCodes.Functions.MsgBox("Please enter a name for your search", "Missing Search Name");

                this.oDCSavedReportSLE.SetFocus();

                return Usual._NIL;

            }

            // The name is passed padded to 60 characters, the width that saved names use.
            XSharp.RT.Functions.__InternalSend(this.oParentWD, "FillControls", XSharp.RT.Functions.PadR(this.oDCSavedReportSLE.CurrentText, 60, " "));

            // A loaded search always starts with reprint off, whatever was checked before. Load is
            // disabled until the name changes again.
            this.oDCReprintCBX.Checked = ((Usual)false);

            this.oCCPBLoadSearch.Disable();

            return Usual._NIL;
        }

        /// <summary>
        /// Confirms a save from save mode. It validates the name, may ask to overwrite, then finds
        /// or creates the IvRptKsh record and has the parent write the search into it.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual PBOK( params Usual[] x )
        {
            // cKey is built only after the name has been trimmed and copied into the saved-name
            // box.
            string cKey = "";

            // Empty saved names are refused before any lookup or write takes place.
            if (XSharp.RT.Functions.Empty(this.oDCReportNameSLE.Buffer))
            { 

                ZipCodes.Functions.MsgBox("Please enter a name for your search", "Missing Search Name");

                this.oDCReportNameSLE.SetFocus();

                return Usual._NIL;

            }

            // The overwrite prompt only fires when the new name matches the name now in the
            // saved-search box, compared upper-cased and padded to 60. A name that matches some
            // other stored search is not asked about here; the Seek below decides whether a new
            // record is added.
            if (XSharp.RT.Functions.__StringEquals(XSharp.RT.Functions.PadR(XSharp.Core.Functions.Upper((string) this.oDCReportNameSLE.CurrentText), 60, " "), XSharp.RT.Functions.PadR(XSharp.Core.Functions.Upper((string) this.oDCSavedReportSLE.CurrentText), 60, " ")))
            { 

                // Answering No keeps the panel in save mode with focus on the name entry, and
                // nothing is written.
                if (!ZipCodes.Functions.YesNoBox("This file already exists.  Do you wish to overwrite?", "Overwrite report?"))
                { 

                    this.oDCReportNameSLE.SetFocus();

                    return Usual._NIL;

                }

            }

            // The name is trimmed before it is shown and used as the key, so leading or trailing
            // spaces do not create a separate search.
            this.oDCSavedReportSLE.CurrentText = (string) (XSharp.Core.Functions.AllTrim((string) this.oDCReportNameSLE.CurrentText));

            // The key is built from the trimmed text. For example, "  Mailing " is trimmed to
            // "Mailing" and becomes "MAILING" followed by 53 spaces.
            cKey = XSharp.RT.Functions.PadR(XSharp.Core.Functions.Upper((string) this.oDCSavedReportSLE.CurrentText), 60, " ");

            // The key is the upper-cased name padded to 60 characters, the same form PBDelete
            // seeks with. For example, "Mailing" becomes "MAILING" followed by 53 spaces. If no
            // record is found, a new one is appended and stamped with type "F", count 1, the name
            // as typed, the user number and the branch. If one is found, that record is locked
            // instead. Either way, SaveSearch then writes the options into the locked record.
            if (!((bool) XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "IvRptKsh"), "Seek", cKey, (Usual)false, (Usual)false)))
            { 

                // A new record gets its identifying fields here, before SaveSearch fills in the
                // options.
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "LockAppend");

                // The record type is set to "F" and the count to 1. The description keeps the
                // name's original case, while only the key is upper-cased.
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "FIELDPUT", FormFieldSymbols._ftip, "F");

                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "FIELDPUT", FormFieldSymbols._fcnt, ((Usual)1));

                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "FIELDPUT", FormFieldSymbols._fdesc, (Usual)this.oDCSavedReportSLE.CurrentText);

                // The global user number is converted with Val before it is stored. The branch
                // number is stored as it is.
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "FIELDPUT", FormFieldSymbols._fuser, XSharp.RT.Functions.Val(ZipCodes.Functions.GLOcUSERNO));

                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(this.oParentWD, "IvRptKsh"), "FIELDPUT", FormFieldSymbols._fbranch, ZipCodes.Functions.GLOnBRANCHNO);

            }
            else
            { 

                // An existing record is locked, not appended. Its type, count, description, user
                // and branch fields are not rewritten, so only SaveSearch changes it.
                XSharp.RT.Functions.__InternalSend(XSharp.RT.Functions.IVarGet(oParentWD, "IvRptKsh"), "RecLock");

            }

            // SaveSearch runs on the parent after the record is either appended or locked, so it
            // always writes into the record positioned by the steps above.
            XSharp.RT.Functions.__InternalSend(this.oParentWD, "SaveSearch");

            // This returns the tab to browse mode whether the record was added or overwritten.
            this.PBCancelSave();

            return Usual._NIL;
        }

        /// <summary>
        /// Switches the panel to save mode. The saved-name box and the Save, Load and Delete
        /// buttons are hidden, and the name entry with OK and Cancel is shown.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual PBSaveSearch( params Usual[] x )
        {
            this.oCCPBSaveSearch.Hide();

            this.oCCPBLoadSearch.Hide();

            this.oDCSavedReportSLE.Hide();

            this.oCCPBDelete.Hide();

            // Save mode starts with the current saved name as the default, so saving again without
            // editing it leads to the overwrite prompt.
            this.oDCReportNameSLE.Buffer = this.oDCSavedReportSLE.CurrentText;

            this.oDCReportNameSLE.Show();

            this.oCCPBOK.Show();

            this.oCCPBCancelSave.Show();

            // Focus moves into the name entry so the user can type or accept the proposed name at
            // once.
            this.oDCReportNameSLE.SetFocus();

            return Usual._NIL;
        }

        /// <summary>
        /// Runs once after the tab's controls exist. It seeds cReportName, wires help text, sets
        /// default check states and fills the three combos with their display text and stored
        /// codes.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "oServer", "uExtra" })]
        public override Usual PostInit( params Usual[] x )
        {
            Usual oWindow = (x != null && x.Length > 0 ? x[0] : Usual._NIL);
            Usual iCtlID = (x != null && x.Length > 1 ? x[1] : Usual._NIL);
            Usual oServer = (x != null && x.Length > 2 ? x[2] : Usual._NIL);
            Usual uExtra = (x != null && x.Length > 3 ? x[3] : Usual._NIL);

            // Sixty spaces matches the width of saved names. EditChange sees any real name as
            // different from this starting value.
            this.cReportName = XSharp.Core.Functions.Space(60);

            // Both name boxes share the parent's FxHelp control as their ParentFx.
            this.oDCSavedReportSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

            this.oDCReportNameSLE.ParentFx = XSharp.RT.Functions.IVarGet(oParentWD, "FxHelp");

            // New searches default to all three record types and to skipping nixies.
            this.oDCPACCBX.Checked = ((Usual)true);

            this.oDCIndividualCBX.Checked = ((Usual)true);

            this.oDCVendorCBX.Checked = ((Usual)true);

            this.oDCNixieSkipCBX.Checked = ((Usual)true);

            // Combined mode starts off, so its three dependent options start cleared and disabled,
            // matching the state that ButtonClick sets when combined mode is turned off.
            if (__Usual.__InexactEquals(this.oDCComboCBX.Checked, (Usual)false))
            { 

                this.oDCAlreadySeleCBX.Checked = ((Usual)false);

                this.oDCDelExcludeCBX.Checked = ((Usual)false);

                this.oDCDelSelectedCBX.Checked = ((Usual)false);

                this.oDCAlreadySeleCBX.Disable();

                this.oDCDelExcludeCBX.Disable();

                this.oDCDelSelectedCBX.Disable();

            }

            // Each entry pairs display text with the one-letter code that is stored. SaveParams
            // writes the code, not the text.
            this.oDCAddressCMB.FillUsing(new __Array(new Usual[] {new __Array(new Usual[] {(Usual)"Primary", (Usual)"P"}), new __Array(new Usual[] {(Usual)"Home", (Usual)"H"}), new __Array(new Usual[] {(Usual)"Work", (Usual)"W"}), new __Array(new Usual[] {(Usual)"Mail", (Usual)"M"})}));

            // The address combo defaults to code "P", the Primary entry.
            this.oDCAddressCMB.Value = ((Usual)"P");

            // The name-style entries store the codes "1" to "6". The default "4" selects Last Name
            // First.
            this.oDCNStyleCMB.FillUsing(new __Array(new Usual[] {new __Array(new Usual[] {(Usual)"Full name with Prefix  (Mr. John M. Smith)", (Usual)"1"}), new __Array(new Usual[] {(Usual)"Name without Prefix  (John M. Smith)", (Usual)"2"}), new __Array(new Usual[] {(Usual)"Initials  (J. M. Smith)", (Usual)"3"}), new __Array(new Usual[] {(Usual)"Last Name First  (Smith, John M.)", (Usual)"4"}), new __Array(new Usual[] {(Usual)"Last Name First w/ Prefix  (Smith, John M. (Mr.))", (Usual)"5"}), new __Array(new Usual[] {(Usual)"Skip Middle Name  (Mr. John Smith)", (Usual)"6"})}));

            this.oDCNStyleCMB.Value = ((Usual)"4");

            // The print-format entries store the codes "1" to "8". The default "1" selects Address
            // and Phones.
            this.oDCPFormCMB.FillUsing(new __Array(new Usual[] {new __Array(new Usual[] {(Usual)"Address and Phones", (Usual)"1"}), new __Array(new Usual[] {(Usual)"Address Only", (Usual)"2"}), new __Array(new Usual[] {(Usual)"Phones Only", (Usual)"3"}), new __Array(new Usual[] {(Usual)"Names Only", (Usual)"4"}), new __Array(new Usual[] {(Usual)"Directory", (Usual)"5"}), new __Array(new Usual[] {(Usual)"Complete Info", (Usual)"6"}), new __Array(new Usual[] {(Usual)"Both Addresses", (Usual)"7"}), new __Array(new Usual[] {(Usual)"Phone Sheets", (Usual)"8"})}));

            this.oDCPFormCMB.Value = ((Usual)"1");


            return Usual._NIL;
        }

        /// <summary>
        /// Lets the tab adjust the parent before a search runs. It checks the two SSN boxes and
        /// AbsEarly.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual XValidFields( params Usual[] x )
        {
            // An SSN condition or the AbsEarly option sets the parent's sMaster to 1. This method
            // never rejects input and always returns true.
            if (__Usual.__InexactEquals(this.oDCSSNIncludeCBX.Checked, (Usual)true) || __Usual.__InexactEquals(this.oDCSSNExcludeCBX.Checked, (Usual)true) || __Usual.__InexactEquals(this.oDCAbsEarlyCBX.Checked, (Usual)true))
            { 

                // sMaster is only ever raised to 1 here. When none of the three boxes is checked,
                // the parent's existing value is left untouched.
                XSharp.RT.Functions.IVarPut(oParentWD, "sMaster", ((Usual)1));

            }

            return ((Usual)true);
        }


        /// <summary>
        /// This parses a saved record into lines and sets each control by its four-letter code.
        /// Lines with codes it does not recognise are passed over.
        /// </summary>
        public virtual Usual FillParams(string cFieldStr)
        {
            // cDatum and cType are rebuilt from scratch for each line inside the loop.
            string cDatum = "";

            string cType = "";

            // XSearchLn2Arr turns the record text into an array whose elements are read as
            // strings. Empty text gives no elements, and then no control is changed.
            XSharp.__Array aArr = (XSharp.__Array) XSearchLn2Arr(cFieldStr);

            // The counter is 1-based to match ALen, and each element is fetched at i - 1 because
            // the array indexer is 0-based. ALen is re-read on every pass.
            for (uint i = 1; i <= XSharp.RT.Functions.ALen(aArr); i++)
            { 

                // Each saved line is read by fixed position: characters 2–5 hold the four-letter
                // code and the value starts at character 7. Characters 1 and 6 are never read. For
                // example, a line "_SIZE_250  " gives the code "SIZE" and, after RTrim, the value
                // "250".
                cType = XSharp.Core.Functions.SubStr3((string) aArr[(int) i - 1], 2u, 4u);

                // RTrim strips trailing spaces only. A value saved with a leading space, such as "
                // 1", keeps it and is then compared or assigned as " 1".
                cDatum = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string) aArr[(int) i - 1], 7u));

                // The codes are tested in a single else-if chain, and each match overwrites its
                // control. If a code appears twice in the text, the later line wins.
                if (XSharp.RT.Functions.__StringEquals(cType, "INDX"))
                { 

                    // Only an exact "Y" checks the box. Any other value, including an empty one,
                    // unchecks it.
                    this.oDCIndividualCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "PACX"))
                { 

                    // Unlike the other handlers, FillParams sets PAC and the other boxes directly.
                    // It does not apply ButtonClick's rules, such as the SSN lock or the
                    // at-least-one record type.
                    this.oDCPACCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "VENX"))
                { 

                    this.oDCVendorCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "COMB"))
                { 

                    // Combined mode is loaded as a plain check state. Enabling or disabling the
                    // three combine options is not repeated here.
                    this.oDCComboCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ALRX"))
                { 

                    this.oDCAlreadySeleCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "DELX"))
                { 

                    this.oDCDelExcludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "DELS"))
                { 

                    this.oDCDelSelectedCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ALLC"))
                { 

                    this.oDCAllDonorCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ALLV"))
                { 

                    this.oDCAllContactCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ALLW"))
                { 

                    this.oDCAllWorkerCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ALLG"))
                { 

                    this.oDCAllListCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "DONR"))
                { 

                    this.oDCDonorInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "EXPD"))
                { 

                    this.oDCExpdInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "VOTR"))
                { 

                    this.oDCContactInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "WORK"))
                { 

                    this.oDCWorkerInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "LIST"))
                { 

                    this.oDCListInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "MEMO"))
                { 

                    this.oDCMemoInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "RELA"))
                { 

                    this.oDCRelatedInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "AFFL"))
                { 

                    this.oDCAffilInclCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "CONS"))
                { 

                    this.oDCConduitSkipCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "NIXS"))
                { 

                    this.oDCNixieSkipCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "SUMM"))
                { 

                    this.oDCSummaryCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "SAMP"))
                { 

                    this.oDCSampleCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "SIZE"))
                { 

                    // Val returns 0 for text that holds no number, so a missing or malformed size
                    // loads as 0.
                    this.oDCSampleSizeSLE.Buffer = XSharp.RT.Functions.Val(cDatum);


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "EMLI"))
                { 

                    this.oDCEMailIncludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "EMLX"))
                { 

                    this.oDCEmailExcludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "PHOI"))
                { 

                    this.oDCPhoneIncludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "PHOX"))
                { 

                    this.oDCPhoneExcludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "FAXI"))
                { 

                    this.oDCFaxIncludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "FAXX"))
                { 

                    this.oDCFaxExcludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "SSNI"))
                { 

                    this.oDCSSNIncludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "SSNX"))
                { 

                    this.oDCSSNExcludeCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "FORM"))
                { 

                    // The stored code selects the matching entry filled in PostInit. For example,
                    // "4" picks Names Only.
                    this.oDCPFormCMB.Value = ((Usual)cDatum);

                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "NSTY"))
                { 

                    // The style code works the same way. For example, "2" picks Name without
                    // Prefix.
                    this.oDCNStyleCMB.Value = ((Usual)cDatum);

                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ADDR"))
                { 

                    // The address code is one letter. For example, "H" selects Home and "M"
                    // selects Mail.
                    this.oDCAddressCMB.Value = ((Usual)cDatum);

                }
                else if (XSharp.RT.Functions.__StringEquals(cType, "ABSE"))
                { 

                    // AbsEarly is loaded last in the chain. As the final code, it is matched only
                    // after every other comparison has failed.
                    this.oDCAbsEarlyCBX.Checked = ((Usual)XSharp.RT.Functions.__StringEquals(cDatum, "Y"));


                }

            }


            // FillParams always returns NIL. It reports no count and no failure for lines it
            // skipped.
            return Usual._NIL;
        }


        /// <summary>
        /// This appends one coded value to cRecord through SaveVars and returns the grown record.
        /// </summary>
        private string SaveParam(string cType, Usual uValue, string cRecord)
        {
            // The third argument is built as a by-reference Usual so that SaveVars can append to
            // the record text. The updated text is read back from aArgs[2], so that slot must stay
            // in position 2.
            Usual[] aArgs = new Usual[] { (Usual)cType, (Usual)new __Array(new Usual[] { uValue }), ((Usual)((Usual)cRecord)) };

            // SaveVars receives the code, a one-element array that wraps the value, and the record
            // built so far.
            this.SaveVars(aArgs);

            // The cast back to string assumes SaveVars left a string in slot 2.
            return (string) aArgs[2];
        }


        /// <summary>
        /// Builds the whole coded record for this tab by threading cRecord through 36 SaveParam
        /// calls, one per code. Each code appears once, so FillParams never meets a duplicate from
        /// this source.
        /// </summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual Usual SaveParams( params Usual[] x )
        {
            // The record starts as an empty string. Lines are added in call order, so the saved
            // text lists the codes in the order of these calls.
            string cRecord = XSharp.Core.Functions.Space(0);

            // Every code written here must match one read in FillParams for the value to
            // round-trip.
            cRecord = this.SaveParam("INDX", this.oDCIndividualCBX.Checked, cRecord);

            cRecord = this.SaveParam("PACX", this.oDCPACCBX.Checked, cRecord);

            cRecord = this.SaveParam("VENX", this.oDCVendorCBX.Checked, cRecord);

            // Combo values are saved as their stored codes, such as "1" to "8" for print format,
            // not as the display text.
            cRecord = this.SaveParam("FORM", this.oDCPFormCMB.Value, cRecord);

            cRecord = this.SaveParam("NSTY", this.oDCNStyleCMB.Value, cRecord);

            // The Customer, Employee, Prospect, ItemIncl, AllItem and Reprint boxes are not
            // written to the record, so a loaded search leaves them as they were.
            cRecord = this.SaveParam("COMB", this.oDCComboCBX.Checked, cRecord);

            cRecord = this.SaveParam("ALRX", this.oDCAlreadySeleCBX.Checked, cRecord);

            cRecord = this.SaveParam("DELX", this.oDCDelExcludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("DELS", this.oDCDelSelectedCBX.Checked, cRecord);

            cRecord = this.SaveParam("ALLC", this.oDCAllDonorCBX.Checked, cRecord);

            cRecord = this.SaveParam("ALLV", this.oDCAllContactCBX.Checked, cRecord);

            cRecord = this.SaveParam("ALLW", this.oDCAllWorkerCBX.Checked, cRecord);

            cRecord = this.SaveParam("ALLG", this.oDCAllListCBX.Checked, cRecord);

            cRecord = this.SaveParam("DONR", this.oDCDonorInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("EXPD", this.oDCExpdInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("VOTR", this.oDCContactInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("WORK", this.oDCWorkerInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("LIST", this.oDCListInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("MEMO", this.oDCMemoInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("RELA", this.oDCRelatedInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("AFFL", this.oDCAffilInclCBX.Checked, cRecord);

            cRecord = this.SaveParam("CONS", this.oDCConduitSkipCBX.Checked, cRecord);

            cRecord = this.SaveParam("NIXS", this.oDCNixieSkipCBX.Checked, cRecord);

            cRecord = this.SaveParam("SUMM", this.oDCSummaryCBX.Checked, cRecord);

            cRecord = this.SaveParam("SAMP", this.oDCSampleCBX.Checked, cRecord);

            // The sample size is saved as the raw text of the box. FillParams converts it back
            // with Val.
            cRecord = this.SaveParam("SIZE", this.oDCSampleSizeSLE.CurrentText, cRecord);

            cRecord = this.SaveParam("EMLI", this.oDCEMailIncludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("EMLX", this.oDCEmailExcludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("PHOI", this.oDCPhoneIncludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("PHOX", this.oDCPhoneExcludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("FAXI", this.oDCFaxIncludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("FAXX", this.oDCFaxExcludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("SSNI", this.oDCSSNIncludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("SSNX", this.oDCSSNExcludeCBX.Checked, cRecord);

            cRecord = this.SaveParam("ABSE", this.oDCAbsEarlyCBX.Checked, cRecord);

            // Address is the last code written. Its code is one of the four letters filled into
            // the address combo in PostInit.
            cRecord = this.SaveParam("ADDR", this.oDCAddressCMB.Value, cRecord);

            // The finished record is returned as a Usual to whoever requested the tab's
            // parameters.
            return (Usual)cRecord;
        }
    }
}
