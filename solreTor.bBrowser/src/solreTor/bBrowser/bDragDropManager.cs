/*
 * Keeps a list of drag-and-drop clients and hooks an event handler onto each client's window. When
 * one of four message numbers arrives, it reads clipboard data in the format named by the
 * message's WParam and wraps it in a bCellDragEvent. That event goes to the client's command owner
 * through its CellDragDrop method, and the logic that method returns decides the message's result.
 * RegisterClient must run before any events are routed; UnregisterClient undoes it, and the
 * finalizer unregisters every remaining client. bCellDragEvent parses the dropped memory block
 * into rows of expression/value pairs, and the remaining event classes expose their fields as
 * properties.
 */
using System;
using XSharp;
using XSharp.Internal;
using VO;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using Win32 = VOWin32APILibrary.Functions;
using GUI = VOGUIClasses.Functions;

namespace solreTor.bBrowser
{
    public class bDragDropManager {

            /// <summary>
            /// Registered bDragDropClient objects, addressed 1-based (Get(1) through Get(Count));
            /// GetPos returning 0 means the client is not in the list.
            /// </summary>
            protected bItemList oClientList ;

	/// <summary>
	/// 273 is the Win32 WM_COMMAND number; the drag event is dressed as a command message whose
	/// wParam packs a control ID in the low word and CTLCODE_BROWSE in the high word.
	/// </summary>
	private const int WM_COMMAND = 273;
	private const ushort CTLCODE_BROWSE = 61454;

	[ClipperCallingConvention(new string[] { })]
	public bDragDropManager( params __Usual[] aArgs ) {
		// The list starts empty, so GetClientFromWindow finds nothing until RegisterClient adds a
		// client.
		this.oClientList = new bItemList( Array.Empty<__Usual>() ) ;
		return;
	}

	/// <summary>
	/// Walks from the last entry to the first because UnregisterClient deletes by position; going
	/// upward would shift later entries down and skip every other client. The list is then set to
	/// null, so a second run takes the null branch and does nothing.
	/// </summary>
	~bDragDropManager( ) {
        int 	iClient ;
		if (!RT.Empty( __Usual.FromObject((this.oClientList)) ))
		{
			iClient = this.oClientList.Count;
			while (iClient >= 1)
			{
				this.UnregisterClient( (bDragDropClient)this.oClientList.Get(iClient) );
				iClient = (iClient - 1);
			}
			this.oClientList = null;
		}
		return;
    }

	/// <summary>
	/// Builds the event and asks the command owner to handle it; the result stays true unless the
	/// owner's CellDragDrop returns a logic value, so a NIL or numeric return counts as accepted.
	/// </summary>
	public unsafe virtual bool CellDragDrop( bDragDropClient oClient, uint iMode, void* hDragOwner, void* hDragData ) {
		bool lRetVal	 = true;
        bCellDragEvent 	oDragEvent ;
        __Usual 	ualuRetVal ;
		// For a control, the low word of wParam is its ControlID, e.g. ControlID 100 gives
		// MAKEWPARAM(100, 61454); any other window gets 0 in the low word.
		if (RT.IsInstanceOf( oClient.Window, "CONTROL" ))
		{
			// The order here must match bCellDragEvent's constructor, which reads mode, owner and
			// data from slots 5, 6 and 7; slot 4 is the NIL window-object slot.
			oDragEvent = new bCellDragEvent( new __Usual[] { RT.__InternalSend( __Usual.FromObject(oClient.CommandOwner), "Handle", new __Usual[0] ),
										  (__Usual)WM_COMMAND,
										  (__Usual)Win32.MAKEWPARAM( (ushort)RT.IVarGet( oClient.Window, "ControlID" ),
													 CTLCODE_BROWSE ),
										  (__Usual)(int)RT.__InternalSend( __Usual.FromObject(oClient.Window), "Handle", new __Usual[0] ),
										  __Usual._NIL,
										  (__Usual)iMode,
										  (__Usual)hDragOwner,
										  (__Usual)hDragData } );
		}
		else
		{
			oDragEvent = new bCellDragEvent( new __Usual[] { RT.__InternalSend( __Usual.FromObject(oClient.CommandOwner), "Handle", new __Usual[0] ),
										  (__Usual)WM_COMMAND,
										  (__Usual)Win32.MAKEWPARAM( (ushort)0,
													 CTLCODE_BROWSE ),
										  (__Usual)(int)RT.__InternalSend( __Usual.FromObject(oClient.Window), "Handle", new __Usual[0] ),
										  __Usual._NIL,
										  (__Usual)iMode,
										  (__Usual)hDragOwner,
										  (__Usual)hDragData } );
		}
		// This is a late-bound send, so the command owner is reached by method name rather than
		// through a declared type.
		ualuRetVal = RT.__InternalSend( __Usual.FromObject(oClient.CommandOwner), "CellDragDrop", new __Usual[] { __Usual.FromObject(oDragEvent) } );
		if (RT.IsLogic( ualuRetVal ))
			lRetVal = (bool)ualuRetVal;
		return lRetVal;
    }

