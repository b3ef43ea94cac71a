using System;using System.Text;using System.Collections.Generic;using System.Linq;using System.IO;using System.Diagnostics;using System.Reflection;using XSharp;using System.Runtime.InteropServices;using System.ComponentModel;using System.CodeDom.Compiler;
#pragma warning disable 1591

namespace solreTor.bBrowser
{
	public class bRecordGroupLevel
	{
		#region Default Implementations
		protected bCodeblock ocbGroup;
		protected bCodeblock ocbSubGroup;
		protected bViewStyle oGroupView;
		protected bViewStyle oSubGroupView;
		protected XSharp.__Usual uSubRootValue;
		protected uint iOptions;
		protected XSharp.__Array auInfo;
		protected bRecordGroupHeader oGroupHeader;
		protected bRecordGroupInfo oGroupInfo;
		protected int iGroupRowHeight;
		protected string cToolTipText;
		#endregion

		// Properties
		#region Property Access Methods

		public virtual bCodeblock GroupBlock => ocbGroup;
		public virtual bRecordGroupHeader GroupHeader
		{
			get
			{
				return oGroupHeader;
			}
			set
			{

				// Bit 64 of Options tracks whether a header is set; assigning null clears it and
				// any object sets it, so the flag and the field stay in step.
				oGroupHeader = value;

				if (oGroupHeader == null)
					iOptions = iOptions & ~64u;
				else
					iOptions = iOptions | 64u;
			}
		}
		public virtual bRecordGroupInfo GroupInfo
		{
			get
			{
				return oGroupInfo;
			}
			set
			{

				oGroupInfo = value;
			}
		}
		public virtual int GroupRowHeight
		{
			get
			{
				return iGroupRowHeight;
			}
			set
			{

				iGroupRowHeight = value;
			}
		}
		public virtual XSharp.__Usual GroupValue
		{
			get
			{
				// ocbGroup is required by the constructor, so this evaluates without a null check.
				// When bit 8 of iOptions is clear, string results are upper-cased, making grouping
				// case-insensitive; for example "abc" and "ABC" give the same value.
				XSharp.__Usual uRetVal = ocbGroup.Eval();

				if (XSharp.RT.Functions.IsString(uRetVal) && (iOptions & 8u) == 0u)
					uRetVal = XSharp.Core.Functions.Upper((string)uRetVal);

				return uRetVal;

			}
		}
		public virtual bViewStyle GroupView
		{
			get
			{
				return oGroupView;
			}
			set
			{

				oGroupView = value;
			}
		}
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			set
			{

				iOptions = value;
			}
		}
		public virtual bCodeblock SubGroupBlock => ocbSubGroup;
		public virtual XSharp.__Usual SubGroupValue
		{
			get
			{
				XSharp.__Usual uRetVal = default;

				// Without a sub-group block the result is the default (NIL) usual rather than an
				// error.
				if (ocbSubGroup != null)
				{

					uRetVal = ocbSubGroup.Eval();

					// Uses the same bit-8 upper-casing rule as GroupValue, so group and sub-group
					// values compare on equal terms.
					if (XSharp.RT.Functions.IsString(uRetVal) && (iOptions & 8u) == 0u)
						uRetVal = XSharp.Core.Functions.Upper((string)uRetVal);

				}

				return uRetVal;

			}
		}
		public virtual bViewStyle SubGroupView
		{
			get
			{
				return oSubGroupView;
			}
			set
			{

				oSubGroupView = value;
			}
		}
		public virtual XSharp.__Usual SubRootValue => uSubRootValue;
		public virtual string ToolTipText
		{
			get
			{
				return cToolTipText;
			}
			set
			{

				cToolTipText = value;
			}
		}

		#endregion

