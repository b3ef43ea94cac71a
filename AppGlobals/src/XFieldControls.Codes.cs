// The code fields of the program that the windows of AppGlobals, FP2DFM, IxreZo, AlvaFen, GarriVex
// and SELVEVIK declare and no file held, worked
// out from their callers: each one is an XDCodeSLE (code box plus description box, F3 pick list,
// type-ahead search) set up in its constructor for one code table: the file handle the program keeps
// open (GLOoIVCODES0 for COM.KSH and so on), the code and description orders and fields, the name
// and the limits. A window then only links the description box (DescControl) and sets Buffer.
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>Field symbols of the code tables that FieldNames does not hold.</summary>
internal static class XCodeFieldSymbols
{
    internal static readonly __Symbol _fcode = new __Symbol("FCODE");
    internal static readonly __Symbol _fdesc = new __Symbol("FDESC");
    internal static readonly __Symbol _fbatch = new __Symbol("FBATCH");
    internal static readonly __Symbol _f43user = new __Symbol("F43USER");
    internal static readonly __Symbol _f43name = new __Symbol("F43NAME");
}

/// <summary>
/// The description box of a code field when it is a plain edit field (the windows declare their
/// description boxes as XDescControl): shown beside the code box, filled from the record the code
/// box found.
/// </summary>
internal static class XCodeDescBox
{
    /// <summary>Places oDesc right of oCode at the same height, as XDCodeSLE does with its description box.</summary>
    internal static void Link(Control oCode, Control oDesc, string cCtrlDesc, int nCodLimit, int nDesLimit)
    {
        oCode.ToolTipText = "Enter the " + cCtrlDesc + " code.  Hit <F3> to SEARCH.";
        oDesc.ToolTipText = "The " + cCtrlDesc + " description.";
        if (oDesc is Edit oEdit && nDesLimit > 0)
        {
            oEdit.TextLimit = nDesLimit;
        }
        System.Windows.Forms.Control c = oCode.WinFormsControl;
        System.Windows.Forms.Control d = oDesc.WinFormsControl;
        if (nCodLimit > 0)
        {
            c.Width = System.Math.Min(nCodLimit * 12, c.Width);
        }
        if (nDesLimit > 0)
        {
            d.Width = System.Math.Min(d.Width, nDesLimit * 8);
        }
        d.Height = c.Height;
        d.Left = c.Left + c.Width + 4;
        d.Top = c.Top;
        oDesc.SetStyle(65536, true);
        oCode.Show();
        oDesc.Show();
    }
}

/// <summary>
/// Code field over one code table. The subclasses call SetUp in their constructors; a window may
/// still change the orders (CodOrder, DesOrder, ResetOrd) as with an XDCodeSLE. The description box
/// may be an XDCodeBASE (it then searches by description too, as in XDCodeSLE) or a plain edit
/// field, which shows the description of the code found.
/// </summary>
public class XCodeFieldSLE : XDCodeSLE
{
    protected Control oDescPlain;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCodeFieldSLE(params __Usual[] args) : base(args) { }

    /// <summary>Sets the table, the orders and fields of code and description, the limits and the name.</summary>
    protected void SetUp(XUseFile oFile, string cCodOrd, __Symbol sCodFld, string cDesOrd, __Symbol sDesFld, int nCodLen, int nDesLen, string cName, string cDesc)
    {
        oCtrlFile = oFile;
        nCodLimit = nCodLen;
        nDesLimit = nDesLen;
        cCodOrder = cCodOrd;
        // CodField copies the limit and the code order into the base settings and makes this box
        // the parent (turn 1) of the pair.
        CodField = sCodFld;
        cDesOrder = cDesOrd;
        sDesField = sDesFld;
        cCtrlName = cName;
        cCtrlDesc = cDesc;
    }

    public override __Usual CodOrder
    {
        set
        {
            base.CodOrder = value;
            // The code box searches by the code order, so a new one takes effect at once.
            CdxOrder = value;
        }
    }

