/*
 * Builds the RTF text for a client's information window and pushes counts, tooltips and e-mail
 * data for that client to the owning window. DrawInfoWindow resets cText from cRTFHeader, chooses
 * IndInfo or OrgInfo from IsIndividual(oIvMaster), and closes the text into Value. Both builders
 * append lines through Addline and then call PhoneInfo and ReceiptInfo; OrgInfo also calls
 * DisburseInfo. Each activity scan seeks a related table by the client number formatted as a
 * 7-character string, walks rows while their oano field still equals the client, and keeps only
 * rows whose branch matches GLOnBRANCHNO. InitValues must run first, since it supplies oIvMaster
 * and the six tables these scans read.
 */
using XSharp;
using XSharp.RDD.Enums;
using static ZipCodes.Functions;
using static XSharp.Core.Functions;
using static XSharp.RT.Functions;

/// <summary>
/// Adds client-specific drawing to InfoRTF. The only state declared here is the six tables set by
/// InitValues; cText, oIvMaster, oParentWD and nLineNo come from the base class, and every method
/// reads or appends to them.
/// </summary>
public class ClientInfoRTF : InfoRTF
{
	private XUseFile oRopnKsh;
	private XUseFile oEopnKsh;
	private XUseFile oGopnKsh;
	private XUseFile oVopnKsh;
	private XUseFile oWopnKsh;
	private XUseFile oIopnKsh;

	/// <summary>
	/// Passes all arguments to InfoRTF unchanged; the attribute records the Clipper-style names
	/// oOwner, iCtrlID, oPoint, oDimension and kStyle for positional calls.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oOwner", "iCtrlID", "oPoint", "oDimension", "kStyle" })]
	public ClientInfoRTF(params __Usual[] args) : base(args)
	{
	}

	/// <summary>
	/// Returns NIL when args is null or has no element at index, so every method here tolerates
	/// missing trailing arguments; for example, DisburseInfo(5) leaves oAcct as NIL.
	/// </summary>
	private static __Usual Arg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// Totals the client's disbursement rows for the current branch and appends a summary: one
	/// Payment line for a single row, or Last, High and Total lines for several. It also builds a
	/// tooltip with one line per row (date, amount in 12.2 format, description) and stores the row
	/// count and tooltip on oParentWD as DisbCnt and DisbToolTip, even when nothing matched. The
	/// table is driven late-bound through Send, so any object answering SetOrder, Seek, FIELDGET,
	/// Skip and Eof works.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nClient", "oEopnKsh" })]
	public virtual __Usual DisburseInfo(params __Usual[] args)
	{
		__Usual nClient = Arg(args, 0);
		__Usual oAcct = Arg(args, 1);

		string mstr;
		ushort iCnt;
		__Float nPayment, nHighest, nMonth, nLast;
		__Date dLast;

		mstr = Space(0);
		iCnt = 0;
		nMonth = (__Float)0;
		nHighest = (__Float)0;
		nLast = (__Float)0;
		// dLast starts as an empty date so the first matching row's date replaces it; on equal
		// dates the earlier-scanned row is kept because the comparison is strict.
		dLast = CToD(Space(8));

		// The seek and the loop below assume one client's rows are contiguous in the FILE order;
		// the loop stops at the first row whose oano differs, so any other order would seek the
		// wrong key or cut the scan short.
		Send(oAcct, "SetOrder", "FILE");
		// The key is Str2 of the client number at width 7, right-aligned, so client 1234 is sought
		// as "   1234"; a failed seek leaves every total at zero.
		if ((bool)Send(oAcct, "Seek", Str2((__Float)nClient, 7), false, false))
		{
			while (Send(oAcct, "FIELDGET", SymbolTable._oano) == nClient && !(bool)IVarGet(__Usual.ToObject(oAcct), "Eof"))
			{
				// Rows of other branches are skipped, but the loop keeps walking past them, so
				// they neither count nor end the scan.
				if (__Usual.__InexactEquals(Send(oAcct, "FIELDGET", SymbolTable._fbranch), GLOnBRANCHNO))
				{
					nPayment = (__Float)Send(oAcct, "FIELDGET", SymbolTable._oamt);
					iCnt++;
					nMonth += nPayment;
					// Worked example: amounts 100, 250 and 40 in scan order, with the 40 row
					// carrying the latest date, give iCnt 3, nMonth 390, nHighest 250 and nLast
					// 40.
					if ((__Date)Send(oAcct, "FIELDGET", SymbolTable._odate) > dLast)
					{
						dLast = (__Date)Send(oAcct, "FIELDGET", SymbolTable._odate);
						nLast = nPayment;
					}
					// nHighest starts at zero, so if every amount is zero or negative, High prints
					// 0.00.
					if (nPayment > nHighest)
					{
						nHighest = nPayment;
					}

					// Line breaks go only between entries, so the tooltip never starts or ends
					// with CR/LF.
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}

					mstr += DToC((__Date)Send(oAcct, "FIELDGET", SymbolTable._odate)) + Str3((__Float)Send(oAcct, "FIELDGET", SymbolTable._oamt), 12, 2) + Space(2) +
						RTrim((string)Send(oAcct, "FIELDGET", SymbolTable._odesc));
				}

				Send(oAcct, "Skip", 1);
			}
		}
		// With no matching rows nothing is written to cText, but DisbCnt and DisbToolTip are still
		// reset below.
		if (iCnt > 0)
		{
			if (iCnt == 1)
			{
				Addline(1);
				cText += @"\cf1 Payment:\tab\cf0 " + LTrim(Str3(nLast, 12, 2)) + " on " + XDtoC(dLast);
				Addline(1);
			}
			else
			{
				Addline(1);
				cText += @"\cf1 Payments\tab\cf0 ";
				Addline(1);
				// The Last line shows the amount followed by the first three letters of dLast's
				// month name and its 4-digit year. For example, 40 on a June row prints "40.00
				// (Jun " followed by the year.
				cText += @"\cf1\tab Last:\tab\cf0 " + LTrim(Str3(nLast, 12, 2)) + "  " +
					"(" + SubStr3(CMonth(dLast), 1, 3) + " " + Str2((__Float)Year(dLast), 4) + ")";
				Addline(1);
				cText += @"\cf1\tab High:\tab\cf0 " + LTrim(Str3(nHighest, 12, 2));
				Addline(1);
				cText += @"\cf1\tab Total:\tab\cf0 " + LTrim(Str3(nMonth, 12, 2));
				Addline(1);
				// Only tooltips of more than five entries go through XTrimLines with a limit of 5.
				if (iCnt > 5)
				{
					mstr = XTrimLines(mstr, 5);
				}
			}
		}