		[ClipperCallingConvention( new string[] { "oEvent" } )]
			public unsafe virtual __Usual EventHandler( params __Usual[] aArgs ) {
        // A missing or empty argument list leaves oEvent as NIL.
        __Usual 	oEvent 	 = ( aArgs != null && aArgs.Length >= 1 ? aArgs[ 0 ] : __Usual._NIL );
        int 		iRetVal ;
        bDragDropClient 	oDragDropClient ;
        __Usual 		ualuRetVal ;
				// Each handled message runs the same chain: find the client for the event's
				// Window, require bit 2 of its DragDropMode, check the WParam clipboard format,
				// then open the clipboard. Because && short-circuits, CloseClipboard runs only
				// when OpenClipboard has succeeded.
				switch ((uint)RT.IVarGet( __Usual.ToObject( oEvent ), "uMsg" ))
				{
				// Passes mode 6; the result is 1 only when CellDragDrop returns true, and 0 for no
				// client, bit 2 clear, format unavailable, clipboard not opened, or a refusal.
				case 4868u:
					iRetVal = 0;
					oDragDropClient = (bDragDropClient)GetClientFromWindow( __Usual.ToObject( RT.IVarGet( __Usual.ToObject( oEvent ), "Window" ) ) );
					if (!RT.Empty( __Usual.FromObject((oDragDropClient)) ))
						if ((oDragDropClient.DragDropMode & 2u) != 0u)
							if (Win32.IsClipboardFormatAvailable( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) && Win32.OpenClipboard( Win32.GetDesktopWindow() ))
							{
								// The data handle comes from the open clipboard and is only used
								// before CloseClipboard, so the owner must read the event's
								// CellList inside its CellDragDrop call.
								if (CellDragDrop( oDragDropClient,
												  6u,
												  (void*)RT.IVarGet( __Usual.ToObject( oEvent ), "LParam" ),
												  Win32.GetClipboardData( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) ))
									iRetVal = 1;
								Win32.CloseClipboard();
							}
					ualuRetVal = (__Usual)iRetVal;
					break;
				// Same chain as above with mode 7.
				case 4869u:
					iRetVal = 0;
					oDragDropClient = (bDragDropClient)GetClientFromWindow( __Usual.ToObject( RT.IVarGet( __Usual.ToObject( oEvent ), "Window" ) ) );
					if (!RT.Empty( __Usual.FromObject((oDragDropClient)) ))
						if ((oDragDropClient.DragDropMode & 2u) != 0u)
							if (Win32.IsClipboardFormatAvailable( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) && Win32.OpenClipboard( Win32.GetDesktopWindow() ))
							{
								if (CellDragDrop( oDragDropClient,
												  7u,
												  (void*)RT.IVarGet( __Usual.ToObject( oEvent ), "LParam" ),
												  Win32.GetClipboardData( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) ))
									iRetVal = 1;
								Win32.CloseClipboard();
							}
					ualuRetVal = (__Usual)iRetVal;
					break;
				// Same chain with mode 2.
				case 4865u:
					iRetVal = 0;
					oDragDropClient = (bDragDropClient)GetClientFromWindow( __Usual.ToObject( RT.IVarGet( __Usual.ToObject( oEvent ), "Window" ) ) );
					if (!RT.Empty( __Usual.FromObject((oDragDropClient)) ))
						if ((oDragDropClient.DragDropMode & 2u) != 0u)
							if (Win32.IsClipboardFormatAvailable( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) && Win32.OpenClipboard( Win32.GetDesktopWindow() ))
							{
								if (CellDragDrop( oDragDropClient,
												  2u,
												  (void*)RT.IVarGet( __Usual.ToObject( oEvent ), "LParam" ),
												  Win32.GetClipboardData( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) ))
									iRetVal = 1;
								Win32.CloseClipboard();
							}
					ualuRetVal = (__Usual)iRetVal;
					break;
				// Inverted: the result starts at 1 and drops to 0 only when CellDragDrop returns
				// true in mode 3, so any early failure still yields 1.
				case 4866u:
					iRetVal = 1;
					oDragDropClient = (bDragDropClient)GetClientFromWindow( __Usual.ToObject( RT.IVarGet( __Usual.ToObject( oEvent ), "Window" ) ) );
					if (!RT.Empty( __Usual.FromObject((oDragDropClient)) ))
						if ((oDragDropClient.DragDropMode & 2u) != 0u)
							if (Win32.IsClipboardFormatAvailable( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) && Win32.OpenClipboard( Win32.GetDesktopWindow() ))
							{
								if (CellDragDrop( oDragDropClient,
												  3u,
												  (void*)RT.IVarGet( __Usual.ToObject( oEvent ), "LParam" ),
												  Win32.GetClipboardData( (uint)RT.IVarGet( __Usual.ToObject( oEvent ), "WParam" ) ) ))
									iRetVal = 0;
								Win32.CloseClipboard();
							}
					ualuRetVal = (__Usual)iRetVal;
					break;
				// Any other message yields NIL instead of a number.
				default:
					ualuRetVal = __Usual._NIL;
					break;
				}
		return ualuRetVal;
    }

