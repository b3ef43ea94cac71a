/*
 * Holds the state and the public property surface of a grid-style browser control built on
 * VO.CustomControl. Option switches live as bits in iFlags, and the command owner's handler
 * methods are recorded as bits in iCallbackMethods. Most getters expose a field directly. Setters
 * for layout and style values trigger AdjustCaptionHeight, Recalculate or Redraw, so a change
 * shows up at once. The AutoEdit and CurrentColumn setters can go on to open a cell editor through
 * Edit, and they set lInProcess while that call runs.
 */
using System;

using XSharp;

namespace solreTor.bBrowser
{
    /// <summary>
    /// The bBrowser class.
    /// </summary>
    public unsafe partial class bBrowser : VO.CustomControl
    {
        /// <summary>
        /// Option bits stored in iFlags. Each value is a distinct power of two, so the setters
        /// below turn one on with |= and clear it with ~flag &amp; iFlags without touching the
        /// other bits.
        /// </summary>
        private const uint FlagAutoTitleHeight = 8u;
        private const uint FlagAutoCaptionHeight = 16u;
        private const uint FlagAutoFooterHeight = 32u;
        private const uint FlagAutoAppend = 2048u;
        private const uint FlagEditable = 8192u;

        /// <summary>
        /// Callback bits stored in iCallbackMethods, one per handler method the CommandOwner may
        /// define. Each value is a distinct power of two, which is why adding them with += in the
        /// CommandOwner setter gives the same result as a bitwise OR.
        /// </summary>
        private const uint CallbackCellSelect = 1u;
        private const uint CallbackCellClick = 2u;
        private const uint CallbackCellDoubleClick = 4u;
        private const uint CallbackCellEdit = 8u;
        private const uint CallbackCellToolTip = 16u;
        private const uint CallbackColumnMove = 32u;
        private const uint CallbackColumnResize = 64u;
        private const uint CallbackRowResize = 128u;
        private const uint CallbackCaptionClick = 256u;
        private const uint CallbackCaptionDoubleClick = 512u;
        private const uint CallbackFooterClick = 1024u;
        private const uint CallbackFooterDoubleClick = 2048u;
        private const uint CallbackDrawValue = 4096u;
        private const uint CallbackControlFocusChange = 8192u;
        private const uint CallbackRecordAppend = 16384u;
        private const uint CallbackCellDragDrop = 32768u;
        private const uint CallbackRowSelect = 65536u;
        private const uint CallbackSelectorClick = 131072u;
        private const uint CallbackSelectorDoubleClick = 262144u;
        private const uint CallbackRecordGroupClick = 524288u;
        private const uint CallbackRecordGroupDoubleClick = 1048576u;
        private const uint CallbackRecordGroupItemOpen = 2097152u;
        private const uint CallbackRecordGroupItemClose = 4194304u;
        private const uint CallbackCellDragSelect = 8388608u;
        private const uint CallbackCellGroupMove = 16777216u;
        private const uint CallbackCellGroupResize = 33554432u;
        private const uint CallbackCellGroupClick = 67108864u;
        private const uint CallbackCellGroupDoubleClick = 134217728u;

        /// <summary>
        /// First argument values passed to SelectionChange. CurrentMode passes SelectionChangeAll
        /// only when the mode is NONE, and SelectionChangeCurrent in every other case, including
        /// from the CurrentColumn setter.
        /// </summary>
        private const uint SelectionChangeAll = 1u;
        private const uint SelectionChangeCurrent = 5u;

        /// <summary>
        /// Bit tested in DragDropMode. When it is set, the window is registered to accept dropped
        /// files through DragAcceptFiles.
        /// </summary>
        private const uint DragDropDrop = 2u;

        /// <summary>
        /// Highest bit (2^31), passed to IsCellEditable by the AutoEdit and CurrentColumn setters
        /// before they start an automatic edit.
        /// </summary>
        private const uint EditableCheckFlags = 2147483648u;

        /// <summary>
        /// Timer id used for both KillTimer and SetTimer in AutoRefreshTime. Because the id is the
        /// same, a new interval replaces the running timer instead of starting a second one.
        /// </summary>
        private const uint RefreshTimerId = 64188u;

