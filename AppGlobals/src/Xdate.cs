/*
 * Two single-line edit controls screen Windows keyboard and mouse messages in Dispatch before the
 * base control sees them, returning 1 to consume a message and calling base.Dispatch otherwise.
 * Both take the caret column from the Selection start plus one and allow only certain digits at
 * each column of a slash-separated text. XDateSLE also turns letter keys into computed dates,
 * steps the date with arrow and page keys, and opens a calendar on F3 or double-click. Its Buffer
 * properties convert between that text and a date value.
 */
#pragma warning disable 1591

using System;
using XSharp;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;


/// <summary>
/// Date entry box whose text follows the month/day/year slices used below, with a four-digit year.
/// </summary>
public class XDateSLE : XSingleLineEdit
{
    /// <summary>
    /// Passes the arguments to the base edit, then sets a picture mask with two, two and four digit
    /// groups split by slashes.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDateSLE(params XSharp.__Usual[] args) : base(args) { Picture = "99/99/9999"; }

    /// <summary>
    /// Win32 message numbers and virtual-key codes, compared with the Message and wParam values of
    /// the event object in Dispatch.
    /// </summary>
    private const int WM_KEYDOWN = 256;
    private const int WM_CHAR = 258;
    private const int WM_LBUTTONDBLCLK = 515;
    private const int VK_PRIOR = 33;
    private const int VK_NEXT = 34;
    private const int VK_UP = 38;
    private const int VK_DOWN = 40;

    /// <summary>
    /// Sets the buffer from a date parsed from ten blanks before disabling the control, so a
    /// disabled box does not keep showing the previous date.
    /// </summary>
    public override __Usual BlankDisable(params __Usual[] args)
    {
        Buffer = RT.CToD(Core.Space(10));
        Disable();
        return __Usual._NIL;
    }


    /// <summary>
    /// Checks the message type once per branch; any message not consumed by an early return of 1 is
    /// passed on unchanged to base.Dispatch.
    /// </summary>
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        object oMsg = __Usual.ToObject(oEvent);
        string cBuffer = "";
        __Date dDate;
        short nKey;
        string cChar = "";
        int nEditMode = 0;
        // A 1-based caret column, assigned only when a digit arrives with WM_CHAR.
        uint nCol = 0;