	/// <summary>
	/// Linear scan comparing object references, so it matches only the same window instance; it
	/// returns the first match, or null when none match or the list is empty.
	/// </summary>
	public virtual object GetClientFromWindow( object oWindow ) {
	bDragDropClient oClient;
	int i;
	int nMax = oClientList.Count;
		for (i = 1; i <= nMax; i++)
		{
			oClient = (bDragDropClient)oClientList.Get(i);
			if (oClient.Window == oWindow)
			return oClient;
		}
	return null;
    }

	/// <summary>
	/// A new client is appended, and the Add result becomes the return value. A client already in
	/// the list has its handler removed first and is then registered again, returning true. A
	/// negative GetPos result returns false and changes nothing.
	/// </summary>
	public unsafe virtual bool RegisterClient( bDragDropClient oClient ) {
		bool lRetVal	 = false;
        int 	i	 = this.oClientList.GetPos( oClient ) ;
		if (i == 0)
			lRetVal = (bool)this.oClientList.Add( new __Usual[] { __Usual.FromObject(oClient) } );
		else if (i > 0)
		{
			welveDor.Functions.bUnregisterByEventHandler( oClient.Window, __Usual.FromObject(this) );
			lRetVal = true;
		}
		if (lRetVal)
		{
			// Runs on every successful call, so re-registering also re-applies DragAcceptFiles
			// from the current DragDropMode; turning bit 2 on or off then takes effect.
			welveDor.Functions.bRegisterByEventHandler( oClient.Window, this, new __Symbol( "EVENTHANDLER" ), false );
			if ((oClient.DragDropMode & 2u) != 0u)
				GUI.DragAcceptFiles( (void*)RT.__InternalSend( __Usual.FromObject(oClient.Window), "Handle", new __Usual[0] ),
								 true );
			else
				GUI.DragAcceptFiles( (void*)RT.__InternalSend( __Usual.FromObject(oClient.Window), "Handle", new __Usual[0] ),
								 false );
		}
		return lRetVal;
    }

