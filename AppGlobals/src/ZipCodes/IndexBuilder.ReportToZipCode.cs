/*
 * Registers named index orders on an open data server, with one method per table layout. Each
 * order follows the same steps: the key is given both as text and as a compiled codeblock, an
 * optional FOR filter is given the same way, and the spec is then handed to OrderListAdd along
 * with the caller's CDX file name. Every codeblock comes from a static CallSiteCache slot that is
 * filled on first use through ??, so later calls reuse the same cache object. The caller must pass
 * a server whose table has the fields that the chosen method names, because the methods check
 * nothing themselves.
 */
using System;
using XSharp;

namespace ZipCodes
{
	internal static partial class IndexBuilder
	{
		// Methods
		internal static void CreateReportOrders(XUseFile oIvServer, string CdxFileName)
		{
			// Splits the rows by FTIP. CODE and DESC hold only rows whose FTIP is not 'C', and
			// COMBO holds only 'C' rows with FCNT above zero. A 'C' row with an FCNT of zero or
			// less therefore appears in none of the three orders.
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			// This codeblock and the text in cIndxOrder are passed together as one key, so they
			// must describe the same expression. Upper makes the order ignore case, which means a
			// seek on CODE needs an uppercased value.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite302 ?? (CallSiteCache.CallSite302 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperCode)), "  { || Upper(_FIELD->FCODE) }");
			cIndxOrder = "Upper(FCODE)";
			// The array is positional: tag name, CDX file name, key text, then key block.
			oIdxSpec = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cIndxOrder, cBlockLocal });
			// The ForCond text and the ForBlock must express the same filter. Here both drop
			// deleted rows and rows whose FTIP is 'C'.
			oIdxSpec.ForCond = "FTIP<>'C' .AND. !DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite303 ?? (CallSiteCache.CallSite303 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.ReportCodeActive)), " { || _FIELD->FTIP <> 'C'  .AND. ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Code";
			// OrderListAdd receives the spec wrapped in a one-element __Usual array.
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite304 ?? (CallSiteCache.CallSite304 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDesc)), "  { || Upper(_FIELD->FDESC) }");
			cIndxOrder = "Upper(FDESC)";
			// A new XOrderSpec is built for each order, so the previous order's ForCond and
			// descriptions are not reused.
			oIdxSpec = new XOrderSpec(new __Usual[] { "DESC", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "FTIP<>'C' .AND. !DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite305 ?? (CallSiteCache.CallSite305 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.ReportDescActive)), " { || _FIELD->FTIP <> 'C'  .AND. ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Description";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// COMBO is keyed on the FCNT value itself rather than on a string. Its rows therefore
			// sort by count, not by code or description.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite306 ?? (CallSiteCache.CallSite306 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.Count)), "  { || _FIELD->FCNT }");
			cIndxOrder = "FCNT";
			oIdxSpec = new XOrderSpec(new __Usual[] { "COMBO", CdxFileName, cIndxOrder, cBlockLocal });
			// FCNT>0 leaves out rows whose count is zero or negative, even when FTIP is 'C'.
			oIdxSpec.ForCond = "FTIP='C' .AND. FCNT>0 .AND. !DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite307 ?? (CallSiteCache.CallSite307 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.ReportComboActive)), " { || _FIELD->FTIP == 'C' .AND. _FIELD->FCNT > 0  .AND. ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Combination";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}

		/// <summary>
		/// This is the only method here that sets no ForCond or ForBlock. As a result, deleted rows
		/// stay in the RepNum order.
		/// </summary>
		internal static void IVRPTPAR(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite308 ?? (CallSiteCache.CallSite308 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.RepNum)), " { || _FIELD->FREPNUM }");
			cIndxOrder = "FREPNUM";
			oIdxSpec = new XOrderSpec(new __Usual[] { "RepNum", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Report Number";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}

		/// <summary>
		/// Both keys start with FTYPE, so rows are grouped by type. Within a type, CODE sorts by
		/// the stored FCODE and DESC sorts by the uppercased FDESC. FTYPE itself is not uppercased,
		/// so type values that differ only in case form separate groups.
		/// </summary>
		internal static void IVTypeCodeDesc(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			// FTYPE+FCODE is plain string concatenation, so each part keeps its stored width. A
			// seek on this order needs the type and code joined the same way.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite309 ?? (CallSiteCache.CallSite309 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeCodeKey2)), "  { || _FIELD->FTYPE+_FIELD->FCODE }");
			cIndxOrder = "FTYPE+FCODE";
			oIdxSpec = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite310 ?? (CallSiteCache.CallSite310 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord19)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Code";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite311 ?? (CallSiteCache.CallSite311 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.TypeDescKey)), "  { || _FIELD->FTYPE+Upper(_FIELD->FDESC) }");
			cIndxOrder = "FTYPE+UPPER(FDESC)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "DESC", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite312 ?? (CallSiteCache.CallSite312 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord20)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Desc";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}

		/// <summary>
		/// Builds four orders over OANO, ODATE, OCODE and OCOUNTY, and each one drops deleted rows.
		/// Compound keys are built by joining fixed-width pieces. Str(OANO,7) right-aligns the
		/// number in seven characters, and DToS yields eight digits with the year first. Because of
		/// this, string order matches number order and then date order.
		/// </summary>
		internal static void CreateVoucherOpenOrders(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			// Worked example: OANO 42 becomes five spaces followed by "42", which sorts before "
			// 1000". Without the padding, "42" would sort after "1000" as a string. The eight DToS
			// digits follow, so rows with the same number are ordered by date.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite313 ?? (CallSiteCache.CallSite313 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderNumberDateKey2)), "  { || Str( _FIELD->OANO, 7 ) + DToS(_FIELD->ODATE)  }");
			cIndxOrder = "STR(OANO,7)+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "FILE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite314 ?? (CallSiteCache.CallSite314 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord21)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "File Number, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// OCODE comes first, so rows sort by code and then by date within each code.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite315 ?? (CallSiteCache.CallSite315 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderCodeDateKey2)), "  { || _FIELD->OCODE + DToS(_FIELD->ODATE)  }");
			cIndxOrder = "OCODE+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite316 ?? (CallSiteCache.CallSite316 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord22)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Code, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// County leads, then file number, then date. The padded Str keeps file numbers in
			// numeric order inside each county.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite317 ?? (CallSiteCache.CallSite317 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderCountyKey2)), "  { || _FIELD->OCOUNTY + Str( _FIELD->OANO, 7 ) + DToS(_FIELD->ODATE)  }");
			cIndxOrder = "OCOUNTY+STR(OANO,7)+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "COUNTY", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite318 ?? (CallSiteCache.CallSite318 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord23)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "County, File Number, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// The DATE order reverses the FILE order: date first, then the padded file number.
			// Rows on one day therefore come out by number.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite319 ?? (CallSiteCache.CallSite319 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DateOrderNumKey)), "  { || DToS(_FIELD->ODATE) + Str( _FIELD->OANO, 7 ) }");
			cIndxOrder = "DTOS(ODATE)+STR(OANO,7)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "DATE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite320 ?? (CallSiteCache.CallSite320 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord24)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Date, File Number";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}

		/// <summary>
		/// Builds the same four tag names, keys and filters as CreateVoucherOpenOrders, and uses
		/// its own cache slots for the codeblocks. A change to one key layout may need the same
		/// change in the other method if the two tables are meant to stay alike.
		/// </summary>
		internal static void CreateWorkOpenOrders(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite321 ?? (CallSiteCache.CallSite321 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderNumDateKey3)), "  { || Str(_FIELD->OANO, 7) + DToS(_FIELD->ODATE)  }");
			cIndxOrder = "STR(OANO,7)+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "FILE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite322 ?? (CallSiteCache.CallSite322 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord25)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "File Number, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite323 ?? (CallSiteCache.CallSite323 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderCodeDateKey3)), "  { || _FIELD->OCODE + DToS(_FIELD->ODATE)  }");
			cIndxOrder = "OCODE+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite324 ?? (CallSiteCache.CallSite324 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord26)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Code, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite325 ?? (CallSiteCache.CallSite325 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.OrderCountyKey3)), "  { || _FIELD->OCOUNTY + Str(_FIELD->OANO,7) + DToS(_FIELD->ODATE)  }");
			// The text spells Str in mixed case. xBase function names ignore case, so this is the
			// same key as STR(OANO,7)+DTOS(ODATE) with OCOUNTY in front.
			cIndxOrder = "OCOUNTY+Str(OANO,7)+DTOS(ODATE)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "COUNTY", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite326 ?? (CallSiteCache.CallSite326 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord27)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "County, File Number, Date";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// Same date-first key as the DATE order built for the voucher table.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite327 ?? (CallSiteCache.CallSite327 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.DateOrderNumKey2)), "  { || DToS(_FIELD->ODATE) + Str(_FIELD->OANO,7) }");
			cIndxOrder = "DTOS(ODATE)+STR(OANO,7)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "DATE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite328 ?? (CallSiteCache.CallSite328 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord28)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Date, File Number";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}

		/// <summary>
		/// Unlike CreateReportOrders, the CODE order here keys on the raw FCODE without Upper.
		/// Seeks on it therefore have to match the stored case.
		/// </summary>
		internal static void IVZipCode(XUseFile oIvServer, string CdxFileName)
		{
			XOrderSpec oIdxSpec = null;
			XSharp.Codeblock cBlockLocal = null;
			string cIndxOrder = "";
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite329 ?? (CallSiteCache.CallSite329 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.Code)), "  { || _FIELD->FCODE }");
			cIndxOrder = "FCODE";
			oIdxSpec = new XOrderSpec(new __Usual[] { "CODE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite330 ?? (CallSiteCache.CallSite330 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord29)), " { || ! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Code";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// DESC is uppercased, so lookups by description ignore case.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite331 ?? (CallSiteCache.CallSite331 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.UpperDesc2)), "  { || Upper(_FIELD->FDESC) }");
			cIndxOrder = "Upper(FDESC)";
			oIdxSpec = new XOrderSpec(new __Usual[] { "DESC", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite332 ?? (CallSiteCache.CallSite332 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord30)), " { ||! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "Description";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
			// The STATE key joins FSTATE, the uppercased FDESC and FCODE. Rows sort by state and
			// then by description, and the trailing FCODE orders rows that share both.
			cBlockLocal = new CodeBlockExpression(CallSiteCache.CallSite333 ?? (CallSiteCache.CallSite333 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.StateDescCodeKey)), "  { || _FIELD->FSTATE + Upper(_FIELD->FDESC) + _FIELD->FCODE }");
			cIndxOrder = "FSTATE+UPPER(FDESC)+FCODE";
			oIdxSpec = new XOrderSpec(new __Usual[] { "STATE", CdxFileName, cIndxOrder, cBlockLocal });
			oIdxSpec.ForCond = "! DELETED()";
			// This filter matches ForCond only in dropping deleted rows. A new filter condition
			// has to be added to both the text and the block.
			oIdxSpec.ForBlock = new CodeBlockExpression(CallSiteCache.CallSite334 ?? (CallSiteCache.CallSite334 = new CodeBlockCache<__Usual>(CallSiteCache.Instance.IsLiveRecord31)), " { ||! DELETED() }");
			oIdxSpec.FileDesc = CdxFileName;
			oIdxSpec.OrderDesc = "State";
			oIvServer.OrderListAdd(new __Usual[] { oIdxSpec });
		}
	}
}
