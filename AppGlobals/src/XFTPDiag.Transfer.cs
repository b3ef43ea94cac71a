// The file transfers of XFTPDiag that its file lacks (PutLowLevel, GetLowLevel) and the
// constructors of its connection classes MyFTP and MyHttp, worked out from their callers
// (XFTPDiag:PutFile, FTPWindow, BackupWin).
using XSharp;
using XSharp.Internal;
using static XSharp.RT.Functions;

public partial class XFTPDiag
{
    /// <summary>
    /// Sends cFile (nSize bytes) to the current remote folder under its own name, showing the
    /// progress in oFxStatus (its Buffer) and oStatusBar: true when the transfer succeeded.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cFile", "nSize", "oFxStatus", "oStatusBar" })]
    public virtual __Usual PutLowLevel(params __Usual[] args)
    {
        __Usual cFile = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual oFxStatus = args != null && args.Length >= 3 ? args[2] : __Usual._NIL;
        __Usual oStatusBar = args != null && args.Length >= 4 ? args[3] : __Usual._NIL;
        string cName = (string)cFile;
        bool lOk;

        cName = XSharp.Core.Functions.SubStr2(cName, XSharp.Core.Functions.RAt("\\", cName) + 1);
        TransferStatus(oFxStatus, oStatusBar, "Sending " + cName + " ...", 0);
        lOk = oFTP != null && (bool)Send(new __Usual(oFTP), "PutFile", cFile, cName);
        TransferStatus(oFxStatus, oStatusBar, lOk ? cName + " sent" : "Transfer failed", lOk ? 100 : 0);
        return lOk;
    }

    /// <summary>
    /// Fetches the remote file cRemoteFile (nSize bytes) of the current remote folder into the
    /// local folder of the window (LocalDir): true when the transfer succeeded.
    /// </summary>
    [ClipperCallingConvention(new string[] { "cRemoteFile", "nSize" })]
    public virtual __Usual GetLowLevel(params __Usual[] args)
    {
        __Usual cRemote = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        __Usual cLocalDir = IsMethod(this, "LocalDir") || IsAccess(this, "LocalDir") ? IVarGet(this, "LocalDir") : __Usual._NIL;
        string cLocal = (string)cRemote;
        if (IsString(cLocalDir) && !Empty(cLocalDir))
        {
            cLocal = XSharp.Core.Functions.RTrim((string)cLocalDir) + "\\" + cLocal;
        }
        return oFTP != null && (bool)Send(new __Usual(oFTP), "GetFile", cRemote, cLocal);
    }

    private static void TransferStatus(__Usual oFxStatus, __Usual oStatusBar, string cText, int nPos)
    {
        if (IsObject(oFxStatus))
        {
            IVarPut(__Usual.ToObject(oFxStatus), "Buffer", cText);
        }
        if (IsObject(oStatusBar))
        {
            IVarPut(__Usual.ToObject(oStatusBar), "Position", nPos);
        }
    }
}

public partial class MyFTP
{
    /// <summary>(oOwner, cAgent): oOwner is the dialog that shows the status texts.</summary>
    [ClipperCallingConvention(new string[] { "oOwner", "cAgent" })]
    public MyFTP(params __Usual[] args) : base(args)
    {
        oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
    }
}

public partial class MyHttp
{
    /// <summary>(oOwner, cAgent).</summary>
    [ClipperCallingConvention(new string[] { "oOwner", "cAgent" })]
    public MyHttp(params __Usual[] args) : base(args)
    {
        oOwner = args != null && args.Length >= 1 ? __Usual.ToObject(args[0]) : null;
    }
}
