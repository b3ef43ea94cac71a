/*
 * Registers index orders for one table with the given server object, all stored in the same index
 * file. Each order pairs a key expression with a FOR condition, and each is given both as source
 * text and as a compiled codeblock. Every condition excludes deleted records. Three general orders
 * come first, then a code order and a description order for each user-defined type 1 to 5 flagged
 * "Y" in Functions.GLOaPUDEF, then code and description pairs for thirteen fixed FTYPE letters.
 * With k flagged types, one call adds 29 + 2k orders, from 29 to 39.
 */
using System.Collections.Generic;
using XSharp;
using RT = XSharp.RT.Functions;
using Core = XSharp.Core.Functions;

namespace ZipCodes
{
	static partial class IndexBuilder
	{
		/// <summary>
		/// Specs reach oIvServer through OrderListAdd in statement order. CdxFileName is both the
		/// target file and the FileDesc of every order.
		/// </summary>
		internal static void IVComFile(XUseFile oIvServer, string CdxFileName)
		{
			// lcCB is rebuilt before every order, and its compiled body must compute the same key
			// as the lcExpr text it is paired with.
			Codeblock lcCB;
			// Assigned only inside the loop. Because lnX runs from 1 to 5 and every value has a
			// branch, it is never null when used as a ForBlock.
			Codeblock lcForCB = null;
			// Each order gets a new XOrderSpec, and no spec is changed after it has been passed to
			// OrderListAdd.
			XOrderSpec Z1 = null;
			string lcExpr = "";
			string lcNum = "";
			string lcForCondStr = "";

			// Type followed by code, so this order groups rows by FTYPE and sorts them by FCODE
			// within each type.
			lcExpr = "FTYPE+FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") + RT.__FieldGet("FCODE"), "  { || _FIELD->FTYPE + _FIELD->FCODE }");
			Z1 = new XOrderSpec("CODE", CdxFileName, lcExpr, lcCB);
			// ForCond holds the text and ForBlock the compiled test; a change to one must be
			// mirrored in the other.
			Z1.ForCond = "! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => !RT.Deleted(), " { || ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "All Types and Codes";
			oIvServer.OrderListAdd(Z1);

			// Upper makes the description part of the key case-insensitive, so "apple" and "Apple"
			// produce the same key within a type.
			lcExpr = "FTYPE + Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") + Core.Upper((string)RT.__FieldGet("FDESC")), "  { || _FIELD->FTYPE + Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("DESC", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => !RT.Deleted(), " { || ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "All Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Unlike CODE, this key leaves out FTYPE, so codes of all types sort together in one
			// sequence.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("AllCodes", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => !RT.Deleted(), " { || ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "All Codes";
			oIvServer.OrderListAdd(Z1);

			// lnX - 1 turns the 1-based type number into the zero-based row of GLOaPUDEF, so type
			// 1 reads row 0 and type 5 reads row 4.
			for (byte lnX = 1; lnX <= 5; lnX++)
			{
				// Column 1 of the row is the enable flag. Only an exact "Y" creates the two orders
				// for that type; any other value skips it, and the orders for the remaining types
				// are still built.
				if (Functions.GLOaPUDEF[lnX - 1, 1] == "Y")
				{
					// Str with width 1 turns lnX into its single-character text, e.g. 3 becomes
					// "3". That text forms the FTYPE literal in the condition string and the order
					// names UDEF3CODE and UDEF3DESC.
					lcNum = RT.Str(lnX, 1);
					lcForCondStr = "FTYPE == '" + lcNum + "'  .AND. ! DELETED()";
					// Each branch writes the digit as a literal instead of capturing lnX or lcNum.
					// A lambda reads a captured variable when it runs, not when it is built, and
					// both are single variables reused across iterations, so a captured test would
					// see whatever value they held at evaluation time.
					if (lnX == 1)
						lcForCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "1" && !RT.Deleted(), " { || _FIELD->FTYPE == '1'  .AND. ! DELETED() }");
					else
						if (lnX == 2)
							lcForCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "2" && !RT.Deleted(), " { || _FIELD->FTYPE == '2'  .AND. ! DELETED() }");
						else
							if (lnX == 3)
								lcForCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "3" && !RT.Deleted(), " { || _FIELD->FTYPE == '3'  .AND. ! DELETED() }");
							else
								if (lnX == 4)
									lcForCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "4" && !RT.Deleted(), " { || _FIELD->FTYPE == '4'  .AND. ! DELETED() }");
								else
									if (lnX == 5)
										lcForCB = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "5" && !RT.Deleted(), " { || _FIELD->FTYPE == '5'  .AND. ! DELETED() }");
					// Both optional orders share lcForCondStr and lcForCB. For lnX = 3, each
					// covers only non-deleted rows whose FTYPE is "3".
					lcExpr = "FCODE";
					lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
					Z1 = new XOrderSpec("UDEF" + lcNum + "CODE", CdxFileName, lcExpr, lcCB);
					Z1.ForCond = lcForCondStr;
					Z1.ForBlock = lcForCB;
					Z1.FileDesc = CdxFileName;
					// Column 0 of the same row is the type's label. It is joined to " Codes" as a
					// usual and cast back to string, so a label L yields "L Codes".
					Z1.OrderDesc = (string)(Functions.GLOaPUDEF[lnX - 1, 0] + (__Usual)" Codes");
					oIvServer.OrderListAdd(Z1);

					// No FTYPE prefix is needed here, because the FOR condition already limits
					// this order to one type.
					lcExpr = "Upper(FDESC)";
					lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
					Z1 = new XOrderSpec("UDEF" + lcNum + "DESC", CdxFileName, lcExpr, lcCB);
					Z1.ForCond = lcForCondStr;
					Z1.ForBlock = lcForCB;
					Z1.FileDesc = CdxFileName;
					// Same label as the code order, with a different suffix, so the two orders of
					// one type share the label's wording.
					Z1.OrderDesc = (string)(Functions.GLOaPUDEF[lnX - 1, 0] + (__Usual)" Code Descriptions");
					oIvServer.OrderListAdd(Z1);
				}
			}

			// From here on, each fixed letter gets the same pair: a code order keyed on FCODE and
			// a description order keyed on Upper(FDESC), both filtered to that letter and to
			// non-deleted rows. Adding a type means writing both specs with the same letter in
			// ForCond and ForBlock.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("ContCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'C'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "C" && !RT.Deleted(), " { || _FIELD->FTYPE == 'C'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Contribution Codes";
			oIvServer.OrderListAdd(Z1);

			// Same letter test as the code order above; only the key and the names differ.
			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("ContDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'C'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "C" && !RT.Deleted(), " { || _FIELD->FTYPE == 'C'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Contribution Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter E; the tag names ExpCode and ExpDesc are distinct from every other order name
			// added here.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("ExpCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'E'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "E" && !RT.Deleted(), " { || _FIELD->FTYPE == 'E'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Expense Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("ExpDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'E'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "E" && !RT.Deleted(), " { || _FIELD->FTYPE == 'E'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Expense Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter F is paired with tags named Item, so tag names do not follow the letters.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("ItemCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'F'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "F" && !RT.Deleted(), " { || _FIELD->FTYPE == 'F'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Item Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("ItemDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'F'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "F" && !RT.Deleted(), " { || _FIELD->FTYPE == 'F'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Item Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter G.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("ListCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'G'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "G" && !RT.Deleted(), " { || _FIELD->FTYPE == 'G'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "List Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("ListDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'G'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "G" && !RT.Deleted(), " { || _FIELD->FTYPE == 'G'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "List Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter K, whose OrderDesc texts begin with "Merge Structure".
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("StructCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'K'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "K" && !RT.Deleted(), " { || _FIELD->FTYPE == 'K'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Merge Structure Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("StructDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'K'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "K" && !RT.Deleted(), " { || _FIELD->FTYPE == 'K'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Merge Structure Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter L; the tags abbreviate the word used in OrderDesc.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("LetrCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'L'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "L" && !RT.Deleted(), " { || _FIELD->FTYPE == 'L'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Letter Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("LetrDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'L'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "L" && !RT.Deleted(), " { || _FIELD->FTYPE == 'L'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Letter Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter N.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("NoMailCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'N'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "N" && !RT.Deleted(), " { || _FIELD->FTYPE == 'N'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "No Mail Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("NoMailDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'N'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "N" && !RT.Deleted(), " { || _FIELD->FTYPE == 'N'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "No Mail Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter O.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("OccuCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'O'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "O" && !RT.Deleted(), " { || _FIELD->FTYPE == 'O'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Occupation Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("OccuDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'O'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "O" && !RT.Deleted(), " { || _FIELD->FTYPE == 'O'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Occupation Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter T, with tag names beginning with Group.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("GroupCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'T'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "T" && !RT.Deleted(), " { || _FIELD->FTYPE == 'T'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Group Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("GroupDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'T'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "T" && !RT.Deleted(), " { || _FIELD->FTYPE == 'T'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Group Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter V with tags named Votr, while OrderDesc reads "Contact". Tag names and
			// descriptions are independent strings, so changing one does not require changing the
			// other.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("VotrCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'V'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "V" && !RT.Deleted(), " { || _FIELD->FTYPE == 'V'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Contact Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("VotrDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'V'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "V" && !RT.Deleted(), " { || _FIELD->FTYPE == 'V'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Contact Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter W.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("WorkCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'W'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "W" && !RT.Deleted(), " { || _FIELD->FTYPE == 'W'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Worker Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("WorkDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'W'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "W" && !RT.Deleted(), " { || _FIELD->FTYPE == 'W'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Worker Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter X.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("NixieCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'X'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "X" && !RT.Deleted(), " { || _FIELD->FTYPE == 'X'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Nixie Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("NixieDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'X'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "X" && !RT.Deleted(), " { || _FIELD->FTYPE == 'X'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Nixie Descriptions";
			oIvServer.OrderListAdd(Z1);

			// Letter Y, the last pair. Nothing runs after it, so the orders added above are the
			// method's entire output.
			lcExpr = "FCODE";
			lcCB = new CodeBlockExpression(() => RT.__FieldGet("FCODE"), "  { || _FIELD->FCODE }");
			Z1 = new XOrderSpec("PartyCode", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'Y'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "Y" && !RT.Deleted(), " { || _FIELD->FTYPE == 'Y'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Political Affiliation Codes";
			oIvServer.OrderListAdd(Z1);

			lcExpr = "Upper(FDESC)";
			lcCB = new CodeBlockExpression(() => Core.Upper((string)RT.__FieldGet("FDESC")), "  { || Upper(_FIELD->FDESC) }");
			Z1 = new XOrderSpec("PartyDesc", CdxFileName, lcExpr, lcCB);
			Z1.ForCond = "FTYPE == 'Y'  .AND. ! DELETED()";
			Z1.ForBlock = new CodeBlockExpression(() => RT.__FieldGet("FTYPE") == "Y" && !RT.Deleted(), " { || _FIELD->FTYPE == 'Y'  .AND. ! DELETED() }");
			Z1.FileDesc = CdxFileName;
			Z1.OrderDesc = "Political Affiliation Descriptions";
			// Nothing here checks whether an add succeeded; only an exception would stop the
			// remaining specs from being added.
			oIvServer.OrderListAdd(Z1);
		}
	}
}
