/*
 * Keeps the state of one browser column: the views that style its data, caption and footer, a
 * packed flag word, its width, tooltip, context menus, a named property bag and an optional parent
 * group column. The style properties for data (colour, brush, font, grid, alignment) forward to a
 * bViewStyle, which the first setter call creates. Caption and footer heights are measured on
 * demand and cached until the matching ClearHeightOf... call resets the cache. When this column
 * has no font, grid or options of its own, those values come from the owner's views, read
 * late-bound by name. Width, visibility and height changes are passed up to the group column, so
 * that its totals follow its member columns.
 */
using System;
using System.Linq;
using VO;

// Contents:    bBrowserColumn Class Constructor

namespace solreTor.bBrowser
{
    /// <summary>
    /// Most members are virtual, and the owner is reached only through late-bound IVarGet and Send
    /// calls. So the owner can be any object that exposes CaptionView, DataView, FooterView,
    /// RTFInterface and PropertyGet under those names.
    /// </summary>
    public class bBrowserColumn
    {
    	// Stored in and cast back from USUAL by the code.
    	public static implicit operator XSharp.__Usual(bBrowserColumn o) => XSharp.__Usual.FromObject(o);
    	/// <summary>
    	/// Unwraps the object held in the USUAL. If that object is of another type, the C# cast
    	/// throws InvalidCastException.
    	/// </summary>
    	public static explicit operator bBrowserColumn(XSharp.__Usual u) => (bBrowserColumn)XSharp.__Usual.ToObject(u);

        /// <summary>
        /// GetGridSize compares its symStyle argument against these three symbols to choose which
        /// view's grid to measure and which grid style index to use.
        /// </summary>
        private static readonly XSharp.__Symbol symCaption = new XSharp.__Symbol("CAPTION");
        private static readonly XSharp.__Symbol symData = new XSharp.__Symbol("DATA");
        private static readonly XSharp.__Symbol symFooter = new XSharp.__Symbol("FOOTER");
        /// <summary>
        /// These two symbols are used only when an RTF caption or footer is measured with no owner.
        /// The property key names the class to create, and the second symbol is the default class
        /// name.
        /// </summary>
        private static readonly XSharp.__Symbol symRTFInterfaceClass = new XSharp.__Symbol("RTFINTERFACECLASS");
        private static readonly XSharp.__Symbol symbRTFDocument = new XSharp.__Symbol("BRTFDOCUMENT");
        /// <summary>
        /// GetMinMaxWidth asks the owner's PropertyGet for these keys when the column's own
        /// WidthMin or WidthMax is 0.
        /// </summary>
        private static readonly XSharp.__Symbol symColumnWidthMin = new XSharp.__Symbol("COLUMNWIDTHMIN");
        private static readonly XSharp.__Symbol symColumnWidthMax = new XSharp.__Symbol("COLUMNWIDTHMAX");

        /// <summary>
        /// Taken from the first constructor argument. It may be null, and every use below checks it
        /// first.
        /// </summary>
        protected object oOwner;

        /// <summary>
        /// Supplies fallbacks: the caption when uCaption is empty, the tooltip from its
        /// Description, and NameSym.
        /// </summary>
        protected VO.HyperLabel oHyperLabel;

        /// <summary>
        /// Packed bit flags read by the properties below: 0x1 caption visible, 0x2 footer visible,
        /// 0x8 movable, 0x10 resizable, 0x40 caption pressed, 0x80 footer pressed, 0x100 visible,
        /// 0x1000 caption highlighted, 0x4000 footer highlighted, 0x8000 and 0x10000 the two sort
        /// markers.
        /// </summary>
        protected uint iFlags;

        /// <summary>
        /// Stays null until one of the Alignment, Background, Font, Foreground or Grid setters
        /// creates it. Every getter returns a default value while it is null.
        /// </summary>
        protected bViewStyle oDataView;

        /// <summary>
        /// uint.MaxValue means "not measured yet". CalculateHeightOfCaption replaces it with a real
        /// height, and ClearHeightOfCaption puts the marker back.
        /// </summary>
        protected uint iCaptionHeight;

        /// <summary>
        /// May hold a string, an image, a compound value or any other object. The Caption getter
        /// falls back to the hyperlabel when this is empty.
        /// </summary>
        protected XSharp.__Usual uCaption;

        /// <summary>
        /// When null, or when it lacks a font, grid or options, the caption measurement uses the
        /// owner's CaptionView instead.
        /// </summary>
        protected bViewStyle oCaptionView;

        /// <summary>
        /// Uses the same uint.MaxValue "not measured" marker as iCaptionHeight, managed by
        /// CalculateHeightOfFooter and ClearHeightOfFooter.
        /// </summary>
        protected uint iFooterHeight;

        protected XSharp.__Usual uFooter;

        protected bViewStyle oFooterView;

        /// <summary>
        /// The column's own width. Grid lines of enclosing group columns are added only by GetWidth
        /// when its high mode bit is set.
        /// </summary>
        protected uint iWidth;

        /// <summary>
        /// An empty string makes ToolTipText fall back to the hyperlabel's Description.
        /// </summary>
        protected string cToolTipText = "";

        /// <summary>
        /// Has one row per context menu, each row holding {menu object, enabled logic}.
        /// SetContextMenu and EnableContextMenu write only the first row (caption) and the third
        /// row (footer).
        /// </summary>
        protected XSharp.__Array auContextMenu;

        /// <summary>
        /// The named property bag, created by the first PropertyPut. Before that, PropertyGet
        /// returns NIL or its default, and PropertyExist and PropertyDelete return false.
        /// </summary>
        protected bNameArray onaProperty;

        /// <summary>
        /// The enclosing group column. Width changes, visibility toggles and caption and footer
        /// height calculations are all forwarded to it.
        /// </summary>
        protected bGroupColumn oGroupColumn;

        /// <summary>
        /// Created in the constructor and only exposed read-only through AllowedGroupColumnList.
        /// </summary>
        protected bItemList oAllowedGroupColumnList;

        protected bHighlightStyle oHighlightStyle;

