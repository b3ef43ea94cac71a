/*
 * Loads a Form 1M from two open files into three tab pages, lets the user edit it, writes it back,
 * checks the candidate IDs and prints it. XPreShow opens IVBRANCH and NOTE, fills the instruction
 * text, calls FillControls and then enables the inputs. FillControls and SaveEdits share the
 * branch record at GLOnBRNRECNO and one fixed-width 333-character note string, so their field
 * offsets must stay in step. PrintDisplay checks the IDs, disables the inputs and hands both open
 * files to a new print window. A successful PBValidate unlocks the three output buttons, and
 * XWindowAxit closes whichever files were opened.
 */
using XSharp;
using Functions = XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;
	/// <summary>
	/// Form 1M entry window with three tabs: committee and treasurer, affiliated committee, and up
	/// to five qualifying candidates with the key dates. Branch data lives in IVBRANCH and the form
	/// data in NOTE.
	/// </summary>
	public partial class FECForm1MWin : FECDataWindow
	{
		
		/// <summary>
		/// Tab control that holds the three pages. The code here reaches the pages through the oTP
		/// fields, not through this control.
		/// </summary>
		protected XTabControl oDCTabControl1;
		/// <summary>
		/// Exposes the committee page as a usual, so it can be reached by late-bound access from
		/// outside the class.
		/// </summary>
		public virtual __Usual Tab1M
		{
			get
			{
				return this.oTPTAB1M;
			}
		}
		
		/// <summary>
		/// Committee page: address, FEC ID, report date, amended box, treasurer name parts,
		/// committee type group and instruction text. FillControls, SaveEdits and
		/// EnableDisableControls all reach into it by control name.
		/// </summary>
		protected Tab1M oTPTAB1M;
		/// <summary>
		/// Exposes the affiliated committee page as a usual, in the same way as Tab1M.
		/// </summary>
		public virtual __Usual TabAffil
		{
			get
			{
				return this.oTPTABAFFIL;
			}
		}
		
		/// <summary>
		/// Affiliated committee page: name, ID and date. Name and ID are stored on the branch
		/// record, and the date comes from a separate note.
		/// </summary>
		protected TabAffil oTPTABAFFIL;
		/// <summary>
		/// Exposes the qualification page as a usual, in the same way as Tab1M.
		/// </summary>
		public virtual __Usual TabQual
		{
			get
			{
				return this.oTPTABQUAL;
			}
		}
		
		/// <summary>
		/// Qualification page: five candidate slots of ten fields each (ID, name parts, office,
		/// district, state, date) plus the contribution, registration and qualification dates.
		/// </summary>
		protected TabQual oTPTABQUAL;
		
		protected XPushButton oCCPBDisplay;
		
		protected XPushButton oCCPBSave;
		
		protected XPushButton oCCPBCancelAbort;
		
		/// <summary>
		/// Progress bar passed both to PrintValMsg and to the print window's InitValues.
		/// </summary>
		protected XProgressBar oDCPrintBar;
		
		/// <summary>
		/// One help text control shared by the whole window. Every input gets it as ParentFx, and
		/// it is also passed to PrintValMsg and the print window.
		/// </summary>
		protected XFixedText oDCFxHelp;
		
		/// <summary>
		/// Enabled by EnableDisableControls only when cFECFileName is not empty, and disabled in
		/// every other case.
		/// </summary>
		protected XPushButton oCCPBValidate;
		
		/// <summary>
		/// This button and the two below are enabled only by a successful PBValidate, and every
		/// call to EnableDisableControls turns them off.
		/// </summary>
		protected XPushButton oCCPBPrintValMsg;
		
		protected XPushButton oCCPBFECPrint;
		
		protected XPushButton oCCPBUpload;
		
		/// <summary>
		/// IVBRANCH, opened in XPreShow. Every read and write first moves to record GLOnBRNRECNO.
		/// </summary>
		protected XUseFile oIvBranch;
		
		/// <summary>
		/// NOTE, opened in XPreShow and searched through its FILE order. It holds the packed Form
		/// 1M string and the separate note that carries the affiliation date.
		/// </summary>
		protected XUseFile oIvNotpad;
		
		/// <summary>
		/// Only a first argument of 1 enables the controls. Any other value, including none at all,
		/// takes the disable branch.
		/// </summary>
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
		public virtual __Usual EnableDisableControls(params __Usual[] x)
		{
			// x can be null when the method is called with no arguments, so the count is taken
			// with a guard before any indexing.
			int nPAr = x != null ? x.Length : 0;
			// A missing argument becomes NIL. NIL does not equal 1, so the disable branch runs.
			__Usual nParAct = nPAr >= 1 ? x[0] : __Usual._NIL;
			// Inside this class the callers pass 0 (PrintDisplay before printing) or 1 (XPreShow
			// and PrintDisplay afterwards).
			if (__Usual.__InexactEquals(nParAct, (__Usual)1))
			{
				// Each control gets the method name as a string through Functions.Send, so the
				// call is resolved at run time against whatever object the page holds under that
				// name.
				Functions.Send(oTPTAB1M.StreetSLE, "Enable");
				Functions.Send(oTPTAB1M.CitySLE, "Enable");
				Functions.Send(oTPTAB1M.StateSLE, "Enable");
				Functions.Send(oTPTAB1M.ZipSLE, "Enable");
				Functions.Send(oTPTAB1M.FECIDSLE, "Enable");
				Functions.Send(oTPTAB1M.DateSLE, "Enable");
				Functions.Send(oTPTAB1M.AmendedCBX, "Enable");
				
				// Treasurer name parts, in the same prefix, first, middle, last, suffix order that
				// FillControls fills them.
				Functions.Send(oTPTAB1M.PrefixSLE, "Enable");
				Functions.Send(oTPTAB1M.FirstSLE, "Enable");
				Functions.Send(oTPTAB1M.MiddleSLE, "Enable");
				Functions.Send(oTPTAB1M.LastSLE, "Enable");
				Functions.Send(oTPTAB1M.SuffixSLE, "Enable");
				
				// Affiliated committee page: date, name and ID.
				Functions.Send(oTPTABAFFIL.DateSLE, "Enable");
				Functions.Send(oTPTABAFFIL.AffilNameSLE, "Enable");
				Functions.Send(oTPTABAFFIL.AffilIDSLE, "Enable");
				
				// Candidate slot 1. Slots 2 to 5 below repeat the same ten fields in the same
				// order.
				Functions.Send(oTPTABQUAL.FEC1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Prefix1SLE, "Enable");
				Functions.Send(oTPTABQUAL.First1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Middle1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Last1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Suffix1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Office1SLE, "Enable");
				Functions.Send(oTPTABQUAL.District1SLE, "Enable");
				Functions.Send(oTPTABQUAL.State1SLE, "Enable");
				Functions.Send(oTPTABQUAL.Date1SLE, "Enable");
				
				Functions.Send(oTPTABQUAL.FEC2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Prefix2SLE, "Enable");
				Functions.Send(oTPTABQUAL.First2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Middle2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Last2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Suffix2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Office2SLE, "Enable");
				Functions.Send(oTPTABQUAL.District2SLE, "Enable");
				Functions.Send(oTPTABQUAL.State2SLE, "Enable");
				Functions.Send(oTPTABQUAL.Date2SLE, "Enable");
				
				Functions.Send(oTPTABQUAL.FEC3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Prefix3SLE, "Enable");
				Functions.Send(oTPTABQUAL.First3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Middle3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Last3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Suffix3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Office3SLE, "Enable");
				Functions.Send(oTPTABQUAL.District3SLE, "Enable");
				Functions.Send(oTPTABQUAL.State3SLE, "Enable");
				Functions.Send(oTPTABQUAL.Date3SLE, "Enable");
				
				Functions.Send(oTPTABQUAL.FEC4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Prefix4SLE, "Enable");
				Functions.Send(oTPTABQUAL.First4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Middle4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Last4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Suffix4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Office4SLE, "Enable");
				Functions.Send(oTPTABQUAL.District4SLE, "Enable");
				Functions.Send(oTPTABQUAL.State4SLE, "Enable");
				Functions.Send(oTPTABQUAL.Date4SLE, "Enable");
				
				// Slot 5 is the last one. FillControls and SaveEdits also stop at five candidate
				// blocks.
				Functions.Send(oTPTABQUAL.FEC5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Prefix5SLE, "Enable");
				Functions.Send(oTPTABQUAL.First5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Middle5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Last5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Suffix5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Office5SLE, "Enable");
				Functions.Send(oTPTABQUAL.District5SLE, "Enable");
				Functions.Send(oTPTABQUAL.State5SLE, "Enable");
				Functions.Send(oTPTABQUAL.Date5SLE, "Enable");
				
				// The three qualifying dates, which SaveEdits stores after all five candidate
				// blocks.
				Functions.Send(oTPTABQUAL.ContribDateSLE, "Enable");
				Functions.Send(oTPTABQUAL.RegisDateSLE, "Enable");
				Functions.Send(oTPTABQUAL.QualDateSLE, "Enable");
				
				// Validation needs a target file name. Without one, the print-message, print and
				// upload buttons are also disabled.
				if (! Functions.Empty(cFECFileName))
					oCCPBValidate.Enable();
				else
				{
					oCCPBValidate.Disable();
					// These three buttons are enabled only by a successful PBValidate, so every
					// re-enable starts them off again.
					oCCPBPrintValMsg.Disable(); oCCPBFECPrint.Disable(); oCCPBUpload.Disable();
				}
			}
			else
			{
				// This list matches the enable list one control at a time. A control added to one
				// branch needs adding to the other, or it stays in its last state.
				Functions.Send(oTPTAB1M.StreetSLE, "Disable");
				Functions.Send(oTPTAB1M.CitySLE, "Disable");
				Functions.Send(oTPTAB1M.StateSLE, "Disable");
				Functions.Send(oTPTAB1M.ZipSLE, "Disable");
				Functions.Send(oTPTAB1M.FECIDSLE, "Disable");
				Functions.Send(oTPTAB1M.DateSLE, "Disable");
				Functions.Send(oTPTAB1M.AmendedCBX, "Disable");
				
				Functions.Send(oTPTAB1M.PrefixSLE, "Disable");
				Functions.Send(oTPTAB1M.FirstSLE, "Disable");
				Functions.Send(oTPTAB1M.MiddleSLE, "Disable");
				Functions.Send(oTPTAB1M.LastSLE, "Disable");
				Functions.Send(oTPTAB1M.SuffixSLE, "Disable");
				
				Functions.Send(oTPTABAFFIL.DateSLE, "Disable");
				Functions.Send(oTPTABAFFIL.AffilNameSLE, "Disable");
				Functions.Send(oTPTABAFFIL.AffilIDSLE, "Disable");
				
				Functions.Send(oTPTABQUAL.FEC1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Prefix1SLE, "Disable");
				Functions.Send(oTPTABQUAL.First1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Middle1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Last1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Suffix1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Office1SLE, "Disable");
				Functions.Send(oTPTABQUAL.District1SLE, "Disable");
				Functions.Send(oTPTABQUAL.State1SLE, "Disable");
				Functions.Send(oTPTABQUAL.Date1SLE, "Disable");
				
				Functions.Send(oTPTABQUAL.FEC2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Prefix2SLE, "Disable");
				Functions.Send(oTPTABQUAL.First2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Middle2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Last2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Suffix2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Office2SLE, "Disable");
				Functions.Send(oTPTABQUAL.District2SLE, "Disable");
				Functions.Send(oTPTABQUAL.State2SLE, "Disable");
				Functions.Send(oTPTABQUAL.Date2SLE, "Disable");
				
				Functions.Send(oTPTABQUAL.FEC3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Prefix3SLE, "Disable");
				Functions.Send(oTPTABQUAL.First3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Middle3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Last3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Suffix3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Office3SLE, "Disable");
				Functions.Send(oTPTABQUAL.District3SLE, "Disable");
				Functions.Send(oTPTABQUAL.State3SLE, "Disable");
				Functions.Send(oTPTABQUAL.Date3SLE, "Disable");
				
				Functions.Send(oTPTABQUAL.FEC4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Prefix4SLE, "Disable");
				Functions.Send(oTPTABQUAL.First4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Middle4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Last4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Suffix4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Office4SLE, "Disable");
				Functions.Send(oTPTABQUAL.District4SLE, "Disable");
				Functions.Send(oTPTABQUAL.State4SLE, "Disable");
				Functions.Send(oTPTABQUAL.Date4SLE, "Disable");
				
				Functions.Send(oTPTABQUAL.FEC5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Prefix5SLE, "Disable");
				Functions.Send(oTPTABQUAL.First5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Middle5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Last5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Suffix5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Office5SLE, "Disable");
				Functions.Send(oTPTABQUAL.District5SLE, "Disable");
				Functions.Send(oTPTABQUAL.State5SLE, "Disable");
				Functions.Send(oTPTABQUAL.Date5SLE, "Disable");
				
				Functions.Send(oTPTABQUAL.ContribDateSLE, "Disable");
				Functions.Send(oTPTABQUAL.RegisDateSLE, "Disable");
				Functions.Send(oTPTABQUAL.QualDateSLE, "Disable");
				
				// In the disable branch the validate button goes off whatever the file name, and
				// the three output buttons go off with it.
				oCCPBValidate.Disable();
				oCCPBPrintValMsg.Disable(); oCCPBFECPrint.Disable(); oCCPBUpload.Disable();
			}
			// Callers in this class ignore the return value.
			return __Usual._NIL;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual FillControls(params __Usual[] x)
		{
			// Collects the note text. It stays empty when no Form 1M note exists, and then the
			// candidate fields keep whatever the controls already hold.
			var cNtpad = "";
			// Five-element result of XFEC2AName. It is reused for the treasurer first and then for
			// each candidate slot, with indexes 0 to 4 as prefix to suffix.
			__Array aSFLName;
			// Reads the current branch record. The same record number is used again when saving,
			// so load and save touch the same row.
			oIvBranch.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
			// Committee name from the branch record, with trailing spaces removed. Fixed-width
			// character fields come back space-padded.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.NameFx), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20brn)));
			// The treasurer field is one packed string. XFEC2AName splits it, and the five parts
			// go to the five name boxes below.
			aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._ftreas)));
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.PrefixSLE), "Buffer", aSFLName[0]);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.FirstSLE), "Buffer", aSFLName[1]);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.MiddleSLE), "Buffer", aSFLName[2]);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.LastSLE), "Buffer", aSFLName[3]);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.SuffixSLE), "Buffer", aSFLName[4]);
			
			// Links the treasurer name boxes to the shared help control. Unlike the address
			// fields, they get no ParentMs text.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.PrefixSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.FirstSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.MiddleSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.LastSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.SuffixSLE), "ParentFx", oDCFxHelp);

			// Address and FEC ID come straight from the branch record. SaveEdits writes them back
			// to the same five fields.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StreetSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20street)));
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.CitySLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20city)));
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StateSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20st)));
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.ZipSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20zip)));
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.FECIDSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._f20cid)));
			// Today's date is only a default. It is replaced below when a saved Form 1M note
			// exists.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.DateSLE), "Buffer", Functions.Today());
			
			// Links each committee field to the shared help control.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StreetSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.CitySLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StateSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.ZipSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.FECIDSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.DateSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.AmendedCBX), "ParentFx", oDCFxHelp);
			
			// Each committee field gets its own ParentMs message next to its ParentFx link.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StreetSLE), "ParentMs", "Enter your committee's street address.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.CitySLE), "ParentMs", "Enter the city.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.StateSLE), "ParentMs", "Enter the state.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.ZipSLE), "ParentMs", "Enter the zip code.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.FECIDSLE), "ParentMs", "Enter your committee's FEC ID number.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.DateSLE), "ParentMs", "Enter this report's date of submission.");
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.AmendedCBX), "ParentMs", "Check this box if this is an AMENDED report.");

			// Affiliated name and ID come from the same branch fields that SaveEdits writes them
			// to.
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilNameSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._frelcmte)));
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilIDSLE), "Buffer", CoreFunctions.RTrim((string) oIvBranch.FIELDGET(FormSymbols._frelcid)));
			// Later in this method this value is always replaced, either by the date from the FF1
			// note or by an empty date, so it never remains once FillControls returns.
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.DateSLE), "Buffer", Functions.Today());
			
			// The affiliated fields share the same help control as the rest of the window.
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilNameSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilIDSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.DateSLE), "ParentFx", oDCFxHelp);
			
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilNameSLE), "ParentMs", "Enter the name of the affiliated committee. (up to 90 spaces)");
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.AffilIDSLE), "ParentMs", "Enter the FEC ID number of the affiliated committee.");
			// The affiliation date is given an empty message.
			Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.DateSLE), "ParentMs", "");
			
			// The order is set before every seek, since Seek uses the active index.
			oIvNotpad.SetOrder("FILE");
			// SaveEdits passes "F" and "F1M " to XSaveNote. The loop below checks each record by
			// joining the key field and the nano field and comparing the result to this same
			// string.
			if (oIvNotpad.Seek(new __Usual[] {"FF1M ",false,false}))
			{
				// Starts from an empty string, so a note split over several records is rebuilt in
				// record order.
				cNtpad = CoreFunctions.Space(0);
				// A long note is spread over several NOTE records that share the key; their pad
				// fields are joined in order until the key changes or the file ends.
				while (__Usual.__InexactEquals(oIvNotpad.FIELDGET(FormSymbols._nkey) + oIvNotpad.FIELDGET(FormSymbols._nano), "FF1M ") && ! (bool) oIvNotpad.EoF)
				{
					// Each NOTE record adds its pad field. Record order under FILE decides where
					// each part lands in the final string.
					cNtpad += (string) oIvNotpad.FIELDGET(FormSymbols._npad);
					// Moves one record forward in the active FILE order. The loop test then
					// decides whether that record still belongs to this note.
					oIvNotpad.Skip(new __Usual[] {1});
				}
				// The note is stored trimmed, so trailing blank fields may be missing; padding
				// back to the full 333 characters keeps every fixed offset below readable. Layout:
				// date 1-8, committee type 9, five 60-character candidate blocks from 10 to 309,
				// then three dates at 310, 318 and 326.
				cNtpad = Functions.PadR(cNtpad, 333, @" ");
				// The first 8 characters are converted back to a date with SToD. If they are
				// blank, for example because padding supplied them, the result is an empty date.
				Functions.IVarPut(__Usual.ToObject(oTPTAB1M.DateSLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 1, 8)));
				// Character 9 is the committee type. A blank here leaves the group value empty,
				// and the default further down then sets it.
				Functions.IVarPut(__Usual.ToObject(oTPTAB1M.CmteTypeRBG), "Value", CoreFunctions.SubStr3(cNtpad, 9, 1));

				// Candidate block 1 occupies positions 10-69. Each later block starts 60
				// characters further on: 70, 130, 190 and 250.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 10, 9)));
				// Characters 19-56 hold the packed name. XFEC2AName splits it into prefix, first,
				// middle, last and suffix, in that order.
				aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 19, 38)));
				// Same five-way split as the treasurer, using the 38-character name taken from
				// block 1.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix1SLE), "Buffer", aSFLName[0]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First1SLE), "Buffer", aSFLName[1]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle1SLE), "Buffer", aSFLName[2]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last1SLE), "Buffer", aSFLName[3]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix1SLE), "Buffer", aSFLName[4]);
				// The list is set before the buffer so the office text returned by XSayOffice has
				// matching entries to select from.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office1SLE), "TheArray", new __Array(new __Usual[] {CoreFunctions.Space(0), @"House", @"Senate", @"President"}));
				// Character 57 holds one office character. SaveEdits stores only the first
				// character of the chosen office text, so "House" is saved as "H".
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office1SLE), "Buffer", ZipCodes.Functions.XSayOffice(CoreFunctions.SubStr3(cNtpad, 57, 1), "FED"));
				// State is at 58 to 59 and district at 60 to 61, both trimmed. The date at 62 to
				// 69 is the last field of block 1.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State1SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 58, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District1SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 60, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date1SLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 62, 8)));

				// Block 2 starts at 10 + 60 = 70. That gives ID 70-78, name 79-116, office 117,
				// state 118-119, district 120-121 and date 122-129.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 70, 9)));
				aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 79, 38)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix2SLE), "Buffer", aSFLName[0]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First2SLE), "Buffer", aSFLName[1]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle2SLE), "Buffer", aSFLName[2]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last2SLE), "Buffer", aSFLName[3]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix2SLE), "Buffer", aSFLName[4]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office2SLE), "TheArray", new __Array(new __Usual[] {CoreFunctions.Space(0), @"House", @"Senate", @"President"}));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office2SLE), "Buffer", ZipCodes.Functions.XSayOffice(CoreFunctions.SubStr3(cNtpad, 117, 1), "FED"));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State2SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 118, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District2SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 120, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date2SLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 122, 8)));

				// Block 3 starts at 130. Each offset is its block-2 value plus 60, for example the
				// office moves from 117 to 177.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 130, 9)));
				aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 139, 38)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix3SLE), "Buffer", aSFLName[0]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First3SLE), "Buffer", aSFLName[1]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle3SLE), "Buffer", aSFLName[2]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last3SLE), "Buffer", aSFLName[3]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix3SLE), "Buffer", aSFLName[4]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office3SLE), "TheArray", new __Array(new __Usual[] {CoreFunctions.Space(0), @"House", @"Senate", @"President"}));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office3SLE), "Buffer", ZipCodes.Functions.XSayOffice(CoreFunctions.SubStr3(cNtpad, 177, 1), "FED"));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State3SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 178, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District3SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 180, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date3SLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 182, 8)));

				// Block 4 starts at 190, with name at 199, office at 237, state at 238, district
				// at 240 and date at 242.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 190, 9)));
				aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 199, 38)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix4SLE), "Buffer", aSFLName[0]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First4SLE), "Buffer", aSFLName[1]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle4SLE), "Buffer", aSFLName[2]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last4SLE), "Buffer", aSFLName[3]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix4SLE), "Buffer", aSFLName[4]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office4SLE), "TheArray", new __Array(new __Usual[] {CoreFunctions.Space(0), @"House", @"Senate", @"President"}));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office4SLE), "Buffer", ZipCodes.Functions.XSayOffice(CoreFunctions.SubStr3(cNtpad, 237, 1), "FED"));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State4SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 238, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District4SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 240, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date4SLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 242, 8)));

				// Block 5 starts at 250 and its date fills 302-309. Together: 8 + 1 + 5 × 60 = 309
				// characters before the three trailing dates.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 250, 9)));
				aSFLName = ZipCodes.Functions.XFEC2AName(CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 259, 38)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix5SLE), "Buffer", aSFLName[0]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First5SLE), "Buffer", aSFLName[1]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle5SLE), "Buffer", aSFLName[2]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last5SLE), "Buffer", aSFLName[3]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix5SLE), "Buffer", aSFLName[4]);
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office5SLE), "TheArray", new __Array(new __Usual[] {CoreFunctions.Space(0), @"House", @"Senate", @"President"}));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office5SLE), "Buffer", ZipCodes.Functions.XSayOffice(CoreFunctions.SubStr3(cNtpad, 297, 1), "FED"));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State5SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 298, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District5SLE), "Buffer", CoreFunctions.RTrim(CoreFunctions.SubStr3(cNtpad, 300, 2)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date5SLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 302, 8)));

				// The trailing dates are 310-317, 318-325 and 326-333, which gives the total of
				// 309 + 3 × 8 = 333 used for padding above. Qualification is read from 318 and
				// registration from 326.
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.ContribDateSLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 310, 8)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.QualDateSLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 318, 8)));
				Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.RegisDateSLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3(cNtpad, 326, 8)));
			}
			// The order is set again before the second seek. The loop above moved the record
			// pointer, and this resets the search to the FILE order.
			oIvNotpad.SetOrder("FILE");
			// The affiliation date comes from the first 8 characters of a separate note. Only the
			// first record found is read, and without it the date is left blank.
			if (oIvNotpad.Seek(new __Usual[] {"FF1 ",false,false}))
			{
				// Only the first 8 characters of the first matching record's pad field are used,
				// converted with SToD.
				Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.DateSLE), "Buffer", Functions.SToD(CoreFunctions.SubStr3((string) oIvNotpad.FIELDGET(FormSymbols._npad), 1, 8)));
			}
			else
				Functions.IVarPut(__Usual.ToObject(oTPTABAFFIL.DateSLE), "Buffer", Functions.CToD(CoreFunctions.Space(10)));

			// A committee with no saved type defaults to "N", so the radio group always has a
			// selection.
			if (Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTAB1M.CmteTypeRBG), "Value")))
				Functions.IVarPut(__Usual.ToObject(oTPTAB1M.CmteTypeRBG), "Value", "N") ;

			// Links every candidate field to the shared help control. These fields get no ParentMs
			// text.
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State1SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date1SLE), "ParentFx", oDCFxHelp);
			
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State2SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date2SLE), "ParentFx", oDCFxHelp);
			
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State3SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date3SLE), "ParentFx", oDCFxHelp);
			
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State4SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date4SLE), "ParentFx", oDCFxHelp);
			
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Prefix5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.First5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Middle5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Last5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Suffix5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Office5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.District5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.State5SLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.Date5SLE), "ParentFx", oDCFxHelp);
			
			// The three qualifying dates share the same help link.
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.ContribDateSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.RegisDateSLE), "ParentFx", oDCFxHelp);
			Functions.IVarPut(__Usual.ToObject(oTPTABQUAL.QualDateSLE), "ParentFx", oDCFxHelp);
			// Always returns true. XPreShow still checks the result, so a failing load could stop
			// the window from showing.
			return true;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBPrintValMsg(params __Usual[] x)
		{
			// Sends the validation messages out using the window's progress bar and help control.
			PrintValMsg(oDCPrintBar, oDCFxHelp);
			return __Usual._NIL;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual PBValidate(params __Usual[] x)
		{
			// The base validation result decides the output buttons. Both branches set all three
			// together, so they are never partly enabled.
			if ((bool) base.PBValidate())
			{
				oCCPBPrintValMsg.Enable(); oCCPBFECPrint.Enable(); oCCPBUpload.Enable();
			}
			else
			{
				oCCPBPrintValMsg.Disable(); oCCPBFECPrint.Disable(); oCCPBUpload.Disable();
			}
			return __Usual._NIL;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual PrintDisplay(params __Usual[] x)
		{
			// lStartPrn guards against starting a second print while one is running. It is cleared
			// again once printing finishes.
			if ((bool) lStartPrn)
				return false;
			// Candidate IDs are checked before any print window is created, so a bad ID never
			// reaches the printer.
			if (! (bool) xValidFields())
				return false;

			// The report number is set before the print window is built, because it is one of the
			// constructor arguments.
			nReportNo = 303 ;

			// Set before the controls are disabled. A second call that comes in during printing
			// then returns false straight away.
			lStartPrn = true ;
			// The inputs stay disabled while printing, so the data cannot change mid-report. They
			// are re-enabled afterwards whether or not the printer object was valid.
			EnableDisableControls((__Usual) 0) ;
			// sOutDevice and the caption text are passed in together with the report number.
			this.oPrintWindow = new FECForm1MPrint(this, @"FEC Form 1M", sOutDevice, nReportNo);
			// If the new print window reports that it is not valid, nothing is printed and the
			// printer-object message is shown instead.
			if ((bool) Functions.Send(oPrintWindow, "IsValid"))
			{
				// The print window is given the already-open files, which means it reads the same
				// branch record and notes as this window.
				Functions.Send(oPrintWindow, "InitValues", oIvBranch, oIvNotpad, oDCFxHelp, oDCPrintBar);
				// Printing runs with the open branch and note files, so any edits not yet saved
				// are not part of the printed data.
				Functions.Send(oPrintWindow, "StartPrinting", (__Usual) true);
				// The print window is destroyed right after printing, so a new one is built on
				// each call.
				Functions.Send(oPrintWindow, "Destroy");
			}
			else
				ZipCodes.Functions.XNotValidPrinterObject((string) Caption) ;
			// Both the valid and the invalid printer paths get here, so the guard flag and the
			// inputs are always restored.
			lStartPrn = false;
			EnableDisableControls((__Usual) 1) ;
			// Returns true even when the printer object was not valid. False is returned only by
			// the two early checks.
			return true;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual SaveEdits(params __Usual[] x)
		{
			// Builds the packed note one fixed-width field at a time.
			var cFECString = "";

			// The window cannot be closed until both the branch record and the note have been
			// written. CanCloseWindow at the end releases that.
			CannotCloseWindow();
			// Moves back to the same record FillControls read from before locking it.
			oIvBranch.GoTo(ZipCodes.Functions.GLOnBRNRECNO);
			// The branch record stays locked only for the field writes and is committed before the
			// note is built.
			oIvBranch.RecLock();
			// The edit buffers are written as they are, with no trimming. Any padding to the field
			// width is left to the file layer.
			oIvBranch.FIELDPUT( FormSymbols._f20street, Functions.IVarGet(__Usual.ToObject(oTPTAB1M.StreetSLE), "Buffer") );
			oIvBranch.FIELDPUT( FormSymbols._f20city, Functions.IVarGet(__Usual.ToObject(oTPTAB1M.CitySLE), "Buffer") );
			oIvBranch.FIELDPUT( FormSymbols._f20st, Functions.IVarGet(__Usual.ToObject(oTPTAB1M.StateSLE), "Buffer") );
			oIvBranch.FIELDPUT( FormSymbols._f20zip, Functions.IVarGet(__Usual.ToObject(oTPTAB1M.ZipSLE), "Buffer") );
			oIvBranch.FIELDPUT( FormSymbols._f20cid, Functions.IVarGet(__Usual.ToObject(oTPTAB1M.FECIDSLE), "Buffer") );
			// The affiliated committee name and ID are saved on the branch record, not in the
			// note. The affiliation date is not written here.
			oIvBranch.FIELDPUT(FormSymbols._frelcmte, Functions.IVarGet(__Usual.ToObject(oTPTABAFFIL.AffilNameSLE), "Buffer"));
			oIvBranch.FIELDPUT(FormSymbols._frelcid, Functions.IVarGet(__Usual.ToObject(oTPTABAFFIL.AffilIDSLE), "Buffer"));
			// The commit gets the same record number that was locked and written.
			oIvBranch.RecUnLockCommit(ZipCodes.Functions.GLOnBRNRECNO);

			// Fixed-width layout read back by FillControls: 8-character date, then 1 character of
			// committee type, then five candidate blocks of 60 characters each (ID 9, name 38,
			// office 1, state 2, district 2, date 8), then the contribution, qualification and
			// registration dates. Any width change here must be matched by the SubStr3 offsets
			// there.
			cFECString  = Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTAB1M.DateSLE), "Buffer"));
			// PadR cuts the type to exactly one character, and an empty value becomes a single
			// space. FillControls then reads that space back as empty and sets "N".
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTAB1M.CmteTypeRBG), "Value"), 1, @" ");

			// PadR with 9 both pads and cuts, so an ID longer than 9 characters loses its tail and
			// the name still starts at offset 19.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "Buffer"), 9, @" ");
			// The name is packed into exactly 38 characters so the office field that follows lands
			// at the offset FillControls expects (57 for the first block).
			cFECString += Functions.PadR(ZipCodes.Functions.XFECName((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Prefix1SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.First1SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Middle1SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Last1SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Suffix1SLE), "Buffer"),
				                  38), 38, @" ");
			// Only the first character of the office text is kept.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Office1SLE), "Buffer"), 1, @" ");
			// State is padded or cut to 2 characters. FillControls trims the padding again when it
			// reads the value back.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.State1SLE), "Buffer"), 2, @" ");
			// A district is left-padded with zeros, so "5" is stored as "05", and an empty
			// district is stored as "00".
			cFECString += Functions.PadL(CoreFunctions.AllTrim((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.District1SLE), "Buffer")), 2, @"0");
			// DToS gives 8 characters, and an empty date gives 8 spaces, so a blank date never
			// shifts the fields after it.
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Date1SLE), "Buffer"));

			// Block 2 follows the same field widths as block 1, so it starts 60 characters later
			// at offset 70.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "Buffer"), 9, @" ");
			cFECString += Functions.PadR(ZipCodes.Functions.XFECName((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Prefix2SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.First2SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Middle2SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Last2SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Suffix2SLE), "Buffer"),
				                  38), 38, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Office2SLE), "Buffer"), 1, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.State2SLE), "Buffer"), 2, @" ");
			cFECString += Functions.PadL(CoreFunctions.AllTrim((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.District2SLE), "Buffer")), 2, @"0");
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Date2SLE), "Buffer"));

			// Block 3 is packed with the same widths and lands at offset 130.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "Buffer"), 9, @" ");
			cFECString += Functions.PadR(ZipCodes.Functions.XFECName((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Prefix3SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.First3SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Middle3SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Last3SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Suffix3SLE), "Buffer"),
				                  38), 38, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Office3SLE), "Buffer"), 1, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.State3SLE), "Buffer"), 2, @" ");
			cFECString += Functions.PadL(CoreFunctions.AllTrim((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.District3SLE), "Buffer")), 2, @"0");
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Date3SLE), "Buffer"));

			// Block 4 is packed with the same widths and lands at offset 190.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "Buffer"), 9, @" ");
			cFECString += Functions.PadR(ZipCodes.Functions.XFECName((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Prefix4SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.First4SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Middle4SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Last4SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Suffix4SLE), "Buffer"),
				                  38), 38, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Office4SLE), "Buffer"), 1, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.State4SLE), "Buffer"), 2, @" ");
			cFECString += Functions.PadL(CoreFunctions.AllTrim((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.District4SLE), "Buffer")), 2, @"0");
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Date4SLE), "Buffer"));

			// Block 5 is packed with the same widths and lands at offset 250. It ends at 309, just
			// before the three trailing dates.
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "Buffer"), 9, @" ");
			cFECString += Functions.PadR(ZipCodes.Functions.XFECName((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Prefix5SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.First5SLE), "Buffer"), 
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Middle5SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Last5SLE), "Buffer"),
				                  (string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Suffix5SLE), "Buffer"),
				                  38), 38, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Office5SLE), "Buffer"), 1, @" ");
			cFECString += Functions.PadR(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.State5SLE), "Buffer"), 2, @" ");
			cFECString += Functions.PadL(CoreFunctions.AllTrim((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.District5SLE), "Buffer")), 2, @"0");
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.Date5SLE), "Buffer"));

			// The order here is contribution, qualification, registration, which is the order
			// FillControls reads them back at 310, 318 and 326. It differs from the order the
			// controls are enabled in.
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.ContribDateSLE), "Buffer"));
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.QualDateSLE), "Buffer"));
			cFECString += Functions.DToS((__Date) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.RegisDateSLE), "Buffer"));

			// The string is trimmed before saving. FillControls pads it back to 333 characters, so
			// trailing empty fields still read as blanks at their offsets.
			ZipCodes.Functions.XSaveNote("F", "F1M ", CoreFunctions.Trim(cFECString), oIvNotpad);
			// The window may be closed again only after both the branch commit and the note save
			// have run.
			CanCloseWindow();
			return true;
		}
		
		/// <summary>
		/// Both files must be open before FillControls runs. If either fails to open, the window is
		/// not shown.
		/// </summary>
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual XPreShow(params __Usual[] x)
		{
			// Holds the instruction text shown on the first tab.
			var cStr = "";
			// The last two arguments are passed the same way for both files.
			oIvBranch = new XUseFile( "IVBRANCH", "", true, false, 7);
			if (! (bool) oIvBranch.Used)
				return false;
			// NOTE is opened with a second argument of "NOTE", while IVBRANCH gets an empty one.
			oIvNotpad = new XUseFile( "NOTE", "NOTE", true, false, 7);
			if (! (bool) oIvNotpad.Used)
				return false;
			// The lines are joined with carriage return and line feed, so each rule starts on its
			// own line in the instruction control.
			cStr  = "To qualify as a multicandidate committee, a political committee must: \r\n";
			cStr += "(a) Be registered for at least 6 months;\r\n";
			cStr += "(b) Receive contributions from more than 50 persons; and \r\n";
			cStr += "(c) Make contributions to at least 5 Federal candidates.  (This requirement does not apply to state party committees.)";
			// Instruction text on the first tab lists the multicandidate qualification rules shown
			// to the user.
			Functions.IVarPut(__Usual.ToObject(oTPTAB1M.InstructionFx), "CurrentText", cStr);
			
			// A false result from FillControls stops the window from showing, after both files are
			// already open.
			if ((bool) ! FillControls())
				return false;
			// Controls are enabled only after they are filled, so nothing is editable before the
			// saved data is loaded.
			EnableDisableControls((__Usual) 1);
			// Focus starts on the street address, the first editable committee field.
			Functions.Send(oTPTAB1M.StreetSLE, "SetFocus");
			return true;
		}
		
		/// <summary>
		/// Checks only the five candidate ID fields. It returns false and moves focus to the first
		/// offending field.
		/// </summary>
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual xValidFields(params __Usual[] x)
		{
			// An empty candidate slot is skipped, so fewer than five candidates pass. The first
			// bad slot stops the check and gets focus.
			if (! Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "Buffer")))
			{
				// 67 is the ASCII code for "C". An ID starting with C is rejected with its own
				// message before the general H/S check.
				if (CoreFunctions.Asc(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "Buffer"), 1, 1)) == 67)
				{
					// This message applies when the ID starts with C. Focus then moves to that
					// slot and no other slot is checked.
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which is " + 
						              @"NOT the candidate's Committee ID number.  The candidate ID "+
						              @"begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC1SLE, "SetFocus");
					return false;
				}
				else if (! CoreFunctions.Instr(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC1SLE), "Buffer"), 1, 1), @"HS"))
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, "+
						              @"which begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC1SLE, "SetFocus");
					return false;
				}
			}

			// Slot 2 gets the same two checks. Slot 1 has already passed or was empty.
			if (! Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "Buffer")))
			{
				if (CoreFunctions.Asc(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "Buffer"), 1, 1)) == 67)
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which is NOT "+
						              @"the candidate's Committee ID number.  The candidate ID "+
						              @"begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC2SLE, "SetFocus");
					return false;
				}
				else if (! CoreFunctions.Instr(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC2SLE), "Buffer"), 1, 1), @"HS"))
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which begins with "+
						              @"either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC2SLE, "SetFocus");
					return false;
				}
			}

			// Slot 3 gets the same two checks.
			if (! Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "Buffer")))
			{
				if (CoreFunctions.Asc(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "Buffer"), 1, 1)) == 67)
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which is NOT the candidate's "+
						              @"Committee ID number.  The candidate ID "+
						              @"begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC3SLE, "SetFocus");
					return false;
				}
				else if (! CoreFunctions.Instr(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC3SLE), "Buffer"), 1, 1), @"HS"))
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which begins with "+
						              @"either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC3SLE, "SetFocus");
					return false;
				}
			}

			// Slot 4 gets the same two checks.
			if (! Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "Buffer")))
			{
				if (CoreFunctions.Asc(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "Buffer"), 1, 1)) == 67)
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which is NOT the candidate's "+
						              @"Committee ID number.  The candidate ID "+
						              @"begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC4SLE, "SetFocus");
					return false;
				}
				else if (! CoreFunctions.Instr(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC4SLE), "Buffer"), 1, 1), @"HS"))
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which begins with "+
						              @"either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC4SLE, "SetFocus");
					return false;
				}
			}

			// Slot 5 gets the same two checks. Only an ID that gets past all five slots reaches
			// the true result.
			if (! Functions.Empty(Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "Buffer")))
			{
				if (CoreFunctions.Asc(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "Buffer"), 1, 1)) == 67)
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which is NOT "+
						              @"the candidate's Committee ID number.  The candidate ID "+
						              @"begins with either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC5SLE, "SetFocus");
					return false;
				}
				else if (! CoreFunctions.Instr(CoreFunctions.SubStr3((string) Functions.IVarGet(__Usual.ToObject(oTPTABQUAL.FEC5SLE), "Buffer"), 1, 1), @"HS"))
				{
					ZipCodes.Functions.MsgBox((__Usual) (@"The form requires the CANDIDATE ID number, which begins with "+
						              @"either H for House candidates or S or Senate candidates."));
					Functions.Send(oTPTABQUAL.FEC5SLE, "SetFocus");
					return false;
				}
			}
			// True when every non-empty candidate ID starts with H or S, and also when all five
			// slots are empty.
			return true;
		}
		
		[global::XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual XWindowAxit(params __Usual[] x)
		{
			// A file may still be null here if XPreShow returned before opening it, so each one is
			// closed only when set.
			if (!(oIvBranch == null))
			{
				// Closes the branch file opened in XPreShow.
				oIvBranch.Close();
			}
			if (!(oIvNotpad == null))
			{
				// Closes the note file. This is skipped when XPreShow stopped after IVBRANCH.
				oIvNotpad.Close();
			}
			// The return value carries no result.
			return __Usual._NIL;
		}
	}