        /// <summary>
        /// Symbols created once and compared with == against symbol-valued properties such as
        /// AutoEdit and CurrentMode.
        /// </summary>
        private static readonly __Symbol SymPermanent = new __Symbol("PERMANENT");
        private static readonly __Symbol SymCaption = new __Symbol("CAPTION");
        private static readonly __Symbol SymData = new __Symbol("DATA");
        private static readonly __Symbol SymCurrent = new __Symbol("CURRENT");
        private static readonly __Symbol SymFirst = new __Symbol("FIRST");
        private static readonly __Symbol SymFirstCell = new __Symbol("FIRSTCELL");
        private static readonly __Symbol SymNone = new __Symbol("NONE");

        protected int iOSVersionID;
        protected uint iLanguageID;
        /// <summary>
        /// Bit set built from the Flag* constants and read by AutoAppend, AutoCaptionHeight,
        /// AutoFooterHeight, AutoTitleHeight and Editable.
        /// </summary>
        protected uint iFlags;

        protected bKeyCommandList oKeyCommand;

        protected bFocusStyle oFocusView;
        protected bViewStyle oSelectorView;
        protected bViewStyle oCaptionView;
        protected bViewStyle oDataView;
        protected bViewStyle oFooterView;
        protected bViewStyle oTitleView;
        protected bViewStyle oInfoView;
        protected bViewStyle oRecordGroupView;
        protected bViewStyle oWallpaperView;
        protected object oWallpaper;

        protected __Usual uTitle;
        protected int iTitleHeight;
        protected VO._winRECT srcTitleArea;
        protected bool lInAdjustTitleHeight;

        protected __Array auInfo;
        protected int iInfoVisible;
        protected VO._winRECT srcInfoArea;

        protected VO._winRECT srcRecordGroupArea;
        protected __Array aiRecordGroupLevel;
        protected int iRecordGroupWidth;
        protected bRecordGroupItem orgiBottom;

        protected bRecordGroup oRecordGroup;

        protected bCellGroupList oCellGroup;
        protected bCellGroupItemStyle oSelectedCellGroupStyle;

        protected bGridConditionList oGridCondition;
        protected bFontConditionList oFontCondition;

        protected bColorConditionList oColorCondition;
        protected bEditConditionList oEditCondition;
        protected VO.Color oDisabledForeground;
        protected VO.Brush oDisabledBackground;
        protected VO.Color oDeletedForeground;

        protected VO.Color oCurrentForeground;
        protected VO.Brush oCurrentBackground;
        protected VO.Color oCurrentRowForeground;
        protected VO.Brush oCurrentRowBackground;
        protected VO.Color oInactiveCurrentRowForeground;
        protected VO.Brush oInactiveCurrentRowBackground;
        protected VO.Color oSelectedForeground;
        protected VO.Brush oSelectedBackground;
        protected VO.Color oInactiveSelectedForeground;
        protected VO.Brush oInactiveSelectedBackground;


        protected __Array auColumnBand;
        protected int iColumnBandCount;

        protected int iCaptionHeight;
        protected bool lInAdjustCaptionHeight;
        protected VO._winRECT srcCaptionArea;

        protected VO._winRECT srcDataArea;
        protected VO._winRECT srcFreezeData;
        protected VO._winRECT srcDynamicData;
        protected VO._winRECT srcFooterArea;

        protected int iFooterHeight;
        protected bool lInAdjustFooterHeight;

        protected VO._winRECT srcSelectorArea;
        protected int iSelectorWidth;
        protected bColorConditionList oSelectorColorCondition;

        protected void* hScrollbarHorizontal;
        protected __Symbol symScrollbarHorizontalMode;

        protected void* hScrollbarVertical;
        protected __Symbol symScrollbarVerticalMode;

        protected int iRecordsPerRangeStepH;
        protected int iRecordsPerRangeStepV;

        protected __Symbol symServerType;
        protected __Usual uServerAutoClose;

        protected int iSuspendNotification;

        protected __Usual uTopRecNo;
        protected __Usual uTopRowNo;
        protected __Usual uBottomRecNo;
        protected __Usual uBottomRowNo;
        protected __Usual uEoFRecNo;
        /// <summary>
        /// Record count. __RowCount combines uRowCount with the record group header count.
        /// </summary>
        protected __Usual uRecCount;
        protected __Usual uRowCount;
        protected __Symbol symRowMode;
        protected __Symbol symRowCountMode;

        protected __Array auRecord;
        protected __Array auData;
        protected __Array auFreeze;

        protected __Array aoColumn;
        protected int iColumnCount;

        protected __Array aoColumnOpen;
        protected int iColumnOpenCount;

        protected __Array aoColumnVariableHeight;
        protected int iColumnVariableHeightCount;

