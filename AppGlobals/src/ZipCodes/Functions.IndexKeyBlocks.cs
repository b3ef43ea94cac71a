/*
 * Builds index key strings by reading fields of the record the current work area is positioned on
 * with __FieldGet and joining them, so the segment order in each method sets the order of the
 * index built from it. Upper makes text segments sort without regard to case. SubStr cuts fields
 * to fixed prefixes, Str pads numbers to a fixed width, and DToS turns dates into year-month-day
 * text. Each method reads only by field name, so it must run while the table holding those fields
 * is selected.
 */
using XSharp;
using XSharp.RDD.Enums;
using static XSharp.RT.Functions;
using static XSharp.Core.Functions;
#pragma warning disable RT0010

namespace ZipCodes
{
	public static partial class Functions
	{
		private sealed partial class DelegateCache
		{
			/// <summary>
			/// Orders by state, zip and the uppercased leading part of NAME, then FILENUM and TYPE.
			/// The last three ITEMDATE pieces move characters 7-10 ahead of 1-2 and 3-4, so a value
			/// such as 03152024 ends the key as 20240315 and sorts by year first.
			/// </summary>
			internal __Usual StateZipNameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("ZIP")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			/// <summary>
			/// Same layout as StateZipNameKey with COUNTY in place of ZIP, so records group by
			/// state and county instead of by zip.
			/// </summary>
			internal __Usual StateCountyNameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			/// <summary>
			/// CITY and the NAME prefix are uppercased together, but STATE is taken as stored, so
			/// state values that differ in case fall into separate groups.
			/// </summary>
			internal __Usual StateCityNameKey()
			{
				return (__FieldGet("STATE")) + (Upper(__FieldGet("CITY") + SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			/// <summary>
			/// The GEO variants nest one level deeper each time: GEO1, then GEO1 and GEO2, then
			/// GEO1 to GEO3, each placed between COUNTY and the name segment.
			/// </summary>
			internal __Usual StateCountyGeo1NameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (__FieldGet("GEO1")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			internal __Usual StateCountyGeo12NameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (__FieldGet("GEO1")) + (__FieldGet("GEO2")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			internal __Usual StateCountyGeo123NameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (__FieldGet("GEO1")) + (__FieldGet("GEO2")) + (__FieldGet("GEO3")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			/// <summary>
			/// Only the first six characters of GEO3 are used, so records whose GEO3 values share a
			/// six-character prefix are ordered together by name.
			/// </summary>
			internal __Usual StateCountyGeo3PrefixKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (SubStr(__FieldGet("GEO3"), 1, 6)) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			internal __Usual StateCountyGeo3NameKey()
			{
				return (__FieldGet("STATE")) + (__FieldGet("COUNTY")) + (__FieldGet("GEO3")) + (Upper(SubStr(__FieldGet("NAME"), 1, FAR12))) + (__FieldGet("FILENUM")) + (__FieldGet("TYPE")) + (SubStr(__FieldGet("ITEMDATE"), 7, 4)) + (SubStr(__FieldGet("ITEMDATE"), 1, 2)) + (SubStr(__FieldGet("ITEMDATE"), 3, 2));
			}

			/// <summary>
			/// KEY leads and is not uppercased, while LASTNAME, CITY and ADDRESS1 are joined before
			/// Upper, so the whole tail compares case-insensitively.
			/// </summary>
			internal __Usual PersonKeyAddressKey()
			{
				return (__FieldGet("KEY")) + (Upper(__FieldGet("LASTNAME") + __FieldGet("CITY") + __FieldGet("ADDRESS1")));
			}

			/// <summary>
			/// Only the first five characters of ZIP take part, so any longer zip values with the
			/// same five-character prefix sort by ADDRESS1 alone after the name.
			/// </summary>
			internal __Usual PersonKeyZipKey()
			{
				return (__FieldGet("KEY")) + (Upper(__FieldGet("LASTNAME"))) + (SubStr(__FieldGet("ZIP"), 1, 5)) + (Upper(__FieldGet("ADDRESS1")));
			}

			/// <summary>
			/// The key is the uppercased EMAIL1, so addresses that differ only in case land on the
			/// same key.
			/// </summary>
			internal __Usual EmailKey()
			{
				return (Upper(__FieldGet("EMAIL1")));
			}

			/// <summary>
			/// Rebuilds the key from slices of two fields in this order: ADDRESS1 characters 9-30,
			/// ADDRESS2 characters 7-10, 1-2 and 12-13, then ADDRESS1 from 1, 13 and 30. The whole
			/// result is uppercased once, after joining.
			/// </summary>
			internal __Usual AddressKey()
			{
				return (Upper(SubStr(__FieldGet("ADDRESS1"), 9, 22) + SubStr(__FieldGet("ADDRESS2"), 7, 4) + SubStr(__FieldGet("ADDRESS2"), 1, 2) + SubStr(__FieldGet("ADDRESS2"), 12, 2) + SubStr(__FieldGet("ADDRESS1"), 1, 6) + SubStr(__FieldGet("ADDRESS1"), 13, LOG_EDIT) + SubStr(__FieldGet("ADDRESS1"), 30, 4)));
			}

			/// <summary>
			/// DToS puts TDATE first as year-month-day text, so transactions sort chronologically
			/// before child, code and TCCI.
			/// </summary>
			internal __Usual TransactionKey()
			{
				return (DToS(__FieldGet("TDATE"))) + (__FieldGet("TCHILD")) + (__FieldGet("TCODE")) + (__FieldGet("TCCI"));
			}

			/// <summary>
			/// Drops the date from TransactionKey, so all entries for a child and code sit together
			/// whatever their dates.
			/// </summary>
			internal __Usual ChildCodeKey()
			{
				return (__FieldGet("TCHILD")) + (__FieldGet("TCODE")) + (__FieldGet("TCCI"));
			}

			internal __Usual CodeKey()
			{
				return __FieldGet("TCODE");
			}

			/// <summary>
			/// FILENUM and POS follow the uppercased full name, so equal names still get distinct
			/// keys whenever those two values differ.
			/// </summary>
			internal __Usual FullNameKey()
			{
				return (Upper(__FieldGet("FULLNAME"))) + (__FieldGet("FILENUM")) + (__FieldGet("POS"));
			}

			/// <summary>
			/// The result of GetAdcGroup for the zip leads the key, so records first group by that
			/// value and only then by the zip itself.
			/// </summary>
			internal __Usual ZipNameKey()
			{
				return (GetAdcGroup(__FieldGet("ZIP"))) + (__FieldGet("ZIP")) + (Upper(__FieldGet("NAME"))) + (__FieldGet("FILENUM")) + (__FieldGet("POS"));
			}

			internal __Usual StateZipFullNameKey()
			{
				// Unlike StateCityFullNameKey, STATE and ZIP are also uppercased here, each
				// separately before joining.
				return (Upper(__FieldGet("STATE")) + Upper(__FieldGet("ZIP")) + Upper(__FieldGet("NAME"))) + (__FieldGet("FILENUM")) + (__FieldGet("POS"));
			}

			internal __Usual StateCityFullNameKey()
			{
				return (__FieldGet("STATE")) + (Upper(__FieldGet("CITY") + __FieldGet("FULLNAME"))) + (__FieldGet("FILENUM")) + (__FieldGet("POS"));
			}

			internal __Usual FullNamePosKey()
			{
				return (Upper(__FieldGet("FULLNAME"))) + (__FieldGet("FILENUM")) + (__FieldGet("POS"));
			}

			/// <summary>
			/// Str(SANO, 7) right-aligns the number in seven characters, so 42 becomes five spaces
			/// and 42 and sorts before 100, which text order would not give. SSEP is placed before
			/// the first 15 characters of SNAME.
			/// </summary>
			internal __Usual SortNameKey()
			{
				return (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// The plain form drops SSEP and uses the whole SNAME instead of a 15-character prefix.
			/// </summary>
			internal __Usual SortNameNoPosKey()
			{
				return (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// Pairs from here on come as one key using SSEP with a cut SNAME and a plain key using
			/// the full SNAME, with the same leading segments in both.
			/// </summary>
			internal __Usual SortZipNameKey()
			{
				return (__FieldGet("SZIP")) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortZipPlainKey()
			{
				return (__FieldGet("SZIP")) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// Leads with the GetAdcGroup value for SZIP, as ZipNameKey does for ZIP.
			/// </summary>
			internal __Usual SortAdcZipKey()
			{
				return (GetAdcGroup(__FieldGet("SZIP"))) + (__FieldGet("SZIP")) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortAdcZipPlainKey()
			{
				return (GetAdcGroup(__FieldGet("SZIP"))) + (__FieldGet("SZIP")) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateZipKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SZIP")) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateZipPlainKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SZIP")) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCountyKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCountyPlainKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// SCITY, SSEP and the name prefix are uppercased as one string, while SSTATE stays as
			/// stored.
			/// </summary>
			internal __Usual SortStateCityKey()
			{
				return (__FieldGet("SSTATE")) + (Upper(__FieldGet("SCITY") + __FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 15))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCityPlainKey()
			{
				return (__FieldGet("SSTATE")) + (Upper(__FieldGet("SCITY") + __FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// These geo keys cut SNAME to 10 characters instead of 15, and SGEO to a prefix whose
			/// length is set by the named constant.
			/// </summary>
			internal __Usual SortStateCountyGeoKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (SubStr(__FieldGet("SGEO"), 1, PROGRAM_SETUP)) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 10))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCountyGeoPlainKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (SubStr(__FieldGet("SGEO"), 1, PROGRAM_SETUP)) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// Uses a fixed 22-character SGEO prefix.
			/// </summary>
			internal __Usual SortStateCountyGeo22Key()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (SubStr(__FieldGet("SGEO"), 1, 22)) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 10))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCountyGeo22PlainKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (SubStr(__FieldGet("SGEO"), 1, 22)) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			/// <summary>
			/// Uses the whole SGEO value; the plain partner below pairs it with the full uppercased
			/// SNAME.
			/// </summary>
			internal __Usual SortStateCountyGeoFullKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (__FieldGet("SGEO")) + (Upper(__FieldGet("SSEP") + SubStr(__FieldGet("SNAME"), 1, 10))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}

			internal __Usual SortStateCountyGeoFullPlainKey()
			{
				return (__FieldGet("SSTATE")) + (__FieldGet("SCOUNTY")) + (__FieldGet("SGEO")) + (Upper(__FieldGet("SNAME"))) + (Str(__FieldGet("SANO"), 7)) + (__FieldGet("STYPE")) + (DToS(__FieldGet("SDATE")));
			}
		}
	}
}
