/*
 * Splits professional and generational suffixes off a full name, converts upper-case text to
 * word-by-word capitalization, and breaks comma- or character-delimited strings into XSharp
 * arrays. SepSuffix, XComma2Array, XComma2NoBlanks and XCommaFillArray keep their working values
 * in static class fields rather than locals, so concurrent calls share them. XCapFirst splits its
 * input into words and passes many of them to XCapFirstSub. The three comma splitters use the same
 * scan: a leading double quote is removed with its closing quote, and the first comma after it
 * ends the field. The position of that comma then decides whether the field is empty, a middle
 * field or the last field.
 */
using XSharp;
using VO=XSharp.VO;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;




namespace ZipCodes
{
	public static partial class Functions
	{

		/// <summary>
		/// Returns a two-element array: the name with its suffixes removed, and the removed
		/// suffixes joined by a space. A generational suffix is removed first and a professional
		/// one second, so "John Smith Jr MD" yields {"John Smith", "Jr MD"}.
		/// </summary>
		public static __Array SepSuffix(string XFULL)
		{
			string cSuffix = Core.Space(0);
			// The appended space lets a suffix at the very end match a pattern such as " JR ". The
			// required leading space means the first word of the name is never taken as a suffix.
			SuffixWorkText = Core.Upper(Core.AllTrim(XFULL)) + Core.Space(1);
			if ((Core.Instr(" II ", SuffixWorkText) || Core.Instr(" III ", SuffixWorkText) || Core.Instr(" JR ", SuffixWorkText) || Core.Instr(" JR. ", SuffixWorkText) || Core.Instr(" SR ", SuffixWorkText) || Core.Instr(" SR. ", SuffixWorkText)) || Core.Instr(" IV ", SuffixWorkText))
			{
				LastErrorNumber = 0;
				// " III " is tested first, and the chain order sets priority when several suffixes
				// appear. LastErrorNumber is set to the length of the padded token, including both
				// spaces, and is used below as the substring length.
				if (Core.Instr(" III ", SuffixWorkText))
				{
					SuffixToken = " III ";
					LastErrorNumber = 5;
				}
				else if (Core.Instr(" II ", SuffixWorkText))
				{
					SuffixToken = " II ";
					LastErrorNumber = 4;
				}
				else if (Core.Instr(" IV ", SuffixWorkText))
				{
					SuffixToken = " IV ";
					LastErrorNumber = 4;
				}
				else if (Core.Instr(" JR ", SuffixWorkText))
				{
					SuffixToken = " JR ";
					LastErrorNumber = 4;
				}
				else if (Core.Instr(" JR. ", SuffixWorkText))
				{
					SuffixToken = " JR. ";
					LastErrorNumber = 5;
				}
				else if (Core.Instr(" SR ", SuffixWorkText))
				{
					SuffixToken = " SR ";
					LastErrorNumber = 4;
				}
				else if (Core.Instr(" SR. ", SuffixWorkText))
				{
					SuffixToken = " SR. ";
					LastErrorNumber = 5;
				}
				if (LastErrorNumber != 0)
				{
					// Example: "John Smith, Jr" gives the work text "JOHN SMITH, JR ". " JR " is
					// found at position 12, so SubStr(12, 4) is " Jr", trimmed to "Jr". The name
					// becomes "John Smith,", and the check below strips the comma.
					SuffixPosition = Core.At(SuffixToken, SuffixWorkText);
					cSuffix = Core.AllTrim(RT.SubStr(new __Usual[] { XFULL, SuffixPosition, LastErrorNumber }));
					// Keeps the text before the suffix and skips the suffix, keeping its trailing
					// space as the separator; a comma left before the suffix is removed next.
					XFULL = Core.AllTrim(RT.SubStr(new __Usual[] { XFULL, 1, SuffixPosition - 1 }) + RT.SubStr(new __Usual[] { XFULL, SuffixPosition + LastErrorNumber - 1 }));
					if (RT.SubStr(new __Usual[] { XFULL, RT.Len(XFULL), 1 }) == ",")
					{
						XFULL = RT.SubStr(new __Usual[] { XFULL, 1, RT.Len(XFULL) - 1 });
					}
				}
			}

			// This block runs even when a generational suffix was already removed. Its tests
			// search the original SuffixWorkText, while the position is taken from the name as
			// it is after that removal.
			if ((Core.Instr(" MD ", SuffixWorkText) || Core.Instr(" DDS ", SuffixWorkText) || Core.Instr(" DVM ", SuffixWorkText) || Core.Instr(" VMD ", SuffixWorkText) || Core.Instr(" DO ", SuffixWorkText) || Core.Instr(" OD ", SuffixWorkText) || Core.Instr(" PHD ", SuffixWorkText) || Core.Instr(" PH.D ", SuffixWorkText) || Core.Instr(" M.D. ", SuffixWorkText) || Core.Instr(" D.D.S. ", SuffixWorkText) || Core.Instr(" D.V.M. ", SuffixWorkText) || Core.Instr(" V.M.D. ", SuffixWorkText) || Core.Instr(" D.O. ", SuffixWorkText) || Core.Instr(" O.D. ", SuffixWorkText) || Core.Instr(" CPA ", SuffixWorkText) || Core.Instr(" C.P.A. ", SuffixWorkText) || Core.Instr(" CLU ", SuffixWorkText) || Core.Instr(" C.L.U. ", SuffixWorkText) || Core.Instr(" ESQ ", SuffixWorkText) || Core.Instr(" ESQ. ", SuffixWorkText) || Core.Instr(" CAE ", SuffixWorkText) || Core.Instr(" C.A.E. ", SuffixWorkText) || Core.Instr(" CFP ", SuffixWorkText) || Core.Instr(" PMP ", SuffixWorkText) || Core.Instr(" PE ", SuffixWorkText) || Core.Instr(" P.E. ", SuffixWorkText) || Core.Instr(" FACEP ", SuffixWorkText) || Core.Instr("MD, FACEP", SuffixWorkText) || Core.Instr(" RN ", SuffixWorkText)) || Core.Instr(" R.N. ", SuffixWorkText))
			{
				// SuffixToken is cleared so that, when no branch below picks a token, the guard
				// further down leaves the name unchanged.
				LastErrorNumber = 0;
				SuffixToken = Core.Space(0);
				if (Core.Instr(" MD, FACEP ", SuffixWorkText))
					SuffixToken = " MD, FACEP ";
				else if (Core.Instr(" FACEP ", SuffixWorkText))
					SuffixToken = " FACEP ";
				else if (Core.Instr(" RN ", SuffixWorkText))
					SuffixToken = " RN ";
				else if (Core.Instr(" MD ", SuffixWorkText))
					SuffixToken = " MD ";
				else if (Core.Instr(" DDS ", SuffixWorkText))
					SuffixToken = " DDS ";
				else if (Core.Instr(" DVM ", SuffixWorkText))
					SuffixToken = " DVM ";
				else if (Core.Instr(" VMD ", SuffixWorkText))
					SuffixToken = " VMD ";
				else if (Core.Instr(" DO ", SuffixWorkText))
					SuffixToken = " DO ";
				else if (Core.Instr(" OD ", SuffixWorkText))
				{
					SuffixToken = " OD ";
					LastErrorNumber = 4;
				}
				else if (Core.Instr(" PHD ", SuffixWorkText))
					SuffixToken = " PhD ";
				else if (Core.Instr(" R.N. ", SuffixWorkText))
					SuffixToken = " R.N. ";
				else if (Core.Instr(" M.D. ", SuffixWorkText))
					SuffixToken = " M.D. ";
				else if (Core.Instr(" D.D.S. ", SuffixWorkText))
					SuffixToken = " D.D.S. ";
				else if (Core.Instr(" D.V.M. ", SuffixWorkText))
					SuffixToken = " D.V.M. ";
				else if (Core.Instr(" V.M.D. ", SuffixWorkText))
					SuffixToken = " V.M.D. ";
				else if (Core.Instr(" D.O. ", SuffixWorkText))
					SuffixToken = " D.O. ";
				else if (Core.Instr(" O.D. ", SuffixWorkText))
					SuffixToken = " O.D. ";
				else if (Core.Instr(" PH.D ", SuffixWorkText))
					SuffixToken = " Ph.D ";
				else if (Core.Instr(" C.P.A. ", SuffixWorkText))
					SuffixToken = " C.P.A. ";
				else if (Core.Instr(" C.L.U. ", SuffixWorkText))
					SuffixToken = " C.L.U. ";
				else if (Core.Instr(" CPA ", SuffixWorkText))
					SuffixToken = " CPA ";
				else if (Core.Instr(" CLU ", SuffixWorkText))
					SuffixToken = " CLU ";
				else if (Core.Instr(" ESQ ", SuffixWorkText))
					SuffixToken = " ESQ ";
				else if (Core.Instr(" ESQ. ", SuffixWorkText))
					SuffixToken = " ESQ. ";
				else if (Core.Instr(" DMD ", SuffixWorkText))
					SuffixToken = " DMD ";
				else if (Core.Instr(" D.M.D. ", SuffixWorkText))
					SuffixToken = " V.M.D. ";
				else if (Core.Instr(" CAE ", SuffixWorkText))
					SuffixToken = " CAE ";
				else if (Core.Instr(" C.A.E. ", SuffixWorkText))
					SuffixToken = " C.A.E. ";
				else if (Core.Instr(" CFP ", SuffixWorkText))
					SuffixToken = " CFP ";
				else if (Core.Instr(" PMP ", SuffixWorkText))
					SuffixToken = " PMP ";
				else if (Core.Instr(" PE ", SuffixWorkText))
					SuffixToken = " PE ";
				else if (Core.Instr(" P.E. ", SuffixWorkText))
					SuffixToken = " P.E. ";
				else if (Core.Instr(" TREASURER ", SuffixWorkText))
					SuffixToken = " Treasurer ";
				// The length is recomputed from the chosen token, trimmed, plus its two spaces, so
				// each branch only has to set the token.
				if (!RT.Empty(Core.AllTrim(SuffixToken)))
				{
					LastErrorNumber = Core.SLen(Core.AllTrim(SuffixToken)) + 2;
					// Both sides are upper-cased, so mixed-case tokens such as " PhD " match "PHD"
					// in the name. The search runs on the name as it is now, with a space appended
					// so that a suffix at the end can match.
					SuffixPosition = Core.At(Core.Upper(SuffixToken), Core.Upper(XFULL) + Core.Space(1));
					// The professional suffix is appended after any generational suffix already in
					// cSuffix. On the first removal, AllTrim drops the leading separator.
					cSuffix = Core.AllTrim(cSuffix + " " + Core.LTrim(Core.SubStr3(XFULL, SuffixPosition, LastErrorNumber)));
					XFULL = Core.AllTrim(Core.SubStr3(XFULL, 1, SuffixPosition - 1) + Core.SubStr2(XFULL, SuffixPosition + LastErrorNumber - 1));
					if (RT.SubStr(new __Usual[] { XFULL, RT.Len(XFULL), 1 }) == ",")
					{
						XFULL = Core.SubStr3(XFULL, 1, RT.Len(XFULL) - 1);
					}
				}
			}
			return new __Array(new __Usual[] { XFULL, cSuffix });
		}


