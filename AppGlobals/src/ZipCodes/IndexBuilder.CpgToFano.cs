/*
 * Builds the index orders for several tables reached through an XUseFile, one method per table.
 * Each method puts all its orders into the compound file named by CdxFileName. Every order is made
 * the same way: a key block and matching key text, an XOrderSpec holding name, file, key and
 * block, a FOR condition given as both text and block, descriptions, then a call to OrderListAdd
 * on the server passed in. The blocks sit in static CallSiteCache slots, which are built on the
 * first call and reused after that. The keys read fields through _FIELD->, so oIvServer must
 * already be open on the table those fields belong to.
 */
using System;
using XSharp;

namespace ZipCodes
{
	internal static partial class IndexBuilder
	{
		/// <summary>
		/// Adds five orders to one table. The first is over FTYPE for every live record. Then come
		/// a code order and an upper-cased description order limited to FTYPE 'C', and the same
		/// pair limited to FTYPE 'P'. This lets one table serve as two lists that are searched
		/// separately.
		/// </summary>
		internal static void CreateCategoryPaymentOrders(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oOrder;
			Codeblock oCB;								// Compiled code block
			string cKey;								// Index key expression
			cKey = "";
			// The block and cKey describe one key, the first as runnable code and the second as
			// text. Keep them identical when changing either, or the stored expression and the
			// values used to build the order will disagree. The ?? assignment builds the cached
			// block only the first time this line runs.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite084 ?? (CallSiteCache.CallSite084 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeField)),
				"  { || _FIELD->FTYPE }");
			cKey = "FTYPE";

