// The check column of the bBrowser grid that AppGlobals uses (CALLDLGS.CS, XAddCheckColumn) and the
// grid library does not hold: a data column with a check mark per record of its server.
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using solreTor.bBrowser;
using RT = XSharp.RT.Functions;

public class bCheckColumn : bDataColumn
{
    protected readonly HashSet<int> aCheckedRecords = new HashSet<int>();
    protected __Usual sCheckField;

    /// <summary>oOwner (the grid), oServer, sField.</summary>
    [ClipperCallingConvention(new string[] { "oOwner", "oServer", "sField" })]
    public bCheckColumn(params __Usual[] args)
    {
        oServer = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) : null;
        sCheckField = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
        cType = "L";
        symViewValueAs = new __Symbol("CHECK");
        iEditStartFlags = 16u | 8u;     // a click or the space turns the check over (where the column is Editable)
    }

    /// <summary>Whether the server's current record is checked (shown as a check); assigned, checks or unchecks it.</summary>
    public override __Usual Value
    {
        get { return Checked; }
        set { if ((bool)value) Check(); else Uncheck(); }
    }

    private int CurrentRecord => oServer == null ? 0 : (int)RT.IVarGet(oServer, "RecNo");

    /// <summary>True when the server's current record is checked.</summary>
    public virtual bool Checked => aCheckedRecords.Contains(CurrentRecord);

    public virtual int CheckedCount => aCheckedRecords.Count;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Check(params __Usual[] args) { aCheckedRecords.Add(CurrentRecord); return __Usual._NIL; }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual Uncheck(params __Usual[] args) { aCheckedRecords.Remove(CurrentRecord); return __Usual._NIL; }

    /// <summary>Checks every record of the server; the current record is kept.</summary>
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CheckAll(params __Usual[] args)
    {
        if (oServer == null) return __Usual._NIL;
        __Usual nRecNo = RT.IVarGet(oServer, "RecNo");
        RT.Send(oServer, "GoTop");
        while (!(bool)RT.IVarGet(oServer, "Eof"))
        {
            aCheckedRecords.Add(CurrentRecord);
            RT.Send(oServer, "Skip", 1);
        }
        RT.Send(oServer, "GoTo", nRecNo);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual UncheckAll(params __Usual[] args) { aCheckedRecords.Clear(); return __Usual._NIL; }
}