		/// <summary>
		/// Returns the 1-based position of the first character equal to cVar, or 0 when there is
		/// none. Each comparison is against a single character, so a cVar of any other length
		/// always gives 0.
		/// </summary>
		public static uint XAt(string cString, string cVar)
		{
			uint nPosition;
			uint nX = Core.SLen(cString);
			uint i;
			nPosition = 0;
			for (i = 1; i <= nX; i++)
			{
				if (Core.SubStr3(cString, i, 1) == cVar)
				{
					nPosition = i;
					break;
				}
			}
			return nPosition;
		}


		/// <summary>
		/// Capitalizes text word by word. The input is upper-cased, each run of non-separator
		/// characters is treated as a word, and each word's case is chosen by content and by the
		/// word lists below. Example: "123 main st apt 4b" becomes "123 Main St Apt 4B".
		/// </summary>
		public static string XCapFirst(string cParStr)
		{
			string cString, cWord, cUpper, cNum = Core.Space(0), cAbrev = Core.Space(0), cAllCaps = Core.Space(0);
			uint nL = 0, i = 0;
			// Any of these characters ends a word, and is copied to the output unchanged.
			__Array aSeparator = new __Array(new __Usual[] { " ", "/", "-", "&", "(", ")", ".", ",", "!", "#", "*", "$", "%", "<", ">", "?", "\\", "[", "]", "{", "}", "\"" });
			__Array aNumeric = new __Array(new __Usual[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" });
			__Array aML = new __Array(new __Usual[] { "A", "E", "I", "O", "U", "Y" });
			// Each list is padded with spaces so that the lookups below, which wrap the word in
			// spaces, match whole words only.
			cNum = " lb lbs oz ozs ml mls mg mgs lt lts gm gms gr grs ea gal btl dose gram liter gallon each doz dozen ";
			cNum = cNum + "at of on in is and or for by to per ";
			cAbrev = " Dr Ln Pl Pk Pt St Ct Rd Lk Rm Sh Sq Un Vw Ft Tr Apt Trl Ave Cir Hts Jct Lks Plz Rdg Vlg Hwy Blv Blvd Bch Pkwy Mdws ";
			cAbrev = cAbrev + "Sprg Sprng Sprgs Hght Hgts Hghts Gdns Mr Mrs Ms Jr Sr ";
			cAllCaps = " NE NW SE SW PO POB PAC CPA CLU CAE II III IV VI VII VIII IX DVM ";
			cParStr = Core.Upper(Core.AllTrim(cParStr));
			nL = Core.SLen(Core.AllTrim(cParStr));
			i = 1;
			cString = Core.Space(0);
			while (i <= nL)
			{
				cWord = Core.Space(0);
				bool lNumber = false;
				bool lVowel = false;
				// Collects one word. It also records whether the word contains a digit and whether
				// it contains any of A, E, I, O, U or Y.
				while (RT.AScanExact(aSeparator, RT.SubStr(new __Usual[] { cParStr, i, 1 })) == 0 && i <= nL)
				{
					cWord = cWord + RT.SubStr(new __Usual[] { cParStr, i, 1 });
					lNumber = lNumber || (RT.AScanExact(aNumeric, RT.SubStr(new __Usual[] { cParStr, i, 1 })) != 0);
					lVowel = lVowel || (RT.AScanExact(aML, RT.SubStr(new __Usual[] { cParStr, i, 1 })) != 0);
					i++;
				}
				// A word with a digit keeps its upper case unless it starts with a digit and
				// contains one of the listed letter pairs. In that case it is title-cased, so
				// "1ST" becomes "1st" and "10MG" becomes "10mg", while "4B" stays "4B".
				if (lNumber)
				{
					if (RT.AScanExact(aNumeric, RT.SubStr(new __Usual[] { cWord, 1, 1 })) != 0)
					{
						cUpper = Core.Upper(cWord);
						if (Core.Instr("ST", cUpper) || Core.Instr("ND", cUpper) || Core.Instr("RD", cUpper) || Core.Instr("TH", cUpper) || Core.Instr("MG", cUpper) || Core.Instr("LB", cUpper) || Core.Instr("OZ", cUpper) || Core.Instr("LT", cUpper) || Core.Instr("ML", cUpper) || Core.Instr("GM", cUpper) ||
							Core.Instr("CT", cUpper) || Core.Instr("EA", cUpper) || Core.Instr("GR", cUpper) || Core.Instr("CC", cUpper) || Core.Instr("PK", cUpper) || Core.Instr("PT", cUpper) || Core.Instr("QT", cUpper) || Core.Instr("GAL", cUpper) || Core.Instr("TAB", cUpper) || Core.Instr("BTL", cUpper))
						{
							cWord = XCapFirstSub(cWord);
						}
					}
				}
				else
				{
					// Listed small words and units are lower-cased wherever they occur, including
					// as the first word.
					if (Core.Instr(Core.Space(1) + Core.Upper(cWord) + Core.Space(1), Core.Upper(cNum)))
					{
						cWord = Core.Lower(cWord);
					}
					else
					{
						// Only words containing one of the listed letters are title-cased here. A
						// word without them, such as "TV", stays upper case unless a list below
						// matches it.
						if (lVowel)
						{
							cWord = XCapFirstSub(cWord);
							if (Core.Upper(cWord) == "MC")
							{
								cWord = "Mc" + XCapFirstSub(Core.SubStr2(cWord, 3));
							}
							if (Core.Upper(cWord) == "O'")
							{
								cWord = "O'" + XCapFirstSub(Core.SubStr2(cWord, 3));
							}
							else if (Core.Upper(cWord) == "MAC" || Core.Upper(cWord) == "VAN" || Core.Upper(cWord) == "O")
							{
								cWord = XMacVanO(cWord);
							}
						}
						// This catches abbreviations without those letters, such as "ST", which
						// becomes "St".
						if (Core.Instr(Core.Space(1) + Core.Upper(cWord) + Core.Space(1), Core.Upper(cAbrev)))
						{
							cWord = XCapFirstSub(cWord);
						}
						// This runs after title-casing, so "CPA", which has become "Cpa" above, is
						// restored to "CPA".
						if (Core.Instr(Core.Space(1) + Core.Upper(cWord) + Core.Space(1), Core.Upper(cAllCaps)))
						{
							cWord = Core.Upper(cWord);
						}
					}
				}

				// Appends the separator that ended the word, or nothing once past the end. Because
				// i then steps over that separator, two adjacent separators produce an empty word
				// between them.
				cString = cString + cWord + RT.SubStr(new __Usual[] { cParStr, i, 1 });
				i++;
			}
			return cString;
		}


		/// <summary>
		/// Trims the text, then upper-cases the first character and every character following a
		/// space, hyphen or period, and lower-cases the rest. "SMITH-JONES" becomes "Smith-Jones",
		/// and "O'BRIEN" becomes "O'brien" because the apostrophe does not start a new capital.
		/// </summary>
		public static string XCapFirstSub(string cParStr)
		{
			string cString = Core.Space(0);
			uint nL, l;
			string ica;
			cParStr = Core.AllTrim(cParStr);
			nL = Core.SLen(cParStr);
			l = 1;
			cString = Core.Space(0);
			byte lFirst = 1;
			while (l <= nL)
			{
				ica = Core.SubStr3(cParStr, l, 1);
				if (lFirst == 1)
				{
					cString += Core.Upper(ica);
				}
				else
				{
					cString += Core.Lower(ica);
				}
				if (ica == Core.Space(1) || ica == "-" || ica == ".")
				{
					lFirst = 1;
				}
				else
				{
					lFirst = 0;
				}
				l++;
			}
			return cString;
		}

		/// <summary>
		/// Splits a comma-separated string into an array of strings or, when lNumeric is true, of
		/// Val results. Empty fields are kept as "" or 0. When nWidth is non-zero, non-empty string
		/// fields are padded with spaces to nWidth. An empty or all-blank input returns an empty
		/// array.
		/// </summary>
		public static __Array XComma2Array(string cString, bool lNumeric, uint nWidth)
		{
			CommaArray = new __Array(new __Usual[0]);
			cString = Core.RTrim(cString);
			CommaLength = Core.SLen(cString);
			if (CommaLength == 0)
			{
				return CommaArray;
			}
			while (true)
			{
				// For a quoted field, the quotes are removed and the comma search starts just past
				// the old closing quote, so commas inside the quotes are kept. Example: "\"Smith,
				// John\",42" becomes "Smith, John,42", the scan from position 12 finds the comma
				// there, and the field is "Smith, John".
				if (Core.SubStr3(cString, 1, 1) == "\"")
				{
					CommaToken = Core.SubStr2(cString, 2);
					CommaLength = Core.SLen(cString);
					CommaPosition = Core.At("\"", CommaToken);
					// With no closing quote, the first comma in the text, quote included, ends the
					// field.
					if (CommaPosition == 0)
					{
						CommaPosition = Core.At(",", cString);
					}
					else
					{
						cString = Core.SubStr3(CommaToken, 1, CommaPosition - 1) + Core.SubStr2(CommaToken, CommaPosition + 1);
						CommaLength = Core.SLen(cString);
						while (CommaPosition <= CommaLength)
						{
							if (Core.SubStr3(cString, CommaPosition, 1) == ",")
							{
								break;
							}
							CommaPosition++;
						}
						if (CommaPosition > CommaLength)
						{
							CommaPosition = 0;
						}
					}
				}
				else
				{
					CommaPosition = Core.At(",", cString);
				}
				// A position above 1 means a non-empty field before a comma, 1 means an empty
				// field, and 0 means this is the last field, which is added before the loop ends.
				if (CommaPosition > 1)
				{
					CommaToken = Core.AllTrim(Core.SubStr3(cString, 1, CommaPosition - 1));
					if (lNumeric)
					{
						CommaNumber = (__Float)RT.Val(CommaToken);
						RT.AAdd(CommaArray, CommaNumber);
					}
					else
					{
						if (nWidth != 0)
						{
							CommaToken = RT.PadR(Core.LTrim(CommaToken), nWidth, " ");
						}
						RT.AAdd(CommaArray, CommaToken);
					}
				}
				else if (CommaPosition == 1)
				{
					if (lNumeric)
					{
						RT.AAdd(CommaArray, 0);
					}
					else
					{
						if (nWidth != 0)
						{
							CommaToken = Core.Space(nWidth);
						}
						RT.AAdd(CommaArray, Core.Space(0));
					}
				}
				else
				{
					if (lNumeric)
					{
						CommaNumber = (__Float)RT.Val(cString);
						RT.AAdd(CommaArray, CommaNumber);
					}
					else
					{
						if (nWidth != 0)
						{
							cString = RT.PadR(Core.LTrim(cString), nWidth, " ");
						}
						RT.AAdd(CommaArray, cString);
					}
					break;
				}
				// A comma as the last character adds one empty trailing field. So "a,,b," yields
				// {"a", "", "b", ""}.
				if (CommaPosition == CommaLength)
				{
					if (lNumeric)
					{
						RT.AAdd(CommaArray, 0);
					}
					else
					{
						if (nWidth != 0)
						{
							CommaToken = Core.Space(nWidth);
						}
						RT.AAdd(CommaArray, Core.Space(0));
					}
					break;
				}
				cString = Core.SubStr2(cString, CommaPosition + 1);
				CommaLength = Core.SLen(cString);
			}
			return CommaArray;
		}

		/// <summary>
		/// Works like XComma2Array but drops empty fields. Fields are only right-trimmed, so
		/// leading spaces stay. "a,,b," yields {"a", "b"}.
		/// </summary>
		public static __Array XComma2NoBlanks(string cString, bool lNumeric, uint nWidth)
		{
			NoBlanksArray = new __Array(new __Usual[0]);
			cString = Core.RTrim(cString);
			NoBlanksLength = Core.SLen(cString);
			if (NoBlanksLength == 0)
			{
				return NoBlanksArray;
			}
			while (true)
			{
				if (Core.SubStr3(cString, 1, 1) == "\"")
				{
					NoBlanksToken = Core.SubStr2(cString, 2);
					NoBlanksLength = Core.SLen(cString);
					NoBlanksPosition = Core.At("\"", NoBlanksToken);
					if (NoBlanksPosition == 0)
					{
						NoBlanksPosition = Core.At(",", cString);
					}
					else
					{
						cString = Core.SubStr3(NoBlanksToken, 1, NoBlanksPosition - 1) + Core.SubStr2(NoBlanksToken, NoBlanksPosition + 1);
						NoBlanksLength = Core.SLen(cString);
						while (NoBlanksPosition <= NoBlanksLength)
						{
							if (Core.SubStr3(cString, NoBlanksPosition, 1) == ",")
							{
								break;
							}
							NoBlanksPosition++;
						}
						if (NoBlanksPosition > NoBlanksLength)
						{
							NoBlanksPosition = 0;
						}
					}
				}
				else
				{
					NoBlanksPosition = Core.At(",", cString);
				}
				if (NoBlanksPosition > 1)
				{
					// Only a field that is fully empty between two commas is skipped. A field of
					// spaces takes this branch and is added as "", padded when nWidth is non-zero.
					NoBlanksToken = Core.RTrim(Core.SubStr3(cString, 1, NoBlanksPosition - 1));
					if (lNumeric)
					{
						NoBlanksNumber = (__Float)RT.Val(NoBlanksToken);
						RT.AAdd(NoBlanksArray, NoBlanksNumber);
					}
					else
					{
						if (nWidth != 0)
						{
							NoBlanksToken = RT.PadR(NoBlanksToken, nWidth, " ");
						}
						RT.AAdd(NoBlanksArray, NoBlanksToken);
					}
				}
				else if (NoBlanksPosition == 1)
				{
					// An empty field is dropped by removing its comma and scanning again, without
					// adding anything.
					cString = Core.SubStr2(cString, NoBlanksPosition + 1);
					NoBlanksLength = Core.SLen(cString);
					continue;
				}
				else if (NoBlanksPosition == 0)
				{
					if (lNumeric)
					{
						NoBlanksNumber = (__Float)RT.Val(cString);
						// For the last field only, a numeric value of zero or an empty string is
						// not added. A trailing comma therefore adds nothing: the rest becomes ""
						// and fails these checks.
						if (NoBlanksNumber != (__Float)0)
						{
							RT.AAdd(NoBlanksArray, NoBlanksNumber);
						}
					}
					else
					{
						if (nWidth != 0)
						{
							cString = RT.PadR(Core.RTrim(cString), nWidth, " ");
						}
						if (!RT.Empty(cString))
						{
							RT.AAdd(NoBlanksArray, cString);
						}
					}
					break;
				}
				cString = Core.SubStr2(cString, NoBlanksPosition + 1);
				NoBlanksLength = Core.SLen(cString);
			}
			return NoBlanksArray;
		}

		/// <summary>
		/// Fills an existing array in place. The array is first set to all empty strings, then
		/// fields are written in order from the first slot. Fields beyond the array's length are
		/// ignored, and nothing is returned.
		/// </summary>
		public static void XCommaFillArray(string cString, __Array aTemArr)
		{
			cString = Core.AllTrim(cString);
			FillLength = Core.SLen(cString);
			RT.AFill(aTemArr, Core.Space(0), __Usual._NIL, __Usual._NIL);
			FillArrayLength = RT.ALen(aTemArr);
			if (FillLength == 0)
			{
				return;
			}
			FillIndex = 0;
			while (true)
			{
				FillIndex++;
				if (Core.SubStr3(cString, 1, 1) == "\"")
				{
					FillToken = Core.SubStr2(cString, 2);
					FillLength = Core.SLen(cString);
					FillPosition = Core.At("\"", FillToken);
					if (FillPosition == 0)
					{
						FillPosition = Core.At(",", cString);
					}
					else
					{
						cString = Core.SubStr3(FillToken, 1, FillPosition - 1) + Core.SubStr2(FillToken, FillPosition + 1);
						FillLength = Core.SLen(cString);
						while (FillPosition <= FillLength)
						{
							if (Core.SubStr3(cString, FillPosition, 1) == ",")
							{
								break;
							}
							FillPosition++;
						}
						if (FillPosition > FillLength)
						{
							FillPosition = 0;
						}
					}
				}
				else
				{
					FillPosition = Core.At(",", cString);
				}
				// Once every slot holds a value, the remaining text is discarded.
				if (FillIndex > FillArrayLength)
				{
					return;
				}
				if (FillPosition > 1)
				{
					FillToken = Core.RTrim(Core.SubStr3(cString, 1, FillPosition - 1));
					aTemArr[(int)FillIndex - 1] = FillToken;
				}
				else if (FillPosition == 1)
				{
					aTemArr[(int)FillIndex - 1] = Core.Space(0);
				}
				else
				{
					// The last field is stored as it stands, without the right-trim applied to
					// middle fields.
					aTemArr[(int)FillIndex - 1] = cString;
					return;
				}
				// A trailing comma stands for one more empty field, so the next slot is set to ""
				// when one exists.
				if (FillPosition == FillLength && FillIndex < FillArrayLength)
				{
					aTemArr[(int)FillIndex] = Core.Space(0);
					return;
				}
				cString = Core.SubStr2(cString, FillPosition + 1);
				FillLength = Core.SLen(cString);
			}
		}

		/// <summary>
		/// Reorders a date string laid out as MM?DD?YYYY into YYYYMMDD, taking characters 7 to 10,
		/// then 1 to 2, then 4 to 5, whatever separators sit at positions 3 and 6.
		/// </summary>
		public static string XCtoS(string cDate)
		{
			return Core.SubStr3(cDate, 7, 4) + Core.SubStr3(cDate, 1, 2) + Core.SubStr3(cDate, 4, 2);
		}

		/// <summary>
		/// Splits a string on the character whose code is nDelimiter. Fields are kept as found,
		/// without trimming, and empty fields become "". With ";" as the delimiter, "a;;b;" yields
		/// {"a", "", "b"}.
		/// </summary>
		public static __Array XDelim2Array(string cString, uint nDelimiter)
		{
			__Array aCrFile;
			uint nX;
			uint nY;
			string cTemp = Core.Space(0), cDelimiter = Core.Space(0);
			aCrFile = new __Array(new __Usual[0]);
			cString = Core.AllTrim(cString);
			cDelimiter = Core.Chr(nDelimiter);
			nX = Core.SLen(cString);
			if (nX == 0)
			{
				return aCrFile;
			}
			// A single trailing delimiter is removed, so it does not produce an empty last field.
			if (RT.SubStr(new __Usual[] { cString, nX, 1 }) == cDelimiter)
			{
				cString = Core.RTrim(Core.SubStr3(cString, 1, nX - 1));
			}
			while (true)
			{
				nY = Core.At(cDelimiter, cString);
				if (nY > 1)
				{
					cTemp = Core.SubStr3(cString, 1, nY - 1);
					RT.AAdd(aCrFile, cTemp);
				}
				else if (nY == 1)
				{
					RT.AAdd(aCrFile, "");
				}
				else
				{
					RT.AAdd(aCrFile, cString);
					break;
				}
				cString = RT.SubStr(new __Usual[] { cString, nY + 1 });
				nX = Core.SLen(cString);
			}
			return aCrFile;
		}
	}
}
