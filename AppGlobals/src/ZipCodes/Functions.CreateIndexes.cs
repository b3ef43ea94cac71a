/*
 * Rebuilds the compound index file of a late-bound data server and leaves it on a named order.
 * Each public method runs the same sequence: release the open index, delete the index file, copy
 * DatFileName into FileDesc, register orders through OrderIndexBuilder, then send CreateOrder,
 * Commit, SetIndex and SetOrder. The server arrives as object and is reached through Send, IVarGet
 * and IVarPut, and is cast to XUseFile only when handed to OrderIndexBuilder. Each key is given
 * twice: as a lambda that reads the current record through IndexField and IndexFieldPart, and as
 * matching source text.
 */
using solreTor;
using XSharp.VO;
using System.Runtime.CompilerServices;

namespace ZipCodes
{
	public static partial class Functions
	{
		
		/// <summary>
		/// Picks one key layout from the code in cIndex. The comparisons use C# ==, which is exact
		/// and ordinal, so a lowercase code matches nothing. For an unknown code bBlock stays null,
		/// exp stays empty and caption keeps the XLetOrdName result, and all three still go to
		/// BuildFileNumIndexes.
		/// </summary>
		public static void CreateLetterIndex(object oIvServer, string cIndex)
		{
			XSharp.Codeblock bBlock = null;
			string exp = "";
			string caption = "";
			// Send needs a usual as its target, so the object is wrapped once here and reused for
			// every call below.
			XSharp.__Usual server = new XSharp.__Usual(oIvServer);
			// The open index is released before its file is deleted on the next line, so the
			// rebuild starts with no index file on disk.
			XSharp.RT.Functions.Send(server, "DeleteOpenIndexFile");
			XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));
			// Space(0) yields an empty string, so exp stays empty unless a branch below sets it.
			exp = XSharp.Core.Functions.Space(0U);
			// Every known code overwrites this caption, so the XLetOrdName result only survives
			// for an unknown cIndex.
			caption = (string)XLetOrdName(new XSharp.__Usual[]
			{
				cIndex
			});	
			if (cIndex == "A")
			{
				// A FieldPos result above zero means the field exists in the table. This picks one
				// of three keys: with TYPE and ITEMDATE, with ITEMDATE only, or with NAME and
				// FILENUM alone.
				if (XSharp.RT.Functions.Send(server, "FieldPos", PersonFields._type) > 0 && XSharp.RT.Functions.Send(server, "FieldPos", PersonFields._itemdate) > 0)
				{
					// The three ITEMDATE slices take characters 7 to 10, then 1 to 2, then 3 to 4.
					// For a value such as "12312023", the key tail becomes "20231231".
					bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper((string)IndexField("NAME")) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
						" { || Upper(_FIELD->NAME )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
					// exp must stay in step with the lambda and its text form, because all three
					// describe the same key.
					exp = "Upper(NAME)+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				}
				else if (XSharp.RT.Functions.Send(server, "FieldPos", PersonFields._itemdate) > 0)
				{
					bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper((string)IndexField("NAME")) + IndexField("FILENUM") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
						" { || Upper(_FIELD->NAME )  + _FIELD->FILENUM + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
					exp = "Upper(NAME)+FILENUM+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				}
				else
				{
					bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper((string)IndexField("NAME")) + IndexField("FILENUM"),
						" { || Upper(_FIELD->NAME )  + _FIELD->FILENUM }");
					exp = "Upper(NAME)+FILENUM";
				}
				caption = "ALPHA";
			}
			else if (cIndex == "N")
			{
				// Upper applies to the whole concatenated name, so LASTNAME, the first 16
				// characters of FIRSTNAME, MNAME and SUFFIX all compare without regard to case.
				// FILENUM, TYPE and the reordered ITEMDATE follow unchanged.
				bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper((string)(IndexField("LASTNAME") + IndexFieldPart("FIRSTNAME", 1, 16) + IndexField("MNAME") + IndexField("SUFFIX"))) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || Upper( _FIELD->LASTNAME + SubStr( _FIELD->FIRSTNAME, 1, 16) + _FIELD->MNAME + _FIELD->SUFFIX)  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "Upper(LASTNAME+SubStr(FIRSTNAME,1,16)+MNAME+SUFFIX)+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "NAME";
			}
			else if (cIndex == "Z")
			{
				// ZIP is taken as stored and not uppercased. Only the first 35 characters of NAME
				// enter the key.
				bBlock = new CodeBlockExpression(() => IndexField("ZIP") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->ZIP + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "ZIP+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "ZIP";
			}
			else if (cIndex == "D")
			{
				// The key begins with the value GetAdcGroup returns for ZIP, so records group by
				// that value first and by ZIP second.
				bBlock = new CodeBlockExpression(() => GetAdcGroup((string)IndexField("ZIP")) + IndexField("ZIP") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || ADCOrd( _FIELD->ZIP ) + _FIELD->ZIP + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "ADCOrd(ZIP)+ZIP+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "ADC";
			}
			else if (cIndex == "S")
			{
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("ZIP") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->ZIP + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+ZIP+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "STATE";
			}
			else if (cIndex == "C")
			{
				// Like the STATE key, but COUNTY replaces ZIP after STATE.
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "COUNTY";
			}
			else if (cIndex == "Y")
			{
				// CITY and the 35-character NAME are uppercased together, while STATE keeps its
				// stored case.
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + XSharp.Core.Functions.Upper((string)(IndexField("CITY") + IndexFieldPart("NAME", 1, 35))) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { ||  _FIELD->STATE + Upper( _FIELD->CITY + SubStr( _FIELD->NAME, 1, 35) ) +_FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+Upper(CITY+SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "CITY";
			}
			else if (cIndex == "M")
			{
				// The M, W and P keys extend STATE+COUNTY by GEO1, then GEO1+GEO2, then
				// GEO1+GEO2+GEO3. Each key is a finer version of the one before it.
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + IndexField("GEO1") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + _FIELD->GEO1 + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+GEO1+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "MUNTWP";
			}
			else if (cIndex == "W")
			{
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + IndexField("GEO1") + IndexField("GEO2") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + _FIELD->GEO1 + _FIELD->GEO2+ Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+GEO1+GEO2+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "WARD";
			}
			else if (cIndex == "P")
			{
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + IndexField("GEO1") + IndexField("GEO2") + IndexField("GEO3") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + _FIELD->GEO1 + _FIELD->GEO2 + _FIELD->GEO3 + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+GEO1+GEO2+GEO3+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "PRECINCT";
			}
			else if (cIndex == "T")
			{
				// Only the first 6 characters of GEO3 are used here, while the BLOCK key below
				// uses the whole GEO3 field.
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + IndexFieldPart("GEO3", 1, 6) + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + SubStr(_FIELD->GEO3, 1, 6) + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+SubStr(GEO3,1,6)+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "TRACT";
			}
			else if (cIndex == "B")
			{
				bBlock = new CodeBlockExpression(() => IndexField("STATE") + IndexField("COUNTY") + IndexField("GEO3") + XSharp.Core.Functions.Upper(IndexFieldPart("NAME", 1, 35)) + IndexField("FILENUM") + IndexField("TYPE") + IndexFieldPart("ITEMDATE", 7, 4) + IndexFieldPart("ITEMDATE", 1, 2) + IndexFieldPart("ITEMDATE", 3, 2),
					" { || _FIELD->STATE + _FIELD->COUNTY + _FIELD->GEO3 + Upper( SubStr( _FIELD->NAME, 1, 35) )  + _FIELD->FILENUM + _FIELD->TYPE + SubStr( _FIELD->ITEMDATE, 7, 4) + SubStr( _FIELD->ITEMDATE, 1, 2) + SubStr( _FIELD->ITEMDATE, 3, 2)}");
				exp = "STATE+COUNTY+GEO3+Upper(SubStr(NAME,1,35))+FILENUM+TYPE+Substr(ITEMDATE,7,4)+SubStr(ITEMDATE,1,2)+SubStr(ITEMDATE,3,2)";
				caption = "BLOCK";
			}
			else if (cIndex == "HC")
			{
				// The HC and HZ keys start with KEY as stored and have no FILENUM, TYPE or
				// ITEMDATE tail.
				bBlock = new CodeBlockExpression(() => IndexField("KEY") + XSharp.Core.Functions.Upper((string)(IndexField("LASTNAME") + IndexField("CITY") + IndexField("ADDRESS1"))),
					" { || _FIELD->KEY + Upper( _FIELD->LASTNAME + _FIELD->CITY + _FIELD->ADDRESS1 ) }");
				exp = "KEY+Upper(LASTNAME+CITY+ADDRESS1)";
				caption = "HOUSECITY";
			}
			else if (cIndex == "HZ")
			{
				// Only the first 5 characters of ZIP are used, e.g. "12345-6789" contributes
				// "12345".
				bBlock = new CodeBlockExpression(() => IndexField("KEY") + XSharp.Core.Functions.Upper((string)IndexField("LASTNAME")) + IndexFieldPart("ZIP", 1, 5) + XSharp.Core.Functions.Upper((string)IndexField("ADDRESS1")),
					" { || _FIELD->KEY + Upper( _FIELD->LASTNAME) + SubStr( _FIELD->ZIP, 1, 5) + Upper( _FIELD->ADDRESS1 )  }");
				exp = "KEY+Upper(LASTNAME)+SubStr(ZIP,1,5)+Upper(ADDRESS1)";
				caption = "HOUSEZIP";
			}
			else if (cIndex == "E")
			{
				bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper((string)IndexField("EMAIL1")),
					" { || Upper( _FIELD->EMAIL1 ) }");
				exp = "Upper(EMAIL1)";
				caption = "EMAIL";
			}
			else if (cIndex == "K")
			{
				// Rearranged slices of ADDRESS1 and ADDRESS2 with lengths 22, 4, 2, 2, 6, 17 and
				// 4, at most 57 characters before Upper. Shorter field values give shorter slices.
				bBlock = new CodeBlockExpression(() => XSharp.Core.Functions.Upper(IndexFieldPart("ADDRESS1", 9, 22) + IndexFieldPart("ADDRESS2", 7, 4) + IndexFieldPart("ADDRESS2", 1, 2) + IndexFieldPart("ADDRESS2", 12, 2) + IndexFieldPart("ADDRESS1", 1, 6) + IndexFieldPart("ADDRESS2", 13, 17) + IndexFieldPart("ADDRESS2", 30, 4)),
					" { || Upper( SubStr( _FIELD->ADDRESS1, 9, 22) + SubStr( _FIELD->ADDRESS2, 7, 4) + SubStr( _FIELD->ADDRESS2, 1, 2) + SubStr( _FIELD->ADDRESS2, 12, 2) + SubStr( _FIELD->ADDRESS1, 1, 6) + SubStr( _FIELD->ADDRESS2, 13, 17) + SubStr( _FIELD->ADDRESS2, 30, 4) ) }");
				exp = "Upper(SubStr(ADDRESS1,9,22)+SubStr(ADDRESS2,7,4)+SubStr(ADDRESS2,1,2)+SubStr(ADDRESS2,12,2)+SubStr(ADDRESS1,1,6)+SubStr(ADDRESS2,13,17)+SubStr(ADDRESS2,30,4))";
				caption = "WALK";
			}
			else
			{
				// No layout matches here, so bBlock is left null.
				exp = XSharp.Core.Functions.Space(0U);
			}
			// The cast throws InvalidCastException if the server is not an XUseFile. cIndex is
			// passed along with the chosen key.
			OrderIndexBuilder.BuildFileNumIndexes((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), bBlock, 
				exp, caption, cIndex);
			// Once the orders are registered, these four calls build them, commit, reopen the
			// index file and make caption the active order.
			XSharp.RT.Functions.Send(server, "CreateOrder");
			XSharp.RT.Functions.Send(server, "Commit");
			XSharp.RT.Functions.Send(server, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.Send(server, "SetOrder", caption);
		}
		
		/// <summary>
		/// Only the report code "DCR" registers orders: DATEKEY, KEYCODE and CODE, in that order,
		/// in the same index file. SetOrder then selects the last caption, CODE. Any other code
		/// registers nothing and sends an empty caption to SetOrder.
		/// </summary>
		public static void CreateReportIndex(object oIvServer, string cReport)
		{
			XSharp.Codeblock bBlock;
			string exp = "";
			string caption = "";
			XSharp.__Usual server = new XSharp.__Usual(oIvServer);
			XSharp.RT.Functions.Send(server, "DeleteOpenIndexFile");
			XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));
			// This comparison goes through the X# runtime string-equality helper, not the C# ==
			// operator used in CreateLetterIndex.
			if (XSharp.RT.Functions.__StringEquals(cReport, "DCR"))
			{
				caption = "DATEKEY";
				// DToS turns the date into its YYYYMMDD text, so the string key sorts in date
				// order. The cast fails if TDATE does not hold a date.
				bBlock = new CodeBlockExpression(() => XSharp.RT.Functions.DToS((XSharp.__Date)IndexField("TDATE")) + IndexField("TCHILD") + IndexField("TCODE") + IndexField("TCCI"),
					" { || DToS(_FIELD->TDATE) + _FIELD->TCHILD + _FIELD->TCODE + _FIELD->TCCI  }");
				exp = "DToS(TDATE)+TCHILD+TCODE+TCCI";
				OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), bBlock, exp, caption);
				// caption, bBlock and exp are reused for each order. TemFileIndex receives their
				// values at call time, so reassigning them afterwards does not alter earlier
				// orders.
				caption = "KEYCODE";
				bBlock = new CodeBlockExpression(() => IndexField("TCHILD") + IndexField("TCODE") + IndexField("TCCI"),
					" { || _FIELD->TCHILD + _FIELD->TCODE + _FIELD->TCCI }");
				exp = "TCHILD+TCODE+TCCI";
				OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), bBlock, exp, caption);
				caption = "CODE";
				bBlock = new CodeBlockExpression(() => IndexField("TCODE"),
					" { || _FIELD->TCODE }");
				exp = "TCODE";
				OrderIndexBuilder.TemFileIndex((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"), bBlock, exp, caption);
			}

			XSharp.RT.Functions.Send(server, "CreateOrder");
			XSharp.RT.Functions.Send(server, "Commit");
			XSharp.RT.Functions.Send(server, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.Send(server, "SetOrder", caption);
		}
		
		/// <summary>
		/// Orders are registered only when ParMode is 1, yet every ParMode selects an order name
		/// built from its number.
		/// </summary>
		public static void CreateNumberedIndex(object oIvServer, byte ParMode)
		{
			string caption = "";
			XSharp.__Usual server = new XSharp.__Usual(oIvServer);
			XSharp.RT.Functions.Send(server, "DeleteOpenIndexFile");
			XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));
			if (ParMode == 1)
			{
				OrderIndexBuilder.BuildNumberOrders((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			}
			XSharp.RT.Functions.Send(server, "CreateOrder");
			XSharp.RT.Functions.Send(server, "Commit");
			XSharp.RT.Functions.Send(server, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			// Single digits get a leading zero: 3 gives "NofOrd03" and 12 gives "NofOrd12". As a
			// byte, ParMode can reach 255, and three digits stay as they are, e.g. 100 gives
			// "NofOrd100".
			if (ParMode <= 9)
			{
				// Str pads the number with leading spaces, and AllTrim removes them before the
				// name is joined.
				caption = "NofOrd0" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ParMode));
			}
			else
			{
				caption = "NofOrd" + XSharp.Core.Functions.AllTrim(XSharp.RT.Functions.Str(ParMode));
			}
			XSharp.RT.Functions.Send(server, "SetOrder", caption);
		}
		
