/*
 * Holds a value to be drawn, together with its own origin, size, alignment, colours, brushes and
 * font, a list of further values, and an optional transform that turns a value into display text.
 * The constructor fills these from up to nine positional arguments, and AddValue and DeleteValue
 * maintain the list. GetSize measures the main value according to its type and asks every list
 * item for its GetSize. It keeps the largest width and height wherever the stored size leaves them
 * at -1, then adds the origin. Transform applies the codeblock or bCodeBlock set through
 * TransformBlock and always returns a string.
 */
using XSharp;
using RT = XSharp.RT.Functions;

namespace solreTor.bBrowser
{
	public class bCompoundValue
	{
		// Stored in and cast back from USUAL by the code.
		public static implicit operator XSharp.__Usual(bCompoundValue o) => XSharp.__Usual.FromObject(o);
		public static explicit operator bCompoundValue(XSharp.__Usual u) => (bCompoundValue)XSharp.__Usual.ToObject(u);

		/// <summary>
		/// Only the highest bit is set. It is the ValueOptions default when the constructor gets no
		/// numeric options argument.
		/// </summary>
		private const uint cCellValueCenter = 2147483648u;

		protected __Usual uValue;
		protected uint iValueOptions;

		protected VO.Point oOrigin;
		protected VO.Dimension oSize;
		protected int iAlignment;
		protected VO.Color oForeground;
		protected VO.Brush oBackground;
		protected VO.Color oSelectedForeground;
		protected VO.Brush oSelectedBackground;
		protected VO.Color oInactiveSelectedForeground;
		protected VO.Brush oInactiveSelectedBackground;
		protected VO.Font oFont;
		/// <summary>
		/// Extra values added with AddValue, held as a 1-based XSharp array. GetSize sends GetSize
		/// to each item, so every item has to answer that message.
		/// </summary>
		protected __Array aoValue;
		/// <summary>
		/// Either a codeblock or a bCodeBlock object. Anything else makes Transform only convert
		/// the value to a string.
		/// </summary>
		protected __Usual uTransformBlock;

		public virtual int Alignment
		{
			get { return iAlignment; }
			set { iAlignment = value; }
		}

		public virtual VO.Brush Background
		{
			get { return oBackground; }
			set { oBackground = value; }
		}

		public virtual VO.Font Font
		{
			get { return oFont; }
			set { oFont = value; }
		}

		public virtual VO.Color Foreground
		{
			get { return oForeground; }
			set { oForeground = value; }
		}

		public virtual VO.Brush InactiveSelectedBackground
		{
			get { return oInactiveSelectedBackground; }
			set { oInactiveSelectedBackground = value; }
		}

		public virtual VO.Color InactiveSelectedForeground
		{
			get { return oInactiveSelectedForeground; }
			set { oInactiveSelectedForeground = value; }
		}

		public virtual VO.Point Origin
		{
			get { return oOrigin; }
			set { oOrigin = value; }
		}

		public virtual VO.Brush SelectedBackground
		{
			get { return oSelectedBackground; }
			set { oSelectedBackground = value; }
		}

		public virtual VO.Color SelectedForeground
		{
			get { return oSelectedForeground; }
			set { oSelectedForeground = value; }
		}

		public virtual VO.Dimension Size
		{
			get { return oSize; }
			set { oSize = value; }
		}

		public virtual __Usual TransformBlock
		{
			get { return uTransformBlock; }
			set
			{
				// A string is taken as the body of a codeblock with one parameter named Value and
				// compiled at run time, so Upper(Value) becomes {|Value| Upper(Value)}.
				if (RT.IsString(value))
				{
					uTransformBlock = RT.Evaluate("{|Value| " + (string)value + "}");
				}
				else
				{
					uTransformBlock = value;
				}
			}
		}

		public virtual __Usual Value
		{
			get { return uValue; }
			set { uValue = value; }
		}

		public virtual uint ValueCount
		{
			get { return RT.ALen(aoValue); }
		}

		public virtual __Usual ValueList
		{
			get { return aoValue; }
		}

		public virtual uint ValueOptions
		{
			get { return iValueOptions; }
			set { iValueOptions = value; }
		}

