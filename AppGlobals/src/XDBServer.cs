/*
 * Extends DbServer with record locking and retry, blank-record reuse, and field-by-field record
 * helpers for clearing, copying, loading and storing. It also builds indexes in a batch from a
 * queued list of order objects. Record locks go through RecLock and then RecLockNoRetry, which
 * list each locked record number in aRLockArray; RecUnLock removes it from that list. Order
 * descriptors are queued with OrderListAdd and used up by CreateOrder, which clears the list
 * afterwards. Many helpers save RecNo, move to a target record, work on it, and then GoTo the
 * saved number. Every field read goes through the overridden FIELDGET, and every write goes
 * through FIELDPUT, which rounds numbers.
 */
using VO;
using XSharp;
using XSharp.Internal;
using App = ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using Gui = VOGUIClasses.Functions;
using RT = XSharp.RT.Functions;

public class XDBServer : DbServer
{
    /// <summary>
    /// The Clipper-style parameter names let callers pass oFile, lShareMode, lReadOnlyMode and
    /// xDriver by position; all of them go unchanged to DbServer.
    /// </summary>
    [ClipperCallingConvention(new string[] { "oFile", "lShareMode", "lReadOnlyMode", "xDriver" })]
    public XDBServer(params __Usual[] args) : base(args) { }

    /// <summary>
    /// Used only as text in the error messages of CreateOrder, SetOrder and SetOrderNumeric;
    /// nothing in this class assigns it.
    /// </summary>
    protected string cDatFileName;
    protected string cCdxFileName;
    /// <summary>
    /// Becomes true once Close has run, and is exposed through Closed.
    /// </summary>
    protected bool lClosedOk;
    protected string cFileDesc;

    /// <summary>
    /// An optional progress window, driven late-bound through Pointer, Caption, Show,
    /// DisplayMessage, Advance, IndexBar, CloseWindow and Destroy. CreateOrder sets it back to null
    /// after use, so it must be assigned again before each CreateOrder that should show progress.
    /// </summary>
    public object IndexWindow;
    /// <summary>
    /// Order descriptor objects waiting for CreateOrder, kept in the order they were added.
    /// CreateOrder reads their named instance variables late-bound.
    /// </summary>
    private __Array OrderList = new __Array();
    private __Usual EvalBlock;                      // Progress Evaluation Code Block
    /// <summary>
    /// Both values are set only when CreateOrder has a window. Otherwise SetOrderCondition receives
    /// whatever they last held, which is NIL and 0 on a fresh instance.
    /// </summary>
    private uint nInterval;                         // Progress Value Interval
    private uint nTemRetry;

    /// <summary>
    /// Record numbers that this instance locked through RecLockNoRetry. A number already in the
    /// list makes RecLockNoRetry fail without trying the lock, and a successful RecUnLock removes
    /// the number.
    /// </summary>
    protected __Array aRLockArray = new __Array();

    public virtual __Usual CdxFileName { get { return cCdxFileName; } }
    public virtual __Usual Closed { get { return lClosedOk; } }
    public virtual __Usual DatFileName { get { return cDatFileName; } }
    public virtual __Usual FileDesc
    {
        get { return cFileDesc; }
        set { cFileDesc = (string)value; }
    }

    /// <summary>
    /// Returns NIL for any argument the caller left out, and also for a null array, so the
    /// RT.Default calls in the methods below can fill in defaults.
    /// </summary>
    private static __Usual GetArg(__Usual[] args, int index)
    {
        return args != null && args.Length > index ? args[index] : __Usual._NIL;
    }