		/// <summary>
		/// Orders come from Parxxx01 only when ParMode is 1, but "ParOrd01" is selected for every
		/// ParMode.
		/// </summary>
		public static void CreateParameterIndex(object oIvServer, byte ParMode)
		{
			XSharp.__Usual server = new XSharp.__Usual(oIvServer);
			XSharp.RT.Functions.Send(server, "DeleteOpenIndexFile");
			XDelAnyFile((string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			XSharp.RT.Functions.IVarPut(oIvServer, "FileDesc", XSharp.RT.Functions.IVarGet(oIvServer, "DatFileName"));
			if (ParMode == 1)
			{
				OrderIndexBuilder.Parxxx01((XUseFile)oIvServer, (string)XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			}
			XSharp.RT.Functions.Send(server, "CreateOrder");
			XSharp.RT.Functions.Send(server, "Commit");
			XSharp.RT.Functions.Send(server, "SetIndex", XSharp.RT.Functions.IVarGet(oIvServer, "CdxFileName"));
			// The order name is fixed and does not depend on ParMode.
			XSharp.RT.Functions.Send(server, "SetOrder", "ParOrd01");
		}

		/// <summary>
		/// Reads the named field of the current record. The key lambdas call it every time a key is
		/// evaluated, so each key reflects whichever record is current at that moment.
		/// </summary>
		private static XSharp.__Usual IndexField(string fieldName)
		{
			return XSharp.RT.Functions.__FieldGet(fieldName);
		}

		/// <summary>
		/// SubStr3 counts from 1. For example, ("ITEMDATE", 7, 4) returns characters 7 through 10.
		/// The cast to string fails for a field that does not hold a string.
		/// </summary>
		private static string IndexFieldPart(string fieldName, uint start, uint length)
		{
			return XSharp.Core.Functions.SubStr3((string)XSharp.RT.Functions.__FieldGet(fieldName), start, length);
		}
	}
}
