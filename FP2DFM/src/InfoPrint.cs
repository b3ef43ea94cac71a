/*
 * Prints a one-client information report. InitValues must run first: it stores the client number,
 * title, table objects and the default phone labels taken from the settings record. PrinterExpose
 * then lays out the page. It prints a header, the main record's block, and a second block from the
 * Master2 table placed beside it when that table has a matching record. Next comes a right-hand
 * column of phones and e-mails that FillPhones builds, an optional warning line, and then one
 * SayDetail section per related table. All printing methods share and advance the nLineNo cursor,
 * and each SayDetail section can be limited to the range dDate1..dDate2.
 */
using XSharp;
using XSharp.Internal;
using static ZipCodes.Functions;
using Core = XSharp.Core.Functions;
using RT = XSharp.RT.Functions;

/// <summary>
/// The InfoPrint class.
/// </summary>
public class InfoPrint : XPrintBase
{
	/// <summary>
	/// Table wrappers stored by InitValues; PrinterExpose and SayDetail read fields from them.
	/// </summary>
	private XUseFile oMainDB, oMastr2, oRopnKsh, oEopnKsh, oGopnKsh, oVopnKsh, oWopnKsh, oIopnKsh, oNotePad;
	/// <summary>
	/// Holds the main record's FKEY value. PrinterExpose sets it before calling FillPhones, which
	/// compares it with "I" and "2".
	/// </summary>
	private string cKey = "";
	/// <summary>
	/// Default labels for the three phone slots, split out of settings fields in InitValues. The T
	/// set is used when cKey is "I"; otherwise the P set is used.
	/// </summary>
	private string cTPhone1 = "";
	private string cTPhone2 = "";
	private string cTPhone3 = "";
	private string cPPhone1 = "";
	private string cPPhone2 = "";
	private string cPPhone3 = "";

	/// <summary>
	/// Client number. It is the Seek key for Master2 and MASSUP, and SayDetail formats it as a
	/// 7-character string to seek the detail tables.
	/// </summary>
	private uint nClient;
	/// <summary>
	/// Date range for the detail sections. An empty dDate2 means no date limit, and dDate1 is only
	/// consulted when dDate2 is set.
	/// </summary>
	private __Date dDate1, dDate2;
	public virtual __Usual Date1 { set { dDate1 = (__Date)value; } }
	public virtual __Usual Date2 { set { dDate2 = (__Date)value; } }
	/// <summary>
	/// Each aPhones1 row is {label, number, extension, source}, where source 1 means the main
	/// record and 2 means the Master2 record. Each aEMail1 row is {address, 1}.
	/// </summary>
	private __Array aPhones1, aEMail1;

