// Added to mend compile gaps: classes of solreTor.bBrowser that this part names but does not
// hold, written from their callers in this part (members they use only), in their plainest
// working form.
using System;
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;

namespace solreTor.bBrowser
{
    /// <summary>Four distances (left, top, right, bottom); one number sets all four.</summary>
    public partial class bRectangle
    {
        public virtual int Left { get; set; }
        public virtual int Top { get; set; }
        public virtual int Right { get; set; }
        public virtual int Bottom { get; set; }

        [ClipperCallingConvention(new string[] { "nLeft", "nTop", "nRight", "nBottom" })]
        public bRectangle(params __Usual[] args)
        {
            int n = args == null ? 0 : args.Length;
            int all = n >= 1 && RT.IsNumeric(args[0]) ? (int)args[0] : 0;
            Left = all;
            Top = n >= 2 && RT.IsNumeric(args[1]) ? (int)args[1] : all;
            Right = n >= 3 && RT.IsNumeric(args[2]) ? (int)args[2] : all;
            Bottom = n >= 4 && RT.IsNumeric(args[3]) ? (int)args[3] : all;
        }
    }

    /// <summary>
    /// The grid lines of a view: a border style whose Style is the first number given (style 9999
    /// means each part has its own). A grid with a style draws lines one pixel wide.
    /// </summary>
    public partial class bGrid : bBorderStyle
    {
        protected bItemList oBackgroundList = new bItemList();

        public bGrid(params __Usual[] args) : base(GridStyle(args)) { }

        private static __Usual[] GridStyle(__Usual[] args)
        {
            if (args != null)
                foreach (__Usual u in args)
                    if (RT.IsNumeric(u)) return new __Usual[] { u };
            return new __Usual[0];
        }

        public virtual bItemList BackgroundList => oBackgroundList;
        public virtual int Width => Style > 0 && Style != 5 ? 1 : 0;
        public virtual int Height => Width;
        public virtual int GetWidthOfStyle(int iPart) => Style == 9999 ? 1 : Width;
        public virtual int GetHeightOfStyle(int iPart) => GetWidthOfStyle(iPart);

        public static implicit operator __Usual(bGrid o) => __Usual.FromObject(o);
        public static explicit operator bGrid(__Usual u) => (bGrid)__Usual.ToObject(u);
    }

    /// <summary>The look of a highlighted column.</summary>
    public partial class bHighlightStyle : bViewStyle
    {
        public bHighlightStyle(params __Usual[] args) : base(args) { }
    }

    /// <summary>The header line of a record group level: its value is the level's value block evaluated.</summary>
    public partial class bRecordGroupHeader
    {
        protected __Usual uValue;
        public virtual uint Options { get; set; }
        public bRecordGroupHeader(params __Usual[] args)
        {
            if (args != null && args.Length >= 1) uValue = args[0];
            if (args != null && args.Length >= 2 && RT.IsNumeric(args[1])) Options = (uint)args[1];
        }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetValue(params __Usual[] args) => RT.IsCodeBlock(uValue) ? RT.Eval(uValue) : uValue;
        public static implicit operator __Usual(bRecordGroupHeader o) => __Usual.FromObject(o);
        public static explicit operator bRecordGroupHeader(__Usual u) => (bRecordGroupHeader)__Usual.ToObject(u);
    }

    /// <summary>The info column of a record group level.</summary>
    public partial class bRecordGroupInfo
    {
        protected __Usual uValue;
        public virtual int Width { get; set; }
        /// <summary>uValue (a value or a block), nWidth.</summary>
        public bRecordGroupInfo(params __Usual[] args)
        {
            if (args != null && args.Length >= 1) uValue = args[0];
            if (args != null && args.Length >= 2 && RT.IsNumeric(args[1])) Width = (int)args[1];
        }
        [ClipperCallingConvention(new string[] { })]
        public virtual __Usual GetValue(params __Usual[] args) => RT.IsCodeBlock(uValue) ? RT.Eval(uValue) : uValue;
    }

