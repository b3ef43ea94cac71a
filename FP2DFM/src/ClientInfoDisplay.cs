/*
 * Draws a text-grid summary panel for the current master record and hands counts and lists back to
 * the owning window. InitValues must run first so the master cursor and six related file cursors
 * are stored in fields. PaintInfoWindow then calls RefreshArray, picks IndInfo or OrgInfo through
 * IsIndividual, and finishes with RefreshData. Both layouts write name and address rows from the
 * top and call PhoneInfo to place the e-mail and phone block near two thirds of the width. They
 * also count related rows whose client number and branch match, and draw summary boxes near the
 * bottom through ReceiptInfo and, for organisations, DisburseInfo. Each step stores its count,
 * e-mail table or tooltip on oParentWD or its ParentWd object with IVarPut, so a count is
 * overwritten with zero when nothing matches.
 */
#pragma warning disable 1591
using System .Collections .Generic ;
using System .Linq ;
using System .Text ;
using System .Threading .Tasks ;
using VO ;
using solreTor .bBrowser ;
using solreTor .bServer ;
using XSharp ;
using static XSharp .Core .Functions ;
using static XSharp .RT .Functions ;
using ZipCodes ;
#nullable disable
#pragma warning disable 9059
#pragma warning disable 0162
#pragma warning disable 0219
/// <summary>
/// Info panel built on XInfoDisplayControl. Every paint pass lays out rows top-down with a local
/// row counter, so between calls it keeps nothing of the previous layout except the file cursors
/// set by InitValues.
/// </summary>
public class ClientInfoDisplay : XInfoDisplayControl
	{
	/// <summary>
	/// Cursor on the master record being displayed. IndInfo, OrgInfo and PaintInfoWindow read its
	/// current row, so InitValues must have set it and it must be positioned before painting.
	/// </summary>
	protected XUseFile oIvMaster;

/// <summary>
/// Totals oEopnKsh rows for client nClient in the current branch. When any match, it draws a
/// six-row box on the right half with the latest amount and its date, the highest amount and the
/// total. Example: matching amounts 10.00, 25.00 and 40.00, where the last two share the newest
/// date, give Last 25.00, High 40.00 and Total 75.00. A later row replaces the last amount only
/// when its date is strictly newer.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"nClient", "oEopnKsh", "nTemLine"})]
public virtual __Usual DisburseInfo(params __Usual[] par) 
	{
		// Trailing arguments left out become NIL. nTemLine is later passed to Max, so the caller
		// supplies a row number.
		var nClient=par.Length>0 ? par[0] : __Usual._NIL;
		var oEopnKsh=par.Length>1 ? par[1] : __Usual._NIL;
		var nTemLine=par.Length>2 ? par[2] : __Usual._NIL;
		ushort nItems;
		__Float nDispTot, nHighAmt, nLastAmt, nAmount;
		__Date dOrdDate;
		string cEopnKshTT;
		int nMid;
		string cStr;
		// cStr collects one tooltip line per counted row. The running figures start at zero and
		// dOrdDate starts blank, so the first counted row with a filled date sets the last amount.
		cStr = Space(0);
		nItems = 0;
		nDispTot = (__Float)0;
		nHighAmt = (__Float)0;
		nLastAmt = (__Float)0;
		dOrdDate = CToD(Space(8));
		// Left edge of this box is one column right of the middle, while ReceiptInfo's right edge
		// is one column left of it. With nMaxCols of 80 the receipt box ends at column 39 and this
		// one starts at 41.
		nMid = nMaxCols / 2 + 1;
		// The FILE order must be active before the seek, because the key is the client number
		// formatted by Str2 at width 7, for example five spaces followed by 42.
		Send(oEopnKsh, "SetOrder", "FILE");
		if ((bool)Send(oEopnKsh, "Seek", Str2((__Float)nClient, 7), false, false))
		{
			// Walks the contiguous run of rows for this client; the loop ends when the client
			// number changes or the cursor reaches end of file.
			while (Send(oEopnKsh, "FIELDGET", SymbolTable._oano) == nClient && !(bool)IVarGet(__Usual.ToObject(oEopnKsh), "Eof"))
			{
				// Rows from other branches are stepped over without counting, and they do not end
				// the walk.
				if (__Usual.__InexactEquals(Send(oEopnKsh, "FIELDGET", SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nAmount = (__Float)Send(oEopnKsh, "FIELDGET", SymbolTable._oamt);
					nItems += 1;
					nDispTot += nAmount;
					// Strict greater-than means that among rows sharing the newest date, the first
					// one met in the walk keeps its amount as Last.
					if ((__Date)Send(oEopnKsh, "FIELDGET", SymbolTable._odate) > dOrdDate)
					{
						dOrdDate = (__Date)Send(oEopnKsh, "FIELDGET", SymbolTable._odate);
						nLastAmt = nAmount;
					}

					if (nAmount > nHighAmt)
					{
						nHighAmt = nAmount;
					}

					// A CRLF goes before every line but the first, so the tooltip text has no
					// trailing line break.
					if (nItems > 1)
					{
						cStr += "\r\n";
					}

					// Each tooltip line holds the DToC date, the amount in a 12-wide field with
					// two decimals, and the description with trailing spaces removed.
					cStr += DToC((__Date)Send(oEopnKsh, "FIELDGET", SymbolTable._odate)) + Str3((__Float)Send(oEopnKsh, "FIELDGET", SymbolTable._oamt), 12, 2) + RTrim((string)Send(oEopnKsh, "FIELDGET", SymbolTable._odesc));
				}

				Send(oEopnKsh, "Skip", 1);
			}
		}

		// Nothing is drawn when no row matched. The parent values below are still written, which
		// resets them to zero and an empty tooltip.
		if (nItems > 0)
		{
			// The box top is pushed down to at least nMaxRows - 6. With 30 rows it starts at row
			// 24 at the earliest, and its bottom at nTemLine + 5 is row 29.
			nTemLine = Max(nTemLine, nMaxRows - 6);
			// Caption such as " 1 Disbursement " or " 3 Disbursements ", with the count trimmed
			// from a width-4 string.
			cEopnKshTT = Space(1) + LTrim(Str2((__Float)nItems, 4)) + (nItems == 1 ? " Disbursement " : " Disbursements ");
			DrawGroupBox(nTemLine, nMid, nTemLine + 5, nEndCol - 1, nRed, __Usual._NIL, 1, cEopnKshTT, __Usual._NIL, __Usual._NIL, nBrown, __Usual._NIL, true, false);
			// Rows inside the box, one each and in this order: the Last label with its amount, the
			// date of that amount, High, then Total.
			nTemLine += 1;
			FcSay(nTemLine, nMid + 1, "Last:", __Usual._NIL, 1, nBrown, __Usual._NIL, false, false);
			FnSay(nTemLine, nEndCol - 2, nLastAmt, "9999999.99", 2, nBrown, __Usual._NIL, false, false);
			nTemLine += 1;
			FcSay(nTemLine, nEndCol - 2, ZipCodes.Functions.XDtoC(dOrdDate), __Usual._NIL, 2, nBrown, __Usual._NIL, false, false);
			nTemLine += 1;
			FcSay(nTemLine, nMid + 1, "High:", __Usual._NIL, 1, nBrown, __Usual._NIL, false, false);
			FnSay(nTemLine, nEndCol - 2, nHighAmt, "9999999.99", 2, nBrown, __Usual._NIL, false, false);
			nTemLine += 1;
			FcSay(nTemLine, nMid + 1, "Total:", __Usual._NIL, 1, nBrown, __Usual._NIL, false, false);
			FnSay(nTemLine, nEndCol - 2, nDispTot, "9999999.99", 2, nBrown, __Usual._NIL, false, false);
			if (nItems > 5)
			{
				ZipCodes.Functions.XTrimLines(cStr, 5);
			}
		}

		// DisbCnt goes to the ParentWd object of oParentWD, while the tooltip goes to oParentWD
		// itself. Both writes happen even when nItems is zero.
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "DisbCnt", nItems);
		IVarPut(oParentWD, "DisbToolTip", cStr);
		return __Usual._NIL;
	}

/// <summary>
/// Lays out the panel for an individual: display name on row 1, an optional flag or greeting on row
/// 2, the address block, occupation and employer, then the GLOoIVMASTR2 record for the same client
/// if one exists. It then hands the e-mail table to PhoneInfo and counts matching rows in oGopnKsh,
/// oVopnKsh and oWopnKsh. Finally it draws the receipt box and fills the bottom rows with county
/// and either membership or district details, depending on GLOnPROFILE.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{})]
public virtual __Usual IndInfo(params __Usual[] par) 
	{
		int nRow;
		uint nCount;
		int nDetBtm;
		int nDetWth;
		uint nClientID;
		string cClientKey = "";
		string cCounty = "";
		string cStatus = "";
		string cDistrict = "";
		__Array aEMail;
		string cClient = "";
		string cTitleEmail = "";
		// Row 2 stays free for the flag line; when one is written, the address starts at row 3.
		// nDetWth is two thirds of the width, so 90 columns give (int)60.03 = 60. nDetBtm first
		// serves as the lowest row allowed for the Related to line.
		nRow = 2;
		nDetWth = (int)(nMaxCols * 0.667);
		nDetBtm = nMaxRows - 10;
		// The numeric id is used for the GLOoIVMASTR2 seek and the loop comparisons. Its Str2
		// width-7 string is the seek key for the count files and PhoneInfo.
		nClientID = (uint)oIvMaster.FIELDGET(SymbolTable._fano);
		cClientKey = Str2((__Float)nClientID, 7);
		// Instr tests whether the trimmed last name occurs inside the greeting. A greeting of Bob
		// with last name Smith yields Bob Smith. A greeting that already contains the last name,
		// or an empty greeting, falls back to XMakeName built from first, middle and last.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._fgreeting)) && !Instr(AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flast)), (string)oIvMaster.FIELDGET(SymbolTable._fgreeting)))
		{
			cClient = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)) + " " + RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast));
		}
		else
		{
			cClient = ZipCodes.Functions.XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), "", 0, 2);
		}

		// First e-mail entry holds the address, the name chosen above and the MakeGreeting result.
		// The GLOoIVMASTR2 branch below adds either a second entry or a blank one, so the table
		// has two entries before PhoneInfo.
		aEMail = new __Array(new __Usual[] { new __Array(new __Usual[] { AllTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)), cClient, ZipCodes.Functions.MakeGreeting((string)oIvMaster.FIELDGET(SymbolTable._fpref), (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), (string)oIvMaster.FIELDGET(SymbolTable._fsuff), (string)oIvMaster.FIELDGET(SymbolTable._fsex), (string)oIvMaster.FIELDGET(SymbolTable._fgreeting), false) }) });
		// Full formatted name on row 1, built by XMakeName with prefix and suffix.
		FcSay(1, nBegCol + 2, ZipCodes.Functions.XMakeName((string)oIvMaster.FIELDGET(SymbolTable._fpref), (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), (string)oIvMaster.FIELDGET(SymbolTable._fsuff), 0, 1), __Usual._NIL, 1, nGreen, __Usual._NIL, true, false);
		// At most one row-2 message is shown, in this order of precedence: options position 5
		// being Y, X or T; a mail code in the first five characters of the mail field; options
		// position 3; options position 4; and finally the greeting in parentheses.
		if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1), "YXT"))
		{
			// With the flag set, options positions 6 to 10 hold a code described through XSayDesc
			// with type N. When those positions are blank, *No Mail* is shown instead.
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5)))
			{
				cTitleEmail = "*" + ZipCodes.Functions.XSayDesc("N", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5), ZipCodes.Functions.GLOoIVCODES0) + "*";
			}
			else
			{
				cTitleEmail = "*No Mail*";
			}

			FcSay(2, nBegCol + 10, cTitleEmail, __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
			nRow = 3;
		}
		else
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				FcSay(2, nBegCol + 10, "*" + ZipCodes.Functions.XSayNixie(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)) + "*", __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
				nRow = 3;
			}
			else
			{
				if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 3, 1), "YXT"))
				{
					FcSay(2, nBegCol + 10, "*No Emails*", __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
					nRow = 3;
				}
				else
				{
					if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 4, 1), "YXT"))
					{
						FcSay(2, nBegCol + 10, "*No Calls*", __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
						nRow = 3;
					}
					else
					{
						if (!Empty(oIvMaster.FIELDGET(SymbolTable._fgreeting)))
						{
							FcSay(2, nBegCol + 2, "(" + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)) + ")", __Usual._NIL, 1, nBlack, __Usual._NIL, true, false);
							nRow = 3;
						}
					}
				}
			}
		}

		// The address block starts on row 2 or 3 as set above. The XSayHomeWork label of _fahw
		// goes at nBegCol and the address lines at nBegCol + 10.
		FcSay(nRow, nBegCol, ZipCodes.Functions.XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fahw)), __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
		FcSay(nRow, nBegCol + 10, oIvMaster.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		nRow += 1;
		// A second address line pushes the city line one row lower. Both branches leave nRow on
		// the city line.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._faddr2)))
		{
			FcSay(nRow, nBegCol + 10, oIvMaster.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			nRow += 1;
			FcSay(nRow, nBegCol + 10, RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}
		else
		{
			FcSay(nRow, nBegCol + 10, RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		// This increment, plus the one before each optional row below, leaves a blank row under
		// the address. Occupation and employer then take one row each when present.
		nRow += 1;
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._foccu)))
		{
			nRow += 1;
			FcSay(nRow, nBegCol, "Occu:", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			FcSay(nRow, nBegCol + 10, oIvMaster.FIELDGET(SymbolTable._foccu), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		// Employer is read from the global GLOoIVMASTER cursor, not oIvMaster, so it reflects
		// whatever record that cursor is on.
		if (!Empty(ZipCodes.Functions.GLOoIVMASTER.FIELDGET(SymbolTable._fcompany)))
		{
			nRow += 1;
			FcSay(nRow, nBegCol, "Empl", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			FcSay(nRow, nBegCol + 10, ZipCodes.Functions.GLOoIVMASTER.FIELDGET(SymbolTable._fcompany), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		// GLOoIVMASTR2 is sought by the numeric client id. When found, its e-mail, title, address,
		// city line and mail code are shown, labelled with the XSayHomeWork value of oIvMaster's
		// _fehw. When not found, a blank entry keeps aEMail at two entries.
		if ((bool)ZipCodes.Functions.GLOoIVMASTR2.Seek(nClientID, false, false))
		{
			AAdd(aEMail, new __Array(new __Usual[] { AllTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._femail)), ZipCodes.Functions.XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), "", 0, 2), ZipCodes.Functions.MakeGreeting((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fpref), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._flast), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), "", (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fgreeting), false) }));
			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)))
			{
				nRow += 1;
				// The title is joined to the employer with a comma when GLOoIVMASTER has one;
				// otherwise it is shown alone.
				if (!Empty(ZipCodes.Functions.GLOoIVMASTER.FIELDGET(SymbolTable._fcompany)))
				{
					FcSay(nRow, nBegCol + 10, RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)) + ", " + (string)ZipCodes.Functions.GLOoIVMASTER.FIELDGET(SymbolTable._fcompany), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
				}
				else
				{
					FcSay(nRow, nBegCol + 10, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
				}
			}

			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
			{
				nRow += 1;
				FcSay(nRow, nBegCol, ZipCodes.Functions.XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fehw)), __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
				FcSay(nRow, nBegCol + 10, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
			{
				// The label goes on the second-address row only when the first line was empty, so
				// it appears once, beside whichever line comes first.
				if (Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
				{
					nRow += 1;
					FcSay(nRow, nBegCol, ZipCodes.Functions.XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fehw)), __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
				}

				nRow += 1;
				FcSay(nRow, nBegCol + 10, ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			// The test uses the joined city, state and zip. Empty treats an all-space string as
			// empty, so the line is skipped only when all three are blank.
			if (!Empty(RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fzip)))
			{
				nRow += 1;
				FcSay(nRow, nBegCol + 10, RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			if (!Empty(SubStr3((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				nRow += 1;
				FcSay(nRow, nBegCol + 10, "*" + ZipCodes.Functions.XSayNixie(SubStr3((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmail), 1, 5)) + "*", __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
			}
		}
		else
		{
			AAdd(aEMail, new __Array(new __Usual[] { "", "", "" }));
		}

		nRow += 1;
		// The relation line needs a positive _fhano and a row above nDetBtm, which is still
		// nMaxRows - 10 here. With 30 rows it is drawn only on rows up to 19.
		if (oIvMaster.FIELDGET(SymbolTable._fhano) > 0 && nRow < nDetBtm)
		{
			FcSay(nRow, nBegCol, "Related to: ", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			FcSay(nRow, nBegCol + 15, ZipCodes.Functions.XPersonAccName((uint)oIvMaster.FIELDGET(SymbolTable._fhano), oIvMaster, 4), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		nRow += 1;
		// PhoneInfo draws the e-mail and phones from row nRow, with captions placed at nDetWth,
		// and returns the next unused row, which becomes nDetBtm. nRow is not advanced, so the
		// counts below share rows with the phone block.
		nDetBtm = (int)PhoneInfo(true, cClientKey, oIvMaster, nRow, nDetWth, aEMail);
		nCount = 0;
		// Counts this client's rows in oGopnKsh that belong to the current branch. The walk scans
		// the run from the string key until the client number changes or the file ends; it is
		// repeated for oVopnKsh and oWopnKsh.
		if ((bool)oGopnKsh.Seek(cClientKey, false, false))
		{
			while (oGopnKsh.FIELDGET(SymbolTable._oano) == nClientID && !(bool)oGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oGopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nCount += 1;
				}

				oGopnKsh.Skip(1);
			}
		}

		// A count line is drawn only when the count is non-zero: the number with picture 9,999 at
		// nBegCol + 3, and the singular or plural word from nBegCol + 4, such as List or Lists.
		if (nCount != 0)
		{
			nRow += 1;
			FnSay(nRow, nBegCol + 3, nCount, "9,999", 2, nGreen, __Usual._NIL, true, false);
			FcSay(nRow, nBegCol + 4, nCount == 1 ? "List" : "Lists", __Usual._NIL, 1, nGreen, __Usual._NIL, true, false);
		}

		// ListCnt is written every time, including zero, and nCount is then reused for the next
		// file.
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "ListCnt", nCount);
		nCount = 0;
		if ((bool)oVopnKsh.Seek(cClientKey, false, false))
		{
			while (oVopnKsh.FIELDGET(SymbolTable._oano) == nClientID && !(bool)oVopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nCount += 1;
				}

				oVopnKsh.Skip(1);
			}
		}

		if (nCount != 0)
		{
			nRow += 1;
			FnSay(nRow, nBegCol + 3, nCount, "9,999", 2, nCornflowerBlue, __Usual._NIL, true, false);
			FcSay(nRow, nBegCol + 4, nCount == 1 ? "Contact" : "Contacts", __Usual._NIL, 1, nCornflowerBlue, __Usual._NIL, true, false);
		}

		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "VotrCnt", nCount);
		nCount = 0;
		if ((bool)oWopnKsh.Seek(cClientKey, false, false))
		{
			while (oWopnKsh.FIELDGET(SymbolTable._oano) == nClientID && !(bool)oWopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oWopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nCount += 1;
				}

				oWopnKsh.Skip(1);
			}
		}

		if (nCount != 0)
		{
			nRow += 1;
			FnSay(nRow, nBegCol + 3, nCount, "9,999", 2, nDarkSlateBlue, __Usual._NIL, true, false);
			// The worker caption has a single form for any count.
			FcSay(nRow, nBegCol + 4, "Worker", __Usual._NIL, 1, nDarkSlateBlue, __Usual._NIL, true, false);
		}

		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "WorkCnt", nCount);
		// ReceiptInfo receives nRow but raises it to at least nMaxRows - 6, so the box sits near
		// the bottom whenever the detail rows end higher.
		ReceiptInfo(nClientID, oRopnKsh, nRow);
		// Row for the county line when GLOlOWNCNTY is set: seven rows under the phone block, so a
		// PhoneInfo result of 12 gives row 19.
		nRow = nDetBtm + 7;
		cStatus = Space(0);
		// The county is looked up when GLOlOWNCNTY is set or the state matches GLOcBRNSTATE, and
		// only for a non-empty county code. A failed seek leaves cStatus empty.
		if ((ZipCodes.Functions.GLOlOWNCNTY || __Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fstate), ZipCodes.Functions.GLOcBRNSTATE)) && !Empty(oIvMaster.FIELDGET(SymbolTable._fcounty)))
		{
			cCounty = (string)oIvMaster.FIELDGET(SymbolTable._fcounty);
			if ((bool)ZipCodes.Functions.GLOoIVCOUNTY.Seek(cCounty, false, false))
			{
				cStatus = RTrim((string)ZipCodes.Functions.GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc));
			}
		}

		// Profile 2 shows county and membership at the right edge. Every other profile shows
		// numbered districts along the bottom row and county or municipality text at the right.
		if (ZipCodes.Functions.GLOnPROFILE == 2)
		{
			if (!Empty(cStatus))
			{
				// With GLOlOWNCNTY set, the county goes on nDetBtm + 7; otherwise it goes on the
				// second-last row.
				FcSay(ZipCodes.Functions.GLOlOWNCNTY ? nRow : nMaxRows - 1, nEndCol, cStatus + " County", __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			}

			// Inexact comparison with L gives the LIFE MEMBER text. Any other non-empty code is
			// described through XSayDesc type 1, followed by characters 1 to 3 and 7 to 10 of the
			// DToC text of _fudef5.
			if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fudef1), "L"))
			{
				FcSay(nMaxRows, nEndCol, "LIFE MEMBER", __Usual._NIL, 2, nBlue, __Usual._NIL, true, false);
			}
			else
			{
				if (!Empty(oIvMaster.FIELDGET(SymbolTable._fudef1)))
				{
					FcSay(nMaxRows, nEndCol, RTrim(ZipCodes.Functions.XSayDesc("1", (string)oIvMaster.FIELDGET(SymbolTable._fudef1), ZipCodes.Functions.GLOoIVCODES0)) + Space(2) + SubStr3(DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fudef5)), 1, 3) + SubStr3(DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fudef5)), 7, 4), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
				}
			}
		}
		else
		{
			// Each district number is shown only when positive. The captions sit at offsets 0, 9
			// and 18 from nBegCol and the numbers at +4, +13 and +22; the third number is 3 wide
			// and the others 2 wide.
			if (oIvMaster.FIELDGET(SymbolTable._fcong) > 0)
			{
				FcSay(nMaxRows, nBegCol, "CD", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
				FcSay(nMaxRows, nBegCol + 4, LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fcong), 2)), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			if (oIvMaster.FIELDGET(SymbolTable._fsenate) > 0)
			{
				FcSay(nMaxRows, nBegCol + 9, "SD", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
				FcSay(nMaxRows, nBegCol + 13, LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fsenate), 2)), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			if (oIvMaster.FIELDGET(SymbolTable._fhouse) > 0)
			{
				FcSay(nMaxRows, nBegCol + 18, "HD", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
				FcSay(nMaxRows, nBegCol + 22, LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fhouse), 3)), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			// The threshold compares the trimmed municipality plus the trimmed precinct. For
			// example, 15 + 11 = 26 splits the text: municipality, after the county when known,
			// goes on nMaxRows - 1, and ward plus precinct go on the last row. Shorter text keeps
			// the county on nMaxRows - 1 and puts municipality, ward and precinct together on the
			// last row.
			if (SLen(RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)) + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fpct))) > 22)
			{
				if (!Empty(cStatus))
				{
					FcSay(nMaxRows - 1, nEndCol, cStatus + ", " + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
				}
				else
				{
					FcSay(nMaxRows - 1, nEndCol, RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
				}

				FcSay(nMaxRows, nEndCol, AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fward) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fpct)), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			}
			else
			{
				if (!Empty(cStatus))
				{
					FcSay(nMaxRows - 1, nEndCol, cStatus + " County", __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
				}

				// Parts are joined with two spaces each. AllTrim and RTrim drop gaps at the ends
				// left by empty parts, and Proper changes the letter case before display.
				cDistrict = AllTrim(RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fward));
				cDistrict = RTrim(cDistrict + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fpct));
				FcSay(nMaxRows, nEndCol, Proper(cDistrict), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			}
		}

		return __Usual._NIL;
	}