    public override __Usual DescControl
    {
        set
        {
            object o = __Usual.ToObject(value);
            if (o is XDCodeBASE)
            {
                oDescPlain = null;
                base.DescControl = value;
                return;
            }
            oDescPlain = o as Control;
            if (oDescPlain != null)
            {
                XCodeDescBox.Link(this, oDescPlain, cCtrlDesc, nCodLimit, nDesLimit);
            }
        }
    }

    public override __Usual DescCtrl
    {
        get { return oDescCtrl != null ? new __Usual((object)oDescCtrl) : new __Usual((object)oDescPlain); }
    }

    [ClipperCallingConvention(new string[] { "nTurn" })]
    public override __Usual RefreshControls(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.RefreshControls(args);
        }
        // Only the code box can change the record when the description box is a plain field.
        cProg = Core.Space(0);
        string cDescText = Core.Space(0);
        if (RT.Empty(this.TextValue) || oCtrlFile == null)
        {
            nRecordNo = 0;
        }
        else
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            cDescText = Core.RTrim((string)oCtrlFile.FIELDGET(sDesField));
            if (Core.Instr(cCtrlName, "CONT/EXP"))
            {
                cProg = (string)oCtrlFile.FIELDGET(FieldNames._fprog);
            }
        }
        if (oDescPlain != null)
        {
            oDescPlain.TextValue = cDescText;
        }
        this.SkipExclBoxes(RT.Empty(this.TextValue) ? 0 : 1);
        lInit = false;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "cCodOrder", "cDesOrder", "cCtrlName" })]
    public override __Usual ResetOrd(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.ResetOrd(args);
        }
        int nArgs = args != null ? args.Length : 0;
        cCodOrder = nArgs >= 1 ? (string)args[0] : "";
        CdxOrder = cCodOrder;
        GotoEof();
        cDesOrder = nArgs >= 2 ? (string)args[1] : "";
        CtrlName = nArgs >= 3 ? args[2] : __Usual._NIL;
        this.Buffer = Core.Space(0);
        return __Usual._NIL;
    }

    // A plain description box goes with the code box; the VO control action is the window
    // control's own (as Control does it).
    [ClipperCallingConvention(new string[] { })]
    public override __Usual Disable(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Disable(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = false;
        oDescPlain?.Disable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Enable(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Enable(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = true;
        oDescPlain?.Enable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Hide(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Hide(args);
        }
        WinFormsControl.Visible = false;
        oDescPlain?.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Show(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Visible = true;
        oDescPlain?.Show();
        return __Usual._NIL;
    }
}

/// <summary>Code of one type of the code file COM.KSH (FTYPE), searched by its own orders, e.g. ContCode/ContDesc.</summary>
public class XComCodeSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XComCodeSLE(params __Usual[] args) : base(args) { }

    /// <summary>cOrders is the order prefix of the type (e.g. "Cont" gives ContCode and ContDesc).</summary>
    protected void SetUpCom(string cOrders, string cName, string cDesc)
    {
        SetUp(ZipCodes.Functions.GLOoIVCODES0, cOrders + "Code", XCodeFieldSymbols._fcode, cOrders + "Desc", XCodeFieldSymbols._fdesc, 10, 40, cName, cDesc);
    }
}

/// <summary>Receipt (contribution) code: COM type C; its program code (FPROG) is ProgCode.</summary>
public class XDonorSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDonorSLE(params __Usual[] args) : base(args) { SetUpCom("Cont", "CONT", "Receipt"); }
}

/// <summary>Expense code: COM type E; its program code (FPROG) is ProgCode.</summary>
public class XExpenseSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XExpenseSLE(params __Usual[] args) : base(args) { SetUpCom("Exp", "EXP", "Expense"); }
}

/// <summary>Item code: COM type F.</summary>
public class XItemSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XItemSLE(params __Usual[] args) : base(args) { SetUpCom("Item", "ITEM", "Item"); }
}

