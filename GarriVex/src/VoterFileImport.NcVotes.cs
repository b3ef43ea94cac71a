/*
 * Builds a per-voter history of election participation by filling a caller-supplied array in place
 * from the global votes table. NCVotes seeks the voter's first row, then walks the rows while the
 * registration key still matches. It maps each row's election date string to one of 24 slots and
 * marks that slot with "X", or with the party letter for R or D primary votes. It writes
 * ElectionDate2 and DelimiterCode on the instance, so after it returns they hold the values from
 * the last row read.
 */
using XSharp;

public partial class VoterFileImport : MergeImport
{
    [XSharp.Internal.ClipperCallingConvention(new string[] { "cID", "aVotes" })]
    public virtual __Usual NCVotes(params __Usual[] args)
    {
        // A null or short argument list is allowed: any argument not passed becomes NIL.
        int count = args != null ? args.Length : 0;
        __Usual cID = count >= 1 ? args[0] : __Usual._NIL;
        __Usual aVotes = count >= 2 ? args[1] : __Usual._NIL;
        VO.DataServer votes = (VO.DataServer)WindowCommands.Functions.oVOTES;

        // Blanks every element of aVotes to a single space, since NIL start and count cover the
        // whole array, so slots for elections with no row read as not voted.
        XSharp.RT.Functions.AFill((__Array)aVotes, (__Usual)XSharp.Core.Functions.Space(1u), __Usual._NIL, __Usual._NIL);
        // Positions the table at the first record whose index key matches cID. The two false flags
        // turn off soft seek and seeking the last match.
        votes.Seek(new __Usual[] { cID, (__Usual)false, (__Usual)false });
        // Relies on matching rows being contiguous in index order; the loop ends at the first row
        // with a different registration key or at end of file.
        while (__Usual.__InexactEquals(votes.FIELDGET(new __Usual[] { (__Usual)FieldSymbols._voter_reg }), cID) && !(bool)votes.EoF)
        {
            ElectionDate2 = (string)votes.FIELDGET(new __Usual[] { (__Usual)FieldSymbols._elect_dt });
            // Only these 24 exact strings get a slot (1 to 24); any other date sets DelimiterCode
            // to 0.
            if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2006-11-07"))
                DelimiterCode = 1;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2006-05-02"))
                DelimiterCode = 2;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2005-11-08"))
                DelimiterCode = 3;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2004-11-02"))
                DelimiterCode = 4;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2004-08-17"))
                DelimiterCode = 5;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2004-07-20"))
                DelimiterCode = 6;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2003-11-04"))
                DelimiterCode = 7;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2002-11-05"))
                DelimiterCode = 8;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2002-09-10"))
                DelimiterCode = 9;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2001-11-06"))
                DelimiterCode = 10;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2000-11-07"))
                DelimiterCode = 11;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2000-05-30"))
                DelimiterCode = 12;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "2000-05-02"))
                DelimiterCode = 13;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1999-11-02"))
                DelimiterCode = 14;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1998-11-03"))
                DelimiterCode = 15;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1998-09-15"))
                DelimiterCode = 16;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1998-05-05"))
                DelimiterCode = 17;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1997-11-04"))
                DelimiterCode = 18;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1996-11-05"))
                DelimiterCode = 19;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1996-06-04"))
                DelimiterCode = 20;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1996-05-07"))
                DelimiterCode = 21;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1995-11-07"))
                DelimiterCode = 22;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1994-11-08"))
                DelimiterCode = 23;
            else if (XSharp.RT.Functions.__StringEquals(ElectionDate2, "1994-05-31"))
                DelimiterCode = 24;
            else
                DelimiterCode = 0;

            // Code n writes element n - 1 of the indexer, so code 3 fills the third element;
            // aVotes needs 24 elements for every code to fit.
            if (DelimiterCode > 0)
            {
                ((IIndexer)aVotes)[DelimiterCode - 1] = (__Usual)"X";
                // Only the first character of the party code is used.
                string partyLetter = XSharp.Core.Functions.SubStr3((string)votes.FIELDGET(new __Usual[] { (__Usual)FieldSymbols._party_code }), 1u, 1u);
                // Marks the slot with the party letter only when the description contains
                // "PRIMARY" and the letter is R or D; other letters keep "X".
                if (XSharp.Core.Functions.Instr("PRIMARY", (string)votes.FIELDGET(new __Usual[] { (__Usual)FieldSymbols._elect_desc }))
                    && XSharp.Core.Functions.Instr(partyLetter, "RD"))
                {
                    ((IIndexer)aVotes)[DelimiterCode - 1] = (__Usual)partyLetter;
                }
            }
            // Without this skip the loop would reread the same row forever.
            votes.Skip(new __Usual[] { (__Usual)1 });
        }
        // The result is the modified aVotes array, not the return value.
        return __Usual._NIL;
    }
}
