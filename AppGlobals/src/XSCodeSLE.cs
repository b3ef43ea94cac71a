/*
 * Single-line edit control that looks up entries in a database file as the user types and keeps
 * the control bound to one record of that file. Typed characters build an upper-cased prefix that
 * is sought in index cCdxOrder, and the arrow keys step through the records. After each move,
 * SYNCHRONIZE copies the current record into shared state: TextValue comes from sDatField,
 * cClientNo from sRetField and tipText from sKeyField, and nRecordNo is updated too. Setting a
 * value through Buffer or ClientNo seeks in cRetOrder instead. Focus changes re-check that the
 * text still names a record. When cCtrlName is "CLIENT", sRetField is numeric and is turned into a
 * 7-wide string in every path.
 */
using XSharp;
using ZipCodes;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

// Auswahlfelder mit Clients und Auftragsarten
// sorgt auch fuer das Fuehren der Datenbank-Dateien
public class XSCodeSLE : XCodeBASE
{
    /// <summary>
    /// Forwards its owner, id, point and dimension arguments unchanged to the base constructor.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSCodeSLE(params XSharp.__Usual[] args) : base(args) { }

    /// <summary>
    /// Window message numbers and virtual-key codes that Dispatch compares with the event's Message
    /// and wParam values.
    /// </summary>
    private const int EVT_KEYDOWN = 256;
    private const int EVT_CHAR = 258;
    private const int VK_BACK = 8;
    private const int VK_UP = 38;
    private const int VK_DOWN = 40;
    private const int VK_DELETE = 46;

    /// <summary>
    /// Field whose value is copied into tipText whenever a record is taken over.
    /// </summary>
    protected __Symbol sKeyField;
    /// <summary>
    /// Value of sRetField for the bound record, and what Buffer returns; it is blank when no record
    /// is bound.
    /// </summary>
    protected string cClientNo;
    /// <summary>
    /// Copied from sKeyField on each sync; before ClientBuffer runs, the value "X" makes
    /// ClientBuffer keep only the first five characters of sRetField.
    /// </summary>
    protected string tipText;

    /// <summary>
    /// Reads give the return-field value, not the displayed text; writes look the value up through
    /// ClientBuffer and put the caret at the start.
    /// </summary>
    public override __Usual Buffer
    {
        get
        {
            return cClientNo;
        }
        set
        {
            ClientBuffer(value);
            Selection = new __Usual(new Selection(0, 0));
        }
    }

    /// <summary>
    /// Numeric view of cClientNo; for example, setting 42 stores Str2(42, 7), a 7-character
    /// right-aligned string, and Val turns it back into 42.
    /// </summary>
    public override __Usual ClientNo
    {
        get
        {
            return RT.Val(cClientNo);
        }
        set
        {
            ClientBuffer(RT.Str2((__Float)value, 7));
            Selection = new __Usual(new Selection(0, 0));
        }
    }

    /// <summary>
    /// Only writing is overridden; the name "CLIENT" makes the lookups treat sRetField as a number.
    /// </summary>
    public override __Usual CtrlName
    {
        set
        {
            cCtrlName = (string)value;
        }
    }

    /// <summary>
    /// Reading this has side effects: with empty text the file goes to EOF; otherwise it seeks the
    /// text in cCdxOrder and sets nRecordNo to the hit or 0. The caller's index order is restored
    /// afterwards.
    /// </summary>
    public virtual __Usual IvServer
    {
        get
        {
            string cOrderAct = "";
            if (RT.Empty(TextValue))
            {
                GotoEof();
            }
            else
            {
                cOrderAct = (string)oCtrlFile.OrderInfo(RT.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                if ((bool)oCtrlFile.Seek(Core.Upper((string)TextValue), false, false))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                }
                else
                {
                    nRecordNo = 0;
                }
                oCtrlFile.SetOrder(cOrderAct);
            }
            return new __Usual(oCtrlFile);
        }
    }

    /// <summary>
    /// Exposes tipText, which each sync overwrites from sKeyField.
    /// </summary>
    public virtual __Usual HintText
    {
        get
        {
            return tipText;
        }
        set
        {
            tipText = (string)value;
        }
    }

