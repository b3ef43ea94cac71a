/*
 * Methods of the EditExp editing window that load check lists, move grid rows into the line editor
 * and prepare that editor for a new or edited line. FillChecks builds aChecks from the oIvCregKsh
 * register records of cClient, then adds checks from a passed server that are not listed yet.
 * FillMemArray gathers the "X" child records of a "P" transaction from the oIvEopnKsh server that
 * InitValues stores. LineSECTION1 sets nNewOrEdit, enables buttons, calls FillFromGrid or
 * BlankAll, and caches the row values. GetPlgNumber writes back to the grid only when nNewOrEdit
 * is 1, and GridRowChanged disables the clear button that LineSECTION1 enables.
 */
using System;
using System.Linq;
using XSharp;
using XSharp.VO;
#pragma warning disable 1591
#pragma warning disable BABEL
#pragma warning disable RETVALUE

/// <exclude />
public partial class EditExp : EditHistory
{

    /// <summary>
    /// Loads aChecks with the checks on file for the current client, then adds the checks
    /// of the given server that are not listed yet
    /// </summary>
    /// <param name="x">the server whose checks are added</param>
    /// <returns></returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "oAServer" })]
    public virtual XSharp.__Usual FillChecks(params XSharp.__Usual[] x) {

        // x1 counts the rows appended by the first loop, and aChecks[x1-1] addresses the row just
        // added only while aChecks starts empty; after that loop x1 is reused for the AScan
        // result.
        uint x1 = 0;
        XSharp.__Usual oServer;
        // A missing argument leaves oAServer as NIL, the usual calling-convention default.
        int y = x!=null?x.Length:0;
        XSharp.__Usual oAServer = y>=1?x[0]:XSharp.__Usual._NIL;

        oServer = oAServer;
        // The AScan code block below calls key.MatchesTypedCheckAccount, so the key object holds
        // the check number and account for the comparison; cAccount starts as an empty string.
        var key = new CheckAccountKey();
        key.cAccount = "";
        ((VO.DbServer)oIvCregKsh).SetOrder("VENDOR");
        ((VO.DataServer)oIvCregKsh).Seek(new XSharp.__Usual[] {((XSharp.__Usual)(cClient)),((XSharp.__Usual)(false)),((XSharp.__Usual)(false))});

        // Seek under the VENDOR order puts the pointer on the first record for cClient, and the
        // loop runs while filenum still inexactly equals cClient and EoF is not reached, so only
        // that client's contiguous records are read.
        while (XSharp.__Usual.__InexactEquals(((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._filenum), cClient) && !(bool)((VO.DataServer)oIvCregKsh).EoF)
        {
            // Each row has ten elements: check number, account, file number, check date, amount,
            // issue date, recon, clear date, an empty string and the register record number;
            // positions 1 and 2 are what the second loop's scan compares.
            XSharp.RT.Functions.AAdd(aChecks,((XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {
            })) ));
            x1++;
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._checkno));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._account));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._filenum));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._chkdate));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._amount));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._issuedt));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._recon));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).FIELDGET(SymbolTable._clrdate));
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((XSharp.__Usual)("")));
            // The tenth slot holds the register record number, which is at least 1; rows added
            // from the passed server get 0 here instead.
            XSharp.RT.Functions.AAdd((XSharp.__Array)aChecks[(int)(x1)-1], ((VO.DataServer)oIvCregKsh).RecNo);
            ((VO.DataServer)oIvCregKsh).Skip(new XSharp.__Usual[] {((XSharp.__Usual)(1))});
        }

        // loop thru the given server and add an entry into aChecks
        // for each check that is not listed yet
        XSharp.RT.Functions.__InternalSend(oServer, "GoTop", new XSharp.__Usual[] {});
        // oServer is an untyped usual, so Eof and the later calls are resolved by name at run
        // time.
        while ( ! (bool)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(oServer), "Eof") ) {

            // bcheck is cast to int, and a value of zero or less marks the record as not a check,
            // so it is skipped.
            key.nCheck = (int)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcheck)} );

            // make sure it's actually a check first
            if (  key.nCheck > 0 ) {
                // The account is taken from the bcr field, the same field FillFromGrid passes to
                // GetNextCheck.
                key.cAccount = (string)XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcr)} );
                // AScan returns the 1-based index of the first row the code block accepts, or 0;
                // the string is the block's source text, which compares x[1] with nCheck and x[2]
                // with cAccount.
                x1 = XSharp.RT.Functions.AScan(aChecks, new XSharp.__Usual((object)new CodeBlock(new ConvertValue<XSharp.__Usual, XSharp.__Usual>(key.MatchesTypedCheckAccount), " {|x|, x[1] = nCheck  .AND. x[2] = cAccount }")));

                // A new row keeps the same ten-slot layout: server date and amount go into the
                // check date and amount slots, the clear date is CToD of ten spaces (an empty
                // date), and the record number slot is 0.
                if (  x1 == 0 ) {
                    // could not find check # in account
                    XSharp.RT.Functions.AAdd(aChecks, ((XSharp.__Usual)(new XSharp.__Array(new XSharp.__Usual[] {
                        (key.nCheck),
                        (key.cAccount),
                        ((XSharp.__Usual)(cClient)),
                        (XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bdate)} )),
                        (XSharp.RT.Functions.__InternalSend(oServer, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bamt)} )),
                        ((XSharp.__Usual)("")),
                        ((XSharp.__Usual)("")),
                        ((XSharp.__Usual)(XSharp.RT.Functions.CToD(XSharp.Core.Functions.Space(10u)) )),
                        ((XSharp.__Usual)("")),
                        ((XSharp.__Usual)(0))
                    } )))) ;
                }
            }

            // Skip runs for every record, checks or not, so the loop always moves forward.
            XSharp.RT.Functions.__InternalSend(oServer, "Skip", new XSharp.__Usual[] {(1)} );
        }

        ((VO.DbServer)oIvCregKsh).SetOrder("CHECK");
        // oIvCregKsh is left on the CHECK order, not the order it had on entry, with its pointer
        // wherever the first loop stopped.
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Copies the grid server's current record into the edit controls; any argument passed, such as
    /// the record number from LineSECTION1, is not read.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual FillFromGrid(params XSharp.__Usual[] x) {

        BackRefFilter filter = new BackRefFilter();
        uint x1;

        oDCItemCSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcode)} ));
        oDCDescSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bdesc)} ));
        oDCDateSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bdate)} ));
        oDCAmountSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bamt)} ));
        oDCCCISLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcci)} ));
        oDCTypeSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._btype)} ));
        oDCDebitSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bdr)} ));
        oDCCreditSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcr)} ));
        CategoryEdit.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcat)} ));
        ElectionEdit.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bpgyr)} ));
        oDCCommentSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcommnt)} ));
        oDCEventSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bprog)} ));
        oDCCheckSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcheck)} ));
        oDCBatchSLE.Buffer = (XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bbatch)} ));

        // GetNextCheck is called with the bcr account only when that account differs from cDefCR.
        if (  XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcr)} ), cDefCR) ) {
            GetNextCheck(XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bcr)} ));
        }

        // bbackref is cast to uint; a value of 0 means there is no back reference and the scan is
        // skipped.
        filter.nBackRef = (uint)XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bbackref)} );
        if (  filter.nBackRef != 0 ) {
            // The scan matches rows of the back-ref control's RefArray through
            // filter.MatchesBackRef, whose source text compares x[1] with nBackRef, and returns
            // the 1-based index or 0.
            x1 = XSharp.RT.Functions.AScan((XSharp.__Array)((XArraySLE)oDCBackRefSLE).RefArray, new XSharp.__Usual((object)new CodeBlock(new ConvertValue<XSharp.__Usual, XSharp.__Usual>(filter.MatchesBackRef), " { |x| x[1] == nBackRef }")));
        } else {
            x1 = 0;
        }
        // With no match or no back reference, the first entry is selected; for example, nBackRef 0
        // gives x1 0 and ArrayIdx 1.
        if (  x1 != 0 ) {
            oDCBackRefSLE.ArrayIdx = x1;
        } else {
            oDCBackRefSLE.ArrayIdx = 1;        
        }
       
        // fill the MEMO and auxilliary vars
        aMemoArr = XSharp.RT.Functions.AClone((XSharp.__Array)aGridArr[nCurrEle - 1, 0]) ;
        // Besides cloning the memo array of row nCurrEle (1-based, hence the -1), the row's PLG,
        // child flag and child type are cached; GetPlgNumber later overwrites cLogCount.
        cLogCount = (string)XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bplg)} );
        cRChild = (string)XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bchild)} );
        cRChType = (string)XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bchtype)} );

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Returns an empty array unless the current oIvEopnKsh record has ochild "P"; otherwise it
    /// returns one array per child record of the same transaction.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual FillMemArray(params XSharp.__Usual[] x) {

        uint nRecno, nTrans;
        XSharp.__Array aRetC;

       
        aRetC = (new XSharp.__Array(new XSharp.__Usual[] {
        }));
        // For non-"P" records the method returns before touching the order or record pointer, so
        // no restore is needed.
        if (  XSharp.__Usual.__InexactNotEquals(((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._ochild), "P") ) {
            return aRetC;
        }

        // The record number is saved first because the seek and loop move the pointer; it is
        // restored by GoTo at the end.
        nRecno = (uint) ((VO.DataServer)oIvEopnKsh).RecNo;
        nTrans = (uint) ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._otrans);
        ((VO.DbServer)oIvEopnKsh).SetOrder("TRANS");
        // The seek key is the transaction number right-aligned in seven characters plus "X"; for
        // example, nTrans 42 gives "     42X", which finds the first child record under the TRANS
        // order.
        if (  (bool)((VO.DataServer)oIvEopnKsh).Seek(new XSharp.__Usual[] {((XSharp.__Usual)(XSharp.RT.Functions.Str2((XSharp.__Float)(double)(uint)(nTrans),7u)+ "X")),((XSharp.__Usual)(false)),((XSharp.__Usual)(false))}) ) {
            // Children are read while the transaction number matches, ochild stays "X" and EoF is
            // not reached.
            while (XSharp.__Usual.__InexactEquals(((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._otrans), (XSharp.__Usual)nTrans) && XSharp.__Usual.__InexactEquals(((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._ochild), "X") && !(bool)((VO.DataServer)oIvEopnKsh).EoF) {
                XSharp.__Array aRec;

                aRec = (new XSharp.__Array(new XSharp.__Usual[] {
                }));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._oano));
                // The second slot is always an empty string (Space of zero length).
                XSharp.RT.Functions.AAdd(aRec, (XSharp.__Usual)XSharp.Core.Functions.Space(0u));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._ocode));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._odesc));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._odate));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._oamt));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._ocat));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._otype));
                // The ninth slot holds the child's record number and the tenth a 0, followed by
                // debit account, comment, PLG, program and an empty string, fifteen elements in
                // all.
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).RecNo);
                XSharp.RT.Functions.AAdd(aRec, (XSharp.__Usual)0);
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._odr));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._ocommnt));
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._oplg));		// send the PLG number
                XSharp.RT.Functions.AAdd(aRec, ((VO.DataServer)oIvEopnKsh).FIELDGET(SymbolTable._oprog));		// send the PROGRAM
                XSharp.RT.Functions.AAdd(aRec, (XSharp.__Usual)"");
                XSharp.RT.Functions.AAdd(aRetC, (XSharp.__Usual)aRec);
                ((VO.DataServer)oIvEopnKsh).Skip(new XSharp.__Usual[] {((XSharp.__Usual)(1))});
            }
        }
        ((VO.DbServer)oIvEopnKsh).SetOrder("FILE");
        ((VO.DataServer)oIvEopnKsh).GoTo(new XSharp.__Usual[] {((XSharp.__Usual)(nRecno))});
        // The FILE order and saved position are restored whether or not the seek found any child,
        // so the caller's record is unchanged.
        return aRetC;
    }

    /// <summary>
    /// updates cLogCount and the PLG number of the grid row being edited
    /// </summary>
    /// <param name="x">parent plg number</param>
    /// <returns></returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cParPlg" })]
    public virtual XSharp.__Usual GetPlgNumber(params XSharp.__Usual[] x) {
        // A missing argument leaves cParPlg as NIL, which is then cast to string for cLogCount.
        int y = x!=null?x.Length:0;
        XSharp.__Usual cParPlg = y>=1?x[0]:XSharp.__Usual._NIL;

        // cLogCount is updated in every mode, while the grid is written only when editing.
        cLogCount = ((string)cParPlg ) ;

        // update it all here -- next time this grid row gets chosen for edit, it will gather these entries off the grid
       if (  (nNewOrEdit == 1) ) {
             // if there's a change in PLG, mark as 'X' and fieldput in bplg
             if (  XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDGET", new XSharp.__Usual[] {(SymbolTable._bplg)} ), cParPlg) ) {
             // Writing bplg and setting bchanged to "X" happens only when the value differs, so an
             // unchanged PLG does not mark the row changed.
             XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDPUT", new XSharp.__Usual[] {(SymbolTable._bplg),(cParPlg)} );
             XSharp.RT.Functions.__InternalSend(((VO.Control)oDCbGrid).Server, "FIELDPUT", new XSharp.__Usual[] {(SymbolTable._bchanged),("X")} );
                  }

        }

        return XSharp.__Usual._NIL;
    }

    // -------------------------------M E T H O D S -------------------
    // DC Row Changed
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual XSharp.__Usual GridRowChanged(params XSharp.__Usual[] x) {
        // Each row change disables the clear button and blanks the help text; LineSECTION1 enables
        // the clear button again.
        oCCPBLineCLEAR.Disable();
        HelpText.Buffer = (XSharp.Core.Functions.Space(0u));
        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// initializes the key, the state and the data servers of the current load
    /// </summary>
    /// <param name="x">cKey, cState, oIvMainDB, oIvEopnKsh, oIvMasSup, oIvRopnKsh</param>
    /// <returns></returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cKey", "cState", "oIvMainDB", "oIvEopnKsh", "oIvMasSup", "oIvRopnKsh" })]
    public virtual XSharp.__Usual InitValues(params XSharp.__Usual[] x) {
        // Missing trailing arguments become NIL, and each one is then converted to its field type.
        int y = x!=null?x.Length:0;
        XSharp.__Usual cKey = y>=1?x[0]:XSharp.__Usual._NIL;
        XSharp.__Usual cState = y>=2?x[1]:XSharp.__Usual._NIL;
        XSharp.__Usual oIvMainDB = y>=3?x[2]:XSharp.__Usual._NIL;
        XSharp.__Usual oIvEopnKsh = y>=4?x[3]:XSharp.__Usual._NIL;
        XSharp.__Usual oIvMasSup = y>=5?x[4]:XSharp.__Usual._NIL;
        XSharp.__Usual oIvRopnKsh = y>=6?x[5]:XSharp.__Usual._NIL;

        this.cKey = (string)cKey ;
        this.cState = (string)cState ;
        // The passed servers replace this object's server fields, so FillMemArray and other
        // methods use the servers of the current load.
        this.oIvMainDB = ((XUseFile)XSharp.__Usual.ToObject(oIvMainDB));
        this.oIvEopnKsh = ((XUseFile)XSharp.__Usual.ToObject(oIvEopnKsh));
        this.oIvMasSup = ((XUseFile)XSharp.__Usual.ToObject(oIvMasSup));
        this.oIvRopnKsh = ((XUseFile)XSharp.__Usual.ToObject(oIvRopnKsh));
        // cCmteType is computed only after the key, state and servers are assigned.
        cCmteType =  ( (string) this.GetCmteType() ) ;

        return XSharp.__Usual._NIL;
    }

    /// <summary>
    /// Standard NEW init section
    /// </summary>
    /// <param name="x">nLineType</param>
    /// <returns></returns>
    [XSharp.Internal.ClipperCallingConvention(new string[] { "nLineType" })]
    public override XSharp.__Usual LineSECTION1(params XSharp.__Usual[] x) {
        // nLineType drives the mode: 0 sets up a new line, 3 blocks the Done button, and 1 lets
        // GetPlgNumber write back to the grid.
        int y = x!=null?x.Length:0;
        XSharp.__Usual nLineType = y>=1?x[0]:XSharp.__Usual._NIL;
        uint nBRecno;

        // The grid server's record number is read before any filling and passed to FillFromGrid.
        nBRecno = (uint)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(((VO.Control)oDCbGrid).Server), "RECNO");
        nNewOrEdit =  ( (int) nLineType) ;
        if (  XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(((VO.Control)oDCbGrid).Server), "RecCount") >= (XSharp.__Usual)0 ) {
            oCCPBLineDELETE.Enable();
        } else {
            oCCPBLineDELETE.Disable();
        }
        nNewOrEdit =  ( (int) nLineType) ;
        // A new line is set up when nLineType is 0 or the grid has no records; nNewOrEdit is then
        // forced to 0, so an empty grid never runs in edit mode.
        if (  XSharp.__Usual.__InexactEquals(nLineType, (XSharp.__Usual)0) || XSharp.__Usual.__InexactEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(((VO.Control)oDCbGrid).Server), "RecCount"), (XSharp.__Usual)0) ) {
            oCCPBLineCLEAR.Disable();
            oCCPBLINEDONE.Disable();
            oCCPBLineLOG.Disable();
            oCCPBMemo.Disable(); // PB Memo
            oCCPBLINEDONE.Caption = "Add";
            nNewOrEdit = 0;
            BlankAll();
        } else {
            oCCPBLineCLEAR.Enable();
            oCCPBLineLOG.Enable();
            oCCPBLINEDONE.Caption = "Update";
            FillFromGrid(nBRecno);
            MemButtonEnableDisable();
        }
        oCCPBSAVE.Enable();

        oDCItemCSLE.Show();
        oDCItemCSLE.Enable();
        oDCDescSLE.Hide();
        // Mode 3 keeps the row viewable, but the Done button cannot be used.
        if (  nNewOrEdit == 3 ) {
            oCCPBLINEDONE.Disable();
        }
        // The clear button is enabled here in every mode, after the new-line branch disabled it.
        oCCPBLineCLEAR.Enable();
        // The check number applies only when the CCI field is "Check"; otherwise it is zeroed and
        // disabled, so nRCheck below is 0.
        if  ( XSharp.__Usual.__InexactNotEquals(oDCCCISLE.Buffer, "Check") ) {

            oDCCheckSLE.Buffer = (0);
            oDCCheckSLE.Disable();
        } else {
            oDCCheckSLE.Enable();
        }
        // The cR* fields and rowCategory save the control values after they are filled or blanked,
        // so they hold the line as it was on entry.
        cRCode = ((string)oDCItemCSLE.Buffer);
        dRDate = ((XSharp.__Date)oDCDateSLE.Buffer);
        cRDesc = ((string)oDCDescSLE.Buffer);
        // The category text is right-padded to five characters, so "AB" becomes "AB   ".
        rowCategory = XSharp.RT.Functions.PadR(((VO.TextControl)CategoryEdit).CurrentText, 5, " "); 
        cRType = ((string)oDCTypeSLE.Buffer);
        nRBackRef = ((uint) oDCBackRefSLE.BackRefTrans);
        nRAmount = ((XSharp.__Float)oDCAmountSLE.Buffer);
        nRCheck = ((uint)oDCCheckSLE.Buffer);
        nRBatch = ((int) oDCBatchSLE.Buffer);
       
        // When an item code is present and the description differs from the item description
        // control, PBDesc runs; otherwise focus goes to the item code field.
        if (  ! XSharp.RT.Functions.Empty(oDCItemCSLE.Buffer) && XSharp.__Usual.__InexactNotEquals(oDCDescSLE.Buffer, oDCItemDSLE.Buffer) ) {
            PBDesc();
        } else {
            oDCItemCSLE.SetFocus();
        }
        return XSharp.__Usual._NIL;
    }
}