		// Constructor
		[XSharp.Internal.ClipperCallingConvention(new string[] { "ocbGroup", "ocbSubGroup", "uSubRootValue", "iOptions" })]
		public bRecordGroupLevel(params XSharp.__Usual[] args)
		{
			// Arguments are positional and optional; any missing one is treated as NIL.
			int iCount = args != null ? args.Length : 0;

			cToolTipText = "";

			XSharp.__Usual oParam1 = iCount > 0 ? args[0] : XSharp.__Usual._NIL;
			XSharp.__Usual oParam2 = iCount > 1 ? args[1] : XSharp.__Usual._NIL;
			XSharp.__Usual oParam3 = iCount > 2 ? args[2] : XSharp.__Usual._NIL;
			XSharp.__Usual oParam4 = iCount > 3 ? args[3] : XSharp.__Usual._NIL;

			// ocbGroup
			ocbGroup = (bCodeblock)XSharp.__Usual.ToObject(oParam1);
			// The group block is required: a NIL first argument fails on the cast or the
			// IsCompiled call. Blocks are compiled once here so later evaluations skip that step.
			if (!ocbGroup.IsCompiled())
				ocbGroup.Compile();

			// ocbSubGroup
			if (!XSharp.RT.Functions.Empty(oParam2))
			{
				ocbSubGroup = (bCodeblock)XSharp.__Usual.ToObject(oParam2);
				if (!ocbSubGroup.IsCompiled())
					ocbSubGroup.Compile();
			}

			// uSubRootValue
			uSubRootValue = oParam3;

			// iOptions
			if (XSharp.RT.Functions.IsNumeric(oParam4))
				iOptions = (uint)oParam4;
			else
				iOptions = 4u;

			// iGroupRowHeigth
			iGroupRowHeight = -1;

			// Info(-1) builds auInfo as a two-element array of empty arrays; Info(1), Info(2),
			// Info(-2) and Info(-3) index auInfo, so this call must run before any of them.
			this.Info(-1);
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public virtual XSharp.__Usual GetGroupHeader(params XSharp.__Usual[] args)
		{

			XSharp.__Usual uRetVal = default;

			// Without a header this returns NIL rather than failing.
			if (oGroupHeader != null)
				uRetVal = oGroupHeader.GetValue();

			return uRetVal;
		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "iInfo", "uValueNew" })]
		public virtual XSharp.__Usual Info(params XSharp.__Usual[] args)
		{
			int iCount = args != null ? args.Length : 0;

			XSharp.__Usual iInfo = iCount > 0 ? args[0] : XSharp.__Usual._NIL;
			XSharp.__Usual uValueNew = iCount > 1 ? args[1] : XSharp.__Usual._NIL;

			XSharp.__Usual uinfo = default;
			XSharp.__Usual uInfoArray;

			XSharp.__Symbol symValue = default;
			XSharp.__Array symArray = default;
			uint i;

			// Test for special values
			if (XSharp.__Usual.__InexactEquals(iInfo, -2))	// GroupBlocks
			{

				uinfo = false;

				symArray = (XSharp.__Array)auInfo[0];

			}
			else if (XSharp.__Usual.__InexactEquals(iInfo, -3))	// SubGroupBlocks
			{

				uinfo = false;

				symArray = (XSharp.__Array)auInfo[1];

			}
			else if (XSharp.__Usual.__InexactEquals(iInfo, 1))
			{

				uinfo = auInfo[0];
				// Only an array replaces the group list; any other uValueNew leaves it unchanged.
				// The previous list is returned in either case.
				if (XSharp.RT.Functions.IsArray(uValueNew))
					auInfo[0] = uValueNew;

			}
			else if (XSharp.__Usual.__InexactEquals(iInfo, 2))
			{

				// Same rule as case 1, for the sub-group list in auInfo[1].
				uinfo = auInfo[1];
				if (XSharp.RT.Functions.IsArray(uValueNew))
					auInfo[1] = uValueNew;

			}
			else if (XSharp.__Usual.__InexactEquals(iInfo, -1))
			{

				// Resets both lists, discarding any earlier content, and reports true.
				auInfo = XSharp.RT.Functions.ArrayCreate(2u);
				auInfo[0] = XSharp.RT.Functions.ArrayCreate(0u);
				auInfo[1] = XSharp.RT.Functions.ArrayCreate(0u);
				uinfo = true;

			}

			// symArray stays empty for the 1, 2 and -1 cases, so the search below runs only for -2
			// and -3. An empty list also skips it and leaves false.
			if (!XSharp.RT.Functions.Empty(symArray))
			{
				// uValueNew that is neither symbol nor string leaves symValue empty, so the lookup
				// returns false without scanning.
				if (XSharp.RT.Functions.IsSymbol(uValueNew))	// only symbols are allowed to compare between
					symValue = (XSharp.__Symbol)uValueNew;
				else if (XSharp.RT.Functions.IsString(uValueNew))	// oKs, convert the string into a symbol
					symValue = XSharp.RT.Functions.String2Symbol((string)uValueNew);

				if (!XSharp.RT.Functions.Empty(symValue))
				{
					// XSharp arrays are 1-based in ALen terms while the indexer here is 0-based,
					// hence i - 1.
					uint iLen = XSharp.RT.Functions.ALen(symArray);
					for (i = 1u; i <= iLen; i++)
					{

						uInfoArray = symArray[(int)i - 1];

						// Entries may be stored as strings or symbols; strings are turned into
						// symbols so both kinds compare the same way.
						if (XSharp.RT.Functions.IsString(uInfoArray))
						{
							if (symValue == XSharp.RT.Functions.String2Symbol((string)uInfoArray))
							{
								uinfo = true;
								break;
							}
						}
						else if (XSharp.RT.Functions.IsSymbol(uInfoArray))
						{
							if (XSharp.__Usual.__InexactEquals(symValue, uInfoArray))	// Used = instead of == Because symbol comparison is not string comparison
							{
								uinfo = true;
								break;
							}
						}

					}
				}
			}

			return uinfo;
		}

	}

	public class bBackgroundStyle
	{

		#region Default Implementations
		protected VO.Brush oBackground;
		protected uint iAlphaBlendRatio;

		#endregion

		// Access Methods
		#region Property Access Methods
		public virtual uint AlphaBlendRatio
		{
			get
			{
				return iAlphaBlendRatio;
			}
			set
			{

				iAlphaBlendRatio = value;

			}
		}
		public virtual VO.Brush Background
		{
			get
			{
				return oBackground;
			}
			set
			{

				oBackground = value;

			}
		}
		#endregion

		// Constructor
		#region Constructors
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oBackground", "iAlphaBlendRatio" })]
		public bBackgroundStyle(params XSharp.__Usual[] args)
		{
			int iCount = args != null ? args.Length : 0;
			XSharp.__Usual uParam1 = iCount > 0 ? args[0] : XSharp.__Usual._NIL;
			XSharp.__Usual uParam2 = iCount > 1 ? args[1] : XSharp.__Usual._NIL;

			// Background
			if (XSharp.RT.Functions.IsInstanceOfUsual(uParam1, "BBACKGROUNDSTYLE"))
			{

				bBackgroundStyle oTemp = (bBackgroundStyle)XSharp.__Usual.ToObject(uParam1);

				oBackground = oTemp.Background;
				iAlphaBlendRatio = oTemp.AlphaBlendRatio;

			}
			else
			{

				// An empty first argument leaves oBackground null.
				if (!XSharp.RT.Functions.Empty(uParam1))
					oBackground = (VO.Brush)XSharp.__Usual.ToObject(uParam1);

				// A non-numeric ratio becomes uint.MaxValue, which is distinct from every value a
				// caller passes as a numeric.
				if (XSharp.RT.Functions.IsNumeric(uParam2))
					iAlphaBlendRatio = (uint)uParam2;
				else
					iAlphaBlendRatio = uint.MaxValue;

			}
		}
		#endregion
	}

	public class bBorderStyle
	{

		// Default Implementations
		#region Default Implementations
		protected VO.Color oForeground;
		protected bRectangle oThickness;
		protected bRectangle oOuterSpace;
		protected bRectangle oInnerSpace;
		protected int iStyle;
		#endregion

		// Properties
		#region Property Access Methods
		public virtual VO.Color Foreground
		{
			get
			{
				return oForeground;
			}
			set
			{

				oForeground = value;

			}
		}
		public virtual bRectangle InnerSpace
		{
			get
			{
				return oInnerSpace;
			}
			set
			{

				oInnerSpace = value;

			}
		}
		public virtual bRectangle OuterSpace
		{
			get
			{
				return oOuterSpace;
			}
			set
			{

				oOuterSpace = value;

			}
		}
		public virtual int Style
		{
			get
			{
				return iStyle;
			}
			set
			{

				iStyle = value;

			}
		}
		public virtual bRectangle Thickness
		{
			get
			{
				return oThickness;
			}
			set
			{

				oThickness = value;

			}
		}

		#endregion

		// Constructor
		#region Constructors
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iStyle", "oForeground", "uThickness", "uOuterSpace", "uInnerSpace" })]
		public bBorderStyle(params XSharp.__Usual[] args)
		{
			int iCount = args != null ? args.Length : 0;
			XSharp.__Usual uParam1 = iCount > 0 ? args[0] : XSharp.__Usual._NIL;
			XSharp.__Usual uParam2 = iCount > 1 ? args[1] : XSharp.__Usual._NIL;
			XSharp.__Usual uParam3 = iCount > 2 ? args[2] : XSharp.__Usual._NIL;
			XSharp.__Usual uParam4 = iCount > 3 ? args[3] : XSharp.__Usual._NIL;
			XSharp.__Usual uParam5 = iCount > 4 ? args[4] : XSharp.__Usual._NIL;

			// iStyle
			if (XSharp.RT.Functions.IsNumeric(uParam1))
				iStyle = (int)uParam1;
			else
				iStyle = 0;		//none

			// Foreground
			if (!XSharp.RT.Functions.IsNil(uParam2))
				oForeground = (VO.Color)XSharp.__Usual.ToObject(uParam2);
			else
				oForeground = new VO.Color(0);

			// Thickness
			if (XSharp.RT.Functions.IsNumeric(uParam3))
				oThickness = new bRectangle(uParam3);
			else if (XSharp.RT.Functions.IsObject(uParam3))
				oThickness = (bRectangle)XSharp.__Usual.ToObject(uParam3);
			else
				oThickness = new bRectangle(1);

			// OuterSpace
			if (XSharp.RT.Functions.IsNumeric(uParam4))
				oOuterSpace = new bRectangle(uParam4);
			else if (XSharp.RT.Functions.IsObject(uParam4))
				oOuterSpace = (bRectangle)XSharp.__Usual.ToObject(uParam4);
			else
				oOuterSpace = new bRectangle(0);

			// InnerSpace
			if (XSharp.RT.Functions.IsNumeric(uParam5))
				oInnerSpace = new bRectangle(uParam5);
			else if (XSharp.RT.Functions.IsObject(uParam5))
				oInnerSpace = (bRectangle)XSharp.__Usual.ToObject(uParam5);
			else
				oInnerSpace = new bRectangle(0);
		}
		#endregion
	}

	public class bCellGroupItemStyle : bTextStyle
	{

		#region Default Implementations
		protected bBorderStyle oBorder;

		protected uint iOptions;
		#endregion

		// Properties
		#region Property Access Methods
		public virtual bBorderStyle Border
		{
			get
			{
				return oBorder;
			}
			set
			{

				oBorder = value;

			}
		}
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			set
			{

				iOptions = value;

			}
		}
		#endregion
	}

	public class bFocusStyle : bBorderStyle
	{

		#region Default Implementations
		protected uint iOptions;
		#endregion
		#region Property Access Methods
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			set
			{

				iOptions = value;

			}
		}
		#endregion
	}

	public class bRecordGroupInfoStyle : bTextStyle
	{

		#region Default Implementations
		protected bGrid oGrid;

		protected uint iOptions;
		#endregion

		// Properties
		#region Property Access Methods
		public virtual bGrid Grid
		{
			get
			{
				return oGrid;
			}
			set
			{

				oGrid = value;

			}
		}
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			set
			{

				iOptions = value;

			}
		}
		#endregion
	}

	public class bTextStyle : bBackgroundStyle
	{

		#region Default Implementations
		protected VO.Font oFont;
		protected VO.Color oForeground;

		protected int iAlignment;
		#endregion

		// Properties
		#region Property Access Methods
		public virtual int Alignment
		{
			get
			{
				return iAlignment;
			}
			set
			{

				iAlignment = value;

			}
		}
		public virtual VO.Font Font
		{
			get
			{
				return oFont;
			}
			set
			{

				oFont = value;

			}
		}
		public virtual VO.Color Foreground
		{
			get
			{
				return oForeground;
			}
			set
			{

				oForeground = value;

			}
		}
		#endregion
	}

	public class bViewStyle : bTextStyle
	{
		// Made with the values it holds, in this order; NIL leaves one unset.
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oForeground", "oBackground", "iAlignment", "oFont", "oGrid", "iOptions" })]
		public bViewStyle(params XSharp.__Usual[] args)
		{
			int iCount = args != null ? args.Length : 0;
			if (iCount > 0 && !XSharp.RT.Functions.IsNil(args[0])) oForeground = (VO.Color)XSharp.__Usual.ToObject(args[0]);
			if (iCount > 1 && !XSharp.RT.Functions.IsNil(args[1])) oBackground = (VO.Brush)XSharp.__Usual.ToObject(args[1]);
			if (iCount > 2 && XSharp.RT.Functions.IsNumeric(args[2])) iAlignment = (int)args[2];
			if (iCount > 3 && !XSharp.RT.Functions.IsNil(args[3])) oFont = (VO.Font)XSharp.__Usual.ToObject(args[3]);
			if (iCount > 4 && !XSharp.RT.Functions.IsNil(args[4])) oGrid = (bGrid)XSharp.__Usual.ToObject(args[4]);
			if (iCount > 5 && XSharp.RT.Functions.IsNumeric(args[5])) iOptions = (uint)args[5];
		}

		#region Default Implementations
		protected bGrid oGrid;

		protected uint iOptions;
		#endregion

		// Properties
		#region Property Access Methods
		public virtual bGrid Grid
		{
			get
			{
				return oGrid;
			}
			set
			{

				oGrid = value;

			}
		}
		public virtual uint Options
		{
			get
			{
				return iOptions;
			}
			set
			{

				iOptions = value;

			}
		}
		#endregion
	}

	public class bCheckBox : VO.CheckBox
	{
		private const int GWL_STYLE = -16;
		private const uint BM_GETCHECK = 0x00F0;
		private const uint BM_SETCHECK = 0x00F1;

		public override unsafe XSharp.__Usual Value
		{
			get
			{
				// The two tests together are true when the button type in the low four style
				// bits is one of the three-state types, 5 or 6. In that case the state is read from the control with
				// BM_GETCHECK, so a third state reaches the caller as a number instead of going
				// through the base logical value.
				uint iStyle = (uint)VOWin32APILibrary.Functions.GetWindowLong(this.Handle(), GWL_STYLE);
				if ((iStyle & 0xFu) == 6u || (iStyle & 0xFu) == 5u)
					return (XSharp.__Usual)VOWin32APILibrary.Functions.SendMessage(this.Handle(), BM_GETCHECK, 0u, 0);
				// Other button types keep the base class behaviour.
				return base.Value;
			}
			set
			{
				// Numeric values go straight to the control with BM_SETCHECK, allowing states
				// beyond true and false. The cached value and change flags are then set by hand,
				// because the base setter is bypassed.
				if (XSharp.RT.Functions.IsNumeric(value))
				{
					VOWin32APILibrary.Functions.SendMessage(this.Handle(), BM_SETCHECK, (uint)XSharp.RT.Functions.Integer(value), 0);
					uValue = XSharp.RT.Functions.Integer(value);
					// Clearing the status and setting Modified to false marks the value as set by
					// code rather than edited by the user, while lChanged still records that it
					// changed.
					oHlStatus = null;
					this.Modified = false;
					lChanged = true;
				}
				else
				{
					// Non-numeric values, such as logicals, use the normal checkbox path.
					base.Value = value;
				}
			}
		}

	}

	/// <summary>
	/// The __bEventHandlerList structure.
	/// </summary>
	[XSharp.Internal.VoStruct(4, 4)]
	public unsafe struct __bEventHandlerList
	{
		public void* pPtr;
	}

	/// <summary>
	/// The __bEventHandlerProcDelegate delegate.
	/// </summary>
	public unsafe delegate int __bEventHandlerProcDelegate(void* hWindow, uint iMessage, uint iWParam, int iLParam);

	/// <summary>
	/// The __bRTFDocumentSetValue_delegate delegate.
	/// </summary>
	public unsafe delegate uint __bRTFDocumentSetValue_delegate(uint dwCookie, byte* pbBuff, uint cb, uint* pcb);

	/// <summary>
	/// The _winBlendFunction structure.
	/// </summary>
	[XSharp.Internal.VoStruct(4, 1)]
	public struct _winBlendFunction
	{
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;
	}

	/// <summary>
	/// The _winDTBGOPTS structure.
	/// </summary>
	[XSharp.Internal.VoStruct(24, 4)]
	public struct _winDTBGOPTS
	{
		public uint dwSize;
		public uint dwFlags;
		public VO._winRECT rcClip;
	}

	/// <summary>
	/// The _winGetTextLengthEx structure.
	/// </summary>
	[XSharp.Internal.VoStruct(8, 4)]
	internal struct _winGetTextLengthEx
	{
		public uint flags;
		public uint codepage;
	}

	/// <summary>
	/// The _winMargins structure.
	/// </summary>
	[XSharp.Internal.VoStruct(16, 4)]
	public struct _winMargins
	{
		public int cxLeftWidth;
		public int cxRightWidth;
		public int cyTopHeight;
		public int cyBottomHeight;
	}

	/// <summary>
	/// The _winSetTextEx structure.
	/// </summary>
	[XSharp.Internal.VoStruct(8, 4)]
	internal struct _winSetTextEx
	{
		public uint flags;
		public uint codepage;
	}

	/// <summary>
	/// The bInserterEventHandlerProcDelegate delegate.
	/// </summary>
	public unsafe delegate int bInserterEventHandlerProcDelegate(void* hWindow, uint iMessage, uint iWParam, int iLParam);

	/// <summary>
	/// The bMoverEventHandlerProcDelegate delegate.
	/// </summary>
	public unsafe delegate int bMoverEventHandlerProcDelegate(void* hWindow, uint iMessage, uint iWParam, int iLParam);

	/// <summary>
	/// The bMoverInfoEventHandlerProcDelegate delegate.
	/// </summary>
	public unsafe delegate int bMoverInfoEventHandlerProcDelegate(void* hWindow, uint iMessage, uint iWParam, int iLParam);

	/// <summary>
	/// The bResizeInfoEventHandlerProcDelegate delegate.
	/// </summary>
	public unsafe delegate int bResizeInfoEventHandlerProcDelegate(void* hWindow, uint iMessage, uint iWParam, int iLParam);

	/// <summary>
	/// The bbmpDrawStateProcDelegate delegate.
	/// </summary>
	public unsafe delegate bool bbmpDrawStateProcDelegate(void* hDC, int iLData, uint iWParam, int iWidth, int iHeight);

	/// <summary>
	/// The bicoDrawStateProcDelegate delegate.
	/// </summary>
	public unsafe delegate bool bicoDrawStateProcDelegate(void* hDC, int iLData, uint iWParam, int iWidth, int iHeight);

}

