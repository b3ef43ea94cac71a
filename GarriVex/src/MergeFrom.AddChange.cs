// MergeFrom: AddChange and AddChange2, called by MergeImport (table path) and MergeImport2 and
// held by no file, worked out from their callers and their sibling AddChCSV (the CSV path of
// MergeImport): nChange 0 adds a master record, a positive nChange updates the record ChangeAdd
// found and left current.
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using Globals = WindowCommands.Functions;
using Helpers = ZipCodes.Functions;

public partial class MergeFrom
{
	/// <summary>
	/// The table path of MergeImport: the current record of the import table is taken as a row
	/// of the merge file (its fields in column order, as text, the A_ positions set from the
	/// field names by MergeElements) and merged like a CSV line.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nChange", "cKey" })]
	public virtual __Usual AddChange(params __Usual[] args)
	{
		__Usual nChange = args[0];
		__Usual cKey = args[1];
		__Array aRow = new __Array(new __Usual[0]);
		uint nFields = (uint)Globals.oIMPORT.FCount;
		__Usual uValue;

		for (uint i = 1; i <= nFields; i++)
		{
			uValue = Globals.oIMPORT.FIELDGET(i);
			if (IsDate(uValue))
			{
				AAdd(aRow, DToS((__Date)uValue));
			}
			else if (IsNumeric(uValue))
			{
				AAdd(aRow, LTrim(Str(uValue)));
			}
			else if (IsLogic(uValue))
			{
				AAdd(aRow, (bool)uValue ? "T" : "F");
			}
			else
			{
				AAdd(aRow, RTrim(AsString(uValue)));
			}
		}
		// A column the table lacks points one past its fields (MergeElements): an empty value.
		AAdd(aRow, "");
		return AddChCSV(nChange, oIvMaster, cKey, aRow);
	}