    /**
        Append all records of another server, copying the fields
        whose names exist in both tables.

        :Parameters:
            <i>oFromServer</i>
            Server to copy from.
    */
    [ClipperCallingConvention(new string[] { "oFromServer" })]
    public virtual __Usual AppendFrom(params __Usual[] args)
    {
        // The source is reached only through late-bound calls, so any object that answers
        // DBOutStruct, RecNo, GoTop, Eof, FCount, FIELDGET, Skip and GoTo can be used.
        __Usual oFromServer = GetArg(args, 0);
        object oSource = __Usual.ToObject(oFromServer);
        __Array iSource, iDest;
        __Usual cField;
        uint uTemp;
        uint i, j;
        int n, m;

        // Each structure row is {name, type, length, decimals}, as built by DBOutStruct. Index 0
        // gives the name and index 2 the length.
        iSource = (__Array)RT.Send(oFromServer, "DBOutStruct");
        iDest = (__Array)DBOutStruct();
        // The source position is saved here and restored after the loop. The destination is left
        // on the last record appended.
        uTemp = (uint)RT.IVarGet(oSource, "RecNo");
        RT.Send(oFromServer, "GoTop");

        while (!(bool)RT.IVarGet(oSource, "Eof"))
        {
            // One record is appended for each source record, even when the two tables share no
            // field names.
            Append();

            // Every source field name is compared with every destination field name, and only
            // exact matches are copied. Fields found in only one table stay as Append left them.
            for (i = 1; (__Usual)i <= RT.IVarGet(oSource, "FCount"); i++)
            {
                for (j = 1; (__Usual)j <= FCount; j++)
                {
                    cField = ((__Array)iSource[(int)i - 1])[0];
                    if (RT.InListExact(cField, ((__Array)iDest[(int)j - 1])[0]))
                    {
                        if (RT.IsString(RT.Send(oFromServer, "FIELDGET", cField)))
                        {
                            // The destination value right after Append is a blank string, and its
                            // length is taken as the destination width. Example: a source width of
                            // 30 and a destination value of length 20 store SubStr(value, 1, 20).
                            if (((__Array)iSource[(int)i - 1])[2] > (__Usual)Core.SLen((string)FIELDGET(cField)))
                            {
                                FIELDPUT(cField, RT.SubStr(RT.Send(oFromServer, "FIELDGET", cField), 1, Core.SLen((string)FIELDGET(cField))));
                            }
                            else
                            {
                                FIELDPUT(cField, RT.Send(oFromServer, "FIELDGET", cField));
                            }
                        }
                        else if (RT.IsNumeric(RT.Send(oFromServer, "FIELDGET", cField)))
                        {
                            // A numeric field of width w with m decimals leaves n = w - m - 1
                            // integer digits when m > 0, because one position holds the decimal
                            // point, and n = w when m = 0.
                            m = (int)FieldInfo(4, cField);
                            n = (int)(FieldInfo(3, cField) - (__Usual)m - (m > 0 ? 1 : 0));
                            // The limits come from the destination field. Example: width 8 with 2
                            // decimals gives n = 5, so the upper limit is 10^5 - 0.01 = 99999.99
                            // and the lower limit is -(10^4 - 0.01) = -9999.99, because the minus
                            // sign takes one digit. A value outside these limits is stored as 0
                            // and is not truncated.
                            if (RT.Send(oFromServer, "FIELDGET", cField) > (__Usual)(System.Math.Pow(10, n) - System.Math.Pow(0.1, m)) ||
                                RT.Send(oFromServer, "FIELDGET", cField) < (__Usual)(-(System.Math.Pow(10, n - 1) - System.Math.Pow(0.1, m))))
                            {
                                FIELDPUT(cField, 0);
                            }
                            else
                            {
                                FIELDPUT(cField, RT.Send(oFromServer, "FIELDGET", cField));
                            }
                        }
                        else
                        {
                            // Any value that is neither string nor numeric, such as a date or a
                            // logical, is copied as it is.
                            FIELDPUT(cField, RT.Send(oFromServer, "FIELDGET", cField));
                        }
                    }
                }
            }
            RT.Send(oFromServer, "Skip", 1);
        }

        RT.Send(oFromServer, "GoTo", uTemp);

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual Close(params __Usual[] args)
    {
        // The flag is set only after the base Close returns.
        base.Close();
        lClosedOk = true;
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public override __Usual CreateOrder(params __Usual[] args)
    {
        // Once one order fails, lSuccess stays false and no later order is built. Those later
        // orders still get their conditions, window text and ClearIndex. The return value is the
        // success flag after the last order.
        bool lSuccess = true;
        object oCdxWindow = IndexWindow;
        object oOrder;
        uint nPart;
        // The count is taken once before the loop. It also feeds the progress interval.
        uint nOrders = RT.ALen(OrderList);

        //
        // Note: This create order routine Assumes the file is open
        //

        //
        // Show Index Creation Progress Window
        //
        if (oCdxWindow != null)
        {
            RT.IVarPut(oCdxWindow, "Pointer", new __Usual(new Pointer(5)));
            RT.IVarPut(oCdxWindow, "Caption", App.GLOcPROGNAME + " .. Indexing Files .. Please Wait");

            RT.Send(new __Usual(oCdxWindow), "Show");
            RT.Send(new __Usual(oCdxWindow), "DisplayMessage", 1, cFileDesc);
            //
            // The total number of records to pass over (records times orders) is
            // spread over the range of the progress bar to get our interval.
            EvalBlock = new __Usual(new ExpressionBlock(new NoArgDelegate<__Usual>(() => RT.Send(new __Usual(oCdxWindow), "Advance", 1)), " { || oCdxWindow:Advance(1)}"));
            // Example: 10,000 records, 3 orders and a bar maximum of 300 give 10,000 * 3 / 300 =
            // 100. EvalBlock then advances the bar by one step for every 100 records processed.
            nInterval = (uint)(RecCount * (__Usual)nOrders / RT.IVarGet(__Usual.ToObject(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oCdxWindow, "IndexBar")), "Range32")), "Max"));
        }

