/*
 * Implements relations, record skipping, data loading and emptying for a server whose records live
 * in an in-memory array. SetRelation and SetSelectiveRelation register a child server with a key
 * block that is evaluated against this server and used to Seek the child. Each relation is a
 * four-slot row in auRelation counted by iRelationCount, which SuspendNotification also walks.
 * Skip moves the pointer, stepping one record at a time while a selection object watches its
 * bounds, then notifies children. Skip and Zap, and Use when already in use, first ask Notify(2)
 * and commit; Use and Zap then reset the arrays and pointer, run GoTop with notifications
 * suspended and broadcast Notify(10).
 */
using System;
using XSharp;
using XSharp.Internal;
using XSharp.RDD;
using XSharp.RDD.Enums;
using static XSharp.RT.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
    /// <summary>
    /// An DataServer class which store the data inside an array.
    /// </summary>
    /// <remarks>
    /// The DataServer class is very useful to select data from a multiple sources and handled in an unique way.<br/>
    /// The bArrayServer allows to handle data in memory stored in a two dimensional array in exactly the same way of any other DataServer.
    /// </remarks>
    /// <seealso cref="DataServer"/>
    public partial class bArrayServer : VO.DataServer
    {

        #region Methods

        /// <summary>
        /// Establish relational logic between two bArrayServer.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oChild", "uArg2", "uArg3", "uArg4", "uArg5" })]
        public virtual __Usual SetRelation(params __Usual[] o)
        {
            // Missing trailing arguments default to NIL, and o may be null when the method is
            // called with no arguments at all.
            int iArgs = o == null ? 0 : o.Length;
            __Usual oChild = iArgs >= 1 ? o[0] : __Usual._NIL;
            __Usual uRelation = iArgs >= 2 ? o[1] : __Usual._NIL;
            __Usual cRelation = iArgs >= 3 ? o[2] : __Usual._NIL;
            __Usual uArg4 = iArgs >= 4 ? o[3] : __Usual._NIL;
            __Usual uArg5 = iArgs >= 5 ? o[4] : __Usual._NIL;

            bool lAutoClose = false;
            bool lForceNotification = false;
            string cExpression = "";
            __Usual bRelation;

            // Three call forms are told apart: an empty second argument with a string third
            // argument gives the expression text, a code block or object is used as is, and
            // anything else is one field name or an array of them. In the field form the logic
            // flags sit one position earlier.
            if (Empty(uRelation) && IsString(cRelation))
            {
                cExpression = (string)cRelation;
                // Evaluating this text yields a block taking the parent server, so "CUSTNO"
                // becomes {|Server| CUSTNO}.
                bRelation = Evaluate("{|Server| " + cExpression + "}");

                if (IsLogic(uArg4))
                    lForceNotification = (bool)uArg4;

                if (IsLogic(uArg5))
                    lAutoClose = (bool)uArg5;

            }
            else if (IsCodeBlock(uRelation) || IsObject(uRelation))
            {
                bRelation = uRelation;

                if (IsString(cRelation))
                {
                    cExpression = (string)cRelation;
                }
                else if (IsInstanceOfUsual(bRelation, (string)SymbolTable._bcodeblock))
                {
                    cExpression = (string)IVarGet(__Usual.ToObject(bRelation), "Expression");
                }

                if (IsLogic(uArg4))
                    lForceNotification = (bool)uArg4;

                if (IsLogic(uArg5))
                    lAutoClose = (bool)uArg5;
            }
            else
            {
                __Array aFields;
                if (IsArray(uRelation))
                {
                    aFields = (__Array)uRelation; // We have an array of fields
                }
                else
                {
                    aFields = new __Array(new __Usual[] { uRelation });
                }
                // Field names are joined with + into one key; fields {"A","B"} give
                // "Server:A+Server:B". The loop starts at 2 because the first element is already
                // used and ALen counts from 1.
                cExpression = "Server:" + AsString(aFields[0]);

                for (uint i = 2, n = ALen(aFields); i <= n; i++)
                    cExpression += "+Server:" + AsString(aFields[(int)i - 1]);

                bRelation = Evaluate("{|Server| " + cExpression + "}");

                // Here the third argument is the force-notification flag and the fourth the
                // auto-close flag.
                if (IsLogic(cRelation))
                    lForceNotification = (bool)cRelation;

                if (IsLogic(uArg4))
                    lAutoClose = (bool)uArg4;
            }

            // The child must accept Notify(2) before anything is recorded; a false answer returns
            // without touching auRelation or iRelationCount.
            if (!(bool)Send(oChild, "Notify", 2))
                return false;

            
            // The count is raised first so iRelationCount - 1 indexes the row added next, which
            // holds only while the count equals the number of rows.
            this.iRelationCount += 1;

            
            // Row slots are child, expression text, block and force-notification flag, in that
            // order; SuspendNotification reads slot 0.
            AAdd(this.auRelation, ArrayCreate(4));
            this.auRelation[(int)this.iRelationCount - 1, 0] = oChild;
            this.auRelation[(int)this.iRelationCount - 1, 1] = cExpression;
            this.auRelation[(int)this.iRelationCount - 1, 2] = bRelation;
            this.auRelation[(int)this.iRelationCount - 1, 3] = lForceNotification;

            // Evaluate relation
            Send(oChild, "Seek", XSharp.RT.Functions.Eval(bRelation, this));

            // With auto-close set, the child also receives this server, NIL and the block through
            // __AcceptSelectiveRelation.
            if (IsLogic(lAutoClose) && lAutoClose)
            {
                Send(oChild, "__AcceptSelectiveRelation", this, __Usual._NIL, bRelation);
            }


            // The child gets code 20 only after it has been positioned and, where requested, given
            // the selective relation.
            Send(oChild, "Notify", 20);

            return true;
        }

        /// <summary>
        /// Establish relational logic between two bArrayServer.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oChild", "uRelation", "cRelation", "lAutoClose" })]
        public virtual __Usual SetSelectiveRelation(params __Usual[] o)
        {
            int iArgs = o == null ? 0 : o.Length;
            __Usual oChild = iArgs >= 1 ? o[0] : __Usual._NIL;
            __Usual uRelation = iArgs >= 2 ? o[1] : __Usual._NIL;
            __Usual cRelation = iArgs >= 3 ? o[2] : __Usual._NIL;
            __Usual lAutoClose = iArgs >= 4 ? o[3] : __Usual._NIL;
            
            // In both forms the caller's lAutoClose lands in SetRelation's force-notification
            // position and true in its auto-close position, so a selective relation always reaches
            // __AcceptSelectiveRelation. The field form drops cRelation because SetRelation reads
            // its flags one position earlier there.
            if (Empty(uRelation) || IsCodeBlock(uRelation) || IsObject(uRelation))
            {
                return SetRelation(oChild, uRelation, cRelation, lAutoClose, true);
            }
            return SetRelation(oChild, uRelation, lAutoClose, true);
        }

        /// <inheritdoc />
        [ClipperCallingConvention(new string[] { "iSkip" })]
        public override __Usual Skip(params __Usual[] o)
        {
            int iArgs = o == null ? 0 : o.Length;
            __Usual iSkip = iArgs >= 1 ? o[0] : __Usual._NIL;

            bool lSkipped = false;
            __Usual bErrorHandler;
            __Usual oException;
            uint i;
            uint n;
            __Usual uValue;

            try
            {
                // NIL means one record forward.
                if (IsNil(iSkip))
                    iSkip = 1;


                // A veto from Notify(2) stops the move before pending changes are committed.
                if (!this.Notify(2))
                    return false;

                this.Commit();
                this.lErrorFlag = false;

                // The temporary error block turns every runtime error into a _Break, so it reaches
                // the catch below; the previous block is restored on both the normal and the error
                // path.
                bErrorHandler = ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(oError => _Break(oError)), "{|oError| _Break(oError)}"));

                try
                {
                    try
                    {
                        CompilerServices.EnterBeginSequence();

                        // Without a selection the whole count goes to __Skip at once; with one the
                        // pointer moves a record at a time so Status can be checked after each
                        // step.
                        if (this.oSelection == null)
                        {
                            lSkipped = (bool)this.__Skip(iSkip);
                        }
                        else
                        {
                            if (iSkip > 0)
                            {
                                for (i = 1; i <= iSkip; i++)
                                {
                                    lSkipped = (bool)this.__Skip(1);
                                    this.oSelection.Update(true, false);

                                    // Found record ?
                                    if (!lSkipped)
                                        break;

                                    // Bound selection ?
                                    if (oSelection.Status == 1)
                                        break;

                                    // Found an unique value?
                                    if (oSelection.Status == -2)
                                    {
                                        // Reset current selected value
                                        this.__GoBottom();
                                        // With the __GoBottom above this steps one record past the
                                        // bottom and refreshes the selection from there, ending a
                                        // forward move that left the selected value.
                                        this.__Skip(1);
                                        oSelection.Update(true, false);
                                        break;
                                    
                                    }

                                } // Next
                            }
                            else if (iSkip < 0)
                            {
                                // Moving back from EOF, the selection value is first decreased or
                                // increased depending on OrderInfo(22) and sought with true as
                                // second argument, placing the pointer before the backward steps
                                // start.
                                if ((bool)EoF)
                                {
                                    if ((bool)OrderInfo(22))
                                    {
                                        uValue = bValueDecrease(oSelection.SelectionValue);
                                    }
                                    else
                                    {
                                        uValue = bValueIncrease(oSelection.SelectionValue);
                                    }
                                    this.__Seek(uValue, true);
                                }
                                // Quit EOF
                                for (i = 1, n = (uint)Abs(iSkip); i <= n; i++)
                                {
                                    lSkipped = (bool)this.__Skip(-1);
                                    this.oSelection.Update(true, false);

                                    // Found record ?
                                    if (!lSkipped)
                                        break;

                                    // Bound selection ?
                                    if (oSelection.Status == -1)
                                        break;

                                    // Found an unique value?
                                    if (oSelection.Status == -2)
                                    {
                                        // Reset current selected value
                                        this.__Seek(oSelection.SelectionValue, false);
                                        // Having stepped into another value, the pointer re-seeks
                                        // the selection value and Status is forced to -1, so the
                                        // result reads as the lower bound.
                                        this.oSelection.Update(true, false);
                                        oSelection.Status = -1;
                                        break;
                                    }

                                } // Next
                            }
                            else
                            {
                                // A zero count re-reads the current record and refreshes the
                                // selection without moving.
                                lSkipped = (bool)this.__Skip(0);
                                this.oSelection.Update(true, false);
                            }
                        }
                        // We must notify the childs
                        this.Notify(3, iSkip);

                        // Restores the caller's error block on the normal path.
                        ErrorBlock((Codeblock)bErrorHandler);
                    }
                    finally
                    {
                        // Runs even when an error escapes, pairing with EnterBeginSequence above.
                        CompilerServices.ExitBeginSequence();
                    }

                } // End Of Sequence
                catch (Exception ex)
                {
                    // Break values arrive wrapped and are unwrapped, XSharp errors are kept and
                    // other exceptions wrapped, so __CreateErrorInfo and Error get a break value
                    // or an XSharp error.
                    if (ex is WrappedException)
                        oException = ((WrappedException)ex).Value;
                    else if (ex is XSharp.Error)
                        oException = ex;
                    else
                        oException = XSharp.Error.WrapRawException(ex);

                    ErrorBlock((Codeblock)bErrorHandler);
                    this.__CreateErrorInfo(oException);
                    this.Error(oException, SymbolTable._skip);
                    lSkipped = false;
                } // Recover

                return lSkipped;
            }
            finally
            {
                // The possibly defaulted iSkip is written back into o[0], so a caller that passed
                // NIL finds 1 there.
                if (iArgs >= 1)
                {
                    o[0] = iSkip;
                }
            }
        }

        /// <inheritdoc />
        [ClipperCallingConvention(new string[] { })]
        public override __Usual SuspendNotification(params __Usual[] o)
        {
            iSuspendNotification++;

            // The depth counter rises once here, and each child with a non-empty slot is suspended
            // too; the new depth is returned.
            for (uint i = 1; i <= iRelationCount; i++)
            {
                if (!Empty(this.auRelation[(int)i - 1, 0]))
                    Send(this.auRelation[(int)i - 1, 0], "SuspendNotification");
            }
            return this.iSuspendNotification;
        }

        /// <inheritdoc />
        [ClipperCallingConvention(new string[] { })]
        public override __Usual UnLock(params __Usual[] o)
        {
            // Reports success without any other action.
            return true;
        }

        /// <summary>
        /// Fills the bArrayServer with data.
        /// </summary>
        [ClipperCallingConvention(new string[] { "auData" })]
        public virtual __Usual Use(params __Usual[] o)
        {
            int iArgs = o == null ? 0 : o.Length;
            __Usual auData = iArgs >= 1 ? o[0] : __Usual._NIL;

            // Only a server already in use asks for permission and commits; a first load skips
            // both.
            if ((bool)this.Used)
            {
                if (!this.Notify(2))
                {
                    return false;
                }

                this.Commit();
            }

            // Empty data gives empty arrays; otherwise the passed array itself becomes the store,
            // iLastRec its row count and alDeleted one false per row, so three rows give {false,
            // false, false}.
            if (Empty(auData))
            {
                this.auData = new __Array(new __Usual[] { });
                this.iLastRec = 0;
                this.alDeleted = new __Array(new __Usual[] { });
            }
            else
            {
                this.auData = (__Array)auData;
                this.iLastRec = (int)ALen(this.auData);
                this.alDeleted = ArrayNew(this.iLastRec);
                AFill(this.alDeleted, false, __Usual._NIL, __Usual._NIL);
            }

            // Both flags true and record zero mark no position until GoTop sets one.
            this.AtBof = true;
            this.AtEof = true;
            this.iRecNo = 0;

            // Notifications stay suspended while orders are cleared and GoTop runs, so children
            // get one Notify(10) after ResetNotification instead of a notice per step.
            this.SuspendNotification();

            if (this.iOrderCount != 0)
                this.ClearOrder();

            this.GoTop();
            this.ResetNotification();
            this.Notify(10);

            return true;
        }

        /// <summary>
        /// Emptys a bArrayServer.
        /// </summary>
        /// <seealso cref="Used"/>
        /// <seealso cref="Use"/>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual Zap(params __Usual[] o)
        {
            if (!this.Notify(2))
            {
                return false;
            }

            this.Commit();
            this.auData = new __Array(new __Usual[] { });
            this.iLastRec = 0;
            this.alDeleted = new __Array(new __Usual[] { });

            this.AtBof = true;
            this.AtEof = true;
            this.iRecNo = 0;

            // Unlike Use, existing orders are kept, but slots 5 and 6 are zeroed and slot 7
            // emptied for each of them.
            for (uint i = 1; i <= iOrderCount; i++)
            {
                this.auOrder[(int)i - 1, 5] = 0;
                this.auOrder[(int)i - 1, 6] = 0;
                this.auOrder[(int)i - 1, 7] = new __Array(new __Usual[] { });
            }

            // Same suspend, GoTop, reset and Notify(10) sequence as Use, so children hear of the
            // emptied data once.
            this.SuspendNotification();
            this.GoTop();
            this.ResetNotification();
            this.Notify(10);

            return true;
        }

        #endregion
    }
}
