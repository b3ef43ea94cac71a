using XSharp;
using XSharp.Internal;
using System;
using System.Linq;
using XSharp.RDD;
using VO;
using ZipCodes;
using Core = XSharp.Core;
using RT = XSharp.RT;
using Functions = XSharp.Core.Functions;

public unsafe partial class FECForm3Print : FECPrintBase
{
	/// <summary>
	/// nElement is a 1-based row index into aF3ZArray. Columns 1, 2, 4 and 5 are written trimmed,
	/// column 3 goes through FECStr, and columns 8 to 36 are written as numbers.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nElement" })] public virtual __Usual FECF3Z(params __Usual[] args) { unchecked {
		int argCount = args == null ? 0 : args.Length ;
		__Usual nElement = argCount >= 1 ? args[1-1] : __Usual._NIL; /*PARAMETERS*/

		#pragma warning disable 219
		string fFElementTypNum = "";
		#pragma warning restore 219

		// The row type in column 1 decides below whether columns 6 and 7 are written, so rows of
		// different types carry different field counts.
		fFElementTypNum = (string) aF3ZArray[(int) nElement-1,1-1];

		Functions.FWrite(pHandle, Functions.AllTrim((string) aF3ZArray[(int) nElement-1,1-1])+"\u001c");
		Functions.FWrite(pHandle, Functions.AllTrim((string) aF3ZArray[(int) nElement-1,2-1])+"\u001c");
		Functions.FWrite(pHandle, AlvaFen.Functions.FECStr((string) aF3ZArray[(int) nElement-1,3-1])+"\u001c");
		Functions.FWrite(pHandle, Functions.AllTrim((string) aF3ZArray[(int) nElement-1,4-1])+"\u001c");
		Functions.FWrite(pHandle, Functions.AllTrim((string) aF3ZArray[(int) nElement-1,5-1])+"\u001c");

		// Only "F3Z1" rows get these two extra fields.
		if (RT.Functions.__StringEquals(fFElementTypNum, "F3Z1"))
		{
			Functions.FWrite(pHandle, Functions.AllTrim((string) aF3ZArray[(int) nElement-1,6-1])+"\u001c");
			Functions.FWrite(pHandle, AlvaFen.Functions.FECStr((string) aF3ZArray[(int) nElement-1,7-1])+"\u001c");
		}

