/*
 * Turns a text control into an incremental lookup over the records of oCtrlFile, showing the
 * sDatField field of the current record. Dispatch catches typed characters and the arrow,
 * Backspace and Delete keys. Each typed character extends the prefix before the cursor and seeks
 * it in the cCdxOrder order, and the arrows step through records. FocusChange places the file from
 * oPControl's TextValue, using oPControl's CdxOrder. When focus is lost, it puts back the file's
 * earlier order and record. CallGridMe opens an XF3BrowseWin list, and CallBackFromGridMe loads
 * the record picked there.
 */
using XSharp;
using XSharp.Internal;
using VO;
using CoreFunctions = XSharp.Core.Functions;
using RTFunctions = XSharp.RT.Functions;

namespace ZipCodes
{
    public class XPacDesc : XCodeBASE
    {
        /// <summary>
        /// Windows message identifiers that Dispatch compares with the event's Message. For
        /// key-down, wParam holds a virtual key code; for a translated character, it holds the
        /// character code.
        /// </summary>
        private const int WmKeyDown = 0x0100;
        private const int WmChar = 0x0102;

        [ClipperCallingConvention(new string[] { "nParResult", "nParRecno" })]
        public virtual __Usual CallBackFromGridMe(params __Usual[] args)
        {
            // Arguments arrive by position, and a missing one becomes NIL. A NIL nParResult fails
            // the test below, so the record is left unchanged.
            int nArgs = args != null ? args.Length : 0;
            __Usual nParResult = nArgs >= 1 ? args[0] : __Usual._NIL;
            __Usual nParRecno = nArgs >= 2 ? args[1] : __Usual._NIL;

            // The file moves only when the result is 1 and the record number is positive.
            // Otherwise the field is read from whatever record is current.
            if (nParResult == 1 && nParRecno > 0)
            {
                oCtrlFile.GoTo(nParRecno);
            }

            this.lF3Scroll = false;

            this.TextValue = oCtrlFile.FIELDGET(sDatField);
            nRecordNo = (uint)oCtrlFile.RecNo;
            this.SYNCHRONIZE();
            this.StatBar(1);
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual CallGridMe(params __Usual[] args)
        {
            int nLeft;

            // Sets the list window's horizontal offset to PControl's width plus this control's
            // width, both read late-bound. For example, widths 120 and 80 give nLeft 200.
            nLeft = (int)(RTFunctions.IVarGet(__Usual.ToObject(RTFunctions.IVarGet(__Usual.ToObject(PControl), "Size")), "Width")
                + RTFunctions.IVarGet(__Usual.ToObject(this.Size), "Width"));
            // Each call creates a new list window, which is initialized, prepared and shown in
            // that order.
            this.ListGrid = new XF3BrowseWin(this.Owner);
            RTFunctions.Send(ListGrid, "InitValues", PControl, this, nLeft, 8, 2, oCtrlFile, cCtrlName);
            RTFunctions.Send(ListGrid, "GetReady");
            RTFunctions.Send(ListGrid, "Show");
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "oEvent" })]
        public override __Usual Dispatch(params __Usual[] args)
        {
            __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            object oEventObject = __Usual.ToObject(oEvent);
            short nKeyCode;
            string cChar;
            uint nCursorPos;
            uint nRecNo;

            cChar = "";

            if (RTFunctions.IVarGet(oEventObject, "Message") == WmChar)
            {
                nKeyCode = (short)RTFunctions.IVarGet(oEventObject, "wParam");
                cChar = CoreFunctions.Space(0);
                // Keeps the record from before the seek, so it can be restored when the extended
                // prefix matches nothing.
                nRecNo = (uint)oCtrlFile.RecNo;
                nCursorPos = (uint)RTFunctions.IVarGet(__Usual.ToObject(this.Selection), "start");

                // Once the cursor is at or past TextLimit, every character is swallowed. Returning
                // 1 skips base.Dispatch, so the text cannot grow.
                if ((__Usual)nCursorPos >= this.TextLimit)
                {
                    return 1;
                }

                // Only codes 32 to 127 are searched. Other character codes fall through to
                // base.Dispatch.
                if (nKeyCode >= 32 && nKeyCode <= 127)
                {
                    lF3Scroll = true;

                    if (nCursorPos > 0)
                    {
                        // The prefix is the text left of the cursor, with leading blanks removed.
                        // With text "AB12" and the cursor at 2, it is "AB", so typing "c" searches
                        // "ABC". Text right of the cursor is ignored.
                        cChar = CoreFunctions.Upper(CoreFunctions.LTrim(CoreFunctions.SubStr3((string)this.TextValue, 1, nCursorPos)));
                    }

                    cChar = CoreFunctions.Upper(cChar + CoreFunctions.Chr((uint)nKeyCode));

                    // Empty also counts blanks. A space typed with no prefix gives cChar " ",
                    // which clears the control and moves to EOF. This branch does not return, so
                    // the event still reaches base.Dispatch.
                    if (RTFunctions.Empty(cChar))
                    {
                        this.GotoEof();
                        this.TextValue = CoreFunctions.Space(0);
                        this.SYNCHRONIZE();
                        this.Selection = new Selection(0, 0);
                    }
                    else
                    {
                        // The order is set before every seek because FocusChange, on focus loss,
                        // puts back whatever order was active.
                        oCtrlFile.SetOrder(cCdxOrder);

                        // On a match, the text becomes the whole field of the found record and the
                        // cursor moves past the typed character.
                        if ((bool)this.MasterSeekLFN(cChar))
                        {
                            nRecordNo = (uint)oCtrlFile.RecNo;
                            this.TextValue = oCtrlFile.FIELDGET(sDatField);
                            this.SYNCHRONIZE();
                            this.Selection = new Selection(nCursorPos + 1, nCursorPos + 1);
                            this.StatBar(1);
                        }
                        else
                        {
                            // On a miss, the seek has moved the file, so the record from before
                            // the keystroke is restored. The cursor stays where it was, which
                            // rejects the character.
                            oCtrlFile.GoTo(nRecNo);
                            nRecordNo = (uint)oCtrlFile.RecNo;
                            this.TextValue = oCtrlFile.FIELDGET(sDatField);
                            this.SYNCHRONIZE();
                            this.Selection = new Selection(nCursorPos, nCursorPos);
                        }
                        return 1;
                    }
                }
            }
            else if (RTFunctions.IVarGet(oEventObject, "Message") == WmKeyDown)
            {
                // Here wParam is a virtual key code. Up (38), Down (40), Backspace (8) and Delete
                // (46) are handled; any other key falls to base.Dispatch.
                nKeyCode = (short)RTFunctions.IVarGet(oEventObject, "wParam");
                nCursorPos = (uint)RTFunctions.IVarGet(__Usual.ToObject(this.Selection), "start");

                if (nKeyCode == 38)
                {
                    // Steps back only while BoF is not set. Either way, the current record is
                    // shown with the cursor at 0.
                    if (!(bool)oCtrlFile.BoF)
                    {
                        oCtrlFile.Skip(-1);
                    }
                    else
                    {
                        Functions.ShortBeep();
                    }

                    nRecordNo = (uint)oCtrlFile.RecNo;
                    this.TextValue = oCtrlFile.FIELDGET(sDatField);
                    this.SYNCHRONIZE();
                    this.StatBar(1);
                    this.Selection = new Selection(0, 0);

                    this.lF3Scroll = true;
                    return 1;
                }

                if (nKeyCode == 40) // cursor down
                {
                    oCtrlFile.Skip(1);
                    // Stepping past the last record sets EoF, so after the beep the file steps
                    // back and the last record stays shown.
                    if ((bool)oCtrlFile.EoF)
                    {
                        Functions.ShortBeep();

                        oCtrlFile.Skip(-1);
                    }

                    nRecordNo = (uint)oCtrlFile.RecNo;
                    this.TextValue = oCtrlFile.FIELDGET(sDatField);
                    this.SYNCHRONIZE();
                    this.StatBar(1);
                    this.Selection = new Selection(0, 0);

                    this.lF3Scroll = true;
                    return 1;
                }

                // Backspace edits only the text and seeks nothing, so the record does not change.
                // With "ABCD" and the cursor at 3, the cursor becomes 2 and the text "AB". With
                // the cursor at 1, the whole text is cleared and the file goes to EOF.
                if (nKeyCode == 8)
                {
                    if (nCursorPos > 0)
                    {
                        if (nCursorPos == 1)
                        {
                            this.GotoEof();
                            this.TextValue = CoreFunctions.Space(0);
                            nCursorPos = 0;
                        }
                        else
                        {
                            nCursorPos = nCursorPos - 1;
                            this.TextValue = CoreFunctions.AllTrim(CoreFunctions.SubStr3((string)this.TextValue, 1, nCursorPos));
                        }
                        this.SYNCHRONIZE();
                        this.Selection = new Selection(nCursorPos, nCursorPos);
                    }
                    this.lF3Scroll = true;
                    return 1;
                }

                if (nKeyCode == 46) // Delete Key
                {
                    // The file moves to EOF only when the text is empty after DoDelete.
                    this.DoDelete(nCursorPos);

                    if (RTFunctions.Empty(this.TextValue))
                    {
                        this.GotoEof();
                        this.TextValue = CoreFunctions.Space(0);

                        this.SYNCHRONIZE();

                        this.Selection = new Selection(0, 0);
                    }
                    this.lF3Scroll = true;
                    return 1;
                }
            }
            return base.Dispatch(oEvent);
        }