namespace welveDor
{
	/// <summary>
	/// Process-wide state shared by every grid instance; the init counter and atom are kept here
	/// rather than per window.
	/// </summary>
	internal static class EventHandlerGlobals
	{
		/// <summary>
		/// The __biEventHandlerInit global.
		/// </summary>
		internal static int __biEventHandlerInit;
		/// <summary>
		/// The __batomEventHandlerList global.
		/// </summary>
		internal static uint __batomEventHandlerList;
		/// <summary>
		/// The name of the global atom registered for the event handler list.
		/// </summary>
		internal const string __cPropName = "__bEventHandlerList";
	}

	/// <summary>
	/// Function pointers into a native DIB library, resolved at run time. Each stays null until
	/// loaded, so callers must check it before invoking.
	/// </summary>
	internal static class DibGlobals
	{
		/// <summary>
		/// The __bhFabPaint global.
		/// </summary>
		internal static unsafe void* __bhFabPaint;
		/// <summary>
		/// The __bpfDIBAcquireMemStream global.
		/// </summary>
		internal static unsafe void* __bpfDIBAcquireMemStream;
		/// <summary>
		/// The __bpfDIBComposite global.
		/// </summary>
		internal static unsafe void* __bpfDIBComposite;
		/// <summary>
		/// The __bpfDIBContrast global.
		/// </summary>
		internal static unsafe void* __bpfDIBContrast;
		/// <summary>
		/// The __bpfDIBCreate global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreate;
		/// <summary>
		/// The __bpfDIBCreateCopy global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateCopy;
		/// <summary>
		/// The __bpfDIBCreateFromFile global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateFromFile;
		/// <summary>
		/// The __bpfDIBCreateFromFileEx global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateFromFileEx;
		/// <summary>
		/// The __bpfDIBCreateFromHBitmap global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateFromHBitmap;
		/// <summary>
		/// The __bpfDIBCreateFromHDib global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateFromHDib;
		/// <summary>
		/// The __bpfDIBCreateFromPTR global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateFromPTR;
		/// <summary>
		/// The __bpfDIBCreateMemStream global.
		/// </summary>
		internal static unsafe void* __bpfDIBCreateMemStream;
		/// <summary>
		/// The __bpfDIBCrop global.
		/// </summary>
		internal static unsafe void* __bpfDIBCrop;
		/// <summary>
		/// The __bpfDIBDelete global.
		/// </summary>
		internal static unsafe void* __bpfDIBDelete;
		/// <summary>
		/// The __bpfDIBDeleteMemStream global.
		/// </summary>
		internal static unsafe void* __bpfDIBDeleteMemStream;
		/// <summary>
		/// The __bpfDIBFromClipboard global.
		/// </summary>
		internal static unsafe void* __bpfDIBFromClipboard;
		/// <summary>
		/// The __bpfDIBGetBackgroundColor global.
		/// </summary>
		internal static unsafe void* __bpfDIBGetBackgroundColor;
		/// <summary>
		/// The __bpfDIBGetBits global.
		/// </summary>
		internal static unsafe void* __bpfDIBGetBits;
		/// <summary>
		/// The __bpfDIBGetHandle global.
		/// </summary>
		internal static unsafe void* __bpfDIBGetHandle;
		/// <summary>
		/// The __bpfDIBGetInfo global.
		/// </summary>
		internal static unsafe void* __bpfDIBGetInfo;
		/// <summary>
		/// The __bpfDIBGetUseGDI global.
		/// </summary>
		internal static unsafe void* __bpfDIBGetUseGDI;
		/// <summary>
		/// The __bpfDIBHasBackgroundColor global.
		/// </summary>
		internal static unsafe void* __bpfDIBHasBackgroundColor;
		/// <summary>
		/// The __bpfDIBIntensity global.
		/// </summary>
		internal static unsafe void* __bpfDIBIntensity;
		/// <summary>
		/// The __bpfDIBInvert global.
		/// </summary>
		internal static unsafe void* __bpfDIBInvert;
		/// <summary>
		/// The __bpfDIBIsTransparent global.
		/// </summary>
		internal static unsafe void* __bpfDIBIsTransparent;
		/// <summary>
		/// The __bpfDIBLastError global.
		/// </summary>
		internal static unsafe void* __bpfDIBLastError;
		/// <summary>
		/// The __bpfDIBLastErrorMsg global.
		/// </summary>
		internal static unsafe void* __bpfDIBLastErrorMsg;
		/// <summary>
		/// The __bpfDIBLightness global.
		/// </summary>
		internal static unsafe void* __bpfDIBLightness;
		/// <summary>
		/// The __bpfDIBMakeGrayscale global.
		/// </summary>
		internal static unsafe void* __bpfDIBMakeGrayscale;
		/// <summary>
		/// The __bpfDIBPasteSub global.
		/// </summary>
		internal static unsafe void* __bpfDIBPasteSub;
		/// <summary>
		/// The __bpfDIBResizeBilinear global.
		/// </summary>
		internal static unsafe void* __bpfDIBResizeBilinear;
		/// <summary>
		/// The __bpfDIBResizeBox global.
		/// </summary>
		internal static unsafe void* __bpfDIBResizeBox;
		/// <summary>
		/// The __bpfDIBResizeGaussian global.
		/// </summary>
		internal static unsafe void* __bpfDIBResizeGaussian;
		/// <summary>
		/// The __bpfDIBResizeHamming global.
		/// </summary>
		internal static unsafe void* __bpfDIBResizeHamming;
		/// <summary>
		/// The __bpfDIBRotate global.
		/// </summary>
		internal static unsafe void* __bpfDIBRotate;
		/// <summary>
		/// The __bpfDIBRotateDeg global.
		/// </summary>
		internal static unsafe void* __bpfDIBRotateDeg;
		/// <summary>
		/// The __bpfDIBSaveAs global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveAs;
		/// <summary>
		/// The __bpfDIBSaveAsJPEG global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveAsJPEG;
		/// <summary>
		/// The __bpfDIBSaveAsJPEGEx2 global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveAsJPEGEx2;
		/// <summary>
		/// The __bpfDIBSaveAsPNG global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveAsPNG;
		/// <summary>
		/// The __bpfDIBSaveAsTIFF global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveAsTIFF;
		/// <summary>
		/// The __bpfDIBSaveToMemStream global.
		/// </summary>
		internal static unsafe void* __bpfDIBSaveToMemStream;
		/// <summary>
		/// The __bpfDIBSetBackgroundColor global.
		/// </summary>
		internal static unsafe void* __bpfDIBSetBackgroundColor;
		/// <summary>
		/// The __bpfDIBSetProgressControl global.
		/// </summary>
		internal static unsafe void* __bpfDIBSetProgressControl;
		/// <summary>
		/// The __bpfDIBSetTransparent global.
		/// </summary>
		internal static unsafe void* __bpfDIBSetTransparent;
		/// <summary>
		/// The __bpfDIBSetUseGDI global.
		/// </summary>
		internal static unsafe void* __bpfDIBSetUseGDI;
		/// <summary>
		/// The __bpfDIBShow global.
		/// </summary>
		internal static unsafe void* __bpfDIBShow;
		/// <summary>
		/// The __bpfDIBShowDC global.
		/// </summary>
		internal static unsafe void* __bpfDIBShowDC;
		/// <summary>
		/// The __bpfDIBShowErrors global.
		/// </summary>
		internal static unsafe void* __bpfDIBShowErrors;
		/// <summary>
		/// The __bpfDIBShowEx global.
		/// </summary>
		internal static unsafe void* __bpfDIBShowEx;
		/// <summary>
		/// The __bpfDIBShowExDC global.
		/// </summary>
		internal static unsafe void* __bpfDIBShowExDC;
		/// <summary>
		/// The __bpfDIBStretch global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretch;
		/// <summary>
		/// The __bpfDIBStretchDC global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchDC;
		/// <summary>
		/// The __bpfDIBStretchDraw global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchDraw;
		/// <summary>
		/// The __bpfDIBStretchDrawDC global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchDrawDC;
		/// <summary>
		/// The __bpfDIBStretchEx global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchEx;
		/// <summary>
		/// The __bpfDIBStretchExDC global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchExDC;
		/// <summary>
		/// The __bpfDIBStretchExDrawDCBackground global.
		/// </summary>
		internal static unsafe void* __bpfDIBStretchExDrawDCBackground;
		/// <summary>
		/// The __bpfDIBToClipboard global.
		/// </summary>
		internal static unsafe void* __bpfDIBToClipboard;
	}

