/*
 * Two tab pages that pair editable single-line controls with fixed-text controls and copy the
 * fixed-text Buffer values into the edits through push-button handler methods. Each handler first
 * checks its source with Empty(), which treats blank strings as empty, so a blank source leaves
 * the edits untouched. PostInit sets up the page: it reads the parent window's FxHelp instance
 * variable by name at run time and assigns it as ParentFx on the edit controls. On TabComb2,
 * PostInit also links the occupation code edit to its description control and the zip edit to the
 * state edit. Read-only properties return each control as a __Usual so that late-bound code can
 * reach it by name.
 */
using System;
using XSharp;
using Xs = global::XSharp;

using XSharp.VO;

    /// <summary>
    /// The TabComb2 class.
    /// </summary>
    public partial class TabComb2 : XTabPage
    {
        /// <summary>
        /// Only PostInit touches this edit, to set its ParentFx; no handler copies a value into it.
        /// </summary>
        protected XHomeWorkMSLE oDCSecondaryHWSLE;
        protected XTextSLE oDCEmpAddr1SLE;
        protected XTextSLE oDCEmpAddr2SLE;
        protected XTextSLE oDCEmpCitySLE;
        protected XStateSLE oDCEmpStateSLE;
        protected XZipcodeSLE oDCEmpZipSLE;
        protected XOccuSLE oDCOccuSLE;
        protected XDescControl oDCOccuDSLE;
        protected XTextSLE oDCTitleSLE;
        protected XPushButton10 oCCPBEmpAddr;
        protected XPushButton10 oCCPBOccu;
        protected XPushButton10 oCCPBOccuD;
        protected XPushButton10 oCCPBTitle;
        /// <summary>
        /// The fixed-text controls below are the sources that the PB handlers read. They are never
        /// written here, except oDCFxRelName, which PBRelated fills.
        /// </summary>
        protected XFixedText oDCFxEmpAddr1;
        protected XFixedText oDCFxEmpAddr2;
        protected XFixedText oDCFxEmpCity;
        protected XFixedText oDCFxEmpState;
        protected XFixedText oDCFxEmpZip;
        protected XFixedText oDCFxOccu;
        protected XFixedText oDCFxOccuD;
        protected XFixedText oDCFxTitle;
        protected XTextSLE oDCOpWarnSLE;
        protected XFixedText10 oDCOpWarnFx;
        protected XPushButton10 oCCPBOpwarn;
        protected XFixedText oDCFxOpWarn;
        protected XFixedText10 oDCOpWarnFx1;
        /// <summary>
        /// FxRelName1 is the source and FxRelName is the target of the name copy in PBRelated.
        /// </summary>
        protected XFixedText oDCFxRelName1;
        protected XFixedText oDCFxRelated;
        protected XPushButton10 oCCPBRelated;
        protected XFixedText oDCFxRelName;
        /// <summary>
        /// A numeric edit, so PBRelated converts the text with Val before it assigns the value.
        /// </summary>
        protected XNumberSLE oDCRelatedSLE;

		/// <summary>
		/// Handlers use the Clipper convention: any arguments arrive in x and are ignored, and each
		/// handler returns NIL. The five address parts are joined and tested as one string, so the
		/// whole block is copied when any single part is non-blank.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBEmpAddr(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxEmpAddr1.Buffer + oDCFxEmpAddr2.Buffer + oDCFxEmpCity.Buffer + oDCFxEmpState.Buffer + oDCFxEmpZip.Buffer))
			{
				// All five edits are overwritten together. For example, if only the city text is
				// set, the address, state and zip edits receive the blank values of their sources,
				// so the block stays consistent.
				this.oDCEmpAddr1SLE.Buffer = oDCFxEmpAddr1.Buffer;
				this.oDCEmpAddr2SLE.Buffer = oDCFxEmpAddr2.Buffer;
				this.oDCEmpCitySLE.Buffer = oDCFxEmpCity.Buffer;
				this.oDCEmpStateSLE.Buffer = oDCFxEmpState.Buffer;
				this.oDCEmpZipSLE.Buffer = oDCFxEmpZip.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// The occupation code is copied only when its source text is non-blank; otherwise the edit
		/// keeps its current value.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBOccu(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxOccu.Buffer))
			{
				this.oDCOccuSLE.Buffer = oDCFxOccu.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Same guard as PBOccu, applied to the occupation description control.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBOccuD(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxOccuD.Buffer))
			{
				this.oDCOccuDSLE.Buffer = oDCFxOccuD.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Copies the warning text only when the source is non-blank.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBOpwarn(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxOpWarn.Buffer))
			{
				this.oDCOpWarnSLE.Buffer = oDCFxOpWarn.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// The related number is stored as a number. Val turns text such as "42" into 42 before it
		/// goes into the numeric edit.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBRelated(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxRelated.Buffer))
			{
				this.oDCRelatedSLE.Buffer = XSharp.RT.Functions.Val((string)oDCFxRelated.Buffer);
				// The name is copied under the guard on the related number, not on its own value,
				// so a blank name can overwrite oDCFxRelName.
				this.oDCFxRelName.Buffer = oDCFxRelName1.Buffer;
			}
			return __Usual._NIL;
		}


		/// <summary>
		/// Copies the title through the XSingleLineEdit view of the control, but only when the
		/// source is non-blank.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBTitle(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxTitle.Buffer))
			{
				((XSingleLineEdit)this.oDCTitleSLE).Buffer = oDCFxTitle.Buffer;
			}
			return __Usual._NIL;
		}


		/// <summary>
		/// The attribute names the parameters oParent and uExtra, but the body reads only
		/// this.oParentWD. IVarGet is called again for each control, so every one of the eleven
		/// edits gets whatever FxHelp holds at that moment.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
        public override __Usual PostInit(params __Usual[] x) {
			// The description control is made editable and then attached as DescControl of the
			// occupation code edit, so the code edit can reach it.
			this.oDCOccuDSLE.Editable = true;
			((XDCodeSLE)this.oDCOccuSLE).DescControl = this.oDCOccuDSLE;
			// Gives the zip edit a reference to the state edit on the same page.
			this.oDCEmpZipSLE.StateSLE = this.oDCEmpStateSLE;
			((XSingleLineEdit)this.oDCSecondaryHWSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEmpAddr1SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEmpAddr2SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEmpCitySLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEmpStateSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEmpZipSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCOccuSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCOccuDSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCTitleSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCOpWarnSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCRelatedSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			return __Usual._NIL;
        }

        /// <summary>
        /// Each getter returns its field unchanged as a __Usual. The push buttons and the OpWarn
        /// caption controls have no property here.
        /// </summary>
        virtual public __Usual EmpAddr1SLE { get { return this.oDCEmpAddr1SLE; } }
        virtual public __Usual EmpAddr2SLE { get { return this.oDCEmpAddr2SLE; } }
        virtual public __Usual EmpCitySLE { get { return this.oDCEmpCitySLE; } }
        virtual public __Usual EmpStateSLE { get { return this.oDCEmpStateSLE; } }
        virtual public __Usual EmpZipSLE { get { return this.oDCEmpZipSLE; } }
        virtual public __Usual FxEmpAddr1 { get { return this.oDCFxEmpAddr1; } }
        virtual public __Usual FxEmpAddr2 { get { return this.oDCFxEmpAddr2; } }
        virtual public __Usual FxEmpCity { get { return this.oDCFxEmpCity; } }
        virtual public __Usual FxEmpState { get { return this.oDCFxEmpState; } }
        virtual public __Usual FxEmpZip { get { return this.oDCFxEmpZip; } }
        virtual public __Usual FxOccu { get { return this.oDCFxOccu; } }
        virtual public __Usual FxOccuD { get { return this.oDCFxOccuD; } }
        virtual public __Usual FxOpWarn { get { return this.oDCFxOpWarn; } }
        virtual public __Usual FxRelated { get { return this.oDCFxRelated; } }
        virtual public __Usual FxRelName { get { return this.oDCFxRelName; } }
        virtual public __Usual FxRelName1 { get { return this.oDCFxRelName1; } }
        virtual public __Usual FxTitle { get { return this.oDCFxTitle; } }
        virtual public __Usual OccuDSLE { get { return this.oDCOccuDSLE; } }
        virtual public __Usual OccuSLE { get { return this.oDCOccuSLE; } }
        virtual public __Usual OpWarnSLE { get { return this.oDCOpWarnSLE; } }
        virtual public __Usual RelatedSLE { get { return this.oDCRelatedSLE; } }
        virtual public __Usual SecondaryHWSLE { get { return this.oDCSecondaryHWSLE; } }
        virtual public __Usual TitleSLE { get { return this.oDCTitleSLE; } }
   }

    /// <summary>
    /// The TabComb3 class.
    /// </summary>
    public partial class TabComb3 : XTabPage
    {
        /// <summary>
        /// Three phone rows, each with a description, a number and an extension, followed by fax
        /// and two e-mail edits. Handlers copy into all of them.
        /// </summary>
        protected XTextSLE oDCPh1DescSLE;
        protected XPhoneSLE oDCPhone1SLE;
        protected XTextSLE oDCPh1ExtSLE;
        protected XTextSLE oDCPh2DescSLE;
        protected XPhoneSLE oDCPhone2SLE;
        protected XTextSLE oDCPh2ExtSLE;
        protected XTextSLE oDCPh3DescSLE;
        protected XPhoneSLE oDCPhone3SLE;
        protected XTextSLE oDCPh3ExtSLE;
        protected XPhoneSLE oDCFaxSLE;
        protected XTextSLE oDCEMail1SLE;
        protected XTextSLE oDCEMail2SLE;
        /// <summary>
        /// Caption controls of type XFixedText10. No method here reads or writes them.
        /// </summary>
        protected XFixedText10 oDCDescriptionFx;
        protected XFixedText10 oDCAreaFx;
        protected XFixedText10 oDCExtensionFx;
        protected XFixedText10 oDCEmailAddrFx;
        protected XPushButton10 oCCPBPhone1;
        protected XPushButton10 oCCPBPhone2;
        protected XPushButton10 oCCPBPhone3;
        protected XPushButton10 oCCPBFax;
        protected XPushButton10 oCCPBEmail1;
        protected XPushButton10 oCCPBEmail2;
        /// <summary>
        /// The fixed-text sources for the phone, fax, cell, carrier and e-mail handlers.
        /// </summary>
        protected XFixedText oDCFxPh1Desc;
        protected XFixedText oDCFxPhone1;
        protected XFixedText oDCFxPh1Ext;
        protected XFixedText oDCFxPh2Ext;
        protected XFixedText oDCFxPhone2;
        protected XFixedText oDCFxPh2Desc;
        protected XFixedText oDCFxPh3Ext;
        protected XFixedText oDCFxPhone3;
        protected XFixedText oDCFxPh3Desc;
        protected XFixedText oDCFxFax;
        protected XFixedText10 oDCExtensionFx1;
        protected XFixedText10 oDCAreaFx1;
        protected XFixedText10 oDCDescriptionFx1;
        protected XFixedText oDCFxEmail1;
        protected XFixedText oDCFxEmail2;
        protected XFixedText10 oDCEmailAddrFx1;
        /// <summary>
        /// The carrier and cell edits are reachable through CarrierSLE and CellSLE. PostInit does
        /// not set their ParentFx.
        /// </summary>
        protected XWirelessSLE oDCCarrierSLE;
        protected XFixedText10 oDCCarrierFx1;
        protected XPhoneSLE oDCCellSLE;
        protected XPushButton10 oCCPBCell;
        protected XPushButton10 oCCPBCarrier;
        protected XFixedText10 oDCCellFx1;
        protected XFixedText10 oDCCarrierFx2;
        protected XFixedText10 oDCCellFx2;
        protected XFixedText oDCFxCell;
        protected XFixedText oDCFxCarrier;
        protected XFixedText10 oDCFaxDescFx2;
        protected XFixedText10 oDCFaxDescFx1;

		/// <summary>
		/// Fills e-mail slots in preference order: EMail1 if blank, else EMail2 if blank, else the
		/// address is appended to EMail1. Nothing happens when the source text is blank.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBEmail1(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxEmail1.Buffer))
			{
				if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCEMail1SLE).Buffer))
				{
					((XSingleLineEdit)this.oDCEMail1SLE).Buffer = this.oDCFxEmail1.Buffer;
				}
				else if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCEMail2SLE).Buffer))
				{
					((XSingleLineEdit)this.oDCEMail2SLE).Buffer = this.oDCFxEmail1.Buffer;
				}
				else
				{
					// RTrim strips trailing padding before the semicolon is added. For example,
					// EMail1 "a@x   " with source "c@z" becomes "a@x;c@z", while EMail2 is left
					// unchanged.
					this.oDCEMail1SLE.Buffer = (__Usual)(XSharp.Core.Functions.RTrim((string)((XSingleLineEdit)this.oDCEMail1SLE).Buffer) + ";") + this.oDCFxEmail1.Buffer;
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Mirror of PBEmail1 with the order reversed: EMail2 first, then EMail1, and when both are
		/// filled the address is appended to EMail2.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBEmail2(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxEmail2.Buffer))
			{
				if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCEMail2SLE).Buffer))
				{
					((XSingleLineEdit)this.oDCEMail2SLE).Buffer = this.oDCFxEmail2.Buffer;
				}
				else if (XSharp.RT.Functions.Empty(((XSingleLineEdit)this.oDCEMail1SLE).Buffer))
				{
					((XSingleLineEdit)this.oDCEMail1SLE).Buffer = this.oDCFxEmail2.Buffer;
				}
				else
				{
					// Same join as in PBEmail1. For example, EMail2 "b@y" with source "d@w"
					// becomes "b@y;d@w".
					this.oDCEMail2SLE.Buffer = (__Usual)(XSharp.Core.Functions.RTrim((string)((XSingleLineEdit)this.oDCEMail2SLE).Buffer) + ";") + this.oDCFxEmail2.Buffer;
				}
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Copies the fax number only when its source is non-blank.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBFax(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxFax.Buffer))
			{
				this.oDCFaxSLE.Buffer = oDCFxFax.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Only the phone number is tested. When it is non-blank, the description and extension are
		/// copied too, even if blank, replacing the row's current values.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBPhone1(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxPhone1.Buffer))
			{
				this.oDCPh1DescSLE.Buffer = oDCFxPh1Desc.Buffer;
				this.oDCPhone1SLE.Buffer = oDCFxPhone1.Buffer;
				this.oDCPh1ExtSLE.Buffer = oDCFxPh1Ext.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Same rule as PBPhone1, applied to the second phone row.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBPhone2(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxPhone2.Buffer))
			{
				this.oDCPh2DescSLE.Buffer = oDCFxPh2Desc.Buffer;
				this.oDCPhone2SLE.Buffer = oDCFxPhone2.Buffer;
				this.oDCPh2ExtSLE.Buffer = oDCFxPh2Ext.Buffer;
			}
			return __Usual._NIL;
		}

		/// <summary>
		/// Same rule as PBPhone1, applied to the third phone row.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBPhone3(params __Usual[] x) {
			if (!XSharp.RT.Functions.Empty(oDCFxPhone3.Buffer))
			{
				this.oDCPh3DescSLE.Buffer = oDCFxPh3Desc.Buffer;
				this.oDCPhone3SLE.Buffer = oDCFxPhone3.Buffer;
				this.oDCPh3ExtSLE.Buffer = oDCFxPh3Ext.Buffer;
			}
			return __Usual._NIL;
		}


		/// <summary>
		/// Sets ParentFx on the twelve phone, fax and e-mail edits from the parent window's FxHelp,
		/// which is looked up by name each time.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual PostInit(params __Usual[] x) {
			((XSingleLineEdit)this.oDCPh1DescSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPhone1SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPh1ExtSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPh2DescSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPhone2SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPh2ExtSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPh3DescSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPhone3SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCPh3ExtSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCFaxSLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEMail1SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			((XSingleLineEdit)this.oDCEMail2SLE).ParentFx = XSharp.RT.Functions.IVarGet(this.oParentWD, "FxHelp");
			return __Usual._NIL;
        }

        /// <summary>
        /// Getters return each control unchanged as a __Usual. The push buttons and the caption
        /// controls have no property here.
        /// </summary>
        virtual public __Usual CarrierSLE { get { return this.oDCCarrierSLE; } }
        virtual public __Usual CellSLE { get { return this.oDCCellSLE; } }
        virtual public __Usual EMail1SLE { get { return this.oDCEMail1SLE; } }
        virtual public __Usual EMail2SLE { get { return this.oDCEMail2SLE; } }
        virtual public __Usual FaxSLE { get { return this.oDCFaxSLE; } }
        virtual public __Usual FxCarrier { get { return this.oDCFxCarrier; } }
        virtual public __Usual FxCell { get { return this.oDCFxCell; } }
        virtual public __Usual FxEmail1 { get { return this.oDCFxEmail1; } }
        virtual public __Usual FxEmail2 { get { return this.oDCFxEmail2; } }
        virtual public __Usual FxFax { get { return this.oDCFxFax; } }
        virtual public __Usual FxPh1Desc { get { return this.oDCFxPh1Desc; } }
        virtual public __Usual FxPh1Ext { get { return this.oDCFxPh1Ext; } }
        virtual public __Usual FxPh2Desc { get { return this.oDCFxPh2Desc; } }
        virtual public __Usual FxPh2Ext { get { return this.oDCFxPh2Ext; } }
        virtual public __Usual FxPh3Desc { get { return this.oDCFxPh3Desc; } }
        virtual public __Usual FxPh3Ext { get { return this.oDCFxPh3Ext; } }
        virtual public __Usual FxPhone1 { get { return this.oDCFxPhone1; } }
        virtual public __Usual FxPhone2 { get { return this.oDCFxPhone2; } }
        virtual public __Usual FxPhone3 { get { return this.oDCFxPhone3; } }
        virtual public __Usual Ph1DescSLE { get { return this.oDCPh1DescSLE; } }
        virtual public __Usual Ph1ExtSLE { get { return this.oDCPh1ExtSLE; } }
        virtual public __Usual Ph2DescSLE { get { return this.oDCPh2DescSLE; } }
        virtual public __Usual Ph2ExtSLE { get { return this.oDCPh2ExtSLE; } }
        virtual public __Usual Ph3DescSLE { get { return this.oDCPh3DescSLE; } }
        virtual public __Usual Ph3ExtSLE { get { return this.oDCPh3ExtSLE; } }
        virtual public __Usual Phone1SLE { get { return this.oDCPhone1SLE; } }
        virtual public __Usual Phone2SLE { get { return this.oDCPhone2SLE; } }
        virtual public __Usual Phone3SLE { get { return this.oDCPhone3SLE; } }
   }