    /// <summary>A group of records at one level: its value, the record it starts at, its sub-items.</summary>
    public partial class bRecordGroupItem
    {
        protected __Usual oParent;
        protected bRecordGroupLevel oLevel;
        protected int iLevelNo;
        protected __Usual uRecNo;
        protected __Usual uValue;
        protected bRecordGroupItemList oItemList;

        public bRecordGroupItem(object oParent, bRecordGroupLevel oLevel, int iLevelNo, __Usual uRecNo, __Usual uValue)
        {
            this.oParent = __Usual.FromObject(oParent);
            this.oLevel = oLevel;
            this.iLevelNo = iLevelNo;
            this.uRecNo = uRecNo;
            this.uValue = uValue;
            oItemList = new bRecordGroupItemList();
            Options = 1u;   // open
        }

        public virtual __Usual Parent => oParent;
        public virtual bRecordGroupLevel Level => oLevel;
        public virtual int LevelNo => iLevelNo;
        public virtual __Usual RecNo => uRecNo;
        public virtual __Usual Value => uValue;
        /// <summary>Bit 1: the item is open.</summary>
        public virtual uint Options { get; set; }
        public virtual bRecordGroupItemList ItemList => oItemList;

        [ClipperCallingConvention(new string[] { })]
        public virtual bool IsOpen(params __Usual[] args) => (Options & 1u) != 0;

        /// <summary>Are all the items above this one open (and this one too, unless lExcludeSelf)?</summary>
        public virtual bool IsParentOpen(bool lExcludeSelf)
        {
            if (!lExcludeSelf && !IsOpen()) return false;
            for (var p = __Usual.ToObject(oParent) as bRecordGroupItem; p != null; p = __Usual.ToObject(p.oParent) as bRecordGroupItem)
                if (!p.IsOpen()) return false;
            return true;
        }

        /// <summary>The item above this one at level iLevelNo (this one at its own level).</summary>
        public virtual bRecordGroupItem GetParent(int iLevelNo)
        {
            for (bRecordGroupItem p = this; p != null; p = __Usual.ToObject(p.oParent) as bRecordGroupItem)
                if (p.iLevelNo == iLevelNo) return p;
            return null;
        }

        public static implicit operator __Usual(bRecordGroupItem o) => __Usual.FromObject(o);
        public static explicit operator bRecordGroupItem(__Usual u) => (bRecordGroupItem)__Usual.ToObject(u);
    }

    /// <summary>The record group items of a group or of the whole browser.</summary>
    public partial class bRecordGroupItemList : bItemList
    {
        /// <summary>The item starting at the record (searching sub-items too when bit 1 of iFlags is set).</summary>
        public virtual bRecordGroupItem ItemFromRecNo(__Usual uRecNo, uint iFlags)
        {
            for (int i = 1; i <= iItemCount; i++)
            {
                var o = (bRecordGroupItem)__Usual.ToObject(aoItem[i - 1]);
                if (__Usual.__InexactEquals(o.RecNo, uRecNo)) return o;
                if ((iFlags & 1u) != 0)
                {
                    var sub = o.ItemList.ItemFromRecNo(uRecNo, iFlags);
                    if (sub != null) return sub;
                }
            }
            return null;
        }

        /// <summary>Re-reads the group values of the items (nothing to do for items made from their records).</summary>
        public virtual void UpdateGroupValues(object oServer, uint iFlags) { }

        /// <summary>Removes the items starting at the record, and the items below them.</summary>
        public virtual void RemoveRecNo(__Usual uRecNo)
        {
            for (int i = iItemCount; i >= 1; i--)
            {
                var o = (bRecordGroupItem)__Usual.ToObject(aoItem[i - 1]);
                if (__Usual.__InexactEquals(o.RecNo, uRecNo)) Delete(i);
                else o.ItemList.RemoveRecNo(uRecNo);
            }
        }
    }

    /// <summary>
    /// The record groups of a browser: its levels (bRecordGroupLevel) and the items made for the
    /// server's records, an item of the first level per record evaluated.
    /// </summary>
    public partial class bRecordGroup
    {
        protected object oServer;
        protected bItemList oLevelList = new bItemList();
        protected bRecordGroupItemList oItemList = new bRecordGroupItemList();

