/*
 * A two-pane file transfer dialog that lists a local folder and a remote folder side by side and
 * moves files, folders and deletions between them. A remote session object in oFTP, built on
 * connect as an FTP or HTTP client, handles the remote actions. The fields aLocal and aRemote hold
 * the raw directory listings, which XGetDir turns into list rows: a "[..]" parent row first, then
 * bracketed folder names, then plain files. CurrentLocalFile and CurrentRemoteFile read the
 * selected row back, telling folders from files by the bracket. Each action that changes a folder
 * refills the list it touched. PostInit must run before use: it creates the settings file if
 * needed, fills the local list and loads the saved connection setup.
 */
using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;
using VOApi = VOWin32APILibrary.Functions;
using ZipFunctions = ZipCodes.Functions;

public partial class FTPWindow : XFTPDiag
{
    protected XPushButton10 oCCPBClose;
    protected XFixedText10 oDCFixedText4;
    protected XFixedText10 oDCFixedText5;
    protected XFixedText oDCFixedText6;
    protected XSingleLineEdit oDCFTPServer;
    protected XSingleLineEdit oDCFTPUser;
    protected XSingleLineEdit oDCFTPPassword;
    protected VO.SingleLineEdit oDCCurDir;
    protected XPushButton10 oCCPBConnect;
    protected XPushButton10 oCCPBDisconnect;
    protected XPushButton10 oCCPBSaveSetup;
    protected XTextSLE oDCExtensionSLE;
    protected VO.SingleLineEdit oDCLocalDir;
    protected XFixedTextBold oDCFixedText8;
    protected XFixedTextBold oDCFixedText9;
    protected XFixedText10 oDCFixedText10;
    protected VO.ProgressBar oDCFTPBar;
    protected XFixedText10 oDCFTPStatus;
    protected MyListView oDCLocalBox;
    protected MyListView oDCFileBox;
    protected XSingleLineEdit oDCFTPProxy;
    protected XFixedText10 oDCFixedText7;
    protected XCheckBox10 oDCUseHttp;
    protected XHelpText HelpText;
    protected VO.PushButton oCCPBRefresh;
    protected XGroupBox oDCExtensionGB;
    protected VO.FixedText oDCWildcardFx;

    /// <summary>
    /// cLocalDir and cCurDir hold the full local and remote paths. The edit boxes may show them
    /// shortened to the box's text limit, so code that builds paths reads these fields, not the
    /// boxes.
    /// </summary>
    private string cLocalDir;
    private string cCurDir;
    /// <summary>
    /// Raw listings in Directory() layout, one row of {name, size, date, time, attributes} per
    /// entry. The size lookups and the new-folder dialog read them, so they must be refreshed
    /// together with the list boxes.
    /// </summary>
    private __Array aRemote;
    private __Array aLocal;

    /// <summary>
    /// Ignores anything that is not a string, so a failed remote query leaves the previous cCurDir
    /// in place.
    /// </summary>
    private void UpdateCurDir(__Usual newDir)
    {
        if (RT.IsString(newDir))
        {
            cCurDir = (string)newDir;
            int limit = (int)oDCCurDir.TextLimit;
            oDCCurDir.Value = ZipFunctions.__AdjustName((string)newDir, limit);
        }
    }

    private __Usual GetFTPBar()
    {
        return oDCFTPBar;
    }

    private void UpdateFTPStatus(__Usual message)
    {
        oDCFTPStatus.Buffer = message;
    }

    /// <summary>
    /// Shows a plain OK box with no owner window (handle 0, style 0). The native string buffers are
    /// freed only after MessageBox returns.
    /// </summary>
    private static void ShowMessageBox(string text, string caption)
    {
        List<IntPtr> buffers = new List<IntPtr>();
        try
        {
            VOApi.MessageBox(0, new __Psz(CompilerServices.String2Psz(text, buffers)), new __Psz(CompilerServices.String2Psz(caption, buffers)), 0u);
        }
        finally
        {
            CompilerServices.String2PszRelease(buffers);
        }
    }

