/*
 * Builds and returns a table that describes the columns of a record, one entry per column giving
 * name, type, width and decimal count. RPVStructure fills a literal jagged array of descriptors,
 * wraps each row in its own __Array and appends it to a result array, so the result keeps the
 * order of the literal. Every descriptor in the table is a character column with zero decimals;
 * only the names and widths vary. The method reads no instance state and ignores its arguments, so
 * each call yields a freshly built array with the same content. Warning 1591, which flags public
 * members without XML documentation comments, is switched off for the file.
 */
#pragma warning disable 1591

using XSharp;
using XSharp.RDD;

using System.Windows.Forms;

using static XSharp.RT.Functions;

partial class VoterFileImport : MergeImport {

/// <summary>
/// The Clipper calling convention lets callers pass any number of untyped arguments, which arrive
/// in args. The empty name list declares no named parameters. The body never reads args, so
/// whatever is passed has no effect on the result.
/// </summary>
[XSharp.Internal.ClipperCallingConvention( new string[] { } )]
public virtual __Usual RPVStructure( params __Usual[] args ) {

        // A starts empty and receives one sub-array per descriptor row below. It is the value
        // returned, so an empty fields table would yield an empty array rather than null.
        __Array A = new __Array();
        // Each row follows the xBase structure order of name, type, length and decimals. Type "C"
        // marks a character column and the length is the number of characters it holds, so REG_NUM
        // holds up to 9 characters and EMAIL1 up to 50. Most names are padded with trailing spaces
        // out to ten characters, the xBase field-name maximum. Rows are positional, so inserting
        // or removing one shifts the index of every later descriptor for any code that reads this
        // array by position.
        __Usual[][] fields = new __Usual[][] {
								new __Usual[] {"REG_NUM   ", "C",   9,   0},
								new __Usual[] {"LNAME     ", "C",  20,   0},
								new __Usual[] {"FNAME     ", "C",  20,   0},
								new __Usual[] {"MNAME     ", "C",  18,   0},
								new __Usual[] {"NAMESUF   ", "C",   7,   0},
								new __Usual[] {"GENDER    ", "C",   1,   0},
								new __Usual[] {"DOB       ", "C",  10,   0},
								new __Usual[] {"HOUSENUM  ", "C",   6,   0},
								new __Usual[] {"HSE_NM_SUF", "C",   4,   0},
								new __Usual[] {"ST_PREDIR ", "C",   2,   0},
								new __Usual[] {"ST_NAME   ", "C",  22,   0},
								new __Usual[] {"ST_TYPE   ", "C",   4,   0},
								new __Usual[] {"ST_DIR    ", "C",   2,   0},
								new __Usual[] {"APT_PO    ", "C",  16,   0},
								new __Usual[] {"CITY      ", "C",  20,   0},
								new __Usual[] {"ST        ", "C",   2,   0},
								new __Usual[] {"ZIP       ", "C",   5,   0},
								new __Usual[] {"REG_1     ", "C",  34,   0},
								new __Usual[] {"REG_2     ", "C",  34,   0},
								new __Usual[] {"REG_3     ", "C",  34,   0},
								new __Usual[] {"ZIP4      ", "C",   4,   0},
								new __Usual[] {"MAIL_1    ", "C",  34,   0},
								new __Usual[] {"MAIL_2    ", "C",  34,   0},
								new __Usual[] {"MAIL_3    ", "C",  34,   0},
								new __Usual[] {"MAIL_CITY ", "C",  20,   0},
								new __Usual[] {"MAIL_ST   ", "C",   2,   0},
								new __Usual[] {"MAIL_ZIP  ", "C",  10,   0},
								new __Usual[] {"MAIL_CR   ", "C",   5,   0},
								new __Usual[] {"MAIL_LOT  ", "C",   4,   0},
								new __Usual[] {"LOC       ", "C",   3,   0},
								new __Usual[] {"LOCNAME   ", "C",  22,   0},
								new __Usual[] {"PREC      ", "C",   4,   0},
								new __Usual[] {"PRECNAME  ", "C",  28,   0},
								new __Usual[] {"TOWN      ", "C",   4,   0},
								new __Usual[] {"TOWNNAME  ", "C",  28,   0},
								new __Usual[] {"TOWNPREC  ", "C",   4,   0},
								new __Usual[] {"TOWNPRECNM", "C",  28,   0},
								new __Usual[] {"CD        ", "C",   3,   0},
								new __Usual[] {"SEN_DIST  ", "C",   3,   0},
								new __Usual[] {"HSE_DIST  ", "C",   3,   0},
								new __Usual[] {"SUPER_CODE", "C",   4,   0},
								new __Usual[] {"SUPER_NAME", "C",  28,   0},
								new __Usual[] {"REGDATE   ", "C",  10,   0},
								new __Usual[] {"PENTRYDATE", "C",  10,   0},
								new __Usual[] {"INACTIVE  ", "C",   1,   0},
								new __Usual[] {"VIP       ", "C",   1,   0},
								new __Usual[] {"PHONE1    ", "C",  12,   0},
								new __Usual[] {"PHONE2    ", "C",  12,   0},
								new __Usual[] {"EMAIL1    ", "C",  50,   0},
								new __Usual[] {"MAIL_FLAG ", "C",  12,   0},
								new __Usual[] {"PROTECTED ", "C",  12,   0},
								new __Usual[] {"NRVAREASON", "C",  12,   0},
								new __Usual[] {"RPV_STATUS", "C",  12,   0},
								new __Usual[] {"RPV_STATDT", "C",  13,   0},
								new __Usual[] {"RPV_HSTAT ", "C",  12,   0},
								new __Usual[] {"RPV_TITLE ", "C",  12,   0},
								new __Usual[] {"RPV_HHSAL ", "C",  12,   0},
								new __Usual[] {"RPV_HHFRND", "C",  12,   0},
								new __Usual[] {"RPV_EVODD ", "C",   1,   0},
								new __Usual[] {"RPV_EXTRA ", "C",  12,   0},
								new __Usual[] {"TS_MODIFY ", "C",  13,   0},
								new __Usual[] {"TS_ADDED  ", "C",  13,   0},
								new __Usual[] {"HH_ID     ", "C",   8,   0},
								new __Usual[] {"ORDERINHSE", "C",   8,   0},
								new __Usual[] {"DTE_LOC   ", "C",  10,   0},
								new __Usual[] {"DTE_CD    ", "C",  10,   0},
								new __Usual[] {"DTE_SD    ", "C",  10,   0},
								new __Usual[] {"DTE_HD    ", "C",  10,   0},
								new __Usual[] {"MDIST_CODE", "C",   4,   0},
								new __Usual[] {"MDIST_NAME", "C",  20,   0},
								new __Usual[] {"LIKELY_VOT", "C",   1,   0},
								new __Usual[] {"PRI_DEM   ", "C",   2,   0},
								new __Usual[] {"PRI_REP   ", "C",   2,   0},
								new __Usual[] {"PDEM1988  ", "C",   1,   0},
								new __Usual[] {"PREP1988  ", "C",   1,   0},
								new __Usual[] {"PREP1989  ", "C",   1,   0},
								new __Usual[] {"G1989     ", "C",   1,   0},
								new __Usual[] {"REF1992   ", "C",   1,   0},
								new __Usual[] {"G1992     ", "C",   1,   0},
								new __Usual[] {"G1993     ", "C",   1,   0},
								new __Usual[] {"PDEM1994  ", "C",   1,   0},
								new __Usual[] {"PREP1994  ", "C",   1,   0},
								new __Usual[] {"MUN1994   ", "C",   1,   0},
								new __Usual[] {"S1994     ", "C",   1,   0},
								new __Usual[] {"G1994     ", "C",   1,   0},
								new __Usual[] {"G1995     ", "C",   1,   0},
								new __Usual[] {"PREP031996", "C",   1,   0},
								new __Usual[] {"S1996     ", "C",   1,   0},
								new __Usual[] {"G1996     ", "C",   1,   0},
								new __Usual[] {"PDEM061997", "C",   1,   0},
								new __Usual[] {"PREP061997", "C",   1,   0},
								new __Usual[] {"G1997     ", "C",   1,   0},
								new __Usual[] {"S19971216 ", "C",   1,   0},
								new __Usual[] {"G1998     ", "C",   1,   0},
								new __Usual[] {"PDEM061999", "C",   1,   0},
								new __Usual[] {"PREP061999", "C",   1,   0},
								new __Usual[] {"G1999     ", "C",   1,   0},
								new __Usual[] {"PREP022000", "C",   1,   0},
								new __Usual[] {"PREP062000", "C",   1,   0},
								new __Usual[] {"MUN2000   ", "C",   1,   0},
								new __Usual[] {"G2000     ", "C",   1,   0},
								new __Usual[] {"S20001219 ", "C",   1,   0},
								new __Usual[] {"S20010109 ", "C",   1,   0},
								new __Usual[] {"PDEM062001", "C",   1,   0},
								new __Usual[] {"PREP082001", "C",   1,   0},
								new __Usual[] {"S20010619 ", "C",   1,   0},
								new __Usual[] {"S20010904 ", "C",   1,   0},
								new __Usual[] {"G2001     ", "C",   1,   0},
								new __Usual[] {"S20020806 ", "C",   1,   0},
								new __Usual[] {"MUN2002   ", "C",   1,   0},
								new __Usual[] {"G2002     ", "C",   1,   0},
								new __Usual[] {"S20021217 ", "C",   1,   0},
								new __Usual[] {"PREP062003", "C",   1,   0},
								new __Usual[] {"G2003     ", "C",   1,   0},
								new __Usual[] {"PDEM022004", "C",   1,   0},
								new __Usual[] {"MUN2004   ", "C",   1,   0},
								new __Usual[] {"G2004     ", "C",   1,   0},
								new __Usual[] {"PDEM062005", "C",   1,   0},
								new __Usual[] {"PREP062005", "C",   1,   0},
								new __Usual[] {"G2005     ", "C",   1,   0},
								new __Usual[] {"S20060103 ", "C",   1,   0},
								new __Usual[] {"S20060110 ", "C",   1,   0},
								new __Usual[] {"S20060124 ", "C",   1,   0},
								new __Usual[] {"S20060131 ", "C",   1,   0},
								new __Usual[] {"PDEM062006", "C",   1,   0},
								new __Usual[] {"PREP062006", "C",   1,   0},
								new __Usual[] {"MUN2006   ", "C",   1,   0},
								new __Usual[] {"G2006     ", "C",   1,   0},
								new __Usual[] {"PDEM062007", "C",   1,   0},
								new __Usual[] {"PREP062007", "C",   1,   0},
								new __Usual[] {"G2007     ", "C",   1,   0},
								new __Usual[] {"S2007CD1  ", "C",   1,   0},
								new __Usual[] {"S2008HD99 ", "C",   1,   0},
								new __Usual[] {"PDEM022008", "C",   1,   0},
								new __Usual[] {"PREP022008", "C",   1,   0},
								new __Usual[] {"PDREP62008", "C",   1,   0},
								new __Usual[] {"PRDEM62008", "C",   1,   0},
								new __Usual[] {"G2008     ", "C",   1,   0},
								new __Usual[] {"PDEM062009", "C",   1,   0},
								new __Usual[] {"PREP062009", "C",   1,   0},
								new __Usual[] {"G2009     ", "C",   1,   0},
								new __Usual[] {"PREP062010", "C",   1,   0},
								new __Usual[] {"G2010     ", "C",   1,   0},
								new __Usual[] {"PREP082011", "C",   1,   0},
								new __Usual[] {"PDEM082011", "C",   1,   0},
								new __Usual[] {"G2011     ", "C",   1,   0},
								new __Usual[] {"PREP032012", "C",   1,   0},
								new __Usual[] {"S20120327 ", "C",   1,   0},
								new __Usual[] {"S20120403 ", "C",   1,   0},
								new __Usual[] {"S20120417 ", "C",   1,   0},
								new __Usual[] {"M20120501 ", "C",   1,   0},
								new __Usual[] {"PREP062012", "C",   1,   0},
								new __Usual[] {"PDEM062012", "C",   1,   0},
								new __Usual[] {"S20120821 ", "C",   1,   0},
								new __Usual[] {"S20120904H", "C",   1,   0},
								new __Usual[] {"S20120904S", "C",   1,   0},
								new __Usual[] {"G2012     ", "C",   1,   0},
								new __Usual[] {"S20121211 ", "C",   1,   0},
								new __Usual[] {"S20121218 ", "C",   1,   0},
								new __Usual[] {"PREP062013", "C",   1,   0},
								new __Usual[] {"PDEM062013", "C",   1,   0},
								new __Usual[] {"S20130806 ", "C",   1,   0},
								new __Usual[] {"G2013     ", "C",   1,   0},
								new __Usual[] {"S20140107S", "C",   1,   0},
								new __Usual[] {"S20140107H", "C",   1,   0},
								new __Usual[] {"S20140121S", "C",   1,   0},
								new __Usual[] {"S20140225H", "C",   1,   0},
								new __Usual[] {"PREP062014", "C",   1,   0},
								new __Usual[] {"PDEM062014", "C",   1,   0},
								new __Usual[] {"S140819S38", "C",   1,   0},
								new __Usual[] {"S140819H48", "C",   1,   0},
								new __Usual[] {"S140819H90", "C",   1,   0},
								new __Usual[] {"G2014", "C",   1,   0}};

        // Rows are visited in declaration order and AAdd appends at the end, so the first element
        // of A describes REG_NUM and the last describes the final row of the table.
        foreach (__Usual[] field in fields) {
            // Each inner __Usual[] becomes its own __Array, giving the nested shape that structure
            // arrays use: first the column, then the attribute within it. For example, the second
            // row becomes an element holding LNAME, "C", 20 and 0.
            AAdd(A, new __Array(field));
        }
        // The __Array is returned through the method's __Usual return type. Both fields and A are
        // built anew on every call, so a caller that changes the returned array in place does not
        // alter what later calls return.
        return A;
}
}