/// <summary>
/// Stores the seven file cursors passed by position into fields, converting each usual to an object
/// cast to XUseFile. PaintInfoWindow and the methods it calls read these fields, so this must run
/// before the first paint.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"oIvMaster", "oRopnKsh", "oEopnKsh", "oGopnKsh", "oVopnKsh", "oWopnKsh", "oIopnKsh"})]
public virtual __Usual InitValues(params __Usual[] par) 
	{
		var oIvMaster=par.Length>0 ? par[0] : __Usual._NIL;
		var oRopnKsh=par.Length>1 ? par[1] : __Usual._NIL;
		var oEopnKsh=par.Length>2 ? par[2] : __Usual._NIL;
		var oGopnKsh=par.Length>3 ? par[3] : __Usual._NIL;
		var oVopnKsh=par.Length>4 ? par[4] : __Usual._NIL;
		var oWopnKsh=par.Length>5 ? par[5] : __Usual._NIL;
		var oIopnKsh=par.Length>6 ? par[6] : __Usual._NIL;
		this.oIvMaster = (XUseFile)__Usual.ToObject(oIvMaster);
		this.oRopnKsh = (XUseFile)__Usual.ToObject(oRopnKsh);
		this.oEopnKsh = (XUseFile)__Usual.ToObject(oEopnKsh);
		this.oGopnKsh = (XUseFile)__Usual.ToObject(oGopnKsh);
		this.oVopnKsh = (XUseFile)__Usual.ToObject(oVopnKsh);
		this.oWopnKsh = (XUseFile)__Usual.ToObject(oWopnKsh);
		this.oIopnKsh = (XUseFile)__Usual.ToObject(oIopnKsh);
		return __Usual._NIL;
	}

