/*
 * Runs the filing-related Java tools from a data window and shows their results. PBValidate,
 * PBUpload and PBFECPrint each check that their jar exists, build a java command line around the
 * filing path in cFECFileName, and start it with CreateProcess without waiting for it to finish.
 * PBValidate and PBUpload first work out cMsgFileName and delete any old file there. PrintValMsg
 * later reads that same message file and prints it. Native ANSI strings passed to Win32 are
 * tracked in a list and freed in a finally block, so early returns free them too.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using solreTor.bBrowser;
using solreTor.bServer;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using FP = ZipCodes.Functions;
using Win = VOWin32APILibrary.Functions;

#pragma warning disable 1591
/// <summary>
/// The FECDataWindow class.
/// </summary>
public class FECDataWindow : XDataWindow
{
    private const uint STARTF_USESHOWWINDOW = 1u;
    private const int SW_SHOWNORMAL = 1;
    private const uint CREATE_NO_WINDOW = 0x08000000u;
    private const uint MB_ICONINFORMATION = 0x40u;
    private const uint MB_SYSTEMMODAL = 0x1000u;

    /// <summary>
    /// Both paths start empty; the tool launchers read cFECFileName, and PBValidate and PBUpload
    /// overwrite cMsgFileName before PrintValMsg reads it.
    /// </summary>
    protected string cFECFileName = "";
    protected string cMsgFileName = "";
    protected DOSFilePrint oMessagePrint;
    protected bool lDataExecPrevent;

    /// <summary>
    /// Write-only; the setter casts the incoming usual straight to string.
    /// </summary>
    public virtual __Usual FECFileName
    {
        set { cFECFileName = (string)value; }
    }

    public virtual __Usual MsgFileName
    {
        set { cMsgFileName = (string)value; }
    }

    [ClipperCallingConvention(new string[] { "oWindow", "oResourceID", "iCtlID" })]
    public FECDataWindow(params __Usual[] x) : base(x)
    {
        cFECFileName = cFECFileName ?? "";
        cMsgFileName = cMsgFileName ?? "";
    }

    /// <summary>
    /// Allocates an unmanaged ANSI copy and records it in aPsz, so the caller's finally block can
    /// free it through FreePsz. The pointer stays valid until then.
    /// </summary>
    private static IntPtr ToPsz(string cText, List<IntPtr> aPsz)
    {
        IntPtr pText = Marshal.StringToHGlobalAnsi(cText);
        aPsz.Add(pText);
        return pText;
    }

    /// <summary>
    /// Frees every pointer that ToPsz recorded. The list is not cleared, so calling this twice on
    /// the same list would free the pointers twice.
    /// </summary>
    private static void FreePsz(List<IntPtr> aPsz)
    {
        foreach (IntPtr pText in aPsz)
        {
            Marshal.FreeHGlobal(pText);
        }
    }

    // returns logic, prints a validated FEC filing to PDF
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBFECPrint(params __Usual[] x)
    {
        List<IntPtr> aPsz = new List<IntPtr>();
        try
        {
            string cCmdLine = "";
            bool lretval;

            string sMsg = "";

            string cCurDir = "";
            string sCopyTestPath = "";

            _WINSTARTUPINFO jStartInfo;
            _WINPROCESS_INFORMATION jProcessInfo;

            // The classpath below uses paths relative to this folder, so the process must start
            // with it as the working directory.
            cCurDir = FP.GLOcFECPPATH + "FECprint\\";           //Directory of program, no filename

            // If the jar is missing, the message depends on the demo and terminal-server flags,
            // and the method returns false without changing directory.
            if (!Core.File(cCurDir + "FECPrint.jar"))
            {
                if (FP.GLOlDEMO)
                {
                    FP.MsgBox("This feature isn't included with the basic demo version.  If you'd like to evaluate the FEC Print program, call us at 1-800-555-0100 and we'll send the download link.", "FEC Print not included");
                }
                else if (FP.GLOlTERMSERV)
                {
                    FP.MsgBox("The FEC Print utility has been disabled because of a conflict with this server. So until we resolve the issue, we will generate your report and email the PDF to you." + "\r\n" + "\r\n" + "Call 1-800-555-0100 or email support@vendor.example and someone will get right on it." + "\r\n" + "\r\n" + "Sorry for the temporary inconvenience.", "FEC Print removed from server");
                }
                else
                {
                    FP.MsgBox("The system couldn't find the FEC print program: " + cCurDir + "FECPrint.jar", "Missing File");
                }
                return false;
            }

            jStartInfo.cb = checked((uint)sizeof(_WINSTARTUPINFO));
            jStartInfo.dwFlags = STARTF_USESHOWWINDOW;     // use wShowWindow field
            jStartInfo.wShowWindow = SW_SHOWNORMAL;        // WinNormal value = 1

            Win.GetStartupInfo(&jStartInfo);

            // Saves the current directory so it can be restored after launch. CreateProcess is
            // given a null directory, so the child inherits the one set on the next line.
            sCopyTestPath = Core.CurDir();      //Save to change the directory back at the end of the method
            RT.DirChange(new __Psz(ToPsz(cCurDir, aPsz)));
            cCmdLine = "java -Xmx1024m -cp .\\fecprint.jar;.\\lib\\commons-io-2.4.jar;.\\lib\\commons-lang-2.6.jar;.\\lib\\commons-lang3-3.3.2.jar;.\\lib\\commons-logging.jar;.\\lib\\itext-2.1.7.jar;.\\lib\\itextpdf-5.5.9.jar;.\\lib\\jxbrowser-2.9.jar;.\\lib\\license.jar;.\\lib\\slf4j-api-1.7.32.jar;.\\lib\\engine-ie.jar;.\\lib\\winpack-3.8.2.jar;.\\lib\\engine-gecko.jar;.\\lib\\MozillaGlue.jar;.\\lib\\MozillaInterfaces.jar;.\\lib\\xulrunner-windows.jar";

            // The filing path is wrapped in double quotes so that spaces in it do not split it
            // into several arguments.
            cCmdLine += " gov.fec.efo.fecprint.FECPrint " + "\"" + cFECFileName + "\"";

            // Success only means the JVM was started; the PDF is produced later by the child
            // process.
            bool jSuccess = Win.CreateProcess(IntPtr.Zero, new __Psz(ToPsz(cCmdLine, aPsz)), null, null, false, CREATE_NO_WINDOW, null, IntPtr.Zero, &jStartInfo, &jProcessInfo);

            if (!jSuccess)
            {
                sMsg = "Couldn't run the program.  Here's the syntax that failed:" + "\r\n" + cCmdLine;
                FP.MsgBox(sMsg, FP.GLOcPROGNAME, MB_SYSTEMMODAL | MB_ICONINFORMATION);
                lretval = false;
            }
            else
            {
                lretval = true;
            }

            // Restores the saved directory on both the success and failure paths. This happens
            // right after launch, which works because the child already has its own working
            // directory.
            RT.DirChange(new __Psz(ToPsz(sCopyTestPath, aPsz)));

            // true means the print program was launched, not that printing finished.
            return lretval;
        }
        finally
        {
            FreePsz(aPsz);
        }
    }

    // returns logic - Uploads a FEC into the FEC system.
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBUpload(params __Usual[] x)
    {
        List<IntPtr> aPsz = new List<IntPtr>();
        try
        {
            string sProcess = "";
            string cCmdLine = "";
            bool lretval;
            _WINSTARTUPINFO jStartInfo;
            _WINPROCESS_INFORMATION jProcessInfo;
            string sMsg = "";

            // Unlike PBFECPrint, the loader runs from the absolute jar path and the working
            // directory is left unchanged.
            if (!Core.File(FP.GLOcFECPPATH + "FECLoad\\FECLoad.jar"))
            {
                FP.MsgBox("The system couldn't find the FEC validation program: " + FP.GLOcFECPPATH + "FECLoad\\FECLoad.jar", "Missing File");
                return false;
            }

            // Derives the message file name by uppercasing the whole path and replacing the
            // extension, e.g. "c:\fec\a.fec" becomes "C:\FEC\A.MSG". The result stays in the field
            // for PrintValMsg.
            cMsgFileName = System.IO.Path.ChangeExtension(Core.Upper(cFECFileName), ".MSG");

            // Removes any message file left from an earlier run. If it is locked, the method stops
            // and returns false before launching anything.
            if (Core.File(cMsgFileName))
            {
                if (!Core.FErase(cMsgFileName))
                {
                    FP.MsgBox("The system could not erase " + cMsgFileName + " because the program is getting a message from the computer saying it's in use.  The best option would be to EXIT and then re-enter the Tordanix program.", "File erase error");
                    return false;
                }
            }

            ((DataServer)FP.GLOoIVBRANCH).GoTo(FP.GLOnBRNRECNO);

            jStartInfo.cb = checked((uint)sizeof(_WINSTARTUPINFO));
            jStartInfo.dwFlags = STARTF_USESHOWWINDOW;     // use wShowWindow field
            jStartInfo.wShowWindow = SW_SHOWNORMAL;        // WinNormal value = 1

            Win.GetStartupInfo(&jStartInfo);

            sProcess = "java";  //Lots of problems when using path on java.exe. The real solution is likely changing the path for when the user installed java.  They may have added environment variables, but not the path to the Tordanix private Java stuff.

            // Lower() is applied to the whole command, including the quoted filing path. This
            // relies on Windows paths being case-insensitive.
            cCmdLine = Core.Lower(sProcess + " -jar " + FP.GLOcFECPPATH + "FECLoad\\FECLoad.jar " + "\"" + cFECFileName + "\"");   //the loader shouldn't have lots of memory dependency, so do not need -XmxNNNXXXm parameter

            bool jSuccess = Win.CreateProcess(IntPtr.Zero, new __Psz(ToPsz(cCmdLine, aPsz)), null, null, false, CREATE_NO_WINDOW, null, IntPtr.Zero, &jStartInfo, &jProcessInfo);

            if (!jSuccess)
            {
                sMsg = "Couldn't run the program.  Here's the syntax that failed:" + "\r\n" + cCmdLine;
                FP.MsgBox(sMsg, FP.GLOcPROGNAME, MB_SYSTEMMODAL | MB_ICONINFORMATION);
                lretval = false;
            }
            else
            {
                lretval = true;
            }

            // true means the loader process started; its outcome is not checked here.
            return lretval;
        }
        finally
        {
            FreePsz(aPsz);
        }
    }

    // returns logic - Tests a FEC to see if the syntax is valid (not if it's an accepted FEC filing).
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual PBValidate(params __Usual[] x)
    {
        List<IntPtr> aPsz = new List<IntPtr>();
        try
        {
            string sProcess = "";
            string cCmdLine = "";
            bool lretval;
            _WINSTARTUPINFO jStartInfo;
            _WINPROCESS_INFORMATION jProcessInfo;
            string sMsg = "";

            if (!Core.File(FP.GLOcFECPPATH + "FECCheck\\FECCheck.jar"))
            {
                FP.MsgBox("The system couldn't find the FEC validation program: " + FP.GLOcFECPPATH + "FECCheck\\FECCheck.jar", "Missing File");
                return false;
            }

            // Uses the same naming rule as PBUpload, so both tools point PrintValMsg at the same
            // .MSG path for a given filing.
            cMsgFileName = System.IO.Path.ChangeExtension(Core.Upper(cFECFileName), ".MSG");

            if (Core.File(cMsgFileName))
            {
                if (!Core.FErase(cMsgFileName))
                {
                    FP.MsgBox("The system could not erase " + cMsgFileName + " because the program is getting a message from the computer saying it's in use.  The best option would be to EXIT and then re-enter the Tordanix program.", "File erase error");
                    return false;
                }
            }

            jStartInfo.cb = checked((uint)sizeof(_WINSTARTUPINFO));
            jStartInfo.dwFlags = STARTF_USESHOWWINDOW;     // use wShowWindow field
            jStartInfo.wShowWindow = SW_SHOWNORMAL;        // WinNormal value = 1

            Win.GetStartupInfo(&jStartInfo);

            sProcess = "java";  //Lots of problems when using path on java.exe. The real solution is likely changing the path for when the user installed java.  They may have added environment variables, but not the path to the Tordanix private Java stuff.

            // The JVM heap is raised here and in PBFECPrint, but not in PBUpload.
            cCmdLine = sProcess + " -Xmx1024m  -jar " + FP.GLOcFECPPATH + "FECCheck\\FECCheck.jar " + "\"" + cFECFileName + "\"";

            bool jSuccess = Win.CreateProcess(IntPtr.Zero, new __Psz(ToPsz(cCmdLine, aPsz)), null, null, false, CREATE_NO_WINDOW, null, IntPtr.Zero, &jStartInfo, &jProcessInfo);

            if (!jSuccess)
            {
                sMsg = "Couldn't run the program.  Here's the syntax that failed:" + "\r\n" + cCmdLine;
                FP.MsgBox(sMsg, FP.GLOcPROGNAME, MB_SYSTEMMODAL | MB_ICONINFORMATION);
                lretval = false;
            }
            else
            {
                lretval = true;
            }

            // true only reports that the checker started; whether the filing is valid is in the
            // .MSG file it writes.
            return lretval;
        }
        finally
        {
            FreePsz(aPsz);
        }
    }

    [ClipperCallingConvention(new string[] { "oPrintBar", "oFxHelp" })]
    public virtual __Usual PrintValMsg(params __Usual[] x)
    {
        // Missing arguments become NIL, but both objects are used through IVarPut and Send below,
        // so callers must supply a progress bar and a help object.
        int nArgs = x == null ? 0 : x.Length;
        __Usual oPrintBar = nArgs >= 1 ? x[0] : __Usual._NIL;
        __Usual oFxHelp = nArgs >= 2 ? x[1] : __Usual._NIL;

        string cFileName = "";
        string cBuffer = "";
        uint iFilSize;
        uint nLength = 0;
        int iPage = 1;

        uint sMaxWidth = 0;

        uint nMaxLen = 0;

        DOSFilePrint oDOSFilePrint;

        cFileName = cMsgFileName;
        iPage = 555;

        RT.IVarPut(__Usual.ToObject(oFxHelp), "Buffer", "Reading file");
        // Reads the whole file produced by PBValidate or PBUpload into memory. The line count on
        // the next line wraps at 132 columns.
        cBuffer = Core.MemoRead(cFileName);

        //Get length
        iFilSize = RT.MLCount(cBuffer, 132);

        //First blasting through so that we know width of longest line, because we really want to auto-fit the width onto the letter page
        nLength = 0;
        RT.IVarPut(__Usual.ToObject(oPrintBar), "UnitSize", 1);
        // The progress bar covers one unit per wrapped line, which matches the one Advance call
        // per loop pass below.
        RT.IVarPut(__Usual.ToObject(oPrintBar), "Range32", new __Usual((object)new VO.Range(1, (int)iFilSize))); // set Range
        RT.IVarPut(__Usual.ToObject(oPrintBar), "Position", 1);

        RT.Send(oPrintBar, "Show");   //start that percent increase thingy  This is in label PrinterFileReadingID

        // First pass: measures each wrapped line with trailing spaces trimmed and keeps the
        // widest. An empty file skips the loop and leaves nLength at 0.
        for (nMaxLen = 1; nMaxLen <= iFilSize; nMaxLen++)
        {
            sMaxWidth = Core.SLen(Core.RTrim(RT.MemoLine(cBuffer, /*MaxLen*/132u, nMaxLen, /*TabSize*/4u, /*SoftCR*/true)));
            if (sMaxWidth > nLength)
            {
                nLength = sMaxWidth;
            }
            RT.Send(oPrintBar, "Advance", 1);  // Advance 1 unit
        }

        // Rounds the widest line up to one of three page widths. For example, 40 becomes 79 and 85
        // becomes 96. Anything over 96 becomes 132, which is also the wrap limit, so widths never
        // go past 132.
        if (nLength <= 79)            // set to smaller font?
        {
            nLength = 79;
        }
        else if (nLength <= 96)
        {
            nLength = 96;
        }
        else
        {
            nLength = 132;
        }

        // Prints only when no print job is flagged as running; otherwise it returns false and
        // nothing is printed.
        if (!lStartPrn)
        {
            oDOSFilePrint = new DOSFilePrint(new __Usual((object)this), "FEC Validation", sOutDevice, iPage);

            if ((bool)oDOSFilePrint.IsValid())
            {
                // Passes the chosen width, the text and the progress objects to the printer, then
                // prints. The printer object is destroyed before the viewer opens.
                oDOSFilePrint.InitValues(nLength, cBuffer, oPrintBar, oFxHelp, iFilSize);
                oDOSFilePrint.StartPrinting(true);

                oDOSFilePrint.Destroy();
                lStartPrn = false;

                oDisplayReportWindow = new DisplayReportWindow(this.Owner);
                // The viewer loads the report file tied to the same iPage value that the printer
                // was created with.
                RT.IVarPut(oDisplayReportWindow, "RepFileName", FP.XGetReportPtfFile(iPage));       //RSTools
                RT.IVarPut(oDisplayReportWindow, "Caption", "FEC Validation: " + cFileName);
                RT.Send(new __Usual((object)oDisplayReportWindow), "Show");
            }
            else
            {
                FP.XNotValidPrinterObject((string)this.Caption);
                lStartPrn = false;
            }
        }
        else
        {
            return false;
        }

        return true;
    }

    // returns logic - expects a string, possibly "", so that you can pass the direct entry of the VO LineEdit class
    [ClipperCallingConvention(new string[] { "cString" })]
    public virtual __Usual XValidFECFiling(params __Usual[] x)
    {
        // Checks the "FEC-" prefix, the length, and then one character position at a time. It
        // returns true or false and shows a message box only on failure.
        __Usual cString = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;
        bool lValid = false;
        string cValidNumbers = "0123456789";

        // An empty value counts as valid, so a blank field can be left and filled in later.
        if (RT.Empty(cString))                    //Blank is allowed, because they may be putting an underlying ID in there right now, and it would be allowed to slide by...and then put in header when they hit save (IID_FEC_U have rel and abbr)
        {
            lValid = true;
        }
        else if (Core.SLen((string)cString) < 10 || Core.SLen((string)cString) > 11)          //Needs to be "FEC-xxxxxx" or "FEC-xxxxxxx"
        {
            lValid = false;
        }
        else if (__Usual.__InexactNotEquals(cString, "FEC-"))
        {
            lValid = false;
        }
        else if (!(Core.Instr(Core.SubStr3((string)cString, 5, 1), cValidNumbers) && Core.Instr(Core.SubStr3((string)cString, 6, 1), cValidNumbers) && Core.Instr(Core.SubStr3((string)cString, 7, 1), cValidNumbers) && Core.Instr(Core.SubStr3((string)cString, 8, 1), cValidNumbers) && Core.Instr(Core.SubStr3((string)cString, 9, 1), cValidNumbers)))
        {
            lValid = false;
        }
        else if (!Core.Instr(Core.SubStr3((string)cString, 10, 1), cValidNumbers))
        {
            lValid = false;
        }
        else if (Core.SLen((string)cString) == 11 && !Core.Instr(Core.SubStr3((string)cString, 11, 1), cValidNumbers))
        {
            lValid = false;
        }
        else
        {
            lValid = true;
        }

        if (!lValid)
        {
            FP.MsgBox("The FEC Filing ID number, entered as " + Core.AllTrim((string)cString) + ", is invalid.  The correct format is " + "\"FEC-\" followed by a six- or seven-digit number.", "Invalid FEC Filing ID");
        }
        return lValid;
    }
}