        protected bHighlightStyle oColumnHighlightStyle;

        protected int iFreeze;
        protected int iFirstColumnOffset;
        protected int iFirstColumn;
        protected int iLastColumn;
        protected __Usual uFirstRow;
        protected __Usual uLastRow;

        protected int iRowVisible;
        protected int iRowHeight;
        protected int iRowHeightMax;

        protected __Array aiRowHeight;
        protected uint iRowHeightCount;

        protected __Usual uFirstRecNo;
        protected bool lNoMoreData;
        protected __Usual uCurrentRecNo;
        protected __Usual uCurrentRow;
        protected int iCurrentColumn;

        protected bRecordGroupItem orgiCurrentHeader;

        protected __Symbol symViewLogicAs;

        protected __Array aoBrush;
        protected __Array aoColor;
        protected __Array aoSelectorBackground;
        protected __Array aoSelectorForeground;

        protected object oCommandOwner;
        /// <summary>
        /// Rebuilt from zero each time CommandOwner is assigned. It holds one Callback* bit per
        /// handler method found on the owner.
        /// </summary>
        protected uint iCallbackMethods;
        protected __Symbol symFieldChangeMode;
        protected bool lFieldChanged;

        /// <summary>
        /// Either a logical or a symbol. The AutoEdit setter derives iEditStartFlags and
        /// iEditCloseFlags from this value.
        /// </summary>
        protected __Usual uAutoEdit;
        protected uint iEditStartFlags;
        protected uint iEditCloseFlags;

        protected bool lInEdit;
        protected bCellEditSpec oEditSpec;
        protected uint iRefreshTime;

        protected __Symbol symCurrentMode;
        protected __Symbol symSelectMode;

        protected __Array aiSelect;
        protected int iSelectCount;
        protected bCell oSelectBlockFrom;
        protected bCell oSelectBlockTo;
        protected bCell oSelectCell;
        protected int iSelectQueryBlock;
        protected __Usual uSelectQueryRecNo;
        protected int iSelectQueryColumn;
        protected __Usual uSelectQueryNextRecNo;
        protected bool lSelectQueryCondition;

        protected bNameArray onaProperty;

        protected bool lInScroll;
        protected bool lInRecalculate;
        protected bool lInFillBuffer;
        protected bool lInResizeBuffer;
        /// <summary>
        /// Set to true around the automatic Edit calls in AutoEdit and CurrentColumn, and then
        /// restored to its previous value. The AutoEdit setter does not start an edit while this is
        /// true.
        /// </summary>
        protected bool lInProcess;
        protected uint iProcessFlags;
        protected uint iProcessState;
        protected int iSequenceOpen;
        protected uint iSequenceSelectArea;

        protected __Array auContextMenu;
        protected uint iContextMenuMode;
        protected object oContextMenuVisible;
        protected bool lContextMenuVisible;

        protected __Symbol symTabKeyMode;

        protected __Usual uAutoSkip;
        protected __Usual uAutoWidthColumn;
        protected bool lInAdjustAutoWidthColumn;

        protected VO.Font ofntGraphic;

        protected uint iDragDropMode;
        protected bool lDragEnabled;
        protected bool lInDrag;
        protected void* hDragData;

        protected __Symbol symToolTipMode;
        protected VO.Point oToolTipPos;
        protected bCell oToolTipCell;
        protected bBrowserColumn oToolTipColumn;
        protected bRecordGroupLevel orglToolTipLevel;
        protected __Symbol symToolTipArea;

        protected bBrowserCollection oCollection;
        protected object oRTFInterface;

        protected bool lThemeSupported;
        protected bool lThemeEnabled;
        protected uint iThemeParts;
        protected __Array auTheme;//Values of parts of theme as logics

        protected uint iAlphaBlendRatio;

        protected uint iMouseClickStart;

        protected __Usual uFilter;

        protected VO._winRECT srcTouchedArea;

        protected bImageCache oImageCache;

        /// <summary>
        /// Number of displayed rows. When record grouping is active, each group header counts as a
        /// row. Example: uRowCount 20 with 3 group headers returns 23. With no oRecordGroup,
        /// uRowCount is returned unchanged.
        /// </summary>
        public virtual __Usual __RowCount
        {
            get
            {
                __Usual uRowCount_ = this.uRowCount;

                if (this.oRecordGroup != null)
                {
                    uRowCount_ += (__Usual)this.oRecordGroup.GroupHeaderCount;
                }

                return uRowCount_;
            }
        }

