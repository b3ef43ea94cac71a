/*
 * Shows details of the parent window's IvMaster record in a MasterInfoRTF control laid over a
 * placeholder text control. XPreShow creates the control, copies the placeholder's size and
 * origin, draws and shows it. XPostShow hides the placeholder, then draws and shows the control
 * again. InitValues sets the caption from the file number.
 */
using System.IO;
using System.Runtime;
using VO;
using XSharp;
using ZipCodes;

using static XSharp.RT.Functions;
using static XSharp.Core.Functions;

public partial class XDetailsDiag : XDialogWindow
{
    protected XPushButton oCCPBOK;
    protected VO.FixedText oDCSizerFx;

    private MasterInfoRTF oDCInfoRTF;
    private XUseFile oMaster;
    public virtual __Usual InitValues(params __Usual[] x)
    {
        oMaster = (XUseFile)__Usual.ToObject(IVarGet(oParentWD, "IvMaster"));
        // Str2 formats the number seven wide and LTrim strips the padding, so 42 gives "File #
        // 42".
        this.Caption = (__Usual)("File # " + LTrim(Str2((__Float)oMaster.FIELDGET(SymbolTable._fano), 7)));

        return __Usual._NIL;
    }

    public virtual __Usual PBOK(params __Usual[] x)
    {
        this.CloseWindow();

        return __Usual._NIL;
    }

    public virtual __Usual XPostShow(params __Usual[] x)
    {
        oDCSizerFx.Hide();

        oDCInfoRTF.DrawInfoWindow();

        oDCInfoRTF.Show();

        return true;
    }

    public override __Usual XPreShow(params __Usual[] x)
    {
        oDCInfoRTF = new MasterInfoRTF(this, 1001, new Point(0, 0), new Dimension(0, 0), 2097664);
        // The sizer serves only for layout and is hidden once its size and origin are copied.
        oDCInfoRTF.Size = oDCSizerFx.Size;
        oDCInfoRTF.Origin = oDCSizerFx.Origin;
        oDCInfoRTF.InitValues(IVarGet(oParentWD, "IvMaster"));

        oDCSizerFx.Hide();

        oDCInfoRTF.DrawInfoWindow();

        oDCInfoRTF.Show();

        return __Usual._NIL;
    }



}