        if (RT.IVarGet(oMsg, "Message") == WM_CHAR)
        {
            nKey = (short)RT.IVarGet(oMsg, "wParam");
            cBuffer = (string)TextValue;
            // wParam values 48 to 57 are the ASCII digits '0' to '9'.
            if (nKey >= 48 && nKey <= 57)
            {
                // Selection start is 0-based, so a caret before the first character gives column
                // 1.
                nCol = (uint)(RT.IVarGet(__Usual.ToObject(Selection), "start") + 1);
                // The first month digit may only be 0 or 1.
                if (nCol == 1 && nKey >= 48 && nKey <= 49)
                {
                    nEditMode = 1;
                }
                else if (nCol == 2 && nKey >= 48 && nKey <= 57)
                {
                    nEditMode = 1;
                    if (Core.SubStr3(cBuffer, 1, 1) == "0")
                    {
                        if (nKey == 48)
                        {
                            nEditMode = 0;
                        }
                    }
                    if (Core.SubStr3(cBuffer, 1, 1) == "1")
                    {
                        if (nKey > 50)
                        {
                            nEditMode = 0;
                        }
                    }
                }
                else if (nCol == 3 || nCol == 6)
                {
                    if ((nCol == 3 && nKey >= 48 && nKey <= 51) ||
                        (nCol == 6 && (nKey == 49 || nKey == 50)))
                    {
                        TextValue = Core.SubStr3(cBuffer, 1, nCol - 1) + "/" + Core.Chr((uint)nKey) + Core.SubStr3(cBuffer, nCol + 2, (uint)(9 - (int)nCol));

                        Selection = new VO.Selection(nCol + 2, nCol + 2);
                    }
                    else
                    {
                        // For a digit not allowed after the slash, the slash is restored, the rest
                        // of the text is kept, and the caret moves one place past the slash.
                        TextValue = Core.SubStr3(cBuffer, 1, nCol - 1) + "/" + Core.SubStr3(cBuffer, nCol + 1, (uint)(10 - (int)nCol));
                        Selection = new VO.Selection(nCol + 1, nCol + 1);
                    }
                }
                else if (nCol == 4 && nKey >= 48 && nKey <= 51)
                {
                    nEditMode = 1;
                }
                else if (nCol == 5 && nKey >= 48 && nKey <= 57)
                {
                    nEditMode = 1;

                    if (Core.SubStr3(cBuffer, 4, 1) == "0")
                    {
                        if (nKey == 48)
                        {
                            nEditMode = 0;
                        }
                    }
                    if (Core.SubStr3(cBuffer, 4, 1) == "3")
                    {
                        if (nKey > 49)
                        {
                            nEditMode = 0;
                        }
                    }
                }
                else if (nCol == 7 && (nKey == 49 || nKey == 50))
                {
                    nEditMode = 1;
                }
                else if (nCol == 8)
                {
                    if (Core.SubStr3(cBuffer, 7, 1) == "1")
                    {
                        if (nKey == 56 || nKey == 57)
                        {
                            nEditMode = 1;
                        }
                    }
                    else if (nKey == 48)
                    {
                        nEditMode = 1;
                    }
                }
                else if (nCol == 9 || nCol == 10)
                {
                    nEditMode = 1;
                }

                // A refused digit, or a digit past column 10, is consumed here and leaves the text
                // as it was.
                if (nEditMode == 0)
                {
                    return 1;
                }
            }
            else
            {
                // Letters are upper-cased, so the shortcuts work with either case. Instr tests
                // whether the character occurs in the shortcut list; other characters go to the
                // base control.
                cChar = Core.Upper(Core.Chr((uint)nKey));
                if (Core.Instr(cChar, "TWKMHYRLE"))
                {
                    // Text that does not parse yields year 0, and then today becomes the starting
                    // date.
                    dDate = RT.CToD((string)TextValue);
                    if (RT.Year(dDate) == 0)
                    {
                        dDate = RT.Today();
                    }
                    // The starting date is turned back into text so the fixed slices below read
                    // normalized text rather than what was typed.
                    cBuffer = RT.DToC(dDate);
                    switch (cChar)
                    {
                        case "T":
                            dDate = RT.Today();
                            break;
                        case "W":
                            // K gives the day six days after the W result.
                            dDate = ZipCodes.Functions.XMakeMon(dDate);
                            break;
                        case "K":
                            dDate = ZipCodes.Functions.XMakeMon(dDate) + 6;
                            break;
                        case "M":
                            // The day is replaced by 01 while month and year are kept. For
                            // example, "07/15/2024" becomes "07/" + "01" + "/2024".
                            dDate = RT.CToD(Core.SubStr3(cBuffer, 1, 3) + "01" + Core.SubStr3(cBuffer, 6, 5));
                            break;
                        case "H":
                            // The month is found by looking up "MM/" in lists of 30-day and 31-day
                            // months. February gets 29 when XIsLeapYear is true for the year and
                            // 28 otherwise, so "02/10/2024" gives "02/29/2024" when that year
                            // counts as leap.
                            if (Core.Instr(Core.SubStr3(cBuffer, 1, 3), "04/06/09/11/"))
                            {
                                dDate = RT.CToD(Core.SubStr3(cBuffer, 1, 3) + "30" + Core.SubStr3(cBuffer, 6, 5));
                            }
                            else if (Core.Instr(Core.SubStr3(cBuffer, 1, 3), "01/03/05/07/08/10/12/"))
                            {
                                dDate = RT.CToD(Core.SubStr3(cBuffer, 1, 3) + "31" + Core.SubStr3(cBuffer, 6, 5));
                            }
                            else if (ZipCodes.Functions.XIsLeapYear(RT.Year(dDate)))
                            {
                                dDate = RT.CToD(Core.SubStr3(cBuffer, 1, 3) + "29" + Core.SubStr3(cBuffer, 6, 5));
                            }
                            else
                            {
                                dDate = RT.CToD(Core.SubStr3(cBuffer, 1, 3) + "28" + Core.SubStr3(cBuffer, 6, 5));
                            }
                            break;
                        case "Y":
                            // Y and R build the first and last day of the year from the four year
                            // characters.
                            dDate = RT.CToD("01/01/" + Core.SubStr3(cBuffer, 7, 4));
                            break;
                        case "R":
                            dDate = RT.CToD("12/31/" + Core.SubStr3(cBuffer, 7, 4));
                            break;
                        case "L":
                            // L and E copy two global dates without checking them.
                            dDate = ZipCodes.Functions.GLOdENTRYDATE;
                            break;
                        case "E":
                            dDate = ZipCodes.Functions.GLOdELECTDATE;
                            break;
                    }
                    // Each shortcut writes the new date and consumes the key.
                    TextValue = RT.DToC(dDate);
                    return 1;
                }
            }
        }
        else if (RT.IVarGet(oMsg, "Message") == WM_KEYDOWN)
        {
            // The key-down wParam is a virtual-key code, not a character.
            nKey = (short)RT.IVarGet(oMsg, "wParam");
            cBuffer = (string)TextValue;
            if (RT.Year(RT.CToD(cBuffer)) == 0)
            {
                cBuffer = (string)TextValue;
            }


            // Up steps back one day and PageUp one week through date arithmetic. For example, with
            // "03/01/2024", Up gives "02/29/2024". Text that does not parse is replaced by today
            // instead.
            if (nKey == VK_UP || nKey == VK_PRIOR)
            {
                if (RT.Year(RT.CToD(cBuffer)) == 0)
                {
                    TextValue = RT.DToC(RT.Today());
                }
                else
                {
                    TextValue = RT.DToC(RT.CToD(cBuffer) - (nKey == VK_UP ? 1 : 7));
                }
                return 1;
            }
            else if (nKey == VK_DOWN || nKey == VK_NEXT)
            {
                if (RT.Year(RT.CToD(cBuffer)) == 0)
                {
                    TextValue = RT.DToC(RT.Today());
                }
                else
                {
                    TextValue = RT.DToC(RT.CToD(cBuffer) + (nKey == VK_DOWN ? 1 : 7));
                }
                return 1;
            }
            else if (nKey == 8)
            {
                if (nCol != 0)
                {
                    if (nCol == 1)
                    {
                        if (Core.SLen((string)TextValue) > 1)
                        {
                            TextValue = Core.SubStr2(cBuffer, 2);
                        }
                        else
                        {
                            TextValue = Core.Space(0);
                        }
                    }
                    else
                    {
                        if (nCol < Core.SLen((string)TextValue))
                        {
                            TextValue = Core.SubStr3((string)TextValue, 1, nCol - 1) + Core.SubStr2((string)TextValue, nCol + 1);
                        }
                        else
                        {
                            TextValue = Core.SubStr3((string)TextValue, 1, nCol - 1);
                        }
                    }
                    nCol = nCol - 1;
                    Selection = new VO.Selection(nCol, nCol);

                }
                return 1;
            }
            else if (nKey == 46)
            {
                if (nCol == 0)
                {
                    TextValue = Core.Space(0);
                }
                else
                {
                    if (nCol < Core.SLen(cBuffer))
                    {
                        TextValue = Core.SubStr3(cBuffer, 1, nCol);
                        if (Core.SLen(cBuffer) > nCol + 1)
                        {
                            TextValue = TextValue + Core.SubStr2(cBuffer, nCol + 2);
                        }
                    }
                }
                Selection = new VO.Selection(nCol, nCol);

                return 1;
            }
            else if (nKey == 114)
            {
                Disable();
                dDate = ZipCodes.Functions.GetCalendar(Owner, TextValue, Origin);
                if (dDate != __Date.NullDate())
                {
                    TextValue = RT.DToC(dDate);
                }
                Enable();
                SetFocus();
                return 1;
            }
        }
        else if (RT.IVarGet(oMsg, "Message") == WM_LBUTTONDBLCLK)
        {
            Disable();
            dDate = ZipCodes.Functions.GetCalendar(Owner, TextValue, Origin);
            if (dDate != __Date.NullDate())
            {
                TextValue = RT.DToC(dDate);
            }
            Enable();
            SetFocus();
            return 1;
        }