	/// <summary>
	/// Pointers to uxtheme entry points, resolved at run time so the code can also run where
	/// theming is absent. __biVSInit and __blVSEnabled record whether that lookup was done and
	/// whether it succeeded.
	/// </summary>
	internal static class ThemeGlobals
	{
		/// <summary>
		/// The __bfpCloseThemeData global.
		/// </summary>
		internal static unsafe void* __bfpCloseThemeData;
		/// <summary>
		/// The __bfpDrawThemeBackground global.
		/// </summary>
		internal static unsafe void* __bfpDrawThemeBackground;
		/// <summary>
		/// The __bfpDrawThemeEdge global.
		/// </summary>
		internal static unsafe void* __bfpDrawThemeEdge;
		/// <summary>
		/// The __bfpDrawThemeParentBackground global.
		/// </summary>
		internal static unsafe void* __bfpDrawThemeParentBackground;
		/// <summary>
		/// The __bfpEnableThemeDialogTexture global.
		/// </summary>
		internal static unsafe void* __bfpEnableThemeDialogTexture;
		/// <summary>
		/// The __bfpGetThemeColor global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeColor;
		/// <summary>
		/// The __bfpGetWindowTheme global.
		/// </summary>
		internal static unsafe void* __bfpGetWindowTheme;
		/// <summary>
		/// The __bfpOpenThemeData global.
		/// </summary>
		internal static unsafe void* __bfpOpenThemeData;
		/// <summary>
		/// The __bfpSetThemeAppProperties global.
		/// </summary>
		internal static unsafe void* __bfpSetThemeAppProperties;
		/// <summary>
		/// The __bfpSetWindowTheme global.
		/// </summary>
		internal static unsafe void* __bfpSetWindowTheme;
		/// <summary>
		/// The __bfpDrawThemeBackgroundEx global.
		/// </summary>
		internal static unsafe void* __bfpDrawThemeBackgroundEx;
		/// <summary>
		/// The __bfpGetThemeBackgroundContentRect global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeBackgroundContentRect;
		/// <summary>
		/// The __bfpGetThemeBackgroundExtent global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeBackgroundExtent;
		/// <summary>
		/// The __bfpGetThemeMargins global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeMargins;
		/// <summary>
		/// The __bfpGetThemeSysColorBrush global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeSysColorBrush;
		/// <summary>
		/// The __bfpGetThemeSysColor global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeSysColor;
		/// <summary>
		/// The __bfpGetThemeRect global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeRect;
		/// <summary>
		/// The __bfpGetThemeMetric global.
		/// </summary>
		internal static unsafe void* __bfpGetThemeMetric;
		/// <summary>
		/// The __bfpIsAppThemed global.
		/// </summary>
		internal static unsafe void* __bfpIsAppThemed;
		/// <summary>
		/// The __biVSInit global.
		/// </summary>
		internal static int __biVSInit;
		/// <summary>
		/// The __blVSEnabled global.
		/// </summary>
		internal static bool __blVSEnabled;
	}
}
