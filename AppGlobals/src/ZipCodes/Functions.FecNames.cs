/*
 * Converts personal names between separate parts and caret-delimited strings, and splits
 * 0x1C-separated lists into arrays. XFECName and XFEC5Name join last, first, prefix, suffix and
 * middle name with "^" in that order, cleaning the prefix and dropping parts when a length limit
 * is set. XFEC2AName and XFEC2OldName parse that layout back, one field per loop pass for at most
 * five fields, and XFEC2StrName hands XFEC2AName's array to XMakeName. XFEC2Array turns a
 * separated string into numbers or padded strings, and XFECTransCodeArr returns a fixed table of
 * three-character codes with descriptions.
 */
using XSharp;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// Fills five slots: prefix, first name, first plus middle name, last name and suffix, from
		/// fields laid out as last^first^prefix^suffix^middle. Slot 2 gets the fifth field prefixed
		/// by the first name and a space only when another caret follows it. A string without any
		/// caret goes to SepName instead.
		/// </summary>
		public static __Array XFEC2AName(string cFecName)
		{
			__Array aArr;
			uint at;
			byte nn;

			// Every slot starts as an empty string, so fields absent from the input come back as
			// "" rather than NIL.
			aArr = new __Array(new __Usual[] { "", "", "", "", "" });

			cFecName = Core.AllTrim(cFecName);

			if (!Core.Instr("^", cFecName))
			{
				return SepName(cFecName);
			}

			// Each pass consumes one field from the front of cFecName. An empty field (a caret at
			// position 1) still uses up a pass, which keeps later fields in their slots; anything
			// after the fifth field is ignored.
			for (nn = 1; nn <= 5; nn++)
			{
				at = Core.At("^", cFecName);

				if (at != 0)
				{
					if (at == 1)
					{
						// A lone caret left over means nothing remains to parse.
						if (Core.SLen(cFecName) == 1)
						{
							break;
						}

						cFecName = Core.SubStr2(cFecName, 2);
					}
					else
					{
						if (nn == 1)
						{
							aArr[3] = Core.SubStr3(cFecName, 1, at - 1);
						}
						else if (nn == 2)
						{
							aArr[1] = Core.SubStr3(cFecName, 1, at - 1);
						}
						else if (nn == 3)
						{
							aArr[0] = Core.SubStr3(cFecName, 1, at - 1);
						}
						else if (nn == 4)
						{
							aArr[4] = Core.SubStr3(cFecName, 1, at - 1);
						}
						else if (nn == 5)
						{
							aArr[2] = aArr[1] + (__Usual)" " + (__Usual)Core.SubStr3(cFecName, 1, at - 1);
						}

						// A caret as the last character means no further field follows.
						if (at == Core.SLen(cFecName))
						{
							break;
						}

						cFecName = Core.SubStr2(cFecName, at + 1);
					}
				}
				else
				{
					// No caret left: the rest of the string is the current field and parsing
					// stops.
					if (nn == 1)
					{
						aArr[3] = cFecName;
					}
					else if (nn == 2)
					{
						aArr[1] = cFecName;
					}
					else if (nn == 3)
					{
						aArr[0] = cFecName;
					}
					else if (nn == 4)
					{
						aArr[4] = cFecName;
					}
					else if (nn == 5)
					{
						aArr[2] = cFecName;
					}

					break;
				}
			}

			// When prefix, first and middle slots are empty and the last-name slot holds exactly
			// one inner space, it is split. For example "Smith John^" yields slot 1 "Smith" and
			// slot 3 "John".
			if (RT.Empty(aArr[0] + aArr[1] + aArr[2]) &&
				Core.Occurs(Core.Space(1), Core.AllTrim((string)aArr[3])) == 1)
			{
				aArr[1] = Core.Trim(Core.SubStr3((string)aArr[3], 1, Core.At(" ", (string)aArr[3])));
				aArr[3] = Core.LTrim(Core.SubStr2((string)aArr[3], Core.At(" ", (string)aArr[3])));
			}

			return aArr;
		}

		/// <summary>
		/// Splits cString at each 0x1C character, one element per field. Fields become numbers via
		/// Val when lNumeric is set; otherwise they are right-padded with spaces to nWidth when
		/// nWidth is above zero.
		/// </summary>
		public static __Array XFEC2Array(string cString, bool lNumeric, ushort nWidth)
		{
			__Array aArr;
			uint at, len;
			string cStr = "";

			aArr = new __Array(new __Usual[0]);
			cString = Core.AllTrim(cString);
			len = Core.SLen(cString);

			// Blank input returns an empty array.
			if (len > 0)
			{
				// Example: "A", 0x1C, 0x1C, "B" with lNumeric false and nWidth 0 yields "A", "",
				// "B"; an empty field becomes 0 or nWidth spaces.
				while (true)
				{
					at = Core.At("\u001C", cString);

					if (at > 1)
					{
						cStr = Core.SubStr3(cString, 1, at - 1);

						if (lNumeric)
						{
							RT.AAdd(aArr, RT.Val(cStr));
						}
						else
						{
							if (nWidth > 0)
							{
								cStr = RT.PadR(cStr, nWidth, " ");
							}
							RT.AAdd(aArr, cStr);
						}
					}
					else if (at == 1)
					{
						if (lNumeric)
						{
							RT.AAdd(aArr, 0);
						}
						else
						{
							if (nWidth > 0)
							{
								cStr = Core.Space(nWidth);
							}
							else
							{
								cStr = Core.Space(0);
							}
							RT.AAdd(aArr, cStr);
						}
					}
					else
					{
						if (lNumeric)
						{
							RT.AAdd(aArr, RT.Val(cString));
						}
						else
						{
							if (nWidth > 0)
							{
								cString = RT.PadR(cString, nWidth, " ");
							}
							RT.AAdd(aArr, cString);
						}

						break;
					}

					// A separator as the last character stands for one more empty field, so "A"
					// followed by 0x1C yields two elements.
					if (at == len)
					{
						if (lNumeric)
						{
							RT.AAdd(aArr, 0);
						}
						else
						{
							if (nWidth > 0)
							{
								cStr = Core.Space(nWidth);
							}
							else
							{
								cStr = Core.Space(0);
							}
							RT.AAdd(aArr, cStr);
						}

						break;
					}

					// Drops the field and its separator; len is refreshed because the at == len
					// test compares against the remaining string.
					cString = Core.SubStr2(cString, at + 1);
					len = Core.SLen(cString);
				}
			}

			return aArr;
		}

		/// <summary>
		/// Re-packs a caret name into exactly four caret fields. The first four fields keep their
		/// positions and a fifth is appended to the second with a space, e.g. "Smith^John^Mr^Jr^Q"
		/// becomes "Smith^John Q^Mr^Jr".
		/// </summary>
		public static string XFEC2OldName(string cFecName)
		{
			__Array aArr;
			uint at;
			byte nn;
			string cRet;

			cRet = "";

			// Unfilled slots stay empty, so the result always contains exactly three carets.
			aArr = new __Array(new __Usual[] { "", "", "", "" });

			cFecName = Core.AllTrim(cFecName);

			for (nn = 1; nn <= 5; nn++)
			{
				at = Core.At("^", cFecName);

				if (at != 0)
				{
					if (at == 1)
					{
						if (Core.SLen(cFecName) == 1)
						{
							break;
						}

						cFecName = Core.SubStr2(cFecName, 2);
					}
					else
					{
						if (nn < 5)
						{
							aArr[nn - 1] = Core.SubStr3(cFecName, 1, at - 1);
						}
						else
						{
							// AllTrim keeps an empty second field from leaving a leading space.
							aArr[1] = Core.AllTrim((string)(aArr[1] + (__Usual)" " + (__Usual)Core.SubStr3(cFecName, 1, at - 1)));
						}

						if (at == Core.SLen(cFecName))
						{
							break;
						}

						cFecName = Core.SubStr2(cFecName, at + 1);
					}
				}
				else
				{
					if (nn < 5)
					{
						aArr[nn - 1] = cFecName;
					}
					else
					{
						aArr[1] = Core.AllTrim((string)(aArr[1] + (__Usual)" " + (__Usual)cFecName));
					}

					break;
				}
			}

			cRet = (string)(aArr[0] + (__Usual)"^" + aArr[1] + (__Usual)"^" + aArr[2] + (__Usual)"^" + aArr[3]);

			return cRet;
		}

		/// <summary>
		/// Parses with XFEC2AName and passes its five slots, together with nLen and nStyle, to
		/// XMakeName.
		/// </summary>
		public static string XFEC2StrName(string cFecName, byte nLen, byte nStyle)
		{
			__Array aArr;
			string cRet;

			cRet = "";

			aArr = XFEC2AName(cFecName);

			cRet = XMakeName((string)aArr[0], (string)aArr[1], (string)aArr[2], (string)aArr[3], (string)aArr[4], nLen, nStyle);

			return cRet;
		}

		/// <summary>
		/// Builds last^first^prefix^suffix^middle from trimmed parts with double quotes removed.
		/// When nLen is above zero and the result is longer, prefix, then suffix, then middle name
		/// are dropped in turn, always keeping five fields.
		/// </summary>
		public static string XFEC5Name(string cPrefix, string cFName, string cMName,
			string cLName, string cSuffix, byte nLen)
		{
			string cRet;

			cRet = "";

			// Reduces to clearing the prefix when its uppercase form contains " MRS", " AND " or "
			// & ", as in "Mr. and Mrs.".
			if (!(!Core.Instr(" MRS", Core.Upper(cPrefix)) &&
				!Core.Instr(" AND ", Core.Upper(cPrefix))) ||
				Core.Instr(" & ", Core.Upper(cPrefix)))
			{
				cPrefix = Core.Space(0);
			}

			// StrTran without a replacement removes every double quote.
			cPrefix = RT.StrTran(cPrefix, "\"");
			cFName = RT.StrTran(cFName, "\"");
			cMName = RT.StrTran(cMName, "\"");
			cLName = RT.StrTran(cLName, "\"");
			cSuffix = RT.StrTran(cSuffix, "\"");

			// Length is measured before trimming here, so surrounding spaces count toward the ten.
			// Two titles get fixed abbreviations; other long prefixes go through XReduce and are
			// dropped if still over ten characters.
			if (Core.SLen(cPrefix) > 10)
			{
				if (Core.Upper(cPrefix) == "THE HONORABLE")
				{
					cPrefix = "Hon.";
				}
				else if (Core.Upper(cPrefix) == "THE REVEREND")
				{
					cPrefix = "Rev.";
				}
				else
				{
					cPrefix = XReduce(cPrefix, 10, false, false);

					if (Core.SLen(cPrefix) > 10)
					{
						cPrefix = Core.Space(0);
					}
				}
			}

			cRet = Core.AllTrim(cLName) + "^" + Core.AllTrim(cFName) +
				"^" + Core.AllTrim(cPrefix) + "^" + Core.AllTrim(cSuffix) +
				"^" + Core.AllTrim(cMName);

			// Example with nLen 15: "Smith^John^Dr.^Jr^Q" (19) loses the prefix, giving
			// "Smith^John^^Jr^Q" (16). It then loses the suffix, giving "Smith^John^^^Q" (14),
			// which fits.
			if (nLen > 0 && Core.SLen(cRet) > nLen)
			{
				cRet = Core.AllTrim(cLName) + "^" + Core.AllTrim(cFName) +
					"^" + "^" + Core.AllTrim(cSuffix) +
					"^" + Core.AllTrim(cMName);

				if (Core.SLen(cRet) > nLen)
				{
					cRet = Core.AllTrim(cLName) + "^" + Core.AllTrim(cFName) +
						"^" + "^" + "^" + Core.AllTrim(cMName);
				}

				if (Core.SLen(cRet) > nLen)
				{
					cRet = Core.AllTrim(cLName) + "^" + Core.AllTrim(cFName) +
						"^" + "^" + "^";
				}
			}

			return cRet;
		}

		/// <summary>
		/// Uses the same layout and prefix rules as XFEC5Name, but trims parts before the length
		/// checks. Shortening first drops prefix and middle name together, then the suffix, then
		/// the first name.
		/// </summary>
		public static string XFECName(string cPrefix, string cFName, string cMName,
			string cLName, string cSuffix, byte nLen)
		{
			string cRet;

			cRet = "";

			if (!(!Core.Instr(" MRS", Core.Upper(cPrefix)) &&
				!Core.Instr(" AND ", Core.Upper(cPrefix))) ||
				Core.Instr(" & ", Core.Upper(cPrefix)))
			{
				cPrefix = Core.Space(0);
			}

			cPrefix = Core.AllTrim(RT.StrTran(cPrefix, "\""));
			cFName = Core.AllTrim(RT.StrTran(cFName, "\""));
			cMName = Core.AllTrim(RT.StrTran(cMName, "\""));
			cLName = Core.AllTrim(RT.StrTran(cLName, "\""));
			cSuffix = Core.AllTrim(RT.StrTran(cSuffix, "\""));

			if (Core.SLen(cPrefix) > 10)
			{
				if (Core.Upper(cPrefix) == "THE HONORABLE")
				{
					cPrefix = "Hon.";
				}
				else if (Core.Upper(cPrefix) == "THE REVEREND")
				{
					cPrefix = "Rev.";
				}
				else
				{
					cPrefix = XReduce(cPrefix, 10, false, false);

					if (Core.SLen(cPrefix) > 10)
					{
						cPrefix = Core.Space(0);
					}
				}
			}

			cRet = cLName + "^" + cFName + "^" + cPrefix + "^" +
				cSuffix + "^" + cMName;

			// Example with nLen 15: "Smith^John^Dr.^Jr^Q" (19) becomes "Smith^John^^Jr^" (15),
			// which fits, so no further step applies.
			if (nLen > 0 && Core.SLen(cRet) > nLen)
			{
				cRet = cLName + "^" + cFName + "^" + "^" +
					cSuffix + "^";

				if (Core.SLen(cRet) > nLen)
				{
					cRet = cLName + "^" + cFName + "^" +
						"^" + "^";
				}

				if (Core.SLen(cRet) > nLen)
				{
					// Last step: only the last name remains, and no further cut is made even if it
					// still exceeds nLen.
					cRet = cLName + "^" +
						"^" + "^" + "^";
				}
			}

			return cRet;
		}

		/// <summary>
		/// Returns a new array of two-element {code, description} arrays, one per table row, in
		/// table order.
		/// </summary>
		public static __Array XFECTransCodeArr()
		{
			__Array aArr;

			// Array format as follows:
			// First element contains code in 1st 3 bytes of char array
			// Second element contains code description in 2nd element

			string[,] aCodes =
			{
				{"15 ", "Contribution"},
				{"15C", "Contribution from Candidate"},
				{"15E", "Earmarked Contribution"},
				{"15F", "Loans Forgiven by Candidate"},
				{"15I", "Earmarked Intermediary in"},
				{"15J", "Memo (Filers' % of Contrb Given to Jt FR)"},
				{"15T", "Earmarked Intermediary Treasury In"},
				{"15Z", "In-kind Contr Recvd from Reg. Filer"},
				{"16C", "Loans Received from the Candidate"},
				{"16F", "Loans Received from Banks"},
				{"16G", "Loan from Individual"},
				{"16H", "Loan from Candidate/Committee"},
				{"16J", "Loan Rep from Individual"},
				{"16K", "Loan Rep from Candidate/Committee"},
				{"16L", "Loan Rep Recvd from Unreg. Entity"},
				{"16R", "Loans Received from Reg Filers"},
				{"16U", "Loan Recvd from Unreg. Entity"},
				{"17R", "Contr Ref Rcvd from Reg Filer"},
				{"17U", "Ref/Reb/Ret Recvd from Unreg. Entity"},
				{"17Y", "Ref/Reb/Ret from Individual/Corporation"},
				{"17Z", "Ref/Reb/Ret from Candidate/Committee"},
				{"18G", "Transfer In Affiliated"},
				{"18H", "Honorarium Received"},
				{"18J", "Memo(Filer's % of Contrb Given to Jt FR)"},
				{"18K", "Contribution Recvd From Reg Filer"},
				{"18S", "Receipts from Sec of State"},
				{"18U", "Contribution Recvd from Unreg."},
				{"20C", "LOAN Repayments Made to Candidate"},
				{"20F", "LOAN Repayments Made to Banks"},
				{"20G", "LOAN Repayments Made to Individual"},
				{"20R", "LOAN Repayments Made to Reg Filer"},
				{"22G", "Loan to Individual"},
				{"22H", "Loan to Candidate/Committee"},
				{"22J", "Loan Rep to Individual"},
				{"22K", "Loan Rep to Candidate/Committee"},
				{"22L", "Loan Rep to Bank"},
				{"22R", "Contrib Refund to Unreg. Entity"},
				{"22U", "Loan Repaid to Unregistered Entity"},
				{"22X", "Loan made to Unregistered Entity"},
				{"22Y", "Contribution Ref to Individual"},
				{"22Z", "Contribution Ref to Candidate/Committee"},
				{"24A", "Independent Expenditure Against"},
				{"24C", "Coordinated Expenditure"},
				{"24E", "Independent Expenditure for"},
				{"24F", "Commun Cost for Candidate (C7)"},
				{"24G", "Transfer Out Affiliated"},
				{"24H", "Honorarium to Candidate"},
				{"24I", "Earmarked Intermediary Out"},
				{"24K", "Contribution made to Non-affiliated"},
				{"24N", "Commun Cost Against Candidate (C7)"},
				{"24P", "Contrib made to Possible Candidate"},
				{"24R", "Election Recount DiSbursement"},
				{"24T", "Earmarked Intermediary Treasury Out"},
				{"24U", "Contribution Made to Unregistered"},
				{"24Z", "In-kind Contrib Made to Reg. Filer"}
			};

			aArr = new __Array(new __Usual[0]);

			for (int i = 0; i < aCodes.GetLength(0); i++)
			{
				RT.AAdd(aArr, new __Array(new __Usual[] { aCodes[i, 0], aCodes[i, 1] }));
			}

			// The array's length is one more than the number of codes, and its last element is NIL
			// rather than a pair, so code walking the pairs must stop before it.
			RT.AAdd(aArr, __Usual._NIL);

			return aArr;
		}
	}
}