        // Everything not consumed above, including unhandled keys and other messages, reaches the
        // base control.
        return base.Dispatch(oEvent);
    }

    /// <summary>
    /// Reading parses the text into a date; writing formats the date through XDtoC, so the visible
    /// text is the stored form.
    /// </summary>
    public override __Usual Buffer
    {
        get { return RT.CToD((string)TextValue); }
        set { TextValue = ZipCodes.Functions.XDtoC((__Date)value); }
    }

    /// <summary>
    /// Returns the raw text without parsing, which is useful when it may not be a valid date.
    /// </summary>
    public virtual __Usual CharBuffer
    {
        get { return TextValue; }
    }

    /// <summary>
    /// Parses the text and returns it in DToS form, YYYYMMDD.
    /// </summary>
    public virtual __Usual DtoSBuffer
    {
        get { return RT.DToS(RT.CToD((string)TextValue)); }
    }
}


/// <summary>
/// Edit box for a five-character two-digit/slash/two-digit text, filtered with the same per-column
/// digit rules; its constructor sets no picture.
/// </summary>
public class XExpSLE : XSingleLineEdit
{
    private const int WM_KEYDOWN = 256;
    private const int WM_CHAR = 258;


    /// <summary>
    /// Unlike XDateSLE, this Dispatch has no letter shortcuts, date stepping or calendar.
    /// </summary>
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = (args == null || args.Length < 1) ? __Usual._NIL : args[0];
        object oMsg = __Usual.ToObject(oEvent);
        string cBuffer = "";
        short nKey;
        int nEditMode = 0;
        uint nCol = 0;

