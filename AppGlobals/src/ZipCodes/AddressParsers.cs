/*
 * Pulls a unit designator (apartment, lot, unit, suite, dorm, room, building or "#") or a PO box
 * out of a pair of address lines held in the array passed as the first argument. Both methods look
 * at element 1 and then element 2, and stop at the first element where a marker is found. They
 * write the remaining street text back into that same array element and return the extracted part,
 * or an empty string. Callers therefore see their array changed in place.
 */
using XSharp;
using XSharp.RT;
using XSharp.RDD;
using XSharp.RDD.Support;
using XSharp.RDD.Enums;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

namespace ZipCodes
{
	internal static class AddressParsers
	{
		/// <summary>
		/// Returns the unit text from the first of the two elements that holds a marker and
		/// rewrites that element without it. If neither element holds a marker, the array is left
		/// alone and an empty string comes back.
		/// </summary>
		internal static __Usual FindApt(params __Usual[] a)
		{
			int u=a?.Length ?? 0;
			__Usual aSepArr = u>0 ? a[0] : __Usual._NIL;

			uint nPosn;
			byte i;
			byte y;
			string cUApt = "";
			uint Ctr;
			string cArg = "";
			string cAptNumber = "";
			__Array aWrkApt;
			string cRetVal = "";

			cRetVal = CoreFunctions.Space(0);

			for (i = 1; i <= 2; i++)
			{
				// Loop through both sent addresses
				cArg = (string)((__Usual)CoreFunctions.Space(1) + ((IIndexer)aSepArr)[i - 1]);

				// A space is put in front of the element so that spaced markers such as " APT "
				// also match at the very start. Markers are tried in a fixed order and the first
				// hit wins, so spaced forms take precedence over bare ones like "#" or "BUILDING",
				// which can match inside a word.
				nPosn = CoreFunctions.At2(" APT-", CoreFunctions.Upper(cArg));
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" APT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" APT-", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" APT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" LOT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" UNIT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" DORM ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" STE ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" #", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("APT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("APT-", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("UNIT ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("STE ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("#", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("BUILDING", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" ROOM ", CoreFunctions.Upper(cArg));
				}
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2("ROOM ", CoreFunctions.Upper(cArg));
				}

				// Example: "123 MAIN ST APT 4B" is searched as " 123 MAIN ST APT 4B". " APT " is
				// found at 13, the unit is "APT 4B", and the element becomes "123 MAIN ST".
				if (nPosn != 0)
				{
					// Position 1 can only come from a marker at the start of the element, because
					// of the added space, so the whole trimmed element is the unit and the street
					// text becomes empty.
					if (nPosn == 1) // Apt unit is the only thing in the address
					{
						cAptNumber = CoreFunctions.AllTrim(cArg);
						cArg = CoreFunctions.Space(0);
					}
					else
					{
						cAptNumber = CoreFunctions.AllTrim(CoreFunctions.SubStr2(cArg, nPosn));
						cArg = CoreFunctions.AllTrim(CoreFunctions.SubStr3(cArg, 1, nPosn - 1));
					}

					if (CoreFunctions.SLen(cAptNumber) <= 16) // only get aptno if length is 16 or less
					{
						cRetVal = cAptNumber;
					}
					else // Don't sacrifice any of the StreetName if over 16
					{
						// For long unit text the element is split again from its original value
						// into space-separated words. The AllTrim after each cut swallows runs of
						// spaces, so no empty words are kept.
						cRetVal = CoreFunctions.Space(0);
						cArg = CoreFunctions.AllTrim((string)((IIndexer)aSepArr)[i - 1]);
						aWrkApt = new __Array(new __Usual[0]);
						while (true)
						{
							nPosn = CoreFunctions.At2(CoreFunctions.Space(1), cArg); // Don't change space chr here!

							if (nPosn == 0)
							{
								RtFunctions.AAdd(aWrkApt, cArg);
								break;
							}

							RtFunctions.AAdd(aWrkApt, CoreFunctions.SubStr3(cArg, 1, nPosn - 1));
							cArg = CoreFunctions.AllTrim(CoreFunctions.SubStr2(cArg, nPosn));
						}
						cArg = CoreFunctions.Space(0);
						Ctr = RtFunctions.ALen(aWrkApt);
						// Each word that equals a marker starts a new result and replaces any
						// earlier one. Following words are glued on with no space while the spaced
						// length stays under 17, and every other word goes back into the street
						// text. Example: "100 ELM ST BUILDING 12 ROOM 305" gives "BUILDING12ROOM"
						// and the street "100 ELM ST 305".
						for (y = 1; y <= Ctr; y++)
						{
							cUApt = CoreFunctions.Upper((string)aWrkApt[y - 1]);
							// The words contain no spaces, so the entries here are written
							// without spaces as well.
							if ((cUApt == "APT-") ||
								(cUApt == "APT") ||
								(cUApt == "APT-") ||
								(cUApt == "APT") ||
								(cUApt == "LOT") ||
								(cUApt == "UNIT") ||
								(cUApt == "DORM") ||
								(cUApt == "STE") ||
								(cUApt == "#") ||
								(cUApt == "APT") ||
								(cUApt == "APT-") ||
								(cUApt == "UNIT") ||
								(cUApt == "STE") ||
								(cUApt == "#") ||
								(cUApt == "BUILDING") ||
								(cUApt == "ROOM") ||
								(cUApt == "ROOM"))
							{
								cRetVal = (string)aWrkApt[y - 1];
								while (y < Ctr)
								{
									if (CoreFunctions.SLen((string)((__Usual)(cRetVal + CoreFunctions.Space(1)) + aWrkApt[y])) < 17) // Require Apt. and Apt No. to be one address element.
									{
										y++;
										cRetVal = (string)((__Usual)cRetVal + aWrkApt[y - 1]);
									}
									else
									{
										break;
									}
								}
							}
							else
							{
								// LTrim drops the leading space left by the previous round, so the
								// rebuilt words end up single-spaced. If only one word goes back,
								// it keeps one leading space.
								cArg = (string)((__Usual)(CoreFunctions.LTrim(cArg) + CoreFunctions.Space(1)) + aWrkApt[y - 1]);
							}
						}
					}
					// RetVal can be modified if
					// we are checking the second address element
					((IIndexer)aSepArr)[i - 1] = cArg;

					// The second element is examined only when the first has no marker.
					break;
				}
			}
			return cRetVal;
		}

