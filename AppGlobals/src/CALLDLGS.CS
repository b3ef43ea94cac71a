using XSharp;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

public partial class MergeParamDiag : XDialogWindow
{
    protected bBrowser oDCbMergeFields;
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancel;
    protected XCheckBox10Bold DefaultCheckBox;
    protected XCheckBox10 oDCSelectAllCBX;
    protected XCheckBox10 DeselectAllCheckBox;
    protected XHelpText HelpText;
    protected XFixedText10 oDCFieldCountFx;
    protected XFixedText10 oDCFxFieldCount;

    protected bCheckColumn oCheckColumn;
    protected int nFieldCount;
    protected XComboBox oSortCMB;

    public virtual __Usual SortCMB
    {
        set { oSortCMB = (XComboBox)__Usual.ToObject(value); }
    }

    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        aDataArray = RT.AClone(ZipCodes.Functions.XMergeFields());
        bArrayServer oBrwSrv = new bArrayServer(aStructure, aDataArray);
        if (oBrwSrv.Used)
        {
            oDCbMergeFields.Editable = true;
            oDCbMergeFields.CaptionHeight = 18;

            ((bTextStyle)oDCbMergeFields.CaptionView).Alignment = 2;
            ((bTextStyle)oDCbMergeFields.CaptionView).Alignment = 768;

            // achtergrond goed zetten
            oDCbMergeFields.Grid = new bGrid(3);
            oDCbMergeFields.Grid.Foreground = new Color(192, 192, 192);
            oDCbMergeFields.Grid.BackgroundList.Add(new __Usual(new Brush(4)));
            oDCbMergeFields.Grid.BackgroundList.Add(new __Usual(new Brush(new __Usual(new Color(240, 240, 240)))));

            // USE DIT
            oDCbMergeFields.Use(new __Usual(oBrwSrv));
        }
        return true;
    }

    public override __Usual ButtonClick(params __Usual[] args)
    {
        __Usual oControlEvent = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual oControl = __Usual.ToObject(oControlEvent) != null ? RT.IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual);
        Control oCBSender = (Control)__Usual.ToObject(oControl);

        int uBrw;

        base.ButtonClick(oControlEvent);
        if (SkipEdit)
        {
            return __Usual._NIL;
        }

        if ((__Symbol)oCBSender.NameSym == FieldNames._selectallcbx || (__Symbol)oCBSender.NameSym == FieldNames._deselectallcbx || (__Symbol)oCBSender.NameSym == FieldNames._defaultcbx)
        {
            if ((__Symbol)oCBSender.NameSym == FieldNames._selectallcbx)
            {
                if ((bool)oDCSelectAllCBX.Checked)
                {
                    oCheckColumn.CheckAll();
                    DeselectAllCheckBox.Checked = false;
                    DefaultCheckBox.Checked = false;
                }
            }
            else if ((__Symbol)oCBSender.NameSym == FieldNames._deselectallcbx)
            {
                if ((bool)DeselectAllCheckBox.Checked)
                {
                    oCheckColumn.UncheckAll();
                    oDCSelectAllCBX.Checked = false;
                    DefaultCheckBox.Checked = false;
                    uBrw = (int)oDCbMergeFields.CurrentRecNo;

                    oDCbMergeFields.GoTo(1);
                    oCheckColumn.Check();
                    RT.Send(((Control)oDCbMergeFields).Server, "Skip");
                    oCheckColumn.Check();
                    oDCbMergeFields.GoTo(uBrw);
                }
            }
            else if ((__Symbol)oCBSender.NameSym == FieldNames._defaultcbx)
            {
                if ((bool)DefaultCheckBox.Checked)
                {
                    oDCSelectAllCBX.Checked = false;
                    DeselectAllCheckBox.Checked = false;

                    uBrw = (int)oDCbMergeFields.CurrentRecNo;

                    oDCbMergeFields.GoTop();
                    while (!(bool)RT.IVarGet(__Usual.ToObject(((Control)oDCbMergeFields).Server), "Eof"))
                    {
                        if (oDCbMergeFields.CurrentRecNo <= ZipCodes.Functions.GLOnMRGLEN)
                        {
                            oCheckColumn.Check();
                        }
                        else
                        {
                            oCheckColumn.Uncheck();
                        }
                        RT.Send(((Control)oDCbMergeFields).Server, "Skip");
                    }
                    oDCbMergeFields.GoTo(uBrw);
                }
            }

            nFieldCount = oCheckColumn.CheckedCount;
            oDCFxFieldCount.Buffer = Core.LTrim(RT.Str2(nFieldCount, 3));
        }

        return __Usual._NIL;
    }

    public override __Usual PostInit(params __Usual[] args)
    {
        lSkipEdit = true;
        ((Control)oDCbMergeFields).OwnerAlignment = 52608;

        return __Usual._NIL;
    }

    public override __Usual SaveEdits(params __Usual[] args)
    {
        bool jaRC = false;
        string cMerge = "";
        int nChecked = 0;

        HelpText.Buffer = "Saving ... Please Wait";

        ((DataServer)ZipCodes.Functions.GLOoIVOPERID).GoTo(ZipCodes.Functions.GLOnUSERRECN);
        ZipCodes.Functions.GLOoIVOPERID.RecLock();

        nChecked = oCheckColumn.CheckedCount;

        if ((bool)DefaultCheckBox.Checked && nChecked == ZipCodes.Functions.GLOnMRGLEN)
        {
            cMerge = "DEF";
        }
        else if ((bool)oDCSelectAllCBX.Checked && nChecked == RT.IVarGet(__Usual.ToObject(((Control)oDCbMergeFields).Server), "RECCOUNT"))
        {
            cMerge = "ALL";
        }
        else
        {
            cMerge = Core.Space(3);
            oDCbMergeFields.GoTop();
            while (!(bool)RT.IVarGet(__Usual.ToObject(((Control)oDCbMergeFields).Server), "Eof"))
            {
                if (oCheckColumn.Checked)
                {
                    cMerge += RT.Str2((__Float)RT.IVarGet(__Usual.ToObject(((Control)oDCbMergeFields).Server), "RecNo"), 3);
                }

                RT.Send(((Control)oDCbMergeFields).Server, "Skip");
            }
        }

        ((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDPUT(FieldNames._f43merge1, cMerge);
        if (Core.SLen(cMerge) > 240)
        {
            ((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDPUT(FieldNames._f43merge2, Core.SubStr2(cMerge, 241));
        }
        else
        {
            ((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDPUT(FieldNames._f43merge2, Core.Space(0));
        }

        ZipCodes.Functions.GLOoIVOPERID.RecUnLockCommit();

        ZipCodes.Functions.XCheckMergeStruct();
        jaRC = true;

        return jaRC;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        int i;
        bDataColumn oDCol;
        bArrayServer oServer;

        aStructure = new __Array(new __Usual[] {
            new __Array(new __Usual[] { "BINCLUDE", "L", 1, 0, "Include" }),
            new __Array(new __Usual[] { "BORDER", "N", 3, 0, "Order" }),
            new __Array(new __Usual[] { "BFIELD", "C", 20, 0, "Field" }),
            new __Array(new __Usual[] { "BLENGTH", "N", 3, 0, "Length" }),
            new __Array(new __Usual[] { "BSERVER", "N", 1, 0, "Main File" }),
            new __Array(new __Usual[] { "BSPECIAL", "N", 3, 0, "Special" }),
            new __Array(new __Usual[] { "BSYMFLD", "N", 3, 0, "Sym Field" }),
            new __Array(new __Usual[] { "BCOMMENT", "C", 80, 0, "Description" }),
            new __Array(new __Usual[] { "BFLDNAME", "C", 13, 0, "Field Name" })
        });

        BuildGrid();

        // Kolommen verwijderen
        oDCbMergeFields.RemoveColumn("BINCLUDE", false);
        oDCbMergeFields.RemoveColumn("BORDER", false);
        oDCbMergeFields.RemoveColumn("BSERVER", false);
        oDCbMergeFields.RemoveColumn("BSPECIAL", false);
        oDCbMergeFields.RemoveColumn("BSYMFLD", false);
        oDCbMergeFields.RemoveColumn("BFLDNAME", false);
        for (i = 1; i <= oDCbMergeFields.ColumnCount; i++)
        {
            oDCol = (bDataColumn)oDCbMergeFields.GetColumn(i);
            oDCol.Editable = false;
            if (oDCol.FieldName == "BLENGTH")
            {
                ((bBrowserColumn)oDCol).Alignment = 3;
            }
        }

        oCheckColumn = new bCheckColumn(new __Usual(oDCbMergeFields), ((Control)oDCbMergeFields).Server, FieldNames._check);
        ((bDataColumn)oCheckColumn).Editable = true;
        ((bBrowserColumn)oCheckColumn).Caption = "Selected";
        ((bDataColumn)oCheckColumn).CalculateWidth();
        oDCbMergeFields.AddColumn(oCheckColumn);
        oDCbMergeFields.OpenColumn(new __Usual(oCheckColumn), 1);

        if (Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDGET(FieldNames._f43merge1), 1, 3) == "ALL")
        {
            oCheckColumn.CheckAll();
            oDCSelectAllCBX.Checked = true;
        }
        else
        {
            oDCSelectAllCBX.Checked = false;
            if (Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDGET(FieldNames._f43merge1), 1, 3) == "DEF" || RT.Empty(((DataServer)ZipCodes.Functions.GLOoIVOPERID).FIELDGET(FieldNames._f43merge1)))
            {
                //STANDAARD
                DefaultCheckBox.Checked = true;
            }
            i = 0;
            while (!(bool)RT.IVarGet(__Usual.ToObject(((Control)oDCbMergeFields).Server), "Eof"))
            {
                i++;
                if (Core.Instr((string)RT.Send(((Control)oDCbMergeFields).Server, "FIELDGET", "BFIELD"), "FILENUM/ENVNAME"))
                {
                    oCheckColumn.Check();
                }
                else if (RT.Send(((Control)oDCbMergeFields).Server, "FIELDGET", "BINCLUDE") == true || ((bool)DefaultCheckBox.Checked && i <= ZipCodes.Functions.GLOnMRGLEN))
                {
                    oCheckColumn.Check();
                }
                else
                {
                    oCheckColumn.Uncheck();
                }
                RT.Send(((Control)oDCbMergeFields).Server, "Skip");
            }
            oDCbMergeFields.GoTop();
        }

        //Maak deze niet editeerbaar
        oServer = (bArrayServer)__Usual.ToObject(((Control)oDCbMergeFields).Server);
        RT.Send(new __Usual(((bDataColumn)oCheckColumn).EditCondition), "Add", new __Usual(new bEditCondition("Server:BFIELD=\"FILENUM\"", new __Usual(oServer), false)));
        RT.Send(new __Usual(((bDataColumn)oCheckColumn).EditCondition), "Add", new __Usual(new bEditCondition("Server:BFIELD=\"ENVNAME\"", new __Usual(oServer), false)));

        nFieldCount = oCheckColumn.CheckedCount;
        oDCFxFieldCount.Buffer = Core.LTrim(RT.Str2(nFieldCount, 3));
        if (nFieldCount == 0)
        {
            DeselectAllCheckBox.Checked = true;
        }

        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        ((ListBox)oSortCMB).FillUsing(ZipCodes.Functions.XFillMergeSortParams());

        ((Control)oSortCMB).Value = "A";

        return __Usual._NIL;
    }
}

public class XAccountParams
{
    private string cBudgetPeriod = "";
    private string cPeriod1 = "";
    private string cPeriod2 = "";

    public virtual __Usual BudgetPeriod
    {
        get { return cBudgetPeriod; }
    }

    public virtual __Usual Period1
    {
        get { return cPeriod1; }
    }

    public virtual __Usual Period2
    {
        get { return cPeriod2; }
    }

    public XAccountParams(params __Usual[] args)
    {
        ((DataServer)ZipCodes.Functions.GLOoIVBRANCH).GoTo(ZipCodes.Functions.BranchRecordNumber);
        cBudgetPeriod = RT.Empty(Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldNames._f20mscdef), 33, 1))
            ? "N"
            : Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldNames._f20mscdef), 33, 1);
        cPeriod1 = Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldNames._f20mscdef), 34, 5);
        cPeriod2 = Core.SubStr3((string)((DataServer)ZipCodes.Functions.GLOoIVBRANCH).FIELDGET(FieldNames._f20mscdef), 39, 5);
    }
}

