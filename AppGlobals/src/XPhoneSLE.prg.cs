/*
 * Shapes typed digits into a (ddd)ddd-dddd phone layout by intercepting Windows messages in
 * Dispatch. Character messages insert the bracket and dash separators when a digit is typed at the
 * caret positions where they belong. Key-down messages replace the control's own Tab, Backspace
 * and Delete handling so the caret and the text stay in step. Messages handled here return 1
 * without reaching the base control, and everything else goes to XTextSLE.Dispatch.
 */
using XSharp;
using XSharp.RT;
using XSharp.Internal;
using VO;
using XSharp.RDD;
#pragma warning disable 1591
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 162
#pragma warning disable 649
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class XPhoneSLE : XTextSLE
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPhoneSLE(params XSharp.__Usual[] args) : base(args) { }

    /// <summary>
    /// Win32 message and virtual-key codes, compared with the event's Message and wParam.
    /// </summary>
    private const int WM_CHAR = 0x0102;

    private const int WM_KEYDOWN = 0x0100;

    private const int VK_TAB = 0x09;

    private const int VK_BACK = 0x08;

    private const int VK_DELETE = 0x2E;

    [ClipperCallingConvention(new string[] { "oEvent" })] 
    public override __Usual Dispatch(params __Usual[] args)
    {
        var oEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        var cNewBuffer = "";
        short wChar;
        uint uCaretPos;
        var lTrap = 0;
        if (IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)WM_CHAR)
        {
            wChar = (short)IVarGet(__Usual.ToObject(oEvent), "wParam");
            cNewBuffer = (string)this.TextValue;
            if (wChar >= 48 && wChar <= 57)
            {
                // Selection start is zero-based, so adding 1 gives the 1-based position of the
                // typed digit. For example, with the caret at 0 in "(555)123-4567", typing 7 gives
                // "(7" plus the old text from character 3, which is "(755)123-4567".
                uCaretPos = (uint)(IVarGet(__Usual.ToObject(Selection), "start") + 1);
                if (uCaretPos == 1)
                {
                    TextValue = "(" + Chr((uint)wChar);
                    Selection = new Selection(3, 3);
                    if (SLen(cNewBuffer) > 2)
                    {
                        TextValue += SubStr3(cNewBuffer, 3, (uint)Min(13, SLen(cNewBuffer) - 2));
                    }
                }
                else if (uCaretPos == 5)
                {
                    TextValue = SubStr3(cNewBuffer, 1, 4) + ")" + Chr((uint)wChar);
                    Selection = new Selection(7, 7);
                    if (SLen(cNewBuffer) > 6)
                    {
                        TextValue += SubStr3(cNewBuffer, 7, (uint)Min(13, SLen(cNewBuffer) - 6));
                    }
                }
                else if (uCaretPos == 9)
                {
                    TextValue = SubStr3(cNewBuffer, 1, 8) + "-" + Chr((uint)wChar);
                    Selection = new Selection(11, 11);
                    if (SLen(cNewBuffer) > 10)
                    {
                        TextValue += SubStr3(cNewBuffer, 11, (uint)Min(13, SLen(cNewBuffer) - 10));
                    }
                }
                else
                {
                    // Digits at any other position go to the base control for normal insertion.
                    lTrap = 1;
                }
            }
            // lTrap also stays 0 for non-digit characters, so every non-digit character is
            // consumed here.
            if (lTrap == 0)
            {
                return 1;
            }
        }
        else if (IVarGet(__Usual.ToObject(oEvent), "Message") == (__Usual)WM_KEYDOWN)
        {
            wChar = (short)IVarGet(__Usual.ToObject(oEvent), "wParam");
            uCaretPos = (uint)IVarGet(__Usual.ToObject(Selection), "start");
            cNewBuffer = (string)this.TextValue;
            // Tab with the caret before position 6 jumps to 6 instead of leaving the field; from
            // position 6 on, it falls through to the base control.
            if (wChar == VK_TAB && uCaretPos < 6)
            {
                Selection = new Selection(6, 6);
                return 1;
            }
            else if (wChar == VK_BACK)
            {
                // Backspace drops the character before the caret and moves the caret back one:
                // "(555)12" with the caret at 3 becomes "(55)12" with the caret at 2. At 0 nothing
                // changes, and the key is always consumed.
                if (uCaretPos != 0)
                {
                    if (uCaretPos == 1)
                    {
                        if (SLen((string)this.TextValue) > 1)
                        {
                            this.TextValue = SubStr2(cNewBuffer, 2);
                        }
                        else
                        {
                            this.TextValue = Space(0);
                        }
                    }
                    else if (uCaretPos < SLen((string)this.TextValue))
                    {
                        this.TextValue = SubStr3((string)this.TextValue, 1, uCaretPos - 1) + SubStr2((string)this.TextValue, uCaretPos + 1);
                    }
                    else
                    {
                        this.TextValue = SubStr3((string)this.TextValue, 1, uCaretPos - 1);
                    }
                    uCaretPos -= 1;
                    Selection = new Selection(uCaretPos, uCaretPos);
                }
                return 1;
            }
            else if (wChar == VK_DELETE)
            {
                // With the caret at 0, Delete empties the whole field regardless of any selection.
                if (uCaretPos == 0)
                {
                    this.TextValue = Space(0);
                }
                else if ((__Usual)uCaretPos < IVarGet(__Usual.ToObject(Selection), "Finish"))
                {
                    if (IVarGet(__Usual.ToObject(Selection), "Finish") < (__Usual)SLen(cNewBuffer))
                    {
                        this.TextValue = SubStr3(cNewBuffer, 1, uCaretPos) + SubStr2(cNewBuffer, (uint)(IVarGet(__Usual.ToObject(Selection), "Finish") + 1));
                    }
                    else
                    {
                        this.TextValue = SubStr3(cNewBuffer, 1, uCaretPos);
                    }
                }
                else
                {
                    // Without a selection, the character just after the caret is removed; at the
                    // end of the text nothing changes.
                    if (uCaretPos < SLen(cNewBuffer))
                    {
                        this.TextValue = SubStr3(cNewBuffer, 1, uCaretPos);
                        if (SLen(cNewBuffer) > uCaretPos + 1)
                        {
                            this.TextValue += SubStr2(cNewBuffer, uCaretPos + 2);
                        }
                    }
                }
                // The caret stays at the selection start in every Delete case.
                Selection = new Selection(uCaretPos, uCaretPos);
                return 1;
            }
        }
        return base.Dispatch(oEvent);
    }    
}