/// <summary>
/// Code of any type of COM.KSH: the windows choose the type with ResetOrd or CodOrder/DesOrder
/// (SimpleCodeWindow, GroupCodeWindow, CodeChangeWindow …); until then the list codes (type G).
/// </summary>
public class XCodesSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCodesSLE(params __Usual[] args) : base(args) { SetUpCom("List", "LIST", "List"); }
}

/// <summary>Merge format (structure) code: COM type K.</summary>
public class XMergeStructSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XMergeStructSLE(params __Usual[] args) : base(args) { SetUpCom("Struct", "STRUCT", "Merge Format"); }
}

/// <summary>Letter code: COM type L.</summary>
public class XLetterSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XLetterSLE(params __Usual[] args) : base(args) { SetUpCom("Letr", "LETR", "Letter"); }
}

/// <summary>No-mail code: COM type N.</summary>
public class XNoMailSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XNoMailSLE(params __Usual[] args) : base(args) { SetUpCom("NoMail", "NOMAIL", "No Mail"); }
}

/// <summary>No-mail code of a contact's own record (TabMas1, ADD_DEL): COM type N.</summary>
public class XSNoMailSLE : XNoMailSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSNoMailSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Occupation code: COM type O.</summary>
public class XOccuSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOccuSLE(params __Usual[] args) : base(args) { SetUpCom("Occu", "OCCU", "Occupation"); }
}

/// <summary>Group code: COM type T.</summary>
public class XGroupSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGroupSLE(params __Usual[] args) : base(args) { SetUpCom("Group", "GROUP", "Group"); }
}

/// <summary>Contact (voter) code: COM type V.</summary>
public class XContactSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XContactSLE(params __Usual[] args) : base(args) { SetUpCom("Votr", "VOTR", "Contact"); }
}

/// <summary>Worker code: COM type W.</summary>
public class XWorkerSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XWorkerSLE(params __Usual[] args) : base(args) { SetUpCom("Work", "WORK", "Worker"); }
}

/// <summary>Nixie (undeliverable) code: COM type X.</summary>
public class XNixieSLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XNixieSLE(params __Usual[] args) : base(args) { SetUpCom("Nixie", "NIXIE", "Nixie"); }
}

/// <summary>Nixie code of a contact's own record (TabMas1, ADD_DEL): COM type X.</summary>
public class XSNixieSLE : XNixieSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XSNixieSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Party code: COM type Y.</summary>
public class XPartySLE : XComCodeSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPartySLE(params __Usual[] args) : base(args) { SetUpCom("Party", "PARTY", "Party"); }
}

/// <summary>Category code: CPG.KSH type C (the committee code file, CatCode/CatDesc).</summary>
public class XCategorySLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCategorySLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.CommitteeCodeFile, "CatCode", XCodeFieldSymbols._fcode, "CatDesc", XCodeFieldSymbols._fdesc, 10, 40, "CAT", "Category");
    }
}

/// <summary>Program year (PGYR) code: CPG.KSH type P (PGYRCode/PGYRDesc).</summary>
public class XPGYRSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPGYRSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.PgyrFile, "PGYRCode", XCodeFieldSymbols._fcode, "PGYRDesc", XCodeFieldSymbols._fdesc, 10, 40, "PGYR", "PGYR");
    }
}

/// <summary>Account code of the chart of accounts GLA.KSH (CODE/DESC).</summary>
public class XGLAcctSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLAcctSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVGLACCT, "CODE", XCodeFieldSymbols._fcode, "DESC", XCodeFieldSymbols._fdesc, 10, 40, "GLACCT", "Account");
    }
}

/// <summary>Checking (bank) account of GLA.KSH: CheckCode; the windows may choose CashCode.</summary>
public class XGLCheckSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLCheckSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVGLACCT, "CheckCode", XCodeFieldSymbols._fcode, "DESC", XCodeFieldSymbols._fdesc, 10, 40, "GLCHECK", "Checking Account");
    }
}

/// <summary>Default account of an expense or receipt code (ExpdCodeWindow): GLA.KSH, CODE/DESC.</summary>
public class XGLExpSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGLExpSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVGLACCT, "CODE", XCodeFieldSymbols._fcode, "DESC", XCodeFieldSymbols._fdesc, 10, 40, "GLEXP", "Account");
    }
}

