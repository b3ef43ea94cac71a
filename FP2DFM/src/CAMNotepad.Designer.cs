using System;
using XSharp;
using VO;
using ZipCodes;

#pragma warning disable 1591

public partial class CAMNotepad : XDataWindow
{
    // Controls
    protected XMultiLineEdit oDCNoteMLE;
    protected XHelpText oDCFxHelp;
    protected XPushButton oCCPBPrintAbort;
    protected XPushButtonBold oCCPBSave;
    protected XPushButtonBold oCCPBCancel;

    protected XUseFile oIvMaster;
    protected XUseFile oIvNotePad;

    public override __Usual cClient
    {
        get { return cClientNo; }
        set { cClientNo = (string)value; }
    }

    public virtual __Usual IvMaster
    {
        get { return oIvMaster; }
        set { oIvMaster = (XUseFile)__Usual.ToObject(value); }
    }

    public virtual __Usual IvNotePad
    {
        set { oIvNotePad = (XUseFile)__Usual.ToObject(value); }
    }

    public virtual __Usual PBPrintAbort(params __Usual[] args)
    {
        oCCPBSave.Disable();
        nReportNo = 102;  // Full
        if (lStartPrn)
        {
            XSharp.RT.Functions.IVarPut(oPrintWindow, "AbortPrint", true);
            oCCPBPrintAbort.Caption = "Print";
        }
        else
        {
            if (!XSharp.RT.Functions.Empty(oDCNoteMLE.Buffer))
            {
                lStartPrn = true;
                Startup.Functions.XSaveNotepad(cClientNo, oDCNoteMLE, oIvNotePad, oIvMaster);
                oCCPBPrintAbort.Caption = "Abort Print";
                oPrintWindow = new NotepadPrintBase(this, "Notepad", sOutDevice, nReportNo);
                if ((bool)XSharp.RT.Functions.Send(oPrintWindow, "IsValid"))
                {
                    XSharp.RT.Functions.Send(oPrintWindow, "InitValues", cClientNo, oIvMaster, oDCNoteMLE);
                    XSharp.RT.Functions.Send(oPrintWindow, "StartPrinting", true);
                    XSharp.RT.Functions.Send(oPrintWindow, "Destroy");
                }
                else
                {
                    ZipCodes.Functions.XNotValidPrinterObject((string)this.Caption);
                }
                oCCPBPrintAbort.Caption = "Print";
                lStartPrn = false;
            }
            else
            {
                oCCPBSave.Enable();
                return false;
            }
        }
        oCCPBSave.Enable();
        return true;
    }

    // Arguments: oWindow, iCtlID, uExtra
    public override __Usual PostInit(params __Usual[] args)
    {
        oDCNoteMLE.ParentFx = oDCFxHelp;
        return __Usual._NIL;
    }

    public virtual __Usual ReNewWindow(params __Usual[] args)
    {
        if (oIvMaster != null && !oIvMaster.Closed)
        {
            this.Caption = "NotePad ... " + ZipCodes.Functions.XClientName(nClientNo, oIvMaster, 5);
        }
        return __Usual._NIL;
    }

    public override __Usual SaveEdits(params __Usual[] args)
    {
        CannotCloseWindow();
        // first save this notepad.
        Startup.Functions.XSaveNotepad(cClientNo, oDCNoteMLE, oIvNotePad, oIvMaster);
        CanCloseWindow();
        return true;
    }

    public override __Usual XPreShow(params __Usual[] args)
    {
        CannotCloseWindow();
        Startup.Functions.XLoadNotepad(cClientNo, oDCNoteMLE, oIvNotePad);
        CanCloseWindow();
        XSharp.RT.Functions.IVarPut(oParentWD, "NoteOpen", 1);
        XSharp.RT.Functions.Send(oParentWD, "EnableDisableSearch", 1);
        return true;
    }

    public override __Usual XWindowAxit(params __Usual[] args)
    {
        XSharp.RT.Functions.IVarPut(oParentWD, "NoteOpen", 0);
        XSharp.RT.Functions.Send(oParentWD, "EnableDisableSearch", 2);
        return __Usual._NIL;
    }
}