		/***
		*-------------------------------------------------------------------------
		*	bCompoundValue
		*  Compound Value object constructor
		*------------------------------------------------------------------------
		*/
		[XSharp.Internal.ClipperCallingConvention(new string[] { "uValue", "oOrigin", "oSize", "iAlignment", "oForeground", "oBackground", "oFont", "iValueOptions", "uTransformBlock" })]
		public bCompoundValue(params __Usual[] args)
		{
			// Missing arguments read as NIL, and each property is set only when its argument has
			// the expected kind: objects for origin, size, colours, brush and font, numbers for
			// alignment and options.
			int iCount = args != null ? args.Length : 0;
			__Usual uParam1 = iCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uParam2 = iCount >= 2 ? args[1] : __Usual._NIL;
			__Usual uParam3 = iCount >= 3 ? args[2] : __Usual._NIL;
			__Usual uParam4 = iCount >= 4 ? args[3] : __Usual._NIL;
			__Usual uParam5 = iCount >= 5 ? args[4] : __Usual._NIL;
			__Usual uParam6 = iCount >= 6 ? args[5] : __Usual._NIL;
			__Usual uParam7 = iCount >= 7 ? args[6] : __Usual._NIL;
			__Usual uParam8 = iCount >= 8 ? args[7] : __Usual._NIL;
			__Usual uParam9 = iCount >= 9 ? args[8] : __Usual._NIL;

			// The list starts empty on every new object, before any argument is processed.
			aoValue = new __Array(new __Usual[0]);
			if (!RT.IsNil(uParam1))
			{
				this.Value = uParam1;
			}

			if (RT.IsObject(uParam2))
			{
				this.Origin = (VO.Point)__Usual.ToObject(uParam2);
			}

			if (RT.IsObject(uParam3))
			{
				this.Size = (VO.Dimension)__Usual.ToObject(uParam3);
			}

			if (RT.IsNumeric(uParam4))
			{
				this.Alignment = (int)uParam4;
			}

			if (RT.IsObject(uParam5))
			{
				this.Foreground = (VO.Color)__Usual.ToObject(uParam5);
			}

			if (RT.IsObject(uParam6))
			{
				this.Background = (VO.Brush)__Usual.ToObject(uParam6);
			}

			if (RT.IsObject(uParam7))
			{
				this.Font = (VO.Font)__Usual.ToObject(uParam7);
			}

			if (RT.IsNumeric(uParam8))
			{
				this.ValueOptions = (uint)uParam8;
			}
			else
			{
				// Without a numeric options argument, the high-bit default from cCellValueCenter
				// is used.
				this.ValueOptions = cCellValueCenter;
			}

			if (!RT.IsNil(uParam9))
			{
				// Set through TransformBlock, so a string given here is compiled into a codeblock.
				this.TransformBlock = uParam9;
			}
		}

		/// <summary>
		/// Appends any argument, NIL included, and returns this object so calls can be chained, as
		/// in AddValue(a):AddValue(b).
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oValue" })]
		public virtual __Usual AddValue(params __Usual[] args)
		{
			__Usual oValue = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			__Usual oCompoundValue;

			RT.AAdd(aoValue, oValue);
			oCompoundValue = this;

			return oCompoundValue;
		}

		public virtual bool DeleteValue(uint iValue)
		{
			bool lDeleted = false;

			// iValue is 1-based. 0 or any number above ValueCount returns false and leaves the
			// list alone.
			uint iCount = ValueCount;
			if (iValue >= 1 && iValue <= iCount)
			{
				// ADel shifts the later items down and leaves a NIL at the end, which ASize then
				// removes. With three items, deleting 2 leaves the former items 1 and 3.
				RT.ADel(aoValue, iValue);
				RT.ASize(aoValue, iCount - 1);
				lDeleted = true;
			}

			return lDeleted;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCompoundValue:GetSize( [ oFont ] )
		*
		*	Return oSize, but get Width or Height if -1
		*
		*	For value check each item - single, EvalBlock, bcodeblock
		*------------------------------------------------------------------------
		*/
		[XSharp.Internal.ClipperCallingConvention(new string[] { "oFont" })]
		public virtual __Usual GetSize(params __Usual[] args)
		{
			__Usual oFont = args != null && args.Length >= 1 ? args[0] : __Usual._NIL;
			VO.Dimension oSizeTemp, oValueSize;
			bool lAutoWidth, lAutoHeight;

			// A font set on this object overrides the one passed in, and that font is also handed
			// on to the nested GetSize calls.
			if (this.oFont != null)
			{
				oFont = this.oFont;
			}

			// A missing size means both width and height are measured. A stored size is copied
			// into a new Dimension, so the changes below never touch oSize.
			if (oSize == null)
			{
				oSizeTemp = new VO.Dimension(-1, -1);
			}
			else
			{
				oSizeTemp = new VO.Dimension(oSize.Width, oSize.Height);
			}

			// Only a dimension equal to -1 is measured. Any other value, including 0, is kept as
			// given.
			lAutoWidth = oSizeTemp.Width == -1;
			lAutoHeight = oSizeTemp.Height == -1;

			if (lAutoWidth || lAutoHeight)
			{
				oValueSize = null;

				// Text, numbers, dates and logicals are measured as text in the font. Bitmaps and
				// DIB images give their Size, icons their icon size, and nested bCompoundValue
				// objects their own GetSize. Other objects give a non-empty Dimension from a Size
				// access. Any other value leaves oValueSize NULL and adds nothing.
				if (RT.IsString(uValue))
				{
					/* string value */
					oValueSize = welveDor.Functions.bfntSizeText((string)uValue, oFont, false, false, 0u, 0);
				}
				else if (RT.IsNumeric(uValue))
				{
					/* numeric value */
					oValueSize = welveDor.Functions.bfntSizeText(RT.NTrim(uValue), oFont, false, false, 0u, 0);
				}
				else if (RT.IsDate(uValue) || RT.IsLogic(uValue))
				{
					/* date or logical value */
					oValueSize = welveDor.Functions.bfntSizeText(RT.AsString(uValue), oFont, false, false, 0u, 0);
				}
				else if (RT.IsInstanceOfUsual(uValue, "bitmap"))
				{
					/* bitmap value */
					oValueSize = (VO.Dimension)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(uValue), "Size"));
				}
				else if (RT.IsInstanceOfUsual(uValue, "bDIBImage"))
				{
					/* DIB Image value */
					oValueSize = (VO.Dimension)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(uValue), "Size"));
				}
				else if (RT.IsInstanceOfUsual(uValue, "icon"))
				{
					/* icon value */
					oValueSize = welveDor.Functions.bicoGetSize(uValue);
				}
				else if (RT.IsInstanceOfUsual(uValue, "bCompoundValue"))
				{
					/* compoundvalue value */
					oValueSize = (VO.Dimension)__Usual.ToObject(RT.Send(uValue, "GetSize", oFont));
				}
				else if (RT.IsObject(uValue) && RT.IsAccess(__Usual.ToObject(uValue), "Size"))
				{
					/* object with Size access */
					__Usual xValue = RT.IVarGet(__Usual.ToObject(uValue), "Size");
					if (RT.IsInstanceOfUsual(xValue, "Dimension") && !RT.Empty(xValue))
					{
						oValueSize = (VO.Dimension)__Usual.ToObject(xValue);
					}
				}

