/*
 * Holds a single style value; the property methods ignore the symbol, so any PropertyPut
 * overwrites that one value and any PropertyGet returns it, while PropertyExist and PropertyDelete
 * always report false.
 */
using XSharp;

namespace solreTor.bBrowser
{
	public class bCellGroupItemStyle
	{
		protected __Usual uStyle;

		
		public virtual bool PropertyDelete(__Symbol symProperty)
		{
			return false;

		}

		public virtual bool PropertyExist(__Symbol symProperty)
		{
			return false;

		}

		[XSharp.Internal.ClipperCallingConvention(new string[] { "symProperty", "uDefault" })]
		public virtual __Usual PropertyGet(params __Usual[] args)
		{
			
			__Usual uReturn = default;
			
			uReturn = uStyle;
			
			return uReturn;

		}

		public virtual bool PropertyPut(__Symbol symProperty, __Usual uProperty)
		{
			
			bool lReturn = default;
			
			uStyle = uProperty;
			lReturn = true;
			
			return lReturn;

		}
		
		public virtual __Usual Style
		{
			set
			{
				__Usual uStyle = value;
				
				this.uStyle = uStyle;
			}
			
			get
			{
				return this.uStyle;
			}
		}
	}
}
