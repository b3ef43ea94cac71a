/*
 * A lookup text control that keeps its text in step with a record of oCtrlFile, found by seeking
 * the typed text in the cCdxOrder index. Dispatch takes each WM_CHAR, builds a search key from the
 * text left of the caret plus the new character, and seeks it. WM_KEYDOWN arrows step through
 * records, and Backspace and Delete shorten the text. CallGridMe opens an XF3ListBase pick list,
 * and CallBackFromGridMe takes a result code and a record number. nRecordNo holds the record
 * shown, or 0 when nothing matches, which GotoEof also sets.
 */
using XSharp;
using XSharp.Internal;
using CoreFunctions = XSharp.Core.Functions;
using RuntimeFunctions = XSharp.RT.Functions;

namespace ZipCodes
{
	public class XDCodeBASE : XCodeBASE
	{
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
		public XDCodeBASE(params XSharp.__Usual[] args) : base(args) { }

		/// <summary>
		/// Standard Windows message ids: WM_KEYDOWN is 256 (0x100) and WM_CHAR is 258 (0x102).
		/// </summary>
		private const int WM_KEYDOWN = 256;
		private const int WM_CHAR = 258;

		[ClipperCallingConvention(new string[] { "nParResult", "nParRecno" })]
		public virtual __Usual CallBackFromGridMe(params __Usual[] args)
		{
			__Usual uRetVal = __Usual._NIL;
			__Usual nParResult = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual nParRecno = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

			// The cursor moves only when the result is 1 and the record number is positive. In
			// every case the text is then reloaded from whatever record is current.
			if (__Usual.__InexactEquals(nParResult, 1))
			{
				if (nParRecno > 0)
				{
					oCtrlFile.GoTo(nParRecno);
				}
			}

			lF3Scroll = false;

			// Str pads numbers with leading spaces, and AllTrim strips them so the text holds only
			// the digits.
			if (RuntimeFunctions.ValType(oCtrlFile.FIELDGET(sDatField)) == "N")
			{
				// some controls have a numeric field and others have a char field
				this.TextValue = CoreFunctions.AllTrim(RuntimeFunctions.Str(oCtrlFile.FIELDGET(sDatField)));
			}
			else
			{
				this.TextValue = oCtrlFile.FIELDGET(sDatField);
			}

			// Kept in nRecordNo so the rest of the control knows which record the text came from.
			nRecordNo = (uint)oCtrlFile.RecNo;

			this.SYNCHRONIZE();
			this.StatBar(1);

			return uRetVal;
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual CallGridMe(params __Usual[] args)
		{
			int nWid;

			// If the active order has no keys, there is nothing to list, so the control beeps and
			// opens no list.
			if (__Usual.__InexactEquals(oCtrlFile.OrderKeyCount(cCdxOrder), 0))
			{
				ZipCodes.Functions.ShortBeep();
				return __Usual._NIL;
			}

			// The list width is the control's own width plus the width of its DescCtrl, so the
			// list spans both controls.
			nWid = (int)(RuntimeFunctions.IVarGet(__Usual.ToObject(RuntimeFunctions.IVarGet(__Usual.ToObject(PControl), "Size")), "Width")
				+ RuntimeFunctions.IVarGet(__Usual.ToObject(RuntimeFunctions.IVarGet(__Usual.ToObject(RuntimeFunctions.IVarGet(__Usual.ToObject(PControl), "DescCtrl")), "Size")), "Width"));
			ListGrid = new __Usual((object)new XF3ListBase(PControl, new __Usual((object)this), nWid, 8, 2, new __Usual((object)oCtrlFile), cCdxOrder, cCtrlName));
			RuntimeFunctions.Send(ListGrid, "GetReady");
			RuntimeFunctions.Send(ListGrid, "Show");

			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { "oEvent" })]
		public override __Usual Dispatch(params __Usual[] args)
		{
			__Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			short nKey;
			uint iPos;
			string cKeyContent;
			uint nRecnoC;
			cKeyContent = "";

			if (RuntimeFunctions.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_CHAR)
			{
				// Parameterize
				nKey = (short)RuntimeFunctions.IVarGet(__Usual.ToObject(oEvent), "wParam");
				cKeyContent = CoreFunctions.Space(0);
				nRecnoC = (uint)oCtrlFile.RecNo;
				// iPos is the start offset of the caret or selection, counted from 0.
				iPos = (uint)RuntimeFunctions.IVarGet(__Usual.ToObject(this.Selection), "start");

				// At the text limit, returning 1 without calling base.Dispatch swallows the
				// character.
				if ((__Usual)iPos >= this.TextLimit)
				{
					return 1;
				}

				// Only printable codes 32 to 127 are handled here. Other characters fall through
				// to base.Dispatch.
				if (nKey >= 32 && nKey <= 127)
				{
					lF3Scroll = true;
					if (iPos != 0)
					{
						// The key is the text left of the caret plus the new character, and any
						// text after the caret is dropped. Example: text "ABC", caret at 2, typing
						// "X" gives "AB" plus "X", so the key is "ABX".
						cKeyContent = CoreFunctions.LTrim(CoreFunctions.SubStr3((string)this.TextValue, 1, iPos));
					}
					cKeyContent += CoreFunctions.Chr((uint)nKey);
					// A key made only of spaces, such as a space typed at position 0, counts as
					// empty. It clears the text and leaves the file at end of file.
					if (RuntimeFunctions.Empty(cKeyContent))
					{
						this.GotoEof();
						this.TextValue = CoreFunctions.Space(0);

						this.SYNCHRONIZE();
						this.Selection = new __Usual((object)new VO.Selection(0, 0));
					}
					else
					{
						oCtrlFile.SetOrder(cCdxOrder);

						// On a hit, the text becomes the whole field value and the caret sits one
						// past the typed character. Returning 1 keeps base.Dispatch from inserting
						// the character a second time.
						if ((bool)oCtrlFile.Seek(CoreFunctions.Upper(CoreFunctions.RTrim(cKeyContent)), false, false))
						{
							nRecordNo = (uint)oCtrlFile.RecNo;
							this.TextValue = oCtrlFile.FIELDGET(sDatField);
							this.SYNCHRONIZE();
							this.Selection = new __Usual((object)new VO.Selection(iPos + 1, iPos + 1));
							this.StatBar(1);

							return 1;
						}
						else
						{
							// With no match, an editable control keeps the typed text as free
							// input with no record, and clears the parent's text and RecordNo.
							if (lEditable)
							{
								nRecordNo = 0;
								this.TextValue = cKeyContent;
								RuntimeFunctions.IVarPut(oPControl, "TextValue", CoreFunctions.Space(0));
								RuntimeFunctions.IVarPut(oPControl, "RecordNo", 0);
								this.Selection = new __Usual((object)new VO.Selection(iPos + 1, iPos + 1));
								this.StatBar(1);
								return 1;
							}
							else if (!RuntimeFunctions.Empty(this.TextValue))
							{
								// A non-editable control rejects the character: it goes back to
								// the record saved in nRecnoC, reloads its text, and leaves the
								// caret where it was.
								oCtrlFile.GoTo(nRecnoC);
								nRecordNo = (uint)oCtrlFile.RecNo;
								this.TextValue = oCtrlFile.FIELDGET(sDatField);
								this.SYNCHRONIZE();
								this.Selection = new __Usual((object)new VO.Selection(iPos, iPos));
							}
							return 1;
						}
					}
				}
			}
			else
			{
				if (RuntimeFunctions.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_KEYDOWN)
				{
					// Parameterize
					nKey = (short)RuntimeFunctions.IVarGet(__Usual.ToObject(oEvent), "wParam");
					iPos = (uint)RuntimeFunctions.IVarGet(__Usual.ToObject(this.Selection), "start");

					// wParam holds virtual-key codes here: 38 is Up, 40 is Down, 8 is Backspace
					// and 46 is Delete.
					if (nKey == 38)	 //    Up Arrow
					{
						// At the beginning of the file the control beeps, but it still rereads the
						// current record.
						if ((bool)!oCtrlFile.BoF)
						{
							oCtrlFile.Skip(-1);
						}
						else
						{
							ZipCodes.Functions.ShortBeep();
						}
						nRecordNo = (uint)oCtrlFile.RecNo;
						this.TextValue = oCtrlFile.FIELDGET(sDatField);
						this.SYNCHRONIZE();

						this.StatBar(1);

						this.Selection = new __Usual((object)new VO.Selection(0, 0));
					}
					else if (nKey == 40)	 //    Down Arrow
					{
						// Stepping past the last record hits EoF, so the control beeps and steps
						// back, staying on the last record.
						oCtrlFile.Skip(1);
						if ((bool)oCtrlFile.EoF)
						{
							ZipCodes.Functions.ShortBeep();
							oCtrlFile.Skip(-1);
						}

						nRecordNo = (uint)oCtrlFile.RecNo;
						this.TextValue = oCtrlFile.FIELDGET(sDatField);
						this.SYNCHRONIZE();
						this.StatBar(1);

						this.Selection = new __Usual((object)new VO.Selection(0, 0));
					}
					else if (nKey == 8)	 //    Backspace
					{
						// Backspace truncates at the caret instead of deleting one character.
						// Example: "ABCD" with the caret at 3 gives iPos 2 and text "AB". Caret 1
						// clears the text, and caret 0 does nothing.
						if (iPos != 0)
						{
							if (iPos == 1)
							{
								this.TextValue = CoreFunctions.Space(0);
								iPos = 0;
							}
							else
							{
								iPos -= 1;
								this.TextValue = CoreFunctions.RTrim(CoreFunctions.LTrim(CoreFunctions.SubStr3((string)this.TextValue, 1, iPos)));
							}

							// Emptied text means no record matches, so GotoEof sets nRecordNo to
							// 0.
							if (RuntimeFunctions.Empty(this.TextValue))
							{
								this.GotoEof();
							}
							this.SYNCHRONIZE();
							this.Selection = new __Usual((object)new VO.Selection(iPos, iPos));
						}
					}
					else if (nKey == 46)	 //    Delete
					{
						this.DoDelete(iPos);
						if (RuntimeFunctions.Empty(this.TextValue))
						{
							this.GotoEof();
							this.TextValue = CoreFunctions.Space(0);
							this.SYNCHRONIZE();
							this.Selection = new __Usual((object)new VO.Selection(0, 0));
						}
					}

					// These four keys are consumed by returning 1. Every other key-down goes to
					// base.Dispatch.
					if (nKey == 38     //    Up Arrow
						|| nKey == 40  //    Down Arrow
						|| nKey == 8   //    Backspace
						|| nKey == 46) //    Delete
					{
						lF3Scroll = true;
						return 1;
					}
				}
			}

			return base.Dispatch(oEvent);
		}