				// The automatic dimensions start at -1, so any measured value of 0 or more
				// replaces them, and after that only a larger one does.
				if (oValueSize != null)
				{
					if (lAutoWidth && oValueSize.Width > oSizeTemp.Width)
					{
						oSizeTemp.Width = oValueSize.Width;
					}
					if (lAutoHeight && oValueSize.Height > oSizeTemp.Height)
					{
						oSizeTemp.Height = oValueSize.Height;
					}
				}

				uint iValues = RT.ALen(aoValue);
				// Each list item is measured the same way and the largest width and height win.
				// For example, items of 40x10 and 30x16 give 40x16 when both dimensions are
				// automatic.
				for (uint i = 1; i <= iValues; i++)
				{
					oValueSize = (VO.Dimension)__Usual.ToObject(RT.Send(aoValue[(int)i - 1], "GetSize", oFont));
					if (lAutoWidth && oValueSize.Width > oSizeTemp.Width)
					{
						oSizeTemp.Width = oValueSize.Width;
					}
					if (lAutoHeight && oValueSize.Height > oSizeTemp.Height)
					{
						oSizeTemp.Height = oValueSize.Height;
					}
				}
			}

			// The origin is added only to dimensions that are no longer -1. For example, size (-1,
			// 20), a string measuring 50x14 and origin (5, 3) give width 55 and height 23, the
			// fixed 20 plus the offset.
			if (oOrigin != null)
			{
				if (oSizeTemp.Width != -1)
				{
					oSizeTemp.Width = oSizeTemp.Width + oOrigin.X;
				}
				if (oSizeTemp.Height != -1)
				{
					oSizeTemp.Height = oSizeTemp.Height + oOrigin.Y;
				}
			}

			return oSizeTemp;
		}

		public virtual object GetValue(uint iValue)
		{
			object uValue = null;

			uint iCount = ValueCount;
			// Uses the same 1-based range check as DeleteValue and returns NULL outside it.
			if (iValue >= 1 && iValue <= iCount)
			{
				uValue = __Usual.ToObject(aoValue[(int)iValue - 1]);
			}

			return uValue;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCompoundValue:Transform(uValue)
		*
		*  Transform value for displaying
		*------------------------------------------------------------------------
		*/
		public virtual string Transform(__Usual uValue)
		{
			// A codeblock is evaluated with the value as its only argument.
			if (RT.IsCodeBlock(uTransformBlock))
			{
				uValue = RT.Eval(uTransformBlock, uValue);
			}
			else if (RT.IsInstanceOfUsual(uTransformBlock, "bCodeBlock"))
			{
				// For a bCodeBlock, the value is stored in the ArgumentValues slot of the argument
				// named value, with position 1 going to index 0. The block is then evaluated with
				// no arguments; if there is no such argument, it is evaluated unchanged.
				uint iPosition = (uint)RT.Send(uTransformBlock, "GetArgumentPos", "value");
				if (iPosition != 0)
				{
					((XSharp.IIndexer)__Usual.ToObject(RT.IVarGet(__Usual.ToObject(uTransformBlock), "ArgumentValues")))[(int)iPosition - 1] = uValue;
				}
				uValue = RT.Send(uTransformBlock, "Eval");
			}

			// Whatever the transform returns, or the raw value when there is no transform, is
			// turned into a string with AsString.
			if (!RT.IsString(uValue))
			{
				uValue = RT.AsString(uValue);
			}

			return (string)uValue;
		}
	}
}
