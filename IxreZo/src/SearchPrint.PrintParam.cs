using System.Linq;
using XSharp;
using VO;
using ZipCodes;
using XSharp.RDD;
using XSharp.RDD.Enums;
using solreTor.bServer;

/// <summary>
/// The SearchPrint class.
/// </summary>
public partial class SearchPrint : XPrintBase
{
	public virtual __Usual PrintParam(params __Usual[] x)
	{
		__Usual y;
		string lcOldKey = "";
		string cC1 = "";
		string cC2 = "";
		string lcX = "";

		oParxxx.GoBottom();
		// The last record's key decides whether a "Search #1" heading is printed before the first
		// group, so a single-search list gets no heading.
		y = oParxxx.FIELDGET(FormFieldSymbols._nkey) > "1";
		oParxxx.GoTop();
		// Seeding with the first record's key means the first group draws no divider or heading of
		// its own.
		lcOldKey = (string)oParxxx.FIELDGET(FormFieldSymbols._nkey);
		if ((bool)y)
		{
			FcSay(nLineNo, nBegCol, "Search #1", __Usual._NIL, 1, true, false, 34);
			AddLine(1);
		}

		// determine name column with
		ushort maxName = 0;
		// Finds the column where values start: 25 plus the widest label, measured as its first 40
		// characters plus ": ". For example, a label 12 columns wide gives 37.
		while ((bool)!oParxxx.EoF)
		{
			lcX = XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr3((string)oParxxx.FIELDGET(FormFieldSymbols._npad), 1u, 40u));
			ushort i = (ushort)(25 + PixToCol(XSharp.RT.Functions.IVarGet(__Usual.ToObject(SizeText(lcX + ": ")), "Width")));
			if (i > maxName)
			{
				maxName = i;
			}
			oParxxx.Skip(1);
		}

		oParxxx.GoTop();
		while ((bool)!oParxxx.EoF)
		{
			// A new key starts a new search group, which gets a divider rule and a numbered
			// heading.
			if (__Usual.__InexactNotEquals(lcOldKey, oParxxx.FIELDGET(FormFieldSymbols._nkey)))
			{
				lcOldKey = (string)oParxxx.FIELDGET(FormFieldSymbols._nkey);
				DrawLine(nLineNo, 5, nLineNo, 40, 0.5);
				AddLine(1);
				FcSay(nLineNo, nBegCol, "Search #" + lcOldKey, __Usual._NIL, 1, true, false, 34);
				AddLine(1);
			}
			// "ALLC" prints "Code Selection", a first character of "X" prints nothing, and any
			// other code prints the description for its first character.
			cC1 = (string)oParxxx.FIELDGET(FormFieldSymbols._nano);
			if (XSharp.RT.Functions.__StringEquals(cC1, "ALLC"))
			{
				FcSay(nLineNo, 5, "Code Selection", __Usual._NIL, 1, true, false, 34);
			}
			else if (XSharp.Core.Functions.SubStr3(cC1, 1u, 1u) != "X")
			{
				FcSay(nLineNo, 5, ZipCodes.Functions.XSayType(XSharp.Core.Functions.SubStr3(cC1, 1u, 1u)), __Usual._NIL, 1, true, false, 34);
			}
			// Groups consecutive records that share the key and code.
			while (__Usual.__InexactEquals(lcOldKey + cC1, oParxxx.FIELDGET(FormFieldSymbols._nkey) + oParxxx.FIELDGET(FormFieldSymbols._nano)) && (bool)!oParxxx.EoF)
			{
				// The first 40 characters of the field are the label and the rest is the value.
				cC2 = XSharp.Core.Functions.SubStr3((string)oParxxx.FIELDGET(FormFieldSymbols._npad), 1u, 40u);
				FcSay(nLineNo, 25, XSharp.Core.Functions.RTrim(cC2) + ":", __Usual._NIL, 1, false, false, 34);
				// Rows with the same label print their values under one another, and the label
				// shows only on the first row.
				while (__Usual.__InexactEquals(lcOldKey + cC1 + cC2, oParxxx.FIELDGET(FormFieldSymbols._nkey) + oParxxx.FIELDGET(FormFieldSymbols._nano) + XSharp.Core.Functions.SubStr3((string)oParxxx.FIELDGET(FormFieldSymbols._npad), 1u, 40u)) && (bool)!oParxxx.EoF)
				{
					FcSay(nLineNo, maxName, XSharp.Core.Functions.RTrim(XSharp.Core.Functions.SubStr2((string)oParxxx.FIELDGET(FormFieldSymbols._npad), 41u)), __Usual._NIL, 1, false, false, 34);
					AddLine(1);
					oParxxx.Skip(1);
				}
			}
		}

		Midline(1);

		return __Usual._NIL;
	}
}
