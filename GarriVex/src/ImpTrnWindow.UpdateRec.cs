// ImpTrnWindow.UpdateRec, called by ImportRec for every record of a transfer file to add or
// change and held by no file, worked out from ImportRec, Arr2Rec and FillStructArr: the values
// of the line are already in the value slots (column 5) of the structure rows.
using XSharp;
using XSharp.Internal;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;
using static ZipCodes.Functions;

public partial class ImpTrnWindow
{
	/// <summary>
	/// Writes the record: nde 0 appends one, else record nde is changed. The client number column
	/// (local field nCompOffset + 2) carries the sender's file number: a new master record gets
	/// the next local file number and the pair is kept in aFileNum; the records of the other
	/// tables get the local number the pair gives. A line marked deleted leaves the record
	/// deleted.
	/// </summary>
	[ClipperCallingConvention(new string[] { "nde", "cDataFile", "nCodeOffset", "nCompOffset", "aStruct", "oServer", "lDelete" })]
	public virtual __Usual UpdateRec(params __Usual[] args)
	{
		int nde = (int)args[0];
		string cDataFile = (string)args[1];
		// nCompOffset is the local field (1-based) that holds the client number
		int nCompRow = (int)args[3] - 1;
		__Array aStruct = (__Array)args[4];
		XUseFile oServer = (XUseFile)__Usual.ToObject(args[5]);
		bool lDelete = (bool)args[6];
		__Array aRow;
		string cRemote;
		uint nPos;

		if (aFileNum == null)
		{
			aFileNum = new __Array(new __Usual[0]);
		}
		if (nCompRow >= 0 && nCompRow < (int)ALen(aStruct))
		{
			aRow = (__Array)aStruct[nCompRow];
			cRemote = PadL(AllTrim(AsString(aRow[4])), 7, " ");
			if (cDataFile == "MASTER")
			{
				if (nde == 0)
				{
					oServer.SetOrder("FILE");
					oServer.GoBottom();
					aRow[4] = (int)oServer.FIELDGET(FieldSymbols._fano) + 1;
					AAdd(aFileNum, new __Array(new __Usual[] { cRemote, Str2((__Float)aRow[4], 7) }));
				}
				else
				{
					aRow[4] = oServer.FIELDGET(FieldSymbols._fano);
				}
			}
			else
			{
				nPos = AScan(aFileNum, new CodeBlock(x => (__Usual)(AsString(((__Array)x)[0]) == cRemote), " { |x| x[1] == cRemote }"));
				if (nPos > 0)
				{
					aRow[4] = Val(AllTrim((string)((__Array)aFileNum[(int)nPos - 1])[1]));
				}
			}
		}
		if (nde == 0)
		{
			oServer.NoLockAppend();
		}
		else
		{
			oServer.GoTo(nde);
		}
		// Arr2Rec reads the rows as a line of the file gives them: the table and the deleted
		// flag ahead of the fields.
		__Array aRecord = new __Array(new __Usual[] { cDataFile, lDelete ? "*" : " " });
		foreach (__Usual uRow in aStruct)
		{
			AAdd(aRecord, uRow);
		}
		Arr2Rec(aRecord, oServer);
		oServer.Commit();
		return __Usual._NIL;
	}
}
