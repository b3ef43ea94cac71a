/*
 * Restricts and extends a single-line date edit whose text is laid out as MM/DD/YYYY. Dispatch
 * looks at each window event. For typed digits, it checks the caret position against month, day
 * and year ranges and writes the slashes itself. Certain letters replace the whole value with a
 * computed date, and key-down events for arrow, page, backspace and delete keys edit the text or
 * shift the date directly. Each case the code handles returns 1 so the base class never sees it,
 * while accepted digits and all other events go on to base.Dispatch.
 */
using XSharp;
using XSharp.Internal;
using VO;
using CoreFn = XSharp.Core.Functions;
using RtFn = XSharp.RT.Functions;

public class XBDateSLE : XDateSLE
{
    /// <summary>
    /// Windows virtual-key codes as delivered in wParam of a key-down message: backspace, page up,
    /// page down, up arrow, down arrow and delete.
    /// </summary>
    private const short VkBack = 8;
    private const short VkPrior = 33;
    private const short VkNext = 34;
    private const short VkUp = 38;
    private const short VkDown = 40;
    private const short VkDelete = 46;

    [ClipperCallingConvention(new string[] { "oForm", "oResID", "oPoint", "oDim" })]
    public XBDateSLE(params __Usual[] args) : base(args)
    {
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        // A missing event argument becomes NIL.
        __Usual oEvent = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;
        uint selectionStart;
        short key;
        string text;
        string letterPressed;
        __Date date;
        bool ok = false;

        // Message and wParam are read late-bound through IVarGet on this unwrapped event object.
        object eventObject = __Usual.ToObject(oEvent);

        // 258 is the Windows WM_CHAR message, so wParam holds the typed character rather than a
        // virtual-key code.
        if ((int)RtFn.IVarGet(eventObject, "Message") == 258)   // intercept VO_SM_CHAR --> every character typed
        {
            key = (short)RtFn.IVarGet(eventObject, "wParam");
            text = (string)this.TextValue;

            if (key >= '0' && key <= '9')
            {
                // The caret is turned 1-based so it lines up with the SubStr3 positions below; a
                // caret after "12" gives 3.
                selectionStart = (uint)RtFn.IVarGet(__Usual.ToObject(this.Selection), "start") + 1u;   // 1 based pos. in field

                if (selectionStart == 1 && (key >= '0' && key <= '1'))
                {
                    ok = true;                                   // 1st month digit
                }
                else if (selectionStart == 2 && (key >= '0' && key <= '9'))   // 2nd month digit
                {
                    ok = true;
                    // Together these limit the month to 01..12: after a leading 0 a second 0 is
                    // refused, and after a leading 1 only 0, 1 or 2 pass.
                    if (CoreFn.SubStr3(text, 1, 1) == "0" && key == '0')
                    {
                        ok = false;
                    }
                    if (CoreFn.SubStr3(text, 1, 1) == "1" && key > '2')
                    {
                        ok = false;
                    }
                }
                else if (selectionStart == 3 || selectionStart == 6)   // separator positions
                {
                    // A digit that can start the next field (0-3 for the day, 1 or 2 for the
                    // century) is written after the slash, replacing the old characters at these
                    // two positions. For example, text "12" with the caret at 3 and key '1'
                    // becomes "12/1". Otherwise only the slash is written. ok stays false, so the
                    // key is consumed either way.
                    if ((selectionStart == 3 && key >= '0' && key <= '3') || (selectionStart == 6 && (key == '1' || key == '2')))
                    {
                        this.TextValue = CoreFn.SubStr3(text, 1, selectionStart - 1) + "/" + CoreFn.Chr((uint)key) + CoreFn.SubStr3(text, selectionStart + 2, (uint)(9 - (int)selectionStart));
                        this.Selection = new Selection(selectionStart + 2, selectionStart + 2);
                    }
                    else
                    {
                        this.TextValue = CoreFn.SubStr3(text, 1, selectionStart - 1) + "/" + CoreFn.SubStr3(text, selectionStart + 1, (uint)(10 - (int)selectionStart));
                        this.Selection = new Selection(selectionStart + 1, selectionStart + 1);
                    }
                }
                else if (selectionStart == 4 && (key >= '0' && key <= '3'))   // 1st day digit
                {
                    ok = true;
                }
                else if (selectionStart == 5 && (key >= '0' && key <= '9'))   // 2nd day digit
                {
                    ok = true;
                    // Same pattern for the day, limiting it to 01..31.
                    if (CoreFn.SubStr3(text, 4, 1) == "0" && key == '0')
                    {
                        ok = false;
                    }
                    if (CoreFn.SubStr3(text, 4, 1) == "3" && key > '1')
                    {
                        ok = false;
                    }
                }
                else if (selectionStart == 7 && (key == '1' || key == '2'))   // 1st century digit
                {
                    ok = true;
                }
                else if (selectionStart == 8)                               // 2nd century digit
                {
                    // A first century digit of 1 allows only 18 or 19; any other first digit
                    // allows only 0, giving 20.
                    if (CoreFn.SubStr3(text, 7, 1) == "1")
                    {
                        if (key == '8' || key == '9')
                        {
                            ok = true;
                        }
                    }
                    else
                    {
                        if (key == '0')
                        {
                            ok = true;
                        }
                    }
                }
                else if (selectionStart == 9 || selectionStart == 10)       // 3rd + 4th year digit
                {
                    // Positions past 10 leave ok false, so digits beyond the fourth year digit are
                    // dropped.
                    ok = true;
                }

                // A rejected digit returns 1 so the control never receives it; an accepted one
                // falls through to base.Dispatch.
                if (!ok)
                {
                    return 1;
                }
            }
            else                                                            // any other key than 0..9
            {
                // Upper-casing makes lower-case shortcut letters act the same.
                letterPressed = CoreFn.Upper(CoreFn.Chr((uint)key));
                if (CoreFn.Instr(letterPressed, "TWKMHYRLE"))              // T=oday,WKMHYRLE
                {
                    // Empty or unparsable text gives year 0 and is replaced by today. text is then
                    // rebuilt by DToC so the fixed-position slicing below works on a normalized
                    // value.
                    date = RtFn.CToD((string)this.TextValue);
                    if (RtFn.Year(date) == 0)
                    {
                        date = RtFn.Today();
                    }
                    text = RtFn.DToC(date);

                    if (letterPressed == "T")
                    {
                        date = RtFn.Today();
                    }
                    else if (letterPressed == "W")
                    {
                        // W uses the date returned by XMakeMon; K is six days after that.
                        date = ZipCodes.Functions.XMakeMon(date);
                    }
                    else if (letterPressed == "K")
                    {
                        date = ZipCodes.Functions.XMakeMon(date) + 6;
                    }
                    else if (letterPressed == "M")
                    {
                        // Keeps "MM/" and "/YYYY" and puts 01 as the day: "04/17/2024" becomes
                        // "04/01/2024".
                        date = RtFn.CToD(CoreFn.SubStr3(text, 1, 3) + "01" + CoreFn.SubStr3(text, 6, 5));
                    }
                    else if (letterPressed == "H")
                    {
                        // The "MM/" prefix is matched against lists of 30- and 31-day months. Any
                        // other month is treated as February: day 29 when XIsLeapYear holds for
                        // the year, otherwise 28. For example, "09/05/2023" gives "09/30/2023".
                        if (CoreFn.Instr(CoreFn.SubStr3(text, 1, 3), "04/06/09/11/"))
                        {
                            date = RtFn.CToD(CoreFn.SubStr3(text, 1, 3) + "30" + CoreFn.SubStr3(text, 6, 5));
                        }
                        else if (CoreFn.Instr(CoreFn.SubStr3(text, 1, 3), "01/03/05/07/08/10/12/"))
                        {
                            date = RtFn.CToD(CoreFn.SubStr3(text, 1, 3) + "31" + CoreFn.SubStr3(text, 6, 5));
                        }
                        else
                        {
                            if (ZipCodes.Functions.XIsLeapYear(RtFn.Year(date)))
                            {
                                date = RtFn.CToD(CoreFn.SubStr3(text, 1, 3) + "29" + CoreFn.SubStr3(text, 6, 5));
                            }
                            else
                            {
                                date = RtFn.CToD(CoreFn.SubStr3(text, 1, 3) + "28" + CoreFn.SubStr3(text, 6, 5));
                            }
                        }
                    }
                    else if (letterPressed == "Y")
                    {
                        // Y and R build January 1 and December 31 of the year found in the text.
                        date = RtFn.CToD("01/01/" + CoreFn.SubStr3(text, 7, 4));
                    }
                    else if (letterPressed == "R")
                    {
                        date = RtFn.CToD("12/31/" + CoreFn.SubStr3(text, 7, 4));
                    }
                    else if (letterPressed == "L")
                    {
                        // L and E take GLOdENTRYDATE and GLOdELECTDATE as they stand.
                        date = ZipCodes.Functions.GLOdENTRYDATE;
                    }
                    else if (letterPressed == "E")
                    {
                        date = ZipCodes.Functions.GLOdELECTDATE;
                    }

                    // NEW VALUE
                    this.TextValue = RtFn.DToC(date);
                    // Returning 1 drops the letter itself; letters outside the list reach
                    // base.Dispatch.
                    return 1;
                }
            }
        }
        else if ((int)RtFn.IVarGet(eventObject, "Message") == 256)   // VO_SM_CHARKEY  pressing BACK,DEL,ARROWS,PAGE keys
        {
            // 256 is WM_KEYDOWN, so wParam is compared with the virtual-key constants above, and
            // the caret start is used 0-based here.
            key = (short)RtFn.IVarGet(eventObject, "wParam");

            text = (string)this.TextValue;
            selectionStart = (uint)RtFn.IVarGet(__Usual.ToObject(this.Selection), "start");   // 0 based pos. in field

            if (key == VkUp || key == VkPrior)       // one day back (UP), one week back (PAGE UP)
            {
                // Invalid text resets to today instead of shifting. Otherwise the date moves by 1
                // or 7 days and is written back through DToC.
                if (RtFn.Year(RtFn.CToD(text)) == 0)
                {
                    this.TextValue = RtFn.DToC(RtFn.Today());
                }
                else
                {
                    this.TextValue = RtFn.DToC(RtFn.CToD(text) - (key == VkUp ? 1 : 7));
                }
                // Returning 1 also keeps the default arrow and page handling from running.
                return 1;
            }
            else if (key == VkDown || key == VkNext)   // one day forward (DOWN), one week forward (PAGE DOWN)
            {
                if (RtFn.Year(RtFn.CToD(text)) == 0)
                {
                    this.TextValue = RtFn.DToC(RtFn.Today());
                }
                else
                {
                    this.TextValue = RtFn.DToC(RtFn.CToD(text) + (key == VkDown ? 1 : 7));
                }
                return 1;
            }
            else if (key == VkBack)                    // (BACK)
            {
                // Backspace removes the character before the caret and moves the caret back one.
                // At position 0 nothing changes, but the key is still consumed. Only the selection
                // start is read.
                if (selectionStart != 0)
                {
                    if (selectionStart == 1)
                    {
                        if (CoreFn.SLen((string)this.TextValue) > 1)
                        {
                            this.TextValue = CoreFn.SubStr2(text, 2);
                        }
                        else
                        {
                            this.TextValue = CoreFn.Space(0);
                        }
                    }
                    else if (selectionStart < CoreFn.SLen((string)this.TextValue))
                    {
                        // For example, "12/3" with the caret at 2 becomes "1" + "/3" = "1/3", with
                        // the caret at 1.
                        this.TextValue = CoreFn.SubStr3((string)this.TextValue, 1, selectionStart - 1) + CoreFn.SubStr2((string)this.TextValue, selectionStart + 1);
                    }
                    else
                    {
                        this.TextValue = CoreFn.SubStr3((string)this.TextValue, 1, selectionStart - 1);
                    }
                    selectionStart = selectionStart - 1;
                    this.Selection = new Selection(selectionStart, selectionStart);
                }
                return 1;
            }
            else if (key == VkDelete)                  // purge (DEL)
            {
                // Delete at position 0 clears the whole field rather than one character.
                if (selectionStart == 0)
                {
                    this.TextValue = CoreFn.Space(0);
                }
                else if (selectionStart < CoreFn.SLen(text))
                {
                    // Keeps the text up to the caret and appends everything after the next
                    // character, dropping the one just right of the caret: "12/31" with the caret
                    // at 2 becomes "1231". At the end of the text nothing is removed.
                    this.TextValue = CoreFn.SubStr3(text, 1, selectionStart);
                    if (CoreFn.SLen(text) > selectionStart + 1)
                    {
                        this.TextValue = this.TextValue + CoreFn.SubStr2(text, selectionStart + 2);
                    }
                }
                // The caret stays where it was.
                this.Selection = new Selection(selectionStart, selectionStart);
                return 1;
            }
        }
        // Other messages and keys not handled above go to the base class.
        return base.Dispatch(oEvent);
    }
}
