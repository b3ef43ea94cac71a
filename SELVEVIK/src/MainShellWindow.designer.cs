#pragma warning disable 1591

using System;
using System.Collections.Generic;
using XSharp;
using XSharp.Internal;

public partial class MainShellWindow : XShellWindow
{
    // Methods
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XCommandPrompt(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        try
        {
            VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz("cmd", _nptrs)), default(__Psz), new __Psz(CompilerServices.String2Psz(ZipCodes.Functions.GLOcTEMPPATH, _nptrs)), 1);
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XGoTordanix(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        try
        {
            VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz("https://www.tordanix.example/tordanix_support/support.htm", _nptrs)), default(__Psz), default(__Psz), 1);
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XIExplore(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        try
        {
            VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz("https://www.tordanix.example/tordanix_support/support.htm", _nptrs)), default(__Psz), default(__Psz), 1);
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenDCLPFolder(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.GLOcDCLPPATH;
            _dlg.Caption = global::XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") ? "Select FEC upload file" : "Select upload file";
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.CSV", "*.TXT", "*.ZIP", "*.FEC" }), new __Array(new __Usual[] { "All Files", "Comma-Separated", "Text Files", "WinZip Files", "FEC Files" }), global::XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcCMTETYPE, "FUMG") ? (__Usual)5 : (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenDialog(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.GLOcDATAPATH;
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.CSV", "*.DBF", "*.TXT", "*.KSH", "*.ZIP", "*.PDF", "*.TRN" }), new __Array(new __Usual[] { "All Files", "Comma-Separated", "FoxPro Files", "Text Files", "Tordanix Data Files", "WinZip Files", "PDF Files", "Transfer Files" }), (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenDocsFolder(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.XGetMyDocuments();
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.CSV", "*.DBF", "*.TXT", "*.KSH", "*.ZIP", "*.PDF", "*.TRN" }), new __Array(new __Usual[] { "All Files", "Comma-Separated", "FoxPro Files", "Text Files", "Tordanix Data Files", "WinZip Files", "PDF Files", "Transfer Files" }), (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenDownloads(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.XDownLoadDir();
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.EXE", "*.CSV", "*.DBF", "*.TXT", "*.KSH", "*.ZIP", "*.PDF", "*.TRN" }), new __Array(new __Usual[] { "All Files", "Applications", "Comma-Separated", "FoxPro Files", "Text Files", "Tordanix Data Files", "WinZip Files", "PDF Files", "Transfer Files" }), (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenTempFolder(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.GLOcTEMPPATH;
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.CSV", "*.DBF", "*.TXT", "*.KSH", "*.ZIP", "*.PDF", "*.TRN" }), new __Array(new __Usual[] { "All Files", "Comma-Separated", "FoxPro Files", "Text Files", "Tordanix Data Files", "WinZip Files", "PDF Files", "Transfer Files" }), (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XOpenTransferFolder(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        VO.OpenDialog _dlg;
        bool _isSelected;
        try
        {
            _dlg = new VO.OpenDialog(this, "");
            _dlg.InitialDirectory = ZipCodes.Functions.GLOcTRANPATH;
            _dlg.SetFilter(new __Usual[] {
            new __Array(new __Usual[] { "*.*", "*.CSV", "*.DBF", "*.TXT", "*.KSH", "*.ZIP", "*.PDF", "*.TRN" }), new __Array(new __Usual[] { "All Files", "Comma-Separated", "FoxPro Files", "Text Files", "Tordanix Data Files", "WinZip Files", "PDF Files", "Transfer Files" }), (__Usual)1});
            _dlg.Show();
            _isSelected = !global::XSharp.RT.Functions.Empty(_dlg.FileName);
            if (_isSelected)
            {
                VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz((string)_dlg.FileName, _nptrs)), default(__Psz), default(__Psz), 1);
            }
            _dlg.Destroy();
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual OpenWebHelp(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        try
        {
            VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz("https://www.tordanix.example/help/index.html", _nptrs)), default(__Psz), default(__Psz), 1);
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual unsafe __Usual XWhatsNew(params __Usual[] i)
    {
        List<IntPtr> _nptrs = new List<IntPtr>();
        try
        {
            VOWin32APILibrary.Functions.ShellExecute((void*)IntPtr.Zero, StringConstants.OpenText, new __Psz(CompilerServices.String2Psz("https://www.tordanix.example/tordanix_support/whatsnew.htm", _nptrs)), default(__Psz), default(__Psz), 1);
        }
        finally
        {
            CompilerServices.String2PszRelease(_nptrs);
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { "oSender", "cMessage" })]
    public virtual __Usual BroadcastMessage(params __Usual[] i)
    {
        __Usual oSender;
        __Usual cMessage;
        oSender = i == null ? global::XSharp.__Usual._NIL : 0 < i.Length ? i[0] : global::XSharp.__Usual._NIL;
        cMessage = i == null ? global::XSharp.__Usual._NIL : 1 < i.Length ? i[1] : global::XSharp.__Usual._NIL;
        __Array aChildren = (__Array)ChildWindows;
        uint nCount = global::XSharp.RT.Functions.ALen(aChildren);
        for (uint n = 1; n <= nCount; n = checked(n + 1u))
        {
            __Usual oChild = aChildren[checked((int)n) - 1];
            if (__Usual.__InexactNotEquals(oSender, oChild))
            {
                if (global::XSharp.RT.Functions.IsMethod(__Usual.ToObject(oChild), (string)WindowSymbols._receivebroadcastmessage))
                {
                    global::XSharp.RT.Functions.__InternalSend(oChild, "ReceiveBroadcastMessage", new __Usual[] { cMessage });
                }
            }
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { "oParent" })]
    public override __Usual PostInit(params __Usual[] i)
    {
        __Usual _oParent_;
        string _cUserNo;
        _oParent_ = i == null ? global::XSharp.__Usual._NIL : 0 < i.Length ? i[0] : global::XSharp.__Usual._NIL;
        _cUserNo = "";
        _cUserNo = "User " + ZipCodes.Functions.GLOcUSERNO;
        Origin = (new VO.Point(0, 0));
        Size = (new VO.Dimension(VOWin32APILibrary.Functions.GetSystemMetrics(0), VOWin32APILibrary.Functions.GetSystemMetrics(1)));
        Caption = ZipCodes.Functions.GLOcPROGNAME;
        ToolBarOnOff = 1;   // the tool bar is shown and its menu item checked
        DrawShellBitmap("SHELLBITMAP", ZipCodes.Functions.COLOR_WHITE);
        global::XSharp.RT.Functions.__InternalSend(Menu, "CheckItem", new __Usual[] { SELVEVIK.Exe.Functions.IDM_MainShellMenu_Window_Toolbar_ID });
        ZipCodes.Functions.XAddStatusBarItem(this, WindowSymbols._statuscontrol, 612, global::XSharp.Core.Functions.Space(0u));
        ZipCodes.Functions.XAddStatusBarItem(this, WindowSymbols._statuslogin, global::XSharp.RT.Functions.IVarGet(__Usual.ToObject(SizeText(ZipCodes.Functions.GLOcOPERATOR)), "Width"), ZipCodes.Functions.GLOcOPERATOR);
        ZipCodes.Functions.XAddStatusBarItem(this, WindowSymbols._statususer, global::XSharp.RT.Functions.IVarGet(__Usual.ToObject(SizeText(_cUserNo)), "Width"), _cUserNo);
        ZipCodes.Functions.XAddStatusBarItem(this, WindowSymbols._statusdate, global::XSharp.RT.Functions.IVarGet(__Usual.ToObject(SizeText("99/99/9999")), "Width"), ZipCodes.Functions.XDtoC(global::XSharp.RT.Functions.Today()));
        global::XSharp.RT.Functions.__InternalSend(StatusBar, "DisplayTime", new __Usual[0]);
        global::XSharp.RT.Functions.__InternalSend(StatusBar, "Show", new __Usual[0]);
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ToggleToolBar(params __Usual[] i)
    {
        if (ToolBarOnOff == 1)
        {
            global::XSharp.RT.Functions.__InternalSend(global::XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Menu), "ToolBar"), "Hide", new __Usual[0]);
            global::XSharp.RT.Functions.__InternalSend(this.Menu, "UnCheckItem", new __Usual[] { SELVEVIK.Exe.Functions.IDM_MainShellMenu_Window_Toolbar_ID });
            ToolBarOnOff = 0;
        }
        else
        {
            global::XSharp.RT.Functions.__InternalSend(global::XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Menu), "ToolBar"), "Show", new __Usual[0]);
            global::XSharp.RT.Functions.__InternalSend(this.Menu, "CheckItem", new __Usual[] { SELVEVIK.Exe.Functions.IDM_MainShellMenu_Window_Toolbar_ID });
            ToolBarOnOff = 1;
        }
        return global::XSharp.__Usual._NIL;
    }
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LoadAboutWindow(params __Usual[] i)
    {
        var about = new AboutWindow(this);
        about.Show();
        return global::XSharp.__Usual._NIL;
    }
}