        public bRecordGroup(object oServer, bool lOpen)
        {
            this.oServer = oServer;
        }

        public virtual bItemList LevelList => oLevelList;
        public virtual bRecordGroupItemList ItemList => oItemList;
        public virtual int GroupHeaderCount => 0;

        [ClipperCallingConvention(new string[] { })]
        public virtual bool Empty(params __Usual[] args) => oLevelList.Count == 0;

        [ClipperCallingConvention(new string[] { })]
        public virtual bool ExistGroupHeaders(params __Usual[] args)
        {
            for (int i = 1; i <= oLevelList.Count; i++)
                if (((bRecordGroupLevel)oLevelList.Get(i)).GroupHeader != null) return true;
            return false;
        }

        /// <summary>The item for the server's current record at the first level, made when missing.</summary>
        public virtual bRecordGroupItem Eval(uint iFlags)
        {
            if (oServer == null || Empty()) return null;
            __Usual uRecNo = RT.IVarGet(oServer, "RecNo");
            bRecordGroupItem o = oItemList.ItemFromRecNo(uRecNo, 1u);
            if (o != null) return o;
            var oLevel = (bRecordGroupLevel)oLevelList.Get(1);
            __Usual uValue = oLevel.GroupBlock == null ? __Usual._NIL : RT.Send(__Usual.FromObject(oLevel.GroupBlock), "Eval", __Usual.FromObject(oServer));
            o = new bRecordGroupItem(this, oLevel, 1, uRecNo, uValue);
            oItemList.Add(__Usual.FromObject(o));
            return o;
        }

        /// <summary>Goes to the item of the record (at level iLevelNo when given); returns it or NIL.</summary>
        [ClipperCallingConvention(new string[] { "iFlags", "uRecNo", "iLevelNo" })]
        public virtual __Usual Goto(params __Usual[] args)
        {
            __Usual uRecNo = args != null && args.Length >= 2 ? args[1] : __Usual._NIL;
            bRecordGroupItem o = oItemList.ItemFromRecNo(uRecNo, 1u);
            if (o != null && args.Length >= 3 && RT.IsNumeric(args[2])) o = o.GetParent((int)args[2]) ?? o;
            return o == null ? __Usual._NIL : __Usual.FromObject(o);
        }

        public virtual void RemoveItemFromGroup(__Usual uRecNo) => oItemList.RemoveRecNo(uRecNo);

        [ClipperCallingConvention(new string[] { })]
        public virtual void ExpandItemFromRecord(params __Usual[] args) { }

        /// <summary>Links the groups to a server (or to the one they have) and drops the items made.</summary>
        [ClipperCallingConvention(new string[] { "oServer", "lOpen" })]
        public virtual void Use(params __Usual[] args)
        {
            if (args != null && args.Length >= 1 && !RT.IsNil(args[0])) oServer = __Usual.ToObject(args[0]);
            oItemList.Clear();
        }
    }

