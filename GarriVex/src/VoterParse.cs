// VoterParse: declared nowhere in the program; AbsenteeImport creates one per run and hands it to
// FillOtherData, which reads the columns of an import row through it. A column the file layout
// lacks has position 0 (the A_ constants of WindowCommands.Functions) and reads as empty.
using XSharp;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

public class VoterParse
{
	/// <summary>The trimmed text of column nPos (1-based) of aRow; "" for position 0 or a short row.</summary>
	public string Text(__Array aRow, int nPos)
	{
		if (nPos <= 0 || aRow == null || nPos > (int)ALen(aRow) || !IsString(aRow[nPos - 1]))
		{
			return "";
		}
		return AllTrim((string)aRow[nPos - 1]);
	}

	/// <summary>The whole number in column nPos of aRow, 0 when the column is absent or empty.</summary>
	public int Number(__Array aRow, int nPos)
	{
		string cText = Text(aRow, nPos);
		return Empty(cText) ? 0 : (int)Val(cText);
	}
}
