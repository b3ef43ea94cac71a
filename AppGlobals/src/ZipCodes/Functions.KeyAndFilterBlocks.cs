/*
 * Supplies the index-key expressions and row filters that the module's functions hand to the
 * runtime as delegates. The DelegateCache methods read fields of the record current in the current
 * work area through __FieldGet and join them into one string key. Each call therefore yields the
 * key for whichever record is current at that moment. Each small filter class keeps one value in a
 * public field, which must be set before its method is used, and compares that value with one
 * column of the array row it receives.
 */
using XSharp;
using XSharp.RT;
using XSharp.RDD;
using XSharp.RDD.Support;
using XSharp.RDD.Enums;
using CoreFunctions = XSharp.Core.Functions;
using RtFunctions = XSharp.RT.Functions;

namespace ZipCodes
{
	public static partial class Functions
	{
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// Separated-name keys uppercase SSEP joined with only the first 15 characters of
			/// SNAME, while the plain name keys uppercase the whole of SNAME. Uppercasing makes
			/// name order ignore case. Both kinds then add SANO as right-aligned 7-wide text,
			/// STYPE, and SDATE as DToS text, so numbers and dates sort in order as strings.
			/// </summary>
			internal __Usual StateCountyTractSeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + RtFunctions.__FieldGet("SCOUNTY") + RtFunctions.__FieldGet("STRACT") + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// Same fields and order as the separated variant, but with the full SNAME and no SSEP.
			/// </summary>
			internal __Usual StateCountyTractNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + RtFunctions.__FieldGet("SCOUNTY") + RtFunctions.__FieldGet("STRACT") + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual StateCountyTractBlockSeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + RtFunctions.__FieldGet("SCOUNTY") + RtFunctions.__FieldGet("STRACT") + RtFunctions.__FieldGet("SBLOCK") + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual StateCountyTractBlockNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + RtFunctions.__FieldGet("SCOUNTY") + RtFunctions.__FieldGet("STRACT") + RtFunctions.__FieldGet("SBLOCK") + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// The U4 variants lead with SU4 in place of the state, county and tract prefix.
			/// </summary>
			internal __Usual U4SeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SU4") + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual U4NameKey()
			{
				return RtFunctions.__FieldGet("SU4") + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// SCONG is padded to two characters so districts sort numerically as text; 7 becomes "
			/// 7" and comes before "12".
			/// </summary>
			internal __Usual StateCongressSeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SCONG"), 2) + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual StateCongressNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SCONG"), 2) + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// SSENATE is padded to two characters, in the same way as SCONG.
			/// </summary>
			internal __Usual StateSenateSeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SSENATE"), 2) + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual StateSenateNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SSENATE"), 2) + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// SHOUSE needs three characters; 5 becomes "  5" and sorts before " 40".
			/// </summary>
			internal __Usual StateHouseSeparatedNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SHOUSE"), 3) + (__Usual)CoreFunctions.Upper((string)(RtFunctions.__FieldGet("SSEP") + (__Usual)RtFunctions.SubStr(RtFunctions.__FieldGet("SNAME"), 1, 15))) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			internal __Usual StateHouseNameKey()
			{
				return RtFunctions.__FieldGet("SSTATE") + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SHOUSE"), 3) + (__Usual)CoreFunctions.Upper((string)RtFunctions.__FieldGet("SNAME")) + (__Usual)RtFunctions.Str(RtFunctions.__FieldGet("SANO"), 7) + RtFunctions.__FieldGet("STYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("SDATE"));
			}

			/// <summary>
			/// Orders by TDATE as YYYYMMDD text first, then by the uppercased description.
			/// </summary>
			internal __Usual TransactionDateDescriptionKey()
			{
				return RtFunctions.DToS((__Date)RtFunctions.__FieldGet("TDATE")) + CoreFunctions.Upper((string)RtFunctions.__FieldGet("TDESC"));
			}

			/// <summary>
			/// Returns the raw date value rather than text, so this key is a date and not a string.
			/// </summary>
			internal __Usual TransactionDate()
			{
				return RtFunctions.__FieldGet("TDATE");
			}

			/// <summary>
			/// TTRANS is turned into right-aligned 7-wide text, so transaction numbers sort
			/// numerically as strings.
			/// </summary>
			internal __Usual TransactionNumberText()
			{
				return RtFunctions.Str(RtFunctions.__FieldGet("TTRANS"), 7);
			}

			/// <summary>
			/// Groups by type, category, TCCI and TRDTYPE, then orders by date within each group.
			/// </summary>
			internal __Usual TransactionTypeKey()
			{
				return RtFunctions.__FieldGet("TTYPE") + RtFunctions.__FieldGet("TCAT") + RtFunctions.__FieldGet("TCCI") + RtFunctions.__FieldGet("TRDTYPE") + (__Usual)RtFunctions.DToS((__Date)RtFunctions.__FieldGet("TDATE"));
			}

			/// <summary>
			/// Tests element 0 of the row against "CRRT" with the runtime's non-exact = comparison,
			/// unlike the == checks used by most filters below.
			/// </summary>
			internal __Usual IsCrrtRecord(__Usual x)
			{
				return __Usual.__InexactEquals(((IIndexer)x)[0], "CRRT");
			}
		}

		/// <summary>
		/// The county is held as a usual, so the == compares usual with usual and the value may be
		/// of any type.
		/// </summary>
		private sealed class CountyArgs
		{
			public __Usual cCounty;
			internal __Usual MatchesCounty(__Usual y)
			{
				return ((IIndexer)y)[0] == this.cCounty;
			}
		}

		private sealed class PgyrFilter
		{
			public string Pgyr;
			/// <summary>
			/// Uses the same non-exact comparison as IsCrrtRecord, on element 0.
			/// </summary>
			internal __Usual MatchesPgyr(__Usual x)
			{
				return __Usual.__InexactEquals(((IIndexer)x)[0], this.Pgyr);
			}
		}

		private sealed class ReportCategoryFilter
		{
			public string ReportCategory;
			internal __Usual MatchesReportCategory(__Usual x)
			{
				return __Usual.__InexactEquals(((IIndexer)x)[0], this.ReportCategory);
			}
		}

		private sealed class DeletedRecordFilter
		{
			public XUseFile oIvServer;
			/// <summary>
			/// True when the current record of oIvServer is not flagged as deleted. oIvServer must
			/// be assigned before the filter runs.
			/// </summary>
			internal __Usual IsNotDeleted()
			{
				return !oIvServer.Deleted;
			}
		}

		private sealed class CodeFilter
		{
			public string cCode;
			internal __Usual MatchesCode(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cCode;
			}
		}

		/// <summary>
		/// Both methods run the identical test on element 0, so either one can be handed out as the
		/// filter.
		/// </summary>
		private sealed class CodeMatchFilter
		{
			public string cCode;
			internal __Usual MatchesCode(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cCode;
			}
			internal __Usual MatchesCodeValue(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cCode;
			}
		}

		private sealed class SubTypeFilter
		{
			public string cSType;
			internal __Usual MatchesSubType(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cSType;
			}
		}

		private sealed class OfficeFilter
		{
			public string cOffice;
			internal __Usual MatchesOffice(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cOffice;
			}
		}

		private sealed class CommitteeTypeColumnOneFilter
		{
			public string cCmteType;
			/// <summary>
			/// Compares element 1 of the row, while the next class makes the same test on element
			/// 0.
			/// </summary>
			internal __Usual MatchesCommitteeTypeColumnOne(__Usual x)
			{
				return ((IIndexer)x)[1] == (__Usual)this.cCmteType;
			}
		}

		private sealed class CommitteeTypeColumnZeroFilter
		{
			public string cCmteType;
			internal __Usual MatchesCommitteeTypeColumnZero(__Usual x)
			{
				return ((IIndexer)x)[0] == (__Usual)this.cCmteType;
			}
		}

		private sealed class FileContext
		{
			public string cFile;
			internal __Usual MatchesFileName(__Usual x)
			{
				// Appends DATFILE_EXT to cFile before comparing, so cFile holds a name without
				// that extension.
				return __Usual.__InexactEquals(((IIndexer)x)[0], this.cFile + DATFILE_EXT);
			}
		}

		private sealed class FieldLookup
		{
			public string cField;
			internal __Usual MatchesFieldName(__Usual x)
			{
				// Trims both sides before a case-sensitive string compare, so padding does not
				// matter: "NAME  " equals " NAME", but "name" does not.
				return (CoreFunctions.AllTrim((string)((IIndexer)x)[0]) == CoreFunctions.AllTrim(this.cField));
			}
		}
	}
}