        if (RT.IVarGet(oMsg, "Message") == WM_CHAR)
        {
            nKey = (short)RT.IVarGet(oMsg, "wParam");
            cBuffer = (string)TextValue;
            if (nKey >= 48 && nKey <= 57)
            {
                nCol = (uint)(RT.IVarGet(__Usual.ToObject(Selection), "start") + 1);
                // Month digits follow the same rules as in XDateSLE: the first is 0 or 1, and the
                // second gives 01 to 12.
                if (nCol == 1 && nKey >= 48 && nKey <= 49)
                {
                    nEditMode = 1;
                }
                else if (nCol == 2 && nKey >= 48 && nKey <= 57)
                {
                    nEditMode = 1;
                    if (Core.SubStr3(cBuffer, 1, 1) == "0")
                    {
                        if (nKey == 48)
                        {
                            nEditMode = 0;
                        }
                    }
                    if (Core.SubStr3(cBuffer, 1, 1) == "1")
                    {
                        if (nKey > 50)
                        {
                            nEditMode = 0;
                        }
                    }

                }
                else if (nCol == 3)
                {
                    // The slash is rewritten and the digit placed after it. For example, with
                    // "12/25" and '0' typed at column 3, the result is "12" + "/" + "0" + "5" =
                    // "12/05", with the caret at 5.
                    if (nCol == 3 && nKey >= 48 && nKey <= 51)
                    {
                        TextValue = Core.SubStr3(cBuffer, 1, nCol - 1) + "/" + Core.Chr((uint)nKey) + Core.SubStr3(cBuffer, nCol + 2, (uint)(4 - (int)nCol));

                        Selection = new VO.Selection(nCol + 2, nCol + 2);
                    }
                    else
                    {
                        // For other digits the slash is restored, the two following characters are
                        // kept, and the caret moves to column 4.
                        TextValue = Core.SubStr3(cBuffer, 1, nCol - 1) + "/" + Core.SubStr3(cBuffer, nCol + 1, (uint)(5 - (int)nCol));
                        Selection = new VO.Selection(nCol + 1, nCol + 1);
                    }
                }
                else if (nCol == 4 && (nKey == 48 || nKey == 49))
                {
                    nEditMode = 1;
                }
                else if (nCol == 5 && nKey >= 48 && nKey <= 57)
                {
                    nEditMode = 1;
                }
            }

            // This check sits outside the digit test, so every non-digit character is consumed
            // too, as are refused digits and digits past column 5.
            if (nEditMode == 0)
            {
                return 1;
            }
        }
        else if (RT.IVarGet(oMsg, "Message") == WM_KEYDOWN)
        {
            // Only Backspace and Delete are handled, with the same code as XDateSLE; other keys go
            // to the base control.
            nKey = (short)RT.IVarGet(oMsg, "wParam");
            cBuffer = (string)TextValue;

            if (nKey == 8)
            {
                if (nCol != 0)
                {
                    if (nCol == 1)
                    {
                        if (Core.SLen((string)TextValue) > 1)
                        {
                            TextValue = Core.SubStr2(cBuffer, 2);
                        }
                        else
                        {
                            TextValue = Core.Space(0);
                        }
                    }
                    else
                    {
                        if (nCol < Core.SLen((string)TextValue))
                        {
                            TextValue = Core.SubStr3((string)TextValue, 1, nCol - 1) + Core.SubStr2((string)TextValue, nCol + 1);
                        }
                        else
                        {
                            TextValue = Core.SubStr3((string)TextValue, 1, nCol - 1);
                        }
                    }
                    nCol = nCol - 1;
                    Selection = new VO.Selection(nCol, nCol);


                }
                return 1;
            }
            else if (nKey == 46)
            {
                if (nCol == 0)
                {
                    TextValue = Core.Space(0);
                }
                else
                {
                    if (nCol < Core.SLen(cBuffer))
                    {
                        TextValue = Core.SubStr3(cBuffer, 1, nCol);
                        if (Core.SLen(cBuffer) > nCol + 1)
                        {
                            TextValue = TextValue + Core.SubStr2(cBuffer, nCol + 2);
                        }
                    }
                }
                Selection = new VO.Selection(nCol, nCol);

                return 1;
            }

        }


        return base.Dispatch(oEvent);
    }

    /// <summary>
    /// Passes the arguments to the base edit unchanged.
    /// </summary>
    public XExpSLE(params __Usual[] args) : base(args)
    {
    }
}
