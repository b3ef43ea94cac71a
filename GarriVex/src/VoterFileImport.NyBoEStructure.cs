/*
 * Builds a fixed record layout for a voter file import on the VoterFileImport class and returns it
 * as a nested X# array. Each inner element follows the xBase structure-array layout: a field name,
 * the type code "C", a width, and a decimal count of 0. Every field is therefore plain character
 * data, including ones that look like dates or numbers, such as FDOB at 8 or FREGDATE at 8. The
 * list's order is the order of fields in the returned structure. Nothing in the method reads
 * instance state or its arguments.
 */
using XSharp;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// The empty name list tells the X# runtime that this Clipper-convention method declares no
    /// named parameters. Callers may still pass any number of arguments through args, but the body
    /// never reads them, so they have no effect on the result.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual NYBoEStructure(params __Usual[] args)
    {
        // A new outer array and new inner arrays are built on every call, so a caller that changes
        // widths or appends fields does not change what later calls return. Field names keep the
        // trailing spaces exactly as written, and the padding is not the same for every field:
        // "FSSN      " is ten characters, while "FFIRST      " is twelve. Code that matches names
        // must trim them or compare them exactly. Width is the third element of each entry. For
        // example, MAILADDR1 reserves 33 characters and ABS_ADDR2 reserves 37.
        return new __Array(new __Usual[] {
            new __Array(new __Usual[] { "FSSN      ", "C", 7, 0 }),
            new __Array(new __Usual[] { "FFIRST      ", "C", 15, 0 }),
            new __Array(new __Usual[] { "FMIDDLE    ", "C", 13, 0 }),
            new __Array(new __Usual[] { "FLAST      ", "C", 20, 0 }),
            new __Array(new __Usual[] { "FSUFF     ", "C", 4, 0 }),
            new __Array(new __Usual[] { "FHOUSENUM ", "C", 7, 0 }),
            new __Array(new __Usual[] { "FHSUFFIX  ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FSTREET   ", "C", 24, 0 }),
            new __Array(new __Usual[] { "FAPT      ", "C", 12, 0 }),
            new __Array(new __Usual[] { "FADDR2    ", "C", 26, 0 }),
            new __Array(new __Usual[] { "FADDR3    ", "C", 1, 0 }),
            new __Array(new __Usual[] { "FCITY      ", "C", 17, 0 }),
            new __Array(new __Usual[] { "FSTATE      ", "C", 2, 0 }),
            new __Array(new __Usual[] { "FZIP      ", "C", 5, 0 }),
            new __Array(new __Usual[] { "FZIP4     ", "C", 4, 0 }),
            new __Array(new __Usual[] { "CREATED   ", "C", 10, 0 }),
            new __Array(new __Usual[] { "FDOB      ", "C", 8, 0 }),
            new __Array(new __Usual[] { "FSEX      ", "C", 1, 0 }),
            new __Array(new __Usual[] { "EYE_CLR   ", "C", 1, 0 }),
            new __Array(new __Usual[] { "HEIGHT_FT ", "C", 1, 0 }),
            new __Array(new __Usual[] { "HEIGHT_IN ", "C", 1, 0 }),
            new __Array(new __Usual[] { "AREA      ", "C", 3, 0 }),
            new __Array(new __Usual[] { "PHONE     ", "C", 8, 0 }),
            new __Array(new __Usual[] { "FREGDATE  ", "C", 8, 0 }),
            new __Array(new __Usual[] { "REG_SOURCE", "C", 9, 0 }),
            new __Array(new __Usual[] { "MOTOR_VOTR", "C", 1, 0 }),
            new __Array(new __Usual[] { "FPARTY    ", "C", 1, 0 }),
            new __Array(new __Usual[] { "FMUNTWP   ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FWARD     ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FPCT      ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FCONG     ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FSENATE   ", "C", 3, 0 }),
            new __Array(new __Usual[] { "FHOUSE    ", "C", 3, 0 }),
            new __Array(new __Usual[] { "SCHL_DIST ", "C", 3, 0 }),
            new __Array(new __Usual[] { "OTHR_DIST1", "C", 3, 0 }),
            new __Array(new __Usual[] { "OTHR_DIST2", "C", 3, 0 }),
            new __Array(new __Usual[] { "OTHR_DIST3", "C", 3, 0 }),
            new __Array(new __Usual[] { "OTHR_DIST4", "C", 1, 0 }),
            new __Array(new __Usual[] { "VOTR_STAT ", "C", 1, 0 }),
            new __Array(new __Usual[] { "VOTR_STATR", "C", 10, 0 }),
            new __Array(new __Usual[] { "ABS_IND   ", "C", 1, 0 }),
            new __Array(new __Usual[] { "MAILADDR1 ", "C", 33, 0 }),
            new __Array(new __Usual[] { "MAILADDR2 ", "C", 28, 0 }),
            new __Array(new __Usual[] { "MAILADDR3 ", "C", 21, 0 }),
            new __Array(new __Usual[] { "MAILADDR4 ", "C", 20, 0 }),
            new __Array(new __Usual[] { "MAILCITY  ", "C", 17, 0 }),
            new __Array(new __Usual[] { "MAILSTATE ", "C", 2, 0 }),
            new __Array(new __Usual[] { "MAILZIP   ", "C", 5, 0 }),
            new __Array(new __Usual[] { "MAILZIP4  ", "C", 4, 0 }),
            new __Array(new __Usual[] { "ABS_ELECT ", "C", 4, 0 }),
            new __Array(new __Usual[] { "ABS_CODE  ", "C", 3, 0 }),
            new __Array(new __Usual[] { "ABS_DATE  ", "C", 8, 0 }),
            new __Array(new __Usual[] { "ABS_ADDR1 ", "C", 33, 0 }),
            new __Array(new __Usual[] { "ABS_ADDR2 ", "C", 37, 0 }),
            new __Array(new __Usual[] { "ABS_ADDR3 ", "C", 26, 0 }),
            new __Array(new __Usual[] { "ABS_ADDR4 ", "C", 25, 0 }),
            new __Array(new __Usual[] { "ABS_CITY  ", "C", 20, 0 }),
            new __Array(new __Usual[] { "ABS_STATE ", "C", 2, 0 }),
            new __Array(new __Usual[] { "ABS_ZIP   ", "C", 5, 0 }),
            new __Array(new __Usual[] { "ABS_ZIP4  ", "C", 4, 0 }),
            new __Array(new __Usual[] { "ABS_ISSUED", "C", 8, 0 }),
            new __Array(new __Usual[] { "ABS_RECD  ", "C", 8, 0 }),
            new __Array(new __Usual[] { "ABS_REISSU", "C", 1, 0 }),
            new __Array(new __Usual[] { "ABS_RERECD", "C", 1, 0 }),
            new __Array(new __Usual[] { "ABS_EXP   ", "C", 8, 0 }),
            new __Array(new __Usual[] { "ABS_ELIGIB", "C", 1, 0 }),
            new __Array(new __Usual[] { "ABS_INELRE", "C", 10, 0 }),
        });
    }
}
