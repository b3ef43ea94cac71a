/*
 * A rich-edit control that builds its RTF content as a string in cText and counts the paragraph
 * breaks it adds in nLineNo. Subclasses assemble the text and then assign it to the control.
 */
using XSharp;
using VO;
using ZipCodes;

public partial class InfoRTF : RichEdit
{
    protected object oParentWD;
    protected string cParentMs;
    protected object oParentFx;
    protected string cStatusMs;

    protected XUseFile oIvMaster;
    protected string cRTFHeader;
    protected string cText;
    protected int nLineNo;
    protected bool lDrawDOB;

    public virtual __Usual DrawDOB
    {
        set
        {
            // The value is cast straight to bool, so callers must pass a logical value.
            this.lDrawDOB = (bool)value;
        }
    }

    public virtual __Usual Addline(params __Usual[] x)
    {
        int origparams = ((x != null) ? x.Length : 0);
        __Usual uParAct = origparams >= 1 ? x[0] : __Usual._NIL;
        try
        {
            // With no argument, one break is added.
            XSharp.RT.Functions.Default(ref uParAct, (__Usual)1);

            // Addline(2) appends two "\par \r\n" breaks and also raises nLineNo by 2.
            cText += XSharp.Core.Functions.Replicate("\\par \r\n", (uint)uParAct);
            this.nLineNo = (int)((__Usual)this.nLineNo + uParAct);
            return __Usual._NIL;
        }
        finally
        {
            // Writes the possibly defaulted count back into the caller's argument array.
            if (!(origparams < 1)) x[0] = uParAct;
        }
    }
}