        public virtual uint AlphaBlendRatio
        {
            get { return this.iAlphaBlendRatio; }
            set { this.iAlphaBlendRatio = value; }
        }

        /// <summary>
        /// Sets or clears only the FlagAutoAppend bit in iFlags. Nothing is recalculated or redrawn
        /// here.
        /// </summary>
        public virtual bool AutoAppend
        {
            get { return (this.iFlags & FlagAutoAppend) != 0u; }
            set
            {
                if (value)
                {
                    this.iFlags |= FlagAutoAppend;
                }
                else
                {
                    this.iFlags = ~FlagAutoAppend & this.iFlags;
                }
            }
        }

        /// <summary>
        /// Turning the option on adjusts the caption height at once, but only when at least one
        /// column is open. With no open columns the adjustment waits until columns exist. Turning
        /// it off only clears the bit and leaves iCaptionHeight at its current value.
        /// </summary>
        public virtual bool AutoCaptionHeight
        {
            get { return (this.iFlags & FlagAutoCaptionHeight) != 0u; }
            set
            {
                if (value)
                {
                    this.iFlags |= FlagAutoCaptionHeight;

                    if (this.iColumnOpenCount > 0)
                    {
                        this.AdjustCaptionHeight();
                    }
                }
                else
                {
                    this.iFlags = ~FlagAutoCaptionHeight & this.iFlags;
                }
            }
        }

        public virtual __Usual AutoClose
        {
            get { return this.uServerAutoClose; }
            set { this.uServerAutoClose = value; }
        }