public class XCntyPctCtrl : XArraySLE
{
    protected XCntyPctSLE oCountyCtrl;
    protected XUseFile oPctServer;
    protected string cCounty = "";
    protected XWardSLE oWardSLE;
    protected XPrecinctSLE oPrecinctSLE;

    public virtual __Usual County
    {
        get { return cCounty; }
        set { cCounty = (string)value; }
    }

    public virtual __Usual CountyCtrl
    {
        set { oCountyCtrl = (XCntyPctSLE)__Usual.ToObject(value); }
    }

    public virtual __Usual PctServer
    {
        set
        {
            oPctServer = (XUseFile)__Usual.ToObject(value);
            oPctServer.SetOrder("COUNTY");
        }
    }

    public virtual __Usual PrecinctSLE
    {
        get { return new __Usual(oPrecinctSLE); }
        set
        {
            oPrecinctSLE = (XPrecinctSLE)__Usual.ToObject(value);
            oPrecinctSLE.County = cCounty;
        }
    }

    public virtual __Usual WardSLE
    {
        get { return new __Usual(oWardSLE); }
        set
        {
            oWardSLE = (XWardSLE)__Usual.ToObject(value);
            oWardSLE.County = cCounty;
        }
    }

    public XCntyPctCtrl(params __Usual[] args) : base(args)
    {
    }
}