/// <summary>
/// Lays out the panel for an organisation: company text from row 1, a flag or sponsor note on row
/// 2, the contact name with title, the address, and the GLOoIVMASTR2 contact if present. It then
/// calls PhoneInfo and counts matching rows in oGopnKsh and oVopnKsh. Finally it places the receipt
/// and disbursement boxes from nDetBtm + 1 and writes county and id text.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{})]
public virtual __Usual OrgInfo(params __Usual[] par) 
	{
		int nRow = 0;
		ushort nCount;
		int nDetBtm;
		int nDetWth;
		uint nClientID;
		string cCounty = "";
		string cAddress = "";
		string cName = "";
		__Array aEMail;
		string cStatus = "";
		string cClient = "";
		string cIdInfo = "";
		string cTitleEmail = "";
		nDetWth = (int)(nMaxCols * 0.667);
		nDetBtm = 0;
		nClientID = (uint)oIvMaster.FIELDGET(SymbolTable._fano);
		// Sponsor text from GLOoIVMASSUP is kept in cStatus. It serves as the fallback display
		// name and as the row-2 note.
		if ((bool)ZipCodes.Functions.GLOoIVMASSUP.Seek(nClientID, false, false) && !Empty(ZipCodes.Functions.GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)))
		{
			cStatus = RTrim((string)ZipCodes.Functions.GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor));
		}
		else
		{
			cStatus = Space(0);
		}

		// Display-name precedence: first and last name when either is present, otherwise the
		// sponsor, otherwise the trimmed lookup field.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._ffirst) + oIvMaster.FIELDGET(SymbolTable._flast)))
		{
			cClient = AllTrim(ZipCodes.Functions.XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), "", 0, 2));
		}
		else if (!Empty(cStatus))
		{
			cClient = cStatus;
		}
		else
		{
			cClient = AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup));
		}

		aEMail = new __Array(new __Usual[] { new __Array(new __Usual[] { AllTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)), cClient, ZipCodes.Functions.MakeGreeting((string)oIvMaster.FIELDGET(SymbolTable._fpref), (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), (string)oIvMaster.FIELDGET(SymbolTable._fsuff), (string)oIvMaster.FIELDGET(SymbolTable._fsex), (string)oIvMaster.FIELDGET(SymbolTable._fgreeting), false) }) });
		// FMleSay writes the company from row 1, and its return value decides where the row-2 note
		// goes. A return of 2 places the note at nBegCol + 9; any other value places it at nEndCol
		// - 1 with mode 2, the mode this file uses for right-edge text.
		nRow = (int)FMleSay(1, nBegCol, oIvMaster.FIELDGET(SymbolTable._fcompany), __Usual._NIL, 1, nGreen, __Usual._NIL, true, false);
		// Unlike IndInfo, only Y or X in options position 5 raise the flag here, and the mail code
		// below is described with XSayDesc type X.
		if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1), "YX"))
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5)))
			{
				cTitleEmail = "*" + ZipCodes.Functions.XSayDesc("N", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5), ZipCodes.Functions.GLOoIVCODES0) + "*";
			}
			else
			{
				cTitleEmail = "*No Mail*";
			}

			if (nRow == 2)
			{
				FcSay(2, nBegCol + 9, cTitleEmail, __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
			}
			else
			{
				FcSay(2, nEndCol - 1, cTitleEmail, __Usual._NIL, 2, nRed, __Usual._NIL, true, false);
			}
		}
		else
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				if (nRow == 2)
				{
					FcSay(2, nBegCol + 9, "*" + ZipCodes.Functions.XSayDesc("X", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5), ZipCodes.Functions.GLOoIVCODES0) + "*", __Usual._NIL, 1, nRed, __Usual._NIL, true, false);
				}
				else
				{
					FcSay(2, nEndCol - 1, "*" + ZipCodes.Functions.XSayDesc("X", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5), ZipCodes.Functions.GLOoIVCODES0) + "*", __Usual._NIL, 2, nRed, __Usual._NIL, true, false);
				}
			}
			else
			{
				// The sponsor note is shown only when FMleSay returned 2. The seek is repeated, so
				// this test and cStatus come from the same GLOoIVMASSUP lookup.
				if ((bool)ZipCodes.Functions.GLOoIVMASSUP.Seek(nClientID, false, false) && !Empty(ZipCodes.Functions.GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)) && nRow == 2)
				{
					FcSay(2, nBegCol, "(" + cStatus + ")", __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
				}
			}
		}

		cName = AllTrim(ZipCodes.Functions.XMakeName((string)oIvMaster.FIELDGET(SymbolTable._fpref), (string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle), (string)oIvMaster.FIELDGET(SymbolTable._flast), (string)oIvMaster.FIELDGET(SymbolTable._fsuff), 0, 1));
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._ftitle)))
		{
			cName = cName + ", " + AllTrim((string)oIvMaster.FIELDGET(SymbolTable._ftitle));
		}

		// The contact name always goes on row 3, whatever row FMleSay returned.
		nRow = 2;
		nRow += 1;
		FcSay(nRow, nBegCol + 2, cName, __Usual._NIL, 1, nBlack, __Usual._NIL, true, false);
		nRow += 1;
		// The address lines pass NIL for colour, unlike the city line.
		FcSay(nRow, nBegCol + 2, oIvMaster.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._faddr2)))
		{
			nRow += 1;
			FcSay(nRow, nBegCol + 2, oIvMaster.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, __Usual._NIL, __Usual._NIL, false, false);
			nRow += 1;
			FcSay(nRow, nBegCol + 2, RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}
		else
		{
			nRow += 1;
			FcSay(nRow, nBegCol + 2, RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		if ((bool)ZipCodes.Functions.GLOoIVMASTR2.Seek(nClientID, false, false))
		{
			// Same name precedence as above, applied to the second record's names; the sponsor and
			// lookup fallbacks still come from cStatus and oIvMaster.
			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst) + ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._flast)))
			{
				cClient = AllTrim(ZipCodes.Functions.XMakeName("", (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._flast), "", 0, 2));
			}
			else if (!Empty(cStatus))
			{
				cClient = cStatus;
			}
			else
			{
				cClient = AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup));
			}

			AAdd(aEMail, new __Array(new __Usual[] { AllTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._femail)), cClient, ZipCodes.Functions.MakeGreeting((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fpref), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._flast), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), "", (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fgreeting), false) }));
			cName = AllTrim(ZipCodes.Functions.XMakeName((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fpref), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._flast), (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), 0, 1));
			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)))
			{
				cName = cName + ", " + AllTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle));
			}

			if (!Empty(cName))
			{
				nRow += 1;
				FcSay(nRow, nBegCol + 2, cName, __Usual._NIL, 1, nBlack, __Usual._NIL, true, false);
			}

			// Both address lines share one row, first line then second; Suite 4 and 12 Main St
			// become "Suite 4, 12 Main St". When only one is filled, it is shown alone.
			if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1) + ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
			{
				if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
				{
					cAddress = RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2));
					if (!Empty(ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
					{
						cAddress = RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)) + ", " + cAddress;
					}
				}
				else
				{
					cAddress = RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1));
				}

				nRow += 1;
				FcSay(nRow, nBegCol + 2, cAddress, __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}

			if (!Empty(RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fzip)))
			{
				nRow += 1;
				FcSay(nRow, nBegCol + 2, RTrim((string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)ZipCodes.Functions.GLOoIVMASTR2.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}
		}
		else
		{
			AAdd(aEMail, new __Array(new __Usual[] { "", "", "" }));
		}

		nRow += 1;
		// Passing false makes PhoneInfo use the _fpphones captions. The extra 1 puts the boxes and
		// county line one row lower than in IndInfo.
		nDetBtm = (int)(PhoneInfo(false, Str2((__Float)nClientID, 7), oIvMaster, nRow, nDetWth, aEMail) + 1);
		nCount = 0;
		if ((bool)oGopnKsh.Seek(Str2((__Float)nClientID, 7), false, false))
		{
			while (oGopnKsh.FIELDGET(SymbolTable._oano) == nClientID && !(bool)oGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oGopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nCount += 1;
				}

				oGopnKsh.Skip(1);
			}
		}

		if (nCount > 0)
		{
			nRow += 1;
			FnSay(nRow, nBegCol + 3, nCount, "9,999", 2, nGreen, __Usual._NIL, true, false);
			FcSay(nRow, nBegCol + 4, nCount == 1 ? "List" : "Lists", __Usual._NIL, 1, nGreen, __Usual._NIL, true, false);
		}

		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "ListCnt", nCount);
		nCount = 0;
		// This extra increment leaves a blank row before the contacts line.
		nRow += 1;
		if ((bool)oVopnKsh.Seek(Str2((__Float)nClientID, 7), false, false))
		{
			while (oVopnKsh.FIELDGET(SymbolTable._oano) == nClientID && !(bool)oVopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO))
				{
					nCount += 1;
				}

				oVopnKsh.Skip(1);
			}
		}

		if (nCount > 0)
		{
			nRow += 1;
			FnSay(nRow, nBegCol + 3, nCount, "9,999", 2, nCornflowerBlue, __Usual._NIL, true, false);
			FcSay(nRow, nBegCol + 4, nCount == 1 ? "Contact" : "Contacts", __Usual._NIL, 1, nCornflowerBlue, __Usual._NIL, true, false);
		}

		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "VotrCnt", nCount);
		// Both boxes get nDetBtm + 1 and are each pushed to at least nMaxRows - 6. The receipt box
		// takes the left half and the disbursement box the right, so they share their top row.
		ReceiptInfo(nClientID, oRopnKsh, nDetBtm + 1);
		DisburseInfo(nClientID, oEopnKsh, nDetBtm + 1);
		nRow = nDetBtm + 7;
		// The county description is shown only when GLOlOWNCNTY is set, at column nDetWth seven
		// rows below nDetBtm.
		if (ZipCodes.Functions.GLOlOWNCNTY && !Empty(oIvMaster.FIELDGET(SymbolTable._fcounty)))
		{
			cCounty = (string)oIvMaster.FIELDGET(SymbolTable._fcounty);
			if ((bool)ZipCodes.Functions.GLOoIVCOUNTY.Seek(cCounty, false, false))
			{
				FcSay(nRow, nDetWth, ZipCodes.Functions.GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc), __Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}
		}

		// The id text falls back to _fstid when _fidinfo is blank, and is written on the last row
		// near the right edge.
		cIdInfo = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fidinfo));
		if (Empty(cIdInfo))
		{
			cIdInfo = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstid));
		}

		FcSay(nMaxRows, nEndCol - 2, cIdInfo, __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
		return __Usual._NIL;
	}

