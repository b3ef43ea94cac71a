/*
 * Prints one client's notepad text as a report. InitValues must run first: it stores the master
 * file, the client number as text and as a number, and the multi-line edit whose buffer is
 * printed, and it sets the print columns 2 to 78. PrinterExpose prints a header, word-wraps the
 * trimmed buffer and prints one row per line, printing the header again whenever the line counter
 * reaches nLastLine.
 */
using System;

using XSharp;
using XSharp.Internal;
using VO;

using static XSharp.Core.Functions;
using static XSharp.RT.Functions;


public class NotepadPrintBase : XPrintBase
{
    private XUseFile oIvMaster;
    private uint nClientNo;
    private string cClientNo;
    private XMultiLineEdit oNoteMLE;

    [ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
    public NotepadPrintBase(params __Usual[] x) : base(x)
    {
        cClientNo = cClientNo ?? "";
    }

    [ClipperCallingConvention(new string[] { "cClientNo", "oIvMaster", "oNoteMLE" })]
    public virtual __Usual InitValues(params __Usual[] x)
    {
        int nParLen = x != null ? x.Length : 0;
        __Usual cClientNo = nParLen >= 1 ? x[0] : __Usual._NIL;
        __Usual oIvMaster = nParLen >= 2 ? x[1] : __Usual._NIL;
        __Usual oNoteMLE = nParLen >= 3 ? x[2] : __Usual._NIL;

        this.oIvMaster = (XUseFile)__Usual.ToObject(oIvMaster);
        this.cClientNo = (string)cClientNo;
        // Val gives the numeric form used for the seek in NotepadHeader; "1234" becomes 1234.
        this.nClientNo = (uint)Val(this.cClientNo ?? "");
        this.oNoteMLE = (XMultiLineEdit)__Usual.ToObject(oNoteMLE);
        this.nBegCol = 2;
        this.nEndCol = 78;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NotepadHeader(params __Usual[] x)
    {
        PageHeader("Notepad");
        // Each header looks the client up again by number in the FILE order and prints the
        // master's _flookup field, the file number and today's date.
        oIvMaster.SetOrder("FILE");
        oIvMaster.Seek(nClientNo, false, false);
        FcSay(nLineNo, nBegCol, oIvMaster.FIELDGET(SymbolTable._flookup), __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, 46, "File: " + LTrim(RTrim(cClientNo)), __Usual._NIL, 1, true, false, 2);
        FcSay(nLineNo, nEndCol, "As of: " + ZipCodes.Functions.XDtoC(Today()), __Usual._NIL, 2, true, false, 2);
        AddLine(1);
        DrawLine(nLineNo, nBegCol, nLineNo, nEndCol, 1);
        AddLine(1);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override unsafe __Usual PrinterExpose(params __Usual[] x)
    {
        __Array aNote;
        uint nNoteLen;
        uint n;

        NotepadHeader();
        aNote = ZipCodes.Functions.XMleWordWrap(AllTrim((string)oNoteMLE.Buffer), 480, false, false, null);
        nNoteLen = ALen(aNote);
        for (n = 1; n <= nNoteLen; n++)
        {
            // An abort returns at once with the current lSomethingPrinted and skips the footer.
            if (PrintAbortCheck() == true)
                return (__Usual)lSomethingPrinted;
            if (nLineNo >= nLastLine)
                NotepadHeader();
            FcSay(nLineNo, nBegCol, aNote[(int)n - 1], __Usual._NIL, 1, false, false, 2);
            AddLine(1);
        }
        PageFooter("End of Notepad");
        return (__Usual)lSomethingPrinted;
    }
}
