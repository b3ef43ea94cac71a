/*
 * Builds a precinct table from the import table, appending one record for each precinct code not
 * already in PctFile, and maps an election code to a one-letter election type. BuildPctFile walks
 * oIMPORT once, splits each precinct name on its dashes into municipality, ward and precinct
 * parts, then steps past the rows that share that code while advancing the progress bar. ElectCode
 * stores its result in the shared ElectionType.
 */
using System;
using VO;
using XSharp;
using XSharp.Internal;
using ZipCodes;
using static WindowCommands.Functions;
using CoreFunctions = XSharp.Core.Functions;
using RTFunctions = XSharp.RT.Functions;

public partial class VoterFileImport : MergeImport
{
	[ClipperCallingConvention(new string[] { })]
	public virtual __Usual BuildPctFile(params __Usual[] x)
	{
		string cCode = "";
		string cPrecCode = "";
		string cMuniCode = "";
		string cPrec = "";
		string cMunWp = "";
		string cPrec_Ward = "";
		uint nMuntwpPos;
		uint nRMuntwpPos;

		#region Main

		HelpText.Buffer = "Building Precinct File";
		oDCPrintBar.UnitSize = 1;
		oDCPrintBar.Range32 = new __Usual(new Range(1, oIMPORT.RecCount));
		oDCPrintBar.Position = 1;
		oDCPrintBar.Show();
		oIMPORT.GoTop();

		while (!(bool)oIMPORT.EoF)
		{
			cPrec = CoreFunctions.RTrim((string)oIMPORT.FIELDGET(FieldSymbols._pnct_name));
			cCode = (string)oIMPORT.FIELDGET(FieldSymbols._prnctcode);
			// The precinct code is the three characters starting at position 6 of the full code.
			cPrecCode = CoreFunctions.SubStr3(cCode, 6, 3);
			if (!(bool)PctFile.Seek(cCode, false, false))
			{
				// Characters 3–5 give the county: "007" yields Val 7, then (7+1)/2 = 4,
				// left-padded with zeros to nCntyLen, so "004" when nCntyLen is 3.
				cMuniCode = RTFunctions.PadL(CoreFunctions.LTrim(RTFunctions.Str2((__Float)((RTFunctions.Val(CoreFunctions.SubStr3((string)oIMPORT.FIELDGET(FieldSymbols._prnctcode), 3, 3)) + 1) / 2), 3)), nCntyLen, "0");
				nMuntwpPos = CoreFunctions.At2("-", cPrec);
				nRMuntwpPos = CoreFunctions.RAt2("-", cPrec);
				// Text before the first dash is the municipality; with no dash nMuntwpPos is 0 and
				// the municipality is left empty.
				cMunWp = nMuntwpPos > 0 ? CoreFunctions.SubStr3(cPrec, 1, checked(nMuntwpPos - 1)) : CoreFunctions.Space(0);
				if (nMuntwpPos != nRMuntwpPos)
				{
					// The ward lies between the first and last dash, and the length drops the
					// character before the last dash. For "ABC - WARD 2 - PRECINCT 1" the dashes
					// are at 5 and 14, so this takes " WARD 2".
					cPrec_Ward = CoreFunctions.AllTrim(CoreFunctions.SubStr3(cPrec, checked(nMuntwpPos + 1), checked(nRMuntwpPos - nMuntwpPos - 2)));
					cPrec_Ward = CoreFunctions.AllTrim(RTFunctions.StrTran(cPrec_Ward, "WARD"));
					cPrec_Ward = ZipCodes.Functions.XNumOnly(cPrec_Ward, true);
				}
				else
				{
					cPrec_Ward = CoreFunctions.Space(0);
				}
				// With no dash, RAt2 gives 0, so the whole name is kept.
				cPrec = CoreFunctions.LTrim(CoreFunctions.SubStr2(cPrec, checked(nRMuntwpPos + 1)));
				cPrec = CoreFunctions.AllTrim(RTFunctions.StrTran(cPrec, "PRECINCT"));
				PctFile.NoLockAppend();
				PctFile.FIELDPUT(FieldSymbols._precode, cPrecCode);
				PctFile.FIELDPUT(FieldSymbols._prec_code, cCode);
				PctFile.FIELDPUT(FieldSymbols._fcounty, cMuniCode);
				PctFile.FIELDPUT(FieldSymbols._fmuntwp, cMunWp);
				PctFile.FIELDPUT(FieldSymbols._fward, cPrec_Ward);
				PctFile.FIELDPUT(FieldSymbols._fpct, cPrec);
				PctFile.XReplQ();
				PctFile.FIELDPUT(FieldSymbols.Fdt, cDATETIME);
			}
			// Consecutive rows with the same code are passed over here, while Seek above keeps
			// duplicates out.
			while (__Usual.__InexactEquals(oIMPORT.FIELDGET(FieldSymbols._prnctcode), cCode) && !(bool)oIMPORT.EoF)
			{
				oDCPrintBar.Advance(1);
				oIMPORT.Skip(1);
			}
		}

		// Leaves the import at its first data row, stepping over a header row whose last-name
		// field reads "LAST_NAME".
		oIMPORT.GoTop();
		if (__Usual.__InexactEquals(oIMPORT.FIELDGET(FieldSymbols._last_name), "LAST_NAME"))
		{
			oIMPORT.Skip(1);
		}

		#endregion

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cCode" })]
	public virtual __Usual ElectCode(params __Usual[] x)
	{
		__Usual cCode = (x != null && x.Length >= 1) ? x[0] : __Usual._NIL;

		// "1" maps to X, "3" to R and "5" to D; anything else becomes a single space.
		if (__Usual.__InexactEquals(cCode, "1"))
		{
			ElectionType = "X";
		}
		else if (__Usual.__InexactEquals(cCode, "3"))
		{
			ElectionType = "R";
		}
		else if (__Usual.__InexactEquals(cCode, "5"))
		{
			ElectionType = "D";
		}
		else
		{
			ElectionType = CoreFunctions.Space(1);
		}

		return ElectionType;
	}
}
