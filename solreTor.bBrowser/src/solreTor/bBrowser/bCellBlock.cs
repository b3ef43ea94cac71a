/*
 * Holds two cell positions, a start and an end, each as a column, row and record number in public
 * fields. The constructor ignores any arguments and sets all six fields to 0.
 */
using XSharp;

namespace solreTor.bBrowser
{
	public class bCellBlock
	{
		public int FromColumn;
		public __Usual FromRow;
		public __Usual FromRecNo;
		public int ToColumn;
		public __Usual ToRow;
		public __Usual ToRecNo;

		/***
		*-------------------------------------------------------------------------
		*	bCellBlock
		*  Cell block object constructor
		*------------------------------------------------------------------------
		*/
		[XSharp.Internal.ClipperCallingConvention(new string[] { })]
		public bCellBlock(params __Usual[] args)
		{
			FromColumn = 0;
			FromRow = 0;
			FromRecNo = 0;
			ToColumn = 0;
			ToRow = 0;
			ToRecNo = 0;
		}
	}
}
