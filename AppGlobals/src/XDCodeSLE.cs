/*
 * Pairs a code edit control with a partner description control, and both look up records in the
 * same data server, each under its own index order. The Buffer and IvServer getters seek the
 * upper-cased text under cCdxOrder, record the matching record number in nRecordNo, and then
 * restore the server's previous order. RefreshControls copies a field from the current record into
 * the other control of the pair, and SkipExclBoxes enables two optional checkboxes, or clears and
 * disables them, depending on whether a code is present. Setup order matters: the limit, order and
 * description-field properties must be assigned before CodField and DescControl, because those
 * setters copy the stored values.
 */
using System;
using System.Linq;
using XSharp;
using ZipCodes;
using XSharp.RDD;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public class XDCodeSLE : XDCodeBASE
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDCodeSLE(params XSharp.__Usual[] args) : base(args) { }

    /// <summary>
    /// Partner control showing the description; DescControl gives it turn 2, while CodField gives
    /// this control turn 1.
    /// </summary>
    protected XDCodeBASE      oDescCtrl;
    protected string          cCodOrder, cDesOrder;
    protected __Symbol        sCodField, sDesField;
    protected int             nCodLimit, nDesLimit;
    protected XCheckBox       oSkipCBX, oExclCBX;
    protected string          cProg;
    protected bool            lInit;

    /// <summary>
    /// An empty text moves the server to EOF and returns an empty string without seeking; a miss
    /// sets nRecordNo to 0.
    /// </summary>
    public override __Usual Buffer
    {
        get
        {
            string  cOrder = "";
            string  cValue = "";
            if (RT.Empty(TextValue))
            {
                GotoEof();
                return Core.Space(0);
            }
            // The server is shared with the partner, so its current order name is saved here and
            // put back after the seek.
            cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
            oCtrlFile.SetOrder(cCdxOrder);
            if ((bool)((VO.DataServer)oCtrlFile).Seek(Core.Upper((string)TextValue), false, false))
            {
                cValue    = (string)((VO.DataServer)oCtrlFile).FIELDGET(sDatField);
                nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
            }
            else
            {
                nRecordNo = 0;
                if (!lEditable)
                {
                    cValue = Core.Space(0);
                }
            }
            oCtrlFile.SetOrder(cOrder);
            return cValue;
        }
        set
        {
            string cOrder = "";
            // The text is cleared first, so a closed server or a failed seek leaves the control
            // empty.
            TextValue = Core.Space(0);
            if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
            {
                cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                // An empty value skips the seek and goes to EOF, so the checkboxes end up
                // unchecked and disabled.
                if (!RT.Empty(value) && (bool)((VO.DataServer)oCtrlFile).Seek(Core.Upper((string)value), false, false))
                {
                    nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
                    TextValue = ((VO.DataServer)oCtrlFile).FIELDGET(sDatField);
                    SkipExclBoxes(1);
                }
                else
                {
                    GotoEof();
                    SkipExclBoxes(0);
                }
                // The saved order is restored before synchronizing, so the caller's order is back
                // in effect when SYNCHRONIZE runs.
                oCtrlFile.SetOrder(cOrder);
                SYNCHRONIZE();
            }
            ((VO.Edit)this).Selection = new __Usual(new VO.Selection(0, 0));
        }
    }

    /// <summary>
    /// Takes the current nCodLimit and cCodOrder, so CodLimit and CodOrder must be set before this
    /// property.
    /// </summary>
    public virtual __Usual CodField
    {
        set
        {
            sCodField      = (__Symbol)value;
            PControl       = new __Usual(this);
            CtrlTurn       = 1;
            ((VO.Edit)this).TextLimit = nCodLimit;
            CdxOrder       = cCodOrder;
            DatField       = sCodField;
        }
    }

    public virtual __Usual CodLimit
    {
        get
        {
            return nCodLimit;
        }
        set
        {
            nCodLimit = (int)value;
        }
    }

    public virtual __Usual CodOrder
    {
        set
        {
            // The order is applied to the server only when one exists, but the name is stored
            // either way for later lookups.
            if (oCtrlFile != null)
            {
                oCtrlFile.SetOrder(value);
            }
            cCodOrder = (string)value;
        }
    }

    /// <summary>
    /// Wires the partner to this control and to the shared server; oCtrlFile, DesOrder, DesField
    /// and DesLimit must already be set, since their current values are copied.
    /// </summary>
    public virtual __Usual DescControl
    {
        set
        {
            oDescCtrl          = (XDCodeBASE)__Usual.ToObject(value);
            oDescCtrl.PControl = new __Usual(this);
            oDescCtrl.CtrlTurn = 2;
            oDescCtrl.IvServer = new __Usual(oCtrlFile);
            oDescCtrl.CdxOrder = cDesOrder;
            oDescCtrl.CtrlName = cCtrlName;
            oDescCtrl.DatField = sDesField;
            ((VO.Edit)oDescCtrl).TextLimit = nDesLimit;
            this.ToolTipText = "Enter the " + cCtrlDesc + " code.  Hit <F3> to SEARCH or <Tab> to search by description.";
            ((VO.Control)oDescCtrl).ToolTipText = "Enter the " + cCtrlDesc + " Description.  Hit <F3> to SEARCH or <Shift><Tab> to search by code.";
            // This control's width is capped at 12 pixels per code character, so a limit of 10
            // gives at most 120 pixels; the partner is capped at 8 per character, so a limit of 30
            // gives 240 pixels.
            this.Size = new __Usual(new VO.Dimension(RT.Min(nCodLimit * 12, RT.IVarGet(__Usual.ToObject(this.Size), "Width")), RT.IVarGet(__Usual.ToObject(this.Size), "Height")));
            ((VO.Control)oDescCtrl).Size = new __Usual(new VO.Dimension(RT.Min(RT.IVarGet(__Usual.ToObject(((VO.Control)oDescCtrl).Size), "Width"), ((VO.Edit)oDescCtrl).TextLimit * 8), RT.IVarGet(__Usual.ToObject(this.Size), "Height")));
            ((VO.Control)oDescCtrl).Origin = new __Usual(new VO.Point(RT.IVarGet(__Usual.ToObject(this.Origin), "X") + RT.IVarGet(__Usual.ToObject(this.Size), "Width") + 4, RT.IVarGet(__Usual.ToObject(this.Origin), "Y")));
            ((VO.Control)oDescCtrl).SetStyle(65536, true);
            this.Show();
            ((VO.Control)oDescCtrl).Show();
        }
    }

    public virtual __Usual DescCtrl
    {
        get
        {
            return new __Usual(oDescCtrl);
        }
    }

    public virtual __Usual DesField
    {
        set
        {
            sDesField = (__Symbol)value;
        }
    }

    public virtual __Usual DesLimit
    {
        get
        {
            return nDesLimit;
        }
        set
        {
            nDesLimit = (int)value;
        }
    }

    public virtual __Usual DesOrder
    {
        set
        {
            cDesOrder = (string)value;
        }
    }

    public virtual __Usual ExclCBX
    {
        get
        {
            return new __Usual(oExclCBX);
        }
        set
        {
            oExclCBX = (XCheckBox)__Usual.ToObject(value);
        }
    }

    /// <summary>
    /// Same seek as the Buffer getter, but returns the server itself, so callers get it after the
    /// lookup; nRecordNo is 0 when nothing matched.
    /// </summary>
    public virtual __Usual IvServer
    {
        get
        {
            string cOrder = "";
            if (RT.Empty(TextValue))
            {
                GotoEof();
            }
            else
            {
                cOrder = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                if ((bool)((VO.DataServer)oCtrlFile).Seek(Core.Upper((string)TextValue), false, false))
                {
                    nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
                }
                else
                {
                    nRecordNo = 0;
                }
                oCtrlFile.SetOrder(cOrder);
            }
            return new __Usual(oCtrlFile);
        }
    }

    public virtual __Usual ProgCode
    {
        get
        {
            return cProg;
        }
    }

    public virtual __Usual SkipCBX
    {
        get
        {
            return new __Usual(oSkipCBX);
        }
        set
        {
            oSkipCBX = (XCheckBox)__Usual.ToObject(value);
        }
    }

    /// <summary>
    /// Disable, Enable, Hide and Show all act on both controls, so oDescCtrl must be assigned
    /// before any of them is called.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Disable(params __Usual[] args)
    {
        base.Disable();
        return ((VO.Control)oDescCtrl).Disable();
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Enable(params __Usual[] args)
    {
        base.Enable();
        return ((VO.Control)oDescCtrl).Enable();
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Hide(params __Usual[] args)
    {
        base.Hide();
        return ((VO.Control)oDescCtrl).Hide();
    }

    /// <summary>
    /// Turn 1 fills the description from the code side, and turn 2 fills the code from the
    /// description side. Neither branch seeks; both read RecNo and fields from wherever the server
    /// is already positioned.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nTurn" })]
    public virtual __Usual RefreshControls(params __Usual[] args)
    {
        __Usual nTurn = (args == null || args.Length < 1) ? __Usual._NIL : args[0];

        // cProg is reset on every call and filled only when cCtrlName contains "CONT/EXP".
        cProg = Core.Space(0);
        if (nTurn == 1)
        {
            if (RT.Empty(this.TextValue))
            {
                // An empty code clears the record number and the description, so both halves stay
                // consistent.
                nRecordNo = 0;
                ((VO.Control)oDescCtrl).TextValue = Core.Space(0);
            }
            else
            {
                nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
                ((VO.Control)oDescCtrl).TextValue = Core.RTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sDesField));
                if (Core.Instr(cCtrlName, "CONT/EXP"))
                {
                    cProg = (string)((VO.DataServer)oCtrlFile).FIELDGET(FieldNames._fprog);
                }
            }
        }
        if (nTurn == 2)
        {
            if (RT.Empty(((VO.Control)oDescCtrl).TextValue))
            {
                nRecordNo = 0;
                this.TextValue = Core.Space(0);
            }
            else
            {
                nRecordNo = (uint)((VO.DataServer)oCtrlFile).RecNo;
                this.TextValue = Core.RTrim((string)((VO.DataServer)oCtrlFile).FIELDGET(sCodField));
                if (Core.Instr(cCtrlName, "CONT/EXP"))
                {
                    cProg = (string)((VO.DataServer)oCtrlFile).FIELDGET(FieldNames._fprog);
                }
            }
            // For the control named "CntyPct", the parent is synchronized unless lInit is set;
            // lInit is cleared at the end, so it suppresses only one call.
            if (RT.__StringEquals(cCtrlName, "CntyPct") && !lInit)
            {
                RT.Send(new __Usual(oPControl), "SYNCHRONIZE");
            }
        }
        // Checkbox state depends on this control's code text after either turn, not on the turn
        // that triggered the refresh.
        if (RT.Empty(this.TextValue))
        {
            this.SkipExclBoxes(0);
        }
        else
        {
            this.SkipExclBoxes(1);
        }
        lInit = false;
        return __Usual._NIL;
    }

    /// <summary>
    /// Switches both index orders and the control name, then empties the pair.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cCodOrder", "cDesOrder", "cCtrlName" })]
    public virtual __Usual ResetOrd(params __Usual[] args)
    {
        int nArgs = args != null ? args.Length : 0;
        __Usual cCodOrder = nArgs >= 1 ? args[0] : __Usual._NIL;
        __Usual cDesOrder = nArgs >= 2 ? args[1] : __Usual._NIL;
        __Usual cCtrlName = nArgs >= 3 ? args[2] : __Usual._NIL;

        this.cCodOrder     = (string)cCodOrder;
        // CdxOrder is set before GotoEof and the Buffer assignment, so both use the new code
        // order.
        this.CdxOrder      = cCodOrder;
        this.GotoEof();
        this.cDesOrder     = (string)cDesOrder;
        oDescCtrl.CdxOrder = cDesOrder;
        this.CtrlName      = cCtrlName;
        // Assigning through the Buffer setter instead of TextValue also moves to EOF and disables
        // the checkboxes.
        this.Buffer        = Core.Space(0);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] args)
    {
        base.Show();
        return ((VO.Control)oDescCtrl).Show();
    }

    /// <summary>
    /// An argument of 1 enables whichever checkboxes are assigned; any other value, including NIL,
    /// unchecks and disables them. Unassigned boxes are skipped.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual SkipExclBoxes(params __Usual[] args)
    {
        __Usual nParAct = (args == null || args.Length < 1) ? __Usual._NIL : args[0];

        if (nParAct == 1)
        {
            if (oSkipCBX != null)
            {
                ((VO.Control)oSkipCBX).Enable();
            }
            if (oExclCBX != null)
            {
                ((VO.Control)oExclCBX).Enable();
            }
        }
        else
        {
            if (oSkipCBX != null)
            {
                oSkipCBX.Checked = false;
                ((VO.Control)oSkipCBX).Disable();
            }
            if (oExclCBX != null)
            {
                oExclCBX.Checked = false;
                ((VO.Control)oExclCBX).Disable();
            }
        }
        return __Usual._NIL;
    }
}