/// <summary>Location code: LOC.KSH (CODE/DESC); IvServer is positioned on the location for its address fields.</summary>
public class XLocationSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XLocationSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVLOCKSH, "CODE", XCodeFieldSymbols._fcode, "DESC", XCodeFieldSymbols._fdesc, 10, 40, "LOC", ZipCodes.Functions.GLOcLOCLABEL);
    }
}

/// <summary>County code: COUNTY.KSH (CODE/DESC, three-letter codes).</summary>
public class XCountySLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCountySLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVCOUNTY, "CODE", XCodeFieldSymbols._fcode, "DESC", XCodeFieldSymbols._fdesc, 3, 30, "COUNTY", "County");
    }
}

/// <summary>Operator (user) id: IVOPERID.KSH (USER/NAME), F43USER with the name F43NAME.</summary>
public class XOperatorSLE : XCodeFieldSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XOperatorSLE(params __Usual[] args) : base(args)
    {
        SetUp(ZipCodes.Functions.GLOoIVOPERID, "USER", XCodeFieldSymbols._f43user, "NAME", XCodeFieldSymbols._f43name, 10, 30, "OPERATOR", "Operator");
    }
}

/// <summary>
/// Batch number of BATCH.KSH (orders BATCH/DESC): a number field (XDNumberSLE) whose DepositDate is
/// the batch's deposit date (FBDATE).
/// </summary>
public class XBatchSLE : XDNumberSLE
{
    protected Control oDescPlain;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XBatchSLE(params __Usual[] args) : base(args)
    {
        oCtrlFile = ZipCodes.Functions.GLOoIVBATCH;
        nCodLimit = 7;
        nDesLimit = 40;
        cCodOrder = "BATCH";
        CodField = XCodeFieldSymbols._fbatch;
        cDesOrder = "DESC";
        sDesField = XCodeFieldSymbols._fdesc;
        cCtrlName = "BATCH";
        cCtrlDesc = "Batch";
    }

    public override __Usual DescControl
    {
        set
        {
            object o = __Usual.ToObject(value);
            if (o is XDCodeBASE)
            {
                oDescPlain = null;
                base.DescControl = value;
                return;
            }
            oDescPlain = o as Control;
            if (oDescPlain != null)
            {
                XCodeDescBox.Link(this, oDescPlain, cCtrlDesc, nCodLimit, nDesLimit);
            }
        }
    }

    public override __Usual DescCtrl
    {
        get { return oDescCtrl != null ? new __Usual((object)oDescCtrl) : new __Usual((object)oDescPlain); }
    }

    [ClipperCallingConvention(new string[] { "nTurn" })]
    public override __Usual RefreshControls(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.RefreshControls(args);
        }
        dDeposit = RT.CToD(Core.Space(10));
        string cDescText = Core.Space(0);
        if (RT.Empty(this.TextValue) || oCtrlFile == null)
        {
            nRecordNo = 0;
        }
        else
        {
            nRecordNo = (uint)oCtrlFile.RecNo;
            cDescText = Core.RTrim((string)oCtrlFile.FIELDGET(sDesField));
            dDeposit = (__Date)oCtrlFile.FIELDGET(FieldNames._fbdate);
        }
        if (oDescPlain != null)
        {
            oDescPlain.TextValue = cDescText;
        }
        lInit = false;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Disable(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Disable(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = false;
        oDescPlain?.Disable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Enable(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Enable(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Enabled = true;
        oDescPlain?.Enable();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Hide(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Hide(args);
        }
        WinFormsControl.Visible = false;
        oDescPlain?.Hide();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Show(params __Usual[] args)
    {
        if (oDescCtrl != null)
        {
            return base.Show(args);
        }
        if (!WinFormsControl.IsDisposed) WinFormsControl.Visible = true;
        oDescPlain?.Show();
        return __Usual._NIL;
    }
}