		// Each amount is formatted 12 wide with 2 decimals, then left-trimmed, so 1234.5 is
		// written as "1234.50" with no padding.
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,8-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,9-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,10-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,11-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,12-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,13-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,14-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,15-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,16-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,17-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,18-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,19-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,20-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,21-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,22-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,23-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,24-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,25-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,26-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,27-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,28-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,29-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,30-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,31-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,32-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,33-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,34-1], 12, 2))+"\u001c");
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,35-1], 12, 2))+"\u001c");
		// Column 36 closes the record with CRLF instead of a separator.
		Functions.FWrite(pHandle, Functions.LTrim(RT.Functions.Str3((__Float) aF3ZArray[(int) nElement-1,36-1], 12, 2))+"\r\n");
		return __Usual._NIL;
	}}

	/// <summary>
	/// Makes two passes. The first reads oRopnKsh with dsFType "C", and the second reads
	/// refundsFile with "D", where amounts are negated. The totals are zeroed once before both
	/// passes, so second-pass amounts reduce what the first pass added.
	/// </summary>
	[ClipperCallingConvention(new string[] { })] public virtual __Usual FECF3ZCheck(params __Usual[] args) { unchecked {
		#pragma warning disable 219
		byte j = 0;
		#pragma warning restore 219

		string dsFType = "";
		__Float dFAmount;

		dsFType = "C";

		XUseFile dataFile = oRopnKsh;
		// Only the first file is committed before scanning.
		dataFile.Commit();

		nPCand = 0.00;
		nGCand = 0.00;
		nPGross = 0.00;
		nGGross = 0.00;

		for (j=1; j <= 2; j++) // ...j To 2
		{
			// Each pass re-applies the DATE order and restarts the progress bar, whose range is
			// the whole file's record count.
			dataFile.SetOrder("DATE");
			dataFile.GoTop();

			oPrintBar.UnitSize		= 1;
			oPrintBar.Range32		= new __Usual(new Range(1,dataFile.RecCount));
			oPrintBar.Position		= 1;
			oPrintBar.Show();

			oFxHelp.CurrentText		= "Calculating Form 3Z-1 (Millionaires' Amendment) -- "+((RT.Functions.__StringEquals(dsFType, "C")) ? "Receipts" : "Disbursements");

			// A soft seek to the day after dDate2 lands on the first later key. Its key number
			// sizes the bar, then GoTop rewinds for the real scan.
			dataFile.Seek(new __Usual[] { RT.Functions.DToS(dDate2+1), true, false });

			oPrintBar.InitShow(new __Usual[] { (uint) dataFile.OrderKeyNo("DATE") });

			dataFile.GoTop();

			// The scan relies on DATE order: it stops at the first record dated after dDate2 or at
			// end of file.
			while (((__Date) dataFile.FIELDGET(FormSymbols._odate) <= dDate2) && !(bool) dataFile.EoF)
			{
				if (Convert.ToBoolean(PrintAbortCheck()==true))
				{
					// On abort it returns lSomethingPrinted, leaving the totals only partly
					// accumulated.
					return lSomethingPrinted;
				}

				// A record counts only if its branch matches GLOnBRANCHNO and its _opgyr text is
				// found in cPrimary+cGeneral.
				if (Convert.ToBoolean(__Usual.__InexactEquals(dataFile.FIELDGET(FormSymbols._fbranch), ZipCodes.Functions.GLOnBRANCHNO) && Core.Functions.Instr((string) dataFile.FIELDGET(FormSymbols._opgyr), cPrimary+cGeneral)))
				{
					// Records whose _otype is found in this list are excluded.
					if (Convert.ToBoolean(Core.Functions.Instr((string) dataFile.FIELDGET(FormSymbols._otype), "M /PL/PS/DB/RA")==false))
					{
						// Each category code is padded to five characters in the lookup string,
						// and _ocat must be found in it.
						if (Convert.ToBoolean(Core.Functions.Instr((string) dataFile.FIELDGET(FormSymbols._ocat), "11A  11AI  11B  11C  11D  12   13A  13B  14   15   ")==true))
						{
							// In the disbursement pass a 500.00 amount becomes -500.00.
							dFAmount = (__Float) ((dsFType == "D") ? -(dataFile.FIELDGET(FormSymbols._oamt)) : (dataFile.FIELDGET(FormSymbols._oamt)));

							// A value matching "P" under inexact comparison counts as primary;
							// every other value goes to general.
							if (Convert.ToBoolean(__Usual.__InexactEquals(dataFile.FIELDGET(FormSymbols._opgyr),"P")))
							{
								nPGross = nPGross + dFAmount;
							}
							else
							{
								nGGross = nGGross + dFAmount;
							}

							// Categories 11D and 13A are added to the candidate totals as well as
							// the gross totals.
							if (Convert.ToBoolean(Core.Functions.Instr((string) dataFile.FIELDGET(FormSymbols._ocat), "11D  13A  ")==true))
							{
								if (Convert.ToBoolean(__Usual.__InexactEquals(dataFile.FIELDGET(FormSymbols._opgyr),"P")))
								{
									nPCand = nPCand + dFAmount;
								}
								else
								{
									nGCand = nGCand + dFAmount;
								}
							}

						}
					}
				}
				// The bar advances for every record scanned, including those that fail the
				// filters.
				oPrintBar.Advance(new __Usual[] { 1 });

				dataFile.Skip(new __Usual[] { 1 });
			}

			// These two assignments set up the second pass.
			dsFType = "D";

			dataFile = refundsFile;
		}

		return __Usual._NIL;
	}}

	/// <summary>
	/// Writes nothing unless at least one of the National, HouseSen, Separate or Party checkboxes
	/// is checked.
	/// </summary>
	[ClipperCallingConvention(new string[] { })] public virtual __Usual FECSchH1(params __Usual[] args) { unchecked {
		if (Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"NationalCBX")),"Checked")==false) &&
			Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"HouseSenCBX")),"Checked")==false) &&
			Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"SeparateCBX")),"Checked")==false) &&
			Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab3")),"PartyCBX")),"Checked")==false))
		{
			return __Usual._NIL;
		}

		Functions.FWrite(pHandle, "H1"+"\u001c");
		Functions.FWrite(pHandle, cCommID+"\u001c");
		// The record's identifier is "H1" followed by dDate2 as yyyymmdd.
		Functions.FWrite(pHandle, "H1"+RT.Functions.DToS(dDate2)+"\u001c");

		// When Party is checked, the PercentageRBG value puts an "X" in one of four fields. Value
		// "1" marks the first field, "2" the second, "3" the third, and anything else the fourth.
		// Each branch writes five separators in total, so the field count stays fixed.
		if (Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab3")),"PartyCBX")),"Checked")==true))
		{
			if (Convert.ToBoolean(__Usual.__InexactEquals(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab3")),"PercentageRBG")),"Value"),"1")))
			{
				Functions.FWrite(pHandle, "X"+Functions.Replicate("\u001c", 4));
			}
			else if (Convert.ToBoolean(__Usual.__InexactEquals(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab3")),"PercentageRBG")),"Value"),"2")))
			{
				Functions.FWrite(pHandle, "\u001c"+"X"+Functions.Replicate("\u001c", 3));
			}
			else if (Convert.ToBoolean(__Usual.__InexactEquals(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab3")),"PercentageRBG")),"Value"),"3")))
			{
				Functions.FWrite(pHandle, Functions.Replicate("\u001c", 2)+"X"+Functions.Replicate("\u001c", 2));
			}
			else
			{
				Functions.FWrite(pHandle, Functions.Replicate("\u001c", 3)+"X"+"\u001c");
			}

			// These four empty fields fill the part written by the non-party branch below.
			Functions.FWrite(pHandle, Functions.Replicate("\u001c", 4)+"\r\n");
		}
		else
		{
			// The non-party layout leaves the four percentage-choice fields empty.
			Functions.FWrite(pHandle, Functions.Replicate("\u001c", 4));

			if (Convert.ToBoolean(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"MinFedCBX")),"Checked")==true))
			{
				// With MinFedCBX checked, both ratio fields are left empty.
				Functions.FWrite(pHandle, Functions.Replicate("\u001c", 2));
			}
			else
			{
				// The first field is the complement of FedPctSLE and the second is FedPctSLE
				// itself. For a buffer of 35, 1-0.35 gives Str3 "0.6500", and SubStr2 from
				// position 2 drops the leading digit to give ".6500". The second field is ".3500".
				Functions.FWrite(pHandle, Functions.SubStr2(RT.Functions.Str3((__Float)(1-RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"FedPctSLE")),"Buffer")/100), 6, 4), 2)+"\u001c");
				Functions.FWrite(pHandle, Functions.SubStr2(RT.Functions.Str3((__Float)(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(__Usual.ToObject(RT.Functions.IVarGet(oParentWD,"FECTab2")),"FedPctSLE")),"Buffer")/100), 6, 4), 2)+"\u001c");
			}

			// A fixed "X" and two empty fields close the record.
			Functions.FWrite(pHandle, "X"+Functions.Replicate("\u001c", 2)+"\r\n");
		}

		return __Usual._NIL;
	}}

	[ClipperCallingConvention(new string[] { })] public virtual __Usual FECSchH2(params __Usual[] args) { unchecked {
		// Writes one record per aH2Array row.
		for (ushort j=1; j <= RT.Functions.ALen(aH2Array); j++) // ...j To RT.Functions.ALen(aH2Array)
		{
			Functions.FWrite(pHandle, "H2"+"\u001c");
			Functions.FWrite(pHandle, cCommID+"\u001c");
			// The identifier is "H2", the row number zero-padded to three digits, then dDate2, so
			// row 7 gives "H2007" followed by the date.
			Functions.FWrite(pHandle, "H2"+RT.Functions.PadL(Functions.LTrim(RT.Functions.Str2(j, 3)), 3, "0")+RT.Functions.DToS(dDate2)+"\u001c");

			Functions.FWrite(pHandle, (string)(aH2Array[j-1,2-1]+"\u001c"));

			// A column 3 value of "DF" marks the first of two fields and "DC" marks the second.
			// Any other value leaves both empty, and each branch writes exactly two separators.
			if (Convert.ToBoolean(__Usual.__InexactEquals(aH2Array[j-1,3-1],"DF")))
			{
				Functions.FWrite(pHandle, "X"+Functions.Replicate("\u001c", 2));
			}
			else if (Convert.ToBoolean(__Usual.__InexactEquals(aH2Array[j-1,3-1],"DC")))
			{
				Functions.FWrite(pHandle, "\u001c"+"X"+"\u001c");
			}
			else
			{
				Functions.FWrite(pHandle, Functions.Replicate("\u001c", 2));
			}

			Functions.FWrite(pHandle, (string)(aH2Array[j-1,5-1]+"\u001c"));

			// Column 4 is a percentage written as a fraction without its leading digit, then its
			// complement is written. For example, 40 gives ".4000" and then ".6000".
			Functions.FWrite(pHandle, Functions.SubStr2(RT.Functions.Str3((__Float)(aH2Array[j-1,4-1]/100), 6, 4), 2)+"\u001c");

			Functions.FWrite(pHandle, Functions.SubStr2(RT.Functions.Str3((__Float)(1-aH2Array[j-1,4-1]/100), 6, 4), 2)+"\r\n");

		}

		return __Usual._NIL;
	}}


}