	/// <summary>
	/// Returns false when the client is not registered. The handler and file acceptance are removed
	/// only when the client still has a window, but the list entry is deleted either way, and
	/// Delete's result is returned.
	/// </summary>
	public unsafe virtual bool UnregisterClient( bDragDropClient oClient ) {
		bool lRetVal	 = false;
        int 	i	 = this.oClientList.GetPos( oClient ) ;
		if (i > 0)
		{
			if (!RT.Empty( __Usual.FromObject(oClient.Window) ))
			{
				welveDor.Functions.bUnregisterByEventHandler( oClient.Window, __Usual.FromObject(this) );
				GUI.DragAcceptFiles( (void*)RT.__InternalSend( __Usual.FromObject(oClient.Window), "Handle", new __Usual[0] ),
								 false );
			}
			lRetVal = this.oClientList.Delete( (__Usual)(i) );
		}
		return lRetVal;
    }

}
public partial class bCellDragEvent : ControlEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public unsafe bCellDragEvent(params __Usual[] args) : base(args) {
		// The base constructor has already consumed the message values; with fewer than eight
		// arguments the drag mode stays 0 and both handles stay null.
		if (args == null || args.Length < 8) return;
		this.iDragMode = (uint)args[5];
		this.hDragOwner = (void*)args[6];
		this.hDragData = (void*)args[7];
	}

    protected uint iDragMode ;
    protected unsafe void* hDragOwner ;
    protected unsafe void* hDragData ;

	/// <summary>
	/// Parses the locked data block, whose 4-byte counts are read with Bin2DW at 1-based positions.
	/// The layout is: a row count, then for each row a column count, then for each column a length
	/// and expression text followed by a length and value text. Example: one row with one column,
	/// "A" and "B", is 18 bytes, and iStart moves 1, 5, 9, 14, 19. Returns NIL-wrapped null when
	/// GlobalLock fails.
	/// </summary>
	public virtual unsafe __Usual CellList {	get
	{
			 __Array		aualuRetVal	 = null;
        uint 		iStart ;
        void* 	hMemory ;
        string 	cData	 = "";
        uint 		iGridCount ;
        uint 		iGridRow ;
        uint 		iTotalColumns ;
        uint 		iColumn ;
        uint 		iLen ;
        string 	Data_Expr	 = "";
        string 	Data_Value	 = "";
		iStart = 1u;
		hMemory = Win32.GlobalLock( this.hDragData );
		if ((IntPtr)hMemory != IntPtr.Zero)
		{
			cData = Core.Mem2String( (IntPtr)hMemory,
								 Win32.GlobalSize( this.hDragData ) );
			iGridCount = Core.Bin2DW( Core.SubStr3( cData,
										   iStart,
										   4u ) );
			iStart += 4u;
			// One outer element per row; a count of 0 gives an empty array.
			aualuRetVal = RT.ArrayCreate(iGridCount);
			for (iGridRow = 1u; iGridRow <= iGridCount; iGridRow++)
			{
				iTotalColumns = Core.Bin2DW( Core.SubStr3( cData,
												  iStart,
												  4u ) );
				iStart += 4u;
				// Each row becomes an iTotalColumns-by-2 array, with [col,0] holding the
				// expression and [col,1] the value.
				aualuRetVal[(int)iGridRow - 1] = (__Usual)RT.ArrayNew( (__Usual)iTotalColumns, (__Usual)2 );
				for (iColumn = 1u; iColumn <= iTotalColumns; iColumn++)
				{
					iLen = Core.Bin2DW( Core.SubStr3( cData,
											 iStart,
											 4u ) );
					Data_Expr = Core.SubStr3( cData,
										  (iStart + 4u),
										  iLen );
					// Skips the length field plus the text just read, so iStart lands on the next
					// length.
					iStart += 4u + iLen;
					iLen = Core.Bin2DW( Core.SubStr3( cData,
											 iStart,
											 4u ) );
					Data_Value = Core.SubStr3( cData,
												(iStart + 4u),
												iLen );
					iStart += 4u + iLen;
					aualuRetVal[(int)iGridRow - 1, (int)iColumn - 1, 0] = (__Usual)Data_Expr;
					aualuRetVal[(int)iGridRow - 1, (int)iColumn - 1, 1] = (__Usual)Data_Value;
				}
			}
			// Unlocking matches the GlobalLock above and is reached only when the lock succeeded.
			Win32.GlobalUnlock( this.hDragData );
		}
		return (__Usual)aualuRetVal;
	}}
	public virtual uint DragMode {	get
	{
		return( this.iDragMode );
	}}
	/// <summary>
	/// From EventHandler this handle is the message's LParam; GetObjectByHandle maps it back to a
	/// GUI object.
	/// </summary>
	public virtual unsafe object DragOwner {	get
	{
		return( GUI.GetObjectByHandle( this.hDragOwner ) );
	}}
}
/// <summary>
/// Exposes edit-related state through properties; only EditControl and EditFlags can be written.
/// </summary>
public class bCellEditEvent : ControlEvent {

