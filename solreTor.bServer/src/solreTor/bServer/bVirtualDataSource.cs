// bVirtualDataSource, missing from this part: one data source of a bVirtualServer, written in its
// plainest working form from what bVirtualServer uses (Server, Used, Flags, Options, Info,
// RecordSave/RecordRestore/RecordRelease). Info items follow the BVDSI_ numbers of solsaVex.
using System;
using XSharp;
using RT = XSharp.RT.Functions;
using static solsaVex.Functions;

namespace solreTor.bServer
{
    public class bVirtualDataSource
    {
        protected object oServer;
        protected uint iOptions;
        protected uint iFlags;
        /// <summary>
        /// Info items are stored by BVDSI_ number minus 1. The negative items are not stored and
        /// are computed by Info instead.
        /// </summary>
        protected __Array auInfo;

        public bVirtualDataSource(object oServer, uint kOptions)
        {
            this.oServer = oServer;
            iOptions = kOptions;
            // The constructor creates auInfo, and every other Info call indexes into it. Because
            // Info is virtual, a subclass override runs here before the subclass's own constructor
            // body.
            Info(BVDSI_INITIALIZE);
        }

        public virtual object Server => oServer;

        /// <summary>
        /// Used is false when there is no server. Otherwise the server's Used property is read by
        /// late binding.
        /// </summary>
        public virtual bool Used => oServer != null && (bool)RT.IVarGet(oServer, "Used");

        public virtual uint Flags
        {
            get { return iFlags; }
            set { iFlags = value; }
        }

        public virtual uint Options => iOptions;

        /// <summary>Reads info item KINFO; the negative items are worked out from the server.</summary>
        public virtual __Usual Info(int kInfo)
        {
            switch (kInfo)
            {
                case BVDSI_INITIALIZE:
                    auInfo = RT.ArrayNew(BVDSI_ITEMCOUNT);
                    // The defaults are a record factor of 1, an empty field prefix and an empty
                    // field list. Every other item starts as NIL.
                    auInfo[BVDSI_RECORDFACTOR - 1] = 1;
                    auInfo[BVDSI_FIELDPREFIX - 1] = "";
                    auInfo[BVDSI_FIELDLIST - 1] = new __Array();
                    return true;
                case BVDSI_JOINKEY:
                    return Run(BVDSI_JOINKEYBLOCK);
                case BVDSI_JOINVALUE:
                    return Run(BVDSI_JOINVALUEBLOCK);
                case BVDSI_ROWNO:
                    // Without a row-number block, the server's RecNo is used, and likewise LastRec
                    // for the last row.
                    return RT.Empty(auInfo[BVDSI_ROWNOBLOCK - 1]) ? RT.IVarGet(oServer, "RecNo") : Run(BVDSI_ROWNOBLOCK);
                case BVDSI_ROWNOLAST:
                    return RT.Empty(auInfo[BVDSI_ROWNOLASTBLOCK - 1]) ? RT.IVarGet(oServer, "LastRec") : Run(BVDSI_ROWNOLASTBLOCK);
            }
            // Numbers outside 1..BVDSI_ITEMCOUNT give NIL. That includes negative numbers not
            // handled by the switch above.
            return kInfo >= 1 && kInfo <= BVDSI_ITEMCOUNT ? auInfo[kInfo - 1] : __Usual._NIL;
        }

        /// <summary>Sets info item KINFO and returns the old value; an expression item also sets its block.</summary>
        public virtual __Usual Info(int kInfo, __Usual uValue)
        {
            // For a computed item, the old value returned is the computed one.
            __Usual uOld = Info(kInfo);
            // Out-of-range numbers store nothing.
            if (kInfo < 1 || kInfo > BVDSI_ITEMCOUNT) return uOld;
            auInfo[kInfo - 1] = uValue;
            bool lExpression = kInfo == BVDSI_JOINKEYEXPRESSION || kInfo == BVDSI_JOINVALUEEXPRESSION || kInfo == BVDSI_JOINGOTOPEXPRESSION ||
                kInfo == BVDSI_JOINGOBOTTOMEXPRESSION || kInfo == BVDSI_JOINSEARCHEXPRESSION || kInfo == BVDSI_ROWNOEXPRESSION || kInfo == BVDSI_ROWNOLASTEXPRESSION;
            if (lExpression && RT.IsString(uValue))
                auInfo[kInfo - 2] = RT.Evaluate("{|Server, uValue| " + (string)uValue + "}");
            return uOld;
        }

        private __Usual Run(int kBlock)
        {
            __Usual uBlock = auInfo[kBlock - 1];
            // The block gets the server as its only argument, so its uValue parameter is NIL.
            // Anything that is not a block gives NIL.
            return bIsCodeblock(uBlock) ? RT.Eval(uBlock, new __Usual(oServer)) : __Usual._NIL;
        }

        public virtual __Usual RecordSave()
        {
            // The server's own RecordSave is used if it has one. Otherwise the saved state is just
            // the record number, which RecordRestore passes to GoTo and RecordRelease ignores by
            // returning true.
            return RT.IsMethod(oServer, "RecordSave") ? RT.Send(oServer, "RecordSave") : RT.IVarGet(oServer, "RecNo");
        }

        public virtual __Usual RecordRestore(__Usual uRecord)
        {
            return RT.IsMethod(oServer, "RecordRestore") ? RT.Send(oServer, "RecordRestore", uRecord) : RT.Send(oServer, "GoTo", uRecord);
        }

        public virtual __Usual RecordRelease(__Usual uRecord)
        {
            return RT.IsMethod(oServer, "RecordRelease") ? RT.Send(oServer, "RecordRelease", uRecord) : (__Usual)true;
        }
    }
}
