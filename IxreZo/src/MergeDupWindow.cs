/*
 * Drives a window that removes duplicate entries for a person from the mail merge file. XPreShow
 * sets the caption and the warning text, PBStart hooks an XMergeComb up to the window's progress
 * and counter controls, runs RemoveDups and closes the window, and XWindowAxit clears the index on
 * the shared work server.
 */
using System;
using XSharp;
using XSharp.Internal;

public class MergeDupWindow : MergeUtilWindow
{
    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBStart(params __Usual[] x)
    {
        // The print bar goes to the merge object's constructor, and the in-file and remaining
        // counters are both bound to the same records control.
        this.oMergeComb = new XMergeComb(new __Usual[] { new __Usual((object)this.oDCPrintBar) });
        this.oMergeComb.FxInFile1 = new __Usual((object)this.oDCFxRecords);
        this.oMergeComb.FxChecked1 = new __Usual((object)this.oDCFxChecked);
        this.oMergeComb.FxFound1 = new __Usual((object)this.oDCFxFound);
        this.oMergeComb.FxRemaining1 = new __Usual((object)this.oDCFxRecords);
        this.EnableDisableControls((__Usual)1);
        // The counters are bound before RemoveDups runs, and the window closes as soon as it
        // returns.
        this.oMergeComb.RemoveDups();
        this.CloseWindow();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        string cInfo;

        base.XPreShow();

        this.Caption = (__Usual)"Eliminate Duplicates in Mail Merge File";
        cInfo = "By running this program you will ELIMINATE a person's duplicate entries if the person is included more than once in the mail merge file.  You should NOT run this program if you are planning to print a report from your";
        cInfo += " mail merge file: you'll lose all supporting codes.  You should, however, run this program if you're planning to generate labels, envelopes, letters or an outside merge file.";

        // The text is set after the base setup has run.
        this.oDCFxInfo.Buffer = (__Usual)cInfo;

        return (__Usual)true;
    }

    /// <summary>
    /// This clears the index on the server held in GLOoIVLETWRK, casting it to DbServer first.
    /// </summary>
    [ClipperCallingConvention(new string[] { })]
    public override __Usual XWindowAxit(params __Usual[] x)
    {
        ((VO.DbServer)ZipCodes.Functions.GLOoIVLETWRK).ClearIndex();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public MergeDupWindow(params __Usual[] x) : base(x)
    {
    }
}