    protected int iEditMode ;
    protected bCell oEditCell ;
    protected object oEdit ;
    protected unsafe _winRECT* srcEditArea ;
    protected uint iEditFlags ;

	public virtual unsafe _winRECT* EditArea {	get
	{
		return(this.srcEditArea);
	}}
	public virtual __Usual EditCell {	get
	{
		 // The cell is wrapped in a usual, so callers receive NIL-wrapped null when no cell is
		 // set.
		 __Usual ualuRetVal	 = __Usual.FromObject(( this.oEditCell )) ;
		return(ualuRetVal);
	}}
	public virtual __Usual EditControl {	get
	{
		return( __Usual.FromObject(this.oEdit) );
	} set {
		this.oEdit = __Usual.ToObject( value );
		return;
	}}
	public virtual uint EditFlags {	get
	{
		return( this.iEditFlags );
	} set {
		this.iEditFlags = value;
		return;
	}}
	public virtual int EditMode {	get
	{
		return( this.iEditMode );
	}}
}
/// <summary>
/// Base for the group move and resize events, sharing the group item they act on.
/// </summary>
public class bCellGroupEvent : ControlEvent {

    protected bCellGroupItem ocgiItem ;

	public virtual bCellGroupItem CellGroupItem {	get
	{
		return( this.ocgiItem );
	}}
}
public class bCellGroupMoveEvent : bCellGroupEvent {

    protected uint iMode ;
    protected bCell oCell ;
    protected string cInfo ;

	public virtual bCell Cell {	get
	{
		return( this.oCell );
	}}
	/// <summary>
	/// InfoText is writable, so a handler can hand text back through the event object.
	/// </summary>
	public virtual string InfoText {	get
	{
		return( this.cInfo );
	} set {
		this.cInfo = value;
		return;
	}}
	public virtual uint Mode {	get
	{
		return( this.iMode );
	}}
}
/// <summary>
/// Keeps both the cells before the resize (StartCell, EndCell) and after it (StartCellNew,
/// EndCellNew), along with the edge that was touched.
/// </summary>
public class bCellGroupResizeEvent : bCellGroupEvent {

    protected uint iMode ;
    protected uint iTouchedEdge ;
    protected bCell oStartCell ;
    protected bCell oEndCell ;
    protected bCell oStartCellNew ;
    protected bCell oEndCellNew ;
    protected string cInfo ;

	public virtual bCell EndCell {	get
	{
		return(this.oEndCell);
	}}
	public virtual bCell EndCellNew {	get
	{
		return(this.oEndCellNew);
	}}
	public virtual string InfoText {	get
	{
		return( this.cInfo );
	} set {
		this.cInfo = value;
		return;
	}}
	public virtual uint Mode {	get
	{
		return( this.iMode );
	}}
	public virtual bCell StartCell {	get
	{
		return(this.oStartCell);
	}}
	public virtual bCell StartCellNew {	get
	{
		return(this.oStartCellNew);
	}}
	public virtual uint TouchedEdge {	get
	{
		return( this.iTouchedEdge );
	}}
}
public class bCellSelectEvent : ControlEvent {

    protected uint iOptions ;
    protected bCell oCell ;
    protected bCell oBlockStart ;
    protected bCell oBlockEnd ;

