/*
 * Packs a state's .KSH data files and .CDX index files into a zip with 7z, then can upload it by
 * FTP. UploadDemoFiles closes the IVNUMBER data server and deletes any old archive. It then copies
 * the files from the data path to the transfer path, runs 7z there and waits for it to end. It
 * hands the zip to FtpPutFile only when asked, and reopens IVNUMBER before each of its returns.
 * PutDemoData sends a single file to the remote "demodata" folder, and RaiseFTPError reports the
 * error state of oFTP. The properties at the end forward reads and writes to Get and Set methods.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using VO;

public partial class MergeFrom : MergeImport
{
    /// <summary>
    /// Static fields, so every instance shares them. Each starts as an empty string, and none of
    /// the methods below reads or writes them.
    /// </summary>
    internal static string SharedText01 = "";
    internal static string SharedText02 = "";
    internal static string SharedText03 = "";
    internal static string SharedText04 = "";
    internal static string SharedText05 = "";
    internal static string SharedText06 = "";
    internal static string SharedText07 = "";
    internal static string SharedText08 = "";
    internal static string SharedText09 = "";
    internal static string SharedText10 = "";
    internal static string SharedText11 = "";
    internal static string SharedText12 = "";
    internal static string SharedText13 = "";
    internal static string CurrentLine = "";
    internal static string GlobalCodePrefix = "";
    internal static string GlobalCodeLabel = "";
    internal static string OrderName = "";
    internal static string FileName = "";
    internal static string DbfName = "";
    internal static string LineBuffer = "";
    internal static string FullName = "";
    internal static string NameExtra = "";
    internal static string FirstName = "";
    internal static string MiddleName = "";
    internal static string LastName = "";
    internal static string NameSuffix = "";
    internal static string Address1 = "";
    internal static string Address2 = "";
    internal static string City = "";
    internal static string StateCode = "";
    internal static string PostalCode = "";
    internal static string SupportType = "";
    internal static string ItemCode = "";
    internal static string Category = "";
    internal static string PgyrFigure = "";
    internal static string Description = "";
    internal static string CountyCode = "";
    internal static string ProgramCode = "";
    internal static string CardReference = "";
    internal static string CommentText = "";
    internal static string CheckNumber = "";
    internal static string QueueFlag = "";
    internal static string SharedText43 = "";
    internal static string SharedText44 = "";
    internal static string SharedText45 = "";
    internal static string SharedText46 = "";
    internal static string SharedText47 = "";
    /// <summary>
    /// Two shared unsigned counters that start at zero.
    /// </summary>
    internal static uint SharedCounter01 = 0u;
    internal static uint SharedCounter02 = 0u;
    internal static string SharedText48 = "";
    internal static string SharedText49 = "";
    internal static string AppendFlag = "";
    internal static string SharedText51 = "";
    internal static string SharedText52 = "";
    internal static string SharedText53 = "";
    internal static string SharedText54 = "";

    /// <summary>
    /// The attribute gives the Clipper-style parameter names in order. args[0] is cFile; the second
    /// name, cCmteState, is not read by this method.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "cCmteState" })]
    public virtual __Usual PutDemoData(params __Usual[] args)
    {
        // A null args array counts as zero arguments, so a missing file argument is taken as NIL.
        int argCount = args != null ? args.Length : 0;
        string cFile = XSharp.Core.Functions.Lower((string)(argCount >= 1 ? args[0] : __Usual._NIL));
        CFtp oFile;
        bool lRetval;
        string cErrorMsg = "";
        lRetval = false;
        oFile = new CFtp("Demo File Retrieve");
        HelpText.Buffer = "Retrieving File";
        // Connect, change folder and put run as nested steps, and each failure leaves its own
        // branch. A failed put goes through __RaiseFTPError, and cErrorMsg stays empty on that
        // branch.
        if ((bool)oFile.ConnectRemote("ftp.demo-host.example", "FTP_USER", "FTP_PASSWORD"))
        {
            if ((bool)oFile.SetCurDir("demodata"))
            {
                if ((bool)oFile.PutFile(cFile))
                {
                    cErrorMsg = "Upload of " + cFile + " successful.";
                }
                else
                {
                    ZipCodes.Functions.__RaiseFTPError(oFile);
                }
            }
            else
            {
                cErrorMsg = (string)("Couldn't switch to the correct folder.  Current folder is " + oFile.GetCurDir());
            }
        }
        else
        {
            cErrorMsg = (string)("The error message says \"" + oFile.ErrorMsg + "\".  Which means, basically,  the program cannot connect to the remote server.");
        }
        // CloseRemote runs on every path, including after a failed connect, before the single
        // message box shows cErrorMsg.
        oFile.CloseRemote();
        ZipCodes.Functions.MsgBox(cErrorMsg);
        return lRetval;
    }

    [ClipperCallingConvention(new string[] { "CMessage" })]
    public virtual __Usual RaiseFTPError(params __Usual[] args)
    {
        // cMessage is NIL when no argument is passed; Default then replaces it with an empty
        // string.
        int argCount = args != null ? args.Length : 0;
        __Usual cMessage = argCount >= 1 ? args[0] : __Usual._NIL;
        int nError;
        string cMsg = "";
        XSharp.RT.Functions.Default(ref cMessage, XSharp.Core.Functions.Space(0u));
        // The code is read from the oFTP field, not from an argument. Zero or below shows no box
        // and is still returned.
        nError = (int)oFTP.Error;
        if (nError > 0)
        {
            cMsg = (string)oFTP.ErrorMsg;
            if (!XSharp.RT.Functions.Empty(cMsg))
            {
                // With nError 12 the second MsgBox argument is "FTP Error 12 " followed by
                // cMessage. No box appears when ErrorMsg is empty, even for a positive code.
                ZipCodes.Functions.MsgBox(cMsg, ("FTP Error " + XSharp.RT.Functions.NTrim(nError) + XSharp.Core.Functions.Space(1u)) + cMessage);
            }
        }
        return nError;
    }

    [ClipperCallingConvention(new string[] { "cRandom", "cCmteState" })]
    public virtual unsafe __Usual UploadDemoFiles(params __Usual[] args)
    {
        // Standard Win32 MessageBox flags, OR-ed below into a system-modal information box.
        const uint MB_ICONINFORMATION = 0x40u;
        const uint MB_SYSTEMMODAL = 0x1000u;
        int argCount = args != null ? args.Length : 0;
        __Usual cRandom = argCount >= 1 ? args[0] : __Usual._NIL;
        __Usual cCmteState = argCount >= 2 ? args[1] : __Usual._NIL;
        // String2Psz allocates unmanaged strings and records them here. The finally block frees
        // them on every return.
        List<IntPtr> pszList = new List<IntPtr>();
        try
        {
            _WINSTARTUPINFO oStartUpInfo;
            _WINPROCESS_INFORMATION oProcessInformation;
            bool lUpload;
            __Array aFiles, aIndexes;
            string cFile, cCommand;
            int nX;

            ((DataServer)ZipCodes.Functions.GLOoIVNUMBER).Close();
            // With cCmteState "TX" and cRandom "A1" this is c:\demo\states\TX\A1.zip. The old file
            // is erased because 7z's "a" command would add to an existing archive instead of
            // making a new one.
            cFile = (string)("c:\\demo\\states\\" + cCmteState + "\\" + cRandom + ".zip");
            if (XSharp.Core.Functions.File(cFile))
            {
                XSharp.Core.Functions.FErase(cFile);
            }

            // Directory returns one row per match, and column 0 holds the file name. The 1-based
            // loop counters become 0-based indexes with nX - 1.
            aFiles = XSharp.RT.Functions.Directory(ZipCodes.Functions.GLOcDATAPATH + "*.KSH", __Usual._NIL);
            aIndexes = XSharp.RT.Functions.Directory(ZipCodes.Functions.GLOcDATAPATH + "*.CDX", __Usual._NIL);
            for (nX = 1; nX <= XSharp.RT.Functions.ALen(aFiles); nX++)
            {
                XSharp.Core.Functions.FCopy((string)(ZipCodes.Functions.GLOcDATAPATH + aFiles[nX - 1, 0]), (string)(ZipCodes.Functions.GLOcTRANPATH + aFiles[nX - 1, 0]));
            }
            for (nX = 1; nX <= XSharp.RT.Functions.ALen(aIndexes); nX++)
            {
                XSharp.Core.Functions.FCopy((string)(ZipCodes.Functions.GLOcDATAPATH + aIndexes[nX - 1, 0]), (string)(ZipCodes.Functions.GLOcTRANPATH + aIndexes[nX - 1, 0]));
            }
            // Without 7z.exe in the program path, no archive can be made, so the else branch shows
            // an error and returns false.
            if (XSharp.Core.Functions.File(ZipCodes.Functions.GLOcPROGPATH + "7z.exe"))
            {
                // cb must hold the structure size before the Win32 call. GetStartupInfo then fills
                // the structure with the current process's startup data.
                oStartUpInfo.cb = (uint)sizeof(_WINSTARTUPINFO);
                oStartUpInfo.dwFlags = 1u;      // use the show window setting
                oStartUpInfo.wShowWindow = 1;   // show normally
                VOWin32APILibrary.Functions.GetStartupInfo(&oStartUpInfo);
                // The command has the form "<prog>7z" a "<zip>" "<tran>*.ksh" "<tran>*.cdx" -y
                // -tzip. The switch -y answers every prompt with yes, and -tzip forces the zip
                // format.
                cCommand = string.Concat(new string[] { "\"", ZipCodes.Functions.GLOcPROGPATH, "7z\" a \"", cFile, "\" \"", ZipCodes.Functions.GLOcTRANPATH, "*.ksh\" \"", ZipCodes.Functions.GLOcTRANPATH, "*.cdx\"  -y -tzip" });
                // The application name is null, so CreateProcess takes the program from the quoted
                // start of the command line. A launch failure reopens IVNUMBER and returns false.
                if (!VOWin32APILibrary.Functions.CreateProcess(IntPtr.Zero, new __Psz(XSharp.Internal.CompilerServices.String2Psz(cCommand, pszList)), null, null, false, 0u, null, IntPtr.Zero, &oStartUpInfo, &oProcessInformation))
                {
                    ZipCodes.Functions.MsgBox("File Compression failed.", ZipCodes.Functions.GLOcPROGNAME, MB_SYSTEMMODAL | MB_ICONINFORMATION);
                    ZipCodes.Functions.GLOoIVNUMBER = new XUseFile("IVNUMBER", " ", false, false, 7);
                    return false;
                }
                // The archive is complete only when 7z has ended, so the upload waits for it.
                VOWin32APILibrary.Functions.WaitForSingleObject(oProcessInformation.hProcess, 0xFFFFFFFFu);
            }
            else
            {
                ZipCodes.Functions.MsgBox("Couldn't find the extraction program.  (" + ZipCodes.Functions.GLOcPROGPATH + "7z.exe) Call tech support.", "ERROR: Missing program");
                ZipCodes.Functions.GLOoIVNUMBER = new XUseFile("IVNUMBER", " ", false, false, 7);
                return false;
            }
            // The result starts as true, so a run where the upload is skipped still reports
            // success. The upload happens only when lFolders is false and the user answers yes,
            // and FtpPutFile's result then replaces the flag.
            lUpload = true;
            if (!lFolders && ZipCodes.Functions.YesNoBox("Upload?", "Demo Files"))
            {
                lUpload = (bool)FtpPutFile(cFile, cCmteState);
            }
            ZipCodes.Functions.GLOoIVNUMBER = new XUseFile("IVNUMBER", " ", false, false, 7);
            return lUpload;
        }
        finally
        {
            // Frees the native strings even after an early return or an exception.
            XSharp.Internal.CompilerServices.String2PszRelease(pszList);
        }
    }

    /// <summary>
    /// Read-only properties that call a Get method on each read; nothing is cached here.
    /// </summary>
    public virtual __Usual ContCodeSLE
    {
        get { return GetContCode(); }
    }

    public virtual __Usual DisbCodeSLE
    {
        get { return GetDisbCode(); }
    }

    /// <summary>
    /// Write-only properties that pass the assigned value straight to the matching Set method.
    /// </summary>
    public virtual __Usual EAAno
    {
        set { SetEAAno(value); }
    }

    public virtual __Usual EATrans
    {
        set { SetEATrans(value); }
    }

    public virtual __Usual EATrans2
    {
        set { SetEATrans2(value); }
    }

    public virtual __Usual ERecord
    {
        set { SetERecord(value); }
    }

    public virtual __Usual FileNameSLE
    {
        get { return GetFileName(); }
    }

    public virtual __Usual FxHelp
    {
        get { return GetHelpText(); }
    }

    public virtual __Usual GlobalCodeSLE
    {
        get { return GetGlobalCode(); }
    }

    public virtual __Usual GlobalTypeSLE
    {
        get { return GetGlobalType(); }
    }

    public virtual __Usual ListCodeSLE
    {
        get { return GetListCode(); }
    }

    public virtual __Usual LocCodeSLE
    {
        get { return GetLocCode(); }
    }

    public virtual __Usual NixieCodeSLE
    {
        get { return GetNixieCode(); }
    }

    /// <summary>
    /// The tab properties return whatever the matching Get method gives back on each read.
    /// </summary>
    public virtual __Usual TabExpense
    {
        get { return GetExpenseTab(); }
    }

    public virtual __Usual TabParams
    {
        get { return GetParamsTab(); }
    }

    public virtual __Usual TabStruct
    {
        get { return GetStructTab(); }
    }

    public virtual __Usual VotrCodeSLE
    {
        get { return GetVotrCode(); }
    }

    /// <summary>
    /// The last of the read-only forwards, handled like the others above.
    /// </summary>
    public virtual __Usual WorkCodeSLE
    {
        get { return GetWorkCode(); }
    }
}
