/*
 * Encodes search criteria for a tab page into one '#'-separated text and splits that text back
 * apart. Each Save method appends one segment to the caller's field string: '#', the description
 * padded or cut to four characters, ':', then comma-separated values. A finally block writes the
 * string back into the argument array, so a caller passing it by reference sees the change.
 * XSearchLn2Arr reverses the join by cutting the text at each '#' into an array of segments.
 */
using XSharp;
using static XSharp.RT.Functions;
using CoreFunctions = XSharp.Core.Functions;

public class XSearchTab : XTabPage
{
	/// <summary>
	/// These are compared with UsualType results to choose how a value is rendered; values of any
	/// type not listed add no text.
	/// </summary>
	private const uint TypeLong = 1;
	private const uint TypeDate = 2;
	private const uint TypeFloat = 3;
	private const uint TypeString = 7;
	private const uint TypeLogic = 8;

	protected XUseFile oRptKsh;

	protected __Symbol sSaveField;

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cDesc", "dDate1", "dDate2", "lSkip", "lExclude", "cFieldStr" })]
	public virtual __Usual SaveDates(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual cDesc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual dDate1 = count >= 2 ? args[1] : __Usual._NIL;
		__Usual dDate2 = count >= 3 ? args[2] : __Usual._NIL;
		__Usual lSkip = count >= 4 ? args[3] : __Usual._NIL;
		__Usual lExclude = count >= 5 ? args[4] : __Usual._NIL;
		__Usual cFieldStr = count >= 6 ? args[5] : __Usual._NIL;

		try
		{
			string cSearchEx = "";

			if (!Empty(dDate1) && !Empty(dDate2))
			{
				cSearchEx = DToS((__Date)dDate1) + "," + DToS((__Date)dDate2) + "," + ZipCodes.Functions.LogicalToYesNo((bool)lSkip) + "," + ZipCodes.Functions.LogicalToYesNo((bool)lExclude);

				cFieldStr += "#" + PadR(cDesc, 4, " ") + ":" + cSearchEx;
			}

			return __Usual._NIL;
		}
		finally
		{
			// Copies the updated string back into the caller's slot; when fewer than six arguments
			// are passed, the appended text is not returned anywhere.
			if (count >= 6)
				args[5] = cFieldStr;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cDesc", "cGLER", "uParam1", "uParam2", "cFieldStr" })]
	public virtual __Usual SaveGLER(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual cDesc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual cGLER = count >= 2 ? args[1] : __Usual._NIL;
		__Usual uParam1 = count >= 3 ? args[2] : __Usual._NIL;
		__Usual uParam2 = count >= 4 ? args[3] : __Usual._NIL;
		__Usual cFieldStr = count >= 5 ? args[4] : __Usual._NIL;

		try
		{
			uint uType;
			string cParam = "";

			if (!Empty(cGLER))
			{
				// The type of uParam1 alone picks the format for both values, so uParam2 is cast
				// as if it had the same type.
				uType = UsualType(uParam1);

				// Only the first character of cGLER is kept, and the finally block writes this
				// shortened value back to args[1].
				cGLER = CoreFunctions.SubStr3((string)cGLER, 1u, 1u);

				if (uType == TypeString)
				{
					cParam = (string)(cGLER + "," + CoreFunctions.AllTrim((string)uParam1) + "," + CoreFunctions.AllTrim((string)uParam2));
				}
				else if (uType == TypeDate)
				{
					cParam = (string)(cGLER + "," + DToS((__Date)uParam1) + "," + DToS((__Date)uParam2));
				}
				else if (uType == TypeLong || uType == TypeFloat)
				{
					// Numbers go through NtoC with width 12 and 2 decimals and are left-trimmed
					// before joining.
					cParam = (string)(cGLER + "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)uParam1, 12, 2)) + "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)uParam2, 12, 2)));
				}

				if (uType == TypeLong || uType == TypeFloat)
				{
					// StrTran removes every ".00". If the formatted values are "150.00" and
					// "200.50" with code "E", the text becomes "E,150,200.50".
					cParam = StrTran(cParam, ".00");
				}

				// For an unhandled type cParam is still empty, so a segment with nothing after the
				// colon is appended.
				cFieldStr += "#" + PadR(cDesc, 4, " ") + ":" + cParam;
			}

			return __Usual._NIL;
		}
		finally
		{
			if (count >= 2)
			{
				args[1] = cGLER;
				if (count >= 5)
					args[4] = cFieldStr;
			}
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cDesc", "aParams", "lExclude", "cFieldStr" })]
	public virtual __Usual SaveVarExcl(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual cDesc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual aParams = count >= 2 ? args[1] : __Usual._NIL;
		__Usual lExclude = count >= 3 ? args[2] : __Usual._NIL;
		__Usual cFieldStr = count >= 4 ? args[3] : __Usual._NIL;

		try
		{
			uint uType;
			string cParam = "";

			// The first element's type decides how every element is rendered; elements of any
			// other type contribute nothing.
			if (ZipCodes.Functions.ACount((__Array)aParams) != 0u)
			{
				cParam = CoreFunctions.Space(0u);

				__Array aValues = (__Array)aParams;
				uint nCount = ALen(aValues);

				uType = UsualType(aValues[0]);

				for (uint nY = 1u; nY <= nCount; nY = checked(nY + 1u))
				{
					__Usual uValue = aValues[checked((int)nY) - 1];

					if (uType == TypeString)
					{
						cParam += "," + CoreFunctions.AllTrim((string)uValue);
					}
					else if (uType == TypeDate)
					{
						cParam += "," + DToS((__Date)uValue);
					}
					else if (uType == TypeLogic)
					{
						cParam += "," + ZipCodes.Functions.LogicalToYesNo((bool)uValue);
					}
					else if (uType == TypeLong || uType == TypeFloat)
					{
						cParam += "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)uValue, 13, 2));
					}
				}

				if (!Empty(cParam))
				{
					if (uType == TypeLong || uType == TypeFloat)
					{
						cParam = StrTran(cParam, ".00");
					}

					// SubStr2 from position 2 drops the comma before the first value, and the
					// exclude flag is added as the last item. No segment is appended when nothing
					// was rendered.
					cFieldStr += "#" + PadR(cDesc, 4, " ") + ":" + CoreFunctions.SubStr2(cParam, 2u) + "," + ZipCodes.Functions.LogicalToYesNo((bool)lExclude);
				}
			}

			return __Usual._NIL;
		}
		finally
		{
			if (count >= 4)
				args[3] = cFieldStr;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cDesc", "aParams", "cFieldStr" })]
	public virtual __Usual SaveVars(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual cDesc = count >= 1 ? args[0] : __Usual._NIL;
		__Usual aParams = count >= 2 ? args[1] : __Usual._NIL;
		__Usual cFieldStr = count >= 3 ? args[2] : __Usual._NIL;

		try
		{
			uint uType;
			string cParam = "";

			// Same encoding as SaveVarExcl without the trailing exclude flag; the emptiness test
			// uses ALen, and numbers use width 13 in both methods.
			if (ALen((__Array)aParams) != 0u)
			{
				cParam = CoreFunctions.Space(0u);

				__Array aValues = (__Array)aParams;
				uint nCount = ALen(aValues);

				uType = UsualType(aValues[0]);

				for (uint nY = 1u; nY <= nCount; nY = checked(nY + 1u))
				{
					__Usual uValue = aValues[checked((int)nY) - 1];

					if (uType == TypeString)
					{
						cParam += "," + CoreFunctions.AllTrim((string)uValue);
					}
					else if (uType == TypeDate)
					{
						cParam += "," + DToS((__Date)uValue);
					}
					else if (uType == TypeLogic)
					{
						cParam += "," + ZipCodes.Functions.LogicalToYesNo((bool)uValue);
					}
					else if (uType == TypeLong || uType == TypeFloat)
					{
						cParam += "," + CoreFunctions.LTrim(ZipCodes.Functions.NtoC((__Float)uValue, 13, 2));
					}
				}

				if (!Empty(cParam))
				{
					if (uType == TypeLong || uType == TypeFloat)
					{
						cParam = StrTran(cParam, ".00");
					}

					cFieldStr += "#" + PadR(cDesc, 4, " ") + ":" + CoreFunctions.SubStr2(cParam, 2u);
				}
			}

			return __Usual._NIL;
		}
		finally
		{
			if (count >= 3)
				args[2] = cFieldStr;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "cString" })]
	public virtual __Usual XSearchLn2Arr(params __Usual[] args)
	{
		int count = args != null ? args.Length : 0;
		__Usual cString = count >= 1 ? args[0] : __Usual._NIL;

		try
		{
			__Array aArray = new __Array(new __Usual[0]);
			uint nPos;
			uint nLen;

			// The trimmed input, and after the loop its final segment, is what the finally block
			// writes back into args[0].
			cString = CoreFunctions.AllTrim((string)cString);

			nLen = CoreFunctions.SLen((string)cString);

			// An empty or all-blank input returns an empty array.
			if (nLen != 0u)
			{
				while (true)
				{
					// The search starts at the second character, so a segment's own leading '#' is
					// not matched. As a result nPos is one less than the position of the next '#',
					// and SubStr3(1, nPos) takes everything before that '#'. For "#AB  :x#CD  :y",
					// nPos is 7, so "#AB  :x" is stored and the loop continues with "#CD  :y",
					// which is added whole.
					nPos = CoreFunctions.At("#", CoreFunctions.SubStr2((string)cString, 2u));

					if (nPos == 0u)
					{
						AAdd(aArray, cString);

						break;
					}

					AAdd(aArray, CoreFunctions.SubStr3((string)cString, 1u, nPos));

					cString = CoreFunctions.SubStr2((string)cString, checked(nPos + 1u));
				}
			}

			return aArray;
		}
		finally
		{
			if (count >= 1)
				args[0] = cString;
		}
	}

	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "iCtlID", "oServer", "uExtra" })]
	public XSearchTab(params __Usual[] args) : base(args)
	{
	}
}
