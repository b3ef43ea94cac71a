// The X… controls that the windows of every part declare and no file held, worked out from their
// callers: a number in the name is the font size in points, Bold a bold font.
using System;
using XSharp;
using XSharp.Internal;
using VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>Sets the font of a control's window: a size in points (0 keeps the size) and bold.</summary>
internal static class XControlFont
{
    internal static void Apply(Control oControl, float nSize, bool lBold)
    {
        System.Windows.Forms.Control c = oControl.WinFormsControl;
        System.Drawing.Font f = c.Font;
        c.Font = new System.Drawing.Font(f.FontFamily, nSize > 0 ? nSize : f.SizeInPoints, lBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
    }
}

/// <summary>Edit field for plain text.</summary>
public class XTextSLE : XSingleLineEdit
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XTextSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Edit field for a number: Buffer reads the text as a number and shows a number by its Picture.</summary>
public class XNumberSLE : XSingleLineEdit
{
    protected string cPicture = "";

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XNumberSLE(params __Usual[] args) : base(args) { }

    public virtual __Usual Picture
    {
        get { return cPicture; }
        set { cPicture = RT.IsString(value) ? (string)value : ""; }
    }

    public override __Usual Buffer
    {
        get { return RT.Val(Core.AllTrim((string)this.TextValue)); }
        set
        {
            if (RT.IsNumeric(value))
            {
                this.TextValue = Core.AllTrim(cPicture.Length == 0 ? (string)RT.AsString(value) : (string)RT.Transform(value, cPicture));
            }
            else
            {
                this.TextValue = RT.IsNil(value) ? "" : (string)RT.AsString(value);
            }
        }
    }
}

/// <summary>Edit field that shows the description of a code (the partner of an XListSLE).</summary>
public class XDescControl : XSingleLineEdit
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDescControl(params __Usual[] args) : base(args) { }

    public virtual __Usual Editable
    {
        get { return !this.ReadOnly; }
        set { this.ReadOnly = !(bool)value; }
    }
}

/// <summary>Edit field whose value is one entry of TheArray; ArrayIdx is its 1-based place there (0 none), RefArray the codes that go with the entries.</summary>
public class XArraySLE : XSingleLineEdit
{
    protected __Array aTheArray = new __Array(new __Usual[0]);
    protected __Array aRefArray = new __Array(new __Usual[0]);
    protected bool lOverWrite;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XArraySLE(params __Usual[] args) : base(args) { }

    public virtual __Usual TheArray
    {
        get { return aTheArray; }
        set { aTheArray = RT.IsArray(value) ? (__Array)value : new __Array(new __Usual[0]); }
    }

    public virtual __Usual RefArray
    {
        get { return aRefArray; }
        set { aRefArray = RT.IsArray(value) ? (__Array)value : new __Array(new __Usual[0]); }
    }

    public virtual __Usual ArrayIdx
    {
        get
        {
            string cText = Core.Upper(Core.AllTrim((string)this.TextValue));
            for (int i = 1; i <= (int)RT.ALen(aTheArray); i++)
            {
                if (Core.Upper(Core.AllTrim((string)RT.AsString(aTheArray[i - 1]))) == cText)
                {
                    return i;
                }
            }
            return 0;
        }
        set
        {
            int n = (int)value;
            this.TextValue = n >= 1 && n <= (int)RT.ALen(aTheArray) ? Core.AllTrim((string)RT.AsString(aTheArray[n - 1])) : "";
        }
    }

    public virtual __Usual Editable
    {
        get { return !this.ReadOnly; }
        set { this.ReadOnly = !(bool)value; }
    }

    public virtual __Usual OverWrite
    {
        get { return lOverWrite; }
        set { lOverWrite = (bool)value; }
    }

    /// <summary>Up and Down show the entry of TheArray before or after the one shown (the first when none is), as the fields' help says.</summary>
    [ClipperCallingConvention(new string[] { "oKeyEvent" })]
    public override __Usual KeyDown(params __Usual[] args)
    {
        __Usual oKeyEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        int nKey = (int)RT.IVarGet(__Usual.ToObject(oKeyEvent), "KeyCode");
        if ((nKey == 38 || nKey == 40) && (int)RT.ALen(aTheArray) > 0)   // VK_UP, VK_DOWN
        {
            this.ArrayIdx = Math.Max(1, Math.Min((int)RT.ALen(aTheArray), (int)this.ArrayIdx + (nKey == 40 ? 1 : -1)));
        }
        return base.KeyDown(oKeyEvent);
    }
}

/// <summary>
/// Code field over the code file COM.KSH, an XCodesSLE: the window chooses the type of code by its
/// orders (CodOrder/CodField, DesOrder/DesField); the description is shown in DescControl.
/// </summary>
public class XListSLE : XCodesSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XListSLE(params __Usual[] args) : base(args) { }
}