			// Arguments are positional: order name, file, key text, key block. The array holds
			// __Usual values, so putting them in the wrong order is not caught at compile time.
			oOrder = new XOrderSpec(new __Usual[] {
				"Type",									// Order name
				CdxFileName,							// .CDX file name
				cKey,									// Key expression
				oCB										// Compiled code block
			});
			// Records marked deleted are kept out of this order. This text and the ForBlock below
			// state the same test, so change both together.
			oOrder.ForCond = "! DELETED()";				// [x]Harbour expression
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite085 ?? (CallSiteCache.CallSite085 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.NotDeletedRowK)),
				" { || ! DELETED() }");
			// Every order in this method names the same CdxFileName, so all five become tags of
			// one compound file.
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Type";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite086 ?? (CallSiteCache.CallSite086 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CodeFieldQ)),
				"  { || _FIELD->FCODE }");
			cKey = "FCODE";
			// CatCode and PGYRCode both use FCODE as the key. Their FTYPE conditions keep 'C' and
			// 'P' records apart, so one code value can exist under each type without the two
			// orders mixing.
			oOrder = new XOrderSpec(new __Usual[] { "CatCode", CdxFileName, cKey, oCB });
			oOrder.ForCond = "FTYPE == 'C'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite087 ?? (CallSiteCache.CallSite087 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeCActiveAgain)),
				" { || _FIELD->FTYPE == 'C'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "CatCode";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite088 ?? (CallSiteCache.CallSite088 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDescriptionQ)),
				"  { || Upper(_FIELD->FDESC) }");
			// Upper makes the description order ignore case: 'apple' and 'Apple' get the same key.
			// A seek on this order must upper-case its search text to match.
			cKey = "UPPER(FDESC)";
			oOrder = new XOrderSpec(new __Usual[] { "CatDesc", CdxFileName, cKey, oCB });
			oOrder.ForCond = "FTYPE == 'C'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite089 ?? (CallSiteCache.CallSite089 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeCActiveRowB)),
				" { || _FIELD->FTYPE == 'C'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "CatDesc";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite090 ?? (CallSiteCache.CallSite090 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CodeFieldR)),
				"  { || _FIELD->FCODE }");
			cKey = "FCODE";
			// Same key as CatCode, but the FOR condition below admits only FTYPE 'P' records.
			oOrder = new XOrderSpec(new __Usual[] { "PGYRCode", CdxFileName, cKey, oCB });
			oOrder.ForCond = "FTYPE == 'P'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite091 ?? (CallSiteCache.CallSite091 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypePActive)),
				" { || _FIELD->FTYPE == 'P'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "PGYRCode";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite092 ?? (CallSiteCache.CallSite092 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDescriptionR)),
				"  { || Upper(_FIELD->FDESC) }");
			cKey = "UPPER(FDESC)";
			// The 'P' counterpart of CatDesc, again keyed on the upper-cased description.
			oOrder = new XOrderSpec(new __Usual[] { "PGYRDesc", CdxFileName, cKey, oCB });
			oOrder.ForCond = "FTYPE == 'P'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite093 ?? (CallSiteCache.CallSite093 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypePActiveRow)),
				" { || _FIELD->FTYPE == 'P'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "PGYRDesc";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
		}

		/// <summary>
		/// Adds four description orders, each on Upper(FDESC) and each limited to one FTYPE value:
		/// 'C', 'E', 'W' or 'V'. A record whose FTYPE is none of these four appears in none of
		/// these orders.
		/// </summary>
		internal static void IVDESC(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oOrder;
			Codeblock oCB;								// Compiled code block
			string cKey;								// Index key expression
			cKey = "";
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite094 ?? (CallSiteCache.CallSite094 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDescriptionS)),
				" { || Upper(_FIELD->FDESC) }");
			cKey = "Upper(FDESC)";

			// The order name is the short tag "CONT", and OrderDesc below holds the longer label.
			oOrder = new XOrderSpec(new __Usual[] {
				"CONT",									// Order name
				CdxFileName,							// .CDX file name
				cKey,									// Key expression
				oCB										// Compiled code block
			});
			oOrder.ForCond = " FTYPE == 'C'  .AND. ! DELETED()";	// [x]Harbour expression
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite095 ?? (CallSiteCache.CallSite095 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeCActiveThird)),
				" { || _FIELD->FTYPE == 'C'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Contributions";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite096 ?? (CallSiteCache.CallSite096 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDescriptionT)),
				" { || Upper(_FIELD->FDESC) }");
			cKey = "Upper(FDESC)";
			// Same key as CONT. Only the FTYPE letter in the FOR condition differs, so each order
			// lists only its own record type.
			oOrder = new XOrderSpec(new __Usual[] { "EXP", CdxFileName, cKey, oCB });
			oOrder.ForCond = " FTYPE == 'E'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite097 ?? (CallSiteCache.CallSite097 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeEActive2)),
				" { || _FIELD->FTYPE == 'E'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Expenditures";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite098 ?? (CallSiteCache.CallSite098 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeEDescription)),
				" { || Upper(_FIELD->FDESC) }");
			cKey = "Upper(FDESC)";
			// Same description key, limited to FTYPE 'W'.
			oOrder = new XOrderSpec(new __Usual[] { "WORK", CdxFileName, cKey, oCB });
			oOrder.ForCond = " FTYPE == 'W'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite099 ?? (CallSiteCache.CallSite099 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeWActive2)),
				" { || _FIELD->FTYPE == 'W'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Workers";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite100 ?? (CallSiteCache.CallSite100 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeWDescription)),
				" { || Upper(_FIELD->FDESC) }");
			cKey = "Upper(FDESC)";
			// Same description key, limited to FTYPE 'V'.
			oOrder = new XOrderSpec(new __Usual[] { "VOTR", CdxFileName, cKey, oCB });
			oOrder.ForCond = " FTYPE == 'V'  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite101 ?? (CallSiteCache.CallSite101 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeVActive2)),
				" { || _FIELD->FTYPE == 'V'  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Contacts";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
		}

		/// <summary>
		/// Adds a single order over all live records, keyed on the file number and then the
		/// upper-cased document description.
		/// </summary>
		internal static void CreateDocumentOrders(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oOrder;
			Codeblock oCB;								// Compiled code block
			string cKey;								// Index key expression
			cKey = "";
			// Str pads the number on the left to seven characters, so comparing strings keeps
			// numeric order. For example, 42 becomes five spaces plus "42" and sorts ahead of 123,
			// which is four spaces plus "123". Numbers wider than seven characters do not fit this
			// width. Within one FANO, descriptions sort without regard to case.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite102 ?? (CallSiteCache.CallSite102 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.AnoDescKey)),
				"  { || Str(_FIELD->FANO, 7) + Upper(_FIELD->FDESC) }");
			cKey = "STR(FANO,7)+UPPER(FDESC)";

			oOrder = new XOrderSpec(new __Usual[] {
				"FILE",									// Order name
				CdxFileName,							// .CDX file name
				cKey,									// Key expression
				oCB										// Compiled code block
			});
			oOrder.ForCond = "! DELETED()";				// [x]Harbour expression
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite103 ?? (CallSiteCache.CallSite103 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.AnoDescActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "File Number, Document Name";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
		}

		/// <summary>
		/// Adds nine orders to one table, all keyed on combinations of fields starting with O. Six
		/// of them take every live record. The other three also require a non-empty OTRANS3, a
		/// nonzero OBACKREF or a nonzero OBATCH.
		/// </summary>
		internal static void IVEOPN(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oOrder;
			Codeblock oCB;								// Compiled code block
			string cKey;								// Index key expression
			cKey = "";
			// DToS gives the date as eight digits in year, month, day order, so string order
			// matches date order. Within one file number, entries therefore come out oldest first.
			// A blank date becomes spaces and sorts before any real date.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite104 ?? (CallSiteCache.CallSite104 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderDateKey)),
				"  { || Str( _FIELD->OANO, 7 ) + DToS(_FIELD->ODATE)  }");
			cKey = "STR(OANO,7)+DTOS(ODATE)";

			oOrder = new XOrderSpec(new __Usual[] {
				"FILE",									// Order name
				CdxFileName,							// .CDX file name
				cKey,									// Key expression
				oCB										// Compiled code block
			});
			oOrder.ForCond = "! DELETED()";				// [x]Harbour expression
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite105 ?? (CallSiteCache.CallSite105 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderDateActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "File Number, Date";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Joining the parts works as a multi-level sort only because each part has a fixed
			// width. OCODE and OCHILD are character values stored at their field length, the date
			// is always eight characters and the transaction number seven. Records sort by code,
			// then date, then transaction, then child.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite106 ?? (CallSiteCache.CallSite106 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderTransChildKey)),
				"  { || _FIELD->OCODE + DToS(_FIELD->ODATE) + Str(_FIELD->OTRANS,7) + _FIELD->OCHILD }");
			cKey = "OCODE+DTOS(ODATE)+STR(OTRANS,7)+OCHILD";
			oOrder = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cKey, oCB });
			oOrder.ForCond = "! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite107 ?? (CallSiteCache.CallSite107 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderTransChildActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Code, Date";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Same parts as the CODE order with the date moved first. This groups entries by day
			// across all codes, with code, transaction and child breaking ties.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite108 ?? (CallSiteCache.CallSite108 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DateCodeTransChildKey)),
				"  { || DToS(_FIELD->ODATE) + _FIELD->OCODE + Str(_FIELD->OTRANS,7) + _FIELD->OCHILD  }");
			cKey = "DTOS(ODATE)+OCODE+STR(OTRANS,7)+OCHILD";
			oOrder = new XOrderSpec(new __Usual[] { "DATE", CdxFileName, cKey, oCB });
			oOrder.ForCond = "! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite109 ?? (CallSiteCache.CallSite109 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DateCodeTransChildActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Date";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Orders by the seven-wide transaction number, then by child, which sorts entries of
			// one transaction together.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite110 ?? (CallSiteCache.CallSite110 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TransChildKey)),
				"  { || Str(_FIELD->OTRANS,7) + _FIELD->OCHILD  }");
			cKey = "STR(OTRANS,7)+OCHILD";
			oOrder = new XOrderSpec(new __Usual[] { "TRANS", CdxFileName, cKey, oCB });
			oOrder.ForCond = "! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite111 ?? (CallSiteCache.CallSite111 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TransChildActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Transaction Number";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// OTRANS2 and OTRANS3 follow the padded transaction number. The FOR condition below
			// admits only records with a non-empty OTRANS3, so records where it is blank cannot be
			// found through this order.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite112 ?? (CallSiteCache.CallSite112 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TransTrailKey)),
				"  { || Str(_FIELD->OTRANS,7) + _FIELD->OTRANS2 + _FIELD->OTRANS3  }");
			cKey = "STR(OTRANS,7)+OTRANS2+OTRANS3";
			oOrder = new XOrderSpec(new __Usual[] { "TRANS3", CdxFileName, cKey, oCB });
			oOrder.ForCond = "(!EMPTY(OTRANS3))  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite113 ?? (CallSiteCache.CallSite113 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.Trans3Filled)),
				" { || (!Empty(_FIELD->OTRANS3))  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Transaction 3";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Keyed on OCR followed by the seven-wide check number. Within one OCR value, checks
			// sort in numeric order.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite114 ?? (CallSiteCache.CallSite114 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CrCheckKey)),
				"  { || _FIELD->OCR + Str(_FIELD->OCHECK,7)  }");
			cKey = "OCR+STR(OCHECK,7)";
			oOrder = new XOrderSpec(new __Usual[] { "CHECK", CdxFileName, cKey, oCB });
			oOrder.ForCond = "! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite115 ?? (CallSiteCache.CallSite115 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.CrCheckActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Account, Check Number";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Type first, then date, so each OTYPE value forms a block that is in date order
			// inside.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite116 ?? (CallSiteCache.CallSite116 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeDateKey)),
				"  { || _FIELD->OTYPE + DToS(_FIELD->ODATE)  }");
			cKey = "OTYPE+DTOS(ODATE)";
			oOrder = new XOrderSpec(new __Usual[] { "TYPE", CdxFileName, cKey, oCB });
			oOrder.ForCond = "! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite117 ?? (CallSiteCache.CallSite117 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeDateActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Type, Date";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Records with OBACKREF equal to zero are left out. The order holds only records that
			// carry a back-reference, and a seek for 0 finds nothing.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite118 ?? (CallSiteCache.CallSite118 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.BackRefKey)),
				"  { || _FIELD->OBACKREF  }");
			cKey = "OBACKREF";
			oOrder = new XOrderSpec(new __Usual[] { "BACKREF", CdxFileName, cKey, oCB });
			oOrder.ForCond = "OBACKREF != 0  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite119 ?? (CallSiteCache.CallSite119 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.BackRefLinked)),
				" { || _FIELD->OBACKREF != 0  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Back-Reference Number";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });

			// Same rule as BACKREF: a zero OBATCH keeps the record out of this order.
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite120 ?? (CallSiteCache.CallSite120 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.BatchKey)),
				"  { || _FIELD->OBATCH  }");
			cKey = "OBATCH";
			oOrder = new XOrderSpec(new __Usual[] { "BATCH", CdxFileName, cKey, oCB });
			oOrder.ForCond = "OBATCH != 0  .AND. ! DELETED()";
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite121 ?? (CallSiteCache.CallSite121 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.BatchLinked)),
				" { || _FIELD->OBATCH != 0  .AND. ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "Batch Number";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
		}

		/// <summary>
		/// Adds one order on FANO alone, over all live records. The key is the raw numeric field
		/// without Str, because nothing is joined to it.
		/// </summary>
		internal static void IVFANO(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oOrder;
			Codeblock oCB;								// Compiled code block
			string cKey;								// Index key expression
			cKey = "";
			oCB = new CodeBlockExpression(
				CallSiteCache.CallSite122 ?? (CallSiteCache.CallSite122 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.AnoKey)),
				"  { || _FIELD->FANO  }");
			cKey = "FANO";

			oOrder = new XOrderSpec(new __Usual[] {
				"FILE",									// Order name
				CdxFileName,							// .CDX file name
				cKey,									// Key expression
				oCB										// Compiled code block
			});
			oOrder.ForCond = "! DELETED()";				// [x]Harbour expression
			oOrder.ForBlock = new CodeBlockExpression(
				CallSiteCache.CallSite123 ?? (CallSiteCache.CallSite123 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.AnoActive)),
				" { || ! DELETED() }");
			oOrder.FileDesc = CdxFileName;
			oOrder.OrderDesc = "File Number";
			oIvServer.OrderListAdd(new __Usual[] { oOrder });
		}
	}
}
