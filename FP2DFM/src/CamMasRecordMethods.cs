/*
 * Fills a tab of 24 caption and value label pairs from 24 fields of a shared system-settings
 * record, then hides the pairs that have nothing to show. FillVotes reads each field through the
 * data server held in GLOoIVSETSYS. It drops the first five characters, right-trims the rest and
 * writes the result to the matching data label's CurrentText. If every field is blank, all 48
 * labels are hidden instead. The method returns a logical that says whether any field had content,
 * and it only ever hides controls, never shows them.
 */
using System;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

public partial class CamMasRecord : CamRecordMain
{
	/// <summary>
	/// Returns true when at least one of the 24 settings fields holds a non-blank value, and false
	/// when all are blank. Arguments arrive through the Clipper calling convention in x, which the
	/// body never reads, so any argument list gives the same result.
	/// </summary>
	[XSharp.Internal.ClipperCallingConvention(new string[] { })]
	public virtual XSharp.__Usual FillVotes(params XSharp.__Usual[] x) // Sistema de Votos
	{
		// Result flag. Both branches below assign it, so this starting value is never the one
		// returned.
		bool lVT = true;

		// Reads one field, by symbol, from the current record of the data server in GLOoIVSETSYS.
		// Each call goes back to the server, so on the non-blank path every field is fetched
		// twice: once for the test and once for its label.
		Func<XSharp.__Usual, XSharp.__Usual> setSys = name => ((VO.DataServer)ZipCodes.Functions.GLOoIVSETSYS).FIELDGET(name);

		// The 24 field values are joined with + and tested once with Empty. With string fields, +
		// concatenates them, and Empty treats a string made only of spaces as empty. So the whole
		// tab is hidden only when every field is blank, and a single non-blank field anywhere
		// sends control into this first branch.
		if (!RT.Empty(setSys(SymbolTable.SYVOTE) + setSys(SymbolTable.SYVOTE1) + setSys(SymbolTable.SYVOTE2) + setSys(SymbolTable.SYVOTE3) + setSys(SymbolTable.SYVOTE4) + setSys(SymbolTable.SYVOTE5) + setSys(SymbolTable.SYVOTE6) + setSys(SymbolTable.SYVOTE7) + setSys(SymbolTable.SYVOTE8) + setSys(SymbolTable.SYVOTE9) + setSys(SymbolTable.SYVOTE10) + setSys(SymbolTable.SYVOTE11) + setSys(SymbolTable.SYVOTE12) + setSys(SymbolTable.SYVOTE13) + setSys(SymbolTable.SYVOTE14) + setSys(SymbolTable.SYVOTE15) + setSys(SymbolTable.SYVOTE16) + setSys(SymbolTable.SYVOTE17) + setSys(SymbolTable.SYVOTE18) + setSys(SymbolTable.SYVOTE19) + setSys(SymbolTable.SYVOTE20) + setSys(SymbolTable.SYVOTE21) + setSys(SymbolTable.SYVOTE22) + setSys(SymbolTable.SYVOTE23)))
		{
			// Marks that there is something to show; this is the value returned at the end of this
			// branch.
			lVT = true;

			// Field SYVOTE feeds label 1, SYVOTE1 feeds label 2, and so on up to SYVOTE23 for
			// label 24. That offset of one has to be kept if fields or labels are added. SubStr2
			// from position 6 drops the first five characters, and RTrim strips the trailing
			// padding. For example, a field holding "12345Name   " puts "Name" in the label, while
			// a value of five characters or fewer leaves the label text empty.
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element1DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element2DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE1), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element3DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE2), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element4DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE3), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element5DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE4), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element6DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE5), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element7DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE6), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element8DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE7), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element9DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE8), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element10DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE9), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element11DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE10), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element12DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE11), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element13DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE12), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element14DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE13), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element15DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE14), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element16DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE15), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element17DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE16), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element18DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE17), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element19DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE18), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element20DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE19), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element21DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE20), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element22DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE21), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element23DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE22), 6u)));
			RT.IVarPut(XSharp.__Usual.ToObject(oTPTABMAS3.Element24DataLabel), "CurrentText", Core.RTrim(Core.SubStr2((string)setSys(SymbolTable.SYVOTE23), 6u)));

			// Each pair is checked only after all 24 texts have been written. The test reads back
			// CurrentText rather than the field, so it sees the cut and trimmed value. A field
			// with content only in its first five characters therefore still counts as empty here,
			// even though it made the outer test pass.
			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element1DataLabel), "CurrentText")))
			{
				// The data label is hidden together with its caption label ElementNLabel, so
				// partly filled settings show only the pairs in use. Pairs that do have text keep
				// whatever visibility they already had, because nothing in this method calls Show.
				RT.Send(oTPTABMAS3.Element1DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element1Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element2DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element2DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element2Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element3DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element3DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element3Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element4DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element4DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element4Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element5DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element5DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element5Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element6DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element6DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element6Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element7DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element7DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element7Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element8DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element8DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element8Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element9DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element9DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element9Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element10DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element10DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element10Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element11DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element11DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element11Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element12DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element12DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element12Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element13DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element13DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element13Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element14DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element14DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element14Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element15DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element15DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element15Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element16DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element16DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element16Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element17DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element17DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element17Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element18DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element18DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element18Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element19DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element19DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element19Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element20DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element20DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element20Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element21DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element21DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element21Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element22DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element22DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element22Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element23DataLabel), "CurrentText")))
			{
				RT.Send(oTPTABMAS3.Element23DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element23Label, "Hide");
			}

			if (RT.Empty(RT.IVarGet(XSharp.__Usual.ToObject(oTPTABMAS3.Element24DataLabel), "CurrentText")))
			{
				// The last pair, fed by SYVOTE23; after this check, the branch ends with lVT still
				// true.
				RT.Send(oTPTABMAS3.Element24DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element24Label, "Hide");
			}
		}
		else
		{
			// No field has content, so every caption and data label on the tab is hidden and false
			// is returned.
			lVT = false;

			// Each of the 24 caption labels is hidden exactly once in this group. Numbers 10 to 12
			// come at the end, and since each call is independent, the order makes no difference.
			RT.Send(oTPTABMAS3.Element1Label, "Hide"); RT.Send(oTPTABMAS3.Element2Label, "Hide"); RT.Send(oTPTABMAS3.Element3Label, "Hide");
			RT.Send(oTPTABMAS3.Element4Label, "Hide"); RT.Send(oTPTABMAS3.Element5Label, "Hide"); RT.Send(oTPTABMAS3.Element6Label, "Hide");
			RT.Send(oTPTABMAS3.Element7Label, "Hide"); RT.Send(oTPTABMAS3.Element8Label, "Hide"); RT.Send(oTPTABMAS3.Element9Label, "Hide");
			RT.Send(oTPTABMAS3.Element13Label, "Hide"); RT.Send(oTPTABMAS3.Element14Label, "Hide"); RT.Send(oTPTABMAS3.Element15Label, "Hide");
			RT.Send(oTPTABMAS3.Element16Label, "Hide"); RT.Send(oTPTABMAS3.Element17Label, "Hide"); RT.Send(oTPTABMAS3.Element18Label, "Hide");
			RT.Send(oTPTABMAS3.Element19Label, "Hide"); RT.Send(oTPTABMAS3.Element20Label, "Hide"); RT.Send(oTPTABMAS3.Element21Label, "Hide");
			RT.Send(oTPTABMAS3.Element22Label, "Hide"); RT.Send(oTPTABMAS3.Element23Label, "Hide"); RT.Send(oTPTABMAS3.Element24Label, "Hide");
			RT.Send(oTPTABMAS3.Element10Label, "Hide"); RT.Send(oTPTABMAS3.Element11Label, "Hide"); RT.Send(oTPTABMAS3.Element12Label, "Hide");
			// Then each of the 24 data labels is hidden. Their CurrentText is left as it was,
			// because this branch writes no text.
			RT.Send(oTPTABMAS3.Element1DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element2DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element3DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element4DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element5DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element6DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element7DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element8DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element9DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element10DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element11DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element12DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element13DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element14DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element15DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element16DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element17DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element18DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element19DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element20DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element21DataLabel, "Hide");
			RT.Send(oTPTABMAS3.Element22DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element23DataLabel, "Hide"); RT.Send(oTPTABMAS3.Element24DataLabel, "Hide");
		}

		// Wraps the bool as a usual for the late-bound caller. It is true when the fields had
		// content and labels were filled, and false when every field was blank and the whole tab
		// was hidden.
		return (XSharp.__Usual)lVT;
	}
}