        /// <summary>
        /// Stores the auto-edit mode and derives the edit start and close flag sets from it. If the
        /// control is idle and focused, it may also start editing the current cell right away.
        /// </summary>
        public virtual __Usual AutoEdit
        {
            get { return this.uAutoEdit; }
            set
            {
                this.uAutoEdit = value;

                // A logical true, or the symbol PERMANENT, also switches uAutoSkip on. Setting
                // AutoEdit back to false does not switch uAutoSkip off again.
                if ((XSharp.RT.Functions.IsLogic(this.uAutoEdit) && (bool)this.uAutoEdit)
                    || (XSharp.RT.Functions.IsSymbol(this.uAutoEdit) && (__Symbol)this.uAutoEdit == SymPermanent))
                {
                    this.uAutoSkip = true;
                }

                // Reduces uAutoEdit to a symbol before mapping it to flags. An empty value (NIL or
                // false) gives the default symbol, true gives PERMANENT, and a symbol passes
                // through unchanged. Any other type falls through to the default symbol.
                __Symbol symFlags_ = default(__Symbol);

                if (XSharp.RT.Functions.Empty(this.uAutoEdit))
                {
                    symFlags_ = default(__Symbol);
                }
                else if (XSharp.RT.Functions.IsLogic(this.uAutoEdit) && (bool)this.uAutoEdit)
                {
                    symFlags_ = SymPermanent;
                }
                else if (XSharp.RT.Functions.IsSymbol(this.uAutoEdit))
                {
                    symFlags_ = (__Symbol)this.uAutoEdit;
                }

                // Both flag sets are recomputed on every assignment, so values set earlier through
                // EditStartFlags or EditCloseFlags are overwritten here.
                this.iEditStartFlags = welveDor.Functions.bGetESFFromAutoEdit(symFlags_);
                this.iEditCloseFlags = welveDor.Functions.bGetECFFromAutoEdit(symFlags_);

                // The immediate edit is skipped when lInProcess is already set. Edit runs with
                // that flag raised, so a nested assignment of AutoEdit made during the edit cannot
                // start a second edit.
                if (!this.lInProcess)
                {
                    if (!this.InEdit())
                    {
                        // Compares the window that has keyboard focus with this control's own
                        // handle. The immediate edit starts only when the browser window itself
                        // holds the focus.
                        if ((IntPtr)VOWin32APILibrary.Functions.GetFocus() == (IntPtr)((VO.Control)this).Handle())
                        {
                            if (this.Editable)
                            {
                                if ((bool)this.IsCellEditable(this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo, EditableCheckFlags, false))
                                {
                                    // Saves the previous lInProcess value and restores it
                                    // afterwards. Restoring instead of writing false keeps any
                                    // outer processing state intact once Edit returns.
                                    bool lInProcess = this.lInProcess;
                                    this.lInProcess = true;
                                    this.Edit();
                                    this.lInProcess = lInProcess;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like AutoCaptionHeight. The footer height is adjusted at once only when columns
        /// are open, and clearing the bit leaves iFooterHeight as it is.
        /// </summary>
        public virtual bool AutoFooterHeight
        {
            get { return (this.iFlags & FlagAutoFooterHeight) != 0u; }
            set
            {
                if (value)
                {
                    this.iFlags |= FlagAutoFooterHeight;

                    if (this.iColumnOpenCount > 0)
                    {
                        this.AdjustFooterHeight();
                    }
                }
                else
                {
                    this.iFlags = ~FlagAutoFooterHeight & this.iFlags;
                }
            }
        }

        /// <summary>
        /// Interval passed to SetTimer in milliseconds. Zero stops periodic refresh, because the
        /// timer is killed first and is only restarted for a non-zero value.
        /// </summary>
        public virtual uint AutoRefreshTime
        {
            get { return this.iRefreshTime; }
            set
            {
                this.iRefreshTime = value;

                VOWin32APILibrary.Functions.KillTimer(((VO.Control)this).Handle(), RefreshTimerId);

                if (this.iRefreshTime != 0u)
                {
                    // With a null timer procedure, Windows posts WM_TIMER messages with
                    // RefreshTimerId to this control's window.
                    VOWin32APILibrary.Functions.SetTimer(((VO.Control)this).Handle(), RefreshTimerId, this.iRefreshTime, null);
                }
            }
        }

        public virtual __Usual AutoSkip
        {
            get { return this.uAutoSkip; }
            set { this.uAutoSkip = value; }
        }

        /// <summary>
        /// Turning the option on adjusts the title height at once only when a title has been set
        /// (uTitle is not NIL). Clearing the bit keeps iTitleHeight unchanged.
        /// </summary>
        public virtual bool AutoTitleHeight
        {
            get { return (this.iFlags & FlagAutoTitleHeight) != 0u; }
            set
            {
                if (value)
                {
                    this.iFlags |= FlagAutoTitleHeight;

                    if (!XSharp.RT.Functions.IsNil(this.uTitle))
                    {
                        this.AdjustTitleHeight();
                    }
                }
                else
                {
                    this.iFlags = ~FlagAutoTitleHeight & this.iFlags;
                }
            }
        }

        /// <summary>
        /// A non-empty value triggers AdjustAutoWidthColumn(true, true) right away. An empty value
        /// is only stored and resizes nothing.
        /// </summary>
        public virtual __Usual AutoWidthColumn
        {
            get { return this.uAutoWidthColumn; }
            set
            {
                this.uAutoWidthColumn = value;
                if (!XSharp.RT.Functions.Empty(this.uAutoWidthColumn))
                {
                    this.AdjustAutoWidthColumn(true, true);
                }
            }
        }

        /// <summary>
        /// Converts the caption RECT into a BoundingBox made of a top-left point and a width/height
        /// dimension. Example: left 0, top 20, right 300, bottom 40 gives point (0,20) and size
        /// (300,20). A new object is built on every call.
        /// </summary>
        public virtual object CaptionArea
        {
            get
            {
                return new VO.BoundingBox(new __Usual((object)new VO.Point(this.srcCaptionArea.left, this.srcCaptionArea.top)),
                                          new __Usual((object)new VO.Dimension(this.srcCaptionArea.right - this.srcCaptionArea.left, this.srcCaptionArea.bottom - this.srcCaptionArea.top)));
            }
        }

        /// <summary>
        /// Every assignment calls Recalculate, even when the value is unchanged.
        /// </summary>
        public virtual int CaptionHeight
        {
            get { return this.iCaptionHeight; }
            set
            {
                this.iCaptionHeight = value;
                this.Recalculate();
            }
        }

        public virtual bViewStyle CaptionView
        {
            get { return this.oCaptionView; }
            set
            {
                this.oCaptionView = value;
                this.Redraw(SymCaption);
            }
        }

        /// <summary>
        /// Created on first access with a BlockSize of 100, so this getter always returns a list.
        /// </summary>
        public virtual bCellGroupList CellGroup
        {
            get
            {
                if (this.oCellGroup == null)
                {
                    this.oCellGroup = new bCellGroupList();
                    this.oCellGroup.BlockSize = 100;
                }

                return this.oCellGroup;
            }
        }

        public virtual bBrowserCollection Collection
        {
            get { return this.oCollection; }
            set { this.oCollection = value; }
        }

        /// <summary>
        /// Created on first access, so callers can add conditions without checking for null first.
        /// </summary>
        public virtual object ColorCondition
        {
            get
            {
                if (this.oColorCondition == null)
                {
                    this.oColorCondition = new bColorConditionList();
                }

                return this.oColorCondition;
            }
        }

        public virtual int ColumnCount
        {
            get { return this.iColumnCount; }
        }

        public virtual bHighlightStyle ColumnHighlightStyle
        {
            get { return this.oColumnHighlightStyle; }
            set
            {
                this.oColumnHighlightStyle = value;
                this.Redraw();
            }
        }

        /// <summary>
        /// Wraps the aoColumn array in a __Usual. Use ColumnCount for the number of columns.
        /// </summary>
        public virtual __Usual ColumnList
        {
            get { return this.aoColumn; }
        }

        public virtual int ColumnOpenCount
        {
            get { return this.iColumnOpenCount; }
        }

        public virtual __Usual ColumnOpenList
        {
            get { return this.aoColumnOpen; }
        }

        public virtual int ColumnVariableHeightCount
        {
            get { return this.iColumnVariableHeightCount; }
        }

        public virtual __Usual ColumnVariableHeightList
        {
            get { return this.aoColumnVariableHeight; }
        }

        /// <summary>
        /// Assigning an owner resets iCallbackMethods to zero and then probes the owner by method
        /// name with IsMethod. Each method found adds its Callback* bit, so reassigning the owner
        /// replaces the previous set completely. Example: an owner with only CellClick and
        /// FooterClick yields 2 + 1024 = 1026. The checks can run in any order because the bits do
        /// not overlap.
        /// </summary>
        public virtual object CommandOwner
        {
            get { return this.oCommandOwner; }
            set
            {
                this.oCommandOwner = value;

                this.iCallbackMethods = 0u;

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellSelect"))
                {
                    this.iCallbackMethods += CallbackCellSelect;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellClick"))
                {
                    this.iCallbackMethods += CallbackCellClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellDoubleClick"))
                {
                    this.iCallbackMethods += CallbackCellDoubleClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellEdit"))
                {
                    this.iCallbackMethods += CallbackCellEdit;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellToolTip"))
                {
                    this.iCallbackMethods += CallbackCellToolTip;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "ColumnMove"))
                {
                    this.iCallbackMethods += CallbackColumnMove;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "ColumnResize"))
                {
                    this.iCallbackMethods += CallbackColumnResize;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RowResize"))
                {
                    this.iCallbackMethods += CallbackRowResize;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RowSelect"))
                {
                    this.iCallbackMethods += CallbackRowSelect;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CaptionClick"))
                {
                    this.iCallbackMethods += CallbackCaptionClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CaptionDoubleClick"))
                {
                    this.iCallbackMethods += CallbackCaptionDoubleClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "FooterClick"))
                {
                    this.iCallbackMethods += CallbackFooterClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "FooterDoubleClick"))
                {
                    this.iCallbackMethods += CallbackFooterDoubleClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "SelectorClick"))
                {
                    this.iCallbackMethods += CallbackSelectorClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "SelectorDoubleClick"))
                {
                    this.iCallbackMethods += CallbackSelectorDoubleClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "DrawValue"))
                {
                    this.iCallbackMethods += CallbackDrawValue;
                }

                // ControlFocusChange is recorded only when the owner has the method and is also an
                // instance of SplitWindow. Any other owner type is never called for this event.
                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "ControlFocusChange"))
                {
                    if (XSharp.RT.Functions.IsInstanceOf(this.oCommandOwner, "SplitWindow"))
                    {
                        this.iCallbackMethods += CallbackControlFocusChange;
                    }
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RecordAppend"))
                {
                    this.iCallbackMethods += CallbackRecordAppend;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellDragDrop"))
                {
                    this.iCallbackMethods += CallbackCellDragDrop;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RecordGroupClick"))
                {
                    this.iCallbackMethods += CallbackRecordGroupClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RecordGroupDoubleClick"))
                {
                    this.iCallbackMethods += CallbackRecordGroupDoubleClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RecordGroupItemClose"))
                {
                    this.iCallbackMethods += CallbackRecordGroupItemClose;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "RecordGroupItemOpen"))
                {
                    this.iCallbackMethods += CallbackRecordGroupItemOpen;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellDragSelect"))
                {
                    this.iCallbackMethods += CallbackCellDragSelect;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellGroupMove"))
                {
                    this.iCallbackMethods += CallbackCellGroupMove;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellGroupResize"))
                {
                    this.iCallbackMethods += CallbackCellGroupResize;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellGroupClick"))
                {
                    this.iCallbackMethods += CallbackCellGroupClick;
                }

                if (XSharp.RT.Functions.IsMethod(this.oCommandOwner, "CellGroupDoubleClick"))
                {
                    this.iCallbackMethods += CallbackCellGroupDoubleClick;
                }
            }
        }

        public virtual uint ContextMenuMode
        {
            get { return this.iContextMenuMode; }
            set { this.iContextMenuMode = value; }
        }

        public virtual VO.Brush CurrentBackground
        {
            get { return this.oCurrentBackground; }
            set { this.oCurrentBackground = value; }
        }

        /// <summary>
        /// Nothing happens unless SetCurrentColumn accepts the value. When it does, the selection
        /// state and CellSelect are updated, and an edit may start. Edit starts only if no edit is
        /// open, the control has focus, Editable is on and the new current cell passes
        /// IsCellEditable. Unlike the AutoEdit setter, this path does not check lInProcess first.
        /// </summary>
        public virtual int CurrentColumn
        {
            get { return this.iCurrentColumn; }
            set
            {
                if ((bool)this.SetCurrentColumn(value))
                {
                    this.SelectionChange(SelectionChangeCurrent, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);

                    this.CellSelect();

                    if (!this.InEdit()
                        && (IntPtr)VOWin32APILibrary.Functions.GetFocus() == (IntPtr)((VO.Control)this).Handle()
                        && this.Editable
                        && (bool)this.IsCellEditable(this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo, EditableCheckFlags, false))
                    {
                        bool lInProcess = this.lInProcess;
                        this.lInProcess = true;
                        this.Edit();
                        this.lInProcess = lInProcess;
                    }
                }
            }
        }

        public virtual VO.Color CurrentForeground
        {
            get { return this.oCurrentForeground; }
            set { this.oCurrentForeground = value; }
        }

        /// <summary>
        /// FIRSTCELL also moves the current column to the first selectable column found by
        /// GetNewSelectableColumn. NONE reports the change with SelectionChangeAll, and every other
        /// mode uses SelectionChangeCurrent. The current cell area is redrawn last.
        /// </summary>
        public virtual __Symbol CurrentMode
        {
            get { return this.symCurrentMode; }
            set
            {
                this.symCurrentMode = value;

                if (this.symCurrentMode == SymFirstCell)
                {
                    this.iCurrentColumn = (int)this.GetNewSelectableColumn(SymFirst);
                }

                if (this.symCurrentMode == SymNone)
                {
                    this.SelectionChange(SelectionChangeAll, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);
                }
                else
                {
                    this.SelectionChange(SelectionChangeCurrent, this.iCurrentColumn, this.uCurrentRow, this.uCurrentRecNo);
                }

                this.Redraw(SymCurrent);
            }
        }

        public virtual __Usual CurrentRecNo
        {
            get { return this.uCurrentRecNo; }
        }

        public virtual __Usual CurrentRow
        {
            get { return this.uCurrentRow; }
        }

        public virtual VO.Brush CurrentRowBackground
        {
            get { return this.oCurrentRowBackground; }
            set { this.oCurrentRowBackground = value; }
        }


        public virtual VO.Color CurrentRowForeground
        {
            get { return this.oCurrentRowForeground; }
            set { this.oCurrentRowForeground = value; }
        }


        /// <summary>
        /// Same RECT-to-BoundingBox conversion as CaptionArea, applied to the whole data area.
        /// </summary>
        public virtual object DataArea
        {
            get
            {
                return new VO.BoundingBox(new __Usual((object)new VO.Point(this.srcDataArea.left, this.srcDataArea.top)),
                                          new __Usual((object)new VO.Dimension(this.srcDataArea.right - this.srcDataArea.left, this.srcDataArea.bottom - this.srcDataArea.top)));
            }
        }

        /// <summary>
        /// The getter returns the data view's font, or a NIL-wrapped null when no data view exists.
        /// The setter passes the value to Font with true as the second argument.
        /// </summary>
        public virtual __Usual DataFont
        {
            get
            {
                VO.Font oFnt = null;

                if (this.oDataView != null)
                {
                    oFnt = this.oDataView.Font;
                }

                return new __Usual((object)oFnt);
            }
            set
            {
                this.Font(value, true);
            }
        }

        public virtual bViewStyle DataView
        {
            get { return this.oDataView; }
            set
            {
                this.oDataView = value;
                this.Redraw(SymData);
            }
        }

        public virtual VO.Color DeletedForeground
        {
            get { return this.oDeletedForeground; }
            set { this.oDeletedForeground = value; }
        }

        public virtual VO.Brush DisabledBackground
        {
            get { return this.oDisabledBackground; }
            set { this.oDisabledBackground = value; }
        }

        public virtual VO.Color DisabledForeground
        {
            get { return this.oDisabledForeground; }
            set { this.oDisabledForeground = value; }
        }

        /// <summary>
        /// Only the DragDropDrop bit affects window registration. The other bits of the mode are
        /// just stored for later use.
        /// </summary>
        public virtual uint DragDropMode
        {
            get { return this.iDragDropMode; }
            set
            {
                this.iDragDropMode = value;

                if ((this.iDragDropMode & DragDropDrop) != 0u)
                {
                    VOGUIClasses.Functions.DragAcceptFiles(((VO.Control)this).Handle(), true);
                }
                else
                {
                    VOGUIClasses.Functions.DragAcceptFiles(((VO.Control)this).Handle(), false);
                }
            }
        }

        /// <summary>
        /// Same RECT-to-BoundingBox conversion as CaptionArea, applied to srcDynamicData.
        /// </summary>
        public virtual object DynamicDataArea
        {
            get
            {
                return new VO.BoundingBox(new __Usual((object)new VO.Point(this.srcDynamicData.left, this.srcDynamicData.top)),
                                          new __Usual((object)new VO.Dimension(this.srcDynamicData.right - this.srcDynamicData.left, this.srcDynamicData.bottom - this.srcDynamicData.top)));
            }
        }

        /// <summary>
        /// Only sets or clears FlagEditable. An editor that is already open stays open. The flag is
        /// checked again by the AutoEdit and CurrentColumn setters before they start an edit.
        /// </summary>
        public virtual bool Editable
        {
            get { return (this.iFlags & FlagEditable) != 0u; }
            set
            {
                if (value)
                {
                    this.iFlags |= FlagEditable;
                }
                else
                {
                    this.iFlags = ~FlagEditable & this.iFlags;
                }
            }
        }

        /// <summary>
        /// Returns null when no edit specification exists. Otherwise it returns the cell held by
        /// oEditSpec.
        /// </summary>
        public virtual object EditCell
        {
            get
            {
                bCell oCell = null;

                if (this.oEditSpec != null)
                {
                    oCell = this.oEditSpec.EditCell;
                }

                return oCell;
            }
        }

        public virtual uint EditCloseFlags
        {
            get { return this.iEditCloseFlags; }
            set { this.iEditCloseFlags = value; }
        }

        /// <summary>
        /// Created on first access, just like ColorCondition.
        /// </summary>
        public virtual object EditCondition
        {
            get
            {
                if (this.oEditCondition == null)
                {
                    this.oEditCondition = new bEditConditionList();
                }

                return this.oEditCondition;
            }
        }

        /// <summary>
        /// Returns the edit object held by oEditSpec, or null when there is no edit specification.
        /// </summary>
        public virtual object EditControl
        {
            get
            {
                object oEdit = null;

                if (this.oEditSpec != null)
                {
                    oEdit = this.oEditSpec.Edit;
                }

                return oEdit;
            }
        }

        public virtual uint EditStartFlags
        {
            get { return this.iEditStartFlags; }
            set { this.iEditStartFlags = value; }
        }

        public virtual __Usual EoFRecNo
        {
            get { return this.uEoFRecNo; }
        }

        public virtual __Symbol FieldChangeMode
        {
            get { return this.symFieldChangeMode; }
            set { this.symFieldChangeMode = value; }
        }

        /// <summary>
        /// Reads uTopRecNo, not the separate uFirstRecNo field.
        /// </summary>
        public virtual __Usual FirstRecNo
        {
            get { return this.uTopRecNo; }
        }

        /// <summary>
        /// Index of the leftmost column currently shown. FirstVisibleColumnOffset returns the
        /// companion offset value, iFirstColumnOffset.
        /// </summary>
        public virtual int FirstVisibleColumn
        {
            get { return this.iFirstColumn; }
        }

        public virtual int FirstVisibleColumnOffset
        {
            get { return this.iFirstColumnOffset; }
        }
    }
}
