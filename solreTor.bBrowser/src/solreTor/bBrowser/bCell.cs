/*
 * Holds one cell position as a column number, a row value and a record number, plus optional
 * column and row percentages. Each percentage uses -999 as a "not set" marker. The setters clamp
 * any other percentage to -100..100. GetColumnValue and GetRowValue turn a column or row and its
 * percentage into one fractional number. Compare orders two cells by those numbers, while Empty
 * and Equal test the raw fields.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;

namespace solreTor.bBrowser
{
	/// <summary>
	/// Cell object
	/// </summary>
	public class bCell
	{
		// Stored in and cast back from USUAL by the code.
		public static implicit operator XSharp.__Usual(bCell o) => XSharp.__Usual.FromObject(o);
		public static explicit operator bCell(XSharp.__Usual u) => (bCell)XSharp.__Usual.ToObject(u);

		/// <summary>
		/// Marker for a percentage that was never given. The setters store it unchanged, and the
		/// getters and value methods test for exactly this value instead of treating it as a
		/// number.
		/// </summary>
		private const double rDfltColumnPercentage = -999;
		private const double rDfltRowPercentage = -999;
		/// <summary>
		/// Option bits. In Compare, 2 selects end values. In GetColumnValue and GetRowValue, 1
		/// selects the beginning and 2 the end. In the Get*Percentage methods, 1 asks for 0 and 2
		/// for 100 when no percentage is set.
		/// </summary>
		private const uint cOptCompareEndValue = 2;
		private const uint CellValOptBeginning = 1;
		private const uint CellValOptEnd = 2;
		private const uint cOptColumnPercentageMin = 1;
		private const uint cOptColumnPercentageMax = 2;
		private const uint cOptRowPercentageMin = 1;
		private const uint cOptRowPercentageMax = 2;

		// Instance Variables
		protected int iColumn;
		/// <summary>
		/// Row and record number are kept as USUAL and default to 0. GetRowValue converts the row
		/// to double, while Empty and Equal compare both with inexact USUAL equality.
		/// </summary>
		protected __Usual uRow, uRecNo;
		protected double rColumnPercentage, rRowPercentage;

		/***
		*-------------------------------------------------------------------------
		*	bCell
		*  Cell object constructor
		*------------------------------------------------------------------------
		*/
		[XSharp.Internal.ClipperCallingConvention(new string[] { "iColumn", "uRow", "uRecNo", "rColumnPercentage", "rRowPercentage" })]
		public bCell(params __Usual[] args)
		{
			// Arguments beyond the array read as NIL, so new bCell() gives column 0, row 0, record
			// 0 and both percentages at the -999 marker, which Empty reports as empty.
			int iCount = args != null ? args.Length : 0;
			__Usual uParam1 = iCount >= 1 ? args[0] : __Usual._NIL;
			__Usual uParam2 = iCount >= 2 ? args[1] : __Usual._NIL;
			__Usual uParam3 = iCount >= 3 ? args[2] : __Usual._NIL;
			__Usual uParam4 = iCount >= 4 ? args[3] : __Usual._NIL;
			__Usual uParam5 = iCount >= 5 ? args[4] : __Usual._NIL;

			// From parameters
			if (RT.IsInstanceOfUsual(uParam1, "bCell"))
			{
				// Have bCell as 1st param so just set values
				bCell oCell = (bCell)__Usual.ToObject(uParam1);
				// When the first argument is a bCell, every value is copied from it and the other
				// arguments are ignored.
				iColumn = oCell.Column;
				uRow = oCell.Row;
				uRecNo = oCell.RecNo;
				rColumnPercentage = oCell.ColumnPercentage;
				rRowPercentage = oCell.RowPercentage;
			}
			else
			{
				// iColumn
				if (!RT.IsNil(uParam1))
				{
					// A NIL column leaves iColumn at its default of 0.
					iColumn = (int)uParam1;
				}

				// uRow
				if (!RT.IsNil(uParam2))
				{
					uRow = uParam2;
				}
				else
				{
					uRow = 0;
				}

				// uRecNo
				if (!RT.IsNil(uParam3))
				{
					uRecNo = uParam3;
				}
				else
				{
					uRecNo = 0;
				}

				// rColumnPercentage
				if (RT.IsNumeric(uParam4))
				{
					// Only numeric arguments are taken, and they go straight into the fields, so
					// the clamping done by the ColumnPercentage and RowPercentage setters does not
					// apply here: 150 stays 150.
					rColumnPercentage = (double)uParam4;
				}
				else
				{
					rColumnPercentage = rDfltColumnPercentage;
				}

				// rRowPercentage
				if (RT.IsNumeric(uParam5))
				{
					rRowPercentage = (double)uParam5;
				}
				else
				{
					rRowPercentage = rDfltRowPercentage;
				}
			}
		}

		/***
		*-------------------------------------------------------------------------
		*	Column
		*  Column identifier
		*------------------------------------------------------------------------
		*/
		public virtual int Column
		{
			get { return iColumn; }
			set { iColumn = value; }
		}

		public virtual double ColumnPercentage
		{
			get { return rColumnPercentage; }
			set
			{
				// The -999 marker is kept as is. Any other value is clamped to -100..100, so 150
				// becomes 100 and -150 becomes -100, while -50 stays negative.
				if (value == rDfltColumnPercentage)
				{
					rColumnPercentage = rDfltColumnPercentage;
				}
				else if (value >= 0)
				{
					rColumnPercentage = Math.Min(100d, value);
				}
				else
				{
					rColumnPercentage = Math.Max(-100d, value);
				}
			}
		}

		public virtual __Usual RecNo
		{
			get { return uRecNo; }
			set { uRecNo = value; }
		}

		public virtual __Usual Row
		{
			get { return uRow; }
			set { uRow = value; }
		}

		public virtual double RowPercentage
		{
			get { return rRowPercentage; }
			set
			{
				// Same rule as ColumnPercentage: the marker is kept and any other value is clamped
				// to -100..100.
				if (value == rDfltRowPercentage)
				{
					rRowPercentage = rDfltRowPercentage;
				}
				else if (value >= 0)
				{
					rRowPercentage = Math.Min(100d, value);
				}
				else
				{
					rRowPercentage = Math.Max(-100d, value);
				}
			}
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:Compare(oCell [, iOptions ])
		*-------------------------------------------------------------------------
		*/
		public virtual uint Compare(bCell oCell, uint iOptions)
		{
			// Returns 0 when oCell is NULL and 1 when both the column and row values match.
			// Otherwise it returns a 32-bit value whose low word describes the columns and high
			// word the rows: 4 when oCell's value is smaller than this cell's, 2 when larger, 1
			// when equal. For example, the same column with oCell on an earlier row gives
			// MAKEWPARAM(1, 4) = 0x00040001.
			uint uResult = 0;
			if (oCell != null)
			{
				double uValOne, uValTwo;
				ushort wColumnValue, wRowValue;

				// With bit 2 set, both cells are compared by their end values, otherwise by their
				// beginning values. The same choice is made again for rows.
				if ((iOptions & cOptCompareEndValue) != 0)
				{
					uValOne = oCell.GetColumnValue(CellValOptEnd);
					uValTwo = this.GetColumnValue(CellValOptEnd);
				}
				else
				{
					uValOne = oCell.GetColumnValue(CellValOptBeginning);
					uValTwo = this.GetColumnValue(CellValOptBeginning);
				}

				if (uValOne < uValTwo)
				{
					wColumnValue = 4;
				}
				else if (uValOne > uValTwo)
				{
					wColumnValue = 2;
				}
				else
				{
					wColumnValue = 1;
				}

				if ((iOptions & cOptCompareEndValue) != 0)
				{
					uValOne = oCell.GetRowValue(CellValOptEnd);
					uValTwo = this.GetRowValue(CellValOptEnd);
				}
				else
				{
					uValOne = oCell.GetRowValue(CellValOptBeginning);
					uValTwo = this.GetRowValue(CellValOptBeginning);
				}

				if (uValOne < uValTwo)
				{
					wRowValue = 4;
				}
				else if (uValOne > uValTwo)
				{
					wRowValue = 2;
				}
				else
				{
					wRowValue = 1;
				}

				if (wColumnValue == 1 && wRowValue == 1)
				{
					uResult = 1;
				}
				else
				{
					uResult = VOWin32APILibrary.Functions.MAKEWPARAM(wColumnValue, wRowValue);
				}
			}

			return uResult;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:Empty()
		*-------------------------------------------------------------------------
		*/
		public virtual bool Empty()
		{
			// A cell counts as empty when column, row and record are all 0 and each percentage is
			// either the -999 marker or 0.
			bool lEmpty = false;
			if (iColumn == 0 && __Usual.__InexactEquals(uRow, 0) && __Usual.__InexactEquals(uRecNo, 0))
			{
				if (rColumnPercentage == rDfltColumnPercentage ||
					rColumnPercentage == 0)
				{
					if (rRowPercentage == rDfltRowPercentage ||
						rRowPercentage == 0)
					{
						lEmpty = true;
					}
				}
			}

			return lEmpty;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:Equal(oCell)
		*-------------------------------------------------------------------------
		*/
		public virtual bool Equal(bCell oCell)
		{
			bool lEqual = false;
			if (oCell != null)
			{
				if (iColumn == oCell.Column && __Usual.__InexactEquals(uRow, oCell.Row) &&
					__Usual.__InexactEquals(uRecNo, oCell.RecNo))
				{
					// Percentages are compared raw, so a cell with the -999 marker is not equal to
					// one with 0, even though Empty treats both alike.
					if (rColumnPercentage == oCell.ColumnPercentage &&
						rRowPercentage == oCell.RowPercentage)
					{
						lEqual = true;
					}
				}
			}

			return lEqual;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:GetColumnPercentage( [ iOptions ] )
		*-------------------------------------------------------------------------
		*/
		public virtual double GetColumnPercentage(uint iOptions)
		{
			// An unset percentage becomes 0 when bit 1 is set and 100 in every other case,
			// including no bits. A set percentage, negative ones included, is returned unchanged.
			double rPercentage = rColumnPercentage;
			if (rPercentage == rDfltColumnPercentage)
			{
				if ((iOptions & cOptColumnPercentageMin) != 0)
				{
					rPercentage = 0;
				}
				else if ((iOptions & cOptColumnPercentageMax) != 0)
				{
					rPercentage = 100;
				}
				else
				{
					rPercentage = 100;
				}
			}

			return rPercentage;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:GetColumnValue( [ iOptions ] )
		*-------------------------------------------------------------------------
		*/
		public virtual double GetColumnValue(uint iOptions)
		{
			// Starts from the column number and adds the percentage's absolute value divided by
			// 100. With neither bit set the plain column is returned, and if both bits are set the
			// beginning branch wins.
			double rValue = iColumn;
			// Beginning: column 3 with 25 gives 3.25, and with -25 also gives 3.25. An unset
			// percentage or 100 adds nothing, giving 3.
			if ((iOptions & CellValOptBeginning) != 0)
			{
				if (rColumnPercentage != rDfltColumnPercentage &&
					rColumnPercentage < 100)
				{
					rValue = rValue + (Math.Abs(rColumnPercentage) / 100);
				}
			}
			else if ((iOptions & CellValOptEnd) != 0)
			{
				// End: an unset percentage or 100 gives 3.99, staying below the next column number
				// 4. Otherwise 25 gives 3.25, as for the beginning.
				if (rColumnPercentage == rDfltColumnPercentage ||
					rColumnPercentage == 100)
				{
					rValue = rValue + 0.99;
				}
				else
				{
					rValue = rValue + (Math.Abs(rColumnPercentage) / 100);
				}
			}

			return rValue;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:GetRowPercentage( [ iOptions ] )
		*-------------------------------------------------------------------------
		*/
		public virtual double GetRowPercentage(uint iOptions)
		{
			double rPercentage = rRowPercentage;
			if (rPercentage == rDfltRowPercentage)
			{
				if ((iOptions & cOptRowPercentageMin) != 0)
				{
					rPercentage = 0;
				}
				else if ((iOptions & cOptRowPercentageMax) != 0)
				{
					rPercentage = 100;
				}
				else
				{
					rPercentage = 100;
				}
			}

			return rPercentage;
		}

		/***
		*-------------------------------------------------------------------------
		*  bCell:GetRowValue( [ iOptions ] )
		*-------------------------------------------------------------------------
		*/
		public virtual double GetRowValue(uint iOptions)
		{
			// Same calculation as GetColumnValue, but starting from the row converted to double.
			// Row 7 with an unset percentage gives 7 at the beginning and 7.99 at the end.
			double rValue = (double)uRow;
			if ((iOptions & CellValOptBeginning) != 0)
			{
				if (rRowPercentage != rDfltRowPercentage &&
					rRowPercentage < 100)
				{
					rValue = rValue + (Math.Abs(rRowPercentage) / 100);
				}
			}
			else if ((iOptions & CellValOptEnd) != 0)
			{
				if (rRowPercentage == rDfltRowPercentage ||
					rRowPercentage == 100)
				{
					rValue = rValue + 0.99;
				}
				else
				{
					rValue = rValue + (Math.Abs(rRowPercentage) / 100);
				}
			}

			return rValue;
		}
	}
}
