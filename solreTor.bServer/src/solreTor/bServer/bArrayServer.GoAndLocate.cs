/*
 * Implements record navigation, searching and notification dispatch for an array-backed data
 * server. GoTop, GoBottom, GoTo and Locate all follow one sequence: ask clients for permission
 * with Notify(2), commit pending edits, move the record pointer, and report the move with a second
 * Notify call. While moving, each method installs an error block that turns runtime errors into
 * exceptions. When oSelection is set, moves start from a seek on its SelectionValue and end with
 * oSelection.Update so the selection follows the pointer. Notify forwards events to the aClients
 * array and to related servers in auRelation, and iSuspendNotification silences the client sends.
 */
using System;
using System.Linq;
using XSharp;
using VO;


namespace solreTor.bServer
{
    public partial class bArrayServer : DataServer
    {
        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual GoBottom(params __Usual[] o)
        {
            // Notification 2 can be vetoed by a client or relation returning false; the method
            // then stops before Commit, so pending edits stay uncommitted and the pointer does not
            // move.
            if (!Notify(2))
            { return false; }
            // Pending changes are written before the pointer moves, because the edit buffer
            // belongs to the current record.
            Commit();
            lErrorFlag = false;
            __Usual oError;
            bool xRet;
            // ErrorBlock returns the block that was active before, and oError keeps it. The new
            // block calls _Break, so any runtime error inside the sequence becomes an exception
            // that reaches the catch below.
            oError = XSharp.RT.Functions.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(uError => XSharp.RT.Functions._Break(uError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    XSharp.Internal.CompilerServices.EnterBeginSequence();
                    // select a record from filter or (deleted) selection and return false if not found
                    if (oSelection != null)
                    {
                        // With a selection, the bottom record is reached by seeking its
                        // SelectionValue. The call differs from the one in GoTop only by the third
                        // argument true.
                        xRet = __Seek(oSelection.SelectionValue, false, true);
                        oSelection.Update(true, false);
                    }
                    else
                    {
                        xRet = __GoBottom();
                    }
                    // Clients are told about the move only after it succeeds; the catch path sends
                    // no notification.
                    Notify(4);
                    // The earlier error block is put back on the success path. The catch also
                    // restores it, so the handler never outlives this call.
                    XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                }
                finally
                {
                    XSharp.Internal.CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception ex)
            {
                __Usual oErr;
                // A WrappedException carries the value passed to _Break, so that value is
                // unwrapped. An XSharp.Error is used as is, and any other exception is wrapped so
                // that Error always gets an error object.
                if (ex is XSharp.Internal.WrappedException wrapped)
                {
                    oErr = wrapped.Value;
                }
                else if (ex is XSharp.Error)
                {
                    oErr = ex;
                }
                else
                {
                    oErr = XSharp.Error.WrapRawException(ex);
                }
                XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                __CreateErrorInfo(oErr);
                // The symbol names the failing operation for the server's Error handler. The
                // method then returns false instead of throwing.
                Error(oErr, SymbolTable._gobottom);
                xRet = false;
            }
            return xRet;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iRecNo" })]
        public override __Usual GoTo(params __Usual[] o)
        {
            // retrieve passed parameters
            int count = o != null ? o.Length : 0;
            // If no argument is passed, iRecNo is NIL and goes to __GoTo unchanged.
            __Usual iRecNo = count < 1 ? __Usual._NIL : o[0];
            if (!Notify(2))
            { return false; }
            Commit();
            lErrorFlag = false;
            __Usual oError;
            bool xRet;
            oError = XSharp.RT.Functions.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(uError => XSharp.RT.Functions._Break(uError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    XSharp.Internal.CompilerServices.EnterBeginSequence();
                    xRet = __GoTo(iRecNo);
                    // assign the read record number to all selections
                    if (oSelection != null)
                    {
                        // GoTo does not seek within the selection. It moves to the requested
                        // record and then lets the selection update itself from the new position.
                        oSelection.Update(true, false);
                    }
                    // The notification after GoTo is 3, the same one Locate sends. GoTop sends 5
                    // and GoBottom sends 4.
                    Notify(3);
                    XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                }
                finally
                {
                    XSharp.Internal.CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception ex)
            {
                __Usual oErr;
                if (ex is XSharp.Internal.WrappedException wrapped)
                {
                    oErr = wrapped.Value;
                }
                else if (ex is XSharp.Error)
                {
                    oErr = ex;
                }
                else
                {
                    oErr = XSharp.Error.WrapRawException(ex);
                }
                XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                __CreateErrorInfo(oErr);
                Error(oErr, SymbolTable._goto);
                xRet = false;
            }
            return xRet;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public override __Usual GoTop(params __Usual[] o)
        {
            if (!Notify(2))
            { return false; }
            Commit();
            lErrorFlag = false;
            __Usual oError;
            bool xRet;
            oError = XSharp.RT.Functions.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(uError => XSharp.RT.Functions._Break(uError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    XSharp.Internal.CompilerServices.EnterBeginSequence();
                    // select a record from filter or (deleted) selection and return false if not found
                    if (oSelection != null)
                    {
                        // Same as GoBottom's seek but without the third argument, so the move
                        // starts from the first record matching the selection.
                        xRet = __Seek(oSelection.SelectionValue, false);
                        oSelection.Update(true, false);
                    }
                    else
                    {
                        xRet = __GoTop();
                    }

                    Notify(5);

                    XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                }
                finally
                {
                    XSharp.Internal.CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception ex)
            {
                __Usual oErr;
                if (ex is XSharp.Internal.WrappedException wrapped)
                {
                    oErr = wrapped.Value;
                }
                else if (ex is XSharp.Error)
                {
                    oErr = ex;
                }
                else
                {
                    oErr = XSharp.Error.WrapRawException(ex);
                }
                XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                __CreateErrorInfo(oErr);
                Error(oErr, SymbolTable._gotop);
                xRet = false;
            }
            return xRet;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iOrder" })]
        public virtual __Usual IndexKey(params __Usual[] o)
        {
            // retrieve passed parameters
            int count = o != null ? o.Length : 0;
            // The optional order argument is passed on as the third argument of OrderInfo, with
            // NIL as the second.
            __Usual priorfeaturesvalue = count >= 1 ? o[0] : __Usual._NIL;
            return this.OrderInfo(2, __Usual._NIL, priorfeaturesvalue);
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual IndexOrd(params __Usual[] o)
        {
            return this.OrderInfo(6);
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { "kInfoType" })]
        public virtual __Usual Info(params __Usual[] o)
        {
            // retrieve passed parameters
            int count = o != null ? o.Length : 0;
            __Usual kInfoType = count >= 1 ? o[0] : __Usual._NIL;
            __Usual xRet;
            // Only five info codes are answered; any other code, including NIL, returns default.
            // For example, Info(27) returns AtEof and Info(30) returns FCount.
            if (__Usual.__InexactEquals(kInfoType, 26))
            {
                xRet = AtBof;
            }
            else if (__Usual.__InexactEquals(kInfoType, 28))
            {
                xRet = Filter;
            }
            else if (__Usual.__InexactEquals(kInfoType, 27))
            {
                xRet = AtEof;
            }
            else if (__Usual.__InexactEquals(kInfoType, 30))
            {
                xRet = FCount;
            }
            else if (__Usual.__InexactEquals(kInfoType, 25))
            {
                xRet = IsAnsi();
            }
            else
            {
                xRet = default;
            }
            return xRet;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsAnsi(params __Usual[] o)
        {
            return lAnsi;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsDeletedInScope(params __Usual[] o)
        {
            bool lRet;
            // With iDeletedScope 0 the answer follows the global SetDeleted setting, inverted:
            // deleted records are in scope only while SetDeleted is off. A value of 1 always
            // includes them, and any other value excludes them.
            if (iDeletedScope == 0)
            {
                lRet = !XSharp.Core.Functions.SetDeleted();
            }
            else if (iDeletedScope == 1)
            {
                lRet = true;
            }
            else
            {
                lRet = false;
            }

            return lRet;
        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { })]
        public virtual __Usual IsRecordEmpty(params __Usual[] o)
        {
            uint i;

            // check if there is a set record
            if (lRecordChanged)
            {
                // compare changed buffer with empty record buffer by field
                for (i = 1; i <= this.wFieldCount; i++)
                {
                    // Fields are numbered from 1, so the array index is i - 1. With wFieldCount 3
                    // the loop compares indexes 0, 1 and 2, and the first difference returns
                    // false.
                    if (!(auRecord[(int)i - 1] == auRecordEmpty[(int)i - 1]))
                    { return false; }
                }
            }
            else
            {
                // check for EoF
                if (AtEof)
                { return true; }
                // compare current record with empty record buffer by field
                for (i = 1; i <= this.wFieldCount; i++)
                {
                    // The stored row is read at index iRecNo - 1, so record 1 is row 0.
                    if (!(auData[iRecNo - 1, (int)i - 1] == auRecordEmpty[(int)i - 1]))
                    { return false; }
                }
            }


            // If every field matches the empty template, the record is empty. With zero fields no
            // loop runs and the result is also true.
            return true;

        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { "uForBlock", "uWhileBlock", "uScope" })]
        public virtual __Usual Locate(params __Usual[] o)
        {
            bool xRet;

            // retrieve passed parameters
            int count = o != null ? o.Length : 0;
            __Usual uForBlock = count >= 1 ? o[0] : __Usual._NIL;
            __Usual uWhileBlock = count >= 2 ? o[1] : __Usual._NIL;
            __Usual uScope = count >= 3 ? o[2] : __Usual._NIL;
            // The outer try exists so the finally can copy uScope back to the caller even when the
            // method returns early after a veto.
            try
            {
                if (!Notify(2))
                { return false; }
                Commit();
                lErrorFlag = false;
                __Usual oError;
                oError = XSharp.RT.Functions.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(uError => XSharp.RT.Functions._Break(uError)), "{|oError| _Break(oError)}"));
                try
                {
                    try
                    {
                        XSharp.Internal.CompilerServices.EnterBeginSequence();
                        if (oSelection == null)
                        {
                            xRet = __Locate(uForBlock, uWhileBlock, uScope);
                        }
                        else
                        {
                            // Only a logic scope of false is rewritten. The pointer first seeks to
                            // the start of the selection, and scope becomes true, so __Locate
                            // searches onward from that point instead of across the whole array.
                            if (XSharp.RT.Functions.IsLogic(uScope))
                            {
                                if (!uScope)
                                {
                                    this.__Seek(oSelection.SelectionValue, false);
                                    uScope = true;
                                }
                            }
                            xRet = __Locate(uForBlock, uWhileBlock, uScope);
                            if (xRet)
                            {
                                // A hit is checked against the selection after updating it. Status
                                // 1 turns the hit into a failure but leaves the pointer where it
                                // is.
                                oSelection.Update(true, false);
                                if (oSelection.Status == 1)
                                {
                                    xRet = false;
                                }
                                else if (oSelection.Status == -2)
                                {
                                    // For status -2 the hit is also rejected, and the pointer is
                                    // placed past the last record by going to the bottom and
                                    // skipping one, so the caller sees an EOF position.
                                    xRet = false;
                                    this.__GoBottom();
                                    this.__Skip(1);
                                    oSelection.Update(true, false);
                                }
                            }
                        }

                        // Notification 3 is sent whether or not the locate succeeded.
                        Notify(3);
                        XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                    }
                    finally
                    {
                        XSharp.Internal.CompilerServices.ExitBeginSequence();
                    }
                }
                catch (Exception ex)
                {
                    __Usual oErr;
                    if (ex is XSharp.Internal.WrappedException wrapped)
                    {
                        oErr = wrapped.Value;
                    }
                    else if (ex is XSharp.Error)
                    {
                        oErr = ex;
                    }
                    else
                    {
                        oErr = XSharp.Error.WrapRawException(ex);
                    }
                    XSharp.RT.Functions.ErrorBlock((XSharp.Codeblock)oError);
                    __CreateErrorInfo(oErr);
                    Error(oErr, SymbolTable._locate);
                    xRet = false;
                }
            }

            finally
            {
                // set changed parameters
                if (count >= 3)
                {
                    // The params array is written back so the caller can see that a false scope
                    // was turned into true. This only happens when the caller passed a scope
                    // argument.
                    o[2] = uScope;
                }
            }


            return xRet;

        }


        /// <inheritdoc />
        [XSharp.Internal.ClipperCallingConvention(new string[] { "iNotification", "uDescription" })]
        public override __Usual Notify(params __Usual[] o)
        {
            // retrieve passed parameters
            int count = o != null ? o.Length : 0;
            __Usual iNotification = count >= 1 ? o[0] : __Usual._NIL;
            __Usual uDescription = count >= 2 ? o[1] : __Usual._NIL;
            // update relations
            if (XSharp.RT.Functions.InList(iNotification, 20, 7, 10))
            {
                // Notifications 20, 7 and 10 first refresh the selection with both flags true.
                // Codes 7 and 10 then also go through the synchronize branch further down.
                if (oSelection != null)
                {
                    oSelection.Update(true, true);
                }

                if (__Usual.__InexactEquals(iNotification, 20))
                {
                    // A notification 20 is passed to clients as notification 10, not as 20, and
                    // only while notifications are not suspended.
                    if (iSuspendNotification == 0)
                    {
                        XSharp.RT.Functions.ASend(aClients, (string)SymbolTable._notify, 10);
                    }
                }
                // Relations are refreshed even when iSuspendNotification is nonzero, because the
                // suspension only affects sends to clients.
                this.__UpdateRelations(SymbolTable._notifyrelationchange);
            }

            // Every code except 2 returns default, so only the permission request gives a logic
            // result that callers can test.
            __Usual xRet = default;
            if (__Usual.__InexactEquals(iNotification, 2))
            {
                xRet = true;

                // While notifications are suspended, permission is granted without asking anyone,
                // and the result stays true.
                if (iSuspendNotification == 0)
                {
                    uint i;
                    // send notification to clients
                    if (!XSharp.RT.Functions.Empty(aClients))
                    {
                        uint cnt = XSharp.RT.Functions.ALen(aClients);
                        for (i = 1; i <= cnt; i += 1u)
                        {
                            // Clients are asked in order. A reply that is not logic counts as
                            // agreement, and the first false stops the loop and becomes the
                            // result.
                            xRet = XSharp.RT.Functions.__InternalSend(aClients[(int)i - 1], "Notify", iNotification, uDescription);
                            if (!XSharp.RT.Functions.IsLogic(xRet))
                            {
                                xRet = true;
                            }
                            else if (!xRet)
                            { break; }
                        }
                    }

                    // send notification to relations
                    if ((bool)xRet && (iRelationCount != 0u))
                    {
                        for (i = 1; i <= iRelationCount; i += 1u)
                        {
                            if (!XSharp.RT.Functions.Empty(auRelation[(int)i - 1, 0]))
                            {
                                xRet = XSharp.RT.Functions.__InternalSend(auRelation[(int)i - 1, 0], "Notify", iNotification, uDescription);
                                if (!XSharp.RT.Functions.IsLogic(xRet))
                                {
                                    xRet = true;
                                }
                                else if (!xRet)
                                { break; }
                            }
                        }
                    }
                }
            }
            else if (__Usual.__InexactEquals(iNotification, 25))
            {
                if (oSelection != null)
                {
                    // Notification 25 drops the selection before it is forwarded, so later moves
                    // no longer seek within it.
                    this.oSelection = null;
                }

                if (iSuspendNotification == 0)
                {
                    XSharp.RT.Functions.ASend(aClients, (string)SymbolTable._notify, iNotification, uDescription);
                }
            }
            else if (XSharp.RT.Functions.InList(iNotification, 3, 5, 4, 7, 10))
            {
                // Related servers are synchronized to the new position before clients are told.
                // The relation-change update runs afterwards, so clients act on records that
                // already match.
                __UpdateRelations(SymbolTable._synchronize);
                if (iSuspendNotification == 0)
                {
                    XSharp.RT.Functions.ASend(aClients, (string)SymbolTable._notify, iNotification, uDescription);
                }
                this.__UpdateRelations(SymbolTable._notifyrelationchange);
            }
            else
            {
                // Any other code is only forwarded to clients, and only while notifications are
                // not suspended.
                if (iSuspendNotification == 0)
                {
                    XSharp.RT.Functions.ASend(aClients, (string)SymbolTable._notify, iNotification, uDescription);
                }
            }


            return xRet;
        }
    }
}
