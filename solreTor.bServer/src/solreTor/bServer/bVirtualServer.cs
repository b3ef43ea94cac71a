/*
 * Joins several data servers, each wrapped in a bVirtualDataSource, into one virtual server whose
 * rows combine their records: the first source is the master, and later ones are positioned by
 * join keys taken from earlier ones. DataSourceAdd appends a source, copies its visible fields
 * into auFieldInfo and recomputes the factors that pack every source's RecNo into one combined
 * record number. GoTop, GoBottom, GoTo and Skip ask clients through Notify, suspend notifications,
 * run a worker that moves the master and calls __DSSynchronize for the dependents, then send one
 * summary notification. Per-source BOF and EOF flags make FIELDGET return empty values.
 */
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace solreTor.bServer
{
    /// <summary>
    /// Positions of sources and fields are 1-based throughout, as returned by DataSourceGetPos and
    /// FieldPos, and every array access subtracts 1. Source position 1 is the master, and a higher
    /// position means a deeper dependent.
    /// </summary>
    public class bVirtualServer : VO.DataServer
    {
        // server options
        private const uint ServerOptionReadOnly = 1;

        // data source options
        private const uint OptionOneToOne = 1;
        /// <summary>
        /// Options are bit values tested with &amp;, so one source may carry several. Where join
        /// kinds are tested, the order is OneToOne, then OneToMany, then Relation (__DSSkip1 has no
        /// OneToOne branch), so the first set bit in that order decides.
        /// </summary>
        private const uint OptionOneToMany = 2;
        private const uint OptionRelation = 4;
        private const uint OptionCloseServer = 8;
        private const uint OptionSeekIndex = 16;
        private const uint OptionSeekScope = 32;
        private const uint OptionExclude = 64;
        private const uint OptionAutoPrefix = 128;
        private const uint OptionPadEmptyChar = 256;

        // data source flags
        private const uint FlagBof = 1;
        /// <summary>
        /// Per-source flags kept in each source's Flags. FlagBof marks a source showing a blank row
        /// before its records, and FlagEof marks one parked past its last record or without a
        /// match. GoToCore also sets FlagBof on the master when the combined number holds no master
        /// record. FIELDGET returns empty values while either flag is set, and the RecNo getter
        /// leaves such a source out of the combined number.
        /// </summary>
        private const uint FlagEof = 2;

        // data source info types
        private const int InfoOwner = 1;
        /// <summary>
        /// Keys passed as the first argument of bVirtualDataSource.Info. The code stores a value by
        /// adding a second argument, as for InfoOwner and InfoRecordFactor, and reads with the key
        /// alone. The negative keys are only ever read here.
        /// </summary>
        private const int InfoMethod = 6;
        private const int InfoRelation = 8;
        private const int InfoMethodOneToOne = 10;
        private const int InfoRecordFactor = 16;
        private const int InfoPrefix = 17;
        private const int InfoExclude = 18;
        private const int InfoRecordKey = -2;
        private const int InfoPriorKey = -3;
        private const int InfoRowNo = -4;
        private const int InfoLastRow = -5;

        // skip directions and results
        private const int SkipBackward = 1;
        private const int SkipForward = 2;
        /// <summary>
        /// Results of __DSSkip1. Besides these three, 0 comes back when no level handled the move,
        /// for example a last dependent with neither the one-to-many nor the relation option. To a
        /// parent level, 0 acts like BOF or EOF and makes the parent move itself.
        /// </summary>
        private const int SkipOk = 1;
        private const int SkipEof = 2;
        private const int SkipBof = 3;

        // synchronisation directions
        private const uint SyncFromTop = 1;
        /// <summary>
        /// Directions for __DSSynchronize. From the top, dependents start on the first record of
        /// the join key, and a relation starts on its blank BOF row. From the bottom, they are
        /// placed on the last record of the key, so backward skips continue from the end of the
        /// group.
        /// </summary>
        private const uint SyncFromBottom = 2;

        // notifications
        private const int NotifyIntentToMove = 2;
        /// <summary>
        /// Notification codes sent through Notify and compared in DataSourceNotify. Only
        /// NotifyIntentToMove expects an answer.
        /// </summary>
        private const int NotifyRecordChange = 3;
        private const int NotifyGoBottom = 4;
        private const int NotifyGoTop = 5;

        // field info requests
        private const int FieldInfoName = 1;
        /// <summary>
        /// Request codes for the iInfoType argument of FieldInfo. Any other value makes FieldInfo
        /// return NIL.
        /// </summary>
        private const int FieldInfoType = 2;
        private const int FieldInfoLength = 3;
        private const int FieldInfoDecimals = 4;
        private const int FieldInfoCaption = 5;

        // columns of auFieldInfo
        private const int FieldIndexType = 1;
        /// <summary>
        /// 0-based column indexes into the nine-element rows of auFieldInfo built in DataSourceAdd:
        /// 1 is the type letter, 2 the length, 5 the owning data server, 6 the unprefixed field
        /// symbol, 7 the DataField with the virtual name, and 8 the bVirtualDataSource. Columns 0,
        /// 3 and 4 hold the virtual name, the decimals and the prefixed original name, and have no
        /// constant.
        /// </summary>
        private const int FieldIndexLength = 2;
        private const int FieldIndexServer = 5;
        private const int FieldIndexSymbol = 6;
        private const int FieldIndexDataField = 7;
        private const int FieldIndexDataSource = 8;

        /// <summary>
        /// Registered sources in order, with index 0 as the master. The order decides the record
        /// factors and which source supplies the join key for the next one, so inserting or
        /// reordering sources changes every combined record number.
        /// </summary>
        protected __Array aoDataSource;
        /// <summary>
        /// Kept equal to the length of aoDataSource by DataSourceAdd, DataSourceRemove and
        /// DataSourceClear. Every loop over the sources uses it as its upper bound instead of ALen.
        /// </summary>
        protected uint iDataSourceCount;
        /// <summary>
        /// One row per visible field. DataSourceAdd appends the rows and nothing here removes them,
        /// so FieldPos numbers stay stable. iFieldCount is kept equal to its row count.
        /// </summary>
        protected __Array auFieldInfo;
        protected uint iFieldCount;
        /// <summary>
        /// Cached combined record number. The movement workers set it to -1 when they move, as do
        /// RecordRelease and RecordRestore, and the RecNo getter rebuilds it from the sources on
        /// its next read.
        /// </summary>
        protected double rRecNo;
        /// <summary>
        /// Server option bits. Only ServerOptionReadOnly is used, through the ReadOnly property,
        /// and FIELDPUT writes nothing while it is set.
        /// </summary>
        protected uint iOptions;
        /// <summary>
        /// Nesting depth of SuspendNotification. While it is above 0, Notify forwards nothing and
        /// asks no client.
        /// </summary>
        protected int iSuspendNotification;
        /// <summary>
        /// Set by __CreateErrorInfo when a movement fails and cleared at the start of each public
        /// movement method, so it describes only the last move. oErrorInfo keeps the error object
        /// of that failure.
        /// </summary>
        protected bool lErrorFlag;
        protected object oErrorInfo;
        /// <summary>
        /// List of two-element arrays {symbol, value} managed by PropertyPut, PropertyGet,
        /// PropertyExist and PropertyDelete. Each symbol appears at most once.
        /// </summary>
        protected __Array auProperty;
        /// <summary>
        /// Static, so it is shared by every bVirtualServer. While any instance is inside Error,
        /// Error calls on all instances return at once without reporting.
        /// </summary>
        internal static bool InErrorHandler;

        #region Properties
        /// <summary>
        /// Only the master counts. With no sources, or with a master not in use, the server reads
        /// as BOF, and a dependent at its own beginning does not make the server BOF.
        /// </summary>
        public override __Usual BoF
        {
            get
            {
                bool lReturn = true;
                if (iDataSourceCount != 0)
                {
                    bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                    if (oDataSource.Used)
                    {
                        // The value comes from the master server's own BoF, not from the
                        // per-source flags.
                        lReturn = (bool)RT.IVarGet(oDataSource.Server, "BoF");
                    }
                }
                return lReturn;
            }
        }

        public virtual uint DataSourceCount
        {
            get
            {
                return iDataSourceCount;
            }
        }

        /// <summary>
        /// Rebuilds the structure on every read from the DataField objects, with one row per
        /// visible field in auFieldInfo order holding the prefixed name, type, length, decimals and
        /// caption. It shows the virtual names, not the structures of the underlying servers.
        /// </summary>
        public override __Usual DBStruct
        {
            get
            {
                __Array aDBStruct = RT.ArrayNew(iFieldCount, 5);
                VO.DataField oFieldInfo;
                VO.FieldSpec oFieldSpec;

                for (uint dwField = 1; dwField <= iFieldCount; dwField++)
                {
                    oFieldInfo = (VO.DataField)__Usual.ToObject(auFieldInfo[(int)dwField - 1, FieldIndexDataField]);
                    oFieldSpec = (VO.FieldSpec)__Usual.ToObject(oFieldInfo.FieldSpec);

                    aDBStruct[(int)dwField - 1, 0] = oFieldInfo.Name;
                    aDBStruct[(int)dwField - 1, 1] = oFieldSpec.ValType;
                    aDBStruct[(int)dwField - 1, 2] = oFieldSpec.Length;
                    aDBStruct[(int)dwField - 1, 3] = oFieldSpec.Decimals;
                    aDBStruct[(int)dwField - 1, 4] = RT.IVarGet(__Usual.ToObject(oFieldInfo.HyperLabel), "Caption");
                }
                return aDBStruct;
            }
        }

        /// <summary>
        /// Always false. No source's deleted state is consulted, so deleted records of the
        /// underlying servers are not reported here.
        /// </summary>
        public virtual __Usual Deleted
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// As with BoF, only the master decides. Dependents parked at end of file do not make the
        /// server EOF while the master is on a record.
        /// </summary>
        public override __Usual EoF
        {
            get
            {
                bool lReturn = true;
                if (iDataSourceCount != 0)
                {
                    bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                    if (oDataSource.Used)
                    {
                        __Usual uRecNo = RT.IVarGet(oDataSource.Server, "RecNo");
                        // End of file means record 0 or a record past LastRec, which is the same
                        // check used for every source.
                        lReturn = __Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oDataSource.Server, "LastRec");
                    }
                }
                return lReturn;
            }
        }

        public virtual __Usual EoFRecNo
        {
            get
            {
                // Stays 0 when there are no sources or the master is not in use.
                double rEoFRecNo = 0;
                if (iDataSourceCount != 0)
                {
                    bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                    if (oDataSource.Used)
                    {
                        // The EOF record number is LastRec+1 of the master table, scaled by the
                        // master's factor. For example, with LastRec 50 and factor 1000 it is
                        // 51000.
                        double rFactor = (double)oDataSource.Info(InfoRecordFactor);
                        rEoFRecNo = (double)((__Usual)rEoFRecNo + (RT.IVarGet(oDataSource.Server, "LastRec") + 1) * rFactor);
                    }
                }
                return rEoFRecNo;
            }
        }

        /// <summary>
        /// Sum of each used source's LastRec times its factor. For example, a master with LastRec
        /// 50 and factor 1000 plus a last source with LastRec 400 and factor 1 give 50000 + 400 =
        /// 50400. Sources not in use add nothing.
        /// </summary>
        public virtual __Usual LastRec
        {
            get
            {
                __Float rRecCount = (__Float)0;
                bVirtualDataSource oDataSource;
                __Float rFactor;

                for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                    if (oDataSource.Used)
                    {
                        rFactor = (__Float)oDataSource.Info(InfoRecordFactor);
                        rRecCount += (__Float)RT.IVarGet(oDataSource.Server, "LastRec") * rFactor;
                    }
                }
                return rRecCount;
            }
        }

        /// <summary>
        /// Adds up the value each used source reports for InfoLastRow. Sources not in use add
        /// nothing, so with no sources the result is 0.
        /// </summary>
        public virtual __Usual LastRow
        {
            get
            {
                __Float rLastRow = (__Float)0;
                bVirtualDataSource oDataSource;

                for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                    if (oDataSource.Used)
                    {
                        rLastRow += (__Float)oDataSource.Info(InfoLastRow);
                    }
                }
                return rLastRow;
            }
        }

        public virtual __Usual ReadOnly
        {
            get
            {
                bool lReturn = false;
                if ((iOptions & ServerOptionReadOnly) != 0)
                {
                    lReturn = true;
                }
                return lReturn;
            }
            set
            {
                // Only a logic true sets the read-only bit. Any other value, including NIL or a
                // number, clears it.
                if (RT.IsLogic(value) && (bool)value)
                {
                    iOptions |= ServerOptionReadOnly;
                }
                else
                {
                    iOptions &= ~ServerOptionReadOnly;
                }
            }
        }

        public override __Usual RecCount
        {
            get
            {
                int iRecCount = 0;
                if (iDataSourceCount != 0)
                {
                    bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                    // RecCount of the master is read even if the master is not in use.
                    iRecCount = (int)RT.IVarGet(oDataSource.Server, "RecCount");
                    // Dependents start at position 2 and must be in use to count. For example, a
                    // master with RecCount 10, a 1:N source with 30 and a relation source with 5
                    // give 10 + (30 - 1) + 5 = 44. A 1:1 source adds nothing.
                    for (uint dwDataSource = 2; dwDataSource <= iDataSourceCount; dwDataSource++)
                    {
                        oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                        if (oDataSource.Used)
                        {
                            if ((oDataSource.Options & OptionOneToOne) != 0)
                            {
                                // 1:1 - RecCount stays the same
                            }
                            else if ((oDataSource.Options & OptionOneToMany) != 0)
                            {
                                // 1:N - RecCount will be increased, replace 1
                                iRecCount = (int)((__Usual)iRecCount + (RT.IVarGet(oDataSource.Server, "RecCount") - 1));
                            }
                            else if ((oDataSource.Options & OptionRelation) != 0)
                            {
                                // N:M - RecCount will be increased, replace 0
                                iRecCount = (int)((__Usual)iRecCount + RT.IVarGet(oDataSource.Server, "RecCount"));
                            }
                        }
                    }
                }
                return iRecCount;
            }
        }

        public override __Usual RecNo
        {
            get
            {
                // The combined number is recomputed only when the cache was invalidated with -1.
                // Sources flagged BOF or EOF contribute nothing, so they read as record 0 in their
                // slot.
                if (rRecNo == -1)
                {
                    rRecNo = 0;
                    bVirtualDataSource oDataSource;
                    __Float rFactor;
                    for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                    {
                        oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                        if (oDataSource.Used)
                        {
                            if ((oDataSource.Flags & FlagBof) == 0 && (oDataSource.Flags & FlagEof) == 0)
                            {
                                rFactor = (__Float)oDataSource.Info(InfoRecordFactor);
                                // For example, with factors 1000 and 1, a master on record 42 and
                                // a dependent on record 7 give 42*1000 + 7*1 = 42007. If the
                                // dependent is flagged BOF, the result is 42000.
                                rRecNo = (double)((__Float)rRecNo + (__Float)RT.IVarGet(oDataSource.Server, "RecNo") * rFactor);
                            }
                        }
                    }
                }
                return rRecNo;
            }
            // Assigning RecNo runs the full GoTo, so clients are asked for consent and then
            // notified, and a refused move leaves the position unchanged.
            set
            {
                __Usual uValue = value;
                GoTo(uValue);
            }
        }

        /// <summary>
        /// Adds up the value each used source reports for InfoRowNo. It is not derived from RecNo.
        /// </summary>
        public virtual __Usual RowNo
        {
            get
            {
                __Float rRowNo = (__Float)0;
                bVirtualDataSource oDataSource;

                for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                    if (oDataSource.Used)
                    {
                        rRowNo += (__Float)oDataSource.Info(InfoRowNo);
                    }
                }
                return rRowNo;
            }
        }

        public virtual int SuspendNotificationCount
        {
            get
            {
                return iSuspendNotification;
            }
        }

        public virtual __Usual Used
        {
            get
            {
                bool lUsed = false;
                if (iDataSourceCount != 0)
                {
                    bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                    // Unlike the other properties, this checks the master's Server and that
                    // server's Used, not the source's Used. A null Server reads as not in use.
                    if (oDataSource.Server != null && (bool)RT.IVarGet(oDataSource.Server, "Used"))
                    {
                        lUsed = true;
                    }
                }
                return lUsed;
            }
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Finalizer that runs when the garbage collector finalizes this object. For each source it
        /// clears the owner, and it closes only the servers of sources with OptionCloseServer,
        /// leaving the other servers open.
        /// </summary>
        ~bVirtualServer()
        {
            bVirtualDataSource oDataSource;
            if (iDataSourceCount != 0)
            {
                for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                    // Ownership is removed from each source before an optional Close. Only sources
                    // with the close option are closed.
                    oDataSource.Info(InfoOwner, new __Usual((object)null));
                    if ((oDataSource.Options & OptionCloseServer) != 0)
                    {
                        RT.Send(new __Usual(oDataSource.Server), "Close");
                    }
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Records a failure for status display. It sets lErrorFlag and oErrorInfo and builds
        /// oHLStatus, a HyperLabel whose description starts with the class name and this server's
        /// caption or name, followed by the error codes and the optional description text. It
        /// returns the server itself.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oError", "cDescription" })]
        public virtual __Usual __CreateErrorInfo(params __Usual[] args)
        {
            // Arguments are read by position and a missing one becomes NIL, so a call with no
            // arguments takes the Empty branch below and produces the "Unknown" label.
            int iArgCount = args != null ? args.Length : 0;
            __Usual uError = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uDescription = iArgCount >= 2 ? args[1] : __Usual._NIL;
            string cDescription = "";

            lErrorFlag = true;
            oErrorInfo = __Usual.ToObject(uError);
            // The caption, or the name when the caption is empty, identifies this server in the
            // status message.
            if (oHyperLabel != null)
            {
                cDescription = (string)oHyperLabel.Caption;
                if (Core.SLen(cDescription) == 0)
                {
                    cDescription = (string)oHyperLabel.Name;
                }
            }

            string cClassName = RT.Symbol2String((__Symbol)RT.ClassName(this));
            string cAppendix = RT.IsString(uDescription) ? "\r\n\r\n" + (string)uDescription : "";

            // With no error object, the label is named "Unknown" and has an empty caption.
            // Otherwise its name is the error's FuncSym and its caption is the GenCode as text.
            if (RT.Empty(uError))
            {
                oHLStatus = new __Usual(new VO.HyperLabel(
                    "Unknown",
                    "",
                    cClassName + ": " + cDescription + cAppendix));
            }
            else
            {
                object oError = __Usual.ToObject(uError);
                string cGenCode = "";
                string cOSCode = "";
                // Only codes other than zero are added to the message, each followed by its number
                // in parentheses.
                if (!__Usual.__InexactEquals(RT.IVarGet(oError, "GenCode"), 0))
                {
                    // For example, a GenCode of 5 adds a new line made of "- ", the ErrString text
                    // for 5 and " (5)". OSCode adds a second such line built with DosErrString.
                    cGenCode = "\r\n- " + Core.ErrString((uint)RT.IVarGet(oError, "GenCode")) + " (" + RT.NTrim(RT.IVarGet(oError, "GenCode")) + ")";
                }
                if (__Usual.__InexactNotEquals(RT.IVarGet(oError, "OSCode"), 0))
                {
                    cOSCode = "\r\n- " + Core.DosErrString((uint)RT.IVarGet(oError, "OSCode")) + " (" + RT.NTrim(RT.IVarGet(oError, "OSCode")) + ")";
                }

                oHLStatus = new __Usual(new VO.HyperLabel(
                    RT.IVarGet(oError, "FuncSym"),
                    RT.AsString(RT.IVarGet(oError, "GenCode")),
                    cClassName + ": " + cDescription + cGenCode + cOSCode + cAppendix));
            }

            return new __Usual((object)this);
        }

        /// <summary>
        /// Moves the combined cursor one row at level dwDataSource, with uJoinKey as the record key
        /// of the level above (NIL for the master). It first hands the step to the next deeper
        /// level. Only when that level reports 0, BOF or EOF does this level move itself, after
        /// which __DSSynchronize repositions every deeper level. Returns SkipOk, SkipEof, SkipBof
        /// or 0.
        /// </summary>
        public virtual int __DSSkip1(uint dwDataSource, int iDirection, __Usual uJoinKey)
        {
            int iReturn = 0;
            bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
            object oServer;
            __Usual uRecNo;
            __Usual uMethod;

            // The flags from before clearing are kept in dwMaskDSFlags because the relation
            // branches need to know whether the source was on its blank BOF row. Clearing them
            // makes the source show real data after it moves, unless a branch below sets a flag
            // again.
            uint dwMaskDSFlags = oDataSource.Flags;
            oDataSource.Flags = oDataSource.Flags & ~FlagBof;
            oDataSource.Flags = oDataSource.Flags & ~FlagEof;

            if (iDirection == SkipBackward)
            {
                oServer = oDataSource.Server;
                uRecNo = RT.IVarGet(oServer, "RecNo");
                // When skipping backward from end of file on the master, the master moves to its
                // last record first. The dependents are then resynchronised from the bottom, so
                // the move lands on the last combined row.
                if (dwDataSource == 1 && (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec")))
                {
                    RT.Send(new __Usual(oServer), "GoBottom");
                    uRecNo = RT.IVarGet(oServer, "RecNo");
                    if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                    {
                        iReturn = SkipEof;
                    }
                    else
                    {
                        iReturn = SkipOk;
                    }
                    __DSSynchronize(dwDataSource, SyncFromBottom);
                }
                else
                {
                    // The deepest dependent is tried first. The current level moves only if every
                    // deeper level reports BOF or EOF, or there is none, which works like a carry
                    // in the combined number.
                    if (dwDataSource < iDataSourceCount)
                    {
                        // The recursion passes this level's own record key as the join key of the
                        // next level, so each level compares against its direct parent.
                        iReturn = __DSSkip1(dwDataSource + 1, iDirection, oDataSource.Info(InfoRecordKey));
                    }
                    // Ok from a deeper level means the step is done and this level stays on its
                    // record.
                    if (iReturn == 0 || iReturn == SkipEof || iReturn == SkipBof)
                    {
                        if (dwDataSource == 1)
                        {
                            oServer = oDataSource.Server;
                            if ((bool)RT.IVarGet(oServer, "BoF"))
                            {
                                iReturn = SkipBof;
                            }
                            else
                            {
                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                RT.Send(new __Usual(oServer), "Skip", -1);
                                // Skip(-1) leaving RecNo unchanged means the table was already at
                                // its first record, so the result is BOF.
                                if (__Usual.__InexactEquals(RT.IVarGet(oServer, "RecNo"), uRecNo))
                                {
                                    iReturn = SkipBof;
                                }
                                else
                                {
                                    iReturn = SkipOk;
                                }
                            }
                            // The deeper levels are resynchronised from the bottom whatever the
                            // result, so after the master steps back they sit on the last row of
                            // their groups. When the master is at end of file, __DSSynchronize
                            // parks them there too.
                            __DSSynchronize(dwDataSource, SyncFromBottom);
                        }
                        else if ((oDataSource.Options & OptionOneToMany) != 0)
                        {
                            // A one-to-many dependent moves back like the master, but a step onto
                            // a record outside the parent's key counts as BOF, so the level above
                            // moves next.
                            oServer = oDataSource.Server;
                            if ((bool)RT.IVarGet(oServer, "BoF"))
                            {
                                iReturn = SkipBof;
                            }
                            else
                            {
                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                RT.Send(new __Usual(oServer), "Skip", -1);
                                // An unchanged RecNo means the start of the table. Otherwise the
                                // parent's key is compared with what Info reports under
                                // InfoPriorKey, and equal keys mean the step stayed inside the
                                // parent's group.
                                if (__Usual.__InexactEquals(RT.IVarGet(oServer, "RecNo"), uRecNo))
                                {
                                    iReturn = SkipBof;
                                }
                                else if (uJoinKey == oDataSource.Info(InfoPriorKey))
                                {
                                    // record unchanged, no synchronisation necessary
                                    iReturn = SkipOk;
                                }
                                else
                                {
                                    // The record stepped onto belongs to another key, so the
                                    // source is parked at end of file and BOF is reported. The
                                    // parent level then moves.
                                    RT.Send(new __Usual(oServer), "GoBottom");
                                    RT.Send(new __Usual(oServer), "Skip", 1);
                                    iReturn = SkipBof;
                                }
                            }
                            // The deeper levels are resynchronised even after this source was
                            // parked. __DSSynchronize then sees this source at end of file and
                            // parks them as well.
                            __DSSynchronize(dwDataSource, SyncFromBottom);
                        }
                        else if ((oDataSource.Options & OptionRelation) != 0)
                        {
                            oServer = oDataSource.Server;
                            // A relation source already flagged BOF before this call has shown its
                            // blank leading row. It cannot move back any further.
                            if ((bool)RT.IVarGet(oServer, "BoF") || (dwMaskDSFlags & FlagBof) != 0)
                            {
                                iReturn = SkipBof;
                            }
                            else
                            {
                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                RT.Send(new __Usual(oServer), "Skip", -1);
                                // At the first physical record the source switches to its blank
                                // BOF row instead of failing, so a relation adds one empty row per
                                // master record.
                                if (__Usual.__InexactEquals(RT.IVarGet(oServer, "RecNo"), uRecNo))
                                {
                                    oDataSource.Flags = oDataSource.Flags | FlagBof;
                                    // Ok is returned so that the parent does not move, because the
                                    // blank row counts as a row of its own. The pointer stays on
                                    // the first physical record and only the flag hides it, so
                                    // FIELDGET returns empty values.
                                    iReturn = SkipOk;
                                }
                                else if (uJoinKey == oDataSource.Info(InfoPriorKey))
                                {
                                    iReturn = SkipOk;
                                }
                                else
                                {
                                    // After leaving the key backward, the source steps forward
                                    // again and shows the blank BOF row. The result is Ok unless
                                    // the table ended up at end of file.
                                    oDataSource.Flags = oDataSource.Flags | FlagBof;
                                    // Skip(1) returns to the first record of the key, which the
                                    // BOF flag now hides. A later forward step then leaves the
                                    // blank row through the seek branch.
                                    RT.Send(new __Usual(oServer), "Skip", 1);
                                    uRecNo = RT.IVarGet(oServer, "RecNo");
                                    if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                                    {
                                        iReturn = SkipEof;
                                    }
                                    else
                                    {
                                        iReturn = SkipOk;
                                    }
                                }
                            }
                            __DSSynchronize(dwDataSource, SyncFromBottom);
                        }
                    }
                }
            }
            else if (iDirection == SkipForward)
            {
                // Forward moves also start at the deepest level and carry upward like a counter.
                // The deepest source advances until it leaves its key, then its parent advances
                // and __DSSynchronize restarts the deeper levels from the top.
                if (dwDataSource < iDataSourceCount)
                {
                    iReturn = __DSSkip1(dwDataSource + 1, iDirection, oDataSource.Info(InfoRecordKey));
                }
                if (iReturn == 0 || iReturn == SkipEof || iReturn == SkipBof)
                {
                    if (dwDataSource == 1)
                    {
                        oServer = oDataSource.Server;
                        uRecNo = RT.IVarGet(oServer, "RecNo");
                        // A master already at end of file cannot advance, so EOF is returned
                        // without moving.
                        if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                        {
                            iReturn = SkipEof;
                        }
                        else
                        {
                            RT.Send(new __Usual(oServer), "Skip", 1);
                            uRecNo = RT.IVarGet(oServer, "RecNo");
                            if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                            {
                                iReturn = SkipEof;
                            }
                            else
                            {
                                iReturn = SkipOk;
                            }
                        }
                        // After the master moves, its dependents are resynchronised from the top.
                        // They land on the first record of the new join key or, for relations, on
                        // its blank BOF row.
                        __DSSynchronize(dwDataSource, SyncFromTop);
                    }
                    else if ((oDataSource.Options & OptionOneToMany) != 0)
                    {
                        oServer = oDataSource.Server;
                        uRecNo = RT.IVarGet(oServer, "RecNo");
                        // A dependent already at end of file reports EOF without moving, which
                        // makes its parent move.
                        if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                        {
                            iReturn = SkipEof;
                        }
                        else
                        {
                            RT.Send(new __Usual(oServer), "Skip", 1);
                            uRecNo = RT.IVarGet(oServer, "RecNo");
                            if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                            {
                                iReturn = SkipEof;
                            }
                            else if (uJoinKey == oDataSource.Info(InfoPriorKey))
                            {
                                iReturn = SkipOk;
                            }
                            else
                            {
                                RT.Send(new __Usual(oServer), "GoBottom");
                                RT.Send(new __Usual(oServer), "Skip", 1);
                                // Leaving the join key forward parks the dependent at end of file.
                                // The EOF result lets the parent level advance.
                                iReturn = SkipEof;
                            }
                        }
                        __DSSynchronize(dwDataSource, SyncFromTop);
                    }
                    else if ((oDataSource.Options & OptionRelation) != 0)
                    {
                        oServer = oDataSource.Server;
                        // Coming off the blank BOF row of a relation, the source is positioned on
                        // the first record of the key, using the seek block or an index seek. This
                        // fills the row that follows the blank one.
                        if ((dwMaskDSFlags & FlagBof) != 0)
                        {
                            uMethod = oDataSource.Info(InfoMethod);
                            // Without a seek block, an index seek runs only with OptionSeekIndex
                            // and an active index order, and the second Seek argument false means
                            // no soft seek. With neither, the pointer stays where it was.
                            if (solsaVex.Functions.bIsCodeblock(uMethod))
                            {
                                RT.Eval(uMethod, new __Usual(oDataSource.Server), uJoinKey);
                            }
                            else if ((oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                            {
                                RT.Send(new __Usual(oServer), "Seek", uJoinKey, false);
                            }
                            // Because the flags were cleared above, a record found here is shown
                            // as real data and the result is Ok. A pointer at end of file gives
                            // EOF instead, and the parent moves.
                            uRecNo = RT.IVarGet(oServer, "RecNo");
                            if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                            {
                                iReturn = SkipEof;
                            }
                            else
                            {
                                iReturn = SkipOk;
                            }
                        }
                        else
                        {
                            // A relation that already shows real data steps forward like a
                            // one-to-many dependent. Within the key it returns Ok, and past the
                            // key it parks at end of file and returns EOF.
                            uRecNo = RT.IVarGet(oServer, "RecNo");
                            if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                            {
                                iReturn = SkipEof;
                            }
                            else
                            {
                                RT.Send(new __Usual(oServer), "Skip", 1);
                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                                {
                                    iReturn = SkipEof;
                                }
                                else if (uJoinKey == oDataSource.Info(InfoPriorKey))
                                {
                                    iReturn = SkipOk;
                                }
                                else
                                {
                                    RT.Send(new __Usual(oServer), "GoBottom");
                                    RT.Send(new __Usual(oServer), "Skip", 1);
                                    iReturn = SkipEof;
                                }
                            }
                        }
                        // Forward moves always resynchronise the deeper levels from the top, so
                        // every level below a moved one restarts at the beginning of its group.
                        __DSSynchronize(dwDataSource, SyncFromTop);
                    }
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Repositions every source after iDataSource to match the new row of that source. The join
        /// key and the end-of-file state are read once from source iDataSource and applied to each
        /// later source, so they all seek with that same key. The parameter iOptions is the
        /// direction (SyncFromTop or SyncFromBottom) and hides the server field of the same name.
        /// Returns false for iDataSource 0 or when the chain stops early.
        /// </summary>
        public virtual bool __DSSynchronize(uint iDataSource, uint iOptions)
        {
            bool lReturn = false;
            bVirtualDataSource oDataSource;
            object oServer;
            __Usual uMethod;
            __Usual uSeek;
            bool lEOFRecNo;
            __Usual uRecNo;
            __Usual uSeekNew;

            if (iDataSource != 0)
            {
                lReturn = true;
                // Only the sources after iDataSource are repositioned. Synchronising the last
                // source, or iDataSourceCount 0, does nothing and still returns true.
                if (iDataSource + 1 <= iDataSourceCount)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)iDataSource - 1]);
                    uSeek = oDataSource.Info(InfoRecordKey);
                    uRecNo = RT.IVarGet(oDataSource.Server, "RecNo");
                    lEOFRecNo = __Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oDataSource.Server, "LastRec");

                    for (uint iDataSourceNext = iDataSource + 1; iDataSourceNext <= iDataSourceCount; iDataSourceNext++)
                    {
                        oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)iDataSourceNext - 1]);
                        // The chain stops at the first source that is not in use, or when the join
                        // key is NIL. Sources after it keep their old position and the result is
                        // false.
                        if (!oDataSource.Used || __Usual.__InexactEquals(uSeek, __Usual._NIL))
                        {
                            lReturn = false;
                            break;
                        }

                        // Flags are cleared before repositioning so that only the outcome below
                        // decides whether this source shows a blank or a parked row.
                        oDataSource.Flags = oDataSource.Flags & ~FlagBof;
                        oDataSource.Flags = oDataSource.Flags & ~FlagEof;
                        oServer = oDataSource.Server;

                        if ((iOptions & SyncFromTop) != 0)
                        {
                            // When the parent is at end of file, every dependent is also parked at
                            // end of file and flagged EOF.
                            if (lEOFRecNo)
                            {
                                oDataSource.Flags = oDataSource.Flags | FlagEof;
                                RT.Send(new __Usual(oServer), "GoBottom");
                                RT.Send(new __Usual(oServer), "Skip", 1);
                            }
                            else
                            {
                                // The seek block, when one is set, takes precedence over the index
                                // seek. With neither, the record pointer is left where it is.
                                uMethod = oDataSource.Info(InfoMethod);
                                if (!RT.Empty(uMethod) && solsaVex.Functions.bIsCodeblock(uMethod))
                                {
                                    RT.Eval(uMethod, new __Usual(oServer), uSeek);
                                }
                                else if ((oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                                {
                                    RT.Send(new __Usual(oServer), "Seek", uSeek, false);
                                }

                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                                {
                                    // A relation with no match still shows its blank BOF row. The
                                    // soft seek puts the pointer near the key.
                                    if ((oDataSource.Options & OptionRelation) != 0)
                                    {
                                        oDataSource.Flags = oDataSource.Flags | FlagBof;
                                        // The soft seek runs only when no seek block is set
                                        // (uMethod empty) and an index order is active. It moves
                                        // the pointer, but the BOF flag still hides the record.
                                        if (RT.Empty(uMethod) && (oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                                        {
                                            RT.Send(new __Usual(oServer), "Seek", uSeek, true);
                                        }
                                    }
                                    else
                                    {
                                        oDataSource.Flags = oDataSource.Flags | FlagEof;
                                    }
                                }
                                else if ((oDataSource.Options & OptionRelation) != 0)
                                {
                                    // A relation that finds a match still starts on the blank BOF
                                    // row, so that row always comes before the matching records
                                    // when moving from the top.
                                    oDataSource.Flags = oDataSource.Flags | FlagBof;
                                }
                            }
                        }
                        else if ((iOptions & SyncFromBottom) != 0)
                        {
                            // From the bottom as from the top, a parent at end of file parks every
                            // later source at end of file.
                            if (lEOFRecNo)
                            {
                                oDataSource.Flags = oDataSource.Flags | FlagEof;
                                RT.Send(new __Usual(oServer), "GoBottom");
                                RT.Send(new __Usual(oServer), "Skip", 1);
                            }
                            else if ((oDataSource.Options & OptionOneToOne) != 0)
                            {
                                // 1:1 - key, record exact
                                uMethod = oDataSource.Info(InfoMethodOneToOne);
                                // A 1:1 source uses its own InfoMethodOneToOne block, not the
                                // InfoMethod block used from the top. Without a block it falls
                                // back to an exact index seek.
                                if (!RT.Empty(uMethod) && solsaVex.Functions.bIsCodeblock(uMethod))
                                {
                                    RT.Eval(uMethod, new __Usual(oDataSource.Server), uSeek);
                                }
                                else if ((oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                                {
                                    RT.Send(new __Usual(oServer), "Seek", uSeek, false);
                                }

                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                                {
                                    // Without an exact match the source is flagged EOF, so its
                                    // fields read empty for this row.
                                    oDataSource.Flags = oDataSource.Flags | FlagEof;
                                }
                            }
                            else if ((oDataSource.Options & OptionOneToMany) != 0 || (oDataSource.Options & OptionRelation) != 0)
                            {
                                // One-to-many and relation sources use the InfoRelation block when
                                // one is set. Otherwise the scope seek and then the increased-key
                                // seek are tried, each only with its option and an active index
                                // order.
                                uMethod = oDataSource.Info(InfoRelation);
                                if (!RT.Empty(uMethod) && solsaVex.Functions.bIsCodeblock(uMethod))
                                {
                                    RT.Eval(uMethod, new __Usual(oDataSource.Server), uSeek);
                                }
                                else if ((oDataSource.Options & OptionSeekScope) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                                {
                                    // With the scope option, the fourth Seek argument asks for the
                                    // last match of the key.
                                    RT.Send(new __Usual(oServer), "Seek", uSeek, false, true);
                                }
                                else if ((oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                                {
                                    // position on the last record of the key
                                    uSeekNew = solsaVex.Functions.bValueIncrease(uSeek);
                                    // The soft seek (second argument true) to the value from
                                    // bValueIncrease is followed by Skip(-1), one record back from
                                    // where that seek landed.
                                    RT.Send(new __Usual(oServer), "Seek", uSeekNew, true);
                                    RT.Send(new __Usual(oServer), "Skip", -1);
                                    // If the record reached does not carry the key, the source is
                                    // flagged BOF here and, by the test below, EOF as well, so it
                                    // shows no record for this row.
                                    if (!(oDataSource.Info(InfoPriorKey) == uSeek))
                                    {
                                        oDataSource.Flags = oDataSource.Flags | FlagBof;
                                    }
                                }

                                uRecNo = RT.IVarGet(oServer, "RecNo");
                                if (__Usual.__InexactEquals(uRecNo, 0) || uRecNo > RT.IVarGet(oServer, "LastRec"))
                                {
                                    oDataSource.Flags = oDataSource.Flags | FlagEof;
                                }
                                else if (!(oDataSource.Info(InfoPriorKey) == uSeek))
                                {
                                    oDataSource.Flags = oDataSource.Flags | FlagEof;
                                }
                            }
                        }
                    }
                }
            }

            return lReturn;
        }

        /// <summary>
        /// Worker behind GoBottom, with no notifications or error handling. It moves the master to
        /// its last record and rebuilds the dependents from the bottom. Returns false with no
        /// sources or when the master is not in use.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __GoBottom(params __Usual[] args)
        {
            bool lReturn = false;
            bVirtualDataSource oDataSource;
            object oServer;

            if (iDataSourceCount != 0)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                if (oDataSource.Used)
                {
                    // The combined record number is invalidated before moving, so RecNo reflects
                    // the new position.
                    rRecNo = -1;
                    oServer = oDataSource.Server;
                    // The old RecNo is kept so that the dependents are still resynchronised when
                    // GoBottom reports false but the master did move.
                    int iOldRecNo = (int)RT.IVarGet(oServer, "RecNo");
                    lReturn = (bool)RT.Send(new __Usual(oServer), "GoBottom");
                    // The dependents are resynchronised when GoBottom reports success or the
                    // master's RecNo changed.
                    if (lReturn || __Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), iOldRecNo))
                    {
                        __DSSynchronize(1, SyncFromBottom);
                    }
                }
            }
            return lReturn;
        }

        /// <summary>
        /// Worker behind GoTo. It splits the combined number uRecNo into one record number per
        /// source, highest factor first, and positions each source. Returns false with no sources
        /// or when a GoTo on some source fails; a source that ends up flagged BOF or EOF still
        /// counts as success.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uRecNo" })]
        public virtual __Usual GoToCore(params __Usual[] args)
        {
            __Usual uRecNo = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn = false;
            bVirtualDataSource oDataSource;
            bVirtualDataSource oDataSourceOld;
            object oServer;
            __Usual uMethod;
            __Usual uJoinKey;
            __Usual uServerRecNo;
            __Float rFactor;
            int iServerRecord;

            if (iDataSourceCount != 0)
            {
                lReturn = true;
                // A value of -1 marks the cached combined record number as stale, so the RecNo
                // getter recomputes it on the next read.
                rRecNo = -1;
                oDataSourceOld = null;

                for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
                {
                    oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                    oServer = oDataSource.Server;
                    oDataSource.Flags = oDataSource.Flags & ~FlagBof;
                    oDataSource.Flags = oDataSource.Flags & ~FlagEof;

                    rFactor = (__Float)oDataSource.Info(InfoRecordFactor);
                    // The record number of this source is the integer part of the remaining
                    // combined number divided by its factor. For example, with factors 1000 and 1,
                    // the number 42007 gives 42 for the master and 7 for the dependent source.
                    iServerRecord = (int)RT.Integer((__Float)uRecNo / rFactor);

                    // The record part is subtracted even for a source not in use. A closed source
                    // therefore still uses up its digits, and the later sources are decoded from
                    // the right position.
                    if (oDataSource.Used)
                    {
                        // A zero part means no record of this source is encoded. The source is
                        // then positioned by its join key from the previous source, or placed at
                        // end of file.
                        if (iServerRecord > 0)
                        {
                            if (!(bool)RT.Send(new __Usual(oServer), "GoTo", iServerRecord))
                            {
                                lReturn = false;
                            }
                        }
                        else if (oDataSourceOld != null)
                        {
                            // The join key comes from the immediately preceding source, which was
                            // positioned in the previous pass of the loop.
                            uJoinKey = oDataSourceOld.Info(InfoRecordKey);
                            uMethod = oDataSource.Info(InfoMethod);
                            if (!RT.Empty(uMethod) && solsaVex.Functions.bIsCodeblock(uMethod))
                            {
                                RT.Eval(uMethod, new __Usual(oServer), uJoinKey);
                            }
                            else if ((oDataSource.Options & OptionSeekIndex) > 0 && RT.Send(new __Usual(oServer), "IndexOrd") > 0)
                            {
                                RT.Send(new __Usual(oServer), "Seek", uJoinKey, false);
                            }

                            uServerRecNo = RT.IVarGet(oServer, "RecNo");
                            if (__Usual.__InexactEquals(uServerRecNo, 0) || uServerRecNo > RT.IVarGet(oServer, "LastRec"))
                            {
                                // Without a match, a relation shows its blank BOF row, while any
                                // other dependent is flagged EOF.
                                if ((oDataSource.Options & OptionRelation) != 0)
                                {
                                    oDataSource.Flags = oDataSource.Flags | FlagBof;
                                }
                                else
                                {
                                    oDataSource.Flags = oDataSource.Flags | FlagEof;
                                }
                            }
                            else if ((oDataSource.Options & OptionRelation) != 0)
                            {
                                // A relation that finds its key also starts on the blank BOF row,
                                // as __DSSynchronize does from the top.
                                oDataSource.Flags = oDataSource.Flags | FlagBof;
                            }
                        }
                        else
                        {
                            // Only the master reaches this branch. For example, with factors 1000
                            // and 1, GoTo(7) gives 0 for the master, which is flagged BOF and
                            // parked past its end, and 7 for the dependent, which goes to its
                            // record 7.
                            oDataSource.Flags = oDataSource.Flags | FlagBof;
                            RT.Send(new __Usual(oDataSource.Server), "GoBottom");
                            RT.Send(new __Usual(oDataSource.Server), "Skip", 1);
                        }
                    }

                    // The part taken by this source is subtracted, so the next source sees only
                    // the lower digits. For example, 42007 - 42*1000 leaves 7.
                    uRecNo = (__Float)uRecNo - (__Float)iServerRecord * rFactor;
                    oDataSourceOld = oDataSource;
                }
            }
            return lReturn;
        }

        /// <summary>
        /// Worker behind GoTop and the mirror of __GoBottom. It moves the master to its first
        /// record and resynchronises the dependents from the top.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual __GoTop(params __Usual[] args)
        {
            bool lReturn = false;
            bVirtualDataSource oDataSource;
            object oServer;

            if (iDataSourceCount != 0)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[0]);
                if (oDataSource.Used)
                {
                    rRecNo = -1;
                    oServer = oDataSource.Server;
                    uint iOldRecNo = (uint)RT.IVarGet(oServer, "RecNo");
                    lReturn = (bool)RT.Send(new __Usual(oServer), "GoTop");
                    if (lReturn || __Usual.__InexactNotEquals(RT.IVarGet(oServer, "RecNo"), iOldRecNo))
                    {
                        __DSSynchronize(1, SyncFromTop);
                    }
                }
            }
            return lReturn;
        }

        [ClipperCallingConvention(new string[] { "iRecCount" })]
        public virtual __Usual __Skip(params __Usual[] args)
        {
            __Usual iRecCount = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn = false;

            // With a count of 0 nothing moves, rRecNo stays cached and false is returned.
            if (iDataSourceCount != 0)
            {
                int iReturn;
                // Each step moves one combined row. The loop stops at the first result that is not
                // Ok, so any steps left over are dropped.
                if (iRecCount < 0)
                {
                    rRecNo = -1;
                    iRecCount = RT.Abs(iRecCount);
                    iReturn = SkipOk;
                    // For example, in Skip(-3) where the second step returns BOF, the loop stops
                    // after one step and the call still returns true.
                    while (iReturn == SkipOk && iRecCount > 0)
                    {
                        // Every step starts at the master with a NIL join key. __DSSkip1 then
                        // descends to the deepest source and carries upward.
                        iReturn = __DSSkip1(1, SkipBackward, __Usual._NIL);
                        if (iReturn == SkipOk)
                        {
                            iRecCount -= 1;
                        }
                    }
                    // Hitting BOF or EOF while skipping backward still counts as a successful
                    // Skip. Only an unknown result (0) gives false.
                    lReturn = RT.InList(iReturn, SkipOk, SkipEof, SkipBof);
                }
                else if (iRecCount > 0)
                {
                    rRecNo = -1;
                    iReturn = SkipOk;
                    while (iReturn == SkipOk && iRecCount > 0)
                    {
                        iReturn = __DSSkip1(1, SkipForward, __Usual._NIL);
                        if (iReturn == SkipOk)
                        {
                            iRecCount -= 1;
                        }
                    }
                    // Moving forward, only Ok and EOF count as success.
                    lReturn = RT.InList(iReturn, SkipOk, SkipEof);
                }
            }
            return lReturn;
        }

        //  aoDataSource
        public virtual bool DataSourceAdd(bVirtualDataSource oDataSource)
        {
            // A registered source becomes the new deepest level, and its fields follow those
            // already listed. The order of DataSourceAdd calls therefore fixes both the join chain
            // and the field positions.
            bool lReturn = false;
            bool lExclude = false;
            string cDataSourcePrefix = "";
            string cFieldName = "";
            string cOrgFieldName = "";
            string cCaption = "";
            bool lAdd;
            object oDataServer;
            __Array aDBStruct;
            __Array aExclude;
            __Array aFieldInfo;
            VO.FieldSpec oFieldSpec;
            VO.DataField oDataField;
            uint dwFieldCount;

            // A data source that is already registered is not added again, and false is returned.
            if (DataSourceGetPos(new __Usual(oDataSource)) == 0)
            {
                // The count must be incremented before DataSourceInitRecordFactor and
                // __DSSynchronize below, because both loop up to iDataSourceCount.
                RT.AAdd(aoDataSource, new __Usual(oDataSource));
                iDataSourceCount++;
                oDataSource.Info(InfoOwner, new __Usual((object)this));
                oDataServer = oDataSource.Server;

                // The server's DBStruct is read by column: 0 is the name, 1 the type, 2 the length
                // and 3 the decimals.
                aDBStruct = (__Array)RT.IVarGet(oDataServer, "DBStruct");

                // Without the auto-prefix option the explicit prefix from Info is used. Otherwise
                // it is the server's HyperLabel name, or its Name, followed by an underscore.
                if ((oDataSource.Options & OptionAutoPrefix) == 0)
                {
                    cDataSourcePrefix = (string)oDataSource.Info(InfoPrefix);
                }
                else if (!RT.Empty(RT.IVarGet(oDataServer, "HyperLabel")))
                {
                    // For example, a server whose HyperLabel is named ORDERS gives the prefix
                    // ORDERS_.
                    cDataSourcePrefix = (string)(RT.IVarGet(__Usual.ToObject(RT.IVarGet(oDataServer, "HyperLabel")), "Name") + "_");
                }
                else
                {
                    cDataSourcePrefix = (string)(RT.IVarGet(oDataServer, "Name") + "_");
                }

                aExclude = (__Array)oDataSource.Info(InfoExclude);
                // With the exclude option, aExclude lists the fields to drop. Without it, the same
                // list names the only fields to keep. An empty list keeps every field.
                if (!RT.Empty(aExclude) && (oDataSource.Options & OptionExclude) != 0)
                {
                    lExclude = true;
                }

                dwFieldCount = RT.ALen(aDBStruct);
                for (uint dwField = 1; dwField <= dwFieldCount; dwField++)
                {
                    // Field names are compared in upper case, so the exclude list does not depend
                    // on case.
                    cFieldName = Core.Upper((string)aDBStruct[(int)dwField - 1, 0]);
                    // For example, with the list {"Id"} and the exclude option, every field except
                    // ID is added. Without the option, only ID is added.
                    if (RT.Empty(aExclude))
                    {
                        lAdd = true;
                    }
                    else if (lExclude && RT.AScan(aExclude, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => Core.Upper((string)x) == cFieldName), " {|x| Upper(x) == cFieldName}"))) == 0)
                    {
                        lAdd = true;
                    }
                    else if (!lExclude && RT.AScan(aExclude, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => Core.Upper((string)x) == cFieldName), " {|x| Upper(x) == cFieldName}"))) != 0)
                    {
                        lAdd = true;
                    }
                    else
                    {
                        lAdd = false;
                    }

                    if (lAdd)
                    {
                        // The name is read again from DBStruct because cFieldName was upper-cased
                        // for the comparison, and the virtual name keeps the original case.
                        cFieldName = (string)aDBStruct[(int)dwField - 1, 0];
                        cOrgFieldName = (string)aDBStruct[(int)dwField - 1, 0];

                        // For example, the prefix ORDERS_ and the field Total give the virtual
                        // name ORDERS_Total, and cOrgFieldName gets the same prefix. An empty
                        // prefix leaves both names as they are in the underlying server.
                        if (!RT.Empty(cDataSourcePrefix))
                        {
                            cFieldName = cDataSourcePrefix + cFieldName;

                            if (!RT.Empty(cOrgFieldName))
                            {
                                cOrgFieldName = cDataSourcePrefix + cOrgFieldName;
                            }
                        }

                        oFieldSpec = new VO.FieldSpec(
                            cFieldName,
                            aDBStruct[(int)dwField - 1, 1],
                            aDBStruct[(int)dwField - 1, 2],
                            aDBStruct[(int)dwField - 1, 3]);
                        oDataField = new VO.DataField(cFieldName, new __Usual(oFieldSpec));

                        // cOrgFieldName holds the same text as cFieldName here, so the caption
                        // normally becomes the virtual name. The other branches apply only when
                        // the DBStruct name is empty.
                        if (!RT.Empty(cOrgFieldName))
                        {
                            cCaption = cOrgFieldName;
                        }
                        else if (!(RT.IVarGet(__Usual.ToObject(oFieldSpec.HyperLabel), "Caption") == cFieldName))
                        {
                            cCaption = cFieldName;
                        }
                        else
                        {
                            cCaption = "";
                        }
                        if (!RT.Empty(cCaption))
                        {
                            RT.IVarPut(__Usual.ToObject(oFieldSpec.HyperLabel), "Caption", cCaption);
                            RT.IVarPut(__Usual.ToObject(oDataField.HyperLabel), "Caption", cCaption);
                        }

                        // The element order must match the FieldIndex constants, which read type,
                        // length, server, symbol, DataField and source from columns 1, 2, 5, 6, 7
                        // and 8.
                        aFieldInfo = RT.ArrayCreate(9);
                        aFieldInfo[0] = cFieldName;
                        aFieldInfo[1] = aDBStruct[(int)dwField - 1, 1];
                        aFieldInfo[2] = aDBStruct[(int)dwField - 1, 2];
                        aFieldInfo[3] = aDBStruct[(int)dwField - 1, 3];
                        aFieldInfo[4] = cOrgFieldName;
                        aFieldInfo[5] = new __Usual(oDataServer);
                        // The unprefixed field symbol is stored, because reads and writes are sent
                        // to the underlying server under its own name.
                        aFieldInfo[6] = RT.String2Symbol((string)aDBStruct[(int)dwField - 1, 0]);
                        aFieldInfo[7] = new __Usual(oDataField);
                        aFieldInfo[8] = new __Usual(oDataSource);
                        RT.AAdd(auFieldInfo, aFieldInfo);
                        iFieldCount++;
                    }
                }

                // Factors depend on every source's LastRec, so they are recomputed each time a
                // source is added.
                DataSourceInitRecordFactor();

                if (iDataSourceCount > 1)
                {
                    // The new source is positioned from its predecessor, so it starts in step with
                    // the current row.
                    __DSSynchronize(iDataSourceCount - 1, SyncFromTop);
                }
                lReturn = true;
            }
            return lReturn;
        }

        /// <summary>
        /// Detaches every source by clearing its owner, then empties the list. No server is closed
        /// here, whatever its options. Always returns true.
        /// </summary>
        public virtual bool DataSourceClear()
        {
            bVirtualDataSource oDataSource;

            for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                oDataSource.Info(InfoOwner, new __Usual((object)null));
            }

            // Field info is kept, so any fields that came from the cleared sources are still
            // listed.
            aoDataSource = new __Array(new __Usual[0]);
            iDataSourceCount = 0;
            return true;
        }

        /// <summary>
        /// Looks the source up with DataSourceGetPos, so it accepts a source, its server or a
        /// 1-based position. Returns null when nothing matches.
        /// </summary>
        public virtual bVirtualDataSource DataSourceGet(__Usual uDataSource)
        {
            bVirtualDataSource oReturn = null;
            uint dwDataSource = DataSourceGetPos(uDataSource);
            if (dwDataSource != 0)
            {
                oReturn = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
            }
            return oReturn;
        }

        /// <summary>
        /// Returns the 1-based position, or 0 when nothing matches. NIL and values of other types
        /// also give 0.
        /// </summary>
        public virtual uint DataSourceGetPos(__Usual uDataSource)
        {
            uint iReturn = 0;

            // A data source is matched by identity. Any other object is matched against each
            // source's Server.
            if (RT.IsInstanceOfUsual(uDataSource, (string)SymbolTable._bvirtualdatasource))
            {
                // AScan compares each entry with the given source, so only the same object
                // matches.
                iReturn = RT.AScan(aoDataSource, uDataSource);
            }
            else if (RT.IsObject(uDataSource))
            {
                iReturn = RT.AScan(aoDataSource, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(o => __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(o), "Server"), uDataSource)), " {|o| o:Server = uDataSource}")));
            }
            else if (RT.IsNumeric(uDataSource))
            {
                // Numeric positions are 1-based. Values outside 1..count give 0.
                if (uDataSource >= 1 && uDataSource <= iDataSourceCount)
                {
                    iReturn = (uint)uDataSource;
                }
            }

            return iReturn;
        }

        //  Factors for record mapping
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual DataSourceInitRecordFactor(params __Usual[] args)
        {
            bVirtualDataSource oDataSource;
            // The product starts at 1 and is multiplied by one step per source, from the last
            // source back to the first.
            __Float rDSFactor = RT.FloatFormat((__Float)1, -1, 0);
            __Float rDSFactorAdd;
            __Float rDSLastRec = (__Float)0;

            // Record factors are assigned from the last data source back to the first, so each
            // source's factor is the product of the sizes reserved for every source after it. A
            // combined record number is the sum of each source's RecNo times its factor.
            for (uint dwDataSource = iDataSourceCount; dwDataSource >= 1; dwDataSource--)
            {
                // Because the counter is a uint, the loop ends after the master, when the counter
                // would reach 0. With no sources it does not run at all.
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                // The last data source has nothing after it, so its multiplier is 1 and its own
                // record number sits in the lowest digits.
                if (rDSLastRec == (__Float)0)
                {
                    rDSFactorAdd = (__Float)1;
                }
                else if (rDSLastRec * (__Float)2 < (__Float)1000)
                {
                    rDSFactorAdd = (__Float)1000;
                }
                else
                {
                    // For a larger following table, the multiplier is the next power of ten above
                    // twice its LastRec. For example, a LastRec of 4000 gives 8000, which has 4
                    // digits, so the multiplier is 10^4 = 10000.
                    rDSFactorAdd = RT.Pow(10, Core.SLen(RT.NTrim(rDSLastRec * (__Float)2)));
                }
                // FloatFormat with zero decimals keeps the accumulated factor an integer. GoToCore
                // divides by it and takes the integer part, so it must stay whole.
                rDSFactor = RT.FloatFormat(rDSFactor * rDSFactorAdd, -1, 0);
                // For example, take three sources where the second has LastRec 200 and the third
                // 4000. The third gets factor 1. The second gets 1 * 10000 = 10000, since 2*4000 =
                // 8000 has four digits. The master gets 10000 * 1000 = 10000000, since 2*200 = 400
                // is below 1000. Then 3*10000000 + 15*10000 + 9 means master record 3, second
                // record 15 and third record 9.
                oDataSource.Info(InfoRecordFactor, rDSFactor);
                // A source that is not in use still reserves 1000 slots, so the factors of the
                // sources before it do not depend on whether it is open.
                if (!oDataSource.Used)
                {
                    rDSLastRec = (__Float)1000;
                }
                else
                {
                    rDSLastRec = (__Float)RT.IVarGet(oDataSource.Server, "LastRec");
                }
            }
            return true;
        }

        /// <summary>
        /// Receives notifications from the sources. Only the second argument, the notification
        /// code, is read.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oDataSource", "iNotify", "uDescription" })]
        public virtual __Usual DataSourceNotify(params __Usual[] args)
        {
            __Usual iNotify = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
            __Usual uReturn;
            // Only NotifyIntentToMove from a data source is answered with true. Every other
            // notification gives NIL.
            if (__Usual.__InexactEquals(iNotify, NotifyIntentToMove))
            {
                uReturn = true;
            }
            else
            {
                uReturn = __Usual._NIL;
            }
            return uReturn;
        }

        /// <summary>
        /// Removes a registered source and detaches it. Returns false if the source was not
        /// registered.
        /// </summary>
        public virtual bool DataSourceRemove(bVirtualDataSource oDataSource)
        {
            bool lReturn = false;
            uint dwDataSource = DataSourceGetPos(new __Usual(oDataSource));
            if (dwDataSource != 0)
            {
                // The owner reference is cleared before the source is deleted. Record factors are
                // not recalculated here.
                oDataSource.Info(InfoOwner, new __Usual((object)null));
                iDataSourceCount--;
                // ADel shifts the later sources one position toward the master and ASize drops the
                // freed last slot, so deeper sources move up a level. auFieldInfo keeps the rows
                // of the removed source.
                RT.ADel(aoDataSource, dwDataSource);
                RT.ASize(aoDataSource, iDataSourceCount);
                lReturn = true;
            }
            return lReturn;
        }

        /// <summary>
        /// Reports an error to the first client. It wraps an argument that is not an error, fills
        /// SubSystem, FuncSym and MethodSelf, and sends the error to that client's Error method if
        /// it has one. Always returns the server itself, whether or not a client received the
        /// error.
        /// </summary>
        [ClipperCallingConvention(new string[] { "oError", "symMethod" })]
        public virtual __Usual Error(params __Usual[] args)
        {
            int iArgCount = args != null ? args.Length : 0;
            __Usual uError = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual symMethod = iArgCount >= 2 ? args[1] : __Usual._NIL;
            string cValType = "";

            // The static flag keeps the handler from running again while it is already handling an
            // error, which prevents endless recursion if a client's Error raises again.
            if (!InErrorHandler)
            {
                InErrorHandler = true;
                // A non-error argument is wrapped in a new Error with GenCode 53. Its description
                // records the value type that was received.
                if (!RT.IsInstanceOfUsual(uError, (string)SymbolTable._error))
                {
                    cValType = RT.ValType(uError);
                    uError = new __Usual(new XSharp.Error());
                    RT.IVarPut(__Usual.ToObject(uError), "GenCode", 53u);
                    RT.IVarPut(__Usual.ToObject(uError), "Description", "Fehler im ErrorHandler\r\nArgument: " + cValType + "\r\nErwartet: Error-Objekt");
                }
                // SubSystem is the class name of this object, so errors from derived classes carry
                // their own class name.
                RT.IVarPut(__Usual.ToObject(uError), "SubSystem", RT.Symbol2String((__Symbol)RT.ClassName(this)));
                if (RT.IsNil(symMethod) || !RT.IsSymbol(symMethod))
                {
                    // A missing or non-symbol method argument is recorded as the unknown symbol.
                    RT.IVarPut(__Usual.ToObject(uError), "FuncSym", SymbolTable._unknown);
                }
                else
                {
                    RT.IVarPut(__Usual.ToObject(uError), "FuncSym", symMethod);
                }
                RT.IVarPut(__Usual.ToObject(uError), "MethodSelf", new __Usual((object)this));

                // Only the first client is told, and only when it has an Error method. Otherwise
                // the error is not passed on anywhere.
                if (nClients > 0 && RT.IsMethod(__Usual.ToObject(aClients[0]), (string)SymbolTable._error))
                {
                    RT.Send(aClients[0], "Error", uError);
                }
                InErrorHandler = false;
            }
            return new __Usual((object)this);
        }

        //  Control functions
        [ClipperCallingConvention(new string[] { "iNotification", "uDescription" })]
        public override __Usual Notify(params __Usual[] args)
        {
            // Notifications go to every client, but only NotifyIntentToMove collects answers. The
            // return value is a logic for intent to move and NIL otherwise.
            int iArgCount = args != null ? args.Length : 0;
            __Usual iNotification = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uDescription = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual uReturn = default(__Usual);

            if (__Usual.__InexactEquals(iNotification, NotifyIntentToMove))
            {
                // While notifications are suspended, the move is allowed without asking any
                // client.
                uReturn = true;
                // Clients are asked one after another whether the move may happen. The first false
                // stops the move, and a reply that is not a logic value counts as consent.
                if (iSuspendNotification == 0)
                {
                    if (!RT.Empty(aClients))
                    {
                        uint iClientCount = RT.ALen(aClients);
                        for (uint iClient = 1; iClient <= iClientCount; iClient++)
                        {
                            uReturn = RT.Send(aClients[(int)iClient - 1], "Notify", iNotification, uDescription);
                            if (!RT.IsLogic(uReturn))
                            {
                                uReturn = true;
                            }
                            else if (!(bool)uReturn)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                //  Forward to clients when not in suspend mode
                if (iSuspendNotification == 0)
                {
                    // Sent to all clients without looking at their replies.
                    RT.ASend(aClients, (string)SymbolTable._notify, iNotification, uDescription);
                }
            }
            return uReturn;
        }

        //  Properties stored at the server
        [ClipperCallingConvention(new string[] { "symProperty" })]
        public virtual __Usual PropertyDelete(params __Usual[] args)
        {
            __Usual symProperty = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn = false;

            // Each property entry is a pair of symbol and value. A symbol is found at most once,
            // because PropertyPut overwrites an existing entry instead of adding a second one.
            uint dwProperty = RT.AScan(auProperty, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], symProperty)), " {|auProperty| auProperty[1]=symProperty}")));
            if (dwProperty != 0)
            {
                // ADel followed by ASize removes the pair and shortens the list by one.
                RT.ADel(auProperty, dwProperty);
                RT.ASize(auProperty, RT.ALen(auProperty) - 1);
                lReturn = true;
            }
            return lReturn;
        }

        /// <summary>
        /// Uses the same lookup as PropertyGet, but only reports whether the symbol is stored.
        /// </summary>
        public virtual __Usual PropertyExist(__Symbol symProperty)
        {
            bool lReturn = false;

            uint dwProperty = RT.AScan(auProperty, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], symProperty)), " {|auProperty| auProperty[1] = symProperty}")));
            if (dwProperty != 0)
            {
                lReturn = true;
            }
            return lReturn;
        }

        [ClipperCallingConvention(new string[] { "symProperty", "uDefault" })]
        public virtual __Usual PropertyGet(params __Usual[] args)
        {
            int iArgCount = args != null ? args.Length : 0;
            __Usual symProperty = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uDefault = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual uReturn = default(__Usual);

            uint dwProperty = RT.AScan(auProperty, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], symProperty)), " {|auProperty| auProperty[1]=symProperty}")));
            if (dwProperty != 0)
            {
                // Column 1 of the pair is the stored value. A stored NIL is returned as NIL and is
                // not replaced by uDefault.
                uReturn = auProperty[(int)dwProperty - 1, 1];
            }
            else if (!RT.IsNil(uDefault))
            {
                // When the symbol is not stored and no default is given, the result stays NIL.
                uReturn = uDefault;
            }
            return uReturn;
        }

        /// <summary>
        /// Adds a new pair or overwrites the value of an existing one, so each symbol stays unique.
        /// Always returns true.
        /// </summary>
        [ClipperCallingConvention(new string[] { "symProperty", "uProperty" })]
        public virtual __Usual PropertyPut(params __Usual[] args)
        {
            int iArgCount = args != null ? args.Length : 0;
            __Usual symProperty = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uProperty = iArgCount >= 2 ? args[1] : __Usual._NIL;

            uint dwProperty = RT.AScan(auProperty, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(((IIndexer)x)[0], symProperty)), " {|auProperty| auProperty[1]=symProperty}")));
            if (dwProperty == 0)
            {
                RT.AAdd(auProperty, new __Array(new __Usual[] { symProperty, uProperty }));
            }
            else
            {
                auProperty[(int)dwProperty - 1, 1] = uProperty;
            }
            return true;
        }

        [ClipperCallingConvention(new string[] { "uRecord" })]
        public virtual __Usual RecordRelease(params __Usual[] args)
        {
            __Usual uRecord = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn = true;
            bVirtualDataSource oDataSource;

            rRecNo = -1;
            // uRecord holds one saved entry per data source, in the order returned by RecordSave.
            // It must not be longer than the current list of sources.
            uint dwCount = RT.ALen((__Array)uRecord);
            for (uint dwDataSource = 1; dwDataSource <= dwCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                // Each source gets the entry at its own position. A failure makes the result
                // false, but the remaining sources are still released.
                if ((bool)!oDataSource.RecordRelease(((IIndexer)uRecord)[(int)dwDataSource - 1]))
                {
                    lReturn = false;
                }
            }

            return lReturn;
        }

        [ClipperCallingConvention(new string[] { "uRecord" })]
        public virtual __Usual RecordRestore(params __Usual[] args)
        {
            __Usual uRecord = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn = true;
            bVirtualDataSource oDataSource;

            rRecNo = -1;

            // Notifications are suspended while the sources are restored one after another, so
            // clients do not see the partly restored states in between.
            SuspendNotification();

            // Entries are applied in source order, one per source, as RecordSave produced them.
            uint dwCount = RT.ALen((__Array)uRecord);
            for (uint dwDataSource = 1; dwDataSource <= dwCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                if ((bool)!oDataSource.RecordRestore(((IIndexer)uRecord)[(int)dwDataSource - 1]))
                {
                    lReturn = false;
                }
            }

            ResetNotification();

            return lReturn;
        }

        /// <summary>
        /// Collects whatever each source's RecordSave returns, one entry per source in order, for a
        /// later RecordRestore or RecordRelease.
        /// </summary>
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual RecordSave(params __Usual[] args)
        {
            __Array aReturn = new __Array(new __Usual[0]);
            bVirtualDataSource oDataSource;

            for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                RT.AAdd(aReturn, oDataSource.RecordSave());
            }

            return aReturn;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual ResetNotification(params __Usual[] args)
        {
            // Suspend and reset are counted. Notifications are forwarded only when the count is
            // zero, so every SuspendNotification needs a matching ResetNotification.
            iSuspendNotification = iSuspendNotification - 1;
            bVirtualDataSource oDataSource;
            for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                if (oDataSource.Used)
                {
                    // The call is also passed to each used source's server, so the servers' own
                    // suspension counts rise and fall with this one. Sources not in use are
                    // skipped on both sides.
                    RT.Send(new __Usual(oDataSource.Server), "ResetNotification");
                }
            }
            return iSuspendNotification;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual SuspendNotification(params __Usual[] args)
        {
            iSuspendNotification = iSuspendNotification + 1;
            bVirtualDataSource oDataSource;
            for (uint dwDataSource = 1; dwDataSource <= iDataSourceCount; dwDataSource++)
            {
                oDataSource = (bVirtualDataSource)__Usual.ToObject(aoDataSource[(int)dwDataSource - 1]);
                if (oDataSource.Used)
                {
                    RT.Send(new __Usual(oDataSource.Server), "SuspendNotification");
                }
            }
            return iSuspendNotification;
        }

        //  Movement
        [ClipperCallingConvention(new string[] { })]
        public override __Usual GoBottom(params __Usual[] args)
        {
            // Public GoBottom. It asks clients for consent, moves through __GoBottom with
            // notifications suspended, then sends NotifyGoBottom. GoTo, GoTop and Skip follow the
            // same sequence with their own worker and notification.
            bool lReturn;
            __Usual uReturn;

            // lErrorFlag is reset first, so after the call it tells whether this move failed.
            lErrorFlag = false;
            // The error block turns runtime errors into breaks. The catch block below restores the
            // previous error block, so it is put back on every path.
            __Usual uOldErrorBlock = RT.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(oError => RT._Break(oError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    // EnterBeginSequence and ExitBeginSequence bracket the region whose _Break
                    // calls from the error block arrive in the catch below, and the finally makes
                    // the exit run on every path.
                    CompilerServices.EnterBeginSequence();
                    // A refused move leaves through WrappedException(false). The catch block turns
                    // this into a false return, and no error is raised.
                    if ((bool)!Notify(NotifyIntentToMove))
                    {
                        throw new WrappedException((object)false);
                    }
                    // Notifications from the sources are suspended during the move, so clients
                    // receive only the single summary notification afterwards.
                    SuspendNotification();
                    // The worker's logic result becomes the return value unless a refusal or an
                    // error replaces it in the catch.
                    lReturn = (bool)__GoBottom();
                    ResetNotification();
                    Notify(NotifyGoBottom);
                    RT.ErrorBlock((Codeblock)uOldErrorBlock);
                }
                finally
                {
                    CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception oException)
            {
                // A refused move and a runtime error both arrive as WrappedException, and the
                // wrapped value tells them apart: logic false for a refusal, the error object for
                // an error.
                if (oException is WrappedException)
                {
                    uReturn = new __Usual(((WrappedException)oException).Value);
                }
                else if (oException is XSharp.Error)
                {
                    uReturn = new __Usual((object)oException);
                }
                else
                {
                    uReturn = new __Usual((object)XSharp.Error.WrapRawException(oException));
                }
                // The previous error block is restored here because the restore on the success
                // path was skipped.
                RT.ErrorBlock((Codeblock)uOldErrorBlock);
                if (RT.IsLogic(uReturn))
                {
                    lReturn = (bool)uReturn;
                }
                else if (RT.IsObject(uReturn))
                {
                    // The error is first recorded for status display, then reported through Error
                    // with the method's symbol, and the move reports false.
                    __CreateErrorInfo(uReturn);
                    Error(uReturn, SymbolTable._gobottom);
                    lReturn = false;
                }
                else
                {
                    lReturn = false;
                }
            }
            return lReturn;
        }

        [ClipperCallingConvention(new string[] { "uRecNo" })]
        public override __Usual GoTo(params __Usual[] args)
        {
            // uRecNo is a combined record number that GoToCore decodes. Clients get
            // NotifyRecordChange after the move.
            __Usual uRecNo = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn;
            __Usual uReturn;

            lErrorFlag = false;
            __Usual uOldErrorBlock = RT.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(oError => RT._Break(oError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    CompilerServices.EnterBeginSequence();
                    if ((bool)!Notify(NotifyIntentToMove))
                    {
                        throw new WrappedException((object)false);
                    }
                    SuspendNotification();
                    lReturn = (bool)GoToCore(uRecNo);
                    ResetNotification();
                    Notify(NotifyRecordChange);
                    RT.ErrorBlock((Codeblock)uOldErrorBlock);
                }
                finally
                {
                    CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception oException)
            {
                if (oException is WrappedException)
                {
                    uReturn = new __Usual(((WrappedException)oException).Value);
                }
                else if (oException is XSharp.Error)
                {
                    uReturn = new __Usual((object)oException);
                }
                else
                {
                    uReturn = new __Usual((object)XSharp.Error.WrapRawException(oException));
                }
                RT.ErrorBlock((Codeblock)uOldErrorBlock);
                if (RT.IsLogic(uReturn))
                {
                    lReturn = (bool)uReturn;
                }
                else if (RT.IsObject(uReturn))
                {
                    __CreateErrorInfo(uReturn);
                    Error(uReturn, SymbolTable._goto);
                    lReturn = false;
                }
                else
                {
                    lReturn = false;
                }
            }
            return lReturn;
        }

        [ClipperCallingConvention(new string[] { })]
        public override __Usual GoTop(params __Usual[] args)
        {
            bool lReturn;
            __Usual uReturn;

            lErrorFlag = false;
            __Usual uOldErrorBlock = RT.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(oError => RT._Break(oError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    CompilerServices.EnterBeginSequence();
                    if ((bool)!Notify(NotifyIntentToMove))
                    {
                        throw new WrappedException((object)false);
                    }
                    SuspendNotification();
                    lReturn = (bool)__GoTop();
                    ResetNotification();
                    // The summary notification after the move is NotifyGoTop.
                    Notify(NotifyGoTop);
                    RT.ErrorBlock((Codeblock)uOldErrorBlock);
                }
                finally
                {
                    CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception oException)
            {
                if (oException is WrappedException)
                {
                    uReturn = new __Usual(((WrappedException)oException).Value);
                }
                else if (oException is XSharp.Error)
                {
                    uReturn = new __Usual((object)oException);
                }
                else
                {
                    uReturn = new __Usual((object)XSharp.Error.WrapRawException(oException));
                }
                RT.ErrorBlock((Codeblock)uOldErrorBlock);
                if (RT.IsLogic(uReturn))
                {
                    lReturn = (bool)uReturn;
                }
                else if (RT.IsObject(uReturn))
                {
                    __CreateErrorInfo(uReturn);
                    Error(uReturn, SymbolTable._gotop);
                    lReturn = false;
                }
                else
                {
                    lReturn = false;
                }
            }
            return lReturn;
        }

        [ClipperCallingConvention(new string[] { "iRecCount" })]
        public override __Usual Skip(params __Usual[] args)
        {
            __Usual iRecCount = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            bool lReturn;
            __Usual uReturn;

            // Skip with no argument moves one row forward.
            if (RT.IsNil(iRecCount))
            {
                iRecCount = 1;
            }

            lErrorFlag = false;
            __Usual uOldErrorBlock = RT.ErrorBlock(new CodeBlock(new Mapper<__Usual, __Usual>(oError => RT._Break(oError)), "{|oError| _Break(oError)}"));
            try
            {
                try
                {
                    CompilerServices.EnterBeginSequence();
                    if ((bool)!Notify(NotifyIntentToMove))
                    {
                        throw new WrappedException((object)false);
                    }
                    SuspendNotification();
                    lReturn = (bool)__Skip(iRecCount);
                    ResetNotification();
                    // Clients receive iRecCount as requested. __Skip changes only its own copy, so
                    // this is not the number of steps actually done.
                    Notify(NotifyRecordChange, iRecCount);
                    RT.ErrorBlock((Codeblock)uOldErrorBlock);
                }
                finally
                {
                    CompilerServices.ExitBeginSequence();
                }
            }
            catch (Exception oException)
            {
                if (oException is WrappedException)
                {
                    uReturn = new __Usual(((WrappedException)oException).Value);
                }
                else if (oException is XSharp.Error)
                {
                    uReturn = new __Usual((object)oException);
                }
                else
                {
                    uReturn = new __Usual((object)XSharp.Error.WrapRawException(oException));
                }
                RT.ErrorBlock((Codeblock)uOldErrorBlock);
                if (RT.IsLogic(uReturn))
                {
                    lReturn = (bool)uReturn;
                }
                else if (RT.IsObject(uReturn))
                {
                    __CreateErrorInfo(uReturn);
                    Error(uReturn, SymbolTable._skip);
                    lReturn = false;
                }
                else
                {
                    lReturn = false;
                }
            }
            return lReturn;
        }

        // Data
        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FIELDGET(params __Usual[] args)
        {
            __Usual uField = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            __Usual uReturn = default(__Usual);
            string cType = "";

            // FieldPos accepts a position, a symbol or a string. An unknown field gives 0, and the
            // result stays NIL.
            uint dwFieldID = (uint)FieldPos(uField);
            if (dwFieldID != 0)
            {
                bVirtualDataSource oDataSource = (bVirtualDataSource)__Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexDataSource]);
                // While a source sits on its blank BOF row or is parked at EOF, its fields read as
                // empty values of their type, not as the underlying record.
                if (oDataSource != null && ((oDataSource.Flags & FlagBof) != 0 || (oDataSource.Flags & FlagEof) != 0))
                {
                    cType = (string)auFieldInfo[(int)dwFieldID - 1, FieldIndexType];
                    // Character fields with the pad option are returned as blanks of the full
                    // field length, so displayed columns keep their width.
                    if (cType == "C" && (oDataSource.Options & OptionPadEmptyChar) != 0)
                    {
                        // For example, a character field of length 20 reads as 20 spaces.
                        uReturn = Core.Space((uint)auFieldInfo[(int)dwFieldID - 1, FieldIndexLength]);
                    }
                    else
                    {
                        // Otherwise the type letter is converted to a usual type, and EmptyUsual
                        // gives the empty value of that type.
                        uint dwType = solsaVex.Functions.bUsualTypeFromValType(cType);
                        uReturn = RT.EmptyUsual(dwType);
                    }
                }
                else
                {
                    // Real values are read from the owning server under the unprefixed field
                    // symbol.
                    object oDataServer = __Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexServer]);
                    __Symbol symField = (__Symbol)auFieldInfo[(int)dwFieldID - 1, FieldIndexSymbol];
                    uReturn = RT.Send(new __Usual(oDataServer), "FieldGet", symField);
                }
            }
            return uReturn;
        }

        /// <summary>
        /// Returns the HyperLabel of the virtual DataField, whose caption DataSourceAdd set to the
        /// prefixed name. Returns null for an unknown field.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldHyperLabel(params __Usual[] args)
        {
            __Usual uField = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            uint dwFieldID = (uint)FieldPos(uField);
            VO.HyperLabel oReturn = null;

            if (dwFieldID != 0)
            {
                oReturn = (VO.HyperLabel)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexDataField]), "HyperLabel"));
            }
            return new __Usual(oReturn);
        }

        /// <summary>
        /// Answers from the virtual DataField built by DataSourceAdd. uValueNew is not read, so
        /// this method only reads. An unknown field or request code returns NIL.
        /// </summary>
        [ClipperCallingConvention(new string[] { "iInfoType", "uField", "uValueNew" })]
        public virtual __Usual FieldInfo(params __Usual[] args)
        {
            int iArgCount = args != null ? args.Length : 0;
            __Usual iInfoType = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uField = iArgCount >= 2 ? args[1] : __Usual._NIL;
            __Usual uReturn = default(__Usual);

            uint dwFieldID = (uint)FieldPos(uField);
            if (dwFieldID != 0)
            {
                object oDataField = __Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexDataField]);
                // Caption and name come from the DataField and its HyperLabel. Decimals, length
                // and type come from its FieldSpec.
                if (__Usual.__InexactEquals(iInfoType, FieldInfoCaption))
                {
                    uReturn = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oDataField, "HyperLabel")), "Caption");
                }
                else if (__Usual.__InexactEquals(iInfoType, FieldInfoDecimals))
                {
                    uReturn = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oDataField, "FieldSpec")), "Decimals");
                }
                else if (__Usual.__InexactEquals(iInfoType, FieldInfoLength))
                {
                    uReturn = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oDataField, "FieldSpec")), "Length");
                }
                else if (__Usual.__InexactEquals(iInfoType, FieldInfoName))
                {
                    uReturn = RT.IVarGet(oDataField, "Name");
                }
                else if (__Usual.__InexactEquals(iInfoType, FieldInfoType))
                {
                    uReturn = RT.IVarGet(__Usual.ToObject(RT.IVarGet(oDataField, "FieldSpec")), "ValType");
                }
            }
            return uReturn;
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldPos(params __Usual[] args)
        {
            __Usual uField = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            uint dwReturn = 0;
            __Symbol symField;

            if (RT.IsNumeric(uField))
            {
                // Numeric positions outside 1..iFieldCount give 0. For example, with 3 fields, 4
                // gives 0.
                if (uField > 0 && uField <= iFieldCount)
                {
                    dwReturn = (uint)uField;
                }
            }
            else if (RT.IsSymbol(uField))
            {
                symField = (__Symbol)uField;
                // Symbol and string lookups match the prefixed virtual name, not the underlying
                // field name.
                dwReturn = RT.AScan(auFieldInfo, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(((IIndexer)x)[FieldIndexDataField]), "NameSym"), symField)), " {|x| x[BVSFI_DATAFIELD]:NameSym = symField}")));
            }
            else if (RT.IsString(uField))
            {
                symField = RT.String2Symbol((string)uField);
                dwReturn = RT.AScan(auFieldInfo, new __Usual(new CodeBlock(new Mapper<__Usual, __Usual>(x => __Usual.__InexactEquals(RT.IVarGet(__Usual.ToObject(((IIndexer)x)[FieldIndexDataField]), "NameSym"), symField)), " {|x| x[BVSFI_DATAFIELD]:NameSym = symField}")));
            }
            return dwReturn;
        }

        [ClipperCallingConvention(new string[] { "uField", "uValue" })]
        public override __Usual FIELDPUT(params __Usual[] args)
        {
            // Writes go to the owning server under the unprefixed symbol, and the result is
            // whatever its FieldPut returns. An unknown field returns the value unchanged. The BOF
            // and EOF flags are not checked, so a write reaches that server's current record even
            // while FIELDGET shows empty values.
            int iArgCount = args != null ? args.Length : 0;
            __Usual uField = iArgCount >= 1 ? args[0] : __Usual._NIL;
            __Usual uValue = iArgCount >= 2 ? args[1] : __Usual._NIL;

            // In read-only mode the value passed in is returned unchanged and nothing is written.
            if ((bool)!ReadOnly)
            {
                uint dwFieldID = (uint)FieldPos(uField);
                if (dwFieldID != 0)
                {
                    object oDataServer = __Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexServer]);
                    __Symbol symField = (__Symbol)auFieldInfo[(int)dwFieldID - 1, FieldIndexSymbol];
                    uValue = RT.Send(new __Usual(oDataServer), "FieldPut", symField, uValue);
                }
            }
            return uValue;
        }

        /// <summary>
        /// Returns the FieldSpec built in DataSourceAdd with the prefixed name, not the underlying
        /// server's FieldSpec. Returns null for an unknown field.
        /// </summary>
        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldSpec(params __Usual[] args)
        {
            __Usual uField = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            uint dwFieldID = (uint)FieldPos(uField);
            VO.FieldSpec oReturn = null;

            if (dwFieldID != 0)
            {
                oReturn = (VO.FieldSpec)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexDataField]), "FieldSpec"));
            }
            return new __Usual(oReturn);
        }

        [ClipperCallingConvention(new string[] { "uField" })]
        public override __Usual FieldSym(params __Usual[] args)
        {
            __Usual uField = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
            uint dwFieldID = (uint)FieldPos(uField);
            __Symbol symReturn = default(__Symbol);

            if (dwFieldID != 0)
            {
                // Returns the DataField's prefixed name symbol, not the unprefixed symbol in
                // column 6 that FIELDGET and FIELDPUT send to the server.
                symReturn = (__Symbol)RT.IVarGet(__Usual.ToObject(auFieldInfo[(int)dwFieldID - 1, FieldIndexDataField]), "NameSym");
            }
            return symReturn;
        }
        #endregion
    }
}
