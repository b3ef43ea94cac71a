// XSuperFileCSV: declared nowhere; ExpTrnWindow (tip SUPER, the export for the super committee)
// makes one over the file handle it created and the master files, points XopnKsh at each table
// it exports, and for every record to send calls InitValues (the kind of record: M master, C
// receipt, or the first letter of the table, and its file number) and MakeNewRec (with the
// record's FDT and FQ stamps). Each record becomes one comma separated line: kind, file number,
// the fields of the record in order (text trimmed and quoted, dates as yyyymmdd), then the
// stamps, so the receiving office can file it by kind and number.
using System;
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

internal class XSuperFileCSV
{
	private readonly IntPtr hFile;
	private readonly XUseFile oMaster;
	private readonly XUseFile oMastr2;
	private readonly XUseFile oMasSup;
	private readonly object oHelp;
	private XUseFile oXopnKsh;
	private string cFond = "";
	private uint nClient;

	[ClipperCallingConvention(new string[] { "pHandle", "oMaster", "oMastr2", "oMasSup", "oHelp" })]
	public XSuperFileCSV(params __Usual[] args)
	{
		hFile = (IntPtr)args[0];
		oMaster = args.Length >= 2 ? __Usual.ToObject(args[1]) as XUseFile : null;
		oMastr2 = args.Length >= 3 ? __Usual.ToObject(args[2]) as XUseFile : null;
		oMasSup = args.Length >= 4 ? __Usual.ToObject(args[3]) as XUseFile : null;
		oHelp = args.Length >= 5 ? __Usual.ToObject(args[4]) : null;
	}

	/// <summary>The table whose current record MakeNewRec writes.</summary>
	public __Usual XopnKsh
	{
		get => new __Usual((object)oXopnKsh);
		set => oXopnKsh = __Usual.ToObject(value) as XUseFile;
	}

	[ClipperCallingConvention(new string[] { "cFond", "nClient" })]
	public __Usual InitValues(params __Usual[] args)
	{
		cFond = AsString(args[0]);
		nClient = (uint)args[1];
		return __Usual._NIL;
	}

	/// <summary>Writes the current record of XopnKsh as one line, ending with the stamps cFdt and cFq.</summary>
	[ClipperCallingConvention(new string[] { "cFdt", "cFq" })]
	public __Usual MakeNewRec(params __Usual[] args)
	{
		string cLine = cFond + "," + LTrim(Str2(nClient, 7));
		uint nFields = (uint)oXopnKsh.FCount;

		for (uint i = 1; i <= nFields; i++)
		{
			cLine += "," + CsvValue(oXopnKsh.FIELDGET(i));
		}
		cLine += "," + CsvValue(args.Length >= 1 ? args[0] : __Usual._NIL);
		cLine += "," + CsvValue(args.Length >= 2 ? args[1] : __Usual._NIL);
		FWrite(hFile, cLine + "\r\n");
		if (oHelp != null)
		{
			IVarPut(oHelp, "Caption", cFond + " " + LTrim(Str2(nClient, 7)));
		}
		return true;
	}

	private static string CsvValue(__Usual uValue)
	{
		if (IsNil(uValue))
		{
			return "";
		}
		if (IsDate(uValue))
		{
			return DToS((__Date)uValue);
		}
		if (IsNumeric(uValue))
		{
			return LTrim(AsString(uValue));
		}
		if (IsLogic(uValue))
		{
			return (bool)uValue ? "T" : "F";
		}
		return "\"" + AllTrim(AsString(uValue)).Replace("\"", "\"\"") + "\"";
	}
}
