/*
 * Holds a window, a drag-drop mode and a command owner for a drag-drop client, fixed once at
 * construction from up to three loosely typed arguments and read through virtual get-only
 * properties.
 */
using XSharp;
using XSharp.Internal;
using RT = XSharp.RT.Functions;

namespace solreTor.bBrowser
{
	public class bDragDropClient
	{
		private const uint DD_MOVE = 2u;

		protected object oWindow;
		protected uint iDragDropMode;
		protected object oCommandOwner;

		public virtual object CommandOwner
		{
			get { return oCommandOwner; }
		}

		public virtual uint DragDropMode
		{
			get { return iDragDropMode; }
		}

		public virtual object Window
		{
			get { return oWindow; }
		}

		[ClipperCallingConvention(new string[] { "oWindow", "iDragDropMode", "oCommandOwner" })]
		public bDragDropClient(params __Usual[] args)
		{
			// A null array or missing trailing arguments count as NIL, so new bDragDropClient(w)
			// yields mode DD_MOVE and command owner w.
			int nCount = args != null ? args.Length : 0;
			__Usual uWindow = nCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uDragDropMode = nCount >= 2 ? args[1] : __Usual._NIL;
			__Usual uCommandOwner = nCount >= 3 ? args[2] : __Usual._NIL;

			this.oWindow = __Usual.ToObject(uWindow);
			// Any non-numeric mode, NIL included, falls back to DD_MOVE.
			if (RT.IsNumeric(uDragDropMode))
			{
				this.iDragDropMode = (uint)uDragDropMode;
			}
			else
			{
				this.iDragDropMode = DD_MOVE;
			}

			if (RT.IsNil(uCommandOwner))
			{
				this.oCommandOwner = this.oWindow;
			}
			else
			{
				this.oCommandOwner = __Usual.ToObject(uCommandOwner);
			}
		}
	}
}
