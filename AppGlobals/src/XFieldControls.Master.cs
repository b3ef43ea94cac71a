// The master file fields that the windows of FP2DFM, IxreZo, AlvaFen, GarriVex and SELVEVIK
// declare and no file held, worked out from
// their callers: a file number box (XMasterSLE) over the master file GLOoIVMASTER, by FANO, with
// the contact's name (FLOOKUP) in the linked XLookupCtrl (DescCtrl). Tip is the record type
// (XSayKey: 1 individual, 2 organization, 3 customer, 4 vendor, 5 employee, 6 prospect; blank any),
// which chooses the orders by number and by name. ClientNo sets the number and shows the name.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>File number field over the master file, of the record type Tip, with the name in DescCtrl.</summary>
public class XMasterFieldSLE : XMasterSLE
{
    protected Control oDescPlain;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMasterFieldSLE(params __Usual[] args) : base(args)
    {
        SetUpMaster(" ");
    }

    /// <summary>The master file, its number and name fields, and the orders of record type cTip.</summary>
    protected void SetUpMaster(string cTip)
    {
        oCtrlFile = ZipCodes.Functions.GLOoIVMASTER;
        sAccnoFld = FieldNames._fano;
        sLNameFld = FieldNames._flookup;
        cCtrlName = "MASTER";
        Tip = cTip;
        PControl = new __Usual((object)this);
        CtrlTurn = 1;
        DatField = sAccnoFld;
        TextLimit = 7;
    }

    /// <summary>The record type; assigning it switches the number and name orders (SearchType).</summary>
    public virtual __Usual Tip
    {
        get { return SearchType; }
        set
        {
            // A blank type is kept as one space: the general orders (FILE/NAME).
            string cTip = RT.IsString(value) ? (string)value : "";
            SearchType = cTip.Length == 0 ? " " : cTip;
            CdxOrder = cAccnoOrd;
            if (oLookupCtrl != null)
            {
                oLookupCtrl.CdxOrder = cLNameOrd;
            }
        }
    }

    /// <summary>Sets the number and shows the name; before the name box is linked only the number is set.</summary>
    public override __Usual ClientNo
    {
        get { return base.ClientNo; }
        set
        {
            if (oLookupCtrl == null)
            {
                this.Buffer = value;
                return;
            }
            base.ClientNo = value;
        }
    }

    /// <summary>The number; a window may give it as text (WebImport clears it with "").</summary>
    public override __Usual Buffer
    {
        get { return base.Buffer; }
        set { base.Buffer = RT.IsString(value) ? RT.Val((string)value) : value; }
    }

    /// <summary>The order by name of the record type (e.g. INDNAME).</summary>
    public virtual __Usual LNameOrd
    {
        get { return cLNameOrd; }
    }

    /// <summary>
    /// Links the name box and sets it up for the number shown (MasterNo); a plain edit field
    /// (XDescControl) only shows the name of the number found.
    /// </summary>
    public override __Usual DescCtrl
    {
        get { return oDescPlain != null ? new __Usual((object)oDescPlain) : base.DescCtrl; }
        set
        {
            object o = __Usual.ToObject(value);
            if (!(o is XPacDesc))
            {
                oDescPlain = o as Control;
                if (oDescPlain != null)
                {
                    // 72 wide as MasterNo makes it, the name beside it
                    XCodeDescBox.Link(this, oDescPlain, "master file", 6, 50);
                    this.Buffer = RT.Val((string)this.TextValue);
                }
                return;
            }
            base.DescCtrl = value;
            if (oLookupCtrl != null)
            {
                this.MasterNo(RT.Val((string)this.TextValue));
            }
        }
    }

    [ClipperCallingConvention(new string[] { "nTurn" })]
    public override __Usual RefreshControls(params __Usual[] args)
    {
        // Without a name box only the record number is kept.
        if (oLookupCtrl == null)
        {
            nRecordNo = RT.Empty(this.TextValue) || oCtrlFile == null ? 0u : (uint)oCtrlFile.RecNo;
            if (oDescPlain != null)
            {
                oDescPlain.TextValue = nRecordNo == 0 ? Core.Space(0) : Core.AllTrim((string)oCtrlFile.FIELDGET(sLNameFld));
            }
            return __Usual._NIL;
        }
        return base.RefreshControls(args);
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Hide(params __Usual[] args)
    {
        if (oLookupCtrl == null)
        {
            WinFormsControl.Visible = false;
            oDescPlain?.Hide();
            return __Usual._NIL;
        }
        return base.Hide(args);
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] args)
    {
        if (oLookupCtrl == null)
        {
            if (!WinFormsControl.IsDisposed) WinFormsControl.Visible = true;
            oDescPlain?.Show();
            return __Usual._NIL;
        }
        return base.Show(args);
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Enable(params __Usual[] args)
    {
        if (oLookupCtrl == null)
        {
            if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = true;
            oDescPlain?.Enable();
            return __Usual._NIL;
        }
        return base.Enable(args);
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Disable(params __Usual[] args)
    {
        if (oLookupCtrl == null)
        {
            if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = false;
            oDescPlain?.Disable();
            return __Usual._NIL;
        }
        return base.Disable(args);
    }
}

/// <summary>File number of any record type (Tip chosen by the window: PartnerWindow, MemberWindow, CombineClients …).</summary>
public class XMainSLE : XMasterFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMainSLE(params __Usual[] args) : base(args) { }
}

/// <summary>File number of an individual (Tip "1"): candidate, guarantor, related contact.</summary>
public class XPersonSLE : XMasterFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPersonSLE(params __Usual[] args) : base(args) { SetUpMaster("1"); }
}

/// <summary>File number of an organization or committee (Tip "2").</summary>
public class XOrgSLE : XMasterFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOrgSLE(params __Usual[] args) : base(args) { SetUpMaster("2"); }
}

/// <summary>File number of a vendor (Tip "4").</summary>
public class XVendorSLE : XMasterFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XVendorSLE(params __Usual[] args) : base(args) { SetUpMaster("4"); }
}

/// <summary>
/// The name box of a master file field (its DescCtrl): search by name on the name order, F3 pick
/// list (XPacDesc).
/// </summary>
public class XLookupCtrl : XPacDesc
{
    // XPacDesc has no (oOwner, xID, oPoint, oDimension) constructor, so the control is placed on
    // its owner here the way Control's constructor does it.
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XLookupCtrl(params __Usual[] args) : base()
    {
        int n = args == null ? 0 : args.Length;
        oParent = n >= 1 ? __Usual.ToObject(args[0]) : null;
        oParentWD = oParent;
        if (n >= 2 && RT.IsNumeric(args[1]))
        {
            nControlID = (int)args[1];
        }
        System.Windows.Forms.Control c = WinFormsControl;
        if (n >= 3 && __Usual.ToObject(args[2]) is Point p)
        {
            c.Location = new System.Drawing.Point((int)p.X, (int)p.Y);
        }
        if (n >= 4 && __Usual.ToObject(args[3]) is Dimension d)
        {
            c.Size = new System.Drawing.Size((int)d.Width, (int)d.Height);
        }
        if (oParent is Control pc)
        {
            pc.WinFormsControl.Controls.Add(c);
        }
        else if (oParent is Window pw)
        {
            pw.ClientContainer.Controls.Add(c);
            if (!pw.Controls.Contains(this))
            {
                pw.Controls.Add(this);
            }
        }
    }
}