        //
        // Now its time to loop through the list of orders
        //
        for (nPart = 1; nPart <= nOrders; nPart++)
        {
            // The order conditions set next apply to the single CreateOrder call that follows.
            // ClearIndex runs at the end of each pass.
            oOrder = __Usual.ToObject(OrderList[(int)nPart - 1]);

            //
            // Set Condition/Restrictions to our order
            //
            SetOrderCondition(RT.IVarGet(oOrder, "ForCond"),
                RT.IVarGet(oOrder, "ForBlock"),
                RT.IVarGet(oOrder, "All"),
                RT.IVarGet(oOrder, "WhileBlock"),
                EvalBlock,
                nInterval,
                RT.IVarGet(oOrder, "Start"),
                RT.IVarGet(oOrder, "Records"),
                RT.IVarGet(oOrder, "Recno"),
                RT.IVarGet(oOrder, "Rest"),
                RT.IVarGet(oOrder, "Descend"),
                RT.IVarGet(oOrder, "Additive"),
                RT.IVarGet(oOrder, "Current"),
                RT.IVarGet(oOrder, "Custom"),
                RT.IVarGet(oOrder, "NoOptimize"));

            //
            // Display the File and KEY Text in the Progress Window
            //
            if (oCdxWindow != null)
            {
                // Message slots 2 and 3 show the current order's file and key descriptions. Slot 1
                // keeps cFileDesc.
                RT.Send(new __Usual(oCdxWindow), "DisplayMessage", 2, RT.IVarGet(oOrder, "FileDesc"));
                RT.Send(new __Usual(oCdxWindow), "DisplayMessage", 3, RT.IVarGet(oOrder, "OrderDesc"));
            }

            //
            // Create the order
            //
            if (lSuccess)
            {
                //
                // Lets create our order(s)
                //
                lSuccess = (bool)base.CreateOrder(
                    RT.IVarGet(oOrder, "OrderName"),
                    RT.IVarGet(oOrder, "FileName"),
                    RT.IVarGet(oOrder, "OrderExpr"),
                    RT.IVarGet(oOrder, "OrderBlock"),
                    RT.IVarGet(oOrder, "Unique"));

                // Errors are checked in a fixed order: an ErrInfo whose osCode is non-zero first,
                // then a non-NIL Status, then a false result. Commit runs only when none of these
                // applies.
                if (!RT.IsNil(ErrInfo) && RT.IVarGet(__Usual.ToObject(ErrInfo), "osCode") != 0)
                {
                    App.ErrBox(ErrInfo, "Error Info: " + cDatFileName);
                }
                else if (!RT.IsNil(Status))
                {
                    // Status2Error turns the Status object into an Error so that ErrBox can show
                    // it.
                    App.ErrBox(Status2Error(Status), "Error Status: " + cDatFileName);
                }
                else if (!lSuccess)
                {
                    App.MsgBox("Unknown error during index creation!", "Error", 16u);   // MB_OK | MB_ICONSTOP
                }
                else
                {
                    Commit();
                }
            }

            //
            // Clear the orders for each file
            //
            ClearIndex();
        }

        //
        // Clean up window and instance
        //
        if (oCdxWindow != null)
        {
            RT.IVarPut(oCdxWindow, "Pointer", new __Usual(new Pointer(6)));
            RT.Send(new __Usual(oCdxWindow), "CloseWindow");
            RT.Send(new __Usual(oCdxWindow), "Destroy");
            // The window has been destroyed, so the reference is dropped. A later CreateOrder then
            // runs without progress unless a new window is assigned.
            IndexWindow = null;
        }

        // The queue is emptied whether or not the orders succeeded, so any order must be added
        // again before it can be retried.
        OrderListClear();

        return lSuccess;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual DBOutStruct(params __Usual[] args)
    {
        // Builds one row per field with FieldInfo codes 1 to 4: name, type, length and decimals.
        // AppendFrom relies on this layout.
        __Array oStructure = new __Array();
        int i;

        for (i = 1; (__Usual)i <= FCount; i++)
        {
            RT.AAdd(oStructure, new __Array(new __Usual[] {
                FieldInfo(1, i),
                FieldInfo(2, i),
                FieldInfo(3, i),
                FieldInfo(4, i) }));
        }

        return oStructure;
    }

    /**
        Dump a record from an array into the
        database. This array might have been
        created using the LoadRecord() method.

        :Parameters:
            <i>aArray</i>
            Record to dump.<br>
            <i>nLowerBound</i>
            <i>nUpperBound</i>
    */
    [ClipperCallingConvention(new string[] { "aArray", "nLowerBound", "nUpperBound" })]
    public virtual __Usual DumpRecord(params __Usual[] args)
    {
        __Usual aArray = GetArg(args, 0);
        __Usual nLowerBound = GetArg(args, 1);
        __Usual nUpperBound = GetArg(args, 2);
        uint i;
        bool retVal = true;

        // Without bounds, every field from 1 to FCount is written.
        RT.Default(ref nLowerBound, 1);
        RT.Default(ref nUpperBound, FCount);

        // Field i is taken from array position i, whatever the lower bound is. The array must
        // therefore be laid out by field number, as LoadRecord returns it when its lower bound is
        // 1.
        for (i = (uint)nLowerBound; (__Usual)i <= nUpperBound; i++)
        {
            FIELDPUT(i, ((__Array)aArray)[(int)i - 1]);
        }

        // The result is true in every case that returns.
        return retVal;
    }