/// <summary>
/// Repaints the panel: RefreshArray first, then IndInfo or OrgInfo depending on IsIndividual for
/// the current master record, then RefreshData. nParAct defaults to 0.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"nParAct"})]
public virtual __Usual PaintInfoWindow(params __Usual[] par) 
	{
		var nParAct=par.Length>0 ? par[0] : __Usual._NIL;
		Default(ref nParAct, 0);
		this.RefreshArray();
		if (ZipCodes.Functions.IsIndividual(oIvMaster))
			this.IndInfo();
		else
			this.OrgInfo();

		this.RefreshData();
		return __Usual._NIL;
	}

/// <summary>
/// Writes the e-mail line and up to five phone lines from nStartLine down, with numbers at nEndCol
/// and captions at nPhoneCol, and returns the next free row. It also pads aEMail to two entries and
/// stores a copy on the parent window. Starting at row 8 with an e-mail and two numbered phones
/// filled, it returns 11.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"lIndividual", "cClient", "oMainDB", "nStartLine", "nPhoneCol", "aEMail"})]
public virtual __Usual PhoneInfo(params __Usual[] par) 
	{
		var lIndividual=par.Length>0 ? par[0] : __Usual._NIL;
		var cClient=par.Length>1 ? par[1] : __Usual._NIL;
		var oMainDB=par.Length>2 ? par[2] : __Usual._NIL;
		var nStartLine=par.Length>3 ? par[3] : __Usual._NIL;
		var nPhoneCol=par.Length>4 ? par[4] : __Usual._NIL;
		var aEMail=par.Length>5 ? par[5] : __Usual._NIL;
		int nThisLine, nPhoneLines;
		string cEMail = "";
		nThisLine = (int)nStartLine;
		nPhoneLines = 0;
		// The e-mail line joins the first element of entries 0 and 1 with "; " when both are
		// filled, or shows whichever one is. Entry 1 is read only when the table has exactly two
		// entries.
		if (ZipCodes.Functions.ACount((__Array)aEMail) != 0)
		{
			cEMail = AllTrim((string)((__Array)aEMail)[0, 0]);
			if (ALen((__Array)aEMail) == 2 && !Empty(((__Array)aEMail)[1, 0]))
			{
				if (!Empty(cEMail))
				{
					cEMail += "; " + AllTrim((string)((__Array)aEMail)[1, 0]);
				}
				else
				{
					cEMail = AllTrim((string)((__Array)aEMail)[1, 0]);
				}
			}

			if (!Empty(cEMail))
			{
				FcSay(nThisLine, nEndCol, cEMail, __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
				nThisLine += 1;
			}
		}

		// Pads the table so EMail_Arr always has at least two entries. Padding entries have two
		// elements, not the three that IndInfo and OrgInfo build.
		while (ALen((__Array)aEMail) < 2)
		{
			AAdd((__Array)aEMail, new __Array(new __Usual[] { "", "" }));
		}

		// A copy made with AClone is stored, so later changes to aEMail do not reach the parent
		// window's array.
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWD")), "EMail_Arr", AClone((__Array)aEMail));
		// Each numbered phone uses its own description when present. Otherwise the caption is a
		// 15-character slice of GLOoIVSETSYS at positions 1, 16 or 31 for phones 1 to 3, taken
		// from _ftphones for individuals and _fpphones otherwise. XRemoveString strips PHONE from
		// the caption.
		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft1)))
		{
			nPhoneLines += 1;
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft1desc)))
			{
				FcSay(nThisLine, nPhoneCol, ZipCodes.Functions.XRemoveString(SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET((bool)lIndividual ? SymbolTable._ftphones : SymbolTable._fpphones), 1, 15), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nThisLine, nPhoneCol, ZipCodes.Functions.XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft1desc), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}

			FcSay(nThisLine, nEndCol, Send(oMainDB, "FIELDGET", SymbolTable._ft1), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			nThisLine += 1;
		}

		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft2)))
		{
			nPhoneLines += 1;
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft2desc)))
			{
				// For phone 2 with no description, a record whose key field inexactly equals 4
				// gets the plain caption Phone instead of the system caption.
				FcSay(nThisLine, nPhoneCol, __Usual.__InexactEquals(Send(oMainDB, "FIELDGET", SymbolTable._fkey), "4") ? "Phone" : ZipCodes.Functions.XRemoveString(SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET((bool)lIndividual ? SymbolTable._ftphones : SymbolTable._fpphones), 16, 15), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nThisLine, nPhoneCol, ZipCodes.Functions.XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft2desc), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}

			FcSay(nThisLine, nEndCol, Send(oMainDB, "FIELDGET", SymbolTable._ft2), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			nThisLine += 1;
		}

		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft3)))
		{
			nPhoneLines += 1;
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft3desc)))
			{
				FcSay(nThisLine, nPhoneCol, ZipCodes.Functions.XRemoveString(SubStr3((string)ZipCodes.Functions.GLOoIVSETSYS.FIELDGET((bool)lIndividual ? SymbolTable._ftphones : SymbolTable._fpphones), 31, 15), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nThisLine, nPhoneCol, ZipCodes.Functions.XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft3desc), "PHONE"), __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			}

			FcSay(nThisLine, nEndCol, Send(oMainDB, "FIELDGET", SymbolTable._ft3), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			nThisLine += 1;
		}

		// Cell and fax appear only while the current row is above nMaxRows - 6, which keeps them
		// clear of the boxes that start there.
		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._fcell)) && nThisLine < nMaxRows - 6)
		{
			nPhoneLines += 1;
			FcSay(nThisLine, nEndCol, Send(oMainDB, "FIELDGET", SymbolTable._fcell), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			FcSay(nThisLine, nPhoneCol, "Cell", __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			nThisLine += 1;
		}

		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ffax)) && nThisLine < nMaxRows - 6)
		{
			nPhoneLines += 1;
			FcSay(nThisLine, nEndCol, Send(oMainDB, "FIELDGET", SymbolTable._ffax), __Usual._NIL, 2, nBlack, __Usual._NIL, false, false);
			FcSay(nThisLine, nPhoneCol, "Fax", __Usual._NIL, 2, nCadetBlue, __Usual._NIL, false, false);
			nThisLine += 1;
		}

		// The result is the row after the last line written, or nStartLine when nothing was shown.
		return nThisLine;
	}

