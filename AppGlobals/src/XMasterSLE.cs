/*
 * Pairs a numeric account-number edit control with a description control (oLookupCtrl) that share
 * one data server, oCtrlFile. SearchType picks the index orders used to look up by number and by
 * name. MasterNo then sets up both controls, places the description beside this one and loads the
 * starting value through Buffer. Buffer and IvServer seek the typed number in the number order and
 * then restore whatever order the server had before. RefreshControls copies the server's current
 * record into one side, and Show, Hide, Enable and Disable apply to both controls.
 */
using XSharp;
using ZipCodes;
using XSharp.Internal;

public class XMasterSLE : XMasterACC
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMasterSLE(params XSharp.__Usual[] args) : base(args) { }

    /// <summary>
    /// The paired description control. It must be assigned through DescCtrl before MasterNo,
    /// RefreshControls(1), Show, Hide, Enable or Disable are called, because they all dereference
    /// it.
    /// </summary>
    protected XPacDesc oLookupCtrl;
    /// <summary>
    /// The raw type code last given to SearchType, which the getter returns unchanged.
    /// </summary>
    protected string TipText;

    public virtual __Usual DescCtrl
    {
        get
        {
            return new __Usual((object)oLookupCtrl);
        }
        set
        {
            // The cast throws if the value is not an XPacDesc.
            oLookupCtrl = (XPacDesc)__Usual.ToObject(value);
        }
    }

    public override __Usual ClientNo
    {
        get
        {
            // Converts the typed text to a number, so "1042" gives 1042.
            return XSharp.RT.Functions.Val((string)this.TextValue);
        }
        set
        {
            __Usual cValue = value;
            // The setter does more than store a number: MasterNo also resets the setup of both
            // controls before it loads the value.
            this.MasterNo(cValue);
        }
    }

    public virtual __Usual SearchType
    {
        get
        {
            return TipText;
        }
        set
        {
            __Usual cType = value;
            // True when cType occurs inside "1I", such as "1" or "I". In that case GLOlSEARCHCODED
            // picks between the coded and plain individual orders.
            if (XSharp.Core.Functions.Instr((string)cType, "1I"))
            {
                if (ZipCodes.Functions.GLOlSEARCHCODED)
                {
                    cAccnoOrd = "CODE1FILE";
                    cLNameOrd = "CODE1NAME";
                }
                else
                {
                    cAccnoOrd = "INDFILE";
                    cLNameOrd = "INDNAME";
                }
            }
            else
            {
                // Codes 2 to 6 pick the organisation, customer, vendor, employee and prospect
                // orders, and any other code falls through to the general orders.
                if (__Usual.__InexactEquals(cType, "2"))
                {
                    cAccnoOrd = "ORGFILE";
                    cLNameOrd = "ORGNAME";
                }
                else if (__Usual.__InexactEquals(cType, "3"))
                {
                    cAccnoOrd = "CUSTFILE";
                    cLNameOrd = "CUSTNAME";
                }
                else if (__Usual.__InexactEquals(cType, "4"))
                {
                    cAccnoOrd = "VENDFILE";
                    cLNameOrd = "VENDNAME";
                }
                else if (__Usual.__InexactEquals(cType, "5"))
                {
                    cAccnoOrd = "EMPFILE";
                    cLNameOrd = "EMPNAME";
                }
                else if (__Usual.__InexactEquals(cType, "6"))
                {
                    cAccnoOrd = "PROSFILE";
                    cLNameOrd = "PROSNAME";
                }
                else
                {
                    if (ZipCodes.Functions.GLOlSEARCHCODED)
                    {
                        cAccnoOrd = "CODEFILE";
                        cLNameOrd = "CODENAME";
                    }
                    else
                    {
                        cAccnoOrd = "FILE";
                        cLNameOrd = "NAME";
                    }
                }
            }
            // SearchType must run before MasterNo, because MasterNo copies cAccnoOrd and cLNameOrd
            // into the two controls.
            TipText = (string)cType;
        }
    }

    public override __Usual Buffer
    {
        get
        {
            string cIdxOrd;
            int nClntNo;

            // Empty text gives 0 and sends the server to end of file.
            if (XSharp.RT.Functions.Empty(this.TextValue))
            {
                this.GotoEof();
                nClntNo = 0;
            }
            else
            {
                cIdxOrd = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                oCtrlFile.Seek(XSharp.RT.Functions.Val((string)this.TextValue), false, false);
                nRecordNo = (uint)oCtrlFile.RecNo;
                nClntNo = (int)oCtrlFile.FIELDGET(sDatField);
                oCtrlFile.SetOrder(cIdxOrd);
            }

            return nClntNo;
        }
        set
        {
            __Usual cAccno = value;
            string cIdxOrd;

            // The text is cleared first, so a failed seek or a closed server leaves the control
            // empty.
            this.TextValue = XSharp.Core.Functions.Space(0);
            if (oCtrlFile != null && !(bool)oCtrlFile.Closed)
            {
                cIdxOrd = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                // Zero or negative numbers are not looked up. A value of 1042 that is found shows
                // as "1042".
                if (cAccno > 0 && (bool)oCtrlFile.Seek(cAccno, false, false))
                {
                    this.TextValue = XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oCtrlFile.FIELDGET(sDatField)));
                    nRecordNo = (uint)oCtrlFile.RecNo;
                }
                else
                {
                    this.GotoEof();
                }
                oCtrlFile.SetOrder(cIdxOrd);
                this.SYNCHRONIZE();
            }
            // Collapses the selection to position 0.
            this.Selection = new __Usual((object)new VO.Selection(0, 0));
        }
    }

    [ClipperCallingConvention(new string[] { "nTurn" })]
    public virtual __Usual RefreshControls(params __Usual[] args)
    {
        // With no argument nTurn is NIL, neither branch runs, and the call does nothing.
        __Usual nTurn = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        // Turn 1 fills the description from the current record's name field and adds a marker when
        // lDeceasedFlag is set and _fmail equals "NXD  ".
        if (__Usual.__InexactEquals(nTurn, 1))
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            oLookupCtrl.TextValue = XSharp.Core.Functions.AllTrim((string)oCtrlFile.FIELDGET(sLNameFld));
            if (lDeceasedFlag && __Usual.__InexactEquals(oCtrlFile.FIELDGET(FieldNames._fmail), "NXD  "))
            {
                oLookupCtrl.TextValue += " *DECEASED*";
            }
            // An empty number clears the record number and the description, overriding what was
            // written just above.
            if (XSharp.RT.Functions.Empty(this.TextValue))
            {
                nRecordNo = 0;
                oLookupCtrl.TextValue = XSharp.Core.Functions.Space(0);
            }
        }

        if (__Usual.__InexactEquals(nTurn, 2))
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            // Turn 2 fills the number text from the current record, and an account number of 0 is
            // shown as empty text.
            this.TextValue = __Usual.__InexactEquals(oCtrlFile.FIELDGET(sAccnoFld), 0) ? XSharp.Core.Functions.Space(0) : XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(oCtrlFile.FIELDGET(sAccnoFld)));
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nValue" })]
    public virtual __Usual MasterNo(params __Usual[] args)
    {
        __Usual nValue = (args != null && args.Length >= 1) ? args[0] : __Usual._NIL;

        this.PControl = new __Usual((object)this);
        // This control is turn 1 (the number, searched in cAccnoOrd, 7 characters wide) and the
        // description is turn 2 (the name, searched in cLNameOrd, 50 characters wide).
        this.CtrlTurn = 1;
        this.CdxOrder = cAccnoOrd;
        this.DatField = sAccnoFld;
        this.TextLimit = 7;

        oLookupCtrl.PControl = new __Usual((object)this);
        oLookupCtrl.CtrlTurn = 2;
        oLookupCtrl.IvServer = new __Usual((object)oCtrlFile);
        oLookupCtrl.CdxOrder = cLNameOrd;
        oLookupCtrl.CtrlName = cCtrlName;
        oLookupCtrl.DatField = sLNameFld;
        oLookupCtrl.TextLimit = 50;

        // Fixes this control at 72 wide and keeps its height. The description starts 72 to the
        // right at the same Y, so an origin X of 10 puts it at 82.
        this.Size = new __Usual((object)new VO.Dimension(72, XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Size), "Height")));
        oLookupCtrl.Origin = new __Usual((object)new VO.Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Origin), "X") + 72, XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Origin), "Y")));
        oLookupCtrl.SetStyle(65536, true);
        this.Show();
        // Runs last, so the seek inside Buffer uses the order and field settings made above.
        this.Buffer = nValue;

        return __Usual._NIL;
    }

    public virtual __Usual IvServer
    {
        get
        {
            string cIdxOrd;
            uint nCurrRec;

            // Empty text or no remembered record sends the server to end of file.
            if (XSharp.RT.Functions.Empty(this.TextValue) || nRecordNo == 0)
            {
                this.GotoEof();
            }
            else
            {
                // The current record and order are saved so that after the seek refreshes
                // nRecordNo the caller gets the server back where it was.
                nCurrRec = (uint)oCtrlFile.RecNo;
                cIdxOrd = (string)oCtrlFile.OrderInfo(XSharp.RT.Functions.DBOI_NAME);
                oCtrlFile.SetOrder(cCdxOrder);
                if ((bool)oCtrlFile.Seek(XSharp.RT.Functions.Val((string)this.TextValue), false, false))
                {
                    nRecordNo = (uint)oCtrlFile.RecNo;
                }
                else
                {
                    nRecordNo = 0;
                }
                oCtrlFile.SetOrder(cIdxOrd);
                oCtrlFile.GoTo(nCurrRec);
            }

            return new __Usual((object)oCtrlFile);
        }
    }

    /// <summary>
    /// Show, Hide, Enable and Disable first run the base behaviour and then repeat it on the
    /// description control.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual Hide(params __Usual[] args)
    {
        base.Hide();
        oLookupCtrl.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] args)
    {
        base.Show();
        oLookupCtrl.Show();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Enable(params __Usual[] args)
    {
        base.Enable();
        oLookupCtrl.Enable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Disable(params __Usual[] args)
    {
        base.Disable();
        oLookupCtrl.Disable();
        return __Usual._NIL;
    }
}