    /// <summary>
    /// Result 1 with a record number above 0 moves the file to that record; with any other result
    /// the fields are taken from wherever the file already stands.
    /// </summary>
    public virtual __Usual CallBackFromGridMe(params __Usual[] args)
    {
        __Usual nParResult = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual nParRecno = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;

        if (__Usual.__InexactEquals(nParResult, 1) && nParRecno > (__Usual)0)
        {
            oCtrlFile.GoTo(nParRecno);
        }

        lF3Scroll = false;	// Flag fuer Ziehbalken in FieldSpec
        // TextValue is set first, because SYNCHRONIZE clears the other values when it is empty.
        TextValue = oCtrlFile.FIELDGET(sDatField);

        if (RT.__StringEquals(cCtrlName, "CLIENT"))
        {
            cClientNo = RT.Str2((__Float)oCtrlFile.FIELDGET(sRetField), 7);
        }
        else
        {
            cClientNo = (string)oCtrlFile.FIELDGET(sRetField);
        }
        tipText = (string)oCtrlFile.FIELDGET(sKeyField);

        nRecordNo = (uint)oCtrlFile.RecNo;
        SYNCHRONIZE();

        StatBar(1);
        return __Usual._NIL;
    }

    /// <summary>
    /// An index with no keys only beeps; otherwise a list is opened as wide as PControl, with this
    /// control passed to it.
    /// </summary>
    public override __Usual CallGridMe(params __Usual[] args)
    {
        if (__Usual.__InexactEquals(oCtrlFile.OrderKeyCount(cCdxOrder), 0))
        {
            ZipCodes.Functions.ShortBeep();
        }
        else
        {
            int wPb = (int)RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(PControl), "Size")), "Width");
            ListGrid = new __Usual(new XF3ListBase(PControl, new __Usual(this), wPb, 8, 1, new __Usual(oCtrlFile), cCdxOrder, cCtrlName, 7));

            RT.Send(ListGrid, "GetReady");	// damit fuer den 1. Datensatz der Wert aus FieldSpec uebernommen wird
            RT.Send(ListGrid, "Show");
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// TextValue and cClientNo are blanked first, so a missing or closed file leaves the control
    /// empty.
    /// </summary>
    public virtual __Usual ClientBuffer(params __Usual[] args)
    {
        __Usual cValue = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        string cAct = "", cOrderAct = "";
        TextValue = Core.Space(0);
        cClientNo = Core.Space(0);

        if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
        {
            cAct = (string)oCtrlFile.OrderInfo(RT.DBOI_NAME);
            // The lookup uses cRetOrder, the order on the return field, so the value passed in is
            // a return value, not display text.
            cOrderAct = cRetOrder;
            oCtrlFile.SetOrder(cOrderAct);
            // For "CLIENT" the string is turned into a number before the seek, so "     42" finds
            // the key 42.
            if (!RT.Empty(cValue) && (bool)oCtrlFile.Seek(RT.__StringEquals(cCtrlName, "CLIENT") ? RT.Val((string)cValue) : cValue, false, false))
            {
                nRecordNo = (uint)oCtrlFile.RecNo;
                TextValue = Core.RTrim((string)oCtrlFile.FIELDGET(sDatField));
                if (RT.__StringEquals(cCtrlName, "CLIENT"))
                {
                    cClientNo = RT.Str2((__Float)oCtrlFile.FIELDGET(sRetField), 7);
                }
                else if (RT.__StringEquals(tipText, "X"))
                {
                    // Checks tipText from before this call, since it is only overwritten two lines
                    // later.
                    cClientNo = Core.SubStr3((string)oCtrlFile.FIELDGET(sRetField), 1, 5);
                }
                else
                {
                    cClientNo = (string)oCtrlFile.FIELDGET(sRetField);
                }
                tipText = (string)oCtrlFile.FIELDGET(sKeyField);
            }
            else
            {
                // An empty value or a miss parks the file at EOF; SYNCHRONIZE then sees empty text
                // and clears nRecordNo, tipText and cClientNo.
                GotoEof();
                SYNCHRONIZE();
            }
            // The order is restored only when the seek had to switch it.
            if (cAct != cOrderAct)
            {
                oCtrlFile.SetOrder(cAct);
            }
        }
        return __Usual._NIL;
    }

    public override __Usual Dispatch(params __Usual[] args)
    {
        __Usual oEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        int nKey;
        uint nRecNo, nPosition;
        string cValue = "";

        if ((int)RT.IVarGet(__Usual.ToObject(oEvent), "Message") == EVT_CHAR)
        {
            nKey = (int)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
            cValue = Core.Space(0);
            nRecNo = (uint)oCtrlFile.RecNo;
            // The caret position counts the characters already typed and sets the length of the
            // prefix kept.
            nPosition = (uint)RT.IVarGet(__Usual.ToObject(Selection), "start");

            // Once the caret reaches TextLimit, further characters are swallowed.
            if ((__Usual)nPosition >= TextLimit)
            {
                return 1;
            }
            else if (nKey >= 32 && nKey <= 127)
            {
                if (nPosition != 0)
                {
                    // Example: with TextValue "MUELLER", the caret at 2 and the key 'e', the
                    // search key becomes "MU" + "E" = "MUE".
                    cValue = Core.Upper(Core.LTrim(Core.SubStr3((string)TextValue, 1, nPosition)));
                }
                cValue = Core.Upper(cValue + Core.Chr((uint)nKey));
                // A leading space gives " ", which Empty treats as empty, so the field is cleared
                // instead of searched.
                if (RT.Empty(cValue))
                {
                    GotoEof();
                    TextValue = Core.Space(0);
                    SYNCHRONIZE();
                    Selection = new __Usual(new Selection(0, 0));
                }
                else
                {
                    oCtrlFile.SetOrder(cCdxOrder);
                    // A hit takes the found record's text and moves the caret one place forward,
                    // so the rest of the text acts as a completion.
                    if ((bool)oCtrlFile.Seek(Core.Upper(Core.RTrim(cValue)), false, false))
                    {
                        TextValue = oCtrlFile.FIELDGET(sDatField);
                        SYNCHRONIZE();
                        Selection = new __Usual(new Selection(nPosition + 1, nPosition + 1));
                        StatBar(1);
                        return 1;
                    }
                    else
                    {
                        // On a miss the file goes back to the record from before the key, and the
                        // caret stays put, so the key is in effect rejected.
                        oCtrlFile.GoTo(nRecNo);
                        TextValue = oCtrlFile.FIELDGET(sDatField);
                        SYNCHRONIZE();
                        Selection = new __Usual(new Selection(nPosition, nPosition));
                        return 1;
                    }
                }
            }
        }
        else if ((int)RT.IVarGet(__Usual.ToObject(oEvent), "Message") == EVT_KEYDOWN)
        {
            nKey = (int)RT.IVarGet(__Usual.ToObject(oEvent), "wParam");
            nPosition = (uint)RT.IVarGet(__Usual.ToObject(Selection), "start");
            if (nKey == VK_UP)
            {
                // BoF is tested before moving, so the first press at the top beeps and leaves the
                // record where it is.
                if (!(bool)oCtrlFile.BoF)
                {
                    oCtrlFile.Skip(-1);
                }
                else
                {
                    ZipCodes.Functions.ShortBeep();
                }
                TextValue = oCtrlFile.FIELDGET(sDatField);
                SYNCHRONIZE();
                CurrentText = TextValue;
                StatBar(1);
                Selection = new __Usual(new Selection(0, 0));
                return 1;
            }
            else if (nKey == VK_DOWN)
            {
                // Stepping past the last record beeps and steps back, so the control never shows
                // the EOF record.
                oCtrlFile.Skip(1);
                if ((bool)oCtrlFile.EoF)
                {
                    ZipCodes.Functions.ShortBeep();
                    oCtrlFile.Skip(-1);
                }
                TextValue = oCtrlFile.FIELDGET(sDatField);
                SYNCHRONIZE();
                CurrentText = TextValue;
                StatBar(1);
                Selection = new __Usual(new Selection(0, 0));
                return 1;
            }
            else if (nKey == VK_BACK)
            {
                // Backspace only shortens the text; the record pointer stays on the earlier match.
                // Example: "MUELLER" with the caret at 4 becomes "MUE" with the caret at 3.
                if (nPosition != 0)
                {
                    if (nPosition == 1)
                    {
                        TextValue = Core.Space(0);
                        nPosition = 0;
                    }
                    else
                    {
                        nPosition -= 1;
                        TextValue = Core.RTrim(Core.LTrim(Core.SubStr3((string)TextValue, 1, nPosition)));
                    }
                    if (RT.Empty(TextValue))
                    {
                        GotoEof();
                    }
                    SYNCHRONIZE();
                    Selection = new __Usual(new Selection(nPosition, nPosition));
                }
                return 1;
            }
            else if (nKey == VK_DELETE)
            {
                // The key is swallowed whether or not DoDelete changed anything; only an emptied
                // field also unbinds the record.
                DoDelete(nPosition);
                if (RT.Empty(TextValue))
                {
                    GotoEof();
                    TextValue = Core.Space(0);
                    SYNCHRONIZE();
                    Selection = new __Usual(new Selection(0, 0));
                }
                return 1;
            }
        }
        // Other messages and keys, including characters outside 32–127, go to the base handler.
        return base.Dispatch(oEvent);
    }

    public override __Usual FocusChange(params __Usual[] args)
    {
        __Usual oFocusChangeEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
        {
            if ((bool)RT.IVarGet(__Usual.ToObject(oFocusChangeEvent), "GotFocus"))
            {
                oCtrlFile.SetOrder(cCdxOrder);
                // GetTheRightClient runs only after a successful seek, so it starts from the first
                // index match of the text.
                if (!RT.Empty(TextValue) && (bool)oCtrlFile.Seek(Core.Upper((string)TextValue), false, false) && (bool)GetTheRightClient(1))
                {
                    StatBar(1);
                }
                else
                {
                    GotoEof();
                    TextValue = Core.Space(0);
                }

                SYNCHRONIZE();
                Selection = new __Usual(new Selection(0, 0));
            }
            else
            {
                oCtrlFile.SetOrder(cCdxOrder);
                // On losing focus, text that no longer resolves to a record is cleared together
                // with the client number and tip.
                if (!RT.Empty(TextValue) && (bool)oCtrlFile.Seek(Core.Upper((string)TextValue), false, false) && (bool)GetTheRightClient(2))
                {
                }
                else
                {
                    GotoEof();
                    TextValue = Core.Space(0);
                    cClientNo = Core.Space(0);
                    tipText = Core.Space(0);
                }
                StatBar(0);
                SYNCHRONIZE();
            }
        }

        // The base handler runs after the rebinding in both cases.
        base.FocusChange(oFocusChangeEvent);

        return __Usual._NIL;
    }

    /// <summary>
    /// With no client number set, the current record is accepted as it is. Otherwise it walks
    /// forward over records whose data field matches the text, ignoring case, until sRetField
    /// equals cClientNo. If none does, it ends at EOF and returns false.
    /// </summary>
    public virtual __Usual GetTheRightClient(params __Usual[] args)
    {
        if (RT.Empty(cClientNo)) // globale Auswahl
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            TextValue = oCtrlFile.FIELDGET(sDatField);
            if (RT.__StringEquals(cCtrlName, "CLIENT"))
            {
                cClientNo = RT.Str2((__Float)oCtrlFile.FIELDGET(sRetField), 7);
            }
            else
            {
                cClientNo = (string)oCtrlFile.FIELDGET(sRetField);
            }
            tipText = (string)oCtrlFile.FIELDGET(sKeyField);
            return true;
        }
        else	// Clientabhaengige Suche
        {
            while (RT.__StringEquals(Core.Upper((string)oCtrlFile.FIELDGET(sDatField)), Core.Upper((string)TextValue)) && !(bool)oCtrlFile.EoF)
            {
                // For "CLIENT" the stored 7-wide string is compared as a number, because sRetField
                // holds numbers there.
                if (__Usual.__InexactEquals(oCtrlFile.FIELDGET(sRetField), RT.__StringEquals(cCtrlName, "CLIENT") ? RT.Val(cClientNo) : (__Usual)cClientNo))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                    TextValue = oCtrlFile.FIELDGET(sDatField);
                    return true;
                }
                else
                {
                    oCtrlFile.Skip(1);
                }
            }
            GotoEof();
            return false;
        }
    }

    /// <summary>
    /// Does nothing unless lStatusBr is set; an argument of 1 shows the current record's data
    /// field, and any other value clears that status-bar region.
    /// </summary>
    public override __Usual StatBar(params __Usual[] args)
    {
        __Usual nParAct = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;

        if (lStatusBr)
        {
            if (nParAct == (__Usual)1)
            {
                RT.Send(((AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar, "SetText", oCtrlFile.FIELDGET(sDatField), FieldNames._statuscontrol);
            }
            else
            {
                RT.Send(((AppWindow)ZipCodes.Functions.GLOoSHELLWIN).StatusBar, "SetText", Core.Space(0), FieldNames._statuscontrol);
            }
        }
        return __Usual._NIL;
    }

    /// <summary>
    /// Refreshes the bound state from the current record without checking how the file got there,
    /// so callers must position the file first. Empty text instead resets nRecordNo to 0 and blanks
    /// tipText and cClientNo.
    /// </summary>
    public override __Usual SYNCHRONIZE(params __Usual[] args)
    {
        if (RT.Empty(TextValue))
        {
            nRecordNo = 0;
            tipText = Core.Space(0);
            cClientNo = Core.Space(0);
        }
        else
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            tipText = (string)oCtrlFile.FIELDGET(sKeyField);
            if (RT.__StringEquals(cCtrlName, "CLIENT"))
            {
                cClientNo = RT.Str2((__Float)oCtrlFile.FIELDGET(sRetField), 7);
            }
            else
            {
                cClientNo = (string)oCtrlFile.FIELDGET(sRetField);
            }
        }
        return __Usual._NIL;
    }
}