	public virtual bCell BlockEnd {	get
	{
		return(this.oBlockEnd);
	}}
	public virtual bCell BlockStart {	get
	{
		return(this.oBlockStart);
	}}
	public virtual bCell Cell {	get
	{
		return(this.oCell);
	}}
	public virtual uint Options {	get
	{
		return( this.iOptions );
	}}
}
/// <summary>
/// ToolTipText is the only writable property, letting a handler supply the tooltip text.
/// </summary>
public class bCellToolTipEvent : ControlEvent {

    protected __Symbol symArea ;
    protected bCell oCell ;
    protected bBrowserColumn oColumn ;
    protected Point oPosition ;
    protected bRecordGroupLevel oRecordGroupLevel ;
    protected string cToolTip ;

	public virtual __Symbol Area {	get
	{
		return( this.symArea );
	}}
	public virtual __Usual Cell {	get
	{
		 __Usual ualuRetVal	 = __Usual.FromObject(( this.oCell )) ;
		return(ualuRetVal);
	}}
	public virtual bBrowserColumn Column {	get
	{
		return(this.oColumn);
	}}
	public virtual __Usual Position {	get
	{
		 __Usual ualuRetVal	 = __Usual.FromObject(( this.oPosition )) ;
		return(ualuRetVal);
	}}
	public virtual bRecordGroupLevel RecordGroupLevel {	get
	{
		return(this.oRecordGroupLevel);
	}}
	public virtual string ToolTipText {	get
	{
		return( this.cToolTip );
	} set {
		this.cToolTip = value;
		return;
	}}
}
public class bColumnEvent : ControlEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bColumnEvent(params __Usual[] args) : base(args) {
		// Slot 5 is the first value after the five message values; when it is absent, Column
		// returns NIL-wrapped null.
		if (args == null || args.Length < 6) return;
		this.oColumn = __Usual.ToObject(args[5]);
	}

    protected object oColumn ;

	public virtual __Usual Column {	get
	{
		 __Usual ualuRetVal	 = __Usual.FromObject( this.oColumn ) ;
		return(ualuRetVal);
	}}
}
public class bColumnMoveEvent : bColumnEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bColumnMoveEvent(params __Usual[] args) : base(args) {
		// Slot 5 is already taken by the column in bColumnEvent, so the old and new positions sit
		// in slots 6 and 7; with fewer than eight arguments both stay 0.
		if (args == null || args.Length < 8) return;
		this.iPositionOld = (int)args[6];
		this.iPositionNew = (int)args[7];
	}

    protected int iPositionOld ;
    protected int iPositionNew ;

	public virtual __Usual PositionNew {	get
	{
		return((__Usual)(this.iPositionNew));
	}}
	public virtual __Usual PositionOld {	get
	{
		return((__Usual)(this.iPositionOld));
	}}
}
public class bColumnResizeEvent : bColumnEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bColumnResizeEvent(params __Usual[] args) : base(args) {
		// Same layout as the move event, holding the old width in slot 6 and the new width in slot
		// 7.
		if (args == null || args.Length < 8) return;
		this.iWidthOld = (int)args[6];
		this.iWidthNew = (int)args[7];
	}

    protected int iWidthOld ;
    protected int iWidthNew ;

	public virtual __Usual WidthNew {	get
	{
		return((__Usual)(this.iWidthNew));
	}}
	public virtual __Usual WidthOld {	get
	{
		return((__Usual)(this.iWidthOld));
	}}
}
/// <summary>
/// Carries the device context, area and colours for drawing one value; all its properties are
/// read-only.
/// </summary>
public class bDrawValueEvent : ControlEvent {

    protected __Usual uValue ;
    protected unsafe void* hDC ;
    protected unsafe _winRECT* srcArea ;
    protected Font oFont ;
    protected int iAlignment ;
    protected bool lEnabled ;
    protected bool lDeleted ;
    protected bool lSelected ;
    protected bool lCurrent ;
    protected Color oForeground ;
    protected Brush oBackground ;
    protected uint iAlphaBlendRatio ;
    protected bCell oCell ;