        [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
        public override __Usual FocusChange(params __Usual[] args)
        {
            __Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

            // When the file is missing or closed, nothing moves, but base.FocusChange still runs.
            if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
            {
                if ((bool)RTFunctions.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
                {
                    // oPControl's TextValue is converted with Val and sought in oPControl's
                    // CdxOrder. An empty value or a failed seek leaves the control blank at EOF.
                    oCtrlFile.SetOrder(RTFunctions.IVarGet(oPControl, "CdxOrder"));

                    if (!RTFunctions.Empty(RTFunctions.IVarGet(oPControl, "TextValue"))
                        && (bool)oCtrlFile.Seek(RTFunctions.Val((string)RTFunctions.IVarGet(oPControl, "TextValue")), false, false))
                    {
                        nRecordNo = (uint)oCtrlFile.RecNo;
                        this.StatBar(1);
                    }
                    else
                    {
                        this.GotoEof();
                        this.TextValue = CoreFunctions.Space(0);
                    }
                    this.SYNCHRONIZE();

                    this.Selection = new Selection(0, 0);

                    // On gaining focus, the file stays on the found record but switches to
                    // cCdxOrder, ready for Dispatch's prefix seeks.
                    oCtrlFile.SetOrder(cCdxOrder);
                }
                else
                {
                    // On losing focus, the active order name and record are saved and then put
                    // back at the end, so the file's position is the same afterwards.
                    cOrgOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                    nOrgRecno = (uint)oCtrlFile.RecNo;

                    oCtrlFile.SetOrder(RTFunctions.IVarGet(oPControl, "CdxOrder"));

                    if (!RTFunctions.Empty(RTFunctions.IVarGet(oPControl, "TextValue"))
                        && (bool)oCtrlFile.Seek(RTFunctions.Val((string)RTFunctions.IVarGet(oPControl, "TextValue")), false, false))
                    {
                        nRecordNo = (uint)oCtrlFile.RecNo;
                    }
                    else
                    {
                        this.GotoEof();
                        this.TextValue = CoreFunctions.Space(0);
                    }

                    // StatBar gets 0 here. On gaining focus it gets 1, and only when the seek
                    // succeeded.
                    this.StatBar(0);
                    this.SYNCHRONIZE();

                    oCtrlFile.SetOrder(cOrgOrder);
                    oCtrlFile.GoTo(nOrgRecno);
                }
            }
            base.FocusChange(oFocusChangeEvent);
            return __Usual._NIL;
        }

        [ClipperCallingConvention(new string[] { "cTemStr" })]
        public virtual __Usual MasterSeekLFN(params __Usual[] args)
        {
            __Usual cTemStr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

            // The key is right-trimmed and uppercased before the seek. On a miss, nRecordNo is not
            // updated and the file stays wherever Seek left it; Dispatch then undoes that with
            // GoTo.
            if ((bool)oCtrlFile.Seek(CoreFunctions.Upper(CoreFunctions.RTrim((string)cTemStr)), false, false))
            {
                nRecordNo = (uint)oCtrlFile.RecNo;
                return true;
            }
            return false;
        }
    }
}