/// <summary>Edit field for a two letter state code.</summary>
public class XStateSLE : XTextSLE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XStateSLE(params __Usual[] args) : base(args) { }

    public override __Usual Buffer
    {
        get { return Core.Upper((string)this.TextValue); }
        set { this.TextValue = Core.Upper(RT.IsString(value) ? (string)value : ""); }
    }
}

/// <summary>
/// Edit field for a state name, looked up in RefArray (StateArr: { abbreviation, upper-case
/// name } rows): ArrayIdx is the 1-based row whose name the text begins with (0: none).
/// </summary>
public class XStateNameSLE : XTextSLE
{
    protected __Array aRefArray;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XStateNameSLE(params __Usual[] args) : base(args) { aRefArray = ZipCodes.Functions.StateArr(); }

    public virtual __Usual RefArray
    {
        get { return aRefArray; }
        set { aRefArray = (__Array)value; }
    }

    public virtual int ArrayIdx
    {
        get
        {
            string cText = Core.Upper(Core.AllTrim(RT.AsString(this.CurrentText)));
            for (int i = 1; cText.Length > 0 && i <= (int)RT.ALen(aRefArray); i++)
            {
                if (((string)aRefArray[i - 1, 1]).StartsWith(cText)) return i;
            }
            return 0;
        }
    }

    /// <summary>Shows the name of the row whose column nColumn (1-based) holds uValue.</summary>
    public virtual __Usual Ref2Buffer(__Usual uValue, int nColumn)
    {
        for (int i = 1; i <= (int)RT.ALen(aRefArray); i++)
        {
            if (__Usual.__InexactEquals(aRefArray[i - 1, nColumn - 1], uValue))
            {
                this.CurrentText = aRefArray[i - 1, 1];
                return true;
            }
        }
        return false;
    }
}

/// <summary>Edit field for a ward within County.</summary>
public class XWardSLE : XTextSLE
{
    protected string cCounty = "";

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XWardSLE(params __Usual[] args) : base(args) { }

    protected object oPrecinctSLE;

    public virtual __Usual County { get { return cCounty; } set { cCounty = (string)value; } }
    public virtual __Usual PrecinctSLE { get { return new __Usual(oPrecinctSLE); } set { oPrecinctSLE = __Usual.ToObject(value); } }
}

/// <summary>Edit field for a precinct within County.</summary>
public class XPrecinctSLE : XTextSLE
{
    protected string cCounty = "";

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPrecinctSLE(params __Usual[] args) : base(args) { }

    public virtual __Usual County { get { return cCounty; } set { cCounty = (string)value; } }
}

/// <summary>Edit field for a county, linked to the fields of its description, municipality, ward and precinct.</summary>
public class XCntyPctSLE : XTextSLE
{
    protected object oDescControl;
    protected object oMunySLE;
    protected object oWardSLE;
    protected object oPrecinctSLE;

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCntyPctSLE(params __Usual[] args) : base(args) { }

    public virtual __Usual DescControl { get { return new __Usual(oDescControl); } set { oDescControl = __Usual.ToObject(value); } }
    public virtual __Usual MunySLE { get { return new __Usual(oMunySLE); } set { oMunySLE = __Usual.ToObject(value); } }
    public virtual __Usual WardSLE { get { return new __Usual(oWardSLE); } set { oWardSLE = __Usual.ToObject(value); } }
    public virtual __Usual PrecinctSLE { get { return new __Usual(oPrecinctSLE); } set { oPrecinctSLE = __Usual.ToObject(value); } }
}

/// <summary>Street field over the street file, the base of the house number, street type and direction fields of an XStreetCodeSLE.</summary>
public class XStreetCodeLFN : ZipCodes.XCodeBASE
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XStreetCodeLFN(params __Usual[] args) : base(args) { }
}

/// <summary>Street type field of an XStreetCodeSLE.</summary>
public class XStrTypeControl : XStreetCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XStrTypeControl(params __Usual[] args) : base(args) { }
}

/// <summary>Direction before the street name, field of an XStreetCodeSLE.</summary>
public class XPreDirControl : XStreetCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPreDirControl(params __Usual[] args) : base(args) { }
}

/// <summary>Direction after the street name, field of an XStreetCodeSLE.</summary>
public class XPostDirControl : XStreetCodeLFN
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPostDirControl(params __Usual[] args) : base(args) { }
}

public class XFixedText10 : XFixedText
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XFixedText10(params __Usual[] args) : base(args) { XControlFont.Apply(this, 10, false); }
}

public class XFixedTextBold : XFixedText
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XFixedTextBold(params __Usual[] args) : base(args) { XControlFont.Apply(this, 0, true); }
}

public class XFixedText10Bold : XFixedText
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XFixedText10Bold(params __Usual[] args) : base(args) { XControlFont.Apply(this, 10, true); }
}

/// <summary>The help line of a window: the fields write their hint into its Buffer.</summary>
public class XHelpText : XFixedText
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XHelpText(params __Usual[] args) : base(args) { }
}

public class XPushButton10 : XPushButton
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPushButton10(params __Usual[] args) : base(args) { XControlFont.Apply(this, 10, false); }
}

