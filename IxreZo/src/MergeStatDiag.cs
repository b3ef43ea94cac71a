/*
 * Two dialog windows work over one mail-merge work file held in the global GLOoIVLETWRK.
 * MergeStatDiag creates that file object if it does not exist yet, shows its path, last change
 * date and time, record count and order info, and places itself near the right edge of the shell
 * canvas. BrowseMergeWindow loads the same global into a bBrowser grid, notes whether COMPANY and
 * FULLNAME columns exist, and binds a delete key and a context menu. RowSelect turns the current
 * record into an info line and a help line, and MenuCommand and RecordDelete act on that same
 * current record.
 */
#pragma warning disable 1591

using System;
using XSharp;
using solreTor.bBrowser;
using solreTor.bServer;

public partial class MergeStatDiag : XDialogWindow
{
    /// <summary>
    /// XPreShow writes only the labels whose names start with oDCFx; the labels whose names end in
    /// Fx are left as they are.
    /// </summary>
    protected XFixedText oDCMergeNameFx;
    protected XFixedText oDCRecordsFx;
    protected XFixedText oDCMergeDupFx;
    protected XFixedText oDCRelatedFx;
    protected XFixedText oDCCombineHHFx;
    protected XFixedText oDCMergeSortFx;
    protected XFixedText oDCMergeUtilFx;
    protected XFixedText oDCFxMergeName;
    protected XFixedText oDCFxRecords;
    protected XFixedText oDCFxMergeDup;
    protected XFixedText oDCFxRelated;
    protected XFixedText oDCFxCombineHH;
    protected XFixedText oDCFxMergeSort;
    protected XFixedText oDCFxMergeUtil;
    protected XFixedText oDCFxCSVConv;
    protected XFixedText oDCMergeConvFx;
    protected XFixedText oDCFxDBFConv;
    protected XFixedText oDCFxTXTConv;
    protected XFixedText oDCCSVConvFx;
    protected XFixedText oDCDBFConvFx;
    protected XFixedText oDCTXTConvFx;
    protected XFixedText oDCFxCreated;
    protected XFixedText oDCCreatedFx;

    /// <summary>
    /// Fills the value labels from the shared merge file and positions the dialog before it
    /// appears; it returns true.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        VO.FileSpec yFileSpec;
        int nLeft, nTop;
        // The file object is created only when the global is still null, so an object already
        // opened elsewhere is reused and its state is kept.
        if ((object)ZipCodes.Functions.GLOoIVLETWRK == null)
        {
            ZipCodes.Functions.GLOoIVLETWRK = new XUseFile("IVLET000", "", false, false, 0, false);
        }
        // The path and timestamps come from the file's FileSpec, so the label for the created time
        // actually shows the file's last change date and time.
        yFileSpec = (VO.FileSpec)__Usual.ToObject(ZipCodes.Functions.GLOoIVLETWRK.FileSpec);
        oDCFxMergeName.Buffer = yFileSpec.FullPath;
        oDCFxCreated.Buffer = XSharp.RT.Functions.DToC((__Date)yFileSpec.DateChanged) + " at " + yFileSpec.TimeChanged;
        // Str2 pads the count to a fixed width of 7, so 42 records show as five spaces followed by
        // 42.
        oDCFxRecords.Buffer = XSharp.RT.Functions.Str2((__Float)ZipCodes.Functions.GLOoIVLETWRK.RecCount, 7);
        oDCFxMergeSort.Buffer = ZipCodes.Functions.GLOoIVLETWRK.OrderInfo(5);
        // These labels start out blank each time the dialog is shown, and no value is computed for
        // them here.
        oDCFxMergeDup.Buffer = "";
        oDCFxRelated.Buffer = "";
        oDCFxCombineHH.Buffer = "";
        oDCFxMergeUtil.Buffer = "";
        oDCFxCSVConv.Buffer = "";
        oDCFxDBFConv.Buffer = "";
        oDCFxTXTConv.Buffer = "";
        // The dialog is placed 20 pixels in from the right edge and 20 up from the bottom of the
        // shell canvas. For example, a 1000-wide canvas and a 300-wide dialog give 1000 - 300 - 20 =
        // 680.
        nLeft = (int)(XSharp.RT.Functions.IVarGet(__Usual.ToObject(((VO.Window)ZipCodes.Functions.GLOoSHELLWIN).CanvasArea), "width") - XSharp.RT.Functions.IVarGet(__Usual.ToObject(this.Size), "width") - 20);
        nTop = 20;
        this.Origin = __Usual.FromObject((object)new VO.Point(nLeft, nTop));
        return true;
    }
}

