/*
 * Wraps an open printer handle and its native device-settings buffer, and provides a report viewer
 * window that searches and prints a report. The printer properties read and write fields of that
 * buffer directly; each setter then hands the whole buffer back to the printer through
 * UpdateDevMode. Destroy closes the handle and frees the buffer, so neither may be used after it.
 * The window pins its toolbar controls to one row and sizes itself from the shell window's canvas
 * before it is shown. Its print button starts a print of a page range, or aborts a print already
 * running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VOWin32APILibrary;
using VO;
using XSharp.RT;
using XSharp;

public class XPrintDevice : XBaseClass
{ 
    #region // Class Member Declares and Defines
    /// <summary>
    /// Native printer handle; Destroy closes it when it is non-zero.
    /// </summary>
    protected unsafe void* hPrinter;
    /// <summary>
    /// Native buffer owned by this object and freed with MemFree in Destroy; every property below
    /// checks it for zero first.
    /// </summary>
    protected unsafe _WINDEVMODE* pDevMode;
    protected bool lValidPrintDevice;
    protected string cPrinterName;
    #endregion

    #region // Properties
    /// <summary>
    /// Reads return false when there is no buffer. Writes do nothing without a buffer; otherwise
    /// the value is narrowed to a short, stored, and pushed to the printer at once through
    /// UpdateDevMode.
    /// </summary>
    public virtual unsafe __Usual Copies 
    {  get {if ((int) pDevMode != 0) return (int) (*pDevMode).dmCopies;
            return false; }
        set {__Usual val = value;
                   if ((int) pDevMode == 0) return;
            (*pDevMode).dmCopies = (short)(int) val;
            UpdateDevMode(); }
    }

    public virtual unsafe __Usual Orientation 
    {  get {if ((int) pDevMode != 0) return (int) (*pDevMode).dmOrientation;
            return false; }
        set {__Usual val = value;
                   if ((int) pDevMode == 0) return;
            (*pDevMode).dmOrientation = (short)(int) val;
            UpdateDevMode(); }
    }

    /// <summary>
    /// Same pattern as Copies, except that reads return 0 rather than false when there is no
    /// buffer.
    /// </summary>
    public virtual unsafe __Usual PaperHeight 
    {  get {if ((int) pDevMode != 0) return (int) (*pDevMode).dmPaperLength;
            return 0; }
        set {__Usual val = value;
                   if ((int) pDevMode == 0) return;
            (*pDevMode).dmPaperLength = (short)(int) val;
            UpdateDevMode(); }
    }

    public virtual unsafe __Usual PaperSize 
    {  get {if ((int) pDevMode != 0) return (int) (*pDevMode).dmPaperSize;
            return 0; }
        set {__Usual val = value;
                   if ((int) pDevMode == 0) return;
            (*pDevMode).dmPaperSize = (short)(int) val;
            UpdateDevMode(); }
    }

    public virtual unsafe __Usual PaperWidth 
    {  get {if ((int) pDevMode != 0) return (int) (*pDevMode).dmPaperWidth;
            return 0; }
        set {__Usual val = value;
                   if ((int) pDevMode == 0) return;
            (*pDevMode).dmPaperWidth = (short)(int) val;
            UpdateDevMode(); }
    }

    public virtual __Usual PrinterName => cPrinterName;
    #endregion

    #region // Init, AXit and Other Methods
    /// <summary>
    /// The base class is destroyed first, then the printer handle is closed and the buffer freed.
    /// </summary>
    override public unsafe __Usual Destroy(params __Usual[] args) 
    {   base.Destroy();
        if ((int) hPrinter != 0)
            VOWin32APILibrary.Functions.ClosePrinter(hPrinter);
        if ((int) pDevMode != 0)
            XSharp.Core.Functions.MemFree((IntPtr) pDevMode);
        // The pointers are reset to zero only outside a garbage-collection pass; during a
        // collection they keep their old values.
        if (!XSharp.RT.Functions.InCollect())
        	{ hPrinter = (void*) IntPtr.Zero;
              pDevMode = (_WINDEVMODE*) IntPtr.Zero; }
        return __Usual._NIL;
    }

    /// <summary>
    /// Hands out the raw buffer address, which becomes invalid once Destroy has freed it.
    /// </summary>
    public virtual unsafe __Usual GetDevMode(params __Usual[] args) 
    {   return ((IntPtr)   pDevMode); }

    public virtual __Usual IsValidPrintDevice(params __Usual[] args) 
    {   return lValidPrintDevice;
    }
    
    /// <summary>
    /// Native copies of the printer name made by String2Psz are tracked in the list and released in
    /// the finally block, even on the early return or if the call throws.
    /// </summary>
    public virtual unsafe __Usual UpdateDevMode(params __Usual[] args) 
    {   List<IntPtr> cString2PszMemPtrs = new List<IntPtr>();
        try 
        { if ((int) pDevMode == 0) return false;
                int nResult = VOWin32APILibrary.Functions.DocumentProperties(null, hPrinter, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cPrinterName, cString2PszMemPtrs)), null, pDevMode, 8u);
            // Any non-negative result from DocumentProperties counts as success.
            return nResult >= 0; }
        finally
        {   XSharp.Internal.CompilerServices.String2PszRelease(cString2PszMemPtrs);
        }
    }
    #endregion
    
}

public partial class DisplayReportWindow : XDataWindow
{ 
    #region // IVars
    protected XPushButton oCCPBFindText;
    protected XTextSLE oDCFindSLE;
    protected XPushButton oCCPBPrintAbort;
    protected XPushButton oCCPBClose;
    protected XProgressBar oDCPrintBar;
    
    protected XNumberSLE oDCToSLE;
    protected XFixedText10 oDCToFx;
    protected XNumberSLE oDCFromSLE;
    protected XFixedText10 oDCFromFx;
    protected XDisplayReportControl oDisplayReportControl;

    /// <summary>
    /// Filled only through the RepFileName property; PostInit starts it empty.
    /// </summary>
    protected string cRepFileName;
    protected __Array aReportArray;
    /// <summary>
    /// Last search text, upper-cased and trimmed; PBFindText compares new input against it.
    /// </summary>
    protected string cOriginalText;
    /// <summary>
    /// Starts at 1 in PostInit and is passed to the print routine.
    /// </summary>
    protected ushort nOrientation;
    #endregion

    #region // Properties
    public virtual __Usual Orientation 
    {        set { nOrientation = (ushort) value; 
        }
    }

    public virtual __Usual RepFileName 
    {       get { return cRepFileName; }
        set { cRepFileName = (String)value; 
        }
    }

    public virtual __Usual ReportArray 
    {       get { return aReportArray; }
        set { aReportArray = (__Array) value; 
        }
    }
    #endregion

    #region // Init, AXit and Other Methods
    public override __Usual Activate(params __Usual[] args) 
    {   if (oDisplayReportControl != null)
            oDisplayReportControl.SetFocus();
        return __Usual._NIL;
    }
    
    override public __Usual EditChange(params __Usual[] args) 
    {   var oControlEvent = args.Length>=1?args[0]:__Usual._NIL;
        object oControl = !XSharp.RT.Functions.IsNil(oControlEvent) ? __Usual.ToObject(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oControlEvent), "Control")) : null;
        // The base handler runs first; lSkipEdit then suppresses the button update below.
        base.EditChange(oControlEvent);
        if (lSkipEdit)
            return __Usual._NIL;
        // The find button is enabled only while the search box holds text, which matches PostInit
        // disabling it at start.
        if ((__Symbol) XSharp.RT.Functions.IVarGet(oControl, "NameSym") == FieldNames._findsle)
        {   if (XSharp.RT.Functions.Empty(oDCFindSLE.Buffer)) 
                oCCPBFindText?.Disable();
            else
                oCCPBFindText?.Enable();
        }
        return __Usual._NIL;
    }

    public virtual __Usual PBFindText(params __Usual[] args) 
    {   string cSearch = "";
        // The search is upper-cased and trimmed, so "  abc " and "ABC" count as the same search.
        cSearch = XSharp.Core.Functions.AllTrim(XSharp.Core.Functions.Upper((String) oDCFindSLE.Buffer));
        if (!XSharp.RT.Functions.Empty(cSearch))
        {   if (cSearch != cOriginalText)
            {   cOriginalText = cSearch;
                oDisplayReportControl.Navigate(0, 5);
            }   
            oDisplayReportControl.FindText(cSearch);
        }   
        oDisplayReportControl.SetFocus();
        return __Usual._NIL;
    }

    /// <summary>
    /// One button does two jobs: while lStartPrn is set it asks the print window to abort,
    /// otherwise it starts a print.
    /// </summary>
    public virtual __Usual PBPrintAbort(params __Usual[] args) 
    {	if (lStartPrn)
		{   XSharp.RT.Functions.IVarPut(oPrintWindow, "AbortPrint", true);
            oCCPBPrintAbort.Caption = "Print";
            oDCPrintBar.Hide();
            oDisplayReportControl.SetFocus();
		    return false;
		}
        oCCPBPrintAbort.Caption = "Abort Print";
        oDisplayReportControl.SetFocus();
        // Prints the report's format array over the page range typed in the From and To boxes,
        // using the stored orientation and the progress bar.
        TPrintDisplayPririliaData(2, oDCPrintBar, oDisplayReportControl.FormatArray, oDCFromSLE.Buffer, oDCToSLE.Buffer, nOrientation);
        oCCPBPrintAbort.Caption = "Print";
        oDCPrintBar.Hide();
        return true;
    }

    override public __Usual PostInit(params __Usual[] args) 
    {   var oWindow = args.Length>=1?args[0]:__Usual._NIL;
        var iCtlID = args.Length>=2?args[1]:__Usual._NIL;
        var uExtra = args.Length>=3?args[2]:__Usual._NIL;
        aReportArray = new __Array(new __Usual[0]);
        cRepFileName = XSharp.Core.Functions.Space(0);
        cOriginalText = XSharp.Core.Functions.Space(0);
        Caption = "Display Report";
        nOrientation = 1;
        // The find button stays disabled until EditChange sees text in the search box.
        oCCPBFindText.Disable();
        oDCPrintBar.Hide();
        EnableMinBox(true);
        EnableMaxBox(true);
        return __Usual._NIL;
    }

    override public __Usual Resize(params __Usual[] args) 
    {   var oRSE = args.Length>=1?args[0]:__Usual._NIL;
        base.Resize(oRSE);
        // Layout is skipped while the window is minimised.
        if (this.IsIconic() == true)
            return __Usual._NIL;
        if (oDisplayReportControl != null)
        {   SetControlCoordinates();
            oDisplayReportControl.NewSize();
        }
        return __Usual._NIL;
    }

    public virtual __Usual SetControlCoordinates(params __Usual[] args) 
    {	oCCPBFindText.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oCCPBFindText.Origin), "X"), 6);
        oDCFindSLE.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCFindSLE.Origin), "X"), 6);
        oDCFromFx.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCFromFx.Origin), "X"), 6);
        oDCFromSLE.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCFromSLE.Origin), "X"), 6);
        oDCToFx.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCToFx.Origin), "X"), 6);
        oDCToSLE.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCToSLE.Origin), "X"), 6);
        oCCPBPrintAbort.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oCCPBPrintAbort.Origin), "X"), 6);
        oDCPrintBar.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oDCPrintBar.Origin), "X"), 6);
        oCCPBClose.Origin = new Point(XSharp.RT.Functions.IVarGet(__Usual.ToObject(oCCPBClose.Origin), "X"), 6);
        return __Usual._NIL;
    }

    public virtual __Usual SetInitialCoordinates(params __Usual[] args) 
    {   int nHeight, nWidth, nX, nY;
        // Takes 84 percent of the shell canvas. For a 1000 by 700 canvas the height is 588 and the
        // width is min(840, 800) = 800.
        nHeight = (int) (XSharp.RT.Functions.IVarGet(__Usual.ToObject(((Window) ZipCodes.Functions.GLOoSHELLWIN).CanvasArea), "Height") * 0.84);
        nWidth = (int) XSharp.RT.Functions.Min((int) (XSharp.RT.Functions.IVarGet(__Usual.ToObject(((Window) ZipCodes.Functions.GLOoSHELLWIN).CanvasArea), "Width") * 0.84), 800);
        nX = (int) ZipCodes.Functions.GLOoSHELLWIN.GetCascadeWindowX();
        // The y position (the bottom edge, counted up from the bottom of the canvas) is the canvas
        // height minus the window height and the cascade offset, so the window's top edge ends up
        // that offset below the top of the canvas.
        nY = (int) (XSharp.RT.Functions.IVarGet(__Usual.ToObject(((Window) ZipCodes.Functions.GLOoSHELLWIN).CanvasArea), "Height") - (nHeight + ZipCodes.Functions.GLOoSHELLWIN.GetCascadeWindowY()));
        this.Origin = new Point(nX, nY);
        this.Size = new Dimension(nWidth, nHeight);
        SetControlCoordinates();
        // Only a minimum tracking height of 150 is set; a width of 0 leaves the width
        // unconstrained.
        this.SetMinTrackSizeWH(0, 150);
        return __Usual._NIL;
    }

    public override __Usual XPreShow(params __Usual[] args) 
    {   oDCFromSLE.Buffer = 1;
        // With zero pages the range still defaults to 1 to 1, because of Max.
        oDCToSLE.Buffer = XSharp.RT.Functions.Max(1, nLastPage);
        SetInitialCoordinates();
        return true;
    }

    /// <summary>
    /// The hosted report control is destroyed with the window, if one exists.
    /// </summary>
    public override __Usual XWindowAxit(params __Usual[] args) 
    {	if (oDisplayReportControl != null)
            oDisplayReportControl.Destroy();
        return __Usual._NIL;
    }
    #endregion

}