public class XPushButtonBold : XPushButton
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XPushButtonBold(params __Usual[] args) : base(args) { XControlFont.Apply(this, 0, true); }
}

public class XCheckBox10 : XCheckBox
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCheckBox10(params __Usual[] args) : base(args) { XControlFont.Apply(this, 10, false); }
}

public class XCheckBoxBold : XCheckBox
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCheckBoxBold(params __Usual[] args) : base(args) { XControlFont.Apply(this, 0, true); }
}

public class XCheckBox10Bold : XCheckBox
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XCheckBox10Bold(params __Usual[] args) : base(args) { XControlFont.Apply(this, 10, true); }
}

public class XGroupBox : GroupBox
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XGroupBox(params __Usual[] args) : base(args) { }
}

public class XRadioButtonGroup : RadioButtonGroup
{
    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XRadioButtonGroup(params __Usual[] args) : base(args) { }
}

/// <summary>
/// Read-only view of a report: FormatArray holds its lines; Navigate moves to a page, FindText
/// selects the next place of a text, NewSize fits the view to its owner.
/// </summary>
public class XDisplayReportControl : XMultiLineEdit
{
    private const int LinesPerPage = 60;
    protected __Array aFormatArray = new __Array(new __Usual[0]);

    [ClipperCallingConvention(new string[] { "oOwner", "xID", "oPoint", "oDimension" })]
    public XDisplayReportControl(params __Usual[] args) : base(args)
    {
        this.ReadOnly = true;
        // The printout is a page of character cells: its columns line up in a fixed-pitch font,
        // and each of its lines stays one line, scrolled across where it is wider than the view.
        this.WinFormsControl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f);
        ((System.Windows.Forms.TextBox)this.WinFormsControl).WordWrap = false;
        ((System.Windows.Forms.TextBox)this.WinFormsControl).ScrollBars = System.Windows.Forms.ScrollBars.Both;
    }

    public virtual __Usual FormatArray
    {
        get { return aFormatArray; }
        set
        {
            aFormatArray = RT.IsArray(value) ? (__Array)value : new __Array(new __Usual[0]);
            var sb = new System.Text.StringBuilder();
            for (int i = 1; i <= (int)RT.ALen(aFormatArray); i++)
            {
                __Usual uLine = aFormatArray[i - 1];
                sb.Append(RT.IsArray(uLine) ? (string)RT.AsString(((__Array)uLine)[0]) : (string)RT.AsString(uLine)).Append("\r\n");
            }
            this.TextValue = sb.ToString();
        }
    }

    /// <summary>nMode 0 goes to page nPage (1 the first), any other mode to the end.</summary>
    [ClipperCallingConvention(new string[] { "nMode", "nPage" })]
    public virtual __Usual Navigate(params __Usual[] args)
    {
        int nMode = args != null && args.Length >= 1 && RT.IsNumeric(args[0]) ? (int)args[0] : 0;
        int nPage = args != null && args.Length >= 2 && RT.IsNumeric(args[1]) ? (int)args[1] : 1;
        if (this.WinFormsControl is System.Windows.Forms.TextBoxBase t)
        {
            int nLine = nMode == 0 ? Math.Max(0, (nPage - 1) * LinesPerPage) : Math.Max(0, t.Lines.Length - 1);
            int nStart = nLine < t.Lines.Length ? t.GetFirstCharIndexFromLine(nLine) : t.TextLength;
            t.Select(Math.Max(0, nStart), 0);
            t.ScrollToCaret();
        }
        return __Usual._NIL;
    }

    /// <summary>Selects the next place of cText after the caret (case ignored); true when found.</summary>
    [ClipperCallingConvention(new string[] { "cText" })]
    public virtual __Usual FindText(params __Usual[] args)
    {
        string cText = args != null && args.Length >= 1 && RT.IsString(args[0]) ? (string)args[0] : "";
        if (cText.Length == 0 || !(this.WinFormsControl is System.Windows.Forms.TextBoxBase t))
        {
            return false;
        }
        int nFrom = Math.Min(t.TextLength, t.SelectionStart + t.SelectionLength);
        int nAt = t.Text.IndexOf(cText, nFrom, StringComparison.OrdinalIgnoreCase);
        if (nAt < 0)
        {
            nAt = t.Text.IndexOf(cText, 0, StringComparison.OrdinalIgnoreCase);
        }
        if (nAt < 0)
        {
            return false;
        }
        t.Select(nAt, cText.Length);
        t.ScrollToCaret();
        return true;
    }

    /// <summary>Fits the view to the client area of its owner, below its top edge.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NewSize(params __Usual[] args)
    {
        System.Windows.Forms.Control c = this.WinFormsControl;
        if (c.Parent != null)
        {
            c.Size = new System.Drawing.Size(Math.Max(0, c.Parent.ClientSize.Width - c.Left), Math.Max(0, c.Parent.ClientSize.Height - c.Top));
        }
        return __Usual._NIL;
    }
}