/// <summary>
/// Walks oRopnKsh the same way DisburseInfo walks its file, but leaves out rows whose type
/// inexactly equals RD; the box sits on the left half from nBegCol to nMid. The bottom is capped at
/// nMaxRows - 1, and High and Total are drawn only on rows above it. With 30 rows, a start of 24
/// fits all four lines on rows 25 to 28. A start of 26 fits Last and its date on 27 and 28 and
/// drops High and Total.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"nClient", "oRopnKsh", "nTemLine"})]
public virtual __Usual ReceiptInfo(params __Usual[] par) 
	{
		var nClient=par.Length>0 ? par[0] : __Usual._NIL;
		var oRopnKsh=par.Length>1 ? par[1] : __Usual._NIL;
		var nTemLine=par.Length>2 ? par[2] : __Usual._NIL;
		ushort nItems;
		__Float nRcptTot, nHighAmt, nLastAmt, nAmount;
		__Date dOrdDate;
		string cRopnKshTT;
		int nMid, nBottomBox;
		string cStr;
		cStr = Space(0);
		nItems = 0;
		nRcptTot = (__Float)0;
		nHighAmt = (__Float)0;
		nLastAmt = (__Float)0;
		dOrdDate = CToD(Space(8));
		nMid = nMaxCols / 2 - 1;
		Send(oRopnKsh, "SetOrder", "FILE");
		if ((bool)Send(oRopnKsh, "Seek", Str2((__Float)nClient, 7), false, false))
		{
			while (Send(oRopnKsh, "FIELDGET", SymbolTable._oano) == nClient && !(bool)IVarGet(__Usual.ToObject(oRopnKsh), "Eof"))
			{
				// Inexact comparison against RD, like the branch test. Rows it excludes are
				// neither counted nor added to the tooltip text.
				if (__Usual.__InexactEquals(Send(oRopnKsh, "FIELDGET", SymbolTable._fbranch), ZipCodes.Functions.GLOnBRANCHNO) && __Usual.__InexactNotEquals(Send(oRopnKsh, "FIELDGET", SymbolTable._otype), "RD"))
				{
					nAmount = (__Float)Send(oRopnKsh, "FIELDGET", SymbolTable._oamt);
					nItems += 1;
					nRcptTot += nAmount;
					if ((__Date)Send(oRopnKsh, "FIELDGET", SymbolTable._odate) > dOrdDate)
					{
						dOrdDate = (__Date)Send(oRopnKsh, "FIELDGET", SymbolTable._odate);
						nLastAmt = nAmount;
					}

					if (nAmount > nHighAmt)
					{
						nHighAmt = nAmount;
					}

					if (nItems > 1)
					{
						cStr += "\r\n";
					}

					cStr += DToC((__Date)Send(oRopnKsh, "FIELDGET", SymbolTable._odate)) + Str3((__Float)Send(oRopnKsh, "FIELDGET", SymbolTable._oamt), 12, 2) + RTrim((string)Send(oRopnKsh, "FIELDGET", SymbolTable._odesc));
				}

				Send(oRopnKsh, "Skip", 1);
			}
		}

		if (nItems > 0)
		{
			nTemLine = Max(nTemLine, nMaxRows - 6);
			nBottomBox = (int)Min(nTemLine + 5, nMaxRows - 1);
			cRopnKshTT = Space(1) + LTrim(Str2((__Float)nItems, 4)) + (nItems == 1 ? " Receipt " : " Receipts ");
			DrawGroupBox(nTemLine, nBegCol, nBottomBox, nMid, nBlue, __Usual._NIL, 1, cRopnKshTT, __Usual._NIL, __Usual._NIL, nBlue, __Usual._NIL, true, false);
			nTemLine += 1;
			FcSay(nTemLine, nBegCol + 2, "Last:", __Usual._NIL, 1, nBlue, __Usual._NIL, false, false);
			FnSay(nTemLine, nMid - 1, nLastAmt, "9999999.99", 2, nBlue, __Usual._NIL, false, false);
			nTemLine += 1;
			FcSay(nTemLine, nMid - 1, ZipCodes.Functions.XDtoC(dOrdDate), __Usual._NIL, 2, nBlue, __Usual._NIL, false, false);
			nTemLine += 1;
			if (nTemLine < nBottomBox)
			{
				FcSay(nTemLine, nBegCol + 2, "High:", __Usual._NIL, 1, nBlue, __Usual._NIL, false, false);
				FnSay(nTemLine, nMid - 1, nHighAmt, "9999999.99", 2, nBlue, __Usual._NIL, false, false);
				nTemLine += 1;
				if (nTemLine < nBottomBox)
				{
					FcSay(nTemLine, nBegCol + 2, "Total:", __Usual._NIL, 1, nBlue, __Usual._NIL, false, false);
					FnSay(nTemLine, nMid - 1, nRcptTot, "9999999.99", 2, nBlue, __Usual._NIL, false, false);
				}
			}
		}

		// ContCnt on the ParentWd object is written even when the count is zero.
		IVarPut(__Usual.ToObject(IVarGet(oParentWD, "ParentWd")), "ContCnt", nItems);
		return __Usual._NIL;
	}

/// <summary>
/// Passes the window, sizer and row and column limits straight to XInfoDisplayControl. InitValues
/// must still be called before the first paint.
/// </summary>
[XSharp .Internal .ClipperCallingConventionAttribute(new string[]{"oWindow", "oSizerFX", "nMaxRows", "nMaxCols"})]
public ClientInfoDisplay(params __Usual[] par) 
	: base(par)
	{
	}

	}
