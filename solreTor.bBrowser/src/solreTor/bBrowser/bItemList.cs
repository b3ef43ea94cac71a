/*
 * Keeps a 1-based list of USUAL values in an X# array that grows and shrinks in steps of
 * BlockSize. The number of items in use is counted apart from the allocated length, so slots past
 * Count exist in the array but are not items. Add appends or inserts, and Delete removes by
 * position or by identity, shrinking the array once a whole block is free. Get, Put, GetPos and
 * Exist only look at positions within Count. Clone builds a new list of the same class by adding
 * each item again.
 */
using System;
using System.Linq;
using XSharp;
using VO;

namespace solreTor.bBrowser
{
	public class bItemList  
	{
		// Stored in and cast back from USUAL by the code.
		public static implicit operator XSharp.__Usual(bItemList o) => XSharp.__Usual.FromObject(o);
		public static explicit operator bItemList(XSharp.__Usual u) => (bItemList)XSharp.__Usual.ToObject(u);

		/// <summary>
		/// Its length is iItemCountMax; only the first iItemCount slots hold items.
		/// </summary>
		protected __Array aoItem;
		protected int iItemCount;
		/// <summary>
		/// Allocated length of aoItem, always at least iItemCount after an Add.
		/// </summary>
		protected int iItemCountMax;
		protected int iBlockSize;

		public virtual int BlockSize
		{
			get
			{
                return  this.iBlockSize ; 
			}
			set
			{
                int vv = value;
                this.iBlockSize = vv;
            }
		}

		public virtual int Count
		{
			get
			{
                return  this.iItemCount ;
			}
		}
		