public partial class BrowseMergeWindow : CallingWindow
{
    protected XFixedText oDCFxHelp;
    protected XPushButton oCCPBCancelAbort;
    protected bBrowser oDCbBrowser;
    protected XFixedText oDCFxInfo;
    /// <summary>
    /// Set in XPreShow when the server has a COMPANY column; RowSelect reads it to decide which
    /// name goes first in the info line.
    /// </summary>
    private bool lCompany;
    /// <summary>
    /// Set in XPreShow when the server has a FULLNAME column; RowSelect uses the full name and
    /// greeting only for "I" records when this is true.
    /// </summary>
    private bool lFullname;

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public override __Usual MenuCommand(params __Usual[] oEvent)
    {
        int ac;
        // A null params array counts as zero arguments, so Select becomes NIL instead of the code
        // indexing into null.
        if (oEvent == null)
        {
            ac = 0;
        }
        else
        {
            ac = oEvent.Length;
        }
        __Usual Select = ac < 1 ? __Usual._NIL : oEvent[0];
        string cKey = "";
        string cClient = "";
        // Only the master-edit command opens an editor; any other command goes straight to the
        // base handler.
        if (__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(__Usual.ToObject(Select), "NameSym"), FormFieldSymbols._masteredit))
        {
            cKey = (string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", FormFieldSymbols._key);
            cClient = (string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", FormFieldSymbols._filenum);
            // The KEY field picks the editor. "I" and "P" pass the numeric Val of FILENUM, "M"
            // passes FILENUM as a string, and any other key opens nothing.
            if (XSharp.RT.Functions.__StringEquals(cKey, "I"))
            {
                this.ClientEdit(XSharp.RT.Functions.Val(cClient), __Usual.FromObject((object)oParentWD));
            }
            else
            {
                if (XSharp.RT.Functions.__StringEquals(cKey, "P"))
                {
                    this.PACEdit(XSharp.RT.Functions.Val(cClient), __Usual.FromObject((object)oParentWD));
                }
                else
                {
                    if (XSharp.RT.Functions.__StringEquals(cKey, "M"))
                    {
                        this.VendorEdit(cClient, __Usual.FromObject((object)oParentWD));
                    }
                }
            }
        }
        // The base handler runs in every case, including after an editor has been opened.
        return base.MenuCommand(Select);
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] x)
    {
        ((VO.Control)this.oDCbBrowser).OwnerAlignment = 3456;
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual RecordDelete(params __Usual[] x)
    {
        // The grid must exist and have a server attached, and the user must confirm, before the
        // current row is deleted; this method is reached through the key command bound in
        // XPreShow.
        if (!XSharp.RT.Functions.Empty(__Usual.FromObject((object)this.oDCbBrowser)) && this.oDCbBrowser.Used)
        {
            if (ZipCodes.Functions.YesNoBox("Are you sure you wish to delete this record?", "Confirm Deletion"))
            {
                this.oDCbBrowser.Delete();
            }
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual RenewWindow(params __Usual[] x)
    {
        // Brings the merge server up to date against the master record's IvMaster file, then
        // refreshes the window's controls.
        ReportFunctions2.Functions.XUpdateMerge((bArrayServer)__Usual.ToObject(((VO.Control)this.oDCbBrowser).Server), (XUseFile)__Usual.ToObject(((CamRecordMain)oCamMasRecord).IvMaster));
        this.EnableDisableControls(1);
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { "oEvent" })]
    public virtual __Usual RowSelect(params __Usual[] oEvent)
    {
        int ac;
        if (oEvent == null)
        {
            ac = 0;
        }
        else
        {
            ac = oEvent.Length;
        }
        __Usual Select = ac < 1 ? __Usual._NIL : oEvent[0];
        string cKey = "";
        string cClient = "";
        // With no grid or an empty server, both labels keep their previous text.
        if (!XSharp.RT.Functions.Empty(__Usual.FromObject((object)this.oDCbBrowser)) && XSharp.RT.Functions.IVarGet(__Usual.ToObject(((VO.Control)this.oDCbBrowser).Server), "RecCount") > 0)
        {
            // this.cKey and this.cClient are members separate from the locals of the same names.
            // The members hold the raw KEY and FILENUM, while the locals build the summary text
            // and the help text.
            this.cKey = (string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "KEY");
            this.cClient = XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "FILENUM");
            // For "I" records with FULLNAME, the greeting is added in parentheses, for example
            // "Pat Doe  (Pat)".
            if (XSharp.RT.Functions.__StringEquals(this.cKey, "I") && lFullname)
            {
                cClient = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "FULLNAME"));
                if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "GREETING") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "GREETING")))
                {
                    cClient = cClient + "  (" + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "GREETING")) + ")";
                }
                cKey = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit this person's master file record.";
            }
            else
            {
                if (lCompany)
                {
                    cClient = XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "COMPANY"));
                    // The right-click wording says "person" only when KEY is "I", and
                    // "organization" for every other key.
                    cKey = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit this " + (!XSharp.RT.Functions.__StringEquals(this.cKey, "I") ? "organization" : "person") + "'s main file record.";
                }
                else
                {
                    // Space(0) is an empty string, so with no name column the summary begins with
                    // the address separator, for example ", 1 Main St".
                    cClient = XSharp.Core.Functions.Space(0);
                    cKey = "Double-click to edit the mail merge record.  RIGHT-CLICK to edit the main file record.";
                }
            }
            // Each address part is added only when its column exists and its value is not empty. A
            // record with ADDRESS1 "1 Main St", CITY "Springfield", STATE "IL" and ZIP "62701"
            // gives ", 1 Main St, Springfield IL 62701" after the name.
            if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "ADDRESS1") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ADDRESS1")))
            {
                cClient = cClient + ", " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ADDRESS1"));
            }
            if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "ADDRESS2") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ADDRESS2")))
            {
                cClient = cClient + ", " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ADDRESS2"));
            }
            if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "CITY") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "CITY")))
            {
                cClient = cClient + ", " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "CITY"));
            }
            if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "STATE") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "STATE")))
            {
                cClient = cClient + " " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "STATE"));
            }
            if (XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "ZIP") > 0 && !XSharp.RT.Functions.Empty(XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ZIP")))
            {
                cClient = cClient + " " + XSharp.Core.Functions.AllTrim((string)XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldGet", "ZIP"));
            }
            // The info line is four spaces, then the type text that XSayType returns for KEY, then
            // the left-trimmed file number, " - ", and the summary.
            this.oDCFxInfo.Buffer = XSharp.Core.Functions.Space(4) + ZipCodes.Functions.XSayType(this.cKey) + " " + XSharp.Core.Functions.LTrim((string)this.cClient) + " - " + cClient;
            this.oDCFxHelp.Buffer = cKey + "  <Ctrl><Del> to DELETE this record.";
        }
        return __Usual._NIL;
    }

    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] x)
    {
        // This help text stays only until RowSelect replaces it with text for the selected row.
        this.oDCFxHelp.Buffer = "Hit <Ctrl-Delete> to delete a record, <Cancel> to exit.";
        ZipCodes.Functions.XOpenLetWrk();
        // An empty merge file only triggers a warning; the grid is still built over it.
        if (__Usual.__InexactEquals(ZipCodes.Functions.GLOoIVLETWRK.RecCount, 0))
        {
            ZipCodes.Functions.MsgBox("No Records in Mail Merge File.  Go to Reports->File Search and generate a new file.", "Empty Merge File");
        }
        this.oDCbBrowser.ServerType = FormFieldSymbols._dbase;
        this.oDCbBrowser.Use(__Usual.FromObject((object)ZipCodes.Functions.GLOoIVLETWRK));
        this.oDCbBrowser.Editable = true;
        this.oDCbBrowser.AutoEdit = FormFieldSymbols._excel;
        // The title row is given the same height as the data rows.
        this.oDCbBrowser.TitleHeight = this.oDCbBrowser.RowHeight;
        bKeyCommand key;
        // The key command calls this window's RecordDelete through the _recorddelete symbol.
        key = new bKeyCommand(46, __Usual._NIL, true, __Usual._NIL, __Usual._NIL, __Usual.FromObject((object)this), FormFieldSymbols._recorddelete);
        this.oDCbBrowser.KeyCommand.Add(__Usual.FromObject((object)key));
        this.oDCbBrowser.ContextMenuMode = 2;
        this.oDCbBrowser.SetContextMenu(__Usual._NIL, __Usual.FromObject((object)new EditMaster()));
        // Both flags must be set here, before any row is selected, because RowSelect branches on
        // them.
        lCompany = XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "COMPANY") > 0;
        lFullname = XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "FieldPos", "FULLNAME") > 0;
        // Moving to the first record happens only when records exist, so an empty file is not
        // positioned.
        if (XSharp.RT.Functions.IVarGet(__Usual.ToObject(((VO.Control)this.oDCbBrowser).Server), "RecCount") > 0)
        {
            XSharp.RT.Functions.Send(((VO.Control)this.oDCbBrowser).Server, "GoTo", 1);
        }
        ((VO.Control)this.oDCbBrowser).Show();
        // Recalculate and Redraw run after Show, so the visible grid is laid out and painted with
        // the newly attached server.
        this.oDCbBrowser.Recalculate();
        this.oDCbBrowser.Redraw();
        return true;
    }
}