		// Count and tooltip are written by late-bound name, so these names must match members of
		// oParentWD.
		IVarPut(oParentWD, "DisbCnt", iCnt);
		IVarPut(oParentWD, "DisbToolTip", mstr);
		return __Usual._NIL;
	}

	/// <summary>
	/// Rebuilds the whole window text on every call. It resets nLineNo and cText, picks the
	/// individual or organization layout for oIvMaster's current record, and stores the finished
	/// text in Value. nParAct defaults to 0 and is handed only to OrgInfo.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual DrawInfoWindow(params __Usual[] args)
	{
		__Usual nParAct = Arg(args, 0);

		Default(ref nParAct, 0);
		// GLOoIVCODES0 is switched to the CODE order only when its current order has another name;
		// the builders later pass this table to XSayDesc.
		if (__Usual.__InexactNotEquals(GLOoIVCODES0.OrderInfo((int)DbOrder_Info.DBOI_NAME), "CODE"))
		{
			GLOoIVCODES0.SetOrder("CODE");
		}
		nLineNo = 0;
		// Starting from cRTFHeader discards the text of any previous draw, and nLineNo is reset
		// with it so each draw counts lines from zero.
		cText = cRTFHeader;

		if (IsIndividual(oIvMaster))
		{
			IndInfo();
		}
		else
		{
			OrgInfo(nParAct);
		}
		// The appended brace closes the RTF document begun by cRTFHeader; neither builder closes
		// it itself.
		Value = cText + "}";
		return __Usual._NIL;
	}

	/// <summary>
	/// Writes the layout for an individual in this order: name line, mail or contact restriction
	/// flag, home address, occupation and location, employer data from GLOoIVMASTR2, relation, up
	/// to four social entries, phones and e-mail, activity counts, receipts, then either profile-2
	/// membership data or the district, birth date or SSN, county and cName part. The order of
	/// appends is the visual order, so moving a block moves its lines in the window.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual __Usual IndInfo(params __Usual[] args)
	{
		string cOccu;
		uint nClient;
		string cName;
		string cSSN;
		string cDOB;
		string cFind;
		string cNixie;
		string cLocation;
		string cCounty;
		__Array aEMail;
		bool lAlt;
		string cGreeting;
		string mstr;
		int iCnt;
		int iCntT;		// Total Activaties

		// cFind holds the 7-character key used by every activity seek below; it is overwritten for
		// the county lookup only after all those seeks are done.
		nClient = (uint)oIvMaster.FIELDGET(SymbolTable._fano);
		cFind = Str2((__Float)nClient, 7);

		cSSN = AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fssn));
		// cName joins the three fields with two spaces between them and is then trimmed; if all
		// three are blank it ends empty and the closing name part is skipped.
		cName = AllTrim(RTrim((string)oIvMaster.FIELDGET(SymbolTable._fmuntwp)) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fward));
		cName = RTrim(cName + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fpct));
		// When a greeting is set and does not contain the trimmed last name, it is combined with
		// the last name: greeting G and last name L give "G L". Otherwise, including a greeting
		// that already holds the last name, the name comes from XMakeName with first, middle and
		// last.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._fgreeting)) && !Instr(AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flast)), (string)oIvMaster.FIELDGET(SymbolTable._fgreeting)))
		{
			cGreeting = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)) + " " + RTrim((string)oIvMaster.FIELDGET(SymbolTable._flast));
		}
		else
		{
			cGreeting = XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst),
				(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
				(string)oIvMaster.FIELDGET(SymbolTable._flast),
				"", 0, 2);
		}
		// aEMail rows are {address, display name, salutation}. Row 0 is the client; row 1, added
		// below, is the GLOoIVMASTR2 record or an empty row. PhoneInfo and oParentWD read them by
		// these positions.
		aEMail = new __Array(new __Usual[] {
			new __Array(new __Usual[] { AllTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)), cGreeting,
				MakeGreeting((string)oIvMaster.FIELDGET(SymbolTable._fpref),
					(string)oIvMaster.FIELDGET(SymbolTable._ffirst),
					(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
					(string)oIvMaster.FIELDGET(SymbolTable._flast),
					(string)oIvMaster.FIELDGET(SymbolTable._fsuff),
					(string)oIvMaster.FIELDGET(SymbolTable._fsex),
					(string)oIvMaster.FIELDGET(SymbolTable._fgreeting), false) }) });
		lAlt = false;
		cOccu = XMakeName((string)oIvMaster.FIELDGET(SymbolTable._fpref),
			(string)oIvMaster.FIELDGET(SymbolTable._ffirst),
			(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
			(string)oIvMaster.FIELDGET(SymbolTable._flast),
			(string)oIvMaster.FIELDGET(SymbolTable._fsuff), 0, 1);
		// \b0 turns bold off right after the name, so the lines that follow are not bold.
		cOccu += @"\b0 ";
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._fgreeting)))
		{
			cOccu = cOccu + " (" + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fgreeting)) + ")";
		}
		cText += cOccu;

		Addline(1);

		// _foptions is read by character position. A Y, X or T at position 5 takes precedence,
		// with positions 6 to 10 holding an optional code described through XSayDesc "N".
		// Otherwise the mail code, then position 3, then position 4 are tried in turn, and only
		// the first that applies is printed.
		if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1), "YXT"))
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5)))
			{
				cNixie = "*" + XSayDesc("N", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5), GLOoIVCODES0) + "*";
			}
			else
			{
				cNixie = "*No Mail*";
			}
			cText += @"\cf2\b1 " + cNixie + @"\cf0\b0 ";
			Addline(1);
		}
		else
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				cText += @"\cf2\b1 *" + XSayNixie(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)) + @"*\cf0\b0 ";
				Addline(1);
			}
			else if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 3, 1), "YXT"))
			{
				cText += @"\cf2\b1 *No Emails*\cf0\b0 ";
				Addline(1);
			}
			else if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 4, 1), "YXT"))
			{
				cText += @"\cf2\b1 *No Calls*\cf0\b0 ";
				Addline(1);
			}
		}

		// The address line is labelled with the XSayHomeWork text for _fahw, or only tab-indented
		// when that field is blank.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._fahw)))
		{
			cText += @"\cf1" + XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fahw)) + @":\tab\cf0 ";
		}
		else
		{
			cText += @"\tab ";
		}
		cText += (string)oIvMaster.FIELDGET(SymbolTable._faddr1);
		Addline(1);
		// Both branches print the same city, state and zip line; the only difference is the extra
		// _faddr2 line before it.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._faddr2)))
		{
			cText += @"\tab " + (string)oIvMaster.FIELDGET(SymbolTable._faddr2);
			Addline(1);
			cText += @"\tab " + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip);
		}
		else
		{
			cText += @"\tab " + RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip);
		}

		Addline(1);
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._foccu)))
		{
			Addline(1);
			cText += @"\cf1 Occu: " + @"\tab\cf0 ";
			cText += (string)oIvMaster.FIELDGET(SymbolTable._foccu);
		}

		// These location and company fields are read from GLOoIVMASTER, not oIvMaster, so that
		// table's current record decides them. _fploc wins over _fsloc, which wins over _fcompany,
		// and at most one of them is printed.
		if (!Empty(GLOoIVMASTER.FIELDGET(SymbolTable._fploc)))
		{
			Addline(1);
			cLocation = (string)GLOoIVMASTER.FIELDGET(SymbolTable._fploc);
			// A match in GLOoIVLOCKSH prints its description bold in colour 2; without a match,
			// the raw code follows the GLOcLOCLABEL caption. The seek uses the table's current
			// order.
			if ((bool)GLOoIVLOCKSH.Seek(cLocation, false, false))
			{
				cText += @"\cf2\b1 " + AllTrim((string)GLOoIVLOCKSH.FIELDGET(SymbolTable._fdesc)) + @"\cf0\b0 ";
			}
			else
			{
				cText += @"\cf1 " + GLOcLOCLABEL + ": " + @"\tab\cf0 ";
				cText += cLocation;
			}
		}
		else if (!Empty(GLOoIVMASTER.FIELDGET(SymbolTable._fsloc)))
		{
			Addline(1);
			cLocation = (string)GLOoIVMASTER.FIELDGET(SymbolTable._fsloc);
			if ((bool)GLOoIVLOCKSH.Seek(cLocation, false, false))
			{
				cText += @"\cf2\b1 " + AllTrim((string)GLOoIVLOCKSH.FIELDGET(SymbolTable._fdesc)) + @"\cf0\b0 ";
			}
			else
			{
				cText += @"\cf1 " + GLOcLOCLABEL + ": " + @"\tab\cf0 ";
				cText += cLocation;
			}
		}
		else if (!Empty(GLOoIVMASTER.FIELDGET(SymbolTable._fcompany)))
		{
			Addline(1);
			cText += @"\cf1 Empl: " + @"\tab\cf0 ";
			cText += (string)GLOoIVMASTER.FIELDGET(SymbolTable._fcompany);
		}

		// Employer Info

		if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
		{
			// When GLOoIVMASTR2 has a row for the client, its e-mail becomes row 1 of aEMail. The
			// row is displayed with the client's own first, middle and last name, but greeted with
			// the GLOoIVMASTR2 name parts and an empty sex argument.
			AAdd(aEMail, new __Array(new __Usual[] { AllTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._femail)),
				XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst),
					(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
					(string)oIvMaster.FIELDGET(SymbolTable._flast),
					"", 0, 2),
				MakeGreeting((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fpref),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._flast),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff),
					"",
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fgreeting), false) }));

			// The title line adds the company from GLOoIVMASTER after a comma when one is set.
			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)))
			{
				Addline(1);
				if (!Empty(GLOoIVMASTER.FIELDGET(SymbolTable._fcompany)))
				{
					cText += RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)) + ", " +
						(string)GLOoIVMASTER.FIELDGET(SymbolTable._fcompany);
				}
				else
				{
					cText += (string)GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle);
				}
			}
			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
			{
				Addline(1);
				// The _fehw label goes on the first address line that exists: on _faddr1 when
				// present, else on _faddr2. A second line is only tab-indented.
				if (!Empty(oIvMaster.FIELDGET(SymbolTable._fehw)))
				{
					cText += @"\cf1" + XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fehw)) + @":\tab\cf0 ";
				}
				else
				{
					cText += @"\tab ";
				}
				cText += RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1));
			}

			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
			{
				Addline(1);
				if (Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
				{
					if (!Empty(oIvMaster.FIELDGET(SymbolTable._fehw)))
					{
						cText += @"\cf1" + XSayHomeWork((string)oIvMaster.FIELDGET(SymbolTable._fehw)) + @":\tab\cf0 ";
					}
					else
					{
						cText += @"\tab ";
					}
					cText += RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2));
				}
				else
				{
					cText += @"\tab " + RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2));
				}
			}

			// Empty treats a string of spaces as empty, so this line is skipped when city, state
			// and zip are all blank, even with the two-space separators joined in.
			if (!Empty(RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fzip)))
			{
				Addline(1);
				cText += @"\tab " + RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) +
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fzip);
			}

			if (!Empty(SubStr3((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				Addline(1);
				cText += @"\cf2\b1 *" + XSayNixie(SubStr3((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmail), 1, 5)) + @"*\cf0\b0 ";
			}
		}
		else
		{
			// A placeholder row keeps row 1 present, so PhoneInfo and oParentWD always find a
			// second slot.
			AAdd(aEMail, new __Array(new __Usual[] { "", "", "" }));
		}
		Addline(1);

		// A positive _fhano names another account, which is printed through XPersonAccName on its
		// own line.
		if (oIvMaster.FIELDGET(SymbolTable._fhano) > 0)
		{
			cText += @"\cf1 Related to:  \cf0 ";
			cText += (string)XPersonAccName((uint)oIvMaster.FIELDGET(SymbolTable._fhano), oIvMaster, 4);
			Addline(1);
		}

		// At most four social rows are printed, each on its own line, in the table's order
		// starting from the seek.
		if ((bool)GLOoIVSOCIAL.Seek(nClient, false, false))
		{
			iCnt = 0;
			while (iCnt < 4 && __Usual.__InexactEquals(GLOoIVSOCIAL.FIELDGET(SymbolTable._fano), nClient) && !(bool)GLOoIVSOCIAL.EoF)
			{
				cText += @"\cf1 " + XSaySocial((string)GLOoIVSOCIAL.FIELDGET(SymbolTable._ftip)) + @":  \cf0 ";
				cText += AllTrim((string)GLOoIVSOCIAL.FIELDGET(SymbolTable._fdesc));
				iCnt++;
				Addline(1);
				GLOoIVSOCIAL.Skip(1);
			}
		}

		// PhoneInfo receives true here, so phone slots without a description take their captions
		// from the _ftphones setup field.
		PhoneInfo(true, cFind, new __Usual((object)oIvMaster), aEMail);

		// Four activity blocks follow with the same shape: scan, count matching rows, build a
		// CR/LF tooltip, and write count and tooltip to oParentWD. iCntT sums the earlier blocks
		// so that Contacts and Worker join the current line with ", " instead of starting a new
		// one.
		iCnt = 0;
		iCntT = 0;
		mstr = Space(0);
		// These seeks set no order first, so the tables must already be ordered by client when
		// InitValues receives them.
		if ((bool)oGopnKsh.Seek(cFind, false, false))
		{
			while (oGopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oGopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oGopnKsh.FIELDGET(SymbolTable._odate)) + Space(2) + XSayDesc("G", (string)oGopnKsh.FIELDGET(SymbolTable._ocode), GLOoIVCODES0);
				}
				oGopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			Addline(1);
			// Lists and Items each start a new tab-indented line in colour 3, with the count
			// left-trimmed: 2 gives "2  Lists" and 1 gives "1  List".
			cText += @"\tab\cf3 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? " Lists" : " List") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "ListCnt", iCnt);
		IVarPut(oParentWD, "ListToolTip", mstr);
		iCntT += iCnt;
		iCnt = 0;
		mstr = Space(0);
		if ((bool)oIopnKsh.Seek(cFind, false, false))
		{
			while (oIopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oIopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					// Each item tooltip line ends with the quantity, converted to an integer, in
					// parentheses; for example, quantity 12 gives "(12)".
					mstr += DToC((__Date)oIopnKsh.FIELDGET(SymbolTable._odate)) + Space(2)
						+ XSayDesc("F", (string)oIopnKsh.FIELDGET(SymbolTable._ocode), GLOoIVCODES0)
						+ " (" + LTrim(Str2((__Float)(int)oIopnKsh.FIELDGET(SymbolTable._oquan), 9)) + ")";
				}
				oIopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			Addline(1);
			cText += @"\tab\cf3 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? " Items" : " Item") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "ItemCnt", iCnt);
		IVarPut(oParentWD, "ItemToolTip", mstr);
		iCntT += iCnt;
		iCnt = 0;
		mstr = Space(0);
		if ((bool)oVopnKsh.Seek(cFind, false, false))
		{
			while (oVopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oVopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oVopnKsh.FIELDGET(SymbolTable._odate)) + Space(2) +
						RTrim((string)oVopnKsh.FIELDGET(SymbolTable._odesc));
				}
				oVopnKsh.Skip(1);
			}
		}
		// Worked example: 2 lists, 0 items, 3 contacts and 1 worker give a single line "2  Lists,
		// 3 Contacts, 1 Worker". With no lists or items, Contacts opens its own line instead.
		if (iCnt > 0)
		{
			if (iCntT > 0)
			{
				cText += ", ";
			}
			else
			{
				Addline(1);
			}
			cText += @"\cf4 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? "Contacts" : "Contact") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "VotrCnt", iCnt);
		IVarPut(oParentWD, "VotrToolTip", mstr);
		iCntT += iCnt;
		iCnt = 0;
		mstr = Space(0);
		if ((bool)oWopnKsh.Seek(cFind, false, false))
		{
			while (oWopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oWopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oWopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oWopnKsh.FIELDGET(SymbolTable._odate)) + Space(2) +
						RTrim((string)oWopnKsh.FIELDGET(SymbolTable._odesc));
				}
				oWopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			if (iCntT > 0)
			{
				cText += ", ";
			}
			else
			{
				Addline(1);
			}
			cText += @"\cf5 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			// The Worker label stays singular for any count.
			cText += @"Worker\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "WorkCnt", iCnt);
		IVarPut(oParentWD, "WorkToolTip", mstr);
		iCntT += iCnt;
		// The closing Addline runs only when some block printed, so an empty activity section adds
		// no line.
		if (iCntT > 0)
		{
			Addline(1);
		}

		// Receipts are summarized here; this layout draws no disbursement summary.
		ReceiptInfo(nClient, new __Usual((object)oRopnKsh));

		cCounty = Space(0);
		// The county is looked up when GLOlOWNCNTY is set or the client's state equals
		// GLOcBRNSTATE, and only if a county code exists. cFind is reused here because all
		// key-based seeks are finished.
		if ((GLOlOWNCNTY || __Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fstate), GLOcBRNSTATE)) && !Empty(oIvMaster.FIELDGET(SymbolTable._fcounty)))
		{
			cFind = (string)oIvMaster.FIELDGET(SymbolTable._fcounty);
			if ((bool)GLOoIVCOUNTY.Seek(cFind, false, false))
			{
				cCounty = RTrim((string)GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc));
			}
		}

		// Profile 2 replaces the district, birth date and SSN lines with county and membership
		// text appended to the current line.
		if (GLOnPROFILE == 2)
		{
			if (!Empty(cCounty))
			{
				cText += cCounty + " County";
			}
			// An _fudef1 of "L" prints LIFE MEMBER and skips the code description and expiry. Any
			// other non-blank code is described through XSayDesc "1".
			if (__Usual.__InexactEquals(oIvMaster.FIELDGET(SymbolTable._fudef1), "L"))
			{
				cText += "  LIFE MEMBER";
			}
			else
			{
				if (!Empty(oIvMaster.FIELDGET(SymbolTable._fudef1)))
				{
					cText += Space(2) + RTrim(XSayDesc("1", (string)oIvMaster.FIELDGET(SymbolTable._fudef1), GLOoIVCODES0));
				}
				if (!Empty(oIvMaster.FIELDGET(SymbolTable._fudef5)))
				{
					// The expiry keeps characters 1–3 and 7–10 of DToC, so with an MM/DD/YYYY date
					// format it reads "MM/YYYY"; other date formats give other slices.
					cText += " Exp. " + SubStr3(DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fudef5)), 1, 3) +
						SubStr3(DToC((__Date)oIvMaster.FIELDGET(SymbolTable._fudef5)), 7, 4);
				}
			}
		}
		else
		{
			// Districts print only when their sum is positive. Each one adds a colour-3 tag, with
			// two spaces before SD or HD when an earlier tag was printed.
			if (oIvMaster.FIELDGET(SymbolTable._fcong) + oIvMaster.FIELDGET(SymbolTable._fsenate) +
				oIvMaster.FIELDGET(SymbolTable._fhouse) > 0)
			{
				Addline(1);
				if (oIvMaster.FIELDGET(SymbolTable._fcong) > 0)
				{
					cText += @"\cf3 CD " + LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fcong), 2)) + @"\cf0";
				}
				if (oIvMaster.FIELDGET(SymbolTable._fsenate) > 0)
				{
					if (oIvMaster.FIELDGET(SymbolTable._fcong) > 0)
					{
						cText += Space(2);
					}
					cText += @"\cf3 SD " + LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fsenate), 2)) + @"\cf0";
				}
				if (oIvMaster.FIELDGET(SymbolTable._fhouse) > 0)
				{
					if (oIvMaster.FIELDGET(SymbolTable._fcong) + oIvMaster.FIELDGET(SymbolTable._fsenate) > 0)
					{
						cText += Space(2);
					}
					cText += @"\cf3 HD " + LTrim(Str2((__Float)oIvMaster.FIELDGET(SymbolTable._fhouse), 3)) + @"\cf0";
				}
			}

			Addline(1);
			if (lDrawDOB)
			{
				// _fdob is a string. Eight characters are read as YYYYMMDD and shown in the DToC
				// format, six as YYYYMM shown as MM/YYYY, and anything else is printed as stored.
				// lDrawDOB prefers it over the SSN, and lAlt records that something was printed on
				// this line.
				cDOB = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fdob));
				if (!Empty(cDOB))
				{
					if (SLen(cDOB) == 8)
					{
						cText += DToC(SToD(cDOB));
					}
					else if (SLen(cDOB) == 6)
					{
						cText += SubStr3(cDOB, 5, 2) + "/" + SubStr3(cDOB, 1, 4);
					}
					else
					{
						cText += cDOB;
					}
					lAlt = true;
				}
			}
			else if (!Empty(cSSN))
			{
				cText += GLOcSSNLABEL + ": " + cSSN;
				lAlt = true;
			}

			// The county follows the birth date or SSN after two spaces and gets " County" only
			// when no cName follows; when nothing preceded it, " County" is always added.
			if (!Empty(cCounty))
			{
				if (lAlt)
				{
					cText += Space(2) + cCounty;
					if (Empty(cName))
					{
						cText += " County";
					}
				}
				else
				{
					cText += cCounty + " County";
				}
			}
			// cName is passed through Proper and joined with ", " when a county was printed. For
			// example, county C with lAlt set gives "  C, " followed by the proper-cased name.
			if (!Empty(cName))
			{
				if (!Empty(cCounty))
				{
					cText += ", ";
				}
				cText += Proper(cName);
			}
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Stores the master table and the six activity tables by argument position, including the base
	/// class's oIvMaster. Missing trailing arguments arrive through Arg as NIL. The drawing methods
	/// read all of these fields, so they must be set before DrawInfoWindow runs.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "oIvMaster", "oRopnKsh", "oEopnKsh", "oGopnKsh", "oVopnKsh", "oWopnKsh", "oIopnKsh" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		this.oIvMaster = (XUseFile)__Usual.ToObject(Arg(args, 0));
		this.oRopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 1));
		this.oEopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 2));
		this.oGopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 3));
		this.oVopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 4));
		this.oWopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 5));
		this.oIopnKsh = (XUseFile)__Usual.ToObject(Arg(args, 6));
		return __Usual._NIL;
	}

	/// <summary>
	/// Writes the organization layout in this order: company heading, mail or contact restriction
	/// or sponsor, contact name and title, address, location, secondary contact from GLOoIVMASTR2,
	/// phones and e-mail, lists, items and contacts, receipts and disbursements, then the county
	/// description and the _fidinfo or _fstid text. It has no Worker block, and the restriction
	/// flag and contact name share one line.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nParAct" })]
	public virtual __Usual OrgInfo(params __Usual[] args)
	{
		__Usual nParAct = Arg(args, 0);

		string cOccu;
		uint nClient;
		string mstr;
		string cNixie;
		string cAdd1;
		string cFullName;
		string cFind;
		string cFind2;
		string cLocation;
		__Array aEMail;
		string cGreeting;

		int iCnt;
		int iCntT;		// Total Activaties

		cFind = "";
		cFind2 = "";
		cAdd1 = "";
		cOccu = "";
		mstr = "";
		cFullName = "";
		cLocation = "";
		cGreeting = "";
		cNixie = "";

		nClient = (uint)oIvMaster.FIELDGET(SymbolTable._fano);
		cFind = Str2((__Float)nClient, 7);

		Default(ref nParAct, 0);

		// cFullName falls back from first and last name to the client's non-blank GLOoIVMASSUP
		// sponsor, and then to _flookup; it is the display name of aEMail row 0.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._ffirst) + oIvMaster.FIELDGET(SymbolTable._flast)))
		{
			cFullName = XMakeName("", (string)oIvMaster.FIELDGET(SymbolTable._ffirst),
				(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
				(string)oIvMaster.FIELDGET(SymbolTable._flast), "", 0, 2);
		}
		else
		{
			if ((bool)GLOoIVMASSUP.Seek(nClient, false, false) &&
				!Empty(GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)))
			{
				cFullName = (string)GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor);
			}
			else
			{
				cFullName = AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup));
			}
		}

		aEMail = new __Array(new __Usual[] {
			new __Array(new __Usual[] { AllTrim((string)oIvMaster.FIELDGET(SymbolTable._femail)), cFullName,
				MakeGreeting((string)oIvMaster.FIELDGET(SymbolTable._fpref),
					(string)oIvMaster.FIELDGET(SymbolTable._ffirst),
					(string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
					(string)oIvMaster.FIELDGET(SymbolTable._flast),
					(string)oIvMaster.FIELDGET(SymbolTable._fsuff),
					(string)oIvMaster.FIELDGET(SymbolTable._fsex),
					(string)oIvMaster.FIELDGET(SymbolTable._fgreeting), false) }) });

		cText += AllTrim((string)oIvMaster.FIELDGET(SymbolTable._fcompany)) + @"\b0 ";
		Addline(1);

		// The flags follow the same priority as in IndInfo, but no Addline follows them, so the
		// contact name continues on the same line. A non-blank GLOoIVMASSUP sponsor is shown in
		// parentheses as the last fallback.
		if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 5, 1), "YXT"))
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5)))
			{
				cNixie = "*" + XSayDesc("N", SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 6, 5), GLOoIVCODES0) + "*";
			}
			else
			{
				cNixie = "*No Mail*";
			}
			cText += @"\cf2\b1 " + cNixie + @"\cf0\b0 ";
		}
		else
		{
			if (!Empty(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)))
			{
				cText += @"\cf2\b1 *" + XSayNixie(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._fmail), 1, 5)) + @"*\cf0\b0 ";
			}
			else if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 3, 1), "YXT"))
			{
				cText += @"\cf2\b1 *No Emails*\cf0\b0 ";
			}
			else if (Instr(SubStr3((string)oIvMaster.FIELDGET(SymbolTable._foptions), 4, 1), "YXT"))
			{
				cText += @"\cf2\b1 *No Calls*\cf0\b0 ";
			}
			else if ((bool)GLOoIVMASSUP.Seek(nClient, false, false) &&
				!Empty(GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)))
			{
				cText += "(" + RTrim((string)GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)) + ")";
			}
		}

		// The name is built with prefix and suffix and then trimmed; ", title" is added when a
		// title exists.
		cOccu = AllTrim(XMakeName((string)oIvMaster.FIELDGET(SymbolTable._fpref),
			(string)oIvMaster.FIELDGET(SymbolTable._ffirst), (string)oIvMaster.FIELDGET(SymbolTable._fmiddle),
			(string)oIvMaster.FIELDGET(SymbolTable._flast), (string)oIvMaster.FIELDGET(SymbolTable._fsuff), 0, 1));

		if (!Empty(oIvMaster.FIELDGET(SymbolTable._ftitle)))
		{
			cOccu = cOccu + ", " + AllTrim((string)oIvMaster.FIELDGET(SymbolTable._ftitle));
		}
		cText += cOccu;

		Addline(1);
		cText += (string)oIvMaster.FIELDGET(SymbolTable._faddr1);
		Addline(1);
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._faddr2)))
		{
			cText += (string)oIvMaster.FIELDGET(SymbolTable._faddr2);
			Addline(1);
			cText += RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip);
		}
		else
		{
			cText += RTrim((string)oIvMaster.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)oIvMaster.FIELDGET(SymbolTable._fstate) + Space(2) + (string)oIvMaster.FIELDGET(SymbolTable._fzip);
		}

		Addline(1);
		// This reads _fploc from oIvMaster. If the first seek fails, GLOoIVLOCKSH is switched to
		// the CODE order and sought again, and that order stays in effect for later users of the
		// global table.
		if (!Empty(oIvMaster.FIELDGET(SymbolTable._fploc)))
		{
			cLocation = (string)oIvMaster.FIELDGET(SymbolTable._fploc);
			if (!(bool)GLOoIVLOCKSH.Seek(cLocation, false, false))
			{
				GLOoIVLOCKSH.SetOrder("CODE");
			}
			if ((bool)GLOoIVLOCKSH.Seek(cLocation, false, false))
			{
				cText += @"\cf2\b1 " + AllTrim((string)GLOoIVLOCKSH.FIELDGET(SymbolTable._fdesc)) + @"\cf0\b0 ";
			}
			else
			{
				cText += @"\cf1 " + GLOcLOCLABEL + ": " + @"\tab\cf0 ";
				cText += cLocation;
			}
			Addline(1);
		}

		if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
		{
			// The second contact's display name comes from GLOoIVMASTR2's own name fields when
			// present, else from the same sponsor and _flookup fallback as row 0.
			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst) + GLOoIVMASTR2.FIELDGET(SymbolTable._flast)))
			{
				cFullName = XMakeName("", (string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._flast), "", 0, 2);
			}
			else
			{
				if ((bool)GLOoIVMASSUP.Seek(nClient, false, false) &&
					!Empty(GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor)))
				{
					cFullName = (string)GLOoIVMASSUP.FIELDGET(SymbolTable._fsponsor);
				}
				else
				{
					cFullName = AllTrim((string)oIvMaster.FIELDGET(SymbolTable._flookup));
				}
			}
			AAdd(aEMail, new __Array(new __Usual[] { AllTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._femail)), cFullName,
				MakeGreeting((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fpref),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._flast),
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), "",
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fgreeting), false) }));
			cOccu = AllTrim(XMakeName((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fpref),
				(string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst), (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle),
				(string)GLOoIVMASTR2.FIELDGET(SymbolTable._flast), (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), 0, 1));
			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)))
			{
				cOccu = cOccu + ", " + AllTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle));
			}

			if (!Empty(cOccu))
			{
				cText += cOccu;
			}

			if (!Empty(cOccu))
			{
				Addline(1);
			}

			// Both address lines are joined on one line as "addr1, addr2" when both exist; the
			// line is skipped when both are blank.
			if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1) + GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
			{
				if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
				{
					cAdd1 = RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2));
					if (!Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)))
					{
						cAdd1 = RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1)) + ", " + cAdd1;
					}
				}
				else
				{
					cAdd1 = RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1));
				}
				cText += cAdd1;
				Addline(1);
			}

			if (!Empty(RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) +
				(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fzip)))
			{
				cText += RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Space(2) +
					(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) + Space(2) + (string)GLOoIVMASTR2.FIELDGET(SymbolTable._fzip);
				Addline(1);
			}
		}
		else
		{
			// Same placeholder row as in IndInfo, so aEMail has two rows before PhoneInfo.
			AAdd(aEMail, new __Array(new __Usual[] { "", "", "" }));
		}

		// Phone

		PhoneInfo(false, Str2((__Float)nClient, 7), new __Usual((object)oIvMaster), aEMail);

		// These blocks repeat IndInfo's Lists, Items and Contacts logic with no Worker block. They
		// run after PhoneInfo was called with false, so phone slots without a description used the
		// _fpphones captions.
		iCnt = 0;
		iCntT = 0;
		mstr = Space(0);
		if ((bool)oGopnKsh.Seek(cFind, false, false))
		{
			while (oGopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oGopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oGopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oGopnKsh.FIELDGET(SymbolTable._odate)) + Space(2) + XSayDesc("G", (string)oGopnKsh.FIELDGET(SymbolTable._ocode), GLOoIVCODES0);
				}
				oGopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			Addline(1);
			cText += @"\tab\cf3 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? " Lists" : " List") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "ListCnt", iCnt);
		IVarPut(oParentWD, "ListToolTip", mstr);
		iCntT += iCnt;
		iCnt = 0;
		mstr = Space(0);
		if ((bool)oIopnKsh.Seek(cFind, false, false))
		{
			while (oIopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oIopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oIopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oIopnKsh.FIELDGET(SymbolTable._odate)) + Space(2)
						+ XSayDesc("F", (string)oIopnKsh.FIELDGET(SymbolTable._ocode), GLOoIVCODES0)
						+ " (" + LTrim(Str2((__Float)(int)oIopnKsh.FIELDGET(SymbolTable._oquan), 9)) + ")";
				}
				oIopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			Addline(1);
			cText += @"\tab\cf3 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? " items" : " item") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "itemCnt", iCnt);
		IVarPut(oParentWD, "itemToolTip", mstr);
		iCntT += iCnt;
		iCnt = 0;
		mstr = Space(0);
		if ((bool)oVopnKsh.Seek(cFind, false, false))
		{
			while (oVopnKsh.FIELDGET(SymbolTable._oano) == nClient && !(bool)oVopnKsh.EoF)
			{
				if (__Usual.__InexactEquals(oVopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					iCnt++;
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)oVopnKsh.FIELDGET(SymbolTable._odate)) + Space(2) +
						RTrim((string)oVopnKsh.FIELDGET(SymbolTable._odesc));
				}
				oVopnKsh.Skip(1);
			}
		}
		if (iCnt > 0)
		{
			if (iCntT > 0)
			{
				cText += ", ";
			}
			else
			{
				Addline(1);
			}
			cText += @"\cf4 " + LTrim(Str2((__Float)iCnt, 3)) + Space(1);
			cText += (iCnt != 1 ? "Contacts" : "Contact") + @"\cf0 ";
			if (iCnt > 5)
			{
				mstr = XTrimLines(mstr, 5);
			}
		}
		IVarPut(oParentWD, "VotrCnt", iCnt);
		IVarPut(oParentWD, "VotrToolTip", mstr);
		iCntT += iCnt;
		if (iCntT > 0)
		{
			Addline(1);
		}

		// ReceiptInfo and DisburseInfo each set their table to the FILE order and append their own
		// summary lines after the activity counts.
		ReceiptInfo(nClient, new __Usual((object)oRopnKsh));

		DisburseInfo(nClient, new __Usual((object)oEopnKsh));

		// Only GLOlOWNCNTY gates the county here. The description is appended as stored, without "
		// County" or a separator, directly before the _fidinfo text.
		if (GLOlOWNCNTY && !Empty(oIvMaster.FIELDGET(SymbolTable._fcounty)))
		{
			cFind2 = (string)oIvMaster.FIELDGET(SymbolTable._fcounty);
			if ((bool)GLOoIVCOUNTY.Seek(cFind2, false, false))
			{
				cText += (string)GLOoIVCOUNTY.FIELDGET(SymbolTable._fdesc);
			}
		}

		// cGreeting is reused to hold _fidinfo, or _fstid when _fidinfo is blank, and is appended
		// with no line break.
		cGreeting = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fidinfo));

		if (Empty(cGreeting))
		{
			cGreeting = RTrim((string)oIvMaster.FIELDGET(SymbolTable._fstid));
		}

		cText += cGreeting;

		return __Usual._NIL;
	}

	/// <summary>
	/// Appends the e-mail or website line and up to five phone lines (three numbered slots, cell
	/// and fax) from oMainDB's current record, and hands a copy of aEMail to oParentWD as
	/// EMail_Arr. lIndividual picks which setup field supplies default captions, and cClient is the
	/// 7-character client key. oMainDB is used only through Send, so any object answering FIELDGET
	/// works.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "lIndividual", "cClient", "oMainDB", "aEMail" })]
	public virtual __Usual PhoneInfo(params __Usual[] args)
	{
		__Usual lIndividual = Arg(args, 0);
		__Usual cClient = Arg(args, 1);
		__Usual oMainDB = Arg(args, 2);
		// aEMail is cast directly from the fourth argument, so callers must pass an array there.
		__Array aEMail = (__Array)Arg(args, 3);

		string mstr = "";

		if (ACount(aEMail) != 0)
		{
			cText += @"\cf3 ";
			// Only the first column of each row is shown. With exactly two rows and both addresses
			// set they are joined as "first; second", and an empty first address leaves only the
			// second.
			mstr = AllTrim((string)((__Array)aEMail)[0, 0]);
			if (ALen(aEMail) == 2 && !Empty(((__Array)aEMail)[1, 0]))
			{
				if (!Empty(mstr))
				{
					mstr = mstr + "; " + AllTrim((string)((__Array)aEMail)[1, 0]);
				}
				else
				{
					mstr = AllTrim((string)((__Array)aEMail)[1, 0]);
				}
			}
			if (!Empty(mstr))
			{
				cText += mstr + @"\cf0";
				Addline(1);
			}
		}
		else
		{
			// Without e-mail rows, cClient is turned back into a number by Val ("   1234" gives
			// 1234), and any GLOoIVMASSUP website for that client is shown.
			if ((bool)GLOoIVMASSUP.Seek(Val((string)cClient), false, false))
			{
				if (!Empty(GLOoIVMASSUP.FIELDGET(SymbolTable._fwebsite)))
				{
					cText += @"\cf3" + AllTrim((string)GLOoIVMASSUP.FIELDGET(SymbolTable._fwebsite)) + @"\cf0";
					Addline(1);
				}
			}
		}
		// The array is padded to at least two rows of three empty strings before cloning, so the
		// window always receives both slots. AClone gives oParentWD its own copy.
		while (ALen(aEMail) < 2)
		{
			AAdd(aEMail, new __Array(new __Usual[] { "", "", "" }));
		}
		IVarPut(oParentWD, "EMail_Arr", AClone(aEMail));
		// Phone slots 1 to 3 share one caption rule. A blank description takes a 15-character
		// slice of the setup field (characters 1–15, 16–30 or 31–45) with "PHONE" removed. A
		// description equal to PHONE in any case is shown trimmed as it is, and any other
		// description has "PHONE" removed.
		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft1)))
		{
			// In slot 1 the \cf4 colour is emitted only in the setup-caption branch, whereas slots
			// 2 and 3 emit it before either caption.
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft1desc)))
			{
				cText += @"\cf4 ";
				cText += XRemoveString(SubStr3((string)GLOoIVSETSYS.FIELDGET((bool)lIndividual ?
					SymbolTable._ftphones : SymbolTable._fpphones), 1, 15), "PHONE");
			}
			else
			{
				if (!(Upper(AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft1desc))) == "PHONE"))
				{
					cText += XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft1desc), "PHONE");
				}
				else
				{
					cText += AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft1desc));
				}
			}
			cText += @":\tab\cf0 " + (string)Send(oMainDB, "FIELDGET", SymbolTable._ft1);
			Addline(1);
		}

		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft2)))
		{
			cText += @"\cf4 ";
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft2desc)))
			{
				// In slot 2, a blank description with _fkey equal to "4" gets the fixed caption
				// "Phone" instead of the setup slice.
				cText += __Usual.__InexactEquals(Send(oMainDB, "FIELDGET", SymbolTable._fkey), "4") ? "Phone" :
					XRemoveString(SubStr3((string)GLOoIVSETSYS.FIELDGET((bool)lIndividual ?
						SymbolTable._ftphones : SymbolTable._fpphones), 16, 15), "PHONE");
			}
			else
			{
				if (!(Upper(AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft2desc))) == "PHONE"))
				{
					cText += XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft2desc), "PHONE");
				}
				else
				{
					cText += AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft2desc));
				}
			}
			cText += @":\tab\cf0 " + (string)Send(oMainDB, "FIELDGET", SymbolTable._ft2);
			Addline(1);
		}

		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft3)))
		{
			cText += @"\cf4 ";
			if (Empty(Send(oMainDB, "FIELDGET", SymbolTable._ft3desc)))
			{
				cText += XRemoveString(SubStr3((string)GLOoIVSETSYS.FIELDGET((bool)lIndividual ?
					SymbolTable._ftphones : SymbolTable._fpphones), 31, 15), "PHONE");
			}
			else
			{
				if (!(Upper(AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft3desc))) == "PHONE"))
				{
					cText += XRemoveString((string)Send(oMainDB, "FIELDGET", SymbolTable._ft3desc), "PHONE");
				}
				else
				{
					cText += AllTrim((string)Send(oMainDB, "FIELDGET", SymbolTable._ft3desc));
				}
			}
			cText += @":\tab\cf0 " + (string)Send(oMainDB, "FIELDGET", SymbolTable._ft3);
			Addline(1);
		}

		// Cell and fax always use fixed captions and print only when their fields are non-blank.
		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._fcell)))
		{
			cText += @"\cf4 Cell:" + @"\tab\cf0 ";
			cText += (string)Send(oMainDB, "FIELDGET", SymbolTable._fcell);
			Addline(1);
		}
		if (!Empty(Send(oMainDB, "FIELDGET", SymbolTable._ffax)))
		{
			cText += @"\cf4 Fax:" + @"\tab\cf0 ";
			cText += (string)Send(oMainDB, "FIELDGET", SymbolTable._ffax);
			Addline(1);
		}

		return __Usual._NIL;
	}

	/// <summary>
	/// Works like DisburseInfo, but for receipts. Rows of the current branch whose _otype is not
	/// "RD" are counted and summarized, with an extra YTD line for amounts dated in the current
	/// year. All other rows are summed as Others only when GLOlALLCMTES is set. Count and tooltip
	/// reach oParentWD as ContCnt and ContToolTip.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { "nClient", "oRopnKsh" })]
	public virtual __Usual ReceiptInfo(params __Usual[] args)
	{
		__Usual nClient = Arg(args, 0);
		__Usual oAcct = Arg(args, 1);

		string mstr;
		ushort iCnt;
		__Float nAmount, nHighest, nMonth, nLast, nYearTd, nOtherTd;
		__Date dLast;

		mstr = Space(0);
		iCnt = 0;
		nMonth = (__Float)0;
		nHighest = (__Float)0;
		nLast = (__Float)0;
		nYearTd = (__Float)0;
		nOtherTd = (__Float)0;
		dLast = CToD(Space(8));

		Send(oAcct, "SetOrder", "FILE");
		if ((bool)Send(oAcct, "Seek", Str2((__Float)nClient, 7), false, false))
		{
			while (Send(oAcct, "FIELDGET", SymbolTable._oano) == nClient && !(bool)IVarGet(__Usual.ToObject(oAcct), "Eof"))
			{
				// Others takes both rows of other branches and RD rows of this branch, since
				// failing either condition lands in the else branch.
				if (__Usual.__InexactEquals(Send(oAcct, "FIELDGET", SymbolTable._fbranch), GLOnBRANCHNO) &&
					__Usual.__InexactNotEquals(Send(oAcct, "FIELDGET", SymbolTable._otype), "RD"))
				{
					nAmount = (__Float)Send(oAcct, "FIELDGET", SymbolTable._oamt);
					iCnt++;
					nMonth += nAmount;
					if ((__Date)Send(oAcct, "FIELDGET", SymbolTable._odate) > dLast)
					{
						dLast = (__Date)Send(oAcct, "FIELDGET", SymbolTable._odate);
						nLast = nAmount;
					}
					// YTD compares the row's year with the year of XDateToday. For example, 50
					// dated this year and 70 dated last year give YTD 50 and Total 120.
					if (Year((__Date)Send(oAcct, "FIELDGET", SymbolTable._odate)) == Year(XDateToday()))
					{
						nYearTd += nAmount;
					}
					if (nAmount > nHighest)
					{
						nHighest = nAmount;
					}
					if (iCnt > 1)
					{
						mstr += "\r\n";
					}
					mstr += DToC((__Date)Send(oAcct, "FIELDGET", SymbolTable._odate)) + Str3((__Float)Send(oAcct, "FIELDGET", SymbolTable._oamt), 12, 2) +
						Space(2) + RTrim((string)Send(oAcct, "FIELDGET", SymbolTable._odesc));
				}
				else if (GLOlALLCMTES)
				{
					nOtherTd += (__Float)Send(oAcct, "FIELDGET", SymbolTable._oamt);
				}
				Send(oAcct, "Skip", 1);
			}
		}
		// The block prints when receipts matched or Others is nonzero, so a client with only
		// Others rows gets an Others line and no Receipt line.
		if (iCnt > 0 || nOtherTd != (__Float)0)
		{
			// With zero or one receipt, Others is printed without LTrim, so its amount keeps the
			// 12-character padding of Str3.
			if (iCnt < 2)
			{
				if (iCnt == 1)
				{
					Addline(1);
					cText += @"\cf1 Receipt:" + @"\tab ";
					cText += LTrim(Str3(nLast, 12, 2)) + " on " + XDtoC(dLast) + @"\cf0";
				}
				Addline(1);
				if (nOtherTd != (__Float)0)
				{
					cText += @"\cf3\ Others:" + @"\tab ";
					cText += Str3(nOtherTd, 12, 2) + @"\cf0";
					Addline(1);
				}
			}
			else
			{
				Addline(1);
				cText += @"\cf1 Receipts\tab ";
				Addline(1);
				cText += @"\cf1\tab Last:" + @"\tab " + LTrim(Str3(nLast, 12, 2)) +
					"  (" + SubStr3(CMonth(dLast), 1, 3) + " " + Str2((__Float)Year(dLast), 4) + ")";
				Addline(1);
				cText += @"\cf1\tab High:" + @"\tab " + LTrim(Str3(nHighest, 12, 2));
				Addline(1);
				// The YTD line is omitted when the current year's total is exactly zero.
				if (nYearTd != (__Float)0)
				{
					cText += @"\cf1\tab YTD:" + @"\tab " + LTrim(Str3(nYearTd, 12, 2));
					Addline(1);
				}
				cText += @"\cf1\tab Total:" + @"\tab " + LTrim(Str3(nMonth, 12, 2)) + @"\cf0";
				Addline(1);
				if (nOtherTd != (__Float)0)
				{
					cText += @"\cf3\tab Others:" + @"\tab " + LTrim(Str3(nOtherTd, 12, 2)) + @"\cf0";
					Addline(1);
				}
				if (iCnt > 5)
				{
					mstr = XTrimLines(mstr, 5);
				}
			}
		}
		IVarPut(oParentWD, "ContCnt", iCnt);
		IVarPut(oParentWD, "ContToolTip", mstr);
		return __Usual._NIL;
	}
}