		[ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
		public override __Usual FocusChange(params __Usual[] args)
		{
			__Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual cKeyContent;

			// For a parent named BATCH the key is numeric, made with Val. For any other parent it
			// is the upper-cased text. It is computed before the file check.
			if (__Usual.__InexactEquals(RuntimeFunctions.IVarGet(oPControl, "CtrlName"), "BATCH"))
			{
				cKeyContent = RuntimeFunctions.Val((string)RuntimeFunctions.IVarGet(oPControl, "TextValue"));
			}
			else
			{
				cKeyContent = CoreFunctions.Upper((string)RuntimeFunctions.IVarGet(oPControl, "TextValue"));
			}

			// With no file, or a closed one, no seek is done, but base.FocusChange still runs.
			if (oCtrlFile != null && (bool)!oCtrlFile.Closed)
			{
				if ((bool)RuntimeFunctions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
				{
					// On gaining focus the control seeks the parent's text under the parent's
					// order. A miss goes to end of file, and then a non-editable control clears
					// its text while an editable one keeps its text with no record.
					oCtrlFile.SetOrder(RuntimeFunctions.IVarGet(oPControl, "CdxOrder"));
					if (!RuntimeFunctions.Empty(RuntimeFunctions.IVarGet(oPControl, "TextValue")) && (bool)oCtrlFile.Seek(cKeyContent, false, false))
					{
						nRecordNo = (uint)oCtrlFile.RecNo;
						if (RuntimeFunctions.ValType(oCtrlFile.FIELDGET(sDatField)) == "N")
						{
							// some controls have a numeric field and others have a char field
							this.TextValue = CoreFunctions.AllTrim(RuntimeFunctions.Str(oCtrlFile.FIELDGET(sDatField)));
						}
						else
						{
							this.TextValue = oCtrlFile.FIELDGET(sDatField);
						}

						this.StatBar(1);
						this.SYNCHRONIZE();
					}
					else
					{
						this.GotoEof();
						if (!lEditable)
						{
							this.TextValue = CoreFunctions.Space(0);
							this.SYNCHRONIZE();
						}
						else
						{
							nRecordNo = 0;
						}
					}

					this.Selection = new __Usual((object)new VO.Selection(0, 0));

					// The order is then switched to this control's own CdxOrder, not back to the
					// parent's order.
					oCtrlFile.SetOrder(CdxOrder);
				}
				else
				{
					// On losing focus, the order name and record number are saved here and
					// restored at the end. This leaves the file where other code had it.
					cOrgOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
					nOrgRecno = (uint)oCtrlFile.RecNo;

					oCtrlFile.SetOrder(RuntimeFunctions.IVarGet(oPControl, "CdxOrder"));

					// Empty text also clears the parent's TextValue, so the seek below is skipped.
					if (RuntimeFunctions.Empty(this.TextValue))
					{
						this.GotoEof();
						nRecordNo = (uint)oCtrlFile.RecNo;
						this.TextValue = CoreFunctions.Space(0);
						RuntimeFunctions.IVarPut(oPControl, "TextValue", CoreFunctions.Space(0));
					}

					if (!RuntimeFunctions.Empty(RuntimeFunctions.IVarGet(oPControl, "TextValue")) && (bool)oCtrlFile.Seek(cKeyContent, false, false))
					{
						nRecordNo = (uint)oCtrlFile.RecNo;
						if (RuntimeFunctions.ValType(oCtrlFile.FIELDGET(sDatField)) == "N")
						{
							// some controls have a numeric field and others have a char field
							this.TextValue = CoreFunctions.AllTrim(RuntimeFunctions.Str(oCtrlFile.FIELDGET(sDatField)));
						}
						else
						{
							this.TextValue = oCtrlFile.FIELDGET(sDatField);
						}
					}
					this.StatBar(0);
					this.SYNCHRONIZE();

					oCtrlFile.SetOrder(cOrgOrder);
					oCtrlFile.GoTo(nOrgRecno);
				}
			}

			base.FocusChange(oFocusChangeEvent);
			return __Usual._NIL;
		}

		[ClipperCallingConvention(new string[] { })]
		public override __Usual GotoEof(params __Usual[] args)
		{
			// GoBottom followed by Skip(1) leaves the file at end of file, past the last record.
			// nRecordNo 0 then marks that no record is selected.
			oCtrlFile.GoBottom();
			oCtrlFile.Skip(1);
			nRecordNo = 0;

			return __Usual._NIL;
		}
	}
}