        /// <summary>
        /// Only args[0] (the owner) is read; any further arguments are ignored.
        /// </summary>
        public bBrowserColumn(params XSharp.__Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            XSharp.__Usual uOwner = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;

            oOwner = XSharp.__Usual.ToObject(uOwner);
            // 1563 is 0x61B. Checked against the properties, it sets the bits tested by
            // CaptionVisible, FooterVisible, Movable and Resizable, and leaves the Visible bit
            // 0x100 clear. So the first Visible = true does add iWidth to a group column.
            iFlags = 1563u;
            // Both heights start as "not measured", so the first CalculateHeightOf... call does a
            // real measurement.
            iCaptionHeight = uint.MaxValue;
            iFooterHeight = uint.MaxValue;
            oAllowedGroupColumnList = new bItemList();

            if (auContextMenu == null)
            {
                // Creates three rows, each with a null menu and enabled true. Until
                // EnableContextMenu is called, IsContextMenuEnabled returns true for indexes 1 to
                // 3, while GetContextMenu returns null for them.
                auContextMenu = new XSharp.__Array(new XSharp.__Usual[] {
                    new XSharp.__Array(new XSharp.__Usual[] { new XSharp.__Usual((object)null), true }),
                    new XSharp.__Array(new XSharp.__Usual[] { new XSharp.__Usual((object)null), true }),
                    new XSharp.__Array(new XSharp.__Usual[] { new XSharp.__Usual((object)null), true })
                });
            }
        }

        /// <summary>
        /// Runs on the finalizer thread whenever the garbage collector reclaims the column, and
        /// sends Destroy to each context menu still stored.
        /// </summary>
        ~bBrowserColumn()
        {
            Destroy();
        }

        /// <summary>
        /// Reads 0 while no data view exists. The setter creates the view, passing the value as the
        /// third constructor argument.
        /// </summary>
        public virtual int Alignment
        {
            get
            {
                int h;
                if (oDataView == null)
                {
                    h = 0;
                }
                else
                {
                    h = oDataView.Alignment;
                }
                return h;
            }
            set
            {
                if (oDataView == null)
                {
                    // Each style setter passes its value in a different position of the bViewStyle
                    // constructor: Foreground first, Background second, Alignment third, Font
                    // fourth, Grid fifth. The earlier positions are filled with NIL.
                    oDataView = new bViewStyle(XSharp.__Usual._NIL, XSharp.__Usual._NIL, value);
                }
                else
                {
                    oDataView.Alignment = value;
                }
            }
        }

        /// <summary>
        /// Returns the list created in the constructor, so it is never null for a constructed
        /// column.
        /// </summary>
        public virtual object AllowedGroupColumnList
        {
            get { return oAllowedGroupColumnList; }
        }

        /// <summary>
        /// Reads null when no data view exists. Setting a brush creates the view with the brush as
        /// its second argument.
        /// </summary>
        public virtual VO.Brush Background
        {
            get
            {
                VO.Brush h = null;
                if (oDataView != null)
                {
                    h = oDataView.Background;
                }
                return h;
            }
            set
            {
                if (oDataView == null)
                {
                    oDataView = new bViewStyle(XSharp.__Usual._NIL, new XSharp.__Usual((object)value));
                }
                else
                {
                    oDataView.Background = value;
                }
            }
        }

        /// <summary>
        /// Lookup order: a string of nonzero length, then any value Empty does not treat as empty,
        /// then the hyperlabel caption, otherwise NIL. The SLen test comes first so that a caption
        /// of only blanks, which Empty treats as empty, is still returned. Example: uCaption ""
        /// with a hyperlabel captioned "Name" gives "Name".
        /// </summary>
        public virtual XSharp.__Usual Caption
        {
            get
            {
                XSharp.__Usual h = XSharp.__Usual._NIL;
                if (XSharp.RT.Functions.IsString(uCaption) && XSharp.Core.Functions.SLen((string)uCaption) != 0u)
                {
                    h = uCaption;
                }
                else if (!XSharp.RT.Functions.Empty(uCaption))
                {
                    h = uCaption;
                }
                else if ((object)oHyperLabel != null)
                {
                    h = oHyperLabel.Caption;
                }
                return h;
            }
            set
            {
                // The cached caption height is not reset here. ClearHeightOfCaption must be called
                // before CalculateHeightOfCaption will measure the new value.
                uCaption = value;
                // Only strings are copied into the hyperlabel, so a bitmap caption leaves the
                // label's text unchanged.
                if (XSharp.RT.Functions.IsString(value) && (object)oHyperLabel != null)
                {
                    oHyperLabel.Caption = value;
                }
            }
        }

        /// <summary>
        /// Returns the raw cache, which is uint.MaxValue until CalculateHeightOfCaption has run
        /// after construction or after a clear.
        /// </summary>
        public virtual uint CaptionHeight
        {
            get { return iCaptionHeight; }
        }

        public virtual bool CaptionHighlighted
        {
            // Bit 0x1000 of iFlags.
            get { return (iFlags & 0x1000u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x1000u;
                }
                else
                {
                    iFlags &= ~0x1000u;
                }
            }
        }

        public virtual bool CaptionPressed
        {
            // Bit 0x40 of iFlags.
            get { return (iFlags & 0x40u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x40u;
                }
                else
                {
                    iFlags &= ~0x40u;
                }
            }
        }

        /// <summary>
        /// Returns 0x8000, 0x10000 or 0. If both bits were set through Flags, 0x8000 wins.
        /// </summary>
        public virtual uint CaptionSortMarker
        {
            get
            {
                uint h;
                if ((iFlags & 0x8000u) != 0u)
                {
                    h = 0x8000u;
                }
                else if ((iFlags & 0x10000u) != 0u)
                {
                    h = 0x10000u;
                }
                else
                {
                    h = 0u;
                }
                return h;
            }
            set
            {
                // Clears both marker bits first, so any value other than exactly 0x8000 or
                // 0x10000, such as 0 or 5, leaves no sort marker set.
                iFlags &= ~0x18000u;
                if (value == 0x8000u)
                {
                    iFlags |= 0x8000u;
                }
                else if (value == 0x10000u)
                {
                    iFlags |= 0x10000u;
                }
            }
        }

        public virtual bViewStyle CaptionView
        {
            get { return oCaptionView; }
            set { oCaptionView = value; }
        }

        /// <summary>
        /// Turning this off makes the next caption measurement cache 0. Heights already cached stay
        /// until ClearHeightOfCaption is called.
        /// </summary>
        public virtual bool CaptionVisible
        {
            get { return (iFlags & 0x1u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x1u;
                }
                else
                {
                    iFlags &= ~0x1u;
                }
            }
        }

        public virtual bViewStyle DataView
        {
            get { return oDataView; }
            set { oDataView = value; }
        }

        /// <summary>
        /// Replaces every bit at once, including Visible. Unlike the Visible setter, it does not
        /// adjust the group column's width.
        /// </summary>
        public virtual uint Flags
        {
            get { return iFlags; }
            set { iFlags = value; }
        }