    /**
        Erase (clear) a record in a database

        :Parameters:
            <i>nRecordNo</i>
            Record to clear.
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual EraseRecord(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        int i;
        uint nTem;

        // Defaults to the current record. The position is saved and restored after the target
        // record is cleared.
        RT.Default(ref nRecordNo, RecNo);

        nTem = (uint)RecNo;
        GoTo(nRecordNo);
        // Dates become blank, numbers 0, strings a single space and logicals true. Fields of any
        // other type are left alone. These are the values IsBlankRecord accepts as blank, so an
        // erased record tests as blank.
        for (i = 1; (__Usual)i <= FCount; i++)
        {
            if (RT.IsDate(FIELDGET(i)))
                FIELDPUT(i, RT.CToD(Core.Space(8)));
            else if (RT.IsNumeric(FIELDGET(i)))
                FIELDPUT(i, 0);
            else if (RT.IsString(FIELDGET(i)))
                FIELDPUT(i, Core.Space(1));
            else if (RT.IsLogic(FIELDGET(i)))
                FIELDPUT(i, true);
        }

        GoTo(nTem);

        return __Usual._NIL;
    }

    /** Reads a field; with a single record in the table the record
        is re-read first.

        :Parameters:
            <i>symField</i>
            Field to use.
    */
    [ClipperCallingConvention(new string[] { "symField" })]
    public override __Usual FIELDGET(params __Usual[] args)
    {
        __Usual symField = GetArg(args, 0);

        // On a table with exactly one record, Skip(1) then Skip(-1) moves off the record and back,
        // so the value is read again rather than taken from the current buffer. Every read on such
        // a table pays this cost, including the field loops in this class.
        if (LastRec == 1 && !(bool)EoF)
        {
            Skip(1);
            Skip(-1);
        }
        return base.FIELDGET(symField);
    }

