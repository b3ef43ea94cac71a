/*
 * Builds a file-number-by-code grid in two passes over oIvSeaxxx and shows it in an editable
 * browse window. The first pass, from the current record, collects each distinct pair of type
 * letter and code into aRow. These pairs decide the columns of aStructure. The second pass, from
 * the top, writes one row per run of records with the same SANO into aDataArray. ShowBrowser hands
 * both arrays to the browser, so BuildGroupGrid must run first.
 */
#pragma warning disable 1591

using System;
using XSharp;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class FileSearch : XDataWindow
{
	private static readonly __Symbol symSType = new __Symbol("STYPE");
	private static readonly __Symbol symSCode = new __Symbol("SCODE");
	private static readonly __Symbol symSano = new __Symbol("SANO");
	private static readonly __Symbol symSName = new __Symbol("SNAME");
	private static readonly __Symbol symSDate = new __Symbol("SDATE");
	private static readonly __Symbol symSRec = new __Symbol("SREC");

	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildGroupGrid(params __Usual[] x)
	{
		string cType, cCode;
		__Array aRow;
		__Array aData;
		int nRow, nRowLen, nFixed, nSano;

		// Each aRow entry holds {type letter, code, record count, column name}; the column name is
		// filled in after sorting.
		aRow = new __Array(new __Usual[0]);
		cType = "";
		cCode = "";

		aDataArray = new __Array(new __Usual[0]);
		aStructure = new __Array(new __Usual[0]);
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BANO", "N", 7, 0, "File Number" }));
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BNAME", "C", 40, 0, "Name" }));
		// Two fixed columns come first, so nFixed is 2 and a pair's date column comes straight
		// after them.
		nFixed = (int)RT.ALen(aStructure);

		while (!oIvSeaxxx.EoF)
		{
			cType = Core.SubStr3((string)oIvSeaxxx.FIELDGET(symSType), 1, 1);
			cCode = (string)oIvSeaxxx.FIELDGET(symSCode);
			nRow = (int)RT.AScan(aRow, new CodeBlock(new Projector<__Usual, __Usual>(item => __Usual.__InexactEquals(item[0], cType) && __Usual.__InexactEquals(item[1], cCode)), " { |x| x[1] = cType  .AND. x[2] = cCode }"));
			if (nRow == 0)
			{
				RT.AAdd(aRow, new __Array(new __Usual[] { cType, cCode, 1, "" }));
			}
			else
			{
				// A pair seen again only raises its count in the third element.
				aRow[nRow - 1, 2] = aRow[nRow - 1, 2] + 1;
			}
			oIvSeaxxx.Skip(1);
			oDCPrintBar.Advance(1);
		}
		// Pairs sort by type and code joined together, so ("A","X1") comes before ("B","A")
		// because "AX1" < "BA".
		RT.ASort(aRow, __Usual._NIL, __Usual._NIL, new CodeBlock2(new Combiner<__Usual, __Usual, __Usual>((left, right) => (left[0] + left[1]) < (right[0] + right[1])), "{ |x,y| (x[1]+x[2]) < (y[1]+y[2]) }"));

		nRowLen = (int)RT.ALen(aRow);

		for (nRow = 1; nRow <= nRowLen; nRow++)
		{
			// Str2 pads to width 3 and LTrim strips it, so pair 1 becomes BCODE1.
			cCode = "BCODE" + Core.LTrim(RT.Str2(nRow, 3));
			aRow[nRow - 1, 3] = cCode;
			// The pair's code is the column caption.
			RT.AAdd(aStructure, new __Array(new __Usual[] { cCode, "D", 10, 0, aRow[nRow - 1, 1] }));
		}

		// Final layout with n pairs: BANO, BNAME, n dates, BMEMO, n types, n records, n saved
		// dates, which makes 3 + 4n columns.
		RT.AAdd(aStructure, new __Array(new __Usual[] { "BMEMO", "M", 4, 0, "Notes" }));
		for (nRow = 1; nRow <= nRowLen; nRow++)
		{
			cCode = "BTYP_" + Core.LTrim(RT.Str2(nRow, 3));
			RT.AAdd(aStructure, new __Array(new __Usual[] { cCode, "C", 1, 0, "Type " + Core.LTrim(RT.Str2(nRow, 3)) }));
		}
		for (nRow = 1; nRow <= nRowLen; nRow++)
		{
			cCode = "BREC_" + Core.LTrim(RT.Str2(nRow, 3));
			RT.AAdd(aStructure, new __Array(new __Usual[] { cCode, "N", 7, 0, "Record " + Core.LTrim(RT.Str2(nRow, 3)) }));
		}
		for (nRow = 1; nRow <= nRowLen; nRow++)
		{
			cCode = "BSAV_" + Core.LTrim(RT.Str2(nRow, 3));
			RT.AAdd(aStructure, new __Array(new __Usual[] { cCode, "D", 10, 0, "Saved Code " + Core.LTrim(RT.Str2(nRow, 3)) }));
		}

		oDCPrintBar.InitShow(1);
		// The second pass must start again from the top because the first pass left the cursor at
		// EoF.
		oIvSeaxxx.GoTop();

		while (!oIvSeaxxx.EoF)
		{
			// Each row starts with empty values in the same order as aStructure, so the indexed
			// writes below land in the right columns.
			aData = new __Array(new __Usual[0]);
			nSano = (int)oIvSeaxxx.FIELDGET(symSano);
			RT.AAdd(aData, nSano);
			RT.AAdd(aData, Core.RTrim((string)RT.Send(IvSeaxxx, "FIELDGET", symSName)));

			for (nRow = 1; nRow <= nRowLen; nRow++)
			{
				RT.AAdd(aData, RT.CToD(Core.Space(10)));
			}

			RT.AAdd(aData, "");

			for (nRow = 1; nRow <= nRowLen; nRow++)
			{
				RT.AAdd(aData, Core.Space(0));
			}

			for (nRow = 1; nRow <= nRowLen; nRow++)
			{
				RT.AAdd(aData, 0);
			}

			for (nRow = 1; nRow <= nRowLen; nRow++)
			{
				RT.AAdd(aData, RT.CToD(Core.Space(10)));
			}

			// Records merge into one row only while consecutive records share a file number.
			while (__Usual.__InexactEquals(oIvSeaxxx.FIELDGET(symSano), nSano) && !oIvSeaxxx.EoF)
			{
				cType = Core.SubStr3((string)oIvSeaxxx.FIELDGET(symSType), 1, 1);
				cCode = (string)oIvSeaxxx.FIELDGET(symSCode);
				// For pair k, nRow is 2 + k. With n = 2 and k = 1, the date goes to index 2, the
				// type to 5, the record to 7 and the saved date to 9.
				nRow = nFixed + (int)RT.AScan(aRow, new CodeBlock(new Projector<__Usual, __Usual>(item => __Usual.__InexactEquals(item[0], cType) && __Usual.__InexactEquals(item[1], cCode)), " { |x| x[1] = cType  .AND. x[2] = cCode }"));
				if (nRow > nFixed)
				{
					// A filled slot means this pair repeats for the same file. The loop stops
					// without skipping, so that record begins a new row with the same file number.
					if (!RT.Empty(aData[nRow - 1]))
					{
						break;
					}
					aData[nRow - 1] = oIvSeaxxx.FIELDGET(symSDate);
					// The type, record and saved-date columns come after BMEMO, one past the dates.
					aData[nRow + nRowLen] = Core.SubStr3((string)oIvSeaxxx.FIELDGET(symSType), 1, 1);
					aData[nRow + nRowLen * 2] = oIvSeaxxx.FIELDGET(symSRec);
					aData[nRow + nRowLen * 3] = oIvSeaxxx.FIELDGET(symSDate);
				}
				oIvSeaxxx.Skip(1);
				oDCPrintBar.Advance(1);
			}

			RT.AAdd(aDataArray, aData);
		}

		return __Usual._NIL;
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cBrowserType" })]
	public override __Usual ShowBrowser(params __Usual[] x)
	{
		__Usual cBrowserType = (x != null && x.Length > 0) ? x[0] : __Usual._NIL;
		string cMyFile;
		cMyFile = "";
		// The CSV path is built from the temp path and the user number.
		RT.Default(ref cBrowserType, "STANDARD");
		cMyFile = ZipCodes.Functions.GLOcTEMPPATH + "Browse" + ZipCodes.Functions.GLOcUSERNO + ".CSV";
		oDataBrowseWindow = new XDataBrowseEdit(Owner, __Usual._NIL, cMyFile);
		RT.IVarPut(oDataBrowseWindow, "BStruct", aStructure);
		RT.IVarPut(oDataBrowseWindow, "BData", aDataArray);
		// Only the "GROUP" browser type turns on editing.
		if (__Usual.__InexactEquals(cBrowserType, "GROUP"))
		{
			RT.IVarPut(oDataBrowseWindow, "Editable", true);
		}
		// The window is shown only when BuildGrid returns true.
		if (RT.Send(oDataBrowseWindow, "BuildGrid"))
		{
			RT.Send(oDataBrowseWindow, "Show");
		}

		return __Usual._NIL;
	}
}