	/// <summary>
	/// Returns NIL for any argument not passed, so callers can leave off trailing parameters.
	/// </summary>
	private static __Usual GetArg(__Usual[] args, int index)
	{
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	/// <summary>
	/// Late-bound FIELDGET, needed because the server arrives as a usual rather than a typed
	/// XUseFile.
	/// </summary>
	private static __Usual FieldOf(__Usual oServer, __Symbol symField)
	{
		return RT.Send(oServer, "FIELDGET", symField);
	}

	/// <summary>
	/// Reads the server's EoF property late-bound and casts it to bool.
	/// </summary>
	private static bool AtEof(__Usual oServer)
	{
		return (bool)RT.IVarGet(__Usual.ToObject(oServer), "EoF");
	}

	[ClipperCallingConvention(new string[] { "lIndividual" })]
	public virtual __Usual FillPhones(params __Usual[] args)
	{
		// The lists are rebuilt from the current main record, plus the Master2 record when cKey is
		// "2".
		__Usual lIndividual = GetArg(args, 0);
		string cp1 = "", cp2 = "", cp3 = "", cp4 = "", cp5 = "", cp6 = "", cp7 = "", ch1 = "", ch2 = "", ch3 = "", ch4 = "", ch5 = "", ch6 = "";

		// Both lists are replaced on every call, so repeated calls do not accumulate rows.
		aPhones1 = new __Array(new __Usual[0]);
		aEMail1  = new __Array(new __Usual[0]);

		// ch1 to ch3 hold the third phone, cell and fax; cp1 to cp3 the descriptions; cp4 to cp6
		// the extensions; ch4 the e-mail. All values are right-trimmed.
		ch1 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft3));
		ch2 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._fcell));
		ch3 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ffax));
		cp1 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft1desc));
		cp2 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft2desc));
		cp3 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft3desc));
		cp4 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft1ext));
		cp5 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft2ext));
		cp6 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._ft3ext));
		ch4 = Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._femail));
		// A blank description falls back to the default label from settings.
		if (RT.Empty(cp1))
		{
			cp1 = cKey == "I" ? cTPhone1 : cPPhone1;
		}
		if (RT.Empty(cp2))
		{
			cp2 = cKey == "I" ? cTPhone2 : cPPhone2;
		}
		// Phones 1 and 2 are read again untrimmed, both for the XPhoneEmpty test and for storing.
		// For example, if only the fax is filled, aPhones1 ends up as the single row {"Fax", fax,
		// "", 1}.
		if (!XPhoneEmpty((string)oMainDB.FIELDGET(SymbolTable._ft1)))
		{
			RT.AAdd(aPhones1, new __Array(new __Usual[] { cp1, oMainDB.FIELDGET(SymbolTable._ft1), cp4, 1 }));
		}
		if (!XPhoneEmpty((string)oMainDB.FIELDGET(SymbolTable._ft2)))
		{
			RT.AAdd(aPhones1, new __Array(new __Usual[] { cp2, oMainDB.FIELDGET(SymbolTable._ft2), cp5, 1 }));
		}
		// Unlike the first two labels, the third label's fallback is chosen by the lIndividual
		// argument, not by cKey.
		if (RT.Empty(cp3))
		{
			cp3 = (bool)lIndividual ? cTPhone3 : cPPhone3;
		}
		if (!XPhoneEmpty(ch1))
		{
			RT.AAdd(aPhones1, new __Array(new __Usual[] { cp3, ch1, cp6, 1 }));
		}
		if (!XPhoneEmpty(ch2))
		{
			RT.AAdd(aPhones1, new __Array(new __Usual[] { "Cell", ch2, "", 1 }));
		}
		if (!XPhoneEmpty(ch3))
		{
			RT.AAdd(aPhones1, new __Array(new __Usual[] { "Fax", ch3, "", 1 }));
		}

		// The same locals are overwritten with Master2's values, and the rows they produce are
		// tagged 2. In this block a blank third label falls back to cPPhone3 only.
		if (cKey == "2") // client - pull Master2 data
		{
			if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
			{
				cp7 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft1));
				ch5 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft2));
				ch1 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft3));
				ch2 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcell));
				ch3 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffax));
				cp1 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft1desc));
				cp2 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft2desc));
				cp3 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft3desc));
				cp4 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft1ext));
				cp5 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft2ext));
				cp6 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._ft3ext));
				ch6 = Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._femail));
				if (RT.Empty(cp1))
				{
					cp1 = cKey == "I" ? cTPhone1 : cPPhone1;
				}
				if (RT.Empty(cp2))
				{
					cp2 = cKey == "I" ? cTPhone2 : cPPhone2;
				}
				if (!XPhoneEmpty(cp7))
				{
					RT.AAdd(aPhones1, new __Array(new __Usual[] { cp1, cp7, cp4, 2 }));
				}
				if (!XPhoneEmpty(ch5))
				{
					RT.AAdd(aPhones1, new __Array(new __Usual[] { cp2, ch5, cp5, 2 }));
				}
				if (RT.Empty(cp3))
				{
					cp3 = cPPhone3;
				}
				if (!XPhoneEmpty(ch1))
				{
					RT.AAdd(aPhones1, new __Array(new __Usual[] { cp3, ch1, cp6, 2 }));
				}
				if (!XPhoneEmpty(ch2))
				{
					RT.AAdd(aPhones1, new __Array(new __Usual[] { "Cell", ch2, "", 2 }));
				}
				if (!XPhoneEmpty(ch3))
				{
					RT.AAdd(aPhones1, new __Array(new __Usual[] { "Fax", ch3, "", 2 }));
				}
			}
		}

		// ch6 is filled only in the Master2 block, so the list holds at most two e-mails.
		if (!RT.Empty(ch4))
		{
			RT.AAdd(aEMail1, new __Array(new __Usual[] { ch4, 1 }));
		}
		if (!RT.Empty(ch6))
		{
			RT.AAdd(aEMail1, new __Array(new __Usual[] { ch6, 1 }));
		}

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "nClientNo", "cCaption", "oMainDB", "oMastr2", "oRopnKsh", "oEopnKsh", "oGopnKsh", "oVopnKsh", "oNotePad", "oWopnKsh", "oIopnKsh" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		// Argument order follows the attribute above: oNotePad comes before oWopnKsh and oIopnKsh.
		__Usual nClientNo = GetArg(args, 0);
		__Usual cCaption = GetArg(args, 1);
		__Usual oMainDB = GetArg(args, 2);
		__Usual oMastr2 = GetArg(args, 3);
		__Usual oRopnKsh = GetArg(args, 4);
		__Usual oEopnKsh = GetArg(args, 5);
		__Usual oGopnKsh = GetArg(args, 6);
		__Usual oVopnKsh = GetArg(args, 7);
		__Usual oNotePad = GetArg(args, 8);
		__Usual oWopnKsh = GetArg(args, 9);
		__Usual oIopnKsh = GetArg(args, 10);
		string cAddress;
		RT.Default(ref oWopnKsh, __Usual._NIL);
		nClient = (uint)nClientNo;
		cCaption = Core.AllTrim((string)cCaption);
		// The title is the text after the first space of the trimmed caption, left-trimmed. For
		// example, "Info  Print Report" becomes "Print Report".
		cTitle = Core.LTrim(Core.SubStr2((string)cCaption, Core.At(Core.Space(1), (string)cCaption)));
		this.oMainDB = (XUseFile)__Usual.ToObject(oMainDB);
		this.oMastr2 = (XUseFile)__Usual.ToObject(oMastr2);
		this.oRopnKsh = (XUseFile)__Usual.ToObject(oRopnKsh);
		this.oEopnKsh = (XUseFile)__Usual.ToObject(oEopnKsh);
		this.oGopnKsh = (XUseFile)__Usual.ToObject(oGopnKsh);
		this.oVopnKsh = (XUseFile)__Usual.ToObject(oVopnKsh);
		this.oWopnKsh = (XUseFile)__Usual.ToObject(oWopnKsh);
		this.oIopnKsh = (XUseFile)__Usual.ToObject(oIopnKsh);
		this.oNotePad = (XUseFile)__Usual.ToObject(oNotePad);
		// Each phone-label field holds three 15-character slots starting at positions 1, 16 and
		// 31, and each slot is right-trimmed.
		cAddress = (string)GLOoIVSETSYS.FIELDGET(SymbolTable._ftphones);
		cTPhone1 = Core.RTrim(Core.SubStr3(cAddress, 1, 15));
		cTPhone2 = Core.RTrim(Core.SubStr3(cAddress, 16, 15));
		cTPhone3 = Core.RTrim(Core.SubStr3(cAddress, 31, 15));
		cAddress = (string)GLOoIVSETSYS.FIELDGET(SymbolTable._fpphones);
		cPPhone1 = Core.RTrim(Core.SubStr3(cAddress, 1, 15));
		cPPhone2 = Core.RTrim(Core.SubStr3(cAddress, 16, 15));
		cPPhone3 = Core.RTrim(Core.SubStr3(cAddress, 31, 15));

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { })]
	public override __Usual PrinterExpose(params __Usual[] args)
	{
		int nOldLine;
		int ncnt = 0;
		byte JK, nMail;
		bool lInd;
		ReCalc(96);
		PageHeader();
		FcSay(nLineNo, 3, "File Number: ", __Usual._NIL, 1, true, false, 32);
		// The file number goes at column 15 with the picture "9999999", on the same row as its
		// label.
		FnSay(nLineNo, 15, oMainDB.FIELDGET(SymbolTable._fano), "9999999", 1, false, false, 2);
		// The date range prints right-aligned at nMaxUnt only when dDate2 is set.
		if (!RT.Empty(dDate2))
		{
			FcSay(nLineNo, nMaxUnt,
				"Dates: " +
				XDateSpell(dDate1, false, false) +
				" to " +
				XDateSpell(dDate2, false, false),
				__Usual._NIL, 2, false, false, 32);
		}
		AddLine(1);
		Midline(0.5);
		// Marks the first row of the address area; the Master2 block and the phone column are
		// positioned relative to it.
		nOldLine = nLineNo;
		cKey = (string)oMainDB.FIELDGET(SymbolTable._fkey);
		// lInd selects the layout: the true branch prints a home/work label and address, and the
		// false branch prints a name, optional title and address.
		lInd = IsIndividual(oMainDB);
		if (lInd)
		{
			FcSay(nLineNo, 3, XSayHomeWork((string)oMainDB.FIELDGET(SymbolTable._fahw)), __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, 10, oMainDB.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, false, false, 34);
			AddLine(1);
			if (!RT.Empty(oMainDB.FIELDGET(SymbolTable._faddr2)))
			{
				FcSay(nLineNo, 10, oMainDB.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			FcSay(nLineNo, 10,
				Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._fcity)) + Core.Space(2) + oMainDB.FIELDGET(SymbolTable._fstate) +
				Core.Space(2) + oMainDB.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, false, false, 34);
			// If this Seek fails, ncnt stays 0, and the Max below leaves nLineNo where the main
			// block ended.
			if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
			{
				// Rewind to the first row so the Master2 address prints beside the main address,
				// at column 45, instead of below it. ncnt keeps the main block's last row.
				ncnt = nLineNo;
				nLineNo = nOldLine;
				FcSay(nLineNo, 43, XSayHomeWork((string)oMainDB.FIELDGET(SymbolTable._fehw)), __Usual._NIL, 2, true, false, 32);
				FcSay(nLineNo, 45, GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
				if (!RT.Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
				{
					FcSay(nLineNo, 45, GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, false, false, 34);
					AddLine(1);
				}
				FcSay(nLineNo, 45,
					Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Core.Space(2) + GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) +
					Core.Space(2) + GLOoIVMASTR2.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, false, false, 34);
			}
			// The cursor stays on the last row of the taller of the two blocks.
			nLineNo = (int)RT.Max(ncnt, nLineNo);
		}
		else
		{
			// XMakeName gets an empty fifth argument here, while the Master2 call passes the
			// _fsuff field.
			FcSay(nLineNo, 10,
				XMakeName((string)oMainDB.FIELDGET(SymbolTable._fpref),
					(string)oMainDB.FIELDGET(SymbolTable._ffirst),
					(string)oMainDB.FIELDGET(SymbolTable._fmiddle),
					(string)oMainDB.FIELDGET(SymbolTable._flast), "", 0, 1), __Usual._NIL, 1, false, false, 34);
			AddLine(1);
			if (!RT.Empty(oMainDB.FIELDGET(SymbolTable._ftitle)))
			{
				FcSay(nLineNo, 10, oMainDB.FIELDGET(SymbolTable._ftitle), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			FcSay(nLineNo, 10, oMainDB.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, false, false, 34);
			AddLine(1);
			if (!RT.Empty(oMainDB.FIELDGET(SymbolTable._faddr2)))
			{
				FcSay(nLineNo, 10, oMainDB.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
			}
			FcSay(nLineNo, 10,
				Core.RTrim((string)oMainDB.FIELDGET(SymbolTable._fcity)) + Core.Space(2) + oMainDB.FIELDGET(SymbolTable._fstate) +
				Core.Space(2) + oMainDB.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, false, false, 34);
			// Rewind so the Master2 name block lines up beside the main one. ncnt keeps the main
			// block's last row.
			ncnt = nLineNo;
			// The Seek is done after rewinding; if it fails, the Max below restores the main
			// block's end plus two.
			nLineNo = nOldLine;
			if ((bool)GLOoIVMASTR2.Seek(nClient, false, false))
			{
				FcSay(nLineNo, 45,
					XMakeName((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fpref),
						(string)GLOoIVMASTR2.FIELDGET(SymbolTable._ffirst),
						(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fmiddle),
						(string)GLOoIVMASTR2.FIELDGET(SymbolTable._flast),
						(string)GLOoIVMASTR2.FIELDGET(SymbolTable._fsuff), 0, 1), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
				if (!RT.Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle)))
				{
					FcSay(nLineNo, 45, GLOoIVMASTR2.FIELDGET(SymbolTable._ftitle), __Usual._NIL, 1, false, false, 34);
					AddLine(1);
				}
				FcSay(nLineNo, 45, GLOoIVMASTR2.FIELDGET(SymbolTable._faddr1), __Usual._NIL, 1, false, false, 34);
				AddLine(1);
				if (!RT.Empty(GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2)))
				{
					FcSay(nLineNo, 45, GLOoIVMASTR2.FIELDGET(SymbolTable._faddr2), __Usual._NIL, 1, false, false, 34);
					AddLine(1);
				}
				FcSay(nLineNo, 45,
					Core.RTrim((string)GLOoIVMASTR2.FIELDGET(SymbolTable._fcity)) + Core.Space(2) + GLOoIVMASTR2.FIELDGET(SymbolTable._fstate) +
					Core.Space(2) + GLOoIVMASTR2.FIELDGET(SymbolTable._fzip), __Usual._NIL, 1, false, false, 34);
			}
			// This leaves two blank lines below the taller of the main and Master2 blocks.
			nLineNo = (int)RT.Max(ncnt + 2, nLineNo + 2);
		}
		// Must run after cKey is set above, since FillPhones reads cKey for its label fallbacks.
		FillPhones(lInd);

		// Phone rows print from nOldLine + 1 downward, right-aligned, with the label at nMaxUnt -
		// 18, the number at nMaxUnt - 6 and the extension at nMaxUnt. The array indexer is
		// zero-based, hence JK - 1. With three phones, JK is 4 after the loop.
		for (JK = 1; JK <= RT.ALen(aPhones1); JK++)
		{
			FcSay(nOldLine + JK, nMaxUnt - 18, aPhones1[JK - 1, 0], __Usual._NIL, 2, false, false, 34);
			FcSay(nOldLine + JK, nMaxUnt - 6, aPhones1[JK - 1, 1], __Usual._NIL, 2, false, false, 34);
			FcSay(nOldLine + JK, nMaxUnt, aPhones1[JK - 1, 2], __Usual._NIL, 2, false, false, 34);
		}

		// E-mails continue below the phones. JK is incremented before each use, so with three
		// phones the first e-mail lands at nOldLine + 5, leaving one blank row.
		for (nMail = 1; nMail <= RT.ALen(aEMail1); nMail++)
		{
			JK++;
			FcSay(nOldLine + JK, nMaxUnt, aEMail1[nMail - 1, 0], __Usual._NIL, 2, false, false, 34);
		}

		// Moves the cursor below the phone/e-mail column when that column is taller than the
		// address blocks. For example, with JK = 5 and nLineNo = nOldLine + 3, the cursor moves to
		// nOldLine + 5.
		if (nOldLine + JK > nLineNo)
		{
			nLineNo = nOldLine + JK;
		}

		AddLine(1);

		// When MASSUP has a record for the client with a non-empty warning, the warning prints
		// bold on its own line.
		if ((bool)GLOoIVMASSUP.Seek(nClient, false, false))
		{
			if (!RT.Empty(GLOoIVMASSUP.FIELDGET(SymbolTable._fopwarn)))
			{
				FcSay(nLineNo, 10, GLOoIVMASSUP.FIELDGET(SymbolTable._fopwarn), __Usual._NIL, 1, true, false, 34);
				AddLine(1);
			}
		}

		// Sections print in the order C, W, V, G, E. A section whose table has no matching rows
		// prints nothing, not even its heading.
		SayDetail("C", oRopnKsh);
		SayDetail("W", oWopnKsh);
		SayDetail("V", oVopnKsh);
		SayDetail("G", oGopnKsh);
		SayDetail("E", oEopnKsh);

		PageFooter("End of Report");
		// lSomethingPrinted is returned as the report's result.
		return lSomethingPrinted;
	}

	[ClipperCallingConvention(new string[] { "cType", "oServer" })]
	public virtual __Usual SayDetail(params __Usual[] args)
	{
		__Usual cType = GetArg(args, 0);
		__Usual oServer = GetArg(args, 1);
		string cKeyHi, cChild, ctmp;
		int nCnt;
		uint nRecNo1, nRecno2, nPos;
		__Float ns2;
		bool lok, lFirst;
		__Array laDesc;
		nCnt = 0;
		ns2  = (__Float)0;
		// FILE order is keyed by the 7-character client number. Both loops below read forward
		// while the row's client equals nClient, so the client's rows are treated as contiguous in
		// this order.
		RT.Send(oServer, "SetOrder", "FILE");
		// Unless GLOlALLCMTES is set, only rows whose FBRANCH equals GLOnBRANCHNO are visible.
		// Every return path below clears the filter.
		if (!GLOlALLCMTES)
		{
			RT.Send(oServer, "SetFilter", new CodeBlock2(() => __Usual.__InexactEquals(RT.__FieldGet("FBRANCH"), GLOnBRANCHNO), "{|| _FIELD->FBRANCH = GLOnBRANCHNO}"));
		}
		laDesc = XBranchArray();
		// Str2 right-justifies the number to 7 characters; for example, 42 becomes five spaces
		// followed by "42".
		if (!(bool)RT.Send(oServer, "Seek", RT.Str2(nClient, 7), false, false))
		{
			RT.Send(oServer, "ClearFilter");
			return false;
		}
		// Skips forward to the first row dated on or after dDate1. The loop also stops at a row
		// dated after dDate2, at the end of the client's rows, or at EOF, and in those cases the
		// section returns false without printing. On success the server is left on the first
		// in-range row, and the main loop starts there.
		if (!RT.Empty(dDate2))
		{
			lok = false;
			while (__Usual.__InexactEquals(FieldOf(oServer, SymbolTable._oano), nClient) &&
				(__Date)FieldOf(oServer, SymbolTable._odate) <= dDate2 &&
				!AtEof(oServer))
			{
				if ((__Date)FieldOf(oServer, SymbolTable._odate) >= dDate1)
				{
					lok = true;
					break;
				}
				RT.Send(oServer, "Skip", 1);
			}
			if (!lok)
			{
				RT.Send(oServer, "ClearFilter");
				return false;
			}
		}
		Midline(1);
		if (Core.Instr((string)cType, "CE"))
		{
			FcSay(nLineNo, 5, __Usual.__InexactEquals(cType, "C") ? "Receipts" : "Disbursements", __Usual._NIL, 1, true, false, 2);
			// The column heading reads "Line #" when GLOcCMTETYPE is one of F, U, M or G;
			// otherwise it shows GLOcSCHFORM.
			FcSay(nLineNo, nEndCol - 74,
				Core.Instr(GLOcCMTETYPE, "FUMG") ? "Line #" : GLOcSCHFORM, __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nEndCol - 68, "Elect.", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nEndCol - 62, "Code", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nEndCol - 52, "Description", __Usual._NIL, 1, true, false, 32);
			FcSay(nLineNo, nEndCol - 11, "Date", __Usual._NIL, 2, true, false, 32);
			FcSay(nLineNo, nEndCol -  1, "Amount", __Usual._NIL, 2, true, false, 32);
		}
		else
		{
			if (__Usual.__InexactEquals(cType, "V"))
			{
				FcSay(nLineNo, 5, "Contacts", __Usual._NIL, 1, true, false, 2);
				FcSay(nLineNo, nEndCol - 55, "Contact Code, Description", __Usual._NIL, 1, true, false, 32);
				// For V, G and W the right-aligned Date heading sits at nEndCol - 60, to the left
				// of the code column at nEndCol - 55.
				FcSay(nLineNo, nEndCol - 60, "Date", __Usual._NIL, 2, true, false, 32);
			}
			else
			{
				if (__Usual.__InexactEquals(cType, "G"))
				{
					FcSay(nLineNo, 5, "Lists", __Usual._NIL, 1, true, false, 2);
					FcSay(nLineNo, nEndCol - 55, "List Code, Description", __Usual._NIL, 1, true, false, 32);
					FcSay(nLineNo, nEndCol - 60, "Date", __Usual._NIL, 2, true, false, 32);
				}
				else
				{
					if (__Usual.__InexactEquals(cType, "W"))
					{
						FcSay(nLineNo, 5, "Worker Entries", __Usual._NIL, 1, true, false, 2);
						FcSay(nLineNo, nEndCol - 55, "Worker Code, Description", __Usual._NIL, 1, true, false, 32);
						FcSay(nLineNo, nEndCol - 60, "Date", __Usual._NIL, 2, false, false, 32);
					}
				}
			}
		}
		AddLine(1);
		lFirst = false;
		// Prints the client's rows until EOF or, when a range is set, until the first row dated
		// after dDate2.
		while (__Usual.__InexactEquals(FieldOf(oServer, SymbolTable._oano), nClient) && !AtEof(oServer))
		{
			if (!RT.Empty(dDate2))
			{
				if ((__Date)FieldOf(oServer, SymbolTable._odate) > dDate2)
				{
					break;
				}
			}
			// Starts a new page once the cursor is within two lines of nMaxLin.
			if (nLineNo > nMaxLin - 2)
			{
				PageHeader();
			}
			if (__Usual.__InexactEquals(cType, "C"))
			{
				// Type and branch come from oRopnKsh, the table PrinterExpose passes for "C".
				cKeyHi = (string)oRopnKsh.FIELDGET(SymbolTable._otype);
				if (__Usual.__InexactEquals(oRopnKsh.FIELDGET(SymbolTable._fbranch), GLOnBRANCHNO))
				{
					// For the current branch, category and program year print unless the type is
					// "MR", and the transaction type label prints unless the type is "PC".
					if (cKeyHi != "MR")
					{
						FcSay(nLineNo, nEndCol - 74, FieldOf(oServer, SymbolTable._ocat), __Usual._NIL, 1, false, false, 32);
						FcSay(nLineNo, nEndCol - 68, FieldOf(oServer, SymbolTable._opgyr), __Usual._NIL, 1, false, false, 32);
					}
					if (cKeyHi != "PC")
					{
						FcSay(nLineNo, nEndCol - 84, XSayTransType(cKeyHi, true, 10), __Usual._NIL, 1, false, false, 32);
					}
				}
				else
				{
					// For other branches, the branch is looked up in laDesc by its first element,
					// and the third element is printed. AScan's result is 1-based with 0 for not
					// found, hence nPos - 1.
					nPos = RT.AScan(laDesc, (object)new CodeBlock(x => __Usual.__InexactEquals(((__Array)x)[0], oRopnKsh.FIELDGET(SymbolTable._fbranch)), " { |x| x[1] = oRopnKsh:FIELDGET(#FBRANCH) }"));
					if (nPos != 0)
					{
						FcSay(nLineNo, nEndCol - 74, laDesc[(int)nPos - 1, 2], __Usual._NIL, 1, false, false, 42);
					}
				}
				FcSay(nLineNo, nEndCol - 62, FieldOf(oServer, SymbolTable._ocode), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, nEndCol - 52, FieldOf(oServer, SymbolTable._odesc), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, nEndCol - 11, RT.DToC((__Date)FieldOf(oServer, SymbolTable._odate)), __Usual._NIL, 2, false, false, 32);
				FnSay(nLineNo, nEndCol - 1, FieldOf(oServer, SymbolTable._oamt), "9,999,999.99", 2, false, false, 32);
				++nCnt;
				// nCnt and ns2 feed the total line printed after the loop.
				ns2 = (__Float)((__Usual)ns2 + FieldOf(oServer, SymbolTable._oamt));
			}
			else if (__Usual.__InexactEquals(cType, "E"))
			{
				cKeyHi = (string)oEopnKsh.FIELDGET(SymbolTable._otype);
				// Adds a blank line before a row of type "M" or a row with a back reference,
				// unless the previous row already ended with a note line. The flag is then reset
				// for this row.
				if (cKeyHi == "M" || FieldOf(oServer, SymbolTable._obackref) > 0)
				{
					if (!lFirst)
					{
						AddLine(1);
					}
				}
				lFirst = false;
				if (cKeyHi != "MD")
				{
					FcSay(nLineNo, nEndCol - 74, FieldOf(oServer, SymbolTable._ocat), __Usual._NIL, 1, false, false, 32);
					FcSay(nLineNo, nEndCol - 68, FieldOf(oServer, SymbolTable._opgyr), __Usual._NIL, 1, false, false, 32);
				}
				if (cKeyHi != "PD")
				{
					FcSay(nLineNo, nEndCol - 84, XSayTransType(cKeyHi, true, 10), __Usual._NIL, 1, false, false, 32);
				}
				FcSay(nLineNo, nEndCol - 62, FieldOf(oServer, SymbolTable._ocode), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, nEndCol - 52, FieldOf(oServer, SymbolTable._odesc), __Usual._NIL, 1, false, false, 32);
				FcSay(nLineNo, nEndCol - 11, RT.DToC((__Date)FieldOf(oServer, SymbolTable._odate)), __Usual._NIL, 2, false, false, 32);
				FnSay(nLineNo, nEndCol - 1, FieldOf(oServer, SymbolTable._oamt), "9,999,999.99", 2, false, false, 32);
				++nCnt;
				ns2 = (__Float)((__Usual)ns2 + FieldOf(oServer, SymbolTable._oamt));
				// The exact two-character type "M " adds a "Paid to" line naming the client number
				// in _oano2, looked up in GLOoIVMASTER.
				if (cKeyHi == "M ")
				{
					ctmp = "Paid to " + XClientName((uint)oEopnKsh.FIELDGET(SymbolTable._oano2), GLOoIVMASTER, 5);
					AddLine(1);
					FcSay(nLineNo, nEndCol - 62, ctmp, __Usual._NIL, 1, false, false, 42);
					AddLine(1);
					lFirst = true;
				}
				// The current record is saved, and the referenced transaction is found by its
				// 7-character number under TRANS order. FILE order and the saved record are then
				// restored so that the main loop's Skip continues from this row. A failed lookup
				// still prints a line naming the missing ID.
				if (FieldOf(oServer, SymbolTable._obackref) > 0)
				{
					nRecNo1 = (uint)RT.IVarGet(__Usual.ToObject(oServer), "RecNo");
					nRecno2 = (uint)FieldOf(oServer, SymbolTable._obackref);
					RT.Send(oServer, "SetOrder", "TRANS");
					if ((bool)RT.Send(oServer, "Seek", RT.Str2(nRecno2, 7), false, false))
					{
						ctmp = "Applied to " +
							Core.RTrim(XSayTransType((string)FieldOf(oServer, SymbolTable._otype), true, 10)) +
							":  " +
							RT.DToC((__Date)FieldOf(oServer, SymbolTable._odate)) +
							" " +
							Core.LTrim(RT.Str3((__Float)FieldOf(oServer, SymbolTable._oamt), 10, 2));
					}
					else
					{
						ctmp = "Applied to Transaction ID " + Core.LTrim(RT.Str2(nRecno2, 7)) +
							", which is not found in the disbursement file.";
					}
					AddLine(1);
					FcSay(nLineNo, nEndCol - 62, ctmp, __Usual._NIL, 1, false, false, 42);
					AddLine(1);
					lFirst = true;
					RT.Send(oServer, "SetOrder", "FILE");
					RT.Send(oServer, "GoTo", nRecNo1);
				}
				if (__Usual.__InexactEquals(FieldOf(oServer, SymbolTable._ochild), "P"))
				{
					// A "P" child marker lists the related transactions below the row. The current
					// record and the value from OrderInfo with 5 are saved so both can be restored
					// afterwards.
					nRecNo1 = (uint)RT.IVarGet(__Usual.ToObject(oServer), "RecNo");
					cChild = (string)RT.Send(oServer, "OrderInfo", 5);
					nRecno2 = (uint)FieldOf(oServer, SymbolTable._otrans);
					RT.Send(oServer, "SetOrder", "TRANS");
					// Seeks the transaction number followed by "X", then lists every row sharing
					// the same _otrans value, with a page break when within three lines of
					// nMaxLin.
					if ((bool)RT.Send(oServer, "Seek", RT.Str2(nRecno2, 7) + "X"))
					{
						while (__Usual.__InexactEquals(FieldOf(oServer, SymbolTable._otrans), nRecno2) && !AtEof(oServer))
						{
							if (nLineNo > nMaxLin - 3)
							{
								PageHeader();
							}
							AddLine(1);
							FcSay(nLineNo, nBegCol, XSayTransType((string)FieldOf(oServer, SymbolTable._otype), true, 10), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 84, FieldOf(oServer, SymbolTable._ocode), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 74, FieldOf(oServer, SymbolTable._ocat), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 68, FieldOf(oServer, SymbolTable._opgyr), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 62, Core.LTrim(RT.Str2((__Float)FieldOf(oServer, SymbolTable._oano), 7)), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 50, XClientName((uint)FieldOf(oServer, SymbolTable._oano), oMainDB, 5), __Usual._NIL, 1, false, false, 32);
							FcSay(nLineNo, nEndCol - 11, RT.DToC((__Date)FieldOf(oServer, SymbolTable._odate)), __Usual._NIL, 2, false, false, 32);
							FnSay(nLineNo, nEndCol - 1, FieldOf(oServer, SymbolTable._oamt), "9,999,999.99", 2, false, false, 32);
							RT.Send(oServer, "Skip", 1);
						}
						AddLine(1);
					}
					// Restores the saved order and record so the outer loop resumes on the parent
					// row.
					RT.Send(oServer, "SetOrder", cChild);
					RT.Send(oServer, "GoTo", nRecNo1);
				}
			}
			else
			{
				// For W and V the description comes from the row itself; for G it is looked up
				// from GLOoIVCODES0 by the row's code.
				if (Core.Instr((string)cType, "WVG"))
				{
					FcSay(nLineNo, nEndCol - 55, FieldOf(oServer, SymbolTable._ocode), __Usual._NIL, 1, false, false, 2);
					if (Core.Instr((string)cType, "WV"))
					{
						FcSay(nLineNo, nEndCol - 40, FieldOf(oServer, SymbolTable._odesc), __Usual._NIL, 1, false, false, 2);
					}
					else
					{
						FcSay(nLineNo, nEndCol - 40, XSayDesc("G", (string)FieldOf(oServer, SymbolTable._ocode), GLOoIVCODES0), __Usual._NIL, 1, false, false, 2);
					}
					FcSay(nLineNo, nEndCol - 58, RT.DToC((__Date)FieldOf(oServer, SymbolTable._odate)), __Usual._NIL, 2, false, false, 2);
				}
			}
			AddLine(1);
			RT.Send(oServer, "Skip", 1);
		}
		// The total line prints only for C and E, and only when more than one row was counted. For
		// example, 3 rows totalling 150.00 print "Total  (3 records)" and 150.00 under the picture
		// "99,999,999.99".
		if (Core.Instr((string)cType, "CE"))
		{
			if (nCnt > 1)
			{
				FcSay(nLineNo, nEndCol - 55, "Total  (" + Core.LTrim(RT.Str2(nCnt, 4)) + " records)", __Usual._NIL, 1, true, false, 32);
				FnSay(nLineNo, nEndCol - 1, ns2, "99,999,999.99", 2, true, false, 32);
				AddLine(1);
			}
		}
		// Returning true tells the caller that the section heading and its rows were printed.
		RT.Send(oServer, "ClearFilter");
		AddLine(1);
		return true;
	}

	/// <summary>
	/// All arguments are passed to XPrintBase; the report's own state is set later through
	/// InitValues and the Date1 and Date2 setters.
	/// </summary>
	[ClipperCallingConvention(new string[] { "oWindow", "cJobName", "sOutDevice", "nReportNo", "nOrientation", "lBrowser" })]
	public InfoPrint(params __Usual[] args) : base(args)
	{
	}
}
