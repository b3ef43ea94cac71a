using XSharp;
using static XSharp.RT.Functions;

public partial class VoterFileImport : MergeImport
{
    /// <summary>
    /// Returns a field layout as an array of four-element rows: a name, the type "C", a width and a
    /// decimal count of 0. The params arguments are never read, so each call yields the same layout
    /// for the same GLOcBRNSTATE value. Only the leading block of rows is fixed; the rest is chosen
    /// by that global, so callers should set it before calling and should not reuse a result after
    /// it changes.
    /// </summary>
    [XSharp.Internal.ClipperCallingConvention(new string[] { })]
    public virtual __Usual VVaultStru(params __Usual[] args)
    {
        // Starts empty and is filled in order by AAdd, so row order is field order. Moving,
        // inserting or removing a row changes the position of every later field for any code that
        // reads the layout by index.
        __Array aStru = new __Array(new __Usual[0]);

        // These 25 rows, LASTNAME through MAILDPT, open every layout whatever the state value.
        // Each name string carries trailing spaces up to ten characters, and the third element,
        // not the padding, gives the column width.
        AAdd(aStru, new __Array(new __Usual[] { "LASTNAME  ", "C", 25, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "FIRSTNAME ", "C", 15, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MIDDLENAME", "C", 15, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "SUFNAME   ", "C",  4, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGADDR   ", "C", 30, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGCITY   ", "C", 20, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGSTATE  ", "C",  2, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGZIP    ", "C",  5, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGOE     ", "C",  1, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGHOUSE  ", "C", 10, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGFRAC   ", "C",  3, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGPRE    ", "C",  2, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGSTREET ", "C", 28, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGSTYPE  ", "C",  4, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGPOST   ", "C",  2, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGU      ", "C",  1, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "REGUN     ", "C",  7, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILADDR1 ", "C", 34, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILADDR2 ", "C", 34, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILCITY  ", "C", 20, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILSTATE ", "C",  2, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILZIP   ", "C",  5, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILZIP4  ", "C",  4, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILCART  ", "C",  4, 0 }));
        AAdd(aStru, new __Array(new __Usual[] { "MAILDPT   ", "C",  4, 0 }));

        // Instr tests whether the first string occurs within the second, so this is a substring
        // test against the slash-joined text. "NY" makes it true; a value absent from the text
        // makes it false, and the else branch builds the layout. The three nested tests use
        // shrinking lists to grade the layout. NY gets this branch without either optional field,
        // AL adds COUNTYNAME, and WV, IL, HI, IN, ND, MA, OH and VA add both COUNTYNAME and RNCID.
        if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcBRNSTATE, "NY/AL/WV/IL/HI/IN/ND/MA/OH/VA"))
        {
            // This branch goes straight from the shared mail rows to MAILCOA; MAILLOO, MAILLOT and
            // MAILDSF appear only in the else branch.
            AAdd(aStru, new __Array(new __Usual[] { "MAILCOA   ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PHONE     ", "C", 12, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELREL    ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELSC     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HASPHONE  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "EMAIL     ", "C", 40, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HASEMAIL  ", "C",  1, 0 }));
            // Here REGDATE and BIRTHDATE are 11 wide, one more than the 10 used for the same names
            // in the else branch.
            AAdd(aStru, new __Array(new __Usual[] { "REGDATE   ", "C", 11, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGMETHOD ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGSTATUS ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "BIRTHDATE ", "C", 11, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AGE       ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AGER      ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "SEX       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PARTY     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "DEMO1     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PVG       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PVP       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PV        ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AV        ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "ST        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "CD        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "SD        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "LD        ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "MUNI      ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TOWNSHIP  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "WARD      ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECNUM   ", "C",  8, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECBB    ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECNAME  ", "C", 18, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECSORT  ", "C", 20, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "DBREC     ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHREC     ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHM       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHC       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "RNCHHREC  ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "RNCHHTRAIL", "C",  1, 0 }));

            // Same list as the outer test minus NY, so NY is the only code of the outer list that
            // gets no COUNTYNAME row.
            if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcBRNSTATE, "AL/WV/IL/HI/IN/ND/MA/OH/VA"))
            {
                AAdd(aStru, new __Array(new __Usual[] { "COUNTYNAME", "C", 20, 0 }));
            }
            // CT and REGNUM are added whatever the inner tests decide, after the optional
            // COUNTYNAME. Whether COUNTYNAME is present therefore shifts their positions by one.
            AAdd(aStru, new __Array(new __Usual[] { "CT        ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGNUM    ", "C", 10, 0 }));

            // This list also drops AL, so RNCID is added for WV, IL, HI, IN, ND, MA, OH and VA
            // only. For OH all three tests pass and the layout holds both COUNTYNAME and RNCID.
            if (XSharp.Core.Functions.Instr(ZipCodes.Functions.GLOcBRNSTATE, "WV/IL/HI/IN/ND/MA/OH/VA"))
            {
                AAdd(aStru, new __Array(new __Usual[] { "RNCID    ", "C", 10, 0 }));
            }
            // SELECTFLDS is the last row of every layout built in this branch, and the else branch
            // has no row of that name.
            AAdd(aStru, new __Array(new __Usual[] { "SELECTFLDS", "C", 20, 0 }));
        }
        else
        {
            // This is the layout for any GLOcBRNSTATE not found in the outer list. Besides the
            // extra mail rows here, it later adds TELML, TELDI, PARTYNUM, SURVEYS, LVDATES,
            // LVGEN13, LVPRI13, PRIMARYBAL, RNCHRSEQ, CHGDATE and FIPS, which the other branch
            // does not define.
            AAdd(aStru, new __Array(new __Usual[] { "MAILLOO   ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "MAILLOT   ", "C",  4, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "MAILDSF   ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "MAILCOA   ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PHONE     ", "C", 12, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELREL    ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELSC     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELML     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TELDI     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HASPHONE  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "EMAIL     ", "C", 40, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HASEMAIL  ", "C",  1, 0 }));
            // REGDATE and BIRTHDATE are 10 wide in this branch, against 11 in the other.
            AAdd(aStru, new __Array(new __Usual[] { "REGDATE   ", "C", 10, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGMETHOD ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGSTATUS ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "BIRTHDATE ", "C", 10, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AGE       ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AGER      ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "SEX       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PARTY     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PARTYNUM  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "DEMO1     ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "SURVEYS   ", "C", 51, 0 }));
            // At 240, LVDATES is the widest column in either layout, and SURVEYS at 51 is the next
            // widest of this branch.
            AAdd(aStru, new __Array(new __Usual[] { "LVDATES   ", "C", 240, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "LVGEN13   ", "C", 13, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "LVPRI13   ", "C", 13, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PVG       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PVP       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PV        ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "AV        ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRIMARYBAL", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "ST        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "CD        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "SD        ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "LD        ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "MUNI      ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "TOWNSHIP  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "WARD      ", "C",  2, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECNUM   ", "C",  8, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECBB    ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECNAME  ", "C", 18, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "PRECSORT  ", "C", 20, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "DBREC     ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHREC     ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHM       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "HHC       ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "RNCHHREC  ", "C",  9, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "RNCHRSEQ  ", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "RNCHHTRAIL", "C",  1, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "CHGDATE   ", "C",  1, 0 }));
            // FIPS sits just before CT and REGNUM, which end this layout with the same widths as
            // in the other branch. No SELECTFLDS follows them here.
            AAdd(aStru, new __Array(new __Usual[] { "FIPS      ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "CT        ", "C",  3, 0 }));
            AAdd(aStru, new __Array(new __Usual[] { "REGNUM    ", "C", 10, 0 }));
        }

        // The filled array goes back as the method's usual return value, with rows in the order
        // they were added.
        return aStru;
    }
}