    /** Writes a field; numeric values are rounded to 8 decimals first.

        :Parameters:
            <i>symField</i>
            Field to use.
            <i>uValue</i>
            Value to enter into the field.
    */
    [ClipperCallingConvention(new string[] { "symField", "uValue" })]
    public override __Usual FIELDPUT(params __Usual[] args)
    {
        __Usual symField = GetArg(args, 0);
        __Usual uValue = GetArg(args, 1);

        if (RT.IsNumeric(uValue))
        {
            // Example: 0.1 + 0.2 arrives as 0.30000000000000004 and is stored as 0.3.
            uValue = RT.Round(uValue, 8);
        }

        return base.FIELDPUT(symField, uValue);
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FilLock(params __Usual[] args)
    {
        // Tries FLOCK until it succeeds, with no limit on the number of tries. Each failed try
        // shows the retry count on the shell status bar when there is one and waits one second.
        // The method always returns true.
        uint nRetryCount = 1;
        bool lFirstTry = false;

        while (true)
        {
            // Lets pending GUI events run on each pass, so the window stays responsive while the
            // loop waits.
            Gui.ApplicationExec(1);

            //
            // Let's try to lock
            //
            if (base.FLOCK() == true)
            {
                // lFirstTry becomes true only after a failed try. The status bar is therefore
                // cleared only if a lock message was shown.
                if (lFirstTry)
                {
                    if ((object)App.GLOoSHELLWIN != null)
                    {
                        RT.Send(((AppWindow)App.GLOoSHELLWIN).StatusBar, "SetText", Core.Space(0), FieldNames._statuscontrol);
                    }
                }

                break;
            }

            lFirstTry = true;

            if ((object)App.GLOoSHELLWIN != null)
            {
                RT.Send(((AppWindow)App.GLOoSHELLWIN).StatusBar, "SetText", RT.IVarGet(__Usual.ToObject(FileSpec), "FullPath") + " [File is Locked by another process or user] .... " + Core.AllTrim(RT.Str(nRetryCount)), FieldNames._statuscontrol);
            }
            App.XDelayBySeconds((__Float)1);

            nRetryCount++;
        }

        return true;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual FilUnLock(params __Usual[] args)
    {
        UnLock();

        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { "nParAct" })]
    public virtual __Usual GoToRecycledTop(params __Usual[] args)
    {
        __Usual nParAct = GetArg(args, 0);

        // The seek key depends on nParAct: 0 seeks the string "!", 1 seeks Str(1, 5), which is "
        // 1", and 2 seeks the number 1. Soft seek lands on the first key equal to or after it. Any
        // other value leaves the position unchanged.
        if (nParAct == 0)
        {
            Seek("!", true, false);
        }
        else if (nParAct == 1)
        {
            Seek(RT.Str(1, 5), true, false);
        }
        else if (nParAct == 2)
        {
            Seek(1, true, false);
        }

        return __Usual._NIL;
    }

    /**
        Determine whether a record is clear or filled.

        :Parameters:
            <i>nRecordNo</i>
            Record number to check.
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual IsBlankRecord(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        int i = 1;
        bool lTrue = true;
        uint nTem;

        // An empty table has no record to read the fields from, so exit with false
        if (LastRec == 0)
        {
            return false;
        }

        // Without a record number, the current record is tested.
        RT.Default(ref nRecordNo, RecNo);

        nTem = (uint)RecNo;
        GoTo(nRecordNo);

        for (i = 1; (__Usual)i <= FCount; i++)
        {
            // The record is blank only if every date is blank, every number is 0, every string is
            // empty and every logical is true. Fields of other types do not affect the result.
            if (RT.IsDate(FIELDGET(i)))
                lTrue = lTrue && (__Date)FIELDGET(i) == RT.CToD(Core.Space(8));
            else if (RT.IsNumeric(FIELDGET(i)))
                lTrue = lTrue && FIELDGET(i) == 0;
            else if (RT.IsString(FIELDGET(i)))
                lTrue = lTrue && RT.Empty(FIELDGET(i));
            else if (RT.IsLogic(FIELDGET(i)))
                lTrue = lTrue && (bool)FIELDGET(i);
        }
        GoTo(nTem);

        return lTrue;
    }

    /**
        Load a record and return it in an array.

        :Parameters:
            <i>nLowerBound</i>
            <i>nUpperBound</i>
    */
    [ClipperCallingConvention(new string[] { "nLowerBound", "nUpperBound" })]
    public virtual __Usual LoadRecord(params __Usual[] args)
    {
        __Usual nLowerBound = GetArg(args, 0);
        __Usual nUpperBound = GetArg(args, 1);
        uint i;
        __Array retVal = new __Array();

        // Without bounds, the whole record is loaded. Array element 1 holds the field at
        // nLowerBound.
        RT.Default(ref nLowerBound, 1);
        RT.Default(ref nUpperBound, FCount);

        for (i = (uint)nLowerBound; (__Usual)i <= nUpperBound; i++)
        {
            RT.AAdd(retVal, FIELDGET(i));
        }

        return retVal;
    }

    /**
        Append a blank record and lock it.

        :Return:
            <i>TRUE</i>	= Success <br>
            <i>FALSE</i> 	= Fail
    */
    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual LockAppend(params __Usual[] args)
    {
        bool lSuccess = false;
        string cTemp = "";

        // On success the new record is locked through RecLock. Its number then goes into
        // aRLockArray, and RecLock may end the application if the lock keeps failing.
        lSuccess = (bool)Append();

        if (lSuccess)
        {
            RecLock(RecNo);
        }
        else
        {
            if (!RT.IsNil(ErrInfo))
            {
                cTemp = (string)RT.IVarGet(__Usual.ToObject(ErrInfo), "Description");
            }
            else
            {
                cTemp = "(No Error object returned)";
            }
            // The warning names the error description, or a placeholder when there is no error
            // object. It adds the file name and the record count, formatted by Str2 to a width of
            // 7.
            App.MsgBox("Problem with APPEND. " + cTemp + "\r\n" + DatFileName + "\r\n" + RT.Str2((__Float)RecCount, 7), "Warning: Internal Test");
        }

        return lSuccess;
    }

    /**
        Delete a record under a lock.

        :Parameters:
            <i>nRecordNo</i>
            Record number
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual LockDelete(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        uint nTem = 0;

        // Without a record number, the current record is used.
        RT.Default(ref nRecordNo, RecNo);

        // Save our old position
        nTem = (uint)RecNo;

        // Go to that record
        GoTo(nRecordNo);

        // Lock the record
        RecLock(nRecordNo);

        // Delete the record
        Delete();

        // Unlock the record
        RecUnLock(nRecordNo);
        // Returns to the saved record number. RecUnLock has already removed nRecordNo from
        // aRLockArray.
        GoTo(nTem);

        return __Usual._NIL;
    }

    /**
        Erase (clear) a record in a database under a lock.

        :Parameters:
            <i>nRecordNo</i>
            Record to clear.
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual LockEraseRecord(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        int i;
        uint nTem = 0;

        RT.Default(ref nRecordNo, RecNo);

        nTem = (uint)RecNo;
        GoTo(nRecordNo);

        // Lock the record
        RecLock(nRecordNo);

        // Same clearing rules as EraseRecord, applied while the record is locked. A RecLock that
        // keeps failing ends the application before any field changes.
        for (i = 1; (__Usual)i <= FCount; i++)
        {
            if (RT.IsDate(FIELDGET(i)))
                FIELDPUT(i, RT.CToD(Core.Space(8)));
            else if (RT.IsNumeric(FIELDGET(i)))
                FIELDPUT(i, 0);
            else if (RT.IsString(FIELDGET(i)))
                FIELDPUT(i, Core.Space(1));
            else if (RT.IsLogic(FIELDGET(i)))
                FIELDPUT(i, true);
        }

        RecUnLock(nRecordNo);
        GoTo(nTem);

        return __Usual._NIL;
    }

    /**
        Recall a record under a lock.

        :Parameters:
            <i>nRecordNo</i>
            Record to recall.
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual LockRecall(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        uint nTem;

        RT.Default(ref nRecordNo, RecNo);

        nTem = (uint)RecNo;
        GoTo(nRecordNo);

        // The lock is held only while the deleted flag is removed.
        RecLock(nRecordNo);
        Recall();
        RecUnLock(nRecordNo);

        GoTo(nTem);
        return __Usual._NIL;
    }

    /**
        Replace a field in every record found by an index key,
        locking each record while it is changed.

        :Parameters:
            <i>cIndexOrder</i>
            Index TAG to use
            <i>uIndexKey</i>
            Index key to search
            <i>sFieldName</i>
            Symbol of a fieldname
            <i>uReplacement</i>
            Replacement data
    */
    [ClipperCallingConvention(new string[] { "cIndexOrder", "uIndexKey", "sFieldName", "uReplacement" })]
    public virtual __Usual MassChangeKeyField(params __Usual[] args)
    {
        __Usual cIndexOrder = GetArg(args, 0);
        __Usual uIndexKey = GetArg(args, 1);
        __Usual sFieldName = GetArg(args, 2);
        __Usual uReplacement = GetArg(args, 3);
        uint nThisRec;

        // SetOrder ends the application if the tag cannot be set.
        SetOrder(cIndexOrder);
        while (true)
        {
            Gui.ApplicationExec(1);
            // Each pass seeks the key again and uses the first exact match. The loop ends only
            // when no record matches, so the replacement must change the record's key so that it
            // no longer equals uIndexKey. Otherwise the same record is found on every pass.
            if ((bool)Seek(uIndexKey, false, false))
            {
                nThisRec = (uint)RecNo;
                RecLock(nThisRec);
                FIELDPUT(sFieldName, uReplacement);
                RecUnLock(nThisRec);
            }
            else
            {
                break;
            }
        }
        // A single Commit follows all of the changes, not each one.
        Commit();
        return __Usual._NIL;
    }

    /**
        Erases every record found by an index TAG and index KEY.

        :Parameters:
            <i>cIndexOrder</i>
            Index TAG to use
            <i>uIndexKey</i>
            Index key to search
            <i>lLockMode</i>
    */
    [ClipperCallingConvention(new string[] { "cIndexOrder", "uIndexKey", "lLockMode" })]
    public virtual __Usual MassEraseRecord(params __Usual[] args)
    {
        __Usual cIndexOrder = GetArg(args, 0);
        __Usual uIndexKey = GetArg(args, 1);
        __Usual lLockMode = GetArg(args, 2);

        SetOrder(cIndexOrder);
        while (true)
        {
            Gui.ApplicationExec(1);
            // As in MassChangeKeyField, the loop ends only when no record matches. The blank
            // values written by the erase must therefore leave the key different from uIndexKey.
            if ((bool)Seek(uIndexKey, false, false))
            {
                // Only the exact value true selects the locked erase. NIL or false selects
                // EraseRecord.
                if (lLockMode == true)
                {
                    LockEraseRecord(RecNo);
                }
                else
                {
                    EraseRecord(RecNo);
                }
            }
            else
            {
                break;
            }
        }
        Commit();
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual NoLockAppend(params __Usual[] args)
    {
        bool lSuccess = false;
        string cTemp = "";

        lSuccess = (bool)Append();
        if (lSuccess)
        {
            // Releases the lock on the new record. aRLockArray is not changed. The warning and the
            // result are the same as in LockAppend.
            UnLock(RecNo);
        }
        else
        {
            if (!RT.IsNil(ErrInfo))
            {
                cTemp = (string)RT.IVarGet(__Usual.ToObject(ErrInfo), "Description");
            }
            else
            {
                cTemp = "(No Error object returned)";
            }
            App.MsgBox("Problem with APPEND. " + cTemp + "\r\n" + DatFileName + "\r\n" + RT.Str2((__Float)RecCount, 7), "Warning: Internal Test");
        }
        return lSuccess;
    }

    [ClipperCallingConvention(new string[] { "oOrder" })]
    public virtual __Usual OrderListAdd(params __Usual[] args)
    {
        __Usual oOrder = GetArg(args, 0);

        // Duplicates are not checked. CreateOrder builds the queued orders in the order they were
        // added.
        RT.AAdd(OrderList, oOrder);
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual OrderListClear(params __Usual[] args)
    {
        // Replaces the list instead of emptying it in place.
        OrderList = new __Array();
        return __Usual._NIL;
    }

    /**
        Lock a record in a database.

        :Parameters:
            <i>nRecordNo</i>
            Record No to lock
            <i>cText</i>
            Message shown before quitting when the lock keeps failing
    */
    [ClipperCallingConvention(new string[] { "nRecordNo", "cText" })]
    public virtual __Usual RecLock(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        __Usual cText = GetArg(args, 1);
        bool lWasLocked = false;
        uint nRetryCount = 1;

        // Without a record number, the current record is used. Without a text, no message box
        // appears before quitting.
        RT.Default(ref nRecordNo, RecNo);
        RT.Default(ref cText, Core.Space(0));

        while (true)
        {
            // Runs pending events so the application responds between tries.
            RT.DoEvents();

            // Fails both when another process holds the record and when aRLockArray already lists
            // it. A record this instance has already locked and not released through RecUnLock
            // therefore fails on every pass.
            if (RecLockNoRetry(nRecordNo) == false)
            {
                lWasLocked = true;

                if ((object)App.GLOoSHELLWIN != null)
                {
                    RT.Send(((AppWindow)App.GLOoSHELLWIN).StatusBar, "SetText", RT.IVarGet(__Usual.ToObject(FileSpec), "FullPath") + " [Record " + Core.LTrim(RT.Str2((__Float)nRecordNo, 7)) + " is Locked (1)] .... " + Core.AllTrim(RT.Str(nRetryCount)), FieldNames._statuscontrol);
                }
                else
                {
                    // With no shell window, a message box is shown instead. It waits for the user
                    // before the one-second delay.
                    App.MsgBox(RT.IVarGet(__Usual.ToObject(FileSpec), "FullPath") + " [Record" + Core.LTrim(RT.Str2((__Float)nRecordNo, 7)) + " is Locked (2)] .... " + Core.AllTrim(RT.Str(nRetryCount)));
                }

                App.XDelayBySeconds((__Float)1);

                // nRetryCount is 1 on the first failure, so the sixth failed try, after about six
                // seconds, shows cText if it is set and then ends the application.
                if (nRetryCount > 5)
                {
                    if (!RT.Empty(cText))
                    {
                        App.MsgBox(cText, "Locked");
                    }

                    Core._Quit();
                }
            }
            else
            {
                if (lWasLocked)
                {
                    if ((object)App.GLOoSHELLWIN != null)
                    {
                        RT.Send(((AppWindow)App.GLOoSHELLWIN).StatusBar, "SetText", Core.Space(0), FieldNames._statuscontrol);
                    }
                }

                break;
            }

            nRetryCount++;
        }

        // Returns only after a successful lock, so the result is always true.
        return true;
    }

    /**
        Lock a record in a database; Don't try again
        Called from RecLock and should be called from any locks that DONT
            care if another users is locking that record in a particular table

        :Parameters:
            <i>nRecordNo</i>
            Record No to lock
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual RecLockNoRetry(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        bool lRetVal = true;

        RT.Default(ref nRecordNo, RecNo);

        // A non-zero result from AScanExact means this number is already listed. The method then
        // returns false without calling RLOCK.
        if (RT.AScanExact(aRLockArray, nRecordNo) != 0)
        {
            lRetVal = false;
        }
        else
        {
            if (RLOCK(nRecordNo) == false)
            {
                lRetVal = false;
            }
        }

        // Only a newly acquired lock is added. The list therefore holds each record number at most
        // once.
        if (lRetVal)
        {
            RT.AAdd(aRLockArray, nRecordNo);
        }

        return lRetVal;
    }

    /**
        Unlock a record in a database.

        :Parameters:
            <i>nRecordNo</i>
            Record No to unlock
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual RecUnLock(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        bool lRetVal;
        uint i;
        uint nItems;

        RT.Default(ref nRecordNo, RecNo);

        // The list is changed only if the driver reports that the unlock succeeded.
        lRetVal = (bool)UnLock(nRecordNo);

        if (lRetVal)
        {
            nItems = RT.ALen(aRLockArray);

            for (i = 1; i <= nItems; i++)
            {
                // ADel shifts the later elements left and leaves NIL at the end, and ASize then
                // drops that slot. Lowering nItems keeps the loop bound equal to the new length.
                if (aRLockArray[(int)i - 1] == nRecordNo)
                {
                    RT.ADel(aRLockArray, i);
                    nItems = nItems - 1;
                    RT.ASize(aRLockArray, nItems);
                }
            }
        }

        return lRetVal;
    }

    /**
        Unlock a record in a database and COMMIT it!

        :Parameters:
            <i>nRecordNo</i>
            Record to unlock.
    */
    [ClipperCallingConvention(new string[] { "nRecordNo" })]
    public virtual __Usual RecUnLockCommit(params __Usual[] args)
    {
        __Usual nRecordNo = GetArg(args, 0);
        bool lRetVal;

        RT.Default(ref nRecordNo, RecNo);

        // Commit runs even when the unlock fails. The result is the RecUnLock result.
        lRetVal = (bool)RecUnLock(nRecordNo);
        Commit();

        return lRetVal;
    }

    /**
        Find a empty (blank) record through an index order, or append one.

        :Parameters:
            <i>cParOrder</i>
            Order to use.
            <i>lLock</i>
            <i>TRUE</i>		= Yes, lock it.<br>
            <i>FALSE</i>	= No, don't lock it.
    */
    [ClipperCallingConvention(new string[] { "cParOrder", "lLock" })]
    public virtual __Usual RecycledAppend(params __Usual[] args)
    {
        __Usual cParOrder = GetArg(args, 0);
        __Usual lLock = GetArg(args, 1);
        string cCurOrder = "";

        // The current order name is saved so it can be restored at the end. The SetOrder override
        // ends the application if a tag does not match.
        cCurOrder = (string)OrderInfo(XSharp.RT.Functions.DBOI_NAME);
        SetOrder(cParOrder);
        GoTop();
        // Only the top record in cParOrder is tested, so blank records must sort first in that
        // order to be reused. An empty table tests as not blank and gets a new record.
        if ((bool)IsBlankRecord())
        {
            // When a blank record is found and lLock is not true, nothing is written. The table is
            // simply left positioned on that record.
            if (lLock == true)
            {
                RecLock();
            }
        }
        else
        {
            if (lLock == true)
            {
                LockAppend();
            }
            else
            {
                NoLockAppend();
            }
        }
        SetOrder(cCurOrder);

        return __Usual._NIL;
    }

    /**
        Find a empty (blank) record, or append one.<br>
        This function doesn't use an index order to find the records.

        :Parameters:
            <i>lLock</i>
            <i>TRUE</i>		= Yes, lock it.<br>
            <i>FALSE</i>	= No, don't lock it.
    */
    [ClipperCallingConvention(new string[] { "lLock" })]
    public virtual __Usual RecycledAppendNoIndex(params __Usual[] args)
    {
        __Usual lLock = GetArg(args, 0);

        GoTop();

        // Scans in the current order from the top until a blank record or EoF is reached. Each
        // test moves to the record and back, so a table with no blank record is read in full
        // before the append.
        while (!(bool)IsBlankRecord() &&
            !(bool)EoF)
        {
            Skip(1);
        }

        if (!(bool)EoF)
        {
            if (lLock == true)
            {
                RecLock();
            }
        }
        else
        {
            if (lLock == true)
            {
                LockAppend();
            }
            else
            {
                NoLockAppend();
            }
        }
        return __Usual._NIL;
    }

    [ClipperCallingConvention(new string[] { })]
    public virtual __Usual ReRead(params __Usual[] args)
    {
        // Uses the same move-off-and-back step as FIELDGET, but for any non-empty table. Returns
        // false, and does not move, when the table is empty or at EoF.
        if (LastRec > 0 && !(bool)EoF)
        {
            Skip(1);
            Skip(-1);
            return true;
        }
        return false;
    }

    [ClipperCallingConvention(new string[] { "uOrderTag" })]
    public override __Usual SetOrder(params __Usual[] args)
    {
        __Usual uOrderTag = GetArg(args, 0);
        bool lRetVal;
        string cTemp = "";
        string cSetOrder = "";

        lRetVal = (bool)base.SetOrder(uOrderTag);
        // For a numeric tag, the name to check is read after the switch, so it always matches the
        // active order. A tag given as text is compared as passed.
        if (RT.IsNumeric(uOrderTag))
        {
            cSetOrder = (string)OrderInfo(XSharp.RT.Functions.DBOI_NAME);
        }
        else
        {
            cSetOrder = (string)uOrderTag;
        }

        if (lRetVal)
        {
            // The names are compared trimmed and in upper case. Example: a request for "zip "
            // passes when the active order is "ZIP". Any other mismatch shows a message and ends
            // the application.
            if (!(Core.Upper(Core.AllTrim((string)OrderInfo(XSharp.RT.Functions.DBOI_NAME))) == Core.Upper(Core.AllTrim(cSetOrder))))
            {
                cTemp = "Invalid order name\r\n\r\nTable: " + cDatFileName + "\r\nIndex: " + cSetOrder;
                App.MsgBox(cTemp);

                Core._Quit();
            }
        }
        else
        {
            // After a failure, the current order number is set again. If that also fails, the
            // application ends. If it works, false is returned without a message.
            if (!(bool)base.SetOrder(OrderInfo(XSharp.RT.Functions.DBOI_NUMBER)))
            {
                cTemp = "Cannot set IndexOrderTag .. Index or Table Missing/Corrupt\r\n\r\nTable: " + cDatFileName + "\r\nIndex: " + cSetOrder;
                App.MsgBox(cTemp);

                Core._Quit();
            }
        }

        return lRetVal;
    }

    [ClipperCallingConvention(new string[] { "nOrderTag" })]
    public virtual __Usual SetOrderNumeric(params __Usual[] args)
    {
        __Usual nOrderTag = GetArg(args, 0);
        bool lRetVal;
        string cTemp = "";

        lRetVal = (bool)base.SetOrder(nOrderTag);
        if (lRetVal)
        {
            // Checks the active order number against the requested one. Unlike SetOrder, a failed
            // switch is not retried: it always ends the application.
            if (INDEXORD() != nOrderTag)
            {
                cTemp = "Invalid order name\r\n\r\nTable: " + cDatFileName + "\r\nIndex: " + Core.AllTrim(RT.Str(nOrderTag));
                App.MsgBox(cTemp);

                Core._Quit();
            }
        }
        else
        {
            cTemp = "Cannot set IndexOrderTag .. Index or Table Missing/Corrupt\r\n\r\nTable: " + cDatFileName + "\r\nIndex: " + Core.AllTrim(RT.Str(nOrderTag) + " (numeric) ");
            App.MsgBox(cTemp);

            Core._Quit();
        }

        return lRetVal;
    }

    [ClipperCallingConvention(new string[] { "oHyper" })]
    public virtual __Usual Status2Error(params __Usual[] args)
    {
        __Usual oHyper = GetArg(args, 0);
        XSharp.Error oError;

        // Builds an Error from the status object's Caption and Description, which CreateOrder
        // passes to ErrBox.
        oError = new XSharp.Error();
        oError.SubSystem = (string)RT.IVarGet(__Usual.ToObject(oHyper), "Caption");
        oError.Description = (string)RT.IVarGet(__Usual.ToObject(oHyper), "Description");

        return new __Usual(oError);
    }
}