		[XSharp.Internal.ClipperCallingConvention(new string[] {"iBlockSize"})]
        public bItemList([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual iBlockSize = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;

			aoItem = new __Array(new __Usual[0]);
			iItemCount=0;
			iItemCountMax=0;
		
			// A missing, non-numeric or non-positive size gives 1, which grows the array by one
			// slot per item.
			if (XSharp.RT.Functions.IsNumeric(iBlockSize) && iBlockSize > (__Usual)0)
			{
				this.iBlockSize = (int) iBlockSize; 
			}
			else
			{
				this.iBlockSize = 1;
			}

         }


		/// <summary>
		/// A position outside 1..Count, including 0 or NIL, appends. Otherwise the item is inserted
		/// at that position and later items move up by one. The result is always true.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"oItem","iPosition"})]
public virtual XSharp.__Usual Add([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual oItem = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;
            __Usual iPosition = nArgCount >= 2 ? args[1] : XSharp.__Usual._NIL;

            try
            {
                if (!XSharp.RT.Functions.IsNumeric(iPosition))
                {
                    iPosition = 0;
                }

                if (iPosition <= (__Usual)0 || iPosition > this.iItemCount)
                {
                    // Add at the end of the array
                    this.iItemCount ++;

                    // A spare slot from an earlier block growth or deletion is reused.
                    if (this.iItemCount <= this.iItemCountMax)
                    {
                        // Size of array is OK
                        this.aoItem[(int)this.iItemCount - 1] = oItem;
                    }
                    else
                    {
                        // Size of array must be changed
                        if (this.iBlockSize <= 1)
                        {
                            this.iItemCountMax ++;
                            XSharp.RT.Functions.AAdd(this.aoItem, oItem);
                        }
                        else
                        {
                            // With a block size of 10 and 10 items in a 10-slot array, adding an
                            // 11th item resizes the array to 20 and stores the item in slot 11.
                            this.iItemCountMax += this.iBlockSize;
                            XSharp.RT.Functions.ASize(this.aoItem, (uint) this.iItemCountMax);
                            this.aoItem[(int)this.iItemCount - 1] = oItem;
                        }
                    }
                
                }
                else
                {
                    // Add at a position in the middle of the array
                    this.iItemCount ++;

                    // AIns shifts items from iPosition one place up and drops the last array slot,
                    // which is spare because the count was below the length before the increment.
                    if (this.iItemCount <= this.iItemCountMax)
                    {
                        // Size of array is OK
                        XSharp.RT.Functions.AIns(this.aoItem, (uint) iPosition);
                    }
                    else
                    {
                        // Size of array must be changed
                        this.iItemCountMax += this.iBlockSize;
                        // Max keeps the requested length at least 1.
                        XSharp.RT.Functions.ASize(this.aoItem, (uint) XSharp.RT.Functions.Max((__Usual)1, (__Usual) (uint) this.iItemCountMax));
                        XSharp.RT.Functions.AIns(this.aoItem, (uint) iPosition);
                    }
                
                    this.aoItem[(int)iPosition - 1] = oItem;

                }
                
                return true;
            }
            finally 
            {
                // Writes the defaulted position back into the caller's argument slot.
                if (nArgCount >= 2)
                {
                    args[1] = iPosition;

                }

            }


        }

		/// <summary>
		/// Drops every item and the allocated slots, and keeps the block size.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual bool Clear([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
			this.aoItem     = new __Array(new __Usual[0]);
			this.iItemCount = 0;
			this.iItemCountMax = 0;
			
            return true;
            
         }

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual XSharp.__Usual Clone([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            __Usual __retval = default(__Usual);

            // The clone is created without arguments and then given this block size; object items
            // are re-added by reference, so both lists share them.
            bItemList oClone = (bItemList) (object) XSharp.RT.Functions.CreateInstance( XSharp.RT.Functions.ClassName(this));
			oClone.BlockSize = this.iBlockSize;
			for (int i=1; i<=this.iItemCount; i++)
			{
				oClone.Add( this.aoItem[(int)i - 1]);
			}
			
			__retval = (__Usual) oClone;
            return __retval;

         }

		/// <summary>
		/// A number in 1..Count deletes that position. An object deletes the first item equal to
		/// it. Anything else deletes nothing and returns false.
		/// </summary>
		public virtual bool Delete(__Usual uItem)
        {
            bool __retval = default(bool);

			int i;
			int iPos = 0;
			
			if ( XSharp.RT.Functions.IsNumeric( uItem) )
			{
				if ( uItem > (__Usual)0 && uItem <= this.iItemCount )
				{
					iPos = (int) uItem; 
				}
			}
			else if ( XSharp.RT.Functions.IsObject( uItem) )
			{
				for (i=1; i<=this.iItemCount; i++)
				{
					if ( this.aoItem[(int)i - 1] == uItem )
					{
						iPos = i;
						break;
					}
				}
			}
			
			if ( iPos > 0 )  
			{
				// Decrement the counter
				this.iItemCount -- ;

				// Delete the item
				XSharp.RT.Functions.ADel( this.aoItem, (uint) iPos);

				if ( this.iBlockSize <= 1 )
				{
					this.iItemCountMax -- ;
					XSharp.RT.Functions.ASize( this.aoItem, (uint) this.iItemCountMax);
				}
				else if ( this.iItemCountMax - this.iItemCount >= this.iBlockSize )
				{
					this.iItemCountMax -= this.iBlockSize;
					XSharp.RT.Functions.ASize( this.aoItem, (uint) this.iItemCountMax);
				}
				
				__retval = (Boolean) true;
			}
			
			
			return __retval;
        }

		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
public virtual bool Empty([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
         {
            return this.iItemCount == 0 ;

         }

		/// <summary>
		/// Returns a logic: true for a number in 1..Count or an object present in the list.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"uItem"})]
public virtual XSharp.__Usual Exist([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual uItem = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;

            __Usual __retval = default(__Usual);

            Boolean lExist = false;
			
            if ( XSharp.RT.Functions.IsNumeric( uItem) )
            {
                if ( uItem > (__Usual)0 && uItem <= this.iItemCount )
                {
                    lExist = true;
                }
            }
            else if ( XSharp.RT.Functions.IsObject( uItem) )
            {
                if ( this.GetPos( __Usual.ToObject(uItem)) > 0 )
                {
                    lExist = true;
                }
            }
                        
            __retval = (__Usual) lExist;
            return __retval;



        }

		/// <summary>
		/// Returns null for a position outside 1..Count.
		/// </summary>
		public virtual object Get(int iItem)
        {
            object __retval = default(object);

			__retval = null;
			
			if ( iItem > 0 && iItem <= this.iItemCount )
			{
				__retval = (object) __Usual.ToObject(this.aoItem[(int)iItem - 1]);
			}
			
            return __retval;
        }

		/// <summary>
		/// Returns the position of the first equal item, or 0 when there is none.
		/// </summary>
		public virtual int GetPos(object oItem)
        {
            int __retval = default(int);

			int iPos = 0;
			for (int i=1; i<=this.iItemCount; i++)
			{
				if ( this.aoItem[(int)i - 1] == __Usual.FromObject(oItem) )
				{
					iPos = i;
					break;
				}
			}
			
			__retval = (Int32) iPos;
            return __retval;
        }

		/// <summary>
		/// Only replaces an existing item; it cannot append, and it returns false outside 1..Count.
		/// </summary>
		public virtual bool Put(int iItem, object oItem)
        {
            bool __retval = default(bool);

			bool lPut = false;
			
			if ( iItem > 0 && iItem <= this.iItemCount )
			{
				this.aoItem[(int)iItem - 1] = __Usual.FromObject(oItem);
				lPut = true;
			}
			
			__retval = (Boolean) lPut;
            return __retval;
        }

		/// <summary>
		/// cbOrder is passed unchanged to ASort; the defaults below limit the sort to items in use,
		/// so spare slots past Count stay in place.
		/// </summary>
		[XSharp.Internal.ClipperCallingConvention(new string[] {"cbOrder","iStart","iCount"})]
public virtual XSharp.__Usual Sort([System.Runtime.CompilerServices.CompilerGenerated] params __Usual [] args)
        {
            Int32 nArgCount = args != null ? args.Length : 0;
            __Usual cbOrder = nArgCount >= 1 ? args[0] : XSharp.__Usual._NIL;
            __Usual iStart = nArgCount >= 2 ? args[1] : XSharp.__Usual._NIL;
            __Usual iCount = nArgCount >= 3 ? args[2] : XSharp.__Usual._NIL;

			try
			{
				if ( !XSharp.RT.Functions.IsNumeric( iStart ) )
				{
					iStart = 1;
				}
				if ( !XSharp.RT.Functions.IsNumeric( iCount ) )
				{
					// With 7 items and a start of 3, the count becomes 5.
					iCount = this.iItemCount - iStart + 1;
				}
				XSharp.RT.Functions.ASort( this.aoItem, iStart, iCount, cbOrder);


				return true;
             }
           finally
           {
               if (nArgCount >= 2)
               {
                   args[1] = iStart;
                   if (nArgCount >= 3)
                   {
                       args[2] = iCount;

                   }

               }

           }
         }

}
}