        /// <summary>
        /// Reads null while no data view exists. Setting a font creates the view with the font as
        /// the fourth constructor argument.
        /// </summary>
        public virtual VO.Font Font
        {
            get
            {
                VO.Font h = null;
                if (oDataView != null)
                {
                    h = oDataView.Font;
                }
                return h;
            }
            set
            {
                if (oDataView == null)
                {
                    oDataView = new bViewStyle(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object)value));
                }
                else
                {
                    oDataView.Font = value;
                }
            }
        }

        /// <summary>
        /// Unlike Caption, this has no hyperlabel fallback; the stored value is returned as it is.
        /// </summary>
        public virtual XSharp.__Usual Footer
        {
            get { return uFooter; }
            set { uFooter = value; }
        }

        /// <summary>
        /// Returns uint.MaxValue until CalculateHeightOfFooter has measured the footer.
        /// </summary>
        public virtual uint FooterHeight
        {
            get { return iFooterHeight; }
        }

        public virtual bool FooterHighlighted
        {
            // Bit 0x4000 of iFlags.
            get { return (iFlags & 0x4000u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x4000u;
                }
                else
                {
                    iFlags &= ~0x4000u;
                }
            }
        }

        public virtual bool FooterPressed
        {
            // Bit 0x80 of iFlags.
            get { return (iFlags & 0x80u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x80u;
                }
                else
                {
                    iFlags &= ~0x80u;
                }
            }
        }

        public virtual bViewStyle FooterView
        {
            get { return oFooterView; }
            set { oFooterView = value; }
        }

        public virtual bool FooterVisible
        {
            // Bit 0x2 of iFlags. Clearing it makes the next footer measurement cache 0.
            get { return (iFlags & 0x2u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x2u;
                }
                else
                {
                    iFlags &= ~0x2u;
                }
            }
        }

        /// <summary>
        /// Reads null while no data view exists. Setting a colour creates the view with the colour
        /// as its only argument.
        /// </summary>
        public virtual VO.Color Foreground
        {
            get
            {
                VO.Color h = null;
                if (oDataView != null)
                {
                    h = oDataView.Foreground;
                }
                return h;
            }
            set
            {
                if (oDataView == null)
                {
                    oDataView = new bViewStyle(new XSharp.__Usual((object)value));
                }
                else
                {
                    oDataView.Foreground = value;
                }
            }
        }

        /// <summary>
        /// Reads null while no data view exists.
        /// </summary>
        public virtual bGrid Grid
        {
            get
            {
                bGrid h = null;
                if (oDataView != null)
                {
                    h = oDataView.Grid;
                }
                return h;
            }
            set
            {
                if (oDataView != null)
                {
                    oDataView.Grid = value;
                }
                else if (value != null)
                {
                    oDataView = new bViewStyle(XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, XSharp.__Usual._NIL, new XSharp.__Usual((object)value));
                }
            }
        }

        public virtual bGroupColumn GroupColumn
        {
            get { return oGroupColumn; }
            set { oGroupColumn = value; }
        }

        public virtual bHighlightStyle HighlightStyle
        {
            get { return oHighlightStyle; }
            set { oHighlightStyle = value; }
        }

        public virtual VO.HyperLabel HyperLabel
        {
            get { return oHyperLabel; }
            set { oHyperLabel = value; }
        }

        /// <summary>
        /// Bit 0x8 of iFlags.
        /// </summary>
        public virtual bool Movable
        {
            get { return (iFlags & 0x8u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x8u;
                }
                else
                {
                    iFlags &= ~0x8u;
                }
            }
        }

        /// <summary>
        /// Uses the hyperlabel's NameSym when the label is not empty, else the caption converted to
        /// a symbol when it is a string. Otherwise it returns the default symbol. Example: no
        /// hyperlabel and caption "Price" gives the symbol made from "Price".
        /// </summary>
        public virtual XSharp.__Symbol NameSym
        {
            get
            {
                XSharp.__Symbol h = default(XSharp.__Symbol);
                if (!XSharp.RT.Functions.Empty(new XSharp.__Usual((object)oHyperLabel)))
                {
                    h = (XSharp.__Symbol)oHyperLabel.NameSym;
                }
                else if (XSharp.RT.Functions.IsString(uCaption))
                {
                    h = XSharp.RT.Functions.String2Symbol((string)uCaption);
                }
                return h;
            }
        }

        /// <summary>
        /// Read-only; the owner can only be set through the constructor.
        /// </summary>
        public virtual object Owner
        {
            get { return oOwner; }
        }

        /// <summary>
        /// Bit 0x10 of iFlags.
        /// </summary>
        public virtual bool Resizable
        {
            get { return (iFlags & 0x10u) != 0u; }
            set
            {
                if (value)
                {
                    iFlags |= 0x10u;
                }
                else
                {
                    iFlags &= ~0x10u;
                }
            }
        }

        /// <summary>
        /// The column's own tooltip wins when it is non-empty, else the hyperlabel's Description is
        /// used, else "".
        /// </summary>
        public virtual string ToolTipText
        {
            get
            {
                string h = "";
                if (XSharp.Core.Functions.SLen(cToolTipText) != 0u)
                {
                    h = cToolTipText;
                }
                else if ((object)oHyperLabel != null)
                {
                    h = (string)oHyperLabel.Description;
                }
                return h;
            }
            set { cToolTipText = value; }
        }

        /// <summary>
        /// Bit 0x100 of iFlags.
        /// </summary>
        public virtual bool Visible
        {
            get { return (iFlags & 0x100u) != 0u; }
            set
            {
                if (value)
                {
                    // The group width changes only when the bit actually flips, so repeated calls
                    // with the same value do not add or subtract twice. Example: iWidth 80 and
                    // group width 200; hiding gives 120, and hiding again keeps 120.
                    if ((iFlags & 0x100u) == 0u)
                    {
                        iFlags |= 0x100u;
                        if (oGroupColumn != null)
                        {
                            oGroupColumn.Width += iWidth;
                        }
                    }
                }
                else
                {
                    if ((iFlags & 0x100u) != 0u)
                    {
                        iFlags &= ~0x100u;
                        if (oGroupColumn != null)
                        {
                            oGroupColumn.Width -= iWidth;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The setter goes through SetWidth with option 2, so the enclosing group columns grow or
        /// shrink by the same amount.
        /// </summary>
        public virtual uint Width
        {
            get { return iWidth; }
            set { SetWidth(value, 2u); }
        }

        /// <summary>
        /// Returns 0, which GetMinMaxWidth reads as "no column value" and then asks the owner for
        /// COLUMNWIDTHMAX.
        /// </summary>
        public virtual uint WidthMax
        {
            get { return 0u; }
            set { }
        }

        /// <summary>
        /// Returns 0, so GetMinMaxWidth asks the owner for COLUMNWIDTHMIN and uses 4 if that also
        /// gives 0.
        /// </summary>
        public virtual uint WidthMin
        {
            get { return 0u; }
            set { }
        }

        /// <summary>
        /// Sends Destroy, late-bound, to each non-null menu in auContextMenu and returns a null
        /// USUAL. It is also called from the finalizer.
        /// </summary>
        public virtual XSharp.__Usual Destroy(params XSharp.__Usual[] args)
        {
            uint i;
            uint nLen;

            // delete the context menu (if any)
            if (auContextMenu != null)
            {
                nLen = XSharp.RT.Functions.ALen(auContextMenu);
                for (i = 1u; i <= nLen; i++)
                {
                    // The loop counter is 1-based like ALen, while the C# indexer is 0-based,
                    // hence i - 1. Column 0 of each row holds the menu.
                    object oMenu = XSharp.__Usual.ToObject(auContextMenu[(int)i - 1, 0]);
                    if (oMenu != null)
                    {
                        XSharp.RT.Functions.Send(new XSharp.__Usual(oMenu), "Destroy");
                    }
                }
            }

            return new XSharp.__Usual((object)null);
        }

        /// <summary>
        /// Clamps the given width into the range from GetMinMaxWidth; a Max of 0 means no upper
        /// limit. Example: min 4, max 0: 2 becomes 4 and 5000 stays 5000. With max 300, 350 becomes
        /// 300. The parameter hides the field, so the stored width is not changed.
        /// </summary>
        public virtual int AdjustWidth(int iWidth)
        {
            VO.Range mmw = (VO.Range)GetMinMaxWidth();
            if (iWidth < mmw.Min)
            {
                iWidth = mmw.Min;
            }
            else if (mmw.Max != 0 && iWidth > mmw.Max)
            {
                iWidth = mmw.Max;
            }
            return iWidth;
        }

        /// <summary>
        /// Returns the caption height, measuring it on a cache miss. The height is the content
        /// height (text, RTF text, image, icon or compound value) plus the top and bottom grid
        /// borders, and the result is stored in iCaptionHeight.
        /// </summary>
        public virtual uint CalculateHeightOfCaption(params XSharp.__Usual[] args)
        {
            uint h = 0u;
            VO.Font oFont = null;
            bGrid oGrid = null;

            XSharp.__Symbol symClass;
            object oObject;

            bool lDestroy = false;
            uint dwCaptionStyle;
            bool lWrap;
            int iWidth2;
            int iGridWidth;

            VO.Dimension d;
            XSharp.__Usual uSize;

            string cText = "";

            int i;
            XSharp.__Usual ul;

            // Cache hit: the stored height is returned, but the group column is still asked to
            // recalculate below.
            if (iCaptionHeight != uint.MaxValue)
            {
                h = iCaptionHeight;
            }
            else
            {

                // A hidden caption is cached as 0, so it takes no space until ClearHeightOfCaption
                // is called.
                if (CaptionVisible == false)
                {
                    iCaptionHeight = 0u;
                    h = iCaptionHeight;
                }
                else
                {

                    // Caption
                    ul = Caption;

                    // NIL arises when uCaption is empty and no hyperlabel is set, because the
                    // Caption getter then returns NIL.
                    if (XSharp.RT.Functions.IsNil(ul))
                    {
                        // Caption Empty (NIL)
                        iCaptionHeight = 0u;
                        h = iCaptionHeight;
                    }
                    else
                    {

                        // Get Caption font
                        oObject = null;
                        // Font lookup order: this column's CaptionView font, then the owner's
                        // CaptionView font, then the owner's DataView font. If all are missing,
                        // oFont stays null and a null font is passed to the measuring calls.
                        if (oCaptionView != null && (object)oCaptionView.Font != null)
                        {
                            oFont = oCaptionView.Font;
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView"), new XSharp.__Usual((object)null)) && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView")), "Font"), new XSharp.__Usual((object)null)))
                        {
                            oFont = (VO.Font)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView")), "Font"));
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "DataView"), new XSharp.__Usual((object)null)) && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "DataView")), "Font"), new XSharp.__Usual((object)null)))
                        {
                            oFont = (VO.Font)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "DataView")), "Font"));
                        }

                        // Get Caption grid
                        if (oCaptionView != null && oCaptionView.Grid != null)
                        {
                            oGrid = oCaptionView.Grid;
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView"), new XSharp.__Usual((object)null)))
                        {
                            oGrid = (bGrid)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView")), "Grid"));
                        }

                        // Get Caption Options
                        dwCaptionStyle = 0x80000000u;
                        if (oCaptionView != null)
                        {
                            dwCaptionStyle = oCaptionView.Options;
                        }
                        if (dwCaptionStyle == 0x80000000u && oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView"), new XSharp.__Usual((object)null)))
                        {
                            dwCaptionStyle = (uint)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView")), "Options");
                        }

                        // Bit 0x2 of the options turns on word wrap. A wrap width of 0 is passed
                        // when wrap is off.
                        if ((dwCaptionStyle & 0x2u) == 0u)
                        {
                            // NO wordwrap
                            lWrap = false;
                            iWidth2 = 0;
                        }
                        else
                        {
                            // WordWrap
                            lWrap = true;
                            iWidth2 = (int)this.iWidth;
                            if (oGrid != null)
                            {
                                if (oGrid.Style == 9999)
                                {
                                    // ExtendedStyle
                                    iGridWidth = oGrid.GetWidthOfStyle(4) << 1;
                                }
                                else
                                {
                                    // no ExtendedStyle
                                    iGridWidth = oGrid.Width << 1;
                                }
                                iWidth2 -= (iGridWidth + oGrid.OuterSpace.Left + oGrid.OuterSpace.Right + oGrid.InnerSpace.Left + oGrid.InnerSpace.Right);
                            }
                        }

                        // Calculate Height
                        if (XSharp.RT.Functions.IsString(ul))
                        {
                            // Bit 0x8 of the options routes string captions through an RTF
                            // measuring object instead of plain font text measuring.
                            if ((dwCaptionStyle & 0x8u) == 0u)
                            {
                                // One extra unit is added to the measured text height. Max(0, ...)
                                // keeps a negative result from wrapping around when cast to uint.
                                d = welveDor.Functions.bfntSizeText((string)ul, new XSharp.__Usual((object)oFont), lWrap, false, (uint)XSharp.RT.Functions.Max(0, iWidth2), 0);
                                h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);
                            }
                            else
                            {
                                // oObject was set to null before the font lookup, so this branch
                                // runs on every RTF measurement.
                                if (XSharp.RT.Functions.Empty(new XSharp.__Usual(oObject)))
                                {
                                    if (oOwner != null)
                                    {
                                        // The owner's shared RTFInterface object is borrowed and
                                        // therefore not destroyed afterwards.
                                        oObject = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "RTFInterface"));
                                        lDestroy = false;
                                    }
                                    else
                                    {
                                        // With no owner, a temporary object is created from the
                                        // class named by this column's RTFINTERFACECLASS property,
                                        // defaulting to the BRTFDOCUMENT symbol, and it is
                                        // destroyed after measuring.
                                        symClass = (XSharp.__Symbol)PropertyGet(symRTFInterfaceClass, symbRTFDocument);
                                        oObject = XSharp.RT.Functions.CreateInstance(symClass);
                                        lDestroy = true;
                                    }
                                }

                                // Value and Font must be set before GetSize, because GetSize
                                // measures whatever the object currently holds.
                                XSharp.RT.Functions.IVarPut(oObject, "Value", ul);
                                XSharp.RT.Functions.IVarPut(oObject, "Font", new XSharp.__Usual((object)oFont));

                                d = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(new XSharp.__Usual(oObject), "GetSize", lWrap, iWidth2));

                                h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);

                                if (lDestroy)
                                {
                                    XSharp.RT.Functions.Send(new XSharp.__Usual(oObject), "Destroy");
                                }
                            }
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BITMAP"))
                        {
                            // Bitmaps and DIB images report their own Size.Height; no extra unit
                            // is added, unlike text.
                            h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size")), "Height"));
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BDIBIMAGE"))
                        {
                            h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size")), "Height"));
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "ICON"))
                        {
                            // The icon size comes from bicoGetSize, and its height is used as it
                            // is, clamped at 0.
                            d = welveDor.Functions.bicoGetSize(ul);
                            h = (uint)XSharp.RT.Functions.Max(0, d.Height);
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BCOMPOUNDVALUE"))
                        {
                            // Compound values measure themselves with the chosen font.
                            d = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(ul, "GetSize", new XSharp.__Usual((object)oFont)));
                            h = (uint)d.Height;
                        }
                        else if (XSharp.RT.Functions.IsObject(ul) && XSharp.RT.Functions.IsAccess(XSharp.__Usual.ToObject(ul), "SIZE"))
                        {
                            // Any other object with a SIZE access counts only when Size is a
                            // non-empty DIMENSION; otherwise h stays 0.
                            uSize = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size");
                            if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
                            {
                                h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uSize), "Height"));
                            }
                        }
                        else
                        {
                            // use AsString to extract a printable value from the caption
                            cText = XSharp.RT.Functions.AsString(ul);

                            // Measured like a plain string, using the same wrap width and the same
                            // extra unit.
                            d = welveDor.Functions.bfntSizeText(cText, new XSharp.__Usual((object)oFont), lWrap, false, (uint)XSharp.RT.Functions.Max(0, iWidth2), 0);
                            h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);
                        }

                        // Get Grid-Border sizes
                        if (oGrid != null)
                        {
                            if (oGrid.Style == 9999)
                            {
                                // ExtendedStyle
                                i = oGrid.GetHeightOfStyle(4);
                            }
                            else
                            {
                                // no ExtendedStyle
                                i = oGrid.Height;
                            }
                            h = (uint)(h + XSharp.RT.Functions.Max(0, (i << 1) + oGrid.OuterSpace.Top + oGrid.OuterSpace.Bottom + oGrid.InnerSpace.Top + oGrid.InnerSpace.Bottom));
                        }

                        iCaptionHeight = h; // store calculated value
                    }
                }
            }

            // Runs on every call, cached or not, so the group column's caption height is
            // recalculated from its member columns.
            if (oGroupColumn != null)
            {
                oGroupColumn.CalculateHeightOfCaption();
            }

            return h;
        }

        /// <summary>
        /// Mirrors CalculateHeightOfCaption for the footer. It uses FooterView, Footer and
        /// iFooterHeight, and falls back to the owner's FooterView and DataView.
        /// </summary>
        public virtual uint CalculateHeightOfFooter(params XSharp.__Usual[] args)
        {
            uint h = 0u;
            VO.Font oFont = null;
            bGrid oGrid = null;

            XSharp.__Symbol symClass;
            object oObject;

            bool lDestroy = false;
            uint dwFooterStyle;
            bool lWrap;
            int iWidth2;
            int iGridWidth;

            VO.Dimension d;
            XSharp.__Usual uSize;

            string cText = "";

            int i;
            XSharp.__Usual ul;

            // Cache hit: the stored height is returned, and the group column is still told to
            // recalculate.
            if (iFooterHeight != uint.MaxValue)
            {
                h = iFooterHeight;
            }
            else
            {

                // A hidden footer is cached as 0 until ClearHeightOfFooter is called.
                if (FooterVisible == false)
                {
                    iFooterHeight = 0u;
                    h = iFooterHeight;
                }
                else
                {

                    // Footer
                    ul = Footer;

                    // The Footer getter has no hyperlabel fallback, so only a NIL footer value
                    // leads here.
                    if (XSharp.RT.Functions.IsNil(ul))
                    {
                        // Footer Empty (NIL)
                        iFooterHeight = 0u;
                        h = iFooterHeight;
                    }
                    else
                    {

                        // Get Footer font
                        oObject = null;
                        // Font lookup order: this column's FooterView font, then the owner's
                        // FooterView font, then the owner's DataView font.
                        if (oFooterView != null && (object)oFooterView.Font != null)
                        {
                            oFont = oFooterView.Font;
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "FooterView"), new XSharp.__Usual((object)null)) && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "FooterView")), "Font"), new XSharp.__Usual((object)null)))
                        {
                            oFont = (VO.Font)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "FooterView")), "Font"));
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "DataView"), new XSharp.__Usual((object)null)) && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "DataView")), "Font"), new XSharp.__Usual((object)null)))
                        {
                            oFont = (VO.Font)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "DataView")), "Font"));
                        }

                        // Get Footer grid
                        if (oFooterView != null && oFooterView.Grid != null)
                        {
                            oGrid = oFooterView.Grid;
                        }
                        else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "FooterView"), new XSharp.__Usual((object)null)))
                        {
                            oGrid = (bGrid)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "FooterView")), "Grid"));
                        }

                        // Get Footer Options
                        dwFooterStyle = 0x80000000u;
                        if (oFooterView != null)
                        {
                            dwFooterStyle = oFooterView.Options;
                        }
                        // As for the caption, a value of 0x80000000 means this column sets no
                        // footer options, and the owner's FooterView options are used.
                        if (dwFooterStyle == 0x80000000u && oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "FooterView"), new XSharp.__Usual((object)null)))
                        {
                            dwFooterStyle = (uint)XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "FooterView")), "Options");
                        }

                        if ((dwFooterStyle & 0x2u) == 0u)
                        {
                            // NO wordwrap
                            lWrap = false;
                            iWidth2 = 0;
                        }
                        else
                        {
                            // WordWrap
                            lWrap = true;
                            iWidth2 = (int)this.iWidth;
                            if (oGrid != null)
                            {
                                if (oGrid.Style == 9999)
                                {
                                    // ExtendedStyle
                                    iGridWidth = oGrid.GetWidthOfStyle(4) << 1;
                                }
                                else
                                {
                                    // no ExtendedStyle
                                    iGridWidth = oGrid.Width << 1;
                                }
                                // The footer wrap width is the column width minus the left and
                                // right grid lines and spacings, and it can go below 0.
                                iWidth2 -= (iGridWidth + oGrid.OuterSpace.Left + oGrid.OuterSpace.Right + oGrid.InnerSpace.Left + oGrid.InnerSpace.Right);
                            }
                        }

                        // Calculate Height
                        if (XSharp.RT.Functions.IsString(ul))
                        {
                            // Bit 0x8 selects RTF measuring for string footers.
                            if ((dwFooterStyle & 0x8u) == 0u)
                            {
                                d = welveDor.Functions.bfntSizeText((string)ul, new XSharp.__Usual((object)oFont), lWrap, false, (uint)XSharp.RT.Functions.Max(0, iWidth2), 0);
                                h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);
                            }
                            else
                            {
                                if (XSharp.RT.Functions.Empty(new XSharp.__Usual(oObject)))
                                {
                                    if (oOwner != null)
                                    {
                                        // The owner's RTFInterface is borrowed, so lDestroy stays
                                        // false.
                                        oObject = XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "RTFInterface"));
                                        lDestroy = false;
                                    }
                                    else
                                    {
                                        // With no owner, a temporary object of the class named by
                                        // RTFINTERFACECLASS (defaulting to BRTFDOCUMENT) is
                                        // created and later destroyed.
                                        symClass = (XSharp.__Symbol)PropertyGet(symRTFInterfaceClass, symbRTFDocument);
                                        oObject = XSharp.RT.Functions.CreateInstance(symClass);
                                        lDestroy = true;
                                    }
                                }

                                XSharp.RT.Functions.IVarPut(oObject, "Value", ul);
                                XSharp.RT.Functions.IVarPut(oObject, "Font", new XSharp.__Usual((object)oFont));

                                d = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(new XSharp.__Usual(oObject), "GetSize", lWrap, iWidth2));

                                h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);

                                if (lDestroy)
                                {
                                    XSharp.RT.Functions.Send(new XSharp.__Usual(oObject), "Destroy");
                                }
                            }
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BITMAP"))
                        {
                            h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size")), "Height"));
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BDIBIMAGE"))
                        {
                            h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size")), "Height"));
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "ICON"))
                        {
                            d = welveDor.Functions.bicoGetSize(ul);
                            h = (uint)XSharp.RT.Functions.Max(0, d.Height);
                        }
                        else if (XSharp.RT.Functions.IsInstanceOfUsual(ul, "BCOMPOUNDVALUE"))
                        {
                            d = (VO.Dimension)XSharp.__Usual.ToObject(XSharp.RT.Functions.Send(ul, "GetSize", new XSharp.__Usual((object)oFont)));
                            h = (uint)d.Height;
                        }
                        else if (XSharp.RT.Functions.IsObject(ul) && XSharp.RT.Functions.IsAccess(XSharp.__Usual.ToObject(ul), "SIZE"))
                        {
                            uSize = XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(ul), "Size");
                            if (XSharp.RT.Functions.IsInstanceOfUsual(uSize, "DIMENSION") && !XSharp.RT.Functions.Empty(uSize))
                            {
                                h = (uint)XSharp.RT.Functions.Max(0, XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(uSize), "Height"));
                            }
                        }
                        else
                        {
                            // use AsString to extract a printable value from the footer
                            cText = XSharp.RT.Functions.AsString(ul);

                            d = welveDor.Functions.bfntSizeText(cText, new XSharp.__Usual((object)oFont), lWrap, false, (uint)XSharp.RT.Functions.Max(0, iWidth2), 0);
                            h = (uint)XSharp.RT.Functions.Max(0, d.Height + 1);
                        }

                        // Get Grid-Border sizes
                        if (oGrid != null)
                        {
                            if (oGrid.Style == 9999)
                            {
                                // ExtendedStyle
                                i = oGrid.GetHeightOfStyle(4);
                            }
                            else
                            {
                                // no ExtendedStyle
                                i = oGrid.Height;
                            }
                            // The top and bottom grid lines and spacings are added to the content
                            // height, as for the caption.
                            h = (uint)(h + XSharp.RT.Functions.Max(0, (i << 1) + oGrid.OuterSpace.Top + oGrid.OuterSpace.Bottom + oGrid.InnerSpace.Top + oGrid.InnerSpace.Bottom));
                        }

                        iFooterHeight = h; // store calculated value
                    }
                }
            }

            // The group column recalculates its footer height after every call.
            if (oGroupColumn != null)
            {
                oGroupColumn.CalculateHeightOfFooter();
            }

            return h;
        }

        /// <summary>
        /// Resets the caption cache to "not measured" and does the same up the group column chain;
        /// it returns true in every case.
        /// </summary>
        public virtual bool ClearHeightOfCaption(params XSharp.__Usual[] args)
        {
            if (iCaptionHeight != uint.MaxValue)
            {
                iCaptionHeight = uint.MaxValue;
            }
            if (oGroupColumn != null)
            {
                oGroupColumn.ClearHeightOfCaption();
            }
            return true;
        }

        /// <summary>
        /// Resets the footer cache and clears it in the enclosing group columns too; it returns
        /// true in every case.
        /// </summary>
        public virtual bool ClearHeightOfFooter(params XSharp.__Usual[] args)
        {
            if (iFooterHeight != uint.MaxValue)
            {
                iFooterHeight = uint.MaxValue;
            }
            if (oGroupColumn != null)
            {
                oGroupColumn.ClearHeightOfFooter();
            }
            return true;
        }

        /// <summary>
        /// Only logical arguments are stored. NIL or any other type leaves that menu's enabled
        /// state as it is. The caption goes to the first row and the footer to the third.
        /// </summary>
        public virtual XSharp.__Usual EnableContextMenu(params XSharp.__Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            XSharp.__Usual lCaption = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual lFooter = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;

            if (XSharp.RT.Functions.IsLogic(lCaption))
            {
                auContextMenu[0, 1] = lCaption;
            }

            if (XSharp.RT.Functions.IsLogic(lFooter))
            {
                auContextMenu[2, 1] = lFooter;
            }

            return XSharp.__Usual._NIL;
        }

        /// <summary>
        /// The index is 1-based and must lie between 1 and ALen; any other index returns null.
        /// Index 2 returns null, because no shown setter fills the second row.
        /// </summary>
        public virtual object GetContextMenu(int iContextMenu)
        {
            object oMenu = null;

            if (!XSharp.RT.Functions.Empty(auContextMenu) && XSharp.RT.Functions.Between(iContextMenu, 1, XSharp.RT.Functions.ALen(auContextMenu)))
            {
                oMenu = XSharp.__Usual.ToObject(auContextMenu[iContextMenu - 1, 0]);
            }

            return oMenu;
        }

        /// <summary>
        /// Returns the width of one column's vertical grid borders for the caption, data or footer
        /// grid. iMode bit 1 adds the left border and bit 2 the right border. Bit 0x80000000 also
        /// walks up the group chain, adding group borders selected by bits 256 (left) and 512
        /// (right).
        /// </summary>
        public virtual int GetGridSize(XSharp.__Symbol symStyle, uint iMode)
        {
            bGrid oGrid = null;
            int iWidth = 0;
            int iSize;
            bBrowserColumn oObject;
            bGroupColumn oGColumn;

            // get a bGrid object
            if (symStyle == symCaption)
            {
                if (oCaptionView != null && oCaptionView.Grid != null)
                {
                    oGrid = oCaptionView.Grid;
                }
                else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView"), new XSharp.__Usual((object)null)))
                {
                    oGrid = (bGrid)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "CaptionView")), "Grid"));
                }
            }
            else if (symStyle == symData)
            {
                if (oDataView != null && oDataView.Grid != null)
                {
                    oGrid = oDataView.Grid;
                }
                else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "DataView"), new XSharp.__Usual((object)null)))
                {
                    oGrid = (bGrid)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "DataView")), "Grid"));
                }
            }
            else if (symStyle == symFooter)
            {
                if (oFooterView != null && oFooterView.Grid != null)
                {
                    oGrid = oFooterView.Grid;
                }
                else if (oOwner != null && XSharp.__Usual.__InexactNotEquals(XSharp.RT.Functions.IVarGet(oOwner, "FooterView"), new XSharp.__Usual((object)null)))
                {
                    oGrid = (bGrid)XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(XSharp.__Usual.ToObject(XSharp.RT.Functions.IVarGet(oOwner, "FooterView")), "Grid"));
                }
            }

            // calculate the column grid size
            iSize = 0;
            if (oGrid != null)
            {
                // In the extended style (9999), data cells use grid style 1 and captions and
                // footers style 4.
                if (oGrid.Style != 9999) // no extended style
                {
                    iWidth = oGrid.Width;
                }
                else
                {
                    if (symStyle == symCaption)
                    {
                        iWidth = oGrid.GetWidthOfStyle(4);
                    }
                    else if (symStyle == symData)
                    {
                        iWidth = oGrid.GetWidthOfStyle(1);
                    }
                    else if (symStyle == symFooter)
                    {
                        iWidth = oGrid.GetWidthOfStyle(4);
                    }
                }
                // Example for bit 1: line width 1, outer left 2, inner left 3 gives 6. Mode 3 also
                // adds the right side in the same way.
                if ((iMode & 1u) != 0u) // calculate left border
                {
                    iSize += (iWidth + oGrid.OuterSpace.Left + oGrid.InnerSpace.Left);
                }
                if ((iMode & 2u) != 0u) // calculate right border
                {
                    iSize += (iWidth + oGrid.OuterSpace.Right + oGrid.InnerSpace.Right);
                }
            }

            // calculate grid size for the whole group column structure
            if ((iMode & 0x80000000u) != 0u)
            {
                oGColumn = oGroupColumn;
                if (oGColumn != null)
                {
                    oObject = this;
                    // Starting with this column, each level checks whether the child is the
                    // group's open column -1 or -3, which adds the group's left border, or -2,
                    // which adds its right border. It then moves up one level. The recursive
                    // GetGridSize calls pass only bit 1 or 2, so they do not walk the chain again.
                    while (oGColumn != null)
                    {
                        if ((iMode & 256u) != 0u) // include the left grid lines
                        {
                            if (oGColumn.GetOpenColumn(-1) == (object)oObject)
                            {
                                iSize += oGColumn.GetGridSize(symStyle, 1u);
                            }
                            else if (oGColumn.GetOpenColumn(-3) == (object)oObject)
                            {
                                iSize += oGColumn.GetGridSize(symStyle, 1u);
                            }
                        }
                        if ((iMode & 512u) != 0u) // include the right grid lines
                        {
                            if (oGColumn.GetOpenColumn(-2) == (object)oObject)
                            {
                                iSize += oGColumn.GetGridSize(symStyle, 2u);
                            }
                        }
                        oObject = oGColumn;
                        oGColumn = oGColumn.GroupColumn;
                    }
                }
            }

            return iSize;
        }

        /// <summary>
        /// Returns a VO.Range of (min, max). Min comes from WidthMin, else from the owner's
        /// COLUMNWIDTHMIN (default 4), and is never left at 0. Max comes from WidthMax, else from
        /// the owner's COLUMNWIDTHMAX (default 0). A max of 0 means unbounded in AdjustWidth.
        /// </summary>
        public virtual object GetMinMaxWidth(params XSharp.__Usual[] args)
        {
            int i = (int)WidthMin;
            if (i == 0)
            {
                if (oOwner != null)
                {
                    i = (int)XSharp.RT.Functions.Send(new XSharp.__Usual(oOwner), "PropertyGet", symColumnWidthMin, 4);
                }
                // Covers both a missing owner and an owner that stores 0 explicitly; either way
                // the minimum becomes 4.
                if (i == 0)
                {
                    i = 4;
                }
            }
            int x = (int)WidthMax;
            if (x == 0)
            {
                if (oOwner != null)
                {
                    x = (int)XSharp.RT.Functions.Send(new XSharp.__Usual(oOwner), "PropertyGet", symColumnWidthMax, 0);
                }
            }
            return new VO.Range(i, x);
        }

        /// <summary>
        /// Without the high bit, returns the plain column width. With it, and inside a group, it
        /// adds the data-grid lines of enclosing groups by calling GetGridSize with 0x80000300,
        /// which means walk the chain and include left and right lines. Example: width 80 with a
        /// parent left border of 3 gives 83.
        /// </summary>
        public virtual uint GetWidth(uint iMode)
        {
            uint dw = iWidth;
            if ((iMode & 0x80000000u) != 0u)
            {
                if (oGroupColumn != null)
                {
                    dw += (uint)GetGridSize(symData, 0x80000300u);
                }
            }
            return dw;
        }

        /// <summary>
        /// Uses the same 1-based range check as GetContextMenu; an index outside it returns false.
        /// </summary>
        public virtual bool IsContextMenuEnabled(int iContextMenu)
        {
            bool l = false;
            if (!XSharp.RT.Functions.Empty(auContextMenu) && XSharp.RT.Functions.Between(iContextMenu, 1, XSharp.RT.Functions.ALen(auContextMenu)))
            {
                // Column 1 of the row holds the enabled logic. EnableContextMenu stores only
                // logical values there, so the cast reads a bool.
                l = (bool)auContextMenu[iContextMenu - 1, 1];
            }
            return l;
        }

        /// <summary>
        /// Returns false when no property has ever been put, since the bag does not exist yet.
        /// </summary>
        public virtual bool PropertyDelete(XSharp.__Symbol symProperty)
        {
            bool l = false;

            if (onaProperty != null)
            {
                l = onaProperty.Delete(symProperty);
            }

            return l;
        }

        /// <summary>
        /// Returns the bool wrapped in a USUAL; it is false while the bag is still null.
        /// </summary>
        public virtual XSharp.__Usual PropertyExist(XSharp.__Symbol symProperty)
        {
            bool l = false;
            if (onaProperty != null)
            {
                l = onaProperty.Exist(symProperty);
            }
            return l;
        }

        /// <summary>
        /// Arguments are (symbol, default). The default replaces only a NIL result, so a stored
        /// value of 0 or "" is returned as it is rather than the default.
        /// </summary>
        public virtual XSharp.__Usual PropertyGet(params XSharp.__Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            XSharp.__Usual symProperty = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual uDefault = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;

            XSharp.__Usual u = XSharp.__Usual._NIL;

            if (onaProperty != null)
            {
                u = onaProperty.Get(symProperty);
            }

            if (XSharp.RT.Functions.IsNil(u) && !XSharp.RT.Functions.IsNil(uDefault))
            {
                u = uDefault;
            }

            return u;
        }

        /// <summary>
        /// Creates the bag on first use, so the earlier PropertyGet, PropertyExist and
        /// PropertyDelete calls act on an empty store until then. Returns the result of the bag's
        /// Put.
        /// </summary>
        public virtual bool PropertyPut(XSharp.__Symbol symProperty, XSharp.__Usual uProperty)
        {
            bool l;

            if (onaProperty == null)
            {
                onaProperty = new bNameArray();
            }

            l = onaProperty.Put(symProperty, uProperty);

            return l;
        }

        /// <summary>
        /// Only object arguments are stored, in the first row (caption) and third row (footer); NIL
        /// leaves a slot unchanged. A menu that is replaced is overwritten without Destroy being
        /// sent to it. It returns true in every case.
        /// </summary>
        public virtual XSharp.__Usual SetContextMenu(params XSharp.__Usual[] args)
        {
            int nArgs = args != null ? args.Length : 0;
            XSharp.__Usual omnuCaption = nArgs >= 1 ? args[0] : XSharp.__Usual._NIL;
            XSharp.__Usual omnuFooter = nArgs >= 2 ? args[1] : XSharp.__Usual._NIL;

            if (XSharp.RT.Functions.IsObject(omnuCaption))
            {
                auContextMenu[0, 0] = omnuCaption;
            }

            if (XSharp.RT.Functions.IsObject(omnuFooter))
            {
                auContextMenu[2, 0] = omnuFooter;
            }

            return true;
        }

        /// <summary>
        /// Stores the new width. With option bit 2, it first moves each enclosing group column's
        /// width by the same difference, recursively through the group's own SetWidth. No min or
        /// max clamping is done here; AdjustWidth is separate. It returns true in every case.
        /// </summary>
        public virtual bool SetWidth(uint iWidth, uint iOptions)
        {
            uint iGridWidth;
            uint iNewGroupWidth;

            if ((iOptions & 2u) > 0u)
            {
                // Change also the GroupColumn dimension
                if (oGroupColumn != null)
                {
                    // The parameter hides the field, so this.iWidth is the old width. Equal widths
                    // change nothing in the group.
                    if (this.iWidth > iWidth)
                    {
                        // DECREASE WIDTH
                        iGridWidth = this.iWidth - iWidth;
                        // A shrink never takes the group width below 0. Example: old 100, new 60,
                        // group 250 gives 210; with a group of 30, the shrink of 40 sets it to 0.
                        if (iGridWidth < oGroupColumn.Width)
                        {
                            iNewGroupWidth = oGroupColumn.Width - iGridWidth;
                        }
                        else
                        {
                            iNewGroupWidth = 0u;
                        }
                        oGroupColumn.SetWidth(iNewGroupWidth, 2u);
                    }
                    else if (this.iWidth < iWidth)
                    {
                        // INCREASE WIDTH
                        iNewGroupWidth = oGroupColumn.Width + (iWidth - this.iWidth);
                        oGroupColumn.SetWidth(iNewGroupWidth, 2u);
                    }
                }
            }

            // Assigned after the group update, because the difference above is computed from the
            // old value.
            this.iWidth = iWidth;

            return true;
        }
    }
}
