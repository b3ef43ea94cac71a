/*
 * Lets an operator edit a user's name and 52-character permission string, which is shown as a grid
 * of granted flags. The string lives in cPswStr. UpdateGrid spreads it into the grid's BGRANTED
 * column by each row's BNUMBER, and SaveGrid folds the grid back into it before SaveEdits writes
 * it and the name to the current GLOoIVOPERID record. Entering a new operator code in OidEdit
 * loads that record's name and string. Choosing a profile radio button replaces the string with a
 * preset taken from the FPACCESS field of GLOoIVSETSYS. XPreShow builds the grid that these
 * methods walk.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using solreTor.bBrowser;
using solreTor.bServer;
using ZipCodes;
using static ZipCodes.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public partial class SetPassUser : SetPassWin
{
    /// <summary>
    /// Symbols are created once and then compared with control NameSym values or used as field
    /// names in FIELDGET and FIELDPUT.
    /// </summary>
    private static readonly __Symbol SymCheck = new __Symbol("CHECK");
    private static readonly __Symbol SymSysAdminRB = new __Symbol("SYSADMINRB");
    private static readonly __Symbol SymFinancialRB = new __Symbol("FINANCIALRB");
    private static readonly __Symbol SymEditRB = new __Symbol("EDITRB");
    private static readonly __Symbol SymBasicRB = new __Symbol("BASICRB");
    private static readonly __Symbol SymOidSLE = new __Symbol("OIDSLE");
    private static readonly __Symbol SymFpAccess = new __Symbol("FPACCESS");
    private static readonly __Symbol SymBGranted = new __Symbol("BGRANTED");
    private static readonly __Symbol SymBNumber = new __Symbol("BNUMBER");
    private static readonly __Symbol SymF43Name = new __Symbol("F43NAME");
    private static readonly __Symbol SymF43Pas = new __Symbol("F43PAS");

    protected XOperatorSLE OidEdit;
    protected XDescControl oDCDescSLE;
    protected XPushButton oCCPBSave;
    protected XPushButton oCCPBCancelAbort;
    protected XFixedText HelpFixedText;
    protected solreTor.bBrowser.bBrowser oDCbGridBrowser;
    protected RadioButtonGroup oDCProfileRBG;
    protected RadioButton oCCSysAdminRB;
    protected RadioButton oCCFinancialRB;
    protected RadioButton oCCBasicRB;
    protected RadioButton oCCEditRB;
    protected XTextSLE oDCNameSLE;
    /// <summary>
    /// Holds the last operator code loaded, padded to 25 characters, and is compared with the
    /// edit's text to spot a new code.
    /// </summary>
    protected string cRCode;

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual BuildGrid(params __Usual[] args)
    {
        bArrayServer oBrw;
        __Array aStruct;

        var aDbData = (__Array)LoadDataArray(1);

        aStruct = new __Array(new __Usual[]{});

//                      <Field>            , <Type>, <Length>, <Dec>, <Alias>
        AAdd(aStruct, new __Array(new __Usual[]{"BNUMBER"  , "N", 3, 0, "Nunber"}));
        AAdd(aStruct, new __Array(new __Usual[]{"BDESC"   , "C", 50, 0, "Permission"}));
        AAdd(aStruct, new __Array(new __Usual[]{"BGRANTED"   , "L", 1, 0, "Granted"}));

        // The array server keeps the rows from LoadDataArray(1) in memory under the three-field
        // structure, so grid edits do not touch any table until SaveEdits.
        oBrw = new bArrayServer(new __Usual[]{aStruct, aDbData});

        XInitBrowser(this.oDCbGridBrowser, oBrw, "MENU", 12, false);

        var nOffSet = 0;
        // GRANTED
        var oCol = ((bDataColumn)(object)this.oDCbGridBrowser.GetColumn(3));
        // BGRANTED is the only column made editable, and it is shown as a check.
        oCol.Editable = true;
        oCol.ViewValueAs = SymCheck;

        XMaxFitLen(this.oDCbGridBrowser, "BNUMBER/BDESC/BGRANTED");

        IVarPut((object)this.oDCbGridBrowser.GetColumn("BNUMBER"), "Alignment", 3);

        // Positions the grid with nOffSet, which is always 0 here.
        this.oDCbGridBrowser.GoTo(nOffSet);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual ButtonClick(params __Usual[] args)
    {
        var oControlEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        var oControl = (VO.Control)__Usual.ToObject(oControlEvent != __Usual._NIL ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));

        base.ButtonClick(oControlEvent);  // Execute base code

        if (SkipEdit)  // No changes to data
            return __Usual._NIL;

        // Only the four profile radio buttons change permissions; other buttons get the base
        // handling only.
        if ((__Symbol)oControl.NameSym == SymSysAdminRB || (__Symbol)oControl.NameSym == SymFinancialRB || (__Symbol)oControl.NameSym == SymEditRB || (__Symbol)oControl.NameSym == SymBasicRB)
        {
            // Maps the chosen profile to an offset from 1 to 4, which ButtonClick2 uses to pick
            // that profile's flags.
            if ((__Symbol)oControl.NameSym == SymSysAdminRB)
                ButtonClick2(1);
            else
                if ((__Symbol)oControl.NameSym == SymFinancialRB)
                    ButtonClick2(2);
            else
                if ((__Symbol)oControl.NameSym == SymEditRB)
                    ButtonClick2(3);
            else
                if ((__Symbol)oControl.NameSym == SymBasicRB)
                    ButtonClick2(4);
        }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nOffset" })]
    public virtual __Usual ButtonClick2(params __Usual[] args)
    {
        var nOffset = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
        var cPerm = "";
        // FPACCESS keeps four profile flags side by side for each permission, so permission k of
        // profile n sits at n + 4*(k-1). For example, offset 3 reads positions 3, 7, 11 and so on
        // up to 207.
        cPerm = (string)((DataServer)GLOoIVSETSYS).FIELDGET(SymFpAccess);
        // Offset 1 does not read FPACCESS at all; it grants every one of the 52 permissions.
        if (__Usual.__InexactEquals(nOffset, 1))
            this.cPswStr = Replicate("Y", 52);
        else
        {
            this.cPswStr = Space(0);

            var nPos = (int)nOffset;
            for (var i = 1; i <= 52; i++)
            {
                this.cPswStr = this.cPswStr + SubStr(cPerm, nPos, 1);
                nPos = nPos + 4;
            }
        }
        // Shows the preset in the grid only; nothing is stored until SaveEdits.
        UpdateGrid();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual CellDoubleClick(params __Usual[] args)
    {
        // Toggle TRUE/FALSE
        if (__Usual.__InexactEquals(Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDGET", SymBGranted), true))
            Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDPUT", SymBGranted, false);
        else
            Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDPUT", SymBGranted, true);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oControlEvent" })]
    public override __Usual EditChange(params __Usual[] args)
    {
        var oControlEvent = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        var oControl = __Usual.ToObject(oControlEvent != __Usual._NIL ? IVarGet(__Usual.ToObject(oControlEvent), "Control") : default(__Usual));

        base.EditChange(oControlEvent);  // Execute base code

        if (this.lSkipEdit)  // No changes to data
            return __Usual._NIL;

        // Acts only on OidEdit, and only when its text differs from the code last loaded into
        // cRCode.
        if ((__Symbol)IVarGet(oControl, "NameSym") == SymOidSLE)
            if (__Usual.__InexactNotEquals(((TextControl)this.OidEdit).CurrentText, this.cRCode))
            {
                // For either of the two reserved codes, saving and the profile choice are
                // disabled. Moving away from a reserved code enables them again, because only then
                // were they disabled.
                if (__StringEquals(Upper((string)((TextControl)this.OidEdit).CurrentText), "ADMINISTRATOR") || __StringEquals(Upper((string)((TextControl)this.OidEdit).CurrentText), "SAM.TESTER"))
                {
                    ((VO.Control)this.oCCPBSave).Disable();
                    ((VO.Control)this.oDCProfileRBG).Disable();
                }
                else
                    if (__StringEquals(Upper(this.cRCode), "ADMINISTRATOR") || __StringEquals(Upper(this.cRCode), "SAM.TESTER"))
                    {
                    ((VO.Control)this.oCCPBSave).Enable();
                    ((VO.Control)this.oDCProfileRBG).Enable();
                    }

                ((XSingleLineEdit)this.oDCNameSLE).Buffer = RTrim((string)((DataServer)GLOoIVOPERID).FIELDGET(SymF43Name));
                // The name and permission string come from the current GLOoIVOPERID record, and
                // UpdateGrid then shows the string in the grid.
                this.cPswStr = (string)((DataServer)GLOoIVOPERID).FIELDGET(SymF43Pas);
                UpdateGrid();
                // Stores the code padded to 25 characters, so retyping the same code does not
                // reload the record.
                this.cRCode = PadR(((TextControl)this.OidEdit).CurrentText, 25, " ");
            }

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FillControls(params __Usual[] args)
    {
        ((XSingleLineEdit)this.OidEdit).Buffer = Space(0);
        ((VO.Control)this.OidEdit).SetFocus();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "oWindow", "iCtlID", "uExtra" })]
    public override __Usual PostInit(params __Usual[] args)
    {
        var oWindow = args == null || args.Length < 1 ? __Usual._NIL : args[0];
        var iCtlID = args == null || args.Length < 2 ? __Usual._NIL : args[1];
        var uExtra = args == null || args.Length < 3 ? __Usual._NIL : args[2];

        ((XDCodeSLE)this.OidEdit).DescControl = this.oDCDescSLE;
        ((XSingleLineEdit)this.OidEdit).ParentFx = this.HelpFixedText;
        ((XSingleLineEdit)this.oDCDescSLE).ParentFx = this.HelpFixedText;
        ((XSingleLineEdit)this.oDCNameSLE).ParentFx = this.HelpFixedText;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual SaveEdits(params __Usual[] args)
    {
        // Holds the window open while the record is written. SaveGrid runs first so that grid
        // toggles reach cPswStr before it is stored.
        CannotCloseWindow();

        // Update Server
        SaveGrid();

        ((XDBServer)GLOoIVOPERID).RecLock();
        ((DataServer)GLOoIVOPERID).FIELDPUT(SymF43Pas, this.cPswStr);
        ((DataServer)GLOoIVOPERID).FIELDPUT(SymF43Name, ((XSingleLineEdit)this.oDCNameSLE).Buffer);
        ((XDBServer)GLOoIVOPERID).RecUnLockCommit();

        ((DataServer)GLOoIVOPERID).GoTo(GLOnUSERRECN);

        // Once the write is committed and the server is back on GLOnUSERRECN, the code field is
        // cleared and focused, ready for the next user.
        CanCloseWindow();

        ((XSingleLineEdit)this.OidEdit).Buffer = Space(0);
        ((VO.Control)this.OidEdit).SetFocus();
        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual SaveGrid(params __Usual[] args)
    {
        uint nRecNo, nRec;
        string cPerm = "";

        // Remembers the current row, walks every row from the top, and returns to that row so the
        // user's position in the grid is kept.
        nRecNo = (uint)IVarGet(__Usual.ToObject(((VO.Control)this.oDCbGridBrowser).Server), "Recno");
        Send(((VO.Control)this.oDCbGridBrowser).Server, "GoTop");
        while (!(bool)IVarGet(__Usual.ToObject(((VO.Control)this.oDCbGridBrowser).Server), "EOF"))
        {
            nRec = (uint)Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDGET", SymBNumber);
            cPerm = XLtoC((bool)Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDGET", SymBGranted));
            // Splices one flag into cPswStr at position BNUMBER. For nRec 5, it keeps characters 1
            // to 4, adds the flag, then keeps everything from character 6 on. Row 1 has its own
            // branch, so no zero-length prefix is taken.
            if (nRec == 1)
                this.cPswStr = cPerm + SubStr2(this.cPswStr, 2);
            else
                this.cPswStr = SubStr3(this.cPswStr, 1, nRec - 1) + cPerm + SubStr2(this.cPswStr, nRec + 1);
            Send(((VO.Control)this.oDCbGridBrowser).Server, "Skip", 1);
        }

        Send(((VO.Control)this.oDCbGridBrowser).Server, "GoTo", nRecNo);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual UpdateGrid(params __Usual[] args)
    {
        uint nRecNo, nRec;
        string cPerm = "";

        nRecNo = (uint)IVarGet(__Usual.ToObject(((VO.Control)this.oDCbGridBrowser).Server), "Recno");
        Send(((VO.Control)this.oDCbGridBrowser).Server, "GoTop");
        while (!(bool)IVarGet(__Usual.ToObject(((VO.Control)this.oDCbGridBrowser).Server), "EOF"))
        {
            nRec = (uint)Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDGET", SymBNumber);
            // Reads the character at the row's BNUMBER; for example, row 7 reads the 7th
            // character. Anything other than "Y", including an empty result from a short or empty
            // string, shows as not granted.
            cPerm = SubStr3(this.cPswStr, nRec, 1);
            Send(((VO.Control)this.oDCbGridBrowser).Server, "FIELDPUT", SymBGranted, ((cPerm == "Y") ? 1 : 0) != 0);
            Send(((VO.Control)this.oDCbGridBrowser).Server, "Skip", 1);
        }

        // Repaints with the new flags before moving back to the remembered row.
        this.oDCbGridBrowser.Refresh(true);
        Send(((VO.Control)this.oDCbGridBrowser).Server, "GoTo", nRecNo);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual XPreShow(params __Usual[] args)
    {
        // Returns false, and the window is not prepared, when XUserAccess(25, true) fails.
        if (!XUserAccess(25, true))
            return false;

        this.cPswStr = Space(0);
        // The sentinel differs from any real padded code, so the first code entered always loads
        // its record.
        this.cRCode  = "xxxxxxx";

        // The grid has to exist before a code is entered, because EditChange calls UpdateGrid,
        // which walks its server.
        BuildGrid();
        FillControls();

        return true;
    }
}