	/// <summary>
	/// Merges one row of a mailing list (MergeImport2): the name parts aTemp gives (prefix,
	/// first, middle, last, suffix), the address, the districts and the county from the FIPS
	/// column. A new record gets the next file number; an existing one keeps its names, takes the
	/// new address and gets the districts and county only where it has none. The global code of
	/// the window goes on the record's list.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nChange", "aRecord", "aTemp" })]
	public virtual __Usual AddChange2(params __Usual[] args)
	{
		int nChange = (int)args[0];
		__Array aRecord = (__Array)args[1];
		__Array aTemp = (__Array)args[2];
		string cPrefix = AllTrim((string)aTemp[0]);
		string cFirst = AllTrim((string)aTemp[1]);
		string cMiddle = AllTrim((string)aTemp[2]);
		string cLast = AllTrim((string)aTemp[3]);
		string cSuffix = AllTrim((string)aTemp[4]);
		string cAddr1 = AllTrim((string)aRecord[Globals.A_ADDRESS1 - 1]);
		string cAddr2 = AllTrim((string)aRecord[Globals.A_ADDRESS2 - 1]);
		string cAddr3 = AllTrim((string)aRecord[Globals.A_ADDRESS3 - 1]);
		string cCity = AllTrim((string)aRecord[Globals.A_RCITY - 1]);
		string cState = AllTrim((string)aRecord[Globals.A_RSTATE - 1]);
		string cZip = AllTrim((string)aRecord[Globals.A_ZIP5 - 1]);
		string cZip4 = AllTrim((string)aRecord[Globals.A_ZIP4 - 1]);
		int nCong = (int)Val(AllTrim((string)aRecord[Globals.A_DISTUSCONG - 1]));
		int nSenate = (int)Val(AllTrim((string)aRecord[Globals.A_DISTSENATE - 1]));
		int nHouse = (int)Val(AllTrim((string)aRecord[Globals.A_DISTHOUSE - 1]));
		string cCounty = (string)CountyResolve(AllTrim((string)aRecord[Globals.A_FIPS - 1]));
		int nFile;
		__Usual[] aLow;

		if (!Empty(aRecord[Globals.A_COUNTRY - 1]))
		{
			cCity = cCity + " " + AllTrim((string)aRecord[Globals.A_COUNTRY - 1]);
		}
		if (!Empty(aRecord[Globals.A_FOREIGN - 1]))
		{
			cZip = AllTrim((string)aRecord[Globals.A_FOREIGN - 1]);
		}
		else if (SLen(cZip4) == 4)
		{
			cZip = SubStr3(cZip, 1, 5) + "-" + cZip4;
		}
		// An address that needs three lines keeps the first two: the third goes after the second.
		if (!Empty(cAddr3))
		{
			cAddr2 = Empty(cAddr2) ? cAddr3 : cAddr2 + " " + cAddr3;
		}
		if (lCllC)
		{
			aLow = new __Usual[] { cPrefix, cFirst, cMiddle, cLast, cSuffix, cAddr1, cAddr2, cCity };
			LowCaseFields(aLow);
			cPrefix = (string)aLow[0]; cFirst = (string)aLow[1]; cMiddle = (string)aLow[2]; cLast = (string)aLow[3];
			cSuffix = (string)aLow[4]; cAddr1 = (string)aLow[5]; cAddr2 = (string)aLow[6]; cCity = (string)aLow[7];
		}

		if (nChange == 0)
		{
			oIvMaster.SetOrder("FILE");
			oIvMaster.GoBottom();
			nFile = (int)oIvMaster.FIELDGET(FieldSymbols._fano) + 1;
			oIvMaster.NoLockAppend();
			oIvMaster.FIELDPUT(FieldSymbols._fkey, "1");
			oIvMaster.FIELDPUT(FieldSymbols._fano, nFile);
			oIvMaster.FIELDPUT(FieldSymbols._fpref, cPrefix);
			oIvMaster.FIELDPUT(FieldSymbols._ffirst, cFirst);
			oIvMaster.FIELDPUT(FieldSymbols._fmiddle, cMiddle);
			oIvMaster.FIELDPUT(FieldSymbols._flast, cLast);
			oIvMaster.FIELDPUT(FieldSymbols._fsuff, cSuffix);
			oIvMaster.FIELDPUT(FieldSymbols._flookup, Helpers.XMakeName(cPrefix, cFirst, cMiddle, cLast, cSuffix, 50, 5));
			oIvMaster.FIELDPUT(FieldSymbols._fedate, dToday);
			oIvMaster.XReplQ();
		}
		else
		{
			nFile = (int)oIvMaster.FIELDGET(FieldSymbols._fano);
		}
		oIvMaster.FIELDPUT(FieldSymbols._faddr1, cAddr1);
		oIvMaster.FIELDPUT(FieldSymbols._faddr2, cAddr2);
		oIvMaster.FIELDPUT(FieldSymbols._fcity, cCity);
		oIvMaster.FIELDPUT(FieldSymbols._fstate, cState);
		oIvMaster.FIELDPUT(FieldSymbols._fzip, cZip);
		oIvMaster.FIELDPUT(FieldSymbols._fupdate, dToday);
		if (nChange == 0 || Empty(oIvMaster.FIELDGET(FieldSymbols._fcounty)))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fcounty, cCounty);
		}
		if (nCong > 0 && (nChange == 0 || Empty(oIvMaster.FIELDGET(FieldSymbols._fcong))))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fcong, nCong);
		}
		if (nSenate > 0 && (nChange == 0 || Empty(oIvMaster.FIELDGET(FieldSymbols._fsenate))))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fsenate, nSenate);
		}
		if (nHouse > 0 && (nChange == 0 || Empty(oIvMaster.FIELDGET(FieldSymbols._fhouse))))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fhouse, nHouse);
		}
		if (cGlobalType == "G" && (bool)AddGlobalCode(nFile, cCounty, oIvGopnKsh, 1, false, dToday))
		{
			oIvMaster.FIELDPUT(FieldSymbols._flist, Helpers.XopnCount(nFile, oIvGopnKsh, false));
		}
		else if (cGlobalType == "V" && (bool)AddGlobalCode(nFile, cCounty, oIvVopnKsh, 1, false, dToday))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fcontact, Helpers.XopnCount(nFile, oIvVopnKsh, false));
		}
		else if (cGlobalType == "W" && (bool)AddGlobalCode(nFile, cCounty, oIvWopnKsh, 1, false, dToday))
		{
			oIvMaster.FIELDPUT(FieldSymbols._fworker, Helpers.XopnCount(nFile, oIvWopnKsh, false));
		}
		oIvMaster.XReplDT();
		return __Usual._NIL;
	}
}