		/// <summary>
		/// Follows FindApt but searches for " PO BOX " and then " BOX ". Example: "PO BOX 123" is
		/// found at position 1, so "PO BOX 123" is returned and the element becomes empty.
		/// </summary>
		internal static __Usual FindPO(params __Usual[] a)
		{
			int u=a?.Length ?? 0;
			__Usual aSepArr = u>0 ? a[0] : __Usual._NIL;

			uint nPosn;
			byte i;
			byte y;
			uint Ctr;
			string cArg = "";
			string cWrkArg = "";
			__Array aWrkApt;
			string cRetVal = "";

			cRetVal = CoreFunctions.Space(0);

			for (i = 1; i <= 2; i++)
			{
				// Loop through both sent addresses
				cArg = (string)((__Usual)CoreFunctions.Space(1) + ((IIndexer)aSepArr)[i - 1]);
				nPosn = CoreFunctions.At2(" PO BOX ", CoreFunctions.Upper(cArg));
				if (nPosn == 0)
				{
					nPosn = CoreFunctions.At2(" BOX ", CoreFunctions.Upper(cArg));
				}
				if (nPosn != 0)
				{
					if (nPosn == 1) // Apt unit is the only thing in the address
					{
						cWrkArg = CoreFunctions.AllTrim(cArg);
						cArg = CoreFunctions.Space(0);
					}
					else
					{
						cWrkArg = CoreFunctions.AllTrim(CoreFunctions.SubStr2(cArg, nPosn));
						cArg = CoreFunctions.AllTrim(CoreFunctions.SubStr3(cArg, 1, nPosn - 1));
					}

					if (CoreFunctions.SLen(cWrkArg) <= 16)	// only get cWrkArg if length is 16 or less
					{
						cRetVal = cWrkArg;
					}
					else	// Don't sacrifice any of the StreetName if over 16
					{
						cRetVal = CoreFunctions.Space(0);
						cArg = CoreFunctions.AllTrim((string)((IIndexer)aSepArr)[i - 1]);
						aWrkApt = new __Array(new __Usual[0]);
						while (true)
						{
							nPosn = CoreFunctions.At2(CoreFunctions.Space(1), cArg); // Don't change space chr here!

							if (nPosn == 0)
							{
								RtFunctions.AAdd(aWrkApt, cArg);
								break;
							}

							RtFunctions.AAdd(aWrkApt, CoreFunctions.SubStr3(cArg, 1, nPosn - 1));
							cArg = CoreFunctions.AllTrim(CoreFunctions.SubStr2(cArg, nPosn));
						}
						cArg = CoreFunctions.Space(0);
						Ctr = RtFunctions.ALen(aWrkApt);
						// In the long case a "PO" word resets the result to "PO" and a "BOX" word
						// is appended with no space, giving "POBOX". At most one word after BOX is
						// added, and only if the spaced length stays under 17. Other words rebuild
						// the street text.
						for (y = 1; y <= Ctr; y++)
						{
							if (CoreFunctions.Upper((string)aWrkApt[y - 1]) == "PO")
							{
								cRetVal = "PO";
							}
							else if (CoreFunctions.Upper((string)aWrkApt[y - 1]) == "BOX")
							{
								cRetVal = (string)((__Usual)cRetVal + aWrkApt[y - 1]);
								if (y < Ctr &&
										(CoreFunctions.SLen((string)((__Usual)(cRetVal + CoreFunctions.Space(1)) + aWrkApt[y])) < 17)) // Require
								{
									y++;
									cRetVal = (string)((__Usual)cRetVal + aWrkApt[y - 1]);
								}
							}
							else
							{
								cArg = (string)((__Usual)(CoreFunctions.LTrim(cArg) + CoreFunctions.Space(1)) + aWrkApt[y - 1]);
							}
						}
					} // RetVal can be modified if we are checking the second address element

					((IIndexer)aSepArr)[i - 1] = cArg;
					break;
				}
			}
			return cRetVal;
		}
	}
}