	public virtual int Alignment {	get
	{
		return( this.iAlignment );
	}}
	public virtual uint AlphaBlendRatio {	get
	{
		return(this.iAlphaBlendRatio);
	}}
	public virtual unsafe _winRECT* Area {	get
	{
		return(this.srcArea);
	}}
	public virtual Brush Background {	get
	{
		return(this.oBackground);
	}}
	public virtual bCell Cell {	get
	{
		return(this.oCell);
	}}
	public virtual bool Current {	get
	{
		return( this.lCurrent );
	}}
	public virtual bool Deleted {	get
	{
		return( this.lDeleted );
	}}
	public virtual unsafe void* DeviceContext {	get
	{
		return(this.hDC);
	}}
	public virtual bool Enabled {	get
	{
		return( this.lEnabled );
	}}
	public virtual Font Font {	get
	{
		return(this.oFont);
	}}
	public virtual Color Foreground {	get
	{
		return(this.oForeground);
	}}
	public virtual bool Selected {	get
	{
		return( this.lSelected );
	}}
	public virtual __Usual Value {	get
	{
		return(this.uValue);
	}}
}
public class bRecordAppendEvent : ControlEvent {

    protected int iMode ;
    protected object oServer ;

	public virtual int Mode {	get
	{
		return( this.iMode );
	}}
	/// <summary>
	/// Prefers the stored server; otherwise it falls back to the Control's Server access when the
	/// control has one, and otherwise returns NIL-wrapped null.
	/// </summary>
	public virtual __Usual Server {	get
	{
		 object oRetVal	 = null;
		 __Usual ualuRetVal	 ;
		if (this.oServer != null)
			oRetVal = this.oServer;
		else if (RT.IsAccess( (object)Control,
						  "SERVER" ))
			oRetVal = __Usual.ToObject( Control.Server );
		ualuRetVal = __Usual.FromObject( oRetVal );
		return(ualuRetVal);
	}}
}
public class bRecordGroupEvent : ControlEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bRecordGroupEvent(params __Usual[] args) : base(args) {
		if (args == null || args.Length < 6) return;
		// The record number is kept as a usual, so any type passed in slot 5 is returned
		// unchanged.
		this.uRecNo = args[5];
	}

    protected __Usual uRecNo ;

	public virtual __Usual RecNo {	get
	{
		return(this.uRecNo);
	}}
}
public class bRowEvent : ControlEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bRowEvent(params __Usual[] args) : base(args) {
		if (args == null || args.Length < 7) return;
		// Row is read from slot 5 and record number from slot 6; subclasses put their own values
		// after these.
		this.uRowNo = args[5];
		this.uRecNo = args[6];
	}

    protected __Usual uRowNo ;
    protected __Usual uRecNo ;

	public virtual __Usual RecNo {	get
	{
		return(this.uRecNo);
	}}
	public virtual __Usual Row {	get
	{
		return(this.uRowNo);
	}}
}
public class bRowResizeEvent : bRowEvent {

	// Made with the message (hWnd, uMsg, wParam, lParam, oWindow) and the event's own values after it.
	[ClipperCallingConvention(new string[] { })]
	public bRowResizeEvent(params __Usual[] args) : base(args) {
		// Heights use slots 7 and 8 because bRowEvent already uses 5 and 6; with fewer than nine
		// arguments both heights stay 0.
		if (args == null || args.Length < 9) return;
		this.iHeightOld = (int)args[7];
		this.iHeightNew = (int)args[8];
	}

    protected int iHeightOld ;
    protected int iHeightNew ;

	public virtual __Usual HeightNew {	get
	{
		return((__Usual)(this.iHeightNew));
	}}
	public virtual __Usual HeightOld {	get
	{
		return((__Usual)(this.iHeightOld));
	}}
}
public partial class bBrush : Brush {

    protected bool lSystem ;

	[ClipperCallingConvention( new string[] { } )]
			public unsafe override __Usual Destroy( params __Usual[] aArgs ) {
		// For a system brush the handle is cleared before the base Destroy runs, so it is not
		// passed on for release.
		if (this.lSystem)
			hBrush = null;
		return base.Destroy();
	}

}
}
