/*
 * Turns a search line into one readable summary string, split over two functions. SrchPCont1
 * covers code, letter, amount, account, date, election and category criteria. SrchPCont2 covers
 * totals, date bounds, periods and the yes/no receipt-type and payment-method flags. Both pass the
 * line to XSearchLn2Arr, then read each entry as a four-character tag from characters 2 to 5 and a
 * right-trimmed value from character 7. Each recognized entry yields one phrase, and phrases are
 * joined with " | " in entry order. Entries whose tag matches no branch add nothing, and neither
 * function keeps state between calls.
 */
using System;
using XSharp;
using RT = XSharp.RT.Functions;
namespace ZipCodes
{
	public static partial class Functions
	{
		/// <summary>
		/// Walks the entries once, building one phrase per entry in cSearch and appending it to
		/// cString. Flag entries such as #CODS or #LETX sit in the same array and the loop visits
		/// them too. No branch matches their tags, so they only feed the list whose flags they
		/// hold.
		/// </summary>
		public static string SrchPCont1(String cFieldStr)
		{
			string cElement;
			string cEleType;
			string cSearch;
			string cString = "";
			XSharp.__Array aArray;
			XSharp.__Array aElements;
			XSharp.__Array aCode;
			XSharp.__Array aExCode;
			uint i;
			// An empty input returns an empty string at once, since the padded empty string has
			// length 0.
			if (RT.Empty(cFieldStr))
			{
				return String.Empty.PadRight(0, ' ');
			}

			aArray = XSearchLn2Arr(cFieldStr);
			// i is 1-based to match RT.ALen and AScan, so every read through the zero-based
			// indexer subtracts 1.
			for (i = 1; i <= RT.ALen(aArray); i += 1)
			{
				// SubStr3 and SubStr2 are 1-based: start 2 with length 4 takes characters 2 to 5,
				// so "#CODE A,B" gives tag "CODE" and value "A,B".
				cEleType = XSharp.Core.Functions.SubStr3((string)aArray[(int)i - 1], 2, 4);
				cElement = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)aArray[(int)i - 1], 7));
				// Reset for each entry so that an entry with an unmatched tag leaves cSearch empty
				// and is dropped at the join below.
				cSearch = String.Empty.PadRight(0, ' ');
				if ((string.Compare(cEleType, "MATC") == 0))
				{
					cSearch = "Match All Codes";
				}
				else
				{
					uint n;
					if ((string.Compare(cEleType, "CODE") == 0))
					{
						// AScan finds the companion per-item flag list by its "#" and tag, as an
						// entry starts; a 0 result means none was saved, and the empty array then
						// suppresses every Skip tag for this list.
						n = RT.AScan(aArray, "#CODS");
						if (n != 0)
						{
							// The flag list is split with the same XComma2Array call as the codes,
							// so flag n lines up with code n by position.
							aCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aCode = new XSharp.__Array();
						}

						n = RT.AScan(aArray, "#CODX");
						if (n != 0)
						{
							aExCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aExCode = new XSharp.__Array();
						}

						// Each non-empty code is written as code:description. The separator
						// depends on position n, not on how many items were already written: n = 1
						// gets one space and later positions get ", ". Codes "A,B" with #CODS
						// "Y,N" give "Codes: A:<desc> (Skip), B:<desc>".
						aElements = XComma2Array(cElement, false, 0);
						cSearch = "Codes:";
						for (n = 1; n <= RT.ALen(aElements); n += 1)
						{
							if (!RT.Empty(aElements[(int)n - 1]))
							{
								cSearch = (string)(cSearch + ((n == 1 ? (String.Empty.PadRight(1, ' ')) : (", "))) + (string)aElements[(int)n - 1] + ":" + XSayDesc("C", (string)aElements[(int)n - 1], GLOoIVCODES0));
								// Flags are checked only when their list has entries; the flag at
								// index n-1 belongs to the code at the same position, and only a
								// value starting with "Y" adds the note.
								if (!RT.Empty(aCode))
								{
									if (((string)aCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Skip)";
									}
								}

								if (!RT.Empty(aExCode))
								{
									if (((string)aExCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Exclude)";
									}
								}
							}
						}
					}
					else if ((string.Compare(cEleType, "LETR") == 0))
					{
						// A letter code is a single value, not a list, so its #LETS and #LETX
						// entries are single flags tested directly rather than split into arrays.
						cSearch = "Letter Code: " + cElement + ":" + XSayDesc("L", cElement, GLOoIVCODES0);
						n = RT.AScan(aArray, "#LETS");
						if (n != 0)
						{
							if (XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7).StartsWith("Y"))
							{
								cSearch += " (Skip)";
							}
						}

						n = RT.AScan(aArray, "#LETX");
						if (n != 0)
						{
							if (XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7).StartsWith("Y"))
							{
								cSearch += " (Exclude)";
							}
						}
					}
					else if (cEleType.StartsWith("AMT"))
					{
						// Any tag starting with "AMT" lands here. Element 0 picks the form: if it
						// starts with "R" the entry is a range, so "R, 10, 50" gives "Amount:
						// 10-50". Otherwise ComparisonOperatorText renders element 0, followed by
						// element 1 with its leading spaces trimmed.
						aElements = XComma2Array(cElement, false, 0);
						cSearch = "Amount: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
					}
					else if ((string.Compare(cEleType, "ACOD") == 0))
					{
						// Accounts follow the same list-and-flags pattern as codes, with flags
						// from #ACOS and #ACOX and descriptions from XSayDesc using "S" and
						// GLOoIVGLACCT.
						n = RT.AScan(aArray, "#ACOS");
						if (n != 0)
						{
							aCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aCode = new XSharp.__Array();
						}

						n = RT.AScan(aArray, "#ACOX");
						if (n != 0)
						{
							aExCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aExCode = new XSharp.__Array();
						}

						aElements = XComma2Array(cElement, false, 0);
						cSearch = "Accounts:";
						for (n = 1; n <= RT.ALen(aElements); n += 1)
						{
							if (!RT.Empty(aElements[(int)n - 1]))
							{
								cSearch = (string)(cSearch + ((n == 1 ? (String.Empty.PadRight(1, ' ')) : (", "))) + (string)aElements[(int)n - 1] + ":" + XSayDesc("S", (string)aElements[(int)n - 1], GLOoIVGLACCT));
								if (!RT.Empty(aCode))
								{
									if (((string)aCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Skip)";
									}
								}

								if (!RT.Empty(aExCode))
								{
									if (((string)aExCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Exclude)";
									}
								}
							}
						}
					}
					else if ((string.Compare(cEleType, "DATE") == 0))
					{
						// A date entry carries all four parts itself. The two dates are in SToD's
						// YYYYMMDD form and are shown through DToC in the current date format. The
						// skip and exclude flags sit at positions 2 and 3, so
						// "20200101,20201231,Y,N" gives "Dates: <from> to <to> (Skip)".
						aElements = XComma2Array(cElement, false, 0);
						cSearch = "Dates: " + ((RT.DToC(RT.SToD((string)aElements[0])) + " to " + RT.DToC(RT.SToD((string)aElements[1]))));
						if (((string)aElements[2]).StartsWith("Y"))
						{
							cSearch += " (Skip)";
						}

						if (((string)aElements[3]).StartsWith("Y"))
						{
							cSearch += " (Exclude)";
						}
					}
					else if ((string.Compare(cEleType, "PGYR") == 0))
					{
						// Election items use their own #PGYS and #PGYX flag lists and are
						// described through PgyrText, not XSayDesc.
						n = RT.AScan(aArray, "#PGYS");
						if (n != 0)
						{
							aCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aCode = new XSharp.__Array();
						}

						n = RT.AScan(aArray, "#PGYX");
						if (n != 0)
						{
							aExCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aExCode = new XSharp.__Array();
						}

						aElements = XComma2Array(cElement, false, 0);
						cSearch = "Election:";
						for (n = 1; n <= RT.ALen(aElements); n += 1)
						{
							if (!RT.Empty(aElements[(int)n - 1]))
							{
								cSearch = (string)(cSearch + ((n == 1 ? (String.Empty.PadRight(1, ' ')) : (", "))) + (string)aElements[(int)n - 1] + ":" + PgyrText((string)aElements[(int)n - 1]));
								if (!RT.Empty(aCode))
								{
									if (((string)aCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Skip)";
									}
								}

								if (!RT.Empty(aExCode))
								{
									if (((string)aExCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Exclude)";
									}
								}
							}
						}
					}
					else if (cEleType.StartsWith("CAT") && string.Compare(cEleType, "CATS") != 0 && string.Compare(cEleType, "CATX") != 0)
					{
						// Any tag starting with "CAT" other than the CATS/CATX flag entries lands
						// here, and the list reuses the CATS/CATX flags.
						n = RT.AScan(aArray, "#CATS");
						if (n != 0)
						{
							aCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aCode = new XSharp.__Array();
						}

						n = RT.AScan(aArray, "#CATX");
						if (n != 0)
						{
							aExCode = XComma2Array(XSharp.Core.Functions.SubStr2((string)aArray[(int)n - 1], 7), false, 0);
						}
						else
						{
							aExCode = new XSharp.__Array();
						}

						aElements = XComma2Array(cElement, false, 0);
						// The heading comes from the global GLOcSCHFORM rather than a literal.
						// Items are described through PgyrText, as in the election branch.
						cSearch = GLOcSCHFORM + ":";
						for (n = 1; n <= RT.ALen(aElements); n += 1)
						{
							if (!RT.Empty(aElements[(int)n - 1]))
							{
								cSearch = (string)(cSearch + ((n == 1 ? (String.Empty.PadRight(1, ' ')) : (", "))) + (string)aElements[(int)n - 1] + ":" + PgyrText((string)aElements[(int)n - 1]));
								if (!RT.Empty(aCode))
								{
									if (((string)aCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Skip)";
									}
								}

								if (!RT.Empty(aExCode))
								{
									if (((string)aExCode[(int)n - 1]).StartsWith("Y"))
									{
										cSearch += " (Exclude)";
									}
								}
							}
						}
					}
				}

				// Only non-empty phrases are kept. The first becomes cString as it is and later
				// ones are added after " | ", so the result never starts with a separator.
				if (!RT.Empty(cSearch))
				{
					cString = RT.Empty(cString) ? (cSearch) : (((string)(cString + " | " + cSearch)));
				}
			}

			return cString;
		}

		/// <summary>
		/// Walks the entries exactly as SrchPCont1 does, but for a different set of tags. It does
		/// no companion flag lookups: each entry holds everything its phrase needs, so the output
		/// depends only on each entry and on entry order.
		/// </summary>
		public static string SrchPCont2(String cFieldStr)
		{
			string cElement;
			string cEleType;
			string cString = "";
			XSharp.__Array aArray;
			XSharp.__Array aElements;
			String cEleData;
			uint i;
			if (RT.Empty(cFieldStr))
			{
				return String.Empty.PadRight(0, ' ');
			}

			aArray = XSearchLn2Arr(cFieldStr);
			for (i = 1; i <= RT.ALen(aArray); i += 1)
			{
				cEleType = XSharp.Core.Functions.SubStr3((string)aArray[(int)i - 1], 2, 4);
				cElement = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)aArray[(int)i - 1], 7));
				// Reset for each entry so that unmatched tags, and flags not set to "Y", leave
				// nothing to append.
				cEleData = String.Empty.PadRight(0, ' ');
				if ((string.Compare(cEleType, "LAST") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					// Uses the same operator-or-range form as the amount branch of SrchPCont1, so
					// "R, 100, 500" gives "Last: 100-500" and any other operator goes through
					// ComparisonOperatorText.
					cEleData = "Last: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "HIGH") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "High: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "LDT1") == 0))
				{
					// The four single-date tags hold one YYYYMMDD value, read without splitting
					// and shown through DToC.
					cEleData = "Last Date After: " + RT.DToC(RT.SToD(cElement));
				}
				else if ((string.Compare(cEleType, "LDT2") == 0))
				{
					cEleData = "Last Date Before: " + RT.DToC(RT.SToD(cElement));
				}
				else if ((string.Compare(cEleType, "FDT1") == 0))
				{
					cEleData = "First Date After: " + RT.DToC(RT.SToD(cElement));
				}
				else if ((string.Compare(cEleType, "FDT2") == 0))
				{
					cEleData = "First Date Before: " + RT.DToC(RT.SToD(cElement));
				}
				else if ((string.Compare(cEleType, "PERD") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Period: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "SRCH") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Search: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "SYST") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "In Sys: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "YEAR") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Year: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "ELEC") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Election: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "DT1A") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					// DT1A and DT2A hold a from,to pair of YYYYMMDD dates. Unlike DATE in
					// SrchPCont1, they carry no skip or exclude flags.
					cEleData = "Period 1: " + ((RT.DToC(RT.SToD((string)aElements[0])) + " to " + RT.DToC(RT.SToD((string)aElements[1]))));
				}
				else if ((string.Compare(cEleType, "AMT1") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Amount 1: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "DT2A") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Period 2: " + ((RT.DToC(RT.SToD((string)aElements[0])) + " to " + RT.DToC(RT.SToD((string)aElements[1]))));
				}
				else if ((string.Compare(cEleType, "AMT2") == 0))
				{
					aElements = XComma2Array(cElement, false, 0);
					cEleData = "Amount2: " + ((((string)aElements[0]).StartsWith("R")) ? (((string)aElements[1]).TrimStart(' ') + "-" + ((string)aElements[2]).TrimStart(' ')) : (ComparisonOperatorText((string)aElements[0]) + ((string)aElements[1]).TrimStart(' ')));
				}
				else if ((string.Compare(cEleType, "RELA") == 0))
				{
					// Every flag tag from here down yields its fixed label only when the value
					// starts with "Y". A value of "N" or an empty value leaves cEleData empty, so
					// the entry adds nothing.
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Incl. Related Persons' receipts in totals.";
					}
				}
				else if ((string.Compare(cEleType, "POLI") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Political Receipts Only";
					}
				}
				else if ((string.Compare(cEleType, "PCCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Political Contributions";
					}
				}
				else if ((string.Compare(cEleType, "TICX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Transfers";
					}
				}
				else if ((string.Compare(cEleType, "MRCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Monetary Receipts";
					}
				}
				else if ((string.Compare(cEleType, "RACX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Reattributions";
					}
				}
				else if ((string.Compare(cEleType, "RDCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Redesgnations";
					}
				}
				else if ((string.Compare(cEleType, "EACX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Earmarks";
					}
				}
				else if ((string.Compare(cEleType, "PLCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Pledges";
					}
				}
				else if ((string.Compare(cEleType, "LOCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Loans";
					}
				}
				else if ((string.Compare(cEleType, "FLCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Forgiven Loans";
					}
				}
				else if ((string.Compare(cEleType, "IKCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "In-Kind";
					}
				}
				else if ((string.Compare(cEleType, "X3CX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Third Party";
					}
				}
				else if ((string.Compare(cEleType, "TKCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Ticket Purchases";
					}
				}
				else if ((string.Compare(cEleType, "DBCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Debts";
					}
				}
				else if ((string.Compare(cEleType, "RFCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Refunds";
					}
				}
				else if ((string.Compare(cEleType, "INCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Interest";
					}
				}
				else if ((string.Compare(cEleType, "PSCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Partner Shares";
					}
				}
				else if ((string.Compare(cEleType, "OTCX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Other";
					}
				}
				else if ((string.Compare(cEleType, "TYPX") == 0))
				{
					// TYPX and SKPX add only a bracketed note. The note appears wherever its entry
					// falls in the line, since this code does no grouping of the labels around it.
					if (cElement.StartsWith("Y"))
					{
						cEleData = "(Skip these types)";
					}
				}
				else if ((string.Compare(cEleType, "CSHX") == 0))
				{
					// The payment-method flags use the same rule as the receipt types: a leading
					// "Y" adds the label and anything else adds nothing.
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Cash";
					}
				}
				else if ((string.Compare(cEleType, "CHKX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Check";
					}
				}
				else if ((string.Compare(cEleType, "CRDX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Credit Card";
					}
				}
				else if ((string.Compare(cEleType, "WIRX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "EFT/ACH";
					}
				}
				else if ((string.Compare(cEleType, "DEBX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Debits";
					}
				}
				else if ((string.Compare(cEleType, "CREX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Credits";
					}
				}
				else if ((string.Compare(cEleType, "WEBX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "Online";
					}
				}
				else if ((string.Compare(cEleType, "PPLX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "PayPal";
					}
				}
				else if ((string.Compare(cEleType, "SKPX") == 0))
				{
					if (cElement.StartsWith("Y"))
					{
						cEleData = "(Skip these forms)";
					}
				}

				// Joins the same way as SrchPCont1: the first kept phrase stands alone and later
				// ones follow " | ".
				if (!RT.Empty(cEleData))
				{
					cString = RT.Empty(cString) ? (cEleData) : (((string)(cString + " | " + cEleData)));
				}
			}

			// Returns an empty string when no entry matched a tag or every flag was off.
			return cString;
		}
	}
}