    /// <summary>
    /// The setter keeps the full path in cLocalDir but shows a version shortened by __AdjustName to
    /// the edit box's TextLimit. Non-string values are ignored.
    /// </summary>
    public virtual __Usual LocalDir
    {
        get
        {
            return cLocalDir;
        }
        set
        {
            if (RT.IsString(value))
            {
                cLocalDir = (string)value;
                int limit = (int)oDCLocalDir.TextLimit;
                oDCLocalDir.Value = ZipFunctions.__AdjustName((string)value, limit);
            }
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual CreateDir(params __Usual[] args)
    {
        List<IntPtr> buffers = new List<IntPtr>();
        try
        {
            // An empty name means the dialog produced nothing, and no folder is created.
            string dirName = (string)GetDirName(aLocal);
            if (Core.SLen(dirName) != 0u)
            {
                string path = cLocalDir + "\\" + dirName;
                if (VOApi.CreateDirectory(new __Psz(CompilerServices.String2Psz(path, buffers)), null))
                {
                    XFillLocalBox();
                }
            }
            return this;
        }
        finally
        {
            CompilerServices.String2PszRelease(buffers);
        }
    }

    [ClipperCallingConvention(new string[] { "lDir", "nSize" })]
    public virtual __Usual CurrentLocalFile(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual wantDir = count >= 1 ? args[0] : __Usual._NIL;
        __Usual size = count >= 2 ? args[1] : __Usual._NIL;
        try
        {
            string fileName = "";
            // lDir defaults to false, so a call with no arguments returns files only.
            RT.Default(ref wantDir, false);
            // CurrentItemNo is 1-based. A value of 0 means no selection, and the result stays "".
            int item = (int)oDCLocalBox.CurrentItemNo;
            if (item > 0)
            {
                fileName = (string)oDCLocalBox.GetItemValue(item);
                if (Core.At2("[", fileName) != 0u)
                {
                    if (!(bool)wantDir)
                    {
                        fileName = "";
                    }
                }
                else
                {
                    if ((bool)wantDir)
                    {
                        fileName = "";
                    }
                    else
                    {
                        size = ZipCodes.FileSizeLookup.__GetSize(aLocal, fileName);
                    }
                }
            }
            return fileName;
        }
        finally
        {
            if (count >= 1)
            {
                args[0] = wantDir;
                if (count >= 2)
                {
                    args[1] = size;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "lDir", "nSize" })]
    public virtual __Usual CurrentRemoteFile(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual wantDir = count >= 1 ? args[0] : __Usual._NIL;
        __Usual size = count >= 2 ? args[1] : __Usual._NIL;
        try
        {
            string fileName = "";
            RT.Default(ref wantDir, false);
            int item = (int)oDCFileBox.CurrentItemNo;
            if (item > 0)
            {
                fileName = (string)oDCFileBox.GetItemValue(item);
                if (Core.At2("[", fileName) != 0u)
                {
                    if (!(bool)wantDir)
                    {
                        fileName = "";
                    }
                }
                else
                {
                    if ((bool)wantDir)
                    {
                        fileName = "";
                    }
                    else
                    {
                        size = ZipCodes.FileSizeLookup.__GetSize(aRemote, fileName);
                    }
                }
            }
            return fileName;
        }
        finally
        {
            if (count >= 1)
            {
                args[0] = wantDir;
                if (count >= 2)
                {
                    args[1] = size;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DeleteFile(params __Usual[] args)
    {
        // Only a file row qualifies, because CurrentLocalFile is called without lDir. Folder rows
        // yield "" and nothing is erased.
        string fileName = (string)CurrentLocalFile();
        if (Core.SLen(fileName) != 0u)
        {
            fileName = cLocalDir + "\\" + fileName;
            if (Core.FErase(fileName))
            {
                XFillLocalBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpCreateDir(params __Usual[] args)
    {
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return this;
        }
        if (RT.IsInstanceOf(oFTP, (string)FieldNames._chttp))
        {
            ShowMessageBox("Operation not possible by HTTP", "Warning");
            return this;
        }
        string dirName = (string)GetDirName(aRemote);
        if (Core.SLen(dirName) != 0u)
        {
            if ((bool)RT.__InternalSend(oFTP, "CreateDir", dirName))
            {
                XFillFileBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpDeleteFile(params __Usual[] args)
    {
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return this;
        }
        if (RT.IsInstanceOf(oFTP, (string)FieldNames._chttp))
        {
            ShowMessageBox("Operation not possible by HTTP", "Warning");
            return this;
        }
        string fileName = (string)CurrentRemoteFile();
        if (Core.SLen(fileName) != 0u)
        {
            if ((bool)RT.__InternalSend(oFTP, "DeleteFile", fileName))
            {
                XFillFileBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpGetFile(params __Usual[] args)
    {
        int size = 0;
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return this;
        }
        // Element 0 false asks for a file row; element 1 receives the size from
        // CurrentRemoteFile's write-back and is then passed to GetLowLevel.
        __Usual[] fileArgs = new __Usual[] { false, size };
        string fileName = (string)CurrentRemoteFile(fileArgs);
        size = (int)fileArgs[1];
        if (Core.SLen(fileName) != 0u)
        {
            if ((bool)GetLowLevel(fileName, size))
            {
                // The local list is refreshed because the download adds a file to the local side.
                XFillLocalBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpPutAllFiles(params __Usual[] args)
    {
        int size = 0;
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return false;
        }
        if (RT.IsInstanceOf(oFTP, (string)FieldNames._chttp))
        {
            ShowMessageBox("Operation not possible by HTTP", "Warning");
            return false;
        }
        int sent = 0;
        // Each row is selected in turn so that CurrentLocalFile reads it. The "[..]" row and
        // folder rows give "" and are skipped.
        for (int item = 1; item <= (int)oDCLocalBox.ItemCount; item++)
        {
            oDCLocalBox.SelectItem(item);
            __Usual[] fileArgs = new __Usual[] { false, size };
            string fileName = (string)CurrentLocalFile(fileArgs);
            size = (int)fileArgs[1];
            if (Core.SLen(fileName) != 0u)
            {
                HelpText.Buffer = "Transmitting " + fileName;
                // The full path is LocalDir joined with the row name, e.g. "C:\data" plus "a.zip"
                // gives "C:\data\a.zip". A failed upload raises the FTP error, and the loop
                // carries on with the next row.
                if ((bool)PutLowLevel(LocalDir + "\\" + fileName, size, oDCFTPStatus, oDCFTPBar))
                {
                    // The remote list is refilled after every successful upload, and sent counts
                    // only these successes.
                    XFillFileBox();
                    sent++;
                }
                else
                {
                    RaiseFTPError();
                }
            }
        }
        // Str2 pads the count to width 4 and LTrim removes the padding, e.g. 3 gives "Finished.  3
        // files transmitted.".
        HelpText.Buffer = "Finished.  " + Core.LTrim(RT.Str2((__Float)sent, 4u)) + " files transmitted.";
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpPutFile(params __Usual[] args)
    {
        int size = 0;
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return false;
        }
        if (RT.IsInstanceOf(oFTP, (string)FieldNames._chttp))
        {
            ShowMessageBox("Operation not possible by HTTP", "Warning");
            return false;
        }
        __Usual[] fileArgs = new __Usual[] { false, size };
        string fileName = (string)CurrentLocalFile(fileArgs);
        size = (int)fileArgs[1];
        if (Core.SLen(fileName) != 0u)
        {
            HelpText.Buffer = "Transmitting " + fileName;
            if ((bool)PutLowLevel(LocalDir + "\\" + fileName, size, oDCFTPStatus, oDCFTPBar))
            {
                XFillFileBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        HelpText.Buffer = "Finished with " + fileName;
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FtpRemoveDir(params __Usual[] args)
    {
        if (!lConnected)
        {
            ShowMessageBox("No Connection established", "Error");
            return this;
        }
        if (RT.IsInstanceOf(oFTP, (string)FieldNames._chttp))
        {
            ShowMessageBox("Operation not possible by HTTP", "Warning");
            return this;
        }
        string dirName = (string)CurrentRemoteFile(true);
        if (Core.SLen(dirName) != 0u)
        {
            // Strips the brackets: SubStr3 from position 2 for length minus 2, e.g. "[logs]" (6
            // chars) gives "logs".
            dirName = Core.SubStr3(dirName, 2u, checked(Core.SLen(dirName) - 2u));
            if ((bool)RT.__InternalSend(oFTP, "RemoveDir", dirName))
            {
                XFillFileBox();
            }
            else
            {
                RaiseFTPError();
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { "aDirectory" })]
    public virtual __Usual GetDirName(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual directory = count >= 1 ? args[0] : __Usual._NIL;
        NewDirDialog dialog = new NewDirDialog(this, directory);
        dialog.Show();
        return (string)dialog.NewDir;
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual ListViewColumnClick(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual columnEvent = count >= 1 ? args[0] : __Usual._NIL;
        base.ListViewColumnClick(columnEvent);
        object control = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(columnEvent), "Control"));
        RT.IVarPut(control, "ColumnName", RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(columnEvent), "ListViewColumn")), "NameSym"));
        return this;
    }

    [ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual ListViewMouseButtonDoubleClick(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual mouseEvent = count >= 1 ? args[0] : __Usual._NIL;
        string dirName = "";
        object control = __Usual.ToObject(RT.IVarGet(__Usual.ToObject(mouseEvent), "Control"));
        if (control == (object)oDCFileBox)
        {
            dirName = (string)CurrentRemoteFile(true);
            if (Core.SLen(dirName) != 0u)
            {
                if (Core.At2("[", dirName) != 0u)
                {
                    // The brackets added by XGetDir are removed before navigating, and lTop true
                    // moves the selection to the first row of the new folder.
                    dirName = RT.SubStr(dirName, 2, checked(Core.SLen(dirName) - 2u));
                    XFillFileBox(dirName, true);
                }
            }
        }
        else
        {
            dirName = (string)CurrentLocalFile(true);
            if (Core.SLen(dirName) != 0u)
            {
                if (Core.At2("[", dirName) != 0u)
                {
                    dirName = RT.SubStr(dirName, 2, checked(Core.SLen(dirName) - 2u));
                    XFillLocalBox(dirName, true);
                }
            }
        }
        return base.ListViewMouseButtonDoubleClick(mouseEvent);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBConnect(params __Usual[] args)
    {
        string server = "";
        string user = "";
        string password = "";
        string curDir = "";
        if (!lConnected)
        {
            if ((bool)oDCUseHttp.Value)
            {
                oFTP = new MyHttp(this, "VO FTP Client");
            }
            else
            {
                oFTP = new MyFTP(this, "VO FTP Client");
            }
            user = Core.Trim((string)oDCFTPUser.TextValue);
            password = Core.Trim((string)oDCFTPPassword.TextValue);
            server = Core.Trim((string)oDCFTPServer.TextValue);
            if (Core.SLen(user) > 0u && Core.SLen(server) != 0u)
            {
                oDCFTPStatus.Buffer = "Connecting to Server ...";
                // The proxy is set before ConnectRemote so that the connection can use it.
                RT.IVarPut(oFTP, "Proxy", Core.Trim((string)oDCFTPProxy.TextValue));
                lConnected = (bool)RT.__InternalSend(oFTP, "ConnectRemote", server, user, password);
                if (lConnected)
                {
                    oCCPBDisconnect.Enable();
                    oCCPBConnect.Disable();
                    // Upper-casing both sides makes this user name match in any letter case. For
                    // it the local list switches to c:\backup filtered by "zip", and the remote
                    // side moves to "backups" and then into a folder named by the two-digit day of
                    // the month.
                    if (RT.__StringEquals(Core.Upper((string)oDCFTPUser.CurrentText), Core.Upper("backupuser")))
                    {
                        oDCExtensionSLE.Buffer = "zip";
                        XFillLocalBox("c:\\backup");
                        if ((bool)RT.__InternalSend(oFTP, "SetCurDir", "backups"))
                        {
                            // Str2 with width 2 and left-padding with "0" turn day 5 into "05" and
                            // day 17 into "17".
                            RT.__InternalSend(oFTP, "SetCurDir", RT.PadL(Core.LTrim(RT.Str2((__Float)RT.Day(RT.Today()), 2u)), 2, "0"));
                        }
                    }
                    // The remote list opens in the folder stored in setup. If that value is empty,
                    // the server's current folder is asked for and shown instead.
                    curDir = (string)oDCCurDir.Value;
                    XFillFileBox(curDir);
                    if (Core.SLen(curDir) == 0u)
                    {
                        curDir = (string)RT.__InternalSend(oFTP, "GetCurDir");
                    }
                    oDCCurDir.Value = curDir;
                    oDCFTPStatus.Buffer = "Connected";
                }
                else
                {
                    // On a failed connect the error is reported first, then PBDisconnect resets
                    // the buttons and clears the remote list.
                    RaiseFTPError();
                    PBDisconnect();
                }
            }
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { "oStatus" })]
    public virtual __Usual PBDisconnect(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual status = count >= 1 ? args[0] : __Usual._NIL;
        RT.Default(ref status, oDCFTPStatus);
        if (lConnected)
        {
            RT.__InternalSend(oFTP, "CloseRemote");
        }
        lConnected = false;
        oCCPBDisconnect.Disable();
        oCCPBConnect.Enable();
        RT.IVarPut(__Usual.ToObject(status), "Buffer", "Disconnected");
        XFillFileBox("");
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBRefresh(params __Usual[] args)
    {
        XFillLocalBox();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReadSetup(params __Usual[] args)
    {
        __Array setup = ZipFunctions.GetFTPSetup(IniFile);
        oDCFTPUser.Value = setup[0];
        oDCFTPPassword.Value = setup[1];
        oDCCurDir.Value = setup[2];
        oDCFTPServer.Value = setup[3];
        oDCFTPProxy.Value = setup[4];
        if (RT.Val((string)setup[5]) > 0)
        {
            oDCUseHttp.Value = true;
        }
        else
        {
            oDCUseHttp.Value = false;
        }
        return this;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual RemoveDir(params __Usual[] args)
    {
        List<IntPtr> buffers = new List<IntPtr>();
        try
        {
            string dirName = (string)CurrentLocalFile(true);
            if (Core.SLen(dirName) != 0u)
            {
                dirName = Core.SubStr3(dirName, 2u, checked(Core.SLen(dirName) - 2u));
                string path = cLocalDir + "\\" + dirName;
                if (VOApi.RemoveDirectory(new __Psz(CompilerServices.String2Psz(path, buffers))))
                {
                    XFillLocalBox();
                }
            }
            return this;
        }
        finally
        {
            CompilerServices.String2PszRelease(buffers);
        }
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SaveSetup(params __Usual[] args)
    {
        __Array setup = RT.ArrayCreate(6u);
        setup[0] = oDCFTPUser.TextValue;
        setup[1] = oDCFTPPassword.TextValue;
        setup[2] = oDCCurDir.TextValue;
        setup[3] = oDCFTPServer.TextValue;
        setup[4] = oDCFTPProxy.TextValue;
        if ((bool)oDCUseHttp.Value)
        {
            setup[5] = "1";
        }
        else
        {
            setup[5] = "0";
        }
        ZipFunctions.SetFTPSetup(IniFile, setup);
        return this;
    }

    [ClipperCallingConvention(new string[] { "cDir", "lTop" })]
    public virtual __Usual XFillFileBox(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual dir = count >= 1 ? args[0] : __Usual._NIL;
        __Usual toTop = count >= 2 ? args[1] : __Usual._NIL;
        try
        {
            uint item;
            __Array entries;
            RT.Default(ref toTop, false);
            if (lConnected)
            {
                item = (uint)oDCFileBox.CurrentItemNo;
                if (RT.IsString(dir) && Core.SLen((string)dir) != 0u)
                {
                    RT.__InternalSend(oFTP, "SetCurDir", dir);
                }
                // Assigning CurDir goes through UpdateCurDir, so cCurDir and the shortened display
                // follow the server's answer. An empty path is reported as an error, but the
                // listing still proceeds.
                CurDir = RT.__InternalSend(oFTP, "GetCurDir");
                if (Core.SLen(cCurDir) == 0u)
                {
                    RaiseFTPError();
                }
                aRemote = (__Array)RT.__InternalSend(oFTP, "Directory", "*.*");
                // aRemote keeps the raw listing for size lookups, and entries holds the display
                // rows built from it.
                entries = (__Array)XGetDir(aRemote);
                if ((bool)toTop)
                {
                    item = 1u;
                }
                else
                {
                    uint total = RT.ALen(entries);
                    if (item > total)
                    {
                        item = total;
                    }
                }
            }
            else
            {
                entries = new __Array(new __Usual[0]);
                item = 0u;
            }
            oDCFileBox.FillUsing(entries);
            oDCFileBox.CurrentItemNo = item;
            return this;
        }
        finally
        {
            if (count >= 2)
            {
                args[1] = toTop;
            }
        }
    }

    [ClipperCallingConvention(new string[] { "cDir", "lTop" })]
    public virtual __Usual XFillLocalBox(params __Usual[] args)
    {
        int count = args != null ? args.Length : 0;
        __Usual dir = count >= 1 ? args[0] : __Usual._NIL;
        __Usual toTop = count >= 2 ? args[1] : __Usual._NIL;
        try
        {
            RT.Default(ref toTop, false);
            uint item = (uint)oDCLocalBox.CurrentItemNo;
            if (!(RT.IsString(dir) && Core.SLen((string)dir) != 0u))
            {
                dir = Core.CurDrive() + ":\\" + Core.CurDir();
            }
            Core.DirChange((string)dir);
            // Re-reading after DirChange gives the drive-qualified path that actually took effect.
            // This path, not the text passed in, becomes LocalDir.
            dir = Core.CurDrive() + ":\\" + Core.CurDir();
            LocalDir = dir;
            uint length = Core.SLen((string)dir);
            // A trailing backslash is added only when missing, so "C:\data" becomes "C:\data\" and
            // a root such as "C:\" stays as it is.
            if (Core.SubStr3((string)dir, length, 1u) != "\\")
            {
                dir = (string)dir + "\\";
            }
            if (!RT.Empty(oDCExtensionSLE.Buffer))
            {
                // The "D" attribute makes Directory include folders. The extension box limits the
                // mask, e.g. "zip" gives "C:\data\*.zip".
                aLocal = RT.Directory((string)dir + "*." + Core.AllTrim((string)oDCExtensionSLE.Buffer), "D");
            }
            else
            {
                aLocal = RT.Directory((string)dir + "*.*", "D");
            }
            uint total = RT.ALen(aLocal);
            __Array entries = (__Array)XGetDir(aLocal);
            oDCLocalBox.FillUsing(entries);
            if ((bool)toTop)
            {
                item = 1u;
            }
            else
            {
                // The kept row is clamped against the count of aLocal.
                if (item > total)
                {
                    item = total;
                }
            }
            oDCLocalBox.CurrentItemNo = item;
            return this;
        }
        finally
        {
            if (count >= 1)
            {
                args[0] = dir;
                if (count >= 2)
                {
                    args[1] = toTop;
                }
            }
        }
    }

    [ClipperCallingConvention(new string[] { "aFolder" })]
    public virtual __Usual XGetDir(params __Usual[] args)
    {
        int argCount = args != null ? args.Length : 0;
        __Array folder = (__Array)(argCount >= 1 ? args[0] : __Usual._NIL);
        uint count = RT.ALen(folder);
        __Array parentEntry = new __Array(new __Usual[0]);
        __Array result = new __Array(new __Usual[0]);
        __Array dirs = new __Array(new __Usual[0]);
        __Array files = new __Array(new __Usual[0]);
        for (uint i = 1u; i <= count; i++)
        {
            int index = checked((int)i) - 1;
            if (Core.At2("D", (string)folder[index, 4]) != 0u)
            {
                // Under the inexact comparison ".." also matches ".", so the inner test keeps ".."
                // as the parent row and drops a plain "." entry.
                if (__Usual.__InexactEquals(folder[index, 0], "."))
                {
                    if (__Usual.__InexactEquals(folder[index, 0], ".."))
                    {
                        parentEntry = new __Array(new __Usual[] { "[..]", "<Dir>", folder[index, 2], folder[index, 3], folder[index, 4] });
                    }
                }
                else
                {
                    RT.AAdd(dirs, new __Array(new __Usual[] { folder[index, 0], "<Dir>", folder[index, 2], folder[index, 3], folder[index, 4] }));
                }
            }
            else
            {
                RT.AAdd(files, folder[index]);
            }
        }
        // When the listing has no ".." entry, as at a drive root, a parent row is made with
        // today's date and time so "[..]" is always the first row.
        if (RT.ALen(parentEntry) == 0u)
        {
            parentEntry = new __Array(new __Usual[] { "[..]", "<Dir>", RT.Today(), Core.Time(), "D" });
        }
        RT.AAdd(result, parentEntry);
        count = RT.ALen(dirs);
        for (uint i = 1u; i <= count; i++)
        {
            int index = checked((int)i) - 1;
            string name = (string)dirs[index, 0];
            // Names that already contain "[" are left alone, so a name is never bracketed twice.
            if (Core.At2("[", name) == 0u)
            {
                name = "[" + name + "]";
                dirs[index, 0] = name;
            }
            RT.AAdd(result, dirs[index]);
        }
        count = RT.ALen(files);
        for (uint i = 1u; i <= count; i++)
        {
            int index = checked((int)i) - 1;
            RT.AAdd(result, files[index]);
        }
        return result;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CancelButton(params __Usual[] args)
    {
        EndDialog(1);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual PBClose(params __Usual[] args)
    {
        EndDialog(0);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual PBSaveSetup(params __Usual[] args)
    {
        SaveSetup();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oParent", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        oFTP = null;
        oCCPBDisconnect.Disable();
        oCCPBConnect.Enable();
        IniFile = Core.GetEnv("USERPROFILE") + "\\FPUSER.INI";
        if (!Core.File(IniFile))
        {
            Core.MemoWrit(IniFile, "[FTP]");
        }
        XFillLocalBox();
        ReadSetup();
        return __Usual._NIL;
    }

    /// <summary>
    /// Set-only entry point to UpdateCurDir.
    /// </summary>
    public virtual __Usual CurDir
    {
        set
        {
            UpdateCurDir(value);
        }
    }

    /// <summary>
    /// Read-only access to the progress bar through GetFTPBar.
    /// </summary>
    public virtual __Usual FTPBar
    {
        get
        {
            return GetFTPBar();
        }
    }

    /// <summary>
    /// Set-only; the value goes into the status text's Buffer.
    /// </summary>
    public virtual __Usual FTPStatus
    {
        set
        {
            UpdateFTPStatus(value);
        }
    }
}
