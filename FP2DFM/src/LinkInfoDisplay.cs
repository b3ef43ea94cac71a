/*
 * Draws a linked client's summary into an info panel: name, greeting, address, title or employer,
 * and a column of phone numbers. InitValues must run first to hand over the two record sources.
 * PaintInfoWindow then seeks the client in the first source and picks, from the key and
 * App.TreasCont, which source supplies the name and address. It passes the address through the
 * shared App.C_ globals before writing rows with FcSay. PhoneInfo finishes the panel from one
 * source chosen by the key, and the paint ends with RefreshData.
 */
using XSharp;
using XSharp.Internal;
using VO;
using ZipCodes;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;
using App = ZipCodes.Functions;

public class LinkInfoDisplay : XInfoDisplayControl
{
	/// <summary>
	/// These are the two record sources set by InitValues; every paint reads from them, so both
	/// must be set before PaintInfoWindow runs.
	/// </summary>
	protected XUseFile oIvMaster;
	protected XUseFile oIvMastr2;

	[ClipperCallingConvention(new string[] { "oWindow", "oSizerFX", "nMaxRows", "nMaxCols" })]
	public LinkInfoDisplay(params __Usual[] args) : base(args)
	{
	}

	[ClipperCallingConvention(new string[] { "oMaster", "oMastr2" })]
	public virtual __Usual InitValues(params __Usual[] args)
	{
		__Usual oMaster = Arg(args, 0);
		__Usual oMastr2 = Arg(args, 1);

		oIvMaster = (XUseFile)__Usual.ToObject(oMaster);
		oIvMastr2 = (XUseFile)__Usual.ToObject(oMastr2);
		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cKey", "nClient" })]
	public virtual __Usual PaintInfoWindow(params __Usual[] args)
	{
		__Usual cKey = Arg(args, 0);
		__Usual nClient = Arg(args, 1);
		// Both stay empty unless a branch below fills them, and an empty greeting suppresses its
		// row.
		string cLinkName = "";
		string cLinkGreet = "";

		int nRow;
		int nPhoneCol;
		int nDirStrtLine;

		nRow = 1;
		// Phone labels start 37 columns left of the right edge, while PhoneInfo writes the numbers
		// themselves at nEndCol - 1.
		nPhoneCol = nEndCol - 37;
		// The phone block sits ten rows above the bottom but never above row 1: nMaxRows 30 gives
		// 20, and nMaxRows 8 gives 1.
		nDirStrtLine = (int)RT.Max(1, nMaxRows - 10);

		((DataServer)oIvMaster).Seek(nClient, false, false);

		// Instr checks whether cKey occurs within "15", so keys such as "1" or "5" also take this
		// branch, and the name uses all five parts of the master record. C_EMPL, C_HWM and C_TITLE
		// are not reset in this branch, so the lines drawn from them depend on what the globals
		// hold after XCAddr.
		if (Core.Instr((string)cKey, "15"))
		{
			App.XCAddr(oIvMaster, "W");
			cLinkName = App.XMakeName(FieldText(oIvMaster, SymbolTable._fpref), FieldText(oIvMaster, SymbolTable._ffirst),
				FieldText(oIvMaster, SymbolTable._fmiddle), FieldText(oIvMaster, SymbolTable._flast), FieldText(oIvMaster, SymbolTable._fsuff),
				0, 1);
			// Name, Prefix First Middle Last Suffix SortOnly

			cLinkGreet = FieldText(oIvMaster, SymbolTable._fgreeting);
		}
		else
		{
			// Clearing the employer and setting a single-space home/work marker keeps values left
			// by an earlier paint out of this one.
			App.C_EMPL = Core.Space(0);
			App.C_HWM = Core.Space(1);

			// A "C" result takes name and address from the master record and anything else takes
			// them from the second source; middle name and suffix are left blank in both.
			if (RT.__StringEquals(App.TreasCont(oIvMaster, oIvMastr2), "C"))
			{
				cLinkGreet = FieldText(oIvMaster, SymbolTable._fgreeting);

				cLinkName = App.XMakeName(FieldText(oIvMaster, SymbolTable._fpref), FieldText(oIvMaster, SymbolTable._ffirst), Core.Space(0),
					FieldText(oIvMaster, SymbolTable._flast), Core.Space(0), 0, 1);
				// Name, Prefix First Middle Last Suffix SortOnly

				App.C_TITLE = FieldText(oIvMaster, SymbolTable._ftitle);
				App.C_ADDR1 = FieldText(oIvMaster, SymbolTable._faddr1);
				App.C_ADDR2 = FieldText(oIvMaster, SymbolTable._faddr2);
				App.C_CITY = FieldText(oIvMaster, SymbolTable._fcity);
				App.C_STATE = FieldText(oIvMaster, SymbolTable._fstate);
				App.C_ZIP = FieldText(oIvMaster, SymbolTable._fzip);
			}
			else
			{
				cLinkGreet = FieldText(oIvMastr2, SymbolTable._fgreeting);

				cLinkName = App.XMakeName(FieldText(oIvMastr2, SymbolTable._fpref), FieldText(oIvMastr2, SymbolTable._ffirst), Core.Space(0),
					FieldText(oIvMastr2, SymbolTable._flast), Core.Space(0), 0, 1);
				// Name, Prefix First Middle Last Suffix SortOnly

				App.C_TITLE = FieldText(oIvMastr2, SymbolTable._ftitle);
				App.C_ADDR1 = FieldText(oIvMastr2, SymbolTable._faddr1);
				App.C_ADDR2 = FieldText(oIvMastr2, SymbolTable._faddr2);
				App.C_CITY = FieldText(oIvMastr2, SymbolTable._fcity);
				App.C_STATE = FieldText(oIvMastr2, SymbolTable._fstate);
				App.C_ZIP = FieldText(oIvMastr2, SymbolTable._fzip);
			}
		}

		RefreshArray();

		// The company line appears only for keys found within "24"; it takes the first row and
		// pushes every later row down by one.
		if (Core.Instr((string)cKey, "24"))
		{
			FcSay(nRow++, 5, Core.RTrim(FieldText(oIvMaster, SymbolTable._fcompany)),
				__Usual._NIL, 1, nGreen, __Usual._NIL, true, false);
		}

		FcSay(nRow++, 5, cLinkName,
			__Usual._NIL, 1, nGreen, __Usual._NIL, true, false);

		// The greeting is printed in parentheses on its own row, and nRow advances only when one
		// is shown.
		if (!RT.Empty(cLinkGreet))
		{
			FcSay(nRow, 5, "(" + Core.RTrim(cLinkGreet) + ")",
				__Usual._NIL, 1, nBlack, __Usual._NIL, true, false);
			nRow++;
		}

		// The home/work label at column 3 and the first address line at column 13 share a row.
		FcSay(nRow, 3, App.XSayHomeWork(App.C_HWM),
			__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);

		FcSay(nRow++, 13, App.C_ADDR1,
			__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);

		// Both branches write the city, state and ZIP line at the current row, which is one row
		// lower when a second address line was written. Example: with company, name and greeting,
		// address 1 lands on row 4, address 2 on row 5 and the city line on row 6.
		if (!RT.Empty(App.C_ADDR2))
		{
			FcSay(nRow++, 13, App.C_ADDR2,
				__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);

			FcSay(nRow, 13, Core.RTrim(App.C_CITY) + Core.Space(2) + App.C_STATE + Core.Space(2) + App.C_ZIP,
				__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}
		else
		{
			FcSay(nRow, 13, Core.RTrim(App.C_CITY) + Core.Space(2) + App.C_STATE + Core.Space(2) + App.C_ZIP,
				__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		nRow++;

		// A blank row separates the address from the title. The employer is appended after a comma
		// when present, and shown alone with an "Empl" label when there is no title.
		if (!RT.Empty(App.C_TITLE))
		{
			nRow++;
			if (!RT.Empty(App.C_EMPL))
			{
				FcSay(nRow, 13, Core.RTrim(App.C_TITLE) + ", " + App.C_EMPL,
					__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nRow, 13, App.C_TITLE,
					__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
			}
		}
		else if (!RT.Empty(App.C_EMPL))
		{
			nRow++;
			FcSay(nRow, 3, "Empl",
				__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);

			FcSay(nRow, 13, App.C_EMPL,
				__Usual._NIL, 1, nBlack, __Usual._NIL, false, false);
		}

		// PhoneInfo Persons
		PhoneInfo(cKey, RT.Str2((__Float)nClient, 7),
			nDirStrtLine, nPhoneCol,
			new __Usual((object)(__Usual.__InexactEquals(cKey, "I") ? oIvMaster : oIvMastr2)));

		RefreshData();

		return __Usual._NIL;
	}

	[ClipperCallingConvention(new string[] { "cKey", "cClient", "nStartLine", "nPhoneCol", "oMainDB" })]
	public virtual __Usual PhoneInfo(params __Usual[] args)
	{
		// The cClient argument at index 1 is not read here; every number comes from oMainDB.
		__Usual cKey = Arg(args, 0);
		__Usual nStartLine = Arg(args, 2);
		__Usual nPhoneCol = Arg(args, 3);
		__Usual oMainDB = Arg(args, 4);

		ushort nRow1 = 0;
		ushort nRow2 = 0;
		ushort nRow3 = 0;
		ushort nRow4 = 0;
		ushort nRow5 = 0;

		// Phone rows start one row below nStartLine for key "I" and two below for other keys,
		// using inexact comparison.
		nStartLine += __Usual.__InexactEquals(cKey, "I") ? 1 : 2;

		// Each non-empty number takes the next row and advances nStartLine, so empty numbers leave
		// no gap, and a row of 0 marks a number not shown. Example: start 20, key "I", ft1 empty,
		// ft2 set: ft2 is drawn on row 21.
		if (!RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft1)))
		{
			nRow1 = (ushort)nStartLine;
			nStartLine += 1;

			FcSay(nRow1, nEndCol - 1,
				RT.Send(oMainDB, "FIELDGET", SymbolTable._ft1), __Usual._NIL, 2, nBlack,
				__Usual._NIL, false, false);
		}

		if (!RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft2)))
		{
			nRow2 = (ushort)nStartLine;
			nStartLine += 1;

			FcSay(nRow2, nEndCol - 1,
				RT.Send(oMainDB, "FIELDGET", SymbolTable._ft2), __Usual._NIL, 2, nBlack,
				__Usual._NIL, false, false);
		}

		// A number without its own description is labelled with a 15-character slot of the setup
		// record's phone-type text: slot 1 is characters 1–15, slot 2 is 16–30 and slot 3 is
		// 31–45. The key chooses which setup field is sliced.
		if (nRow1 > 0)
		{
			// Types
			if (RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft1desc)))
			{
				FcSay(nRow1, nPhoneCol,
					Core.RTrim(Core.SubStr3(FieldText(App.GLOoIVSETSYS, __Usual.__InexactEquals(cKey, "I") ?
					SymbolTable._ftphones : SymbolTable._fpphones), 1, 15)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nRow1, nPhoneCol,
					Core.RTrim((string)RT.Send(oMainDB, "FIELDGET", SymbolTable._ft1desc)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
		}

		if (nRow2 > 0)
		{
			// Types
			if (RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft2desc)))
			{
				FcSay(nRow2, nPhoneCol,
					Core.RTrim(Core.SubStr3(FieldText(App.GLOoIVSETSYS, __Usual.__InexactEquals(cKey, "I") ?
					SymbolTable._ftphones : SymbolTable._fpphones), 16, 15)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nRow2, nPhoneCol,
					Core.RTrim((string)RT.Send(oMainDB, "FIELDGET", SymbolTable._ft2desc)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
		}

		if (!RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft3)))
		{
			nRow3 = (ushort)nStartLine;
			nStartLine += 1;
			FcSay(nRow3, nEndCol - 1,
				RT.Send(oMainDB, "FIELDGET", SymbolTable._ft3), __Usual._NIL, 2, nBlack,
				__Usual._NIL, false, false);
		}

		if (nRow3 > 0)
		{
			if (RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ft3desc)))
			{
				FcSay(nRow3, nPhoneCol,
					Core.RTrim(Core.SubStr3(FieldText(App.GLOoIVSETSYS, __Usual.__InexactEquals(cKey, "I") ?
					SymbolTable._ftphones : SymbolTable._fpphones), 31, 15)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
			else
			{
				FcSay(nRow3, nPhoneCol,
					Core.RTrim((string)RT.Send(oMainDB, "FIELDGET", SymbolTable._ft3desc)),
					__Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
			}
		}

		// Cell
		if (!RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._fcell)))
		{
			nRow4 = (ushort)nStartLine;
			nStartLine += 1;
			FcSay(nRow4, nEndCol - 1,
				RT.Send(oMainDB, "FIELDGET", SymbolTable._fcell), __Usual._NIL, 2, nBlack,
				__Usual._NIL, false, false);
			FcSay(nRow4, nPhoneCol,
				"Cell", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
		}

		// Fax, like cell, gets a fixed label and takes the next free row after any numbers above
		// it.
		if (!RT.Empty(RT.Send(oMainDB, "FIELDGET", SymbolTable._ffax)))
		{
			nRow5 = (ushort)nStartLine;
			nStartLine += 1;
			FcSay(nRow5, nEndCol - 1,
				RT.Send(oMainDB, "FIELDGET", SymbolTable._ffax), __Usual._NIL, 2, nBlack,
				__Usual._NIL, false, false);

			FcSay(nRow5, nPhoneCol,
				"Fax", __Usual._NIL, 1, nCadetBlue, __Usual._NIL, false, false);
		}

		return __Usual._NIL;
	}

	private static __Usual Arg(__Usual[] args, int index)
	{
		// Missing trailing arguments, or a null array, read as NIL instead of throwing.
		return args != null && args.Length > index ? args[index] : __Usual._NIL;
	}

	private static string FieldText(DataServer server, __Usual field)
	{
		// Reads a field through the DataServer's FIELDGET and casts the value to string for the
		// name and address builders.
		return (string)server.FIELDGET(field);
	}
}
