/*
 * Composes and sends email, either one message to the addresses typed in the To field or, in merge
 * mode, one message per address found in the letter work file records. XPreShow decides which
 * controls show, builds the attachment grid and loads aEmailParams from the current operator
 * record. XPostShow appends the operator signature to the body. PBSend checks the input, builds
 * aMail as rows of subject, address and body (through Add2EmailArr when merging), collects
 * attachment paths from the grid and passes everything to XSendEmail. PBClose and PBSend's merge
 * loop share lAbortSend so that Cancel can stop the list build.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using XSharp;
using VO;
using global::VOGUIClasses;

namespace ZipCodes
{
	public partial class XEMailWindow : XDataWindow
	{
		
		#region Controls
		protected XCheckBox oDCGreetingCBX;
		protected VO.CheckBox oDCMergeFieldCBX;
		protected XTextSLE oDCToSLE;
		protected XTextSLE oDCSubjectSLE;
		protected XMultiLineEdit oDCComposeMLE;
		protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
		protected XPushButton oCCPBCompose;
		protected XPushButton oCCPBAddAttachment;
		protected XPushButton oCCPBDelAttachment;
		protected VO.PushButton oCCPBSettings;
		protected XTextSLE oDCPasswordSLE;
		protected XPushButton oCCPBSend;
		protected XPushButton oCCPBCLOSE;
		protected XFixedText oDCFxHelp;
		protected XFixedText oDCFxLabel1;
		protected XFixedText oDCFxLabel2;
		protected XFixedText oDCFxTo;
		protected VO.FixedText oDCPasswordFx;
		#endregion
		
		/// <summary>
		/// Eight-element array built in XPreShow: name, from, reply and SMTP fields of the operator
		/// record, the value of characters 2 to 6 of _feparams, whether character 1 of _feparams is
		/// "Y", characters 11 to 50 of _feparams, and a last slot that PBSend fills with the
		/// password on each send.
		/// </summary>
		protected __Array aEmailParams;
		
		/// <summary>
		/// Stored by InitValues and shown in the caption by ReNewWindow after the client text.
		/// </summary>
		protected string cNameLine;
		
		/// <summary>
		/// Chooses between merge and single-message sending in XPreShow and PBSend; PostInit resets
		/// it to false, so a value set through MailMerge before PostInit runs is lost.
		/// </summary>
		protected bool lMerge;
		
		/// <summary>
		/// Set by PBClose while lStartPrn is true and polled on each record of PBSend's merge loop,
		/// which clears it again when it stops.
		/// </summary>
		protected bool lAbortSend;
		
		#region [ methods, overloads ]
		/// <summary>
		/// Write-only; the value is cast to an array, so a non-array value fails here rather than
		/// later in XSendEmail.
		/// </summary>
		public virtual __Usual EmailParams
		{
			set
			{
				__Array aTemp = (__Array) value;
				
				aEmailParams = aTemp;
			}
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual Activate(params __Usual[] args) 
		{
			// Reapplies the caption each time the window is activated, so changes to cClient or
			// cNameLine show up.
			ReNewWindow();
			return __Usual._NIL;
		}
		public virtual __Usual MailMerge
		{
			set
			{
				bool lTemp = (bool) value;
				
				lMerge = lTemp;
			}
		}
		
		/// <summary>
		/// Called by PBSend for each merge record and address field; appends rows to aEMail in
		/// place and returns NIL.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "sField", "lMergeFields", "aFields", "aEMail", "cMailBody", "lGreeting" })]
		public virtual __Usual Add2EmailArr(params __Usual[] args) 
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual sField = nArgs >= 1 ? args[0] : __Usual._NIL;
			__Usual lMergeFields = nArgs >= 2 ? args[1] : __Usual._NIL;
			__Usual aFields = nArgs >= 3 ? args[2] : __Usual._NIL;
			__Usual aEMail = nArgs >= 4 ? args[3] : __Usual._NIL;
			__Usual cMailBody = nArgs >= 5 ? args[4] : __Usual._NIL;
			__Usual lGreeting = nArgs >= 6 ? args[5] : __Usual._NIL;
			
			string sExpr = "";
			
			string cMsg = "";
			
			// IF THIS FIELD DOES NOT EXIST RETURN
			if (XSharp.__Usual.__InexactEquals(ZipCodes.Functions.LetterWorkFile.FieldPos(sField), 0))
			{
				return __Usual._NIL;
			}
			// IF THE FIELD IS NOT EMPTY AND NOT DELETED
			if (!XSharp.RT.Functions.Empty(ZipCodes.Functions.LetterWorkFile.FIELDGET(sField)))
			{
				if ((bool) !ZipCodes.Functions.LetterWorkFile.Deleted)
				{
					// SET sExpr to current SUBJECT TEXT
					sExpr = XSharp.Core.Functions.AllTrim((string) this.oDCSubjectSLE.Buffer);
					// IF CONTAINS <# INSERT THE MERGE FIELDS
					if (XSharp.Core.Functions.Instr("<#", sExpr))
					{
						sExpr = ZipCodes.Functions.XInsertFields(sExpr, (__Array) aFields);
					}
					// if GREETING IS WANTED and greeting is not EMPTY
					if (XSharp.__Usual.__InexactEquals(lGreeting, true) && !XSharp.RT.Functions.Empty(ZipCodes.Functions.LetterWorkFile.FIELDGET(FieldNames._greeting)))
					{
						cMsg = (string) (XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.LetterWorkFile.FIELDGET(FieldNames._greeting)) + ":\r\n\r\n" + cMailBody);
					}
					else
					{
						// SET MAIL BODY
						cMsg = (string) cMailBody;
					}
					// Merge fields are inserted after the greeting is added, so a greeting
					// containing markers is filled in as well.
					if (XSharp.__Usual.__InexactEquals(lMergeFields, true))
					{
						cMsg = ZipCodes.Functions.XInsertFields(cMsg, (__Array) aFields);
					}
					// IF THERE IS AN @ IN THE EMAIL FILED
					if (XSharp.Core.Functions.Instr("@", (string) ZipCodes.Functions.LetterWorkFile.FIELDGET(sField)))
					{
						// AND THERE IS A ";" IN THIS FIELD
						if (XSharp.Core.Functions.Instr(";", (string) ZipCodes.Functions.LetterWorkFile.FIELDGET(sField)))
						{
							// SPLIT THE FIELD BY ";"
							__Array aAddresses = ZipCodes.Functions.XSemi2Array((string) ZipCodes.Functions.LetterWorkFile.FIELDGET(sField));
							uint limit = XSharp.RT.Functions.ALen(aAddresses);
							uint nIndex = 1;
							while (nIndex <= limit)
							{
								// INSERT EMAIL ADD FROM ARRAY AND ADD TO EMAIL ARRAY
								XSharp.RT.Functions.AAdd((__Array) aEMail, new __Array(new __Usual[]{sExpr, XSharp.Core.Functions.RTrim((string) aAddresses[(int) nIndex - 1]), cMsg}));
								nIndex++;
							}
						}
						else
						{
							XSharp.RT.Functions.AAdd((__Array) aEMail, new __Array(new __Usual[]{sExpr, XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.LetterWorkFile.FIELDGET(sField)), cMsg}));
						}
					}
				}
			}
			return __Usual._NIL;
		}
		
		/// <summary>
		/// Starts from empty arrays, so each call discards every attachment already listed;
		/// XPreShow and PBCompose both rely on this to start fresh.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual BuildGrid(params __Usual[] args) 
		{
			aDataArray = new __Array(new __Usual[]{});
			aStructure = new __Array(new __Usual[]{});
			// One character column of width 60 holds the attachment path, so longer paths may not
			// fit.
			XSharp.RT.Functions.AAdd(aStructure, new __Array(new __Usual[]{"BATTACH", "C", 60, 0, "Attachment"}));
			solreTor.bServer.bArrayServer oServer = new solreTor.bServer.bArrayServer(new __Usual[]{aStructure, aDataArray});
			return ZipCodes.Functions.XInitBrowser(oDCbGridBrowser, oServer, "MENU", 10, false);
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
		public virtual __Usual EnableDisableButtons(params __Usual[] args) 
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual nParAct = nArgs >= 1 ? args[0] : __Usual._NIL;
			// 0 locks the attachment and Send buttons while sending; any other value unlocks them,
			// but Send stays disabled while GLOlDEMO is true.
			if (XSharp.__Usual.__InexactEquals(nParAct, 0))
			{
				this.oCCPBDelAttachment.Disable();
				this.oCCPBAddAttachment.Disable();
				this.oCCPBSend.Disable();
			}
			else
			{
				this.oCCPBDelAttachment.Enable();
				this.oCCPBAddAttachment.Enable();
				if (!(ZipCodes.Functions.GLOlDEMO))
				{
					this.oCCPBSend.Enable();
				}
			}
			return __Usual._NIL;
		}
		
		/// <summary>
		/// Fills the To, subject and body controls from caller data; subject and body fall back to
		/// empty strings and the results are written back into the argument array.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "aEMail", "cNameLine", "cSubject", "CMessage" })]
		public virtual __Usual InitValues(params __Usual[] args) 
		{
			int nArgs = args != null ? args.Length : 0;
			__Usual aEMail = nArgs >= 1 ? args[0] : __Usual._NIL;
			__Usual cNameLine = nArgs >= 2 ? args[1] : __Usual._NIL;
			__Usual cSubject = nArgs >= 3 ? args[2] : __Usual._NIL;
			__Usual cMessage = nArgs >= 4 ? args[3] : __Usual._NIL;

			string cEmails = "";
			
			// DEFAULT PARAMETERS
			XSharp.RT.Functions.Default(ref cSubject, XSharp.Core.Functions.Space(0U));
			XSharp.RT.Functions.Default(ref cMessage, XSharp.Core.Functions.Space(0U));
			// SET STRING TO BLANK
			cEmails = XSharp.Core.Functions.Space(0U);
			// ADD EMAILS TOGETHER
			uint nIndex = 1;
			uint nCount = XSharp.RT.Functions.ALen((__Array) aEMail);
			// Example: {"a@x", "", "b@y"} builds "a@x;b@y;", skipping the empty entry; the
			// trailing semicolon is removed below to give "a@x;b@y".
			while (nIndex <= nCount)
			{
				if (!(XSharp.RT.Functions.Empty(((IIndexer) aEMail)[(int) nIndex - 1])))
				{
					cEmails += XSharp.Core.Functions.AllTrim((string) ((IIndexer) aEMail)[(int) nIndex - 1]) + ";";
				}
				nIndex++;
			}
			// GET RID OF LAST SEMICOLON
			if (!(XSharp.RT.Functions.Empty(cEmails)))
			{
				cEmails = XSharp.Core.Functions.SubStr3(cEmails, 1U, XSharp.Core.Functions.SLen(cEmails) - 1U);
			}
			this.oDCToSLE.Buffer = XSharp.Core.Functions.RTrim(cEmails);
			this.cNameLine = (string) cNameLine;
			this.oDCComposeMLE.Buffer = cMessage;
			//
			if (XSharp.RT.Functions.Empty(cSubject))
			{
				this.oDCSubjectSLE.Buffer = XSharp.Core.Functions.AllTrim(ZipCodes.Functions.XGetAnyBranchName(ZipCodes.Functions.GLOnBRANCHNO));
			}
			else
			{
				this.oDCSubjectSLE.Buffer = cSubject;
			}
			// The defaulted values are copied back into args, so a caller passing these by
			// reference gets the empty-string defaults.
			if (nArgs >= 3)
				args[2] = cSubject;
			if (nArgs >= 4)
				args[3] = cMessage;
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBAddAttachment(params __Usual[] args) 
		{
			OpenDialog oOpen;
			
			string cFileLocat = "";
			cFileLocat = XSharp.Core.Functions.Space(0U);
			oOpen = new OpenDialog(new __Usual[]{this, "*.*"});
			oOpen.Caption = "Attachment";
			oOpen.SetStyle(new __Usual[]{8});
			oOpen.Show();
			cFileLocat = XSharp.Core.Functions.AllTrim((string) oOpen.FileName);
			oOpen.Destroy();
			// An empty name means no file was chosen, so no grid row is added.
			if (!XSharp.RT.Functions.Empty(cFileLocat))
			{
				// Append adds a blank row first and FIELDPUT then fills that new row, so the two
				// sends must stay in this order.
				XSharp.RT.Functions.__InternalSend(this.oDCbGridBrowser.Server, "Append");
				XSharp.RT.Functions.__InternalSend(this.oDCbGridBrowser.Server, "FIELDPUT", FieldNames._battach, cFileLocat);
			}
			EnableDisableButtons();
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual PBClose(params __Usual[] args) 
		{
			// While lStartPrn is true the close button acts as Cancel: it only raises lAbortSend,
			// and PBSend's loop ends the build.
			if (lStartPrn)
			{
				lAbortSend = true;
			}
			else
			{
				CloseWindow();
			}
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBCompose(params __Usual[] args) 
		{
			// Opens the compose controls and clears the body and attachments; EnableDisableButtons
			// then reapplies the demo rule to the Send button enabled just above.
			oCCPBCompose.Disable();
			oDCToSLE.Enable();
			oDCSubjectSLE.Enable();
			oDCComposeMLE.Enable();
			
			oCCPBAddAttachment.Enable();
			oCCPBDelAttachment.Enable();
			
			oCCPBSend.Enable();
			oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0U);
			oDCComposeMLE.Buffer = XSharp.Core.Functions.Space(0U);
			BuildGrid();
			EnableDisableButtons();
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBDelAttachment(params __Usual[] args) 
		{
			// With no rows there is nothing to delete, so Delete is never called on an empty grid.
			if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
			{
				return __Usual._NIL;
			}
			oDCbGridBrowser.Delete();
			EnableDisableButtons();
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBSend(params __Usual[] args) 
		{
			string cTo = "";
			string cMessage = "";
			string cString = "";
			
			bool lBox;
			
			bool lShowFile;
			
			__Array aMail;
			
			__Array aAttachments;
			
			cTo = XSharp.Core.Functions.AllTrim((string) oDCToSLE.Buffer);
			cMessage = XSharp.Core.Functions.AllTrim((string) oDCComposeMLE.Buffer);
			
			lBox = (bool) oDCGreetingCBX.Checked;
			lShowFile = (bool) oDCMergeFieldCBX.Checked;
			
			// The password is read fresh on each send and stored in the last slot of aEmailParams,
			// which XPreShow leaves empty.
			aEmailParams[7] = XSharp.Core.Functions.RTrim((string) oDCPasswordSLE.Buffer);
			
			__Array aFields = XSharp.RT.Functions.AClone(ZipCodes.Functions.XMergeFields());
			
			
			__Array aSubs = new __Array(new __Usual[]{});
			uint uii = 0U;
			// Collects one column of each merge-field row into aSubs, which Add2EmailArr passes to
			// XInsertFields.
			for (uii = 1U; uii <= XSharp.RT.Functions.ALen(aFields); ++uii)
			{
				XSharp.RT.Functions.AAdd(aSubs, aFields[unchecked((int)(uii - 1U)), 2]);
			}
			
			// The checks run in order and stop at the first failure, putting focus on the control
			// to fix; an empty To field is allowed only when merging.
			if (XSharp.RT.Functions.Empty(oDCSubjectSLE.Buffer))
			{
				ZipCodes.Functions.MsgBox("Need a subject.", "Missing Info");
				oDCSubjectSLE.SetFocus();
				return __Usual._NIL;
			}
			if ((XSharp.RT.Functions.Empty(cTo)&&(lMerge == false)))
			{
				ZipCodes.Functions.MsgBox("You must enter the destination address", "Missing Info");
				oDCToSLE.SetFocus();
				return __Usual._NIL;
			}
			if (XSharp.RT.Functions.Empty(cMessage))
			{
				ZipCodes.Functions.MsgBox("You must enter something in the subject area.", "Missing Setup Info");
				oDCComposeMLE.SetFocus();
				return __Usual._NIL;
			}
			// Moves to the current user's operator record because the from address and SMTP server
			// come from it.
			ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
			if ((XSharp.RT.Functions.Empty(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fefrom)))||XSharp.RT.Functions.Empty(ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fesmtp)))
			{
				ZipCodes.Functions.MsgBox("Cannot send EMail.  You need to set up your email to that the system knows the originating email address and mail server.  Go to Setup->Program Setup->General Program Setup.", "Missing Setup Info");
				return __Usual._NIL;
			}
			// From here until the end the close button reads Cancel and the window cannot be
			// closed, so every exit below must undo both.
			oCCPBCLOSE.Caption = "Cancel";
			EnableDisableButtons(0);
			CannotCloseWindow();
			// When mail merging, build texts
			if (lMerge)
			{
				// When a greeting is added it already ends in a blank line, so each pass drops the
				// first two characters and any spaces after them.
				if (lBox)
				{
					// GET RID OF LEADING LINE BREAKS
					while (XSharp.RT.Functions.__StringEquals(cMessage, "\r\n"))
					{
						cMessage = XSharp.Core.Functions.LTrim(XSharp.Core.Functions.SubStr2(cMessage, 3U));
					}
				}
				this.Pointer = new VO.Pointer(new __Usual[]{5});
				cString = (string) oDCFxHelp.Buffer;
				
				oDCFxHelp.Buffer = "Building Email List ... Please Wait";
				aMail = new __Array(new __Usual[]{});
				// The work file is opened here if XPreShow did not open it, but without the
				// CreateLetterIndex call made there.
				if (ZipCodes.Functions.LetterWorkFile == null)
				{
					ZipCodes.Functions.LetterWorkFile = new XUseFile(new __Usual[]{"IVLET000", "IVLET000", false, false, 0, false});
				}
				ZipCodes.Functions.LetterWorkFile.GoTop();
				while (!(bool) ZipCodes.Functions.LetterWorkFile.EoF)
				{
					// ApplicationExec runs before the lAbortSend check on each record, so a Cancel
					// click gets handled and can stop the loop; the abort path restores the help
					// text, pointer, closing and buttons just as a finished send does.
					VOGUIClasses.Functions.ApplicationExec(1);
					if (lAbortSend)
					{
						lAbortSend = false;
						oDCFxHelp.Buffer = cString;
						this.Pointer = new VO.Pointer(new __Usual[]{6});
						CanCloseWindow();
						EnableDisableButtons(1);
						return __Usual._NIL;
					}
					// Process email
					this.Add2EmailArr(FieldNames._email1, lShowFile, aSubs, aMail, cMessage, lBox);
					this.Add2EmailArr(FieldNames._email2, lShowFile, aSubs, aMail, cMessage, lBox);
					ZipCodes.Functions.LetterWorkFile.Skip(1);
				}
				oDCFxHelp.Buffer = cString;
				this.Pointer = new VO.Pointer(new __Usual[]{6});
			}
			else
			{
				// A single message gets one row whose address part is the whole To text, which may
				// hold several addresses joined by semicolons.
				lBox = false;
				__Usual[] aSingleMail = new __Usual[]{new __Array(new __Usual[]{oDCSubjectSLE.Buffer, cTo, cMessage})};
				aMail = new __Array(aSingleMail);
			}
			aAttachments = new __Array(new __Usual[]{});
			
			// XSendEmail gets null, not an empty array, when no attachments are listed.
			if (XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oDCbGridBrowser.Server), "RecCount"), 0))
			{
				aAttachments = null;
			}
			else
			{
				// Build Array From Attachments
				XSharp.RT.Functions.__InternalSend(this.oDCbGridBrowser.Server, "GoTop");
				while (!(bool) XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oDCbGridBrowser.Server), "EoF"))
				{
					XSharp.RT.Functions.AAdd(aAttachments, XSharp.RT.Functions.__InternalSend(this.oDCbGridBrowser.Server, "FIELDGET", FieldNames._battach));
					XSharp.RT.Functions.__InternalSend(this.oDCbGridBrowser.Server, "Skip", 1);
				}
			}
			// The success box is shown only when XSendEmail returns true; the help text, window
			// closing and buttons are restored whether or not it succeeds.
			if (ZipCodes.Functions.XSendEmail(aAttachments, aMail, oDCFxHelp, aEmailParams))
			{
				ZipCodes.Functions.MsgBox("Mail Sent");
			}
			oDCFxHelp.Buffer = XSharp.Core.Functions.Space(0U);
			CanCloseWindow();
			EnableDisableButtons(1);
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual PBSettings(params __Usual[] args) 
		{
			EmailSettingsDiag oDlg;
			
			// Opens the settings dialog with this window as its owner.
			oDlg = new EmailSettingsDiag(new __Usual[]{this});
			oDlg.Icon = new MODALLIGHT();
			oDlg.Show();
			
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
		public override __Usual PostInit(params __Usual[] args) 
		{
			this.lMerge = false;
			// Links the password field to the help text, and XPreShow sets the same link again.
			this.oDCPasswordSLE.ParentFx = this.oDCFxHelp;
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual __Usual ReNewWindow(params __Usual[] args) 
		{
			// With an empty cClient the caption is left as it is.
			if (!XSharp.RT.Functions.Empty(cClient))
			{
				this.Caption = (__Usual) "EMAIL: " + cClient + (__Usual) XSharp.Core.Functions.Space(2U) + (__Usual) cNameLine;
			}
			return __Usual._NIL;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual XPostShow(params __Usual[] args) 
		{
			if (ZipCodes.Functions.GLOlDEMO)
			{
				oDCComposeMLE.Buffer = "This feature is not available in the demo program.";
				oCCPBSend.Disable();
			}
			else
			{
				// Reads GLOoIVOPERID at its current record, which XPreShow's GoTo sets on the
				// non-demo path; two line breaks separate the signature from any text already
				// there.
				oDCComposeMLE.Buffer = oDCComposeMLE.Buffer + "\r\n" + "\r\n" + XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fesign));
			}
			ReNewWindow();
			return true;
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public override __Usual XPreShow(params __Usual[] args) 
		{
			// Merge mode hides the To field and shows the record count with the greeting and
			// merge-field boxes; single mode does the reverse.
			if (lMerge)
			{
				oDCToSLE.Hide();
				// Build IVLET000.dbf
				if (ZipCodes.Functions.LetterWorkFile == null)
				{
					ZipCodes.Functions.LetterWorkFile = new XUseFile(new __Usual[]{"IVLET000", "IVLET000", false, false, 0, false});
					ZipCodes.Functions.CreateLetterIndex(ZipCodes.Functions.LetterWorkFile, "A");
				}
				// Str2 pads the count to width 6 and LTrim removes the padding, so 42 records read
				// "Mail Merge File (42 records)".
				oDCFxTo.Buffer = "Mail Merge File (" + XSharp.Core.Functions.LTrim(XSharp.RT.Functions.Str2((XSharp.__Float) ZipCodes.Functions.LetterWorkFile.RecCount, 6U)) + " records)";
				oDCFxTo.Show();
				oDCGreetingCBX.Show();
				oDCMergeFieldCBX.Show();
			}
			else
			{
				oDCToSLE.Show();
				oDCFxTo.Hide();
				oDCGreetingCBX.Hide();
				oDCMergeFieldCBX.Hide();
			}
			
			oDCPasswordSLE.ParentFx = this.oDCFxHelp;
			
			BuildGrid();
			
			// SET UP EMAIL PARAMETERS
			if (ZipCodes.Functions.GLOlDEMO)
			{
				// In the demo every value is blank, zero or false, and Send stays disabled through
				// XPostShow and EnableDisableButtons.
				aEmailParams = new __Array(new __Usual[]{"", "", "", "", 0, false, "", ""});
			}
			else
			{
				ZipCodes.Functions.GLOoIVOPERID.GoTo(ZipCodes.Functions.GLOnUSERRECN);
				aEmailParams = new __Array(new __Usual[]{XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fename)), XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fefrom)), XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fereply)), XSharp.Core.Functions.RTrim((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._fesmtp)), XSharp.RT.Functions.Val(XSharp.Core.Functions.SubStr3((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 2U, 5U)), XSharp.RT.Functions.__StringEquals(XSharp.Core.Functions.SubStr3((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 1U, 1U), "Y"), XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string) ZipCodes.Functions.GLOoIVOPERID.FIELDGET(FieldNames._feparams), 11U, 40U)), ""});
			}
			return true;
		}
		#endregion //methods
	}
}
