/*
 * Turns an edit control into a digit-driven lookup over a data server (oCtrlFile), shown alongside
 * sibling LControl and FControl controls on PControl. Typed digits, Backspace and Delete build a
 * prefix that is sought in the cCdxOrder index, and the Up and Down arrows step through records.
 * Each match copies field sDatField into TextValue, stores its record number in nRecordNo and sets
 * lF3Scroll. Focus changes re-seek the current text, and leaving the control restores the data
 * server's previous order and record. CallGridMe opens a list or browse window that is handed this
 * control, and CallBackFromGridMe applies a chosen record number.
 */
using VO;
using XSharp;
using ZipCodes;
using XSharp.Internal;
using static XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class XPctCodeACC : XCodeBASE
{
    /// <summary>
    /// Passes every Clipper-style argument (owner, ID, position, size) unchanged to the XCodeBASE
    /// constructor.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPctCodeACC(params XSharp.__Usual[] args) : base(args) { }

    /// <summary>
    /// Standard Windows message and virtual-key codes that Dispatch compares against the event's
    /// Message and wParam.
    /// </summary>
    private const int WM_KEYDOWN = 256;
    private const int WM_CHAR = 258;
    private const int VK_BACK = 8;
    private const int VK_UP = 38;
    private const int VK_DOWN = 40;
    private const int VK_DELETE = 46;

    protected string cCounty;

    /// <summary>
    /// Moves to nParRecno only when nParResult is 1 and the number is positive; in every other case
    /// the text is still reloaded from whatever record the data server is currently on.
    /// </summary>
    [ClipperCallingConvention(new string[] { "nParResult", "nParRecno" })]
    public virtual __Usual CallBackFromGridMe(params __Usual[] args)
    {
        __Usual nParResult = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual nParRecno = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParResult, 1) && nParRecno > 0)
        {
            ((DataServer)oCtrlFile).GoTo(nParRecno);
        }

        // Runs regardless of the result code, so the control and status bar always end up showing
        // the data server's current record.
        lF3Scroll = true;
        this.TextValue = AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sDatField));
        nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;

        this.SYNCHRONIZE();
        StatBar(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// Builds and shows a picker sized to span the whole row of controls, passing this control and
    /// the data server to it.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual CallGridMe(params __Usual[] args)
    {
        int PControlWidth;

        // The picker width is the sum of the PControl, LControl and FControl widths; for example
        // 200 + 80 + 120 gives 400.
        PControlWidth = (int)(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(PControl), "Size")), "Width") +
                RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(PControl), "LControl")), "Size")), "Width") +
                RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(PControl), "FControl")), "Size")), "Width"));

        RT.IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(5)));

        // Above 10000 records the picker is an XF3ListBase that takes its settings in its
        // constructor; otherwise it is an XF3BrowseWin that gets the same eight values through
        // InitValues.
        if (((DataServer)oCtrlFile).RecCount > 10000)
        {
            this.ListGrid = new __Usual(new XF3ListBase(
                PControl,
                new __Usual(this),
                PControlWidth,
                8,
                4,
                new __Usual(oCtrlFile),
                this.cCtrlName,
                10
                ));
        }
        else
        {
            this.ListGrid = new __Usual(new XF3BrowseWin(this.Owner));
            RT.Send(ListGrid, "InitValues",
                        PControl,
                        new __Usual(this),
                        PControlWidth,
                        8,
                        4,
                        new __Usual(oCtrlFile),
                        this.cCtrlName,
                        10
                        );
        }

        // Both picker kinds go through the same GetReady then Show sequence, and the parent's
        // pointer is switched between the two calls.
        RT.Send(ListGrid, "GetReady");

        RT.IVarPut(oParentWD, "Pointer", new __Usual(new Pointer(6)));
        RT.Send(ListGrid, "Show");

        return __Usual._NIL;
    }

    /// <summary>
    /// Handles keys itself and returns 1 to consume them; any key or message not handled here falls
    /// through to base.Dispatch at the end.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cTemStr;
        uint nTemStrStart, kk;

        if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_CHAR)
        {
            kk = (uint)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
            cTemStr = Space(0);
            // The caret's start offset decides how much of the current text is kept before a new
            // character is added.
            nTemStrStart = (uint)RT.IVarGet(__Usual.ToObject(((Edit)this).Selection), "start");

            if ((__Usual)nTemStrStart >= ((Edit)this).TextLimit)
            {
                return 1;                           //to avoid error if the control is full
            }

            // Only the character codes for '0' through '9' are intercepted; other typed characters
            // reach base.Dispatch.
            if (kk >= 48 && kk <= 57)
            {
                lF3Scroll = true;
                if (nTemStrStart != 0)
                {
                    // Keeps the text before the caret and then adds the new digit; for example,
                    // text "123" with the caret at 2 and '7' typed becomes "127", so anything
                    // after the caret is dropped.
                    cTemStr = Upper(LTrim(SubStr3((string)this.TextValue, 1, nTemStrStart)));
                }
                cTemStr = Upper(cTemStr + Chr(kk));
                if (RT.Empty(cTemStr))              //To Clear the Fields on Blank input
                {
                    GotoEof();
                    this.TextValue = Space(0);
                    this.SYNCHRONIZE();
                    ((Edit)this).Selection = new __Usual(new Selection(0, 0));
                }
                else
                {
                    // The search index is set again before every seek, because FocusChange and
                    // other code can leave the data server on a different order.
                    oCtrlFile.SetOrder(cCdxOrder);
                    // PrecinctSeekAcc returns only 1 (found) or 2 (not found), and the two
                    // branches below cover both results.
                    kk = (uint)PrecinctSeekAcc(cTemStr);     //Seeking Records AND Returns Situation Flags

                    if (kk == 1)
                    {
                        this.TextValue = ((DataServer)oCtrlFile).FIELDGET(sDatField);
                        this.TextValue = AllTrim((string)this.TextValue);
                        this.SYNCHRONIZE();
                        this.StatBar(1);
                    }
                    if (kk == 2)                            //Record Not Found
                    {
                        GotoEof();
                        this.TextValue = cTemStr;
                        this.StatBar(0);
                    }
                    ((Edit)this).Selection = new __Usual(new Selection(nTemStrStart + 1, nTemStrStart + 1));
                    // Moves the caret to just after the typed digit; for the "127" example it sits
                    // at offset 3.
                    return 1;
                }
            }
        }
        else
        {
            if (RT.IVarGet(__Usual.ToObject(oEvent), "Message") == WM_KEYDOWN)
            {
                kk = (uint)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
                nTemStrStart = (uint)RT.IVarGet(__Usual.ToObject(((Edit)this).Selection), "start");

                // At the beginning of the file Up only beeps, but the current record is still
                // reloaded into the control.
                if (kk == VK_UP)
                {
                    if (!(bool)((DataServer)oCtrlFile).BoF)
                    {
                        ((DataServer)oCtrlFile).Skip(-1);
                    }
                    else
                    {
                        ZipCodes.Functions.ShortBeep();
                    }
                    nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
                    this.TextValue = ((DataServer)oCtrlFile).FIELDGET(sDatField);
                    this.TextValue = AllTrim((string)this.TextValue);
                    this.SYNCHRONIZE();
                    this.StatBar(1);
                    ((Edit)this).Selection = new __Usual(new Selection(0, 0));
                    lF3Scroll = true;
                    return 1;
                }

                if (kk == VK_DOWN)
                {
                    ((DataServer)oCtrlFile).Skip(1);
                    // Stepping past the last record beeps and steps back one, so Down never leaves
                    // the data server at end of file.
                    if ((bool)((DataServer)oCtrlFile).EoF)
                    {
                        ZipCodes.Functions.ShortBeep();
                        ((DataServer)oCtrlFile).Skip(-1);
                    }
                    nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
                    this.TextValue = ((DataServer)oCtrlFile).FIELDGET(sDatField);
                    this.TextValue = AllTrim((string)this.TextValue);
                    this.SYNCHRONIZE();
                    this.StatBar(1);
                    ((Edit)this).Selection = new __Usual(new Selection(0, 0));
                    lF3Scroll = true;
                    return 1;
                }

                // Backspace edits the text without seeking again; the data server keeps its record
                // unless the text becomes empty.
                if (kk == VK_BACK)
                {
                    if (nTemStrStart != 0)
                    {
                        // With only one character before the caret, the text is cleared and the
                        // data server is moved to end of file.
                        if (nTemStrStart == 1)
                        {
                            GotoEof();
                            this.TextValue = Space(0);
                            nTemStrStart = 0;
                        }
                        else
                        {
                            // Shortens the text to the characters before the caret minus one; for
                            // example, "1234" with the caret at 3 becomes "12" with the caret at
                            // 2.
                            nTemStrStart = nTemStrStart - 1;
                            this.TextValue = AllTrim(SubStr3((string)this.TextValue, 1, nTemStrStart));
                        }
                        this.SYNCHRONIZE();
                        ((Edit)this).Selection = new __Usual(new Selection(nTemStrStart, nTemStrStart));
                    }
                    lF3Scroll = true;
                    return 1;
                }

                if (kk == VK_DELETE)
                {
                    // Delete also keeps only the characters before the caret minus one, as
                    // Backspace does, and then seeks with the result.
                    if (nTemStrStart <= 1)
                    {
                        cTemStr = Space(0);
                    }
                    else
                    {
                        cTemStr = AllTrim(SubStr3((string)this.TextValue, 1, (nTemStrStart - 1)));
                    }

                    // Places the caret at the end of the trimmed prefix; for example, "1234" with
                    // the caret at 3 gives "12" and a caret offset of 2.
                    nTemStrStart = SLen(AllTrim(cTemStr));

                    if (RT.Empty(cTemStr))
                    {
                        GotoEof();
                        this.TextValue = Space(0);

                        this.SYNCHRONIZE();
                        ((Edit)this).Selection = new __Usual(new Selection(0, 0));
                    }
                    else
                    {
                        oCtrlFile.SetOrder(cCdxOrder);
                        kk = (uint)PrecinctSeekAcc(cTemStr);
                        if (kk == 1)
                        {
                            this.TextValue = ((DataServer)oCtrlFile).FIELDGET(sDatField);
                            this.TextValue = AllTrim((string)this.TextValue);
                            this.SYNCHRONIZE();
                            this.StatBar(1);
                        }
                        if (kk == 2)                        //Record Not Found
                        {
                            GotoEof();
                            this.TextValue = cTemStr;
                            this.StatBar(0);
                        }
                        ((Edit)this).Selection = new __Usual(new Selection(nTemStrStart, nTemStrStart));
                    }
                    lF3Scroll = true;
                    return 1;
                }
            }
        }
        return base.Dispatch(oEvent);
    }

    /// <summary>
    /// Keeps the text consistent with the data server each time focus enters or leaves, and does
    /// nothing when oCtrlFile is null or closed.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oFocusChangeEvent" })]
    public override __Usual FocusChange(params __Usual[] args)
    {
        __Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (oCtrlFile != null && !(bool)oCtrlFile.Closed)      //Principle of Lazy Evaluation, so that program can Work without Database file opened
        {
            if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))      //Focus comes in
            {
                oCtrlFile.SetOrder(cCdxOrder);
                // Empty text, or text with no match in cCdxOrder, clears the control and moves the
                // data server to end of file.
                if (!RT.Empty(this.TextValue) && (bool)((DataServer)oCtrlFile).Seek(this.TextValue, false, false))
                {
                    nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
                    this.TextValue = AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sDatField));
                    this.StatBar(1);
                }
                else
                {
                    GotoEof();
                    this.TextValue = Space(0);
                }
                this.SYNCHRONIZE();
                ((Edit)this).Selection = new __Usual(new Selection(0, 0));
            }
            else                                                    //Focus goes out
            {
                //remember the current order and record, and return to them afterwards
                this.cOrgOrder = (string)oCtrlFile.OrderInfo(RT.DBOI_NAME);
                // The order name and record number must be read before SetOrder and Seek change
                // them, so they can be restored below.
                nOrgRecno = (uint)((DataServer)oCtrlFile).RecNo;
                oCtrlFile.SetOrder(cCdxOrder);
                if (!RT.Empty(this.TextValue) && (bool)((DataServer)oCtrlFile).Seek(this.TextValue, false, false))
                {
                    nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
                    this.TextValue = AllTrim((string)((DataServer)oCtrlFile).FIELDGET(sDatField));
                }
                else
                {
                    GotoEof();
                    this.TextValue = Space(0);
                }
                // Leaving the control always calls StatBar(0), whether or not the seek matched.
                this.StatBar(0);
                this.SYNCHRONIZE();
                // The previous order and record are restored only when the data server reported a
                // non-empty order name.
                if (!RT.Empty(this.cOrgOrder))
                {
                    oCtrlFile.SetOrder(cOrgOrder);
                    ((DataServer)oCtrlFile).GoTo(nOrgRecno);
                }
            }
        }
        return base.FocusChange(oFocusChangeEvent);
    }

    /// <summary>
    /// Seeks cTemStr in the current order, returning 1 with nRecordNo set to the found record, or 2
    /// with nRecordNo set to 0.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cTemStr" })]
    public virtual __Usual PrecinctSeekAcc(params __Usual[] args)
    {
        __Usual cTemStr = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if ((bool)((DataServer)oCtrlFile).Seek(cTemStr, false, false))
        {
            nRecordNo = (uint)((DataServer)oCtrlFile).RecNo;
            return 1;
        }
        // On a miss, the message goes into LControl and FControl is cleared, both reached through
        // oPControl.
        RT.IVarPut(__Usual.ToObject(RT.IVarGet(oPControl, "LControl")), "TextValue", "No Such Person");
        RT.IVarPut(__Usual.ToObject(RT.IVarGet(oPControl, "FControl")), "TextValue", Space(0));
        nRecordNo = 0;
        return 2;
    }
}