    public partial class bDataColumn
    {
        /// <summary>
        /// (oOwner, oServer, uField, symFieldMode, uArguments...): a column of the browser oOwner
        /// over a field of oServer (number, name or symbol) in mode #FIELD (the default), #ACCESS
        /// or #ACCESSASSIGN (the server's access of that name when it has one), or over an
        /// expression (#EXPRESSION: uField is the block, evaluated with up to five arguments).
        /// A column over a field starts as wide as its values and caption (CalculateWidth).
        /// </summary>
        [ClipperCallingConvention(new string[] { "oOwner", "oServer", "uField", "symFieldMode" })]
        public bDataColumn(params __Usual[] args) : base(args)
        {
            __Usual Arg(int i) => args != null && args.Length > i ? args[i] : __Usual._NIL;
            __Usual uField = Arg(2);
            iFlags |= 0x4u | 0x20u;     // selectable and editable (windows make a column read only: Editable false)
            oServer = __Usual.ToObject(Arg(1));
            symFieldMode = RT.IsSymbol(Arg(3)) || RT.IsString(Arg(3)) ? new __Symbol((string)Arg(3)) : SymField;
            auArgument = RT.ArrayNew(5);
            for (int i = 4; i < 9 && args != null && i < args.Length; i++)
            {
                auArgument[i - 4] = args[i];
            }
            if (symFieldMode == SymExpression)
            {
                uExpression = uField;
                return;
            }
            if (oServer != null && !RT.IsNil(uField) && RT.IsMethod(oServer, "FieldPos"))
            {
                iField = (int)RT.Send(oServer, "FieldPos", uField);
            }
            if (iField > 0)
            {
                symField = (__Symbol)RT.Send(oServer, "FieldSym", iField);
                oFieldSpec = __Usual.ToObject(RT.Send(oServer, "FieldSpec", iField)) as VO.FieldSpec;
            }
            else if (RT.IsSymbol(uField) || RT.IsString(uField))
            {
                symField = new __Symbol((string)uField);
            }
            if (symFieldMode == SymAccess || symFieldMode == SymAccessAssign)
            {
                lFieldAccess = RT.IsAccess(oServer, (string)symField);
                lFieldAssign = RT.IsAssign(oServer, (string)symField);
            }
            // A column over a field is as wide as its values and its caption.
            if (iField > 0 || lFieldAccess)
            {
                CalculateWidth();
            }
        }
    }

    /// <summary>The cache of images the browser shows; made by class name (see bBrowser.ImageCache).</summary>
    public partial class bImageCache
    {
        public bImageCache() { }
    }

    /// <summary>The browsers kept in step with one another.</summary>
    public partial class bBrowserCollection
    {
        protected bItemList oBrowserList = new bItemList();

        /// <summary>iMode, oSource, uData: passes the change to the other browsers of the collection.</summary>
        [ClipperCallingConvention(new string[] { "iMode", "oSource", "uData" })]
        public virtual __Usual Synchronize(params __Usual[] args)
        {
            object oSource = args != null && args.Length >= 2 ? __Usual.ToObject(args[1]) : null;
            for (int i = 1; i <= oBrowserList.Count; i++)
            {
                object o = oBrowserList.Get(i);
                if (o != oSource && RT.IsMethod(o, "Synchronize")) RT.Send(o, "Synchronize", args);
            }
            return true;
        }
    }

    /// <summary>Conditions that choose a cell's grid: the first whose Eval is not empty gives it.</summary>
    public partial class bGridConditionList : bItemList
    {
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo", "uRecNo" })]
        public virtual __Usual GetGridSpec(params __Usual[] args)
        {
            for (int n = 1; n <= iItemCount; n++)
            {
                __Usual u = RT.__InternalSend(aoItem[n - 1], "Eval", args);
                if (RT.Empty(u)) continue;
                if (__Usual.ToObject(u) is bGrid) return u;
                return RT.IVarGet(__Usual.ToObject(aoItem[n - 1]), "Grid");
            }
            return __Usual._NIL;
        }
    }

    /// <summary>Conditions that tell whether a cell can be selected: the first not empty Eval gives it.</summary>
    public partial class bSelectConditionList : bItemList
    {
        [ClipperCallingConvention(new string[] { "iColumn", "uRowNo" })]
        public virtual __Usual GetSelectSpec(params __Usual[] args)
        {
            for (int n = 1; n <= iItemCount; n++)
            {
                __Usual u = RT.__InternalSend(aoItem[n - 1], "Eval", args);
                if (!RT.Empty(u)) return u;
            }
            return __Usual._NIL;
        }
    }
}

namespace solreTor.bBrowser
{
    public partial class bBrush
    {
        /// <summary>A brush of the colour given (a Color object).</summary>
        [XSharp.Internal.ClipperCallingConvention(new string[] { "xColor" })]
        public bBrush(params __Usual[] args) : base(args != null && args.Length > 0 ? args[0] : __Usual._NIL) { }
    }
}
